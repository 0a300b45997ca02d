namespace EVVOLIN
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox103 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox104 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox105 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox110 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox111 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox107 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button52 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.button2 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.label16 = new System.Windows.Forms.Label();
            this.listBox7 = new System.Windows.Forms.ListBox();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CIKIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReaderIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView16 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.dateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox100 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox99 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox98 = new System.Windows.Forms.TextBox();
            this.button72 = new System.Windows.Forms.Button();
            this.Column13 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView8 = new System.Windows.Forms.DataGridView();
            this.Column16 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView9 = new System.Windows.Forms.DataGridView();
            this.Column18 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView10 = new System.Windows.Forms.DataGridView();
            this.Column22 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView11 = new System.Windows.Forms.DataGridView();
            this.Column24 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView12 = new System.Windows.Forms.DataGridView();
            this.button74 = new System.Windows.Forms.Button();
            this.button73 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button71 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label133 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listBox6 = new System.Windows.Forms.ListBox();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox92 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox85 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox86 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox152 = new System.Windows.Forms.TextBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button68 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.önToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yazdırToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aYARLARToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kartListesiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hareketRaporuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontrolRaporuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.süreAşımRaporuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutarListesiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(420, 220);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 120);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 17);
            this.label1.Text = "GİRİŞ";
            this.label1.AutoSize = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 17);
            this.label2.Text = "KULLANICI";
            this.label2.AutoSize = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(125, 45);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(170, 22);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 17);
            this.label3.Text = "ŞİFRE";
            this.label3.AutoSize = true;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(125, 78);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(170, 22);
            this.textBox2.PasswordChar = '*';
            this.textBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.label4);
            this.TabPage3.Controls.Add(this.textBox103);
            this.TabPage3.Controls.Add(this.label5);
            this.TabPage3.Controls.Add(this.textBox104);
            this.TabPage3.Controls.Add(this.label6);
            this.TabPage3.Controls.Add(this.textBox105);
            this.TabPage3.Controls.Add(this.label7);
            this.TabPage3.Controls.Add(this.textBox110);
            this.TabPage3.Controls.Add(this.label9);
            this.TabPage3.Controls.Add(this.textBox111);
            this.TabPage3.Controls.Add(this.label10);
            this.TabPage3.Controls.Add(this.textBox107);
            this.TabPage3.Controls.Add(this.label11);
            this.TabPage3.Controls.Add(this.dateTimePicker4);
            this.TabPage3.Controls.Add(this.label12);
            this.TabPage3.Controls.Add(this.dateTimePicker5);
            this.TabPage3.Controls.Add(this.checkBox23);
            this.TabPage3.Controls.Add(this.checkBox24);
            this.TabPage3.Controls.Add(this.checkBox25);
            this.TabPage3.Controls.Add(this.checkBox26);
            this.TabPage3.Controls.Add(this.checkBox27);
            this.TabPage3.Controls.Add(this.checkBox28);
            this.TabPage3.Controls.Add(this.checkBox29);
            this.TabPage3.Controls.Add(this.checkBox30);
            this.TabPage3.Controls.Add(this.label13);
            this.TabPage3.Controls.Add(this.dataGridView5);
            this.TabPage3.Controls.Add(this.label14);
            this.TabPage3.Controls.Add(this.dataGridView7);
            this.TabPage3.Controls.Add(this.button11);
            this.TabPage3.Controls.Add(this.button12);
            this.TabPage3.Controls.Add(this.button13);
            this.TabPage3.Controls.Add(this.button8);
            this.TabPage3.Controls.Add(this.button52);
            this.TabPage3.Controls.Add(this.button51);
            this.TabPage3.Controls.Add(this.dataGridView3);
            this.TabPage3.Controls.Add(this.button2);
            this.TabPage3.Controls.Add(this.button10);
            this.TabPage3.Controls.Add(this.label15);
            this.TabPage3.Controls.Add(this.listBox4);
            this.TabPage3.Controls.Add(this.label16);
            this.TabPage3.Controls.Add(this.listBox7);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Text = "KARTLAR / TERMİNALLER";
            this.TabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView16);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "KAPILAR";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.dateTimePicker6);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.dateTimePicker7);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.textBox100);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.textBox99);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.textBox98);
            this.tabPage4.Controls.Add(this.button72);
            this.tabPage4.Controls.Add(this.dataGridView8);
            this.tabPage4.Controls.Add(this.dataGridView9);
            this.tabPage4.Controls.Add(this.dataGridView10);
            this.tabPage4.Controls.Add(this.dataGridView11);
            this.tabPage4.Controls.Add(this.dataGridView12);
            this.tabPage4.Controls.Add(this.button74);
            this.tabPage4.Controls.Add(this.button73);
            this.tabPage4.Controls.Add(this.button4);
            this.tabPage4.Controls.Add(this.button71);
            this.tabPage4.Controls.Add(this.button6);
            this.tabPage4.Controls.Add(this.button5);
            this.tabPage4.Controls.Add(this.label133);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.listBox6);
            this.tabPage4.Controls.Add(this.listBox5);
            this.tabPage4.Controls.Add(this.textBox8);
            this.tabPage4.Controls.Add(this.textBox92);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "RAPORLAR";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label22);
            this.tabPage5.Controls.Add(this.textBox3);
            this.tabPage5.Controls.Add(this.label23);
            this.tabPage5.Controls.Add(this.textBox4);
            this.tabPage5.Controls.Add(this.label24);
            this.tabPage5.Controls.Add(this.textBox5);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Controls.Add(this.textBox6);
            this.tabPage5.Controls.Add(this.button3);
            this.tabPage5.Controls.Add(this.label26);
            this.tabPage5.Controls.Add(this.textBox85);
            this.tabPage5.Controls.Add(this.label27);
            this.tabPage5.Controls.Add(this.textBox86);
            this.tabPage5.Controls.Add(this.label28);
            this.tabPage5.Controls.Add(this.textBox152);
            this.tabPage5.Controls.Add(this.checkBox33);
            this.tabPage5.Controls.Add(this.checkBox34);
            this.tabPage5.Controls.Add(this.button7);
            this.tabPage5.Controls.Add(this.button9);
            this.tabPage5.Controls.Add(this.button68);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "AYARLAR";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 17);
            this.label4.Text = "KART NO";
            this.label4.AutoSize = true;
            // 
            // textBox103
            // 
            this.textBox103.Location = new System.Drawing.Point(110, 15);
            this.textBox103.Name = "textBox103";
            this.textBox103.Size = new System.Drawing.Size(170, 22);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 17);
            this.label5.Text = "AD";
            this.label5.AutoSize = true;
            // 
            // textBox104
            // 
            this.textBox104.Location = new System.Drawing.Point(110, 45);
            this.textBox104.Name = "textBox104";
            this.textBox104.Size = new System.Drawing.Size(170, 22);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 17);
            this.label6.Text = "SOYAD";
            this.label6.AutoSize = true;
            // 
            // textBox105
            // 
            this.textBox105.Location = new System.Drawing.Point(110, 75);
            this.textBox105.Name = "textBox105";
            this.textBox105.Size = new System.Drawing.Size(170, 22);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 17);
            this.label7.Text = "SİCİL";
            this.label7.AutoSize = true;
            // 
            // textBox110
            // 
            this.textBox110.Location = new System.Drawing.Point(110, 105);
            this.textBox110.Name = "textBox110";
            this.textBox110.Size = new System.Drawing.Size(170, 22);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 138);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 17);
            this.label9.Text = "BÖLÜM";
            this.label9.AutoSize = true;
            // 
            // textBox111
            // 
            this.textBox111.Location = new System.Drawing.Point(110, 135);
            this.textBox111.Name = "textBox111";
            this.textBox111.Size = new System.Drawing.Size(170, 22);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 168);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 17);
            this.label10.Text = "DEĞER";
            this.label10.AutoSize = true;
            // 
            // textBox107
            // 
            this.textBox107.Location = new System.Drawing.Point(110, 165);
            this.textBox107.Name = "textBox107";
            this.textBox107.Size = new System.Drawing.Size(170, 22);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 198);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 17);
            this.label11.Text = "BAŞLANGIÇ";
            this.label11.AutoSize = true;
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.Location = new System.Drawing.Point(110, 195);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new System.Drawing.Size(170, 22);
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker4.CustomFormat = "dd.MM.yyyy HH:mm";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 228);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 17);
            this.label12.Text = "BİTİŞ";
            this.label12.AutoSize = true;
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.Location = new System.Drawing.Point(110, 225);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Size = new System.Drawing.Size(170, 22);
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker5.CustomFormat = "dd.MM.yyyy HH:mm";
            // 
            // checkBox23
            // 
            this.checkBox23.Location = new System.Drawing.Point(310, 15);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new System.Drawing.Size(180, 22);
            this.checkBox23.Text = "SEÇENEK 23";
            this.checkBox23.UseVisualStyleBackColor = true;
            // 
            // checkBox24
            // 
            this.checkBox24.Location = new System.Drawing.Point(310, 43);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new System.Drawing.Size(180, 22);
            this.checkBox24.Text = "SEÇENEK 24";
            this.checkBox24.UseVisualStyleBackColor = true;
            // 
            // checkBox25
            // 
            this.checkBox25.Location = new System.Drawing.Point(310, 71);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new System.Drawing.Size(180, 22);
            this.checkBox25.Text = "SEÇENEK 25";
            this.checkBox25.UseVisualStyleBackColor = true;
            // 
            // checkBox26
            // 
            this.checkBox26.Location = new System.Drawing.Point(310, 99);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Size = new System.Drawing.Size(180, 22);
            this.checkBox26.Text = "SEÇENEK 26";
            this.checkBox26.UseVisualStyleBackColor = true;
            // 
            // checkBox27
            // 
            this.checkBox27.Location = new System.Drawing.Point(310, 127);
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.Size = new System.Drawing.Size(180, 22);
            this.checkBox27.Text = "KAPASİTE KONTROLÜ";
            this.checkBox27.UseVisualStyleBackColor = true;
            // 
            // checkBox28
            // 
            this.checkBox28.Location = new System.Drawing.Point(310, 155);
            this.checkBox28.Name = "checkBox28";
            this.checkBox28.Size = new System.Drawing.Size(180, 22);
            this.checkBox28.Text = "SEÇENEK 28";
            this.checkBox28.UseVisualStyleBackColor = true;
            // 
            // checkBox29
            // 
            this.checkBox29.Location = new System.Drawing.Point(310, 183);
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.Size = new System.Drawing.Size(180, 22);
            this.checkBox29.Text = "SEÇENEK 29";
            this.checkBox29.UseVisualStyleBackColor = true;
            // 
            // checkBox30
            // 
            this.checkBox30.Location = new System.Drawing.Point(310, 211);
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.Size = new System.Drawing.Size(180, 22);
            this.checkBox30.Text = "SEÇENEK 30";
            this.checkBox30.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(510, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 17);
            this.label13.Text = "KART GRUBU";
            this.label13.AutoSize = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "SEÇ";
            this.Column1.Name = "Column1";
            this.Column1.Width = 40;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "GRUP";
            this.Column2.Name = "Column2";
            this.Column2.Width = 100;
            // 
            // dataGridView5
            // 
            this.dataGridView5.Location = new System.Drawing.Point(510, 18);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.Size = new System.Drawing.Size(200, 232);
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.RowHeadersWidth = 24;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(730, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 17);
            this.label14.Text = "TERMİNALLER";
            this.label14.AutoSize = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ID";
            this.Column3.Name = "Column3";
            this.Column3.Width = 60;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "IP";
            this.Column4.Name = "Column4";
            this.Column4.Width = 180;
            // 
            // dataGridView7
            // 
            this.dataGridView7.Location = new System.Drawing.Point(730, 18);
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.Size = new System.Drawing.Size(320, 232);
            this.dataGridView7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4});
            this.dataGridView7.AllowUserToAddRows = true;
            this.dataGridView7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView7.RowHeadersWidth = 24;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(10, 275);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(140, 30);
            this.button11.Text = "KART YÜKLE";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(160, 275);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(140, 30);
            this.button12.Text = "KART OKU";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(310, 275);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(140, 30);
            this.button13.Text = "KART SİL";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(460, 275);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(160, 30);
            this.button8.Text = "ANTIPASS SIFIRLA";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button52
            // 
            this.button52.Location = new System.Drawing.Point(640, 275);
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(140, 30);
            this.button52.Text = "HATIRLA";
            this.button52.UseVisualStyleBackColor = true;
            this.button52.Click += new System.EventHandler(this.button52_Click);
            // 
            // button51
            // 
            this.button51.Location = new System.Drawing.Point(790, 275);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(140, 30);
            this.button51.Text = "GERİ YÜKLE";
            this.button51.UseVisualStyleBackColor = true;
            this.button51.Click += new System.EventHandler(this.button51_Click);
            // 
            // Column5
            // 
            this.Column5.HeaderText = "ID";
            this.Column5.Name = "Column5";
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "TERMİNAL";
            this.Column6.Name = "Column6";
            this.Column6.Width = 160;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "SEÇ";
            this.Column7.Name = "Column7";
            this.Column7.Width = 40;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "IP";
            this.Column8.Name = "Column8";
            this.Column8.Width = 160;
            // 
            // dataGridView3
            // 
            this.dataGridView3.Location = new System.Drawing.Point(10, 330);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(520, 260);
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dataGridView3.AllowUserToAddRows = true;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.RowHeadersWidth = 24;
            this.dataGridView3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView3_MouseDown);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 600);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(140, 30);
            this.button2.Text = "READERLAR";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(160, 600);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(190, 30);
            this.button10.Text = "TÜM KARTLARI YÜKLE";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(550, 312);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 17);
            this.label15.Text = "KARTLAR";
            this.label15.AutoSize = true;
            // 
            // listBox4
            // 
            this.listBox4.Location = new System.Drawing.Point(550, 330);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(180, 260);
            this.listBox4.HorizontalScrollbar = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(750, 312);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 17);
            this.label16.Text = "SONUÇ";
            this.label16.AutoSize = true;
            // 
            // listBox7
            // 
            this.listBox7.Location = new System.Drawing.Point(750, 330);
            this.listBox7.Name = "listBox7";
            this.listBox7.Size = new System.Drawing.Size(400, 260);
            this.listBox7.HorizontalScrollbar = true;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "KAPI";
            this.Column9.Name = "Column9";
            this.Column9.Width = 60;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "TANIM";
            this.Column10.Name = "Column10";
            this.Column10.Width = 160;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "GİRİŞ ID";
            this.Column11.Name = "Column11";
            this.Column11.Width = 90;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "GİRİŞ READER";
            this.Column12.Name = "Column12";
            this.Column12.Width = 110;
            // 
            // CIKIS
            // 
            this.CIKIS.HeaderText = "ÇIKIŞ ID";
            this.CIKIS.Name = "CIKIS";
            this.CIKIS.Width = 90;
            // 
            // ReaderIdColumn
            // 
            this.ReaderIdColumn.HeaderText = "ÇIKIŞ READER";
            this.ReaderIdColumn.Name = "ReaderIdColumn";
            this.ReaderIdColumn.Width = 110;
            // 
            // dataGridView16
            // 
            this.dataGridView16.Location = new System.Drawing.Point(10, 10);
            this.dataGridView16.Name = "dataGridView16";
            this.dataGridView16.Size = new System.Drawing.Size(760, 300);
            this.dataGridView16.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.CIKIS,
            this.ReaderIdColumn});
            this.dataGridView16.AllowUserToAddRows = true;
            this.dataGridView16.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView16.RowHeadersWidth = 24;
            this.dataGridView16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView16_MouseDown);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 320);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 30);
            this.button1.Text = "KAYDET";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(82, 17);
            this.label17.Text = "BAŞLANGIÇ";
            this.label17.AutoSize = true;
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.Location = new System.Drawing.Point(100, 10);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.Size = new System.Drawing.Size(170, 22);
            this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker6.CustomFormat = "dd.MM.yyyy HH:mm";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(285, 13);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 17);
            this.label18.Text = "BİTİŞ";
            this.label18.AutoSize = true;
            // 
            // dateTimePicker7
            // 
            this.dateTimePicker7.Location = new System.Drawing.Point(335, 10);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.Size = new System.Drawing.Size(170, 22);
            this.dateTimePicker7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker7.CustomFormat = "dd.MM.yyyy HH:mm";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(520, 13);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 17);
            this.label19.Text = "KART NO";
            this.label19.AutoSize = true;
            // 
            // textBox100
            // 
            this.textBox100.Location = new System.Drawing.Point(596, 10);
            this.textBox100.Name = "textBox100";
            this.textBox100.Size = new System.Drawing.Size(90, 22);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(700, 13);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(26, 17);
            this.label20.Text = "AD";
            this.label20.AutoSize = true;
            // 
            // textBox99
            // 
            this.textBox99.Location = new System.Drawing.Point(736, 10);
            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new System.Drawing.Size(90, 22);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(830, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(50, 17);
            this.label21.Text = "SİCİL";
            this.label21.AutoSize = true;
            // 
            // textBox98
            // 
            this.textBox98.Location = new System.Drawing.Point(890, 10);
            this.textBox98.Name = "textBox98";
            this.textBox98.Size = new System.Drawing.Size(90, 22);
            // 
            // button72
            // 
            this.button72.Location = new System.Drawing.Point(990, 6);
            this.button72.Name = "button72";
            this.button72.Size = new System.Drawing.Size(80, 30);
            this.button72.Text = "BUL";
            this.button72.UseVisualStyleBackColor = true;
            this.button72.Click += new System.EventHandler(this.button72_Click);
            // 
            // Column13
            // 
            this.Column13.HeaderText = "SEÇ";
            this.Column13.Name = "Column13";
            this.Column13.Width = 36;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "KAPI";
            this.Column14.Name = "Column14";
            this.Column14.Width = 50;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "TANIM";
            this.Column15.Name = "Column15";
            this.Column15.Width = 100;
            // 
            // dataGridView8
            // 
            this.dataGridView8.Location = new System.Drawing.Point(10, 42);
            this.dataGridView8.Name = "dataGridView8";
            this.dataGridView8.Size = new System.Drawing.Size(230, 150);
            this.dataGridView8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column13,
            this.Column14,
            this.Column15});
            this.dataGridView8.AllowUserToAddRows = false;
            this.dataGridView8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView8.RowHeadersWidth = 24;
            this.dataGridView8.CurrentCellChanged += new System.EventHandler(this.dataGridView8_CurrentCellChanged);
            // 
            // Column16
            // 
            this.Column16.HeaderText = "SEÇ";
            this.Column16.Name = "Column16";
            this.Column16.Width = 36;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "TERMİNAL";
            this.Column17.Name = "Column17";
            this.Column17.Width = 70;
            // 
            // dataGridView9
            // 
            this.dataGridView9.Location = new System.Drawing.Point(250, 42);
            this.dataGridView9.Name = "dataGridView9";
            this.dataGridView9.Size = new System.Drawing.Size(150, 150);
            this.dataGridView9.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column16,
            this.Column17});
            this.dataGridView9.AllowUserToAddRows = false;
            this.dataGridView9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView9.RowHeadersWidth = 24;
            this.dataGridView9.CurrentCellChanged += new System.EventHandler(this.dataGridView9_CurrentCellChanged);
            // 
            // Column18
            // 
            this.Column18.HeaderText = "SEÇ";
            this.Column18.Name = "Column18";
            this.Column18.Width = 36;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "KART NO";
            this.Column19.Name = "Column19";
            this.Column19.Width = 80;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "AD";
            this.Column20.Name = "Column20";
            this.Column20.Width = 85;
            // 
            // Column21
            // 
            this.Column21.HeaderText = "SOYAD";
            this.Column21.Name = "Column21";
            this.Column21.Width = 85;
            // 
            // dataGridView10
            // 
            this.dataGridView10.Location = new System.Drawing.Point(410, 42);
            this.dataGridView10.Name = "dataGridView10";
            this.dataGridView10.Size = new System.Drawing.Size(330, 150);
            this.dataGridView10.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column18,
            this.Column19,
            this.Column20,
            this.Column21});
            this.dataGridView10.AllowUserToAddRows = false;
            this.dataGridView10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView10.RowHeadersWidth = 24;
            this.dataGridView10.CurrentCellChanged += new System.EventHandler(this.dataGridView10_CurrentCellChanged);
            // 
            // Column22
            // 
            this.Column22.HeaderText = "SEÇ";
            this.Column22.Name = "Column22";
            this.Column22.Width = 36;
            // 
            // Column23
            // 
            this.Column23.HeaderText = "GRUP";
            this.Column23.Name = "Column23";
            this.Column23.Width = 70;
            // 
            // dataGridView11
            // 
            this.dataGridView11.Location = new System.Drawing.Point(750, 42);
            this.dataGridView11.Name = "dataGridView11";
            this.dataGridView11.Size = new System.Drawing.Size(150, 150);
            this.dataGridView11.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column22,
            this.Column23});
            this.dataGridView11.AllowUserToAddRows = false;
            this.dataGridView11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView11.RowHeadersWidth = 24;
            this.dataGridView11.CurrentCellChanged += new System.EventHandler(this.dataGridView11_CurrentCellChanged);
            // 
            // Column24
            // 
            this.Column24.HeaderText = "SEÇ";
            this.Column24.Name = "Column24";
            this.Column24.Width = 36;
            // 
            // Column25
            // 
            this.Column25.HeaderText = "BÖLÜM";
            this.Column25.Name = "Column25";
            this.Column25.Width = 160;
            // 
            // dataGridView12
            // 
            this.dataGridView12.Location = new System.Drawing.Point(910, 42);
            this.dataGridView12.Name = "dataGridView12";
            this.dataGridView12.Size = new System.Drawing.Size(240, 150);
            this.dataGridView12.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column24,
            this.Column25});
            this.dataGridView12.AllowUserToAddRows = false;
            this.dataGridView12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView12.RowHeadersWidth = 24;
            this.dataGridView12.CurrentCellChanged += new System.EventHandler(this.dataGridView12_CurrentCellChanged);
            // 
            // button74
            // 
            this.button74.Location = new System.Drawing.Point(10, 200);
            this.button74.Name = "button74";
            this.button74.Size = new System.Drawing.Size(140, 30);
            this.button74.Text = "KART LİSTESİ";
            this.button74.UseVisualStyleBackColor = true;
            this.button74.Click += new System.EventHandler(this.button74_Click);
            // 
            // button73
            // 
            this.button73.Location = new System.Drawing.Point(160, 200);
            this.button73.Name = "button73";
            this.button73.Size = new System.Drawing.Size(140, 30);
            this.button73.Text = "HAREKET RAPORU";
            this.button73.UseVisualStyleBackColor = true;
            this.button73.Click += new System.EventHandler(this.button73_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(310, 200);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(140, 30);
            this.button4.Text = "KONTROL RAPORU";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button71
            // 
            this.button71.Location = new System.Drawing.Point(460, 200);
            this.button71.Name = "button71";
            this.button71.Size = new System.Drawing.Size(160, 30);
            this.button71.Text = "TANIMSIZ KARTLAR";
            this.button71.UseVisualStyleBackColor = true;
            this.button71.Click += new System.EventHandler(this.button71_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(630, 200);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(140, 30);
            this.button6.Text = "RAPORLAR";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button6_MouseDown);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(780, 200);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(140, 30);
            this.button5.Text = "YAZDIR / EXCEL";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button5_MouseDown);
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(10, 238);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(1140, 18);
            this.label133.AutoSize = false;
            this.label133.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F, System.Drawing.FontStyle.Bold);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 258);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1140, 18);
            this.label8.AutoSize = false;
            this.label8.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8F);
            // 
            // listBox6
            // 
            this.listBox6.Location = new System.Drawing.Point(10, 278);
            this.listBox6.Name = "listBox6";
            this.listBox6.Size = new System.Drawing.Size(1140, 330);
            this.listBox6.HorizontalScrollbar = true;
            this.listBox6.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8F);
            // 
            // listBox5
            // 
            this.listBox5.Location = new System.Drawing.Point(10, 278);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(100, 40);
            this.listBox5.HorizontalScrollbar = true;
            this.listBox5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8F);
            this.listBox5.Visible = false;
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(1080, 6);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(30, 22);
            this.textBox8.Visible = false;
            // 
            // textBox92
            // 
            this.textBox92.Location = new System.Drawing.Point(1115, 6);
            this.textBox92.Name = "textBox92";
            this.textBox92.Size = new System.Drawing.Size(30, 22);
            this.textBox92.Visible = false;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(58, 17);
            this.label22.Text = "ŞİRKET";
            this.label22.AutoSize = true;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(170, 15);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(200, 22);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 48);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(146, 17);
            this.label23.Text = "İZİN SÜRESİ (dak)";
            this.label23.AutoSize = true;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(170, 45);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(200, 22);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 78);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(42, 17);
            this.label24.Text = "SAYI";
            this.label24.AutoSize = true;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(170, 75);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(200, 22);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 108);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(66, 17);
            this.label25.Text = "KATSAYI";
            this.label25.AutoSize = true;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(170, 105);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(200, 22);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(170, 135);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(140, 30);
            this.button3.Text = "KAYDET";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(420, 18);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(74, 17);
            this.label26.Text = "YAZICI 1";
            this.label26.AutoSize = true;
            // 
            // textBox85
            // 
            this.textBox85.Location = new System.Drawing.Point(580, 15);
            this.textBox85.Name = "textBox85";
            this.textBox85.Size = new System.Drawing.Size(200, 22);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(420, 48);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(74, 17);
            this.label27.Text = "YAZICI 2";
            this.label27.AutoSize = true;
            // 
            // textBox86
            // 
            this.textBox86.Location = new System.Drawing.Point(580, 45);
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new System.Drawing.Size(200, 22);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(420, 78);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(138, 17);
            this.label28.Text = "KART HANE SAYISI";
            this.label28.AutoSize = true;
            // 
            // textBox152
            // 
            this.textBox152.Location = new System.Drawing.Point(580, 75);
            this.textBox152.Name = "textBox152";
            this.textBox152.Size = new System.Drawing.Size(200, 22);
            this.textBox152.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox152_MouseClick);
            this.textBox152.TextChanged += new System.EventHandler(this.textBox152_TextChanged);
            // 
            // checkBox33
            // 
            this.checkBox33.Location = new System.Drawing.Point(580, 105);
            this.checkBox33.Name = "checkBox33";
            this.checkBox33.Size = new System.Drawing.Size(160, 22);
            this.checkBox33.Text = "SEÇENEK 33";
            this.checkBox33.UseVisualStyleBackColor = true;
            // 
            // checkBox34
            // 
            this.checkBox34.Location = new System.Drawing.Point(580, 135);
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.Size = new System.Drawing.Size(160, 22);
            this.checkBox34.Text = "DOSYAYA YAZ";
            this.checkBox34.UseVisualStyleBackColor = true;
            this.checkBox34.Click += new System.EventHandler(this.checkBox34_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(10, 200);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(190, 30);
            this.button7.Text = "VERİTABANINI BOŞALT";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(210, 200);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(190, 30);
            this.button9.Text = "BÖLÜMLERİ AKTAR";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button68
            // 
            this.button68.Location = new System.Drawing.Point(410, 200);
            this.button68.Name = "button68";
            this.button68.Size = new System.Drawing.Size(190, 30);
            this.button68.Text = "KULLANICILAR";
            this.button68.UseVisualStyleBackColor = true;
            this.button68.Click += new System.EventHandler(this.button68_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Enabled = false;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.EnabledChanged += new System.EventHandler(this.tabControl1_EnabledChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(600, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.önToolStripMenuItem,
            this.yazdırToolStripMenuItem,
            this.aYARLARToolStripMenuItem,
            this.excelToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // önToolStripMenuItem
            // 
            this.önToolStripMenuItem.Name = "önToolStripMenuItem";
            this.önToolStripMenuItem.Text = "ÖN İZLEME";
            this.önToolStripMenuItem.Click += new System.EventHandler(this.önToolStripMenuItem_Click);
            // 
            // yazdırToolStripMenuItem
            // 
            this.yazdırToolStripMenuItem.Name = "yazdırToolStripMenuItem";
            this.yazdırToolStripMenuItem.Text = "YAZDIR";
            this.yazdırToolStripMenuItem.Click += new System.EventHandler(this.yazdırToolStripMenuItem_Click);
            // 
            // aYARLARToolStripMenuItem
            // 
            this.aYARLARToolStripMenuItem.Name = "aYARLARToolStripMenuItem";
            this.aYARLARToolStripMenuItem.Text = "AYARLAR";
            this.aYARLARToolStripMenuItem.Click += new System.EventHandler(this.aYARLARToolStripMenuItem_Click);
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Text = "EXCEL";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kartListesiToolStripMenuItem,
            this.listeToolStripMenuItem,
            this.hareketRaporuToolStripMenuItem,
            this.kontrolRaporuToolStripMenuItem,
            this.süreAşımRaporuToolStripMenuItem,
            this.tutarListesiToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            // 
            // kartListesiToolStripMenuItem
            // 
            this.kartListesiToolStripMenuItem.Name = "kartListesiToolStripMenuItem";
            this.kartListesiToolStripMenuItem.Text = "KART LİSTESİ";
            this.kartListesiToolStripMenuItem.Click += new System.EventHandler(this.kartListesiToolStripMenuItem_Click);
            // 
            // listeToolStripMenuItem
            // 
            this.listeToolStripMenuItem.Name = "listeToolStripMenuItem";
            this.listeToolStripMenuItem.Text = "LİSTE";
            this.listeToolStripMenuItem.Click += new System.EventHandler(this.listeToolStripMenuItem_Click);
            // 
            // hareketRaporuToolStripMenuItem
            // 
            this.hareketRaporuToolStripMenuItem.Name = "hareketRaporuToolStripMenuItem";
            this.hareketRaporuToolStripMenuItem.Text = "HAREKET RAPORU";
            this.hareketRaporuToolStripMenuItem.Click += new System.EventHandler(this.hareketRaporuToolStripMenuItem_Click);
            // 
            // kontrolRaporuToolStripMenuItem
            // 
            this.kontrolRaporuToolStripMenuItem.Name = "kontrolRaporuToolStripMenuItem";
            this.kontrolRaporuToolStripMenuItem.Text = "KONTROL RAPORU";
            this.kontrolRaporuToolStripMenuItem.Click += new System.EventHandler(this.kontrolRaporuToolStripMenuItem_Click);
            // 
            // süreAşımRaporuToolStripMenuItem
            // 
            this.süreAşımRaporuToolStripMenuItem.Name = "süreAşımRaporuToolStripMenuItem";
            this.süreAşımRaporuToolStripMenuItem.Text = "SÜRE AŞIM RAPORU";
            this.süreAşımRaporuToolStripMenuItem.Click += new System.EventHandler(this.süreAşımRaporuToolStripMenuItem_Click);
            // 
            // tutarListesiToolStripMenuItem
            // 
            this.tutarListesiToolStripMenuItem.Name = "tutarListesiToolStripMenuItem";
            this.tutarListesiToolStripMenuItem.Text = "TUTAR LİSTESİ";
            this.tutarListesiToolStripMenuItem.Click += new System.EventHandler(this.tutarListesiToolStripMenuItem_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1180, 700);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.Text = "EVVOLIN";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip3.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.TabPage3.ResumeLayout(false);
            this.TabPage3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.DateTimePicker dateTimePicker5;
        private System.Windows.Forms.TextBox textBox107;
        private System.Windows.Forms.TextBox textBox152;
        private System.Windows.Forms.DataGridView dataGridView9;
        private System.Windows.Forms.DataGridView dataGridView10;
        private System.Windows.Forms.DataGridView dataGridView11;
        private System.Windows.Forms.DataGridView dataGridView12;
        private System.Windows.Forms.DateTimePicker dateTimePicker6;
        private System.Windows.Forms.DateTimePicker dateTimePicker7;
        private System.Windows.Forms.ListBox listBox6;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.DataGridView dataGridView8;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CIKIS;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReaderIdColumn;
        private System.Windows.Forms.ListBox listBox5;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabPage3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox103;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox104;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox105;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox110;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox111;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.CheckBox checkBox25;
        private System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.CheckBox checkBox27;
        private System.Windows.Forms.CheckBox checkBox28;
        private System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.CheckBox checkBox30;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridView dataGridView7;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button52;
        private System.Windows.Forms.Button button51;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ListBox listBox7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridView dataGridView16;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox100;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox99;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox98;
        private System.Windows.Forms.Button button72;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.Button button74;
        private System.Windows.Forms.Button button73;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button71;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox textBox92;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox85;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox86;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox checkBox33;
        private System.Windows.Forms.CheckBox checkBox34;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button68;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripMenuItem önToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yazdırToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aYARLARToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem kartListesiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hareketRaporuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontrolRaporuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem süreAşımRaporuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tutarListesiToolStripMenuItem;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Timer timer1;
    }
}
