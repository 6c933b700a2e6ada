using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section8.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section8 : UserControl
    {
        public Section8()
        {
            InitializeComponent();
        }
    }
}
