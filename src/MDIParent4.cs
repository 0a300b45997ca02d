using System;
using System.Windows.Forms;

namespace EVVOLIN
{
    /// <summary>
    /// The users (without their passwords), opened once from Form1's button68.
    /// </summary>
    public class MDIParent4 : Form
    {
        private DataGridView dataGridView1;

        public MDIParent4()
        {
            dataGridView1 = Form1.liste_penceresi(this, "MDIParent4", "KULLANICI", "SİSTEMLER");
        }

        public void ReceiveValue(string conString)
        {
            Text = "KULLANICILAR";
            Form1.tablo_doldur(dataGridView1, conString, "SELECT kullanici,sistemler FROM kullanici order by kullanici");
        }
    }
}
