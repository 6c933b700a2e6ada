/*
 * Edits the facility rows (DB.FacilityList) that belong to the process node above the selected
 * node, in a grid bound to an observable list, and moves that list to and from an Excel template
 * through Aspose.Cells. RefreshPage loads the rows of SelectedNode.Parent in 순서 order and works
 * out each row's 저장질량 from its material, either 비중 times 설계용량 or, for 기체, the ideal gas law; later
 * edits re-run that step for the selected row. Save adds rows whose 아이디 is 0 to App.DB, while
 * deleting and importing mark rows already in the context for deletion right away. The add,
 * delete, copy and move handlers keep each row's 순서 equal to its list position plus one, and the
 * move buttons rely on that to find a neighbour. Import reads the sheet on a background task and
 * queues each list change back on the dispatcher in order.
 */
using DB;
using DravaLor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BelviRel.Pages.MenuPages
{
    public partial class FacilityListPage : BaseMenuPage
    {
        const double Pa = 101325;
        public FacilityListPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing list of gvMain. Its order and the 순서 values (1..n) are kept in step by the
        /// handlers below.
        /// </summary>
        ObservableCollection<DB.FacilityList> _lstFacility = new ObservableCollection<DB.FacilityList>();

        public override void OnInitPage()
        {
            // Binds the grid once; RefreshPage later refills this same collection rather than
            // replacing it.
            gvMain.ItemsSource = _lstFacility;
            RefreshPage();
        }

        public override void Save()
        {
            // Only rows with 아이디 0 are added, so rows loaded from App.DB are not added a second
            // time.
            foreach (var facility in _lstFacility.Where(t => t.아이디 == 0))
                App.DB.FacilityLists.AddObject(facility);
            
            App.Project.공정압력단위인덱스 = cbPressure.SelectedIndex;
            // The node counts as complete exactly when at least one facility row exists.
            SelectedNode.완료여부 = _lstFacility.Count != 0;
            base.Save();
        }


        protected override void RefreshPage()
        {
            // Cleared first so a repeated refresh does not duplicate rows.
            _lstFacility.Clear();
            var Process = SelectedNode.Parent;
            
            // Rows are matched on the parent (process) node's 아이디, so sibling nodes under one
            // process share a single list.
            foreach(var Facility in App.DB.FacilityLists.Where(t => t.Node.아이디 == Process.아이디).OrderBy(t => t.순서))
            {
                // Recomputes 저장질량 on load, so the shown mass follows the current 비중, 설계용량 and
                // operating conditions.
                SetFacilityCriteria(Facility);
                _lstFacility.Add(Facility);
            }
            gvMain.Items.Refresh();
        }

        private void cmdNew_Click(object sender, RoutedEventArgs e)
        {
            // 순서 = Count + 1 keeps numbering contiguous; with 3 rows the new row gets 4. The row
            // is not added to App.DB here; Save does that.
            var newFacility = new DB.FacilityList()
            {
                공정아이디 = SelectedNode.Parent.아이디,
                순서 = _lstFacility.Count + 1,
                설비형태 = "저장시설",
                투입순서 = "선투입",
                도면표시여부 = false,
                유해화학물질여부 = false
            };
            _lstFacility.Add(newFacility);

            IsDirty = true;
        }

        private void cmdDel_Click(object sender, RoutedEventArgs e)
        {
            if(MessageBox.Show("해당 정보를 삭제하시겠습니까?", "확인", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                var btn = sender as Button;
                var DeletingFacility = btn.DataContext as DB.FacilityList;
                _lstFacility.Remove(DeletingFacility);
                // Rows not in the context only leave the list. Rows in it (stored, or new with a
                // picked material) are also removed from the context and mark the page dirty.
                if (DeletingFacility.EntityState != System.Data.EntityState.Detached)
                {
                    App.DB.FacilityLists.DeleteObject(DeletingFacility);
                    IsDirty = true;
                }

                // Closes the gap left by the deleted row: deleting 순서 2 of 4 turns 3 and 4 into 2
                // and 3.
                foreach (var facility in _lstFacility.Where(t => t.순서 > DeletingFacility.순서))
                    facility.순서 --;
            }
        }

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            // With an empty list no workbook is opened and only a message is shown.
            if (_lstFacility.Count == 0)
                MessageBox.Show("입력된 장치 및 설비목록이 없습니다.");
            else
                ExportExcel();
        }
        

        void ExportExcel()
        {
            var SourceDir = System.AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            string strFile = "예방관리계획서9호서식.xls";

            // The template is read from the Template folder under the application base directory
            // and filled in memory; the template file itself is not overwritten.
            var wb = new Aspose.Cells.Workbook(SourceDir + strFile);
            var Sheet = wb.Worksheets[0];

            // L1, the 압력 header, carries the unit picked in cbPressure, so the exported header names
            // the unit of the pressure values.
            Sheet.Cells["L1"].PutValue(string.Format("압력 ({0})", CUnitCnv.m_PressureUnit[cbPressure.SelectedIndex]));

            // Data starts at 0-based row 2, so the template's first two rows stay as headers.
            int cur_row = 2;
            foreach (var Facility in _lstFacility)
            {
                // Columns are written left to right in a fixed order that ImportExcelNew reads
                // back starting at column 1.
                int curCol = 0;
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.순서);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.구분기호);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.설비명);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.설비형태);

                string CAS, EINECS, NAME;
                // The three material columns are empty when the row has no MaterialList or the
                // MaterialList has no Material.
                if (Facility.MaterialList == null)
                {
                    NAME = EINECS = CAS = "";
                }
                else
                {
                    CAS = Facility.MaterialList.Material == null ? "" : Facility.MaterialList.Material.CASNo;
                    EINECS = Facility.MaterialList.Material == null ? "" : Facility.MaterialList.Material.고유번호;
                    NAME = Facility.MaterialList.Material == null ? "" : Facility.MaterialList.Material.NAME;
                }

                Sheet.Cells[cur_row, curCol++].PutValue(CAS);
                Sheet.Cells[cur_row, curCol++].PutValue(EINECS);
                Sheet.Cells[cur_row, curCol++].PutValue(NAME);
                if (Facility.MaterialList == null)
                    Sheet.Cells[cur_row, curCol++].PutValue("");
                else
                    Sheet.Cells[cur_row, curCol++].PutValue(Facility.MaterialList.순서);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.물질상태);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.함량);
                
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.연결구정보);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.설계압력);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.운전압력);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.설계온도);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.운전온도);
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.설계용량);
                // An empty 저장질량 is written as an empty string rather than as a number.
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.저장질량 == null ? "" : Facility.저장질량.Value.ToString());
                Sheet.Cells[cur_row, curCol++].PutValue(Facility.비고);

                cur_row++;
            }

            // The filled workbook is saved under App.TempDirectory under the template's name, so
            // each export replaces the previous one.
            strFile = App.TempDirectory + "예방관리계획서9호서식.xls";
            try
            {
                wb.Save(strFile);
            }
            catch (System.IO.IOException)
            {
                // An IOException on save is reported as the earlier export still being open, and
                // nothing is launched.
                MessageBox.Show("이전에 내보낸 파일이 열려 있습니다. 파일을 닫고 다시 시도해 주세요.");
                return;
            }
            // Opens the saved file with the program the shell associates with .xls.
            System.Diagnostics.Process.Start(strFile);
        }
                

        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "엑셀 파일 (*.xls)|*.xls";

            if ((bool)dlg.ShowDialog())
            {
                if(MessageBox.Show("기존의 목록이 모두 삭제됩니다. 정말 입력하시겠습니까?", "경고", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var wb = new Aspose.Cells.Workbook(dlg.FileName);
                    var Sheet = wb.Worksheets[0];

                    // Header check: A1 must be "연번" and B1 must be "구분\n기호", including the line
                    // break, or the import stops before anything is deleted.
                    if (Sheet.Cells[0, 0].StringValue != "연번" || Sheet.Cells[0, 1].StringValue != "구분\n기호")
                    {
                        MessageBox.Show("지정된 장치설비 목록 서식파일이 아닙니다. 서식을 확인해 주세요!");
                        return;
                    }

                    BeginIndicator("엑셀파일에서 장치설비를 들여오기 중입니다.");
                    // Only a faulted task reaches this continuation, which ends the indicator and
                    // shows the base exception's message. On success ImportExcelNew ends the
                    // indicator itself.
                    System.Threading.Tasks.Task.Factory.StartNew(() => ImportExcel(Sheet)).ContinueWith(t => Dispatcher.BeginInvoke(new Action(() =>
                    {
                        EndIndicator();
                        MessageBox.Show(t.Exception.GetBaseException().Message);
                    })), System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }
        void ImportExcel(Aspose.Cells.Worksheet Sheet)
        {
            ImportExcelNew(Sheet);
        }

        void ImportExcelNew(Aspose.Cells.Worksheet Sheet)
        {
            // Rows in the context are marked for deletion before the queued Clear runs, so this loop
            // still sees the old list. Nothing is written to the database until Save.
            foreach (var facility in _lstFacility.Where(t => t.EntityState != System.Data.EntityState.Detached))
            {
                App.DB.FacilityLists.DeleteObject(facility);
            }

            Dispatcher.BeginInvoke((Action)(() =>
            {
                // Queued before every Add below, and BeginInvoke calls at one priority run in
                // order, so the clear happens before the new rows arrive.
                _lstFacility.Clear();
            }));

            // Rows are read from 0-based row 2 until the first row whose 구분기호 (column 1) is empty;
            // column 0 (연번) is ignored.
            int cur_row = 2;
            int 행순서 = 1;
            int cur_col;
            while (true)
            {
                // 연번	구분기호	설비명	설비형태	CAS No	EINECS	물질명	물질순번	물질상태	함량(%)	연결구정보	설계압력	운전압력	설계온도	운전온도	설계용량	최대저장량(ton)	비고

                cur_col = 1;

                var 구분기호 = Sheet.Cells[cur_row, cur_col++].StringValue;
                if (string.IsNullOrEmpty(구분기호))
                    break;
                var 설비명 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 설비형태 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var CasNo = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 물질고유번호 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 취급물질 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 물질순번 = Sheet.Cells[cur_row, cur_col++].StringValue.Trim();
                var 상태 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 함량 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 연결구정보 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 설계압력 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 운전압력 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 설계온도 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 운전온도 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 설계용량 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 저장질량 = Sheet.Cells[cur_row, cur_col++].StringValue;
                var 비고 = Sheet.Cells[cur_row, cur_col++].StringValue;

                // Single throws unless the project has exactly one "BASIC" node; the exception
                // faults the task and its message is shown.
                var 공정아이디 = App.DB.Nodes.Single(t => t.프로젝트아이디 == App.Project.아이디 && t.노드타입 == "BASIC").아이디;
                long? 순서 = Util.GetNullInt(물질순번);

                // The sheet's 물질순번 is matched to 순서 of that node's MaterialLists. A row with no
                // match, or with a 물질순번 that does not parse, is skipped.
                var matList = App.DB.MaterialLists.FirstOrDefault(t => t.공정아이디 == 공정아이디 && t.순서 == 순서);
                if (matList != null)
                {
                    var arr = new string[] { "보관시설", "저장시설", "제조시설", "운반시설", "배관시설" };
                    // Any 설비형태 outside the five listed values falls back to "보관시설".
                    if (!arr.Contains(설비형태))
                        설비형태 = "보관시설";

                    // 순서 counts the imported rows from 1, so skipped rows leave no gaps in the
                    // numbering.
                    var newFacility = new DB.FacilityList()
                    {
                        공정아이디 = SelectedNode.Parent.아이디,
                        구분기호 = 구분기호,
                        설비명 = 설비명,
                        설비형태 = 설비형태,
                        MaterialList = matList,
                        물질상태 = 상태,
                        함량 = GetNullDouble(함량),
                        연결구정보 = 연결구정보,
                        설계압력 = 설계압력,
                        운전압력 = 운전압력,
                        설계온도 = 설계온도,
                        운전온도 = 운전온도,
                        설계용량 = 설계용량,
                        저장질량 = GetNullDouble(저장질량),
                        도면표시여부 = false,
                        유해화학물질여부 = false,
                        비고 = 비고,
                        순서 = 행순서++,
                    };

                    // The list is bound to the grid, so each Add is sent to the dispatcher rather
                    // than made on this background thread.
                    Dispatcher.BeginInvoke((Action)(() => {
                        _lstFacility.Add(newFacility);
                    }));
                }
                
                cur_row++;
            }

            // Queued after all Adds, so the indicator ends and the page is marked dirty only once
            // the rows are in the list.
            Dispatcher.BeginInvoke((Action)(() => {
                EndIndicator();
                IsDirty = true;
            }));
        }

        /// <summary>
        /// Parses with double.TryParse: "12.5" gives 12.5, while "" or non-numeric text gives null.
        /// </summary>
        double? GetNullDouble(string s)
        {
            double v;
            if (double.TryParse(s, out v))
                return v;
            return null;
        }

        public override void OnNavigate()
        {
            // The unit index is restored before RefreshPage so the combo box matches the project
            // when rows appear.
            cbPressure.SelectedIndex = (int)App.Project.공정압력단위인덱스;
            RefreshPage();
        }

        public override bool OnLeave()
        {
            return base.OnLeave();
        }

        private void cmdDownLoad_Click(object sender, RoutedEventArgs e)
        {
            // Same template folder and file as ExportExcel; the file name is passed again as
            // TemplateDownLoad's third argument.
            var SourceDir = System.AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            string strFile = "예방관리계획서9호서식.xls";

            TemplateDownLoad(SourceDir, strFile, "예방관리계획서9호서식.xls");
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // _ItemsSourceFilled turns true at the first CurrentCellChanged, so text changes
            // before the user first moves the current cell do not set IsDirty.
            if (_ItemsSourceFilled)
                IsDirty = true;
            // Recomputes 저장질량 for the selected row after every text change.
            SetSmallCriteria();
        }

        bool _ItemsSourceFilled = false;
        private void gvMain_CurrentCellChanged(object sender, EventArgs e)
        {
            _ItemsSourceFilled = true;
        }

        private void txtMaterial_Populating(object sender, PopulatingEventArgs e)
        {
            // Cancels the default filtering and supplies the items here, then PopulateComplete
            // tells the box the list is ready.
            e.Cancel = true;

            var txtMaterial = sender as AutoCompleteBox;
            
            // Matches KNAME or ENAME containing the typed text, limited to materials with OCA true
            // or MaterialType 3. Rows with OCA true sort first.
            var source = App.DB.Materials.Where(t => (t.KNAME.Contains(txtMaterial.Text) || t.ENAME.Contains(txtMaterial.Text)) && (t.OCA == true || t.MaterialType == 3)).OrderByDescending(t => t.OCA);

            txtMaterial.ItemsSource = source;
            txtMaterial.PopulateComplete();
        }

        private void cbFacilityType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetSmallCriteria();
        }

        void SetSmallCriteria() 
        {
            var Facility = gvMain.SelectedItem as DB.FacilityList;
            // Does nothing when no grid row is selected.
            if (Facility == null) return;
            SetFacilityCriteria(Facility);
        }

        void SetFacilityCriteria(DB.FacilityList Facility)
        {
            // Without a MaterialList nothing changes, not even MassEnabled.
            if (Facility.MaterialList == null) return;

            Facility.MassEnabled = true;

            double? T = Util.GetNullDouble(Facility.운전온도);
            double? P = Util.GetNullDouble(Facility.운전압력);
            double? V = Util.GetNullDouble(Facility.설계용량);
            double? ro = Facility.MaterialList.비중;
            
            // For 액체 and 고체 the mass is 비중 times 설계용량, unrounded, and only when both are present.
            // A missing value keeps the old 저장질량.
            if (Facility.물질상태 == "액체" || Facility.물질상태 == "고체")
            {
                if (V.HasValue && ro.HasValue)
                {
                    Facility.저장질량 = ro * V;
                    Facility.MassString = Facility.저장질량.ToString();
                    Facility.RaisePropertyChange("MassString");
                }
            }
            else if (Facility.물질상태 == "기체")
            {
                if(Facility.MaterialList != null && Facility.MaterialList.Material != null && Facility.MaterialList.Material.분자량 != null 
                    && P != null && T != null && V != null)
                {
                    // Ideal gas density: P is scaled by 1e6 and T converted from Celsius to
                    // Kelvin, then ρ = 분자량·P / (8314·T). For 분자량 28, P 0.1 and T 25, ρ = 2.8e6 /
                    // (8314 × 298.15) ≈ 1.1296; with 설계용량 10 the mass rounds to 11.2957.
                    P *= 1e6;
                    T += 273.15;

                    var nominator = Facility.MaterialList.Material.분자량.Value* P;
                    double R = 8314;
                    var dn = R*T;
                    ro = nominator / dn;
                    
                    Facility.저장질량 = Math.Round(ro.Value * V.Value, 4);
                    Facility.MassString = Facility.저장질량.ToString();
                    Facility.RaisePropertyChange("MassString");
                }
            }
            // Raised whenever a MaterialList exists, even when no mass was computed.
            Facility.RaisePropertyChange("Material");
        }

        private void cmdSelectMaterial_Click(object sender, RoutedEventArgs e)
        {
            var Process = SelectedNode.Parent;
            var dlg = new BelviRel.Dialogs.MaterialListSelectDlg();
            dlg.Process = Process;
            dlg.Owner = App.MainWindow;

            if ((bool)dlg.ShowDialog())
            {
                // The dialog's choice is assigned to the grid's selected row, not to the row whose
                // button was clicked.
                var Facility = gvMain.SelectedItem as DB.FacilityList;
                Facility.MaterialList = dlg.SelectedMateriallList;
                Facility.RaisePropertyChange("MaterialList");
            }
        }

        private void cmdCopy_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            var srcFacility = btn.DataContext as DB.FacilityList;
            // The copy refers to the same MaterialList object as the source. 구분기호 is then cleared
            // and 순서 moved to the end of the list, replacing the copied value.
            var DestFacility = CopyFacility(srcFacility);
            DestFacility.구분기호 = "";
            DestFacility.순서 = _lstFacility.Count + 1;
            _lstFacility.Add(DestFacility);
        }

        DB.FacilityList CopyFacility(DB.FacilityList src)
        {
            DB.FacilityList dest = new FacilityList();
            dest.공정아이디 = src.공정아이디;
            dest.구분기호 = src.구분기호;
            dest.설비명 = src.설비명;
            dest.취급물질 = src.취급물질;
            dest.물질상태 = src.물질상태;
            dest.연결구정보 = src.연결구정보;
            dest.설계압력 = src.설계압력;
            dest.운전압력 = src.운전압력;
            dest.설계온도 = src.설계온도;
            dest.운전온도 = src.운전온도;
            dest.설계용량 = src.설계용량;
            dest.운전용량 = src.운전용량;
            dest.사용재질 = src.사용재질;
            dest.설계표준 = src.설계표준;
            dest.비고 = src.비고;
            dest.순서 = src.순서;
            dest.도면표시여부 = src.도면표시여부;
            dest.유해화학물질여부 = src.유해화학물질여부;
            dest.물질목록아이디 = src.물질목록아이디;
            dest.MaterialList = src.MaterialList;
            dest.함량 = src.함량;
            dest.설비형태 = src.설비형태;
            dest.저장질량 = src.저장질량;
            return dest;
        }

        public override void OnKeyDown(object sender, KeyEventArgs e)
        {
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                if(e.Key == Key.O)
                {
                    // Ctrl+O renumbers 1..n in list order and calls SaveChanges at once, which
                    // commits every pending change in App.DB, not only the new order.
                    ReOrder();
                    App.DB.SaveChanges();
                    MessageBox.Show("순서가 초기화 되었습니다.");
                }
        }

        void ReOrder()
        {
            int i = 1;
            foreach (var facility in _lstFacility)
            {
                facility.순서 = i;
                i++;
            }
        }
        
        private void cmdMoveUp_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            var currentItem = btn.DataContext as FacilityList;
            if (currentItem.순서 == 1) return;
            // Relies on 순서 being position + 1: for an item with 순서 3, the neighbour above is at
            // index 1. After removal the item goes back in at index 순서 − 1 of that neighbour, just
            // above it.
            var upperFacility = _lstFacility[currentItem.순서 - 2];
            _lstFacility.Remove(currentItem);
            _lstFacility.Insert(upperFacility.순서 - 1, currentItem);

            // The numbers are swapped after the move, so the list order and 순서 stay in step (the
            // neighbour becomes 3 and the item 2).
            upperFacility.순서++;
            currentItem.순서--;
        }

        private void cmdMoveDown_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            var currentItem = btn.DataContext as FacilityList;
            // The last row (순서 == Count) has no row below it.
            if (currentItem.순서 == _lstFacility.Count) return;
            // Index 순서 is the row just below, since 순서 is position + 1. Once the current row is
            // removed, the lower row's index equals its 순서 − 1, so inserting there puts the item
            // just after it; the two numbers are then swapped.
            var lowerFacility = _lstFacility[currentItem.순서];
            _lstFacility.Remove(currentItem);
            _lstFacility.Insert(lowerFacility.순서 - 1, currentItem);

            lowerFacility.순서--;
            currentItem.순서++;
        }

        private void cmdYelloInfo_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new BelviRel.Dialogs.HelpImageDlg()
            {
                Title = "설계 및 투입 용량설정 도움말",
                ImageUrl = "/BelviRel;component/Images/help_injection.png"
            };
            dlg.Owner = App.MainWindow;
            // Modal help dialog owned by the main window, showing a fixed image from the
            // assembly's resources.
            dlg.ShowDialog();
        }

        private void cmdCalcMass_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            var Facility = btn.DataContext as FacilityList;
            // MaterialList must be set; a null 비중 or a non-numeric 설계용량 only produces a message
            // and leaves 저장질량 unchanged.
            var ro = Facility.MaterialList.비중;
            if(ro != null)
            {
                double V;
                if(double.TryParse(Facility.설계용량, out V))
                {
                    // 비중 times 설계용량, as each load computes it, so 비중 1.2 with 설계용량 5 gives 6.
                    Facility.저장질량 = ro * V;
                    Facility.MassString = Facility.저장질량.ToString();
                    Facility.RaisePropertyChange("MassString");
                }
                else
                {
                    MessageBox.Show("저장량을 계산하려면 설계용량을 숫자로 입력하세요.");
                }
            }
            else
                MessageBox.Show("저장량을 계산하려면 비중을 입력하세요.");
        }

        private void cbPhase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = sender as ComboBox;
            var Facility = cb.DataContext as FacilityList;

            // Changing 물질상태 raises change notices for the properties bound to it, so the row's
            // dependent cells read their values again.
            Facility.RaisePropertyChange("함량이상");
            Facility.RaisePropertyChange("소량이상");
            Facility.RaisePropertyChange("Material");

            Facility.RaisePropertyChange("물질구분");

            Facility.RaisePropertyChange("LT");
            Facility.RaisePropertyChange("UT");
        }

        private void txtAmount_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txt = sender as TextBox;
            var Facility = txt.DataContext as FacilityList;
            double val;
            // Text that does not parse sets 함량 to null, so clearing the box clears the value.
            if (double.TryParse(txt.Text, out val))
                Facility.함량 = val;
            else
                Facility.함량 = null;
            // Hands on to the shared handler for the dirty flag and the mass recomputation.
            TextBox_TextChanged(sender, e);
        }

        private void txtAmount_Loaded(object sender, RoutedEventArgs e)
        {
            var txt = sender as TextBox;
            var Facility = txt.DataContext as FacilityList;
            // When the box loads it shows 함량, or an empty string when 함량 is null.
            if (Facility.함량 != null)
                txt.Text = Facility.함량.Value.ToString();
            else
                txt.Text = "";
        }

        private void txtMass_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txt = sender as TextBox;
            var Facility = txt.DataContext as FacilityList;
            double val;
            // Typing in the mass box sets 저장질량 directly, and unparseable text sets it to null; a
            // later recomputation can overwrite it.
            if (double.TryParse(txt.Text, out val))
                Facility.저장질량 = val;
            else
                Facility.저장질량 = null;
            TextBox_TextChanged(sender, e);
        }

        private void txtMass_Loaded(object sender, RoutedEventArgs e)
        {
            var txt = sender as TextBox;
            var Facility = txt.DataContext as FacilityList;
            // When the box loads it shows 저장질량, or an empty string when it is null.
            if (Facility.저장질량 != null)
                txt.Text = Facility.저장질량 == null ? "" : Facility.저장질량.Value.ToString();
            else
                txt.Text = "";
        }
    }
}
