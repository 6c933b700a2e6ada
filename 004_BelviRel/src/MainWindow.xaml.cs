/*
 * Hosts the main window, which switches one content control between the project list page and the
 * tree-menu page of an open project, and opens the setting and tool dialogs from the menu. At
 * startup it publishes the busy indicator and the company row through App. Choosing a project on
 * MainPage sets App.Project and rebuilds the tree menu. Leaving a project, by the menu or by
 * closing the window, first asks the active tree page whether it may go, and key presses reach
 * that page only while the tree menu is shown.
 */
using DB;
using BelviRel.Dialogs;
using BelviRel.Pages;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BelviRel
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Both pages are created once and reused for every project; the tree menu is reset rather
        /// than recreated.
        /// </summary>
        MainPage _MainPage = new MainPage();
        TreeMenuContainerPage _TreeMenu = new TreeMenuContainerPage();

        public MainWindow()
        {
            InitializeComponent();
            App.Indicator = Indicator;

            // The company row is the one CompanySettingDlg edits; a new database has none yet.
            App.Company = App.DB.Companies.FirstOrDefault();
            if (App.Company == null)
            {
                App.Company = new Company();
                App.DB.Companies.AddObject(App.Company);
                App.DB.SaveChanges();
            }

            _MainPage.EvaluateClick += MainPage_EvaluateClick;
            _TreeMenu.MainPage = _MainPage;
            ccMain.Content = _MainPage;
        }

        private void MainPage_EvaluateClick(object sender, EventArgs e)
        {
            // The clicked button's DataContext is the chosen project row.
            Project project = (sender as Button).DataContext as Project;

            // App.Project is set before the tree is built, since tree pages such as
            // ScenarioManagePage read App.Project when navigated to.
            App.Project = project;
            // Reset is called before InitTreeMenu, the same call made whenever a project is left
            // from the menu.
            _TreeMenu.Reset();
            _TreeMenu.InitTreeMenu(project);
            ccMain.Content = _TreeMenu;
            Title = "DRARADOR - " + project.Node.타이틀;
        }

        /// <summary>
        /// The open page may keep the user here to save; the list reloads when MainPage is shown again.
        /// </summary>
        private bool LeaveProject()
        {
            // Only an active tree page can refuse; on the list page, or with no page open, leaving
            // is always allowed.
            if (ccMain.Content == _TreeMenu && _TreeMenu.ActivePage != null && _TreeMenu.ActivePage.OnLeave() == false)
                return false;
            return true;
        }

        private void mnuProjectList_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when the list is already shown or the active page refuses to be
            // left.
            if (ccMain.Content == _MainPage || !LeaveProject()) return;

            _TreeMenu.Reset();
            ccMain.Content = _MainPage;
            Title = "DRARADOR";
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (ccMain.Content == _TreeMenu && _TreeMenu.ActivePage != null)
                _TreeMenu.ActivePage.OnKeyDown(sender, e);
        }

        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps the window open; mnuExit's Close comes through here too, so exiting
            // is guarded the same way.
            if (!LeaveProject()) e.Cancel = true;
        }

        private void mnuExit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void mnuCompany_Click(object sender, RoutedEventArgs e)
        {
            CompanySettingDlg Dlg = new CompanySettingDlg();
            Dlg.Owner = this;
            Dlg.ShowDialog();
        }

        private void mnuGoogleMap_Click(object sender, RoutedEventArgs e)
        {
            // Without a saved zoom level the map opens at level 8, centred on the fixed map point
            // given here.
            GoogleMapDlg Dlg = new GoogleMapDlg() { ZoomLevel = App.Company.ZoomLevel ?? 8, Center = new Point(14230740.17720400, 4329923.311044) };
            if (App.Company.Bound != null)
            {
                // A saved boundary replaces that centre with the centre of its own polygon.
                Dlg.Boundary = Util.GetPointsFromString(App.Company.Bound);
                Dlg.Center = Util.GetPolygonCenter(Dlg.Boundary);
            }
            Dlg.Owner = this;
            // The boundary is written back only when the dialog is confirmed and something was
            // drawn; it is stored as JSON, which GetPointsFromString has to read back on the next
            // opening.
            if (Dlg.ShowDialog() == true && Dlg.IsDraw)
            {
                App.Company.Bound = JsonConvert.SerializeObject(Dlg.Boundary);
                App.DB.SaveChanges();
            }
        }

        private void mnuMaterial_Click(object sender, RoutedEventArgs e)
        {
            MaterialManagerDlg Dlg = new MaterialManagerDlg();
            Dlg.Owner = this;
            Dlg.ShowDialog();
        }

        private void mnuRiskCalc_Click(object sender, RoutedEventArgs e)
        {
            RiskCalcDlg Dlg = new RiskCalcDlg();
            Dlg.Owner = this;
            Dlg.ShowDialog();
        }

        private void mnuSheetSample_Click(object sender, RoutedEventArgs e)
        {
            SheetSampleDlg Dlg = new SheetSampleDlg();
            Dlg.Owner = this;
            Dlg.ShowDialog();
        }

        /// <summary>
        /// Notices are numbered 1, 2, …; one whose "다시 보지 않기" marker (HtmlInfo\ID) exists is skipped.
        /// </summary>
        private void mnuNotice_Click(object sender, RoutedEventArgs e)
        {
            // For example, with marker files 1 and 2 present and 3 absent, ID becomes 3, the first
            // notice not yet dismissed.
            int ID = 1;
            while (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "HtmlInfo\\" + ID)) ID++;

            HtmlInfoDlg Dlg = new HtmlInfoDlg() { ID = ID };
            Dlg.Owner = this;
            Dlg.ShowDialog();
        }

        private void mnuNotify_Click(object sender, RoutedEventArgs e)
        {
            NotifyDlg Dlg = new NotifyDlg();
            Dlg.Owner = this;
            Dlg.ShowDialog();
        }
    }
}
