/*
 * Forwards five lookups to BelviRel.Util without change, so callers in BelviRel.Etc reach them
 * under the same names, and builds a standalone copy of an evaluation facility. CopyFacility lets
 * BelviRel.Util.UpdateFacility move the facility's settings into a new object and copies the
 * device name. It then rebuilds each model field by field and gives it a pair of default scenarios
 * whose receptor and mitigation data are JSON of freshly constructed objects.
 */
using System.Windows;
using ConsequenceModule;
using DB;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelviRel.Etc
{
    /// <summary>
    /// Files in namespace BelviRel.Etc find this class under the name Util before BelviRel.Util;
    /// it hands those calls on to BelviRel.Util and holds the copy of an evaluation facility.
    /// </summary>
    public static class Util
    {
        public static CAMaterial GetCAMaterial(DB.Material Material)
        {
            // Each wrapper returns exactly what the BelviRel.Util method of the same name returns
            // for the same arguments.
            return BelviRel.Util.GetCAMaterial(Material);
        }

        public static PHASE GetPhaseFromString(string 저장상태, double VP, double Pabs)
        {
            return BelviRel.Util.GetPhaseFromString(저장상태, VP, Pabs);
        }

        public static CEnvironment GetEnvironment(Project Project)
        {
            return BelviRel.Util.GetEnvironment(Project);
        }

        public static Point[] GetPointsFromString(string Text)
        {
            return BelviRel.Util.GetPointsFromString(Text);
        }

        public static Point[] GetPointsFromJArray(JArray Ring)
        {
            return BelviRel.Util.GetPointsFromJArray(Ring);
        }

        /// <summary>
        /// A new, unattached facility with the settings, name and place of src and fresh models of
        /// the same settings, each with empty 최악 and 대안 scenarios.
        /// </summary>
        public static EvaluationFacility CopyFacility(EvaluationFacility src)
        {
            EvaluationFacility dst = new EvaluationFacility();
            // UpdateFacility writes from src into dst; 기기명 is assigned afterwards on its own, so
            // the copy keeps the source's device name.
            BelviRel.Util.UpdateFacility(src, dst, true);
            dst.기기명 = src.기기명;

            foreach (FacilityModel Model in src.FacilityModels)
            {
                // Only these model settings carry over; the source model's frequencies and
                // scenarios are not copied.
                FacilityModel lstFacilityModel = new FacilityModel()
                {
                    모델형태 = Model.모델형태,
                    누출형태인덱스 = Model.누출형태인덱스,
                    누출공형태인덱스 = Model.누출공형태인덱스,
                    누출높이 = Model.누출높이,
                    누출높이인덱스 = Model.누출높이인덱스,
                    누출지속시간 = Model.누출지속시간,
                    누출지속시간인덱스 = Model.누출지속시간인덱스,
                    누출공크기 = Model.누출공크기,
                    누출공크기인덱스 = Model.누출공크기인덱스,
                    누출공상수 = Model.누출공상수,
                    배관재질 = Model.배관재질,
                    배관직경 = Model.배관직경,
                    배관직경인덱스 = Model.배관직경인덱스,
                    배관길이 = Model.배관길이,
                    배관길이인덱스 = Model.배관길이인덱스,
                    누출률직접입력 = Model.누출률직접입력,
                    화염팽창형태 = Model.화염팽창형태,
                    반응성 = Model.반응성,
                    장애물밀도 = Model.장애물밀도,
                    대안여부 = Model.대안여부,
                    제트방향 = Model.제트방향,
                    폭발효율 = Model.폭발효율,
                    사용여부 = Model.사용여부
                };

                foreach (string Category in new string[]{"최악", "대안"})
                {
                    // Each scenario is linked to the new model only through its FacilityModel
                    // property, starts with 사용여부 false and 조업자수 0, and takes its category as 구분.
                    Scenario tmp = new Scenario() { FacilityModel = lstFacilityModel, 사용여부 = false, 구분 = Category, 조업자수 = 0 };
                    // Empty receptor and mitigation objects are stored as JSON text, the same form
                    // ScenarioManagePage reads back with JsonConvert.DeserializeObject.
                    tmp.공공수용체 = JsonConvert.SerializeObject(new PublicReceptor());
                    tmp.환경수용체 = JsonConvert.SerializeObject(new EnvReceptor());
                    tmp.수동완화 = JsonConvert.SerializeObject(new PassiveReliever()) ;
                    tmp.능동완화 = JsonConvert.SerializeObject(new ActiveReliever()) ;
                }

                // The model joins dst only after its scenarios have been pointed at it.
                dst.FacilityModels.Add(lstFacilityModel);
            }
            return dst;
        }
    }
}
