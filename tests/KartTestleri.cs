using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using Cihaz = EVVOLIN.Terminal.Terminal;

namespace EVVOLIN.Tests
{
    public class KartTestleri
    {
        static readonly StringWriter cihazCiktisi = Baslat();

        static StringWriter Baslat()
        {
            StringWriter w = new StringWriter();
            // The Terminal answers each connection on its own thread, and those threads write to
            // Console concurrently. The synchronized wrapper serializes their writes into the one
            // StringWriter.
            Console.SetOut(TextWriter.Synchronized(w));
            // Dinle returns its accepting thread, which is a background thread, so the listener
            // lives until the test process ends.
            Cihaz.Dinle(IPAddress.Loopback);
            return w;
        }

        /// <summary>
        /// Builds a Pencere with one terminal row per given IP, numbered term_id 1, 2, … in order,
        /// plus card groups 2 and 3. It then opens the form, logs in and sets card number 1234.
        /// Clearing the captured output last drops lines from earlier tests and from the opening
        /// itself.
        /// </summary>
        static Pencere Veri(params string[] ipler)
        {
            Pencere p = new Pencere();
            for (int i = 0; i < ipler.Length; i++)
                p.Sql("INSERT INTO terminal(term_id,tanim,ip) VALUES (@p0,'T',@p1)", i + 1, ipler[i]);
            p.Sql("INSERT INTO kart_grup(kart_grup) VALUES (2),(3)");
            p.Ac();
            p.K<TextBox>("textBox103").Text = "1234";
            cihazCiktisi.GetStringBuilder().Clear();
            return p;
        }

        /// <summary>
        /// Counts captured lines that begin with the given text. Callers end the text with a space,
        /// so "KART YÜKLE 1234 " does not also match a line for card 12345.
        /// </summary>
        static int Satir(string metin)
        {
            return cihazCiktisi.ToString().Split('\n').Count(s => s.StartsWith(metin));
        }

        [Fact]
        public void Tek_kart_her_terminale_alanlariyla_yuklenir()
        {
            // Both terminal rows point at the same listener, so one load reaches it twice, hence
            // the count of 2 below.
            using (Pencere p = Veri("127.0.0.1", "127.0.0.1"))
            {
                p.K<TextBox>("textBox104").Text = "Ayşe";
                p.K<TextBox>("textBox105").Text = "Öztürk Çağlayan Gündüz";
                p.K<TextBox>("textBox107").Text = "1000";
                p.K<DateTimePicker>("dateTimePicker4").Value = new DateTime(2026, 1, 5);
                p.K<DateTimePicker>("dateTimePicker5").Value = new DateTime(2027, 12, 31);
                // Ticking the second row of the group grid is what the expected "grup 3" below
                // follows from.
                p.K<DataGridView>("dataGridView5")[0, 1].Value = true;
                p.K<CheckBox>("checkBox27").Checked = true;
                p.Tikla("button11");
                Assert.Equal("1234 No'lu KART  yüklendi ...", p.Durum);
                Assert.Equal(2, Satir("KART YÜKLE 1234 "));
                // Turkish letters arrive as ASCII (Ayşe → Ayse), and the Terminal keeps 16 bytes
                // of surname: "Ozturk Caglayan Gunduz" is cut to "Ozturk Caglayan " and Trim drops
                // the space. The Terminal decodes değer as f[15] + 256*f[16], so 1000 must travel
                // as 232 and 3. The dates print day.month and year as 2000 plus one byte.
                Assert.Equal("1234 grup 3 kapasite var 05.01.2026-31.12.2027 değer 1000 ad Ayse soyad Ozturk Caglayan", Cihaz.Kartlar[1234]);

                p.K<DataGridView>("dataGridView5")[0, 1].Value = false;
                // 70000 does not fit in two bytes. The Terminal reads five bytes big-endian, so
                // 70000 (0x011170) arrives intact. With no group row ticked, the card goes out as
                // group 0.
                p.K<TextBox>("textBox103").Text = "70000";
                p.Tikla("button11");
                Assert.StartsWith("70000 grup 0 kapasite var", Cihaz.Kartlar[70000]);
            }
        }

        [Fact]
        public void Red_bos_liste_kapali_port_ve_cevapsiz_terminal_bildirilir()
        {
            using (Pencere p = Veri("127.0.0.1"))
            {
                // The Terminal refuses card number 0 with the reply '0','1', and the form is
                // expected to report the operation as not completed.
                p.K<TextBox>("textBox103").Text = "0";
                p.K<TextBox>("textBox107").Text = "0";
                p.Tikla("button11");
                Assert.Equal("İşlem tamamlanamadı tekrar deneyiniz ...", p.Durum);
            }
            using (Pencere p = Veri())
            {
                p.Tikla("button11");
                Assert.Equal("Terminal listesi boş kayıt yapılamadı ...", p.Durum);
            }
            using (Pencere p = Veri("127.0.0.2"))
            {
                p.Tikla("button13");
                p.Tikla("button12");
                Assert.Equal(Enumerable.Repeat("TERMİNAL IP 127.0.0.2 mesaj gönderilemiyor.  Network bağlantınızı ve diğer kullanıcıların bu IP 'ye bağlı olup olmadıklarını kontrol ediniz. ", 2), p.Mesajlar);
            }
            // This listener accepts the connection at TCP level but never reads or replies.
            // button12 therefore gets no answer and ends with the not-completed status.
            System.Net.Sockets.TcpListener sessiz = new System.Net.Sockets.TcpListener(IPAddress.Parse("127.0.0.3"), 9747);
            sessiz.Start();
            using (Pencere p = Veri("127.0.0.3"))
            {
                p.Tikla("button12");
                Assert.Equal("İşlem tamamlanamadı tekrar deneyiniz ...", p.Durum);
            }
            sessiz.Stop();
        }

        [Fact]
        public void Kart_okuma_silme_ve_antipass_komutlari_gonderilir()
        {
            using (Pencere p = Veri("127.0.0.1", "127.0.0.1"))
            {
                p.K<TextBox>("textBox107").Text = "1";
                // The card is loaded first, then read. Only one "KART OKU" line is expected,
                // against two lines each for loading, antipass and deleting, so the read goes to a
                // single terminal.
                p.Tikla("button11");
                p.Tikla("button12");
                Assert.Equal("1234 No'lu KART  yüklendi ...", p.Durum);
                Assert.Equal(1, Satir("KART OKU 1234 "));
                p.Tikla("button8");
                Assert.Equal("1234 No'lu KART'ın AntiPass durumu değiştirildi ...", p.Durum);
                Assert.Equal(2, Satir("ANTIPASS SIFIRLA 1234 "));
                p.Tikla("button13");
                Assert.Equal("1234 No'lu KART  silindi ...", p.Durum);
                Assert.Equal(2, Satir("KART SİL 1234 "));
                // The delete command removes the card from the Terminal's dictionary, not just
                // from the form.
                Assert.False(Cihaz.Kartlar.ContainsKey(1234));

                // Mesajlar holds only this refusal, which shows that none of the commands above
                // raised a message box.
                p.K<TextBox>("textBox103").Text = "12a";
                p.Tikla("button8");
                Assert.Equal(new[] { "Hatalı giriş. Girilen NUMERİK  olmalı. " }, p.Mesajlar);
            }
        }

        [Fact]
        public void Tum_kartlar_hafiza_silinip_secili_terminale_yuklenir()
        {
            // The form is not opened yet, so the cards below are already in the database when it
            // loads.
            using (Pencere p = new Pencere())
            {
                p.Sql("INSERT INTO terminal(term_id,tanim,ip) VALUES (1,'T','127.0.0.1')");
                // Four cards are inserted. Card 0 is expected to be refused, 70000 (kapasite_kont
                // 1, group 2) to be loaded, and 71 with NULL dates not to be loaded. Card 9, with
                // group 0, is expected to be left out of the listing entirely.
                p.Sql("INSERT INTO kartlar(kartno,ad,soyad,tarih1,tarih2,kapasite_kont,kart_grup) VALUES (0,'S','F',@p0,@p0,0,1),(70000,'Ali','Can',@p0,@p1,1,2),(9,'X','Y',@p0,@p1,0,0),(71,'Tarih','Yok',NULL,NULL,0,1)",
                      new DateTime(2026, 2, 1), new DateTime(2028, 3, 4));
                p.Ac();
                // With no terminal ticked, the form asks for one and loads nothing.
                p.Tikla("button10");
                Assert.Equal(new[] { "TERMİNAL SEÇİNİZ..." }, p.Mesajlar);
                Assert.Equal("TERMİNAL SEÇİLMEDİ ...", p.Durum);

                // This card is put straight into the Terminal's memory. Its absence from Keys
                // below shows that memory was erased before the cards were loaded.
                Cihaz.Kartlar[77] = "eski";
                // Ticks the third cell of the first row of dataGridView3, which selects the only
                // terminal.
                p.K<DataGridView>("dataGridView3")[2, 0].Value = true;
                p.Tikla("button10");
                Assert.Equal(new[] { "SEÇİLEN TERMİNAL IP 127.0.0.1", "SIFIR No'lu KART  yüklenmedi ...", "70000 KART  yüklendi ...", "71 KART  yüklenmedi ..." }, p.Liste("listBox7"));
                Assert.Equal("TÜM KARTLAR YÜKLENDİ ...", p.Durum);
                Assert.Equal(new long[] { 70000 }, Cihaz.Kartlar.Keys);
                // The dates stored as DateTime parameters come back day.month.year. kapasite_kont
                // 1 shows as "var", and değer is 0 because the insert gives the card no value.
                Assert.Equal("70000 grup 2 kapasite var 01.02.2026-04.03.2028 değer 0 ad Ali soyad Can", Cihaz.Kartlar[70000]);
            }
        }

        [Fact]
        public void Kart_formu_hatirlanir_ve_geri_yuklenir()
        {
            // No terminal rows are needed here, because button52 and button51 only store and
            // restore the form's fields.
            using (Pencere p = Veri())
            {
                p.K<TextBox>("textBox110").Text = "S-10";
                p.K<TextBox>("textBox111").Text = "ÜRETİM";
                p.K<DateTimePicker>("dateTimePicker4").Value = new DateTime(2026, 3, 1);
                p.K<CheckBox>("checkBox23").Checked = true;
                p.K<CheckBox>("checkBox27").Checked = true;
                p.K<DataGridView>("dataGridView5")[0, 0].Value = true;
                // button52 stores the current card fields. Every field is then changed, and
                // button51 is expected to bring back the stored ones.
                p.Tikla("button52");
                p.K<TextBox>("textBox110").Text = "";
                p.K<TextBox>("textBox111").Text = "";
                p.K<DateTimePicker>("dateTimePicker4").Value = new DateTime(2030, 1, 1);
                p.K<CheckBox>("checkBox27").Checked = false;
                p.K<CheckBox>("checkBox24").Checked = true;
                p.K<DataGridView>("dataGridView5")[0, 0].Value = false;
                p.K<DataGridView>("dataGridView5")[0, 1].Value = true;
                p.Tikla("button51");
                Assert.Equal("S-10 ÜRETİM 2026-03-01", p.K<TextBox>("textBox110").Text + " " + p.K<TextBox>("textBox111").Text + " " + p.K<DateTimePicker>("dateTimePicker4").Value.ToString("yyyy-MM-dd"));
                // These are checkBox23 to checkBox30 in order. Only 23 and 27 were ticked when the
                // fields were stored, so checkBox24, ticked afterwards, must end unticked.
                Assert.Equal(new[] { true, false, false, false, true, false, false, false }, Enumerable.Range(23, 8).Select(i => p.K<CheckBox>("checkBox" + i).Checked));
                Assert.Equal(new object[] { true, false }, new[] { p.K<DataGridView>("dataGridView5")[0, 0].Value, p.K<DataGridView>("dataGridView5")[0, 1].Value });
            }
        }
    }
}
