/*
 * Tests Form1's report buttons and menu items on a fixed data set: two terminals, three readers,
 * two card groups, two departments, three cards and five passages on 1 December 2026. Reports are
 * read back from listBox6 (and listBox5) as whole formatted lines, so the expected strings pin
 * column widths and padding. Excel export is checked through Kitap<n>.tsv sheets. Printing is
 * checked by counting preview pages and reading the new PDF with pdftotext and pdfinfo. Dates in
 * rows print as MM/dd/yyyy under the invariant culture Pencere sets.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class RaporTestleri
    {
        static Pencere Veri()
        {
            Pencere p = new Pencere();
            // sure 60 and katsayi 1.5 drive the overtime figures: minutes beyond 60 are priced at
            // the hourly wage times 1.5.
            p.Sql("INSERT INTO bilgi(sirket,sure,sayi,katsayi) VALUES ('ACME',60,0,1.5)");
            p.Sql("INSERT INTO terminal(term_id,tanim,ip) VALUES (1,'ANA','127.0.0.1'),(2,'ARKA','127.0.0.1')");
            // On terminal 1, reader 1 is GIRIS and reader 2 is CIKIS; on terminal 2, reader 1 is
            // GIRIS. These roles pair Ali's 12:00 on T2R1 with his 13:15 on T1R2, and Ayşe's 08:15
            // with her 17:45.
            p.Sql("INSERT INTO reader(r_termid,r_id,fonk) VALUES (1,1,'GIRIS'),(1,2,'CIKIS'),(2,1,'GIRIS')");
            p.Sql("INSERT INTO kart_grup(kart_grup) VALUES (1),(2)");
            p.Sql("INSERT INTO bolum(bolum) VALUES ('MUHASEBE'),('ÜRETİM')");
            // Card 555 has empty text fields and group 0. Both named cards are valid from 5
            // January 2026 to 31 December 2027, which is what the date lists show.
            p.Sql("INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,kart_grup) VALUES " +
                  "(101,'Ayşe','Kaya','10','ÜRETİM',30,@p0,@p1,1),(102,'Ali','Veli','11','MUHASEBE',30,@p0,@p1,2),(555,'','','','',0,@p0,@p1,0)",
                  new DateTime(2026, 1, 5), new DateTime(2027, 12, 31));
            Hareket(p, 101, "Ayşe", "Kaya", "ÜRETİM", 30, 1, "2026-12-01 08:15", 1, 1);
            Hareket(p, 101, "Ayşe", "Kaya", "ÜRETİM", 30, 1, "2026-12-01 17:45", 1, 2);
            Hareket(p, 102, "Ali", "Veli", "MUHASEBE", 30, 2, "2026-12-01 12:00", 2, 1);
            Hareket(p, 102, "Ali", "Veli", "MUHASEBE", 30, 2, "2026-12-01 13:15", 1, 2);
            Hareket(p, 555, "", "", "", 0, 0, "2026-12-01 10:00", 1, 1);
            p.Ac();
            // The report range covers all of 1 December 2026, from 00:00 to 23:59.
            p.K<DateTimePicker>("dateTimePicker6").Value = new DateTime(2026, 12, 1);
            p.K<DateTimePicker>("dateTimePicker7").Value = new DateTime(2026, 12, 1, 23, 59, 0);
            return p;
        }

        /// <summary>
        /// Inserts one passage with an empty sicil. reader_tanim is built from the two numbers,
        /// e.g. "T1R2" for terminal 1, reader 2. The ISO-style date text parses under the invariant
        /// culture Pencere set.
        /// </summary>
        static void Hareket(Pencere p, long kart, string ad, string soyad, string bolum, double ucret, int grup, string tarih, int term, int reader)
        {
            p.Sql("INSERT INTO kart_hareket(kartno,tarih,ad,soyad,sicil,bolum,saat_ucret,kart_grup,term_id,reader_id,reader_tanim) VALUES (@p0,@p1,@p2,@p3,'',@p4,@p5,@p6,@p7,@p8,@p9)",
                  kart, DateTime.Parse(tarih), ad, soyad, bolum, ucret, grup, term, reader, "T" + term + "R" + reader);
        }

        const string Ipucu = "Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...";
        const string Cizgi = "=======================================================================";

        [Fact]
        public void Kart_bulma_kart_listesi_ve_tarihli_liste()
        {
            using (Pencere p = Veri())
            {
                // With these two search texts, both named cards are found and card 555, whose text
                // fields are empty, is not.
                p.K<TextBox>("textBox100").Text = "10";
                p.K<TextBox>("textBox99").Text = "A";
                p.Tikla("button72");
                Assert.Equal(new[] { "101 Ayşe Kaya", "102 Ali Veli" }, p.K<DataGridView>("dataGridView10").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value + " " + r.Cells[3].Value));

                p.Tikla("button74");
                // Lines sort by name, so Ali comes before Ayşe, and card numbers are padded to
                // five digits (102 → 00102). The footer follows: separator, blank, count, blank,
                // separator.
                Assert.Equal(new[] { "Ali Veli              00102         11          MUHASEBE                   30        ",
                                     "Ayşe Kaya             00101         10          ÜRETİM                     30        ",
                                     Cizgi, "     ", "Toplam Kart Sayısı= 2", "     ", Cizgi }, p.Liste("listBox6"));

                // "liste" puts the validity dates where the wage stood. listBox5 gets the same
                // rows with name and surname in separate columns.
                p.Menu("liste");
                Assert.Equal("Ali Veli              00102         11          MUHASEBE                   01/05/2026 12/31/2027 ", p.Liste("listBox6")[0]);
                Assert.Equal("Ali                 Veli                  00102         11          MUHASEBE                   01/05/2026 12/31/2027 ", p.Liste("listBox5")[0]);
            }
        }

        [Fact]
        public void Hareket_ve_kontrol_raporu_giris_cikis_ciftleri()
        {
            using (Pencere p = Veri())
            {
                p.Tikla("button73");
                // Rows sort by name, with card 555's empty name first, then by time within each
                // card. The reader column shows reader_tanim.
                Assert.Equal(new[] { "12/01/2026 10:00:00                                            00555         T1R1           ",
                                     "12/01/2026 12:00:00  Ali Veli             MUHASEBE             00102         T2R1           ",
                                     "12/01/2026 13:15:00  Ali Veli             MUHASEBE             00102         T1R2           ",
                                     "12/01/2026 08:15:00  Ayşe Kaya            ÜRETİM               00101         T1R1           ",
                                     "12/01/2026 17:45:00  Ayşe Kaya            ÜRETİM               00101         T1R2           ",
                                     Cizgi, "Toplam Geçiş sayısı= 5", Cizgi }, p.Liste("listBox6"));

                // Two more entries on T1R1 (GIRIS) at 18:00 and 18:05 have no exit after them. The
                // control report still shows one Ayşe line, 08:15–17:45, so these unmatched
                // entries add no line.
                Hareket(p, 101, "Ayşe", "Kaya", "ÜRETİM", 30, 1, "2026-12-01 18:00", 1, 1);
                Hareket(p, 101, "Ayşe", "Kaya", "ÜRETİM", 30, 1, "2026-12-01 18:05", 1, 1);
                p.Tikla("button4");
                // The title gives the range day first (01/12/2026), while the rows keep the
                // month-first MM/dd/yyyy form.
                Assert.Equal(" KONTROL RAPORU(01/12/2026 - 01/12/2026)", p.K<Label>("label133").Text);
                Assert.Equal(new[] { "Ali Veli             00102  MUHASEBE             12/01/2026   12:00   13:15  01:15:00",
                                     "Ayşe Kaya            00101  ÜRETİM               12/01/2026   08:15   17:45  09:30:00" }, p.Liste("listBox6"));
                p.Menu("kontrolRaporu");
                Assert.Equal(2, p.Liste("listBox6").Count);
            }
        }

        [Fact]
        public void Sure_asim_raporu_ve_tutar_listesi_izin_suresini_asani_fiyatlar()
        {
            using (Pencere p = Veri())
            {
                p.Menu("süreAşımRaporu");
                // Ayşe's 09:30 is 570 minutes, which is 510 over sure 60; 8.5 h × 30 × 1.5 =
                // 382.5, shown as 382. Ali's 01:15 gives 15 minutes over and 11.25, shown as 11.
                Assert.Equal(new[] { "Ali Veli             00102 MUHASEBE        30     12/01/2026   01:15    15        11",
                                     "Ayşe Kaya            00101 ÜRETİM          30     12/01/2026   09:30   510       382" }, p.Liste("listBox6"));
                p.Menu("tutarListesi");
                // The total row sums the columns: 01:15 + 09:30 = 10:45, 15 + 510 = 525, and 11 +
                // 382 = 393.
                Assert.Equal(new[] { "Ali Veli             00102     01:15        15          11",
                                     "Ayşe Kaya            00101     09:30       510         382",
                                     "                     ", "========================================================================================================================",
                                     "        TOPLAM ...........      10:45       525         393" }, p.Liste("listBox6"));
            }
        }

        [Fact]
        public void Asim_raporlari_gunu_kisa_tarihli_kulturde_de_tarihten_ayirir()
        {
            using (Pencere p = Veri())
            {
                // 5 January has the en-US short date 1/5/2026, two characters shorter than the
                // ten-character dates of the other tests. The range below holds only these two
                // passages.
                Hareket(p, 101, "Ayşe", "Kaya", "ÜRETİM", 30, 1, "2026-01-05 08:15", 1, 1);
                Hareket(p, 101, "Ayşe", "Kaya", "ÜRETİM", 30, 1, "2026-01-05 09:45", 1, 2);
                p.K<DateTimePicker>("dateTimePicker6").Value = new DateTime(2026, 1, 5);
                p.K<DateTimePicker>("dateTimePicker7").Value = new DateTime(2026, 1, 5, 23, 59, 0);
                // Switching culture after the passages are inserted keeps the parse in Hareket
                // invariant; only the report runs under en-US.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                p.Menu("tutarListesi");
                // 01:30 is 90 minutes, 30 over sure 60, and 0.5 h × 30 × 1.5 = 22.5, shown as 22.
                Assert.Equal("Ayşe Kaya            00101     01:30        30          22", p.Liste("listBox6")[0]);
                p.Menu("süreAşımRaporu");
                Assert.StartsWith("Ayşe Kaya            00101 ÜRETİM          30     1/5/2026 ", p.Liste("listBox6")[0]);
                Assert.EndsWith("30        22", p.Liste("listBox6")[0]);
            }
        }

        [Fact]
        public void Tanimsiz_kartlar_yalniz_grubu_olmayan_kartlarin_gecisleri()
        {
            using (Pencere p = Veri())
            {
                p.Tikla("button71");
                // Only the passage of card 555, the card with group 0, is listed.
                Assert.Equal(new[] { "12/01/2026 10:00:00  00555         1         T1R1", Cizgi, "Toplam Geçiş sayısı= 1", Cizgi }, p.Liste("listBox6"));
            }
        }

        [Fact]
        public void Filtreler_tek_satir_secer_ve_raporu_daraltir()
        {
            using (Pencere p = Veri())
            {
                p.Tikla("button72");
                DataGridView kartlar = p.K<DataGridView>("dataGridView10");
                // Each tick is made on the current cell, as a user edit would be. Ticking the
                // second row then resets the first to the integer 0, so the grid keeps a single
                // ticked row.
                kartlar.CurrentCell = kartlar[0, 0];
                kartlar[0, 0].Value = true;
                kartlar.CurrentCell = kartlar[0, 1];
                kartlar[0, 1].Value = true;
                Assert.Equal(0, kartlar[0, 0].Value);
                p.Tikla("button4");
                Assert.Equal(new[] { "Ali Veli             00102  MUHASEBE             12/01/2026   12:00   13:15  01:15:00" }, p.Liste("listBox6"));

                // Each filter is cleared before the next is set, so only one filter narrows each
                // report below.
                kartlar[0, 1].Value = false;
                p.K<DataGridView>("dataGridView12")[0, 1].Value = true;
                p.Tikla("button74");
                // With one card left, the lines are the card, separator, blank and count, so the
                // count sits at index 3.
                Assert.Equal("Toplam Kart Sayısı= 1", p.Liste("listBox6")[3]);
                Assert.StartsWith("Ayşe Kaya", p.Liste("listBox6")[0]);

                p.K<DataGridView>("dataGridView12")[0, 1].Value = false;
                p.K<DataGridView>("dataGridView9")[0, 1].Value = true;
                p.Tikla("button73");
                // A single passage remains, so the count follows the row and the separator at
                // index 2.
                Assert.Equal("Toplam Geçiş sayısı= 1", p.Liste("listBox6")[2]);

                p.K<DataGridView>("dataGridView9")[0, 1].Value = false;
                p.K<DataGridView>("dataGridView11")[0, 1].Value = true;
                p.Menu("süreAşımRaporu");
                Assert.Single(p.Liste("listBox6"));
                Assert.StartsWith("Ali Veli", p.Liste("listBox6")[0]);

                p.K<DataGridView>("dataGridView11")[0, 1].Value = false;
                p.K<DataGridView>("dataGridView9")[0, 0].Value = true;
                p.Menu("süreAşımRaporu");
                Assert.Single(p.Liste("listBox6"));
                Assert.StartsWith("Ayşe Kaya", p.Liste("listBox6")[0]);
                p.Menu("tutarListesi");
                Assert.Equal("Ayşe Kaya            00101     09:30       510         382", p.Liste("listBox6")[0]);
                // One data line plus the blank, separator and total lines makes four.
                Assert.Equal(4, p.Liste("listBox6").Count);
                p.Tikla("button4");
                Assert.Equal(new[] { "Ayşe Kaya            00101  ÜRETİM               12/01/2026   08:15   17:45  09:30:00" }, p.Liste("listBox6"));
            }
        }

        [Fact]
        public void Kapi_filtresi_kapinin_giris_cikis_readerlarini_kullanir()
        {
            using (Pencere p = Veri())
            {
                // A door row is typed straight into dataGridView16 and stored with button1.
                // Ticking it in dataGridView8 restricts the reports to that door's readers.
                p.K<DataGridView>("dataGridView16").Rows.Add("5", "ANA KAPI", "1", "1", "1", "2");
                p.Tikla("button1");
                p.K<DataGridView>("dataGridView8")[0, 0].Value = true;
                p.Tikla("button4");
                // Ali's entry was on terminal 2, so only Ayşe's pair on terminal 1 remains.
                Assert.Equal(new[] { "Ayşe Kaya            00101  ÜRETİM               12/01/2026   08:15   17:45  09:30:00" }, p.Liste("listBox6"));
                p.Tikla("button73");
                // The four passages on terminal 1 remain, and Ali's 12:00 on T2R1 drops out. That
                // puts the count after four rows and a separator, at index 5.
                Assert.Equal("Toplam Geçiş sayısı= 4", p.Liste("listBox6")[5]);
            }
        }

        [Fact]
        public void Bos_raporlar_ipucu_gosterir()
        {
            // No data is inserted, so every report below must show only an empty line and the
            // hint.
            using (Pencere p = new Pencere().Ac())
            {
                foreach (string b in new[] { "button74", "button73", "button4", "button71" })
                {
                    p.Tikla(b);
                    Assert.Equal(new[] { "", Ipucu }, p.Liste("listBox6"));
                }
                foreach (string m in new[] { "kartListesi", "liste", "hareketRaporu", "kontrolRaporu", "süreAşımRaporu", "tutarListesi" })
                {
                    p.Menu(m);
                    Assert.Equal(new[] { "", Ipucu }, p.Liste("listBox6"));
                }
            }
        }

        [Fact]
        public void Yazdir_menusu_yalniz_dolu_raporda_acilir_rapor_menusu_acilir()
        {
            using (Pencere p = Veri())
            {
                Button b5 = p.K<Button>("button5");
                p.K<TabControl>("tabControl1").SelectedTab = (TabPage)b5.Parent;
                // button5 acts on mouse down, so that event is raised directly. With listBox6
                // still empty, the status says there is nothing to print.
                Pencere.Olay(b5, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("YAZDIRILACAK BİLGİ YOK ...", p.Durum);
                // A range ending 30 November lies before its start of 1 December, so the report
                // finds nothing. A list holding only the hint still counts as nothing to print,
                // and no menu opens.
                p.K<DateTimePicker>("dateTimePicker7").Value = new DateTime(2026, 11, 30);
                p.Tikla("button73");
                // Clearing the status makes the next assert see only what this mouse down writes.
                p.K<ToolStripStatusLabel>("toolStripStatusLabel1").Text = "";
                Pencere.Olay(b5, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("YAZDIRILACAK BİLGİ YOK ...", p.Durum);
                Assert.False(p.K<ContextMenuStrip>("contextMenuStrip2").Visible);

                // Extending the range to 2 December brings the passages back, and button5 now
                // opens contextMenuStrip2.
                p.K<DateTimePicker>("dateTimePicker7").Value = new DateTime(2026, 12, 2);
                p.Tikla("button73");
                Pencere.Olay(b5, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(p.K<ContextMenuStrip>("contextMenuStrip2").Visible);
                Pencere.Olay(p.K<Button>("button6"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(p.K<ContextMenuStrip>("contextMenuStrip3").Visible);
            }
        }

        static string[] Sayfa(Pencere p, int n)
        {
            // Reads sheet Kitap<n>.tsv from the folder, trims every tab-separated cell and joins
            // the cells with '|', e.g. "Ali Veli\t00102" → "Ali Veli|00102". n counts the exports
            // made in the test.
            return File.ReadAllLines(p.Klasor + "Kitap" + n + ".tsv").Select(l => string.Join("|", l.Split('\t').Select(c => c.Trim()))).ToArray();
        }

        [Fact]
        public void Excel_raporun_sutunlarini_sayfaya_yazar()
        {
            using (Pencere p = Veri())
            {
                p.Menu("kartListesi");
                p.Menu("excel");
                // The report's closing separator line is split over the columns, leaving the last
                // two cells empty.
                Assert.Equal(new[] { "AD-SOYAD|KART|SİCİL|BÖLÜM|SAAT ÜCRET", "Ali Veli|00102|11|MUHASEBE|30", "Ayşe Kaya|00101|10|ÜRETİM|30", "====================|=============|==========||" }, Sayfa(p, 1));

                // "liste" is run once unfiltered and once with the second row of dataGridView12
                // ticked, so sheet 2 holds only Ayşe. The AD header covers name and surname, which
                // leaves the second header cell empty.
                p.Menu("liste");
                p.K<DataGridView>("dataGridView12")[0, 1].Value = true;
                p.Menu("liste");
                p.Menu("excel");
                Assert.Equal(new[] { "AD||KART|SİCİL|BÖLÜM|TARİH1|TARİH2", "Ayşe|Kaya|00101|10|ÜRETİM|01/05/2026|12/31/2027" }, Sayfa(p, 2));

                p.Menu("hareketRaporu");
                p.Menu("excel");
                // The dataGridView12 filter is still ticked, so the movement report and the
                // control report, and their sheets, hold only Ayşe's passages.
                Assert.Equal(new[] { "12/01/2026 08:15:00|Ayşe Kaya|ÜRETİM|00101|T1R1", "12/01/2026 17:45:00|Ayşe Kaya|ÜRETİM|00101|T1R2" }, Sayfa(p, 3).Skip(1).Take(2));
                p.Menu("kontrolRaporu");
                p.Menu("excel");
                Assert.Equal(new[] { "AD-SOYAD|KART|BÖLÜM|TARİH|GİRİS|ÇIKIŞ|SÜRE", "Ayşe Kaya|00101|ÜRETİM|12/01/2026|08:15|17:45|09:30:00" }, Sayfa(p, 4));
            }
        }

        static string Calistir(string komut, string argumanlar)
        {
            // Runs the tool without the shell and reads its whole standard output as UTF-8.
            // ReadToEnd returns once the process closes its output.
            Process p = Process.Start(new ProcessStartInfo(komut, argumanlar) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 });
            return p.StandardOutput.ReadToEnd();
        }

        [Fact]
        public void On_izleme_sayfa_ayarlari_ve_pdf_yazicisina_baski()
        {
            using (Pencere p = Veri())
            {
                // Adds 90 passages on T2R1. i % 60 gives minutes 09:00 to 09:59 and then 09:00 to
                // 09:29 again, e.g. i = 75 → "09:15". Together with Veri's five, the report has 95
                // passages.
                for (int i = 0; i < 90; i++)
                    Hareket(p, 101, "Ayşe", "Kaya", "ÜRETİM", 30, 1, "2026-12-01 09:" + (i % 60).ToString("00"), 2, 1);
                p.Menu("hareketRaporu");
                // Landscape, as a user picks it in the page setup dialog: fewer lines a page.
                p.K<PrintDocument>("printDocument1").DefaultPageSettings.Landscape = true;
                p.Menu("aYARLAR");
                p.Menu("ön");
                // The preview form opened by the menu is found in OpenForms. Its document is
                // printed again through a PreviewPrintController, which renders the pages in
                // memory so they can be counted: 3 in landscape.
                PrintDocument belge = Application.OpenForms.OfType<PrintPreviewDialog>().Single().Document;
                PreviewPrintController onizleme = new PreviewPrintController();
                belge.PrintController = onizleme;
                belge.Print();
                Assert.Equal(3, onizleme.GetPreviewPageInfo().Length);

                // The print is expected to land as a new file in a PDF folder under the user
                // profile. The files already there are noted, so that only the new one is taken.
                string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
                Directory.CreateDirectory(pdf);
                string[] onceki = Directory.GetFiles(pdf);
                p.Menu("yazdır");
                // Pencere's timer answered the page setup dialog and then the print dialog, both
                // with OK.
                Assert.Equal(new[] { "Page Setup", "Print" }, p.Mesajlar);
                string yeni = null;
                // Polls up to 300 times every 100 ms, about 30 seconds, for a new non-empty file.
                // It then waits another 500 ms so that writing can finish before the file is read.
                for (int i = 0; i < 300 && yeni == null; i++)
                {
                    Thread.Sleep(100);
                    yeni = Directory.GetFiles(pdf).Except(onceki).FirstOrDefault(f => new FileInfo(f).Length > 0);
                }
                Thread.Sleep(500);
                string metin = Calistir("pdftotext", "-layout \"" + yeni + "\" -");
                string bilgi = Calistir("pdfinfo", "\"" + yeni + "\"");
                // pdfinfo pads its labels, so the exact spacing is part of the expected text. The
                // 3 pages match the preview count.
                Assert.Contains("Pages:           3", bilgi);
                Match boy = Regex.Match(bilgi, @"Page size: +([0-9.]+) x ([0-9.]+)");
                // Width greater than height shows that the landscape setting reached the printed
                // file.
                Assert.True(double.Parse(boy.Groups[1].Value) > double.Parse(boy.Groups[2].Value), bilgi);
                Assert.Contains("HAREKET RAPORU(01/12/2026 00:00 - 01/12/2026 23:59)", metin);
                Assert.Contains("AD-SOYAD", metin);
                Assert.Contains("12/01/2026 10:00:00", metin);
                // 95 is the five passages from Veri plus the 90 added above.
                Assert.Contains("Toplam Geçiş sayısı= 95", metin);
            }
        }
    }
}
