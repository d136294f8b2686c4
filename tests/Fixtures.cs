/*
 * Builds the inputs the tests share. These are a SAGPdfMain after InitData, optionally with
 * signer.pfx selected, the MiscInf and XY arrays, unique temporary paths and a generated
 * three-page PDF.
 */
using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SAGPdfSigner.Tests
{
    /// <summary>What a client hands to SAGPdfMain: the InitData value, the sign arguments and its files.</summary>
    internal static class Fixtures
    {
        /// <summary>
        /// This is the value InitData must receive; with any other value, or none, every call
        /// answers "-1".
        /// </summary>
        public const string InitValue = "DARETOCRACKME!";
        public static readonly string[] MiscInf = { "", "Ann Author", "Test Title", "Test Subject", "test, pdf", "Tests", "Tests" };
        /// <summary>
        /// Index 0 is unused, so the box runs from (100, 100) to (300, 150).
        /// </summary>
        public static readonly float[] XY = { 0, 100, 100, 300, 150 };

        public static string Data(string name)
        {
            // Test data files resolve against the test assembly's base directory, so they must be
            // copied next to it.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        public static string TempPdf()
        {
            // Only names a unique path and creates nothing, so an unused result is a missing file.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
        }

        /// <summary>Writes a PDF of three pages and returns its path.</summary>
        public static string InputPdf()
        {
            string path = TempPdf();
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                Document doc = new Document();
                PdfWriter.GetInstance(doc, file);
                doc.Open();
                for (int page = 1; page <= 3; page++)
                {
                    // iText skips a new page while the current one is empty, so this adds no blank
                    // first page and the file has exactly the three pages the page tests count on.
                    doc.NewPage();
                    doc.Add(new Paragraph("Page " + page));
                }
                doc.Close();
            }
            return path;
        }

        public static SAGPdfMain Initialized()
        {
            SAGPdfMain main = new SAGPdfMain();
            main.InitData(InitValue);
            return main;
        }

        /// <summary>An initialized SAGPdfMain with the PKCS#12 test certificate selected.</summary>
        public static SAGPdfMain FileSelected()
        {
            SAGPdfMain main = Initialized();
            // A failed selection fails the calling test here, during setup.
            Xunit.Assert.Equal("1", main.SelectCertificate1(Data("signer.pfx"), "test"));
            return main;
        }
    }
}
