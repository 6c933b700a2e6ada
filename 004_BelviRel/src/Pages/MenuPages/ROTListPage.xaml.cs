/*
 * Keeps an editable list of ROTList rows for the process node that is the parent of the selected
 * node. The list is one ObservableCollection bound to gvMain, and every handler edits it.
 * RefreshPage reloads it from App.DB ordered by 순서. New and imported rows stay out of the database
 * context until Save adds those whose 아이디 is still 0, while deleting a stored row goes to the
 * context at once. The list can be written into the Aspose.Cells template and opened, or replaced
 * from an .xls sheet on a background task that posts each list change back through the Dispatcher.
 */
using Aspose.Cells;
using DB;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Pages.MenuPages
{
    public partial class ROTListPage : BaseMenuPage
    {
        /// <summary>
        /// Shared by the grid, Save and every handler; the add, delete and import paths number its
        /// rows 1..Count in list order through 순서.
        /// </summary>
        ObservableCollection<DB.ROTList> _lstROTs = new ObservableCollection<DB.ROTList>();
        bool _ItemsSourceFilled = false;

        public ROTListPage()
        {
            InitializeComponent();
        }

        public override void OnInitPage()
        {
            // Bound once here, so later Clear and Add calls on this same collection show up in the
            // grid; replacing the field would leave the grid on the old collection.
            gvMain.ItemsSource = _lstROTs;
            RefreshPage();
        }

        public override void Save()
        {
            // Only rows with 아이디 0 are new; stored rows are already tracked by the context, and
            // removed ones were handed to DeleteObject in cmdDel_Click or ImportExcel.
            foreach(DB.ROTList rot in _lstROTs.Where(t => t.아이디 == 0))
                App.DB.ROTLists.AddObject(rot);

            App.Project.공정압력단위인덱스 = cbPressure.SelectedIndex;

            // The node counts as complete only when at least one row exists.
            SelectedNode.완료여부 = _lstROTs.Count != 0;

            base.Save();
        }      

        protected override void RefreshPage()
        {
            // Cleared first so repeated refreshes do not duplicate rows.
            _lstROTs.Clear();

            Node Process = SelectedNode.Parent;

            // Rows belong to the parent process node, matched by its 아이디, which is the same value
            // cmdNew_Click and ImportExcel write into 공정아이디.
            var lstROTs = App.DB.ROTLists.Where(t => t.Node.아이디 == Process.아이디).OrderBy(t => t.순서);

            foreach (var rot in lstROTs)
                _lstROTs.Add(rot);

        }

        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {
            // 순서 continues the list, so with 3 rows the new one gets 4; the row only enters the
            // context when Save runs.
            ROTList NewROT = new ROTList()
            {
                공정아이디 = this.SelectedNode.Parent.아이디,
                순서 = _lstROTs.Count + 1,
                도면표시여부 = false,
                유해화학물질여부 = false,
            };

            _lstROTs.Add(NewROT);

            IsDirty = true;
        }

        private void cmdDel_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("해당 정보를 삭제하시겠습니까?", "확인", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Button cmdSender = sender as Button;
                DB.ROTList DelROT = cmdSender.DataContext as DB.ROTList;
                _lstROTs.Remove(DelROT);

                // A row with 아이디 0 was never added to the context by Save, so removing it from the
                // list is all that is needed.
                if (DelROT.아이디 != 0)
                {
                    App.DB.ROTLists.DeleteObject(DelROT);
                    IsDirty = true;
                }

                // Closes the gap in numbering: deleting 순서 2 out of 4 turns rows 3 and 4 into 2
                // and 3.
                foreach (var rot in _lstROTs.Where(t => t.순서 > DelROT.순서))
                    rot.순서--;
            }
        }

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            if (_lstROTs.Count == 0)
                MessageBox.Show("입력된 기계가 없습니다.");
            else
            {
                string strPath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
                string strFileName = "장외9)동력기계 목록 및 명세.xls";
                Workbook CurrentBook = new Workbook(strPath + strFileName);
                Worksheet Sheet = CurrentBook.Worksheets[0];

                // Header cell G1 gets the unit name selected by cbPressure's index, the same index
                // Save stores in the project.
                Sheet.Cells["G1"].PutValue($"토출압력\r\n({DravaLor.CUnitCnv.m_PressureUnit[cbPressure.SelectedIndex]})");

                // Data starts on the third sheet row (index 2) and fills twelve columns with 순서
                // first; ImportExcel reads columns 1 to 11 back in this order.
                int iRow = 2;
                int iCol;
                foreach (var ROT in _lstROTs)
                {
                    iCol = 0;
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.순서);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.구분기호);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.동력기계명);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.인입측);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.토출측);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.취급물질);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.토출압력);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.토출온도);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.토출유량);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.전동기용량);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.주요재질);
                    Sheet.Cells[iRow, iCol++].PutValue(ROT.비고);
                    iRow++;
                }

                // The saved copy goes to the temp directory under a name chosen by the project
                // type, so the template read above is not overwritten.
                strFileName = App.Project.ProjectType == 보고서형태.장외 ? "장외9)동력기계목록및명세.xls" : "위해9)동력기계목록및명세.xls";

                try
                {
                    CurrentBook.Save(App.TempDirectory + strFileName);
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                    return;
                }

                // Opens the saved workbook with the program registered for .xls files.
                System.Diagnostics.Process.Start(App.TempDirectory + strFileName);
            }
        }
        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "엑셀 파일 (*.xls)|*.xls";
            if ((bool)dlg.ShowDialog())
            {
                if (MessageBox.Show("기존의 목록이 모두 삭제됩니다. 정말 입력하시겠습니까?", "경고", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Workbook CurrentWorkBook = new Workbook(dlg.FileName);
                    Worksheet Sheet = CurrentWorkBook.Worksheets[0];

                    // Two header cells identify the expected layout, and any other sheet is
                    // rejected before the list is touched.
                    if (Sheet.Cells[0, 1].StringValue == "구분\n기호" && Sheet.Cells[1, 3].StringValue == "인입측")
                    {
                        BeginIndicator("엑셀파일에서 동력기계 목록을 들여오기 중입니다.");

                        // The continuation runs only if ImportExcel throws: it closes the
                        // indicator and shows the root message on the UI thread. On success,
                        // ImportExcel closes the indicator itself.
                        System.Threading.Tasks.Task.Factory.StartNew(() => ImportExcel(Sheet)).ContinueWith(t => Dispatcher.BeginInvoke(new Action(() =>
                        {
                            EndIndicator();
                            MessageBox.Show(t.Exception.GetBaseException().Message);
                        })), System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
                    }
                    else
                        MessageBox.Show("지정된 목록 서식파일이 아닙니다. 서식을 확인해 주세요!");
                }
            }
        }

        private void ImportExcel(Worksheet Sheet)
        {
            #region 기존 데이타 삭제

            // Stored rows are marked for deletion in the context; rows that were never saved are
            // simply dropped by the Clear below.
            foreach (var st in _lstROTs.Where(t => t.아이디 != 0))
                App.DB.ROTLists.DeleteObject(st);

            // List changes are posted to the UI thread, and this Clear is queued before any Add,
            // so it runs first.
            Dispatcher.BeginInvoke(new Action(() => {
                this._lstROTs.Clear();
            }));

            #endregion

            #region 내용 불러오기

            // Reading starts at the third row and stops at the first row whose column 1 is empty,
            // so a blank row ends the import.
            int rowIndex = 2;
            while (true)
            {
                int colIndex = 1;
                string Number = Sheet.Cells[rowIndex, colIndex].StringValue;


                if (string.IsNullOrEmpty(Number)) break;

                List<string> cells = new List<string>();
                while (colIndex <= 11)
                {
                    cells.Add(Sheet.Cells[rowIndex, colIndex].StringValue);
                    colIndex++;                     
                }

                int i = 0;
                // 순서 comes from the row position, not from column 0: sheet row index 2 becomes 1,
                // and index 5 becomes 4.
                DB.ROTList NewROT = new ROTList()
                {
                    공정아이디 = SelectedNode.Parent.아이디,
                    순서 = rowIndex - 1,
                    구분기호 = cells[i++],
                    동력기계명 = cells[i++],
                    인입측 = cells[i++],
                    토출측 = cells[i++],
                    취급물질 = cells[i++],
                    토출압력 = cells[i++],
                    토출온도 = cells[i++],
                    토출유량 = cells[i++],
                    전동기용량 = cells[i++],
                    주요재질 = cells[i++],
                    비고 = cells[i++]
                };
                Dispatcher.BeginInvoke(new Action(() => {
                    _lstROTs.Add(NewROT);
                }));

                rowIndex++;
            }

            // Queued after every Add, so the indicator closes and the page is marked dirty only
            // once all rows are in the list.
            Dispatcher.BeginInvoke(new Action(() => {
                EndIndicator();
                IsDirty = true;
            }));

            #endregion
        }

        public override bool OnLeave()
        {
            return base.OnLeave();
        }

        public override void OnNavigate()
        {
            // Restores the combo from the project value that Save writes.
            cbPressure.SelectedIndex = App.Project.공정압력단위인덱스.Value;
        }

        private void cmdDownLoad_Click(object sender, RoutedEventArgs e)
        {
            string Dir = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            string OriginName = "장외9)동력기계 목록 및 명세.xls";
            // The template is offered under a name chosen by comparing the 보고서형태 string, whereas
            // cmdExport_Click picks its name from ProjectType.
            TemplateDownLoad(Dir, OriginName, App.Project.보고서형태 == "장외" ? "장외9)동력기계목록및명세.xls" : "위해9)동력기계목록및명세.xls");
        }

        #region 각종 이벤트
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void gvMain_CurrentCellChanged(object sender, EventArgs e)
        {
            _ItemsSourceFilled = true;
        }
        #endregion
    }
}
