using DB;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// ImportFacilityDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ImportFacilityDlg : Window
    {
        /// <summary>
        /// The ticked rows, or the highlighted row when none is ticked; set when OK closes the dialog.
        /// </summary>
        public EvaluationFacility[] SelectedFacilities { get; set; }

        List<EvaluationFacility> _Facilities;

        /// <summary>
        /// Lists the current project's own evaluation facilities, not those of its change submissions.
        /// </summary>
        public ImportFacilityDlg()
        {
            InitializeComponent();
            _Facilities = App.DB.EvaluationFacilities.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && t.변경제출아이디 == null).OrderBy(t => t.순서).ToList();
            foreach (var item in _Facilities) item.Selected = false;
            gvFacility.ItemsSource = _Facilities;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            SelectedFacilities = _Facilities.Where(t => t.Selected || t == gvFacility.SelectedItem).ToArray();
            if (SelectedFacilities.Length == 0)
            {
                MessageBox.Show("가져올 설비를 선택해 주세요.");
                return;
            }
            DialogResult = true;
        }
    }
}
