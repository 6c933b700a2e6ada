using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section13.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section13 : UserControl
    {
        public Section13()
        {
            InitializeComponent();
        }
    }
}
