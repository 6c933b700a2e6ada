using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section3.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section3 : UserControl
    {
        public Section3()
        {
            InitializeComponent();
        }
    }
}
