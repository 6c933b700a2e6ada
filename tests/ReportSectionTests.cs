using System;
using System.IO;
using System.Reflection;
using Aspose.Words;
using DB;
using Node = DB.Node;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Report sections that read only what CreateOCAReport passes them, called as it calls them:
    /// the project and the Template folder beside the program. DB.Node's screen-state type is made
    /// by MonoHost when Node first loads, so these run in the collection of the other tests that
    /// load Node, not beside them.
    /// </summary>
    [Collection("OCAToolV5.dat")]
    public class ReportSectionTests
    {
        public ReportSectionTests()
        {
            MonoHost.Init();
        }

        /// <summary>
        /// Form 7 (MATERIALHARM) lists the project's handled-chemical list, read through the
        /// project node's nodes as the EF context loads them, in 순서 order.
        /// </summary>
        [Fact]
        public void MaterialHarmFormListsTheHandledChemicalsInOrder()
        {
            Node process = new Node { 타이틀 = "1공장", 노드타입 = "PROCESS" };
            process.MaterialLists.Add(new MaterialList { 순서 = 2, Material = new Material { KNAME = "암모니아" }, 독성구분 = "급성독성 구분3", 독성항목 = "H331", 비고 = "저장" });
            process.MaterialLists.Add(new MaterialList { 순서 = 1, Material = new Material { KNAME = "염소" }, 독성구분 = "급성독성 구분2", 독성항목 = "H330" });
            Node projectNode = new Node { 타이틀 = "예제 사업장", 노드타입 = "PROJECT" };
            projectNode.Nodes11.Add(process);
            Project project = new Project { Node = projectNode };
            string templatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template\\");

            MethodInfo method = typeof(BelviRel.Report).GetMethod("GetMaterialHarmInfo", BindingFlags.Static | BindingFlags.NonPublic);
            Document doc = (Document)method.Invoke(null, new object[] { project, templatePath });
            string path = Path.Combine(Path.GetTempPath(), "MaterialHarmInfo.doc");
            doc.Save(path);
            string text = File.ReadAllText(path);

            Assert.Contains("별지 제7호서식", text);
            Assert.Contains("|염소|급성독성 구분2|H330||\n|암모니아|급성독성 구분3|H331|저장|", text.Replace("\r\n", "\n"));
            Assert.DoesNotContain("«", text);
        }
    }
}
