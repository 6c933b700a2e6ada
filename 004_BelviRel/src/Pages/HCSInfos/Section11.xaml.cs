using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section11.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section11 : UserControl
    {
        public Section11()
        {
            InitializeComponent();
        }
    }
}
