/*
 * Lets the user pick facilities of the current project, marking those already present in
 * EvaluationFacilities. On load the project's facility list is numbered from 1 in node order,
 * every Checked flag is cleared, and Added is set for facilities whose id already appears among
 * the evaluation facilities. OK gathers the checked rows into SelectedFacilities. The caller must
 * set EvaluationFacilities before the window loads and read SelectedFacilities after a true
 * DialogResult.
 */
using DB;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Runtime;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// FromFacilityDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FromFacilityDlg : Window
    {
        public ObservableCollection<EvaluationFacility> EvaluationFacilities;
        public List<FacilityList> SelectedFacilities;

        public FromFacilityDlg()
        {
            InitializeComponent();

            this.Loaded += FromFacilityDlg_Loaded;
        }

        private void FromFacilityDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // Ids of the facilities this project's evaluation facilities were created from;
            // entries with a null 장치설비아이디 are skipped.
            long[] ids = EvaluationFacilities.Where(t => t.장치설비아이디 != null && t.Node.프로젝트아이디 == App.Project.아이디).Select(t => (long)t.장치설비아이디).ToArray();

            List<FacilityList> list = App.DB.FacilityLists.Where(t => t.Node.프로젝트아이디 == App.Project.아이디).OrderBy(t => t.Node.아이디).ToList();
            int n = 1;
            foreach (FacilityList item in list)
            {
                item.Checked = false;
                item.Added = ids.Contains(item.아이디);
                item.No = n++;
            }
            gvFacility.ItemsSource = list;
        }

        private void chkSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // Every row's Checked takes the header state; the bool cast throws if IsChecked is
            // null.
            foreach (FacilityList item in this.gvFacility.ItemsSource) item.Checked = (bool)chk.IsChecked;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            this.SelectedFacilities = new List<FacilityList>();
            // SelectedFacilities is rebuilt on each OK, so it holds only the rows checked at that
            // moment.
            foreach (FacilityList Item in (this.gvFacility.ItemsSource as List<FacilityList>))
            {
                if (Item.Checked) this.SelectedFacilities.Add(Item);
            }
            this.DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
