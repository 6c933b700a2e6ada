/*
 * Lets the user attach and remove pictogram images of one hazard-information record: each chosen
 * picture is copied into the HCSImages folder under a new name, linked to the record as an
 * HCSInfoImage, and the list is rebound after every change.
 */
using DB;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace BelviRel.Pages.HCSInfos
{
    /// <summary>
    /// Section2.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Section2 : UserControl
    {
        HCSInfo _HCSInfo;

        public Section2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pictograms (merge field B2) are HCSInfoImages of the substance; their files sit in HCSImages\.
        /// </summary>
        public void Init(HCSInfo HCSInfo)
        {
            _HCSInfo = HCSInfo;
            // ToList binds a snapshot, so Init is called again after each add or delete to show
            // the change.
            lstImage.ItemsSource = _HCSInfo.HCSInfoImages.ToList();
        }

        private void cmdAddImage_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog() { Filter = "Image Files|*.png;*.jpg;*.jpeg;*.gif;*.bmp" };
            if (dialog.ShowDialog() != true) return;

            string Folder = AppDomain.CurrentDomain.BaseDirectory + "HCSImages\\";
            if (!Directory.Exists(Folder)) Directory.CreateDirectory(Folder);
            // A GUID name keeps two pictures with the same file name from overwriting each other;
            // only this name, not the folder, is stored.
            string FileName = Guid.NewGuid().ToString() + Path.GetExtension(dialog.FileName);
            File.Copy(dialog.FileName, Folder + FileName);

            _HCSInfo.HCSInfoImages.Add(new HCSInfoImage() { 파일경로 = FileName });
            Init(_HCSInfo);
        }

        private void cmdDeleteImage_Click(object sender, RoutedEventArgs e)
        {
            App.DB.HCSInfoImages.DeleteObject((sender as Button).DataContext as HCSInfoImage);
            Init(_HCSInfo);
        }
    }
}
