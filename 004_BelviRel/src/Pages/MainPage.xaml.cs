/*
 * Lists the stored projects and runs everything done to a whole project: create, edit, delete,
 * copy, export to a file, import from a file and print a report. _Projects is the list bound to
 * lstMain; UpdateReportList rebuilds it from App.DB, and the handlers change App.DB first and then
 * the list. Copying walks a project's node tree depth first: CopyObject clones each node's plain
 * values, and SetNodeProperties clones the data under each node type, with _CopiedMaterialLists
 * carrying copied material lists from the BASIC step to later process steps. Export and import
 * move a project node graph as JSON through a separate context. Reports build a node tree from an
 * XML template and run on a worker task, which reaches the UI only through the Dispatcher.
 */
using DB;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using BelviRel.Dialogs;
using DravaLor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data.Objects;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using System.Xml.XPath;

namespace BelviRel.Pages
{
    /// <summary>
    /// MainPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Raised by cmdEvaluate_Click with the clicked Button as sender and null event args. The
        /// project is reachable only through that sender's DataContext.
        /// </summary>
        public event EventHandler EvaluateClick;

        /// <summary>
        /// Holds the projects in lstMain, newest first. UpdateReportList fills it by descending
        /// 아이디, and cmdNewProject_Click inserts at index 0, which keeps that order.
        /// </summary>
        ObservableCollection<Project> _Projects = new ObservableCollection<Project>();
        /// <summary>
        /// Maps each source MaterialList to its copy while a project is being copied. The BASIC
        /// case of SetNodeProperties writes it and the PROCESSINFO case reads it. The indexer
        /// assignment means a list copied again points to its latest copy.
        /// </summary>
        Dictionary<MaterialList, MaterialList> _CopiedMaterialLists = new Dictionary<MaterialList, MaterialList>();

        public MainPage()
        {
            InitializeComponent();
            // The list is filled on Loaded and not in the constructor. Loaded can fire again when
            // the page is shown again, and UpdateReportList clears before refilling, so no
            // duplicates appear.
            this.Loaded += new RoutedEventHandler(MainPage_Loaded);
        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateReportList();
        }

        private void cmdNewProject_Click(object sender, RoutedEventArgs e)
        {
            // A new project has no child nodes yet, so its report type may always be chosen. The
            // year defaults to the current one.
            AddProjectDlg Dlg = new AddProjectDlg() { ReportTitle = "",
                                                      ReportType = null,
                                                      ReportLevel = null,
                                                      Description = "",
                                                      Year = DateTime.Now.Year,
                                                      CanChangeReportType = true };
            Dlg.Owner = App.MainWindow;
            if (Dlg.ShowDialog() == true)
            {
                // The Node carries the title and the "PROJECT" type, and the Project carries the
                // settings. Linking them through node.Project lets the single AddObject on the
                // node add both.
                Node node = new Node { 타이틀 = Dlg.ReportTitle, 노드타입 = "PROJECT" };
                Project project = new Project { 공정압력단위인덱스 = 1 };
                project.설명 = Dlg.Description;
                project.보고서형태 = null;
                project.작성수준 = null;
                project.생성날짜 = DateTime.Now;
                project.해당연도 = Dlg.Year;
                project.공정압력단위인덱스 = 1;
                project.기상정보타입 = 0;
                project.지표면굴곡도 = 0;
                project.대기안정도인덱스 = 3;
                // Takes its map zoom from the company settings and not from the dialog.
                project.줌레벨 =  App.Company.ZoomLevel;
                node.Project = project;
                App.DB.Nodes.AddObject(node);
                App.DB.SaveChanges();
                // Inserted at the top to match the newest-first order of UpdateReportList.
                _Projects.Insert(0, project);
            }
        }

        private void cmdEvaluate_Click(object sender, RoutedEventArgs e)
        {
            Button item = sender as Button;
            Project project = item.DataContext as Project;   
            if(EvaluateClick != null)
            {
                EvaluateClick(item, null);
            }
        }

        private void cmdEdit_Click(object sender, RoutedEventArgs e)
        {
            Button item = sender as Button;
            Project project = item.DataContext as Project;
            // The report type stays editable only while the project node has no children. Once any
            // content node exists, the dialog locks it.
            bool CanChangeReportType = project.Node.Children.Count == 0;
            AddProjectDlg Dlg = new AddProjectDlg() { ReportTitle = project.Node.타이틀,
                                                      ReportType = project.보고서형태,
                                                      Description = project.설명,
                                                      Year = project.해당연도.Value,
                                                      CanChangeReportType = CanChangeReportType,
                                                      ReportLevel = project.작성수준};
            Dlg.Owner = App.MainWindow;
            if (Dlg.ShowDialog() == true)
            {
                // Only the title, description and year are written back before saving.
                project.Node.타이틀 = Dlg.ReportTitle;
                project.설명 = Dlg.Description;
                project.해당연도 = Dlg.Year;
                App.DB.SaveChanges();
            }
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            Button item = sender as Button;
            Project project = item.DataContext as Project;
            if (MessageBox.Show("작성했던 모든 보고서 내용이 영구히 삭제 됩니다.\n정말 삭제하시겠습니까?", "주의", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // The schema's cascades act only with SQLite's foreign keys on: they are turned on for
                // this delete on a connection held open. The nodes, and the rows whose link to a node
                // has no cascade, are removed here.
                App.DB.Connection.Open();
                App.DB.ExecuteStoreCommand("PRAGMA foreign_keys = ON");
                // Facilities are gathered two ways: through their own node's project, and through
                // a ConsequenceCompare whose 보고서아이디 is this project. Comparison facilities hang
                // off the comparison rather than a node, and the second condition catches them.
                foreach (var Facility in App.DB.EvaluationFacilities.Where(t => t.Node.프로젝트아이디 == project.아이디 || t.ConsequenceCompare.보고서아이디 == project.아이디).ToList())
                {
                    foreach (var Model in Facility.FacilityModels.ToList())
                    {
                        // Each collection is turned into a list before deleting. DeleteObject
                        // removes the entity from the collection it came from, and would otherwise
                        // change the collection while it is being enumerated.
                        foreach (var Frequency in Model.Scenarios.SelectMany(t => t.Frequencies).ToList()) App.DB.Frequencies.DeleteObject(Frequency);
                        App.DB.FacilityModels.DeleteObject(Model);
                    }
                    App.DB.EvaluationFacilities.DeleteObject(Facility);
                }
                // Weather, preventive equipment and safety valve rows are matched through their
                // node's 프로젝트아이디.
                foreach (var Weather in App.DB.Weathers.Where(t => t.Node.프로젝트아이디 == project.아이디).ToList()) App.DB.Weathers.DeleteObject(Weather);
                foreach (var Prevent in App.DB.PreventEquipmentLists.Where(t => t.Node.프로젝트아이디 == project.아이디).ToList()) App.DB.PreventEquipmentLists.DeleteObject(Prevent);
                foreach (var Valve in App.DB.SafetyValveLists.Where(t => t.Node.프로젝트아이디 == project.아이디).ToList()) App.DB.SafetyValveLists.DeleteObject(Valve);
                // Facility rows link to the material lists without a cascade, so both go before the nodes.
                // A deleted process leaves its rows behind without their node, which a query through
                // t.Node skips, so they are found through their material list.
                foreach (var FacilityList in App.DB.FacilityLists.Where(t => t.Node.프로젝트아이디 == project.아이디).ToList().Union(App.DB.FacilityLists.Where(t => t.MaterialList.Node.프로젝트아이디 == project.아이디))) App.DB.FacilityLists.DeleteObject(FacilityList);
                // Material lists go after the facility lists that point at them and before the
                // nodes that own them.
                foreach (var MaterialList in App.DB.MaterialLists.Where(t => t.Node.프로젝트아이디 == project.아이디).ToList()) App.DB.MaterialLists.DeleteObject(MaterialList);
                // Matches every node tagged with this project's 프로젝트아이디.
                foreach (var Node in App.DB.Nodes.Where(t => t.프로젝트아이디 == project.아이디).ToList()) App.DB.Nodes.DeleteObject(Node);
                // Removed separately because creation here never sets the PROJECT node's own
                // 프로젝트아이디, so the query above does not match it.
                App.DB.Nodes.DeleteObject(project.Node);
                _Projects.Remove(project);
                App.DB.SaveChanges();
                App.DB.Connection.Close();
                _Projects.Remove(project);
            }
        }
        
        private void lstMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        public void CreateReport(Project Project)
        {
            // Reports are refused while 보고서Level is above 18. For example, 19 shows the message
            // and returns, while 18 or null passes.
            if (Project.보고서Level.HasValue && Project.보고서Level.Value > 18)
            {
                MessageBox.Show("사업장 위치 및 주변입지에서 설정한 지도 비율이 너무 큽니다.\n사업장 위치 및 주변입지 메뉴에서 지도를 조금 축소하여 저장하고 다시 출력해 주세요!");
                return;
            }
            // A single protected target with a null X blocks the report. Only X is checked.
            int NullPointCount = App.DB.ProtectTargets.Count(t => t.Node.프로젝트아이디 == Project.아이디 && t.X == null);
            {
                if (NullPointCount != 0)
                {
                    MessageBox.Show("위치가 지정되지 않았거나 영역이 그려지지 않은 보호대상이 있습니다. 보고서 출력을 위해서는 보호대상 위치가 모두 지정되야 합니다.");
                    return;
                }
            }
            {
                // The tree comes from the XML template, not from the database. Its Node objects
                // are never added to a context.
                Node ProjectNode = CreateReportNode();
                List<Node> Nodes = new List<Node>();
                // Flattens the tree parent-first, and this order is passed to
                // Report.CreateOCAReport.
                GetNodes(Nodes, ProjectNode);
                ReportDlg Dlg = new ReportDlg() { ProjectNode = ProjectNode, Project = Project };
                Dlg.Owner = App.MainWindow;
                if (Dlg.ShowDialog() == true)
                {
                    App.Indicator.BusyContent = "평가보고서 출력물을 생성중입니다.";
                    App.Indicator.IsBusy = true;
                    // The report is written on a thread-pool task. The dialog's properties are
                    // read there after it has closed, and UI work goes back through the
                    // Dispatcher.
                    Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            Report.CreateOCAReport(Project, Nodes, Dlg.ReportPath, Dlg.Full, Dlg.StartIndex, Dlg.EndIndex);
                        }
                        catch (System.Net.WebException)
                        {
                            // A WebException gets its own message, telling the user to shrink the
                            // map and retry. Any other failure shows its exception message.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                          {
                              MessageBox.Show("보고서 생성중 지도 이미지를 가져오는데 실패하였습니다.\n사업장 위치 및 주변입지 메뉴에서 지도의 크기를 한단계 더 줄여서 저장하고 다시 시도해 보시기 바랍니다.", "보고서 생성오류");
                          }));
                        }
                        catch (Exception e)
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                          {
                              MessageBox.Show(e.Message);
                          }));
                        }
                        finally
                        {
                            // Runs on success and on failure, so the busy indicator is always
                            // cleared.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                             {
                                 App.Indicator.IsBusy = false;
                             }));
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Appends a node and then recurses into each child in Children order, giving a preorder
        /// list. For a root R with children A (holding A1) and B, the list is R, A, A1, B. The
        /// recursion depth equals the tree's depth.
        /// </summary>
        private void GetNodes(List<Node> Nodes, Node Node)
        {
            Nodes.Add(Node);
            foreach (var child in Node.Children)
            {
                GetNodes(Nodes, child);
            }
        }

        private Node CreateReportNode()
        {
            // The template is XML held in a resource string. Every element below the top needs
            // "type" and "title" attributes, or the .Value read throws.
            string Struct = Res.KORAREPORT2021;

            try
            {
                Dictionary<XElement, Node> map = new Dictionary<XElement, Node>();
                Node projectRoot = new Node { 타이틀 = "보고서" };
                XElement root = XElement.Parse(Struct);
                XElement rootNode = root.XPathSelectElement("/");
                // The top of the parsed tree stands for projectRoot, titled 보고서. Its own
                // attributes are never read.
                map.Add(rootNode, projectRoot);
                // 스택 자료구조를 이용하여 DFS 트리 순회
                Stack<XElement> stack = new Stack<XElement>();
                stack.Push(rootNode);
                while (stack.Count != 0)
                {
                    XElement current = stack.Pop();
                    // Every element is put in map when pushed, so the lookup for a popped element
                    // always succeeds.
                    var parentt = map[current];
                    // 자식 노드들을 스택에 넣고 대응하는 노드를 생성한다.
                    var childrenNodes = current.Nodes();
                    {
                        foreach (XElement w in childrenNodes)
                        {
                            // Sibling Nodes are created in document order as they are pushed. The
                            // stack's reversed pop order only changes when each sibling's own
                            // children are visited. Setting Parent is the only link made, and
                            // GetNodes later walks the tree through Children.
                            stack.Push(w);
                            Node child = new Node { Parent = parentt, 노드타입 = w.Attribute("type").Value, 타이틀 = w.Attribute("title").Value };
                            map.Add(w, child);
                        }
                    }
                }
                return projectRoot;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void cmdReport_Click(object sender, RoutedEventArgs e)
        {
            Button item = sender as Button;
            Project project;
            // A sender that is not a Button makes item null, and the current App.Project is used
            // instead.
            if(item != null)
                project = item.DataContext as Project;
            else
                project = App.Project;
            CreateReport(project);
        }

        /// <summary>
        /// Writes three sheets of X/Y pairs: the site boundary, the merged toxic range and the
        /// merged fire/explosion range. Each sheet has a header in row 0 and points from row 1, so
        /// three points fill rows 1 to 3.
        /// </summary>
        private void TotalRangeExcel(Project Project)
        {
            Aspose.Cells.Workbook workbook = new Aspose.Cells.Workbook();
            Aspose.Cells.Worksheet Sheet;

            // The boundary sheet uses the stored 영역 points unconverted. GetTotalRange converts its
            // result back with TM2VWorld, so all three sheets use the same coordinate form as 영역.
            var ProejctRange = Util.GetPointsFromString(Project.영역);
            Sheet = workbook.Worksheets[0];
            Sheet.Name = "사업장경계";
            int idx = 0;
            Sheet.Cells[idx, 0].PutValue("X");
            Sheet.Cells[idx, 1].PutValue("Y");
            idx = 1;
            foreach (var d in ProejctRange)
            {
                Sheet.Cells[idx, 0].PutValue(d.X);
                Sheet.Cells[idx, 1].PutValue(d.Y);
                idx++;
            }

            ProejctRange = GetTotalRange(Project, "독성");
            // A new Aspose.Cells workbook starts with one sheet, so each Add makes the next index,
            // 1 and then 2.
            workbook.Worksheets.Add();
            Sheet = workbook.Worksheets[1];
            Sheet.Name = "독성";
            idx = 0;
            Sheet.Cells[idx, 0].PutValue("X");
            Sheet.Cells[idx, 1].PutValue("Y");
            idx = 1;
            foreach (var d in ProejctRange)
            {
                Sheet.Cells[idx, 0].PutValue(d.X);
                Sheet.Cells[idx, 1].PutValue(d.Y);
                idx++;
            }

            ProejctRange = GetTotalRange(Project, "화재폭발");
            workbook.Worksheets.Add();
            Sheet = workbook.Worksheets[2];
            Sheet.Name = "화재폭발";
            idx = 0;
            Sheet.Cells[idx, 0].PutValue("X");
            Sheet.Cells[idx, 1].PutValue("Y");
            idx = 1;
            foreach (var d in ProejctRange)
            {
                Sheet.Cells[idx, 0].PutValue(d.X);
                Sheet.Cells[idx, 1].PutValue(d.Y);
                idx++;
            }

            workbook.Save(@"D:\Test.xlsx");
        }

        /// <summary>
        /// Seeds the merge helper with the project boundary, converted by VWorld2TM. It adds one
        /// circle per matching facility model, unions everything, and returns the first outline
        /// converted back by TM2VWorld.
        /// </summary>
        private System.Windows.Point[] GetTotalRange(Project Project, string Category)
        {
            List<System.Windows.Point> ProejctRange = null;

            if (Project.영역 != null)
                ProejctRange = GeoTrans.VWorld2TM(Util.GetPointsFromString(Project.영역)).ToList();
            QuaveTec.MergePathHelper helper = new QuaveTec.MergePathHelper();
            if (ProejctRange != null)
                helper.AddPoints(ProejctRange);
            // Takes facilities whose node sits two levels below the node whose 아이디 equals
            // Project.아이디.
            var EvaluationFacilities = App.DB.EvaluationFacilities.Where(t => t.Node.Parent.Parent.아이디 == Project.아이디).ToList();
            switch (Category)
            {
                case "독성":
                    {
                        foreach (var Facility in EvaluationFacilities)
                        {
                            // Toxic takes used models of the Toxic type with a radius.
                            // Fire/explosion below takes every other 모델형태. A radius of -1 is
                            // skipped, while 350 adds a circle of 350 around the facility.
                            foreach (var Model in Facility.FacilityModels.Where(t => t.사용여부 && t.대안조건반경.HasValue && t.모델형태 == (int)ModelType.Toxic))
                            {
                                if (Model.대안조건반경 != null && Model.대안조건반경 != -1)
                                {
                                    // Facility.X and Facility.Y must have values, or .Value
                                    // throws.
                                    var XY = GeoTrans.VWorld2TM(Facility.X.Value, Facility.Y.Value);
                                    helper.AddCircle(XY, Model.대안조건반경.Value);
                                }
                            }
                        }
                        break;
                    }
                case "화재폭발":
                    {
                        foreach (var Facility in EvaluationFacilities)
                        {
                            foreach (var Model in Facility.FacilityModels.Where(t => t.사용여부 && t.대안조건반경.HasValue && t.모델형태 != (int)ModelType.Toxic))
                            {
                                if (Model.대안조건반경 != null && Model.대안조건반경 != -1)
                                {
                                    var XY = GeoTrans.VWorld2TM(Facility.X.Value, Facility.Y.Value);
                                    helper.AddCircle(XY, Model.대안조건반경.Value);
                                }
                            }
                        }
                        break;
                    }
                default:
                    // Only "독성" and "화재폭발" are accepted. Any other category throws.
                    throw new Exception("Report::GetCategoryContour => Invalid Category");
            }

            var v = helper.GetPoints(System.Windows.Media.GeometryCombineMode.Union);
            // When the union yields several separate outlines, only the first is returned.
            var v1 = v.ToArray()[0];
            v1 = GeoTrans.TM2VWorld(v1);
            return (System.Windows.Point[])v1;
        }

        private void cmdExport_Click(object sender, RoutedEventArgs e)
        {
            Button item = sender as Button;
            Project Project = item.DataContext as Project;

            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();

            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.DefaultExt = "drarador";
            saveFileDialog.Filter = "DRARADOR files(*.drarador)|*.drarador";
            // The project node is found by the same 아이디 as the project. Single throws unless
            // exactly one node matches.
            Node Project_node = App.DB.Nodes.Single(t => t.아이디 == Project.아이디);
            // The project node's title is offered as the default file name.
            saveFileDialog.FileName = Project_node.타이틀;
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                App.Indicator.BusyContent = "프로젝트를 내보내고 있습니다. 잠시만 기다려 주세요";
                App.Indicator.IsBusy = true;
                // The export runs on a worker task, and saveFileDialog.FileName is read there
                // after the dialog has closed.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        string jsonData = ProjectExport(Project.아이디);
                        File.WriteAllText(saveFileDialog.FileName.ToString(), jsonData);

                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("프로젝트 내보내기가 완료되었습니다.");
                        }));
                    }
                    catch (Exception)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("프로젝트 내보내기가 실패하였습니다.\n관리자에게 문의하세요.", "오류");
                        }));
                    }
                    finally
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            App.Indicator.IsBusy = false;
                        }));
                    }
                });
            }
        }

        private string ProjectExport(long ProjectId)
        {
            // ProjectExport reads through its own context, leaving App.DB as it is. Lazy loading is
            // off there, so only the included graph of this one project is serialised.
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["OCAToolEntities"].ToString();
            connectionString = connectionString.Replace("Password=", "Password=YOUR_DB_PASSWORD");
            OCAToolEntities Entity = new OCAToolEntities(connectionString);
            Entity.ContextOptions.LazyLoadingEnabled = false;
            // Loads the root node by 아이디 and every node tagged with 프로젝트아이디, with the listed
            // related rows. Loading them into one context lets Entity Framework's relationship
            // fix-up join them, so serialising the root node reaches them.
            List<Node> project_list = Entity.Nodes.Include("Project")
                                                 .Include("Nodes11")
                                                 .Include("MaterialLists")
                                                 .Include("BasicInfo")
                                                 .Include("ProcessInfo")
                                                 .Include("FacilityLists")
                                                 .Include("FixedDetectorLists")
                                                 .Include("ProtectTargets")
                                                 .Include("Weathers")
                                                 .Include("EvaluationFacilities.FacilityModels.Scenarios")
                                                 .Include("Drawings")
                                                .Where(t => t.아이디 == ProjectId || t.프로젝트아이디 == ProjectId).ToList();
            Node project = project_list.Single(t => t.아이디 == ProjectId);
            // Serialised with Json.NET's default settings.
            return JsonConvert.SerializeObject(project);
        }

        private void cmdImportProject_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog())
            {
                open.InitialDirectory = @"C:\";
                open.RestoreDirectory = true;
                open.Filter = "DRARADOR files(*.drarador)|*.drarador";

                Node Report = null;

                if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string txt = File.ReadAllText(open.FileName);
                    
                    var writer = new MemoryTraceWriter();
                    // PreserveReferencesHandling.Objects rebuilds shared objects from $id/$ref
                    // pairs. ReadAhead accepts those metadata properties in any position in an
                    // object. The trace writer keeps a log that is written to debug output if
                    // deserialising fails, and the exception is then rethrown.
                    var validation = new JsonSerializerSettings { TraceWriter = writer, PreserveReferencesHandling = PreserveReferencesHandling.Objects, ReferenceLoopHandling = ReferenceLoopHandling.Serialize, MetadataPropertyHandling = MetadataPropertyHandling.ReadAhead };
                    try
                    {
                        Report = JsonConvert.DeserializeObject<Node>(txt, validation);
                    }
                    catch (Exception)
                    {
                        Debug.WriteLine(writer);
                        throw;
                    }

                    if (Report == null)
                        return;

                    // The title comes from the file name without its extension, so "Plant
                    // A.drarador" becomes "Plant A". A name with no dot makes LastIndexOf return
                    // -1, and Substring throws.
                    Report.타이틀 = open.SafeFileName.Substring(0, open.SafeFileName.LastIndexOf('.'));

                    // Looks for an existing PROJECT node with the same title in App.DB. On Yes,
                    // "_복사본" is appended once, and the new title is not checked again.
                    if (App.DB.Nodes.FirstOrDefault(t => t.노드타입 == "PROJECT" && t.타이틀 == Report.타이틀) != null)
                    {
                        if (MessageBox.Show("동일한 제목의 보고서가 존재합니다. 불러오시겠습니까?", "알림", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            Report.타이틀 = Report.타이틀 + "_복사본";
                        }
                        else
                            return;
                    }

                    string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["OCAToolEntities"].ToString();
                    connectionString = connectionString.Replace("Password=", "Password=YOUR_DB_PASSWORD");
                    // The graph is added through a short-lived context. App.DB sees the new
                    // project only because UpdateReportList queries the store again.
                    using (OCAToolEntities Entity = new OCAToolEntities(connectionString))
                    {
                        Entity.Nodes.AddObject(Report);
                        Entity.SaveChanges();
                    }

                    UpdateReportList();
                    MessageBox.Show("불러오기가 완료 되었습니다.");
                }
            }
        }

        /// <summary>
        /// Runs per list item and shows a progress figure for that project.
        /// </summary>
        private void grdRatio_Loaded(object sender, RoutedEventArgs e)
        {
            Grid grid = sender as Grid;
            Project Project = grid.DataContext as Project;
            if (Project == null) return;
            // Nodes with a null 부모아이디 are left out, so only nodes below the root count. A node
            // counts toward the total when 입력여부 is true, and as complete when 완료여부 is also true.
            List<Node> NodeList = App.DB.Nodes.Where(t => t.프로젝트아이디 == Project.아이디 && t.부모아이디 != null).ToList();
            int total = NodeList.Count(t => t.입력여부 == true); //전체
            int complete = NodeList.Count(t => t.입력여부 == true && t.완료여부 == true);
            TextBlock textBlock = grid.FindName("lblExecuteCount") as TextBlock;
            TextBlock textBlock2 = grid.FindName("lblTotalCount") as TextBlock;
            TextBlock textBlock3 = grid.FindName("lblPercent") as TextBlock;
            textBlock.Text = complete.ToString();
            textBlock2.Text = total.ToString();
            // For 3 complete of 8, the text is "37.5%". With no countable nodes, it shows "작성전"
            // instead of dividing by zero.
            if (total != 0)
                textBlock3.Text = String.Format("{0:F1}%", (double)complete / total * 100);
            else
                textBlock3.Text = "작성전";
        }

        private void cmdCopy_Click(object sender, RoutedEventArgs e)
        {
            Button item = sender as Button;
            Project Project = item.DataContext as Project;
            if (MessageBox.Show("해당 보고서를 복사하시겠습니까?", "알림", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                App.Indicator.BusyContent = "보고서 복사를 수행중입니다.";
                App.Indicator.IsBusy = true;
                // The copy runs on a worker thread. A failure is shown, and the indicator is cleared
                // either way.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // ProjectCopy runs on the worker thread and uses App.DB from there.
                        ProjectCopy(Project.아이디);
                    }
                    catch (Exception Err)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("보고서 복사가 실패하였습니다.\n" + Err.Message, "오류");
                        }));
                    }
                    // Placed after a catch that takes every exception, so it runs whether the copy
                    // failed or not.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {

                        App.Indicator.IsBusy = false;
                    }));
                });
            }
        }

        private void UpdateReportList()
        {
            _Projects.Clear();
            
            // Queries App.DB afresh, newest 아이디 first, so rows saved through other contexts appear
            // too.
            foreach (var project in App.DB.Projects.OrderByDescending(t => t.아이디))
                _Projects.Add(project);
            
            // Reassigned each time, though it is always the same collection.
            lstMain.ItemsSource = _Projects;
        }
        
        /// <summary>
        /// Copies a project's node tree depth first with an explicit stack. A node's children are
        /// pushed only after the node is copied, so dict always holds the parent's copy when a
        /// child is popped.
        /// </summary>
        private void ProjectCopy(long ProjectID)
        {
            Node Original_Project = App.DB.Nodes.Single(t => t.아이디 == ProjectID);
            Dictionary<Node, Node> dict = new Dictionary<Node, Node>();
            Stack<Node> s = new Stack<Node>();
            s.Push(Original_Project);
            Node Copy_Project = null;
            Node LastCreatedCopyNode = null;
            while (s.Count() != 0)
            {
                Node tmp = s.Pop();
                // CopyObject copies only plain values, so the new node has no relations yet. Its
                // 아이디 is reset so the store assigns a new key.
                LastCreatedCopyNode = (Node)CopyObject(tmp);
                LastCreatedCopyNode.아이디 = 0;
                dict.Add(tmp, LastCreatedCopyNode);
                if (tmp.Parent != null)
                    LastCreatedCopyNode.Parent = dict[tmp.Parent];
                if (LastCreatedCopyNode.노드타입 == "PROJECT")
                {
                    Copy_Project = LastCreatedCopyNode;
                    Copy_Project.타이틀 = Copy_Project.타이틀 + "_복사본";
                    App.DB.Nodes.AddObject(Copy_Project);
                }
                else LastCreatedCopyNode.프로젝트아이디 = Copy_Project.아이디;
                SetNodeProperties(tmp, LastCreatedCopyNode);
                // Saving after every node gives each copy its key before its children need it.
                App.DB.SaveChanges();
                // Children are pushed in descending 아이디, so they pop in ascending order. Children
                // 12, 15 and 20 are pushed as 20, 15, 12, and 12 is copied first.
                foreach (var t in tmp.Children.OrderByDescending(t => t.아이디))
                    s.Push(t);
            }
            // LastCreatedCopyNode is never null here, because the source project itself is always
            // copied. UpdateReportList runs on the UI thread, which owns the bound list.
            if (LastCreatedCopyNode != null)
            {
                this.Dispatcher.Invoke(new Action(UpdateReportList));
            }
            return;
        }

        /// <summary>
        /// Copies the data that belongs to a node, chosen by its 노드타입. Types not handled here carry
        /// nothing beyond the node itself. Each progress update runs on the UI thread, and the
        /// shared counter is incremented there as each queued update runs, so three lists show 1 /
        /// 3, 2 / 3 and 3 / 3.
        /// </summary>
        private void SetNodeProperties(Node Node, Node CopyNode)
        {
            switch (Node.노드타입)
            {
                case "PROJECT":
                    // The Project row is cloned and its 아이디 cleared, so it gets its own key under
                    // the copied node.
                    Project Copy_Project = (Project)CopyObject(Node.Project);
                    Copy_Project.아이디 = 0;
                    CopyNode.Project = Copy_Project;
                    break;
                case "BASIC":
                    int count1 = 0, originCount1 = Node.MaterialLists.Count;
                    foreach (var c in Node.MaterialLists)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            App.Indicator.BusyContent = String.Format("보고서 복사를 수행중입니다. - 취급물질 {0} / {1}", ++count1, originCount1);
                        }));
                        MaterialList copy_MaterialList = (MaterialList)CopyObject(c);
                        CopyNode.MaterialLists.Add(copy_MaterialList);
                        // Records the copy so that copied FacilityLists of later process nodes can
                        // point to it.
                        _CopiedMaterialLists[c] = copy_MaterialList;
                    }
                    break;
                case "GENERAL":
                    BasicInfo Copy_BasicInfo = (BasicInfo)CopyObject(Node.BasicInfo);
                    // BasicInfo is keyed by 노드아이디, which is cleared so the copy takes the new
                    // node's key.
                    Copy_BasicInfo.노드아이디 = 0;
                    CopyNode.BasicInfo = Copy_BasicInfo;
                    break;
                case "MATERIAL":
                    break;
                case "PROCESSROOT":
                    break;
                case "PROCESSINFO":
                    this.Dispatcher.BeginInvoke(new Action(() => { App.Indicator.BusyContent = String.Format("보고서 복사를 수행중입니다. - 공정정보"); }));
                    // The ProcessInfo is cloned with a cleared key, then the node's facility lists
                    // and fixed detector lists are cloned.
                    ProcessInfo Copy_ProcessInfo = (ProcessInfo)CopyObject(Node.ProcessInfo);
                    Copy_ProcessInfo.아이디 = 0;
                    CopyNode.ProcessInfo = Copy_ProcessInfo;
                    foreach (var c in Node.FacilityLists)
                    {
                        FacilityList Copy_FacilityList = (FacilityList)CopyObject(c);
                        CopyNode.FacilityLists.Add(Copy_FacilityList);
                        // BASIC is copied before the processes, so its lists' copies are known here.
                        if (c.MaterialList != null) Copy_FacilityList.MaterialList = _CopiedMaterialLists[c.MaterialList];
                    }
                    foreach (var c in Node.FixedDetectorLists)
                    {
                        FixedDetectorList Copy_FixedDetectorList = (FixedDetectorList)CopyObject(c);
                        CopyNode.FixedDetectorLists.Add(Copy_FixedDetectorList);
                    }
                    break;
                case "PROCESS_SUMMARY":
                    break;
                case "PROCESS_ED":
                    break;
                case "PROCESS_FIXDETECTOR":
                    break;
                case "REPORTLEVEL":
                    break;
                case "ENVIRONMENT":
                    break;
                case "LOCATION":
                    break;
                case "PROTECT":
                    int count2 = 0, originCount2 = Node.ProtectTargets.Count;
                    foreach (var c in Node.ProtectTargets)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            App.Indicator.BusyContent = String.Format("보고서 복사를 수행중입니다. - 보호대상 {0} / {1}", ++count2, originCount2);
                        }));
                        ProtectTarget Copy_ProtectTarget = (ProtectTarget)CopyObject(c);
                        CopyNode.ProtectTargets.Add(Copy_ProtectTarget);
                    }
                    break;
                case "WEATHER":
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        App.Indicator.BusyContent = "보고서 복사를 수행중입니다. - 기상정보";
                    }));
                    foreach (var c in Node.Weathers)
                    {
                        Weather Copy_Weather = (Weather)CopyObject(c);
                        CopyNode.Weathers.Add(Copy_Weather);
                    }
                    break;
                case "EVAUATION":
                    break;
                case "ANALYSYS":
                    // Each facility is cloned with its models and their scenarios, both in 아이디
                    // order, and saved once per facility.
                    int count3 = 0, originCount3 = Node.EvaluationFacilities.Count();
                    foreach (var c in Node.EvaluationFacilities)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            App.Indicator.BusyContent = String.Format("보고서 복사를 수행중입니다. - 대상설비 {0} / {1}", ++count3, originCount3);
                        }));
                        EvaluationFacility Copy_EvaluationFacility = (EvaluationFacility)CopyObject(c);
                        CopyNode.EvaluationFacilities.Add(Copy_EvaluationFacility);
                        {
                            foreach (var FModel in c.FacilityModels.OrderBy(t => t.아이디))
                            {
                                FacilityModel Copy_FacilityModel = (FacilityModel)CopyObject(FModel);
                                Copy_EvaluationFacility.FacilityModels.Add(Copy_FacilityModel);
                                foreach (var Scenario in FModel.Scenarios.OrderBy(t => t.아이디))
                                {
                                    Scenario Copy_Scenario = (Scenario)CopyObject(Scenario);
                                    Copy_FacilityModel.Scenarios.Add(Copy_Scenario);
                                }
                            }
                        }
                        App.DB.SaveChanges();
                    }
                    break;
                case "SCENARIO":
                    break;
                case "DRAWING":
                    {
                        foreach (var t in Node.Drawings)
                        {
                            DB.Drawing Copy_Drawing = (DB.Drawing)CopyObject(t);
                            CopyNode.Drawings.Add(Copy_Drawing);
                        }
                    }
                    break;
                case "COMPARE":
                    // Comparisons belong to the project reached through Node2. The copies are
                    // attached to the project reached through the copy's Node2, each with its
                    // facilities, models and scenarios.
                    int count4 = 0, originCount4 = Node.Node2.Project.ConsequenceCompares.Count();
                    foreach (var cc in Node.Node2.Project.ConsequenceCompares)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            App.Indicator.BusyContent = String.Format("보고서 복사를 수행중입니다. - 변경대상 {0} / {1}", ++count4, originCount4);
                        }));
                        ConsequenceCompare Copy_CC = (ConsequenceCompare)CopyObject(cc);
                        CopyNode.Node2.Project.ConsequenceCompares.Add(Copy_CC);
                        foreach (var c in cc.EvaluationFacilities)
                        {
                            EvaluationFacility Copy_EvaluationFacility = (EvaluationFacility)CopyObject(c);
                            Copy_CC.EvaluationFacilities.Add(Copy_EvaluationFacility);
                            foreach (var FModel in c.FacilityModels.OrderBy(t => t.아이디))
                            {
                                FacilityModel Copy_FacilityModel = (FacilityModel)CopyObject(FModel);
                                Copy_EvaluationFacility.FacilityModels.Add(Copy_FacilityModel);
                                foreach (var Scenario in FModel.Scenarios.OrderBy(t => t.아이디))
                                {
                                    Scenario Copy_Scenario = (Scenario)CopyObject(Scenario);
                                    Copy_FacilityModel.Scenarios.Add(Copy_Scenario);
                                }
                            }
                        }
                        App.DB.SaveChanges();
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates a new instance through the parameterless constructor and copies each writable
        /// property whose type name contains Int32, Int64, Double, DateTime or Boolean, or is
        /// String. Nullable forms match too, since their full name contains the inner type.
        /// Navigation properties and collections are skipped, and so are types such as decimal or
        /// byte arrays. Keys and foreign-key values come across unchanged, so callers reset the
        /// ones that must differ.
        /// </summary>
        private object CopyObject(object src)
        {
            object dest = Activator.CreateInstance(src.GetType());
            PropertyInfo[] pi = src.GetType().GetProperties();
            foreach (PropertyInfo p in pi)
            {
                if (p.CanWrite && (p.PropertyType.FullName.Contains("Int32") || p.PropertyType.FullName.Contains("Int64") || p.PropertyType.Name == "String" || p.PropertyType.FullName.Contains("Double") || p.PropertyType.FullName.Contains("DateTime") || p.PropertyType.FullName.Contains("Boolean")))
                {
                    object value = p.GetValue(src, null);
                    p.SetValue(dest, value, null);
                }
            }
            return dest;
        }
    }
}
