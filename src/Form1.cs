using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        public string directorym;
        TcpClient[] tcpClient;
        int nbag;
        string terminalIp;
        byte[] ethtx9 = new byte[9];
        byte[] ethtx511 = new byte[511];
        byte[] bytes = new byte[516];
        CultureInfo EnglishCulture = new CultureInfo("en-US");
        int tools, kartsils, path, prsira;
        int sayfasayisi = 1;
        PageSettings ayarlar;
        string sak110, sak111, sak23, sak24, sak25, sak26, sak27, sak28, sak29, sak30, sak_kart_grup;
        DateTime sakt1 = DateTime.Today, sakt2 = DateTime.Today;

        public Form1()
        {
            InitializeComponent();
            directorym = Path.GetDirectoryName(typeof(Form1).Assembly.Location) + Path.DirectorySeparatorChar;
            conString = "Data Source=" + directorym + "evvolin.db";
        }

        /// <summary>
        /// Makes the empty database from evvolin.sql, which ships beside the program, when the file
        /// that conString names does not exist yet. An existing database is never touched.
        /// </summary>
        public void veritabani_olustur()
        {
            if (File.Exists(conString.Substring("Data Source=".Length)))
                return;
            string sema = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "evvolin.sql");
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(File.ReadAllText(sema), con))
                {
                    cmd.ExecuteNonQuery();
                }
                con.Close();
            }
        }

        /// <summary>
        /// Reads path.txt back while path is still 0, so textBox152_TextChanged does not rewrite it,
        /// then loads the settings, the doors and the grids of terminals, groups and departments.
        /// The tabs stay disabled until the login panel is passed.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            veritabani_olustur();
            string PATH = directorym + "path.txt";
            if (File.Exists(PATH))
            {
                string[] satirlar = File.ReadAllLines(PATH);
                if (satirlar.Length >= 4)
                {
                    textBox85.Text = satirlar[0];
                    textBox86.Text = satirlar[1];
                    textBox152.Text = satirlar[2];
                    checkBox33.Checked = satirlar[3] == "1";
                }
            }
            LoadSettings();
            kapi_oku();
            tablo_doldur(dataGridView3, conString, "SELECT term_id,tanim,0,ip FROM terminal order by term_id");
            tablo_doldur(dataGridView7, conString, "SELECT term_id,ip FROM terminal order by term_id");
            tablo_doldur(dataGridView9, conString, "SELECT 0,term_id FROM terminal order by term_id");
            tablo_doldur(dataGridView5, conString, "SELECT 0,kart_grup FROM kart_grup order by kart_grup");
            tablo_doldur(dataGridView11, conString, "SELECT 0,kart_grup FROM kart_grup order by kart_grup");
            tablo_doldur(dataGridView12, conString, "SELECT 0,bolum FROM bolum order by bolum");
            // One slot per row of the terminal grid (its blank new row too), plus the slot nbag reaches after the last.
            tcpClient = new TcpClient[dataGridView3.Rows.Count + 1];

            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno FROM kartlar where kart_grup>0 order by kartno", con))
                {
                    SqlCeDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                        listBox4.Items.Add(r[0]);
                }
                con.Close();
            }
        }

        /// <summary>
        /// Fills a grid with the rows of a query, one column of the grid per column of the query.
        /// The values of p are the parameters @p0, @p1, ...
        /// </summary>
        internal static void tablo_doldur(DataGridView grid, string conString, string sql, params object[] p)
        {
            grid.Rows.Clear();
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(sql, con))
                {
                    for (int i = 0; i < p.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, p[i]);
                    SqlCeDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        object[] satir = new object[grid.ColumnCount];
                        for (int i = 0; i < satir.Length; i++)
                            satir[i] = r[i];
                        grid.Rows.Add(satir);
                    }
                }
                con.Close();
            }
        }

        /// <summary>
        /// Lays a read-only grid with the given column headers over the whole window f (the
        /// windows MDIParent1 and MDIParent4).
        /// </summary>
        internal static DataGridView liste_penceresi(Form f, string ad, params string[] basliklar)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.ReadOnly = true;
            foreach (string b in basliklar)
                grid.Columns.Add(b, b);
            f.Name = ad;
            f.Size = new System.Drawing.Size(520, 320);
            f.Controls.Add(grid);
            return grid;
        }

        /// <summary>
        /// Sends ethtx9 (k = 1) or ethtx511 (k = 7) on tcpClient[nbag] and reads the terminal's
        /// reply into bytes. A terminal that does not answer in 3 seconds leaves bytes zeroed, so
        /// the caller's check reports the failure.
        /// </summary>
        void no(int k)
        {
            Array.Clear(bytes, 0, bytes.Length);
            try
            {
                NetworkStream ns = tcpClient[nbag].GetStream();
                ns.ReadTimeout = 3000;
                if (k == 1)
                    ns.Write(ethtx9, 0, ethtx9.Length);
                else if (k == 7)
                    ns.Write(ethtx511, 0, ethtx511.Length);
                ns.Read(bytes, 0, bytes.Length);
            }
            catch
            {
                Array.Clear(bytes, 0, bytes.Length);
            }
        }

        void durum(string mesaj)
        {
            toolStripStatusLabel1.Text = mesaj;
            timer1.Enabled = true;
            toolStripStatusLabel1.Visible = true;
            tools = 0;
        }

        void olumlu1() { durum("BÖLÜM KAYDEDİLDİ ..."); }
        void olumlu2() { durum("KAPI KAYDEDİLDİ ..."); }
        void olumlu3() { durum("AYARLAR KAYDEDİLDİ ..."); }
        void olumlu4() { durum("TÜM KARTLAR YÜKLENDİ ..."); }
        void olumsuz1() { durum("TERMİNAL SEÇİLMEDİ ..."); }
        void olumsuz2() { durum("KAPI KAYDEDİLEMEDİ ..."); }
        void olumsuz3() { durum("AYARLAR KAYDEDİLEMEDİ ..."); }

        private void button11_Click(object sender, EventArgs e)
        {
            kartyukle();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            kartoku();
        }

        private void button13_Click(object sender, EventArgs e)
        {
            kartsil();
        }

        /// <summary>
        /// Undefined cards: the passes between dateTimePicker6 and 7 of cards whose kart_grup is 0
        /// or less, which every other report leaves out.
        /// </summary>
        private void tanimsiz_kartlar()
        {
            listBox6.Items.Clear();
            label133.Text = " TANIMSIZ KARTLAR ";
            label8.Text = "         TARİH               KART          TERMİNAL  READER      ";
            int n;
            string format_kart = int.TryParse(textBox152.Text, out n) && n.ToString() == textBox152.Text && n >= 1 && n <= 13 ? new string('0', n) : "00000";
            int sayac = 0;
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,term_id,reader_tanim FROM kart_hareket where kart_grup<=0 and tarih >= @tarih1 and tarih <= @tarih2 order by tarih,kartno", con))
                {
                    cmd.Parameters.AddWithValue("@tarih1", dateTimePicker6.Value);
                    cmd.Parameters.AddWithValue("@tarih2", dateTimePicker7.Value);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        listBox6.Items.Add(Convert.ToString(Convert.ToDateTime(dr[1])).Substring(0, 19) + "  " +
                            (Convert.ToInt64(dr[0]).ToString(format_kart) + "              ").Substring(0, 14) +
                            Convert.ToString(dr[2]).PadRight(10) + Convert.ToString(dr[3]));
                        sayac++;
                    }
                }
                con.Close();
            }
            listBox6.Items.Add("=======================================================================");
            listBox6.Items.Add("Toplam Geçiş sayısı= " + sayac);
            listBox6.Items.Add("=======================================================================");
            if (sayac == 0)
            {
                listBox6.Items.Clear();
                listBox6.Items.Add("");
                listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
            }
        }
    }
}
