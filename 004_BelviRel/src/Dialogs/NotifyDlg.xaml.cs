/*
 * Shows a notification window whose only action, OK, closes it with DialogResult true.
 */
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// NotifyDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class NotifyDlg : Window
    {
        public NotifyDlg()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

    }
}
