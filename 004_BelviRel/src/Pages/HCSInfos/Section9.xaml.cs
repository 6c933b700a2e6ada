using System.Windows.Controls;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section9.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section9 : UserControl
    {
        public Section9()
        {
            InitializeComponent();
        }
    }
}
