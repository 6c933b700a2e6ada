using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section5.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section5 : UserControl
    {
        public Section5()
        {
            InitializeComponent();
        }
    }
}
