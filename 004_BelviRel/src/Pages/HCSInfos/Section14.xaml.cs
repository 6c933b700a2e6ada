using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section14.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section14 : UserControl
    {
        public Section14()
        {
            InitializeComponent();
        }
    }
}
