namespace SAGPdfSigner.My
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [HideModuleName, StandardModule, DebuggerNonUserCode]
    internal sealed class MySettingsProperty
    {
        [System.ComponentModel.Design.HelpKeyword("My.Settings")]
        internal static SAGPdfSigner.My.MySettings Settings
        {
            get
            {
                return SAGPdfSigner.My.MySettings.Default;
            }
        }
    }
}
