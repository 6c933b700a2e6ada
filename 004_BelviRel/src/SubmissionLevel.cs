/*
 * Run builds one MaterialValue per material found in a project's facilities, summing each
 * facility's 저장질량 into up to five nullable category totals according to its flags. MaterialValue
 * then grades each total against the material's own thresholds as "-", "면제", "2군" or "1군", and 수준
 * reports the highest grade. Run reads App.DB, so the database context must be set before it is
 * called, and SubmissionMaterials is only filled once Run has finished.
 */
using DB;
using System.Collections.Generic;
using System.Linq;
namespace BelviRel
{
    public class SubmissionLevel
    {
        public List<MaterialValue> SubmissionMaterials { get; set; }
        public List<FacilityList> LevelFacilities { get; set; }
        public void Run(long ProjectID)
        {
            // Keeps only facilities of the given project whose 설비형태 is one of three listed values
            // and whose material has OCA set, ordered by node 아이디.
            LevelFacilities = App.DB.FacilityLists.Where(t => t.Node.프로젝트아이디 == ProjectID && (t.설비형태 == "보관시설" || t.설비형태 == "저장시설" || t.설비형태 == "제조시설") && t.MaterialList.Material.OCA == true).OrderBy(t => t.Node.아이디).ToList();

            List<DB.Material> lstMaterial = LevelFacilities.Select(t => t.MaterialList.Material).Distinct().ToList();
            SubmissionMaterials = new List<MaterialValue>();
            foreach (Material M in lstMaterial)
            {
                var Facility = LevelFacilities.Where(t => t.MaterialList.Material == M).ToList();
                // Totals start as null rather than zero, so a category with no contributing
                // facility reports "-" instead of a grade; 기타보유량 keeps its default null.
                MaterialValue materialValue = new MaterialValue { Material = M, 급성보유량 = null, 만성보유량 = null, 생태보유량 = null, 사대비보유량 = null };
                foreach (FacilityList F in Facility)
                {
                    // A facility missing 저장질량 or 함량 adds nothing; 함량 only decides inclusion and is
                    // never summed.
                    if (F.저장질량 == null || F.함량 == null) continue;
                    // The five flags are checked independently, so one facility can add to several
                    // totals; 저장질량 100 with 급성여부 and 생태여부 set adds 100 to both.
                    if (F.급성여부)
                    {
                        if (materialValue.급성보유량 == null) materialValue.급성보유량 = 0;
                        materialValue.급성보유량 += (double)F.저장질량;
                    }
                    if (F.만성여부)
                    {
                        if (materialValue.만성보유량 == null) materialValue.만성보유량 = 0;
                        materialValue.만성보유량 += (double)F.저장질량;
                    }
                    if (F.생태여부)
                    {
                        if (materialValue.생태보유량 == null) materialValue.생태보유량 = 0;
                        materialValue.생태보유량 += (double)F.저장질량;
                    }
                    if (F.사대비여부)
                    {
                        if (materialValue.사대비보유량 == null) materialValue.사대비보유량 = 0;
                        materialValue.사대비보유량 += (double)F.저장질량;
                    }
                    if (F.기타여부)
                    {
                        if (materialValue.기타보유량 == null) materialValue.기타보유량 = 0;
                        materialValue.기타보유량 += (double)F.저장질량;
                    }
                }
                // The material is added even when every total stays null, in which case its 수준 is
                // "면제".
                SubmissionMaterials.Add(materialValue);
            }
        }

        private DB.FacilityList GetFacilityFromSubmissionMaterial(BelviRel.POCO.SubmissionMaterial SM, long ProjectID)
        {
            return null;
        }


    }
    public class MaterialValue
    {

        public DB.Material Material { get; set; }
        public double? 급성보유량 { get; set; }
        /// <summary>
        /// A total below 급성LT gives "면제", below 급성UT gives "2군", otherwise "1군"; with LT 10 and UT
        /// 100, a total of 50 gives "2군".
        /// </summary>
        public string 급성수준
        {
            get
            {
                if (급성보유량 == null) return "-";
                else if (급성보유량 < Material.급성LT) return "면제";
                else if (급성보유량 < Material.급성UT) return "2군";
                return "1군";
            }
        }
        public double? 만성보유량 { get; set; }
        public string 만성수준
        {
            get
            {
                if (만성보유량 == null) return "-";
                else if (Material.만성LT == null || Material.만성UT == null) return "면제";
                else if (만성보유량 < Material.만성LT) return "면제";
                else if (만성보유량 < Material.만성UT) return "2군";
                return "1군";
            }
        }
        public double? 생태보유량 { get; set; }
        public string 생태수준
        {
            get
            {
                if (생태보유량 == null) return "-";
                else if (생태보유량 < Material.생태LT) return "면제";
                else if (생태보유량 < Material.생태UT) return "2군";
                return "1군";
            }
        }
        public double? 사대비보유량 { get; set; }
        public string 사대비수준
        {
            get
            {
                if (사대비보유량 == null) return "-";
                else if (사대비보유량 < Material.사대비LT) return "면제";
                else if (사대비보유량 < Material.사대비UT) return "2군";
                return "1군";
            }
        }
        public double? 기타보유량 { get; set; }
        public string 기타수준
        {
            get
            {
                if (기타보유량 == null) return "-";
                else if (기타보유량 < Material.기타LT) return "면제";
                else if (Material.기타UT == null) return "2군";
                else if (기타보유량 < Material.기타UT) return "2군";
                return "1군";
            }
        }
        public string 수준
        {
            get
            {
                // "-" matches neither grade, so a material whose categories are all "-" or "면제"
                // comes out as "면제".
                string[] s = { 급성수준, 만성수준, 생태수준, 기타수준, 사대비수준 };
                if (s.Any(t => t == "1군")) return "1군";
                else if (s.Any(t => t == "2군")) return "2군";
                return "면제";
            }
        }
    }
}
