using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section6.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section6 : UserControl
    {
        public Section6()
        {
            InitializeComponent();
        }
    }
}
