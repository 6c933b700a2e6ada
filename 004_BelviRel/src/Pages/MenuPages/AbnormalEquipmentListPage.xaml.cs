/*
 * Lists the AbnormalEquipmentList rows that belong to the parent of the selected node and lets the
 * user edit them in a grid, export them to an Excel template and import them from one. RefreshPage
 * reloads the rows from App.DB into one observable collection that stays bound to dgMain. Rows the
 * user adds are attached to the context only on Save, while deleting a stored row marks it for
 * deletion at once. Import checks the sheet's header and then runs ImportExcel on a background
 * task, which sends every collection change back through the Dispatcher.
 */
using DB;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Pages.MenuPages
{
    public partial class AbnormalEquipmentListPage : BaseMenuPage
    {
        /// <summary>
        /// Bound once to dgMain in OnInitPage. Rows whose 아이디 is 0 have not yet been added to
        /// App.DB.
        /// </summary>
        ObservableCollection<AbnormalEquipmentList> _lstAbnormalEquipment = new ObservableCollection<AbnormalEquipmentList>();
        /// <summary>
        /// Stays false until the grid's current cell first changes, so TextBox_TextChanged sets
        /// IsDirty only after that.
        /// </summary>
        bool _ItemsSourceFilled = false;

        public AbnormalEquipmentListPage()
        {
            InitializeComponent();
        }

        public override void OnInitPage()
        {
            // RefreshPage clears and refills this same instance rather than replacing it, so the
            // binding stays valid.
            dgMain.ItemsSource = _lstAbnormalEquipment;

            RefreshPage();
        }

        public override void Save()
        {
            // Only rows not yet stored (아이디 0) are added. Rows loaded by RefreshPage came from
            // App.DB and are already attached.
            foreach (var item in _lstAbnormalEquipment.Where(t => t.아이디 == 0))
                App.DB.AbnormalEquipmentLists.AddObject(item);

            App.Project.공정압력단위인덱스 = cbPressure.SelectedIndex;
            // The node counts as complete as soon as at least one row exists.
            SelectedNode.완료여부 = _lstAbnormalEquipment.Count > 0;
            base.Save();
        }

        protected override void RefreshPage()
        {
            _lstAbnormalEquipment.Clear();

            // Rows are keyed by the parent node's 아이디, not by the selected node itself.
            var Process = SelectedNode.Parent;
            foreach (var item in App.DB.AbnormalEquipmentLists.Where(t => t.공정아이디 == Process.아이디).OrderBy(t => t.순서))
                _lstAbnormalEquipment.Add(item);
        }

        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {
            var SelProcess = SelectedNode.Parent;
            // 순서 is one more than the current maximum, so rows numbered 1, 2 and 5 give 6, and an
            // empty list gives 1. The row is not attached to App.DB until Save.
            AbnormalEquipmentList NewAbnormalEquipment = new AbnormalEquipmentList()
            {
                공정아이디 = SelProcess.아이디,
                순서 = _lstAbnormalEquipment.Count > 0 ? _lstAbnormalEquipment.Max(t => t.순서) + 1 : 1
            };
            _lstAbnormalEquipment.Add(NewAbnormalEquipment);

            IsDirty = true;
        }

        private void cmdDel_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("해당 정보를 삭제하시겠습니까?", "경고", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                var btn = sender as Button;
                // The delete button sits in a grid row, so its DataContext is the row it deletes.
                AbnormalEquipmentList DelAbnormalEquipment = btn.DataContext as AbnormalEquipmentList;
                _lstAbnormalEquipment.Remove(DelAbnormalEquipment);
                // A row that was never stored is only dropped from the collection and does not set
                // IsDirty.
                if (DelAbnormalEquipment.아이디 != 0)
                {
                    App.DB.AbnormalEquipmentLists.DeleteObject(DelAbnormalEquipment);
                    IsDirty = true;
                }

                // Closes the gap in 순서: deleting 2 from 1, 2, 3 leaves 1, 2.
                foreach (var item in _lstAbnormalEquipment.Where(t => t.순서 > DelAbnormalEquipment.순서))
                    item.순서--;
            }
        }

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            if (_lstAbnormalEquipment.Count == 0)
            {
                MessageBox.Show("입력된 비정상 운전조건에서의 연동시스템이 없습니다.");
                return;
            }

            string TemplateFileDir = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            Aspose.Cells.Workbook wb = new Aspose.Cells.Workbook(TemplateFileDir + "위해14)비정상운전조건에서의연동시스템.xls");
            Aspose.Cells.Worksheet ws = wb.Worksheets[0];

            // Cell E2 of the template gets the pressure unit chosen in cbPressure, picked by the
            // same index that Save stores.
            ws.Cells["E2"].PutValue(string.Format("압력\r\n({0})", DravaLor.CUnitCnv.m_PressureUnit[cbPressure.SelectedIndex]));

            // Data starts at row index 2, below the template's header rows. The thirteen values
            // are written from column 0 onward, so their order must match the template's columns.
            int row = 2, col;
            foreach (AbnormalEquipmentList db in _lstAbnormalEquipment)
            {
                col = 0;
                ws.Cells[row, col++].PutValue(db.순서);
                ws.Cells[row, col++].PutValue(db.구분기호);
                ws.Cells[row, col++].PutValue(db.대상시설명);
                ws.Cells[row, col++].PutValue(db.온도);
                ws.Cells[row, col++].PutValue(db.압력);
                ws.Cells[row, col++].PutValue(db.수위);
                ws.Cells[row, col++].PutValue(db.기타);
                ws.Cells[row, col++].PutValue(db.감지기번호);
                ws.Cells[row, col++].PutValue(db.최종작동설비);
                ws.Cells[row, col++].PutValue(db.작동시간);
                ws.Cells[row, col++].PutValue(db.가동중지범위);
                ws.Cells[row, col++].PutValue(db.점검주기);
                ws.Cells[row, col++].PutValue(db.비고);

                row++;
            }

            string filename = App.TempDirectory + "위해14)비정상운전조건에서의연동시스템.xls";
            try
            {
                // An IOException here is taken to mean an earlier export is still open; the method
                // then returns without opening anything.
                wb.Save(filename);
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                return;
            }

            // Opens the saved file in whatever application the shell associates with .xls.
            System.Diagnostics.Process.Start(filename);
        }

        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "엑셀 파일 (*.xls)|*.xls"; // Filter files by extension
            var result = dlg.ShowDialog();

            if (result == true)
            {
                if (MessageBox.Show("기존의 목록이 모두 삭제됩니다. 정말 입력하시겠습니까?", "경고", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Aspose.Cells.Workbook wb = new Aspose.Cells.Workbook(dlg.FileName);
                    Aspose.Cells.Worksheet Sheet = wb.Worksheets[0];

                    // Both header cells must match exactly, including the embedded newline.
                    // Otherwise the import stops before any row is deleted.
                    if (Sheet.Cells[0, 1].StringValue != "구분\n기호" || Sheet.Cells[0, 2].StringValue != "대상\n시설명")
                    {
                        MessageBox.Show("지정된 비정상 운전조건에서의 연동시스템 서식 파일이 아닙니다. 서식을 확인해 주세요.");
                        return;
                    }

                    BeginIndicator("엑셀파일에서 비정상 운전조건에서의 연동시스템을 들여오기 중입니다.");
                    // The continuation runs only on failure, where it ends the indicator and shows
                    // the base exception message. On success, ImportExcel ends the indicator
                    // itself.
                    Task.Factory.StartNew(() => ImportExcel(Sheet)).ContinueWith(t => Dispatcher.BeginInvoke(new Action(() =>
                    {
                        EndIndicator();
                        MessageBox.Show(t.Exception.GetBaseException().Message);
                    })), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Stored rows are marked for deletion directly, while
        /// clearing and filling the bound collection are queued to the UI thread. They are queued
        /// in order, so the Clear runs before the Adds.
        /// </summary>
        private void ImportExcel(Aspose.Cells.Worksheet Sheet)
        {
            foreach (AbnormalEquipmentList db in _lstAbnormalEquipment.Where(t => t.아이디 != 0))
                App.DB.AbnormalEquipmentLists.DeleteObject(db);

            this.Dispatcher.BeginInvoke((Action)(() => { _lstAbnormalEquipment.Clear(); }));

            int row = 2;
            int col;
            // Reading stops at the first row whose column 1 is empty. Column 0 is not read.
            while (true)
            {
                col = 1;
                string 구분기호 = Sheet.Cells[row, col++].StringValue;
                if (string.IsNullOrEmpty(구분기호))
                    break;

                string 대상시설명 = Sheet.Cells[row, col++].StringValue;
                string 온도 = Sheet.Cells[row, col++].StringValue;
                string 압력 = Sheet.Cells[row, col++].StringValue;
                string 수위 = Sheet.Cells[row, col++].StringValue;
                string 기타 = Sheet.Cells[row, col++].StringValue;
                string 감지기번호 = Sheet.Cells[row, col++].StringValue;
                string 최종작동설비 = Sheet.Cells[row, col++].StringValue;
                string 작동시간 = Sheet.Cells[row, col++].StringValue;
                string 가동중지범위 = Sheet.Cells[row, col++].StringValue;
                string 점검주기 = Sheet.Cells[row, col++].StringValue;
                string 비고 = Sheet.Cells[row, col++].StringValue;

                // 순서 is derived from the sheet row, so the first data row (row 2) gets 1, the next
                // gets 2, and so on.
                AbnormalEquipmentList NewAbnormalEquipment = new AbnormalEquipmentList()
                {
                    공정아이디 = SelectedNode.Parent.아이디,
                    구분기호 = 구분기호,
                    대상시설명 = 대상시설명,
                    온도 = 온도,
                    압력 = 압력,
                    수위 = 수위,
                    기타 = 기타,
                    감지기번호 = 감지기번호,
                    최종작동설비 = 최종작동설비,
                    작동시간 = 작동시간,
                    가동중지범위 = 가동중지범위,
                    점검주기 = 점검주기,
                    비고 = 비고,
                    순서 = row - 1,
                };
                this.Dispatcher.BeginInvoke((Action)(() => { _lstAbnormalEquipment.Add(NewAbnormalEquipment); }));

                row++;
            }

            // Queued after every Add, so the indicator ends and the page turns dirty only once all
            // rows are in.
            this.Dispatcher.BeginInvoke((Action)(() => { EndIndicator(); IsDirty = true; }));
        }

        public override void OnNavigate()
        {
            // Needs 공정압력단위인덱스 to have a value, because .Value is read without a check.
            cbPressure.SelectedIndex = App.Project.공정압력단위인덱스.Value;
        }

        public override bool OnLeave()
        {
            return base.OnLeave();
        }

        private void cmdDownLoad_Click(object sender, RoutedEventArgs e)
        {
            string TemplateFileDir = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            string TemplateFileName = "위해14)비정상운전조건에서의연동시스템.xls";
            // Passes the same template file that export uses to TemplateDownLoad.
            TemplateDownLoad(TemplateFileDir, TemplateFileName, "위해14)비정상운전조건에서의연동시스템.xls");
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Edits made before the grid's first current-cell change do not mark the page dirty.
            if(_ItemsSourceFilled)
                IsDirty = true;
        }

        private void dgMain_CurrentCellChanged(object sender, EventArgs e)
        {
            _ItemsSourceFilled = true;
        }
    }
}
