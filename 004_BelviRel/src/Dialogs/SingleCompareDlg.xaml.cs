/*
 * Edits one ConsequenceCompare, which sets two lists of facilities side by side: those before the
 * change ("현재") and those after it ("변경"). Import, edit and delete change those lists, and
 * Evaluate runs the consequence model on both. Evaluate then writes each category's radii and
 * verdict into the compare's properties, reaching them by name through reflection, and ShowResult
 * reads the same names back. Imported copies are added to App.DB only by KeepEdits, which runs on
 * OK or Report. Closing any other way deletes the added copies and rejects the pending changes.
 */
using DB;
using BelviRel.Etc;
using ConsequenceModule;
using Newtonsoft.Json;
using QuaveTec;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// SingleCompareDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SingleCompareDlg : Window
    {
        public ConsequenceCompare Compare { get; set; }

        /// <summary>
        /// The compare's facilities: 변경타입 "현재" before the change, "변경" after it.
        /// </summary>
        ObservableCollection<EvaluationFacility> _lstCurrent = new ObservableCollection<EvaluationFacility>();
        ObservableCollection<EvaluationFacility> _lstChange = new ObservableCollection<EvaluationFacility>();

        public SingleCompareDlg()
        {
            InitializeComponent();
            this.Loaded += SingleCompareDlg_Loaded;
            this.Closing += SingleCompareDlg_Closing;
        }

        private void SingleCompareDlg_Loaded(object sender, RoutedEventArgs e)
        {
            this.DataContext = Compare;
            // The stored 변경형태 is used as a position in the list of ChangeType names, and KeepEdits
            // writes the selected position back in the same way.
            cbChangeType.ItemsSource = Enum.GetNames(typeof(ChangeType));
            cbChangeType.SelectedIndex = (int)Compare.변경형태;

            // A facility belongs to this compare when its 변경제출아이디 equals the compare's id, and any
            // 변경타입 other than "현재" puts it on the change side.
            foreach (var F in App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디).OrderBy(t => t.아이디))
            {
                if (F.변경타입 == "현재") _lstCurrent.Add(F);
                else _lstChange.Add(F);
            }
            gvCurrent.ItemsSource = _lstCurrent;
            gvChange.ItemsSource = _lstChange;
            ShowResult();
        }

        private void cmdImport_Click(object sender, RoutedEventArgs e)
        {
            // One handler serves both import buttons, and the sender decides which side the copies
            // join.
            bool IsCurrent = sender == cmdImportCurrent;
            ImportFacilityDlg Dlg = new ImportFacilityDlg();
            Dlg.Owner = this;
            if (Dlg.ShowDialog() == true)
            {
                foreach (EvaluationFacility ef in Dlg.SelectedFacilities)
                {
                    // Each chosen project facility is copied and tagged with this compare's id and
                    // side, so the project's own row keeps its null 변경제출아이디.
                    EvaluationFacility sub = BelviRel.Etc.Util.CopyFacility(ef);
                    // The material joins the copy to App.DB, so the evaluation can read it.
                    sub.Material = ef.Material;
                    sub.변경제출아이디 = Compare.아이디;
                    sub.변경타입 = IsCurrent ? "현재" : "변경";
                    (IsCurrent ? _lstCurrent : _lstChange).Add(sub);
                }
            }
        }

        private void cmdEdit_Click(object sender, RoutedEventArgs e)
        {
            EvaluationFacility Facility = (sender as Button).DataContext as EvaluationFacility;
            AddEvaluationFacilityDlg Dlg = new AddEvaluationFacilityDlg();
            Dlg.Owner = this;
            Dlg.Facility = Facility;
            // Fixes the height of the edit dialog's content area for this use.
            Dlg.rdContentHeight.Height = new GridLength(630);
            if (Dlg.ShowDialog() == true)
            {
                // After OK, each model is used only if its 모델형태 is among the dialog's
                // SeletedModels, so unticked models drop out of GetMaxDistance.
                foreach (FacilityModel m in Facility.FacilityModels)
                    m.사용여부 = Dlg.SeletedModels.Contains(m.모델형태);
                Facility.UpdateMaterial();
            }
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            EvaluationFacility Facility = (sender as Button).DataContext as EvaluationFacility;
            if (MessageBox.Show("선택된 설비를 정말 삭제하시겠습니까?", "주의", MessageBoxButton.OKCancel) != MessageBoxResult.OK) return;

            // A facility sits in only one list, so removing it from both needs no check.
            DeleteFacility(Facility);
            _lstCurrent.Remove(Facility);
            _lstChange.Remove(Facility);
        }

        /// <summary>
        /// Removes the facility with its models and their scenarios, whether saved or only added.
        /// </summary>
        internal static void DeleteFacility(EvaluationFacility Facility)
        {
            // A facility never attached to App.DB has nothing stored to delete, and removing it
            // from the lists is enough.
            if (Facility.EntityState == EntityState.Detached) return;
            // ToList takes copies, so the loops do not run over collections that the deletes
            // change; scenarios go first, then their model, then the facility.
            foreach (FacilityModel m in Facility.FacilityModels.ToList())
            {
                foreach (Scenario sc in m.Scenarios.ToList()) App.DB.Scenarios.DeleteObject(sc);
                App.DB.FacilityModels.DeleteObject(m);
            }
            App.DB.EvaluationFacilities.DeleteObject(Facility);
        }

        /// <summary>
        /// Evaluates both sides and, per category, stores the largest radius of each side (-1 when no
        /// used model has one), the site's total impact range before the change and whether the
        /// changed facility's range reaches beyond it.
        /// </summary>
        private void cmdEvaluate_Click(object sender, RoutedEventArgs e)
        {
            // At least one changed facility is required, because Change below is its first entry,
            // while the current side may be empty.
            if (_lstChange.Count == 0)
            {
                MessageBox.Show("변경 설비를 먼저 가져오세요.");
                return;
            }

            CEnvironment Env = Util.GetEnvironment(App.Project);
            foreach (EvaluationFacility F in _lstCurrent.Concat(_lstChange))
                EvalutionHelper.Evaluation(F, Env);

            EvaluationFacility Current = _lstCurrent.FirstOrDefault();
            EvaluationFacility Change = _lstChange.First();
            // With no current facility, 현설비X and 현설비Y are stored as null.
            Compare.현설비X = Current?.X;
            Compare.현설비Y = Current?.Y;
            Compare.변경설비X = Change.X;
            Compare.변경설비Y = Change.Y;

            // The site total is built from the project's own facilities only, with the same filter
            // ImportFacilityDlg uses.
            var Facilities = App.DB.EvaluationFacilities.Where(t => t.Node.프로젝트아이디 == App.Project.아이디 && t.변경제출아이디 == null).ToList();
            // Property names are built from the category, e.g. 독성최악 gives 현설비독성최악영향범위,
            // 변경설비독성최악영향범위, 독성최악총괄영향범위 and 독성최악판정결과.
            foreach (CompareCategory Cat in Enum.GetValues(typeof(CompareCategory)))
            {
                double After = GetMaxDistance(_lstChange, Cat);
                List<Point[]> Total = GetTotal(Facilities, Cat);

                SetValue("현설비" + Cat + "영향범위", GetMaxDistance(_lstCurrent, Cat));
                SetValue("변경설비" + Cat + "영향범위", After);
                // The total outline is stored as JSON lists of VWorld points, converted back from
                // the TM metres it was built in.
                SetValue(Cat + "총괄영향범위", JsonConvert.SerializeObject(Total.Select(t => DravaLor.GeoTrans.TM2VWorld(t)).ToList()));
                // A change counts as enlarged only when its radius exceeds 1 m and the changed
                // facility has a position, which is then converted to TM for the test.
                SetValue(Cat + "판정결과", After > 1 && Change.X != null && IsEnlarged(Total, DravaLor.GeoTrans.VWorld2TM(Change.X.Value, Change.Y.Value), After));
            }
            // The overall verdict is true when any of the four category verdicts is true.
            Compare.판정결과 = Compare.독성최악판정결과 == true || Compare.독성대안판정결과 == true || Compare.화재폭발최악판정결과 == true || Compare.화재폭발대안판정결과 == true;
            ShowResult();
        }

        /// <summary>
        /// GetProperty returns null for a name ConsequenceCompare lacks, so every built name must
        /// match a property exactly.
        /// </summary>
        private void SetValue(string Name, object Value)
        {
            typeof(ConsequenceCompare).GetProperty(Name).SetValue(Compare, Value, null);
        }

        private object GetValue(string Name)
        {
            return typeof(ConsequenceCompare).GetProperty(Name).GetValue(Compare, null);
        }

        /// <summary>
        /// Largest radius over the used models of the category: toxic (모델형태 1) or fire/explosion,
        /// worst (최악조건반경) or alternative (대안조건반경).
        /// </summary>
        private static double GetMaxDistance(IEnumerable<EvaluationFacility> lst, CompareCategory Cat)
        {
            // The name's prefix picks toxic or non-toxic models and its suffix the radius, e.g.
            // 화재폭발대안 takes the 대안조건반경 of used non-toxic models.
            bool Toxic = Cat.ToString().StartsWith("독성");
            bool Worst = Cat.ToString().EndsWith("최악");
            // -1 stays when no matching model has a radius, and ShowResult prints it as "-" on the
            // current side or "평가되지 않음" on the changed side.
            double Max = -1;
            foreach (FacilityModel fm in lst.SelectMany(t => t.FacilityModels).Where(t => t.사용여부 && (t.모델형태 == (int)ModelType.Toxic) == Toxic))
            {
                double? R = Worst ? fm.최악조건반경 : fm.대안조건반경;
                if (R != null && R > Max) Max = R.Value;
            }
            return Max;
        }

        /// <summary>
        /// The site area joined with every project facility's circle of the category, in TM metres.
        /// </summary>
        private static List<Point[]> GetTotal(List<EvaluationFacility> Facilities, CompareCategory Cat)
        {
            var Helper = new MergePathHelper();
            // The site area 영역 is stored as VWorld points and goes to TM, so circles with radii in
            // metres can join it.
            Helper.AddPoints(DravaLor.GeoTrans.VWorld2TM(Util.GetPointsFromString(App.Project.영역)).ToList());
            foreach (EvaluationFacility F in Facilities.Where(t => t.X != null))
            {
                double R = GetMaxDistance(new[] { F }, Cat);
                // A facility adds a circle only when it has a position and a positive radius in
                // this category.
                if (R > 0) Helper.AddCircle(DravaLor.GeoTrans.VWorld2TM(F.X.Value, F.Y.Value), R);
            }
            // The union may fall into several separate outlines, hence a list of point arrays.
            return Helper.GetPoints(GeometryCombineMode.Union);
        }

        /// <summary>
        /// True when the circle reaches more than 1 m outside the total range (the margin absorbs the
        /// flattening of the circles in the stored outline).
        /// </summary>
        private static bool IsEnlarged(List<Point[]> Total, Point Center, double R)
        {
            // Each outline is cut from a circle 1 m smaller than R, e.g. R 150 gives a 149 m
            // circle, and any remainder over 0.01 m² means the range reaches outside.
            System.Windows.Media.Geometry Rest = new EllipseGeometry(Center, R - 1, R - 1);
            foreach (Point[] pts in Total)
            {
                // Each stored outline becomes a closed figure starting at its first point.
                var Figure = new PathFigure(pts[0], new PathSegment[] { new PolyLineSegment(pts, true) }, true);
                Rest = System.Windows.Media.Geometry.Combine(Rest, new PathGeometry(new[] { Figure }), GeometryCombineMode.Exclude, null);
            }
            return Rest.GetArea() > 0.01;
        }

        private void ShowResult()
        {
            // 판정결과 stays null until the first evaluation has run.
            if (Compare.판정결과 == null)
            {
                lblResult.Text = "평가되지 않음";
                return;
            }
            lblResult.Text = "";
            foreach (CompareCategory Cat in Enum.GetValues(typeof(CompareCategory)))
            {
                double Now = (double)GetValue("현설비" + Cat + "영향범위");
                double After = (double)GetValue("변경설비" + Cat + "영향범위");
                bool? Result = (bool?)GetValue(Cat + "판정결과");
                // One line per category, e.g. "독성최악 : 현재 120.0 m, 변경 150.0 m → 총괄영향범위 확대".
                lblResult.Text += string.Format("{0} : 현재 {1}, 변경 {2} → 총괄영향범위 {3}\n", Cat,
                    Now == -1 ? "-" : Now.ToString("F1") + " m", After == -1 ? "평가되지 않음" : After.ToString("F1") + " m",
                    Result == true ? "확대" : "미확대");
            }
        }

        /// <summary>
        /// The change-submission report (총괄영향범위결과표 and the scenario forms) of this compare.
        /// It reads the compare's facilities from the database, so what 확인 keeps is saved first.
        /// </summary>
        private void cmdReport_Click(object sender, RoutedEventArgs e)
        {
            // KeepEdits attaches the detached copies first, so SaveChanges stores them before the
            // report reads the database.
            KeepEdits();
            App.DB.SaveChanges();
            ChangeReport.CreateChangeReport(Compare);
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            KeepEdits();
            DialogResult = true;
        }

        private void KeepEdits()
        {
            Compare.변경형태 = cbChangeType.SelectedIndex;
            foreach (EvaluationFacility F in _lstCurrent.Concat(_lstChange))
                if (F.EntityState == EntityState.Detached) App.DB.EvaluationFacilities.AddObject(F);
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Leaving without OK drops the edits: RejectChanges reloads what was stored, and the copies
        /// imported here, only added, are removed.
        /// </summary>
        private void SingleCompareDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // After OK the edits stay pending in App.DB, for the caller to save.
            if (DialogResult == true) return;
            // Copies imported in this session are in the Added state and are deleted, with their
            // models and scenarios, before RejectChanges runs.
            foreach (EvaluationFacility F in _lstCurrent.Concat(_lstChange).Where(t => t.EntityState == EntityState.Added).ToList())
                DeleteFacility(F);
            App.DB.RejectChanges();
        }
    }
}
