using DB;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BelviRel.Dialogs
{
    public partial class SelectSafetyDBDlg : Window
    {
        /// <summary>
        /// Filled by cmdOK_Click only when at least one row is picked, so it stays null after
        /// Cancel or when the window is closed.
        /// </summary>
        public List<SafetyValue> SelectedCollection;
        /// <summary>
        /// Must equal one 내용 text in _lstFailure exactly, such as "배관파열", for rows to be
        /// highlighted; any other value leaves every row white.
        /// </summary>
        public string FailureName = "";
        public EvaluationFacility Facility;
        public List<Frequency> Failures;
        /// <summary>
        /// The fixed catalogue of mitigation devices. Codes P-1 to P-11 are 수동 and are
        /// 능동, and 순서 restarts at 1 in each group.
        /// </summary>
        private ObservableCollection<SafetyValue> _lstSafety = new ObservableCollection<SafetyValue>();
        /// <summary>
        /// Initiating events held in SafetyValue objects. Here 감소율 holds the event's frequency,
        /// such as 1E-5 for I-2, and SafetyCode lists the device codes recommended for it.
        /// </summary>
        private ObservableCollection<SafetyValue> _lstFailure = new ObservableCollection<SafetyValue>();
        private string[] _SafetyCodes;
        /// <summary>
        /// Both tables are built here, before Loaded runs, so _lstFailure is ready when FailureName
        /// is matched.
        /// </summary>
        public SelectSafetyDBDlg()
        {
            InitializeComponent();

            this.Loaded += SelectSafetyDBDlg_Loaded;

            // 감소율 is the factor applied by the device, written as 1/10 or 1/100, so this one gives
            // 0.01.
            _lstSafety.Add(new SafetyValue ()
            {
                아이디 = 1,
                Code = "P-1",
                순서 = 1,
                구분 = "수동",
                장치 = "방류벽",
                내용 = "",
                감소율 = 1.0 / 100
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 2,
                Code = "P-2",
                순서 = 2,
                구분 = "수동",
                장치 = "지하배관시스템",
                내용 = "",
                감소율 = 1.0 / 100
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 3,
                Code = "P-3",
                순서 = 3,
                구분 = "수동",
                장치 = "이중 배관",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 4,
                Code = "P-4",
                순서 = 4,
                구분 = "수동",
                장치 = "내화설비",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 5,
                Code = "P-5",
                순서 = 5,
                구분 = "수동",
                장치 = "이중 벽 용기",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 6,
                Code = "P-6",
                순서 = 6,
                구분 = "수동",
                장치 = "지중/지하 용기",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 7,
                Code = "P-7",
                순서 = 7,
                구분 = "수동",
                장치 =  "비산방지실드",
                내용 = "", 
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 8,
                Code = "P-8",
                순서 = 8,
                구분 = "수동",
                장치 = "비산방지실드(완전 차단)",
                내용 = "",
                감소율 = 1.0 / 100
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 9,
                Code = "P-9",
                순서 = 9,
                구분 = "수동",
                장치 = "Sealless pump (non-seal pump)",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 10,
                Code = "P-10",
                순서 = 10,
                구분 = "수동",
                장치 = "고임목, ACQC, Break away safety system, 과류방지밸브(고임목+1가지 추가)",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 11,
                Code = "P-11",
                순서 = 11,
                구분 = "수동",
                장치 = "고임목, ACQC, Break away safety system, 과류방지밸브(고임목+2가지 이상 추가)",
                내용 = "",
                감소율 = 1.0 / 100
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 12,
                Code = "A-1",
                순서 = 1,
                구분 = "능동",
                장치 = "통기관",
                내용 = "",
                감소율 = 1.0 / 100
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 13,
                Code = "A-2",
                순서 = 2,
                구분 = "능동",
                장치 = "가스검지기 및 긴급차단밸브",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 14,
                Code = "A-3",
                순서 = 3,
                구분 = "능동",
                장치 = "누출감지기 및 펌프중단",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 15,
                Code = "A-4",
                순서 = 4,
                구분 = "능동",
                장치 = "가스검지기 및 긴급차단밸브(연동)",
                내용 = "",
                감소율 = 1.0 / 100
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 16,
                Code = "A-5",
                순서 = 5,
                구분 = "능동",
                장치 = "누출감지기 및 펌프중단(연동)",
                내용 = "",
                감소율 = 1.0 / 100
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 17,
                Code = "A-6",
                순서 = 6,
                구분 = "능동",
                장치 = "릴리프밸브/파열판",
                내용 = "",
                감소율 = 1.0 / 100
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 18,
                Code = "A-7",
                순서 = 7,
                구분 = "능동",
                장치 = "방호수막/물 분부",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 19,
                Code = "A-8",
                순서 = 8,
                구분 = "능동",
                장치 = "예비펌프(stand-by-pump)",
                내용 = "",
                감소율 = 1.0 / 10
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 20,
                Code = "A-9",
                순서 = 9,
                구분 = "능동",
                장치 = "예비펌프(stand-by-pump)’",
                내용 = "",
                감소율 = 1.0 / 100
            });
            _lstSafety.Add(new SafetyValue()
            {
                아이디 = 21,
                Code = "A-10",
                순서 = 10,
                구분 = "능동",
                장치 = "고정식 소화설비",
                내용 = "",
                감소율 = 1.0 / 10
            });

            // Each SafetyCode entry must match a Code in _lstSafety exactly, or that
            // recommendation never colours a row.
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 1,
                구분 = "I-1",
                내용 = "고압용기 파열",
                감소율 = 1E-6,
                SafetyCode = new string[] {  "P-1", "A-6", "P-2", "P-5", "P-6", "A-7" }
            });
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 2,
                구분 = "I-2",
                내용 = "배관파열",
                감소율 = 1E-5,
                SafetyCode = new string[] {  "P-1", "A-2", "A-4", "A-6", "P-2", "A-7", "P-3" }
            });
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 3,
                구분 = "I-3",
                내용 = "배관누출",
                감소율 = 1E-3,
                SafetyCode = new string[] {  "P-1", "A-2", "A-4", "P-2", "A-7", "P-3" }
            });
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 4,
                구분 = "I-4",
                내용 = "상압 탱크 파열 및 누출",
                감소율 = 1E-3,
                SafetyCode = new string[] {  "P-1", "P-2", "A-1", "P-5", "P-6", "A-7" }
            });
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 5,
                구분 = "I-5",
                내용 = "플랜지 가스켓/밸브 누출", 
                감소율 = 1E-3,
                SafetyCode = new string[] {  "P-1", "P-2", "A-2", "A-4", "P-7", "P-8", "A-7"  }
            });
            // 아이디 jumps from 5 to 9 here, so it cannot serve as a position in the list.
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 9,
                구분 = "I-6",
                내용 = "안전밸브 오작동 및 조기개방",
                감소율 = 1E-2,
                SafetyCode = new string[] {  "A-7", "A-6" }
            });
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 10,
                구분 = "I-7",
                내용 = "냉각수 손실",
                감소율 = 1E-1,
                SafetyCode = new string[] {  "P-1", "A-6", "P-2","A-7", "A-8", "A-9" }
            });
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 11,
                구분 = "I-8",
                내용 = "펌프/컴프레서 누출",
                감소율 = 0.001,
                SafetyCode = new string[] { "A-2", "A-4", "A-3", "A-5", "P-9", "A-7" }
            });
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 12,
                구분 = "I-9",
                내용 = "입출하 시설 누출 사고",
                감소율 = 1E-2,
                SafetyCode = new string[] {  "P-1", "P-2", "A-7", "P-10", "P-11" }
            });
            _lstFailure.Add(new SafetyValue()
            {
                아이디 = 15,
                구분 = "I-10",
                내용 = "외부화재",
                감소율 = 1E-2,
                SafetyCode = new string[] { "A-10", "P-4"}
            });
        }

        /// <summary>
        /// FailureName is read here and not in the constructor, so the caller can set it after
        /// construction and before ShowDialog.
        /// </summary>
        void SelectSafetyDBDlg_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = string.Format("{0} 개시사건에 대한 완화장치 선택", FailureName);
            // SingleOrDefault throws if two events ever share the same 내용, so the descriptions
            // must stay unique.
            var Failure = _lstFailure.SingleOrDefault(t => t.내용 == FailureName);
            if (Failure != null)
                _SafetyCodes = Failure.SafetyCode;
            else
                _SafetyCodes = null;

            // The rows are bound only after _SafetyCodes is set, because LoadingRow reads it while
            // each row is created.
            gvSafety.ItemsSource = _lstSafety; 
        }
        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // A row that is highlighted but not ticked still counts as chosen, so a single click
            // then OK selects one device.
            SafetyValue Selected = gvSafety.SelectedItem as SafetyValue;
            // This reads whatever ItemsSource currently holds. After a search, ticked rows hidden
            // by the filter are left out.
            SelectedCollection = (gvSafety.ItemsSource as IEnumerable<SafetyValue>).Where(t => t.Selected || t == Selected).ToList();
            // The dialog stays open until something is chosen, so a true DialogResult always comes
            // with a non-empty list.
            if (SelectedCollection.Count == 0)
                MessageBox.Show("최소한 1개 이상의 완화장치를 선택해야 합니다.");
            else
                this.DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void cmdSafetySearch_Click(object sender, RoutedEventArgs e)
        {
            var Category = cbSafetyCategory.SelectedValue as string;
            // An empty search box matches every row. Searching is case-sensitive substring
            // matching on 장치 and 내용, and 내용 is "" for every device.
            var lstResult = _lstSafety.Where(t =>
                                (txtSearch.Text == "" || t.장치.Contains(txtSearch.Text) || t.내용.Contains(txtSearch.Text)) &&
                                (Category == "전체" || t.구분 == Category)
                            ).OrderByDescending(t => t.구분).ThenBy(t => t.순서).ToList();

            // The items are the same SafetyValue objects as in _lstSafety, so ticks made before a
            // search are kept when the search changes.
            gvSafety.ItemsSource = lstResult;
        }

        /// <summary>
        /// Rows are recycled while scrolling, so white has to be set again explicitly or a recycled
        /// row would keep the orange colour.
        /// </summary>
        private void gvSafety_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            var obj = e.Row.DataContext as SafetyValue;

            // When FailureName matched no event, _SafetyCodes is null and no row is marked as
            // recommended.
            if (_SafetyCodes != null && _SafetyCodes.Contains(obj.Code)) 
                e.Row.Background = new SolidColorBrush(Colors.Orange);
            else
                e.Row.Background = new SolidColorBrush(Colors.White);
        }
    }
}
