/*
 * Fills Aspose.Words templates from the project database and either opens the finished document or
 * hands it to a caller. UserReport loads one template and moves a DocumentBuilder from merge field
 * to merge field, writing facility, weather, release and distance values. It also configures a
 * CVessel and a CScenarioManager from the same converted inputs. It then draws the facility marker
 * and one circle per distance onto a copy of the map, inserts that image, saves the file to the
 * temp directory and opens it. The Get* helpers each load their own template and return a
 * Document: single values go through InputMergeField, and lists go through a DataTable merged into
 * a template region. The Create* methods empty a Report template, append one helper's document,
 * save the result and open it.
 */
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.MailMerging;
using ConsequenceModule;
using DB;
using Newtonsoft.Json;
using BelviRel.Models;
using DravaLor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;

namespace BelviRel
{
    public partial class Report
    {
        /// <summary>
        /// Returns 0 when any key is null; otherwise Single needs exactly one ChargeStrengths row
        /// matching all three keys and throws if there is none or more than one.
        /// </summary>
        static int GetChargeStrength(string FlameType, string Reactivity, string Density)
        {
            if (FlameType == null || Reactivity == null || Density == null)
                return 0;
            return App.DB.ChargeStrengths.Single(t => t.화염팽창형태 == FlameType && t.반응성 == Reactivity && t.밀도 == Density).값;
        }
        /// <summary>
        /// Infos gives one title, threshold and distance per entry. Each entry fills the template
        /// fields numbered from 1 in list order and is also drawn as a circle on the map. The
        /// result overwrites UserReport.doc in App.TempDirectory and is then opened.
        /// </summary>
        public static void UserReport(DB.Project Project, DB.Scenario S, List<Dialogs.EvacuationInfo> Infos)
        {
            string TemplatePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";

            Document doc = new Document(TemplatePath + "사용자피해거리.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            // G is null when 보고서영역 is null. Otherwise it is built from the rectangle parsed out of
            // that string, the output size 보고서W by 보고서H and the zoom 줌레벨, and those nullable
            // values must then hold values or .Value throws. The map drawing further down uses G
            // whenever bitmap is not null.
            Geometry G = Project.보고서영역 != null ? new Geometry(Project.보고서영역.GetRectFromString().Left, Project.보고서영역.GetRectFromString().Top, Project.보고서영역.GetRectFromString().Width, Project.보고서영역.GetRectFromString().Height, (int)Project.보고서W.Value, (int)Project.보고서H.Value, Project.줌레벨.Value) : null;
            Bitmap bitmap = GetMapImage(Project, G);

            FacilityModel fac = S.FacilityModel;
            EvaluationFacility EF = fac.EvaluationFacility;

            // cm gets its T and Fraction set below before CVessel uses it and before its VP
            // decides the phase.
            var cm = fac.EvaluationFacility.Material.GetCAMaterial();

            // These conversions, with 0 as the last argument, feed the calculation. The report
            // lines call the same converters with a different last argument for display, so the T
            // and P written to the report can differ from these values.
            double T = CUnitCnv.Temp(EF.저장온도, EF.저장온도인덱스, 0);
            double P = CUnitCnv.Pressure(EF.저장압력, EF.저장압력인덱스, 0);
            double Mass = CUnitCnv.Mass(EF.저장용량, EF.저장용량인덱스, 0);

            cm.T = T;
            // With no 수용액농도 the fraction is set to 0 rather than left at whatever cm already held.
            if (EF.수용액농도.HasValue)
                cm.Fraction = EF.수용액농도.Value;
            else
                cm.Fraction = 0;

            // Single requires exactly one Weathers row with Month 13 for this project and throws
            // otherwise.
            var weather = App.DB.Weathers.Single(t => t.Month == 13 && t.Node.프로젝트아이디 == Project.아이디);

            // MT is used below only to leave the hole size empty for BLEVE.
            var MT = (ModelType)fac.모델형태;
            // "최악" is kept as is. Otherwise 대안여부 decides between "대안" and "사고", and a null 대안여부
            // counts as false.
            string ScenarioType;
            if (S.구분 == "최악")
            {
                ScenarioType = "최악";
            }
            else
            {
                if (S.FacilityModel.대안여부.GetValueOrDefault() == true)
                    ScenarioType = "대안";
                else
                    ScenarioType = "사고";
            }

            // The same 용기형태인덱스 that indexes this array is cast to VESSEL_TYPE further down, so
            // both orders are keyed by one number.
            string[] VesselShapes = new string[] { "일반 용기", "상부개방형 탱크", "상부개방형 용기", "개방공간 설비(직접화염)" };

            // Each MoveToMergeField puts the cursor at the named field and the next Write inserts
            // text there. The name is written twice because the template has two fields for it.
            builder.MoveToMergeField("ScenarioName");
            builder.Write(string.Format("{0} - 피해반경", EF.기기명));
            builder.MoveToMergeField("ScenarioName2");
            builder.Write(string.Format("{0} - 피해반경", EF.기기명));

            builder.MoveToMergeField("Material");
            // A null KNAME falls back to ENAME. The CAS number goes on a new line in parentheses.
            if(EF.Material.KNAME != null)
                builder.Write(string.Format("{0}\n({1})", EF.Material.KNAME, EF.Material.CASNo));
            else
                builder.Write(string.Format("{0}\n({1})", EF.Material.ENAME, EF.Material.CASNo));
            builder.MoveToMergeField("T");
            builder.Write(string.Format("{0:F1}", CUnitCnv.Temp(EF.저장온도, EF.저장온도인덱스, 1)));
            builder.MoveToMergeField("P");
            builder.Write(string.Format("{0:F1}", CUnitCnv.Pressure(EF.저장압력, EF.저장압력인덱스, 1)));
            builder.MoveToMergeField("Shape");
            // 용기형태인덱스 is the shape picked in AddEvaluationFacilityDlg (0 to 3); this array holds
            // the dialog's names in its order.
            builder.Write(VesselShapes[EF.용기형태인덱스]);
            builder.MoveToMergeField("VesselD");
            builder.Write(string.Format("{0:F1}", CUnitCnv.Length(EF.용기직경, EF.용기직경인덱스, 0)));
            builder.MoveToMergeField("Reason");
            builder.Write(Util.GetSafeString(EF.설명,""));

            // Index 0 has no second dimension, so its label and value are blanked. Index 1 is
            // labelled 용기높이, indexes 2 and 3 are labelled 용기너비, and both show 용기길이. The
            // calculation below follows the same split when it sets h.
            if (EF.용기형태인덱스 == 0)
            {
                builder.MoveToMergeField("VesselLTitle");
                builder.Write("");
                builder.MoveToMergeField("VesselL");
                builder.Write("");
            }
            else
            {
                if (EF.용기형태인덱스 == 1)
                {
                    builder.MoveToMergeField("VesselLTitle");
                    builder.Write("용기높이");
                }
                else
                {
                    builder.MoveToMergeField("VesselLTitle");
                    builder.Write("용기너비");
                }
                builder.MoveToMergeField("VesselL");
                builder.Write(string.Format("{0:F1}", CUnitCnv.Length(EF.용기길이, EF.용기길이인덱스, 0)));
            }

            // This is the storage mass converted for the calculation, not the released mass, which
            // is written further down.
            builder.MoveToMergeField("Mass");
            builder.Write(string.Format("{0:F1}", Mass));

            builder.MoveToMergeField("Phase");
            builder.Write(EF.저장상태);
            // Only "액상" shows a level, and then 저장액위 and its index must hold values or .Value
            // throws. Any other state shows "-".
            if (EF.저장상태 == "액상")
            {
                builder.MoveToMergeField("Level");
                builder.Write(string.Format("{0:F1}", CUnitCnv.Length(EF.저장액위.Value, EF.저장액위인덱스.Value, 0)));
            }
            else
            {
                builder.MoveToMergeField("Level");
                builder.Write("-");
            }

            // 다이크여부 is compared with true, so null counts as no dike and writes "-".
            if (EF.다이크여부 == true)
            {
                builder.MoveToMergeField("Dike");
                builder.Write(string.Format("{0:F1}", CUnitCnv.SquareArea(EF.다이크직경.Value, EF.다이크직경인덱스.Value, 0)));
            }
            else
            {
                builder.MoveToMergeField("Dike");
                builder.Write("-");
            }

            // A null 실내여부 is written as "N", the same as false.
            if (EF.실내여부 == true)
            {
                builder.MoveToMergeField("IsVolume");
                builder.Write("Y");
            }
            else
            {
                builder.MoveToMergeField("IsVolume");
                builder.Write("N");
            }
            // With no environment, every weather field gets "-", so the template never keeps an
            // empty merge field.
            var env = Util.GetEnvironment(Project);
            if (env != null)
            {
                string WindDirection;
                // 기상정보타입 0 takes the wind direction from 통계풍향인덱스 and any other value takes it from
                // 풍향인덱스. Whichever one is picked must hold a value.
                if (Project.기상정보타입 == 0)
                {
                    WindDirection = Util.GetWindDirection(Project.통계풍향인덱스.Value);
                }
                else
                {
                    WindDirection = Util.GetWindDirection(Project.풍향인덱스.Value);
                }
                builder.MoveToMergeField("WT");
                // Ta is in kelvin and is written in °C, for example 298.15 − 273.15 = 25.
                builder.Write(Util.GetSafeString(env.Ta - 273.15, "-"));
                builder.MoveToMergeField("Humidity");
                builder.Write(Util.GetSafeString(env.RH, "-"));
                builder.MoveToMergeField("Direction");
                builder.Write(WindDirection);
                builder.MoveToMergeField("WindSpeed");
                builder.Write(Util.GetSafeString(env.u, "-"));
                builder.MoveToMergeField("Stability");
                builder.Write(env.Stability.ToString());
                builder.MoveToMergeField("Surface");
                // 지표면굴곡도 0 is written as "도시" and anything else as "전원". This matches the
                // URBAN/RURAL choice in the worst-case environment below.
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
            // H is used both in the report and as the scenario manager's release height.
            double H = CUnitCnv.Length(fac.누출높이.Value, fac.누출높이인덱스.Value, 0);

            builder.MoveToMergeField("ReleaseType");
            // Index 0 is written as "용기누출" and anything else as "배관누출". For non-worst cases the
            // same index is cast to ReleaseType below.
            builder.Write(fac.누출형태인덱스.Value == 0 ? "용기누출" : "배관누출");
            builder.MoveToMergeField("ReleaseHeight");
            builder.Write(string.Format("{0:F1}", H));

            builder.MoveToMergeField("Cd");
            builder.Write(fac.누출공상수.Value.ToString());

            string[] HoleSizes = new string[] { "배관직경의 20%", "배관직경의 100%" };
            double D;
            // For BLEVE, or when no hole size is stored, D stays 0 and the report shows "-".
            // Otherwise D is in calculation units, while the report shows a separate conversion to
            // two decimals.
            if (MT != ModelType.BLEVE && fac.누출공크기.HasValue)
            {
                D = CUnitCnv.Length(fac.누출공크기.Value, fac.누출공크기인덱스.Value, 0);
                builder.MoveToMergeField("HoleSize");
                builder.Write(string.Format("{0:F2}", CUnitCnv.Length(fac.누출공크기.Value, fac.누출공크기인덱스.Value, 2)));
            }
            else
            {
                D = 0;
                builder.MoveToMergeField("HoleSize");
                builder.Write("-");
            }


            // Adding 101325 Pa treats the converted storage pressure as gauge and gives absolute
            // pressure. For example, 200000 becomes 301325.
            double Pressure = P + 101325;
            // The phase comes from the stored state string, the material's vapour pressure and
            // that absolute pressure.
            var phase = EF.저장상태.GetPhaseFromString(cm.VP, P + 101325);

            // h stays 0 for index 0, matching the blank second dimension in the report.
            var d = CUnitCnv.Length(EF.용기직경, EF.용기직경인덱스, 0);
            double h = 0;
            if (EF.용기형태인덱스 != 0)
                h = CUnitCnv.Length(EF.용기길이, EF.용기길이인덱스, 0);
            var Shape = (VESSEL_TYPE)EF.용기형태인덱스;
            // The vessel takes cm after its T and Fraction were set, the absolute pressure, the
            // converted mass, the derived phase and the shape cast from the same index as the
            // report name.
            CVessel vessel = new CVessel(cm, T, Pressure, Mass, phase, Shape, d, h);

            // This environment is used only for the AreaType fallback in the worst case.
            CEnvironment environment = Util.GetEnvironment(Project);
            CEnvironment envir;

            // The worst case ignores the project weather and uses fixed conditions, 298.15 K and
            // 101325 Pa among them. It still reads AreaType from the project environment, or
            // without one from the project's surface roughness, as Util.GetEnvironment does.
            if (S.구분 == "최악")
                envir = new CEnvironment(298.15, 101325, 1.5, 0, 50, STABILITY.F, environment?.AreaType ?? (Project.지표면굴곡도 == 0 ? AREATYPE.URBAN : AREATYPE.RURAL));
            else
                envir = Util.GetEnvironment(Project);

            var sm = new ConsequenceModule.CScenarioManager("", envir);
            sm.Vessel = vessel;
            sm.H = H;
            sm.D = D;
            // 지면거리 and its index must hold values or .Value throws.
            sm.BottomH = CUnitCnv.Length(EF.지면거리.Value, EF.지면거리인덱스.Value, 0);
            double DikeArea = 0;
            if (EF.다이크여부 == true)
                DikeArea = CUnitCnv.Area(EF.다이크직경.Value, EF.다이크직경인덱스.Value, 0);
            // DikeD is the diameter of a circle with the dike area, d = √(4A/π). An area of 3.1416
            // gives 2, and with no dike the area of 0 gives 0.
            vessel.DikeD = Math.Sqrt((DikeArea*4)/Math.PI);
            // The worst case is always instantaneous. Otherwise 누출형태인덱스 is cast directly, so its
            // numbering must follow ReleaseType.
            if (S.구분 == "최악")
                sm.ReleaseType = ReleaseType.INSTANTANEOUS;
            else
                sm.ReleaseType = (ReleaseType)fac.누출형태인덱스.Value;

            // A null 밀폐등급 is set to 0 on EF itself, so the change stays on the entity after this
            // method.
            if (EF.밀폐등급 == null)
                EF.밀폐등급 = 0;
            // The scenario's stored release rate is forced onto the manager, and the same rate is
            // written to the report below.
            sm.ForceReleaseRate = S.ReleaseRate;
            sm.Interior = EF.실내여부;
            sm.SealGrade = (SealGrade)EF.밀폐등급.Value;

            // "최악" uses a fixed 0.03. Otherwise 폭발효율 is a percentage, so 10 gives 0.1, and when it
            // is missing Etha is not assigned here.
            if (S.구분 == "최악")
                sm.Etha = 0.03;
            else
            {
                if (fac.폭발효율.HasValue)
                    sm.Etha = fac.폭발효율.Value / 100d;
            }
            // Only a horizontal cylinder uses 누출률감소율, which must then hold a value. It is a
            // percentage, so 25 gives 0.25.
            if (Shape == VESSEL_TYPE.HORIZONTAL_CYLINDER)
                sm.Ratio = EF.누출률감소율.Value / 100d;
            else
                sm.Ratio = 0;

            // Without a duration, sm.Duration is not set and the report shows the whole storage
            // mass as the released mass.
            if (!fac.누출지속시간.HasValue)
            {
                builder.MoveToMergeField("Duration");
                builder.Write("-");
                builder.MoveToMergeField("ReleaseMass");
                builder.Write(string.Format("{0:F1}", Mass));
            }
            else
            {
                double dur = CUnitCnv.Time(fac.누출지속시간.Value, fac.누출지속시간인덱스.Value, 0);
                sm.Duration = dur;
                builder.MoveToMergeField("Duration");
                builder.Write(string.Format("{0:F1}", dur));

                // The released mass is capped at the vessel mass. For example, a rate of 2 over
                // 600 gives 1200, so a 1000 mass is written as 1000.00.
                double mass = sm.Vessel.Mass;
                if (S.ReleaseRate * dur > mass)
                {
                    builder.MoveToMergeField("ReleaseMass");
                    builder.Write(string.Format("{0:F2}", mass));
                }
                else
                {
                    builder.MoveToMergeField("ReleaseMass");
                    builder.Write(string.Format("{0:F2}", S.ReleaseRate * dur));
                }
            }

            builder.MoveToMergeField("ReleaseRate");
            builder.Write(string.Format("{0:F3}", S.ReleaseRate));

            // Only the first item of this collection is used below, and its size is halved when it
            // holds an image.
            var Shapes = doc.GetChildNodes(NodeType.Shape, true);

            // Numbering starts at 1 to match the template's 기준1, 기준값1 and 결과1 fields.
            int index = 1;
            foreach (var I in Infos)
            {
                builder.MoveToMergeField("기준"+index.ToString());
                builder.Write(string.Format("{0}", I.Title));
                builder.MoveToMergeField("기준값"+index.ToString());
                builder.Write(string.Format("{0} ppm", I.Value));
                builder.MoveToMergeField("결과"+index.ToString());
                builder.Write(string.Format("{0:F1} m", I.Dist));
                index++;
            }

            if (bitmap != null)
            {
                // Drawing happens on a clone, so the bitmap returned by GetMapImage is left
                // unchanged.
                Bitmap D2 = bitmap.Clone() as Bitmap;
                using (Graphics g = Graphics.FromImage(D2))
                {
                    // The marker is centred on the facility's logical X,Y by subtracting half the
                    // icon size. For example, a point at (400,300) with a 32×32 icon is drawn from
                    // (384,284).
                    var dp = G.LPToDP(new System.Windows.Point(EF.X.Value, EF.Y.Value));
                    g.DrawImage(Res.MarkerIcon, new Point((int)(dp.X - Res.MarkerIcon.Width / 2), (int)(dp.Y - Res.MarkerIcon.Height / 2)));

                    var center = G.LPToDP(new System.Windows.Point(EF.X.Value, EF.Y.Value));
                    foreach (var I in Infos)
                    {
                        // The radius in metres is scaled to pixels as the site map's circles are.
                        float D1 = (float)G.LPToDP(I.Dist);
                        using (Pen pen = new Pen(IntToColor(I.ColorValue), 2))
                        {
                            // The bounding box starts D1 left of and above the centre and is 2·D1
                            // wide and high, so the circle's radius is D1 pixels.
                            g.DrawEllipse(pen, (float)center.X - D1, (float)center.Y - D1, D1 * 2, D1 * 2);

                            string S1 = string.Format("{0:F1}m", I.Dist);
                            using (System.Drawing.Font font = new System.Drawing.Font("굴림", 9))
                            {
                                // The label starts at the centre's x and sits 10 px above the top
                                // of its circle.
                                g.DrawString(S1, font, Brushes.White, new PointF((float)center.X, (float)center.Y - D1 - 10));
                            }
                        }
                    }
                }
                // The image is inserted as a PNG at the Environment field from an in-memory
                // stream, so no temporary image file is written.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    D2.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    builder.MoveToMergeField("Environment");
                    builder.InsertImage(memoryStream);
                    memoryStream.Close();
                }

                // This assumes the document has at least one shape, because Shapes[0] is read
                // without a count check. Halving turns an 800×600 bitmap into a 400×300 shape.
                Aspose.Words.Drawing.Shape shape = (Aspose.Words.Drawing.Shape)Shapes[0];
                if (shape.HasImage == true)
                {
                    shape.Width = D2.Width/2;
                    shape.Height = D2.Height/2;
                }
            }

            // The file name is fixed, so each run overwrites the previous report.
            string filename = "UserReport.doc";
            doc.Save(App.TempDirectory + filename);
            System.Diagnostics.Process.Start(App.TempDirectory + filename);
        }
        /// <summary>
        /// Loads the Report template, removes all of its content and appends the HCS document with
        /// its own formatting. The file is then saved and opened at a fixed path. An IOException
        /// during the save or open, such as when the file is already open, shows a message instead
        /// of propagating.
        /// </summary>
        public static void CreateTestHCSReport(int HCSInfoID)
        {
            string TemplatePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";

            Document doc = new Document(TemplatePath + "Report.Doc");
            // After this the loaded document has no content of its own, so everything in the
            // output comes from the appended document.
            doc.RemoveAllChildren();
            doc.AppendDocument(GetHCSInfo(HCSInfoID, TemplatePath), ImportFormatMode.KeepSourceFormatting);

            try
            {
                doc.Save(@"D:\Temp\Report.doc");
                System.Diagnostics.Process.Start(@"D:\Temp\Report.doc");
            }
            catch (IOException)
            {
                System.Windows.MessageBox.Show(@"보고서 파일이 열려 있습니다. 보고서 파일을 닫고 다시 시도해 주세요!");
            }
        }
        /// <summary>
        /// Works the same way for the project's material list. Single throws when no project has
        /// ProjectID, and there is no IOException handling here, so a save failure propagates to
        /// the caller.
        /// </summary>
        public static void CreateMaterialReport(int ProjectID)
        {
            string TemplatePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\";
            Document doc = new Document(TemplatePath + "Report.doc");
            doc.RemoveAllChildren();
            doc.AppendDocument(GetMaterialList(App.DB.Projects.Single(t => t.아이디 == ProjectID), TemplatePath), ImportFormatMode.KeepSourceFormatting);
            doc.Save(@"D:\Temp\Report.doc");
            System.Diagnostics.Process.Start(@"D:\Temp\Report.doc");
        }
        /// <summary>
        /// SingleOrDefault returns null when the project has no Inhabitant row and throws when it
        /// has several. With none, the template's fields are left untouched.
        /// </summary>
        private static Document GetInhabitantInfo(DB.Project Project, string TemplatePath)
        {
            Document doc = new Document(TemplatePath + "주민고지.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);
            Inhabitant Inhabitant = App.DB.Inhabitants.SingleOrDefault(t => t.Node.프로젝트아이디 == Project.아이디);

            if (Inhabitant != null)
            {
                InputMergeField(builder, "명칭", Inhabitant.사업장명);
                InputMergeField(builder, "주소", Inhabitant.주소);
                InputMergeField(builder, "대표전화", Inhabitant.대표전화);
                InputMergeField(builder, "종류", Inhabitant.종류);
                InputMergeField(builder, "유해성", Inhabitant.유해성);
                InputMergeField(builder, "사고위험성", Inhabitant.사고위험성);
                InputMergeField(builder, "영향범위", Inhabitant.영향범위);
                InputMergeField(builder, "방제장비", Inhabitant.방제장비);
                InputMergeField(builder, "경보전달방법", Inhabitant.경보전달방법);
                InputMergeField(builder, "행동요령", Inhabitant.행동요령);
                InputMergeField(builder, "비상연락기관", Inhabitant.비상연락);
            }

            return doc;
        }
        /// <summary>
        /// Reads one HCSInfo row by id and deserializes its 상세정보 JSON into HCSInfoModel. Each model
        /// property is then written to the template field of the same name, and B2 takes an image
        /// instead of text.
        /// </summary>
        private static Document GetHCSInfo(int HCSInfoID, string TemplatePath)
        {
            string IMGFolderPath = AppDomain.CurrentDomain.BaseDirectory + "HCSImages\\";
            HCSInfo HCSInfo = App.DB.HCSInfos.Single(t => t.아이디 == HCSInfoID);

            HCSInfoModel Model = JsonConvert.DeserializeObject<HCSInfoModel>(HCSInfo.상세정보);
            Document doc = new Document(TemplatePath + "사고대비물질의유해성정보.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            InputMergeField(builder, "A1", Model.A1);
            InputMergeField(builder, "A2", Model.A2);
            InputMergeField(builder, "A3", Model.A3);
            InputMergeField(builder, "A4", Model.A4);
            InputMergeField(builder, "A5", Model.A5);
            InputMergeField(builder, "A6", Model.A6);
            InputMergeField(builder, "A7", Model.A7);
            InputMergeField(builder, "A8", Model.A8);
            InputMergeField(builder, "A9", Model.A9);

            InputMergeField(builder, "B1", Model.B1);

            // Only the first attached image is used. Its stored path is relative to the HCSImages
            // folder, and a missing file gives an empty B2.
            var File = HCSInfo.HCSInfoImages.FirstOrDefault();
            bool ImageExists = File != null && System.IO.File.Exists(IMGFolderPath + File.파일경로);
            builder.MoveToMergeField("B2");
            if (ImageExists)
            {
                Image image = Image.FromFile(IMGFolderPath + File.파일경로);
                builder.InsertImage(image);
            }
            else
                builder.Write(string.Empty);

            InputMergeField(builder, "B3", Model.B3);
            InputMergeField(builder, "B4", Model.B4);
            InputMergeField(builder, "B5", Model.B5);
            InputMergeField(builder, "B6", Model.B6);

            InputMergeField(builder, "C1", Model.C1);
            InputMergeField(builder, "C2", Model.C2);
            InputMergeField(builder, "C3", Model.C3);
            InputMergeField(builder, "C4", Model.C4);
            InputMergeField(builder, "C5", Model.C5);
            InputMergeField(builder, "C6", Model.C6);
            InputMergeField(builder, "C7", Model.C7);
            InputMergeField(builder, "C8", Model.C8);
            InputMergeField(builder, "C9", Model.C9);
            InputMergeField(builder, "C10", Model.C10);
            InputMergeField(builder, "C11", Model.C11);
            InputMergeField(builder, "C12", Model.C12);
            InputMergeField(builder, "C13", Model.C13);
            InputMergeField(builder, "C14", Model.C14);
            InputMergeField(builder, "C15", Model.C15);
            InputMergeField(builder, "C16", Model.C16);
            InputMergeField(builder, "C17", Model.C17);
            InputMergeField(builder, "C18", Model.C18);

            InputMergeField(builder, "D1", Model.D1);
            InputMergeField(builder, "D2", Model.D2);
            InputMergeField(builder, "D3", Model.D3);
            InputMergeField(builder, "D4", Model.D4);
            InputMergeField(builder, "D5", Model.D5);
            InputMergeField(builder, "D6", Model.D6);
            InputMergeField(builder, "D7", Model.D7);
            InputMergeField(builder, "D8", Model.D8);
            InputMergeField(builder, "D9", Model.D9);

            InputMergeField(builder, "E1", Model.E1);
            InputMergeField(builder, "E2", Model.E2);
            InputMergeField(builder, "E3", Model.E3);
            InputMergeField(builder, "E4", Model.E4);
            InputMergeField(builder, "E5", Model.E5);
            InputMergeField(builder, "E6", Model.E6);
            InputMergeField(builder, "E7", Model.E7);

            InputMergeField(builder, "F1", Model.F1);
            InputMergeField(builder, "F2", Model.F2);

            InputMergeField(builder, "G1", Model.G1);
            InputMergeField(builder, "G2", Model.G2);
            InputMergeField(builder, "G3", Model.G3);
            InputMergeField(builder, "G4", Model.G4);
            InputMergeField(builder, "G5", Model.G5);
            InputMergeField(builder, "G6", Model.G6);

            InputMergeField(builder, "H1", Model.H1);
            InputMergeField(builder, "H2", Model.H2);
            InputMergeField(builder, "H3", Model.H3);
            InputMergeField(builder, "H4", Model.H4);
            InputMergeField(builder, "H5", Model.H5);

            InputMergeField(builder, "I1", Model.I1);
            InputMergeField(builder, "I2", Model.I2);
            InputMergeField(builder, "I3", Model.I3);
            InputMergeField(builder, "I4", Model.I4);

            InputMergeField(builder, "J1", Model.J1);
            InputMergeField(builder, "J2", Model.J2);
            InputMergeField(builder, "J3", Model.J3);

            InputMergeField(builder, "K1", Model.K1);
            InputMergeField(builder, "K2", Model.K2);
            InputMergeField(builder, "K3", Model.K3);

            InputMergeField(builder, "L1", Model.L1);
            InputMergeField(builder, "L2", Model.L2);
            InputMergeField(builder, "L3", Model.L3);

            InputMergeField(builder, "M1", Model.M1);
            InputMergeField(builder, "M2", Model.M2);
            InputMergeField(builder, "M3", Model.M3);

            InputMergeField(builder, "N1", Model.N1);
            InputMergeField(builder, "N2", Model.N2);

            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedFields;

            return doc;
        }

        /// <summary>
        /// Moves to FieldName and writes Value, so a null or empty Value becomes empty text. Every
        /// single-value field in these helpers goes through here.
        /// </summary>
        private static void InputMergeField(DocumentBuilder MBuilder, string FieldName, string Value)
        {
            MBuilder.MoveToMergeField(FieldName);
            MBuilder.Write(!string.IsNullOrEmpty(Value) ? Value : string.Empty);
        }

        /// <summary>
        /// The DataTable name must match a mail-merge region in the template, and each column name
        /// must match a field inside that region. ExecuteWithRegions repeats the region once per
        /// row, and RemoveUnusedRegions removes regions left without data, such as this one when
        /// the list is empty.
        /// </summary>
        private static Document GetETCEquipmentInfo(DB.Node Process, string TemplatePath)
        {
            Document doc = new Document(TemplatePath + "위해7)기타시설의기본정보.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            string[] names;

            names = new string[] { "구분", "순서", "시설명", "용도", "평균체류인원", "양압시설", "방폭방화시설", "비고" };
            DataTable ListTable = new DataTable() { TableName = "ETCEquipmentList" };
            foreach (string Name in names)
                ListTable.Columns.Add(Name);

            // Rows come from the node's navigation collection, ordered by 순서.
            var List = Process.ETCEquipmentLists.OrderBy(t => t.순서);
            foreach (var I in List)
            {
                // The values must follow the order of names, because the row is filled by position
                // and not by column name.
                ListTable.Rows.Add(new object[]
                {
                    I.구분, I.순서, I.시설명, I.용도, I.평균체류인원,
                    I.양압시설, I.방폭방화시설, I.비고
                });
            }

            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            doc.MailMerge.ExecuteWithRegions(ListTable);

            return doc;
        }
        private static Document GetPreventEquipmentInfo(DB.Node ProcessNode, string TemplatePath)
        {
            Document doc = new Document(TemplatePath + "위해13)방제장비및물품의보유현황.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            string[] names;

            // The process title is written first, outside the region, before the rows are merged.
            builder.MoveToMergeField("ProcessName");
            builder.Write(ProcessNode.타이틀);

            names = new string[] { "순서", "방제장비및도구명", "용도", "설치및보관위치", "기준", "현황", "성능및규격", "점검주기또는유효기간", "비고" };
            DataTable ListTable = new DataTable() { TableName = "PreventEquipmentList" };
            foreach (string Name in names)
                ListTable.Columns.Add(Name);

            // Rows are queried by 공정아이디 and ordered by 순서, so the region lists them in that order.
            var List = App.DB.PreventEquipmentLists.Where(t => t.공정아이디 == ProcessNode.아이디).OrderBy(t => t.순서);
            foreach (var I in List)
            {
                // Nine values in the same order as the nine names above.
                ListTable.Rows.Add(new object[]
                {
                    I.순서, I.방제장비및도구명, I.용도, I.설치및보관위치, I.기준,
                    I.현황, I.성능및규격, I.점검주기또는유효기간, I.비고
                });
            }

            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            doc.MailMerge.ExecuteWithRegions(ListTable);

            return doc;
        }
        private static Document GetAbnormalEquipmentInfo(DB.Node ProcessNode, string TemplatePath)
        {
            Document doc = new Document(TemplatePath + "위해14)비정상운전조건에서의연동시스템.doc");
            DocumentBuilder builder = new DocumentBuilder(doc);

            string[] names;

            builder.MoveToMergeField("ProcessName");
            builder.Write(ProcessNode.타이틀);

            // 압력 is the one column not copied through as is. The loop below rewrites it for
            // display.
            names = new string[] { "순서", "구분기호", "대상시설명", "온도", "압력", "수위", "기타", "감지기번호", "최종작동설비", "작동시간", "가동중지범위", "점검주기", "비고" };
            DataTable ListTable = new DataTable() { TableName = "AbnormalEquipmentList" };
            foreach (string Name in names)
                ListTable.Columns.Add(Name);

            double P1;
            string S1;
            var List = App.DB.AbnormalEquipmentLists.Where(t => t.공정아이디 == ProcessNode.아이디).OrderBy(t => t.순서);
            foreach (var I in List)
            {
                // Numeric pressures are converted from the project's 공정압력단위인덱스 for display, and
                // text that does not parse is kept as typed. Values above 0 and below 0.1 use
                // exponent form, so 0.0123 becomes "1.23e-02", while 0 and larger values use one
                // decimal.
                if(double.TryParse(I.압력, out P1))
                { 
                    // The process node's ProjectInfo must have 공정압력단위인덱스 set whenever a pressure
                    // parses, or .Value throws.
                    P1 = CUnitCnv.Pressure(P1, ProcessNode.ProjectInfo.공정압력단위인덱스.Value, 1);
                    if (P1 > 0 && P1 < 0.1)
                        S1 = string.Format("{0:0.0##e+00}", P1);
                    else
                        S1 = string.Format("{0:F1}", P1);
                }
                else
                    S1 = I.압력;

                // S1 takes the place of I.압력 in the fifth position, the 압력 column.
                ListTable.Rows.Add(new object[]
                {
                    I.순서, I.구분기호, I.대상시설명, I.온도, S1,
                    I.수위, I.기타, I.감지기번호, I.최종작동설비, I.작동시간,
                    I.가동중지범위, I.점검주기, I.비고
                });
            }

            doc.MailMerge.CleanupOptions = Aspose.Words.MailMerging.MailMergeCleanupOptions.RemoveUnusedRegions;
            doc.MailMerge.ExecuteWithRegions(ListTable);

            return doc;
        }
    }
}
