using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace EVVOLIN
{
    public partial class Form1
    {
        /// <summary>
        /// Builds the movement report: records report code "2" in textBox8, sets the title and
        /// column header, then hareket_oku fills listBox6. OnPrintDocument prints these two labels
        /// above the listed rows.
        /// </summary>
        private void hareketRaporuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            DateTime basla = dateTimePicker6.Value;
            DateTime bitir = dateTimePicker7.Value;

            // Each report handler writes its own code here: "2" movement, "3" control, "4"
            // overtime, "5" amount list.
            textBox8.Text = "2";
            // "00" only sets a minimum width. A day of 5 prints as "05", and the year keeps all of
            // its digits.
            label133.Text = " HAREKET RAPORU(" + basla.Day.ToString("00") + "/" + basla.Month.ToString("00")
                          + "/" + basla.Year.ToString("00") + " " + basla.Hour.ToString("00") + ":" + basla.Minute.ToString("00")
                          + " - " + bitir.Day.ToString("00") + "/" + bitir.Month.ToString("00") + "/" + bitir.Year.ToString("00")
                          + " " + bitir.Hour.ToString("00") + ":" + bitir.Minute.ToString("00") + ")";
            // The spacing in this header lines up with the fixed column widths that hareket_oku
            // pads into each row. Change them together.
            label8.Text = "         TARİH" + "                              AD-SOYAD" + "                                 BÖLÜM" +
                          "                                  KART" + "                     READER      ";

            hareket_oku();
        }

        private void kontrolRaporuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            DateTime basla = dateTimePicker6.Value;
            DateTime bitir = dateTimePicker7.Value;

            textBox8.Text = "3";
            label133.Text = " KONTROL RAPORU(" + basla.Day.ToString("00") + "/" + basla.Month.ToString("00")
                          + "/" + basla.Year.ToString("00") + " " + basla.Hour.ToString("00") + ":" + basla.Minute.ToString("00")
                          + " - " + bitir.Day.ToString("00") + "/" + bitir.Month.ToString("00") + "/" + bitir.Year.ToString("00")
                          + " " + bitir.Hour.ToString("00") + ":" + bitir.Minute.ToString("00") + ")";
            // Header spacing has to match the row layout that kontrol_oku writes into listBox6.
            label8.Text = "     AD-SOYAD" + "                          KART" + "      BÖLÜM" +
                          "                                         TARİH" + "                GİRİS" +
                          "         ÇIKIŞ" + "           SÜRE       ";

            kontrol_oku();
        }

        /// <summary>
        /// Opens the print menu at a fixed offset from the active window's top-left corner: 120
        /// down and 570 across.
        /// </summary>
        private void button6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            contextMenuStrip3.Visible = true;
            contextMenuStrip3.Top = Form.ActiveForm.Top + 120;
            contextMenuStrip3.Left = Form.ActiveForm.Left + 570;
        }

        /// <summary>
        /// Print preview. prsira is reset so OnPrintDocument starts at the first list item and
        /// draws the title block. The page counter is not reset here; OnPrintDocument sets it back
        /// to 1 after its last page.
        /// </summary>
        private void önToolStripMenuItem_Click(object sender, EventArgs e)
        {
            prsira = 0;
            // A fresh document takes a copy of printDocument1's printer and page settings, so
            // choices made in the page-setup dialog apply here too.
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintDocument);
            pd.PrinterSettings = printDocument1.PrinterSettings;
            pd.DefaultPageSettings = printDocument1.DefaultPageSettings;
            PrintPreviewDialog pp = new PrintPreviewDialog();
            pp.Document = pd;
            pp.Show();
        }

        private void yazdırToolStripMenuItem_Click(object sender, EventArgs e)
        {
            prsira = 0;
            DialogResult result = printDialog1.ShowDialog();
            // Cancelling the dialog prints nothing.
            if (result == DialogResult.Cancel)
                return;

            // Both counters are reset just before the document is built, so the first page gets
            // the title block and is numbered 1.
            prsira = 0;
            sayfasayisi = 1;
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintDocument);
            pd.PrinterSettings = printDocument1.PrinterSettings;
            pd.DefaultPageSettings = printDocument1.DefaultPageSettings;

            // Any printing exception becomes a message. The finally block disposes the document
            // whether or not printing succeeded.
            try
            {
                pd.Print();
            }
            catch
            {
                MessageBox.Show("Yazici çiktisi alinamiyor...");
            }
            finally
            {
                pd.Dispose();
            }
        }

        /// <summary>
        /// The dialog starts from the current defaults. Only OK stores the result, in ayarlar and
        /// in printDocument1, which preview and print copy from.
        /// </summary>
        private void aYARLARToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pageSetupDialog1.PageSettings = printDocument1.DefaultPageSettings;
            if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
            {
                ayarlar = pageSetupDialog1.PageSettings;
                printDocument1.DefaultPageSettings = ayarlar;
            }
        }

        /// <summary>
        /// Called once per page. prsira is the index of the next listBox6 item and carries over
        /// between pages. Returning HasMorePages = true brings another call.
        /// </summary>
        public void OnPrintDocument(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Font printFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
            float yPos = 0;
            int count = 0;
            float leftMargin = 25;
            float topMargin = 80;
            string strToPrint = null;
            // This is float division. With a margin height of 1000 and a line height of 13 it
            // gives 1000/13 - 5 ≈ 71.9, and the 5 lines taken off leave room for the header rows.
            float linesPerPage = e.MarginBounds.Height / printFont.GetHeight() - 5;

            printFont.Dispose();
            printFont = new System.Drawing.Font("Microsoft Sans Serif", 8);

            // The title line and a blank line appear only while prsira is 0, which means the first
            // page.
            if (prsira == 0)
            {
                strToPrint = "                                                               " + label133.Text + "                                 " + System.DateTime.Now;
                yPos = topMargin + (count * printFont.GetHeight(e.Graphics));
                e.Graphics.DrawString(strToPrint, printFont, System.Drawing.Brushes.Black, leftMargin, yPos);
                count++;
                strToPrint = "                                             ";
                yPos = topMargin + (count * printFont.GetHeight(e.Graphics));
                e.Graphics.DrawString(strToPrint, printFont, System.Drawing.Brushes.Black, leftMargin, yPos);
                count++;
            }
            // The column header from label8 is repeated on every page.
            strToPrint = label8.Text;
            yPos = topMargin + (count * printFont.GetHeight(e.Graphics));
            e.Graphics.DrawString(strToPrint, printFont, System.Drawing.Brushes.Black, leftMargin, yPos);
            count++;
            printFont.Dispose();
            // The rows are aligned with padded spaces, so the body is drawn in the monospaced
            // Courier New.
            printFont = new System.Drawing.Font("Courier New", 8);
            leftMargin = 40;

            bool morePages = false;
            // The row is drawn and prsira advanced before the fullness test. The row that fills
            // the page is therefore already printed, and the next page starts after it.
            while (prsira < listBox6.Items.Count)
            {
                strToPrint = System.Convert.ToString(listBox6.Items[prsira]);
                yPos = topMargin + (count * printFont.GetHeight(e.Graphics));
                e.Graphics.DrawString(strToPrint, printFont, System.Drawing.Brushes.Black, leftMargin, yPos);
                prsira++;

                // count starts at 3 on the first page and 1 on later pages, so the first page
                // holds two fewer body rows.
                if ((count > linesPerPage))
                {
                    morePages = true;
                    break;
                }

                count++;
            }

            // strToPrint doubles as the end signal. After a break it still holds the last row,
            // which means more pages follow. An empty list falls through to here and ends after
            // one page that carries only headers and a page number.
            if (!morePages)
                strToPrint = null;

            string sayfanumarasi1 = "sayfa  " + System.Convert.ToString(sayfasayisi);
            // Drawn at fixed page coordinates in the print graphics' default hundredths of an
            // inch: about 3.8 in across and 11 in down.
            e.Graphics.DrawString(sayfanumarasi1, printFont, System.Drawing.Brushes.Black, 380, 1100);
            printFont.Dispose();
            sayfasayisi++;

            // The counters are reset on the last page so the next preview or print starts clean.
            if (strToPrint == null)
            {
                e.HasMorePages = false;
                sayfasayisi = 1;
                prsira = 0;
            }
            else
                e.HasMorePages = true;
        }

        /// <summary>
        /// Overtime report, code "4". The title shows dates only, but asim_oku filters on the full
        /// date and time values from the pickers.
        /// </summary>
        private void süreAşımRaporuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            DateTime basla = dateTimePicker6.Value;
            DateTime bitir = dateTimePicker7.Value;

            textBox8.Text = "4";
            label133.Text = " SÜRE  AŞIM  RAPORU(" + basla.Day.ToString("00") + "/" + basla.Month.ToString("00")
                          + "/" + basla.Year.ToString("00") + " - " + bitir.Day.ToString("00") + "/" + bitir.Month.ToString("00")
                          + "/" + bitir.Year.ToString("00") + ")";
            label8.Text = "     AD-SOYAD" + "                          KART" + "      BÖLÜM" +
                          "               SAAT ÜCRET" + "        TARİH" + "             SÜRE" +
                          "       AŞIM(dak)      TUTAR  ";

            asim_oku();
        }

        /// <summary>
        /// For each card and each day, this sums the time between matched entry and exit events.
        /// When the total exceeds sure1 minutes it lists the excess minutes and an amount: hourly
        /// rate / 60 × excess × katsayi. Example: rate 30, total 130 min, sure1 90, factor 1.5
        /// gives 40 min and 30.
        /// </summary>
        private void asim_oku()
        {
            using (SqlCeConnection bgl = new SqlCeConnection(conString))
            {
                bgl.Open();

                DateTime basla = dateTimePicker6.Value;
                DateTime bitir = dateTimePicker7.Value;
                int say = 0;
                int say5 = 0;
                double hesapla = 0;
                string ss = "00000";
                TimeSpan saatt;
                DateTime saat;

                TimeSpan aralik;
                TimeSpan top = System.Convert.ToDateTime("00:00", EnglishCulture) - System.Convert.ToDateTime("00:00", EnglishCulture);

                DateTime carpar1 = System.Convert.ToDateTime("00:00", EnglishCulture);
                DateTime carpar2 = System.Convert.ToDateTime("00:00", EnglishCulture);
                saat = System.Convert.ToDateTime("00:00", EnglishCulture);
                int ginilik = 1;
                DateTime zaman = System.Convert.ToDateTime("00:00", EnglishCulture);
                string ad_soyad = "";
                string bol = "";
                double ucret = 0;
                double sayi = 0;
                double sure1 = 0;
                double carpan1 = 0;

                // textBox152 gives the number of digits for the zero-padded card number. "8" shows
                // card 1234 as 00001234. Any other text keeps the 5-digit default.
                switch (textBox152.Text)
                {
                    case "1": { ss = "0"; break; }
                    case "2": { ss = "00"; break; }
                    case "3": { ss = "000"; break; }
                    case "4": { ss = "0000"; break; }
                    case "5": { ss = "00000"; break; }
                    case "6": { ss = "000000"; break; }
                    case "7": { ss = "0000000"; break; }
                    case "8": { ss = "00000000"; break; }
                    case "9": { ss = "000000000"; break; }
                    case "10": { ss = "0000000000"; break; }
                    case "11": { ss = "00000000000"; break; }
                    case "12": { ss = "000000000000"; break; }
                    case "13": { ss = "0000000000000"; break; }
                }

                say = 0;
                hesapla = 0;
                long ka_no;
                long ka_no_in = 0;
                long kart_grup = 0;
                long k_kartno = 0;
                string k_bolum = "";
                int k_id = 0;
                int gid_in = 0;
                int grd_in = 0;
                int cid_in = 0;
                int crd_in = 0;
                int k_kapi = 0;
                int kapi_say = 0;

                // In each filter grid, column 0 is a checkbox. The last checked row with a value
                // wins. When nothing is checked the value stays at 0 or "", and the query treats
                // that as no filter.
                for (int r = 0; r < dataGridView9.RowCount; r++)
                {
                    if ((Convert.ToBoolean(dataGridView9[0, r].Value) == true) && dataGridView9[1, r].Value != null)
                    {
                        k_id = Convert.ToInt16(dataGridView9[1, r].Value);
                    }
                }
                for (int r = 0; r < dataGridView10.RowCount; r++)
                {
                    if ((Convert.ToBoolean(dataGridView10[0, r].Value) == true) && dataGridView10[1, r].Value != null)
                    {
                        k_kartno = Convert.ToInt64(dataGridView10[1, r].Value);
                    }
                }
                for (int r = 0; r < dataGridView11.RowCount; r++)
                {
                    if ((Convert.ToBoolean(dataGridView11[0, r].Value) == true) && dataGridView11[1, r].Value != null)
                    {
                        kart_grup = Convert.ToInt64(dataGridView11[1, r].Value);
                    }
                }
                for (int r = 0; r < dataGridView12.RowCount; r++)
                {
                    if ((Convert.ToBoolean(dataGridView12[0, r].Value) == true) && dataGridView12[1, r].Value != null)
                    {
                        k_bolum = Convert.ToString(dataGridView12[1, r].Value);
                    }
                }
                // For the last checked door, reads its entry terminal/reader and exit
                // terminal/reader. Door numbers outside the Int16 range throw OverflowException.
                for (int r = 0; r < dataGridView8.RowCount; r++)
                {    //kontrol hareketi bulunacak kapı tanımı var ise
                    if ((Convert.ToBoolean(dataGridView8[0, r].Value) == true) && dataGridView8[1, r].Value != null)
                    {
                        k_kapi = Convert.ToInt16(dataGridView8[1, r].Value);
                        using (SqlCeCommand objCmd1 = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi  ", bgl))
                        {
                            objCmd1.Parameters.AddWithValue("@kapi", k_kapi);
                            using (SqlCeDataReader read = objCmd1.ExecuteReader())
                            {
                                while (read.Read())
                                {
                                    gid_in = Convert.ToInt16(read[0].ToString());
                                    grd_in = Convert.ToInt16(read[1].ToString());
                                    cid_in = Convert.ToInt16(read[2].ToString());
                                    crd_in = Convert.ToInt16(read[3].ToString());
                                }
                            }
                        }
                    }
                }
                // kapi_say is the number of defined doors. When it is 0, direction comes from the
                // fonk text; otherwise it comes from gir_cik, which button1_Click_1 sets to 1 or
                // 2.
                using (SqlCeCommand objCmd2 = new SqlCeCommand("SELECT count(kapi) FROM kapi ", bgl))
                {
                    using (SqlCeDataReader read2 = objCmd2.ExecuteReader())
                    {
                        while (read2.Read())
                        {
                            kapi_say = Convert.ToInt16(read2[0].ToString());
                        }
                    }
                }

                // sure1 is the allowed minutes and carpan1 the rate factor. If several rows exist,
                // the last row wins.
                using (SqlCeCommand objCmd = new SqlCeCommand("SELECT sirket,sure,sayi,katsayi FROM bilgi", bgl))
                {
                    using (SqlCeDataReader read = objCmd.ExecuteReader())
                    {
                        while (read.Read())
                        {
                            // Only SqlCeException is caught here. A null or non-numeric value
                            // raises a conversion exception that leaves this method.
                            try
                            {
                                sure1 = Convert.ToInt32(read[1]);
                                sayi = Convert.ToInt32(read[2]);
                                carpan1 = Convert.ToDouble(read[3]);
                            }
                            catch (SqlCeException) { }
                        }
                    }
                }

                //Raporları Hazırlama---------------------------
                say = 0; hesapla = 0; carpar2 = System.Convert.ToDateTime("00:00", EnglishCulture); saat = System.Convert.ToDateTime("00:00", EnglishCulture); ginilik = 1;
                top = System.Convert.ToDateTime("00:00", EnglishCulture) - System.Convert.ToDateTime("00:00", EnglishCulture);
                // Every filter uses the "@p=0 or col=@p" form, so a 0 or empty parameter switches
                // that filter off. The ORDER BY is what the grouping loop below relies on: each
                // card's rows come together and in time order.
                using (SqlCeCommand objCmd = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,r.kapi_no,r.gir_cik,r.fonk FROM kart_hareket ,reader r where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@k_id=0 or term_id=@k_id) and tarih >= @tarih1 and tarih <= @tarih2 and(@kart_grup=0 or kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and kart_grup>0 and  (r_termid=term_id and r_id=reader_id)  and (@kapi_say=0 or (r.gir_cik in (1,2) and (@k_kapi=0 or ((@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)))))  order by ad,soyad,kartno,tarih", bgl))
                {
                    objCmd.Parameters.AddWithValue("@kartno", k_kartno);
                    objCmd.Parameters.AddWithValue("@tarih1", basla);
                    objCmd.Parameters.AddWithValue("@tarih2", bitir);
                    objCmd.Parameters.AddWithValue("@k_id", k_id);
                    objCmd.Parameters.AddWithValue("@k_bolum", k_bolum);
                    objCmd.Parameters.AddWithValue("@kart_grup", kart_grup);
                    objCmd.Parameters.AddWithValue("@k_kapi", k_kapi);
                    objCmd.Parameters.AddWithValue("@k_girisid", gid_in);
                    objCmd.Parameters.AddWithValue("@k_girisrd", grd_in);
                    objCmd.Parameters.AddWithValue("@k_cikisid", cid_in);
                    objCmd.Parameters.AddWithValue("@k_cikisrd", crd_in);
                    objCmd.Parameters.AddWithValue("@kapi_say", kapi_say);

                    using (SqlCeDataReader read = objCmd.ExecuteReader())
                    {
                        while (read.Read())
                        {
                            ka_no = System.Convert.ToInt64(read[0].ToString());
                            // The first row sets the current card and day, so the change checks
                            // below do not fire on it.
                            if (say5 == 0)
                            {
                                say5 = 1;
                                ka_no_in = ka_no;
                                zaman = System.Convert.ToDateTime(read[3]);
                            }
                            // The card has changed. The previous card's open day total is written
                            // out and all accumulators are reset before this row is counted.
                            if (ka_no_in != ka_no)
                            {
                                aralik = top;
                                if (aralik.TotalMinutes > sure1)
                                {
                                    // The cast truncates seconds. 130.9 minutes counts as 130, so
                                    // fark is 40 when sure1 is 90.
                                    double fark = ((int)aralik.TotalMinutes - sure1);
                                    double t = ((ucret / 60) * fark) * carpan1;
                                    // Convert.ToInt32 rounds to the nearest whole number, with
                                    // halves going to the even neighbour: 2.5 → 2, 3.5 → 4.
                                    t = System.Convert.ToInt32(t);
                                    // Row layout: name cut or padded to 20, card in the ss format,
                                    // section cut to 15, rate padded to 6, the first 10 characters
                                    // of the day, the total as characters 11–15 of saat, then
                                    // excess minutes padded to 4 and the amount padded to 10.
                                    listBox6.Items.Add((ad_soyad + "                     ").Substring(0, 20) + " " + ka_no_in.ToString(ss) + " " +
                                    (bol + "                ").Substring(0, 15) + " " + ucret.ToString().PadRight(6) + " " +
                                    zaman.ToString().Substring(0, 10) + "   " + saat.ToString().Substring(11, 5) + "  " +
                                    fark.ToString().PadLeft(4) + t.ToString().PadLeft(10));
                                }
                                carpar2 = System.Convert.ToDateTime("00:00", EnglishCulture);
                                saat = System.Convert.ToDateTime("00:00", EnglishCulture);
                                ginilik = 1;
                                top = System.Convert.ToDateTime("00:00", EnglishCulture) - System.Convert.ToDateTime("00:00", EnglishCulture);
                                ka_no_in = ka_no;
                                zaman = System.Convert.ToDateTime(read[3]);
                            }
                            // Same card, new day: the day's total is written out and pairing
                            // starts over. A card change has already moved zaman to this row, so
                            // this block does not run a second time for that row.
                            if (zaman.Date != System.Convert.ToDateTime(read[3]).Date)
                            {
                                aralik = top;
                                if (aralik.TotalMinutes > sure1)
                                {
                                    double fark = ((int)aralik.TotalMinutes - sure1);
                                    double t = ((ucret / 60) * fark) * carpan1;
                                    t = System.Convert.ToInt32(t);
                                    listBox6.Items.Add((ad_soyad + "                     ").Substring(0, 20) + " " + ka_no_in.ToString(ss) + " " +
                                    (bol + "                ").Substring(0, 15) + " " + ucret.ToString().PadRight(6) + " " +
                                    zaman.ToString().Substring(0, 10) + "   " + saat.ToString().Substring(11, 5) + "  " +
                                    fark.ToString().PadLeft(4) + t.ToString().PadLeft(10));
                                }

                                carpar2 = System.Convert.ToDateTime("00:00", EnglishCulture);
                                saat = System.Convert.ToDateTime("00:00", EnglishCulture);
                                top = System.Convert.ToDateTime("00:00", EnglishCulture) - System.Convert.ToDateTime("00:00", EnglishCulture);
                                ginilik = 1;
                                ka_no_in = ka_no;
                                zaman = System.Convert.ToDateTime(read[3]);
                            }
                            // Direction code: 1 entry, 2 exit, 0 anything else. A 0 never matches
                            // the expected direction, so that row is skipped.
                            int oky = 0;
                            if (kapi_say == 0)
                            {
                                if (System.Convert.ToString(read[9]) == "GIRIS") { oky = 1; }
                                else if (System.Convert.ToString(read[9]) == "CIKIS") { oky = 2; }
                                else { oky = 0; }
                            }
                            else { oky = System.Convert.ToInt16(read[8]); }
                            // ginilik is the direction expected next. Starting from an entry, an
                            // exit closes a pair. A second entry in a row, or an exit with no
                            // entry before it, is ignored. An entry before midnight whose exit
                            // comes after it is dropped, because the day change resets ginilik to
                            // 1.
                            if (ginilik == oky)
                            {
                                if (ginilik == 1)
                                {
                                    carpar2 = System.Convert.ToDateTime(read[3]);
                                    ginilik = 2;
                                }
                                else if (ginilik == 2)
                                {
                                    // Name, section and rate are taken only when a pair closes.
                                    // The written-out row shows the values from the last closed
                                    // pair.
                                    carpar1 = System.Convert.ToDateTime(read[3]);
                                    ginilik = 1;
                                    saatt = carpar1 - carpar2; say++;
                                    ad_soyad = read[1] + " " + read[2];
                                    bol = System.Convert.ToString(read[5]);
                                    if (read[6].ToString() == "") { ucret = 0; }
                                    else
                                    {
                                        ucret = Convert.ToDouble(read[6]);
                                    }
                                    // saat starts at midnight, so its time of day equals the day's
                                    // total. A total of 24 hours or more rolls the date forward
                                    // and the printed time wraps.
                                    saat += saatt;
                                    top += saatt;
                                }
                            }
                            // say only grows, so hesapla stays 0 exactly when no entry/exit pair
                            // was closed, even if rows were read.
                            hesapla += say;
                        }
                        // The last card/day group is never reached by the change checks inside the
                        // loop, so it is written out here. With no rows, top is zero and nothing
                        // is added.
                        aralik = top;
                        if (aralik.TotalMinutes > sure1)
                        {
                            double fark = ((int)aralik.TotalMinutes - sure1);
                            double t = ((ucret / 60) * fark) * carpan1;
                            t = System.Convert.ToInt32(t);
                            listBox6.Items.Add((ad_soyad + "                     ").Substring(0, 20) + " " + ka_no_in.ToString(ss) + " " +
                            (bol + "                ").Substring(0, 15) + " " + ucret.ToString().PadRight(6) + " " +
                            zaman.ToString().Substring(0, 10) + "   " + saat.ToString().Substring(11, 5) + "  " +
                            fark.ToString().PadLeft(4) + t.ToString().PadLeft(10));
                        }
                    }
                }
                //SONUCLAR----------------------
                bgl.Close();
                // With no closed pair, the list is replaced by a hint to check the terminal, card
                // and date filters.
                if (hesapla == 0)
                {
                    listBox6.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }

        private void tutarListesiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            DateTime basla = dateTimePicker6.Value;
            DateTime bitir = dateTimePicker7.Value;

            // Amount list, report code "5".
            textBox8.Text = "5";
            label133.Text = " SÜRE  AŞIM  TUTAR   LİSTESİ(" + basla.Day.ToString("00") + "/" + basla.Month.ToString("00")
                          + "/" + basla.Year.ToString("00") + " - " + bitir.Day.ToString("00") + "/" + bitir.Month.ToString("00")
                          + "/" + bitir.Year.ToString("00") + ")";
            label8.Text = "     AD-SOYAD" + "                          KART" + "                  SÜRE" +
                          "        AŞIM(dak)          TUTAR  ";

            asim_hesap_oku();
        }
    }
}
