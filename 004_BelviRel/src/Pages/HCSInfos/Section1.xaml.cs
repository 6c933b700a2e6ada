using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section1.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section1 : UserControl
    {
        public Section1()
        {
            InitializeComponent();
        }
    }
}
