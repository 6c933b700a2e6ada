using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section10.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section10 : UserControl
    {
        public Section10()
        {
            InitializeComponent();
        }
    }
}
