/*
 * Code-behind for a WPF menu page that edits the ExplosionProofList rows of the process node that
 * is the parent of the selected node, in the grid dgMain. OnInitPage binds the grid to one shared
 * ObservableCollection and fills it through RefreshPage. Edits, deletions and Excel imports change
 * that collection and the App.DB object set, and Save then writes them through the base class.
 * Export and import use the same sheet layout, with data starting on the third row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using DB;
using Aspose.Cells;
using System.Threading.Tasks;

using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;

namespace BelviRel.Pages.MenuPages
{
    internal class ModelCompare
    {
        public ModelType ModelType { get; set; }
        public bool Current { get; set; }
        public bool New { get; set; }
        public string State { get; set; }
    }
    /// <summary>
    /// Interaction logic for ExplosionProofListPage.xaml
    /// </summary>
    public partial class ExplosionProofListPage : BaseMenuPage
    {
        /// <summary>
        /// Grid source shared by every handler; rows whose 아이디 is 0 have not yet been added to
        /// App.DB.
        /// </summary>
        private ObservableCollection<ExplosionProofList> _lstExplosionProof = new ObservableCollection<ExplosionProofList>();
        
        /// <summary>
        /// Stays false until the grid first reports a current-cell change, so text changes before
        /// that do not mark the page dirty.
        /// </summary>
        private bool _ItemsSourceFilled = false;

        public ExplosionProofListPage()
        {
            InitializeComponent();
        }

        public override void OnInitPage()
        {
            dgMain.ItemsSource = _lstExplosionProof;
            RefreshPage();
        }

        public override void Save()
        {
            // Only rows with 아이디 0 are added to the object set, because rows loaded from App.DB
            // are already tracked there.
            foreach (var newItem in _lstExplosionProof.Where(t => t.아이디 == 0))
                App.DB.ExplosionProofLists.AddObject(newItem);

            // The node counts as complete only when at least one row exists; an empty list sets
            // 완료여부 to false.
            SelectedNode.완료여부 = _lstExplosionProof.Count == 0 ? false : true;

            base.Save();
        }

        protected override void RefreshPage()
        {
            _lstExplosionProof.Clear();

            Node Process = SelectedNode.Parent;
            // Rows are matched on the parent node's 아이디 and ordered by 순서, so the grid opens in
            // saved order.
            foreach (var procpar in App.DB.ExplosionProofLists.Where(t => t.Node.아이디 == Process.아이디).OrderBy(t => t.순서))
            {
                _lstExplosionProof.Add(procpar);
            }
        }

        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {
            var currProcess = SelectedNode.Parent; // 상위 Node가 Process (공정);
            var explosion = new ExplosionProofList()
            {
                공정아이디 = currProcess.아이디,
                순서 = _lstExplosionProof.Count() > 0 ? _lstExplosionProof.Max(t => t.순서) + 1 : 1,
            };
            _lstExplosionProof.Add(explosion);
            IsDirty = true;
        }


        private void cmdDel_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("해당 정보를 삭제하시겠습니까?", "확인", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                var button = sender as Button;
                // The clicked button's DataContext is the grid row it sits in.
                var DelExplosionProof = button.DataContext as ExplosionProofList;
                _lstExplosionProof.Remove(DelExplosionProof);

                // An unsaved row (아이디 0) only has to leave the collection; a stored row must also
                // be deleted from App.DB.
                if(DelExplosionProof.아이디 != 0)
                {
                    App.DB.ExplosionProofLists.DeleteObject(DelExplosionProof);
                    IsDirty = true;
                }

                // Rows after the deleted one move up by one: deleting 순서 2 from 1, 2, 3 turns 3
                // into 2.
                foreach (var procpar in _lstExplosionProof.Where(t => t.순서 > DelExplosionProof.순서))
                {
                    procpar.순서 = procpar.순서 - 1;
                }
            }
        }

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            if (_lstExplosionProof.Count == 0)
            {
                MessageBox.Show("입력된 방폭전기/계장 기계·기구 선정기준이 없습니다.");
                return;
            }

            string strAssemblyPath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            Workbook oBook = new Workbook(strAssemblyPath + "위해15)방폭전기계장기구선정기준.xls");
            Worksheet Sheet = oBook.Worksheets[0];

            // Rows 0 and 1 of the template hold the headers, so data starts at index 2.
            int currRow = 2;

            foreach (var Explosion in _lstExplosionProof)
            {
                int col = 0;
                Sheet.Cells[currRow, col++].PutValue(Explosion.폭발위험장소);
                Sheet.Cells[currRow, col++].PutValue(Explosion.순서);
                Sheet.Cells[currRow, col++].PutValue(Explosion.기구품목);
                Sheet.Cells[currRow, col++].PutValue(Explosion.영종장소);
                Sheet.Cells[currRow, col++].PutValue(Explosion.일종장소);
                Sheet.Cells[currRow, col++].PutValue(Explosion.이종장소);

                currRow++;
            }

            string strFileName = App.TempDirectory + "위해15)방폭전기계장기구선정기준.xls";

            try
            {
                oBook.Save(strFileName);
            }
            catch (System.IO.IOException)
            {
                // An IOException on save is reported as the earlier exported file still being
                // open, and nothing is opened.
                MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                return;
            }
            // Opens the saved file with the program the system associates with .xls.
            Process.Start(strFileName);
        }

        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "엑셀 파일 (*.xls)|*.xls";
            if (dlg.ShowDialog() == true)
            {
                if (MessageBox.Show("기존의 목록이 모두 삭제됩니다. 정말 입력하시겠습니까?", "경고", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Workbook oBook = new Workbook(dlg.FileName);
                    Worksheet Sheet = oBook.Worksheets[0];

                    // Cells A1 and C1 must hold the expected header texts, otherwise the file is
                    // rejected before any data is removed.
                    if (!(Sheet.Cells[0, 0].StringValue == "폭발위험장소" && Sheet.Cells[0, 2].StringValue == "전기/계장 기계‧기구 품목"))
                    {
                        MessageBox.Show("지정된 방폭전기/계장 기계·기구 선정기준 서식 파일이 아닙니다. 서식을 확인해 주세요.");
                        return;
                    }

                    BeginIndicator("엑셀파일에서 방폭전기/계장 기계·기구 선정기준을 들여오기 중입니다.");
                    // The continuation runs only when ImportExcel throws; it ends the indicator
                    // and shows the base exception's message on the UI thread.
                    Task.Factory.StartNew(() => ImportExcel(Sheet)).ContinueWith(t => Dispatcher.BeginInvoke(new Action(() =>
                    {
                        EndIndicator();
                        MessageBox.Show(t.Exception.GetBaseException().Message);
                    })), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread, so every change to the bound collection and page state is
        /// queued to the Dispatcher; those calls run in queue order, so the clear runs before the
        /// adds.
        /// </summary>
        private void ImportExcel(Worksheet Sheet)
        {            
            // ToList takes a snapshot of the stored rows before they are marked for deletion in
            // App.DB.
            foreach (var Explosion in _lstExplosionProof.Where(t => t.아이디 != 0).ToList())            
                App.DB.ExplosionProofLists.DeleteObject(Explosion);
            
            Dispatcher.BeginInvoke(new Action(() =>
            {
                _lstExplosionProof.Clear();
            }), null);

            int rw = 2;
            while (true)
            {
                int col = 0;
                // Reading stops at the first row whose column B is empty; that column is not
                // imported but ends the list.
                if (string.IsNullOrEmpty(Sheet.Cells[rw, 1].StringValue))
                    break;
                
                var strInstall = Sheet.Cells[rw, col++].StringValue;
                // Column B is skipped; 순서 comes from the row position instead, so sheet row index
                // 2 becomes 순서 1.
                col++;
                var strEquipment = Sheet.Cells[rw, col++].StringValue;
                var strEquip0 = Sheet.Cells[rw, col++].StringValue;
                var strEquip1 = Sheet.Cells[rw, col++].StringValue;
                var strEquip2 = Sheet.Cells[rw, col++].StringValue;

                ExplosionProofList NewExplosionProof = new ExplosionProofList
                {
                    공정아이디 = SelectedNode.Parent.아이디,
                    폭발위험장소 = strInstall,
                    기구품목 = strEquipment,
                    영종장소 = strEquip0,
                    일종장소 = strEquip1,
                    이종장소 = strEquip2,
                    순서 = rw - 1,
                };

                Dispatcher.BeginInvoke(new Action(() =>
                {
                    _lstExplosionProof.Add(NewExplosionProof);
                }), null);

                rw++;
            }

            // Queued after all the adds, so the indicator ends and the page is marked dirty only
            // once every row is in the grid.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                EndIndicator();
                IsDirty = true;
            }), null);
        }

        public override bool OnLeave()
        {
            return base.OnLeave();
        }

        private void cmdDownLoad_Click(object sender, RoutedEventArgs e)
        {
            string strAssemblyPath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            string strExcelPath = "위해15)방폭전기계장기구선정기준.xls";

            // The file name is passed both as the template to copy and as the name to save it
            // under.
            TemplateDownLoad(strAssemblyPath, strExcelPath, "위해15)방폭전기계장기구선정기준.xls");
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_ItemsSourceFilled)
            {
                IsDirty = true;
            }
        }

        private void dgMain_CurrentCellChanged(object sender, EventArgs e)
        {
            _ItemsSourceFilled = true;
        }
    }
}
