/*
 * A dialog for picking failure records from App.DB. The list is filtered by the group chosen in
 * lstGroup and by a description substring typed in txtCode, and the picked records are collected
 * into a cart bound to gvCart. Each added row becomes a Frequency copied from the failure's code,
 * description and mean rate, and cart positions are renumbered from 1 after every add or delete.
 * The cart is the public Failures collection, and OK is refused while it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Data.SqlClient;
using DB;
using System.Collections.ObjectModel;

namespace BelviRel.Dialogs
{
    public partial class SelectFailureDBDlg : Window 
    {
        public Failure SelectedFailure { get; set; }
        public ObservableCollection<Frequency> Failures = new ObservableCollection<Frequency>();

        public SelectFailureDBDlg()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(SelectFailureDBDlg_Loaded);
        }

        void SelectFailureDBDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // Load Code List
            lstGroup.ItemsSource = App.DB.FailureGroups;
            lstGroup.SelectedIndex = 0;
            Search();

            // The cart grid is bound to the same ObservableCollection that add and delete modify,
            // so it follows those changes.
            gvCart.ItemsSource = Failures;
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void Search()
        {
            FailureGroup Group = lstGroup.SelectedItem as FailureGroup;
            if (Group == null) return;

            // An empty search box matches every failure in the group; otherwise only descriptions
            // containing the typed text are kept.
            gvFailureData.ItemsSource = App.DB.Failures.Where(t => t.그룹아이디 == Group.아이디 && (txtCode.Text == "" || t.설명.Contains(txtCode.Text)));
        }

        private void lstGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the text first means a newly chosen group shows all of its failures.
            txtCode.Text = "";
            Search();
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // An empty cart shows a message and keeps the dialog open.
            if (Failures.Count == 0)
            {
                MessageBox.Show("사건함에는 최소 1개 이상의 개시사건이 담겨야 합니다.");
                return;
            }

            DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void cmdAddCart_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is added when no row is selected or the row has no mean failure rate.
            Failure Fail = gvFailureData.SelectedItem as Failure;
            if (Fail == null || !Fail.고장률Mean.HasValue)
            {
                return;
            }

            // 출처 and 구분 get fixed strings, 갯수 starts at 1, and 순서 is left for ReOrder to assign.
            Frequency New = new Frequency()
            {
                코드 = Fail.코드,
                명칭 = Fail.설명,
                빈도 = Fail.고장률Mean.Value,
                출처 = "OGP",
                구분 = "고장",
                갯수 = 1
            };

            Failures.Add(New);

            ReOrder();
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            // The delete button's DataContext is taken as the Frequency to remove.
            Button Dummy = sender as Button;
            Frequency Delete = Dummy.DataContext as Frequency;

            Failures.Remove(Delete);

            ReOrder();
        }

        /// <summary>
        /// Writes 1-based positions in collection order; after removing the second of three items,
        /// the remaining two become 1 and 2.
        /// </summary>
        private void ReOrder()
        {
            int Order = 1;
            foreach (Frequency Freq in Failures)
            {
                Freq.순서 = Order;
                Order++;
            }
        }

        private void gvFailureData_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            Failure Fail = e.Row.DataContext as Failure;

            // Every row gets an explicit background: orange when its code contains FULL_TOTAL,
            // transparent otherwise.
            if (Fail.코드.IndexOf("FULL_TOTAL") != -1)
            {
                e.Row.Background = new SolidColorBrush(Colors.Orange);
            }
            else
            {
                e.Row.Background = new SolidColorBrush(Colors.Transparent);
            }
        }
    }
}
