using System;
using System.Drawing;
using System.Windows.Forms;

namespace dummyReader
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            this.textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            this.textBoxMysqlServer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            this.timerDatafeed = new System.Windows.Forms.Timer(this.components);
            this.numericUpDownDatafeedInterval = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.textBoxClock = new System.Windows.Forms.TextBox();
            this.bgWorkerDatafeed = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBoxInstance = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radPageViewMain = new Telerik.WinControls.UI.RadPageView();
            this.radPageRun = new Telerik.WinControls.UI.RadPageViewPage();
            this.radButtonPlayPause = new Telerik.WinControls.UI.RadButton();
            this.imageListControls = new System.Windows.Forms.ImageList(this.components);
            this.radButtonReadNow = new Telerik.WinControls.UI.RadButton();
            this.radPageSetup = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButtonGetDBInfo = new Telerik.WinControls.UI.RadButton();
            this.textBoxFlowURL = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.comboBoxContentGroup = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radButtonTestDBConnect = new Telerik.WinControls.UI.RadButton();
            this.radPageTwitter = new Telerik.WinControls.UI.RadPageViewPage();
            this.numericUpDownMaxTrends = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.radCheckedListBoxLocations = new Telerik.WinControls.UI.RadCheckedListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radButtonUserAuth = new Telerik.WinControls.UI.RadButton();
            this.radButtonAppAuth = new Telerik.WinControls.UI.RadButton();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewMain)).BeginInit();
            this.radPageViewMain.SuspendLayout();
            this.radPageRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPlayPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonReadNow)).BeginInit();
            this.radPageSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonGetDBInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonTestDBConnect)).BeginInit();
            this.radPageTwitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxTrends)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckedListBoxLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonUserAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAppAuth)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.textBoxMysqlDatabase);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxMysqlPassword);
            this.groupBox3.Controls.Add(this.textBoxMysqlUserid);
            this.groupBox3.Controls.Add(this.textBoxMysqlServer);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(6, 36);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(384, 114);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Database Connection";
            // 
            // textBoxMysqlDatabase
            // 
            this.textBoxMysqlDatabase.Location = new System.Drawing.Point(109, 69);
            this.textBoxMysqlDatabase.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            this.textBoxMysqlDatabase.Size = new System.Drawing.Size(257, 20);
            this.textBoxMysqlDatabase.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 70);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "MySQL Schema";
            // 
            // textBoxMysqlPassword
            // 
            this.textBoxMysqlPassword.Location = new System.Drawing.Point(109, 91);
            this.textBoxMysqlPassword.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            this.textBoxMysqlPassword.Size = new System.Drawing.Size(169, 20);
            this.textBoxMysqlPassword.TabIndex = 4;
            this.textBoxMysqlPassword.UseSystemPasswordChar = true;
            // 
            // textBoxMysqlUserid
            // 
            this.textBoxMysqlUserid.Location = new System.Drawing.Point(109, 47);
            this.textBoxMysqlUserid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            this.textBoxMysqlUserid.Size = new System.Drawing.Size(257, 20);
            this.textBoxMysqlUserid.TabIndex = 2;
            // 
            // textBoxMysqlServer
            // 
            this.textBoxMysqlServer.Location = new System.Drawing.Point(109, 18);
            this.textBoxMysqlServer.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxMysqlServer.Name = "textBoxMysqlServer";
            this.textBoxMysqlServer.Size = new System.Drawing.Size(257, 20);
            this.textBoxMysqlServer.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 93);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "MySQL Pass";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(49, 49);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "MySQL ID";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(43, 23);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "MySQL Host";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(142, 7);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "DB Connected";
            // 
            // pictureBoxDBStatus
            // 
            this.pictureBoxDBStatus.Location = new System.Drawing.Point(110, 4);
            this.pictureBoxDBStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            this.pictureBoxDBStatus.Size = new System.Drawing.Size(30, 18);
            this.pictureBoxDBStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDBStatus.TabIndex = 5;
            this.pictureBoxDBStatus.TabStop = false;
            // 
            // timerDatafeed
            // 
            this.timerDatafeed.Interval = 1000;
            this.timerDatafeed.Tick += new System.EventHandler(this.timerDatafeed_Tick);
            // 
            // numericUpDownDatafeedInterval
            // 
            this.numericUpDownDatafeedInterval.Location = new System.Drawing.Point(348, 52);
            this.numericUpDownDatafeedInterval.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numericUpDownDatafeedInterval.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.Name = "numericUpDownDatafeedInterval";
            this.numericUpDownDatafeedInterval.Size = new System.Drawing.Size(59, 20);
            this.numericUpDownDatafeedInterval.TabIndex = 11;
            this.numericUpDownDatafeedInterval.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.ValueChanged += new System.EventHandler(this.numericUpDownDatafeedInterval_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(407, 55);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(47, 13);
            this.label16.TabIndex = 10;
            this.label16.Text = "minutes";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(405, 33);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "minute";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(27, 20);
            this.textBoxStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(451, 20);
            this.textBoxStatus.TabIndex = 14;
            this.textBoxStatus.TabStop = false;
            this.textBoxStatus.Text = "(No activity to report)";
            // 
            // textBoxClock
            // 
            this.textBoxClock.Location = new System.Drawing.Point(7, 20);
            this.textBoxClock.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxClock.Name = "textBoxClock";
            this.textBoxClock.ReadOnly = true;
            this.textBoxClock.Size = new System.Drawing.Size(40, 20);
            this.textBoxClock.TabIndex = 15;
            this.textBoxClock.TabStop = false;
            this.textBoxClock.Text = "99:99";
            // 
            // bgWorkerDatafeed
            // 
            this.bgWorkerDatafeed.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDatafeed_DoWork);
            this.bgWorkerDatafeed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDatafeed_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.pictureBoxDBStatus);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.numericUpDownDatafeedInterval);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.textBoxStatus);
            this.groupBox1.Controls.Add(this.textBoxClock);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(496, 91);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Status";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.White;
            this.groupBox5.Controls.Add(this.textBoxInstance);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(4, 100);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox5.Size = new System.Drawing.Size(496, 50);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Instance Name";
            // 
            // textBoxInstance
            // 
            this.textBoxInstance.Location = new System.Drawing.Point(74, 14);
            this.textBoxInstance.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxInstance.Name = "textBoxInstance";
            this.textBoxInstance.Size = new System.Drawing.Size(315, 20);
            this.textBoxInstance.TabIndex = 16;
            this.textBoxInstance.TextChanged += new System.EventHandler(this.textBoxInstance_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Instance:";
            // 
            // radPageViewMain
            // 
            this.radPageViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageViewMain.Location = new System.Drawing.Point(0, 0);
            this.radPageViewMain.Name = "radPageViewMain";
            this.radPageViewMain.Pages.AddRange(new Telerik.WinControls.UI.RadPageViewPage[] {
            this.radPageRun,
            this.radPageSetup,
            this.radPageTwitter});
            this.radPageViewMain.Size = new System.Drawing.Size(507, 330);
            this.radPageViewMain.TabIndex = 18;
            // 
            // radPageRun
            // 
            this.radPageRun.Controls.Add(this.radButtonPlayPause);
            this.radPageRun.Controls.Add(this.radButtonReadNow);
            this.radPageRun.Controls.Add(this.groupBox1);
            this.radPageRun.Controls.Add(this.groupBox5);
            this.radPageRun.ItemSize = new System.Drawing.SizeF(36F, 28F);
            this.radPageRun.Location = new System.Drawing.Point(10, 37);
            this.radPageRun.Name = "radPageRun";
            this.radPageRun.Size = new System.Drawing.Size(486, 282);
            this.radPageRun.Text = "Run";
            // 
            // radButtonPlayPause
            // 
            this.radButtonPlayPause.ImageIndex = 0;
            this.radButtonPlayPause.ImageList = this.imageListControls;
            this.radButtonPlayPause.Location = new System.Drawing.Point(172, 164);
            this.radButtonPlayPause.Name = "radButtonPlayPause";
            this.radButtonPlayPause.Size = new System.Drawing.Size(138, 42);
            this.radButtonPlayPause.TabIndex = 23;
            this.radButtonPlayPause.Text = "...";
            this.radButtonPlayPause.Click += new System.EventHandler(this.radButtonPlayPause_Click);
            // 
            // imageListControls
            // 
            this.imageListControls.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListControls.ImageStream")));
            this.imageListControls.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListControls.Images.SetKeyName(0, "Pause button.png");
            this.imageListControls.Images.SetKeyName(1, "Reload 1.png");
            this.imageListControls.Images.SetKeyName(2, "Play button.png");
            this.imageListControls.Images.SetKeyName(3, "Pause button.png");
            // 
            // radButtonReadNow
            // 
            this.radButtonReadNow.ImageIndex = 1;
            this.radButtonReadNow.ImageList = this.imageListControls;
            this.radButtonReadNow.Location = new System.Drawing.Point(336, 164);
            this.radButtonReadNow.Name = "radButtonReadNow";
            this.radButtonReadNow.RenderMode = Telerik.WinControls.RenderMode.Classic;
            this.radButtonReadNow.Size = new System.Drawing.Size(138, 42);
            this.radButtonReadNow.TabIndex = 22;
            this.radButtonReadNow.Text = "Read Now";
            this.radButtonReadNow.Click += new System.EventHandler(this.buttonReadNow_Click);
            // 
            // radPageSetup
            // 
            this.radPageSetup.Controls.Add(this.radGroupBox2);
            this.radPageSetup.Controls.Add(this.radGroupBox1);
            this.radPageSetup.ItemSize = new System.Drawing.SizeF(46F, 28F);
            this.radPageSetup.Location = new System.Drawing.Point(10, 37);
            this.radPageSetup.Name = "radPageSetup";
            this.radPageSetup.Size = new System.Drawing.Size(486, 282);
            this.radPageSetup.Text = "Setup";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.Controls.Add(this.radButtonGetDBInfo);
            this.radGroupBox2.Controls.Add(this.textBoxFlowURL);
            this.radGroupBox2.Controls.Add(this.label2);
            this.radGroupBox2.HeaderText = "Feed";
            this.radGroupBox2.Location = new System.Drawing.Point(6, 5);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(477, 85);
            this.radGroupBox2.TabIndex = 17;
            this.radGroupBox2.Text = "Feed";
            // 
            // radButtonGetDBInfo
            // 
            this.radButtonGetDBInfo.Location = new System.Drawing.Point(390, 51);
            this.radButtonGetDBInfo.Name = "radButtonGetDBInfo";
            this.radButtonGetDBInfo.RenderMode = Telerik.WinControls.RenderMode.Classic;
            this.radButtonGetDBInfo.Size = new System.Drawing.Size(77, 24);
            this.radButtonGetDBInfo.TabIndex = 23;
            this.radButtonGetDBInfo.Text = "Go";
            this.radButtonGetDBInfo.Click += new System.EventHandler(this.radButtonGetDBInfo_Click);
            // 
            // textBoxFlowURL
            // 
            this.textBoxFlowURL.Location = new System.Drawing.Point(62, 24);
            this.textBoxFlowURL.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxFlowURL.Name = "textBoxFlowURL";
            this.textBoxFlowURL.Size = new System.Drawing.Size(405, 20);
            this.textBoxFlowURL.TabIndex = 17;
            this.textBoxFlowURL.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 27);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Flow URL";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.Controls.Add(this.comboBoxContentGroup);
            this.radGroupBox1.Controls.Add(this.label3);
            this.radGroupBox1.Controls.Add(this.radButtonTestDBConnect);
            this.radGroupBox1.Controls.Add(this.groupBox3);
            this.radGroupBox1.HeaderText = "Database";
            this.radGroupBox1.Location = new System.Drawing.Point(6, 95);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(477, 181);
            this.radGroupBox1.TabIndex = 17;
            this.radGroupBox1.Text = "Database";
            // 
            // comboBoxContentGroup
            // 
            this.comboBoxContentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContentGroup.Enabled = false;
            this.comboBoxContentGroup.FormattingEnabled = true;
            this.comboBoxContentGroup.Location = new System.Drawing.Point(70, 158);
            this.comboBoxContentGroup.Name = "comboBoxContentGroup";
            this.comboBoxContentGroup.Size = new System.Drawing.Size(222, 21);
            this.comboBoxContentGroup.TabIndex = 33;
            this.comboBoxContentGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxContentGroup_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 161);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Dashboard";
            // 
            // radButtonTestDBConnect
            // 
            this.radButtonTestDBConnect.Location = new System.Drawing.Point(310, 17);
            this.radButtonTestDBConnect.Name = "radButtonTestDBConnect";
            this.radButtonTestDBConnect.RenderMode = Telerik.WinControls.RenderMode.Classic;
            this.radButtonTestDBConnect.Size = new System.Drawing.Size(157, 32);
            this.radButtonTestDBConnect.TabIndex = 15;
            this.radButtonTestDBConnect.Text = "Test Database Connection";
            this.radButtonTestDBConnect.Click += new System.EventHandler(this.buttonTestDBConnect_Click);
            // 
            // radPageTwitter
            // 
            this.radPageTwitter.Controls.Add(this.radButtonUserAuth);
            this.radPageTwitter.Controls.Add(this.radButtonAppAuth);
            this.radPageTwitter.Controls.Add(this.numericUpDownMaxTrends);
            this.radPageTwitter.Controls.Add(this.label9);
            this.radPageTwitter.Controls.Add(this.radCheckedListBoxLocations);
            this.radPageTwitter.Controls.Add(this.label5);
            this.radPageTwitter.ItemSize = new System.Drawing.SizeF(46F, 28F);
            this.radPageTwitter.Location = new System.Drawing.Point(10, 37);
            this.radPageTwitter.Name = "radPageTwitter";
            this.radPageTwitter.Size = new System.Drawing.Size(486, 282);
            this.radPageTwitter.Text = "Twitter";
            // 
            // numericUpDownMaxTrends
            // 
            this.numericUpDownMaxTrends.Location = new System.Drawing.Point(412, 8);
            this.numericUpDownMaxTrends.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownMaxTrends.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxTrends.Name = "numericUpDownMaxTrends";
            this.numericUpDownMaxTrends.Size = new System.Drawing.Size(59, 20);
            this.numericUpDownMaxTrends.TabIndex = 25;
            this.numericUpDownMaxTrends.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownMaxTrends.ValueChanged += new System.EventHandler(this.numericUpDownMaxTrends_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(320, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = "Maximum Trends";
            // 
            // radCheckedListBoxLocations
            // 
            this.radCheckedListBoxLocations.Location = new System.Drawing.Point(96, 28);
            this.radCheckedListBoxLocations.Name = "radCheckedListBoxLocations";
            this.radCheckedListBoxLocations.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.radCheckedListBoxLocations.Size = new System.Drawing.Size(378, 235);
            this.radCheckedListBoxLocations.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Location";
            // 
            // radButtonUserAuth
            // 
            this.radButtonUserAuth.Location = new System.Drawing.Point(180, 0);
            this.radButtonUserAuth.Name = "radButtonUserAuth";
            this.radButtonUserAuth.RenderMode = Telerik.WinControls.RenderMode.Classic;
            this.radButtonUserAuth.Size = new System.Drawing.Size(134, 25);
            this.radButtonUserAuth.TabIndex = 27;
            this.radButtonUserAuth.Text = "User Authentication";
            this.radButtonUserAuth.Click += new System.EventHandler(this.radButtonUserAuth_Click);
            // 
            // radButtonAppAuth
            // 
            this.radButtonAppAuth.Location = new System.Drawing.Point(101, 0);
            this.radButtonAppAuth.Name = "radButtonAppAuth";
            this.radButtonAppAuth.RenderMode = Telerik.WinControls.RenderMode.Classic;
            this.radButtonAppAuth.Size = new System.Drawing.Size(73, 25);
            this.radButtonAppAuth.TabIndex = 26;
            this.radButtonAppAuth.Text = "App Auth";
            this.radButtonAppAuth.Click += new System.EventHandler(this.radButtonAppAuth_Click);
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "Green check mark.png");
            this.imageListStatus.Images.SetKeyName(1, "Red-LED.png");
            this.imageListStatus.Images.SetKeyName(2, "orange.png");
            // 
            // FormMain
            // 
            this.AcceptButton = this.radButtonTestDBConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 330);
            this.Controls.Add(this.radPageViewMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewMain)).EndInit();
            this.radPageViewMain.ResumeLayout(false);
            this.radPageRun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPlayPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonReadNow)).EndInit();
            this.radPageSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonGetDBInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonTestDBConnect)).EndInit();
            this.radPageTwitter.ResumeLayout(false);
            this.radPageTwitter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxTrends)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckedListBoxLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonUserAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAppAuth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox3;
        private TextBox textBoxMysqlDatabase;
        private Label label8;
        public TextBox textBoxMysqlPassword;
        public TextBox textBoxMysqlUserid;
        private TextBox textBoxMysqlServer;
        private Label label4;
        private Label label6;
        private Label label7;
        private Label label10;
        private PictureBox pictureBoxDBStatus;
        private System.Windows.Forms.Timer timerDatafeed;
        private NumericUpDown numericUpDownDatafeedInterval;
        private Label label16;
        private Label label15;
        private TextBox textBoxStatus;
        private TextBox textBoxClock;
        private System.ComponentModel.BackgroundWorker bgWorkerDatafeed;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private GroupBox groupBox1;
        private ToolTip toolTip;
        private GroupBox groupBox5;
        private TextBox textBoxInstance;
        private Label label1;
        private Telerik.WinControls.UI.RadPageView radPageViewMain;
        private Telerik.WinControls.UI.RadPageViewPage radPageRun;
        private Telerik.WinControls.UI.RadPageViewPage radPageSetup;
        private Telerik.WinControls.UI.RadButton radButtonTestDBConnect;
        private Telerik.WinControls.UI.RadButton radButtonReadNow;
        private Telerik.WinControls.UI.RadButton radButtonPlayPause;
        private ImageList imageListControls;
        private ImageList imageListStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton radButtonGetDBInfo;
        private System.Windows.Forms.TextBox textBoxFlowURL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxContentGroup;
        private System.Windows.Forms.Label label3;
        private Telerik.WinControls.UI.RadPageViewPage radPageTwitter;
        private Telerik.WinControls.UI.RadCheckedListBox radCheckedListBoxLocations;
        private Label label5;
        private NumericUpDown numericUpDownMaxTrends;
        private Label label9;
        private Telerik.WinControls.UI.RadButton radButtonUserAuth;
        private Telerik.WinControls.UI.RadButton radButtonAppAuth;
    }
}
