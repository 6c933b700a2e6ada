// Stand-in for Aspose.Pdf (paid licence, not to be used): License, and PdfFileEditor.Concatenate, which
// PDFsharp (served) does: the pages of the input files, in order, go into one new file. The files this
// program concatenates are the Aspose.Words stand-in's PDFs, which have no outlines, so CopyOutlines has
// nothing to copy either way.
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Aspose.Pdf
{
    /// <summary>There is no licence key for this stand-in and none is made.</summary>
    public class License
    {
        /// <summary>Refuses: accepts no stream, throws nothing, and the library stays unlicensed.</summary>
        public void SetLicense(Stream stream)
        {
        }
    }
}

namespace Aspose.Pdf.Facades
{
    public class PdfFileEditor
    {
        public bool CopyOutlines { get; set; }

        public bool Concatenate(string[] inputFiles, string outputFile)
        {
            using (var output = new PdfDocument())
            {
                foreach (var file in inputFiles)
                    using (var input = PdfReader.Open(file, PdfDocumentOpenMode.Import))
                        foreach (var page in input.Pages) output.AddPage(page);
                output.Save(outputFile);
            }
            return true;
        }
    }
}
