// Stand-in for the Windows certificate selection dialog (X509Certificate2UI), which Mono lacks.
// It lists the certificates on the console and reads the number of the chosen one from standard
// input; any other answer is the dialog's cancel. Compiled into the library only off Windows.
namespace System.Security.Cryptography.X509Certificates
{
    internal static class X509Certificate2UI
    {
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            Console.WriteLine(title);
            Console.WriteLine(message);
            for (int i = 0; i < certificates.Count; i++)
                Console.WriteLine((i + 1) + ": " + certificates[i].Subject);

            X509Certificate2Collection selected = new X509Certificate2Collection();
            int number;
            if (int.TryParse(Console.ReadLine(), out number) && number >= 1 && number <= certificates.Count)
                selected.Add(certificates[number - 1]);
            return selected;
        }
    }
}
