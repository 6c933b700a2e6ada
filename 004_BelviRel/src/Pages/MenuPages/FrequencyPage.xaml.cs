/*
 * Offers two read-only searches: failure records within the failure group picked in the list, and
 * safety values filtered by text and category. Each search assigns a fresh LINQ query to its
 * grid's ItemsSource.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data.OleDb;
using DB;

namespace BelviRel.Pages.MenuPages {
    /// <summary>
    /// FrequencyPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrequencyPage {
        public FrequencyPage() {
            InitializeComponent();
        }

        public override void OnInitPage() {
            lstGroup.ItemsSource = App.DB.FailureGroups;
            // Selecting index 0 raises SelectionChanged, which runs SearchFailure.
            lstGroup.SelectedIndex = 0;

            SearchFailure();
            SearchSafety();
        }

        private void lstGroup_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Clears the text filter first, so switching groups lists every failure in the new
            // group.
            txtCode.Text = "";
            SearchFailure();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e) {
            SearchFailure();
        }

        private void SearchFailure() {
            FailureGroup Group = lstGroup.SelectedItem as FailureGroup;
            if (Group == null) return;

            // An empty txtCode means no text filter. Otherwise 설명 must contain the text.
            gvFailureData.ItemsSource = from t in App.DB.Failures where t.그룹아이디 == Group.아이디 && (txtCode.Text == "" || t.설명.Contains(txtCode.Text)) select t;
        }

        private void SearchSafety() {
            string Category = cbSafetyCategory.SelectedValue as string;

            // "전체" means any 구분. Search text may match either 장치 or 내용. Results are sorted by 구분
            // descending, then by 순서.
            gvSafety.ItemsSource =
                from t in App.DB.SafetyValues
                where (txtSearch.Text == "" || t.장치.Contains(txtSearch.Text) || t.내용.Contains(txtSearch.Text)) && (Category == "전체" || t.구분 == Category)
                orderby t.구분 descending, t.순서
                select t;
        }

        private void cmdSafetySearch_Click(object sender, RoutedEventArgs e) {
            SearchSafety();
        }
    }
}
