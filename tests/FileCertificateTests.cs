/*
 * Exercises the file path of the signer: an initialized SAGPdfMain with signer.pfx selected signs
 * a fresh three-page PDF through Sign, and the output is reopened with iTextSharp to check the
 * signature, its page and the document info. Return strings are the contract: "1" for success,
 * "-2" when no certificate is selected, and "-3" for a wrong password or, followed by a message, a
 * failed signing.
 */
using System.Text;
using iTextSharp.text.pdf;
using Xunit;

namespace SAGPdfSigner.Tests
{
    /// <summary>SelectCertificate1 on a PKCS#12 file, SignDoc1 and GetMiscInfo.</summary>
    public class FileCertificateTests
    {
        /// <summary>
        /// Only the page option AppOpts[1] varies between tests. The field name, reason, location,
        /// box and the third option "3" stay fixed.
        /// </summary>
        private static string Sign(SAGPdfMain main, string input, string output, string page)
        {
            return main.SignDoc1("Sig1", Fixtures.MiscInf, input, output, "Approved", "signer@example.com", "Vienna", Fixtures.XY, new[] { "", page, "3" });
        }

        [Fact]
        public void SignDoc1WritesAVerifiedSignatureWithTheDocumentInfo()
        {
            string output = Fixtures.TempPdf();
            Assert.Equal("1", Sign(Fixtures.FileSelected(), Fixtures.InputPdf(), output, "0"));

            PdfReader reader = new PdfReader(output);
            Assert.Contains("Sig1", reader.AcroFields.GetSignatureNames());
            PdfPkcs7 signature = reader.AcroFields.VerifySignature("Sig1");
            Assert.True(signature.Verify());
            Assert.Equal("Approved", signature.Reason);
            Assert.Equal("Vienna", signature.Location);
            Assert.Equal("Test Title", reader.Info["Title"]);
            Assert.Equal("Ann Author", reader.Info["Author"]);
            Assert.Contains("Test Title", Encoding.UTF8.GetString(reader.Metadata));
        }

        [Theory]
        [InlineData("2", 2)]
        [InlineData("0", 3)]
        [InlineData("9", 3)]
        public void AppOpts1ChoosesThePageAndFallsBackToTheLast(string page, int expected)
        {
            string output = Fixtures.TempPdf();
            Assert.Equal("1", Sign(Fixtures.FileSelected(), Fixtures.InputPdf(), output, page));
            // In each entry GetFieldPositions puts the page number first. "2" lands on page 2,
            // while "0" and the out-of-range "9" both land on page 3, the last of the three.
            Assert.Equal(expected, (int)new PdfReader(output).AcroFields.GetFieldPositions("Sig1")[0]);
        }

        [Fact]
        public void ErrorPaths()
        {
            string input = Fixtures.InputPdf();
            SAGPdfMain main = Fixtures.Initialized();
            // With no certificate selected, signing answers "-2" even though the input exists.
            Assert.Equal("-2", Sign(main, input, Fixtures.TempPdf(), "0"));
            Assert.Equal("-3", main.SelectCertificate1(Fixtures.Data("signer.pfx"), "wrong"));

            Assert.Equal("1", main.SelectCertificate1(Fixtures.Data("signer.pfx"), "test"));
            // TempPdf only names a path, so this input file does not exist; the answer is "-3"
            // followed by a message.
            Assert.StartsWith("-3 ", Sign(main, Fixtures.TempPdf(), Fixtures.TempPdf(), "0"));

            main.InitData(Fixtures.InitValue);
            // Calling InitData again drops the certificate selected above, so signing is back to
            // "-2".
            Assert.Equal("-2", Sign(main, input, Fixtures.TempPdf(), "0"));
        }

        [Fact]
        public void GetMiscInfoReadsTheFileCertificate()
        {
            SAGPdfMain main = Fixtures.FileSelected();
            Assert.Equal("SAG File Signer", main.GetMiscInfo("SUB", "CN"));
            Assert.Equal("SAG Test CA", main.GetMiscInfo("ISS", "CN"));
            Assert.Equal("4660", main.GetMiscInfo("SERIALNUMBER", ""));
            // Three OU values: the last one is answered.
            Assert.Equal("Unit Three", main.GetMiscInfo("SUB", "OU"));
        }
    }
}
