/*
 * Shows the reader rows of one terminal in a grid. The constructor gets the grid from
 * Form1.liste_penceresi, and ReceiveValue must be called afterwards to set the caption and fill
 * the grid.
 */
using System;
using System.Windows.Forms;

namespace EVVOLIN
{
    /// <summary>
    /// The readers of one terminal, opened once from Form1's button2.
    /// </summary>
    public class MDIParent1 : Form
    {
        private DataGridView dataGridView1;

        public MDIParent1()
        {
            dataGridView1 = Form1.liste_penceresi(this, "MDIParent1", "READER", "FONK", "KAPI", "GİRİŞ/ÇIKIŞ");
        }

        public void ReceiveValue(short termId, string conString)
        {
            Text = "TERMİNAL " + termId + " READERLARI";
            // termId is passed as @p0, so only rows whose r_termid equals it appear, ordered by
            // r_id.
            Form1.tablo_doldur(dataGridView1, conString, "SELECT r_id,fonk,kapi_no,gir_cik FROM reader where r_termid=@p0 order by r_id", termId);
        }
    }
}
