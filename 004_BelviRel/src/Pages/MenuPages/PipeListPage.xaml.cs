/*
 * Edits the pipe and gasket rows of the process that owns the selected menu node, shown in gvMain
 * through one observable list. Rows load from App.DB by the parent node's 아이디 in 순서 order. New
 * rows stay unsaved, with 아이디 0, until Save adds them to the context. Deletions and renumbering
 * change the list at once. Export fills an Excel template from the list and opens the copy; import
 * replaces the whole list from a sheet on a background task, posting every list change back to the
 * UI thread.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Controls;
using DB;
using Microsoft.Win32;
using System.Windows;
using Aspose.Cells;
using System.Threading.Tasks;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// PipeListPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class PipeListPage : BaseMenuPage
    {
        /// <summary>
        /// Shared by the grid, Save, export and import; it holds both entities loaded from App.DB
        /// and new ones whose 아이디 is still 0.
        /// </summary>
        private ObservableCollection<PipeList> _lstPipe = new ObservableCollection<PipeList>();
        /// <summary>
        /// Stays false until gvMain's current cell first changes, so text changes raised while the
        /// grid is still binding do not set IsDirty.
        /// </summary>
        bool _ItemsSourceFilled = false;

        #region Ctor
        public PipeListPage()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handler
        public override void OnInitPage()
        {
            // The binding is set once here; RefreshPage and ImportExcel later clear and refill
            // this same collection rather than replacing it.
            gvMain.ItemsSource = _lstPipe;
            RefreshPage();
        }

        /// <summary>
        /// Only rows with the default 아이디 of 0 are new to the context, so they are added before
        /// base.Save; loaded rows are already tracked, and removed ones were deleted in
        /// cmdDel_Click or ImportExcel.
        /// </summary>
        public override void Save()
        {
            //신규
            foreach (PipeList pipe in _lstPipe.Where(t => t.아이디 == default(int)))
                App.DB.PipeLists.AddObject(pipe);
            
            // The node counts as complete whenever at least one row exists, and turns incomplete
            // again when the list is empty.
            SelectedNode.완료여부 = _lstPipe.Count != 0;
            // The pressure unit chosen in cbPressure is kept on the project so that OnNavigate can
            // restore it.
            App.Project.공정압력단위인덱스 = cbPressure.SelectedIndex;
            
            base.Save();
        }
        #endregion

        #region Private method

        /// <summary>
        /// DB에 저장된 사용자 입력항목을 UI에 반영합니다.
        /// </summary>
        protected override void RefreshPage()
        {
            _lstPipe.Clear();

            // Rows are keyed to the parent node's 아이디, not to the selected node itself.
            var Process = SelectedNode.Parent;
            
            // Sorting by 순서 keeps the grid in the same order that export writes and that
            // cmdDel_Click renumbers.
            foreach (var pipe in App.DB.PipeLists.Where(t => t.Node.아이디 == Process.아이디).OrderBy(t => t.순서))
                _lstPipe.Add(pipe);
        }

        private void cmdNew_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The next 순서 is the row count plus one, so three rows give 4; the row joins the
            // context only when Save runs.
            PipeList NewPipeList = new PipeList
                {
                    공정아이디 = SelectedNode.Parent.아이디,
                    순서 = _lstPipe.Count + 1,
                    도면표시여부 = false,
                    유해화학물질여부 = false,
                };
            _lstPipe.Add(NewPipeList);
            IsDirty = true;
        }

        private void cmdDel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (MessageBox.Show("해당 정보를 삭제하시겠습니까?", "경고", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Button btn = sender as Button;
                PipeList DelPipe = btn.DataContext as PipeList;
                // After removal, every row with a higher 순서 shifts down by one, so deleting 2 from
                // 1, 2, 3, 4 leaves 1, 2, 3.
                _lstPipe.Remove(DelPipe);
                // Only a row with a nonzero 아이디 came from App.DB and needs a delete in the
                // context; an unsaved row just leaves the list, and IsDirty is left as it was.
                if (DelPipe.아이디 != 0)
                {
                    App.DB.PipeLists.DeleteObject(DelPipe);
                    IsDirty = true;
                }

                //vp순서 조정
                foreach (PipeList t in _lstPipe.Where(t => t.순서 > DelPipe.순서))
                    t.순서--;
            }
        }
        #endregion

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            // With no rows there is nothing to export, so only a message is shown.
            if (_lstPipe.Count == 0)
                MessageBox.Show("입력된 배관 및 개스킷 명세가 없습니다.");
            else
            {
                var TemplateDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
                Workbook Book = null;
                Worksheet Sheet = null;
                string FileName = "";
                FileName = @"장외10)배관 및 개스킷 명세.xls";
                Book = new Workbook(TemplateDirectory + FileName);
                Sheet = Book.Worksheets[0];

                // The header cell of column 3 gets the unit name at cbPressure's selected index in
                // DravaLor.CUnitCnv.m_PressureUnit, so the exported pressures carry the unit
                // chosen on the page.
                Sheet.Cells[0, 3].PutValue(string.Format("설계압력\r\n({0})", DravaLor.CUnitCnv.m_PressureUnit[cbPressure.SelectedIndex]));
                
                // Rows 0 and 1 belong to the template header; data starts at row 2 and fills
                // columns 0 to 7 in list order.
                int row = 2;
                foreach (PipeList item in _lstPipe)
                {
                    int col = 0;
                    Sheet.Cells[row, col++].PutValue(item.순서);
                    Sheet.Cells[row, col++].PutValue(item.구분기호);
                    Sheet.Cells[row, col++].PutValue(item.취급물질);
                    Sheet.Cells[row, col++].PutValue(item.설계압력);
                    Sheet.Cells[row, col++].PutValue(item.설계온도);
                    Sheet.Cells[row, col++].PutValue(item.배관명세);
                    Sheet.Cells[row, col++].PutValue(item.개스킷명세);
                    Sheet.Cells[row, col++].PutValue(item.비고);
                    row++;
                }

                // The copy goes to App.TempDirectory under a name picked by ProjectType, so the
                // template under the base directory is left as it is.
                FileName = App.Project.ProjectType == 보고서형태.장외 ? App.TempDirectory + @"장외10)배관및개스킷명세.xls" : App.TempDirectory + @"위해10)배관및개스킷명세.xls";
                // An IOException here is taken to mean that an earlier export with this name is
                // still open, so the user is told and nothing is opened.
                try
                {
                    Book.Save(FileName);
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                    return;
                }
                // Starting a process with a file path opens the file in the program associated
                // with .xls.
                Process.Start(FileName);
            }
        }

        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "엑셀 파일 (*.xls)|*.xls";
            if (dlg.ShowDialog() == true)
            {
                if (MessageBox.Show("기존의 목록이 모두 삭제됩니다. 정말 입력하시겠습니까?", "경고", System.Windows.MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var book = new Workbook(dlg.FileName);
                    var Sheet = book.Worksheets[0];

                    // A sheet is accepted only if cells (0,1) and (0,2) hold exactly these header
                    // texts, line break included.
                    if (Sheet.Cells[0, 1].StringValue != "구분\n기호" || Sheet.Cells[0, 2].StringValue != "취급물질")
                    {
                        MessageBox.Show("지정된 목록 서식파일이 아닙니다. 서식을 확인해 주세요!");
                        return;
                    }

                    BeginIndicator("엑셀파일에서 배관 및 개스킷 명세정보를 불러오는 중입니다.");
                    // ImportExcel runs off the UI thread. This continuation runs only on failure,
                    // where it hides the indicator and shows the innermost exception message; the
                    // success path is finished inside ImportExcel.
                    Task.Factory.StartNew(() => ImportExcel(Sheet)).ContinueWith(t => Dispatcher.BeginInvoke(new Action(() =>
                    {
                        EndIndicator();
                        MessageBox.Show(t.Exception.GetBaseException().Message);
                    })), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }

        private void ImportExcel(Worksheet Sheet)
        {
            // Persisted rows are only marked deleted in the context here; unsaved rows simply
            // disappear when the list is cleared.
            foreach (PipeList pipe in _lstPipe.Where(t => t.아이디 != 0))
                App.DB.PipeLists.DeleteObject(pipe);
            // List changes are posted to the UI thread because the collection is bound to gvMain;
            // posted at the same priority, the clear, the adds and the final step run in the order
            // they were posted.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                _lstPipe.Clear();
            }));

            // Reading starts at row 2, below the header, and stops at the first row whose column 1
            // is empty.
            int row = 2, col;
            while (true)
            {
                col = 1;
                string name = Sheet.Cells[row, col].StringValue;

                if (string.IsNullOrEmpty(name))
                {
                    break;
                }

                List<string> values = new List<string>();
                // Columns 1 to 7 are read for 장외 projects and 1 to 8 otherwise; only the first
                // seven values fill the fields below.
                int lastCol = App.Project.ProjectType == 보고서형태.장외 ? 7 : 8;
                for (; col <= lastCol; col++)
                    values.Add(Sheet.Cells[row, col].StringValue);

                int index = 0;
                // 순서 comes from the sheet row, so row 2 becomes 1 and row 3 becomes 2.
                PipeList NewPipeList = new PipeList
                {
                    공정아이디 = SelectedNode.Parent.아이디,
                    구분기호 = values[index++],
                    취급물질 = values[index++],
                    설계압력 = values[index++],
                    설계온도 = values[index++],
                    배관명세 = values[index++],
                    개스킷명세 = values[index++],
                    비고 = values[index++],
                    순서 = row-1
                };

                Dispatcher.BeginInvoke(new Action(() =>
                {
                    _lstPipe.Add(NewPipeList);
                }));
                row++;
            }

            // Queued after every add, so the indicator closes and IsDirty is set only once the
            // list holds all imported rows.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                EndIndicator();
                IsDirty = true;
            }));
        }

        public override bool OnLeave()
        {
            return base.OnLeave();
        }

        /// <summary>
        /// Restores the saved pressure unit index; reading .Value requires 공정압력단위인덱스 to hold a
        /// value.
        /// </summary>
        public override void OnNavigate()
        {

            //기초자료 조회
            cbPressure.SelectedIndex = App.Project.공정압력단위인덱스.Value;
        }

        private void cmdDownLoad_Click(object sender, RoutedEventArgs e)
        {

            var TemplateDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            string FileName = "장외10)배관 및 개스킷 명세.xls";
            // The template is offered under a name picked by the project's 보고서형태 string, one of
            // the two names that export also uses.
            base.TemplateDownLoad(TemplateDirectory, FileName, App.Project.보고서형태 == "장외" ? "장외10)배관및개스킷명세.xls" : "위해10)배관및개스킷명세.xls");
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_ItemsSourceFilled) IsDirty = true;
        }

        private void gvMain_CurrentCellChanged(object sender, EventArgs e)
        {
            _ItemsSourceFilled = true;
        }
    }
}
