/*
 * UI tests for terminal, reader and door management on a seeded window. Each test builds a fresh
 * window from the same two terminals and three readers, drives it through clicks, right-clicks and
 * preset dialog answers, then checks shown messages, grid contents and the database tables. Later
 * steps in a test rely on the state that earlier steps leave behind.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class TerminalKapiTestleri
    {
        /// <summary>
        /// Seeds terminal 1 with readers 1 and 2, and terminal 2 with reader 1, before opening the
        /// window, so every test sees the same rows.
        /// </summary>
        static Pencere Veri()
        {
            Pencere p = new Pencere();
            p.Sql("INSERT INTO terminal(term_id,tanim,ip) VALUES (1,'GİRİŞ','127.0.0.1'),(2,'ARKA','127.0.0.1')");
            p.Sql("INSERT INTO reader(r_termid,r_id,fonk) VALUES (1,1,'GIRIS'),(1,2,'CIKIS'),(2,1,'GIRIS')");
            return p.Ac();
        }

        [Fact]
        public void Terminal_sag_tikla_admin_ile_onaylaninca_silinir()
        {
            using (Pencere p = Veri())
            {
                DataGridView g = p.K<DataGridView>("dataGridView3");
                g.CurrentCell = g[0, 0];
                // The admin text box is not filled in yet, so this right-click must show no prompt
                // and leave all 3 grid rows.
                Pencere.SagTik(g);
                Assert.Equal(3, g.Rows.Count);
                p.K<TextBox>("textBox99").Text = "admin";
                // The Cancel answer shows the prompt but keeps the row; only the OK answer below
                // deletes it, which is why the prompt text appears twice.
                p.Cevap = DialogResult.Cancel;
                Pencere.SagTik(g);
                p.Cevap = DialogResult.OK;
                Pencere.SagTik(g);
                Assert.Equal(new[] { "SEÇİLMİŞ SATIR SİLİNECEKTİR", "SEÇİLMİŞ SATIR SİLİNECEKTİR" }, p.Mesajlar);
                Assert.Equal(new[] { "2" }, p.Oku("SELECT term_id FROM terminal"));
                // Deleting terminal 1 also removes its two readers, leaving only terminal 2's
                // reader.
                Assert.Equal(new[] { "2" }, p.Oku("SELECT r_termid FROM reader"));
                Assert.Equal(2, g.Rows.Count);
                Assert.Equal(2, Convert.ToInt32(g[0, 0].Value));

                // A trigger that aborts every terminal delete makes the next right-click fail,
                // checking that the error is reported and that the readers and grid rows stay as
                // they were.
                p.Sql("CREATE TRIGGER terminal_kilitli BEFORE DELETE ON terminal BEGIN SELECT RAISE(ABORT, 'kilitli'); END");
                p.Mesajlar.Clear();
                Pencere.SagTik(g);
                Assert.Equal(new[] { "SEÇİLMİŞ SATIR SİLİNECEKTİR", "delete kullanici 19" }, p.Mesajlar);
                Assert.Equal(new[] { "2" }, p.Oku("SELECT r_termid FROM reader"));
                Assert.Equal(2, g.Rows.Count);
            }
        }

        [Fact]
        public void Terminal_penceresi_secili_terminalin_readerlarini_bir_kez_acar()
        {
            using (Pencere p = Veri())
            {
                DataGridView g = p.K<DataGridView>("dataGridView3");
                p.K<TabControl>("tabControl1").SelectedTab = (TabPage)g.Parent;
                g.CurrentCell = null;
                p.Tikla("button2");
                Assert.Equal(new[] { "TERMİNAL SEÇİNİZ..." }, p.Mesajlar);
                // Row 0 is terminal 1, so the reader window should list its readers 1 and 2.
                g.CurrentCell = g[1, 0];
                p.Tikla("button2");
                // The second click must reuse the open window, so exactly one form with that name
                // may exist.
                p.Tikla("button2");
                Form[] acik = Application.OpenForms.Cast<Form>().Where(f => f.Name == "MDIParent1").ToArray();
                Assert.Single(acik);
                DataGridView r = acik[0].Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "1 GIRIS", "2 CIKIS" }, r.Rows.Cast<DataGridViewRow>().Select(s => s.Cells[0].Value + " " + s.Cells[1].Value));
            }
        }

        [Fact]
        public void Kullanici_penceresi_bir_kez_acilir_sifre_gosterilmez()
        {
            using (Pencere p = Veri())
            {
                p.Tikla("button68");
                p.Tikla("button68");
                Form[] acik = Application.OpenForms.Cast<Form>().Where(f => f.Name == "MDIParent4").ToArray();
                Assert.Single(acik);
                DataGridView r = acik[0].Controls.OfType<DataGridView>().Single();
                // Pins the exact two cell values of the first user row.
                Assert.Equal(new object[] { "admin", "1111111111" }, r.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
        }

        [Fact]
        public void Kapi_kaydedilir_readerlari_isaretlenir_gunceller_ve_silinir()
        {
            using (Pencere p = Veri())
            {
                DataGridView g = p.K<DataGridView>("dataGridView16");
                // Cells are door number, name, entry terminal and reader, then exit terminal and
                // reader.
                g.Rows.Add("5", "ANA KAPI", "1", "1", "1", "2");
                p.Tikla("button1");
                Assert.Equal("KAPI KAYDEDİLDİ ...", p.Durum);
                // Door 5 is written to reader 1-1 with direction 1 and to reader 1-2 with
                // direction 2, while reader 2-1 stays empty.
                Assert.Equal(new[] { "1-1-5-1", "1-2-5-2", "2-1--" }, p.Oku("SELECT r_termid||'-'||r_id||'-'||ifnull(kapi_no,'')||'-'||ifnull(gir_cik,'') FROM reader order by r_termid,r_id"));
                Assert.Equal("ANA KAPI", p.K<DataGridView>("dataGridView8")[2, 0].Value);

                g[1, 0].Value = "YAN KAPI";
                p.Tikla("button1");
                // Saving again with a new name updates door 5 in place instead of adding a second
                // row.
                Assert.Equal(new[] { "5 YAN KAPI" }, p.Oku("SELECT kapi||' '||tanim FROM kapi"));

                // The three rows test an unknown entry reader, an unknown exit reader and an empty
                // cell. Each one is added at index 1, saved, then removed again.
                foreach (object[] hatali in new[] { new object[] { "6", "X", "9", "9", "1", "2" }, new object[] { "7", "Y", "1", "1", "9", "9" }, new object[] { "8", "Z", null, "1", "1", "2" } })
                {
                    g.Rows.Add(hatali);
                    p.Tikla("button1");
                    g.Rows.RemoveAt(1);
                }
                Assert.Equal(new[] { "GİRİŞ ID-READER TANITILMAMIŞ...", "ÇIKIŞ ID-READER TANITILMAMIŞ...", "SATIRDA HÜCRELER BOŞ GEÇİLEMEZ..." }, p.Mesajlar);
                Assert.Equal("KAPI KAYDEDİLEMEDİ ...", p.Durum);

                p.K<DataGridView>("dataGridView16").CurrentCell = g[0, 0];
                p.Mesajlar.Clear();
                Pencere.SagTik(g);
                Assert.Equal(new[] { "SEÇİLMİŞ SATIR SİLİNECEKTİR" }, p.Mesajlar);
                Assert.Empty(p.Oku("SELECT kapi FROM kapi"));
            }
        }
    }
}
