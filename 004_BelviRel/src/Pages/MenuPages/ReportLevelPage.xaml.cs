/*
 * Lists the current project's FacilityList rows in gvMain, ordered by node 아이디, and lets a header
 * check box set R선택 on all of them at once.
 */
using ConsequenceModule;
using DB;
using BelviRel.Ctrls;
using BelviRel.Dialogs;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// ReportLevelPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ReportLevelPage : BaseMenuPage
    {
        public ReportLevelPage()
        {
            InitializeComponent();
        }

        public override void OnNavigate()
        {
            long ProjectID = App.Project.아이디;

            stR.Visibility = Visibility.Collapsed;

            var lstFacility = App.DB.FacilityLists.Where(t => t.Node.프로젝트아이디 == ProjectID)
                                                  .OrderBy(t => t.Node.아이디)
                                                  .ToList();

            foreach (var fac in lstFacility)
            {
                // A null R선택 is replaced with false before the rows are bound, so every row starts
                // with a set value.
                if (fac.R선택 == null) fac.R선택 = false;
            }

            // With no facilities, the grid is cleared and the level label shows a dash.
            if (lstFacility.Count == 0)
            {
                lblReportLevel.Text = "-";
                gvMain.ItemsSource = null;
            }
            else
                gvMain.ItemsSource = lstFacility;
        }

        private void chkAll_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // Does nothing while the grid is empty; otherwise every bound row takes the box's
            // state.
            if (gvMain.ItemsSource == null) return;
            foreach (FacilityList facility in gvMain.ItemsSource)
                facility.R선택 = chk.IsChecked.Value;

        }

    }
}
