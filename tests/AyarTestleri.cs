/*
 * Drives Form1's settings, card-digit, import and erase features through Pencere and checks the
 * results in four places: the form's controls, its status label, the recorded message boxes, and
 * the database and files in the test's temporary folder. Each test opens its own Pencere, so each
 * starts on a database in a new folder. A second Form1 pointed at the same conString and folder is
 * used to check that saved values reach a newly opened form.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class AyarTestleri
    {
        [Fact]
        public void Sirket_ayarlari_kaydedilir_ikinci_kayit_gunceller_ve_acilista_gelir()
        {
            using (Pencere p = new Pencere().Ac())
            {
                p.K<TextBox>("textBox3").Text = "ACME";
                p.K<TextBox>("textBox4").Text = "60";
                p.K<TextBox>("textBox5").Text = "3";
                p.K<TextBox>("textBox6").Text = "1.5";
                // The first save stores sure 60. The second save changes only the company and the
                // duration, yet the query below expects exactly one row, so a second save must
                // replace the stored values rather than add a row.
                p.Tikla("button3");
                p.K<TextBox>("textBox3").Text = "EVVOLIN A.S.";
                p.K<TextBox>("textBox4").Text = "45";
                p.Tikla("button3");
                Assert.Equal("AYARLAR KAYDEDİLDİ ...", p.Durum);
                // SQL || joins the four columns with '|', giving one comparable string per row,
                // e.g. "EVVOLIN A.S.|45|3|1.5".
                Assert.Equal(new[] { "EVVOLIN A.S.|45|3|1.5" }, p.Oku("SELECT sirket||'|'||sure||'|'||sayi||'|'||katsayi FROM bilgi"));

                // A second form on the same database and folder shows what Form1 loads when it
                // opens. Show is needed so that its Load runs before the fields are read.
                using (Form1 ikinci = new Form1 { conString = p.Form.conString, directorym = p.Klasor })
                {
                    ikinci.Show();
                    Assert.Equal("EVVOLIN A.S.", ((TextBox)ikinci.Controls.Find("textBox3", true)[0]).Text);
                    Assert.Equal("45", ((TextBox)ikinci.Controls.Find("textBox4", true)[0]).Text);
                }

                // 2.5 in textBox5 is refused as not numeric: one message box, the failure status,
                // and sayi still 3 in the table.
                p.K<TextBox>("textBox5").Text = "2.5";
                p.Tikla("button3");
                Assert.Equal(new[] { "Hatalı giriş. Girilen NUMERİK  olmalı. " }, p.Mesajlar);
                Assert.Equal("AYARLAR KAYDEDİLEMEDİ ...", p.Durum);
                Assert.Equal(new[] { "3" }, p.Oku("SELECT sayi FROM bilgi"));

                // Putting 3 back makes the input valid again, and clearing the status label makes
                // the next assert see only what this click writes. With bilgi dropped, the save
                // can only fail.
                p.K<TextBox>("textBox5").Text = "3";
                p.K<ToolStripStatusLabel>("toolStripStatusLabel1").Text = "";
                p.Sql("DROP TABLE bilgi");
                p.Tikla("button3");
                Assert.Equal("AYARLAR KAYDEDİLEMEDİ ...", p.Durum);
            }
        }

        [Fact]
        public void Kart_hane_sayisi_path_txt_ye_yazilir_hatali_giris_reddedilir()
        {
            using (Pencere p = new Pencere().Ac())
            {
                TextBox t = p.K<TextBox>("textBox152");
                // textBox85's text is expected to become the first line of path.txt.
                p.K<TextBox>("textBox85").Text = "yazici";
                Pencere.Olay(t, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                t.Text = "7";
                // "7a" is refused and empties the box, and 14 is refused as above 13. path.txt
                // therefore still holds the last accepted value 7, with "0" as the fourth line.
                t.Text = "7a";
                Assert.Equal("", t.Text);
                t.Text = "14";
                Assert.Equal(new[] { "Hatalı giriş. Girilen NUMERİK  olmalı. ", "Hatalı giriş. Sayı 13 den büyük olamaz. " }, p.Mesajlar);
                // Mesajlar keeps both refusals in order, while path.txt shows that neither refused
                // value was written.
                Assert.Equal(new[] { "yazici", "", "7", "0" }, File.ReadAllLines(p.Klasor + "path.txt"));

                t.Text = "12";
                // Ticking checkBox33 and then raising a click on checkBox34 writes path.txt again,
                // now with 12 on the third line and "1" on the fourth.
                p.K<CheckBox>("checkBox33").Checked = true;
                Pencere.Olay(p.K<CheckBox>("checkBox34"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "yazici", "", "12", "1" }, File.ReadAllLines(p.Klasor + "path.txt"));

                // A freshly opened form is expected to read back 12 and the ticked checkbox from
                // what was stored.
                using (Form1 ikinci = new Form1 { conString = p.Form.conString, directorym = p.Klasor })
                {
                    ikinci.Show();
                    Assert.Equal("12", ((TextBox)ikinci.Controls.Find("textBox152", true)[0]).Text);
                    Assert.True(((CheckBox)ikinci.Controls.Find("checkBox33", true)[0]).Checked);
                }
            }
        }

        [Fact]
        public void Bolumler_kartlar_txt_den_aktarilir_tekrar_atlanir_dosya_yoksa_mesaj()
        {
            using (Pencere p = new Pencere().Ac())
            {
                // Without kartlar.txt in the folder, the click only shows the not-found message.
                p.Tikla("button9");
                Assert.Equal(new[] { " kart.txt dosyası bulunamadı!!!!" }, p.Mesajlar);

                // The file is written in ISO-8859-9, the Turkish Latin-5 encoding, with
                // semicolon-separated fields whose fifth field is the department. ÜRETİM appears
                // on two lines.
                File.WriteAllText(p.Klasor + "kartlar.txt", "1;Ayşe;Öztürk;10;ÜRETİM\n2;Ali;Çelik;11;MUHASEBE\n3;Veli;Şahin;12;ÜRETİM\n", Encoding.GetEncoding("iso-8859-9"));
                p.Tikla("button9");
                // Mesajlar accumulates over the whole test, so the earlier not-found message is
                // still its first entry.
                Assert.Equal(" kart.txt dosyası bulunamadı!!!!|kart.txt dosyası yazıldı. ", string.Join("|", p.Mesajlar));
                // Only two departments come back for three lines, so the repeated ÜRETİM is stored
                // once.
                Assert.Equal(new[] { "MUHASEBE", "ÜRETİM" }, p.Oku("SELECT bolum FROM bolum order by bolum"));
                Assert.Equal("BÖLÜM KAYDEDİLDİ ...", p.Durum);
            }
        }

        [Fact]
        public void Veritabani_bosaltilir_bilgi_ve_kullanici_kalir()
        {
            // The form is not opened yet, so the rows below are already in the database when it
            // opens.
            using (Pencere p = new Pencere())
            {
                // These are the nine tables button7 is expected to empty. bilgi and kullanici are
                // not among them and must keep their rows.
                string[] tablolar = { "kart_hareket", "kartlar", "kapi", "bolum", "reader", "terminal_grup", "kart_grup_detay", "kart_grup", "terminal" };
                p.Sql("INSERT INTO kart_hareket(kartno) VALUES (1); INSERT INTO kartlar(kartno) VALUES (1); INSERT INTO kapi(kapi) VALUES (1);" +
                      "INSERT INTO bolum VALUES ('B'); INSERT INTO reader(r_termid,r_id) VALUES (1,1); INSERT INTO terminal_grup VALUES (1,1);" +
                      "INSERT INTO kart_grup_detay VALUES (1,1); INSERT INTO kart_grup(kart_grup) VALUES (1); INSERT INTO terminal(term_id) VALUES (1)");
                p.Sql("INSERT INTO bilgi(sirket) VALUES ('ACME')");
                p.Ac().Tikla("button7");
                Assert.All(tablolar, t => Assert.Equal("0", p.Oku("SELECT count(*) FROM " + t)[0]));
                Assert.Equal("1", p.Oku("SELECT count(*) FROM bilgi")[0]);
                // kullanici keeps the single row the created database holds, which is also the row
                // the login in Ac uses.
                Assert.Equal("1", p.Oku("SELECT count(*) FROM kullanici")[0]);

                // A trigger that aborts every delete on kapi makes the second emptying fail
                // partway. The form is expected to show "delete kartlar 19", kapi keeps its row,
                // and terminal has still been emptied.
                p.Sql("INSERT INTO kapi(kapi) VALUES (1); INSERT INTO terminal(term_id) VALUES (1);" +
                      "CREATE TRIGGER kapi_kilitli BEFORE DELETE ON kapi BEGIN SELECT RAISE(ABORT, 'kilitli'); END");
                p.Tikla("button7");
                Assert.Equal(new[] { "delete kartlar 19" }, p.Mesajlar);
                Assert.Equal("1", p.Oku("SELECT count(*) FROM kapi")[0]);
                Assert.Equal("0", p.Oku("SELECT count(*) FROM terminal")[0]);
            }
        }
    }
}
