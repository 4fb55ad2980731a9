namespace CharGen
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.babText = new System.Windows.Forms.TextBox();
            this.willText = new System.Windows.Forms.TextBox();
            this.rflxText = new System.Windows.Forms.TextBox();
            this.fortText = new System.Windows.Forms.TextBox();
            this.skillPtsText = new System.Windows.Forms.TextBox();
            this.spellPtsText = new System.Windows.Forms.TextBox();
            this.healthText = new System.Windows.Forms.TextBox();
            this.initialClassCmb = new System.Windows.Forms.ComboBox();
            this.raceCmb = new System.Windows.Forms.ComboBox();
            this.chaModifierText = new System.Windows.Forms.TextBox();
            this.chaIncrementText = new System.Windows.Forms.TextBox();
            this.chaSpin = new System.Windows.Forms.NumericUpDown();
            this.wisModifierText = new System.Windows.Forms.TextBox();
            this.wisIncrementText = new System.Windows.Forms.TextBox();
            this.wisSpin = new System.Windows.Forms.NumericUpDown();
            this.intModifierText = new System.Windows.Forms.TextBox();
            this.intIncrementText = new System.Windows.Forms.TextBox();
            this.intSpin = new System.Windows.Forms.NumericUpDown();
            this.conModifierText = new System.Windows.Forms.TextBox();
            this.conIncrementText = new System.Windows.Forms.TextBox();
            this.conSpin = new System.Windows.Forms.NumericUpDown();
            this.dexModifierText = new System.Windows.Forms.TextBox();
            this.dexIncrementText = new System.Windows.Forms.TextBox();
            this.dexSpin = new System.Windows.Forms.NumericUpDown();
            this.statPtsLeftText = new System.Windows.Forms.TextBox();
            this.strModifierText = new System.Windows.Forms.TextBox();
            this.strIncrementText = new System.Windows.Forms.TextBox();
            this.strSpin = new System.Windows.Forms.NumericUpDown();
            this.editLevelBtn = new System.Windows.Forms.Button();
            this.addLevelBtn = new System.Windows.Forms.Button();
            this.progResetBtn = new System.Windows.Forms.Button();
            this.levellingList = new System.Windows.Forms.ListView();
            this.enhancements = new System.Windows.Forms.ColumnHeader();
            this.reportRich = new System.Windows.Forms.RichTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTemplateAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideFreeFeatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showUnfilledSlotsOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            System.Windows.Forms.TabPage initialStats = new System.Windows.Forms.TabPage();
            System.Windows.Forms.Label label22 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label20 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label21 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label19 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label18 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label17 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.TabPage levelProg = new System.Windows.Forms.TabPage();
            System.Windows.Forms.ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader3 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader4 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader5 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader6 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader8 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader7 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader9 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.TabPage finalReport = new System.Windows.Forms.TabPage();
            System.Windows.Forms.ToolStripMenuItem featsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            initialStats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wisSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dexSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strSpin)).BeginInit();
            levelProg.SuspendLayout();
            finalReport.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();

            initialStats.Controls.Add(label22);
            initialStats.Controls.Add(this.textBox2);
            initialStats.Controls.Add(label20);
            initialStats.Controls.Add(this.textBox3);
            initialStats.Controls.Add(label21);
            initialStats.Controls.Add(this.textBox1);
            initialStats.Controls.Add(label19);
            initialStats.Controls.Add(this.babText);
            initialStats.Controls.Add(label18);
            initialStats.Controls.Add(this.willText);
            initialStats.Controls.Add(label17);
            initialStats.Controls.Add(this.rflxText);
            initialStats.Controls.Add(label16);
            initialStats.Controls.Add(this.fortText);
            initialStats.Controls.Add(label15);
            initialStats.Controls.Add(this.skillPtsText);
            initialStats.Controls.Add(this.spellPtsText);
            initialStats.Controls.Add(this.healthText);
            initialStats.Controls.Add(label14);
            initialStats.Controls.Add(label13);
            initialStats.Controls.Add(label12);
            initialStats.Controls.Add(this.initialClassCmb);
            initialStats.Controls.Add(this.raceCmb);
            initialStats.Controls.Add(label11);
            initialStats.Controls.Add(label10);
            initialStats.Controls.Add(this.chaModifierText);
            initialStats.Controls.Add(this.chaIncrementText);
            initialStats.Controls.Add(this.chaSpin);
            initialStats.Controls.Add(this.wisModifierText);
            initialStats.Controls.Add(this.wisIncrementText);
            initialStats.Controls.Add(this.wisSpin);
            initialStats.Controls.Add(this.intModifierText);
            initialStats.Controls.Add(this.intIncrementText);
            initialStats.Controls.Add(this.intSpin);
            initialStats.Controls.Add(this.conModifierText);
            initialStats.Controls.Add(this.conIncrementText);
            initialStats.Controls.Add(this.conSpin);
            initialStats.Controls.Add(this.dexModifierText);
            initialStats.Controls.Add(this.dexIncrementText);
            initialStats.Controls.Add(this.dexSpin);
            initialStats.Controls.Add(label9);
            initialStats.Controls.Add(label8);
            initialStats.Controls.Add(label7);
            initialStats.Controls.Add(this.statPtsLeftText);
            initialStats.Controls.Add(this.strModifierText);
            initialStats.Controls.Add(this.strIncrementText);
            initialStats.Controls.Add(label6);
            initialStats.Controls.Add(label5);
            initialStats.Controls.Add(label4);
            initialStats.Controls.Add(label3);
            initialStats.Controls.Add(label2);
            initialStats.Controls.Add(label1);
            initialStats.Controls.Add(this.strSpin);
            initialStats.Location = new System.Drawing.Point(4, 22);
            initialStats.Name = "initialStats";
            initialStats.Padding = new System.Windows.Forms.Padding(3);
            initialStats.Size = new System.Drawing.Size(500, 331);
            initialStats.TabIndex = 0;
            initialStats.Text = "Initial Stats";
            initialStats.UseVisualStyleBackColor = true;

            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(110, 234);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(67, 13);
            label22.TabIndex = 52;
            label22.Text = "Attack Mods";
            label22.Visible = false;

            this.textBox2.Location = new System.Drawing.Point(150, 276);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(45, 20);
            this.textBox2.TabIndex = 51;
            this.textBox2.TabStop = false;
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox2.Visible = false;

            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(201, 279);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(70, 13);
            label20.TabIndex = 50;
            label20.Text = "Ranged Dmg";
            label20.Visible = false;

            this.textBox3.Location = new System.Drawing.Point(150, 250);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(45, 20);
            this.textBox3.TabIndex = 49;
            this.textBox3.TabStop = false;
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox3.Visible = false;

            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(201, 253);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(64, 13);
            label21.TabIndex = 48;
            label21.Text = "Ranged Atk";
            label21.Visible = false;

            this.textBox1.Location = new System.Drawing.Point(88, 276);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(45, 20);
            this.textBox1.TabIndex = 47;
            this.textBox1.TabStop = false;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.Visible = false;

            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(21, 279);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(61, 13);
            label19.TabIndex = 46;
            label19.Text = "Melee Dmg";
            label19.Visible = false;

            this.babText.Location = new System.Drawing.Point(88, 250);
            this.babText.Name = "babText";
            this.babText.ReadOnly = true;
            this.babText.Size = new System.Drawing.Size(45, 20);
            this.babText.TabIndex = 45;
            this.babText.TabStop = false;
            this.babText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.babText.Visible = false;

            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(27, 253);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(55, 13);
            label18.TabIndex = 44;
            label18.Text = "Melee Atk";
            label18.Visible = false;

            this.willText.Location = new System.Drawing.Point(150, 214);
            this.willText.Name = "willText";
            this.willText.ReadOnly = true;
            this.willText.Size = new System.Drawing.Size(45, 20);
            this.willText.TabIndex = 43;
            this.willText.TabStop = false;
            this.willText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(201, 217);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(53, 13);
            label17.TabIndex = 42;
            label17.Text = "Willpower";

            this.rflxText.Location = new System.Drawing.Point(150, 188);
            this.rflxText.Name = "rflxText";
            this.rflxText.ReadOnly = true;
            this.rflxText.Size = new System.Drawing.Size(45, 20);
            this.rflxText.TabIndex = 41;
            this.rflxText.TabStop = false;
            this.rflxText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(201, 191);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(37, 13);
            label16.TabIndex = 40;
            label16.Text = "Reflex";

            this.fortText.Location = new System.Drawing.Point(150, 162);
            this.fortText.Name = "fortText";
            this.fortText.ReadOnly = true;
            this.fortText.Size = new System.Drawing.Size(45, 20);
            this.fortText.TabIndex = 39;
            this.fortText.TabStop = false;
            this.fortText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(201, 165);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(48, 13);
            label15.TabIndex = 38;
            label15.Text = "Fortitude";

            this.skillPtsText.Location = new System.Drawing.Point(88, 214);
            this.skillPtsText.Name = "skillPtsText";
            this.skillPtsText.ReadOnly = true;
            this.skillPtsText.Size = new System.Drawing.Size(45, 20);
            this.skillPtsText.TabIndex = 37;
            this.skillPtsText.TabStop = false;
            this.skillPtsText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.spellPtsText.Location = new System.Drawing.Point(88, 188);
            this.spellPtsText.Name = "spellPtsText";
            this.spellPtsText.ReadOnly = true;
            this.spellPtsText.Size = new System.Drawing.Size(45, 20);
            this.spellPtsText.TabIndex = 36;
            this.spellPtsText.TabStop = false;
            this.spellPtsText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.healthText.Location = new System.Drawing.Point(88, 162);
            this.healthText.Name = "healthText";
            this.healthText.ReadOnly = true;
            this.healthText.Size = new System.Drawing.Size(45, 20);
            this.healthText.TabIndex = 35;
            this.healthText.TabStop = false;
            this.healthText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(24, 217);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(58, 13);
            label14.TabIndex = 34;
            label14.Text = "Skill Points";

            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(20, 191);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(62, 13);
            label13.TabIndex = 33;
            label13.Text = "Spell Points";

            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(44, 165);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(38, 13);
            label12.TabIndex = 32;
            label12.Text = "Health";

            this.initialClassCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.initialClassCmb.Enabled = false;
            this.initialClassCmb.FormattingEnabled = true;
            this.initialClassCmb.Location = new System.Drawing.Point(115, 67);
            this.initialClassCmb.MaxDropDownItems = 15;
            this.initialClassCmb.Name = "initialClassCmb";
            this.initialClassCmb.Size = new System.Drawing.Size(88, 21);
            this.initialClassCmb.Sorted = true;
            this.initialClassCmb.TabIndex = 1;
            this.initialClassCmb.SelectionChangeCommitted += new System.EventHandler(this.initialClassCmb_SelectionChangeCommitted);

            this.raceCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.raceCmb.FormattingEnabled = true;
            this.raceCmb.Location = new System.Drawing.Point(115, 35);
            this.raceCmb.Name = "raceCmb";
            this.raceCmb.Size = new System.Drawing.Size(88, 21);
            this.raceCmb.Sorted = true;
            this.raceCmb.TabIndex = 0;
            this.raceCmb.SelectionChangeCommitted += new System.EventHandler(this.raceCmb_SelectionChangeCommitted);

            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(50, 70);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(59, 13);
            label11.TabIndex = 29;
            label11.Text = "Initial Class";

            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(76, 38);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(33, 13);
            label10.TabIndex = 28;
            label10.Text = "Race";

            this.chaModifierText.Location = new System.Drawing.Point(439, 254);
            this.chaModifierText.Name = "chaModifierText";
            this.chaModifierText.ReadOnly = true;
            this.chaModifierText.Size = new System.Drawing.Size(34, 20);
            this.chaModifierText.TabIndex = 27;
            this.chaModifierText.TabStop = false;
            this.chaModifierText.Text = "-1";
            this.chaModifierText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.chaIncrementText.Location = new System.Drawing.Point(391, 254);
            this.chaIncrementText.Name = "chaIncrementText";
            this.chaIncrementText.ReadOnly = true;
            this.chaIncrementText.Size = new System.Drawing.Size(34, 20);
            this.chaIncrementText.TabIndex = 26;
            this.chaIncrementText.TabStop = false;
            this.chaIncrementText.Text = "1";
            this.chaIncrementText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.chaSpin.Enabled = false;
            this.chaSpin.Location = new System.Drawing.Point(332, 254);
            this.chaSpin.Maximum = new decimal(new int[] { 18, 0, 0, 0 });
            this.chaSpin.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.chaSpin.Name = "chaSpin";
            this.chaSpin.ReadOnly = true;
            this.chaSpin.Size = new System.Drawing.Size(45, 20);
            this.chaSpin.TabIndex = 7;
            this.chaSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chaSpin.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.chaSpin.ValueChanged += new System.EventHandler(this.InitialStatsChanged);

            this.wisModifierText.Location = new System.Drawing.Point(439, 228);
            this.wisModifierText.Name = "wisModifierText";
            this.wisModifierText.ReadOnly = true;
            this.wisModifierText.Size = new System.Drawing.Size(34, 20);
            this.wisModifierText.TabIndex = 24;
            this.wisModifierText.TabStop = false;
            this.wisModifierText.Text = "-1";
            this.wisModifierText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.wisIncrementText.Location = new System.Drawing.Point(391, 228);
            this.wisIncrementText.Name = "wisIncrementText";
            this.wisIncrementText.ReadOnly = true;
            this.wisIncrementText.Size = new System.Drawing.Size(34, 20);
            this.wisIncrementText.TabIndex = 23;
            this.wisIncrementText.TabStop = false;
            this.wisIncrementText.Text = "1";
            this.wisIncrementText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.wisSpin.Enabled = false;
            this.wisSpin.Location = new System.Drawing.Point(332, 228);
            this.wisSpin.Maximum = new decimal(new int[] { 18, 0, 0, 0 });
            this.wisSpin.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.wisSpin.Name = "wisSpin";
            this.wisSpin.ReadOnly = true;
            this.wisSpin.Size = new System.Drawing.Size(45, 20);
            this.wisSpin.TabIndex = 6;
            this.wisSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.wisSpin.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.wisSpin.ValueChanged += new System.EventHandler(this.InitialStatsChanged);

            this.intModifierText.Location = new System.Drawing.Point(439, 202);
            this.intModifierText.Name = "intModifierText";
            this.intModifierText.ReadOnly = true;
            this.intModifierText.Size = new System.Drawing.Size(34, 20);
            this.intModifierText.TabIndex = 21;
            this.intModifierText.TabStop = false;
            this.intModifierText.Text = "-1";
            this.intModifierText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.intIncrementText.Location = new System.Drawing.Point(391, 202);
            this.intIncrementText.Name = "intIncrementText";
            this.intIncrementText.ReadOnly = true;
            this.intIncrementText.Size = new System.Drawing.Size(34, 20);
            this.intIncrementText.TabIndex = 20;
            this.intIncrementText.TabStop = false;
            this.intIncrementText.Text = "1";
            this.intIncrementText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.intSpin.Enabled = false;
            this.intSpin.Location = new System.Drawing.Point(332, 202);
            this.intSpin.Maximum = new decimal(new int[] { 18, 0, 0, 0 });
            this.intSpin.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.intSpin.Name = "intSpin";
            this.intSpin.ReadOnly = true;
            this.intSpin.Size = new System.Drawing.Size(45, 20);
            this.intSpin.TabIndex = 5;
            this.intSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.intSpin.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.intSpin.ValueChanged += new System.EventHandler(this.InitialStatsChanged);

            this.conModifierText.Location = new System.Drawing.Point(439, 176);
            this.conModifierText.Name = "conModifierText";
            this.conModifierText.ReadOnly = true;
            this.conModifierText.Size = new System.Drawing.Size(34, 20);
            this.conModifierText.TabIndex = 18;
            this.conModifierText.TabStop = false;
            this.conModifierText.Text = "-1";
            this.conModifierText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.conIncrementText.Location = new System.Drawing.Point(391, 176);
            this.conIncrementText.Name = "conIncrementText";
            this.conIncrementText.ReadOnly = true;
            this.conIncrementText.Size = new System.Drawing.Size(34, 20);
            this.conIncrementText.TabIndex = 17;
            this.conIncrementText.TabStop = false;
            this.conIncrementText.Text = "1";
            this.conIncrementText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.conSpin.Enabled = false;
            this.conSpin.Location = new System.Drawing.Point(332, 176);
            this.conSpin.Maximum = new decimal(new int[] { 18, 0, 0, 0 });
            this.conSpin.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.conSpin.Name = "conSpin";
            this.conSpin.ReadOnly = true;
            this.conSpin.Size = new System.Drawing.Size(45, 20);
            this.conSpin.TabIndex = 4;
            this.conSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.conSpin.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.conSpin.ValueChanged += new System.EventHandler(this.InitialStatsChanged);

            this.dexModifierText.Location = new System.Drawing.Point(439, 150);
            this.dexModifierText.Name = "dexModifierText";
            this.dexModifierText.ReadOnly = true;
            this.dexModifierText.Size = new System.Drawing.Size(34, 20);
            this.dexModifierText.TabIndex = 15;
            this.dexModifierText.TabStop = false;
            this.dexModifierText.Text = "-1";
            this.dexModifierText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.dexIncrementText.Location = new System.Drawing.Point(391, 150);
            this.dexIncrementText.Name = "dexIncrementText";
            this.dexIncrementText.ReadOnly = true;
            this.dexIncrementText.Size = new System.Drawing.Size(34, 20);
            this.dexIncrementText.TabIndex = 14;
            this.dexIncrementText.TabStop = false;
            this.dexIncrementText.Text = "1";
            this.dexIncrementText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.dexSpin.Enabled = false;
            this.dexSpin.Location = new System.Drawing.Point(332, 150);
            this.dexSpin.Maximum = new decimal(new int[] { 18, 0, 0, 0 });
            this.dexSpin.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.dexSpin.Name = "dexSpin";
            this.dexSpin.ReadOnly = true;
            this.dexSpin.Size = new System.Drawing.Size(45, 20);
            this.dexSpin.TabIndex = 3;
            this.dexSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dexSpin.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.dexSpin.ValueChanged += new System.EventHandler(this.InitialStatsChanged);

            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(435, 108);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(44, 13);
            label9.TabIndex = 12;
            label9.Text = "Modifier";

            label8.Location = new System.Drawing.Point(386, 94);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(46, 29);
            label8.TabIndex = 11;
            label8.Text = "Cost to Raise";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(327, 54);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(82, 13);
            label7.TabIndex = 10;
            label7.Text = "Points to Spend";

            this.statPtsLeftText.Location = new System.Drawing.Point(415, 51);
            this.statPtsLeftText.Name = "statPtsLeftText";
            this.statPtsLeftText.ReadOnly = true;
            this.statPtsLeftText.Size = new System.Drawing.Size(45, 20);
            this.statPtsLeftText.TabIndex = 9;
            this.statPtsLeftText.TabStop = false;
            this.statPtsLeftText.Text = "28";
            this.statPtsLeftText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.strModifierText.Location = new System.Drawing.Point(439, 124);
            this.strModifierText.Name = "strModifierText";
            this.strModifierText.ReadOnly = true;
            this.strModifierText.Size = new System.Drawing.Size(34, 20);
            this.strModifierText.TabIndex = 8;
            this.strModifierText.TabStop = false;
            this.strModifierText.Text = "-1";
            this.strModifierText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.strIncrementText.Location = new System.Drawing.Point(391, 124);
            this.strIncrementText.Name = "strIncrementText";
            this.strIncrementText.ReadOnly = true;
            this.strIncrementText.Size = new System.Drawing.Size(34, 20);
            this.strIncrementText.TabIndex = 7;
            this.strIncrementText.TabStop = false;
            this.strIncrementText.Text = "1";
            this.strIncrementText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(297, 257);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(29, 13);
            label6.TabIndex = 6;
            label6.Text = "CHA";

            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(298, 231);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(28, 13);
            label5.TabIndex = 5;
            label5.Text = "WIS";

            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(301, 205);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(25, 13);
            label4.TabIndex = 4;
            label4.Text = "INT";

            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(296, 179);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(30, 13);
            label3.TabIndex = 3;
            label3.Text = "CON";

            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(297, 153);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 13);
            label2.TabIndex = 2;
            label2.Text = "DEX";

            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(297, 127);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 13);
            label1.TabIndex = 1;
            label1.Text = "STR";

            this.strSpin.Enabled = false;
            this.strSpin.Location = new System.Drawing.Point(332, 124);
            this.strSpin.Maximum = new decimal(new int[] { 18, 0, 0, 0 });
            this.strSpin.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.strSpin.Name = "strSpin";
            this.strSpin.ReadOnly = true;
            this.strSpin.Size = new System.Drawing.Size(45, 20);
            this.strSpin.TabIndex = 2;
            this.strSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.strSpin.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.strSpin.ValueChanged += new System.EventHandler(this.InitialStatsChanged);

            levelProg.Controls.Add(this.editLevelBtn);
            levelProg.Controls.Add(this.addLevelBtn);
            levelProg.Controls.Add(this.progResetBtn);
            levelProg.Controls.Add(this.levellingList);
            levelProg.Location = new System.Drawing.Point(4, 22);
            levelProg.Name = "levelProg";
            levelProg.Padding = new System.Windows.Forms.Padding(3);
            levelProg.Size = new System.Drawing.Size(500, 331);
            levelProg.TabIndex = 1;
            levelProg.Text = "Level Progression";
            levelProg.UseVisualStyleBackColor = true;

            this.editLevelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editLevelBtn.Enabled = false;
            this.editLevelBtn.Location = new System.Drawing.Point(99, 296);
            this.editLevelBtn.Name = "editLevelBtn";
            this.editLevelBtn.Size = new System.Drawing.Size(85, 23);
            this.editLevelBtn.TabIndex = 1;
            this.editLevelBtn.Text = "Edit Level...";
            this.editLevelBtn.UseVisualStyleBackColor = true;
            this.editLevelBtn.Click += new System.EventHandler(this.editLevelBtn_Click);

            this.addLevelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addLevelBtn.Enabled = false;
            this.addLevelBtn.Location = new System.Drawing.Point(8, 296);
            this.addLevelBtn.Name = "addLevelBtn";
            this.addLevelBtn.Size = new System.Drawing.Size(85, 23);
            this.addLevelBtn.TabIndex = 0;
            this.addLevelBtn.Text = "Add Level...";
            this.addLevelBtn.UseVisualStyleBackColor = true;
            this.addLevelBtn.Click += new System.EventHandler(this.addLevelBtn_Click);

            this.progResetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progResetBtn.Enabled = false;
            this.progResetBtn.Location = new System.Drawing.Point(404, 296);
            this.progResetBtn.Name = "progResetBtn";
            this.progResetBtn.Size = new System.Drawing.Size(85, 23);
            this.progResetBtn.TabIndex = 2;
            this.progResetBtn.Text = "Reset";
            this.progResetBtn.UseVisualStyleBackColor = true;

            this.levellingList.AllowColumnReorder = true;
            this.levellingList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.levellingList.AutoArrange = false;
            this.levellingList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            columnHeader2,
            columnHeader3,
            columnHeader4,
            columnHeader5,
            columnHeader6,
            columnHeader8,
            columnHeader7,
            this.enhancements,
            columnHeader9});
            this.levellingList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.levellingList.FullRowSelect = true;
            this.levellingList.GridLines = true;
            this.levellingList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.levellingList.HideSelection = false;
            this.levellingList.Location = new System.Drawing.Point(0, 3);
            this.levellingList.MultiSelect = false;
            this.levellingList.Name = "levellingList";
            this.levellingList.Size = new System.Drawing.Size(497, 287);
            this.levellingList.TabIndex = 3;
            this.levellingList.UseCompatibleStateImageBehavior = false;
            this.levellingList.View = System.Windows.Forms.View.Details;
            this.levellingList.DoubleClick += new System.EventHandler(this.editLevelBtn_Click);
            this.levellingList.SelectedIndexChanged += new System.EventHandler(this.levellingList_SelectedIndexChanged);
            columnHeader1.Text = "#";
            columnHeader1.Width = 25;
            columnHeader2.Text = "Class";
            columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            columnHeader2.Width = 65;
            columnHeader3.Text = "HP";
            columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            columnHeader3.Width = 31;
            columnHeader4.Text = "SP";
            columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            columnHeader4.Width = 32;
            columnHeader5.Text = "BaB";
            columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            columnHeader5.Width = 37;
            columnHeader6.Text = "Save Mods (Fort/Rflx/Will)";
            columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            columnHeader6.Width = 59;
            columnHeader8.Text = "Skills";
            columnHeader8.Width = 115;
            columnHeader7.Text = "Feats";
            columnHeader7.Width = 115;
            this.enhancements.Text = "Enhancements";
            this.enhancements.Width = 115;
            columnHeader9.Text = "New Spells";
            columnHeader9.Width = 110;

            finalReport.Controls.Add(this.reportRich);
            finalReport.Location = new System.Drawing.Point(4, 22);
            finalReport.Name = "finalReport";
            finalReport.Padding = new System.Windows.Forms.Padding(3);
            finalReport.Size = new System.Drawing.Size(500, 331);
            finalReport.TabIndex = 2;
            finalReport.Text = "Final Report";
            finalReport.UseVisualStyleBackColor = true;

            this.reportRich.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.reportRich.BackColor = System.Drawing.SystemColors.Window;
            this.reportRich.Location = new System.Drawing.Point(0, 0);
            this.reportRich.Name = "reportRich";
            this.reportRich.ReadOnly = true;
            this.reportRich.Size = new System.Drawing.Size(497, 328);
            this.reportRich.TabIndex = 0;
            this.reportRich.Text = "";
            this.reportRich.WordWrap = false;
        
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(initialStats);
            this.tabControl1.Controls.Add(levelProg);
            this.tabControl1.Controls.Add(finalReport);
            this.tabControl1.Location = new System.Drawing.Point(0, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(508, 357);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
        
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(505, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip";

            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTemplateToolStripMenuItem,
            this.openTemplateToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveTemplateToolStripMenuItem,
            this.saveTemplateAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";

            this.newTemplateToolStripMenuItem.Name = "newTemplateToolStripMenuItem";
            this.newTemplateToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.newTemplateToolStripMenuItem.Text = "&New Character";
            this.newTemplateToolStripMenuItem.Click += new System.EventHandler(this.newTemplateToolStripMenuItem_Click);

            this.openTemplateToolStripMenuItem.Name = "openTemplateToolStripMenuItem";
            this.openTemplateToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.openTemplateToolStripMenuItem.Text = "&Open Character...";
            this.openTemplateToolStripMenuItem.Click += new System.EventHandler(this.openTemplateToolStripMenuItem_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(180, 6);
            this.saveTemplateToolStripMenuItem.Enabled = false;
            this.saveTemplateToolStripMenuItem.Name = "saveTemplateToolStripMenuItem";
            this.saveTemplateToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.saveTemplateToolStripMenuItem.Text = "&Save Template";
            this.saveTemplateToolStripMenuItem.Click += new System.EventHandler(this.saveTemplateToolStripMenuItem_Click);

            this.saveTemplateAsToolStripMenuItem.Enabled = false;
            this.saveTemplateAsToolStripMenuItem.Name = "saveTemplateAsToolStripMenuItem";
            this.saveTemplateAsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.saveTemplateAsToolStripMenuItem.Text = "S&ave Template As...";
            this.saveTemplateAsToolStripMenuItem.Click += new System.EventHandler(this.saveTemplateAsToolStripMenuItem_Click);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(180, 6);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);

            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            featsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "&View";

            featsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAllToolStripMenuItem,
            this.hideFreeFeatsToolStripMenuItem,
            this.showUnfilledSlotsOnlyToolStripMenuItem});
            featsToolStripMenuItem.Name = "featsToolStripMenuItem";
            featsToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            featsToolStripMenuItem.Text = "&Feats";

            this.showAllToolStripMenuItem.Checked = true;
            this.showAllToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.showAllToolStripMenuItem.Text = "Show &All";
            this.showAllToolStripMenuItem.Click += new System.EventHandler(this.showAllToolStripMenuItem_Click);

            this.hideFreeFeatsToolStripMenuItem.Name = "hideFreeFeatsToolStripMenuItem";
            this.hideFreeFeatsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.hideFreeFeatsToolStripMenuItem.Text = "Hide &Free Feats";
            this.hideFreeFeatsToolStripMenuItem.Click += new System.EventHandler(this.hideFreeFeatsToolStripMenuItem_Click);

            this.showUnfilledSlotsOnlyToolStripMenuItem.Name = "showUnfilledSlotsOnlyToolStripMenuItem";
            this.showUnfilledSlotsOnlyToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.showUnfilledSlotsOnlyToolStripMenuItem.Text = "Show &Unfilled Slots Only";
            this.showUnfilledSlotsOnlyToolStripMenuItem.Click += new System.EventHandler(this.showUnfilledSlotsOnlyToolStripMenuItem_Click);

            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";

            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);

            this.openFileDialog.DefaultExt = "char";
            this.openFileDialog.Filter = "Character Data Files (*.char)|*.char|All Files|*.*";
            this.openFileDialog.Title = "Open Character File";

            this.saveFileDialog.DefaultExt = "char";
            this.saveFileDialog.Filter = "Character Data Files (*.char)|*.char|All Files|*.*";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 380);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "DDO Character Generator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);

            initialStats.ResumeLayout(false);
            initialStats.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wisSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dexSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strSpin)).EndInit();
            levelProg.ResumeLayout(false);
            finalReport.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.NumericUpDown strSpin;
        public System.Windows.Forms.TextBox statPtsLeftText;
        public System.Windows.Forms.TextBox strModifierText;
        public System.Windows.Forms.TextBox strIncrementText;
        public System.Windows.Forms.TextBox chaModifierText;
        public System.Windows.Forms.TextBox chaIncrementText;
        public System.Windows.Forms.NumericUpDown chaSpin;
        public System.Windows.Forms.TextBox wisModifierText;
        public System.Windows.Forms.TextBox wisIncrementText;
        public System.Windows.Forms.NumericUpDown wisSpin;
        public System.Windows.Forms.TextBox intModifierText;
        public System.Windows.Forms.TextBox intIncrementText;
        public System.Windows.Forms.NumericUpDown intSpin;
        public System.Windows.Forms.TextBox conModifierText;
        public System.Windows.Forms.TextBox conIncrementText;
        public System.Windows.Forms.NumericUpDown conSpin;
        public System.Windows.Forms.TextBox dexModifierText;
        public System.Windows.Forms.TextBox dexIncrementText;
        public System.Windows.Forms.NumericUpDown dexSpin;
        public System.Windows.Forms.RichTextBox reportRich;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem saveTemplateToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saveTemplateAsToolStripMenuItem; 
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        public System.Windows.Forms.ComboBox initialClassCmb;
        public System.Windows.Forms.ComboBox raceCmb;
        public System.Windows.Forms.TextBox skillPtsText;
        public System.Windows.Forms.TextBox spellPtsText;
        public System.Windows.Forms.TextBox healthText;
        public System.Windows.Forms.ListView levellingList;
        public System.Windows.Forms.TextBox fortText;
        public System.Windows.Forms.TextBox babText;
        public System.Windows.Forms.TextBox willText;
        public System.Windows.Forms.TextBox rflxText;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        public System.Windows.Forms.SaveFileDialog saveFileDialog;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button progResetBtn;
        public System.Windows.Forms.Button addLevelBtn;
        public System.Windows.Forms.Button editLevelBtn;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideFreeFeatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showUnfilledSlotsOnlyToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader enhancements;
    }
}
