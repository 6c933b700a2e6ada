/*
 * Edits a project's weather settings in one of two modes: a statistical mode built from the
 * selected node's per-month Weather rows plus a month-13 row holding their summary, or a
 * user-defined mode typed into text boxes. OnInitPage copies App.Project fields into the controls
 * and subscribes to changes on the monthly rows, so that any monthly edit reruns
 * SetAverageWeather. Monthly rows are filled by a CSV import (Open2019) or an Excel import
 * (Open2018), and each import recomputes the summary and saves the database. Save validates the
 * active mode, writes the values back to App.Project, and sets the node's 완료여부 only when that
 * mode's data is complete.
 */
using DB;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Aspose.Cells;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// WeatherPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WeatherPage : BaseMenuPage
    {
        /// <summary>
        /// Three-letter English month names. GetMonthFromEn turns a position here into a month
        /// number, so "Jan" at index 0 becomes 1.
        /// </summary>
        private static string[] Monthes = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"};
        public WeatherPage()
        {
            InitializeComponent();
            this.Loaded += WeatherPage_Loaded;
        }

        private void WeatherPage_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
        /// <summary>
        /// Reads this.SelectedNode.Weathers, so the node must be set before this runs.
        /// </summary>
        public override void OnInitPage()
        {
            base.OnInitPage();
            this.txtLocal.Text = Util.GetSafeString(App.Project.지역, "");
            this.cbSurface.SelectedIndex = App.Project.지표면굴곡도.Value;
            if (App.Project.기상정보타입.Value == 0)
                this.optStatic.IsChecked = true;
            else
                this.optUserDefine.IsChecked = true;

            this.txtTa.Text = Util.GetSafeString(App.Project.기온, "");
            this.txtRH.Text = Util.GetSafeString(App.Project.습도, "");
            this.txtWindSpeed.Text = Util.GetSafeString(App.Project.풍속, "");
            // A null index becomes -1, which shows no selection in the combo box and is what Save
            // checks for as a missing value.
            if (App.Project.풍향인덱스.HasValue == false)
                this.cbDirection.SelectedIndex = -1;
            else
                this.cbDirection.SelectedIndex = App.Project.풍향인덱스.Value;
            if (App.Project.대기안정도인덱스.HasValue == false)
                this.cbStability.SelectedIndex = -1;
            else
                this.cbStability.SelectedIndex = App.Project.대기안정도인덱스.Value;
            this.txtReason.Text = Util.GetSafeString(App.Project.지정근거, "");

            // Sorting by month puts the summary row, month 13, last in the grid.
            this.gvMain.ItemsSource = this.SelectedNode.Weathers.OrderBy(t => t.Month);
            // Row 13 is left out because SetAverageWeather writes to it, and only the monthly rows
            // feed the summary.
            foreach (var w in this.SelectedNode.Weathers.Where(t=>t.Month != 13))
            {
                w.PropertyChanged += Weather_PropertyChanged;
            }
        }

        /// <summary>
        /// Any property change on a monthly row recomputes the whole summary, not just the changed
        /// field.
        /// </summary>
        private void Weather_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
           SetAverageWeather();
        }

        private void cmdExcel_Click(object sender, RoutedEventArgs e)
        {
            Open2019();
        }

        /// <summary>
        /// Skips the header line, then reads comma tokens from each line: [2] date, [3]
        /// temperature, [4] humidity, [5] wind speed, [6] wind direction in degrees. A 7-character
        /// date such as "2021-07" gives month 7. Any other form, such as "Jun-20", takes its month
        /// from the first three letters, which gives 6.
        /// </summary>
        void Open2019()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = "CSV 파일 (*.csv)|*.csv";
            if (dlg.ShowDialog() == true)
            {

                try
                {
                    Dictionary<string, int> columnIndex = new Dictionary<string, int>();
                    var sr = new System.IO.StreamReader(dlg.FileName, Encoding.GetEncoding("euc-kr"));
                    var headerStr = sr.ReadLine();

                    while (!sr.EndOfStream)
                    {
                        var str = sr.ReadLine();
                        var toks = str.Split(',');
                        var yyyymm = toks[2];
                        int year;
                        int month;
                        if (yyyymm.Length == 7)  //2019년 형식 => 2021-07~10
                        {
                            year = int.Parse(yyyymm.Substring(0, 4));
                            month = int.Parse(yyyymm.Substring(5, 2));
                        }
                        else //2020년 형식 => Jun-20~20
                        {
                            year = 2000 + int.Parse(yyyymm.Substring(4, 2));
                            month = GetMonthFromEn(yyyymm.Substring(0, 3));
                        }

                        // Single throws if no row has this month. GetMonthFromEn returns 0 for an
                        // unknown name, which matches no row, so such a line ends in the catch
                        // below.
                        var w = this.SelectedNode.Weathers.Single(t => t.Month == month);
                        w.T = double.Parse(toks[3]);
                        w.Humidity = double.Parse(toks[4]);
                        w.WindSpeed = double.Parse(toks[5]);
                        // The degrees are mapped to one of 16 sectors of 22.5 degrees each,
                        // numbered 0 to 15. For example, 200 gives 8.88, truncated to 8, and 360
                        // wraps to 0.
                        double? angle = double.Parse(toks[6]);
                        ///16방위로 주어지는데 그냥 방향각도로 환산함
                        if (angle == null)
                            w.DirectionIndex = null;
                        else
                            w.DirectionIndex = (int)(angle % (360.0) / 22.5);
                        w.Statbility = 3;
                        if (angle == null)
                            w.DirectionIndex = null;
                        else
                            w.DirectionIndex = (int)(angle % (360.0) / 22.5);
                        month++;
                    }
                }
                catch (Exception ex)
                {
                    // Rows updated before the failing line keep their new values.
                    MessageBox.Show("올바르지 않은 기상데이터 파일입니다. 올바른 양식으로 다시 입력해 주세요.");
                }

                // Also runs after a caught error, so a partly imported file is still averaged and
                // saved.
                this.SetAverageWeather();
                App.DB.SaveChanges();
            }
        }
        /// <summary>
        /// Returns 1 to 12 on an exact, case-sensitive match, and 0 when the name is not found,
        /// because IndexOf returns -1.
        /// </summary>
        int GetMonthFromEn(string s)
        {
            return Monthes.ToList().IndexOf(s) + 1;
        }
        /// <summary>
        /// Excel import through Aspose.Cells that reads only the first worksheet. The text of B3
        /// before any '(' becomes the local name. Zero-based row 7 holds column headers, which are
        /// read left to right up to the first empty cell.
        /// </summary>
        void Open2018()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = "엑셀 파일 (*.xls)|*.xls";
            if (dlg.ShowDialog() == true)
            {
                var wb = new Workbook(dlg.FileName);
                var ws = wb.Worksheets[0];
                Dictionary<string, int> columnIndex = new Dictionary<string, int>();

                txtLocal.Text = ws.Cells["B3"].StringValue.Split('(')[0];


                // Find IndexNum
                int c = 0;
                while (true)
                {
                    var v = ws.Cells[7, c].StringValue;
                    if (string.IsNullOrEmpty(v))
                        break;
                    else
                        columnIndex.Add(v, c);
                    c++;
                }

                int month = 1;

                // Months are assigned by position rather than read from the sheet: row 8 is month
                // 1 and row 19 is month 12. Reading stops at the first row whose first cell is
                // empty.
                for (int row = 8; row <= 19; row++)
                {
                    if (string.IsNullOrEmpty(ws.Cells[row, 0].StringValue)) //Month
                        break;

                    var w = this.SelectedNode.Weathers.Single(t => t.Month == month);
                    // Columns are looked up by exact header text. A missing header throws
                    // KeyNotFoundException.
                    w.T = Util.GetNullDouble(ws.Cells[row, columnIndex["평균기온 (℃)"]].StringValue);
                    w.Humidity = Util.GetNullDouble(ws.Cells[row, columnIndex["평균습도 (%)"]].StringValue);
                    w.WindSpeed = Util.GetNullDouble(ws.Cells[row, columnIndex["평균풍속 (m/s)"]].StringValue);
                    var angle = Util.GetNullDouble(ws.Cells[row, columnIndex["최다풍향 (deg)"]].StringValue);
                    if (angle == null)
                        w.DirectionIndex = null;
                    else
                        w.DirectionIndex = (int)(angle % (360.0) / 22.5);
                    w.Statbility = 3;
                    month++;
                }


                this.SetAverageWeather();
                App.DB.SaveChanges();
            }
        }

        /// <summary>
        /// Rebuilds row 13 from the monthly rows. Temperature, humidity and wind speed are the
        /// means of the months that have a value; LINQ's nullable Average returns null when no
        /// month has one.
        /// </summary>
        void SetAverageWeather()
        {
            var staticWeather = this.SelectedNode.Weathers.Single(t => t.Month == 13);
            staticWeather.T = this.SelectedNode.Weathers.Where(t => t.Month != 13 && t.T.HasValue).Average(t => t.T);
            staticWeather.Humidity = this.SelectedNode.Weathers.Where(t => t.Month != 13 && t.Humidity.HasValue).Average(t => t.Humidity);
            staticWeather.WindSpeed = this.SelectedNode.Weathers.Where(t => t.Month != 13 && t.WindSpeed.HasValue).Average(t => t.WindSpeed);
            Dictionary<int, int> directionCount = new Dictionary<int, int>();
            // Counts how many months fall in each of the 16 direction sectors.
            for (int i = 0; i < 16; i++)
                directionCount.Add(i, this.SelectedNode.Weathers.Count(t => t.Month != 13 && t.DirectionIndex == i));
            int? maxDirection = null;
            int maxDirectionCount = 0;
            foreach (var kv in directionCount)
            {
                // A strict greater-than means a tie goes to the lower sector: counts of 2 for
                // sectors 3 and 5 give 3. If no month has a direction, the result stays null.
                if (kv.Value > maxDirectionCount)
                {
                    maxDirection = kv.Key;
                    maxDirectionCount = kv.Value;
                }
            }
            staticWeather.DirectionIndex = maxDirection;
            if (staticWeather.T.HasValue)
                staticWeather.T = Math.Round(staticWeather.T.Value, 1);
            // Humidity is truncated, not rounded: 64.8 becomes 64. Temperature and wind speed are
            // rounded to one decimal.
            if (staticWeather.Humidity.HasValue)
                staticWeather.Humidity = (int)staticWeather.Humidity;
            if (staticWeather.WindSpeed.HasValue)
                staticWeather.WindSpeed = Math.Round(staticWeather.WindSpeed.Value, 1);
        }

        private void gvMain_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            var w = e.Row.DataContext as Weather;
            if (w == null)
                return;

            // The summary row is disabled and shaded sky blue to set it apart as computed.
            e.Row.IsEnabled = w.Month != 13;

            if (w.Month == 13)
                e.Row.Background = new SolidColorBrush(Colors.SkyBlue);
        }

        private void gvMain_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Cancels every cell edit, so the grid is read-only and monthly values change only
            // through the imports.
            e.Cancel = true;
        }

        /// <summary>
        /// Shared by both radio buttons. The user-defined panel and the reason box are enabled only
        /// while optUserDefine is checked, and the grid is enabled otherwise.
        /// </summary>
        private void opt_Checked(object sender, RoutedEventArgs e)
        {
            var opt = sender as RadioButton;
            var r = this.txtReason;

            bool v= opt.Name == "optUserDefine" && opt.IsChecked == true;
            var b = v;
            this.grdUserDefine.IsEnabled = v;
            r.IsEnabled = b;

            this.gvMain.IsEnabled = !this.grdUserDefine.IsEnabled;
        }

        /// <summary>
        /// The checks run in order, and the first failing one shows its message. Save then
        /// continues and still writes the region, surface and stability fields with 완료여부 false.
        /// Only a number-parse failure returns before base.Save.
        /// </summary>
        public override void Save()
        {
            if (this.optStatic.IsChecked == true)
                App.Project.기상정보타입 = 0;
            else
                App.Project.기상정보타입 = 1;

            bool successFillData = false;
            if (this.optUserDefine.IsChecked == true)
            {
                if (string.IsNullOrEmpty(this.txtTa.Text)) MessageBox.Show("대기온도를 입력하세요!");
                else if (string.IsNullOrEmpty(this.txtRH.Text)) MessageBox.Show("상대습도를 입력하세요!");
                else if (string.IsNullOrEmpty(this.txtWindSpeed.Text)) MessageBox.Show("풍속을 입력하세요!");
                else if (this.cbDirection.SelectedIndex == -1) MessageBox.Show("풍향을 선택하세요!");
                else if (this.cbStability.SelectedIndex == -1) MessageBox.Show("대기안정도를 선택하세요!");
                else if (string.IsNullOrEmpty(this.txtReason.Text.Trim())) MessageBox.Show("지정근거는 반드시 입력해야 합니다.");
                else
                {
                    try
                    {
                        App.Project.기온 = double.Parse(this.txtTa.Text);
                        App.Project.습도 = double.Parse(this.txtRH.Text);
                        App.Project.풍속 = double.Parse(this.txtWindSpeed.Text);
                    }
                    catch
                    {
                        MessageBox.Show("기온, 습도, 풍속중에 숫자가 아닌 값을 입력했습니다.");
                        return;
                    }
                    App.Project.풍향인덱스 = this.cbDirection.SelectedIndex;
                    App.Project.지정근거 = this.txtReason.Text;
                    successFillData = true;
                }


            }
            else
            {
                // Takes the summary row from App.DB by project id instead of from SelectedNode.
                // Single throws if there is not exactly one such row.
                var staticWeather = App.DB.Weathers.Single(t => t.Node.프로젝트아이디 == App.Project.아이디 && t.Month == 13);
                if (staticWeather.T == null || staticWeather.Humidity == null || staticWeather.WindSpeed == null|| staticWeather.DirectionIndex == null)
                    MessageBox.Show("기상정보를 모두 입력해야 합니다.");
                else
                {
                    App.Project.통계기온 = staticWeather.T.Value;
                    App.Project.통계습도 = staticWeather.Humidity.Value;
                    App.Project.통계풍속 = staticWeather.WindSpeed.Value;
                    App.Project.통계풍향인덱스 = staticWeather.DirectionIndex.Value;
                    successFillData = true;
                }
            }

            App.Project.지역 = this.txtLocal.Text;
            App.Project.지표면굴곡도 = this.cbSurface.SelectedIndex;
            // Saved in both modes, taken from the combo box's current selection.
            App.Project.대기안정도인덱스 = this.cbStability.SelectedIndex;
            this.SelectedNode.완료여부 = successFillData;
            base.Save();
        }

        private void cmdKMALink_Click(object sender, RoutedEventArgs e)
        {
            // Opens the weather data web page with the system's default handler.
            System.Diagnostics.Process.Start("https://data.kma.go.kr/data/grnd/selectAsosRltmList.do?pgmNo=36");
        }
    }
}
