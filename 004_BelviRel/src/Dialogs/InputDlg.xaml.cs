/*
 * A modal text prompt: callers set WindowTitle, Caption and Input, show it, and read Input back
 * once OK has closed it with DialogResult true.
 */
using System.Windows;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// InputDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class InputDlg : Window
    {
        public string WindowTitle { get { return Title; } set { Title = value; } }
        public string Caption { get { return lblCaption.Text; } set { lblCaption.Text = value; } }
        public string Input { get { return txtInput.Text; } set { txtInput.Text = value; } }

        public InputDlg()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Text of only spaces counts as empty, so OK keeps the dialog open until something is
            // typed.
            if (txtInput.Text.Trim() == "")
            {
                MessageBox.Show("내용을 입력하세요.");
                return;
            }
            DialogResult = true;
        }
    }
}
