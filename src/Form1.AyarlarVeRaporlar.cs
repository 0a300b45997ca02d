/*
 * Stores and reloads one settings record in the bilgi table, and builds fixed-width text reports
 * of cards and of card movements in listBox6. Every method opens its own SqlCeConnection from
 * conString and closes it before returning. The report methods share one filter scheme: grids 9 to
 * 12, and grid 8 for doors in the movement report, hold a check in column 0 and a value in column
 * 1. The checked value becomes a SQL parameter, and a value of 0 or an empty string switches that
 * condition off. The click handlers clear listBox6, set the headings in label133 and label8, and
 * then call kartrapor_oku or kontrol_oku. button5_MouseDown opens contextMenuStrip2 only when
 * listBox6 holds an actual report.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO.Ports;
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;

namespace EVVOLIN
{
    public partial class Form1 : System.Windows.Forms.Form    
    {
        /// <summary>
        /// Connection string for the SQL Server Compact database. Each method below builds a fresh
        /// connection from it, so it must be set before any of them runs.
        /// </summary>
        public string conString;

        /// <summary>
        /// Saves textBox3 to textBox6 as the settings row of bilgi. Blank fields are first filled
        /// in the text boxes themselves: 0 for textBox107, textBox4 and textBox5, and 1 for
        /// textBox6. The user therefore sees the defaults that get stored.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            if (textBox107.Text == "")
                textBox107.Text = "0";
            if (textBox4.Text == "")
                textBox4.Text = "0";
            if (textBox5.Text == "")
                textBox5.Text = "0";
            if (textBox6.Text == "")
                textBox6.Text = "1";

            // sayi and sure are long but are filled through Convert.ToInt32, so the accepted
            // values are limited to the Int32 range.
            long sayi, sure;
            double katsayi;

            sayi = 0; sure = 0; katsayi = 0;

            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();

                string sirket;
                sirket = textBox3.Text;

                // Convert.ToInt32 throws on text that is not a whole number. The save then stops
                // with a message, before any database write happens.
                try
                {
                    if (textBox5.Text != "")
                        sayi = Convert.ToInt32(textBox5.Text);

                    if (textBox4.Text != "")
                        sure = Convert.ToInt32(textBox4.Text);

                    if (textBox6.Text != "")
                        katsayi = Convert.ToDouble(textBox6.Text);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Hatalı giriş. Girilen NUMERİK  olmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                    olumsuz3();
                    return;
                }

                string insertString = @"INSERT INTO bilgi(sirket,sure,sayi,katsayi) VALUES (@sirket,@sure,@sayi,@katsayi)";

                using (SqlCeCommand cmd = new SqlCeCommand(insertString, con))
                {

                    cmd.Parameters.AddWithValue("@sirket", sirket);

                    if (textBox5.Text == "")
                        cmd.Parameters.AddWithValue("@sayi", "");
                    else
                        cmd.Parameters.AddWithValue("@sayi", sayi);

                    if (textBox4.Text == "")
                        cmd.Parameters.AddWithValue("@sure", "");
                    else
                        cmd.Parameters.AddWithValue("@sure", sure);

                    if (textBox6.Text == "")
                        cmd.Parameters.AddWithValue("@katsayi", "");
                    else
                        cmd.Parameters.AddWithValue("@katsayi", katsayi);

                    try
                    {
                        cmd.ExecuteNonQuery();
                        olumlu3();
                    }
                    catch (SqlCeException ee)
                    {
                        // Only a SqlCeException whose NativeError is 25016 switches to the UPDATE
                        // below. Every other database error goes straight to olumsuz3, leaving
                        // bilgi unchanged.
                        if (ee.NativeError == 25016)
                        {
                            // The UPDATE has no WHERE clause, so it writes the same four values
                            // into every row of bilgi. LoadSettings then shows the same values
                            // whichever row it reads last.
                            string updateString = @"UPDATE bilgi SET  sirket = @sirket , sure = @sure , sayi = @sayi , katsayi = @katsayi";
                            using (SqlCeCommand cmd1 = new SqlCeCommand(updateString, con))
                            {
                                cmd1.Parameters.AddWithValue("@sirket", sirket);
                                cmd1.Parameters.AddWithValue("@sayi", sayi);
                                cmd1.Parameters.AddWithValue("@sure", sure);
                                cmd1.Parameters.AddWithValue("@katsayi", katsayi);
                                try
                                {
                                    // Any exception from the update, of any type, ends in olumsuz3
                                    // and the exception itself is discarded.
                                    cmd1.ExecuteNonQuery();
                                    olumlu3();
                                }
                                catch
                                {
                                    olumsuz3();
                                }
                            }                            
                        }
                        else
                            olumsuz3();
                    }                    
                }
                con.Close();
            }
        }

        /// <summary>
        /// Fills textBox3 to textBox6 from bilgi. The boxes are cleared first, so with no rows they
        /// stay empty. With several rows each row overwrites the previous one, and the last row
        /// read is what remains. Values are shown through ToString, so a katsayi of 1.5 appears in
        /// the current culture's number format.
        /// </summary>
        private void LoadSettings()
        {
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();
                textBox3.Text = "";
                textBox4.Text = "";
                textBox5.Text = "";
                textBox6.Text = "";

                string selectString = @"SELECT sirket,sure,sayi,katsayi FROM bilgi";
                using (SqlCeCommand cmd = new SqlCeCommand(selectString, con))
                {
                    SqlCeDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        try
                        {
                            textBox3.Text = r[0].ToString();
                            textBox4.Text = r[1].ToString();
                            textBox5.Text = r[2].ToString();
                            textBox6.Text = r[3].ToString();
                        }
                        catch (SqlCeException ee)
                        {
                            MessageBox.Show("bilgi " + ee.NativeError.ToString());
                        }
                    }
                    // The reader is not in a using block, so it is disposed here by hand before
                    // the connection closes.
                    r.Dispose();
                }
                con.Close();
            }
        }

        /// <summary>
        /// Card-list button: clears listBox6, sets the title and column heading, then lets
        /// kartrapor_oku append the rows and the total.
        /// </summary>
        private void button74_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            DateTime dt1, dt2;
            dt1 = dateTimePicker5.Value;
            dt2 = dateTimePicker6.Value;

           label133.Text = " KART LİSTESİ ";
           label8.Text = "     AD-SOYAD                     KART                  SİCİL                          BÖLÜM                                          SAAT ÜCRET     ";

           kartrapor_oku();
        }

        /// <summary>
        /// Lists every card in kartlar that passes the grid filters, one padded line per card,
        /// ordered by first name, surname and card number, followed by a total. The card number
        /// comes from dataGridView10, the group from dataGridView11 and the department from
        /// dataGridView12. Cards whose kartno or kart_grup is 0 or less never appear.
        /// </summary>
        private void kartrapor_oku()
        {
            DateTime dt1, dt2;

            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();

                dt1 = dateTimePicker6.Value;
                dt2 = dateTimePicker7.Value;

                int sayac, sayac_top;

                // Zero-padding pattern for card numbers. textBox152 gives the digit count from 1
                // to 13: "6" yields "000000", so card 1234 prints as 001234. Any other text keeps
                // five digits, and a number longer than the pattern prints in full.
                string format_kart = "00000";

                switch (textBox152.Text)
                {
                    case "1": format_kart = "0"; break;
                    case "2": format_kart = "00"; break;
                    case "3": format_kart = "000"; break;
                    case "4": format_kart = "0000"; break;
                    case "5": format_kart = "00000"; break;
                    case "6": format_kart = "000000"; break;
                    case "7": format_kart = "0000000"; break;
                    case "8": format_kart = "00000000"; break;
                    case "9": format_kart = "000000000"; break;
                    case "10": format_kart = "0000000000"; break;
                    case "11": format_kart = "00000000000"; break;
                    case "12": format_kart = "000000000000"; break;
                    case "13": format_kart = "0000000000000"; break;
                }

                sayac = 0; sayac_top = 0;

                long kartno, kart_grup, k_kartno;
                string k_bolum;
                int k_id;

                k_id = 0;

                // Each selection grid is scanned in full, and the last checked row that has a
                // value wins. Convert.ToBoolean reads a null or 0 check cell as unchecked, so with
                // nothing checked the filter keeps its 0 or empty default.
                for (int k9 = 0; k9 < dataGridView9.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView9[0, k9].Value) == true)
                    {
                        if (dataGridView9[1, k9].Value != null)
                            k_id = Convert.ToInt16(dataGridView9[1, k9].Value);
                    }
                }

                k_kartno = 0;

                for (int k9 = 0; k9 < dataGridView10.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView10[0, k9].Value) == true)
                    {
                        if (dataGridView10[1, k9].Value != null)
                            k_kartno = Convert.ToInt64(dataGridView10[1, k9].Value);
                    }
                }

                kart_grup = 0;
 
                for (int k9 = 0; k9 < dataGridView11.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView11[0, k9].Value) == true)
                    {
                        if (dataGridView11[1, k9].Value != null)
                            kart_grup = Convert.ToInt64(dataGridView11[1, k9].Value);
                    }
                }

                k_bolum = "";

                for (int k9 = 0; k9 < dataGridView12.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView12[0, k9].Value) == true)
                    {
                        if (dataGridView12[1, k9].Value != null)
                            k_bolum = Convert.ToString(dataGridView12[1, k9].Value);
                    }
                }

                // Each "(@x=0 or column=@x)" pair collapses to true when the parameter holds its
                // default, so one query text serves both filtered and unfiltered runs.
                using (SqlCeCommand cmd5 = new SqlCeCommand(
                    "SELECT kartno,ad,soyad,sicil,bolum,saat_ucret FROM kartlar where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and kart_grup>0 order by ad,soyad,kartno", con))
                {

                    cmd5.Parameters.AddWithValue("@kartno", k_kartno);
                    cmd5.Parameters.AddWithValue("@tarih1", dt1);
                    cmd5.Parameters.AddWithValue("@tarih2", dt2);
                    cmd5.Parameters.AddWithValue("@k_id", k_id);
                    cmd5.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd5.Parameters.AddWithValue("@kart_grup", kart_grup);
                    SqlCeDataReader r = cmd5.ExecuteReader();

                    while (r.Read())
                    {
                        // kartno is parsed from its ToString text. A NULL would give an empty
                        // string and throw here, but the kartno > 0 condition keeps NULL rows out
                        // of the result.
                        kartno = Convert.ToInt64(r[0].ToString());                        

                        // Fixed-width columns. The name plus 21 spaces is cut to 20 characters, so
                        // a 9-character name gets 11 trailing spaces and a 25-character name is
                        // truncated. The card text plus 14 spaces is cut to 14 characters, and the
                        // remaining fields are padded with PadRight.
                        listBox6.Items.Add(
                            (r[1] + " " + r[2] + "                     ").Substring(0, 20) + "  " +
                                (kartno.ToString(format_kart) + "              ").Substring(0, 14) +
                                r[3].ToString().PadRight(10) + "  " +
                                r[4].ToString().PadRight(25) + "  " +
                                Convert.ToString(r[5]).PadRight(10));

                        sayac += 1;
                    }

                    // sayac_top holds the number of cards listed. When it is 0, the list is replaced by
                    // the hint text below.
                    sayac_top += sayac;
                }
                con.Close();

                // The separator and total are appended after the rows. button5_MouseDown
                // recognises the two-line hint layout that replaces them, and refuses to open its
                // menu for it.
                listBox6.Items.Add("=======================================================================");
                listBox6.Items.Add("     ");
                listBox6.Items.Add("Toplam Kart Sayısı= " + sayac_top);
                listBox6.Items.Add("     ");
                listBox6.Items.Add("=======================================================================");

                if (sayac_top == 0)
                {
                    listBox6.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
       }

        /// <summary>
        /// Runs the same filtered card query as kartrapor_oku but also reads tarih1 and tarih2, and
        /// writes each card twice. In listBox6 the two dates replace the hourly wage. In listBox5
        /// the first name and surname get separate 20-character columns. Only listBox6 receives the
        /// total and the empty-result hint. Neither list is cleared here, so the caller has to
        /// clear them first or new lines are appended to the old report.
        /// </summary>
        private void kartrapor_oku2()
        {
            DateTime dt1, dt2;
            DateTime dtX;
            String ss1, ss2;

            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();

                dt1 = dateTimePicker6.Value;
                dt2 = dateTimePicker7.Value;

                int sayac, sayac_top;

                string format_kart = "00000";

                switch (textBox152.Text)
                {
                    case "1": format_kart = "0"; break;
                    case "2": format_kart = "00"; break;
                    case "3": format_kart = "000"; break;
                    case "4": format_kart = "0000"; break;
                    case "5": format_kart = "00000"; break;
                    case "6": format_kart = "000000"; break;
                    case "7": format_kart = "0000000"; break;
                    case "8": format_kart = "00000000"; break;
                    case "9": format_kart = "000000000"; break;
                    case "10": format_kart = "0000000000"; break;
                    case "11": format_kart = "00000000000"; break;
                    case "12": format_kart = "000000000000"; break;
                    case "13": format_kart = "0000000000000"; break;
                }

                sayac = 0; sayac_top = 0;

                long kartno, kart_grup, k_kartno;
                string k_bolum;
                int k_id;

                k_id = 0;

                for (int k9 = 0; k9 < dataGridView9.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView9[0, k9].Value) == true)
                    {
                        if (dataGridView9[1, k9].Value != null)
                            k_id = Convert.ToInt16(dataGridView9[1, k9].Value);
                    }
                }

                k_kartno = 0;

                for (int k9 = 0; k9 < dataGridView10.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView10[0, k9].Value) == true)
                    {
                        if (dataGridView10[1, k9].Value != null)
                            k_kartno = Convert.ToInt64(dataGridView10[1, k9].Value);
                    }
                }

                kart_grup = 0;

                for (int k9 = 0; k9 < dataGridView11.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView11[0, k9].Value) == true)
                    {
                        if (dataGridView11[1, k9].Value != null)
                            kart_grup = Convert.ToInt64(dataGridView11[1, k9].Value);
                    }
                }

                k_bolum = "";

                for (int k9 = 0; k9 < dataGridView12.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView12[0, k9].Value) == true)
                    {
                        if (dataGridView12[1, k9].Value != null)
                            k_bolum = Convert.ToString(dataGridView12[1, k9].Value);
                    }
                }

                using (SqlCeCommand cmd = new SqlCeCommand(
                    "SELECT kartno,ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2 FROM kartlar where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and kart_grup>0 order by ad,soyad,kartno", con))
                {

                    cmd.Parameters.AddWithValue("@kartno", k_kartno);
                    cmd.Parameters.AddWithValue("@tarih1", dt1);
                    cmd.Parameters.AddWithValue("@tarih2", dt2);
                    cmd.Parameters.AddWithValue("@k_id", k_id);
                    cmd.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup);
                    SqlCeDataReader r = cmd.ExecuteReader();

                    while (r.Read())
                    {
                        kartno = Convert.ToInt64(r[0].ToString());                       

                        // Convert.ToString on a DateTime uses the current culture, and only the
                        // first ten characters are kept. With a dd.MM.yyyy style culture that is
                        // the date without the time. A NULL tarih1 or tarih2 makes
                        // Convert.ToDateTime throw.
                        dtX = Convert.ToDateTime(r[6]);
                        ss1 = Convert.ToString(dtX).Substring(0, 10);

                        dtX = Convert.ToDateTime(r[7]);
                        ss2 = Convert.ToString(dtX).Substring(0, 10);

                        listBox6.Items.Add((r[1] + " " + r[2] + "                     ").Substring(0, 20) + "  " +
                                (kartno.ToString(format_kart) + "              ").Substring(0, 14) +
                                r[3].ToString().PadRight(10) + "  " +
                                r[4].ToString().PadRight(25) + "  " +
                                ss1 + " " + ss2 + " ");

                        // listBox5 gets the same card and date data, with first name and surname
                        // each padded or cut to 20 characters instead of being joined.
                        listBox5.Items.Add(
                            (r[1] + "                     ").Substring(0, 20) +
                            (r[2] + "                     ").Substring(0, 20) + "  " +
                                    (kartno.ToString(format_kart) + "              ").Substring(0, 14) +
                                    r[3].ToString().PadRight(10) + "  " +
                                    r[4].ToString().PadRight(25) + "  " +
                                    ss1 + " " + ss2 + " ");

                        sayac += 1;
                    }

                    sayac_top += sayac;
                }
                con.Close();

                listBox6.Items.Add("=======================================================================");
                listBox6.Items.Add("     ");
                listBox6.Items.Add("Toplam Kart Sayısı= " + sayac_top);
                listBox6.Items.Add("     ");
                listBox6.Items.Add("=======================================================================");

                if (sayac_top == 0)
                {
                    listBox6.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }

        /// <summary>
        /// Keeps at most one card row checked. When the current cell lands in the check column of
        /// row irow, every other row's check cell is set to 0. The current row is also reset when
        /// its card cell is empty, so a blank row never becomes the filter.
        /// </summary>
        private void dataGridView10_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView10.CurrentCell == null)
                return;

            int irow = dataGridView10.CurrentRow.Index;
            int icol = dataGridView10.CurrentCell.ColumnIndex;

            if (icol == 0)
            {
                for (int ir = 0; ir < dataGridView10.RowCount; ir++)
                {
                    if (ir == irow)
                    {
                        if (dataGridView10[1, ir].Value == null)
                            dataGridView10[0, ir].Value = 0;
                    }
                    else
                        dataGridView10[0, ir].Value = 0;
                }
            }
        }

        /// <summary>
        /// Same single-selection rule for the card group grid, whose checked value the report
        /// methods read into kart_grup.
        /// </summary>
        private void dataGridView11_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView11.CurrentCell == null)
                return;

            int irow = dataGridView11.CurrentRow.Index;
            int icol = dataGridView11.CurrentCell.ColumnIndex;

            if (icol == 0)
            {
                for (int ir = 0; ir < dataGridView11.RowCount; ir++)
                {
                    if (ir == irow)
                    {
                        if (dataGridView11[1, ir].Value == null)
                            dataGridView11[0, ir].Value = 0;
                    }
                    else
                        dataGridView11[0, ir].Value = 0;
                }
            }
        }

        /// <summary>
        /// Same single-selection rule for the terminal grid, whose checked value becomes k_id.
        /// </summary>
        private void dataGridView9_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView9.CurrentCell == null)
                return;

            int irow = dataGridView9.CurrentRow.Index;
            int icol = dataGridView9.CurrentCell.ColumnIndex;

            if (icol == 0)
            {
                for (int ir = 0; ir < dataGridView9.RowCount; ir++)
                {
                    if (ir == irow)
                    {
                        if (dataGridView9[1, ir].Value == null)
                            dataGridView9[0, ir].Value = 0;
                    }
                    else
                        dataGridView9[0, ir].Value = 0;
                }
            }
        }

        private void dataGridView8_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView8.CurrentCell == null)
                return;

            int irow = dataGridView8.CurrentRow.Index;
            int icol = dataGridView8.CurrentCell.ColumnIndex;                      
        }

        /// <summary>
        /// Same single-selection rule for the department grid, whose checked value becomes k_bolum.
        /// </summary>
        private void dataGridView12_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView12.CurrentCell == null)
                return;

            int irow = dataGridView12.CurrentRow.Index;
            int icol = dataGridView12.CurrentCell.ColumnIndex;

            if (icol == 0)
            {
                for (int ir = 0; ir < dataGridView12.RowCount; ir++)
                {
                    if (ir == irow)
                    {
                        if (dataGridView12[1, ir].Value == null)
                            dataGridView12[0, ir].Value = 0;
                    }
                    else
                        dataGridView12[0, ir].Value = 0;
                }
            }
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            DateTime dt1, dt2;
            dt1 = dateTimePicker6.Value;
            dt2 = dateTimePicker7.Value;

            // ToString("00") pads day and month to two digits, while a four-digit year prints in
            // full, so the title shows a dd/MM/yyyy - dd/MM/yyyy range.
            label133.Text = " KONTROL RAPORU(" + dt1.Day.ToString("00") + "/" + dt1.Month.ToString("00") + "/" + dt1.Year.ToString("00") +
                " - " + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString("00") + ")";
            label8.Text = "     AD-SOYAD                            KART   BÖLÜM                                      TARİH              GİRİS       ÇIKIŞ         SÜRE       ";
            kontrol_oku();
        }

        /// <summary>
        /// Pairs the entry and exit movements of each card into worked intervals. It resolves the
        /// filters from grids 9 to 12 and the door grid 8, and counts the defined doors. It then
        /// reads kart_hareket joined with reader and walks the rows with the beklenen state,
        /// printing one line for each entry that is followed by an exit.
        /// </summary>
        private void kontrol_oku()
        {
            DateTime dt1, dt2;

            using (SqlCeConnection con = new SqlCeConnection(conString))
            {                
                con.Open();

                dt1 = dateTimePicker6.Value;

                dt2 = dateTimePicker7.Value;

                int sayac, sayac_top;

                string format_kart = "00000";

                sayac = 0; sayac_top = 0;

                long kartno, kart_grup, k_kartno;
                string k_bolum;
                int k_id, ilk_kayit;

                kartno = 0; 
                   // Convert.ToDateTime on a time-only string fills in the current date, so both
                   // values start at today's midnight. They are never printed before being read
                   // from rows, because a line is written only after both an entry and an exit
                   // were taken.
                   DateTime giris = Convert.ToDateTime("00:00"), cikis = Convert.ToDateTime("00:00");

                TimeSpan dk;

                int beklenen = 0, yon;

                switch (textBox152.Text)
                {
                    case "1": format_kart = "0"; break;
                    case "2": format_kart = "00"; break;
                    case "3": format_kart = "000"; break;
                    case "4": format_kart = "0000"; break;
                    case "5": format_kart = "00000"; break;
                    case "6": format_kart = "000000"; break;
                    case "7": format_kart = "0000000"; break;
                    case "8": format_kart = "00000000"; break;
                    case "9": format_kart = "000000000"; break;
                    case "10": format_kart = "0000000000"; break;
                    case "11": format_kart = "00000000000"; break;
                    case "12": format_kart = "000000000000"; break;
                    case "13": format_kart = "0000000000000"; break;
                }

                sayac = 0; sayac_top = 0;

                int k_kapi, kapi_say;
                long onceki_kartno;

                onceki_kartno = 0; kapi_say = 0; k_kapi = 0;

                kartno = 0;
                kart_grup = 0;
                k_kartno = 0;
                k_bolum = "";
                k_id = 0;
                ilk_kayit = 0;

                int k_girisid = 0, k_girisrd = 0, k_cikisid = 0, k_cikisrd = 0;

                beklenen = 0;
                k_id = 0;

                // Same grid scan as in kartrapor_oku. Here k_id is actually used, restricting
                // movements to one terminal through term_id.
                for (int k9 = 0; k9 < dataGridView9.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView9[0, k9].Value) == true)
                    {
                        if (dataGridView9[1, k9].Value != null)
                            k_id = Convert.ToInt16(dataGridView9[1, k9].Value);
                    }
                }

                k_kartno = 0;

                for (int k9 = 0; k9 < dataGridView10.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView10[0, k9].Value) == true)
                    {
                        if (dataGridView10[1, k9].Value != null)
                            k_kartno = Convert.ToInt64(dataGridView10[1, k9].Value);
                    }
                }

                kart_grup = 0;

                for (int k9 = 0; k9 < dataGridView11.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView11[0, k9].Value) == true)
                    {
                        if (dataGridView11[1, k9].Value != null)
                            kart_grup = Convert.ToInt64(dataGridView11[1, k9].Value);
                    }
                }

                k_bolum = "";

                for (int k9 = 0; k9 < dataGridView12.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView12[0, k9].Value) == true)
                    {
                        if (dataGridView12[1, k9].Value != null)
                            k_bolum = Convert.ToString(dataGridView12[1, k9].Value);
                    }
                }

                k_kapi = 0;

                // Door filter. For a checked door row, the kapi table gives the terminal and
                // reader ids of that door's entry reader and exit reader. If several door rows are
                // checked, each is queried in turn and the last one's values remain. A door with
                // no kapi row leaves all four ids at 0.
                for (int k9 = 0; k9 < dataGridView8.RowCount; k9++)
                {
                    if (Convert.ToBoolean(dataGridView8[0, k9].Value) == true)
                    {
                        if (dataGridView8[1, k9].Value != null)
                        {
                            k_kapi = Convert.ToInt16(dataGridView8[1, k9].Value);


                            using (SqlCeCommand cmd4 = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi  ", con))
                            {
                                cmd4.Parameters.AddWithValue("@kapi", k_kapi);
                                SqlCeDataReader r4 = cmd4.ExecuteReader();

                                while (r4.Read())
                                {
                                    k_girisid = Convert.ToInt16(r4[0].ToString());
                                    k_girisrd = Convert.ToInt16(r4[1].ToString());
                                    k_cikisid = Convert.ToInt16(r4[2].ToString());
                                    k_cikisrd = Convert.ToInt16(r4[3].ToString());
                                }
                                r4.Dispose();
                            }
                        }
                    }
                }

                // kapi_say is the number of defined doors. With 0 doors the door filter is skipped and
                // the direction comes from the reader's fonk text. Otherwise it comes from
                // gir_cik.
                using (SqlCeCommand cmd0 = new SqlCeCommand("SELECT count(kapi) FROM kapi ", con))
                {
                    SqlCeDataReader r0 = cmd0.ExecuteReader();

                    while (r0.Read())
                    {
                        // count always returns a single row, so kapi_say ends as the number of
                        // kapi rows with a non-null kapi.
                        kapi_say = Convert.ToInt16(r0[0].ToString());
                    }
                    r0.Dispose();
                }


                sayac = 0; sayac_top = 0;

                cikis = Convert.ToDateTime("00:00");
                beklenen = 1;

                // With doors defined, only readers whose gir_cik is 1 or 2 count, and a chosen
                // door narrows the rows to its entry reader or its exit reader. The order by ad,
                // soyad, kartno and tarih is what the pairing loop relies on: one card's movements
                // arrive together, oldest first.
                using (SqlCeCommand cmd5 = new SqlCeCommand(
                    "SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,r.kapi_no,r.gir_cik,r.fonk FROM kart_hareket ,reader r where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@k_id=0 or term_id=@k_id) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_bolum='' or bolum=@k_bolum)  and kart_grup>0 and (@kapi_say=0 or (r.gir_cik in (1,2) and (@k_kapi=0 or ((@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)))))  and (r_termid=term_id and r_id=reader_id)  order by ad,soyad,kartno,tarih", con))
                {
                    cmd5.Parameters.AddWithValue("@kartno", k_kartno);
                    cmd5.Parameters.AddWithValue("@tarih1", dt1);
                    cmd5.Parameters.AddWithValue("@tarih2", dt2);
                    cmd5.Parameters.AddWithValue("@k_id", k_id);
                    cmd5.Parameters.AddWithValue("@k_bolum", k_bolum);
                    cmd5.Parameters.AddWithValue("@kart_grup", kart_grup);
                    cmd5.Parameters.AddWithValue("@k_kapi", k_kapi);
                    cmd5.Parameters.AddWithValue("@kapi_say", kapi_say);
                    cmd5.Parameters.AddWithValue("@k_girisid", k_girisid);
                    cmd5.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                    cmd5.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                    cmd5.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                    SqlCeDataReader r = cmd5.ExecuteReader();

                    while (r.Read())
                    {                        
                        kartno = Convert.ToInt64(r[0].ToString());
                        // ilk_kayit marks that the first row was seen, so onceki_kartno starts as the first card
                        // instead of 0.
                        if (ilk_kayit == 0)
                        {
                            ilk_kayit = 1;
                            onceki_kartno = kartno;
                        }

                        // On a new card the state is reset to expect an entry. An entry left
                        // without an exit at the end of the previous card is dropped and never
                        // printed.
                        if (onceki_kartno != kartno)
                        {
                              cikis = Convert.ToDateTime("00:00");
                            beklenen = 1;
                            onceki_kartno = kartno;
                        }

                        // yon is 1 for entry, 2 for exit and 0 for anything else. A 0 never matches
                        // beklenen, so such records are ignored.
                        if (kapi_say == 0)
                        {
                            if (Convert.ToString(r[9]) == "GIRIS")
                                yon = 1;
                            else
                                if (Convert.ToString(r[9]) == "CIKIS")
                                    yon = 2;
                                else
                                    yon = 0;
                        }
                        else
                            yon = Convert.ToInt16(r[8]);

                        
                        // beklenen is the expected direction. Only a record of the expected kind is
                        // used. An extra entry while an exit is awaited is skipped, so the first
                        // entry is kept and pairs with the first exit after it.
                        if (beklenen == yon)
                        {
                            // Example for one card: entry 08:00, entry 08:05, exit 12:00, exit
                            // 12:10, entry 13:00, exit 17:00. This gives two lines, 08:00 to 12:00
                            // and 13:00 to 17:00, each lasting 04:00:00. The 08:05 entry and the
                            // 12:10 exit are skipped because they do not match beklenen.
                            if (beklenen == 1)
                            {
                                   giris = Convert.ToDateTime(r[3]);
                                beklenen = 2;
                            }
                            else
                                if (beklenen == 2)
                            {
                                   cikis = Convert.ToDateTime(r[3]);
                                beklenen = 1;

                                // dk is the exit time minus the entry time. TimeSpan.ToString
                                // gives hh:mm:ss for spans under a day, so an entry at 08:15 and
                                // an exit at 17:45 prints as 09:30:00, and the first eight
                                // characters keep exactly that.
                                dk = cikis - giris;

                                // The date column takes the first ten characters of the row's
                                // tarih text. The time columns take characters 11 to 15 of the
                                // culture-formatted giris and cikis, which is HH:mm when the
                                // culture prints dd.MM.yyyy HH:mm:ss.
                                listBox6.Items.Add(
                                    (r[1] + " " + r[2] + "                     ").Substring(0, 20) + " " +
                                    kartno.ToString(format_kart) + "  " +
                                        (r[5] + "                     ").Substring(0, 20) + " " +
                                        r[3].ToString().Substring(0, 10) + "   " +
                                    Convert.ToString(giris).Substring(11, 5) + "   " +
                                        Convert.ToString(cikis).Substring(11, 5) + "  " +
                                    dk.ToString().Substring(0, 8));

                                sayac += 1;
                            }
                        }

                        // Because this runs per row, sayac_top becomes nonzero as soon as one pair has
                        // been printed. It stays 0 when no pair was found, which triggers the hint
                        // below.
                        sayac_top += sayac;
                    }
                    r.Dispose();
                }
                con.Close();


                // Unlike the card reports, no total footer is added here, so a non-empty movement
                // report ends with its last pair line.
                if (sayac_top == 0)
                {
                    listBox6.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }            
        }

        /// <summary>
        /// Refuses to open the menu for an empty listBox6, and for the exact two-item layout the
        /// report methods write when nothing matched. The hint text compared here must match the
        /// one written in kartrapor_oku, kartrapor_oku2 and kontrol_oku character for character, or
        /// an empty result passes this check.
        /// </summary>
        private void button5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (listBox6.Items.Count < 1)
            {
                toolStripStatusLabel1.Text = "YAZDIRILACAK BİLGİ YOK ...";
                Message.Beep(700, 50);
                return;
            }

            if(listBox6.Items.Count==2)
                if(listBox6.Items[1].ToString()== "Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...")
                {
                    toolStripStatusLabel1.Text = "YAZDIRILACAK BİLGİ YOK ...";
                    Message.Beep(700, 50);
                    return;
                }

            contextMenuStrip2.Visible = true;
            // The menu is placed 120 pixels below and 770 pixels right of the active form's
            // top-left corner. Form.ActiveForm is null when no form of the application is active.
            contextMenuStrip2.Top = Form.ActiveForm.Top + 120;
            contextMenuStrip2.Left = Form.ActiveForm.Left + 770;
        }

        /// <summary>
        /// Menu path to the card list. It takes the same steps as button74_Click with a different
        /// heading, and also sets textBox8 to "1" before calling kartrapor_oku.
        /// </summary>
        private void kartListesiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();

            DateTime dt1, dt2;
            dt1 = dateTimePicker6.Value;
            dt2 = dateTimePicker7.Value;

            textBox8.Text = "1";

            label133.Text = " KART LİSTESİ ";
            label8.Text = "     AD-SOYAD                           KART                        SİCİL                  BÖLÜM                                       SAAT ÜCRET     ";

            kartrapor_oku();
        }
    }
}
