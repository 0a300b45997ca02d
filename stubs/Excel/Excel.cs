// STAND-IN for Excel's interop assembly (Microsoft.Office.Interop.Excel); Excel itself is a host
// program that cannot run here. Only the members that EVVOLIN calls. A new workbook is a text file
// KitapN.tsv in the working folder (the first N not yet taken); every cell set rewrites the file,
// one sheet row a line, the columns separated by tabs, so any spreadsheet or editor can open it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }
        object ActiveSheet { get; }
        bool Visible { get; set; }
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks kitaplar = new Workbooks();
        private bool gorunur;

        public Workbooks Workbooks
        {
            get { return kitaplar; }
        }

        public object ActiveSheet
        {
            get { return kitaplar.Son; }
        }

        public bool Visible
        {
            get { return gorunur; }
            set
            {
                gorunur = value;
                if (value && kitaplar.Son != null)
                    Console.WriteLine("Excel: " + kitaplar.Son.Dosya);
            }
        }
    }

    public class Workbooks
    {
        internal Worksheet Son;

        public object Add(object template)
        {
            int n = 1;
            while (File.Exists("Kitap" + n + ".tsv"))
                n++;
            Son = new Worksheet(Path.GetFullPath("Kitap" + n + ".tsv"));
            Son.Yaz();
            return Son;
        }
    }

    public class Worksheet
    {
        internal readonly string Dosya;
        private readonly SortedDictionary<int, SortedDictionary<int, object>> hucreler = new SortedDictionary<int, SortedDictionary<int, object>>();

        internal Worksheet(string dosya)
        {
            Dosya = dosya;
            Cells = new Range(this);
        }

        public Range Cells { get; private set; }

        internal void Koy(int satir, int sutun, object deger)
        {
            if (!hucreler.ContainsKey(satir))
                hucreler[satir] = new SortedDictionary<int, object>();
            hucreler[satir][sutun] = deger;
            Yaz();
        }

        internal object Al(int satir, int sutun)
        {
            object deger = null;
            SortedDictionary<int, object> s;
            if (hucreler.TryGetValue(satir, out s))
                s.TryGetValue(sutun, out deger);
            return deger;
        }

        internal void Yaz()
        {
            int satirlar = hucreler.Count == 0 ? 0 : hucreler.Keys.Max();
            int sutunlar = hucreler.Count == 0 ? 0 : hucreler.Values.Max(s => s.Keys.Max());
            using (StreamWriter w = new StreamWriter(Dosya))
            {
                for (int i = 1; i <= satirlar; i++)
                    w.WriteLine(string.Join("\t", Enumerable.Range(1, sutunlar).Select(j => Convert.ToString(Al(i, j)))));
            }
        }
    }

    public class Range
    {
        private readonly Worksheet sayfa;

        internal Range(Worksheet sheet)
        {
            sayfa = sheet;
        }

        public object this[object row, object column]
        {
            set { sayfa.Koy(Convert.ToInt32(row), Convert.ToInt32(column), value); }
        }
    }
}
