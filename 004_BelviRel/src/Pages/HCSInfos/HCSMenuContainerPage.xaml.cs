using System.Windows;
using System.Windows.Controls;
using DB;
using Newtonsoft.Json;
using BelviRel.Models;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// HCSMenuContainerPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class HCSMenuContainerPage : UserControl
    {
    
        /// <summary>
        /// InitializeComponent is called so that the XAML elements are created.
        /// </summary>
        public HCSMenuContainerPage()
        {
            InitializeComponent();
        }

   


    }
}
