/*
 * On navigation, works out the submission level for the current project and shows the result.
 * SubmissionLevel.Run fills the facility and material lists shown in the two grids. The highest
 * group found among the materials sets the result text and App.Project.작성수준.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// SubmissonDecisionPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SubmissonDecisionPage : BaseMenuPage
    {
        public SubmissonDecisionPage()
        {
            InitializeComponent();
        }

        public override void OnNavigate()
        {
            Int64 ProjectID = App.Project.아이디;
            SubmissionLevel Level = new SubmissionLevel();
            Level.Run(ProjectID);

            // Both grids are sorted by KNAME, then ENAME.
            this.gvFacility.ItemsSource = Level.LevelFacilities.OrderBy(t => t.MaterialList.Material.KNAME).ThenBy(t => t.MaterialList.Material.ENAME);
            var mv = Level.SubmissionMaterials.OrderBy(t => t.Material.KNAME).ThenBy(t => t.Material.ENAME);
            this.gvMaterial.ItemsSource = mv;

            string type = "";
            // The 1군 check runs first, so a mix of 1군 and 2군 materials gives 1군; an empty list or
            // one with neither gives 면제.
            if (mv.Any(t => t.수준 == "1군"))
                type = "1군";
            else if (mv.Any(t => t.수준 == "2군"))
                type = "2군";
            else
                type = "면제";

            if (type == "1군") {
                this.lblResult.Text = "1군 화학사고예방관리계획서 작성 사업장";
                this.lblSummary.Text = "※ 취급하는 물질 중 작성수준 1군 물질이 포함되어 있으므로 본 사업장의 화학사고예방관리계획서의 작성 수준은 1군입니다.";
                App.Project.작성수준 = "1군";
            }
            else if (type == "2군") {
                this.lblResult.Text = "2군 화학사고예방관리계획서 작성 사업장";
                this.lblSummary.Text = "※ 취급하는 물질 중 작성수준 2군 물질이 포함되어 있으므로 본 사업장의 화학사고예방관리계획서의 작성 수준은 2군입니다.";
                App.Project.작성수준 = "2군";
            }
            else {
                this.lblResult.Text = "화학사고예방관리계획서 작성 제외대상";
                this.lblSummary.Text = "※ 취급하는 물질 중 1군과 2군에 속한 물질이 존재하지 않으므로 본 사업장은 화학사고예방관리계획서 작성 제외대상입니다.";
                App.Project.작성수준 = "제외대상";
            }
        }

        private void gvMain_LoadingRow(object sender, DataGridRowEventArgs e)
        {

        }
    }
}
