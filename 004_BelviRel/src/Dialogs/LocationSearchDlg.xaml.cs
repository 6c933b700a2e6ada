using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// LocationSearchDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LocationSearchDlg : Window
    {
        /// <summary>
        /// Raised with the result grid as sender; its SelectedItem is the chosen LIST row.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Modeless and kept by its page: closing only hides it, so the page can Show it again.
        /// </summary>
        public LocationSearchDlg()
        {
            InitializeComponent();
            this.Closing += (s, e) => { e.Cancel = true; Hide(); };
        }

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            Search(txtSearch, cbbType, gvSearch);
        }

        private void gvSearch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectionChanged != null) SelectionChanged(gvSearch, e);
        }

        /// <summary>
        /// The VWorld address/place search shared with CompanySettingDlg: fills gvSearch with the LIST rows.
        /// </summary>
        public static void Search(TextBox txtSearch, ComboBox cbbType, DataGrid gvSearch)
        {
            if (string.IsNullOrEmpty(txtSearch.Text))
            {
                MessageBox.Show("검색 조건을 입력하세요!", "정보");
                return;
            }

            var json = "";
            // The category is the Tag of the chosen item, Juso or Poi. The search text is escaped,
            // and at most 100 results come back in one page.
            var address_url = string.Format("http://map.vworld.kr/search.do?q={0}&category={1}&pageUnit=100&pageIndex=1&output=json&apiKey=YOUR_VWORLD_API_KEY", Uri.EscapeDataString(txtSearch.Text), (cbbType.SelectedItem as ComboBoxItem).Tag.ToString());

            JusoRoot obj;

            WebClient wc = new WebClient();
            byte[] raw = wc.DownloadData(address_url);
            json = Encoding.UTF8.GetString(raw).Trim();

            obj = JsonConvert.DeserializeObject<JusoRoot>(json);

            // Rows are numbered from 1 for display.
            for (int i = 0; i < obj.LIST.Length; i++)
                obj.LIST[i].No = i + 1;
            // The grid is rebound before the empty check, so a search with no hits also clears the
            // old results.
            gvSearch.ItemsSource = obj.LIST;

            if (obj.LIST.Count() == 0)
            {
                MessageBox.Show("검색 결과가 없습니다.");
                return;
            }
        }
    }
}
