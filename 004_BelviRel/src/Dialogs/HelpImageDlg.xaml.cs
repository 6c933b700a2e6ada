using System;
using System.Windows;
using System.Windows.Media.Imaging;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// HelpImageDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class HelpImageDlg : Window
    {
        /// <summary>
        /// Pack path of an image resource, e.g. "/BelviRel;component/Images/구간별점수.png".
        /// </summary>
        public string ImageUrl { get; set; }

        public HelpImageDlg()
        {
            InitializeComponent();
            this.Loaded += (s, e) => imgHelp.Source = new BitmapImage(new Uri("pack://application:,,," + ImageUrl));
        }
    }
}
