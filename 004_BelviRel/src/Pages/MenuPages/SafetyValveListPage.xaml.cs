/*
 * Edits the safety valve and rupture disc rows of the process that is the parent of the selected
 * node. The rows sit in an observable collection bound to the grid. RefreshPage loads stored rows
 * from App.DB. New rows keep 아이디 0 and are attached to the context only in Save, while deleting a
 * stored row queues its deletion at once. Export fills the first sheet of a template workbook and
 * opens the saved copy. Import reads a chosen workbook on a background task and posts every change
 * to the UI list through the Dispatcher, keeping 순서 numbered from 1.
 */
using DB;
using Microsoft.Win32;
using Aspose.Cells;
using DravaLor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Diagnostics;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// SafetyValveListPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SafetyValveListPage : BaseMenuPage
    {
        /// <summary>
        /// Grid source holding both stored rows (아이디 not 0) and unsaved rows (아이디 0); Save tells
        /// the two apart by that id.
        /// </summary>
        ObservableCollection<SafetyValveList> _lstSafetyValve = new ObservableCollection<SafetyValveList>();

        public SafetyValveListPage()
        {
            InitializeComponent();
        }

        public override void OnInitPage()
        {
            gvMain.ItemsSource = _lstSafetyValve;
            RefreshPage();
        }

        public override void Save()
        {
            // Rows made by cmdNew or by import are attached to the context here, just before
            // base.Save, so rows removed before saving are never added.
            foreach (var newAccidentList in _lstSafetyValve.Where(t => t.아이디 == 0))
                App.DB.SafetyValveLists.AddObject(newAccidentList);
            App.Project.공정압력단위인덱스 = cbPressure.SelectedIndex;
            // The node counts as complete only when at least one row exists; an empty list marks
            // it incomplete.
            SelectedNode.완료여부 = _lstSafetyValve.Count > 0;
            base.Save();
        }

        protected override void RefreshPage()
        {
            // Clearing first stops repeated refreshes from duplicating rows; unsaved rows with id
            // 0 are dropped here.
            _lstSafetyValve.Clear();

            // Rows are keyed to the parent node's id, the same id that new and imported rows get
            // as 공정아이디.
            var Process = SelectedNode.Parent; 

            foreach (var SafetyValveList in App.DB.SafetyValveLists.Where(t => t.Node.아이디 == Process.아이디).OrderBy(t => t.순서))
                _lstSafetyValve.Add(SafetyValveList);
        }

        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {
            // 순서 continues the 1-based sequence, so with 3 rows listed the new row gets 4.
            var newSafetyValve = new SafetyValveList()
            {
                공정아이디 = SelectedNode.Parent.아이디,
                순서 = _lstSafetyValve.Count + 1,
                도면표시여부 = false,
                유해화학물질여부 = false
            };
            _lstSafetyValve.Add(newSafetyValve);


            IsDirty = true;
        }
        /// <summary>
        /// Stays false until the grid's current cell first changes, so text events raised while the
        /// grid fills do not mark the page dirty.
        /// </summary>
        bool _ItemsSourceFilled = false;

        private void cmdDel_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("해당 정보를 삭제하시겠습니까?", "확인", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Button DeleteButton = sender as Button;
                SafetyValveList DelSafetyValve = DeleteButton.DataContext as SafetyValveList;
                _lstSafetyValve.Remove(DelSafetyValve);
                // A row with id 0 was never attached to the context, so removing it from the
                // collection is enough.
                if (DelSafetyValve.아이디 != 0)
                {                                       
                    App.DB.SafetyValveLists.DeleteObject(DelSafetyValve);
                    IsDirty = true;
                }
                // Closes the gap in numbering: deleting 순서 2 from rows 1 to 4 turns 3 and 4 into 2
                // and 3.
                foreach (SafetyValveList _SafetyValveList in _lstSafetyValve.Where(t => t.순서 > DelSafetyValve.순서))
                    _SafetyValveList.순서--;

            }
        }

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            if (_lstSafetyValve.Count == 0)
            {
                MessageBox.Show("입력된 항목이 없습니다.");
                return;
            }
            string DirectoryPath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            string Filename = "장외11위해10)안전밸브 및 파열판 명세.xls";

            var workbook = new Workbook(DirectoryPath + Filename);
            Aspose.Cells.Worksheet Sheet = workbook.Worksheets[0];

            // The header cells J2 to L2 show the unit picked in cbPressure, so its SelectedIndex
            // must be a valid index into CUnitCnv.m_PressureUnit.
            Sheet.Cells["J2"].PutValue(string.Format("보호기기\r\n운전압력\r\n({0})", CUnitCnv.m_PressureUnit[cbPressure.SelectedIndex]));
            Sheet.Cells["K2"].PutValue(string.Format("보호기기\r\n설계압력\r\n({0})", CUnitCnv.m_PressureUnit[cbPressure.SelectedIndex]));
            Sheet.Cells["L2"].PutValue(string.Format("보호기기\r\n설정압력\r\n({0})", CUnitCnv.m_PressureUnit[cbPressure.SelectedIndex]));

            // Zero-based row 2 is the third sheet row, below the headers; 순서 goes in column 0 and
            // the fields follow in the order that ImportExcel reads them from column 1.
            int CurrentCellIndex = 2;
            foreach (SafetyValveList _SafetyValveList in _lstSafetyValve)
            {
                int CellNo = 0;
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.순서);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.구분기호);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.보호기기);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.취급물질);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.상태);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.노즐입구);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.노즐출구);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.소요배출용량);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.정격배출용량);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.보호기기운전압력);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.보호기기설계압력);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.안전밸브설정압력);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.안전밸브몸체재질);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.안전밸브취급물질접촉부);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.정밀도);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.배출연결부위);
                Sheet.Cells[CurrentCellIndex, CellNo++].PutValue(_SafetyValveList.비고);

                CurrentCellIndex++;
            }
            string SavePath;
            // Only the output name depends on the project type; both names are written into
            // App.TempDirectory and replace an earlier export.
            if(App.Project.ProjectType==보고서형태.장외)
            {
                Filename = "장외11)안전밸브및파열판명세.xls";
            }
            else
            {
                Filename = "위해11)안전밸브및파열판명세.xls";
            }
            SavePath = App.TempDirectory + Filename;
            try
            {
                workbook.Save(SavePath);
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                return;
            }
            // Opens the saved workbook with the program the shell associates with .xls.
            System.Diagnostics.Process.Start(SavePath);
        }

        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog OpenWin = new OpenFileDialog();
            OpenWin.Filter = "엑셀 파일 (*.xls)|*.xls";
            if (OpenWin.ShowDialog() == true)
            {
                if (MessageBox.Show("기존의 목록이 모두 삭제됩니다. 정말 입력하시겠습니까?", "경고", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var workbook = new Workbook(OpenWin.FileName);
                    Aspose.Cells.Worksheet Sheet = workbook.Worksheets[0];

                    // Checks the header text in row 0, columns 1 and 2, including the line breaks,
                    // so a different workbook is rejected before any row is deleted.
                    if (Sheet.Cells[0, 1].StringValue != "구분\n기호" || Sheet.Cells[0, 2].StringValue != "보호\n기기")
                    {
                        MessageBox.Show("지정된 목록 서식파일이 아닙니다. 서식을 확인해 주세요!");
                        return;
                    }

                    BeginIndicator("엑셀파일에서 목록을 들여오기 중입니다.");

                    // ImportExcel runs on the thread pool. This continuation runs only on a fault
                    // and goes back to the UI thread to hide the indicator and show the base
                    // exception's message; on success ImportExcel ends the indicator itself.
                    Task.Factory.StartNew(() => ImportExcel(Sheet)).ContinueWith(t => Dispatcher.BeginInvoke(new Action(() =>
                    {
                        EndIndicator();
                        MessageBox.Show(t.Exception.GetBaseException().Message);
                    })), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }
        private void ImportExcel(Aspose.Cells.Worksheet Sheet)
        {
            // Runs off the UI thread. Stored rows are queued for deletion, while the list itself
            // is cleared by a Dispatcher call, which runs before the Add calls posted after it.
            foreach (var ExistList in _lstSafetyValve.Where(t => t.아이디 != 0))
                App.DB.SafetyValveLists.DeleteObject(ExistList);
            this.Dispatcher.BeginInvoke(new Action(() => {
                _lstSafetyValve.Clear();
            }), null);

            int CurrentCellIndex = 2;
            // Stops at the first row whose column 1 is empty, so rows after a blank row are not
            // read.
            while (true)
            {
                int CellNo = 1;
                string Content = Sheet.Cells[CurrentCellIndex, CellNo].StringValue;

                if (string.IsNullOrEmpty(Content))
                    break;

                List<string> ExcelDatas = new List<string>();
                // Collects columns 1 through 17 of the current row as strings.
                while (CellNo <= 17)
                {
                    ExcelDatas.Add(Sheet.Cells[CurrentCellIndex, CellNo].StringValue);
                    CellNo++;
                }
                int ExcelDataNo = 0;

                // 순서 comes from the sheet row: zero-based row 2 becomes 1, row 3 becomes 2.
                var NewSafetyValveList = new SafetyValveList()
                {
                    공정아이디 = SelectedNode.Parent.아이디,
                    순서 = CurrentCellIndex - 1,
                    구분기호 = ExcelDatas[ExcelDataNo++],
                    보호기기 = ExcelDatas[ExcelDataNo++],
                    취급물질 = ExcelDatas[ExcelDataNo++],
                    상태 = ExcelDatas[ExcelDataNo++],
                    노즐입구 = ExcelDatas[ExcelDataNo++],
                    노즐출구 = ExcelDatas[ExcelDataNo++],
                    소요배출용량 = ExcelDatas[ExcelDataNo++],
                    정격배출용량 = ExcelDatas[ExcelDataNo++],
                    보호기기운전압력 = ExcelDatas[ExcelDataNo++],
                    보호기기설계압력 = ExcelDatas[ExcelDataNo++],
                    안전밸브설정압력 = ExcelDatas[ExcelDataNo++],
                    안전밸브몸체재질 = ExcelDatas[ExcelDataNo++],
                    안전밸브취급물질접촉부 = ExcelDatas[ExcelDataNo++],
                    정밀도 = ExcelDatas[ExcelDataNo++],
                    배출연결부위 = ExcelDatas[ExcelDataNo++],
                    비고 = ExcelDatas[ExcelDataNo++]
                };
                this.Dispatcher.BeginInvoke(new Action(() => {
                    _lstSafetyValve.Add(NewSafetyValveList);
                }), null);
                CurrentCellIndex++;
            }
            // Posted last, so it runs after every queued Add; IsDirty makes the page save, and
            // Save attaches the new id-0 rows.
            this.Dispatcher.BeginInvoke(new Action(() => {
                EndIndicator();
                IsDirty = true;
            }), null);
        }

        public override void OnNavigate()
        {
            // Reads .Value, so the project must already hold a stored unit index; Save writes the
            // combo's choice back.
            cbPressure.SelectedIndex = App.Project.공정압력단위인덱스.Value;
        }

        public override bool OnLeave()
        {
            return base.OnLeave();
        }

        private void cmdDownLoad_Click(object sender, RoutedEventArgs e)
        {
            string DirectoryPath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            string Filename = "장외11위해10)안전밸브 및 파열판 명세.xls";
            // Copies the same template, saved under a name chosen from the project's 보고서형태 string.
            TemplateDownLoad(DirectoryPath, Filename, (App.Project.보고서형태 == "장외" ? "장외11호안전밸브및파열판명세.xls" : "위해11호안전밸브및파열판명세.xls"));
        }
        #region TextBox_TextChanged
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing marks the page dirty only once a grid cell has been made current.
            if (_ItemsSourceFilled) IsDirty = true;
        }
        #endregion

        #region gvMain_CurrentCellChanged
        private void gvMain_CurrentCellChanged(object sender, EventArgs e)
        {
            _ItemsSourceFilled = true;
        }
        #endregion
    }
}
