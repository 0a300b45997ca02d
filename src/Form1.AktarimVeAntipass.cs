/*
 * Handles several Form1 actions: sending one card number as a framed message to every terminal in
 * a grid over TCP, deleting rows from the kapi table, reading a semicolon-separated card file into
 * SQL Server CE, starting a card upload to a ticked terminal, and exporting list-box report lines
 * to Excel. The TCP path relies on form fields shared with other code: the tcpClient array indexed
 * by nbag, the outgoing frame ethtx9, and the reply buffer bytes, whose first byte is checked
 * after no(1) returns. Each database handler opens its own connection from conString inside a
 * using block. The Excel export slices text at fixed offsets, so it depends on textBox8 and label8
 * having been set first, as listeToolStripMenuItem does for layout 5.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.DirectoryServices;
using Excel = Microsoft.Office.Interop.Excel;
using Thread = System.Threading.Thread;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Visits the terminals one at a time and stops at the first one that fails to connect,
        /// rejects the input, or gives a reply other than 0x31. The success message and kartsils =
        /// 1 are set only when every visited terminal replied 0x31.
        /// </summary>
        void button8_Click(object sender, EventArgs e)
        {
            // An empty card box skips all network work and only reaches the final close attempt.
            if (textBox103.Text != "")
            {
                if (tcpClient[nbag] != null)
                {
                    tcpClient[nbag].Close();
                }
                nbag = 0;
                bool completed = true;
                // Column 1 of each row holds the terminal IP. The last grid row is not visited
                // because the bound is Count - 1.
                while (nbag < dataGridView7.Rows.Count - 1)
                {
                    // Any earlier client in this slot is closed before it is replaced, so each
                    // terminal gets a fresh socket.
                    if (tcpClient[nbag] != null) tcpClient[nbag].Close();
                    tcpClient[nbag] = new TcpClient();

                    terminalIp = Convert.ToString(dataGridView7[1, nbag].Value);
                    try
                    {
                        // A failed connect shows the IP, closes that client and returns. Terminals
                        // before it have already received the frame, and those after it are not
                        // contacted.
                        tcpClient[nbag].Connect(terminalIp, 9747);
                        // The receive buffer is sized to the shared reply array.
                        tcpClient[nbag].ReceiveBufferSize = bytes.Length;
                    }
                    catch
                    {
                        MessageBox.Show("TERMİNAL IP " + terminalIp + " mesaj gönderilemiyor.  Network bağlantınızı ve diğer kullanıcıların bu IP 'ye bağlı olup olmadıklarını kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                        tcpClient[nbag].Close();
                        return;
                    }
                    toolStripProgressBar1.Value = 0;


                    byte b1, b2, b3, b4, b5;
                    // The card number must be parsed from decimal text. Non-numeric input ends
                    // the run with a message, and the socket is closed below.
                    long cardNumber;
                    if (!long.TryParse(textBox103.Text, out cardNumber))
                    {
                        MessageBox.Show("Hatalı giriş. Girilen NUMERİK  olmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                        completed = false;
                        break;
                    }
                    // The number is written as lowercase hex and left-padded to ten digits, which
                    // gives five bytes, most significant first. For example, 123456 becomes
                    // "1e240", then "000001e240", so b1..b5 = 00 00 01 E2 40.
                    string hexValue1 = string.Format("{0:x}", cardNumber);
                    while (hexValue1.Length < 10)
                    {
                        hexValue1 = "0" + hexValue1;
                    }
                    b1 = Convert.ToByte(hexValue1.Substring(0, 2), 16);
                    b2 = Convert.ToByte(hexValue1.Substring(2, 2), 16);
                    b3 = Convert.ToByte(hexValue1.Substring(4, 2), 16);
                    b4 = Convert.ToByte(hexValue1.Substring(6, 2), 16);
                    b5 = Convert.ToByte(hexValue1.Substring(8, 2), 16);
                    ethtx9[0] = 14;
                    ethtx9[1] = b1;
                    ethtx9[2] = b2;
                    ethtx9[3] = b3;
                    ethtx9[4] = b4;
                    ethtx9[5] = b5;
                    ethtx9[6] = 0;
                    // The checksum is the byte sum of positions 0–6 modulo 256. With the example
                    // above, 14+0+0+1+226+64+0 = 305, and 305 % 256 = 49.
                    ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                    ethtx9[8] = 9;
                    no(1);
                    // After the frame is sent, bytes[0] is compared with 0x31. On a match this
                    // terminal's socket is closed and nbag moves to the next row.
                    if (bytes[0] == 0x31)
                    {
                        tcpClient[nbag].Close();
                        nbag++;
                    }
                    else
                    {
                        toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                        timer1.Enabled = true;
                        toolStripStatusLabel1.Visible = true;
                        tools = 0; kartsils = 0;
                        completed = false;
                        break;
                    }
                }
                if (completed)
                {
                    toolStripStatusLabel1.Text = textBox103.Text + " No'lu KART'ın AntiPass durumu değiştirildi ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0; kartsils = 1;
                }
            }
            // After the loop, nbag can equal the row count or point at a slot that was never
            // filled. The catch keeps this final close from throwing in either case.
            try { tcpClient[nbag].Close(); } catch { }
        }

        // Declaring a delegate for Async callback notifications.
        public delegate void AsyncCallback(IAsyncResult ar);

        /// <summary>
        /// Wraps the kernel32 Beep function, which plays a tone at Frequency hertz for Duration
        /// milliseconds.
        /// </summary>
        private class Message
        {
            [System.Runtime.InteropServices.DllImport("kernel32.dll")]
            public static extern bool Beep(int Frequency, int Duration); 
        }

        /// <summary>
        /// Delegate that takes one untyped object.
        /// </summary>
        public delegate void AddTolstDiscoveredDevices(object o);

        /// <summary>
        /// Only a right-button press on the grid deletes anything. The row that is removed is the
        /// current row, not necessarily the row under the cursor.
        /// </summary>
        private void dataGridView16_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL",
                    MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }

                // The index is captured before the database call, so the same row is used for both
                // the SQL delete and the grid removal.
                int selectedRowIndex = dataGridView16.CurrentRow.Index;
                using (SqlCeConnection myConnection = new SqlCeConnection(conString))
                {
                    myConnection.Open();
                    using (SqlCeCommand myCommand = new SqlCeCommand("DELETE from kapi where kapi=@kapi", myConnection))
                    {
                        // Column 0 of the current row supplies the kapi key. Every table row with
                        // that value is deleted.
                        myCommand.Parameters.AddWithValue("@kapi", dataGridView16[0, selectedRowIndex].Value);
                        try
                        {
                            myCommand.ExecuteNonQuery();
                        }
                        catch (SqlCeException ex)
                        {
                            // If the delete fails, the error is shown and the row stays in the
                            // grid.
                            myConnection.Close();
                            MessageBox.Show("delete kapi " + ex.NativeError.ToString());
                            return;
                        }
                    }
                    myConnection.Close();
                }
                // The grid row is removed only after ExecuteNonQuery succeeds, which keeps the
                // grid in step with the table.
                dataGridView16.Rows.RemoveAt(selectedRowIndex);
            }
        }

        /// <summary>
        /// Reads kartlar.txt from the working directory in ISO-8859-9 (Turkish) encoding and runs
        /// one insert per line. Each insert is disposed in the finally block. One completion
        /// message is shown after the whole file is read.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            using (SqlCeConnection myConnection = new SqlCeConnection(conString)
               )
            {
                myConnection.Open();
                
                string[] words
                ;
                string newdata = "";
                string ad;
                string soyad;
                string bolum = "";
                string sicil = "";

                // If the file is missing, the handler returns here. The using block still disposes
                // the open connection.
                if (!File.Exists("kartlar.txt"))
                {
                    MessageBox.Show(" kart.txt dosyası bulunamadı!!!!");
                    return;
                }
                using (StreamReader sr = new StreamReader("kartlar.txt", Encoding.GetEncoding("iso-8859-9")))
                while (sr.Peek() >= 0)
                {
                   
                    // A trailing ';' is added before splitting, so a four-field line such as
                    // "1;A;B;C" still yields words[4] as an empty string. A line with fewer than
                    // four fields throws IndexOutOfRangeException at the field reads.
                    newdata = sr.ReadLine()+";";
                    words = newdata.Split(';');
                   
                     ad = words[1].Trim();
                     soyad = words[2].Trim();
                     sicil = words[3].Trim();
                     bolum = words[4].Trim();
                    // The value inserted into the bolum column is field 4 of the line.
                    SqlCeCommand myCommand = new SqlCeCommand("INSERT INTO bolum(bolum) " +
                                          "VALUES (@bolum)", myConnection);
                   
                    try
                    {
                        // A non-integer card number in field 0 throws FormatException out of the
                        // loop; the using above still closes the reader.
                        myCommand.Parameters.AddWithValue("@kartno",Convert.ToInt32(words[0].Trim()));
                        myCommand.Parameters.AddWithValue("@ad", ad );
                        myCommand.Parameters.AddWithValue("@soyad", soyad);
                        myCommand.Parameters.AddWithValue("@bolum", bolum );
                        myCommand.Parameters.AddWithValue("@tarih1",DateTime.Now);
                        myCommand.Parameters.AddWithValue("@tarih2",DateTime.Now.AddMonths(120));
                        myCommand.Parameters.AddWithValue("@kart_grup", "1");
                        myCommand.Parameters.AddWithValue("@tanim", words[4].Trim());
                        try
                        {
                          myCommand.ExecuteNonQuery();
                         // olumlu1 runs once for each line that inserts successfully.
                         olumlu1();
                        }
                        catch (SqlCeException ex)
                        {
                            // Errors with native code 25016 are skipped silently. Any other SQL CE
                            // error is shown, and the loop continues with the next line.
                            if (ex.NativeError != 25016)
                            {
                                
                                MessageBox.Show("insert " + ex.NativeError.ToString());
                                
                            }
                            
                        }
                    }
                    finally {
                        if (myCommand != null)
                            myCommand.Dispose();
                    }
                    
                   

                }
                MessageBox.Show("kart.txt dosyası yazıldı. ");
                myConnection.Close();
            }
        }
        /// <summary>
        /// Day, month and year as single bytes, so each field holds 0–255.
        /// </summary>
        struct tarihst
        {
            public byte Day;
            public byte Month;
            public byte Year;
        }

        

        /// <summary>
        /// Pairs an endpoint with a UdpClient so both can be passed together as one value.
        /// </summary>
        private struct UdpState
        {
            public IPEndPoint EP;
            public UdpClient UDPClient;
        }

        /// <summary>
        /// Picks the terminal id from column 0 of the last row that is both ticked in column 2 and
        /// non-null in column 1. For example, if rows 3 and 5 qualify, kap comes from row 5.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            listBox7.Items.Clear();
                long kap = 0;
            for (int i = 0; i < dataGridView3.RowCount; i++)
            {
                if ((Convert.ToBoolean(dataGridView3[2, i].Value)) && ((dataGridView3[1, i].Value ) != null))
                {
                    kap = Convert.ToInt64(dataGridView3[0, i].Value);
                }
            }

                // If no row qualifies, or the chosen id is 0, the user is warned, olumsuz1 runs,
                // and no upload starts.
                if (kap == 0)
                {
                MessageBox.Show("TERMİNAL SEÇİNİZ...");
                olumsuz1(); return;
                }
                if (MessageBox.Show("TÜM KARTLAR SEÇTİĞİNİZ TERMİNALE YÜKLENECEKTİR.", "YÜKLE",
                    MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The upload begins only after the user confirms with OK.
                    kartyukletum();
                }

        }

        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Excel();
        }

        /// <summary>
        /// Opens a visible Excel instance with a new workbook. It writes header cells in row 1 and
        /// data from row 2 down, taking fixed-width character slices that depend on textBox8. Any
        /// failure is swallowed, so a string shorter than a slice's end leaves a partly filled
        /// sheet open with no message. A textBox8 value other than "1", "2", "3" or "5" produces an
        /// empty sheet.
        /// </summary>
        void Excel()
        {
            try
            {
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                excelApp.Workbooks.Add(true);
                Microsoft.Office.Interop.Excel.Worksheet wsht = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;
                excelApp.Visible = true;

                int iRow = 2;
               


                // Layout 1 has five columns. For example, the second data column is characters
                // 22–34 of each listBox6 line.
                if (textBox8.Text == "1")
                {
                    wsht.Cells[1, 1] = label8.Text.Substring(0, 38);
                    wsht.Cells[1, 2] = label8.Text.Substring(40, 10);
                    wsht.Cells[1, 3] = label8.Text.Substring(65, 10);
                    wsht.Cells[1, 4] = label8.Text.Substring(90, 18);
                    wsht.Cells[1, 5] = label8.Text.Substring(130, 15);

                    for (int jj = 0; jj < listBox6.Items.Count; jj++)
                    {
                        wsht.Cells[iRow, 1] = listBox6.Items[jj].ToString().Substring(0, 20);
                        wsht.Cells[iRow, 2] = listBox6.Items[jj].ToString().Substring(22, 13);
                        wsht.Cells[iRow, 3] = listBox6.Items[jj].ToString().Substring(36, 10);
                        wsht.Cells[iRow, 4] = listBox6.Items[jj].ToString().Substring(48, 25);
                        wsht.Cells[iRow, 5] = listBox6.Items[jj].ToString().Substring(75, 10);
                        iRow++;
                    }
                }
                else if (textBox8.Text == "2")
                {
                    wsht.Cells[1, 1] = label8.Text.Substring(1, 20);
                    wsht.Cells[1, 2] = label8.Text.Substring(40, 15);
                    wsht.Cells[1, 3] = label8.Text.Substring(80, 27);
                    wsht.Cells[1, 4] = label8.Text.Substring(110, 20);
                    wsht.Cells[1, 5] = label8.Text.Substring(145, 10);

                    for (int jj = 0; jj < listBox6.Items.Count; jj++)
                    {
                        wsht.Cells[iRow, 1] = listBox6.Items[jj].ToString().Substring(0, 20);
                        wsht.Cells[iRow, 2] = listBox6.Items[jj].ToString().Substring(21, 20);
                        wsht.Cells[iRow, 3] = listBox6.Items[jj].ToString().Substring(42, 20);
                        wsht.Cells[iRow, 4] = listBox6.Items[jj].ToString().Substring(63, 14);
                        wsht.Cells[iRow, 5] = listBox6.Items[jj].ToString().Substring(77, 15);
                        iRow++;
                    }
                }
                else if (textBox8.Text == "3")
                {
                    wsht.Cells[1, 1] = label8.Text.Substring(1, 20);
                    wsht.Cells[1, 2] = label8.Text.Substring(38, 7);
                    wsht.Cells[1, 3] = label8.Text.Substring(48, 15);
                    wsht.Cells[1, 4] = label8.Text.Substring(93, 15);
                    wsht.Cells[1, 5] = label8.Text.Substring(115, 10);
                    wsht.Cells[1, 6] = label8.Text.Substring(130, 10);
                    wsht.Cells[1, 7] = label8.Text.Substring(140, 10);
                    for (int jj = 0; jj < listBox6.Items.Count; jj++)
                    {
                        wsht.Cells[iRow, 1] = listBox6.Items[jj].ToString().Substring(0, 20);
                        wsht.Cells[iRow, 2] = listBox6.Items[jj].ToString().Substring(21, 6);
                        wsht.Cells[iRow, 3] = listBox6.Items[jj].ToString().Substring(28, 15);
                        wsht.Cells[iRow, 4] = listBox6.Items[jj].ToString().Substring(49, 10);
                        wsht.Cells[iRow, 5] = listBox6.Items[jj].ToString().Substring(61, 6);
                        wsht.Cells[iRow, 6] = listBox6.Items[jj].ToString().Substring(69, 6);
                        wsht.Cells[iRow, 7] = listBox6.Items[jj].ToString().Substring(75, 10);
                        iRow++;

                    }
                }




                // Layout 5 is the one listeToolStripMenuItem sets. Its header leaves column 2
                // blank, and its data cells come from listBox5 lines, up to 116 characters each.
                if (textBox8.Text == "5")
                {

                    wsht.Cells[1, 1] = label8.Text.Substring(0, 12);
                    wsht.Cells[1, 3] = label8.Text.Substring(40, 10);
                    wsht.Cells[1, 4] = label8.Text.Substring(65, 10);
                    wsht.Cells[1, 5] = label8.Text.Substring(90, 18);
                    wsht.Cells[1, 6] = label8.Text.Substring(130, 15);
                    wsht.Cells[1, 7] = label8.Text.Substring(150, 15);
                    for (int jj = 0; jj < listBox6.Items.Count; jj++)
                    {
                        wsht.Cells[iRow, 1] = listBox5.Items[jj].ToString().Substring(0, 20);
                        wsht.Cells[iRow, 2] = listBox5.Items[jj].ToString().Substring(20, 20);
                        wsht.Cells[iRow, 3] = listBox5.Items[jj].ToString().Substring(42, 13);
                        wsht.Cells[iRow, 4] = listBox5.Items[jj].ToString().Substring(56, 10);
                        wsht.Cells[iRow, 5] = listBox5.Items[jj].ToString().Substring(68, 25);
                        wsht.Cells[iRow, 6] = listBox5.Items[jj].ToString().Substring(95, 10);
                        wsht.Cells[iRow, 7] = listBox5.Items[jj].ToString().Substring(106, 10);
                        iRow++;
                    }
                }
            }
            catch { }
           
        }

        /// <summary>
        /// Selects TabPage3 by name whenever the control's Enabled state changes, whether it is
        /// being enabled or disabled.
        /// </summary>
        private void tabControl1_EnabledChanged(object sender, EventArgs e)
        {
            tabControl1.SelectTab("TabPage3");
        }

        /// <summary>
        /// Prepares the layout-5 report. It clears both list boxes, sets textBox8 to "5", and
        /// writes a header whose fixed offsets the Excel export slices. It then calls
        /// kartrapor_oku2 to fill the lists.
        /// </summary>
        private void listeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox5.Items.Clear();
            DateTime tarih1=dateTimePicker6.Value;
            DateTime tarih2=dateTimePicker7.Value;
            textBox8.Text = "5";
            label133.Text = " LİSTE ";
            // The spacing in this header is significant: the layout-5 branch of Excel reads
            // character ranges from it, such as 40–49 and 150–164.
            label8.Text = "     AD       SOYAD                     KART                        SİCİL                  BÖLÜM                                       TARİH1           TARİH2        ";
            kartrapor_oku2();
        }
    }
}
