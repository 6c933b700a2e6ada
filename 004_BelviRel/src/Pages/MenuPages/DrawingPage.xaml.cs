/*
 * Edits the drawings of the selected node and chooses which project items each drawing shows.
 * RefreshPage fills _Drawings, which gvDrawing displays, and loads every DrawingFacility of the
 * project into _DrawingFacilities. OnNavigate fills six item grids with the project's rows whose
 * 도면표시여부 or 유해화학물질여부 is true. Selecting a drawing stores the editor's XAML in the drawing being
 * left, loads the new one into ctrlDrawing and refreshes the grids, whose LoadingRow handler sets
 * each row's Checked flag from _DrawingFacilities. Ticking a row adds or removes a link in that
 * list, and Save reconciles both lists with App.DB before base.Save runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Data.Objects.DataClasses;
using BelviRel.Ctrls;
using BelviRel.Dialogs;
using DB;
using Drawing = DB.Drawing;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// DrawingPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DrawingPage : BaseMenuPage
    {
        /// <summary>
        /// Bound once as gvDrawing's source. New drawings stay here with 아이디 0 and reach App.DB
        /// only in Save.
        /// </summary>
        ObservableCollection<Drawing> _Drawings = new ObservableCollection<Drawing>();
        /// <summary>
        /// Loaded by RefreshPage, edited by chkFacility_Checked and read by gvFacility_LoadingRow.
        /// Links point at Drawing objects rather than ids, so drawings that have not been saved yet
        /// can be linked.
        /// </summary>
        List<DrawingFacility> _DrawingFacilities = new List<DrawingFacility>();

        public DrawingPage()
        {
            InitializeComponent();

            // RefreshPage clears and refills this same collection instance, so the binding never
            // has to be set again.
            gvDrawing.ItemsSource = _Drawings;
        }
        public override void OnInitPage()
        {
            RefreshPage();
        }
        protected override void RefreshPage()
        {
            // Drawing List
            _Drawings.Clear();
            var Drawings = from t in App.DB.Drawings where t.노드아이디 == SelectedNode.아이디 orderby t.아이디 select t;
            foreach (var Drawing in Drawings) _Drawings.Add(Drawing);
            gvDrawing.Items.Refresh();

            // Drawing Facility List
            _DrawingFacilities.Clear();
            // This covers the whole project, not only SelectedNode.
            _DrawingFacilities.AddRange(App.DB.DrawingFacilities.Where(t => t.프로젝트아이디 == App.Project.아이디).ToList());

            // The editor stays disabled until gvDrawing_SelectionChanged loads a drawing into it.
            ctrlDrawing.IsEnabled = false;
        }

        private void cmdNewDrawing_Click(object sender, RoutedEventArgs e)
        {
            AddDrawingDlg Dlg = new AddDrawingDlg() { DrawingCode = "", DrawingName = "" };
            Dlg.Owner = App.MainWindow;
            if(Dlg.ShowDialog() == true)
            {
                // 아이디 is left at its default, which marks the drawing as new for Save and
                // cmdDrawingDelete_Click.
                _Drawings.Add(new Drawing() { 도면코드 = Dlg.DrawingCode, 도면명칭 = Dlg.DrawingName, 노드아이디 = SelectedNode.아이디, 순서 = 1 });
                IsDirty = true;
            }
        }

        public override void OnNavigate()
        {
            // For the "장외" report form, the ETC and Fixed tabs are hidden.
            if (App.Project.보고서형태 == "장외")
                hdrETC.Visibility = hdrFixed.Visibility = System.Windows.Visibility.Collapsed;
            else
                hdrETC.Visibility = hdrFixed.Visibility = System.Windows.Visibility.Visible;

            var Nodes = App.DB.Nodes.Where(t => t.노드타입 == "PROCESSINFO" && t.프로젝트아이디 == App.Project.아이디);

            // ETC
            var ETCList = App.DB.ETCEquipmentLists.Where (t => t.Node.프로젝트아이디 == App.Project.아이디 && ((bool)t.도면표시여부 == true || (bool)t.유해화학물질여부 == true)).ToList();
            // Each list is materialized with ToList because SetDrawingTitle casts ItemsSource back
            // to List<T>. Any other source type would make that cast yield null.
            gvETC.ItemsSource = ETCList;

            // Facility
            var FacilityList = App.DB.FacilityLists.Where ( t => t.Node.프로젝트아이디 == App.Project.아이디 && (t.도면표시여부 == true || t.유해화학물질여부 == true)).ToList();
            gvFacility.ItemsSource = FacilityList;

            // ROT
            var ROTList = App.DB.ROTLists.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && (t.도면표시여부 == true || t.유해화학물질여부 == true)).ToList();
            gvROT.ItemsSource = ROTList;

            // Pipe
            var PipeList = App.DB.PipeLists.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && (t.도면표시여부 == true || t.유해화학물질여부 == true)).ToList();
            gvPipe.ItemsSource = PipeList;

            // Safety valve
            var SafetyValveList = App.DB.SafetyValveLists.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && (t.도면표시여부 == true || t.유해화학물질여부 == true)).ToList();
            gvSafetyValve.ItemsSource = SafetyValveList;

            var FixedList = App.DB.FixedDetectorLists.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && (t.도면표시여부 == true || t.유해화학물질여부 == true)).ToList();
            gvFixed.ItemsSource = FixedList;
        }

        private void gvDrawing_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //선택이 바뀌면 삭제된 도면객체를 확인후 저장
            if(e.RemovedItems.Count > 0)
            {
                // The editor still holds the drawing being left, so its XAML must be saved here,
                // before Load replaces it. IsDirty is set only when the text actually changed.
                Drawing oldDrawing = e.RemovedItems[0] as Drawing;
                string xaml = ctrlDrawing.Save();
                if (oldDrawing.도면데이터 != xaml)
                {
                    oldDrawing.도면데이터 = xaml;
                    IsDirty = true;
                }
            }
            // Clearing the selection stops here, after the old drawing's XAML has been kept.
            if (gvDrawing.SelectedIndex == -1) return;

            tabFacility.IsEnabled = true;
            Drawing drawing = gvDrawing.SelectedItem as Drawing;
            // The DataContext must be the new drawing before the grids refresh, because LoadingRow
            // reads gvDrawing.SelectedItem.
            ctrlDrawing.DataContext = drawing; //설비표출/미표출
            ctrlDrawing.Load(drawing.도면데이터); //도면 로딩
            ctrlDrawing.AutiFit();
            // Regenerating the rows of every grid makes LoadingRow reset the Checked flags for the
            // newly selected drawing.
            gvETC.Items.Refresh();
            gvFacility.Items.Refresh();
            gvROT.Items.Refresh();
            gvPipe.Items.Refresh();
            gvSafetyValve.Items.Refresh();
            gvFixed.Items.Refresh();
            ctrlDrawing.IsEnabled = true;
            SetDrawingTitle();
        }

        private void chkFacility_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chkbox = sender as CheckBox;

            string FacilityType = GetFacilityType(chkbox.DataContext);
            long FacilityID = GetFacilityID(chkbox.DataContext);

            Drawing Drawing = gvDrawing.SelectedItem as Drawing;
            // Links are matched to the drawing by reference. SingleOrDefault throws if two links
            // match, and the add and remove guards below keep that from happening.
            DrawingFacility DrwFacility = _DrawingFacilities.SingleOrDefault(t => t.설비타입 == FacilityType && t.설비아이디 == FacilityID && t.Drawing == Drawing && t.프로젝트아이디 == App.Project.아이디);
            if (Drawing != null)
            {
                // Adding only when no link exists, and removing only when one does, makes a
                // repeated event for the same state change nothing.
                if (chkbox.IsChecked == true && DrwFacility == null)
                {
                    _DrawingFacilities.Add(new DrawingFacility() { Drawing = Drawing, 설비아이디 = FacilityID, 프로젝트아이디 = App.Project.아이디, 설비타입 = FacilityType });
                    IsDirty = true;
                }
                if (chkbox.IsChecked == false && DrwFacility != null)
                {
                    _DrawingFacilities.Remove(DrwFacility);
                    IsDirty = true;
                }
                // Updates the checked/total count shown in the title.
                SetDrawingTitle();
            }
        }

        private void gvFacility_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            Drawing SelectedDrawing = gvDrawing.SelectedItem as Drawing;
            if (SelectedDrawing == null) return;

            string FacilityType = GetFacilityType(e.Row.DataContext);
            long FacilityID = GetFacilityID(e.Row.DataContext);

            // Sets the row's Checked flag for the selected drawing only. Rows load before any
            // drawing is selected are left untouched.
            DrawingFacility DrwFac = _DrawingFacilities.FirstOrDefault(t => t.설비타입 == FacilityType && t.설비아이디 == FacilityID && t.프로젝트아이디 == App.Project.아이디 && t.Drawing == SelectedDrawing);

            if (DrwFac != null) SetFaciltiyCheck(e.Row.DataContext, true);
            else                SetFaciltiyCheck(e.Row.DataContext, false);
        }

        /// <summary>
        /// These strings are stored in 설비타입, so changing one stops existing saved links from
        /// matching. Any other row type throws.
        /// </summary>
        string GetFacilityType(object obj)
        {
            if (obj is ETCEquipmentList) return "ETC";
            else if (obj is FacilityList) return "Facility";
            else if (obj is ROTList) return "ROT";
            else if (obj is PipeList) return "Pipe";
            else if (obj is SafetyValveList) return "SafetyValve";
            else if (obj is FixedDetectorList) return "Fixed";
            else throw new Exception("DrawingPage::Invalid Faclilty Type");
        }

        /// <summary>
        /// The row type must have a property named 아이디 that holds a boxed long. Otherwise the
        /// unboxing cast throws.
        /// </summary>
        long GetFacilityID(object obj)
        {
            PropertyInfo prop = obj.GetType().GetProperty("아이디");
            long AttID = (long)prop.GetValue(obj, null);
            return AttID;
        }

        /// <summary>
        /// Sets the row's Checked property by reflection, so each row type in the six grids must
        /// have one.
        /// </summary>
        void SetFaciltiyCheck(object obj, bool Checked)
        {
            PropertyInfo prop = obj.GetType().GetProperty("Checked");
            prop.SetValue(obj, Checked, null);
        }

        private void cmdDrwaingEdit_Click(object sender, RoutedEventArgs e)
        {
            Button cmdBtn = sender as Button;
            // The button sits in a gvDrawing row, so its DataContext is that row's drawing. Edits
            // change the object in place and reach the database through Save.
            Drawing drawing = cmdBtn.DataContext as Drawing;
            AddDrawingDlg Dlg = new AddDrawingDlg() { DrawingCode = drawing.도면코드, DrawingName = drawing.도면명칭 };
            Dlg.Owner = App.MainWindow;
            if (Dlg.ShowDialog() == true)
            {
                drawing.도면코드 = Dlg.DrawingCode;
                drawing.도면명칭 = Dlg.DrawingName;
                IsDirty = true;
            }
        }

        private void cmdDrawingDelete_Click(object sender, RoutedEventArgs e)
        {
            if(MessageBox.Show("해당 도면을 삭제하시겠습니까?","확인", MessageBoxButton.OKCancel) == MessageBoxResult.OK )
            {
                Button cmdBtn = sender as Button;
                Drawing drawing = cmdBtn.DataContext as Drawing;
                _Drawings.Remove(drawing);
                // A drawing with 아이디 0 was never added to App.DB, so removing it from the list is
                // enough.
                if (drawing.아이디 != 0)
                {
                    App.DB.Drawings.DeleteObject(drawing);
                    IsDirty = true;
                }
            }
        }

        public override void Save()
        {
            //save current xaml
            Drawing SelectedDrawing = gvDrawing.SelectedItem as Drawing;
            // gvDrawing_SelectionChanged stores XAML only when a drawing is left, so the drawing
            // still open is captured here.
            if(SelectedDrawing != null)SelectedDrawing.도면데이터 = ctrlDrawing.Save();

            // new drawinrg save
            foreach (var drawing in _Drawings.Where(t => t.아이디 == 0)) App.DB.Drawings.AddObject(drawing);

            // delete old facility Checked
            var OldFacilities = App.DB.DrawingFacilities.Where(t => t.프로젝트아이디 == App.Project.아이디);
            // Rows of the project no longer in the in-memory list are deleted and the rest stay, so
            // _DrawingFacilities must always hold the project's complete set, not just the current
            // node's.
            foreach (var DrwFacility in OldFacilities.ToList().Where(t => !_DrawingFacilities.Contains(t))) App.DB.DrawingFacilities.DeleteObject(DrwFacility);

            // new facility checked
            foreach (var DrwFacility in _DrawingFacilities)
            {
                // Links loaded in RefreshPage pass through here as well. The empty catch lets the
                // loop go on past any item that AddObject rejects.
                try
                {
                    App.DB.DrawingFacilities.AddObject(DrwFacility);
                }
                catch { }
            }

            // Runs only after every change above has been staged in App.DB.
            base.Save();
        }

        private void tabFacility_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetDrawingTitle();
        }

        void SetDrawingTitle()
        {
            // Without a selected drawing the title is left unchanged.
            Drawing DI = gvDrawing.SelectedItem as Drawing;
            if (DI == null) return;

            TabItem hdr = tabFacility.SelectedItem as TabItem;

            string strCount;
            // The tab's Name chooses which grid to count. A tab Name not listed here throws.
            switch (hdr.Name)
            {
                case "hdrETC":
                    var ETCList = gvETC.ItemsSource as List<ETCEquipmentList>;
                    strCount = string.Format("{0} / {1}", ETCList.Count(t => t.Checked == true), ETCList.Count());
                    break;
                case "hdrFacility":
                    var facilityList = gvFacility.ItemsSource as List<FacilityList>;
                    strCount = string.Format("{0} / {1}", facilityList.Count(t => t.Checked == true), facilityList.Count());
                    break;
                case "hdrROT":
                    var rotList = gvROT.ItemsSource as List<ROTList>;
                    strCount = string.Format("{0} / {1}", rotList.Count(t => t.Checked == true), rotList.Count());
                    break;
                case "hdrPIPE":
                    var pipeList = gvPipe.ItemsSource as List<PipeList>;
                    strCount = string.Format("{0} / {1}", pipeList.Count(t => t.Checked == true), pipeList.Count());
                    break;
                case "hdrSafetyValve":
                    var safetyValveList = gvSafetyValve.ItemsSource as List<SafetyValveList>;
                    strCount = string.Format("{0} / {1}", safetyValveList.Count(t => t.Checked == true), safetyValveList.Count());
                    break;
                case "hdrFixed":
                    var FixedList = gvFixed.ItemsSource as List<FixedDetectorList>;
                    strCount = string.Format("{0} / {1}", FixedList.Count(t => t.Checked == true), FixedList.Count());
                    break;
                default:
                    throw new Exception("DrawingPage::tabFacility_SelectionChanged => Invalid TabItem Name");
            }
            // For example, with 2 of 5 rows checked in the Pipe tab, the label shows the drawing
            // code followed by "(2 / 5)".
            lblDrawingTitle.Text = string.Format("도면코드 : {0} ({1})", DI.도면코드, strCount);
        }
    }
}
