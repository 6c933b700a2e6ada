/*
 * Edits the facility records of the selected node's parent through a data grid bound to an
 * observable collection, and saves them through App.DB. Rows load ordered by 순서; new rows take the
 * next order number, and deleting a row renumbers the rows after it. Save adds rows not yet stored
 * (아이디 0) to the context before the base save. Export fills the first sheet of a template workbook
 * and opens the saved copy. Import checks the header, then runs on a background task that marks
 * stored rows for deletion and sends every list change back through the Dispatcher.
 */
using Aspose.Cells;
using DB;
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// ETCEquipmentListPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ETCEquipmentListPage : BaseMenuPage
    {
        /// <summary>
        /// Bound once as the grid's ItemsSource in OnInitPage and afterwards only cleared and
        /// refilled, so the binding never has to be reset.
        /// </summary>
        ObservableCollection<ETCEquipmentList> _lstETCEquipment = new ObservableCollection<ETCEquipmentList>();

        public ETCEquipmentListPage()
        {
            InitializeComponent();
        }

        public override void OnInitPage()
        {
            dgMain.ItemsSource = _lstETCEquipment;
            RefreshPage();
        }

        public override void Save()
        {
            // Rows loaded by RefreshPage came from App.DB and keep their 아이디, so only rows created
            // on this page (아이디 0) are added here.
            foreach (ETCEquipmentList item in _lstETCEquipment.Where(t => t.아이디 == 0))
                App.DB.ETCEquipmentLists.AddObject(item);

            // The node counts as complete when at least one row exists; an empty list marks it
            // incomplete.
            SelectedNode.완료여부 = _lstETCEquipment.Count != 0;
            base.Save();
        }

        protected override void RefreshPage()
        {
            // 이전 배열 삭제
            _lstETCEquipment.Clear();

            // 새로운 내용 불러오기
            Node Process = SelectedNode.Parent;
            // Rows belong to the parent of the selected node, matched by id, and are sorted by 순서
            // so the grid shows the stored order.
            foreach (ETCEquipmentList item in App.DB.ETCEquipmentLists.Where(t => t.Node.아이디 == Process.아이디).OrderBy(t => t.순서))
                _lstETCEquipment.Add(item);
        }

        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {
            // The new row takes one above the current highest order; orders 1, 2, 5 give 6, and an
            // empty list gives 1. It reaches the context only on Save.
            ETCEquipmentList NewETCEquipment = new ETCEquipmentList
            {
                공정아이디 = SelectedNode.Parent.아이디,
                순서 = _lstETCEquipment.Count() > 0 ? _lstETCEquipment.Max(t => t.순서) + 1 : 1,
                도면표시여부 = false,
                유해화학물질여부 = false
            };

            _lstETCEquipment.Add(NewETCEquipment);

            IsDirty = true;
        }

        private void cmdDel_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("해당 정보를 삭제하시겠습니까?", "확인", MessageBoxButton.OKCancel) != MessageBoxResult.OK) return;

            Button Btn = sender as Button;
            ETCEquipmentList DelETCEquipment = Btn.DataContext as ETCEquipmentList;

            // The row always leaves the grid, but only a stored row is deleted from the context
            // and marks the page dirty; a row never saved just disappears.
            _lstETCEquipment.Remove(DelETCEquipment);

            if (DelETCEquipment.아이디 != 0)
            {
                App.DB.ETCEquipmentLists.DeleteObject(DelETCEquipment);
                IsDirty = true;
            }

            // Later rows shift down one to close the gap; deleting order 2 from 1, 2, 3 leaves 1,
            // 2.
            foreach (ETCEquipmentList item in _lstETCEquipment.Where(t => t.순서 > DelETCEquipment.순서))
                item.순서 = item.순서 - 1;
        }

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            // 화면에 디스플레이된 기타시설 목록 데이터 엑셀로 파일 만들기

            if (_lstETCEquipment.Count == 0)
            {
                MessageBox.Show("입력된 조정실 등의 기타시설의 기본정보가 없습니다.");
                return;
            }

            string TemplateDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            Workbook Sheets = new Workbook(TemplateDirectory + @"위해7)기타시설의기본정보.xls");
            Aspose.Cells.Worksheet Sheet = Sheets.Worksheets[0];

            // Row 0 holds the template's header, so data starts at row 1, with the eight fields in
            // columns 0 to 7.
            int Row = 1;
            foreach (ETCEquipmentList ETCEquipment in _lstETCEquipment)
            {
                int Col = 0;
                Sheet.Cells[Row, Col++].PutValue(ETCEquipment.구분);
                Sheet.Cells[Row, Col++].PutValue(ETCEquipment.순서);
                Sheet.Cells[Row, Col++].PutValue(ETCEquipment.시설명);
                Sheet.Cells[Row, Col++].PutValue(ETCEquipment.용도);
                Sheet.Cells[Row, Col++].PutValue(ETCEquipment.평균체류인원);
                Sheet.Cells[Row, Col++].PutValue(ETCEquipment.양압시설);
                Sheet.Cells[Row, Col++].PutValue(ETCEquipment.방폭방화시설);
                Sheet.Cells[Row, Col++].PutValue(ETCEquipment.비고);
                Row++;
            }

            // Every export writes to the same temp file name, so each export replaces the previous
            // file. While that file is still open elsewhere, the export stops with a message.
            string ETCEquipmentListPath = App.TempDirectory + "위해서식7호.xls";
            try
            {
                Sheets.Save(ETCEquipmentListPath);
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                return;
            }

            // Opens the saved workbook in whatever program the system associates with the file.
            Process.Start(ETCEquipmentListPath);
        }

        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            // 열기 파일 다이얼로그를 띄워서 파일명을 확인한다.
            OpenFileDialog of = new OpenFileDialog();
            of.Filter = "엑셀 파일 (*.xls)|*.xls";
            if (of.ShowDialog() == true)
            {
                // 기존의 목록이 있으면 모두 삭제한다는 경고 메시지
                if (MessageBox.Show("기존의 목록이 모두 삭제됩니다. 정말 입력하시겠습니까?", "경고", MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;

                //파일 읽기
                Workbook Sheets = new Workbook(of.FileName);
                Aspose.Cells.Worksheet Sheet = Sheets.Worksheets[0];
                // The header must read "구분" in A1 and "시설명" in C1; on a mismatch the import stops
                // before anything is deleted.
                if (Sheet.Cells[0, 0].StringValue != "구분" || Sheet.Cells[0, 2].StringValue != "시설명")
                {
                    MessageBox.Show("지정된 조정실 등의 기타시설의 기본정보 서식파일이 아닙니다. 서식을 확인해 주세요!");
                    return;
                }
                    

                BeginIndicator("엑셀파일에서 조정실 등의 기타시설의 기본정보를 들여오기 중입니다.");
                // The continuation runs only on a fault: it hides the indicator and shows the base
                // exception message on the UI thread. On success ImportExcel ends the indicator
                // itself.
                Task.Factory.StartNew(() => ImportExcel(Sheet)).ContinueWith(t => Dispatcher.BeginInvoke(new Action(() =>
                {
                    EndIndicator();
                    MessageBox.Show(t.Exception.GetBaseException().Message);
                })), TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        /// <summary>
        /// Runs off the UI thread, so each change to the bound collection and to page state is
        /// queued with Dispatcher.BeginInvoke. Stored rows are only marked for deletion here and
        /// are removed for good on Save.
        /// </summary>
        private void ImportExcel(Aspose.Cells.Worksheet Sheet)
        {
            // 기존 데이터 삭제
            foreach (ETCEquipmentList item in _lstETCEquipment.Where(t => t.아이디 != 0))
                App.DB.ETCEquipmentLists.DeleteObject(item);

            //목록 초기화
            Dispatcher.BeginInvoke(new Action(() => { _lstETCEquipment.Clear(); }));

            int Row = 1;
            while (true)
            {
                int Col = 0;
                string Department = Sheet.Cells[Row, Col++].StringValue;
                // Reading stops at the first row whose column A is empty, so rows after a gap are
                // not imported.
                if (string.IsNullOrEmpty(Department)) break;

                // Skips column B (the order); the order is taken from the sheet row instead.
                Col++; // 2번
                string EquipName = Sheet.Cells[Row, Col++].StringValue;
                string Usage = Sheet.Cells[Row, Col++].StringValue;
                string AvgPeoples = Sheet.Cells[Row, Col++].StringValue;
                string Pressurefacility = Sheet.Cells[Row, Col++].StringValue;
                string Exfacility = Sheet.Cells[Row, Col++].StringValue;
                string Remrak = Sheet.Cells[Row, Col++].StringValue;

                //데이터 생성
                ETCEquipmentList NewETCEquipment = new ETCEquipmentList
                {
                    공정아이디 = SelectedNode.Parent.아이디,
                    구분 = Department,
                    시설명 = EquipName,
                    용도 = Usage,
                    평균체류인원 = AvgPeoples,
                    양압시설 = Pressurefacility,
                    방폭방화시설 = Exfacility,
                    비고 = Remrak,
                    순서 = Row
                };

                // The adds are queued after the Clear above, so the list is emptied before new
                // rows arrive. Each row's 순서 is its sheet row, so the first data row gets 1.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    _lstETCEquipment.Add(NewETCEquipment);
                }));
                Row++;
            }
            // Queued after every add, so the indicator closes and the page turns dirty only once
            // all rows are in the list.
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

        private void cmdDownLoad_Click(object sender, RoutedEventArgs e)
        {
            string TemplateDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            string TemplateFileName = "위해7)기타시설의기본정보.xls";
            // Offers the same template file that the export fills in.
            TemplateDownLoad(TemplateDirectory, TemplateFileName, TemplateFileName);
        }

        /// <summary>
        /// Stays false until the grid's current cell first changes, so text changes raised while
        /// the grid is first filled do not mark the page dirty.
        /// </summary>
        private bool _ItemsSourceFilled = false;

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_ItemsSourceFilled)
                IsDirty = true;
        }

        private void dgMain_CurrentCellChanged(object sender, EventArgs e)
        {
            _ItemsSourceFilled = true;
        }
    }
}
