/*
 * Keeps an editable grid of one process's fixed detector entries, with import from and export to
 * the Excel template. The parent of the selected node scopes every row: RefreshPage loads that
 * process's entries, and new or imported rows take its id. Added rows stay detached from the data
 * context until Save attaches them, while deleted persisted rows are marked for deletion at once.
 * Import reads the sheet on a worker task and queues every collection change through the
 * Dispatcher, so the grid only ever changes on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Data.Objects;
using System.Threading.Tasks;
using DB;
using Aspose.Cells;
using Microsoft.Win32;

namespace BelviRel.Pages.MenuPages {
    public partial class FixedDetectorListPage : BaseMenuPage {
        /// <summary>
        /// Bound to the grid in OnInitPage. It holds persisted rows and new ones whose 아이디 is still
        /// 0, ordered by 순서.
        /// </summary>
        ObservableCollection<FixedDetectorList> _lstFixedDetector = new ObservableCollection<FixedDetectorList>();
        /// <summary>
        /// Turns true on the first current-cell change, which keeps text changes raised while the
        /// grid first fills from setting IsDirty.
        /// </summary>
        bool _ItemsSourceFilled = false;

        public FixedDetectorListPage()
            : base() {
            InitializeComponent();
        }

        public override void OnInitPage() {
            dgMain.ItemsSource = _lstFixedDetector;

            RefreshPage();
        }

        public override void Save() {
            // Only rows with 아이디 0 are new, so only those are attached. Loaded rows are already
            // tracked by the context.
            foreach (FixedDetectorList NewFixedDetector in _lstFixedDetector.Where(t => t.아이디 == 0)) {
                App.DB.FixedDetectorLists.AddObject(NewFixedDetector);
            }

            // The step counts as complete only when at least one row remains.
            SelectedNode.완료여부 = (_lstFixedDetector.Count == 0) ? false : true;
            base.Save();
        }

        protected override void RefreshPage() {
            _lstFixedDetector.Clear();

            // Entries belong to the parent node (the process), not to the selected node itself.
            Node Process = SelectedNode.Parent;
            foreach (FixedDetectorList FixedDetector in App.DB.FixedDetectorLists.Where(t => t.Node.아이디 == Process.아이디).OrderBy(t => t.순서)) {
                _lstFixedDetector.Add(FixedDetector);
            }
        }

        private void cmdNew_Click(object sender, RoutedEventArgs e) {
            // The new row is numbered after the current last one: with 3 rows it gets 순서 4.
            FixedDetectorList NewFixedDetector = new FixedDetectorList() {
                공정아이디 = SelectedNode.Parent.아이디,
                순서 = _lstFixedDetector.Count + 1,
                도면표시여부 = false,
                유해화학물질여부 = false
            };
            _lstFixedDetector.Add(NewFixedDetector);
            IsDirty = true;
        }

        private void cmdDel_Click(object sender, RoutedEventArgs e) {
            if (MessageBox.Show("해당 정보를 삭제하시겠습니까?", "경고", MessageBoxButton.OKCancel) == MessageBoxResult.OK) {
                Button btn = sender as Button;
                FixedDetectorList DelFixedDetector = btn.DataContext as FixedDetectorList;

                // Rows never saved (아이디 0) were never attached, so removing them from the
                // collection is enough.
                _lstFixedDetector.Remove(DelFixedDetector);
                if (DelFixedDetector.아이디 != 0) {
                    App.DB.FixedDetectorLists.DeleteObject(DelFixedDetector);
                    IsDirty = true;
                }

                // Closes the gap in numbering. Deleting 순서 2 out of 1..4 turns 3 and 4 into 2 and
                // 3.
                foreach(var t in _lstFixedDetector.Where(t => t.순서 > DelFixedDetector.순서)) {
                     t.순서 = t.순서 - 1;
                }
            }
        }

        private void cmdExport_Click(object sender, RoutedEventArgs e) {
            if (_lstFixedDetector.Count == 0)
                MessageBox.Show("입력된 장치 및 설비목록이 없습니다.");
            else {
                string templateDirectory = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
                Workbook book = new Workbook(templateDirectory + "예방관리계획서10호서식.xls");
                Worksheet Sheet = book.Worksheets[0];
                // Row 0 keeps the template's header, so data starts at row 1.
                int rowIndex = 1;
                int columnIndex;
                foreach (FixedDetectorList FixedDetector in _lstFixedDetector) {
                    columnIndex = 0;
                    // Twelve columns, written in the template's column order starting at column 0.
                    // Import reads the same layout from column 1 onward.
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.순서);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.구분기호);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.감지대상);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.설치위치);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.작동시간);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.측정방식);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.경보설정값);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.경보기설치장소);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.연동여부);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.정밀도);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.유지관리);
                    Sheet.Cells[rowIndex, columnIndex++].PutValue(FixedDetector.비고);
                    rowIndex++;
                }

                // The export always uses the same temp file name, so a copy left open from an
                // earlier export makes Save throw IOException.
                string FileName = App.TempDirectory + "예방관리계획서10호서식.xls";
                try {
                    book.Save(FileName);
                } catch (System.IO.IOException) {
                    MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                    return;
                }
                // Opens the saved file with the program associated with .xls.
                System.Diagnostics.Process.Start(FileName);
            }
        }

        private void cmdImport_Click(object sender, RoutedEventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "엑셀 파일 (*.xls)|*.xls";
            if (dialog.ShowDialog() == true) {
                if (MessageBox.Show("기존의 목록이 모두 삭제됩니다. 정말 입력하시겠습니까?", "경고", MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
                    Workbook book = new Workbook(dialog.FileName);
                    Worksheet Sheet = book.Worksheets[0];
                    // Accepts the file only if header cells (0,1) and (0,2) match the template
                    // text, line breaks included.
                    if (Sheet.Cells[0, 1].StringValue != "구분\n기호" || Sheet.Cells[0, 2].StringValue != "감지\n대상") {
                        MessageBox.Show("지정된 유해감지시설 명세 서식파일이 아닙니다. 서식을 확인해 주세요!");
                        return;
                    }
                    this.BeginIndicator("엑셀파일에서 유해감지시설 명세를 들여오기 중입니다.", null);
                    // The continuation runs only on failure and ends the indicator there. On
                    // success, ImportExcel ends the indicator itself through the Dispatcher.
                    Task.Factory.StartNew(() => this.ImportExcel(Sheet)).ContinueWith(t => Dispatcher.BeginInvoke(new Action(() =>
                    {
                        EndIndicator();
                        MessageBox.Show(t.Exception.GetBaseException().Message);
                    })), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }

        void ImportExcel(Worksheet Sheet) {
            #region 예전 자료 삭제 

            // Persisted rows are marked for deletion in the context. Rows not yet saved only need
            // to leave the collection.
            foreach (FixedDetectorList FixedDetector in _lstFixedDetector.Where(t => t.아이디 != 0)) {
                App.DB.FixedDetectorLists.DeleteObject(FixedDetector);
            }
            // The Clear is queued before any Add below, so it runs first on the UI thread.
            Dispatcher.BeginInvoke(new Action(() => {
                _lstFixedDetector.Clear();
            }));
            #endregion
            int RowIndex = 1;

            // Reads down the sheet until column 1 (구분기호) is empty. Column 0 is never read.
            for (;;) {
                int i = 1;
                string Sengmok = Sheet.Cells[RowIndex, i++].StringValue;
                if (string.IsNullOrEmpty(Sengmok))
                    break;
                string Jonggo = Sheet.Cells[RowIndex, i++].StringValue;
                string Jongsun = Sheet.Cells[RowIndex, i++].StringValue;
                string Jikyeong = Sheet.Cells[RowIndex, i++].StringValue;
                string Daesang = Sheet.Cells[RowIndex, i++].StringValue;
                string Jongseo = Sheet.Cells[RowIndex, i++].StringValue;
                string Gwanhi = Sheet.Cells[RowIndex, i++].StringValue;
                string Tukjeong = Sheet.Cells[RowIndex, i++].StringValue;
                string Byookbun = Sheet.Cells[RowIndex, i++].StringValue;
                string Luneung = Sheet.Cells[RowIndex, i++].StringValue;
                string Bigo = Sheet.Cells[RowIndex, i++].StringValue;

                // 순서 comes from the sheet row, so sheet row 1 becomes 순서 1, whatever column 0
                // holds.
                FixedDetectorList NewFixedDetector = new FixedDetectorList() {
                    공정아이디 = SelectedNode.Parent.아이디,
                    구분기호 = Sengmok,
                    감지대상 = Jonggo,
                    설치위치 = Jongsun,
                    작동시간 = Jikyeong,
                    측정방식 = Daesang,
                    경보설정값 = Jongseo,
                    경보기설치장소 = Gwanhi,
                    연동여부 = Tukjeong,
                    정밀도 = Byookbun,
                    유지관리 = Luneung,
                    비고 = Bigo,
                    순서 = RowIndex
                };
                
                // NewFixedDetector is declared inside the loop, so each queued Add captures its
                // own instance.
                Dispatcher.BeginInvoke(new Action(() => {
                    _lstFixedDetector.Add(NewFixedDetector);
                }));

                RowIndex++;
            }
            // Queued after all the Adds, so the indicator ends and the page is marked dirty only
            // once every row is in the collection.
            Dispatcher.BeginInvoke(new Action(() => {
                EndIndicator();
                IsDirty = true;
            }));
        }

        public override bool OnLeave() {
            return base.OnLeave();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e) {
            // Edits count as changes only after the grid's first current-cell change.
            if (_ItemsSourceFilled)
                IsDirty = true;
        }

        private void dgMain_CurrentCellChanged(object sender, EventArgs e) {
            _ItemsSourceFilled = true;
        }

        private void cmdDownLoad_Click(object sender, RoutedEventArgs e) {
            string OriginPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            string OriginFileName = "예방관리계획서10호서식.xls";
            // Hands the same template used by export to TemplateDownLoad, under its original file
            // name.
            TemplateDownLoad(OriginPath, OriginFileName, "예방관리계획서10호서식.xls");
        }
    }
}
