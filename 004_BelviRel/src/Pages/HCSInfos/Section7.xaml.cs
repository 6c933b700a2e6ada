using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section7.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section7 : UserControl
    {
        public Section7()
        {
            InitializeComponent();
        }
    }
}
