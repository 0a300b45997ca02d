/*
 * Harness that the test classes use to create Form1 in a new temporary folder, reach its private
 * controls by reflection, and simulate clicks, key presses and menu choices. Modal forms opened
 * during a click run their own message loop on the UI thread, and that loop still dispatches timer
 * ticks. The 50 ms timer can therefore record and close them, so a click returns instead of
 * blocking. Methods that drive the UI pump messages with Application.DoEvents before returning, so
 * queued events have run when the caller asserts. The working directory and thread culture are
 * process-wide or per-thread state, and the assembly attribute runs tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVVOLIN.Tests
{
    /// <summary>
    /// Form1 made as Program makes it, on an empty database of its own in a temporary folder
    /// (also the working folder). Each MessageBox is recorded in Mesajlar and answered with Cevap.
    /// </summary>
    public sealed class Pencere : IDisposable
    {
        public readonly Form1 Form = new Form1();
        /// <summary>
        /// A Guid makes the folder unique per Pencere. The trailing separator lets file names be
        /// appended directly, as in Klasor + "path.txt".
        /// </summary>
        public readonly string Klasor = Path.Combine(Path.GetTempPath(), "evvolin-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        public readonly List<string> Mesajlar = new List<string>();
        /// <summary>
        /// This result is given to every modal form the timer closes; it stays OK unless a test
        /// changes it.
        /// </summary>
        public DialogResult Cevap = DialogResult.OK;
        private readonly System.Windows.Forms.Timer zamanlayici = new System.Windows.Forms.Timer();
        /// <summary>
        /// Captured at construction so Dispose can restore the working folder.
        /// </summary>
        private readonly string eskiKlasor = Environment.CurrentDirectory;

        public Pencere()
        {
            // Invariant culture makes dates and numbers come out as "12/01/2026" and "1.5" on any
            // machine. Each new Pencere also resets it, which undoes a test that switched the
            // thread to en-US.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(Klasor);
            // The tests read path.txt and Kitap*.tsv from this folder and put kartlar.txt into it,
            // so both the working folder and directorym point here.
            Environment.CurrentDirectory = Klasor;
            Form.conString = "Data Source=" + Klasor + "evvolin.db";
            Form.directorym = Klasor;
            // Creates the tables before any test SQL runs, because Sql and Oku need them to exist.
            Form.veritabani_olustur();
            zamanlayici.Interval = 50;
            zamanlayici.Tick += delegate
            {
                // ToList copies OpenForms first, because setting DialogResult closes the form, and
                // that changes the collection while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // If a modal form has a private msgbox_text field, that text is recorded;
                    // otherwise its title is recorded, e.g. "Page Setup".
                    FieldInfo metin = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Mesajlar.Add(metin == null ? f.Text : (string)metin.GetValue(f));
                    // Setting DialogResult ends the modal loop, and the form's caller receives
                    // Cevap.
                    f.DialogResult = Cevap;
                }
            };
            zamanlayici.Start();
        }

        public void Sql(string sql, params object[] p)
        {
            using (SqlCeConnection con = new SqlCeConnection(Form.conString))
            {
                con.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(sql, con))
                {
                    for (int i = 0; i < p.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, p[i]);
                    cmd.ExecuteNonQuery();
                }
                con.Close();
            }
        }

        /// <summary>
        /// Returns the first column of every row as a string, e.g. "0" for count(*) on an empty
        /// table.
        /// </summary>
        public List<string> Oku(string sql)
        {
            List<string> satirlar = new List<string>();
            using (SqlCeConnection con = new SqlCeConnection(Form.conString))
            {
                con.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(sql, con))
                {
                    SqlCeDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                        satirlar.Add(Convert.ToString(r[0]));
                }
                con.Close();
            }
            return satirlar;
        }

        /// <summary>Shows the form (its Load runs) and logs in with the shipped user.</summary>
        public Pencere Ac(bool giris = true)
        {
            Form.Show();
            Form.Activate();
            // Waits up to 100 rounds of 20 ms, about 2 seconds, for the form to become active. The
            // pumped messages let Load and activation finish before the login.
            for (int i = 0; i < 100 && System.Windows.Forms.Form.ActiveForm != Form; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            if (giris)
                Giris("admin", "1234");
            return this;
        }

        public void Giris(string kullanici, string sifre)
        {
            K<TextBox>("textBox1").Text = kullanici;
            K<TextBox>("textBox2").Text = sifre;
            // An Enter key-up on the password box triggers the login, raised through Olay as the
            // control itself would raise it.
            Olay(K<TextBox>("textBox2"), "OnKeyUp", new KeyEventArgs(Keys.Return));
        }

        public T K<T>(string ad)
        {
            // Reads a private instance field of Form1 by name, e.g. K<TextBox>("textBox1"). For an
            // unknown name GetField returns null, and the call throws a NullReferenceException.
            return (T)typeof(Form1).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>Brings the button's page forward, as a user does, and clicks it.</summary>
        public void Tikla(string buton)
        {
            Button b = K<Button>(buton);
            // PerformClick does nothing while the button cannot be selected, as on a tab page that
            // is not shown, so the parent page is brought forward first. This code takes the
            // button's direct parent to be a TabPage.
            if (K<TabControl>("tabControl1").SelectedTab != b.Parent)
                K<TabControl>("tabControl1").SelectedTab = (TabPage)b.Parent;
            Application.DoEvents();
            b.PerformClick();
            Application.DoEvents();
        }

        public void Menu(string oge)
        {
            // Menu item fields are named by appending "ToolStripMenuItem", so Menu("liste") clicks
            // listeToolStripMenuItem.
            K<ToolStripMenuItem>(oge + "ToolStripMenuItem").PerformClick();
            Application.DoEvents();
        }

        public static void Olay(Control c, string yontem, EventArgs e)
        {
            // Invokes the control's protected On… method whose single parameter has exactly the
            // argument's type, e.g. OnKeyUp(KeyEventArgs). This raises the event as a real input
            // would.
            c.GetType().GetMethod(yontem, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        public static void SagTik(Control c)
        {
            Olay(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        }

        public string Durum
        {
            get { return K<ToolStripStatusLabel>("toolStripStatusLabel1").Text; }
        }

        public List<string> Liste(string ad)
        {
            // Returns the list box items as strings, in display order.
            return K<ListBox>(ad).Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        public void Dispose()
        {
            zamanlayici.Stop();
            // Closes every open form, including a second Form1 or a preview left open by a test,
            // before the main form is disposed.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Form.Dispose();
            Environment.CurrentDirectory = eskiKlasor;
            // Deletes the folder recursively with the database and every file the test wrote. This
            // needs the working folder to have been moved out of it first.
            Directory.Delete(Klasor, true);
        }
    }
}
