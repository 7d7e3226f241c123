namespace CTtoCode.Edit_Form
{
    partial class AddPlayers
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPlayers));
            this.richTextBox1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button12 = new System.Windows.Forms.Button();
            this.n11 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.button11 = new System.Windows.Forms.Button();
            this.n10 = new System.Windows.Forms.ComboBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.button10 = new System.Windows.Forms.Button();
            this.n9 = new System.Windows.Forms.ComboBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.button9 = new System.Windows.Forms.Button();
            this.n8 = new System.Windows.Forms.ComboBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.button8 = new System.Windows.Forms.Button();
            this.n7 = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button7 = new System.Windows.Forms.Button();
            this.n6 = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.n5 = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.n4 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.n3 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.n2 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.n1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.sb2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.sb9 = new System.Windows.Forms.ComboBox();
            this.sb8 = new System.Windows.Forms.ComboBox();
            this.sb7 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.sb1 = new System.Windows.Forms.ComboBox();
            this.sb6 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.sb5 = new System.Windows.Forms.ComboBox();
            this.sb4 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.sb3 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(6, 29);
            this.richTextBox1.Multiline = true;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(262, 236);
            this.richTextBox1.TabIndex = 27;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(318, 256);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(377, 12);
            this.label16.TabIndex = 26;
            this.label16.Text = "注:门将、后卫、中场、前锋请指定场上存在的球员。否则会BUG死机。";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(272, 123);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(113, 48);
            this.label15.TabIndex = 25;
            this.label15.Text = "中文版可显示/添加:\r\n原地址数据\r\n78010-79FFF\r\n7FA70空地址数据";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(272, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 72);
            this.label14.TabIndex = 23;
            this.label14.Text = "日文版可显示:\r\n04c0-6000\r\n5000-7FFF\r\n旧512/新512\r\n以上不支持添加\r\n原空地址数据支持添加";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 608);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(593, 36);
            this.label12.TabIndex = 23;
            this.label12.Text = "该工具占用大量地址。只要有改动，将会把队伍数据转移到空地址,长度0x32~0x33。后期再修改不增加空地址。\r\n所以做改版是应该先调整人员，再对人员的数据进行调整，添加必杀等。\r\n队伍数据以0x0F结尾。如果后期空地址不够用，请自行调整多余的占位代码。";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.groupBox9);
            this.groupBox1.Controls.Add(this.groupBox10);
            this.groupBox1.Controls.Add(this.groupBox11);
            this.groupBox1.Controls.Add(this.groupBox12);
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(6, 271);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(689, 334);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "球员编辑";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(353, 304);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(215, 12);
            this.label17.TabIndex = 23;
            this.label17.Text = "队伍如果添加11个全明星容易出现BUG。";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button12);
            this.groupBox8.Controls.Add(this.n11);
            this.groupBox8.Location = new System.Drawing.Point(357, 228);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(310, 47);
            this.groupBox8.TabIndex = 11;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "NO.11";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(251, 18);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(56, 23);
            this.button12.TabIndex = 27;
            this.button12.Text = "Del";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button2_Click);
            // 
            // n11
            // 
            this.n11.FormattingEnabled = true;
            this.n11.Location = new System.Drawing.Point(6, 20);
            this.n11.Name = "n11";
            this.n11.Size = new System.Drawing.Size(235, 20);
            this.n11.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(574, 293);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(109, 35);
            this.button1.TabIndex = 22;
            this.button1.Text = "保存修改";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.button11);
            this.groupBox9.Controls.Add(this.n10);
            this.groupBox9.Location = new System.Drawing.Point(357, 175);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(310, 47);
            this.groupBox9.TabIndex = 10;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "NO.10";
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(251, 18);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(56, 23);
            this.button11.TabIndex = 26;
            this.button11.Text = "Del";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button2_Click);
            // 
            // n10
            // 
            this.n10.FormattingEnabled = true;
            this.n10.Location = new System.Drawing.Point(6, 20);
            this.n10.Name = "n10";
            this.n10.Size = new System.Drawing.Size(235, 20);
            this.n10.TabIndex = 1;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.button10);
            this.groupBox10.Controls.Add(this.n9);
            this.groupBox10.Location = new System.Drawing.Point(357, 122);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(310, 47);
            this.groupBox10.TabIndex = 8;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "NO.9";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(247, 18);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(56, 23);
            this.button10.TabIndex = 25;
            this.button10.Text = "Del";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button2_Click);
            // 
            // n9
            // 
            this.n9.FormattingEnabled = true;
            this.n9.Location = new System.Drawing.Point(6, 20);
            this.n9.Name = "n9";
            this.n9.Size = new System.Drawing.Size(235, 20);
            this.n9.TabIndex = 1;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.button9);
            this.groupBox11.Controls.Add(this.n8);
            this.groupBox11.Location = new System.Drawing.Point(357, 69);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(310, 47);
            this.groupBox11.TabIndex = 9;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "NO.8";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(248, 18);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(56, 23);
            this.button9.TabIndex = 24;
            this.button9.Text = "Del";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button2_Click);
            // 
            // n8
            // 
            this.n8.FormattingEnabled = true;
            this.n8.Location = new System.Drawing.Point(6, 20);
            this.n8.Name = "n8";
            this.n8.Size = new System.Drawing.Size(235, 20);
            this.n8.TabIndex = 1;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.button8);
            this.groupBox12.Controls.Add(this.n7);
            this.groupBox12.Location = new System.Drawing.Point(357, 16);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(310, 47);
            this.groupBox12.TabIndex = 7;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "NO.7";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(247, 18);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(56, 23);
            this.button8.TabIndex = 23;
            this.button8.Text = "Del";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button2_Click);
            // 
            // n7
            // 
            this.n7.FormattingEnabled = true;
            this.n7.Location = new System.Drawing.Point(6, 20);
            this.n7.Name = "n7";
            this.n7.Size = new System.Drawing.Size(235, 20);
            this.n7.TabIndex = 1;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button7);
            this.groupBox7.Controls.Add(this.n6);
            this.groupBox7.Location = new System.Drawing.Point(21, 281);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(310, 47);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "NO.6";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(247, 18);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(56, 23);
            this.button7.TabIndex = 7;
            this.button7.Text = "Del";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button2_Click);
            // 
            // n6
            // 
            this.n6.FormattingEnabled = true;
            this.n6.Location = new System.Drawing.Point(6, 20);
            this.n6.Name = "n6";
            this.n6.Size = new System.Drawing.Size(235, 20);
            this.n6.TabIndex = 1;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.button6);
            this.groupBox6.Controls.Add(this.n5);
            this.groupBox6.Location = new System.Drawing.Point(21, 228);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(310, 47);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "NO.5";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(248, 18);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(56, 23);
            this.button6.TabIndex = 6;
            this.button6.Text = "Del";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button2_Click);
            // 
            // n5
            // 
            this.n5.FormattingEnabled = true;
            this.n5.Location = new System.Drawing.Point(6, 20);
            this.n5.Name = "n5";
            this.n5.Size = new System.Drawing.Size(235, 20);
            this.n5.TabIndex = 1;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button5);
            this.groupBox5.Controls.Add(this.n4);
            this.groupBox5.Location = new System.Drawing.Point(21, 175);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(310, 47);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "NO.4";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(247, 18);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(56, 23);
            this.button5.TabIndex = 5;
            this.button5.Text = "Del";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button2_Click);
            // 
            // n4
            // 
            this.n4.FormattingEnabled = true;
            this.n4.Location = new System.Drawing.Point(6, 20);
            this.n4.Name = "n4";
            this.n4.Size = new System.Drawing.Size(235, 20);
            this.n4.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button4);
            this.groupBox4.Controls.Add(this.n3);
            this.groupBox4.Location = new System.Drawing.Point(21, 122);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(310, 47);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "NO.3";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(248, 18);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(56, 23);
            this.button4.TabIndex = 4;
            this.button4.Text = "Del";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button2_Click);
            // 
            // n3
            // 
            this.n3.FormattingEnabled = true;
            this.n3.Location = new System.Drawing.Point(6, 20);
            this.n3.Name = "n3";
            this.n3.Size = new System.Drawing.Size(235, 20);
            this.n3.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.n2);
            this.groupBox3.Location = new System.Drawing.Point(21, 69);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(310, 47);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "NO.2";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(247, 18);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(56, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "Del";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button2_Click);
            // 
            // n2
            // 
            this.n2.FormattingEnabled = true;
            this.n2.Location = new System.Drawing.Point(6, 20);
            this.n2.Name = "n2";
            this.n2.Size = new System.Drawing.Size(235, 20);
            this.n2.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.n1);
            this.groupBox2.Location = new System.Drawing.Point(21, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 47);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "GK";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(248, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Del";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // n1
            // 
            this.n1.FormattingEnabled = true;
            this.n1.Location = new System.Drawing.Point(6, 20);
            this.n1.Name = "n1";
            this.n1.Size = new System.Drawing.Size(235, 20);
            this.n1.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(425, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "？？";
            // 
            // sb2
            // 
            this.sb2.Enabled = false;
            this.sb2.FormattingEnabled = true;
            this.sb2.Location = new System.Drawing.Point(460, 43);
            this.sb2.Name = "sb2";
            this.sb2.Size = new System.Drawing.Size(235, 20);
            this.sb2.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(383, 229);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "角球传球AI";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(383, 203);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "角球进攻AI";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(329, 177);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "角球主罚者号码(高位)";
            // 
            // sb9
            // 
            this.sb9.FormattingEnabled = true;
            this.sb9.Items.AddRange(new object[] {
            "00",
            "1C",
            "1D",
            "1E",
            "1F"});
            this.sb9.Location = new System.Drawing.Point(460, 226);
            this.sb9.Name = "sb9";
            this.sb9.Size = new System.Drawing.Size(235, 20);
            this.sb9.TabIndex = 16;
            // 
            // sb8
            // 
            this.sb8.FormattingEnabled = true;
            this.sb8.Items.AddRange(new object[] {
            "00",
            "1C",
            "1D",
            "1E",
            "1F"});
            this.sb8.Location = new System.Drawing.Point(460, 200);
            this.sb8.Name = "sb8";
            this.sb8.Size = new System.Drawing.Size(235, 20);
            this.sb8.TabIndex = 15;
            // 
            // sb7
            // 
            this.sb7.FormattingEnabled = true;
            this.sb7.Items.AddRange(new object[] {
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "71",
            "80",
            "90",
            "91",
            "A0",
            "A1",
            "B0"});
            this.sb7.Location = new System.Drawing.Point(460, 174);
            this.sb7.Name = "sb7";
            this.sb7.Size = new System.Drawing.Size(235, 20);
            this.sb7.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(401, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "阵型战术";
            // 
            // sb1
            // 
            this.sb1.FormattingEnabled = true;
            this.sb1.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "10",
            "11",
            "12",
            "13",
            "20",
            "21",
            "22",
            "23"});
            this.sb1.Location = new System.Drawing.Point(460, 17);
            this.sb1.Name = "sb1";
            this.sb1.Size = new System.Drawing.Size(235, 20);
            this.sb1.TabIndex = 12;
            // 
            // sb6
            // 
            this.sb6.FormattingEnabled = true;
            this.sb6.Location = new System.Drawing.Point(460, 148);
            this.sb6.Name = "sb6";
            this.sb6.Size = new System.Drawing.Size(235, 20);
            this.sb6.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(419, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "前锋";
            // 
            // sb5
            // 
            this.sb5.FormattingEnabled = true;
            this.sb5.Location = new System.Drawing.Point(460, 122);
            this.sb5.Name = "sb5";
            this.sb5.Size = new System.Drawing.Size(235, 20);
            this.sb5.TabIndex = 9;
            // 
            // sb4
            // 
            this.sb4.FormattingEnabled = true;
            this.sb4.Location = new System.Drawing.Point(460, 96);
            this.sb4.Name = "sb4";
            this.sb4.Size = new System.Drawing.Size(235, 20);
            this.sb4.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(419, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "中场";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(419, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "后卫";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(419, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "门将";
            // 
            // sb3
            // 
            this.sb3.FormattingEnabled = true;
            this.sb3.Location = new System.Drawing.Point(460, 70);
            this.sb3.Name = "sb3";
            this.sb3.Size = new System.Drawing.Size(235, 20);
            this.sb3.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(272, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "      ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(272, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "       ";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(6, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(262, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(12, 652);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(317, 36);
            this.label13.TabIndex = 28;
            this.label13.Text = "---------------------2016版更新---------------------\r\n日文版:会优先写入3BDXX，如无空地址，自动写入3FDXX\r\n中文版:直接写入78XXX";
            // 
            // AddPlayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 696);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.sb2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.sb9);
            this.Controls.Add(this.sb8);
            this.Controls.Add(this.sb7);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.sb1);
            this.Controls.Add(this.sb6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.sb5);
            this.Controls.Add(this.sb4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sb3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddPlayers";
            this.Text = "Add Players   支持中/日/英版";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Add_Players_FormClosing);
            this.Load += new System.EventHandler(this.AddPlayers_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox sb3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox sb4;
        private System.Windows.Forms.ComboBox sb5;
        private System.Windows.Forms.ComboBox sb6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox sb1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox sb7;
        private System.Windows.Forms.ComboBox sb8;
        private System.Windows.Forms.ComboBox sb9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox sb2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ComboBox n11;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ComboBox n10;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox n9;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ComboBox n8;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ComboBox n7;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox n6;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox n5;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox n4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox n3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox n2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox n1;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox richTextBox1;
        private System.Windows.Forms.Label label13;
    }
}
