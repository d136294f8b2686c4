using System;

namespace SAGPdfSigner.Example
{
    /// <summary>
    /// Does a client's part: InitData with the caller's value, a certificate selection (a PKCS#12
    /// file when one is given, else the store's selection dialog), GetMiscInfo and the signature.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 3 && args.Length != 5)
            {
                Console.WriteLine("Usage: Example.exe INITDATA INPUT.pdf OUTPUT.pdf [CERT.pfx PASSWORD]");
                return 2;
            }

            // Index 0 is unused: Author, Title, Subject, Keywords, Creator and Producer follow.
            string[] MiscInf = { "", "Example Author", "Example Title", "Example Subject", "example, signature", "Example", "SAGPdfSigner" };
            // Lower-left x and y, upper-right x and y, from index 1.
            float[] XY = { 0, 36, 36, 236, 96 };
            // The last page; name and description.
            string[] AppOpts = { "", "0", "3" };
            bool FromFile = args.Length == 5;

            SAGPdfMain Signer = new SAGPdfMain();
            Signer.InitData(args[0]);

            Console.WriteLine(FromFile ? "SelectCertificate1: " + Signer.SelectCertificate1(args[3], args[4]) : "SelectCertificate2: " + Signer.SelectCertificate2());
            Console.WriteLine("GetMiscInfo SUB CN: " + Signer.GetMiscInfo("SUB", "CN"));

            string Result = FromFile
                ? Signer.SignDoc1("Signature1", MiscInf, args[1], args[2], "Approved", "signer@example.com", "Vienna", XY, AppOpts)
                : Signer.SignDoc2("Signature1", MiscInf, args[1], args[2], "Approved", "signer@example.com", "Vienna", XY, AppOpts);
            Console.WriteLine((FromFile ? "SignDoc1: " : "SignDoc2: ") + Result);
            return Result == "1" ? 0 : 1;
        }
    }
}
