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
        /// InitializeComponent is not called, so the XAML elements are never created.
        /// </summary>
        public HCSMenuContainerPage()
        {
        }

   


    }
}
