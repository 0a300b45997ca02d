/*
 * Computes, per card over a date range, the paired entry/exit time above an allowed daily
 * threshold and its pay, and writes a fixed-width report to listBox6. The rest of the file empties
 * or edits the local SQL Server Compact database and sends card commands to terminals over TCP.
 * The report reads its filters from checked rows in several grids and loads settings from the
 * bilgi and kapi tables. It then walks ordered movement rows with a small entry/exit state
 * machine. The two terminal methods share the tcpClient array, the nbag index, the ethtx9 frame
 * buffer and the bytes buffer with the rest of the form, so ethtx9 is filled before no(1) is
 * called and bytes is checked after it.
 */
using System;
using System.Windows.Forms;

namespace EVVOLIN
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Streams movement rows sorted by name, card number and time, and adds up each card's
        /// entry/exit pairs per day. When a day ends, its minutes above IZIN_PASS are priced. When
        /// a card ends, its line is written if it had any priced minutes. A TOPLAM line follows
        /// when any card was written. If no entry/exit pair was found at all, the list is replaced
        /// by a hint message.
        /// </summary>
        private void asim_hesap_oku()
        {
            using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(conString))
            {
                connection.Open();
                DateTime ilk, son;
                ilk = dateTimePicker6.Value;
                son = dateTimePicker7.Value;
                int say, say1, toplam_say;
                say1 = 0;
                toplam_say = 0;
                // formatStr sets the zero-padded width of the card number in each line, so "00000"
                // turns card 42 into "00042". It stays at five digits when textBox152 holds
                // anything other than 1 to 13.
                string formatStr = "00000";

                // sm holds the time of the pending entry stamp, and tarkont holds the date of the
                // day being summed.
                DateTime sm = Convert.ToDateTime("00:00", EnglishCulture);
                say = 0;
                TimeSpan span3;
                int ses, ksay;
                int bas = 0;
                // ses is the direction the state machine expects next: 1 waits for an entry, 2 for
                // an exit.
                ses = 1;
                DateTime tarkont = Convert.ToDateTime("00:00", EnglishCulture);
                string adpers = "";
                double saatucret = 0;
                double katsayi = 0;
                // Per card, durma_suresi is the priced amount, toplam_yarim_vakit the priced
                // minutes and span5 the full paired time of priced days. toplam_ucret,
                // yarim_vakit_sure and span4 are the grand totals of those three.
                double IZIN_PASS = 0, yarim_vakit_sure = 0, durma_suresi = 0, taplam_maas = 0;
                double gmaassaat = 0, toplam_yarim_vakit = 0, toplam_ucret = 0;
                long kartid = 0, kartid1 = 0, kartid_grup1 = 0, kart_sec = 0;
                string bolum = "";
                int kapi = 0, gkapi = 0, gkapird = 0, ckapi = 0, ckapird = 0;
                int ilk_kayit = 0;

                switch (textBox152.Text)
                {
                    case "1":
                        formatStr = "0";
                        break;
                    case "2":
                        formatStr = "00";
                        break;
                    case "3":
                        formatStr = "000";
                        break;
                    case "4":
                        formatStr = "0000";
                        break;
                    case "5":
                        formatStr = "00000";
                        break;
                    case "6":
                        formatStr = "000000";
                        break;
                    case "7":
                        formatStr = "0000000";
                        break;
                    case "8":
                        formatStr = "00000000";
                        break;
                    case "9":
                        formatStr = "000000000";
                        break;
                    case "10":
                        formatStr = "0000000000";
                        break;
                    case "11":
                        formatStr = "00000000000";
                        break;
                    case "12":
                        formatStr = "000000000000";
                        break;
                    case "13":
                        formatStr = "0000000000000";
                        break;
                }

                // Each filter grid has a check box in column 0 and a value in column 1. If several
                // rows are checked, the last one wins. If none is checked, the value stays 0 or
                // empty, which the main query treats as no filter. Convert.ToInt16 throws for a
                // terminal id outside the short range.
                for (int i = 0; i < dataGridView9.RowCount; i++)
                {
                    if (Convert.ToBoolean(this.dataGridView9[0, i].Value) == true && this.dataGridView9[1,i].Value != null )
                    {
                        say1=Convert.ToInt16(this.dataGridView9[1,i].Value);
                    }
                }
                for (int i = 0; i < dataGridView10.RowCount; i++)
                {
                    if (Convert.ToBoolean(this.dataGridView10[0, i].Value) == true && this.dataGridView10[1, i].Value != null)
                    {
                        kart_sec = Convert.ToInt64(this.dataGridView10[1, i].Value);
                    }
                }
                for (int i = 0; i < dataGridView11.RowCount; i++)
                {
                    if (Convert.ToBoolean(this.dataGridView11[0, i].Value) == true && this.dataGridView11[1, i].Value != null)
                    {
                        kartid_grup1 = Convert.ToInt64(this.dataGridView11[1, i].Value);
                    }
                }
                for (int i = 0; i < dataGridView12.RowCount; i++)
                {
                    if (Convert.ToBoolean(this.dataGridView12[0, i].Value) == true && this.dataGridView12[1, i].Value != null)
                    {
                        bolum = Convert.ToString(this.dataGridView12[1, i].Value);
                    }
                }
                // For the checked door, the kapi table gives the terminal and reader ids of its
                // entry and exit side. These stay 0 when no door is checked or the door has no
                // row; with several rows for one door, the last row's ids are kept.
                for (int i = 0; i < dataGridView8.RowCount ; i++)
                {
                    if (Convert.ToBoolean(this.dataGridView8[0, i].Value) == true && this.dataGridView8[1, i].Value != null )
                    {
                        kapi=Convert.ToInt16(this.dataGridView8[1, i].Value);
                        using (System.Data.SqlServerCe.SqlCeCommand command1 = new System.Data.SqlServerCe.SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi  ", connection))
                        {
                            command1.Parameters.AddWithValue("@kapi", kapi);
                            System.Data.SqlServerCe.SqlCeDataReader dataReader1 = command1.ExecuteReader();

                            while (dataReader1.Read())
                            {
                                gkapi = Convert.ToInt16(dataReader1[0].ToString());
                                gkapird = Convert.ToInt16(dataReader1[1].ToString());
                                ckapi = Convert.ToInt16(dataReader1[2].ToString());
                                ckapird = Convert.ToInt16(dataReader1[3].ToString());
                                
                            }
                            dataReader1.Dispose();
                        }
              
                        
                    }
                }


                // bas is the number of kapi rows with a door number. When it is 0, the query skips
                // the reader-direction filter and the loop takes the direction from the fonk text;
                // otherwise it comes from r.gir_cik.
                using (System.Data.SqlServerCe.SqlCeCommand kap = new System.Data.SqlServerCe.SqlCeCommand("SELECT count(kapi) FROM kapi ", connection))
                {

                    System.Data.SqlServerCe.SqlCeDataReader kaps = kap.ExecuteReader();
                    while (kaps.Read())
                        bas = Convert.ToInt16(kaps[0].ToString());
                    kaps.Dispose();
                }



                // Reads the allowed minutes per day (IZIN_PASS) and the pay multiplier from bilgi;
                // with several rows, the last row read wins. The sayi column is converted and its
                // value dropped. Only SqlCeException is caught, so a conversion error from a bad
                // value stops the report.
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("SELECT sirket,sure,sayi,katsayi FROM bilgi", connection))
                {
                    System.Data.SqlServerCe.SqlCeDataReader dataReader = command.ExecuteReader();


                    while (dataReader.Read())
                    {
                        try
                        {
                            IZIN_PASS = Convert.ToInt32(dataReader[1]);
                            Convert.ToInt32(dataReader[2]);
                            katsayi = Convert.ToDouble(dataReader[3]);
                        }
                        catch (System.Data.SqlServerCe.SqlCeException)
                        {

                        }
                    }
                    dataReader.Dispose();
                }
                say = 0;
                ses = 1;
                // Subtracting equal times gives a zero TimeSpan. span2 sums the paired time of the
                // current day.
                TimeSpan span2 = Convert.ToDateTime("00:00", EnglishCulture) - Convert.ToDateTime("00:00", EnglishCulture);
                TimeSpan span4 = Convert.ToDateTime("00:00", EnglishCulture) - Convert.ToDateTime("00:00", EnglishCulture);
                TimeSpan span5 = Convert.ToDateTime("00:00", EnglishCulture) - Convert.ToDateTime("00:00", EnglishCulture);
                // Each parameter that is 0 or empty switches its filter off. The reader join gives
                // each stamp its door number, direction and function text. When doors exist, only
                // readers with direction 1 or 2 count, and a checked door narrows this to its
                // entry and exit readers. The sort lets the loop see, for a given name, each
                // card's stamps together in time order.
                using (System.Data.SqlServerCe.SqlCeCommand command2 = new System.Data.SqlServerCe.SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,r.kapi_no,r.gir_cik,r.fonk FROM kart_hareket ,reader r where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@k_id=0 or term_id=@k_id) and tarih >= @tarih1 and tarih <= @tarih2 and(@kart_grup=0 or kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and kart_grup>0 and  (r_termid=term_id and r_id=reader_id)  and (@kapi_say=0 or (r.gir_cik in (1,2) and (@k_kapi=0 or ((@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)))))  order by ad,soyad,kartno,tarih", connection))
                {
                    command2.Parameters.AddWithValue("@kartno", kart_sec);
                    command2.Parameters.AddWithValue("@tarih1", ilk);
                    command2.Parameters.AddWithValue("@tarih2", son);
                    command2.Parameters.AddWithValue("@k_id", say1);
                    command2.Parameters.AddWithValue("@k_bolum", bolum);
                    command2.Parameters.AddWithValue("@kart_grup", kartid_grup1);
                    command2.Parameters.AddWithValue("@k_kapi", kapi);
                    command2.Parameters.AddWithValue("@k_girisid", gkapi);
                    command2.Parameters.AddWithValue("@k_girisrd", gkapird);
                    command2.Parameters.AddWithValue("@k_cikisid", ckapi);
                    command2.Parameters.AddWithValue("@k_cikisrd", ckapird);
                    command2.Parameters.AddWithValue("@kapi_say",bas) ;
                    System.Data.SqlServerCe.SqlCeDataReader dataReader2 = command2.ExecuteReader();
                    while (dataReader2.Read())
                    {
                        kartid = Convert.ToInt64(dataReader2[0].ToString());
                        // The first row seeds the current card and day so that neither change
                        // check fires on it.
                        if (ilk_kayit == 0)
                        {
                            ilk_kayit = 1;
                            kartid1 = kartid;
                            tarkont = Convert.ToDateTime(dataReader2[3]);
                        }
                        // A new card closes the previous one: its last day is priced, and its line
                        // is written only when it had priced minutes. adpers, saatucret and
                        // kartid1 still hold the previous card's values here, because this row has
                        // not yet been paired.
                        if (kartid1 != kartid)
                        {
                            span3 = span2;
                            if (span3.TotalMinutes > IZIN_PASS)
                            {
                                // Example: with IZIN_PASS 30 and a day of 95 minutes 40 seconds,
                                // the cast gives 95 and the excess is 65 minutes. At saatucret 30
                                // and katsayi 1 the pay is 0.5 × 65 = 32.5, and Convert.ToInt32
                                // rounds half to even, giving 32. span5 takes the whole 95:40, not
                                // just the excess.
                                gmaassaat = ((int)span3.TotalMinutes - IZIN_PASS);
                                taplam_maas = (saatucret / 60) * gmaassaat * katsayi;
                                taplam_maas = Convert.ToInt32(taplam_maas);
                                durma_suresi += taplam_maas;
                                span5 = span5 + span3;
                                toplam_yarim_vakit = toplam_yarim_vakit + gmaassaat;
                            }
                            if (toplam_yarim_vakit > 0)
                            {
                                // The name is padded or cut to 20 characters to keep the columns
                                // aligned. The total is written as hours and minutes, such as
                                // 01:15:00 becoming "01:15", and 1 day 02:30 becoming "26:30".
                                this.listBox6.Items.Add(((adpers + "                     ").Substring(0, 20) + " " + kartid1.ToString(formatStr) + "     " + ((int)span5.TotalHours).ToString("00") + ":" + span5.Minutes.ToString("00") + "  " + toplam_yarim_vakit.ToString().PadLeft(8) + durma_suresi.ToString().PadLeft(12)));
                                toplam_ucret = durma_suresi + toplam_ucret;
                                span4 = span5 + span4;
                                yarim_vakit_sure = yarim_vakit_sure + toplam_yarim_vakit;
                            }
                            // Resets the card accumulators and the pairing state so the new card
                            // starts waiting for an entry on its own first day.
                            durma_suresi = 0;
                            span5 = Convert.ToDateTime("00:00", EnglishCulture) - Convert.ToDateTime("00:00", EnglishCulture);
                            toplam_yarim_vakit = 0;
                            ses = 1;
                            span2 = Convert.ToDateTime("00:00", EnglishCulture) - Convert.ToDateTime("00:00", EnglishCulture);
                            kartid1 = kartid;
                            tarkont = Convert.ToDateTime(dataReader2[3]);
                        }
                        // A day change is found by comparing the dates of the two stamps. When it
                        // happens, the finished day is priced, and the pairing state is reset so
                        // that an unmatched entry does not carry into the next day.
                        if (tarkont.Date != Convert.ToDateTime(dataReader2[3]).Date)
                        {
                            span3 = span2;
                            // Same pricing as at a card change, but the result stays in the card's
                            // accumulators; nothing is written until the card ends.
                            if (span3.TotalMinutes > IZIN_PASS)
                            {
                                gmaassaat = ((int)span3.TotalMinutes - IZIN_PASS);
                                taplam_maas = (saatucret / 60) * gmaassaat * katsayi;
                                taplam_maas = Convert.ToInt32(taplam_maas);
                                durma_suresi += taplam_maas;
                                span5 = span5 + span3;
                                toplam_yarim_vakit = toplam_yarim_vakit + gmaassaat;
                            }
                            span2 = Convert.ToDateTime("00:00", EnglishCulture) - Convert.ToDateTime("00:00", EnglishCulture);
                            ses = 1;
                            kartid1 = kartid;
                            tarkont = Convert.ToDateTime(dataReader2[3]);
                        }
                        // With no doors defined, GIRIS maps to 1 and CIKIS to 2. Anything else
                        // maps to 0, which never equals ses, so that stamp is ignored.
                        if (bas == 0)
                        {
                            if (Convert.ToString(dataReader2[9]) == "GIRIS")
                                ksay = 1;
                            else if (Convert.ToString(dataReader2[9]) == "CIKIS")
                                ksay = 2;
                            else
                                ksay = 0;
                        }
                        else
                            ksay = Convert.ToInt16(dataReader2[8]);

                        // A stamp is used only when its direction is the one expected. Of two
                        // entries in a row, the first stays and the second is skipped, and an exit
                        // without a pending entry is skipped too. Example: entry 08:00, entry
                        // 08:05, exit 12:00 gives one pair of 4 hours.
                        if (ses == ksay)
                        {
                            if (ses == 1)
                            {
                                sm = Convert.ToDateTime(dataReader2[3]);
                                ses = 2;
                            }
                            else if (ses == 2)
                            {
                                // ilk, read earlier as the range start, is reused here for the
                                // exit time.
                                ilk = Convert.ToDateTime(dataReader2[3]);
                                ses = 1;
                                TimeSpan span = ilk - sm;
                                say++;
                                // Name and hourly rate come from the exit stamp. An empty rate
                                // counts as 0, which prices every minute at 0 but still writes the
                                // line when the minutes exceed the threshold.
                                adpers = dataReader2[1] + " " + dataReader2[2];
                                if (dataReader2[6].ToString() == "")
                                {
                                    saatucret = 0;
                                }
                                else
                                {
                                    saatucret = Convert.ToDouble(dataReader2[6]);
                                }
                                span2 = span2 + span;
                            }
                        }
                        // say counts all pairs so far, so toplam_say stays 0 only when no pair has
                        // been found in any row.
                        toplam_say = toplam_say + say;
                    }
                    dataReader2.Dispose();
                    // The last card never meets a card change, so its final day is priced and its
                    // line written after the reader ends.
                    span3 = span2;
                    if (span3.TotalMinutes > IZIN_PASS)
                    {
                        gmaassaat = ((int)span3.TotalMinutes - IZIN_PASS);
                        taplam_maas = (saatucret / 60) * gmaassaat * katsayi;
                        taplam_maas = Convert.ToInt32(taplam_maas);
                        durma_suresi += taplam_maas;
                        span5 = span5 + span3;
                        toplam_yarim_vakit = toplam_yarim_vakit + gmaassaat;
                    }
                    if (toplam_yarim_vakit > 0)
                    {
                        this.listBox6.Items.Add(((adpers + "                     ").Substring(0, 20) + " " + kartid1.ToString(formatStr) + "     " + ((int)span5.TotalHours).ToString("00") + ":" + span5.Minutes.ToString("00") + "  " + toplam_yarim_vakit.ToString().PadLeft(8) + durma_suresi.ToString().PadLeft(12)));
                        toplam_ucret = durma_suresi + toplam_ucret;
                        span4 = span5 + span4;
                        yarim_vakit_sure = yarim_vakit_sure + toplam_yarim_vakit;
                    }
                    // The grand total line appears only when at least one card line was written.
                    if (yarim_vakit_sure > 0)
                    {
                        // A blank line and a rule separate the card lines from the TOPLAM line,
                        // which uses the same column layout.
                        this.listBox6.Items.Add("                     ");
                        this.listBox6.Items.Add("========================================================================================================================");
                        this.listBox6.Items.Add("        TOPLAM ...........      " + ((int)span4.TotalHours).ToString("00") + ":" + span4.Minutes.ToString("00") + "  " + yarim_vakit_sure.ToString().PadLeft(8) + toplam_ucret.ToString().PadLeft(12));
                    }
                }
                connection.Close();
                // With no pair at all, the list is cleared and replaced by a message asking to
                // check the terminal id, cards and date range.
                if (toplam_say == 0)
                {
                    listBox6.Items.Clear();
                    this.listBox6.Items.Add("");
                    this.listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }


        /// <summary>
        /// Empties nine tables, movement rows first and terminals last, with no confirmation. Each
        /// DELETE runs on its own. A failing one shows its native error code and the next still
        /// runs, so the other tables are emptied anyway.
        /// </summary>
        private void button7_Click(object sender, System.EventArgs e)
        {
            using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(conString))
            {
                connection.Open();
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from kart_hareket", connection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from kartlar  ", connection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from kapi", connection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from bolum", connection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from reader", connection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from terminal_grup", connection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from kart_grup_detay", connection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from kart_grup", connection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }
                using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from terminal", connection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError.ToString());
                    }
                }

                connection.Close();
            }

        }



        /// <summary>
        /// A right click on the terminal grid deletes the current row's terminal and its readers.
        /// This only happens when textBox99 reads "admin" and the user confirms. The grid row is
        /// removed after both deletes; a terminal that the database keeps stays in the grid.
        /// </summary>
        private void dataGridView3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if ((textBox99.Text == "admin"))
                {
                    if (MessageBox.Show(("SEÇİLMİŞ SATIR SİLİNECEKTİR"), ("SATIR SİL"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // The row index is read before the deletes so the same row can be removed
                        // from the grid afterwards.
                        int i = this.dataGridView3.CurrentRow.Index;
                        using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(conString))
                        {
                            connection.Open();
                            using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from terminal where term_id=@term_id", connection))
                            {
                                // Column 0 of the row holds the terminal id used by both deletes.
                                command.Parameters.AddWithValue("@term_id", dataGridView3[0, i].Value);
                                try
                                {
                                    command.ExecuteNonQuery();
                                }
                                catch (System.Data.SqlServerCe.SqlCeException ex)
                                {
                                    connection.Close();
                                    System.Windows.Forms.MessageBox.Show("delete kullanici " + ex.NativeError.ToString());
                                    // A failed terminal delete stops here, before the readers or
                                    // the grid row are touched.
                                    return;
                                }
                            }
                            using (System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand("DELETE from reader where r_termid=@term_id", connection))
                            {
                                try
                                {
                                    command.Parameters.AddWithValue("@term_id", dataGridView3[0, i].Value);
                                    command.ExecuteNonQuery();
                                }
                                catch (System.Data.SqlServerCe.SqlCeException ex)
                                {
                                    // A failed reader delete only shows its message. The terminal
                                    // row is already gone, and the grid row is still removed
                                    // below.
                                    connection.Close();
                                    System.Windows.Forms.MessageBox.Show("delete kullanici " + ex.NativeError.ToString());
                                }
                            }
                            connection.Close();
                        }
                        dataGridView3.Rows.RemoveAt(i);
                    }
                }
            }


        }

        /// <summary>
        /// Sends the number in textBox103 only to the terminal in the first row of dataGridView7,
        /// since the loop stops once nbag reaches 1. A failed connect shows a message and returns
        /// before the status label is set. A bad number, or a reply whose first byte is not 49,
        /// ends with the failure text. Both normal endings enable timer1 and set tools to 0.
        /// </summary>
        private void kartoku()
        {

            // Closes whatever client the previous operation left at nbag before the index is
            // reset.
            if (tcpClient[nbag] != null)
            {
                tcpClient[nbag].Close();
            }
            nbag = 0;
            bool hata = false;
            while (nbag < 1)
            {
                if (tcpClient[nbag] != null)
                {
                    tcpClient[nbag].Close();
                }
                tcpClient[nbag] = new System.Net.Sockets.TcpClient();
                // Column 1 of the terminal grid holds the IP address.
                terminalIp = Convert.ToString(dataGridView7[1, nbag].Value);
                try
                {
                    // Terminals are reached on TCP port 9747. The receive buffer is sized to the
                    // bytes array whose first byte is checked below.
                    tcpClient[nbag].Connect(terminalIp, 9747);
                    tcpClient[nbag].ReceiveBufferSize = bytes.Length;
                }
                catch
                {
                    MessageBox.Show("TERMİNAL IP " + terminalIp + " mesaj gönderilemiyor.  Network bağlantınızı ve diğer kullanıcıların bu IP 'ye bağlı olup olmadıklarını kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                    tcpClient[nbag].Close();
                    return;
                }

                toolStripProgressBar1.Value = 0;
                byte kar1, kar2, kar3, kar4, kar5;
                long say_kart;
                // The number is parsed after connecting, so a bad entry leaves a connected client
                // that the final close handles.
                if (!long.TryParse(textBox103.Text, out say_kart))
                {
                    MessageBox.Show("Hatalı giriş. Girilen NUMERİK  olmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                    hata = true;
                    break;
                }
                // The card number is written as hex and padded to ten digits, which gives five
                // bytes. Example: 1234567 is 12d687, padded to 000012d687, giving 0x00 0x00 0x12
                // 0xD6 0x87. A number above 0xFFFFFFFFFF, or a negative one, has more digits, and
                // only its first ten are used.
                string kartid = String.Format("{0:x}", say_kart);

                while (kartid.Length < 10)
                {
                    kartid = "0" + kartid;
                }
                kar1 = Convert.ToByte(kartid.Substring(0, 2), 16);
                kar2 = Convert.ToByte(kartid.Substring(2, 2), 16);
                kar3 = Convert.ToByte(kartid.Substring(4, 2), 16);
                kar4 = Convert.ToByte(kartid.Substring(6, 2), 16);
                kar5 = Convert.ToByte(kartid.Substring(8, 2), 16);

                // The frame is command byte 25, the five card bytes, a zero byte, a checksum and a
                // closing 9. The checksum is the sum of the first seven bytes modulo 256. For the
                // card above, 25 + 0 + 0 + 18 + 214 + 135 + 0 = 392, so it is 136.
                ethtx9[0] = 25;
                ethtx9[1] = kar1;
                ethtx9[2] = kar2;
                ethtx9[3] = kar3;
                ethtx9[4] = kar4;
                ethtx9[5] = kar5;
                ethtx9[6] = 0;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);

                // Only a first reply byte of 49 counts as success; then the client is closed and
                // nbag moves on.
                if (bytes[0] != 49)
                {
                    hata = true;
                    break;
                }
                else
                {
                    tcpClient[nbag].Close();
                    nbag++;
                }

            }
            if (hata)
            {
                this.toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                this.timer1.Enabled = true;
                this.toolStripStatusLabel1.Visible = true;
                this.tools = 0;
            }
            else
            {
                this.toolStripStatusLabel1.Text = this.textBox103.Text + " No'lu KART  yüklendi ...";
                this.timer1.Enabled = true;
                this.toolStripStatusLabel1.Visible = true;
                this.tools = 0;
            }
            // After a success, nbag already points past the closed client, so this close may meet
            // an empty slot. The catch swallows any error from it.
            try
            {
                tcpClient[nbag].Close();
            }
            catch
            {

            }
        }


        /// <summary>
        /// Removes the card in textBox103 from each terminal in dataGridView7, one at a time. It
        /// stops at the first terminal whose connect fails or whose reply is not 49, or when the
        /// number cannot be parsed; terminals before it have already been handled. kartsils becomes
        /// 1 after all succeed and 0 after a failure, and stays unchanged after a failed connect.
        /// </summary>
        private void kartsil()
        {
            if (tcpClient[nbag] != null)
            {
                tcpClient[nbag].Close();
            }
            nbag = 0;
            bool hata = false;
            // Count - 1 leaves the grid's last row out.
            while (nbag < dataGridView7.Rows.Count - 1)
            {
                if (tcpClient[nbag] != null)
                {
                    tcpClient[nbag].Close();
                }

                tcpClient[nbag] = new System.Net.Sockets.TcpClient();
                terminalIp = Convert.ToString(dataGridView7[1, nbag].Value);
                try
                {
                    tcpClient[nbag].Connect(terminalIp, 9747);
                    tcpClient[nbag].ReceiveBufferSize = bytes.Length;
                }
                catch
                {
                    MessageBox.Show("TERMİNAL IP " + terminalIp + " mesaj gönderilemiyor.  Network bağlantınızı ve diğer kullanıcıların bu IP 'ye bağlı olup olmadıklarını kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                    tcpClient[nbag].Close();
                    return;
                }

                toolStripProgressBar1.Value = 0;
                byte kar1, kar2, kar3, kar4, kar5;
                long say_kart;
                if (!long.TryParse(textBox103.Text, out say_kart))
                {
                    MessageBox.Show("Hatalı giriş. Girilen NUMERİK  olmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                    hata = true;
                    break;
                }
                string kartid = String.Format("{0:x}", say_kart);

                while (kartid.Length < 10)
                {
                    kartid = "0" + kartid;
                }
                kar1 = Convert.ToByte(kartid.Substring(0, 2), 16);
                kar2 = Convert.ToByte(kartid.Substring(2, 2), 16);
                kar3 = Convert.ToByte(kartid.Substring(4, 2), 16);
                kar4 = Convert.ToByte(kartid.Substring(6, 2), 16);
                kar5 = Convert.ToByte(kartid.Substring(8, 2), 16);

                // Same layout as the load frame, but command bytes 24 and 33 come before the card
                // bytes and the zero byte is dropped. For card 1234567 the checksum is (24 + 33 +
                // 0 + 0 + 18 + 214 + 135) mod 256 = 424 - 256 = 168.
                ethtx9[0] = 24;
                ethtx9[1] = 33;
                ethtx9[2] = kar1;
                ethtx9[3] = kar2;
                ethtx9[4] = kar3;
                ethtx9[5] = kar4;
                ethtx9[6] = kar5;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                no(1);

                // A rejected reply stops the loop, leaving later terminals untouched.
                if (bytes[0] != 49)
                {
                    hata = true;
                    break;
                }
                else
                {
                    tcpClient[nbag].Close();
                    nbag++;
                }

            }
            if (hata)
            {
                this.toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                this.timer1.Enabled = true;
                this.toolStripStatusLabel1.Visible = true;
                this.tools = 0;
                this.kartsils = 0;
            }
            else
            {
                this.toolStripStatusLabel1.Text = this.textBox103.Text + " No'lu KART  silindi ...";
                this.timer1.Enabled = true;
                this.toolStripStatusLabel1.Visible = true;
                this.tools = 0;
                this.kartsils = 1;
            }
            try
            {
                tcpClient[nbag].Close();
            }
            catch
            {

            }
        }
    }
}
