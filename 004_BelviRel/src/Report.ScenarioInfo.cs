/*
 * Builds the scenario-information section of a prevention-plan report as an Aspose.Words document.
 * It loads one of two .doc templates, then moves a DocumentBuilder to named merge fields and
 * writes text into each. Material, storage conditions and vessel shape are filled for every
 * scenario. Internal evaluations also get release, weather and model fields, and for them the
 * method sets up a CScenarioManager with a CVessel and an environment and asks it for the fire,
 * explosion or dispersion effect to describe. The worst-case scenario ("최악") replaces user inputs
 * with fixed weather, duration and efficiency values throughout.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Web;
using System.Windows.Media;
using DB;
using Geometry = System.Windows.Media.Geometry;
using System.Drawing;
using ConsequenceModule;
using Aspose.Words;
using System.Windows.Controls;

namespace BelviRel
{
    public partial class Report
    {
        /// <summary>
        /// Returns the filled document without saving it. Nullable fields read with .Value (liquid
        /// level, dike diameter, release height, hole size, discharge coefficient and others) throw
        /// InvalidOperationException when the branch that reads them runs and they are empty. The
        /// facility model must therefore be complete for its vessel type and scenario kind.
        /// </summary>
        public static Document GetScenarioInfo(Project Project, Scenario S, Bitmap bm, Geometry Geo, string TemplatePath)
        {
            // p is passed by ref to every Scen.GetEffect call; the toxic branch later checks it
            // for PHASE.Liquid to decide between a dispersion distance and a pool-radius floor.
            PHASE p = default(PHASE);
            // Labels indexed by 용기형태인덱스. The same index is cast to VESSEL_TYPE below, so this
            // order must match that enum, and an index above 3 throws IndexOutOfRangeException.
            string[] ShapeName = new string[] { "가스공급시설", "기타설비", "상부개방형(단독설비)", "상부개방형(연결배관)" };

            // Reading .Value throws when the external-evaluation flag is null. The flag picks the
            // template, and it also decides whether everything after the vessel fields is filled
            // or only the Note field.
            bool 외부평가여부 = S.FacilityModel.EvaluationFacility.외부평가여부.Value;
            Document doc;
            // TemplatePath is joined by plain string concatenation, so it must already end with a
            // directory separator.
            if (!외부평가여부) doc = new Document(TemplatePath + @"예방관리계획서시나리오정보.doc");
            else doc = new Document(TemplatePath + @"예방관리계획서시나리오정보(외부).doc");

            // The builder has a single cursor, so each MoveToMergeField must come directly before
            // the Write meant for that field.
            DocumentBuilder builder = new DocumentBuilder(doc);

            FacilityModel FM = S.FacilityModel;
            EvaluationFacility EF = FM.EvaluationFacility;


            // M is the calculation copy of the material. Its temperature and aqueous fraction are
            // set below, before properties such as VP, LD, GetVD and GetVaporFraction are read.
            CAMaterial M = Util.GetCAMaterial(EF.Material);

            
            // T, P and ReleaseMass use conversion selector 0 and feed the vessel model. The T and
            // P written to the report use selector 1, so the printed values may be in different
            // units from these.
            double T = DravaLor.CUnitCnv.Temp(EF.저장온도,EF.저장온도인덱스, 0);
            double P = DravaLor.CUnitCnv.Pressure(EF.저장압력, EF.저장압력인덱스, 0);

            // ReleaseMass is the converted storage amount. It is printed as Mass and, in the worst
            // case or without a duration, as the released mass, and it is passed to CVessel.
            double ReleaseMass = DravaLor.CUnitCnv.Mass(EF.저장용량,EF.저장용량인덱스 , 0);


            M.T = T;
            // A missing concentration is stored as 0.0, which also suppresses the percentage tag
            // on the material name below.
            if (EF.수용액농도.HasValue) M.Fraction = EF.수용액농도.Value;
            else M.Fraction = 0.0;

            Weather W = (from t in App.DB.Weathers where t.Month == 13 && t.Node.프로젝트아이디 == Project.아이디 select t).Single();

            // The facility's model-type number selects the ModelType switch case near the end and
            // is printed by name in the ModelType field.
            ModelType MT = (ModelType)FM.모델형태;

            builder.MoveToMergeField("Material");
            string Fraction;
            // For example, a fraction of 35 yields "[35%]", which is appended directly after the
            // material name.
            if (M.Fraction <= 0.0) Fraction = "";
            else Fraction = string.Format("[{0}%]", M.Fraction);


            string strMaterial; 

            // The Korean name is preferred and the English name is used when it is null. The
            // result reads as name plus fraction on one line and the CAS number in parentheses on
            // the next.
            if (EF.Material.KNAME != null)
                strMaterial = string.Format("{0}{2}\n({1})", EF.Material.KNAME, EF.Material.CASNo, Fraction);
            else
                strMaterial = string.Format("{0}{2}\n({1})", EF.Material.ENAME, EF.Material.CASNo, Fraction);

            builder.Write(strMaterial);

            builder.MoveToMergeField("T");
            // Printed temperature and pressure are converted again from the raw inputs through
            // selector 1 and shown with one decimal.
            builder.Write(string.Format("{0:F1}", DravaLor.CUnitCnv.Temp(EF.저장온도,EF.저장온도인덱스 , 1)));

            builder.MoveToMergeField("P");
            builder.Write(string.Format("{0:F1}", DravaLor.CUnitCnv.Pressure(EF.저장압력,EF.저장압력인덱스, 1)));

            builder.MoveToMergeField("Shape");
            builder.Write(ShapeName[EF.용기형태인덱스]);

            VESSEL_TYPE V = (VESSEL_TYPE)EF.용기형태인덱스;
            // Only the two head-open vessel types show a top area. Its value must be present
            // (.Value), while a missing unit index falls back to 0. All other types blank both the
            // title field and the value field.
            if (V == VESSEL_TYPE.SOURCE_No_Piping || V == VESSEL_TYPE.SOURCE_With_Piping)
            {
                int dIdx = EF.용기상부면적인덱스 ?? 0;
                builder.MoveToMergeField("VesselLTitle");
                builder.Write("상부면적(m2)");

                builder.MoveToMergeField("VesselL");
                builder.Write(string.Format("{0:F1}", DravaLor.CUnitCnv.Area(EF.용기상부면적.Value,dIdx, 0)));
            }
            else
            {
                builder.MoveToMergeField("VesselLTitle");
                builder.Write("");
                builder.MoveToMergeField("VesselL");
                builder.Write("");
            }

            //외부평가가 아닌 경우 표시
            if (!외부평가여부)
            {

                builder.MoveToMergeField("Mass");
                builder.Write(string.Format("{0:F1}", ReleaseMass));

                builder.MoveToMergeField("Phase");
                builder.Write(EF.저장상태);

                // Only the exact state "액상" gets a liquid level; "포화액상" and gas storage show "-".
                if (EF.저장상태 == "액상")
                {
                    builder.MoveToMergeField("Level");
                    builder.Write(string.Format("{0:F1}", DravaLor.CUnitCnv.Length(EF.저장액위.Value, EF.저장액위인덱스.Value, 0)));
                }
                else
                {
                    builder.MoveToMergeField("Level");
                    builder.Write("-");
                }

                // The dike field prints the dike value through SquareArea. The model setup later
                // reads the same field through Area and turns it into a diameter.
                if (EF.다이크여부)
                {
                    builder.MoveToMergeField("Dike");
                    builder.Write(string.Format("{0:F1}", DravaLor.CUnitCnv.SquareArea(EF.다이크직경.Value, EF.다이크직경인덱스.Value, 0)));                    
                }
                else
                {
                    builder.MoveToMergeField("Dike");
                    builder.Write("-");
                }
                // The indoor flag only counts for types other than SOURCE_No_Tank. 밀폐등급 0, 1 and 2
                // name the seal grade; null or any other value leaves the grade empty, so the
                // field reads "Y - ".
                if (V != VESSEL_TYPE.SOURCE_No_Tank && EF.실내여부)
                {
                    string SealGrade = "";
                    switch (EF.밀폐등급)
                    {
                        case 0:
                            SealGrade = "일반형";
                            break;
                        case 1:
                            SealGrade = "밀폐형";
                            break;
                        case 2:
                            SealGrade = "봉쇄형";
                            break;
                        default:
                            break;
                    }
                    builder.MoveToMergeField("IsVolume");
                    builder.Write(string.Format("Y - {0}", SealGrade));

                }
                else
                {
                    builder.MoveToMergeField("IsVolume");
                    builder.Write("N");
                }


                CEnvironment E;
                // Non-worst scenarios take their weather from the project environment. When
                // Util.GetEnvironment returns null, every weather field shows "-".
                if (S.구분 != "최악")
                {
                    E = Util.GetEnvironment(Project);
                    string sWindDirection;

                    if (E != null)
                    {
                        // 기상정보타입 0 uses the statistical wind-direction index and any other value
                        // uses the direct one. The chosen index must not be null.
                        if (Project.기상정보타입 == 0) sWindDirection = Util.GetWindDirection(Project.통계풍향인덱스.Value);
                        else sWindDirection = Util.GetWindDirection(Project.풍향인덱스.Value);
                        
                        builder.MoveToMergeField("WT");
                        // Ta is held in kelvin, so subtracting 273.15 prints Celsius. "-" is
                        // passed to GetSafeString as its fallback text.
                        builder.Write(Util.GetSafeString(E.Ta-273.15,"-"));

                        builder.MoveToMergeField("Humidity");
                        builder.Write(Util.GetSafeString(E.RH,"-"));

                        builder.MoveToMergeField("Direction");
                        builder.Write(sWindDirection);

                        builder.MoveToMergeField("WindSpeed");
                        builder.Write(Util.GetSafeString(E.u,"-"));

                        // Stability prints the enum member name taken from the environment.
                        builder.MoveToMergeField("Stability");
                        builder.Write(E.Stability.ToString());




                        builder.MoveToMergeField("Surface");
                        // 지표면굴곡도 0 prints urban and any other value prints rural. The same rule
                        // picks AREATYPE for the worst-case environment further down.
                        builder.Write(Project.지표면굴곡도.Value == 0 ? "도시" : "전원");
                    }
                    else
                    {

                        builder.MoveToMergeField("WT");
                        builder.Write("-");

                        builder.MoveToMergeField("Humidity");
                        builder.Write("-");

                        builder.MoveToMergeField("Direction");
                        builder.Write("-");

                        builder.MoveToMergeField("WindSpeed");
                        builder.Write("-");

                        builder.MoveToMergeField("Stability");
                        builder.Write("-");


                        builder.MoveToMergeField("Surface");
                        builder.Write("-");
                    }

                }
                else
                {
                    // The worst case prints fixed conditions: 25 °C, 50 % humidity, wind 1.5 and
                    // stability F. These match the CEnvironment built further down (298.15 K = 25
                    // °C, 1.5, 50.0, STABILITY.F), so changing one requires changing the other.
                    builder.MoveToMergeField("WT");
                    builder.Write("25");
                    builder.MoveToMergeField("Humidity");
                    builder.Write("50");
                    builder.MoveToMergeField("Direction");
                    builder.Write("-");
                    builder.MoveToMergeField("WindSpeed");
                    builder.Write("1.5");
                    builder.MoveToMergeField("Stability");
                    builder.Write("F");
                    builder.MoveToMergeField("Surface");
                    builder.Write(Project.지표면굴곡도.Value == 0 ? "도시" : "전원");
                }





                // H (release height) and D (hole size) are carried to the scenario manager later.
                // Every branch below assigns both.
                double H;
                double D;
                // In the worst case the release is at ground level over 600 s, which is the
                // ten-minute release of total storage that the label describes. S.ReleaseRate is
                // the precomputed rate and ReleaseMass the full converted storage.
                if (S.구분 == "최악")
                {
                    H = 0.0;
                    D = 0.0;
                    builder.MoveToMergeField("ReleaseType");
                    builder.Write("최악누출");
                    builder.MoveToMergeField("ReleaseHeight");
                    builder.Write("0");
                    builder.MoveToMergeField("Cd");
                    builder.Write("-");
                    builder.MoveToMergeField("HoleSize");
                    builder.Write("-");
                    builder.MoveToMergeField("Duration");
                    builder.Write("600");
                    builder.MoveToMergeField("ReleaseRate");
                    builder.Write(string.Format("{0:F3} (총저장량의 10분간 누출속도)", S.ReleaseRate));
                    builder.MoveToMergeField("ReleaseMass");
                    builder.Write(string.Format("{0:F1}", ReleaseMass));
                }
                else
                {
                    // Vessels other than the standalone head-open type have a release point, with
                    // its height taken from 지면거리. 누출형태인덱스 0 labels it a vessel release and any
                    // other value a pipe release.
                    if (V != VESSEL_TYPE.SOURCE_No_Piping)
                    {
                        H = DravaLor.CUnitCnv.Length(EF.지면거리.Value, EF.지면거리인덱스.Value, 0);

                        builder.MoveToMergeField("ReleaseType");
                        builder.Write(FM.누출형태인덱스.Value == 0 ? "용기누출" : "배관누출");

                        builder.MoveToMergeField("ReleaseHeight");
                        builder.Write(string.Format("{0:F1}", H));

                        builder.MoveToMergeField("Cd");
                        // The discharge coefficient is printed as stored and must be set, since
                        // .Value is read.
                        builder.Write(FM.누출공상수.Value.ToString());

                        string[] releaseCat = new string[] { "배관직경의 20%", "배관직경의 100%" };

                        // BLEVE has no hole, and a missing hole size is also shown as "-" with D =
                        // 0. The printed size uses selector 2 with an "mm" suffix, while D uses
                        // selector 0 for the model.
                        if (MT != ModelType.BLEVE && FM.누출공크기.HasValue)
                        {
                            D = DravaLor.CUnitCnv.Length(FM.누출공크기.Value, FM.누출공크기인덱스.Value, 0);

                            builder.MoveToMergeField("HoleSize");
                            builder.Write(string.Format("{0:F0}mm", DravaLor.CUnitCnv.Length(FM.누출공크기.Value, FM.누출공크기인덱스.Value, 2)));
                        }
                        else
                        {
                            D = 0;
                            builder.MoveToMergeField("HoleSize");
                            builder.Write("-");
                        }
                        builder.MoveToMergeField("ReleaseRate");
                        builder.Write(string.Format("{0:F3}", S.ReleaseRate));
                    }
                    else
                    {
                        // The standalone head-open vessel has no release point, so height,
                        // coefficient, hole and rate all print "-".
                        H = 0.0;
                        D = 0.0;
                        builder.MoveToMergeField("ReleaseType");
                        builder.Write("상부개방형");
                        builder.MoveToMergeField("ReleaseHeight");
                        builder.Write("-");
                        builder.MoveToMergeField("Cd");
                        builder.Write("-");
                        builder.MoveToMergeField("HoleSize");
                        builder.Write("-");
                        builder.MoveToMergeField("ReleaseRate");
                        builder.Write("-");
                    }
                }
                // Adds one standard atmosphere (101325 Pa) to the converted storage pressure. This
                // absolute pressure is used for vapour density, phase detection and the vessel;
                // for example, a converted 2.0e5 becomes 3.01325e5.
                double AmbientP = P + 1.01325e5;



                // One StringBuilder is reused for ChemInfo, ReleaseInfo and ModelInfo. Each block
                // is written to its field before Clear, so the next block starts empty.
                StringBuilder sb = new StringBuilder();
//************** 물성치 보고서에 넣기
                M.T = DravaLor.CUnitCnv.Temp(EF.저장온도, EF.저장온도인덱스, 0);
                // In this property block, the boiling point is converted from kelvin, the heat of
                // combustion is divided by 1000 for kJ/kg and the vapour pressure by 1e6 for MPa.
                // Tabs pair two properties on a line.
                sb.Append(string.Format("  분자량 : {0} kg/kmol\t\t", M.MW));
                sb.Append(string.Format("  끓는점 : {0} ℃\n", M.BP - 273.15));
                sb.Append(string.Format("  연소열 : {0:N1} kJ/kg\t\t", M.HC / 1000));
                sb.Append(string.Format("  포화증기압 : {0:N1} MPa\n", M.VP / 1000000.0));

                // Liquid density appears for liquid and saturated-liquid storage, and vapour
                // density and the heat-capacity ratio appear for saturated-liquid and gas storage,
                // so a saturated liquid shows both.
                if (EF.저장상태 == "액상" || EF.저장상태 == "포화액상")
                    sb.Append(string.Format("  액상밀도 : {0:N1} kg/m3\t\t\n", M.LD));

                if (EF.저장상태 == "포화액상" || EF.저장상태 == "기상")
                {
                    // Vapour density is evaluated at the absolute pressure AmbientP. The ratio
                    // line below divides CpV by CpV − 8314/MW; with MW 44 and CpV 1000, 8314/44 ≈
                    // 188.95, which gives 1000/811.05 ≈ 1.23, printed as 1.2.
                    sb.Append(string.Format("  기상밀도 : {0:N1} kg/m3\n", M.GetVD(AmbientP)));

                    // 용기 폭발 계산용 열용량비 - CpV/(CpV-R(8314/MW)) 
                    sb.Append(string.Format("  열용량비(Cp/Cv) : {0:N1}\n", M.CpV / (M.CpV - (8314 / M.MW))));
                }

                builder.MoveToMergeField("ChemInfo");
                builder.Write(sb.ToString());



                //용기 상부누출일때 '(상부개방형 연결배관)' 표시
                builder.MoveToMergeField("HeadOpen");
                builder.Write("");

                // For ReleaseInfo, the standalone head-open type and BLEVE each get a fixed
                // sentence. Every other case describes the storage or release height, the release
                // state, the hole and the rate.
                if (V != VESSEL_TYPE.SOURCE_No_Piping)
                {
                    if (MT != ModelType.BLEVE)
                    {
                        sb.Clear();
                        // Storage states other than liquid, saturated liquid and gas append
                        // nothing, so ReleaseInfo is then written empty.
                        if (EF.저장상태 == "액상" || EF.저장상태 == "포화액상")
                        {
                            if (V == VESSEL_TYPE.SOURCE_With_Piping)
                            {
                                builder.MoveToMergeField("HeadOpen");
                                builder.Write("(상부개방형 연결배관)");
                            }

                            

                            // Liquid is the liquid head above the release point, and the worst
                            // case releases from height 0. For example, a 3 m level with a 1 m
                            // release height leaves 2 m of liquid.
                            double Height = DravaLor.CUnitCnv.Length(EF.저장액위.Value, EF.저장액위인덱스.Value, 0);
                            double ReleaseHeight;
                            if (S.구분 == "최악") ReleaseHeight = 0.0;
                            else ReleaseHeight = DravaLor.CUnitCnv.Length(FM.누출높이.Value, FM.누출높이인덱스.Value, 0);
                            double Liquid = Height - ReleaseHeight;

                            sb.Append(string.Format("  저장높이 : {0:N1} m\n", Height));
                            // No liquid above the hole means vapour escapes. With liquid above it,
                            // a vapour pressure above one atmosphere (101325 Pa) is reported as
                            // two-phase flow; otherwise the release is liquid.
                            if (Liquid <= 0)
                                sb.Append("  누출상태 : 기상\n");
                            else
                            {
                                if (M.VP > 1.01325e5)
                                {
                                    sb.Append("  누출상태 : 이상 (Two Phase)\t\t");
                                    // GetVaporFraction is multiplied by 100 to print a percentage
                                    // with one decimal.
                                    sb.Append(string.Format("  기화비율 : {0:F1}% (Two Phase)\n", M.GetVaporFraction() * 100));
                                }
                                else
                                    sb.Append("  누출상태 : 액상\n");
                            }

                            // Hole details are listed only for alternative scenarios ("대안"). A
                            // vessel release (누출형태인덱스 0) prints the entered hole size, while a
                            // pipe release derives the hole from the pipe diameter.
                            if (S.구분 == "대안" && MT != ModelType.BLEVE)
                            {
                                if (FM.누출형태인덱스.Value == 0)
                                {
                                    string[] releaseCat = new string[] { "배관직경의 20%", "배관직경의 100%" };
                                    string cat;
                                    // 누출공형태인덱스 0 and 1 name a fixed share of the pipe diameter.
                                    // Any other value, including null, prints the user's stated
                                    // basis 누출공산정근거 instead.
                                    if (FM.누출공형태인덱스 == 0 || FM.누출공형태인덱스 == 1)  cat = releaseCat[FM.누출공형태인덱스.Value];
                                    else cat = FM.누출공산정근거;
                                    sb.Append(string.Format("  누출공 : {0:F1} mm ({1}) \n", DravaLor.CUnitCnv.Length(FM.누출공크기.Value, FM.누출공크기인덱스.Value, 2), cat));
                                }
                                else
                                {
                                    double d = DravaLor.CUnitCnv.Length(FM.배관직경.Value, FM.배관직경인덱스.Value, 0);
                                    double L = DravaLor.CUnitCnv.Length(FM.배관길이.Value, FM.배관길이인덱스.Value, 0);

                                    double diameter;
                                    // Index 0 takes 20 % of the pipe diameter, 1 the full diameter
                                    // and 2 the entered hole size; any other index throws. For
                                    // example, a 0.1 pipe diameter with index 0 gives 0.02,
                                    // printed as 20.0 mm.
                                    switch (FM.누출공형태인덱스.Value)
                                    {
                                        case 0:
                                            diameter = d * 0.2;
                                            break;
                                        case 1:
                                            diameter = d;
                                            break;
                                        case 2:
                                            diameter = DravaLor.CUnitCnv.Length(FM.누출공크기.Value, FM.누출공크기인덱스.Value, 0);
                                            break;
                                        default:
                                            throw new Exception("");
                                    }

                                    string[] releaseCat = new string[] { "배관직경의 20%", "배관직경의 100%" };
                                    string cat;
                                    if (FM.누출공형태인덱스 == 0 || FM.누출공형태인덱스 == 1) cat = releaseCat[FM.누출공형태인덱스.Value];
                                    else cat = FM.누출공산정근거;

                                    // Here the selector-0 diameter is multiplied by 1000 before
                                    // the mm label, whereas the vessel-release line converts with
                                    // selector 2.
                                    sb.Append(string.Format("  누출공 : {0:F1} mm ({1}) \n", diameter * 1000, cat));

                                }
                            }
                            // Both model kinds print the same rate. Toxic releases from
                            // SOURCE_No_Tank also print the mitigation percentage 누출률감소율, which
                            // must be set.
                            if (MT != ModelType.Toxic)
                            {
                                sb.Append(string.Format("  누출률 : {0:F3} kg/sec\n", S.ReleaseRate));
                            }
                            else
                            {
                                sb.Append(string.Format("  누출률 : {0:F3} kg/sec\n", S.ReleaseRate));
                                if (V == VESSEL_TYPE.SOURCE_No_Tank) sb.Append(string.Format("  완화지수 : {0:F1} %\n", EF.누출률감소율.Value));
                            }


                        }
                        else if (EF.저장상태 == "기상")
                        {
                            // Gas storage reports the release height instead of a liquid level and
                            // release state. The hole and rate lines follow the same rules as the
                            // liquid branch above.
                            double ReleaseHeight;
                            if (S.구분 == "최악") ReleaseHeight = 0.0;
                            else ReleaseHeight = DravaLor.CUnitCnv.Length(FM.누출높이.Value, FM.누출높이인덱스.Value, 0);
                            sb.Append(string.Format("  누출높이 : {0:N1} m\n", ReleaseHeight));

                            if (S.구분 == "대안" && MT != ModelType.BLEVE)
                            {
                                if (FM.누출형태인덱스.Value == 0)
                                {
                                    string[] releaseCat = new string[] { "배관직경의 20%", "배관직경의 100%" };
                                    string cat;
                                    if (FM.누출공형태인덱스 == 0 || FM.누출공형태인덱스 == 1) cat = releaseCat[FM.누출공형태인덱스.Value];
                                    else cat = FM.누출공산정근거;
                                    sb.Append(string.Format("  누출공 : {0:F1} mm ({1}) \n", DravaLor.CUnitCnv.Length(FM.누출공크기.Value, FM.누출공크기인덱스.Value, 2), cat));
                                }
                                else
                                {
                                    double d = DravaLor.CUnitCnv.Length(FM.배관직경.Value, FM.배관직경인덱스.Value, 0);
                                    double L = DravaLor.CUnitCnv.Length(FM.배관길이.Value, FM.배관길이인덱스.Value, 0);

                                    double diameter;
                                    // This uses the same diameter rule as the liquid branch: 0
                                    // gives 20 %, 1 gives 100 %, 2 gives the entered size, and any
                                    // other value throws.
                                    switch (FM.누출공형태인덱스.Value)
                                    {
                                        case 0:
                                            diameter = d * 0.2;
                                            break;
                                        case 1:
                                            diameter = d;
                                            break;
                                        case 2:
                                            diameter = DravaLor.CUnitCnv.Length(FM.누출공크기.Value, FM.누출공크기인덱스.Value, 0);
                                            break;
                                        default:
                                            throw new Exception("");
                                    }

                                    string[] releaseCat = new string[] { "배관직경의 20%", "배관직경의 100%" };
                                    string cat;
                                    if (FM.누출공형태인덱스 == 0 || FM.누출공형태인덱스 == 1) cat = releaseCat[FM.누출공형태인덱스.Value];
                                    else cat = FM.누출공산정근거;

                                    sb.Append(string.Format("  누출공 : {0:F1} mm ({1}) \n", diameter * 1000, cat));

                                }

                            }
                            if (MT != ModelType.Toxic)
                            {
                                sb.Append(string.Format("  누출률 : {0:F3} kg/sec\n", S.ReleaseRate));
                            }
                            else
                            {
                                sb.Append(string.Format("  누출률 : {0:F3} kg/sec\n", S.ReleaseRate));
                                if (V == VESSEL_TYPE.SOURCE_No_Tank) sb.Append(string.Format("  완화지수 : {0:F1} %\n", EF.누출률감소율.Value));
                            }

                        }

                        builder.MoveToMergeField("ReleaseInfo");
                        builder.Write(sb.ToString());
                    }
                    else
                    {
                        // BLEVE gets a fixed sentence saying no separate release scenario is
                        // needed.
                        builder.MoveToMergeField("ReleaseInfo");
                        builder.Write("  BLEVE 사고는 별도의 누출 시나리오가 필요하지 않습니다.\n");
                    }
                }
                else
                {
                    // The standalone head-open type likewise gets a fixed sentence instead of
                    // release details.
                    builder.MoveToMergeField("ReleaseInfo");
                    builder.Write("  상부개방형(단독설비) 용기는 별도의 누출 시나리오가 필요하지 않습니다.\n");
                }



                // Prints the ModelType member name, such as Toxic or VCE.
                builder.MoveToMergeField("ModelType");
                builder.Write(string.Format("{0}", MT));

                sb.Clear();
                // Phase is derived from the storage-state text, the vapour pressure and the
                // absolute pressure, and it is handed to CVessel.
                PHASE Phase = Util.GetPhaseFromString(EF.저장상태, M.VP, P + 1.01325e5);
                // In the worst case, Env supplies only AreaType; without an environment the
                // project's surface roughness gives it, as Util.GetEnvironment does.
                CEnvironment Env = Util.GetEnvironment(Project);
                if (S.구분 == "최악")
                {
                    // The worst-case environment uses 298.15 K, one standard atmosphere, wind 1.5,
                    // humidity 50 and stability F. D becomes 0.1 here, overriding the 0 used for
                    // the worst-case report fields.
                    E = new CEnvironment(298.15, 1.01325e5, 1.5, 0.0, 50.0, STABILITY.F, Env?.AreaType ?? (Project.지표면굴곡도 == 0 ? AREATYPE.URBAN : AREATYPE.RURAL));
                    D = 0.1;
                }
                else E = Util.GetEnvironment(Project);
                // The scenario manager holds all effect inputs. Vessel, heights, hole, seal grade,
                // efficiency, ratio and duration must be set before the first GetEffect call
                // below.
                CScenarioManager Scen = new CScenarioManager("", E);



                // Vessels with a release point get a full CVessel with mass and dimensions.
                // 용기형태인덱스 0 leaves Length at 0.
                if (V != VESSEL_TYPE.SOURCE_No_Piping)
                {
                    double Diameter = DravaLor.CUnitCnv.Length(EF.용기직경, EF.용기직경인덱스, 0);
                    double Length = 0.0;
                    if (EF.용기형태인덱스 != 0)
                        Length = DravaLor.CUnitCnv.Length(EF.용기길이, EF.용기길이인덱스, 0) ;
                    CVessel TK = new CVessel(M, T, AmbientP, ReleaseMass, Phase, V, Diameter, Length);

                    Scen.Vessel = TK;
                    Scen.H = H;
                    Scen.D = D;
                    // BottomH repeats the 지면거리 conversion and is set even in the worst case, where
                    // H itself is 0.
                    Scen.BottomH = DravaLor.CUnitCnv.Length(EF.지면거리.Value, EF.지면거리인덱스.Value, 0);


                    double DikeArea = 0;

                    if (EF.다이크여부)
                        DikeArea = DravaLor.CUnitCnv.Area(EF.다이크직경.Value, EF.다이크직경인덱스.Value, 0);
                    // Converts the dike area into the diameter of a circle with that area,
                    // sqrt(4A/π). An area of 78.54 gives 10.0, and no dike gives 0.
                    TK.DikeD = Math.Sqrt((DikeArea * 4 / Math.PI));

                    // Writes 0 back into the facility entity when the seal grade is empty, so this
                    // report changes the caller's object.
                    if (EF.밀폐등급 == null) EF.밀폐등급 = 0;

                    // The release type is set to Gas and the rate is forced to S.ReleaseRate, so
                    // the effect models use the scenario's stored rate.
                    Scen.ReleaseType = ConsequenceModule.ReleaseType.Gas;
                    Scen.ForceReleaseRate = S.ReleaseRate;

                }
                else
                {

                    // The standalone head-open vessel is built without mass or dimensions and
                    // releases through its top area, so that area value must be present.
                    CVessel TK = new CVessel(M, T, AmbientP, Phase, V);

                    Scen.Vessel = TK;
                    Scen.HeadOpen = true;
                    Scen.HeadArea = DravaLor.CUnitCnv.Area(EF.용기상부면적.Value, EF.용기상부면적인덱스.Value, 0);
                    

                }
                Scen.Interior = EF.실내여부;
                // Interior and seal grade apply to every vessel type; a null grade becomes
                // SealGrade 0.
                Scen.SealGrade = (SealGrade)(EF.밀폐등급 ?? 0);

                // The worst case fixes explosion efficiency at 0.03, matching the 3 % printed in
                // the VCE block. Otherwise the stored percentage is divided by 100; when it is
                // missing, Etha keeps whatever value the scenario manager already holds.
                if (S.구분 == "최악") Scen.Etha = 0.03;
                else
                {
                    if (FM.폭발효율.HasValue) Scen.Etha = FM.폭발효율.Value / 100.0;
                }

                // The mitigation ratio applies only to SOURCE_No_Tank, where a 누출률감소율 of 30 gives
                // 0.3. The VCE block checks it to decide whether to note mitigation.
                if (V == VESSEL_TYPE.SOURCE_No_Tank) Scen.Ratio = EF.누출률감소율.Value / 100.0;
                else Scen.Ratio = 0.0;

                // Non-worst scenarios fill Duration and ReleaseMass here, since the worst case
                // wrote them earlier. Without a duration, the full storage amount is printed.
                if (S.구분 != "최악")
                {
                    if (!FM.누출지속시간.HasValue)
                    {
                        builder.MoveToMergeField("Duration");
                        builder.Write("-");
                        builder.MoveToMergeField("ReleaseMass");
                        builder.Write(string.Format("{0:F1}", ReleaseMass));
                    }
                    else
                    {
                        // The duration reaches both the scenario manager and the report. The
                        // released mass is rate × duration capped at the vessel's mass: 2 kg/s
                        // over 600 s gives 1200 kg, but a 1000 kg vessel prints 1000.00.
                        double Duration = DravaLor.CUnitCnv.Time(FM.누출지속시간.Value, FM.누출지속시간인덱스.Value, 0);



                        Scen.Duration = Duration;
                        builder.MoveToMergeField("Duration");
                        builder.Write(string.Format("{0:F1}", Duration));
                        // Scen.Vessel.Mass is read back from the vessel built above; for the
                        // standalone head-open vessel no mass was passed to its constructor.
                        double M1 = Scen.Vessel.Mass;

                        if (S.ReleaseRate * Duration > M1)
                        {
                            builder.MoveToMergeField("ReleaseMass");
                            builder.Write(string.Format("{0:F2}", M1));
                        }
                        else
                        {
                            builder.MoveToMergeField("ReleaseMass");
                            builder.Write(string.Format("{0:F2}", S.ReleaseRate * Duration));
                        }
                    }
                }


                // The piping-connected head-open type gets up to two model results. This heading
                // introduces the pipe release, and the pool-fire and toxic cases add a second
                // result for the open top.
                if (V == VESSEL_TYPE.SOURCE_With_Piping)
                    sb.Append(string.Format("상부개방형 배관누출에 의한 {0}\n", MT.ToString()));




                // Only BLEVE, Poolfire, Jetfire, VCE and Toxic append text. Any other ModelType
                // leaves ModelInfo holding at most the heading above.
                switch (MT)
                {
                    case ModelType.BLEVE:
                        // Fireball size, centre height and duration come from the CFireBall that
                        // the manager returns for this scenario.
                        CFireBall FireBall = Scen.GetEffect(EFFECT_TYPE.FireBall, ref p) as CFireBall;

                        sb.Append(string.Format("  화구  최대직경 : {0:N1} m\n", FireBall.MaxDiameter));
                        sb.Append(string.Format("  화구  중심높이 : {0:N1} m\n", FireBall.Height));
                        sb.Append(string.Format("  화구  지속시간 : {0:N0} m\n", FireBall.Duration));

                        break;

                    case ModelType.Poolfire:
                        CPoolFire PoolFire = Scen.GetEffect(EFFECT_TYPE.PoolFire, ref p) as CPoolFire;

                        sb.Append(string.Format("  풀의 직경 : {0:N1} m\n", PoolFire.PoolD));
                        sb.Append(string.Format("  화염  최대높이 : {0:N1} m\n", PoolFire.Height));
                        // The impact distance is read at the threshold App.ThermalLevel, and a
                        // blank line separates it from any second result.
                        sb.Append(string.Format("  영향범위 : {0:N1} m\n\n", PoolFire.GetDistance(App.ThermalLevel)));

                        // Switching Scen to head-open mode with the top area and calling GetEffect
                        // again yields the pool fire from the open top. Scen stays in head-open
                        // mode afterwards.
                        if (V == VESSEL_TYPE.SOURCE_With_Piping)
                        {
                            sb.Append(string.Format("상부개방부에 의한 {0}\n", MT.ToString()));
                            Scen.HeadOpen = true;
                            Scen.HeadArea = DravaLor.CUnitCnv.Area(EF.용기상부면적.Value, EF.용기상부면적인덱스.Value, 0);

                            CPoolFire PoolFire2 = Scen.GetEffect(EFFECT_TYPE.PoolFire, ref p) as CPoolFire;

                            sb.Append(string.Format("  풀의 직경 : {0:N1} m\n", PoolFire2.PoolD));
                            sb.Append(string.Format("  화염  최대높이 : {0:N1} m\n", PoolFire2.Height));
                            sb.Append(string.Format("  영향범위 : {0:N1} m\n\n", PoolFire2.GetDistance(App.ThermalLevel)));
                        }

                        break;



                    // The jet fire block reports only the flame direction and flame length.
                    case ModelType.Jetfire:
                        CJetFire JetFire = Scen.GetEffect(EFFECT_TYPE.JetFire, ref p) as CJetFire;

                        // The worst case always reports horizontal. Otherwise only 제트방향 "수평" does,
                        // and any other value reads as vertical.
                        if (S.구분 == "최악" || FM.제트방향 == "수평") sb.Append("  화염의 분사방향 : 수평\n");
                        else sb.Append("  화염의 분사방향 : 수직\n");


                        sb.Append(string.Format("  화염  분사길이 : {0:N1} m\n", JetFire.FlameLength));
      

                        break;

                    case ModelType.VCE:
                        // The explosion mass comes from the CTNOVCE effect returned for
                        // EFFECT_TYPE.Explosion.
                        CTNOVCE Vcloud = Scen.GetEffect(EFFECT_TYPE.Explosion, ref p) as CTNOVCE;
                        double ExplosionMass = Vcloud.ExplosionMass;

                        // The mitigation note appears only when both the manager's Ratio and
                        // PassiveRatio are non-zero.
                        if (Scen.Ratio == 0.0 || Scen.PassiveRatio == 0.0)
                            sb.Append(string.Format("  폭발총량 : {0:N1} kg\n", ExplosionMass));
                        else
                        {
                            sb.Append(string.Format("  폭발총량 : {0:N1} kg (완화장치 완화율이 적용되었음)\n", ExplosionMass));
                            
                        }

                        sb.Append(string.Format("  화염팽창형태 : {0}\n", S.FacilityModel.화염팽창형태));
                        sb.Append(string.Format("  장애물밀도 : {0}\n", S.FacilityModel.장애물밀도));
                        sb.Append(string.Format("  혼합물반응성 : {0}\n", S.FacilityModel.반응성));
                        // Charge strength is obtained from GetChargeStrength using the
                        // flame-expansion, reactivity and obstacle-density settings printed just
                        // above.
                        sb.Append(string.Format("  Charge Strength : {0}\n", GetChargeStrength(S.FacilityModel.화염팽창형태, S.FacilityModel.반응성, S.FacilityModel.장애물밀도)));
                        // The worst case prints the fixed 3 % that was set on Etha; otherwise the
                        // stored percentage is printed as is.
                        sb.Append(string.Format("  폭발효율 : {0}%\n", S.구분 == "최악" ? 3 : S.FacilityModel.폭발효율));
                        break;

                    case ModelType.Toxic:
                        // level is the toxic endpoint 독성농도, and the distance search below looks
                        // for where the concentration falls to it.
                        double level = EF.독성농도.Value;
                        bool bIgn = false;
                        double Distance;
                        CEffect Effect = Scen.GetEffect(EFFECT_TYPE.Disperse, ref p);
                        // A Gaussian plume is first probed with GetConc(10000, 0.0, 1.0). If that
                        // concentration still exceeds the endpoint, the distance is the 10000 cap;
                        // otherwise GetDistance solves for it. A SLAB result is capped at 10000
                        // directly.
                        if (Effect is CGPlume)
                        {
                            CGPlume Gplume = Effect as CGPlume;
                            double TestValue = Gplume.GetConc(10000, 0.0, 1.0);
                            if (TestValue > level)
                                Distance = 10000;
                            else
                                Distance = Gplume.GetDistance(1.0, level);
                        }
                        else
                        {
                            CSLAB Slab = Effect as CSLAB;
                            Distance = Slab.GetDistance(level);
                            if (Distance > 10000) Distance = 10000;

                        }

                        // For a liquid-phase release, a NaN distance or one shorter than pool
                        // radius + 5 is raised to that bound, and bIgn is set; a pool radius of 3
                        // gives 8. bIgn switches the report to the ground-contamination text
                        // instead of the dispersion details.
                        if (p == PHASE.Liquid)
                        {
                            if (Double.IsNaN(Distance) || Distance < Scen.PoolRadius + 5)
                            {
                                Distance = Scen.PoolRadius + 5;
                                bIgn = true;
                            }
                        }

                        if (bIgn == false)
                        {
                            // The gas-type and model text follow Scen.IsDense, and DispersionQ is
                            // reported as the air-entrainment rate.
                            if (Scen.IsDense) sb.Append("  누출가스의 형태 : 무거운 가스\n");
                            else sb.Append("  누출가스의 형태 : 가벼운 가스\n");

                            if (Scen.IsDense) sb.Append("  확산모델 : 슬랩(SLAB) 모델\n");
                            else sb.Append("  확산모델 : 가우시안(Gaussian) 모델\n");



                            sb.Append(string.Format("  대기흡입률 : {0:N2} kg/sec\n", Scen.DispersionQ));


                            // A user-defined endpoint prints its value and the stated basis; a
                            // null 사용자정의독성 counts as false.
                            if (EF.사용자정의독성 ?? false)
                            {
                                sb.Append(string.Format("  사용자정의 독성기준 : {0:F2} ppm\n", EF.독성농도.Value));
                                sb.Append(string.Format("  독성기준 근거 : {0}", EF.독성근거));
                            }
                            else
                            {
                                // Indices 0, 5 and 6 (ERPG2, AEGL2, PAC2) print the ppm endpoint
                                // itself. The others print the entered value 입력독성농도 alongside the
                                // converted ERPG2 ppm value used as level. The index must lie in
                                // 0–8.
                                string[] strData = new string[] { "ERPG2", "LD50", "LC50 30min", "LC50 4hr", "IDLH", "AEGL2", "PAC2", "LC50 30min (mg/L)", "LC50 4hr (mg/L)" };

                                if (EF.독성농도인덱스 == 0 || EF.독성농도인덱스 == 5 || EF.독성농도인덱스 == 6)
                                    sb.Append(string.Format("  {0} 독성기준 : {1:F2} ppm\n", strData[EF.독성농도인덱스.Value], EF.독성농도.Value));
                                else
                                    sb.Append(string.Format("  {0} 독성기준 : {1:F2} => ERPG2 독성기준 {2:F2} ppm\n", strData[EF.독성농도인덱스.Value], EF.입력독성농도.Value, EF.독성농도.Value));
                            }
                            sb.Append(string.Format("  영향범위 : {0:F1} m\n", Distance));


                            // The piping-connected head-open type repeats the whole dispersion
                            // search for the open top, with the same 10000 cap and pool-radius
                            // floor.
                            if (V == VESSEL_TYPE.SOURCE_With_Piping)
                            {
                                sb.Append(string.Format("상부개방부에 의한 {0}\n", MT.ToString()));
                                Scen.HeadOpen = true;
                                Scen.HeadArea = DravaLor.CUnitCnv.Area(EF.용기상부면적.Value, EF.용기상부면적인덱스.Value, 0);

                                CEffect Effect2 = Scen.GetEffect(EFFECT_TYPE.Disperse, ref p);
                                level = EF.독성농도.Value;
                                bIgn = false;
                                double Distance2;

                                if (Effect2 is CGPlume)
                                {
                                    CGPlume Gplume = Effect2 as CGPlume;
                                    double TestValue = Gplume.GetConc(10000, 0.0, 1.0);
                                    if (TestValue > level)
                                        Distance2 = 10000;
                                    else
                                        Distance2 = Gplume.GetDistance(1.0, level);
                                }
                                else
                                {
                                    CSLAB Slab = Effect2 as CSLAB;
                                    Distance2 = Slab.GetDistance(level);
                                    if (Distance2 > 10000) Distance2 = 10000;

                                }

                                if (p == PHASE.Liquid)
                                {
                                    if (Double.IsNaN(Distance2) || Distance2 < Scen.PoolRadius + 5)
                                    {
                                        Distance2 = Scen.PoolRadius + 5;
                                        bIgn = true;
                                    }
                                }

                                if (Scen.IsDense) sb.Append("  누출가스의 형태 : 무거운 가스\n");
                                else sb.Append("  누출가스의 형태 : 가벼운 가스\n");

                                if (Scen.IsDense) sb.Append("  확산모델 : 슬랩(SLAB) 모델\n");
                                else sb.Append("  확산모델 : 가우시안(Gaussian) 모델\n");

                                sb.Append(string.Format("  대기흡입률 : {0:N2} kg/sec\n", Scen.DispersionQ));

                                if (EF.사용자정의독성 ?? false)
                                {
                                    sb.Append(string.Format("  사용자정의 독성기준 : {0:F2} ppm\n", EF.독성농도.Value));
                                    sb.Append(string.Format("  독성기준 근거 : {0}", EF.독성근거));
                                }
                                else
                                {
                                    string[] strData2 = new string[] { "ERPG2", "LD50", "LC50 30min", "LC50 4hr", "IDLH", "AEGL2", "PAC2", "LC50 30min (mg/L)", "LC50 4hr (mg/L)" };

                                    if (EF.독성농도인덱스 == 0 || EF.독성농도인덱스 == 5 || EF.독성농도인덱스 == 6)
                                        sb.Append(string.Format("  {0} 독성기준 : {1:F2} ppm\n", strData2[EF.독성농도인덱스.Value], EF.독성농도.Value));
                                    else
                                        sb.Append(string.Format("  {0} 독성기준 : {1:F2} => ERPG2 독성기준 {2:F2} ppm\n", strData2[EF.독성농도인덱스.Value], EF.입력독성농도.Value, EF.독성농도.Value));
                                }

                                sb.Append(string.Format("  영향범위 : {0:F1} m\n\n", Distance2));
                            }


                            // Water-reactive materials add one or two reaction products. Each
                            // product is dispersed on its own, with its ERPG2 as the endpoint.
                            if (EF.Material.IsWaterReactivity)
                            {
                                Material M1 = S.FacilityModel.EvaluationFacility.Material;
                                WaterReactivityMaterial WM1 = M1.WaterReactivityMaterial;

                                // Single requires exactly one OCA record with the reactant's CAS
                                // number and throws otherwise. First, used for the product, throws
                                // when no record matches.
                                var materialReaction = (from t in App.DB.Materials where t.CASNo == WM1.CASNo && t.OCA == true select t).Single();
                                CAMaterial cMR = Util.GetCAMaterial(materialReaction);


                                var materialAfterReaction = (from t in App.DB.Materials where t.CASNo == WM1.RCASNo && t.OCA == true select t).First();

                                // The product is dispersed at the ambient temperature E.Ta, with
                                // its amount scaled by Multiplier × product MW / reactant MW. With
                                // Multiplier 1, a product of MW 36.5 from a reactant of MW 170
                                // gives about 0.215.
                                Scen.WaterReactivityMaterial = Util.GetCAMaterial(materialAfterReaction);
                                Scen.WaterReactivityMaterial.T = E.Ta;
                                Scen.WaterReactivityMultiplier = M1.WaterReactivityMaterial.Multiplier *
                                    Scen.WaterReactivityMaterial.MW / cMR.MW;


                                // The endpoint switches to the product's ERPG2, which must not be
                                // null.
                                level = materialAfterReaction.ERPG2.Value;
                                Effect = Scen.GetEffect(EFFECT_TYPE.Disperse, ref p);
                                double Distance1;
                                if (Effect is CGPlume)
                                {
                                    CGPlume Gplume = Effect as CGPlume;
                                    double TestValue = Gplume.GetConc(10000, 0.0, 1.0);
                                    if (TestValue > level)
                                        Distance1 = 10000;
                                    else
                                        Distance1 = Gplume.GetDistance(1.0, level);
                                }
                                else
                                {
                                    CSLAB Slab = Effect as CSLAB;
                                    Distance1 = Slab.GetDistance(level);
                                    if (Distance1 > 10000) Distance1 = 10000;

                                }
                                // Distance keeps the larger of the two results, and a NaN left by
                                // the first search is replaced.
                                if (Distance1 > Distance || Double.IsNaN(Distance)) Distance = Distance1;

                                sb.Append("\n");

                                sb.Append(string.Format("  물반응물질 : {0}\n", materialAfterReaction.NAME));
                                // DispersionQ now reflects the reaction-product run, not the
                                // primary release.
                                sb.Append(string.Format("  반응 후 흡입률 : {0:F2} kg/sec\n", Scen.DispersionQ));
                                sb.Append(string.Format("  ERPG2 독성기준 : {0:F1} ppm\n", materialAfterReaction.ERPG2.Value));
                                sb.Append(string.Format("  영향범위 : {0:F1} m\n", Distance1));


                                // A second product is handled the same way using Multiplier2. Its
                                // lookup has no OCA filter and takes the first CAS match.
                                if (WM1.RCASNo2 != null)
                                {
                                    var materialAfterReaction2 = (from t in App.DB.Materials where t.CASNo == WM1.RCASNo2 select t).First();

                                    Scen.WaterReactivityMaterial = Util.GetCAMaterial(materialAfterReaction2);
                                    Scen.WaterReactivityMaterial.T = E.Ta;
                                    Scen.WaterReactivityMultiplier = S.FacilityModel.EvaluationFacility.Material.WaterReactivityMaterial.Multiplier2 *
                                        Scen.WaterReactivityMaterial.MW / cMR.MW;
                                    level = materialAfterReaction2.ERPG2.Value;
                                    Effect = Scen.GetEffect(EFFECT_TYPE.Disperse, ref p);
                                    if (Effect is CGPlume)
                                    {
                                        CGPlume Gplume = Effect as CGPlume;
                                        double TestValue = Gplume.GetConc(10000, 0.0, 1.0);
                                        if (TestValue > level)
                                            Distance1 = 10000;
                                        else
                                            Distance1 = Gplume.GetDistance(1.0, level);
                                    }
                                    else
                                    {
                                        CSLAB Slab = Effect as CSLAB;
                                        Distance1 = Slab.GetDistance(level);
                                        if (Distance1 > 10000) Distance1 = 10000;

                                    }
                                    if (Distance1 > Distance) Distance = Distance1;

                                    sb.Append("\n");

                                    sb.Append(string.Format("  물반응물질 : {0}\n", materialAfterReaction2.NAME));
                                    sb.Append(string.Format("  반응 후 흡입률 : {0:F2} kg/sec\n", Scen.DispersionQ));
                                    sb.Append(string.Format("  ERPG2 독성기준 : {0:F1} ppm\n", materialAfterReaction2.ERPG2.Value));
                                    sb.Append(string.Format("  영향범위 : {0:F1} m\n", Distance1));
                                }
                            }

                        }
                        else
                        {
                            // The contamination text uses the scenario's stored 피해반경 rather than
                            // the computed distance.
                            sb.Append("  독성영향범위 형태 : 액상물질에 의한 지표면 오염\n");
                            sb.Append(string.Format("  오염반경 : {0:F1} m\n", S.피해반경));

                        }


                        break;

                }

                // ModelInfo receives everything the switch appended, including the pipe-release
                // heading.
                builder.MoveToMergeField("ModelInfo");
                builder.Write(sb.ToString());

                builder.MoveToMergeField("R");
                // R prints the stored 피해반경 with one decimal, with "-" passed to GetSafeString as
                // the fallback.
                builder.Write(Util.GetSafeString(string.Format("{0:F1}", S.피해반경), "-"));
                
            }
            else
            {
                // External evaluations fill only the note text after the vessel fields. Release,
                // weather and model fields are left as the external template has them.
                builder.MoveToMergeField("Note");
                builder.Write(EF.외부평가설명);
            }


            // The document is returned unsaved, and the caller decides where to write it.
            return doc;

        }
    }
}
