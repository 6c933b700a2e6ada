using System;
using System.Collections.Generic;
using System.Linq;
using BelviRel.Dialogs;
using DB;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The reference rows that the build puts into OCAToolV5.dat from 001_DB/OCAToolV5.data.sql,
    /// found by the queries of the jobs that read them.
    /// </summary>
    [Collection("OCAToolV5.dat")]
    public class ReferenceRowsTests
    {
        public ReferenceRowsTests()
        {
            MonoHost.Init();
        }

        [Fact]
        public void EachJobFindsItsReferenceRows()
        {
            using (var db = new OCAToolEntities())
            {
                // MaterialSelectDlg's two lists (empty name, number and CAS boxes, every category)
                var Materials = db.Materials.OrderByDescending(t => t.OCA).ToList();
                Assert.Equal(new[] { "67-56-1", "7664-41-7", "7782-50-5", "74-98-6" }, Materials.Where(t => t.OCA == true && t.MaterialType != 3).OrderBy(t => t.KNAME).Select(t => t.CASNo));
                Assert.All(Materials.Where(t => t.Eval == true && (t.OCA == true || t.MaterialType == 3)), t => Assert.NotNull(t.DIPPR));

                // the VCE paths: one row for every choice of AltScenarioDlg's three lists
                foreach (string FlameType in new[] { "1-D", "2-D", "2.5-D", "3-D" })
                    foreach (string Density in new[] { "High", "Medium", "Low" })
                        foreach (string Reactivity in new[] { "High", "Medium", "Low" })
                            Assert.InRange(db.ChargeStrengths.Single(t => t.화염팽창형태 == FlameType && t.반응성 == Reactivity && t.밀도 == Density).값, 1, 10);

                // FrequencyPage and SelectFailureDBDlg with empty search boxes: each group's failures, the safety devices
                string Text = "", Category = "전체";
                foreach (FailureGroup Group in db.FailureGroups.ToList())
                    Assert.NotEmpty(from t in db.Failures where t.그룹아이디 == Group.아이디 && (Text == "" || t.설명.Contains(Text)) select t);
                Assert.Equal(21, (from t in db.SafetyValues where (Text == "" || t.장치.Contains(Text) || t.내용.Contains(Text)) && (Category == "전체" || t.구분 == Category) orderby t.구분 descending, t.순서 select t).Count());

                // the decision wizard: walked from its first question through every answer
                var Questions = db.ReportQuestions.Include("ReportAnswers").Include("ReportAnswers11").Where(t => t.GroupName == "장외위험").ToList();
                var Types = new List<string>();
                var Open = new Queue<ReportQuestion>(new[] { Questions.Where(t => t.Order == 1).SingleOrDefault() });
                while (Open.Count > 0)
                    foreach (ReportAnswer Answer in Open.Dequeue().ReportAnswers.OrderBy(t => t.Order))
                    {
                        if (Answer.NextQuestionID == null)
                        {
                            // ReportDecisionDlg: the change type that the final answer's message names
                            string Message = Answer.ReportCompleteMessage.CompleteMessage.Replace(" ", "");
                            Types.Add(Enum.GetNames(typeof(ChangeType)).FirstOrDefault(t => Message.Contains(t)));
                        }
                        else
                            Open.Enqueue(Questions.Where(t => t.QuestionID == Answer.NextQuestionID).SingleOrDefault());
                    }
                Assert.Equal(Enum.GetNames(typeof(ChangeType)).Concat(new string[] { null }).OrderBy(t => t), Types.Distinct().OrderBy(t => t));
                Assert.Subset(new HashSet<string>(Questions.Select(t => t.QuestionFunc)), new HashSet<string> { "NCIS 유해화학물질검색", "시행령 제33조의6 별표 10", "확인_6", "NCIS 사고대비물질검색", "시행규칙 별표10 링크" });

                // CompanySettingDlg's accident-preparedness substances
                Assert.Equal(Materials.Where(t => t.OCA == true).Select(t => t.CASNo).OrderBy(t => t), db.AccidentMaterials.OrderBy(t => t.아이디).ToList().Select(t => t.CAS번호).OrderBy(t => t));
            }
        }

        /// <summary>
        /// SubmissionLevel's rule on the shipped chlorine row, with holdings in tons as the facility
        /// list keeps them: below 10 t 면제, below 25 t 2군, else 1군.
        /// </summary>
        [Fact]
        public void PlanLevelOfAChlorineHoldingInTons()
        {
            Material Chlorine;
            using (var db = new OCAToolEntities())
                Chlorine = db.Materials.Single(t => t.CASNo == "7782-50-5" && t.OCA == true);
            Assert.Equal(new[] { "면제", "2군", "1군" }, new[] { 5.0, 15, 30 }.Select(t => new BelviRel.MaterialValue { Material = Chlorine, 사대비보유량 = t }.사대비수준));
        }

        /// <summary>
        /// The liquid heat capacity of the shipped rows through Util.GetCAMaterial, against the
        /// saturated liquid's measured values (J/kg K): ammonia 4440 at its boiling point, propane
        /// 2740 at 25 ℃; methanol's flash point reaches the risk calculator in K.
        /// </summary>
        [Fact]
        public void ShippedRowsGiveTheLiquidPropertiesOfTheirSubstance()
        {
            using (var db = new OCAToolEntities())
            {
                Func<string, double, ConsequenceModule.CAMaterial> At = (CAS, T) =>
                {
                    var M = BelviRel.Util.GetCAMaterial(db.Materials.Include("DIPPR").Single(t => t.CASNo == CAS && t.OCA == true));
                    M.T = T;
                    return M;
                };
                Assert.InRange(At("7664-41-7", 239.82).CpL, 4350, 4530);
                Assert.InRange(At("74-98-6", 298.15).CpL, 2690, 2790);
                Assert.Equal(11, At("67-56-1", 298.15).FP - 273.15, 6);
            }
        }
    }
}
