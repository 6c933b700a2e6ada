/*
 * Lets the user pick facilities recorded as changes in a chosen project so those changes can be
 * applied. Loaded lists projects with the highest 아이디 first and selects the current one. Selecting
 * a project runs cbProject_SelectionChanged, which loads that project's 변경 facilities into the
 * grid and marks which can be applied. In normal mode OK returns the ticked rows in
 * SelectedFacilities. In Manual mode the first column is hidden and OK returns the highlighted row
 * in SelectedFacility.
 */
using DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// UpdateChangeDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UpdateChangeDlg : Window
    {
        public bool Manual { get; set; }
        public EvaluationFacility[] SelectedFacilities { get; set; }
        public EvaluationFacility SelectedFacility { get; set; }
        public UpdateChangeDlg()
        {
            InitializeComponent();
            this.Loaded += UpdateChangeDlg_Loaded;
        }

        private void UpdateChangeDlg_Loaded(object sender, RoutedEventArgs e)
        {
            var projects = App.DB.Projects.OrderByDescending(t => t.아이디).ToArray();
            cbProject.ItemsSource = projects;
            // If the current project is not in the list, nothing is selected and the grid stays
            // empty until the user picks a project.
            for(int i = 0; i < projects.Count(); i++)
            {
                var prj = projects[i];
                if(prj.아이디 == App.Project.아이디)
                {
                    cbProject.SelectedIndex = i;
                    break;
                }
            }
            if (Manual) gvChange.Columns[0].Visibility = Visibility.Collapsed;
        }

        private void chkSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            var chk = sender as CheckBox;
            var items = gvChange.ItemsSource;
            if (items == null) return;
            // Sets every loaded facility's Selected flag to the box's current state.
            foreach (EvaluationFacility item in items) item.Selected = chk.IsChecked.Value;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            if(!Manual)
            {
                // The cast works because cbProject_SelectionChanged assigns a List. With no
                // project loaded, items is null and the user gets the same prompt as when nothing
                // is ticked.
                var items = gvChange.ItemsSource as List<EvaluationFacility>;
                if(items == null || items.Count(t=>t.Selected) == 0)
                {
                    MessageBox.Show("최소 1개 이상의 설비를 선택하세요.");
                    return;
                }
                SelectedFacilities = items.Where(t => t.Selected).ToArray();
                this.DialogResult = true;
            }
            else
            {
                // Manual mode ignores the tick flags and uses the grid's highlighted row.
                this.SelectedFacility = gvChange.SelectedItem as EvaluationFacility;
                if(this.SelectedFacility != null)
                    this.DialogResult = true;
                else
                {
                    MessageBox.Show("변경사항을 적용할 변경설비를 선택해 주세요.");
                    return;
                }
            }
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void cbProject_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = cbProject.SelectedItem as Project;
            long ProjectID = item.아이디;
            // These are facilities already placed under this project, found through their node's
            // grandparent. ToList loads them once, so the Any check inside the loop runs in
            // memory.
            var BeforeProject = App.DB.EvaluationFacilities.Where(t => t.Node.Parent.Parent.아이디 == ProjectID).ToList();

            // Candidates are facilities whose ConsequenceCompare belongs to this project and whose
            // 변경타입 is "변경".
            var changeItems = App.DB.EvaluationFacilities.Where(t =>
                                                                t.ConsequenceCompare.Project.아이디 == ProjectID &&
                                                                t.변경타입 == "변경").ToList();
            foreach (var ChangeFacility in changeItems)
            {
                // Ticks are cleared on every load, so switching projects starts with nothing
                // selected.
                ChangeFacility.Selected = false;
                // A new installation can always be applied. Any other change form is applicable only
                // when a facility with the same 기기명 already exists in this project.
                if (ChangeFacility.ConsequenceCompare.변경형태 == (int)ChangeType.신규설비설치)
                    ChangeFacility.CanUpdate = true;
                else
                {
                    if (BeforeProject.Any(t => t.기기명 == ChangeFacility.기기명))
                        ChangeFacility.CanUpdate = true;
                }
            }
            gvChange.ItemsSource = changeItems;
        }
    }
}
