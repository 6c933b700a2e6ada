/*
 * Edits the resident-notice record of the selected node and exports a combined impact area to
 * Excel. OnNavigate makes sure the node has an Inhabitant, prefilled from company data, before
 * binding it. The combined area is the union of the site boundary polygon and circles drawn around
 * evaluation facilities. Its vertices are written twice: as raw coordinates and converted through
 * GeoTrans.VWorld2LonLat.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using DB;

using System.Drawing;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;

using Microsoft.Win32;
using Aspose.Pdf;

using System.Data.Objects.DataClasses;
using System.Security.Policy;
using Aspose.Cells;


namespace BelviRel.Pages.MenuPages {
    /// <summary>
    /// InhabitantPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class InhabitantPage : BaseMenuPage {
        public InhabitantPage() : base() {
            InitializeComponent();
        }

        public override void OnNavigate() {
            if(SelectedNode.Inhabitant == null) {
                // Text fields start as empty strings and company name, address and phone come from
                // App.Company. Saving straight away gives the binding a persisted entity.
                Inhabitant NewInhabitant = new Inhabitant() { 사업장명 = App.Company.사업장명, 주소 = App.Company.주소, 대표전화 = App.Company.대표전화, 종류 = string.Empty, 유해성 = string.Empty, 사고위험성 = string.Empty, 영향범위 = string.Empty, 방제장비 = string.Empty, 경보전달방법 = string.Empty, 행동요령 = string.Empty, 비상연락 = string.Empty };
                SelectedNode.Inhabitant = NewInhabitant;
                App.DB.SaveChanges();
            }
            DataContext = SelectedNode.Inhabitant;
        }

        public override void Save() {
            // The step is marked complete on every save, with no check of the contents.
            SelectedNode.완료여부 = true;
            base.Save();
        }

        public override void OnInitPage() {
        }

        public override bool OnLeave() {
            return base.OnLeave();
        }

        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
        }

        private void cmdTotalContour_Click(object sender, RoutedEventArgs e) {
            // A null result means GetTotalContour got no union polygon back from the helper.
            System.Windows.Point[] fise = GetTotalContour();
            if (fise == null)
                MessageBox.Show("총괄영향범위를 산정할 수 있는 데이터가 없습니다.\n사업장 영역 설정, 시나리오 분석등을 먼저 수행하십시요");
            else {
                SaveFileDialog dialog = new SaveFileDialog() { Filter = "Excel Files(*.xlsx)|*.xlsx" };
                if(dialog.ShowDialog() == true) {
                    Workbook book = new Workbook();

                    // Adds the second sheet, for converted coordinates, next to the workbook's
                    // first sheet.
                    book.Worksheets.Add();
                    Worksheet wor_vworld = book.Worksheets[0]; // 원본 좌표
                    Worksheet wor_latlon = book.Worksheets[1]; // 보낼 좌표

                    wor_vworld.Name = "브이월드"; // 아래에 좌표 입력
                    wor_latlon.Name = "경위도";

                    wor_vworld.Cells[0, 0].PutValue("X");
                    wor_vworld.Cells[0, 1].PutValue("Y");

                    wor_latlon.Cells[0, 0].PutValue("X");
                    wor_latlon.Cells[0, 1].PutValue("Y");


                    // 여기서 원본 좌표, 경위도 데이터 그릇에 쌓아
                    int row = 1;
                    // Data starts at row 1 below the X/Y headers. Both sheets share the same row
                    // index, so row n in each sheet is the same vertex.
                    foreach(System.Windows.Point p in fise) {
                        // 원본 넣기
                        wor_vworld.Cells[row, 0].PutValue(p.X);
                        wor_vworld.Cells[row, 1].PutValue(p.Y);

                        // 경위도 이동 후 더 넣기
                        System.Windows.Point p2 = DravaLor.GeoTrans.VWorld2LonLat(p);
                        wor_latlon.Cells[row, 0].PutValue(p2.X);
                        wor_latlon.Cells[row, 1].PutValue(p2.Y);
                        row++;
                    }

                    book.Save(dialog.FileName);
                    MessageBox.Show("주민고지 총괄영향범위 데이터가 저장되었습니다.");
                }
            }
        }

        /// <summary>
        /// Feeds the site polygon and every qualifying facility circle into MergePathHelper, merges
        /// them with a union, and returns the first resulting polygon.
        /// </summary>
        private System.Windows.Point[] GetTotalContour() {
            QuaveTec.MergePathHelper helper = new QuaveTec.MergePathHelper();

            // 사업장 영역 추가
            System.Collections.Generic.List<System.Windows.Point> pnts = null;
            if(App.Project.영역 != null)
                pnts = Util.GetPointsFromString(App.Project.영역).ToList();

            if(pnts != null)
                helper.AddPoints(pnts);

            // 영향범위 설정 옵션이 '대안조건반경'인것 추가..
            System.Collections.Generic.List<EvaluationFacility> evalFacs = (from t in App.DB.EvaluationFacilities where t.Node.Parent.Parent.아이디 == App.Project.아이디 select t).ToList();

            foreach(EvaluationFacility evalFac in evalFacs) {
                // Only models in use with a set radius count. A radius of -1 is skipped the same
                // way as null.
                foreach(FacilityModel fac in evalFac.FacilityModels.Where(t => t.사용여부 && t.대안조건반경 != null && t.대안조건반경 != -1)) {
                    System.Windows.Point center = new System.Windows.Point(evalFac.X.Value, evalFac.Y.Value);
                    helper.AddCircle(center, fac.대안조건반경.Value);
                }
            }

            List<System.Windows.Point[]> lstfise = helper.GetPoints(System.Windows.Media.GeometryCombineMode.Union);

            // When the union yields several separate polygons, only the first is returned.
            return (lstfise.Count > 0) ? lstfise[0] : null;
        }
    }
}
