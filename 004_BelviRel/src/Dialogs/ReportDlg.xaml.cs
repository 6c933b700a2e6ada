/*
 * Collects the report options for one project. It shows the project's node tree with DATABASE
 * nodes hidden and counts the project's qualifying 대안 scenarios. On confirmation it stores the
 * output method, file path, full or partial choice and index range in public properties, which the
 * caller reads after ShowDialog. ProjectNode and Project must be set before the window loads.
 * While the window is open App.Reporting is true, and the Closing handler shows the hidden nodes
 * again and clears the flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using DB;
using Visibility = System.Windows.Visibility;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// ReportDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ReportDlg : Window
    {
        /// <summary>
        /// Loaded reads ProjectNode's tree and Project.아이디, so both must be assigned before the
        /// window is shown.
        /// </summary>
        public Node ProjectNode { get; set; }
        public Project Project { get; set; }

        /// <summary>
        /// These are results that are valid once the dialog returns true: Method is 1 or 2, and
        /// ReportPath is set only for method 2 and is null otherwise.
        /// </summary>
        public int Method { get;  set; }
        public string ReportPath { get; set; }
        public bool Full { get; set; }
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }


        public ReportDlg()
        {
            this.InitializeComponent();

            this.Loaded += this.ReportDlg_Loaded;
        }

        private void ReportDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // Closing is subscribed on load, so the undo in ReportDlg_Closing pairs with the
            // visibility change and the App.Reporting flag set here.
            this.Closing += ReportDlg_Closing;
            SetTreeViewVisibility(this.ProjectNode, "DATABASE", Visibility.Collapsed);
            this.tvMain.ItemsSource = new Node[] { this.ProjectNode };

            App.Reporting = true;

            // Counts the scenarios of this project whose 구분 is 대안, that are in use or belong to an
            // alternative facility, whose facility has a 대안조건반경 and whose evaluation facility has
            // 평가여부 set.
            var list = App.DB.Scenarios.Where((t) => t.FacilityModel.EvaluationFacility.Node.프로젝트아이디 == this.Project.아이디
                                                          && t.구분 == "대안"
                                                          && ( t.사용여부 == true || t.FacilityModel.대안여부 == true )
                                                          && t.FacilityModel.대안조건반경 != null
                                                          && t.FacilityModel.EvaluationFacility.평가여부 == true)
                                       .OrderByDescending(t => t.구분).ToList();
            this.lblTotalScenario.Text = string.Format("보고서 시나리오의 총 개수는 {0}개 입니다.", list.Count);
            this.txtStartIndex.Text = "1";
            // The range defaults to the whole list, so 12 scenarios gives 1 to 12; with no
            // scenarios the end index shows 0.
            this.txtEndIndex.Text = list.Count.ToString();
        }

        private void ReportDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetTreeViewVisibility(this.ProjectNode, "DATABASE", Visibility.Visible);
            App.Reporting = false;
        }

        private void SetTreeViewVisibility(Node RootNode, string NodeType, Visibility Visibility)
        {
            // An iterative depth-first walk visits the root and every descendant, so nodes of the
            // given type are changed at any depth.
            Stack<Node> Stack = new Stack<Node>();
            Stack.Push(RootNode);
            while (Stack.Count != 0)
            {
                Node node = Stack.Pop();
                if (node.노드타입 == NodeType) node.Visibility = Visibility;
                foreach (Node child in node.Children)
                {
                    Stack.Push(child);
                }
            }
        }

        private void CheckChildren(Node RootNode, bool Checked)
        {
            Stack<Node> Stack = new Stack<Node>();
            Stack.Push(RootNode);
            while (Stack.Count != 0)
            {
                Node node = Stack.Pop();
                foreach (Node child in node.Children)
                {
                    Stack.Push(child);
                    // Only descendants get Selected; the node whose box was clicked keeps its own
                    // state.
                    child.Selected = Checked;
                }
            }
        }

        private void chkSelected_Checked(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox checkBox = sender as System.Windows.Controls.CheckBox;
            Node node = checkBox.DataContext as Node;
            // Leaf nodes skip the cascade. An indeterminate IsChecked counts as false and
            // unselects all descendants.
            if (node.Children.Count != 0) CheckChildren(node, checkBox.IsChecked.GetValueOrDefault());
        }

        private void btnReport_Click(object sender, RoutedEventArgs e)
        {
            // The path is reset first, so a method-1 report never carries a path left from an
            // earlier click.
            this.ReportPath = null;

            if (this.optMethod1.IsChecked.GetValueOrDefault()) this.Method = 1;
            else
            {
                this.Method = 2;
                // Method 2 needs a path chosen through cmdPath_Click; without one the dialog stays
                // open.
                if (this.txtPath.Text == "")
                {
                    MessageBox.Show("파일로 저장하려면 ...버튼을 클릭하여 저장할 위치와 파일명을 선택하세요");
                    return;
                }
                this.ReportPath = this.txtPath.Text;
            }

            

            if (this.optFull.IsChecked.GetValueOrDefault()) this.Full = true;
            else this.Full = false;

            // Both indices are read even when 전체 is chosen. For 부분, empty or non-numeric text
            // shows a message and keeps the dialog open.
            int startIndex, endIndex;
            // The non-short-circuit | runs both TryParse calls, so both indices are parsed. A
            // failed parse leaves 0, and that 0 is what gets stored when 전체 is chosen.
            if ((!int.TryParse(this.txtStartIndex.Text, out startIndex) | !int.TryParse(this.txtEndIndex.Text, out endIndex)) && !this.Full)
            {
                MessageBox.Show("시작 번호와 끝 번호는 숫자로 입력하세요");
                return;
            }
            this.StartIndex = startIndex;
            this.EndIndex = endIndex;

            // Setting DialogResult closes the window, which raises Closing and restores the tree.
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void cmdPath_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();

            dialog.Filter = "장외영향평가 보고서파일(*.doc)|*.doc|장외영향평가 보고서파일(*.docx)|*.docx"; 
            
            // The chosen file name is copied only when the user confirms the save dialog.
            if (dialog.ShowDialog().GetValueOrDefault())
                this.txtPath.Text = dialog.FileName;
        }
    }
}
