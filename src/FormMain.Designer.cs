namespace CalvaBex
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
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            this.textBoxClock = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabControl = new Telerik.WinControls.UI.RadPageView();
            this.tabPageRun = new Telerik.WinControls.UI.RadPageViewPage();
            this.buttonReadNow = new Telerik.WinControls.UI.RadButton();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButtonPlayPause = new Telerik.WinControls.UI.RadButton();
            this.timerDatafeed = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerDatafeed = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.imageListControls = new System.Windows.Forms.ImageList(this.components);
            this.tabPageSetup = new Telerik.WinControls.UI.RadPageViewPage();
            this.tabPageDatabase = new Telerik.WinControls.UI.RadPageViewPage();
            this.label1 = new System.Windows.Forms.Label();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.textBoxFlowURL = new System.Windows.Forms.TextBox();
            this.textBoxInstance = new System.Windows.Forms.TextBox();
            this.radButtonGetDBInfo = new Telerik.WinControls.UI.RadButton();
            this.buttonTestDBConnect = new Telerik.WinControls.UI.RadButton();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            this.textBoxMysqlServer = new System.Windows.Forms.TextBox();
            this.textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.timeCheckTvListings = new Telerik.WinControls.UI.RadDateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.udNumDays = new System.Windows.Forms.NumericUpDown();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.tabPageFeeds = new Telerik.WinControls.UI.RadPageViewPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radGridViewFeeds = new Telerik.WinControls.UI.RadGridView();
            this.btnRemove = new Telerik.WinControls.UI.RadButton();
            this.btnAddTvListingFeed = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReadNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPlayPause)).BeginInit();
            this.tabPageSetup.SuspendLayout();
            this.tabPageDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonGetDBInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTestDBConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).BeginInit();
            this.radGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeCheckTvListings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNumDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.tabPageFeeds.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewFeeds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTvListingFeed)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "true_false.ico");
            this.imageListStatus.Images.SetKeyName(1, "remove.ico");
            // 
            // pictureBoxDBStatus
            // 
            this.pictureBoxDBStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDBStatus.Image")));
            this.pictureBoxDBStatus.InitialImage = null;
            this.pictureBoxDBStatus.Location = new System.Drawing.Point(16, 18);
            this.pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            this.pictureBoxDBStatus.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDBStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDBStatus.TabIndex = 48;
            this.pictureBoxDBStatus.TabStop = false;
            // 
            // textBoxClock
            // 
            this.textBoxClock.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxClock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxClock.Enabled = false;
            this.textBoxClock.Font = new System.Drawing.Font("Lucida Console", 13.8F);
            this.textBoxClock.ForeColor = System.Drawing.Color.Blue;
            this.textBoxClock.Location = new System.Drawing.Point(480, 16);
            this.textBoxClock.Name = "textBoxClock";
            this.textBoxClock.Size = new System.Drawing.Size(104, 24);
            this.textBoxClock.TabIndex = 11;
            this.textBoxClock.Text = "00:00:00";
            this.textBoxClock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(480, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 16);
            this.label10.TabIndex = 50;
            this.label10.Text = "Time to next update";
            // 
            // tabControl
            // 
            this.tabControl.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.tabControl.Alignment = System.Drawing.ContentAlignment.TopLeft;
            this.tabControl.Controls.Add(this.tabPageRun);
            this.tabControl.Controls.Add(this.tabPageSetup);
            this.tabControl.Controls.Add(this.tabPageDatabase);
            this.tabControl.Controls.Add(this.tabPageFeeds);
            this.tabControl.ItemSize = new System.Drawing.SizeF(48F, 24F);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.tabControl.Size = new System.Drawing.Size(636, 216);
            this.tabControl.TabIndex = 51;
            this.tabControl.Text = "radPageView1";
            this.tabControl.ThemeName = "Aqua";
            this.tabControl.SelectedPageChanged += new System.EventHandler(this.tabControl_SelectedPageChanged);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabControl.GetChildAt(0))).Alignment = System.Drawing.ContentAlignment.TopLeft;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.tabControl.GetChildAt(0).GetChildAt(1))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.tabControl.GetChildAt(0).GetChildAt(1))).GradientAngle = 0F;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.tabControl.GetChildAt(0).GetChildAt(1))).GradientPercentage = 0F;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.tabControl.GetChildAt(0).GetChildAt(1))).GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.tabControl.GetChildAt(0).GetChildAt(1))).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.tabControl.GetChildAt(0).GetChildAt(1))).BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.tabControl.GetChildAt(0).GetChildAt(1))).BorderColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.tabControl.GetChildAt(0).GetChildAt(1))).BorderColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            // 
            // tabPageRun
            // 
            this.tabPageRun.Controls.Add(this.buttonReadNow);
            this.tabPageRun.Controls.Add(this.textBoxStatus);
            this.tabPageRun.Controls.Add(this.label2);
            this.tabPageRun.Controls.Add(this.radGroupBox2);
            this.tabPageRun.ItemSize = new System.Drawing.SizeF(46F, 22F);
            this.tabPageRun.Location = new System.Drawing.Point(10, 25);
            this.tabPageRun.Name = "tabPageRun";
            this.tabPageRun.Size = new System.Drawing.Size(615, 180);
            this.tabPageRun.Text = "Run";
            // 
            // buttonReadNow
            // 
            this.buttonReadNow.Location = new System.Drawing.Point(23, 138);
            this.buttonReadNow.Name = "buttonReadNow";
            this.buttonReadNow.Size = new System.Drawing.Size(97, 24);
            this.buttonReadNow.TabIndex = 69;
            this.buttonReadNow.Text = "Read Now";
            this.buttonReadNow.Click += new System.EventHandler(this.buttonReadNow_Click);
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStatus.CausesValidation = false;
            this.textBoxStatus.Font = new System.Drawing.Font("Lucida Console", 7.8F);
            this.textBoxStatus.Location = new System.Drawing.Point(24, 104);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Size = new System.Drawing.Size(569, 22);
            this.textBoxStatus.TabIndex = 12;
            this.textBoxStatus.Text = "no status";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(104, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 16);
            this.label2.TabIndex = 22;
            this.label2.Text = "Reader Status";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.Controls.Add(this.textBoxClock);
            this.radGroupBox2.Controls.Add(this.label10);
            this.radGroupBox2.Controls.Add(this.radButtonPlayPause);
            this.radGroupBox2.FooterImageIndex = -1;
            this.radGroupBox2.FooterTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox2.HeaderImageIndex = -1;
            this.radGroupBox2.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox2.HeaderText = "";
            this.radGroupBox2.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox2.Location = new System.Drawing.Point(24, 8);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(593, 64);
            this.radGroupBox2.TabIndex = 56;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox2.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox2.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).GradientAngle = 90F;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox2.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).GradientPercentage = 1F;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox2.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox2.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(217)))), ((int)(((byte)(221)))));
            // 
            // radButtonPlayPause
            // 
            this.radButtonPlayPause.Location = new System.Drawing.Point(16, 18);
            this.radButtonPlayPause.Name = "radButtonPlayPause";
            this.radButtonPlayPause.ScaleTransformMode = Telerik.WinControls.UI.ImageScaleMode.None;
            this.radButtonPlayPause.Size = new System.Drawing.Size(28, 28);
            this.radButtonPlayPause.TabIndex = 72;
            this.radButtonPlayPause.Click += new System.EventHandler(this.radButtonPlayPause_Click);
            // 
            // timerDatafeed
            // 
            this.timerDatafeed.Interval = 1000;
            this.timerDatafeed.Tick += new System.EventHandler(this.timerDatafeed_Tick);
            // 
            // bgWorkerDatafeed
            // 
            this.bgWorkerDatafeed.WorkerSupportsCancellation = true;
            this.bgWorkerDatafeed.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerDatafeed_DoWork);
            this.bgWorkerDatafeed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerDatafeed_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.WorkerSupportsCancellation = true;
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // imageListControls
            // 
            this.imageListControls.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListControls.ImageStream")));
            this.imageListControls.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListControls.Images.SetKeyName(0, "cancel.ico");
            this.imageListControls.Images.SetKeyName(1, "Clear.ico");
            this.imageListControls.Images.SetKeyName(2, "add.ico");
            this.imageListControls.Images.SetKeyName(3, "roku_set_top_box");
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.Controls.Add(this.label1);
            this.tabPageSetup.Controls.Add(this.radGroupBox5);
            this.tabPageSetup.ItemSize = new System.Drawing.SizeF(44F, 22F);
            this.tabPageSetup.Location = new System.Drawing.Point(10, 25);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Size = new System.Drawing.Size(615, 180);
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.Click += new System.EventHandler(this.tabPageSetup_Click);
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.Controls.Add(this.radGroupBox3);
            this.tabPageDatabase.ItemSize = new System.Drawing.SizeF(64F, 22F);
            this.tabPageDatabase.Location = new System.Drawing.Point(10, 25);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.Size = new System.Drawing.Size(615, 180);
            this.tabPageDatabase.Text = "Database";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 16);
            this.label1.TabIndex = 67;
            this.label1.Text = "Instance: ";
            this.label1.Visible = false;
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.radGroupBox3.Controls.Add(this.textBoxFlowURL);
            this.radGroupBox3.Controls.Add(this.textBoxInstance);
            this.radGroupBox3.Controls.Add(this.radButtonGetDBInfo);
            this.radGroupBox3.Controls.Add(this.buttonTestDBConnect);
            this.radGroupBox3.Controls.Add(this.label7);
            this.radGroupBox3.Controls.Add(this.textBoxMysqlDatabase);
            this.radGroupBox3.Controls.Add(this.label6);
            this.radGroupBox3.Controls.Add(this.label8);
            this.radGroupBox3.Controls.Add(this.label4);
            this.radGroupBox3.Controls.Add(this.textBoxMysqlPassword);
            this.radGroupBox3.Controls.Add(this.textBoxMysqlServer);
            this.radGroupBox3.Controls.Add(this.textBoxMysqlUserid);
            this.radGroupBox3.FooterImageIndex = -1;
            this.radGroupBox3.FooterTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox3.HeaderImageIndex = -1;
            this.radGroupBox3.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox3.HeaderText = "MySql Database Settings";
            this.radGroupBox3.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radGroupBox3.Location = new System.Drawing.Point(16, 8);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(584, 166);
            this.radGroupBox3.TabIndex = 0;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox3.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox3.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).GradientAngle = 90F;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox3.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).GradientPercentage = 1F;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox3.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox3.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(217)))), ((int)(((byte)(221)))));
            // 
            // textBoxFlowURL
            // 
            this.textBoxFlowURL.Location = new System.Drawing.Point(104, 40);
            this.textBoxFlowURL.Name = "textBoxFlowURL";
            this.textBoxFlowURL.Size = new System.Drawing.Size(440, 22);
            this.textBoxFlowURL.TabIndex = 68;
            // 
            // textBoxInstance
            // 
            this.textBoxInstance.Location = new System.Drawing.Point(88, 120);
            this.textBoxInstance.Name = "textBoxInstance";
            this.textBoxInstance.Size = new System.Drawing.Size(440, 22);
            this.textBoxInstance.TabIndex = 67;
            this.textBoxInstance.Visible = false;
            this.textBoxInstance.TextChanged += new System.EventHandler(this.textBoxInstance_TextChanged);
            // 
            // radButtonGetDBInfo
            // 
            this.radButtonGetDBInfo.Location = new System.Drawing.Point(544, 40);
            this.radButtonGetDBInfo.Name = "radButtonGetDBInfo";
            this.radButtonGetDBInfo.Size = new System.Drawing.Size(31, 24);
            this.radButtonGetDBInfo.TabIndex = 66;
            this.radButtonGetDBInfo.Text = "Get";
            this.radButtonGetDBInfo.Click += new System.EventHandler(this.radButtonGetDBInfo_Click);
            // 
            // buttonTestDBConnect
            // 
            this.buttonTestDBConnect.Location = new System.Drawing.Point(520, 128);
            this.buttonTestDBConnect.Name = "buttonTestDBConnect";
            this.buttonTestDBConnect.Size = new System.Drawing.Size(55, 24);
            this.buttonTestDBConnect.TabIndex = 65;
            this.buttonTestDBConnect.Text = "Test";
            this.buttonTestDBConnect.Click += new System.EventHandler(this.buttonTestDBConnect_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 16);
            this.label7.TabIndex = 64;
            this.label7.Text = "Database";
            // 
            // textBoxMysqlDatabase
            // 
            this.textBoxMysqlDatabase.Location = new System.Drawing.Point(104, 96);
            this.textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            this.textBoxMysqlDatabase.Size = new System.Drawing.Size(200, 22);
            this.textBoxMysqlDatabase.TabIndex = 51;
            this.textBoxMysqlDatabase.Text = "Chamleon";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(310, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 16);
            this.label6.TabIndex = 63;
            this.label6.Text = "Userid";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 16);
            this.label8.TabIndex = 62;
            this.label8.Text = "Flow Url";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 16);
            this.label4.TabIndex = 61;
            this.label4.Text = "Server";
            // 
            // textBoxMysqlPassword
            // 
            this.textBoxMysqlPassword.Location = new System.Drawing.Point(393, 76);
            this.textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            this.textBoxMysqlPassword.PasswordChar = '·';
            this.textBoxMysqlPassword.Size = new System.Drawing.Size(151, 22);
            this.textBoxMysqlPassword.TabIndex = 55;
            this.textBoxMysqlPassword.Text = "<DB_PASSWORD>";
            this.textBoxMysqlPassword.UseSystemPasswordChar = true;
            // 
            // textBoxMysqlServer
            // 
            this.textBoxMysqlServer.Location = new System.Drawing.Point(104, 76);
            this.textBoxMysqlServer.Name = "textBoxMysqlServer";
            this.textBoxMysqlServer.Size = new System.Drawing.Size(200, 22);
            this.textBoxMysqlServer.TabIndex = 50;
            // 
            // textBoxMysqlUserid
            // 
            this.textBoxMysqlUserid.Location = new System.Drawing.Point(352, 96);
            this.textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            this.textBoxMysqlUserid.Size = new System.Drawing.Size(192, 22);
            this.textBoxMysqlUserid.TabIndex = 54;
            this.textBoxMysqlUserid.Text = "app_account";
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.Controls.Add(this.label12);
            this.radGroupBox5.Controls.Add(this.timeCheckTvListings);
            this.radGroupBox5.Controls.Add(this.label9);
            this.radGroupBox5.Controls.Add(this.label3);
            this.radGroupBox5.Controls.Add(this.label15);
            this.radGroupBox5.Controls.Add(this.udNumDays);
            this.radGroupBox5.Controls.Add(this.radGroupBox4);
            this.radGroupBox5.FooterImageIndex = -1;
            this.radGroupBox5.FooterTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox5.HeaderImageIndex = -1;
            this.radGroupBox5.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox5.HeaderText = "Instance Settings";
            this.radGroupBox5.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radGroupBox5.Location = new System.Drawing.Point(16, 8);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Size = new System.Drawing.Size(584, 166);
            this.radGroupBox5.TabIndex = 68;
            this.radGroupBox5.Click += new System.EventHandler(this.tabPageSetup_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(120, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(134, 16);
            this.label12.TabIndex = 69;
            this.label12.Text = "Get Next TV listings at: ";
            // 
            // timeCheckTvListings
            // 
            this.timeCheckTvListings.AutoSizeMode = System.Windows.Forms.DateTimePickerSize.Custom;
            this.timeCheckTvListings.CalendarMaxDate = new System.DateTime(2099, 4, 30, 0, 0, 0, 0);
            this.timeCheckTvListings.DateViewSettings = Telerik.WinControls.UI.PickerCustomView.Second;
            this.timeCheckTvListings.Location = new System.Drawing.Point(264, 32);
            this.timeCheckTvListings.MaxDate = new System.DateTime(2100, 3, 8, 0, 0, 0, 0);
            this.timeCheckTvListings.Name = "timeCheckTvListings";
            this.timeCheckTvListings.Operator = Telerik.WinControls.UI.DateTimePickerOperator.GreaterThanOrEqual;
            this.timeCheckTvListings.Size = new System.Drawing.Size(280, 24);
            this.timeCheckTvListings.TabIndex = 68;
            this.timeCheckTvListings.TabStop = false;
            this.timeCheckTvListings.Text = "Tuesday, September 29, 2015";
            this.timeCheckTvListings.ThemeName = "Telerik";
            this.timeCheckTvListings.Value = new System.DateTime(2015, 9, 29, 11, 57, 9, 78);
            this.timeCheckTvListings.ValueChanged += new System.EventHandler(this.timeCheckTvListings_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(264, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(201, 16);
            this.label9.TabIndex = 65;
            this.label9.Text = "(Every 24 hrs at hh:mm:ss.....10:30:00}";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label3.Location = new System.Drawing.Point(18, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(527, 16);
            this.label3.TabIndex = 62;
            this.label3.Text = "This is the number of days is the time period this reader will collect schedules f" +
    "or each time it runs.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 86);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(229, 16);
            this.label15.TabIndex = 61;
            this.label15.Text = "Number of Days to Retrieve Program Shedules";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // udNumDays
            // 
            this.udNumDays.Location = new System.Drawing.Point(280, 86);
            this.udNumDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udNumDays.Name = "udNumDays";
            this.udNumDays.Size = new System.Drawing.Size(48, 24);
            this.udNumDays.TabIndex = 60;
            this.udNumDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.udNumDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udNumDays.ValueChanged += new System.EventHandler(this.udNumDays_ValueChanged);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.FooterImageIndex = -1;
            this.radGroupBox4.FooterTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox4.HeaderImageIndex = -1;
            this.radGroupBox4.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox4.HeaderText = "";
            this.radGroupBox4.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radGroupBox4.Location = new System.Drawing.Point(16, 72);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(544, 72);
            this.radGroupBox4.TabIndex = 59;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox4.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox4.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).GradientAngle = 90F;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox4.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).GradientPercentage = 1F;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox4.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radGroupBox4.GetChildAt(0).GetChildAt(2).GetChildAt(2).GetChildAt(1))).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(217)))), ((int)(((byte)(221)))));
            // 
            // tabPageFeeds
            // 
            this.tabPageFeeds.Controls.Add(this.btnAddTvListingFeed);
            this.tabPageFeeds.Controls.Add(this.panel1);
            this.tabPageFeeds.ItemSize = new System.Drawing.SizeF(46F, 22F);
            this.tabPageFeeds.Location = new System.Drawing.Point(10, 25);
            this.tabPageFeeds.Name = "tabPageFeeds";
            this.tabPageFeeds.Size = new System.Drawing.Size(615, 180);
            this.tabPageFeeds.Text = "Feeds";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.CausesValidation = false;
            this.panel1.Controls.Add(this.radGridViewFeeds);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(616, 147);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // radGridViewFeeds
            // 
            this.radGridViewFeeds.BackColor = System.Drawing.SystemColors.Control;
            this.radGridViewFeeds.EnableHotTracking = false;
            this.radGridViewFeeds.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radGridViewFeeds.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridViewFeeds.Location = new System.Drawing.Point(8, 8);
            this.radGridViewFeeds.MasterTemplate.AllowAddNewRow = false;
            gridViewCheckBoxColumn1.HeaderText = "Enabled";
            gridViewCheckBoxColumn1.Name = "columnEnabled";
            gridViewCheckBoxColumn1.Width = 60;
            gridViewComboBoxColumn1.DisplayMember = "Name";
            gridViewComboBoxColumn1.HeaderText = "Channel";
            gridViewComboBoxColumn1.Name = "columnChannel";
            gridViewComboBoxColumn1.ValueMember = "Name";
            gridViewComboBoxColumn1.Width = 130;
            gridViewTextBoxColumn1.HeaderText = "URL";
            gridViewTextBoxColumn1.Name = "columnURL";
            gridViewTextBoxColumn1.Width = 220;
            this.radGridViewFeeds.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.radGridViewFeeds.MasterTemplate.Columns.Add(gridViewComboBoxColumn1);
            this.radGridViewFeeds.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.radGridViewFeeds.MasterTemplate.AllowDrag = false;
            this.radGridViewFeeds.MasterTemplate.AutoExpandGroups = true;
            this.radGridViewFeeds.MasterTemplate.EnableFiltering = true;
            this.radGridViewFeeds.MasterTemplate.EnableGrouping = false;
            this.radGridViewFeeds.MasterTemplate.ShowFilteringRow = false;
            this.radGridViewFeeds.MasterTemplate.ShowGroupedColumns = true;
            this.radGridViewFeeds.Name = "radGridViewFeeds";
            this.radGridViewFeeds.RootElement.CausesValidation = false;
            this.radGridViewFeeds.RootElement.StringSetting = "";
            this.radGridViewFeeds.ShowContextMenu = false;
            this.radGridViewFeeds.ShowGroupPanel = false;
            this.radGridViewFeeds.ShowRowHeaderColumn = false;
            this.radGridViewFeeds.ShowScrollbars = false;
            this.radGridViewFeeds.Size = new System.Drawing.Size(416, 124);
            this.radGridViewFeeds.TabIndex = 36;
            this.radGridViewFeeds.ThemeName = "Material";
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(432, 72);
            this.btnRemove.Name = "btnRemove";
            // 
            // 
            // 
            this.btnRemove.RootElement.AutoSize = false;
            this.btnRemove.RootElement.DrawBorder = false;
            this.btnRemove.RootElement.DrawFill = false;
            this.btnRemove.RootElement.ImageIndex = 1;
            this.btnRemove.RootElement.ImageList = this.imageListControls;
            this.btnRemove.RootElement.ScaleTransformMode = Telerik.WinControls.UI.ImageScaleMode.None;
            this.btnRemove.RootElement.Size = new System.Drawing.Size(38, 38);
            this.btnRemove.ShowItemToolTips = false;
            this.btnRemove.Size = new System.Drawing.Size(38, 38);
            this.btnRemove.TabIndex = 42;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAddTvListingFeed
            // 
            this.btnAddTvListingFeed.BackColor = System.Drawing.Color.Transparent;
            this.btnAddTvListingFeed.Location = new System.Drawing.Point(432, 7);
            this.btnAddTvListingFeed.Name = "btnAddTvListingFeed";
            // 
            // 
            // 
            this.btnAddTvListingFeed.RootElement.AutoSize = false;
            this.btnAddTvListingFeed.RootElement.DrawBorder = false;
            this.btnAddTvListingFeed.RootElement.DrawFill = false;
            this.btnAddTvListingFeed.RootElement.ImageIndex = 2;
            this.btnAddTvListingFeed.RootElement.ImageList = this.imageListControls;
            this.btnAddTvListingFeed.RootElement.ScaleTransformMode = Telerik.WinControls.UI.ImageScaleMode.None;
            this.btnAddTvListingFeed.RootElement.Size = new System.Drawing.Size(38, 38);
            this.btnAddTvListingFeed.ShowItemToolTips = false;
            this.btnAddTvListingFeed.Size = new System.Drawing.Size(38, 38);
            this.btnAddTvListingFeed.TabIndex = 36;
            this.btnAddTvListingFeed.Text = "radButton1";
            this.btnAddTvListingFeed.Click += new System.EventHandler(this.btnAddTvListingFeed_Click);
            // 
            // FormMain
            // 
            this.ActiveWindowBorderColor = System.Drawing.Color.LightGray;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BottomColor = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(657, 244);
            this.Controls.Add(this.pictureBoxDBStatus);
            this.Controls.Add(this.tabControl);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Padding = new System.Windows.Forms.Padding(12);
            this.ShowIcon = true;
            this.Text = "Cable 14 Program Reader Manager by Valrirex";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageRun.ResumeLayout(false);
            this.tabPageRun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReadNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonPlayPause)).EndInit();
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.tabPageDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonGetDBInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTestDBConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).EndInit();
            this.radGroupBox5.ResumeLayout(false);
            this.radGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeCheckTvListings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNumDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.tabPageFeeds.ResumeLayout(false);
            this.tabPageFeeds.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewFeeds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddTvListingFeed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxDBStatus;
        System.Windows.Forms.TextBox textBoxClock;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.Windows.Forms.Timer timerDatafeed;
        private System.ComponentModel.BackgroundWorker bgWorkerDatafeed;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        System.Windows.Forms.TextBox textBoxStatus;
        public System.Windows.Forms.TextBox textBoxMysqlPassword;
        public System.Windows.Forms.TextBox textBoxMysqlUserid;
        System.Windows.Forms.TextBox textBoxMysqlServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        System.Windows.Forms.TextBox textBoxMysqlDatabase;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ImageList imageListControls;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadButton radButtonPlayPause;
        private Telerik.WinControls.UI.RadButton buttonTestDBConnect;
        private Telerik.WinControls.UI.RadButton btnAddTvListingFeed;
        private Telerik.WinControls.UI.RadButton btnRemove;
        Telerik.WinControls.UI.RadButton buttonReadNow;
        private Telerik.WinControls.UI.RadPageView tabControl;
        private Telerik.WinControls.UI.RadPageViewPage tabPageRun;
        private Telerik.WinControls.UI.RadPageViewPage tabPageSetup;
        private Telerik.WinControls.UI.RadPageViewPage tabPageDatabase;
        private Telerik.WinControls.UI.RadPageViewPage tabPageFeeds;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox5;
        private Telerik.WinControls.UI.RadDateTimePicker timeCheckTvListings;
        private System.Windows.Forms.NumericUpDown udNumDays;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private System.Windows.Forms.TextBox textBoxInstance;
        private System.Windows.Forms.TextBox textBoxFlowURL;
        private Telerik.WinControls.UI.RadButton radButtonGetDBInfo;
        private Telerik.WinControls.UI.RadGridView radGridViewFeeds;
    }
}
