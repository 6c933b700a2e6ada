/*
 * Edits the hazardous-material rows of the selected node's parent, held in an observable
 * collection that is bound to the grid and sorted by 순서. Rows added on the page stay detached
 * until Save adds the ones with 아이디 0. Deleting a row that is already tracked marks it for
 * deletion in the shared App.DB context straight away. Export fills an .xls template and writes it
 * to App.TempDirectory. Import reads the same layout on a background task and sends every change
 * to the collection back through the Dispatcher.
 */
using ConsequenceModule;
using DB;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BelviRel.Dialogs;
using Aspose.Cells;
using System.Diagnostics;

namespace BelviRel.Pages.MenuPages
{
    public partial class MaterialListPage : BaseMenuPage
    {
        /// <summary>
        /// This is the working copy shown in gvMain: OnInitPage rebuilds it, and every edit,
        /// renumbering and imported row goes through it so the grid sees the change.
        /// </summary>
        ObservableCollection<MaterialList> _lstMaterials;

        public MaterialListPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// New rows from cmdNew or the import have 아이디 0 and are added to the context here. The
        /// node counts as complete exactly when at least one row remains, so deleting every row
        /// sets 완료여부 to false.
        /// </summary>
        public override void Save()
        {
            //추가됨을 초기화해준다
            foreach ( var t in _lstMaterials.Where( t => t.아이디 == 0))
                App.DB.MaterialLists.AddObject(t);

            SelectedNode.완료여부 = _lstMaterials.Count > 0;
            base.Save();
        }

        public override void OnInitPage()
        {
            // A new collection is built on each init, so detached rows that were never saved are
            // not carried over.
            _lstMaterials = new ObservableCollection<MaterialList>();

            // The rows belong to the parent node, not to SelectedNode itself. cmdNew and the
            // import use this same parent's 아이디 as 공정아이디.
            var ParentNode = SelectedNode.Parent;

            foreach ( var v in ParentNode.MaterialLists.OrderBy(t => t.순서))
            {
                _lstMaterials.Add(v);
            }
            gvMain.ItemsSource = _lstMaterials;

            lblTitle.Text = string.Format("{0} 장치설비 목록 및 명세", ParentNode.타이틀);
        }



        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {
            // The new row goes to the end with 순서 = Count + 1; for example, it gets 3 when two
            // rows exist. It stays detached until Save.
            var MaterialList = new MaterialList() { 공정아이디 = SelectedNode.Parent.아이디, 순서 = _lstMaterials.Count + 1 };

            _lstMaterials.Add(MaterialList);

            IsDirty = true;
        }

        private void cmdDel_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("해당 정보를 삭제하시겠습니까?", "경고", MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                return;

            var Button = sender as Button;
            var MaterialList = Button.DataContext as MaterialList;

          
            // Removing the row from the view is all that a never-saved row needs.
            _lstMaterials.Remove(MaterialList);

            //컨텍스트에 있는 것만 삭제 처리한다.
            if (MaterialList.EntityState != System.Data.EntityState.Detached)
            {
                App.DB.MaterialLists.DeleteObject(MaterialList);
                IsDirty = true;
            }

            //나보다 큰 애들 값을 소각해 준다.
            foreach( var v in _lstMaterials.Where(f => f.순서 > MaterialList.순서))
            {
                // This closes the gap in 순서: with rows 1, 2, 3, 4 and row 2 deleted, rows 3 and 4
                // become 2 and 3.
                v.순서--;
            }
        }

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            //DB 엑셀로 뽑자
            App.DB.SaveChanges();

            // The SaveChanges above has already committed every pending change in the shared
            // context, even when the list is empty and nothing is exported.
            if (_lstMaterials.Count == 0)
            {
                MessageBox.Show("입력된 물질이 없습니다.");
                return;
            }

            
            // The template is read from a Template folder beside the executable, and the filled
            // workbook is saved under App.TempDirectory, so the template file itself is not
            // overwritten.
            var templatePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            Workbook TargetWorkbook = null;
            Worksheet TargetWorksheet = null;

            string outputFile = "";

            #region 엑셀에 돔.

            outputFile= "예방관리계획서6호서식.xls";
            TargetWorkbook = new Workbook(templatePath + outputFile);
            TargetWorksheet = TargetWorkbook.Worksheets[0];

            // Data starts at zero-based row 2 (the third sheet row), which is the row ImportExcel
            // starts reading from. Columns 1 to 15 follow the order the import reads them back in.
            int nRow = 2;

            foreach (var Material in _lstMaterials)
            {
                int nCol = 0;
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.순서);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.Material?.NAME);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.Material?.CASNo);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.Material?.고유번호);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.물질상태);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.농도);
                // The cast to object sends the nullable 비중 through the object overload; a missing
                // value boxes to null.
                TargetWorksheet.Cells[nRow, nCol++].PutValue((object)Material.비중);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.폭팔한계하한);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.폭팔한계상한);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.독성항목);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.독성구분);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.위험노출수준);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.허용농도값);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.증기압);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.부식성);
                TargetWorksheet.Cells[nRow, nCol++].PutValue(Material.비고);


                nRow++;

            }
            #endregion

            outputFile = App.TempDirectory + "예방관리계획서6호서식.xls";
            try
            {
                // The output path is the same on every export, so an IOException is reported as
                // the earlier export still being open.
                TargetWorkbook.Save(outputFile);
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                return;
            }
            // Opens the saved workbook with the program the shell associates with .xls files.
            Process.Start(outputFile);
        }

        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "엑셀 파일 (*.xls)|*.xls";
            if (openFile.ShowDialog() == true)
            {
                if (MessageBox.Show("기존의 목록이 모두 삭제됩니다. 정말 입력하시겠습니까?", "경고", MessageBoxButton.YesNo) ==
                    MessageBoxResult.Yes)
                {
                    Workbook SourceWorkbook = new Workbook(openFile.FileName);
                    Worksheet Sheet = SourceWorkbook.Worksheets[0];

                    // Only two header cells in the first row are checked, so any sheet with those
                    // titles in columns 1 and 2 is accepted.
                    if (Sheet.Cells[0, 1].StringValue != "유해화학물질명" || Sheet.Cells[0, 2].StringValue != "CAS\n번호")
                    {
                        MessageBox.Show("지정된 목록 서식파일이 아닙니다. 서식을 확인해 주세요!");
                        return;
                    }

                    //기존에 있던 것을 지우자.
                    BeginIndicator("엑셀파일에서 장치설비를 들여오기 중입니다.", null);
                    // The continuation runs only when ImportExcel throws; it switches to the UI
                    // thread to close the indicator and show the root exception message. On
                    // success, ImportExcel closes the indicator itself.
                    Task.Factory.StartNew(() => ImportExcel(Sheet)).ContinueWith(t => Dispatcher.BeginInvoke(new Action(() =>
                    {
                        EndIndicator(null);
                        MessageBox.Show(t.Exception.GetBaseException().Message);
                    })), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread, so every change to _lstMaterials and every UI call is queued
        /// with Dispatcher.BeginInvoke. The queue keeps its order, so Clear runs before the adds
        /// and the final EndIndicator runs after them.
        /// </summary>
        void ImportExcel( Aspose.Cells.Worksheet Sheet)
        {
            // Rows in the context are only marked for deletion. The database changes on the next Save.
            foreach( var DelMaterialList in _lstMaterials.Where(t => t.EntityState != System.Data.EntityState.Detached))
                App.DB.MaterialLists.DeleteObject(DelMaterialList);

            Dispatcher.BeginInvoke(new Action(() =>
            {
                _lstMaterials.Clear();
            }));

            int Row = 2;

            while (true)
            {
                int Col = 1;
                var cellValue = Sheet.Cells[Row, Col].StringValue;
                // Reading stops at the first row whose column 1 is empty, so a blank row in the
                // middle ends the import there.
                if (string.IsNullOrEmpty(cellValue))
                {
                    break;
                }
                List<string> cellValues = new List<string>();
                // Columns 1 to 15 give 15 strings: index 0 is the name (not used), 1 is the CAS
                // number, 2 is 고유번호, and 3 to 14 are the detail fields in export order. Column 0,
                // where export writes 순서, is ignored.
                for (; Col <= 15; Col++)
                    cellValues.Add(Sheet.Cells[Row, Col].StringValue);

                int Index = 1;

                //물질명과 CAS 번호를 찾아본다
                var CASNo = cellValues[Index++];
                var 고유번호 = cellValues[Index++];
                // The Material is looked up by CAS number alone; a row whose CAS matches nothing
                // is skipped with no message.
                var lstMaterial = App.DB.Materials.Where(t => t.CASNo == CASNo).ToList();
                if ( lstMaterial.Count != 0)
                {
                    Material TargetMaterial = null;
                    if (lstMaterial.Count == 1)
                        TargetMaterial = lstMaterial[0];
                    else
                    {
                        // When several materials share the CAS, 고유번호 picks one, falling back to
                        // the first. Two matches on 고유번호 make SingleOrDefault throw, which faults
                        // the task and shows that message.
                        TargetMaterial = lstMaterial.SingleOrDefault(t => t.고유번호 == 고유번호);
                        if (TargetMaterial == null)
                            TargetMaterial = lstMaterial[0];
                    }



                    // 순서 is taken from the sheet row as Row - 1: row index 2 gives 1 and index 3
                    // gives 2, so a skipped row leaves a gap in the numbering.
                    var NewMaterialList = new MaterialList()
                    {
                        공정아이디 = SelectedNode.Parent.아이디,
                        Material = TargetMaterial,
                        물질상태 = cellValues[Index++],
                        농도 = cellValues[Index++],
                        비중 = Util.GetNullDouble(cellValues[Index++]),
                        폭팔한계하한 = cellValues[Index++],
                        폭팔한계상한 = cellValues[Index++],
                        독성항목 = cellValues[Index++],
                        독성구분 = cellValues[Index++],
                        위험노출수준 = cellValues[Index++],
                        허용농도값 = cellValues[Index++],
                        증기압 = cellValues[Index++],
                        부식성 = cellValues[Index++],
                        비고 = cellValues[Index++],
                        순서 = Row - 1
                    };

                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        _lstMaterials.Add(NewMaterialList);
                    }));
                }

                Row++;
            }

            // This is queued last, so the indicator closes and IsDirty is set only after every
            // queued add has run.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                EndIndicator(null);
                IsDirty = true;
            }));
        }

        private void cmdDownLoad_Click(object sender, RoutedEventArgs e)
        {
            var templatePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            string DefaultFileName = "예방관리계획서6호서식.xls";
            // Passes the template folder and file name to the base class's TemplateDownLoad,
            // offering the same name as the default.
            TemplateDownLoad(templatePath, DefaultFileName, "예방관리계획서6호서식.xls");
        }

        private void cmdSelectMaterial_Click(object sender, RoutedEventArgs e)
        {
            MaterialSelectDlg msd = new MaterialSelectDlg();

            msd.Owner = App.MainWindow;
            if (msd.ShowDialog() == true)
            {
                // The material goes to the grid's currently selected row, not to the row whose
                // button was pressed. RaisePropertyChange makes the bound cells show the new
                // material's details.
                var TargetMaterialList = gvMain.SelectedItem as DB.MaterialList;
                var Material = msd.SelectedMaterial;
                TargetMaterialList.Material = Material;
                TargetMaterialList.RaisePropertyChange("Material");
            }

        }

        private void txtSG_TextChanged(object sender, TextChangedEventArgs e)
        {
            var TxtBox = sender as TextBox;
            var TargetItem = TxtBox.DataContext as MaterialList;
            double d;
            // Parses with the current culture; empty or unparsable text stores null. For example,
            // "1.2" gives 1.2 and "abc" gives null.
            if (double.TryParse(TxtBox.Text, out d))
                TargetItem.비중 = d;
            else
                TargetItem.비중 = null;
        }

        private void txtSG_Loaded(object sender, RoutedEventArgs e)
        {
            var TxtBox = sender as TextBox;
            var TargetItem = TxtBox.DataContext as MaterialList;
            // Fills the box from the row when it loads. Setting Text also fires txtSG_TextChanged,
            // which parses the same value back in the same culture.
            if (TargetItem.비중.HasValue)
                TxtBox.Text = TargetItem.비중.Value.ToString();
            else
                TxtBox.Text = "";
        }
    }
}
