/*
 * Edits a drawing's code and name: the caller may preset both properties before showing the
 * dialog, Loaded copies them into the text boxes, and OK copies the edited text back.
 */
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Dialogs
{
	/// <summary>
	/// AddDrawingDlg.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class AddDrawingDlg : Window
	{
        public string DrawingCode { get; set; }
        public string DrawingName { get; set; }

        public AddDrawingDlg()
		{
			this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(AddDrawingDlg_Loaded);
		}

        void AddDrawingDlg_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtCode.Text   = DrawingCode;
            this.txtName.Text   = DrawingName;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is validated, so empty text is stored as is.
            this.DrawingCode = this.txtCode.Text;
            this.DrawingName = this.txtName.Text;
            this.DialogResult = true;
        }

		private void cmdCancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}
	}
}
