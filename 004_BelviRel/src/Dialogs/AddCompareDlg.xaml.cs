/*
 * Collects a change submission's name, date and change type in a modal dialog. The caller reads
 * Name, Date and ChangeType once ShowDialog returns true. cmdOK checks the name, then the type,
 * then the date, and stops at the first one missing with a message. A helper wizard can preset the
 * type option, and a flowchart PDF can be opened from here.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// AddCompareDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AddCompareDlg : Window
    {
        /// <summary>
        /// Declared in a Window subclass, this hides the inherited FrameworkElement.Name, so code
        /// holding the dialog as a Window or FrameworkElement reads the element name, not the
        /// entered text.
        /// </summary>
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public ChangeType ChangeType { get; set; }
        public bool IsNew { get; set; }

        public AddCompareDlg()
        {
            this.InitializeComponent();
            // Field defaults are set once the window has loaded, not in the constructor.
            this.Loaded += new RoutedEventHandler(AddCompareDlg_Loaded);
        }

        void AddCompareDlg_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtDescription.Text = Res.CompareDescription;
            this.dtCompare.SelectedDate = System.DateTime.Now;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // A name of only spaces is rejected, but the stored Name (below) is the untrimmed
            // text.
            if(this.txtName.Text.Trim() == "")
            {
                MessageBox.Show("변경제출건명을 입력하세요!");
                return;
            }

            // The first checked option, in this order, decides the type; with none checked the
            // dialog stays open.
            if (this.optNewFacility.IsChecked == true)
                this.ChangeType = ChangeType.신규설비설치;
            else if (this.optLocationChanged.IsChecked == true)
                this.ChangeType = ChangeType.기존설비위치변경;
            else if (this.optLocationUnchanged.IsChecked == true)
                this.ChangeType = ChangeType.기존설비위치미변경;
            else
            {
                MessageBox.Show("변경형태를 선택하세요!");
                return;
            }

            if (!this.dtCompare.SelectedDate.HasValue)
            {
                MessageBox.Show("날짜를 선택하세요!");
                return;
            }

            this.Name = this.txtName.Text;
            this.Date = this.dtCompare.SelectedDate.Value;
            // Setting DialogResult closes the window and makes ShowDialog return true; the
            // properties are only filled on this path.
            this.DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        
        private void optChangeType_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void cmdTypeSelectionHelper_Click(object sender, RoutedEventArgs e)
        {
            ReportDecisionDlg dlg = new ReportDecisionDlg();
            // The Owner makes the wizard stay over this dialog; only an accepted wizard changes
            // the options.
            dlg.Owner = this;
            if(dlg.ShowDialog() == true)
            {
                // The wizard's answer checks its option; a type with no option here checks none.
                this.optNewFacility.IsChecked = dlg.ChangeType == ChangeType.신규설비설치;
                this.optLocationChanged.IsChecked = dlg.ChangeType == ChangeType.기존설비위치변경;
                this.optLocationUnchanged.IsChecked = dlg.ChangeType == ChangeType.기존설비위치미변경;
            }
        }

        private void Flowchart_Click(object sender, RoutedEventArgs e)
        {
            // The path is the application base directory plus a PDF subfolder; the file is not
            // checked before Process.Start is given it.
            string LocalDataFolder = System.AppDomain.CurrentDomain.BaseDirectory + @"PDF\";

            System.Diagnostics.Process.Start(LocalDataFolder + "변경제출판단절차.pdf");
        }
    }
}
