/*
 * Checks that every public call answers "-1" both on a fresh SAGPdfMain and after InitData with a
 * wrong value. The files named do not exist, so getting "-1" rather than "-3" shows the InitData
 * check comes first.
 */
using Xunit;

namespace SAGPdfSigner.Tests
{
    public class InitDataTests
    {
        [Fact]
        public void EveryCallAnswersMinusOneWithoutTheExpectedInitData()
        {
            SAGPdfMain fresh = new SAGPdfMain();
            SAGPdfMain wrong = new SAGPdfMain();
            wrong.InitData("wrong");
            foreach (SAGPdfMain main in new[] { fresh, wrong })
            {
                Assert.Equal("-1", main.SelectCertificate1(Fixtures.Data("signer.pfx"), "test"));
                Assert.Equal("-1", main.SelectCertificate2());
                Assert.Equal("-1", main.GetMiscInfo("SUB", "CN"));
                Assert.Equal("-1", main.SignDoc1("Sig1", Fixtures.MiscInf, "in.pdf", "out.pdf", "", "", "", Fixtures.XY, new[] { "", "0", "3" }));
                Assert.Equal("-1", main.SignDoc2("Sig1", Fixtures.MiscInf, "in.pdf", "out.pdf", "", "", "", Fixtures.XY, new[] { "", "0", "3" }));
            }
        }
    }
}
