/*
 * Shows a fixed-size tabbed dialog for one character level: a class and ability choice, twenty
 * skill spin boxes beside read-only total boxes, feat and enhancement lists with Add and Remove
 * buttons, and an empty Spells tab. Most controls are public so the LevelInfo object given to
 * SetParent can fill and read them. The form forwards almost every event to that object and does
 * little itself beyond building description text and enabling or disabling buttons. Feat and
 * enhancement details are looked up by the selected item's text through FeatData and
 * EnhancementData. OK and Cancel close the dialog only through their DialogResult values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CharGen
{
	public class AddLevelDlg : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ComboBox classCmb;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Button okBtn;
		public System.Windows.Forms.NumericUpDown concentrationSpin;
		public System.Windows.Forms.NumericUpDown bluffSpin;
		public System.Windows.Forms.NumericUpDown balanceSpin;
		public System.Windows.Forms.NumericUpDown swimSpin;
		public System.Windows.Forms.NumericUpDown performSpin;
		public System.Windows.Forms.NumericUpDown openLockSpin;
		public System.Windows.Forms.NumericUpDown moveSilentlySpin;
		public System.Windows.Forms.NumericUpDown listenSpin;
		public System.Windows.Forms.NumericUpDown jumpSpin;
		public System.Windows.Forms.NumericUpDown intimidateSpin;
		public System.Windows.Forms.NumericUpDown hideSpin;
		public System.Windows.Forms.NumericUpDown healSpin;
		public System.Windows.Forms.NumericUpDown disableSpin;
		public System.Windows.Forms.NumericUpDown diplomacySpin;
		public System.Windows.Forms.NumericUpDown umdSpin;
		public System.Windows.Forms.NumericUpDown tumbleSpin;
		public System.Windows.Forms.NumericUpDown spotSpin;
		public System.Windows.Forms.NumericUpDown searchSpin;
		public System.Windows.Forms.ListBox featsList;
		public System.Windows.Forms.ListBox chosenFeatsList;
		public System.Windows.Forms.TextBox featDescText;
		public System.Windows.Forms.TextBox featsRemainText;
		public System.Windows.Forms.Button removeFeatBtn;
		public System.Windows.Forms.Button addFeatBtn;
		public System.Windows.Forms.TextBox skillsRemainText;
		private System.Windows.Forms.Label label25;
		public System.Windows.Forms.TextBox bluffText;
		public System.Windows.Forms.TextBox concentrationText;
		public System.Windows.Forms.TextBox diplomacyText;
		public System.Windows.Forms.TextBox disableText;
		public System.Windows.Forms.TextBox healText;
		public System.Windows.Forms.TextBox hideText;
		public System.Windows.Forms.TextBox intimidateText;
		public System.Windows.Forms.TextBox jumpText;
		public System.Windows.Forms.TextBox balanceText;
		public System.Windows.Forms.TextBox haggleText;
		public System.Windows.Forms.NumericUpDown haggleSpin;
		public System.Windows.Forms.TextBox umdText;
		public System.Windows.Forms.TextBox tumbleText;
		public System.Windows.Forms.TextBox swimText;
		public System.Windows.Forms.TextBox spotText;
		public System.Windows.Forms.TextBox searchText;
		public System.Windows.Forms.TextBox performText;
		public System.Windows.Forms.TextBox openLockText;
		public System.Windows.Forms.TextBox moveSilentlyText;
		public System.Windows.Forms.TextBox listenText;
		public System.Windows.Forms.TextBox repairText;
		public System.Windows.Forms.NumericUpDown repairSpin;
		private System.Windows.Forms.Button resetSkillsBtn;
		public System.Windows.Forms.BindingSource featListItemBindingSource;
		public System.Windows.Forms.TextBox enhanceRemainText;
		public System.Windows.Forms.Button removeEnhanceBtn;
		public System.Windows.Forms.Button addEnhanceBtn;
		public System.Windows.Forms.ListBox chosenEnhanceList;
		public System.Windows.Forms.TextBox enhanceDescText;
		public System.Windows.Forms.ListBox enhanceList;
		public System.Windows.Forms.ComboBox abilityIncCmb;
		public System.Windows.Forms.Button carryFwdBtn;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set only by SetParent and null until then; most handlers below do nothing while it is
		/// null.
		/// </summary>
		private LevelInfo m_parent;

		/// <summary>
		/// Builds the controls only, so the caller must call SetParent before the dialog's events
		/// can reach any level logic.
		/// </summary>
		public AddLevelDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.abilityIncCmb = new System.Windows.Forms.ComboBox();
            this.classCmb = new System.Windows.Forms.ComboBox();
            this.resetSkillsBtn = new System.Windows.Forms.Button();
            this.repairText = new System.Windows.Forms.TextBox();
            this.repairSpin = new System.Windows.Forms.NumericUpDown();
            this.haggleText = new System.Windows.Forms.TextBox();
            this.haggleSpin = new System.Windows.Forms.NumericUpDown();
            this.umdText = new System.Windows.Forms.TextBox();
            this.tumbleText = new System.Windows.Forms.TextBox();
            this.swimText = new System.Windows.Forms.TextBox();
            this.spotText = new System.Windows.Forms.TextBox();
            this.searchText = new System.Windows.Forms.TextBox();
            this.performText = new System.Windows.Forms.TextBox();
            this.openLockText = new System.Windows.Forms.TextBox();
            this.moveSilentlyText = new System.Windows.Forms.TextBox();
            this.listenText = new System.Windows.Forms.TextBox();
            this.bluffText = new System.Windows.Forms.TextBox();
            this.concentrationText = new System.Windows.Forms.TextBox();
            this.diplomacyText = new System.Windows.Forms.TextBox();
            this.disableText = new System.Windows.Forms.TextBox();
            this.healText = new System.Windows.Forms.TextBox();
            this.hideText = new System.Windows.Forms.TextBox();
            this.intimidateText = new System.Windows.Forms.TextBox();
            this.jumpText = new System.Windows.Forms.TextBox();
            this.balanceText = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.umdSpin = new System.Windows.Forms.NumericUpDown();
            this.skillsRemainText = new System.Windows.Forms.TextBox();
            this.tumbleSpin = new System.Windows.Forms.NumericUpDown();
            this.spotSpin = new System.Windows.Forms.NumericUpDown();
            this.searchSpin = new System.Windows.Forms.NumericUpDown();
            this.performSpin = new System.Windows.Forms.NumericUpDown();
            this.openLockSpin = new System.Windows.Forms.NumericUpDown();
            this.moveSilentlySpin = new System.Windows.Forms.NumericUpDown();
            this.listenSpin = new System.Windows.Forms.NumericUpDown();
            this.jumpSpin = new System.Windows.Forms.NumericUpDown();
            this.intimidateSpin = new System.Windows.Forms.NumericUpDown();
            this.hideSpin = new System.Windows.Forms.NumericUpDown();
            this.healSpin = new System.Windows.Forms.NumericUpDown();
            this.disableSpin = new System.Windows.Forms.NumericUpDown();
            this.diplomacySpin = new System.Windows.Forms.NumericUpDown();
            this.concentrationSpin = new System.Windows.Forms.NumericUpDown();
            this.bluffSpin = new System.Windows.Forms.NumericUpDown();
            this.balanceSpin = new System.Windows.Forms.NumericUpDown();
            this.swimSpin = new System.Windows.Forms.NumericUpDown();
            this.featsRemainText = new System.Windows.Forms.TextBox();
            this.removeFeatBtn = new System.Windows.Forms.Button();
            this.addFeatBtn = new System.Windows.Forms.Button();
            this.chosenFeatsList = new System.Windows.Forms.ListBox();
            this.featDescText = new System.Windows.Forms.TextBox();
            this.featsList = new System.Windows.Forms.ListBox();
            this.featListItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.carryFwdBtn = new System.Windows.Forms.Button();
            this.enhanceRemainText = new System.Windows.Forms.TextBox();
            this.removeEnhanceBtn = new System.Windows.Forms.Button();
            this.addEnhanceBtn = new System.Windows.Forms.Button();
            this.chosenEnhanceList = new System.Windows.Forms.ListBox();
            this.enhanceDescText = new System.Windows.Forms.TextBox();
            this.enhanceList = new System.Windows.Forms.ListBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();

            System.Windows.Forms.TabPage generalTab;
            System.Windows.Forms.Label label30;
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.TabPage skillsTab;
            System.Windows.Forms.Label label23;
            System.Windows.Forms.Label label22;
            System.Windows.Forms.Label label27;
            System.Windows.Forms.Label label26;
            System.Windows.Forms.Label label24;
            System.Windows.Forms.Label label19;
            System.Windows.Forms.Label label18;
            System.Windows.Forms.Label label17;
            System.Windows.Forms.Label label16;
            System.Windows.Forms.Label label15;
            System.Windows.Forms.Label label14;
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label12;
            System.Windows.Forms.Label label11;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.TabPage featsTab;
            System.Windows.Forms.Label label21;
            System.Windows.Forms.Label label20;
            System.Windows.Forms.TabPage spellsTab;
            System.Windows.Forms.TabPage enhancementsTab;
            System.Windows.Forms.Label label28;
            System.Windows.Forms.Label label29;
            generalTab = new System.Windows.Forms.TabPage();
            label30 = new System.Windows.Forms.Label();
            skillsTab = new System.Windows.Forms.TabPage();
            label23 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            featsTab = new System.Windows.Forms.TabPage();
            label21 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            spellsTab = new System.Windows.Forms.TabPage();
            enhancementsTab = new System.Windows.Forms.TabPage();
            label28 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            generalTab.SuspendLayout();
            skillsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.repairSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.haggleSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.umdSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tumbleSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.spotSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.searchSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.performSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.openLockSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.moveSilentlySpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.listenSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.jumpSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.intimidateSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.hideSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.healSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.disableSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.diplomacySpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.concentrationSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bluffSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.balanceSpin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.swimSpin).BeginInit();
            featsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.featListItemBindingSource)).BeginInit();
            enhancementsTab.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(149, 123);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(32, 13);
            label1.TabIndex = 1;
            label1.Text = "Class";
            // 
            // generalTab
            // 
            generalTab.Controls.Add(this.abilityIncCmb);
            generalTab.Controls.Add(label30);
            generalTab.Controls.Add(this.classCmb);
            generalTab.Controls.Add(label1);
            generalTab.Location = new System.Drawing.Point(4, 22);
            generalTab.Name = "general";
            generalTab.Padding = new System.Windows.Forms.Padding(3);
            generalTab.Size = new System.Drawing.Size(461, 335);
            generalTab.TabIndex = 0;
            generalTab.Text = "General";
            generalTab.UseVisualStyleBackColor = true;
            // 
            // abilityIncCmb
            // 
            this.abilityIncCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.abilityIncCmb.Enabled = false;
            this.abilityIncCmb.FormattingEnabled = true;
            this.abilityIncCmb.Items.AddRange(new object[] {
            "STR",
            "DEX",
            "CON",
            "INT",
            "WIS",
            "CHA"});
            this.abilityIncCmb.Location = new System.Drawing.Point(243, 194);
            this.abilityIncCmb.MaxDropDownItems = 15;
            this.abilityIncCmb.Name = "abilityIncCmb";
            this.abilityIncCmb.Size = new System.Drawing.Size(60, 21);
            this.abilityIncCmb.TabIndex = 2;
            this.abilityIncCmb.SelectedIndexChanged += new System.EventHandler(this.abilityIncCmb_SelectedIndexChanged);
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(153, 197);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(84, 13);
            label30.TabIndex = 3;
            label30.Text = "Ability Increased";
            // 
            // classCmb
            // 
            this.classCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.classCmb.FormattingEnabled = true;
            this.classCmb.Location = new System.Drawing.Point(187, 120);
            this.classCmb.MaxDropDownItems = 15;
            this.classCmb.Name = "classCmb";
            this.classCmb.Size = new System.Drawing.Size(121, 21);
            this.classCmb.TabIndex = 0;
            this.classCmb.SelectedIndexChanged += new System.EventHandler(this.classCmb_SelectedIndexChanged);
            // 
            // skillsTab
            // 
            skillsTab.Controls.Add(this.resetSkillsBtn);
            skillsTab.Controls.Add(label23);
            skillsTab.Controls.Add(label22);
            skillsTab.Controls.Add(this.repairText);
            skillsTab.Controls.Add(this.repairSpin);
            skillsTab.Controls.Add(label27);
            skillsTab.Controls.Add(this.haggleText);
            skillsTab.Controls.Add(this.haggleSpin);
            skillsTab.Controls.Add(label26);
            skillsTab.Controls.Add(this.umdText);
            skillsTab.Controls.Add(this.tumbleText);
            skillsTab.Controls.Add(this.swimText);
            skillsTab.Controls.Add(this.spotText);
            skillsTab.Controls.Add(this.searchText);
            skillsTab.Controls.Add(this.performText);
            skillsTab.Controls.Add(this.openLockText);
            skillsTab.Controls.Add(this.moveSilentlyText);
            skillsTab.Controls.Add(this.listenText);
            skillsTab.Controls.Add(this.bluffText);
            skillsTab.Controls.Add(this.concentrationText);
            skillsTab.Controls.Add(this.diplomacyText);
            skillsTab.Controls.Add(this.disableText);
            skillsTab.Controls.Add(this.healText);
            skillsTab.Controls.Add(this.hideText);
            skillsTab.Controls.Add(this.intimidateText);
            skillsTab.Controls.Add(this.jumpText);
            skillsTab.Controls.Add(this.balanceText);
            skillsTab.Controls.Add(this.label25);
            skillsTab.Controls.Add(label24);
            skillsTab.Controls.Add(this.umdSpin);
            skillsTab.Controls.Add(this.skillsRemainText);
            skillsTab.Controls.Add(label19);
            skillsTab.Controls.Add(this.tumbleSpin);
            skillsTab.Controls.Add(label18);
            skillsTab.Controls.Add(this.spotSpin);
            skillsTab.Controls.Add(label17);
            skillsTab.Controls.Add(this.searchSpin);
            skillsTab.Controls.Add(label16);
            skillsTab.Controls.Add(this.performSpin);
            skillsTab.Controls.Add(label15);
            skillsTab.Controls.Add(this.openLockSpin);
            skillsTab.Controls.Add(label14);
            skillsTab.Controls.Add(this.moveSilentlySpin);
            skillsTab.Controls.Add(label13);
            skillsTab.Controls.Add(this.listenSpin);
            skillsTab.Controls.Add(label12);
            skillsTab.Controls.Add(this.jumpSpin);
            skillsTab.Controls.Add(label11);
            skillsTab.Controls.Add(this.intimidateSpin);
            skillsTab.Controls.Add(label10);
            skillsTab.Controls.Add(this.hideSpin);
            skillsTab.Controls.Add(label9);
            skillsTab.Controls.Add(this.healSpin);
            skillsTab.Controls.Add(label8);
            skillsTab.Controls.Add(this.disableSpin);
            skillsTab.Controls.Add(label7);
            skillsTab.Controls.Add(this.diplomacySpin);
            skillsTab.Controls.Add(label6);
            skillsTab.Controls.Add(this.concentrationSpin);
            skillsTab.Controls.Add(label5);
            skillsTab.Controls.Add(this.bluffSpin);
            skillsTab.Controls.Add(label4);
            skillsTab.Controls.Add(this.balanceSpin);
            skillsTab.Controls.Add(label3);
            skillsTab.Controls.Add(this.swimSpin);
            skillsTab.Controls.Add(label2);
            skillsTab.Location = new System.Drawing.Point(4, 22);
            skillsTab.Name = "skills";
            skillsTab.Padding = new System.Windows.Forms.Padding(3);
            skillsTab.Size = new System.Drawing.Size(461, 335);
            skillsTab.TabIndex = 1;
            skillsTab.Text = "Skills";
            skillsTab.UseVisualStyleBackColor = true;
            // 
            // resetSkillsBtn
            // 
            this.resetSkillsBtn.Location = new System.Drawing.Point(380, 6);
            this.resetSkillsBtn.Name = "resetSkillsBtn";
            this.resetSkillsBtn.Size = new System.Drawing.Size(75, 23);
            this.resetSkillsBtn.TabIndex = 64;
            this.resetSkillsBtn.Text = "Reset";
            this.resetSkillsBtn.UseVisualStyleBackColor = true;
            this.resetSkillsBtn.Click += new System.EventHandler(this.resetSkillsBtn_Click);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(414, 41);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(31, 13);
            label23.TabIndex = 61;
            label23.Text = "Total";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(173, 41);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(31, 13);
            label22.TabIndex = 60;
            label22.Text = "Total";
            // 
            // repairText
            // 
            this.repairText.Location = new System.Drawing.Point(413, 161);
            this.repairText.Name = "repairText";
            this.repairText.ReadOnly = true;
            this.repairText.Size = new System.Drawing.Size(34, 20);
            this.repairText.TabIndex = 59;
            this.repairText.TabStop = false;
            this.repairText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // repairSpin
            // 
            this.repairSpin.DecimalPlaces = 1;
            this.repairSpin.Location = new System.Drawing.Point(356, 161);
            this.repairSpin.Name = "repairSpin";
            this.repairSpin.Size = new System.Drawing.Size(51, 20);
            this.repairSpin.TabIndex = 14;
            this.repairSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.repairSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(288, 164);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(65, 13);
            label27.TabIndex = 58;
            label27.Text = "Repair (INT)";
            // 
            // haggleText
            // 
            this.haggleText.Location = new System.Drawing.Point(172, 187);
            this.haggleText.Name = "haggleText";
            this.haggleText.ReadOnly = true;
            this.haggleText.Size = new System.Drawing.Size(34, 20);
            this.haggleText.TabIndex = 56;
            this.haggleText.TabStop = false;
            this.haggleText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // haggleSpin
            // 
            this.haggleSpin.DecimalPlaces = 1;
            this.haggleSpin.Location = new System.Drawing.Point(115, 187);
            this.haggleSpin.Name = "haggleSpin";
            this.haggleSpin.Size = new System.Drawing.Size(51, 20);
            this.haggleSpin.TabIndex = 5;
            this.haggleSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.haggleSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(41, 190);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(72, 13);
            label26.TabIndex = 55;
            label26.Text = "Haggle (CHA)";
            // 
            // umdText
            // 
            this.umdText.Location = new System.Drawing.Point(413, 291);
            this.umdText.Name = "umdText";
            this.umdText.ReadOnly = true;
            this.umdText.Size = new System.Drawing.Size(34, 20);
            this.umdText.TabIndex = 53;
            this.umdText.TabStop = false;
            this.umdText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tumbleText
            // 
            this.tumbleText.Location = new System.Drawing.Point(413, 265);
            this.tumbleText.Name = "tumbleText";
            this.tumbleText.ReadOnly = true;
            this.tumbleText.Size = new System.Drawing.Size(34, 20);
            this.tumbleText.TabIndex = 52;
            this.tumbleText.TabStop = false;
            this.tumbleText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // swimText
            // 
            this.swimText.Location = new System.Drawing.Point(413, 239);
            this.swimText.Name = "swimText";
            this.swimText.ReadOnly = true;
            this.swimText.Size = new System.Drawing.Size(34, 20);
            this.swimText.TabIndex = 51;
            this.swimText.TabStop = false;
            this.swimText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // spotText
            // 
            this.spotText.Location = new System.Drawing.Point(413, 213);
            this.spotText.Name = "spotText";
            this.spotText.ReadOnly = true;
            this.spotText.Size = new System.Drawing.Size(34, 20);
            this.spotText.TabIndex = 50;
            this.spotText.TabStop = false;
            this.spotText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // searchText
            // 
            this.searchText.Location = new System.Drawing.Point(413, 187);
            this.searchText.Name = "searchText";
            this.searchText.ReadOnly = true;
            this.searchText.Size = new System.Drawing.Size(34, 20);
            this.searchText.TabIndex = 49;
            this.searchText.TabStop = false;
            this.searchText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // performText
            // 
            this.performText.Location = new System.Drawing.Point(413, 135);
            this.performText.Name = "performText";
            this.performText.ReadOnly = true;
            this.performText.Size = new System.Drawing.Size(34, 20);
            this.performText.TabIndex = 48;
            this.performText.TabStop = false;
            this.performText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // openLockText
            // 
            this.openLockText.Location = new System.Drawing.Point(413, 109);
            this.openLockText.Name = "openLockText";
            this.openLockText.ReadOnly = true;
            this.openLockText.Size = new System.Drawing.Size(34, 20);
            this.openLockText.TabIndex = 47;
            this.openLockText.TabStop = false;
            this.openLockText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // moveSilentlyText
            // 
            this.moveSilentlyText.Location = new System.Drawing.Point(413, 83);
            this.moveSilentlyText.Name = "moveSilentlyText";
            this.moveSilentlyText.ReadOnly = true;
            this.moveSilentlyText.Size = new System.Drawing.Size(34, 20);
            this.moveSilentlyText.TabIndex = 46;
            this.moveSilentlyText.TabStop = false;
            this.moveSilentlyText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listenText
            // 
            this.listenText.Location = new System.Drawing.Point(413, 57);
            this.listenText.Name = "listenText";
            this.listenText.ReadOnly = true;
            this.listenText.Size = new System.Drawing.Size(34, 20);
            this.listenText.TabIndex = 45;
            this.listenText.TabStop = false;
            this.listenText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bluffText
            // 
            this.bluffText.Location = new System.Drawing.Point(172, 83);
            this.bluffText.Name = "bluffText";
            this.bluffText.ReadOnly = true;
            this.bluffText.Size = new System.Drawing.Size(34, 20);
            this.bluffText.TabIndex = 44;
            this.bluffText.TabStop = false;
            this.bluffText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // concentrationText
            // 
            this.concentrationText.Location = new System.Drawing.Point(172, 109);
            this.concentrationText.Name = "concentrationText";
            this.concentrationText.ReadOnly = true;
            this.concentrationText.Size = new System.Drawing.Size(34, 20);
            this.concentrationText.TabIndex = 43;
            this.concentrationText.TabStop = false;
            this.concentrationText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // diplomacyText
            // 
            this.diplomacyText.Location = new System.Drawing.Point(172, 135);
            this.diplomacyText.Name = "diplomacyText";
            this.diplomacyText.ReadOnly = true;
            this.diplomacyText.Size = new System.Drawing.Size(34, 20);
            this.diplomacyText.TabIndex = 42;
            this.diplomacyText.TabStop = false;
            this.diplomacyText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // disableText
            // 
            this.disableText.Location = new System.Drawing.Point(172, 161);
            this.disableText.Name = "disableText";
            this.disableText.ReadOnly = true;
            this.disableText.Size = new System.Drawing.Size(34, 20);
            this.disableText.TabIndex = 41;
            this.disableText.TabStop = false;
            this.disableText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // healText
            // 
            this.healText.Location = new System.Drawing.Point(172, 213);
            this.healText.Name = "healText";
            this.healText.ReadOnly = true;
            this.healText.Size = new System.Drawing.Size(34, 20);
            this.healText.TabIndex = 40;
            this.healText.TabStop = false;
            this.healText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // hideText
            // 
            this.hideText.Location = new System.Drawing.Point(172, 239);
            this.hideText.Name = "hideText";
            this.hideText.ReadOnly = true;
            this.hideText.Size = new System.Drawing.Size(34, 20);
            this.hideText.TabIndex = 39;
            this.hideText.TabStop = false;
            this.hideText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // intimidateText
            // 
            this.intimidateText.Location = new System.Drawing.Point(172, 265);
            this.intimidateText.Name = "intimidateText";
            this.intimidateText.ReadOnly = true;
            this.intimidateText.Size = new System.Drawing.Size(34, 20);
            this.intimidateText.TabIndex = 38;
            this.intimidateText.TabStop = false;
            this.intimidateText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // jumpText
            // 
            this.jumpText.Location = new System.Drawing.Point(172, 291);
            this.jumpText.Name = "jumpText";
            this.jumpText.ReadOnly = true;
            this.jumpText.Size = new System.Drawing.Size(34, 20);
            this.jumpText.TabIndex = 37;
            this.jumpText.TabStop = false;
            this.jumpText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // balanceText
            // 
            this.balanceText.Location = new System.Drawing.Point(172, 57);
            this.balanceText.Name = "balanceText";
            this.balanceText.ReadOnly = true;
            this.balanceText.Size = new System.Drawing.Size(34, 20);
            this.balanceText.TabIndex = 36;
            this.balanceText.TabStop = false;
            this.balanceText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(80, 321);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(300, 13);
            this.label25.TabIndex = 35;
            this.label25.Text = "(Yellow skills are cross-class, Grayed-out skills are unavailable)";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(156, 12);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(103, 13);
            label24.TabIndex = 9;
            label24.Text = "Remaining to Spend";
            // 
            // umdSpin
            // 
            this.umdSpin.DecimalPlaces = 1;
            this.umdSpin.Location = new System.Drawing.Point(356, 291);
            this.umdSpin.Name = "umdSpin";
            this.umdSpin.Size = new System.Drawing.Size(51, 20);
            this.umdSpin.TabIndex = 19;
            this.umdSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.umdSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // skillsRemainText
            // 
            this.skillsRemainText.Location = new System.Drawing.Point(116, 9);
            this.skillsRemainText.Name = "skillsRemainText";
            this.skillsRemainText.ReadOnly = true;
            this.skillsRemainText.Size = new System.Drawing.Size(34, 20);
            this.skillsRemainText.TabIndex = 8;
            this.skillsRemainText.TabStop = false;
            this.skillsRemainText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(227, 294);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(126, 13);
            label19.TabIndex = 34;
            label19.Text = "Use Magic Device (CHA)";
            // 
            // tumbleSpin
            // 
            this.tumbleSpin.DecimalPlaces = 1;
            this.tumbleSpin.Location = new System.Drawing.Point(356, 265);
            this.tumbleSpin.Name = "tumbleSpin";
            this.tumbleSpin.Size = new System.Drawing.Size(51, 20);
            this.tumbleSpin.TabIndex = 18;
            this.tumbleSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tumbleSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(280, 268);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(73, 13);
            label18.TabIndex = 32;
            label18.Text = "Tumble (DEX)";
            // 
            // spotSpin
            // 
            this.spotSpin.DecimalPlaces = 1;
            this.spotSpin.Location = new System.Drawing.Point(356, 213);
            this.spotSpin.Name = "spotSpin";
            this.spotSpin.Size = new System.Drawing.Size(51, 20);
            this.spotSpin.TabIndex = 16;
            this.spotSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.spotSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(294, 216);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(59, 13);
            label17.TabIndex = 30;
            label17.Text = "Spot (WIS)";
            // 
            // searchSpin
            // 
            this.searchSpin.DecimalPlaces = 1;
            this.searchSpin.Location = new System.Drawing.Point(356, 187);
            this.searchSpin.Name = "searchSpin";
            this.searchSpin.Size = new System.Drawing.Size(51, 20);
            this.searchSpin.TabIndex = 15;
            this.searchSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.searchSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(285, 190);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(68, 13);
            label16.TabIndex = 28;
            label16.Text = "Search (INT)";
            // 
            // performSpin
            // 
            this.performSpin.DecimalPlaces = 1;
            this.performSpin.Location = new System.Drawing.Point(356, 135);
            this.performSpin.Name = "performSpin";
            this.performSpin.Size = new System.Drawing.Size(51, 20);
            this.performSpin.TabIndex = 13;
            this.performSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.performSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(279, 138);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(74, 13);
            label15.TabIndex = 26;
            label15.Text = "Perform (CHA)";
            // 
            // openLockSpin
            // 
            this.openLockSpin.DecimalPlaces = 1;
            this.openLockSpin.Location = new System.Drawing.Point(356, 109);
            this.openLockSpin.Name = "openLockSpin";
            this.openLockSpin.Size = new System.Drawing.Size(51, 20);
            this.openLockSpin.TabIndex = 12;
            this.openLockSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.openLockSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(262, 112);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(91, 13);
            label14.TabIndex = 24;
            label14.Text = "Open Lock (DEX)";
            // 
            // moveSilentlySpin
            // 
            this.moveSilentlySpin.DecimalPlaces = 1;
            this.moveSilentlySpin.Location = new System.Drawing.Point(356, 83);
            this.moveSilentlySpin.Name = "moveSilentlySpin";
            this.moveSilentlySpin.Size = new System.Drawing.Size(51, 20);
            this.moveSilentlySpin.TabIndex = 11;
            this.moveSilentlySpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.moveSilentlySpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(252, 86);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(101, 13);
            label13.TabIndex = 22;
            label13.Text = "Move Silently (DEX)";
            // 
            // listenSpin
            // 
            this.listenSpin.DecimalPlaces = 1;
            this.listenSpin.Location = new System.Drawing.Point(356, 57);
            this.listenSpin.Name = "listenSpin";
            this.listenSpin.Size = new System.Drawing.Size(51, 20);
            this.listenSpin.TabIndex = 10;
            this.listenSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.listenSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(288, 60);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(65, 13);
            label12.TabIndex = 20;
            label12.Text = "Listen (WIS)";
            // 
            // jumpSpin
            // 
            this.jumpSpin.DecimalPlaces = 1;
            this.jumpSpin.Location = new System.Drawing.Point(115, 291);
            this.jumpSpin.Name = "jumpSpin";
            this.jumpSpin.Size = new System.Drawing.Size(51, 20);
            this.jumpSpin.TabIndex = 9;
            this.jumpSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jumpSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(50, 294);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(63, 13);
            label11.TabIndex = 18;
            label11.Text = "Jump (STR)";
            // 
            // intimidateSpin
            // 
            this.intimidateSpin.DecimalPlaces = 1;
            this.intimidateSpin.Location = new System.Drawing.Point(115, 265);
            this.intimidateSpin.Name = "intimidateSpin";
            this.intimidateSpin.Size = new System.Drawing.Size(51, 20);
            this.intimidateSpin.TabIndex = 8;
            this.intimidateSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.intimidateSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(30, 268);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(83, 13);
            label10.TabIndex = 16;
            label10.Text = "Intimidate (CHA)";
            // 
            // hideSpin
            // 
            this.hideSpin.DecimalPlaces = 1;
            this.hideSpin.Location = new System.Drawing.Point(115, 239);
            this.hideSpin.Name = "hideSpin";
            this.hideSpin.Size = new System.Drawing.Size(51, 20);
            this.hideSpin.TabIndex = 7;
            this.hideSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hideSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(53, 242);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(60, 13);
            label9.TabIndex = 14;
            label9.Text = "Hide (DEX)";
            // 
            // healSpin
            // 
            this.healSpin.DecimalPlaces = 1;
            this.healSpin.Location = new System.Drawing.Point(115, 213);
            this.healSpin.Name = "healSpin";
            this.healSpin.Size = new System.Drawing.Size(51, 20);
            this.healSpin.TabIndex = 6;
            this.healSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.healSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(54, 216);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(59, 13);
            label8.TabIndex = 12;
            label8.Text = "Heal (WIS)";
            // 
            // disableSpin
            // 
            this.disableSpin.DecimalPlaces = 1;
            this.disableSpin.Location = new System.Drawing.Point(115, 161);
            this.disableSpin.Name = "disableSpin";
            this.disableSpin.Size = new System.Drawing.Size(51, 20);
            this.disableSpin.TabIndex = 4;
            this.disableSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.disableSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(7, 164);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(106, 13);
            label7.TabIndex = 10;
            label7.Text = "Disable Device (INT)";
            // 
            // diplomacySpin
            // 
            this.diplomacySpin.DecimalPlaces = 1;
            this.diplomacySpin.Location = new System.Drawing.Point(115, 135);
            this.diplomacySpin.Name = "diplomacySpin";
            this.diplomacySpin.Size = new System.Drawing.Size(51, 20);
            this.diplomacySpin.TabIndex = 3;
            this.diplomacySpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.diplomacySpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(26, 138);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(87, 13);
            label6.TabIndex = 8;
            label6.Text = "Diplomacy (CHA)";
            // 
            // concentrationSpin
            // 
            this.concentrationSpin.DecimalPlaces = 1;
            this.concentrationSpin.Location = new System.Drawing.Point(115, 109);
            this.concentrationSpin.Name = "concentrationSpin";
            this.concentrationSpin.Size = new System.Drawing.Size(51, 20);
            this.concentrationSpin.TabIndex = 2;
            this.concentrationSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.concentrationSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(8, 112);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(105, 13);
            label5.TabIndex = 6;
            label5.Text = "Concentration (CON)";
            // 
            // bluffSpin
            // 
            this.bluffSpin.DecimalPlaces = 1;
            this.bluffSpin.Location = new System.Drawing.Point(115, 83);
            this.bluffSpin.Name = "bluffSpin";
            this.bluffSpin.Size = new System.Drawing.Size(51, 20);
            this.bluffSpin.TabIndex = 1;
            this.bluffSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bluffSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(54, 86);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(59, 13);
            label4.TabIndex = 4;
            label4.Text = "Bluff (CHA)";
            // 
            // balanceSpin
            // 
            this.balanceSpin.DecimalPlaces = 1;
            this.balanceSpin.Location = new System.Drawing.Point(115, 57);
            this.balanceSpin.Name = "balanceSpin";
            this.balanceSpin.Size = new System.Drawing.Size(51, 20);
            this.balanceSpin.TabIndex = 0;
            this.balanceSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.balanceSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(36, 60);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(77, 13);
            label3.TabIndex = 2;
            label3.Text = "Balance (DEX)";
            // 
            // swimSpin
            // 
            this.swimSpin.DecimalPlaces = 1;
            this.swimSpin.Location = new System.Drawing.Point(356, 239);
            this.swimSpin.Name = "swimSpin";
            this.swimSpin.Size = new System.Drawing.Size(51, 20);
            this.swimSpin.TabIndex = 17;
            this.swimSpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.swimSpin.ValueChanged += new System.EventHandler(this.spin_ValueChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(290, 242);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(63, 13);
            label2.TabIndex = 0;
            label2.Text = "Swim (STR)";
            // 
            // featsTab
            // 
            featsTab.Controls.Add(label21);
            featsTab.Controls.Add(this.featsRemainText);
            featsTab.Controls.Add(this.removeFeatBtn);
            featsTab.Controls.Add(this.addFeatBtn);
            featsTab.Controls.Add(this.chosenFeatsList);
            featsTab.Controls.Add(label20);
            featsTab.Controls.Add(this.featDescText);
            featsTab.Controls.Add(this.featsList);
            featsTab.Location = new System.Drawing.Point(4, 22);
            featsTab.Name = "feats";
            featsTab.Size = new System.Drawing.Size(461, 335);
            featsTab.TabIndex = 2;
            featsTab.Text = "Feats";
            featsTab.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(242, 240);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(86, 13);
            label21.TabIndex = 7;
            label21.Text = "Feats Remaining";
            // 
            // featsRemainText
            // 
            this.featsRemainText.Location = new System.Drawing.Point(334, 237);
            this.featsRemainText.Name = "featsRemainText";
            this.featsRemainText.ReadOnly = true;
            this.featsRemainText.Size = new System.Drawing.Size(119, 20);
            this.featsRemainText.TabIndex = 6;
            this.featsRemainText.TabStop = false;
            this.featsRemainText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // removeFeatBtn
            // 
            this.removeFeatBtn.Enabled = false;
            this.removeFeatBtn.Location = new System.Drawing.Point(88, 235);
            this.removeFeatBtn.Name = "removeFeatBtn";
            this.removeFeatBtn.Size = new System.Drawing.Size(75, 23);
            this.removeFeatBtn.TabIndex = 2;
            this.removeFeatBtn.Text = "Remove";
            this.removeFeatBtn.UseVisualStyleBackColor = true;
            this.removeFeatBtn.Click += new System.EventHandler(this.removeFeatBtn_Click);
            // 
            // addFeatBtn
            // 
            this.addFeatBtn.Enabled = false;
            this.addFeatBtn.Location = new System.Drawing.Point(7, 235);
            this.addFeatBtn.Name = "addFeatBtn";
            this.addFeatBtn.Size = new System.Drawing.Size(75, 23);
            this.addFeatBtn.TabIndex = 1;
            this.addFeatBtn.Text = "Add";
            this.addFeatBtn.UseVisualStyleBackColor = true;
            this.addFeatBtn.Click += new System.EventHandler(this.addFeatBtn_Click);
            // 
            // chosenFeatsList
            // 
            this.chosenFeatsList.FormattingEnabled = true;
            this.chosenFeatsList.Location = new System.Drawing.Point(2, 263);
            this.chosenFeatsList.Name = "chosenFeatsList";
            this.chosenFeatsList.Size = new System.Drawing.Size(456, 69);
            this.chosenFeatsList.Sorted = true;
            this.chosenFeatsList.TabIndex = 3;
            this.chosenFeatsList.SelectedIndexChanged += new System.EventHandler(this.chosenFeatsList_SelectedIndexChanged);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(2, 114);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(63, 13);
            label20.TabIndex = 2;
            label20.Text = "Description:";
            // 
            // featDescText
            // 
            this.featDescText.Location = new System.Drawing.Point(2, 130);
            this.featDescText.Multiline = true;
            this.featDescText.Name = "featDescText";
            this.featDescText.ReadOnly = true;
            this.featDescText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.featDescText.Size = new System.Drawing.Size(456, 99);
            this.featDescText.TabIndex = 1;
            this.featDescText.TabStop = false;
            // 
            // featsList
            // 
            this.featsList.DataSource = this.featListItemBindingSource;
            this.featsList.DisplayMember = "name";
            this.featsList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.featsList.FormattingEnabled = true;
            this.featsList.Location = new System.Drawing.Point(2, 3);
            this.featsList.Name = "featsList";
            this.featsList.Size = new System.Drawing.Size(456, 108);
            this.featsList.TabIndex = 0;
            this.featsList.ValueMember = "name";
            this.featsList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.featsList_DrawItem);
            this.featsList.DoubleClick += new System.EventHandler(this.featsList_DoubleClick);
            this.featsList.SelectedIndexChanged += new System.EventHandler(this.featsList_SelectedIndexChanged);
            // 
            // featListItemBindingSource
            // 
            this.featListItemBindingSource.DataSource = typeof(FeatListItem);
            // 
            // spellsTab
            // 
            spellsTab.Location = new System.Drawing.Point(4, 22);
            spellsTab.Name = "spells";
            spellsTab.Size = new System.Drawing.Size(461, 335);
            spellsTab.TabIndex = 3;
            spellsTab.Text = "Spells";
            spellsTab.UseVisualStyleBackColor = true;
            // 
            // enhancementsTab
            // 
            enhancementsTab.Controls.Add(this.carryFwdBtn);
            enhancementsTab.Controls.Add(label28);
            enhancementsTab.Controls.Add(this.enhanceRemainText);
            enhancementsTab.Controls.Add(this.removeEnhanceBtn);
            enhancementsTab.Controls.Add(this.addEnhanceBtn);
            enhancementsTab.Controls.Add(this.chosenEnhanceList);
            enhancementsTab.Controls.Add(label29);
            enhancementsTab.Controls.Add(this.enhanceDescText);
            enhancementsTab.Controls.Add(this.enhanceList);
            enhancementsTab.Location = new System.Drawing.Point(4, 22);
            enhancementsTab.Name = "enhancements";
            enhancementsTab.Size = new System.Drawing.Size(461, 335);
            enhancementsTab.TabIndex = 4;
            enhancementsTab.Text = "Enhancements";
            enhancementsTab.UseVisualStyleBackColor = true;
            // 
            // carryFwdBtn
            // 
            this.carryFwdBtn.Location = new System.Drawing.Point(367, 270);
            this.carryFwdBtn.Name = "carryFwdBtn";
            this.carryFwdBtn.Size = new System.Drawing.Size(86, 23);
            this.carryFwdBtn.TabIndex = 16;
            this.carryFwdBtn.Text = "Carry Forward";
            this.carryFwdBtn.UseVisualStyleBackColor = true;
            this.carryFwdBtn.Click += new System.EventHandler(this.carryFwdBtn_Click);
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(253, 240);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(62, 13);
            label28.TabIndex = 15;
            label28.Text = "Empty Slots";
            // 
            // enhanceRemainText
            // 
            this.enhanceRemainText.Location = new System.Drawing.Point(321, 237);
            this.enhanceRemainText.Name = "enhanceRemainText";
            this.enhanceRemainText.ReadOnly = true;
            this.enhanceRemainText.Size = new System.Drawing.Size(40, 20);
            this.enhanceRemainText.TabIndex = 14;
            this.enhanceRemainText.TabStop = false;
            this.enhanceRemainText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // removeEnhanceBtn
            // 
            this.removeEnhanceBtn.Enabled = false;
            this.removeEnhanceBtn.Location = new System.Drawing.Point(88, 235);
            this.removeEnhanceBtn.Name = "removeEnhanceBtn";
            this.removeEnhanceBtn.Size = new System.Drawing.Size(75, 23);
            this.removeEnhanceBtn.TabIndex = 12;
            this.removeEnhanceBtn.Text = "Remove";
            this.removeEnhanceBtn.UseVisualStyleBackColor = true;
            this.removeEnhanceBtn.Click += new System.EventHandler(this.removeEnhanceBtn_Click);
            // 
            // addEnhanceBtn
            // 
            this.addEnhanceBtn.Enabled = false;
            this.addEnhanceBtn.Location = new System.Drawing.Point(7, 235);
            this.addEnhanceBtn.Name = "addEnhanceBtn";
            this.addEnhanceBtn.Size = new System.Drawing.Size(75, 23);
            this.addEnhanceBtn.TabIndex = 9;
            this.addEnhanceBtn.Text = "Add";
            this.addEnhanceBtn.UseVisualStyleBackColor = true;
            this.addEnhanceBtn.Click += new System.EventHandler(this.addEnhanceBtn_Click);
            // 
            // chosenEnhanceList
            // 
            this.chosenEnhanceList.FormattingEnabled = true;
            this.chosenEnhanceList.Location = new System.Drawing.Point(2, 263);
            this.chosenEnhanceList.Name = "chosenEnhanceList";
            this.chosenEnhanceList.Size = new System.Drawing.Size(359, 69);
            this.chosenEnhanceList.Sorted = true;
            this.chosenEnhanceList.TabIndex = 13;
            this.chosenEnhanceList.SelectedIndexChanged += new System.EventHandler(this.chosenEnhanceList_SelectedIndexChanged);
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(2, 114);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(63, 13);
            label29.TabIndex = 11;
            label29.Text = "Description:";
            // 
            // enhanceDescText
            // 
            this.enhanceDescText.Location = new System.Drawing.Point(2, 130);
            this.enhanceDescText.Multiline = true;
            this.enhanceDescText.Name = "enhanceDescText";
            this.enhanceDescText.ReadOnly = true;
            this.enhanceDescText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.enhanceDescText.Size = new System.Drawing.Size(456, 99);
            this.enhanceDescText.TabIndex = 10;
            this.enhanceDescText.TabStop = false;
            // 
            // enhanceList
            // 
            this.enhanceList.FormattingEnabled = true;
            this.enhanceList.Location = new System.Drawing.Point(2, 3);
            this.enhanceList.Name = "enhanceList";
            this.enhanceList.Size = new System.Drawing.Size(456, 108);
            this.enhanceList.Sorted = true;
            this.enhanceList.TabIndex = 8;
            this.enhanceList.DoubleClick += new System.EventHandler(this.addEnhanceBtn_Click);
            this.enhanceList.SelectedIndexChanged += new System.EventHandler(this.enhanceList_SelectedIndexChanged);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(generalTab);
            this.tabControl.Controls.Add(skillsTab);
            this.tabControl.Controls.Add(featsTab);
            this.tabControl.Controls.Add(enhancementsTab);
            this.tabControl.Controls.Add(spellsTab);
            this.tabControl.Location = new System.Drawing.Point(1, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(469, 361);
            this.tabControl.TabIndex = 2;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(383, 367);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(302, 367);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // AddLevelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(470, 399);
            this.ControlBox = false;
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(800, 800);
            this.Name = "AddLevelDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Level";
            generalTab.ResumeLayout(false);
            generalTab.PerformLayout();
            skillsTab.ResumeLayout(false);
            skillsTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.repairSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.haggleSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.umdSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tumbleSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.spotSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.searchSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.performSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.openLockSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.moveSilentlySpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.listenSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.jumpSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.intimidateSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.hideSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.healSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.disableSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.diplomacySpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.concentrationSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bluffSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.balanceSpin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.swimSpin).EndInit();
            featsTab.ResumeLayout(false);
            featsTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.featListItemBindingSource)).EndInit();
            enhancementsTab.ResumeLayout(false);
            enhancementsTab.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stores the object that receives forwarded events and fills the tabs; nothing is
		/// refreshed here.
		/// </summary>
		public void SetParent(LevelInfo parent)
		{ 
			m_parent = parent; 
		}

		/// <summary>
		/// Indices follow the order pages are added to tabControl: 0 General, 1 Skills, 2 Feats, 3
		/// Enhancements, 4 Spells. Selecting fires before the page is shown, so the list is
		/// refilled before the user sees it.
		/// </summary>
		private void tabControl_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{
			// Update the contents of the tab being selected.

			if (e.TabPageIndex == 2)			// Feats tab
			{
				if (m_parent != null)
					m_parent.UpdateFeatsTab();
			}

			if (e.TabPageIndex == 3)			// Enhancements tab
			{
				if (m_parent != null)
				{
					m_parent.UpdateEnhancementsTab();
					// Drops the description of an item from before the refill, which may no longer
					// be listed or selected.
					enhanceDescText.Clear();
				}
			}
		}

		private void classCmb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The class is found by the combo item's display text; a name with no match returns
			// null and the change is ignored.
			ClassData cd = ClassData.FindClassData( classCmb.SelectedItem.ToString() );
			if (cd != null)
			{
				if (m_parent != null)
				{
					m_parent.SetClass( cd );
					// Runs after SetClass so the skill update works with the newly chosen class.
					m_parent.SkillControlsChanged();
				}
			}
		}

		private void abilityIncCmb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_parent != null)
				m_parent.Update();
		}

		/// <summary>
		/// Shared ValueChanged handler for all twenty skill spin boxes. Each box shows one decimal
		/// place, so fractional values such as 0.5 can appear.
		/// </summary>
		private void spin_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_parent != null)
				m_parent.SkillControlsChanged();
		}

		private void resetSkillsBtn_Click(object sender, System.EventArgs e)
		{
			if (m_parent != null)
				m_parent.ResetSkillControls();
		}
			
		/// <summary>
		/// Produces an indented name line, the description, and a comma-separated prerequisite
		/// line. For example, prerequisites A and B give "Prerequisites:  A, B".
		/// </summary>
		private string GenerateFeatDesc (FeatData feat)
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder(200);

			builder.Append( "      " );
			builder.Append( feat.GetName() );
			builder.Append( ":   " );

			// When both flags are set, both tags are appended back to back with no separator.
			if (feat.m_ftrFeat)
				builder.Append("(Fighter Bonus Feat)");

			if (feat.m_metaFeat)
				builder.Append("(Metamagic Bonus Feat)");

			builder.Append( "\r\n" );  
			builder.Append( feat.m_desc );
		
			// With no prerequisites, the text ends after the description with no heading.
			if (feat.m_prereqs.Count > 0)
			{
				builder.Append( "\r\n\r\nPrerequisites:  " );
				
				for (int i = 0; i < feat.m_prereqs.Count; ++i)
				{
					if (i != 0)
						builder.Append(", ");

					builder.Append( feat.m_prereqs[i] );
				}
			}

			return builder.ToString();  
		}

		private void featsList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Disabled first, so a null selection, an unknown feat, or a feat that cannot be
			// chosen all leave Add off.
			addFeatBtn.Enabled = false;

			if (featsList.SelectedItem != null)
			{
				// Clearing the other list keeps only one selection at a time, so the description
				// and the enabled button refer to the same list. This raises that list's handler,
				// which disables its own button and finds no selected item.
				chosenFeatsList.SelectedIndex = -1;
				FeatData	feat = FeatData.FindFeatData( featsList.SelectedItem.ToString() );

				if (feat != null)
				{
					featDescText.Text = GenerateFeatDesc( feat );

					// featsList is bound to featListItemBindingSource, so the same index gives the
					// FeatListItem whose canChose flag decides whether Add is enabled.
					if ((featListItemBindingSource[featsList.SelectedIndex] as FeatListItem).canChose == true)
					{
						addFeatBtn.Enabled = true;
					}
				}
			}
		}

		private void chosenFeatsList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			removeFeatBtn.Enabled = false;

			if (chosenFeatsList.SelectedItem != null)
			{
				featsList.SelectedIndex = -1;
				FeatData	feat = FeatData.FindFeatData( chosenFeatsList.SelectedItem.ToString() );

				if (feat != null)
				{
					featDescText.Text = GenerateFeatDesc( feat );
					removeFeatBtn.Enabled = true;
				}
			}
		}
		
		private void addFeatBtn_Click(object sender, System.EventArgs e)
		{
			if (m_parent != null)
				m_parent.AddFeatButtonClicked();
		}

		private void removeFeatBtn_Click(object sender, System.EventArgs e)
		{
			if (m_parent != null)
				m_parent.RemoveFeatButtonClicked();
		}

		private void featsList_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click adds only when the selection handler enabled Add, so a feat that cannot
			// be chosen cannot be added this way.
			if (m_parent != null && addFeatBtn.Enabled == true)
				m_parent.AddFeatButtonClicked();
		}

		private void featsList_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Draw the background of the ListBox control for each item

			e.DrawBackground();
			// Redraws can arrive for an index the binding source no longer holds while the list is
			// being refilled, or index -1 when there is no item to draw, so such items get only a
			// background.
			if (e.Index >= 0 && e.Index < featListItemBindingSource.Count)
			{
				SolidBrush myBrush;
				// Items that cannot be chosen are drawn in gray, and the rest use the normal
				// foreground color.
				if ((featListItemBindingSource[e.Index] as FeatListItem).canChose == true)
				{
					myBrush = new SolidBrush(e.ForeColor);
				}
				else
				{
					myBrush = new SolidBrush(Color.LightSlateGray);
				}
				// Draw the current item text
				e.Graphics.DrawString(featsList.Items[e.Index].ToString(), e.Font,
					myBrush, e.Bounds, StringFormat.GenericDefault);
				// A new brush is created for each drawn item and released straight after use.
				myBrush.Dispose();
				// If the ListBox has focus, draw a focus rectangle around the selected item.
				e.DrawFocusRectangle();
			}
		}

		private string GenerateEnhanceDesc (EnhancementData enhance)
		{
			string enhanceName;  
			System.Text.StringBuilder builder = new System.Text.StringBuilder(200);

			builder.Append( "      " );
			builder.Append( enhance.GetName() );
			builder.Append( ":\r\n" );

			builder.Append( enhance.m_desc );

			// The heading is written even when no replacement follows, so a name that fails the
			// numeral test ends the text with "Replaces:  " and nothing after it.
			builder.Append( "\r\n\r\nReplaces:  " );
	
			if (enhance.m_replaces.Count > 0)
			{
				for (int i = 0; i < enhance.m_replaces.Count; ++i)
				{
					if (i != 0)
						builder.Append(", ");

					builder.Append( enhance.m_replaces[i] );
				}
			}
			else
			{
				enhanceName = enhance.GetName();  

				// Only names ending in a roman numeral get a "Replaces" line built from the name
				// itself: the text after the last space is dropped and " xx" appended, so
				// "Toughness II" gives "Toughness xx". The EndsWith tests also match any name
				// ending in a plain capital I, V or X; a name with no space has no numeral word to
				// drop and gets no such line.
				if (enhanceName.Contains(" ") && (enhanceName.EndsWith("I") || enhanceName.EndsWith("II") || enhanceName.EndsWith("III") || enhanceName.EndsWith("IV") || enhanceName.EndsWith("V")
					|| enhanceName.EndsWith("VI") || enhanceName.EndsWith("VII") || enhanceName.EndsWith("VIII") || enhanceName.EndsWith("IX") || enhanceName.EndsWith("X")) )
				{
					builder.Append( enhanceName.Substring(0, enhanceName.LastIndexOf(' ')) );
					builder.Append( " xx" );
				}
			}
 
			return builder.ToString();
		}

		private void enhanceList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			addEnhanceBtn.Enabled = false;

			if (enhanceList.SelectedItem != null)
			{
				chosenEnhanceList.SelectedIndex = -1;
				EnhancementData	enhance = EnhancementData.FindEnhancementData( enhanceList.SelectedItem.ToString() );

				if (enhance != null)
				{
					enhanceDescText.Text = GenerateEnhanceDesc( enhance );

					// Add is enabled only when the parent reports a free slot for this
					// enhancement.
					if (m_parent.HasFreeSlotForEnhancement(enhance) == true)
						addEnhanceBtn.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Mirrors chosenFeatsList_SelectedIndexChanged: it clears the other list and shows the
		/// chosen enhancement's description with Remove enabled.
		/// </summary>
		private void chosenEnhanceList_SelectedIndexChanged(object sender, System.EventArgs e)
		{  
			removeEnhanceBtn.Enabled = false;

			if (chosenEnhanceList.SelectedItem != null)
			{
				enhanceList.SelectedIndex = -1;
				EnhancementData enhance = EnhancementData.FindEnhancementData( chosenEnhanceList.SelectedItem.ToString() );
				
				if (enhance != null)
				{
					enhanceDescText.Text = GenerateEnhanceDesc( enhance );
					removeEnhanceBtn.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Also wired to enhanceList's DoubleClick, so the Enabled check blocks a double-click on
		/// an enhancement with no free slot.
		/// </summary>
		private void addEnhanceBtn_Click(object sender, System.EventArgs e)
		{  
			if (m_parent != null && addEnhanceBtn.Enabled == true)
			{
				m_parent.AddEnhanceButtonClicked();

				// Turned off after adding so repeated clicks cannot add again until a new
				// selection re-enables the button.
				addEnhanceBtn.Enabled = false;
			}
		}

		private void removeEnhanceBtn_Click(object sender, System.EventArgs e)
		{
			if (m_parent  != null)
			{
				m_parent.RemoveEnhanceButtonClicked();

				// Stays off until another chosen enhancement is selected.
				removeEnhanceBtn.Enabled = false;
			}
		}
		
		private void carryFwdBtn_Click(object sender, System.EventArgs e)
		{
			// The carry-forward work is handled entirely by the parent; this form only passes the
			// click along.
			if (m_parent != null)
				m_parent.CarryEnhancementsForward();
		}
	}
}
