/*
 * Runs consequence evaluations for an EvaluationFacility and writes the resulting damage radii,
 * off-site distances and scenario flags back onto its FacilityModel entries. Every entry point
 * first calls SetFacilityGeometry, which finds the nearest point of the project area polygon and
 * stores that point, its distance (교차거리) and its direction angle on the facility. Later steps
 * subtract 교차거리 from model radii and use the angle to place radius endpoints. EvaluationWorst
 * builds a CScenarioManager under a fixed environment with a forced rupture rate of the stored
 * mass over 600 to fill the worst-case radius, while EvaluateAltenative builds one from the
 * model's hole, pipe or directly entered release data for the alternative radius. Facilities
 * flagged 외부평가여부 skip both and take preset radii through SetExternalEvalFacility and
 * EvaluateExternalAlternative. EvaluationWorst clears alternative results, so Evaluation has to
 * run after it for those results to survive.
 */
using ConsequenceModule;
using DB;
using DravaLor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GeoTrans = DravaLor.GeoTrans;

namespace BelviRel.Etc
{
    /// <summary>
    /// Holds only static helpers and no state of its own; every result is written into the
    /// EvaluationFacility and FacilityModel objects passed in, and App.Project, App.DB,
    /// App.ThermalLevel and App.OverpressureLevel are read as shared inputs.
    /// </summary>
    public class EvalutionHelper
    {
        #region Evaluation

        /// <summary>
        /// 평가 실행
        /// </summary>
        /// <param name="Facility"></param>
        /// <returns></returns>
        public static bool Evaluation(EvaluationFacility Facility, CEnvironment Env)
        {
            // Geometry is refreshed before any model runs, so 교차거리 and 교차점각도 match the current
            // facility position and project area; EvaluateAltenative refreshes it again for each
            // model.
            SetFacilityGeometry(Facility);
            // Internal facilities compute each used model through the consequence models; external
            // ones only copy preset radii.
            if (Facility.외부평가여부 == false)
            {
                foreach (FacilityModel Model in Facility.FacilityModels.Where(t => t.사용여부))
                {
                    // IgnoreMessage is true here, so no warning boxes appear during the batch run.
                    // The first model that fails stops the loop, and later models keep their
                    // previous results; EvaluateAltenative turns any exception into false.
                    if (EvaluateAltenative(Model, Facility, Env, true) == false)
                        return false;
                }
                return true;
            }
            else
            {
                foreach (FacilityModel Model in Facility.FacilityModels.Where(t => t.사용여부))
                    EvaluateExternalAlternative(Model, Facility);
                // The external path has no failure result and reports success whenever it
                // finishes; an exception inside it propagates to the caller.
                return true;
            }
        }

        /// <summary>
        /// 평가 - 모델 검토
        /// </summary>
        /// <param name="Facility"></param>
        public static void EvaluationWorst(EvaluationFacility Facility)
        {
            // NormalEnv, the project's own environment, supplies only the AreaType and, for Water
            // materials, the ambient temperature; everything else comes from the fixed worst-case
            // environment on the next line.
            CEnvironment NormalEnv = Util.GetEnvironment(App.Project);
            CEnvironment Env = new CEnvironment(298.15, 101325, 1.5, 0, 50, STABILITY.F, NormalEnv.AreaType); // 피해 검토시는 항상 Temp = 298.15, P = 101325, Wind = 1.5, AbsH = 0, Humid = 50%, Stability: F 타입으로 설정한다
            // The manager is labelled with the same "최악" key that later selects each model's worst
            // scenario.
            CScenarioManager Mgr = new CScenarioManager("최악", Env);

            // Geometry must be current before the loop below reads 교차거리 and 교차점각도.
            SetFacilityGeometry(Facility);

            CAMaterial Material;
            double T;
            double P, Mass;
            PHASE Phase;
            double VesselR, VesselLength;
            VESSEL_TYPE VType;
            CVessel Vessel;

            CFireExplosion FireModel;
            CGPlume GPlume;
            CSLAB SLAB;

            // 내부 평가 시에만 실행
            if (Facility.외부평가여부 == false)
            {
                // 누출률 검토 //
                //////////////////

                Material = Util.GetCAMaterial(Facility.Material);

                // Each CUnitCnv call converts the stored value from the unit chosen by its index
                // field to unit index 0, so every quantity handed to CVessel shares one unit
                // system.
                T = CUnitCnv.Temp(Facility.저장온도, (int)Facility.저장온도인덱스, 0);

                P = CUnitCnv.Pressure(Facility.저장압력, (int)Facility.저장압력인덱스, 0);
                Mass = CUnitCnv.Mass(Facility.저장용량, (int)Facility.저장용량인덱스, 0);

                Material.T = T;
                // Fraction is overwritten only when a solution concentration is entered; otherwise
                // the material keeps the value GetCAMaterial gave it.
                if (Facility.수용액농도 != null) Material.Fraction = (double)Facility.수용액농도;

                // Water and Fog materials are treated as liquid whatever 저장상태 says; only Water
                // also takes its temperature from the project environment.
                if (Material.MaterialType == MaterialType.Water || Material.MaterialType == MaterialType.Fog)
                {
                    Phase = PHASE.Liquid;
                    if (Material.MaterialType == MaterialType.Water) Material.T = NormalEnv.Ta;
                }
                else
                    Phase = Util.GetPhaseFromString(Facility.저장상태, Material.VP, P + 101325);

                VesselR = CUnitCnv.Length(Facility.용기직경, (int)Facility.용기직경인덱스, 0);
                VesselLength = 0.0;
                // Only vessel types other than index 0 read a length; type 0 keeps length 0.
                if (Facility.용기형태인덱스 != 0)
                    VesselLength = CUnitCnv.Length(Facility.용기길이, (int)Facility.용기길이인덱스, 0);
                VType = (VESSEL_TYPE)Facility.용기형태인덱스;

                Vessel = new CVessel(Material, T, P, Mass, Phase, VType, VesselR, VesselLength);
                Mgr.Vessel = Vessel;
                // The worst case uses a release height of 0 and a diameter of 0.1, together with
                // the forced rupture rate set below.
                Mgr.H = 0;
                Mgr.D = 0.1;
                Mgr.BottomH = CUnitCnv.Length((double)Facility.지면거리, (int)Facility.지면거리인덱스, 0);

                double Area = 0.0;
                if (Facility.다이크여부)
                    Area = CUnitCnv.Area((double)Facility.다이크직경, (int)Facility.다이크직경인덱스, 0);
                // The dike area becomes the diameter of a circle of equal area, D = sqrt(4A/π);
                // for example, an area of 78.54 gives D = 10. Without a dike Area stays 0, so
                // DikeD is 0.
                Vessel.DikeD = Math.Sqrt(Area * 4 / Math.PI);

                // A missing seal grade is written back to the facility as 0, so .Value below
                // cannot throw and the default is persisted on the facility.
                if (!Facility.밀폐등급.HasValue)
                {
                    Facility.밀폐등급 = 0;
                }

                Mgr.ReleaseType = ConsequenceModule.ReleaseType.Rupture;
                // The worst-case rate is the whole stored mass divided by 600: a converted mass of
                // 6000 gives 6000 / 10 / 60 = 10.
                Mgr.ForceReleaseRate = Mass / 10 / 60;
                Mgr.Interior = Facility.실내여부;
                Mgr.SealGrade = (SealGrade)Facility.밀폐등급.Value;
                Mgr.Etha = 0.03;

                // Only Lagoon vessels get the percentage reduction here; a 누출률감소율 of 25 gives
                // Ratio 0.25.
                if (VType == VESSEL_TYPE.Lagoon)
                    Mgr.Ratio = ((double)Facility.누출률감소율) / 100;
                else
                    Mgr.Ratio = 0;

                // Stored on the facility so that EvaluateAltenative can warn when an alternative
                // rate exceeds this one.
                Facility.최악누출률 = Mgr.ForceReleaseRate;
            }
            else
            {
                // External facilities skip the vessel model; SetExternalEvalFacility only fills
                // each model's 대안조건반경 from the preset distances.
                SetExternalEvalFacility(Facility);
            }


            double Dist;
            foreach (FacilityModel Model in Facility.FacilityModels.Where(t => t.사용여부))
            {
                // phase is passed by ref to GetEffect and ends up holding the release phase from
                // the last call, which becomes 최악누출상태.
                PHASE phase = default(PHASE);
                if (Facility.외부평가여부 == false)
                {
                    /// 최악 조건 거리 결정 /////
                    /////////////////////////

                    ModelType eModelType = (ModelType)Model.모델형태;
                    // Each model type asks the same manager for its effect and turns it into a
                    // distance at the project's thermal or overpressure threshold. The Pool fire
                    // case also writes 최악조건반경 early, and the assignment after the switch
                    // overwrites it.
                    switch (eModelType)
                    {
                        case ModelType.BLEVE:   // BLEVE
                            FireModel = Mgr.GetEffect(EFFECT_TYPE.Bleve, ref phase) as CFireExplosion;
                            Dist = FireModel.GetDistance(App.ThermalLevel);
                            break;
                        case ModelType.Poolfire:    // Pool fire
                            FireModel = Mgr.GetEffect(EFFECT_TYPE.Poolfire, ref phase) as CFireExplosion;
                            Dist = FireModel.GetDistance(App.ThermalLevel);
                            Model.최악조건반경 = Dist;
                            break;
                        case ModelType.Jetfire: // Jet fire
                            FireModel = Mgr.GetEffect(EFFECT_TYPE.Jetfire, ref phase) as CFireExplosion;
                            CJetFire JetFire = FireModel as CJetFire;
                            // The worst-case jet fire is always horizontal, whereas the
                            // alternative follows 제트방향.
                            JetFire.IsVertical = false;
                            Dist = FireModel.GetDistance(App.ThermalLevel);
                            break;
                        case ModelType.Toxic:   // Toxic
                            // 독성농도 is the concentration threshold for the toxic distance and must
                            // have a value for the cast.
                            double UER = (double)Facility.독성농도;

                            CEffect Effect = Mgr.GetEffect(EFFECT_TYPE.Toxic, ref phase);
                            // Either a CGPlume or a CSLAB may come back. For the plume, if
                            // GetConc(10000, 0, 1) is still above UER, the distance is fixed at
                            // 10000 instead of being searched; for SLAB, a computed distance
                            // beyond 10000 is clipped to 10000.
                            if (Effect is CGPlume)
                            {
                                GPlume = Effect as CGPlume;
                                double Conc = GPlume.GetConc(10000, 0, 1);
                                if (Conc > UER) Dist = 10000;
                                else Dist = GPlume.GetDistance(1, UER);
                            }
                            else
                            {
                                SLAB = Effect as CSLAB;
                                Dist = SLAB.GetDistance(UER);
                                if (Dist > 10000) Dist = 10000;
                            }

                            // 반응성 물질 검토
                            if (Facility.Material.IsWaterReactivity)
                            {
                                // For water-reactive materials the manager is run again with a
                                // reaction product as the released substance, and the larger of
                                // the distances is kept.
                                WaterReactivityMaterial wrm = Facility.Material.WaterReactivityMaterial;
                                // Both lookups use First, so a missing OCA entry for either CAS
                                // number throws; the source material Mat is used only for its
                                // molecular weight.
                                CAMaterial Mat = Util.GetCAMaterial(App.DB.Materials.First(t => t.CASNo == wrm.CASNo && t.OCA == true));
                                DB.Material R_Mat = App.DB.Materials.First(t => t.CASNo == wrm.RCASNo && t.OCA == true);
                                Mgr.WaterReactivityMaterial = Util.GetCAMaterial(R_Mat);
                                Mgr.WaterReactivityMaterial.T = Env.Ta;
                                // The product multiplier is moved to a mass basis by the
                                // molecular-weight ratio: a multiplier of 1 with a product MW of
                                // 36 and a source MW of 72 gives 0.5.
                                Mgr.WaterReactivityMultiplier = Facility.Material.WaterReactivityMaterial.Multiplier * Mgr.WaterReactivityMaterial.MW / Mat.MW;

                                // =============================================
                                // 반응성 물질의 거리, 크기 비교해서 큰 놈 크기 반영
                                Effect = Mgr.GetEffect(EFFECT_TYPE.Toxic, ref phase);
                                // The product is judged against its own ERPG2 value, and UER keeps
                                // that value for the rest of this case.
                                UER = (double)R_Mat.ERPG2;
                                double ReactDist;
                                if (Effect is CGPlume)
                                {
                                    GPlume = Effect as CGPlume;
                                    double Conc = GPlume.GetConc(10000, 0, 1);
                                    if (Conc > UER) ReactDist = 10000;
                                    else ReactDist = GPlume.GetDistance(1, UER);
                                }
                                else
                                {
                                    SLAB = Effect as CSLAB;
                                    ReactDist = SLAB.GetDistance(UER);
                                    if (ReactDist > 10000) ReactDist = 10000;
                                }
                                // Only a larger product distance replaces Dist; a product that
                                // travels less leaves the parent result unchanged.
                                if (ReactDist > Dist) Dist = ReactDist;

                                // A second product is checked the same way with Multiplier2; its
                                // lookup matches CASNo alone, without the OCA filter.
                                if (wrm.RCASNo2 != null)
                                {
                                    R_Mat = App.DB.Materials.First(t => t.CASNo == wrm.RCASNo2);
                                    Mgr.WaterReactivityMaterial = Util.GetCAMaterial(R_Mat);
                                    Mgr.WaterReactivityMaterial.T = Env.Ta;
                                    Mgr.WaterReactivityMultiplier = Facility.Material.WaterReactivityMaterial.Multiplier2 * Mgr.WaterReactivityMaterial.MW / Mat.MW;
                                    UER = (double)R_Mat.ERPG2;
                                    Effect = Mgr.GetEffect(EFFECT_TYPE.Toxic, ref phase);
                                    if (Effect is CGPlume)
                                    {
                                        GPlume = Effect as CGPlume;
                                        double Conc = GPlume.GetConc(10000, 0, 1);
                                        if (Conc > UER) ReactDist = 10000;
                                        else ReactDist = GPlume.GetDistance(1, UER);
                                    }
                                    else
                                    {
                                        SLAB = Effect as CSLAB;
                                        ReactDist = SLAB.GetDistance(UER);
                                        if (ReactDist > 10000) ReactDist = 10000;
                                    }
                                    if (ReactDist > Dist) Dist = ReactDist;
                                }
                            }
                            // =============================================

                            if (phase == PHASE.Liquid)
                            {
                                // For a liquid release the distance is raised to at least the pool
                                // radius plus 5, and NaN is replaced by that value: a PoolRadius
                                // of 12 with Dist 8 or NaN gives 17.
                                if (double.IsNaN(Dist) || (Dist < Mgr.PoolRadius + 5))
                                    Dist = Mgr.PoolRadius + 5;
                            }

                            break;
                        case ModelType.VCE: // VCE
                            FireModel = Mgr.GetEffect(EFFECT_TYPE.VCE, ref phase) as CFireExplosion;
                            Dist = FireModel.GetDistance(App.OverpressureLevel);
                            break;
                        default:
                            // Any other 모델형태 value aborts the whole worst-case evaluation with an
                            // exception.
                            throw new System.Exception("EvaluationPage::cmdEvaluation_Click => Invalid Model Type!");
                    }

                    // 최악시 영향 상태
                    Model.최악누출상태 = GetReleasePhase(phase);

                    // 최악시 조건 거리
                    if (Dist == -1)
                        Model.최악조건반경 = 0;
                    else
                        Model.최악조건반경 = Dist;

                    // A distance of -1 from the effect was stored as 0 just above. The single "최악"
                    // scenario then takes that radius, and Single throws if a model has no such
                    // scenario or more than one.
                    Model.Scenarios.Single(t => t.구분 == "최악").피해반경 = (double)Model.최악조건반경;
                }

                // 검토 모델의 경우도 ..
                // 교차지점 반지름과 평가 영역에서의 최악조건 거리를 확인하여, 유효 사용 여부를 결정한다.
                // -> 조건반경이 교차거리보다 큰 경우에만, 순수 폭로 위험 시나리오를 활성화한다.
                // -> 조건반경이 교차거리보다 작은 경우에는 순수 폭로 위험 시나리오를 비활성화(0) 처리한다.

                Model.최악조건거리 = Model.최악조건반경 - Facility.교차거리;
                {
                    // For external facilities the switch was skipped, so 최악조건반경 is whatever the
                    // model already held. The endpoint lies 최악조건반경 along 교차점각도: the facility point
                    // is converted to TM, offset with cos and sin, and converted back. X, Y and
                    // 교차점각도 must all have values.
                    double x = Facility.X.Value, y = Facility.Y.Value;
                    var pb = GeoTrans.VWorld2TM(x, y);
                    double Dx = pb.X + (double)Model.최악조건반경 * Math.Cos(Facility.교차점각도.Value);
                    double Dy = pb.Y + (double)Model.최악조건반경 * Math.Sin(Facility.교차점각도.Value);

                    Point pt = GeoTrans.TM2VWorld(Dx, Dy);
                    Model.최악거리X = pt.X;
                    Model.최악거리Y = pt.Y;
                    // A model becomes a candidate only when its radius reaches past 교차거리: a radius
                    // of 300 with 교차거리 120 gives 180 and true, while a radius of 100 gives -20 and
                    // false.
                    Model.대안후보여부 = Model.최악조건거리 > 0;
                    if (Model.대안후보여부 == false) // 순수 폭로 위험이 발생하지 않음
                    {
                        Model.최악조건거리 = 0; // 값이 남아있는 것을 초기화
                        Model.대안누출률 = null;

                        // Disabling every scenario includes the 최악 one, so a model whose worst
                        // radius stays inside the area contributes no scenario at all.
                        foreach (Scenario Scen in Model.Scenarios) Scen.사용여부 = false;
                    }

                }

                // Earlier alternative results are discarded and the 대안 scenario is disabled, so
                // alternative results must be recomputed after every worst-case run. For external
                // facilities this also clears the 대안조건반경 set above; EvaluateExternalAlternative
                // sets it again.
                Model.대안조건반경 = Model.대안거리X = Model.대안거리Y = Model.대안거리 = Model.대안누출률 = null;
                Model.대안여부 = false;
                Model.Scenarios.Single(t => t.구분 == "대안").사용여부 = false;
            }

            // The facility is marked as evaluated even when none of its models is in use.
            Facility.평가여부 = true;

        }
        #endregion

        #region Helper Function

        /// <summary>
        /// 평가 Facility에 들어갈 Geometry를 설정한다.
        /// </summary>
        /// <param name="Facility"></param>
        public static void SetFacilityGeometry(EvaluationFacility Facility)
        {
            // Without coordinates nothing is computed, and the previous geometry fields keep their
            // values.
            if (Facility.X == null) return;

            // The nearest point on the project area polygon, parsed from App.Project.영역, becomes
            // the crossing point, and 교차거리 is the VWorld distance to it.
            LineDist LineInfo = Geometry.GetDistFromPolygon(Util.GetPointsFromString(App.Project.영역), new Point((double)Facility.X, (double)Facility.Y));
            Facility.교차점X = LineInfo.pb.X;
            Facility.교차점Y = LineInfo.pb.Y;
            Facility.교차거리 = DravaLor.GeoTrans.GetVWorldDistance((double)Facility.X, (double)Facility.Y, (double)Facility.교차점X, (double)Facility.교차점Y);

            // The direction runs from the facility toward the crossing point. Callers pass 교차점각도
            // straight to Math.Cos and Math.Sin, so it is used as radians.
            double x = (double)Facility.교차점X - (double)Facility.X;
            double y = (double)Facility.교차점Y - (double)Facility.Y;
            double deg = Geometry.GetRad(x, y);
            Facility.교차점각도 = deg;
        }

        /// <summary>
        /// PHASE를 문자열로 반환한다.
        /// </summary>
        /// <param name="Phase"></param>
        /// <returns></returns>
        private static string GetReleasePhase(PHASE Phase)
        {
            // PHASE values other than Liquid, Unstable and Twophase all map to "기상"; "액상" is the
            // same string that EvaluateAltenative compares with 저장상태.
            if (Phase == PHASE.Liquid)
                return "액상";
            else if (Phase == PHASE.Unstable || Phase == PHASE.Twophase)
                return "이상";
            else
                return "기상";
        }

        /// <summary>
        /// 외부 사고의 경우 모델 별 조건 반경 설정
        /// </summary>
        /// <param name="Facility"></param>
        private static void SetExternalEvalFacility(EvaluationFacility Facility)
        {
            // A model type takes its preset distance only when the facility's matching flag is
            // set, and that distance must then have a value. Otherwise, and for types without a
            // case, 대안조건반경 keeps its earlier value. All models are visited, not only those in use.
            double Dist = 0;
            foreach (FacilityModel Model in Facility.FacilityModels)
            {
                switch ((ModelType)Model.모델형태)
                {
                    case ModelType.Toxic:
                        if (Facility.독성)
                        {
                            Dist = (double)Facility.독성대안거리;
                            Model.대안조건반경 = Dist;
                        }
                        break;
                    case ModelType.VCE:
                        if (Facility.폭발)
                        {
                            Dist = (double)Facility.폭발대안거리;
                            Model.대안조건반경 = Dist;
                        }
                        break;
                    case ModelType.BLEVE:
                        if (Facility.화구)
                        {
                            Dist = (double)Facility.화구대안거리;
                            Model.대안조건반경 = Dist;
                        }
                        break;
                    case ModelType.Poolfire:
                        if (Facility.풀화재)
                        {
                            Dist = (double)Facility.풀화재대안거리;
                            Model.대안조건반경 = Dist;
                        }
                        break;
                    case ModelType.Jetfire:
                        if (Facility.제트화재)
                        {
                            Dist = (double)Facility.제트화재대안거리;
                            Model.대안조건반경 = Dist;
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// 대안시나리오 평가
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="Facility"></param>
        /// <param name="Env"></param>
        /// <param name="IgnoreMessage"></param>
        /// <returns></returns>
        public static bool EvaluateAltenative(FacilityModel Model, EvaluationFacility Facility, CEnvironment Env, bool IgnoreMessage = false)
        {
            try
            {
                // Geometry is refreshed here too, so this method can be called on its own without
                // a prior Evaluation.
                SetFacilityGeometry(Facility);

                // A fresh manager per call keeps settings such as WaterReactivityMaterial or
                // HeadOpen from carrying over between models.
                CScenarioManager Mgr = new CScenarioManager("", Env);

                CAMaterial Material;
                double T;
                double P, Mass = 0;
                VESSEL_TYPE VType;
                PHASE Phase;

                Material = Util.GetCAMaterial(Facility.Material);
                T = CUnitCnv.Temp(Facility.저장온도, (int)Facility.저장온도인덱스, 0);
                P = CUnitCnv.Pressure(Facility.저장압력, (int)Facility.저장압력인덱스, 0);
                Mass = 0;
                VType = (VESSEL_TYPE)Facility.용기형태인덱스;

                Material.T = T;
                if (Facility.수용액농도 != null) Material.Fraction = (double)Facility.수용액농도;

                // The phase rules match EvaluationWorst, except that Water takes the temperature
                // of the Env passed in.
                if (Material.MaterialType == MaterialType.Water || Material.MaterialType == MaterialType.Fog)
                {
                    Phase = PHASE.Liquid;
                    if (Material.MaterialType == MaterialType.Water) Material.T = Env.Ta;
                }
                else
                    Phase = Util.GetPhaseFromString(Facility.저장상태, Material.VP, P + 101325);


                // Risers use a separate vessel setup with an open head; every other vessel type
                // goes through the hole, pipe or direct-rate setup.
                if (VType != VESSEL_TYPE.Riser)
                {
                    #region 저장용기의 경우
                    // 대안 누출률 설정 //
                    /////////////////////
                    {
                        double Dc = 0, Pipe_D = 0, L = 0;
                        ConsequenceModule.ReleaseType RelType;

                        // 누출률직접입력 must have a value. When it is false the release geometry comes
                        // from the model; when it is true the release is a rupture at the entered
                        // rate.
                        if (!Model.누출률직접입력.Value) // 누출 공 정보를 통한 누출률 계산
                        {
                            RelType = (ConsequenceModule.ReleaseType)Model.누출형태인덱스;

                            // 모델형태 2 forces release type None, so no release rate is computed and
                            // 대안누출률 becomes 0.
                            if (Model.모델형태 == 2)
                                RelType = ConsequenceModule.ReleaseType.None;

                            if (RelType == ConsequenceModule.ReleaseType.Hole)
                            {
                                Dc = CUnitCnv.Length((double)Model.누출공크기, (int)Model.누출공크기인덱스, 0);
                            }
                            else if (RelType == ConsequenceModule.ReleaseType.Pipe)
                            {
                                Pipe_D = CUnitCnv.Length((double)Model.배관직경, (int)Model.배관직경인덱스, 0);
                                L = CUnitCnv.Length((double)Model.배관길이, (int)Model.배관길이인덱스, 0);
                                // The hole size is derived from the pipe. Index 0 gives 20% of the
                                // diameter (a 0.1 pipe gives 0.02), index 1 the full bore and
                                // index 2 the entered hole size; any other index throws, which the
                                // catch turns into false.
                                switch ((int)Model.누출공형태인덱스)
                                {
                                    case 0: Dc = Pipe_D * 0.2; break;
                                    case 1: Dc = Pipe_D; break;
                                    case 2: Dc = CUnitCnv.Length((double)Model.누출공크기, (int)Model.누출공크기인덱스, 0); break;
                                    default: throw new Exception("ModelViewDlg::cmdAlt_Click => Invalid HoleType Index");
                                }

                            }
                        }
                        else
                            RelType = ConsequenceModule.ReleaseType.Rupture;

                        Mass = CUnitCnv.Mass((double)Facility.저장용량, (int)Facility.저장용량인덱스, 0);
                        // As in EvaluateAltenative, only liquid storage releases from the liquid level, whose box
                        // the dialog shows for 액상 alone.
                        double H = Facility.저장상태 == "액상" ? CUnitCnv.Length((double)Facility.저장액위, (int)Facility.저장액위인덱스, 0) : 0;
                        Material.T = T;
                        if (Facility.수용액농도 != null) Material.Fraction = (double)Facility.수용액농도;
                        // Vessel diameter and length are passed as 0 here, unlike the worst case.
                        CVessel Vessel = new CVessel(Material, T, P, Mass, Phase, VType, 0, 0);

                        double Area = 0.0;
                        if (Facility.다이크여부)
                            Area = CUnitCnv.Area((double)Facility.다이크직경, (int)Facility.다이크직경인덱스, 0);
                        // The same equal-area circle conversion as in EvaluationWorst is used: an
                        // area of 78.54 gives DikeD 10.
                        Vessel.DikeD = Math.Sqrt(Area * 4 / Math.PI);

                        Mgr.Vessel = Vessel;
                        // H is the liquid level for liquid storage and 0 otherwise. D is Dc, which
                        // stays 0 for rupture, direct entry and type None.
                        Mgr.H = H;
                        Mgr.D = Dc;
                        Mgr.L = L;
                        // 누출공상수 is passed as Cd and must have a value.
                        Mgr.Cd = (double)Model.누출공상수;
                        Mgr.BottomH = CUnitCnv.Length((double)Facility.지면거리, (int)Facility.지면거리인덱스, 0);
                        // Duration is 0 when no duration is entered, and the second warning below
                        // is then skipped.
                        if (Model.누출지속시간 != null)
                            Mgr.Duration = CUnitCnv.Time((double)Model.누출지속시간, (int)Model.누출지속시간인덱스, 0);
                        else
                            Mgr.Duration = 0;
                        Mgr.ReleaseType = RelType;
                        // L was already assigned above; this line only sets it again for pipe
                        // releases.
                        if (Mgr.ReleaseType == ConsequenceModule.ReleaseType.Pipe) Mgr.L = L;
                        if (!Facility.밀폐등급.HasValue)
                        {
                            Facility.밀폐등급 = 0;
                        }
                        Mgr.Interior = Facility.실내여부;
                        Mgr.SealGrade = (SealGrade)Facility.밀폐등급.Value;

                        // 폭발효율 is a percentage, so 10 becomes Etha 0.1; when it is null, Etha
                        // keeps the manager's own value.
                        if (Model.폭발효율 != null)
                            Mgr.Etha = ((double)Model.폭발효율) / 100;

                        // As in EvaluateAltenative, only tanks get a release reduction; the dialog sets
                        // 누출률감소율 for them alone.
                        if (VType == VESSEL_TYPE.TANK)
                            Mgr.Ratio = (double)Facility.누출률감소율 / 100;
                        else
                            Mgr.Ratio = 0;

                        // 수동완화율 is a percentage and applies only when passive mitigation is
                        // enabled; 40 gives PassiveRatio 0.4.
                        if (Facility.수동완화여부 == true)
                            Mgr.PassiveRatio = (double)Facility.수동완화율 / 100;
                        else
                            Mgr.PassiveRatio = 0;

                        // A directly entered rate is forced onto the manager. Otherwise the rate
                        // from Mgr.GetReleaseRate is recorded only in the model's 대안누출률 and is not
                        // forced on the manager.
                        if (Model.누출률직접입력 == true)
                        {
                            Mgr.ForceReleaseRate = (double)Model.누출률;
                        }
                        else
                        {
                            if (RelType != ConsequenceModule.ReleaseType.None)
                            {
                                double releaseRate = Mgr.GetReleaseRate();
                                Model.대안누출률 = releaseRate;
                            }
                            else
                            {
                                Model.대안누출률 = 0;
                            }
                        }

                        // The vessel's total mass bounds how long the release can last in the
                        // warning below.
                        double totalMass = Mgr.Vessel.Mass;

                        if (IgnoreMessage == false)
                        {
                            // Warns when the alternative rate exceeds a positive worst-case rate,
                            // for example 12 against 10; a worst-case rate of 0 or less suppresses
                            // the warning.
                            if (RelType != ConsequenceModule.ReleaseType.None && (Facility.최악누출률 > 0 && Facility.최악누출률 < Mgr.ForceReleaseRate))
                                MessageBox.Show(string.Format("대안시나리오의 누출률({0:F1}kg/sec)이 최악조건 누출률({1:F1}kg/sec)보다 큽니다\n평가는 가능하지만 검토가 필요합니다.", Mgr.ForceReleaseRate, Facility.최악누출률));
                            // Warns when rate times duration exceeds the stored mass. A rate of 5
                            // for 600 against 2000 gives 3000 > 2000, and the message reports 2000
                            // / 5 = 400 as the longest release time.
                            if (RelType != ConsequenceModule.ReleaseType.None && Mgr.Duration != 0 && Mgr.ForceReleaseRate * Mgr.Duration > totalMass)
                                MessageBox.Show(string.Format("현재 누출률({0:F1}kg/sec)로 최대 누출시간은 {1:F0}초입니다.\n저장물질이 전부 누출되면 더 이상 누출이 일어나지 않습니다.", Mgr.ForceReleaseRate, totalMass / Mgr.ForceReleaseRate));
                        }
                    }
                    #endregion
                }
                else
                {
                    #region riser의 경우

                    // The riser vessel is built without mass or dimensions, so Mass stays 0 in
                    // this branch.
                    CVessel Vessel = new CVessel(Material, T, P, Phase, VType);

                    Mgr.Vessel = Vessel;
                    Mgr.HeadOpen = true;
                    // 용기상부면적 is converted and given to the manager as the open head area.
                    Mgr.HeadArea = CUnitCnv.Area((double)Facility.용기상부면적, (int)Facility.용기상부면적인덱스, 0);
                }
                #endregion

                #region 대안 조건 반경 설정
                //대안 조건 반경 설정//
                ///////////////////

                PHASE phase = default(PHASE);
                double Dist;
                // Each branch ends with phase set by its last GetEffect call and Dist holding the
                // largest distance it found.
                switch ((ModelType)Model.모델형태)
                {
                    case ModelType.Toxic:
                        double UER = (double)Facility.독성농도;

                        // The toxic distance uses the same plume and SLAB rules as the worst case,
                        // each capped at 10000.
                        CEffect Effect = Mgr.GetEffect(EFFECT_TYPE.Toxic, ref phase);
                        if (Effect is CGPlume)
                        {
                            CGPlume GPlume = Effect as CGPlume;
                            double Conc = GPlume.GetConc(10000, 0, 1);
                            if (Conc > UER) Dist = 10000;
                            else Dist = GPlume.GetDistance(1, UER);
                        }
                        else
                        {
                            CSLAB SLAB = Effect as CSLAB;
                            Dist = SLAB.GetDistance(UER);
                            if (Dist > 10000) Dist = 10000;
                        }

                        // 반응성 물질 검토
                        if (Facility.Material.IsWaterReactivity)
                        {
                            // This is the same water-reactivity check as in EvaluationWorst, run
                            // on this call's manager.
                            WaterReactivityMaterial wrm = Facility.Material.WaterReactivityMaterial;
                            CAMaterial Mat = Util.GetCAMaterial(App.DB.Materials.First(t => t.CASNo == wrm.CASNo && t.OCA == true));
                            DB.Material R_Mat = App.DB.Materials.First(t => t.CASNo == wrm.RCASNo && t.OCA == true);
                            Mgr.WaterReactivityMaterial = Util.GetCAMaterial(R_Mat);
                            Mgr.WaterReactivityMaterial.T = Env.Ta;
                            Mgr.WaterReactivityMultiplier = Facility.Material.WaterReactivityMaterial.Multiplier * Mgr.WaterReactivityMaterial.MW / Mat.MW;
                            // =============================================
                            // 반응성 물질의 거리, 크기 비교해서 큰 놈 크기 반영
                            Effect = Mgr.GetEffect(EFFECT_TYPE.Toxic, ref phase);
                            UER = (double)R_Mat.ERPG2;
                            double ReactDist;
                            if (Effect is CGPlume)
                            {
                                CGPlume GPlume = Effect as CGPlume;
                                double Conc = GPlume.GetConc(10000, 0, 1);
                                if (Conc > UER) ReactDist = 10000;
                                else ReactDist = GPlume.GetDistance(1, UER);
                            }
                            else
                            {
                                CSLAB SLAB = Effect as CSLAB;
                                ReactDist = SLAB.GetDistance(UER);
                                if (ReactDist > 10000) ReactDist = 10000;
                            }
                            if (ReactDist > Dist) Dist = ReactDist;

                            if (wrm.RCASNo2 != null)
                            {
                                R_Mat = App.DB.Materials.First(t => t.CASNo == wrm.RCASNo2);
                                Mgr.WaterReactivityMaterial = Util.GetCAMaterial(R_Mat);
                                Mgr.WaterReactivityMaterial.T = Env.Ta;
                                Mgr.WaterReactivityMultiplier = Facility.Material.WaterReactivityMaterial.Multiplier2 * Mgr.WaterReactivityMaterial.MW / Mat.MW;
                                UER = (double)R_Mat.ERPG2;
                                Effect = Mgr.GetEffect(EFFECT_TYPE.Toxic, ref phase);
                                if (Effect is CGPlume)
                                {
                                    CGPlume GPlume = Effect as CGPlume;
                                    double Conc = GPlume.GetConc(10000, 0, 1);
                                    if (Conc > UER) ReactDist = 10000;
                                    else ReactDist = GPlume.GetDistance(1, UER);
                                }
                                else
                                {
                                    CSLAB SLAB = Effect as CSLAB;
                                    ReactDist = SLAB.GetDistance(UER);
                                    if (ReactDist > 10000) ReactDist = 10000;
                                }
                                if (ReactDist > Dist) Dist = ReactDist;
                            }
                        }
                        // =============================================


                        if (VType == VESSEL_TYPE.Riser)
                        {
                            // For risers the toxic case runs once more with the head open and
                            // keeps the larger distance. UER is the last threshold set above,
                            // which is the product's ERPG2 when the material is water reactive.
                            Mgr.HeadOpen = true;
                            Mgr.HeadArea = CUnitCnv.Area((double)Facility.용기상부면적, (int)Facility.용기상부면적인덱스, 0);
                            Effect = Mgr.GetEffect(EFFECT_TYPE.Toxic, ref phase);
                            double RiserDist;
                            if (Effect is CGPlume)
                            {
                                CGPlume GPlume = Effect as CGPlume;
                                double Conc = GPlume.GetConc(10000, 0, 1);
                                if (Conc > UER) RiserDist = 10000;
                                else RiserDist = GPlume.GetDistance(1, UER);
                            }
                            else
                            {
                                CSLAB SLAB = Effect as CSLAB;
                                RiserDist = SLAB.GetDistance(UER);
                                if (RiserDist > 10000) RiserDist = 10000;
                            }
                            if (RiserDist > Dist) Dist = RiserDist;
                        }

                        if (phase == PHASE.Liquid)
                        {
                            // Liquid releases are raised to at least the pool radius plus 5, with
                            // NaN replaced in the same way.
                            if (double.IsNaN(Dist) || (Dist < Mgr.PoolRadius + 5))
                                Dist = Mgr.PoolRadius + 5;
                        }
                        break;
                    case ModelType.Poolfire:
                        {
                            CFireExplosion FireModel = Mgr.GetEffect(EFFECT_TYPE.Poolfire, ref phase) as CFireExplosion;
                            Dist = FireModel.GetDistance(App.ThermalLevel);

                            // For risers the pool fire is recomputed with the head open, and the
                            // larger of the two distances is kept.
                            if (VType == VESSEL_TYPE.Riser)
                            {
                                Mgr.HeadOpen = true;
                                Mgr.HeadArea = CUnitCnv.Area((double)Facility.용기상부면적, (int)Facility.용기상부면적인덱스, 0);
                                FireModel = Mgr.GetEffect(EFFECT_TYPE.Poolfire, ref phase) as CFireExplosion;
                                double Dist2 = FireModel.GetDistance(App.ThermalLevel);

                                if (Dist2 > Dist) Dist = Dist2;
                            }
                            break;
                        }
                    case ModelType.VCE: // VCE
                        {
                            // The VCE strength comes from the ChargeStrengths table; a missing or
                            // duplicate row throws, and the catch reports failure.
                            Mgr.ChargeStrength = GetChargeStrength(Model);
                            CFireExplosion FireModel = Mgr.GetEffect(EFFECT_TYPE.VCE, ref phase) as CFireExplosion;
                            Dist = FireModel.GetDistance(App.OverpressureLevel);
                            break;
                        }
                    case ModelType.Jetfire: // jet fire
                        CFireExplosion mdl = Mgr.GetEffect(EFFECT_TYPE.Jetfire, ref phase) as CFireExplosion;
                        CJetFire JetFire = mdl as CJetFire;
                        // The jet fire is vertical only when 제트방향 is exactly "수직".
                        JetFire.IsVertical = Model.제트방향 == "수직";

                        Dist = mdl.GetDistance(App.ThermalLevel);
                        break;
                    case ModelType.BLEVE:
                        // BLEVE switches the manager to a rupture at the stored mass over 600, as
                        // in the worst case, overriding the release set earlier.
                        Mgr.ReleaseType = ConsequenceModule.ReleaseType.Rupture;
                        Mgr.ForceReleaseRate = Mass / 10 / 60;
                        CFireExplosion BLEVE = Mgr.GetEffect(EFFECT_TYPE.Bleve, ref phase) as CFireExplosion;
                        Dist = BLEVE.GetDistance(App.ThermalLevel);
                        break;
                    default:
                        throw new Exception("ModelViewDlg::cmdAlt_Click => Invalid Effect Model");
                }

                // 대안시 영향 상태, 대안시 조건 거리
                Model.대안누출상태 = GetReleasePhase(phase);
                // Results are stored on the model before the scenario update, so they stay even if
                // the lookup below fails.
                Model.대안조건반경 = Dist;
                // The offset is the radius divided by 0.79365, added directly to the facility's X
                // and Y without the TM conversion used in EvaluationWorst; a radius of 100 moves
                // the endpoint about 126 along 교차점각도.
                Model.대안거리X = (double)Facility.X + ((double)Model.대안조건반경 / 0.79365) * Math.Cos((double)Facility.교차점각도);
                Model.대안거리Y = (double)Facility.Y + ((double)Model.대안조건반경 / 0.79365) * Math.Sin((double)Facility.교차점각도);
                // 대안거리 is the part of the radius beyond the area boundary; zero or less becomes
                // null.
                Model.대안거리 = (double)Model.대안조건반경 - (double)Facility.교차거리;
                if ((double)Model.대안거리 <= 0)
                {
                    Model.대안거리 = null;
                }
                // If the model has no "대안" scenario, Alt is null and the next line throws, which
                // the catch turns into false; 대안여부 must also have a value.
                Scenario Alt = Model.Scenarios.SingleOrDefault(t => t.구분 == "대안");
                // The scenario starts from 대안여부 and is switched on whenever the radius is positive
                // and reaches beyond the boundary.
                Alt.사용여부 = (bool)Model.대안여부;
                if ((double)Model.대안조건반경 > 0)
                {
                    Alt.피해반경 = (double)Model.대안조건반경;
                    if (Model.대안거리 != null)
                    {
                        Alt.장외거리 = (double)Model.대안거리;
                        Alt.사용여부 = true;
                    }
                    else
                        Alt.장외거리 = 0;
                }

                #endregion
            }
            catch
            {
                // Any exception is reported only as false, with no message, and fields already
                // written by then stay changed.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 대안시나리오 평가 - 외부사고
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="Facility"></param>
        public static void EvaluateExternalAlternative(FacilityModel Model, EvaluationFacility Facility)
        {
            // Preset radii are reloaded for all of the facility's models on every call, so 대안조건반경
            // is current even after EvaluationWorst cleared it.
            SetExternalEvalFacility(Facility);

            // The phase label is the stored state string rather than one reported by a model.
            Model.대안누출상태 = Facility.저장상태;
            // This uses lifted nullable arithmetic: a null 대안조건반경 gives a null 대안거리, which the
            // test below leaves as it is.
            Model.대안거리 = Model.대안조건반경 - Facility.교차거리;
            if (Model.대안거리 <= 0)
            {
                Model.대안거리 = null;
            }
            Scenario Alt = Model.Scenarios.SingleOrDefault(t => t.구분 == "대안");
            // The scenario flags follow the same rule as in EvaluateAltenative, but here
            // exceptions reach the caller.
            Alt.사용여부 = (bool)Model.대안여부;
            if ((double)Model.대안조건반경 > 0)
            {
                Alt.피해반경 = (double)Model.대안조건반경;
                if (Model.대안거리 != null)
                {
                    Alt.장외거리 = (double)Model.대안거리;
                    Alt.사용여부 = true;
                }
                else
                    Alt.장외거리 = 0;
            }
        }

        /// <summary>
        /// 화염 팽창형태, 반응성, 장애물 밀도에 따른 폭발 강도 조회
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        private static int GetChargeStrength(FacilityModel Model)
        {
            // All three strings must match exactly one ChargeStrengths row; Single throws when
            // none or several match.
            string FlameType = Model.화염팽창형태;
            string Reactivity = Model.반응성;
            string Density = Model.장애물밀도;

            int Strength = App.DB.ChargeStrengths.Single(t => t.화염팽창형태 == FlameType && t.반응성 == Reactivity && t.밀도 == Density).값;
            return Strength;
        }

        #endregion
    }
}
