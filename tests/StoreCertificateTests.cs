/*
 * Signs with a certificate from the current user's My store. The static constructor imports
 * store.pfx and store.cer with certmgr, and Select feeds the console selection dialog one line
 * through standard input before calling SelectCertificate2. The tests cover a signed and verified
 * PDF, a cancelled selection, and which certificate GetMiscInfo reports when both kinds are
 * selected.
 */
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text.pdf;
using Xunit;

namespace SAGPdfSigner.Tests
{
    /// <summary>SelectCertificate2 on the current user's store, answered through the console dialog, and SignDoc2.</summary>
    public class StoreCertificateTests
    {
        /// <summary>
        /// This runs once, before the first test of the class uses it, so every test finds the
        /// certificate already in the store.
        /// </summary>
        static StoreCertificateTests()
        {
            // Mono keeps the store's private keys apart: certmgr imports the key, then the certificate.
            Certmgr("-importKey -c -p test My " + Fixtures.Data("store.pfx"));
            Certmgr("-add -c My " + Fixtures.Data("store.cer"));
        }

        private static void Certmgr(string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("certmgr", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                // Reading all output before WaitForExit keeps certmgr from blocking on a full
                // output pipe.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        /// <summary>Answers the selection dialog with the line given, or with the test certificate's number.</summary>
        private static string Select(SAGPdfMain main, string answer = null)
        {
            if (answer == null)
            {
                // Finds the test certificate by thumbprint and answers with its 1-based position
                // in store.Certificates. If it is absent, answer stays null, the line sent is
                // empty and the dialog treats it as a cancel.
                string thumbprint = new X509Certificate2(Fixtures.Data("store.cer")).Thumbprint;
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                for (int i = 0; i < store.Certificates.Count; i++)
                    if (store.Certificates[i].Thumbprint == thumbprint)
                        answer = (i + 1).ToString();
                store.Close();
            }
            // SetIn replaces standard input for the whole process, so the dialog's ReadLine
            // receives exactly this line.
            System.Console.SetIn(new StringReader(answer + "\n"));
            return main.SelectCertificate2();
        }

        private static string Sign(SAGPdfMain main, string output)
        {
            return main.SignDoc2("Sig1", Fixtures.MiscInf, Fixtures.InputPdf(), output, "Approved", "signer@example.com", "Vienna", Fixtures.XY, new[] { "", "0", "1" });
        }

        [Fact]
        public void SignDoc2SignsWithTheSelectedStoreCertificate()
        {
            SAGPdfMain main = Fixtures.Initialized();
            Assert.Equal("1", Select(main));
            Assert.Equal("SAG Store Signer", main.GetMiscInfo("SUB", "CN"));

            string output = Fixtures.TempPdf();
            Assert.Equal("1", Sign(main, output));
            PdfPkcs7 signature = new PdfReader(output).AcroFields.VerifySignature("Sig1");
            Assert.True(signature.Verify());
            Assert.Equal("Approved", signature.Reason);
            Assert.Equal("SAG Store Signer", signature.SignName);
        }

        [Fact]
        public void ACancelledDialogLeavesNoSelection()
        {
            SAGPdfMain main = Fixtures.Initialized();
            // An empty line parses to no number, so the dialog returns an empty selection.
            // Selection answers "-2", and signing afterwards does too.
            Assert.Equal("-2", Select(main, ""));
            Assert.Equal("-2", Sign(main, Fixtures.TempPdf()));
        }

        [Fact]
        public void GetMiscInfoPrefersTheFileCertificate()
        {
            SAGPdfMain main = Fixtures.FileSelected();
            // When both a file and a store certificate are selected, GetMiscInfo still reports the
            // file certificate's subject.
            Assert.Equal("1", Select(main));
            Assert.Equal("SAG File Signer", main.GetMiscInfo("SUB", "CN"));
        }
    }
}
