/*
 * Edits a report's title, type, level, description and submission year in a modal window. The
 * caller sets the public properties, and Loaded copies them into the controls. OK validates the
 * input, writes the choices back and closes with a true result. Cancel closes with false and
 * leaves the properties untouched. Two buttons open reference PDFs from a PDF folder beside the
 * executable.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// AddProjectDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AddProjectDlg : Window
    {
        public string ReportTitle { get; set; }
        public string ReportType { get; set; }
        public string ReportLevel { get; set; }
        public string Description { get; set; }
        public int Year { get; set; }
        public bool CanChangeReportType { get; set; }
        public AddProjectDlg()
        {
            InitializeComponent();
            Loaded += AddProjectDlg_Loaded;
        }

        private void AddProjectDlg_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtTitle.Text = this.ReportTitle;
            if (ReportType == "장외") this.optOCA.IsChecked = true;
            else this.optHarm.IsChecked = true;

            // Both option groups are set from the same ReportLevel, so each group starts on its
            // matching choice. A value outside a group's set falls back to 간이 or 수준1 respectively.
            if (ReportLevel == "표준") this.optStandard.IsChecked = true;
            else this.optSimple.IsChecked = true;

            if (ReportLevel == "수준3") this.optLevel3.IsChecked = true;
            else if (ReportLevel == "수준2") this.optLevel2.IsChecked = true;
            else this.optLevel1.IsChecked = true;

            this.txtDescription.Text = this.Description;
            // If no year item has a value equal to this text (Year left at 0, for example), the
            // combo stays unselected and OK then asks for a year.
            this.cbYear.SelectedValue = this.Year.ToString();
            optOCA.IsEnabled = optHarm.IsEnabled = this.CanChangeReportType;

        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order and only the first failure is shown; the dialog stays open
            // because DialogResult is not set.
            if (String.IsNullOrEmpty(this.txtTitle.Text))
                MessageBox.Show("보고서명은 반드시 입력하셔야 합니다.");
            else if (this.cbYear.SelectedIndex == -1)
                MessageBox.Show("제출년도는 반드시 선택해야 합니다.");
            else
            {
                this.ReportTitle = this.txtTitle.Text;
                this.Description = this.txtDescription.Text;
                this.ReportType = this.optOCA.IsChecked.GetValueOrDefault() ? "장외" : "위해";
                // The level comes only from the group that belongs to the chosen type: 장외 yields
                // 표준 or 간이, and anything else yields 수준1 to 수준3, with 수준3 as the fallback.
                if(this.ReportType == "장외")
                {
                    this.ReportLevel = this.optStandard.IsChecked.GetValueOrDefault() ? "표준" : "간이";
                }
                else
                {
                    if (optLevel1.IsChecked.GetValueOrDefault()) this.ReportLevel = "수준1";
                    else if (optLevel2.IsChecked.GetValueOrDefault()) this.ReportLevel = "수준2";
                    else this.ReportLevel = "수준3";
                }
                // This assumes the selected year item's value is a numeric string; otherwise the
                // cast or int.Parse throws.
                this.Year = int.Parse((string)this.cbYear.SelectedValue);

                this.DialogResult = true;
            }
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Shows the level panel that matches the checked type; any sender other than optOCA is
        /// treated as the harm option.
        /// </summary>
        private void optReportType_Checked(object sender, RoutedEventArgs e)
        {
            if(sender == this.optOCA)
            {
                this.spOCA.Visibility = Visibility.Visible;
                this.spHARM.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.spOCA.Visibility = Visibility.Collapsed;
                this.spHARM.Visibility = Visibility.Visible;
            }
        }

        private void cmdSmall_Click(object sender, RoutedEventArgs e)
        {
            var baseDir = System.AppDomain.CurrentDomain.BaseDirectory + "PDF\\";
            System.Diagnostics.Process.Start(baseDir + "소량기준.pdf");
        }

        private void cmdHarm_Click(object sender, RoutedEventArgs e)
        {
            var baseDir = System.AppDomain.CurrentDomain.BaseDirectory + "PDF\\";
            System.Diagnostics.Process.Start(baseDir + "위해수준판정.pdf");
        }
    }
}
