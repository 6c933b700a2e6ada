using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section4.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section4 : UserControl
    {
        public Section4()
        {
            InitializeComponent();
        }
    }
}
