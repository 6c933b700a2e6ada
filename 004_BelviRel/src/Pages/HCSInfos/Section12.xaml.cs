using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section12.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section12 : UserControl
    {
        public Section12()
        {
            InitializeComponent();
        }
    }
}
