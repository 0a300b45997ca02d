/*
 * Handles the main form's access-control screens: a card search, a movement report, a door editor,
 * a login check, and saving and restoring report filters. The data lives in a SQL Server Compact
 * database reached through the shared conString field, and each database method opens its own
 * connection inside a using block. Grids with a checkbox in column 0 act as pickers: filters read
 * column 1 of the last checked row, and a zero or empty value turns that filter off. The digit
 * count in textBox152 is checked as it is typed, saved with two other settings to path.txt in
 * directorym, and decides how card numbers are zero-padded in the report. kapi_oku refills both
 * the door editor grid and the door picker grid, and saving doors ends by calling it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace EVVOLIN
{
   partial class Form1
   {
      /// <summary>
      /// Turns on path.txt writing, so text changes after the user has clicked into the digit box
      /// are saved; none of these handlers set path back to 0.
      /// </summary>
      private void textBox152_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
      {
         path = 1;
      }

      private void textBox152_TextChanged(object sender, System.EventArgs e)
      {
         // An empty box is allowed so the user can clear it; it is neither validated nor saved,
         // and hareket_oku then uses five-digit padding.
         if (this.textBox152.Text == "")
         {
            return;
         }
         // Only the newly typed last character is checked, because the handler runs on every
         // change; a non-digit clears the whole box, and that clearing runs this handler again,
         // which stops at the empty check.
         if (char.IsNumber(Convert.ToChar(this.textBox152.Text.Substring(this.textBox152.Text.Length - 1, 1))) == false)
         {
            MessageBox.Show("Hatalı giriş. Girilen NUMERİK  olmalı. ", "Giriş hatası", MessageBoxButtons.OK);
            this.textBox152.Text = "";
            return;
         }

         // Caps the digit count at 13, the widest padding pattern hareket_oku knows; for example
         // "14" is rejected and cleared.
         if (Convert.ToInt16(this.textBox152.Text) > 13)
         {
            MessageBox.Show("Hatalı giriş. Sayı 13 den büyük olamaz. ", "Giriş hatası", MessageBoxButtons.OK);
            this.textBox152.Text = "";
            return;
         }
         // Rebuilds path.txt from scratch, deleting it before appending so no old lines remain. It
         // writes four lines in fixed order: textBox85, textBox86, the digit count, and checkBox33
         // as "1" or "0". That order is the file's layout.
         if (path != 0)
         {
            string PATH = directorym + "path.txt";
            if (System.IO.File.Exists(PATH))
            {

               File.Delete(PATH);
            }
            StreamWriter writer3 = File.AppendText(PATH);
            string printer = this.textBox85.Text;
            writer3.WriteLine(printer);
            printer = this.textBox86.Text;
            writer3.WriteLine(printer);
            printer = this.textBox152.Text;
            writer3.WriteLine(printer);
            if (this.checkBox33.Checked)
            {
               printer = "1";
            }
            else
            {
               printer = "0";
            }

            writer3.WriteLine(printer);

            writer3.Close();
         }
      }

      /// <summary>
      /// Takes a snapshot of the report filter: the two text boxes, the two date pickers, the eight
      /// checkboxes as "1"/"0" flags, and the card group picked in dataGridView5. button51_Click
      /// restores the form from these fields.
      /// </summary>
      private void button52_Click(object sender, System.EventArgs e)
      {
         sak110 = textBox110.Text;
         sak111 = textBox111.Text;
         sakt1 = dateTimePicker4.Value;
         sakt2 = dateTimePicker5.Value;
         // Every flag starts at "0", so only checked boxes become "1"; button51_Click reads "0" as
         // unchecked.
         sak26 = "0";
         sak23 = "0";
         sak24 = "0";
         sak25 = "0";
         sak30 = "0";
         sak27 = "0";
         sak29 = "0";
         sak28 = "0";
         if (this.checkBox26.Checked) { sak26 = "1"; }
         if (this.checkBox23.Checked) { sak23 = "1"; }
         if (this.checkBox24.Checked) { sak24 = "1"; }
         if (this.checkBox25.Checked) { sak25 = "1"; }
         if (this.checkBox27.Checked) { sak27 = "1"; }
         if (this.checkBox28.Checked) { sak28 = "1"; }
         if (this.checkBox29.Checked) { sak29 = "1"; }
         if (this.checkBox30.Checked) { sak30 = "1"; }
         // The last checked row with a value wins; "0" means no group was picked, which tells
         // button51_Click to leave the grid alone.
         sak_kart_grup = "0";
         for (int i = 0; i < this.dataGridView5.RowCount; i++)
         {
            if (Convert.ToBoolean(this.dataGridView5[0, i].Value) == true && this.dataGridView5[1, i].Value != null)
            {
               sak_kart_grup = Convert.ToString(this.dataGridView5[1, i].Value);
            }
         }

      }

      /// <summary>
      /// Writes the same four-line path.txt as textBox152_TextChanged, but always and regardless of
      /// path. An empty digit count is first replaced by "13". That assignment also runs the
      /// TextChanged handler, which may write the file itself before this write replaces it.
      /// </summary>
      private void checkBox34_Click(object sender, System.EventArgs e)
      {
         string PATH = directorym + "path.txt";
         if (this.textBox152.Text == "")
         {
            this.textBox152.Text = "13";
         }
         if (System.IO.File.Exists(PATH))
         {

            File.Delete(PATH);
         }
         StreamWriter writer3 = File.AppendText(PATH);
         string printer = this.textBox85.Text;
         writer3.WriteLine(printer);
         printer = this.textBox86.Text;
         writer3.WriteLine(printer);
         printer = this.textBox152.Text;
         writer3.WriteLine(printer);
         if (this.checkBox33.Checked)
         {
            printer = "1";
         }
         else
         {
            printer = "0";
         }
         writer3.WriteLine(printer);

         writer3.Close();
      }

      private void button71_Click(object sender, System.EventArgs e)
      {
         this.textBox92.Text = "1";
         tanimsiz_kartlar();

      }

      /// <summary>
      /// Restores the snapshot from button52_Click. Each checkbox is first checked, then cleared
      /// when its saved flag is "0", so the final state matches what was saved.
      /// </summary>
      private void button51_Click(object sender, System.EventArgs e)
      {
         this.textBox110.Text = sak110;
         this.textBox111.Text = sak111;
         this.dateTimePicker4.Value = sakt1;
         this.dateTimePicker5.Value = sakt2;
         this.checkBox26.Checked = true;
         this.checkBox23.Checked = true;
         this.checkBox24.Checked = true;
         this.checkBox25.Checked = true;
         this.checkBox27.Checked = true;
         this.checkBox28.Checked = true;
         this.checkBox29.Checked = true;
         this.checkBox30.Checked = true;
         if (sak26 == "0") { this.checkBox26.Checked = false; }
         if (sak27 == "0") { this.checkBox27.Checked = false; }
         if (sak28 == "0") { this.checkBox28.Checked = false; }
         if (sak29 == "0") { this.checkBox29.Checked = false; }
         if (sak30 == "0") { this.checkBox30.Checked = false; }
         if (sak23 == "0") { this.checkBox23.Checked = false; }
         if (sak24 == "0") { this.checkBox24.Checked = false; }
         if (sak25 == "0") { this.checkBox25.Checked = false; }
         // Rows are matched by the group value in column 1, not by position, so the saved group is
         // checked again even if the rows were reloaded in another order, and every other row is
         // unchecked. With no saved group the checkboxes are left as they are.
         if (sak_kart_grup != "0")
         {
            for (int i = 0; i < this.dataGridView5.RowCount; i++)
            {
               if (sak_kart_grup == Convert.ToString(this.dataGridView5[1, i].Value))
               {
                  this.dataGridView5[0, i].Value = true;
               }
               else
               {
                  this.dataGridView5[0, i].Value = false;
               }
            }
         }
      }

      private void button72_Click(object sender, System.EventArgs e)
      {
         kartlar_bul();
      }

      /// <summary>
      /// Card search: each of the three text boxes becomes a prefix pattern, so an empty box gives
      /// "%" and matches any non-null value in that column. Rows whose kartno, ad or sicil is NULL
      /// never match a LIKE. Results fill dataGridView10 ordered by kartno, each with its pick
      /// checkbox cleared.
      /// </summary>
      private void kartlar_bul()
      {

         using (SqlCeConnection cnasb1 = new SqlCeConnection(conString))
         {
            cnasb1.Open();
            string k_kartno = this.textBox100.Text + '%';
            string k_ad = this.textBox99.Text + '%';
            string k_sicil = this.textBox98.Text + '%';
            using (SqlCeCommand cmd1 = new SqlCeCommand("SELECT kartno,ad,soyad FROM kartlar where (kartno like @kartno) and (ad like @ad  ) and (sicil like @sicil ) order by kartno", cnasb1))
            {
               cmd1.Parameters.AddWithValue("@kartno", k_kartno);
               cmd1.Parameters.AddWithValue("@ad", k_ad);
               cmd1.Parameters.AddWithValue("@sicil", k_sicil);
               SqlCeDataReader dr1;
               dr1 = cmd1.ExecuteReader();
               // The grid is cleared only after the query has run, so a failing query leaves the
               // earlier results on screen; because the grid starts empty, i always points at the
               // row just added.
               this.dataGridView10.Rows.Clear();
               int i = 0;
               while (dr1.Read())
               {
                  this.dataGridView10.Rows.Add();
                  dataGridView10[0, i].Value = false;
                  dataGridView10[1, i].Value = dr1[0];
                  dataGridView10[2, i].Value = dr1[1];
                  dataGridView10[3, i].Value = dr1[2];

                  i++;
               }
            }

            cnasb1.Close();
         }
      }

      /// <summary>
      /// Starts the movement report. It clears the list, writes the title with both picker dates as
      /// day/month/year, sets the column header and fills the list through hareket_oku. The "00"
      /// format only sets a minimum width, so the full four-digit year is printed.
      /// </summary>
      private void button73_Click(object sender, System.EventArgs e)
      {
         this.listBox6.Items.Clear();
         DateTime t1 = dateTimePicker6.Value;
         DateTime t2 = dateTimePicker7.Value;
         this.label133.Text = " HAREKET RAPORU(" + t1.Day.ToString("00") + "/" + t1.Month.ToString("00") + "/" + t1.Year.ToString("00") + " - " + t2.Day.ToString("00") + "/" + t2.Month.ToString("00") + "/" + t2.Year.ToString("00") + ")";
         this.label8.Text = "         TARİH                              AD-SOYAD                                       KART                    READER      ";
         hareket_oku();
      }

      /// <summary>
      /// Builds the movement report in listBox6 from the picker grids, which hold a checkbox in
      /// column 0 and a key in column 1. dataGridView9 gives the terminal id, dataGridView10 the
      /// card number, dataGridView11 the card group, dataGridView12 a department prefix and
      /// dataGridView8 the doors. For the single-value grids the last checked row wins, and an
      /// unpicked filter stays 0 or empty, which the query reads as "any".
      /// </summary>
      private void hareket_oku()
      {
         using (SqlCeConnection theConnection = new SqlCeConnection(conString))
         {
            theConnection.Open();

            DateTime time1 = dateTimePicker6.Value;
            DateTime time2 = dateTimePicker7.Value;
            int sayac = 0;
            int sayac_top = 0;
            int k_kapi1 = 0;
            int k_kapi2 = 0;
            int k_kapi3 = 0;
            int k_kapi4 = 0;
            int k_kapi5 = 0;
            int k_kapi6 = 0;
            int k_kapi7 = 0;
            int k_kapi8 = 0;
            int k_kapi9 = 0;
            int k_kapi10 = 0;
            int k_kapi11 = 0;
            int k_kapi12 = 0;
            int k_kapi13 = 0;
            int k_kapi14 = 0;
            int k_kapi15 = 0;
            int k_kapi16 = 0;
            int k_kapi17 = 0;
            int k_kapi18 = 0;
            int k_kapi19 = 0;
            int k_kapi20 = 0;
            int k_kapi21 = 0;
            int k_kapi22 = 0;
            int k_kapi23 = 0;
            int k_kapi24 = 0;
            int k_kapi25 = 0;
            int k_kapi_say = 0;
            string format_kart = "00000";
            // Maps the digit count to a pattern of that many zeros for long.ToString. For example,
            // with "7" card 4521 prints as "0004521". Any text outside "1" to "13", including
            // empty, keeps the five-zero default, and a number longer than the pattern prints in
            // full.
            switch (this.textBox152.Text)
            {
               case "1":
                  format_kart = "0";
                  break;
               case "2":
                  format_kart = "00";
                  break;
               case "3":
                  format_kart = "000";
                  break;
               case "4":
                  format_kart = "0000";
                  break;
               case "5":
                  format_kart = "00000";
                  break;
               case "6":
                  format_kart = "000000";
                  break;
               case "7":
                  format_kart = "0000000";
                  break;
               case "8":
                  format_kart = "00000000";
                  break;
               case "9":
                  format_kart = "000000000";
                  break;
               case "10":
                  format_kart = "0000000000";
                  break;
               case "11":
                  format_kart = "00000000000";
                  break;
               case "12":
                  format_kart = "000000000000";
                  break;
               case "13":
                  format_kart = "0000000000000";
                  break;
               default:
                  break;
            }
            sayac = 0;
            long k_k_kartno;
            long kart0 = 0;
            long kart_grup = 0;
            string k_bolum = "";
            string k_kapino = "0";
            int k_id = 0;
            int k_ks = 0;
            int k_girisid = 0;
            int k_girisrd = 0;
            int k_cikisid = 0;
            int k_cikisrd = 0;
            // Convert.ToBoolean reads an empty (null) checkbox cell as false, so rows never
            // touched count as unchecked. The null check on column 1 skips rows without a key.
            for (int i = 0; i < this.dataGridView9.RowCount; i++)
            {
               if (Convert.ToBoolean(this.dataGridView9[0, i].Value) == true && this.dataGridView9[1, i].Value != null)
               {
                  k_id = Convert.ToInt16(this.dataGridView9[1, i].Value);

               }
            }
            for (int i = 0; i < this.dataGridView10.RowCount; i++)
            {
               if (Convert.ToBoolean(this.dataGridView10[0, i].Value) == true && this.dataGridView10[1, i].Value != null)
               {
                  kart0 = Convert.ToInt64(this.dataGridView10[1, i].Value);

               }
            }
            for (int i = 0; i < this.dataGridView11.RowCount; i++)
            {
               if (Convert.ToBoolean(this.dataGridView11[0, i].Value) == true && this.dataGridView11[1, i].Value != null)
               {
                  kart_grup = Convert.ToInt64(this.dataGridView11[1, i].Value);

               }
            }
            for (int i = 0; i < this.dataGridView12.RowCount; i++)
            {
               if (Convert.ToBoolean(this.dataGridView12[0, i].Value) == true && this.dataGridView12[1, i].Value != null)
               {
                  k_bolum = Convert.ToString(this.dataGridView12[1, i].Value);
               }
            }
            // Each checked door fills the next free slot among k_kapi1 to k_kapi25 in grid order,
            // and a 26th or later checked door gets no slot. Slots left over stay 0. k_ks ends as
            // the last checked door and switches the door filter on; it is 0 when no door is
            // checked, which switches the filter off.
            for (int i = 0; i < this.dataGridView8.RowCount; i++)
            {
               if (Convert.ToBoolean(this.dataGridView8[0, i].Value) == true && this.dataGridView8[1, i].Value != null)
               {
                  k_ks = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  k_kapi_say++;
                  if (k_kapi_say == 1)
                  {
                     k_kapi1 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 2)
                  {
                     k_kapi2 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 3)
                  {
                     k_kapi3 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 4)
                  {
                     k_kapi4 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 5)
                  {
                     k_kapi5 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 6)
                  {
                     k_kapi6 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 7)
                  {
                     k_kapi7 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 8)
                  {
                     k_kapi8 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 9)
                  {
                     k_kapi9 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 10)
                  {
                     k_kapi10 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 11)
                  {
                     k_kapi11 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 12)
                  {
                     k_kapi12 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 13)
                  {
                     k_kapi13 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 14)
                  {
                     k_kapi14 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 15)
                  {
                     k_kapi15 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 16)
                  {
                     k_kapi16 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 17)
                  {
                     k_kapi17 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 18)
                  {
                     k_kapi18 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 19)
                  {
                     k_kapi19 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 20)
                  {
                     k_kapi20 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 21)
                  {
                     k_kapi21 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 22)
                  {
                     k_kapi22 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 23)
                  {
                     k_kapi23 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 24)
                  {
                     k_kapi24 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  else if (k_kapi_say == 25)
                  {
                     k_kapi25 = Convert.ToInt16(this.dataGridView8[1, i].Value);
                  }
                  // Builds a comma list that starts with "0"; for example doors 3 and 7 give
                  // "0,3,7".
                  k_kapino = k_kapino + "," + Convert.ToInt16(this.dataGridView8[1, i].Value);
                  // Reads this door's entry and exit terminal and reader ids from kapi. When
                  // several doors are checked, only the last door's values are kept after the
                  // loop.
                  using (SqlCeCommand cmdgk = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi ", theConnection))
                  {
                     cmdgk.Parameters.AddWithValue("@kapi", k_ks);
                     SqlCeDataReader drgk;
                     drgk = cmdgk.ExecuteReader();
                     while (drgk.Read())
                     {
                        k_girisid = Convert.ToInt16(drgk[0].ToString());
                        k_girisrd = Convert.ToInt16(drgk[1].ToString());
                        k_cikisid = Convert.ToInt16(drgk[2].ToString());
                        k_cikisrd = Convert.ToInt16(drgk[3].ToString());

                     }
                  }

               }
            }
            // Joins each movement to its reader row through term_id and reader_id, so movements
            // from readers not listed in reader are left out. Each "@x=0 or" clause turns its
            // filter off when the value is 0. The department filter is a LIKE prefix, and the door
            // filter compares the reader's kapi_no with the 25 slots. Sorting by name, surname,
            // time and card keeps each person's passages together.
            using (SqlCeCommand cmd = new SqlCeCommand("SELECT k.kartno,k.tarih,k.ad,k.soyad,k.sicil,k.bolum,k.kart_grup,k.term_id,k.reader_id,k.reader_tanim FROM kart_hareket k,reader r where k.kartno > 0 and k.tarih >= @tarih1 and k.tarih <= @tarih2 and (@kartno=0 or k.kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (@k_id=0 or k.term_id=@k_id) and (k.bolum like @k_bolum) and (@k_kapi=0 or r.kapi_no in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and r.r_termid = k.term_id and r.r_id=k.reader_id  order by k.ad,k.soyad,k.tarih,k.kartno", theConnection))
            {
               cmd.Parameters.AddWithValue("@kartno", kart0);
               cmd.Parameters.AddWithValue("@tarih1", time1);
               cmd.Parameters.AddWithValue("@tarih2", time2);
               cmd.Parameters.AddWithValue("@k_id", k_id);
               // An empty department gives "%", which matches any non-null bolum.
               cmd.Parameters.AddWithValue("@k_bolum", k_bolum + "%");
               cmd.Parameters.AddWithValue("@kart_grup", kart_grup);
               cmd.Parameters.AddWithValue("@k_kapi", k_ks);
               cmd.Parameters.AddWithValue("@k_kapino", k_kapino);
               cmd.Parameters.AddWithValue("@k_girisid", k_girisid);
               cmd.Parameters.AddWithValue("@k_girisrd", k_girisrd);
               cmd.Parameters.AddWithValue("@k_cikisid", k_cikisid);
               cmd.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
               cmd.Parameters.AddWithValue("@id1", k_kapi1);
               cmd.Parameters.AddWithValue("@id2", k_kapi2);
               cmd.Parameters.AddWithValue("@id3", k_kapi3);
               cmd.Parameters.AddWithValue("@id4", k_kapi4);
               cmd.Parameters.AddWithValue("@id5", k_kapi5);
               cmd.Parameters.AddWithValue("@id6", k_kapi6);
               cmd.Parameters.AddWithValue("@id7", k_kapi7);
               cmd.Parameters.AddWithValue("@id8", k_kapi8);
               cmd.Parameters.AddWithValue("@id9", k_kapi9);
               cmd.Parameters.AddWithValue("@id10", k_kapi10);
               cmd.Parameters.AddWithValue("@id11", k_kapi11);
               cmd.Parameters.AddWithValue("@id12", k_kapi12);
               cmd.Parameters.AddWithValue("@id13", k_kapi13);
               cmd.Parameters.AddWithValue("@id14", k_kapi14);
               cmd.Parameters.AddWithValue("@id15", k_kapi15);
               cmd.Parameters.AddWithValue("@id16", k_kapi16);
               cmd.Parameters.AddWithValue("@id17", k_kapi17);
               cmd.Parameters.AddWithValue("@id18", k_kapi18);
               cmd.Parameters.AddWithValue("@id19", k_kapi19);
               cmd.Parameters.AddWithValue("@id20", k_kapi20);
               cmd.Parameters.AddWithValue("@id21", k_kapi21);
               cmd.Parameters.AddWithValue("@id22", k_kapi22);
               cmd.Parameters.AddWithValue("@id23", k_kapi23);
               cmd.Parameters.AddWithValue("@id24", k_kapi24);
               cmd.Parameters.AddWithValue("@id25", k_kapi25);

               SqlCeDataReader dr;
               DateTime kartzaman;
               string k_zaman1;
               dr = cmd.ExecuteReader();
               // Each row becomes one fixed-width line. It holds the first 19 characters of the
               // time in the current culture's format, then name and surname, department, padded
               // card number and reader description. Those four fields are padded with spaces and
               // cut to 20, 20, 14 and 15 characters. For example a nine-character name gets
               // eleven trailing spaces, and a 25-character name is cut to 20.
               while (dr.Read())
               {
                  k_k_kartno = Convert.ToInt64(dr[0].ToString());
                  kartzaman = Convert.ToDateTime(dr[1]);
                  k_zaman1 = Convert.ToString(kartzaman).Substring(0, 19);
                  listBox6.Items.Add(k_zaman1 + "  " + (dr[2] + " " + dr[3] + "                    ").Substring(0, 20) + " " + (Convert.ToString(dr[5]) + "                         ").Substring(0, 20) + " " + (k_k_kartno.ToString(format_kart) + "              ").Substring(0, 14) + (Convert.ToString(dr[9]) + "               ").Substring(0, 15));
                  sayac++;

               }
               // sayac counts the rows of this one query, so the total equals the number of
               // printed report lines.
               sayac_top = sayac_top + sayac;
            }
            theConnection.Close();
            listBox6.Items.Add("=======================================================================");
            listBox6.Items.Add("Toplam Geçiş sayısı= " + sayac_top);
            listBox6.Items.Add("=======================================================================");
            // When nothing matched, the footer is removed and replaced by a hint to check the
            // terminal, the cards and the date range.
            if (sayac_top == 0)
            {
               listBox6.Items.Clear();
               listBox6.Items.Add("");
               listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
            }
         }
      }

      /// <summary>
      /// Opens MDIParent4 with the connection string only when no open form is named "MDIParent4",
      /// so repeated clicks don't open a second copy.
      /// </summary>
      private void button68_Click(object sender, System.EventArgs e)
      {
         if (Application.OpenForms["MDIParent4"] == null)
         {
            MDIParent4 child4 = new MDIParent4();
            child4.ReceiveValue(conString);
            child4.Show();
         }
      }
      /// <summary>
      /// Logs in when Enter is pressed in the password box. kullanan_oku clears the password on a
      /// wrong password or missing rights, and clears both boxes for an unknown user. So if both
      /// boxes still hold text afterwards, the login succeeded: the tabs are enabled, panel1 is
      /// hidden and the password is wiped. Otherwise the user name is cleared as well and focus
      /// goes back to it.
      /// </summary>
      private void textBox2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return)
         {
            kullanan_oku();
            if (textBox1.Text != "" && textBox2.Text != "")
            {
               tabControl1.Enabled = true;
               panel1.Visible = false;
               textBox2.Text = "";
               return;
            }
            else
            {
               textBox1.Text = "";
               textBox1.Focus();
               textBox1.Select();
               textBox2.Text = "";
            }
         }
      }
      /// <summary>
      /// Reads the rows of kullanici that have the typed user name and checks the typed password
      /// against sifre and the rights string sistemler. Access needs a matching password and a "1"
      /// at index 3 or index 5 of sistemler. Because &amp;&amp; binds tighter than ||, the test
      /// fails on a wrong password or when both characters differ from "1". For example "000001"
      /// passes through index 5, and "000000" fails.
      /// </summary>
      private void kullanan_oku()
      {
         using (SqlCeConnection theConnection = new SqlCeConnection(conString))
         {
            theConnection.Open();
            string kullanici = this.textBox1.Text;
            string sifre = this.textBox2.Text;
            int bulundu = 0;
            using (SqlCeCommand cmd = new SqlCeCommand("SELECT sifre,sistemler FROM kullanici WHERE kullanici=@kullanici ", theConnection))
            {
               cmd.Parameters.AddWithValue("@kullanici", kullanici);
               cmd.Parameters.AddWithValue("@sifre", sifre);
               SqlCeDataReader dr;
               dr = cmd.ExecuteReader();
               while (dr.Read())
               {

                  // With a matching password, a sistemler that is NULL or shorter than six
                  // characters makes Substring throw; the catch handles that exactly like a wrong
                  // password.
                  try
                  {
                     bulundu = 1;
                     if (sifre != dr[0].ToString() || Convert.ToString(dr[1]).Substring(3, 1) != "1" && Convert.ToString(dr[1]).Substring(5, 1) != "1")
                     {
                        this.textBox2.Text = "";
                        MessageBox.Show("KULLANICI-SIFRE HATASI...");
                        break;
                     }

                  }
                  catch
                  {
                     this.textBox2.Text = "";
                     theConnection.Close();

                     MessageBox.Show("KULLANICI-SIFRE HATASI...");
                     break;
                  }
               }
            }
            theConnection.Close();
            // bulundu stays 0 only when no row has this user name; both boxes are then cleared.
            if (bulundu == 0)
            {
               this.textBox2.Text = "";
               this.textBox1.Text = "";
               MessageBox.Show("TANIMSIZ KULLANICI ...");
            }
         }
      }

      private void button5_Click(object sender, System.EventArgs e)
      {

      }

      /// <summary>
      /// Saves the rows of the door editor dataGridView16. RowCount - 1 leaves out the last row,
      /// the grid's new-row line. Column 0 is the door number, 1 the description, 2 and 3 the entry
      /// terminal and reader, 4 and 5 the exit terminal and reader. Rows are handled one at a time,
      /// and a bad row ends the method: earlier rows stay saved and the grid isn't reloaded.
      /// </summary>
      private void button1_Click_1(object sender, System.EventArgs e)
      {
         using (SqlCeConnection cnasb = new SqlCeConnection(conString))
         {
            cnasb.Open();
            for (int i = 0; i < (this.dataGridView16.RowCount) - 1; i++)
            {
               // Every column except the description must be filled; the description may be empty.
               if (this.dataGridView16[3, i].Value == null || this.dataGridView16[2, i].Value == null || this.dataGridView16[0, i].Value == null || this.dataGridView16[4, i].Value == null || this.dataGridView16[5, i].Value == null)
               {
                  cnasb.Close();
                  MessageBox.Show("SATIRDA HÜCRELER BOŞ GEÇİLEMEZ...");
                  olumsuz2();
                  return;
               }
               // Both the entry reader and the exit reader must already exist in reader; durum
               // becomes 1 as soon as one matching row is read.
               int durum = 0;
               using (SqlCeCommand cmd = new SqlCeCommand("SELECT r_termid from reader  WHERE R_TERMID = @giris_id and R_ID = @giris_rd", cnasb))
               {

                  cmd.Parameters.AddWithValue("@giris_id", this.dataGridView16[2, i].Value);
                  cmd.Parameters.AddWithValue("@giris_rd", this.dataGridView16[3, i].Value);
                  SqlCeDataReader dr;
                  dr = cmd.ExecuteReader();
                  while (dr.Read())
                  {
                     durum = 1;
                  }
               }
               if (durum == 0)
               {
                  cnasb.Close();
                  MessageBox.Show("GİRİŞ ID-READER TANITILMAMIŞ...");
                  olumsuz2();
                  return;
               }
               durum = 0;
               using (SqlCeCommand cmd = new SqlCeCommand("SELECT r_termid from reader  WHERE R_TERMID = @cikis_id and R_ID = @cikis_rd", cnasb))
               {

                  cmd.Parameters.AddWithValue("@cikis_id", this.dataGridView16[4, i].Value);
                  cmd.Parameters.AddWithValue("@cikis_rd", this.dataGridView16[5, i].Value);
                  SqlCeDataReader dr;
                  dr = cmd.ExecuteReader();
                  while (dr.Read())
                  {
                     durum = 1;
                  }
               }
               if (durum == 0)
               {
                  cnasb.Close();
                  MessageBox.Show("ÇIKIŞ ID-READER TANITILMAMIŞ...");
                  olumsuz2();
                  return;
               }
               // Tags the entry reader with this door number and gir_cik 1, and the exit reader
               // with gir_cik 2. That links reader rows to doors, which is what the report's
               // kapi_no filter compares. Failures of these two updates are ignored.
               using (SqlCeCommand cmd1 = new SqlCeCommand("UPDATE reader SET kapi_no = @kapi_no , gir_cik = 1 WHERE r_termid=@giris_id and r_id=@giris_rd", cnasb))
               {
                  cmd1.Parameters.AddWithValue("@kapi_no", this.dataGridView16[0, i].Value);
                  cmd1.Parameters.AddWithValue("@giris_id", this.dataGridView16[2, i].Value);
                  cmd1.Parameters.AddWithValue("@giris_rd", this.dataGridView16[3, i].Value);
                  try
                  {
                     cmd1.ExecuteNonQuery();
                  }
                  catch
                  {
                  }
               }
               using (SqlCeCommand cmd1 = new SqlCeCommand("UPDATE reader SET kapi_no = @kapi_no , gir_cik = 2 WHERE r_termid=@cikis_id and r_id=@cikis_rd", cnasb))
               {

                  cmd1.Parameters.AddWithValue("@kapi_no", this.dataGridView16[0, i].Value);
                  cmd1.Parameters.AddWithValue("@cikis_id", this.dataGridView16[4, i].Value);
                  cmd1.Parameters.AddWithValue("@cikis_rd", this.dataGridView16[5, i].Value);
                  try
                  {
                     cmd1.ExecuteNonQuery();
                  }
                  catch
                  {
                  }
               }

               // Inserts the door. For native error 25016 the kapi row with the same door number
               // is updated with this row's values instead, and any other SqlCeException ends the
               // save through olumsuz2. The readers are already tagged by then, so an aborted
               // insert leaves their kapi_no changed. olumlu2 runs once for each row that is
               // stored.
               using (SqlCeCommand cmd1 = new SqlCeCommand("INSERT INTO kapi (kapi,tanim,giris_id,giris_rd,cikis_id,cikis_rd) VALUES (@kapi_no,@ad,@giris_id,@giris_rd,@cikis_id,@cikis_rd)", cnasb))
               {
                  cmd1.Parameters.AddWithValue("@kapi_no", this.dataGridView16[0, i].Value);
                  cmd1.Parameters.AddWithValue("@ad", this.dataGridView16[1, i].Value);
                  cmd1.Parameters.AddWithValue("@giris_id", this.dataGridView16[2, i].Value);
                  cmd1.Parameters.AddWithValue("@giris_rd", this.dataGridView16[3, i].Value);
                  cmd1.Parameters.AddWithValue("@cikis_id", this.dataGridView16[4, i].Value);
                  cmd1.Parameters.AddWithValue("@cikis_rd", this.dataGridView16[5, i].Value);
                  try
                  {
                     cmd1.ExecuteNonQuery();
                  }
                  catch (System.Data.SqlServerCe.SqlCeException sqlexception3)
                  {
                     switch (sqlexception3.NativeError)
                     {
                        case 25016:
                           using (SqlCeCommand cmd2 = new SqlCeCommand("UPDATE kapi SET tanim = @ad , giris_id = @giris_id  , giris_rd = @giris_rd  , cikis_id = @cikis_id , cikis_rd = @cikis_rd  WHERE kapi = @kapi_no", cnasb))
                           {
                              cmd2.Parameters.AddWithValue("@kapi_no", this.dataGridView16[0, i].Value);
                              cmd2.Parameters.AddWithValue("@ad", this.dataGridView16[1, i].Value);
                              cmd2.Parameters.AddWithValue("@giris_id", this.dataGridView16[2, i].Value);
                              cmd2.Parameters.AddWithValue("@giris_rd", this.dataGridView16[3, i].Value);
                              cmd2.Parameters.AddWithValue("@cikis_id", this.dataGridView16[4, i].Value);
                              cmd2.Parameters.AddWithValue("@cikis_rd", this.dataGridView16[5, i].Value);
                              cmd2.ExecuteNonQuery();
                           }
                           break;
                        default:
                           cnasb.Close();
                           olumsuz2();
                           return;
                     }
                  }
                  olumlu2();
               }
            }
            cnasb.Close();
            this.dataGridView16.Rows.Clear();
            // Reloads from the database, so the grid shows the stored rows ordered by door number.
            kapi_oku();
         }
      }
      /// <summary>
      /// Refills the door editor dataGridView16 with all six kapi columns and the door picker
      /// dataGridView8 with door number and description in columns 1 and 2, both ordered by door.
      /// Column 0 of dataGridView8 stays empty, which Convert.ToBoolean reads as false, so every
      /// door starts unchecked. Both grids are cleared and filled together, so row k5 holds the
      /// same door in each.
      /// </summary>
      private void kapi_oku()
      {
         this.dataGridView16.Rows.Clear();
         this.dataGridView8.Rows.Clear();
         using (SqlCeConnection theConnection = new SqlCeConnection(conString))
         {
            theConnection.Open();
            using (SqlCeCommand cmd00 = new SqlCeCommand("SELECT kapi,tanim,giris_id,giris_rd,cikis_id,cikis_rd FROM kapi order by kapi", theConnection))
            {
               SqlCeDataReader dr;
               dr = cmd00.ExecuteReader();
               int k5 = 0;
               while (dr.Read())
               {
                  try
                  {
                     this.dataGridView16.Rows.Add();
                     dataGridView16[0, k5].Value = dr[0];
                     dataGridView16[1, k5].Value = dr[1];
                     dataGridView16[2, k5].Value = dr[2];
                     dataGridView16[3, k5].Value = dr[3];
                     dataGridView16[4, k5].Value = dr[4];
                     dataGridView16[5, k5].Value = dr[5];
                     this.dataGridView8.Rows.Add();
                     dataGridView8[1, k5].Value = dr[0];
                     dataGridView8[2, k5].Value = dr[1];
                     k5++;
                  }
                  catch
                  {
                     MessageBox.Show("KAPI TANITILMAMIŞ...");
                  }

               }
            }
            theConnection.Close();
         }
      }

      /// <summary>
      /// Opens MDIParent1 for the terminal in the current row of dataGridView3, passing its column
      /// 0 value as a 16-bit id together with the connection string. Nothing opens when no cell is
      /// selected or the form is already open.
      /// </summary>
      private void button2_Click_2(object sender, System.EventArgs e)
      {
         if (this.dataGridView3.CurrentCell == null)
         {
            MessageBox.Show("TERMİNAL SEÇİNİZ...");
            return;
         }
         int i = this.dataGridView3.CurrentCell.RowIndex;
         if (Application.OpenForms["MDIParent1"] == null)
         {
            MDIParent1 child1 = new MDIParent1();
            child1.ReceiveValue(Convert.ToInt16(this.dataGridView3[0, i].Value), conString);
            child1.Show();
         }

      }
   }
}
