/*
 * Checks the login gate of Form1. Before login, panel1 shows and tabControl1 is disabled; a
 * correct login hides the panel, enables the tabs and selects TabPage3, while a wrong password or
 * an unknown user leaves the tabs disabled.
 */
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class BaslangicTestleri
    {
        [Fact]
        public void Baslangicta_giris_paneli_acik_sekmeler_kapali()
        {
            using (Pencere p = new Pencere().Ac(false))
            {
                Assert.True(p.K<Panel>("panel1").Visible);
                Assert.False(p.K<TabControl>("tabControl1").Enabled);
            }
        }

        [Fact]
        public void Kayitli_kullanici_girer_ve_TabPage3_acilir()
        {
            using (Pencere p = new Pencere().Ac())
            {
                Assert.Empty(p.Mesajlar);
                Assert.False(p.K<Panel>("panel1").Visible);
                Assert.True(p.K<TabControl>("tabControl1").Enabled);
                Assert.Equal("TabPage3", p.K<TabControl>("tabControl1").SelectedTab.Name);
            }
        }

        [Fact]
        public void Yanlis_sifre_ve_tanimsiz_kullanici_reddedilir()
        {
            // Ac(false) shows the form without logging in, so these two calls are the only login
            // attempts. Each gives exactly one message box, in the order tried.
            using (Pencere p = new Pencere().Ac(false))
            {
                p.Giris("admin", "yanlis");
                p.Giris("kimse", "1234");
                Assert.Equal(new[] { "KULLANICI-SIFRE HATASI...", "TANIMSIZ KULLANICI ..." }, p.Mesajlar);
                Assert.False(p.K<TabControl>("tabControl1").Enabled);
            }
        }
    }
}
