/*
 * Edits the prevention equipment rows of the process that owns the selected menu node, shown in
 * dgMain through one observable list. Rows load from App.DB by the parent node's 아이디 in 순서 order.
 * A new row is added to the context and committed as soon as it is created, while Save still adds
 * any row whose 아이디 is 0. Deletion removes a row from the list, marks stored rows deleted and
 * renumbers the rest. Export writes nine columns into a fixed template and opens the copy; import
 * replaces the list from a sheet on a background task and posts each list change to the UI thread.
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
    /// PreventEquipmentListPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class PreventEquipmentListPage : BaseMenuPage
    {
        /// <summary>
        /// Bound to dgMain and shared by Save, export and import; it can hold loaded entities and
        /// entities not yet given an 아이디.
        /// </summary>
        private ObservableCollection<PreventEquipmentList> _lstPreventEquipment = new ObservableCollection<PreventEquipmentList>();
        /// <summary>
        /// Becomes true at dgMain's first current cell change, so that only later text edits set
        /// IsDirty.
        /// </summary>
        bool _ItemsSourceFilled = false;

        #region Ctor
        public PreventEquipmentListPage()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handler
        public override void OnInitPage()
        {
            // The binding is set once; RefreshPage and ImportExcel refill the same collection
            // instead of replacing it.
            dgMain.ItemsSource = _lstPreventEquipment;
            RefreshPage();
        }

        /// <summary>
        /// Rows with the default 아이디 of 0 are added to the context before base.Save; rows that are
        /// already tracked need no step here.
        /// </summary>
        public override void Save()
        {
            //신규
            foreach (PreventEquipmentList PreventEquipment in _lstPreventEquipment.Where(t => t.아이디 == default(int)))
                App.DB.PreventEquipmentLists.AddObject(PreventEquipment);

            // Completion follows whether the list has any rows, so an empty list marks the node
            // incomplete again.
            SelectedNode.완료여부 = _lstPreventEquipment.Count != 0;

            base.Save();
        }
        #endregion

        #region Private method

        /// <summary>
        /// DB에 저장된 사용자 입력항목을 UI에 반영합니다.
        /// </summary>
        protected override void RefreshPage()
        {
            _lstPreventEquipment.Clear();

            // Rows belong to the parent node of the selected menu node and are matched by its 아이디.
            var Process = SelectedNode.Parent;
            
            // Ordering by 순서 gives the grid the same order that export writes and deletion
            // renumbers.
            foreach (var PreventEquipment in App.DB.PreventEquipmentLists.Where(t => t.Node.아이디 == Process.아이디).OrderBy(t => t.순서))
                _lstPreventEquipment.Add(PreventEquipment);
        }

        private void cmdNew_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // 순서 is one more than the highest existing value, or 1 for an empty list, so 1, 2 and
            // 5 give 6 and a gap never leads to a repeated number.
            PreventEquipmentList p = new PreventEquipmentList
            {
                공정아이디 = SelectedNode.Parent.아이디,
                순서 = _lstPreventEquipment.Count() > 0 ? _lstPreventEquipment.Max(t => t.순서) + 1 : 1
            };

            _lstPreventEquipment.Add(p);
            // The new row enters the context and SaveChanges commits it at once, which also
            // commits any other pending changes in the context, such as earlier deletions; IsDirty
            // is not set.
            App.DB.PreventEquipmentLists.AddObject(p);

            App.DB.SaveChanges();
        }

        private void cmdDel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (MessageBox.Show("해당 정보를 삭제하시겠습니까?", "경고", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Button btn = sender as Button;
                PreventEquipmentList DelPreventEquipment = btn.DataContext as PreventEquipmentList;
                // Rows above the removed 순서 then move down by one, so removing 3 from 1 to 5 turns
                // 4 and 5 into 3 and 4.
                _lstPreventEquipment.Remove(DelPreventEquipment);
                // Only a row with a nonzero 아이디 is stored and needs a delete in the context; an
                // unsaved row just leaves the list.
                if (DelPreventEquipment.아이디 != 0)
                {
                    App.DB.PreventEquipmentLists.DeleteObject(DelPreventEquipment);
                    IsDirty = true;
                }

                //vp순서 조정
                foreach (PreventEquipmentList t in _lstPreventEquipment.Where(t => t.순서 > DelPreventEquipment.순서))
                    t.순서--;
            }
        }
        #endregion

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            // An empty list stops the export with a message.
            if (_lstPreventEquipment.Count == 0)
                MessageBox.Show("입력된 방제장비의 보유현황이 없습니다.");
            else
            {
                var TemplateDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Template\";

                string FileName = "위해13)방제장비및물품의보유현황.xls";
                Workbook book = new Workbook(TemplateDirectory + FileName);
                Worksheet sheet = book.Worksheets[0];

                // Data rows start at 2 beneath the template header, and each one fills columns 0
                // to 8 in list order.
                int row = 2;
                foreach (PreventEquipmentList Equipment in _lstPreventEquipment)
                {
                    int col = 0;
                    sheet.Cells[row, col++].PutValue(Equipment.순서);
                    sheet.Cells[row, col++].PutValue(Equipment.방제장비및도구명);
                    sheet.Cells[row, col++].PutValue(Equipment.용도);
                    sheet.Cells[row, col++].PutValue(Equipment.설치및보관위치);
                    sheet.Cells[row, col++].PutValue(Equipment.기준);
                    sheet.Cells[row, col++].PutValue(Equipment.현황);
                    sheet.Cells[row, col++].PutValue(Equipment.성능및규격);
                    sheet.Cells[row, col++].PutValue(Equipment.점검주기또는유효기간);
                    sheet.Cells[row, col++].PutValue(Equipment.비고);

                    row++;
                }

                // The filled copy is saved under App.TempDirectory, so the template under the base
                // directory stays unchanged.
                FileName = App.TempDirectory + "위해13)방제장비및물품의보유현황.xls";
                // An IOException is taken to mean that a previous export is still open, so the
                // method shows a message and returns without opening anything.
                try
                {
                    book.Save(FileName);
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                    return;
                }
                // Starting a process with the saved path opens it in the program registered for
                // .xls.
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

                    // Only a sheet whose cells (0,1) and (0,2) hold exactly these header texts,
                    // line break included, is accepted.
                    if (Sheet.Cells[0, 1].StringValue != "방제장비 및\n물품명" || Sheet.Cells[0, 2].StringValue != "용도")
                    {
                        MessageBox.Show("지정된 방제장비의 보유현황 서식파일이 아닙니다. 서식을 확인해 주세요!");
                        return;
                    }

                    BeginIndicator("엑셀파일에서  방제장비의 보유현황를 들여오기 중입니다.");
                    // ImportExcel runs on a worker thread; the continuation runs only when it
                    // faults, hiding the indicator and showing the innermost exception message,
                    // while the normal end is handled inside ImportExcel.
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
            // Stored rows are marked deleted in the context; rows with 아이디 0 simply go away with
            // the cleared list.
            foreach (PreventEquipmentList PreventEquipment in _lstPreventEquipment.Where(t => t.아이디 != 0))
                App.DB.PreventEquipmentLists.DeleteObject(PreventEquipment);
            // Changes to the bound list are posted to the UI thread at the same priority, so the
            // clear runs before the adds and the closing step runs after them.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                _lstPreventEquipment.Clear();
            }));

            // Rows are read from 2 onward until column 1 of a row is empty.
            int Row = 2, Col;
            while (true)
            {
                Col = 1;
                // Col starts at 1 and each read advances it, so the eight values come from columns
                // 1 to 8 in this order.
                string Name = Sheet.Cells[Row, Col++].StringValue;

                if (string.IsNullOrEmpty(Name))
                {
                    break;
                }

                string Use = Sheet.Cells[Row, Col++].StringValue;
                string Position = Sheet.Cells[Row, Col++].StringValue;
                string Stan = Sheet.Cells[Row, Col++].StringValue;
                string State = Sheet.Cells[Row, Col++].StringValue;
                string Spec = Sheet.Cells[Row, Col++].StringValue;
                string CkTerm = Sheet.Cells[Row, Col++].StringValue;
                string Not = Sheet.Cells[Row, Col++].StringValue;

                // 순서 follows the sheet row, so row 2 gives 1 and row 4 gives 3.
                PreventEquipmentList NewPreventEquipment = new PreventEquipmentList
                {
                    공정아이디 = SelectedNode.Parent.아이디,
                    방제장비및도구명 = Name,
                    용도 = Use,
                    설치및보관위치 = Position,
                    기준 = Stan,
                    현황 = State,
                    성능및규격 = Spec,
                    점검주기또는유효기간 = CkTerm,
                    비고 = Not,
                    순서 = Row - 1
                };

                Dispatcher.BeginInvoke(new Action(() =>
                {
                    _lstPreventEquipment.Add(NewPreventEquipment);
                }));
                Row++;
            }

            // Posted after every add, so the indicator closes and IsDirty is set only after the
            // list has been fully rebuilt.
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

            var TemplateDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            string FileName = "위해13)방제장비및물품의보유현황.xls";
            // The template is always offered under one fixed file name, whatever the project type.
            base.TemplateDownLoad(TemplateDirectory, FileName, "위해13)방제장비및물품의보유현황.xls");
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_ItemsSourceFilled) IsDirty = true;
        }

        private void dgMain_CurrentCellChanged(object sender, EventArgs e)
        {
            _ItemsSourceFilled = true;
        }
    }
}
