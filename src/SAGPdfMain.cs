/*
 * Signs PDF files for COM callers in two modes: one uses a private key and chain loaded from a
 * PKCS#12 file, the other a certificate picked from the current user's Windows store, signed
 * through a CMS signer. Callers must first call InitData with the expected string, then a Select
 * method to fill that mode's key material and flag, then the matching SignDoc or GetMiscInfo. The
 * public methods report a string status rather than throwing: "1" success, "-1" a failed LicInf
 * check, "-2" nothing selected, and "-3" (plus the message in the SignDoc methods) a caught
 * exception. The two modes keep separate fields, and InitData clears both.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml.xmp;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using System.Security.Cryptography.Pkcs;
using System.util;

namespace SAGPdfSigner
{
    /// <summary>
    /// ClassId, InterfaceId and EventsId below repeat these GUIDs, so a change here must be made in
    /// both places and in the interface's Guid attribute.
    /// </summary>
    [ComClass(SAGPdfMain.ClassId, SAGPdfMain.InterfaceId, SAGPdfMain.EventsId), ClassInterface(ClassInterfaceType.None), Guid("be81a287-f80f-4ca4-a1dc-2db242e8caeb")]
    public class SAGPdfMain : SAGPdfMain._SAGPdfMain
    {
        // COM identifiers
        public const string ClassId = "be81a287-f80f-4ca4-a1dc-2db242e8caeb";
        public const string InterfaceId = "973a6f98-1791-4286-937c-a9dfbd787040";
        public const string EventsId = "201ff5b9-f782-4dad-9749-d553a979f849";

        /// <summary>
        /// Starts empty, so every public method returns its "-1" code until InitData stores the
        /// matching string.
        /// </summary>
        private string LicInf;

        // Selected certificate
        private bool CertSel1;
        /// <summary>
        /// Private key from the PKCS#12 file, passed to SetCrypto in SignDoc1 together with chain1.
        /// </summary>
        private AsymmetricKeyParameter akp1;
        private Org.BouncyCastle.X509.X509Certificate[] chain1;

        /// <summary>
        /// Set only after SelectCertificate2 has both picked a certificate and parsed it into
        /// chain2; SignDoc2 refuses to run while it is false.
        /// </summary>
        private bool CertSel2;
        private Org.BouncyCastle.X509.X509Certificate[] chain2;
        /// <summary>
        /// The store certificate itself, kept because SignMsg needs its Windows-held private key,
        /// which the parsed copy in chain2 does not carry.
        /// </summary>
        private X509Certificate2 card2;

        public SAGPdfMain()
        {
            this.LicInf = "";
        }

        #region Methods

        // Init.Data
        public void InitData(string InitInf)
        {
            // Each later call compares this value against a fixed string, so InitData must run
            // first.
            this.LicInf = InitInf;
            // Clearing both modes here forces a fresh Select call after every InitData, so a new
            // caller cannot sign with the previous caller's keys.
            this.CertSel1 = false;
            this.akp1 = null;
            this.chain1 = null;

            this.CertSel2 = false;
            this.chain2 = null;
            this.card2 = null;
        }

        // Sign.Doc
        public string SignDoc1(string FldName, string[] MiscInf, string inputPDF, string OutputPDF, string SigReason, string SigContact, string SigLocation, float[] XY, string[] AppOpts)
        {
            string OtpKey;

            // Init. 0
            OtpKey = "";

            // Check LykID
            if (Operators.CompareString(LicInf, "DARETOCRACKME!", false) != 0)
            {
                // The LicInf check runs before the selection check, so a caller that skipped
                // InitData sees "-1", never "-2".
                OtpKey = "-1";
                return OtpKey;
            }

            if (this.CertSel1 == false)
            {
                OtpKey = "-2";
                return OtpKey;
            }

            // Declared outside the try, so that the catch can release them.
            PdfReader RdrFil = null;
            FileStream OutFl = null;
            try
            {
                // Processing XMP info
                NullValueDictionary<string, string> Misc = new NullValueDictionary<string, string>();
                // MiscInf is read from index 1 to 6, so the caller's array needs at least seven
                // elements; index 0 is ignored and a shorter array throws and is reported as "-3".
                Misc.Add("Author", MiscInf[1]);
                Misc.Add("Title", MiscInf[2]);
                Misc.Add("Subject", MiscInf[3]);
                Misc.Add("Keywords", MiscInf[4]);
                Misc.Add("Creator", MiscInf[5]);
                Misc.Add("Producer", MiscInf[6]);

                MemoryStream MemXMP = new MemoryStream();

                // Serialises the same entries as XMP into MemXMP; Close must run before ToArray
                // below so the packet is complete.
                XmpWriter XMPwr = new XmpWriter(MemXMP, Misc);
                XMPwr.Close();

                // Read the PDF file
                RdrFil = new PdfReader(inputPDF);
                // Create signer
                OutFl = new FileStream(OutputPDF, FileMode.Create, FileAccess.Write);
                // The final true makes the signature an appended incremental update, so the
                // original bytes and any earlier signatures stay intact.
                PdfStamper Stm = PdfStamper.CreateSignature(RdrFil, OutFl, '\\', null, true);

                // Add XMP info
                Stm.MoreInfo = Misc;
                // MoreInfo fills the document Info dictionary and this line sets the matching XMP
                // packet, so both metadata places carry the same values.
                Stm.XmpMetadata = MemXMP.ToArray();

                // Visible signature
                PdfSignatureAppearance signApp = Stm.SignatureAppearance;
                // XY is read from index 1 to 4 as lower-left x, lower-left y, upper-right x,
                // upper-right y. The page number comes from AppOpts[1]: a value of 0 or below, one
                // past the page count, or text that Val reads as 0 all select the last page. For a
                // 5-page file, "3" selects page 3 and "0" or "9" select page 5.
                signApp.SetVisibleSignature(
                    new Rectangle(XY[1], XY[2], XY[3], XY[4]),
                    Conversions.ToInteger( ((Conversion.Val(AppOpts[1]) <= 0d) | (Conversion.Val(AppOpts[1]) > Stm.Reader.NumberOfPages)) ? Stm.Reader.NumberOfPages : Conversion.Val(AppOpts[1])),
                    FldName
                );

                // The private key and full chain go straight to iTextSharp, which builds the
                // signature itself when the stamper closes; SignDoc2 instead computes its own.
                signApp.SetCrypto(akp1, chain1, null, PdfSignatureAppearance.WincerSigned);

                signApp.SignDate = DateTime.Now;
                signApp.Reason = SigReason;
                signApp.Contact = SigContact;
                signApp.Location = SigLocation;

                // Makes the appearance use the layer layout of Acrobat 6 and later.
                signApp.Acro6Layers = true;

                // AppOpts[2] "1" shows only the description and "2" the graphic beside it; any
                // other value, including empty, shows the signer name beside the description.
                if (Operators.CompareString(AppOpts[2], "1", false) == 0)
                {
                    signApp.Render = PdfSignatureAppearance.SignatureRender.Description;
                }
                else if (Operators.CompareString(AppOpts[2], "2", false) == 0)
                {
                    signApp.Render = PdfSignatureAppearance.SignatureRender.GraphicAndDescription;
                }
                else
                {
                    signApp.Render = PdfSignatureAppearance.SignatureRender.NameAndDescription;
                }

                // Closing the stamper writes the signed output; the signature is only made at this
                // point, so errors in key or chain surface here and are caught below.
                Stm.Close();
                OutFl.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // The caller gets the code and the exception text in one string, so it must check
                // the prefix rather than compare the whole value with "-3".
                OtpKey = "-3 " + ex.Message;
                // Releases the output file and the reader that the failure left open.
                if (OutFl != null) OutFl.Close();
                if (RdrFil != null) RdrFil.Close();
                ProjectData.ClearProjectError();
                return OtpKey;
            }

            // Reached only when the try finished without an exception.
            OtpKey = "1";

            return OtpKey;
        }

        // Select.Certificate
        public string SelectCertificate1(string CertFl, string CertPwd)
        {
            string SelKey;
            string skey;
            Org.BouncyCastle.Pkcs.X509CertificateEntry[] Cch;
            IEnumerator AliasEnum;
            int k1;

            // Init. 0
            SelKey = "";

            // Check LykID (0)
            if (Operators.CompareString(LicInf, "DARETOCRACKME!", false) != 0)
            {
                // CertSel1 is left untouched on this early return, so an earlier selection stays
                // usable.
                SelKey = "-1";
                return SelKey;
            }

            // Selected cert. = False
            CertSel1 = false;

            // Stays empty if the store holds no aliases.
            skey = "";

            try
            {
                // Read Certificates from pfx
                Pkcs12Store P12 = new Pkcs12StoreBuilder().Build();
                // The password is passed as a char array as the store loader requires; a wrong
                // password or missing file throws and is reported as "-3".
                P12.Load(new FileStream(CertFl, FileMode.Open, FileAccess.Read), Conversions.ToCharArrayRankOne(CertPwd));

                AliasEnum = P12.Aliases.GetEnumerator();
                // Stops at the first alias that holds a private key; if none does, skey is left as
                // the last alias seen.
                while (AliasEnum.MoveNext())
                {
                    skey = Conversions.ToString(AliasEnum.Current);
                    if (P12.IsKeyEntry(skey))
                        break;
                }

                // The key and the chain are taken from the same alias, so the certificate in
                // chain1[0] belongs to akp1.
                akp1 = P12.GetKey(skey).Key;
                Cch = P12.GetCertificateChain(skey);
                // Copies each entry into a plain certificate array, the form SetCrypto and
                // GetMiscInfo read.
                chain1 = new Org.BouncyCastle.X509.X509Certificate[Cch.Length];

                for (k1 = 0; k1 < Cch.Length; k1++)
                    chain1[k1] = Cch[k1].Certificate;

                // Complete. = 1
                SelKey = "1";
                // Set only after key and chain are both stored; because CertSel1 was cleared
                // above, a failed load leaves this mode unusable until a later call succeeds.
                CertSel1 = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Certificate read error = -3
                SelKey = "-3";
                ProjectData.ClearProjectError();
            }

            return SelKey;
        }

        // Sign.Doc
        public string SignDoc2(string FldName, string[] MiscInf, string inputPDF, string OutputPDF, string SigReason, string SigContact, string SigLocation, float[] XY, string[] AppOpts)
        {
            string OtpKey;

            // Init. 0
            OtpKey = "";

            // Check LykID
            if (Operators.CompareString(LicInf, "DARETOCRACKME!", false) != 0)
            {
                OtpKey = "-1";
                return OtpKey;
            }

            // Only the store mode's flag is checked here; a PKCS#12 selection does not enable this
            // method.
            if (CertSel2 == false)
            {
                OtpKey = "-2";
                return OtpKey;
            }

            // Declared outside the try, so that the catch can release them.
            PdfReader RdrFil = null;
            FileStream OutFl = null;
            try
            {
                // Read the PDF file
                RdrFil = new PdfReader(inputPDF);
                // Create signer
                OutFl = new FileStream(OutputPDF, FileMode.Create, FileAccess.Write);
                // Same appended incremental update as in SignDoc1; MiscInf is not read in this
                // mode, so no XMP or Info entries are written.
                PdfStamper Stm = PdfStamper.CreateSignature(RdrFil, OutFl, '\\', null, true);

                // Visible signature
                PdfSignatureAppearance signApp = Stm.SignatureAppearance;
                signApp.SetVisibleSignature(
                    new Rectangle(XY[1], XY[2], XY[3], XY[4]),
                    Conversions.ToInteger( ((Conversion.Val(AppOpts[1]) <= 0d) | (Conversion.Val(AppOpts[1]) > Stm.Reader.NumberOfPages)) ? Stm.Reader.NumberOfPages : Conversion.Val(AppOpts[1])),
                    FldName
                );

                // No private key is given to iTextSharp; the signature bytes are built below by
                // SignMsg with card2's key, and the chain serves only for the appearance text.
                signApp.SetCrypto(null, chain2, null, null);
                signApp.SignDate = DateTime.Now;
                signApp.Reason = SigReason;
                signApp.Contact = SigContact;
                signApp.Location = SigLocation;

                signApp.Acro6Layers = true;

                if (Operators.CompareString(AppOpts[2], "1", false) == 0)
                {
                    signApp.Render = PdfSignatureAppearance.SignatureRender.Description;
                }
                else if (Operators.CompareString(AppOpts[2], "2", false) == 0)
                {
                    signApp.Render = PdfSignatureAppearance.SignatureRender.GraphicAndDescription;
                }
                else
                {
                    signApp.Render = PdfSignatureAppearance.SignatureRender.NameAndDescription;
                }

                // Declares the adbe.pkcs7.sha1 subfilter, where the signed content is the SHA-1
                // digest of the byte ranges; the hash loop and SignMsg below follow that form.
                PdfSignature Signature = new PdfSignature(PdfName.AdobePpkms, PdfName.AdbePkcs7Sha1);
                Signature.Date = new PdfDate(signApp.SignDate);
                // The signer name shown is the subject CN of the chosen certificate.
                Signature.Name = PdfPkcs7.GetSubjectFields(chain2[0]).GetField("CN");

                // Empty reason, location or contact strings are left out of the signature
                // dictionary instead of being written as empty entries.
                if (Operators.CompareString(signApp.Reason, "", false) != 0)
                {
                    Signature.Reason = signApp.Reason;
                }
                if (Operators.CompareString(signApp.Location, "", false) != 0)
                {
                    Signature.Location = signApp.Location;
                }
                if (Operators.CompareString(signApp.Contact, "", false) != 0)
                {
                    Signature.Contact = signApp.Contact;
                }

                // Using a custom dictionary means iTextSharp only reserves space for the contents
                // and the caller must fill it before Close.
                signApp.CryptoDictionary = Signature;

                NullValueDictionary<PdfName, int> Exc = new NullValueDictionary<PdfName, int>();
                // Reserves room for a 4000-byte signature written as hex: 4000 bytes give 8000 hex
                // digits plus the two string delimiters, 8002 in all, matching SigBuf below.
                Exc[PdfName.Contents] = 8002;
                // Lays out the file with the placeholder and fixes the byte ranges that
                // RangeStream then exposes; it must run before the range is read.
                signApp.PreClose(Exc);

                int ReadLen;
                byte[] Bfr;
                SHA1 sha11;

                ReadLen = 0;
                Bfr = new byte[8192];
                sha11 = new SHA1CryptoServiceProvider();

                Stream RngStm = signApp.RangeStream;
                while (true)
                {
                    // Reads the signed byte ranges, everything except the reserved contents, in
                    // 8192-byte chunks until the stream returns nothing.
                    ReadLen = RngStm.Read(Bfr, 0, 8192);
                    if (ReadLen <= 0)
                        break;
                    // Feeds each chunk into the running SHA-1; only the first ReadLen bytes count,
                    // since the last chunk may not fill the buffer.
                    sha11.TransformBlock(Bfr, 0, ReadLen, Bfr, 0);
                }

                // An empty final block finishes the hash so Hash holds the 20-byte digest.
                sha11.TransformFinalBlock(Bfr, 0, 0);

                // The digest is embedded as attached content (detached is false), as the declared
                // subfilter expects.
                byte[] SigCms = SignMsg(sha11.Hash, card2, false);

                PdfDictionary Dct;
                // Code to fit new signature in pre-arranged blocks
                Dct = new PdfDictionary();
                // Padding to exactly 4000 bytes keeps the hex string at the reserved 8002
                // characters; a CMS result longer than 4000 bytes makes Array.Copy throw, which is
                // reported as "-3".
                var SigBuf = new byte[4000];
                Array.Copy(SigCms, 0, SigBuf, 0, SigCms.Length);
                Dct.Put(PdfName.Contents, new PdfString(SigBuf).SetHexWriting(true));

                // Writes the filled contents into the placeholder and completes the output file.
                signApp.Close(Dct);
                OutFl.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                OtpKey = "-3 " + ex.Message;
                // Releases the output file and the reader that the failure left open.
                if (OutFl != null) OutFl.Close();
                if (RdrFil != null) RdrFil.Close();
                ProjectData.ClearProjectError();
                return OtpKey;
            }

            OtpKey = "1";

            return OtpKey;
        }

        // Select.Certificate
        public string SelectCertificate2()
        {
            string SelKey;

            // Init. 0
            SelKey = "";

            // Check LykID (0)
            if (Operators.CompareString(LicInf, "DARETOCRACKME!", false) != 0)
            {
                SelKey = "-1";
                return SelKey;
            }

            // Selected cert. = False
            CertSel2 = false;

            try
            {
                // Cleared first so a cancelled dialog leaves no certificate from an earlier call.
                card2 = null;

                // Lists the current user's personal store, whose certificates may carry a private
                // key held by Windows.
                X509Store st1 = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                st1.Open(OpenFlags.ReadOnly);

                X509Certificate2Collection scollection = st1.Certificates;
                X509Certificate2Enumerator senum;

                // Display a dialog to allow certificate selection from the Windows certificate store
                var fcollection = X509Certificate2UI.SelectFromCollection(scollection, "Certificates", "Select one to sign", X509SelectionFlag.SingleSelection);
                // An empty result means the user cancelled or picked nothing; only the first
                // selected item is used.
                if (fcollection.Count > 0)
                {
                    senum = fcollection.GetEnumerator();
                    senum.MoveNext();
                    card2 = senum.Current;
                }

                st1.Close();

                // Returns "-2" here with CertSel2 still false, so SignDoc2 also refuses with "-2".
                if (card2 == null)
                {
                    SelKey = "-2";
                    return SelKey;
                }

                Org.BouncyCastle.X509.X509CertificateParser parser = new Org.BouncyCastle.X509.X509CertificateParser();
                // The chain holds only this one certificate; no issuers are looked up.
                chain2 = new Org.BouncyCastle.X509.X509Certificate[1];

                // Converts the Windows certificate into the BouncyCastle form that iTextSharp and
                // GetMiscInfo use.
                chain2[0] = parser.ReadCertificate(card2.RawData);

                // Complete. = 1
                SelKey = "1";
                CertSel2 = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Certificate read error = -3
                SelKey = "-3";
                ProjectData.ClearProjectError();
            }

            return SelKey;
        }

        /// <summary>
        /// Wraps msg in PKCS#7 SignedData signed with signercert's private key, and returns the DER
        /// encoding that SignDoc2 places in the reserved contents.
        /// </summary>
        private byte[] SignMsg(byte[] msg, X509Certificate2 signercert, bool detached)
        {
            // Place message in a ContentInfo object. This is required to build a SignedCms object.
            ContentInfo contentInfo = new ContentInfo(msg);

            // SignedCms class.
            SignedCms signedCms = new SignedCms(contentInfo, detached);

            // Determine the certificate to sign the message with.
            CmsSigner signer = new CmsSigner(signercert);
            // Only the signer's own certificate is embedded, keeping the result smaller so it fits
            // in the 4000 reserved bytes.
            signer.IncludeOption = X509IncludeOption.EndCertOnly;

            // Create the PKCS #7 signature.
            signedCms.ComputeSignature(signer, false);

            // Encode the PKCS #7 message.
            byte[] encodedBytes = signedCms.Encode();

            return encodedBytes;
        }

        // Get selected certificate info
        public string GetMiscInfo(string InfTyp, string InfFld)
        {
            string InfInfo;

            // Init. 0
            InfInfo = "";

            // Check LykID
            if (Operators.CompareString(LicInf, "DARETOCRACKME!", false) != 0)
            {
                InfInfo = "-1";
                return InfInfo;
            }

            try
            {
                // When both modes are selected the PKCS#12 chain wins; with neither selected the
                // method returns an empty string.
                if (CertSel1 == true)
                {
                    if (Operators.CompareString(InfTyp, "SUB", false) == 0)
                    {
                        // Gets the first value of the named field, for example "CN" or "O", from
                        // the certificate's subject.
                        InfInfo = PdfPkcs7.GetSubjectFields(chain1[0]).GetField(InfFld);

                        try
                        {
                            // When the field occurs three or more times, the last value replaces
                            // the first; any failure in this lookup is swallowed and the value
                            // above is kept.
                            var Vals = PdfPkcs7.GetSubjectFields(chain1[0]).GetFieldArray(InfFld);
                            if (Vals.Count >= 3)
                            {
                                InfInfo = Vals[Vals.Count - 1];
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                    }
                    else if (Operators.CompareString(InfTyp, "ISS", false) == 0)
                    {
                        // Same lookup as for the subject, but on the issuer name, including the
                        // three-or-more rule.
                        InfInfo = PdfPkcs7.GetIssuerFields(chain1[0]).GetField(InfFld);

                        try
                        {
                            var Vals = PdfPkcs7.GetIssuerFields(chain1[0]).GetFieldArray(InfFld);
                            if (Vals.Count >= 3)
                            {
                                InfInfo = Vals[Vals.Count - 1];
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                    }
                    else if (Operators.CompareString(InfTyp, "SERIALNUMBER", false) == 0)
                    {
                        // The serial number is only offered for the PKCS#12 chain; in the store
                        // mode "SERIALNUMBER" falls through and returns an empty string.
                        InfInfo = chain1[0].SerialNumber.ToString();
                    }
                }
                else if (CertSel2 == true)
                {
                    if (Operators.CompareString(InfTyp, "SUB", false) == 0)
                    {
                        // Same subject and issuer lookups as above, applied to the single
                        // certificate from the Windows store.
                        InfInfo = PdfPkcs7.GetSubjectFields(chain2[0]).GetField(InfFld);

                        try
                        {
                            var Vals = PdfPkcs7.GetSubjectFields(chain2[0]).GetFieldArray(InfFld);
                            if (Vals.Count >= 3)
                            {
                                InfInfo = Vals[Vals.Count - 1];
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }
                    else if (Operators.CompareString(InfTyp, "ISS", false) == 0)
                    {
                        InfInfo = PdfPkcs7.GetIssuerFields(chain2[0]).GetField(InfFld);

                        try
                        {
                            var Vals = PdfPkcs7.GetIssuerFields(chain2[0]).GetFieldArray(InfFld);
                            if (Vals.Count >= 3)
                            {
                                InfInfo = Vals[Vals.Count - 1];
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any error outside the inner lookups gives "-1", the same code as a failed LicInf
                // check.
                InfInfo = "-1";
                ProjectData.ClearProjectError();
            }

            return InfInfo;
        }

        #endregion

        /// <summary>
        /// The DispId values fix the late-bound member numbers that COM clients use, so they must
        /// stay unchanged when members are added or reordered.
        /// </summary>
        [Guid("973a6f98-1791-4286-937c-a9dfbd787040"), ComVisible(true)]
        public interface _SAGPdfMain
        {
            [DispId(1)]
            void InitData(string InitInf);

            [DispId(2)]
            string SignDoc1(string FldName, string[] MiscInf, string inputPDF, string OutputPDF, string SigReason, string SigContact, string SigLocation, float[] XY, string[] AppOpts);

            [DispId(3)]
            string SelectCertificate1(string CertFl, string CertPwd);

            [DispId(4)]
            string SignDoc2(string FldName, string[] MiscInf, string inputPDF, string OutputPDF, string SigReason, string SigContact, string SigLocation, float[] XY, string[] AppOpts);

            [DispId(5)]
            string SelectCertificate2();

            [DispId(6)]
            string GetMiscInfo(string InfTyp, string InfFld);
        }
    }
}
