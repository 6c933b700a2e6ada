using System;
using System.IO;
using System.Reflection;
using Aspose.Words;
using DB;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The report's sections read App.DB, and App is a System.Windows.Application, which Mono
    /// lacks; the total-facilities form (별지 제4호서식) reads only the project, so it runs here as
    /// CreateOCAReport calls it: the project and the Template folder beside the program.
    /// </summary>
    [Collection("OCAToolV5.dat")]
    public class ReportTests
    {
        [Fact]
        public void MainProcessFormFillsEveryFieldFromTheProjectSummary()
        {
            Project project = new Project { 총괄공정정보 = "{\"A\":\"염소 저장\",\"E2C\":true,\"G1C\":true,\"H31\":\"2공장\",\"H33\":\"염소\"}" };
            string templatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template\\");

            MethodInfo method = typeof(BelviRel.Report).GetMethod("GetMainProcessInfo", BindingFlags.Static | BindingFlags.NonPublic);
            Document doc = (Document)method.Invoke(null, new object[] { project, templatePath });
            string path = Path.Combine(Path.GetTempPath(), "MainProcessInfo.doc");
            doc.Save(path);
            string text = File.ReadAllText(path);

            Assert.Contains("별지 제4호서식", text);
            Assert.Contains("|개요|염소 저장|", text);
            Assert.Contains("|□ 1|■ 2|□ 3|□ 4|", text);
            Assert.Contains("|■ 1|□ 2|", text);
            Assert.Contains("|3|2공장||염소|", text);
            Assert.DoesNotContain("«", text.Substring(text.IndexOf('\n')));
        }
    }
}
