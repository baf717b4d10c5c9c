namespace TMGConfiguration {
    partial class ConfigForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPINsafe = new System.Windows.Forms.TabPage();
            this.chkProxyIsMain = new System.Windows.Forms.CheckBox();
            this.txtProxyContext = new System.Windows.Forms.TextBox();
            this.lblProxyContext = new System.Windows.Forms.Label();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.txtSecret2 = new System.Windows.Forms.TextBox();
            this.lblSecret2 = new System.Windows.Forms.Label();
            this.txtSecret = new System.Windows.Forms.TextBox();
            this.lblSecret = new System.Windows.Forms.Label();
            this.chkSelfSigned = new System.Windows.Forms.CheckBox();
            this.chkSSL = new System.Windows.Forms.CheckBox();
            this.txtContext = new System.Windows.Forms.TextBox();
            this.lblContext = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.tabAuthenticate = new System.Windows.Forms.TabPage();
            this.chkShowPinpad = new System.Windows.Forms.CheckBox();
            this.chkIgnoreDomainSuffix = new System.Windows.Forms.CheckBox();
            this.chkShowTURing = new System.Windows.Forms.CheckBox();
            this.chkUseDualChannel = new System.Windows.Forms.CheckBox();
            this.chkAllowNonPINsafe = new System.Windows.Forms.CheckBox();
            this.chkIgnoreDomain = new System.Windows.Forms.CheckBox();
            this.chkAuthenticate = new System.Windows.Forms.CheckBox();
            this.tabApps = new System.Windows.Forms.TabPage();
            this.lstApps = new System.Windows.Forms.ListBox();
            this.btnDelApp = new System.Windows.Forms.Button();
            this.btnEditApp = new System.Windows.Forms.Button();
            this.btnAddApp = new System.Windows.Forms.Button();
            this.tabLogging = new System.Windows.Forms.TabPage();
            this.btnLogFile = new System.Windows.Forms.Button();
            this.txtLogFile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbLogDebug = new System.Windows.Forms.RadioButton();
            this.rbLogFile = new System.Windows.Forms.RadioButton();
            this.drpLogLevel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPINsafe.SuspendLayout();
            this.tabAuthenticate.SuspendLayout();
            this.tabApps.SuspendLayout();
            this.tabLogging.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPINsafe);
            this.tabControl1.Controls.Add(this.tabAuthenticate);
            this.tabControl1.Controls.Add(this.tabApps);
            this.tabControl1.Controls.Add(this.tabLogging);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(355, 290);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPINsafe
            // 
            this.tabPINsafe.Controls.Add(this.chkProxyIsMain);
            this.tabPINsafe.Controls.Add(this.txtProxyContext);
            this.tabPINsafe.Controls.Add(this.lblProxyContext);
            this.tabPINsafe.Controls.Add(this.txtProxyPort);
            this.tabPINsafe.Controls.Add(this.lblProxyPort);
            this.tabPINsafe.Controls.Add(this.txtSecret2);
            this.tabPINsafe.Controls.Add(this.lblSecret2);
            this.tabPINsafe.Controls.Add(this.txtSecret);
            this.tabPINsafe.Controls.Add(this.lblSecret);
            this.tabPINsafe.Controls.Add(this.chkSelfSigned);
            this.tabPINsafe.Controls.Add(this.chkSSL);
            this.tabPINsafe.Controls.Add(this.txtContext);
            this.tabPINsafe.Controls.Add(this.lblContext);
            this.tabPINsafe.Controls.Add(this.txtPort);
            this.tabPINsafe.Controls.Add(this.lblPort);
            this.tabPINsafe.Controls.Add(this.txtServer);
            this.tabPINsafe.Controls.Add(this.lblServer);
            this.tabPINsafe.Location = new System.Drawing.Point(4, 22);
            this.tabPINsafe.Name = "tabPINsafe";
            this.tabPINsafe.Padding = new System.Windows.Forms.Padding(3);
            this.tabPINsafe.Size = new System.Drawing.Size(347, 264);
            this.tabPINsafe.TabIndex = 0;
            this.tabPINsafe.Text = "Swivel";
            this.tabPINsafe.UseVisualStyleBackColor = true;
            // 
            // chkProxyIsMain
            // 
            this.chkProxyIsMain.AutoSize = true;
            this.chkProxyIsMain.Location = new System.Drawing.Point(29, 74);
            this.chkProxyIsMain.Name = "chkProxyIsMain";
            this.chkProxyIsMain.Size = new System.Drawing.Size(161, 17);
            this.chkProxyIsMain.TabIndex = 16;
            this.chkProxyIsMain.Text = "Use same settings for proxy?";
            this.chkProxyIsMain.UseVisualStyleBackColor = true;
            this.chkProxyIsMain.CheckedChanged += new System.EventHandler(this.ChkProxyIsMainCheckedChanged);
            // 
            // txtProxyContext
            // 
            this.txtProxyContext.Location = new System.Drawing.Point(212, 99);
            this.txtProxyContext.Name = "txtProxyContext";
            this.txtProxyContext.Size = new System.Drawing.Size(116, 20);
            this.txtProxyContext.TabIndex = 15;
            this.txtProxyContext.Validating += new System.ComponentModel.CancelEventHandler(this.TxtProxyContextValidating);
            // 
            // lblProxyContext
            // 
            this.lblProxyContext.AutoSize = true;
            this.lblProxyContext.Location = new System.Drawing.Point(155, 102);
            this.lblProxyContext.Name = "lblProxyContext";
            this.lblProxyContext.Size = new System.Drawing.Size(46, 13);
            this.lblProxyContext.TabIndex = 14;
            this.lblProxyContext.Text = "Context:";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(95, 99);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(46, 20);
            this.txtProxyPort.TabIndex = 13;
            this.txtProxyPort.Validating += new System.ComponentModel.CancelEventHandler(this.TxtProxyPortValidating);
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.Location = new System.Drawing.Point(26, 102);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(58, 13);
            this.lblProxyPort.TabIndex = 12;
            this.lblProxyPort.Text = "Proxy Port:";
            // 
            // txtSecret2
            // 
            this.txtSecret2.Location = new System.Drawing.Point(95, 224);
            this.txtSecret2.Name = "txtSecret2";
            this.txtSecret2.PasswordChar = '*';
            this.txtSecret2.Size = new System.Drawing.Size(116, 20);
            this.txtSecret2.TabIndex = 11;
            // 
            // lblSecret2
            // 
            this.lblSecret2.AutoSize = true;
            this.lblSecret2.Location = new System.Drawing.Point(8, 227);
            this.lblSecret2.Name = "lblSecret2";
            this.lblSecret2.Size = new System.Drawing.Size(77, 13);
            this.lblSecret2.TabIndex = 10;
            this.lblSecret2.Text = "Confirm secret:";
            // 
            // txtSecret
            // 
            this.txtSecret.Location = new System.Drawing.Point(95, 198);
            this.txtSecret.Name = "txtSecret";
            this.txtSecret.PasswordChar = '*';
            this.txtSecret.Size = new System.Drawing.Size(116, 20);
            this.txtSecret.TabIndex = 9;
            this.txtSecret.Validating += new System.ComponentModel.CancelEventHandler(this.TxtSecretValidating);
            // 
            // lblSecret
            // 
            this.lblSecret.AutoSize = true;
            this.lblSecret.Location = new System.Drawing.Point(43, 201);
            this.lblSecret.Name = "lblSecret";
            this.lblSecret.Size = new System.Drawing.Size(41, 13);
            this.lblSecret.TabIndex = 8;
            this.lblSecret.Text = "Secret:";
            // 
            // chkSelfSigned
            // 
            this.chkSelfSigned.AutoSize = true;
            this.chkSelfSigned.Location = new System.Drawing.Point(95, 175);
            this.chkSelfSigned.Name = "chkSelfSigned";
            this.chkSelfSigned.Size = new System.Drawing.Size(108, 17);
            this.chkSelfSigned.TabIndex = 7;
            this.chkSelfSigned.Text = "Allow Self-Signed";
            this.chkSelfSigned.UseVisualStyleBackColor = true;
            this.chkSelfSigned.CheckedChanged += new System.EventHandler(this.ChkSelfSignedCheckedChanged);
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Location = new System.Drawing.Point(95, 152);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Size = new System.Drawing.Size(46, 17);
            this.chkSSL.TabIndex = 6;
            this.chkSSL.Text = "SSL";
            this.chkSSL.UseVisualStyleBackColor = true;
            this.chkSSL.CheckedChanged += new System.EventHandler(this.ChkSslCheckedChanged);
            // 
            // txtContext
            // 
            this.txtContext.Location = new System.Drawing.Point(212, 47);
            this.txtContext.Name = "txtContext";
            this.txtContext.Size = new System.Drawing.Size(116, 20);
            this.txtContext.TabIndex = 5;
            this.txtContext.Validating += new System.ComponentModel.CancelEventHandler(this.TxtContextValidating);
            // 
            // lblContext
            // 
            this.lblContext.AutoSize = true;
            this.lblContext.Location = new System.Drawing.Point(155, 50);
            this.lblContext.Name = "lblContext";
            this.lblContext.Size = new System.Drawing.Size(46, 13);
            this.lblContext.TabIndex = 4;
            this.lblContext.Text = "Context:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(95, 47);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(46, 20);
            this.txtPort.TabIndex = 3;
            this.txtPort.Validating += new System.ComponentModel.CancelEventHandler(this.TxtPortValidating);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(55, 50);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 13);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "Port:";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(95, 21);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(176, 20);
            this.txtServer.TabIndex = 1;
            this.txtServer.Validating += new System.ComponentModel.CancelEventHandler(this.TxtServerValidating);
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(43, 24);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(41, 13);
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "Server:";
            // 
            // tabAuthenticate
            // 
            this.tabAuthenticate.Controls.Add(this.chkShowPinpad);
            this.tabAuthenticate.Controls.Add(this.chkIgnoreDomainSuffix);
            this.tabAuthenticate.Controls.Add(this.chkShowTURing);
            this.tabAuthenticate.Controls.Add(this.chkUseDualChannel);
            this.tabAuthenticate.Controls.Add(this.chkAllowNonPINsafe);
            this.tabAuthenticate.Controls.Add(this.chkIgnoreDomain);
            this.tabAuthenticate.Controls.Add(this.chkAuthenticate);
            this.tabAuthenticate.Location = new System.Drawing.Point(4, 22);
            this.tabAuthenticate.Name = "tabAuthenticate";
            this.tabAuthenticate.Padding = new System.Windows.Forms.Padding(3);
            this.tabAuthenticate.Size = new System.Drawing.Size(347, 264);
            this.tabAuthenticate.TabIndex = 1;
            this.tabAuthenticate.Text = "Authentication";
            this.tabAuthenticate.UseVisualStyleBackColor = true;
            // 
            // chkShowPinpad
            // 
            this.chkShowPinpad.AutoSize = true;
            this.chkShowPinpad.Location = new System.Drawing.Point(38, 156);
            this.chkShowPinpad.Name = "chkShowPinpad";
            this.chkShowPinpad.Size = new System.Drawing.Size(90, 17);
            this.chkShowPinpad.TabIndex = 6;
            this.chkShowPinpad.Text = "Show PinPad";
            this.chkShowPinpad.UseVisualStyleBackColor = true;
            this.chkShowPinpad.CheckedChanged += new System.EventHandler(this.ChkShowPinpadCheckedChanged);
            // 
            // chkIgnoreDomainSuffix
            // 
            this.chkIgnoreDomainSuffix.AutoSize = true;
            this.chkIgnoreDomainSuffix.Location = new System.Drawing.Point(38, 64);
            this.chkIgnoreDomainSuffix.Name = "chkIgnoreDomainSuffix";
            this.chkIgnoreDomainSuffix.Size = new System.Drawing.Size(149, 17);
            this.chkIgnoreDomainSuffix.TabIndex = 2;
            this.chkIgnoreDomainSuffix.Text = "Ignore User Domain Suffix";
            this.chkIgnoreDomainSuffix.UseVisualStyleBackColor = true;
            this.chkIgnoreDomainSuffix.CheckedChanged += new System.EventHandler(this.ChkIgnoreDomainSuffixCheckedChanged);
            // 
            // chkShowTURing
            // 
            this.chkShowTURing.AutoSize = true;
            this.chkShowTURing.Location = new System.Drawing.Point(38, 110);
            this.chkShowTURing.Name = "chkShowTURing";
            this.chkShowTURing.Size = new System.Drawing.Size(124, 17);
            this.chkShowTURing.TabIndex = 4;
            this.chkShowTURing.Text = "Show TURing image";
            this.chkShowTURing.UseVisualStyleBackColor = true;
            this.chkShowTURing.CheckedChanged += new System.EventHandler(this.ChkShowTURingCheckedChanged);
            // 
            // chkUseDualChannel
            // 
            this.chkUseDualChannel.AutoSize = true;
            this.chkUseDualChannel.Location = new System.Drawing.Point(38, 133);
            this.chkUseDualChannel.Name = "chkUseDualChannel";
            this.chkUseDualChannel.Size = new System.Drawing.Size(176, 17);
            this.chkUseDualChannel.TabIndex = 5;
            this.chkUseDualChannel.Text = "Show Dual Channel on-demand";
            this.chkUseDualChannel.UseVisualStyleBackColor = true;
            this.chkUseDualChannel.CheckedChanged += new System.EventHandler(this.ChkUseDualChannelCheckedChanged);
            // 
            // chkAllowNonPINsafe
            // 
            this.chkAllowNonPINsafe.AutoSize = true;
            this.chkAllowNonPINsafe.Location = new System.Drawing.Point(38, 87);
            this.chkAllowNonPINsafe.Name = "chkAllowNonPINsafe";
            this.chkAllowNonPINsafe.Size = new System.Drawing.Size(141, 17);
            this.chkAllowNonPINsafe.TabIndex = 3;
            this.chkAllowNonPINsafe.Text = "Allow non-PINsafe users";
            this.chkAllowNonPINsafe.UseVisualStyleBackColor = true;
            this.chkAllowNonPINsafe.CheckedChanged += new System.EventHandler(this.ChkAllowNonPINsafeCheckedChanged);
            // 
            // chkIgnoreDomain
            // 
            this.chkIgnoreDomain.AutoSize = true;
            this.chkIgnoreDomain.Location = new System.Drawing.Point(38, 41);
            this.chkIgnoreDomain.Name = "chkIgnoreDomain";
            this.chkIgnoreDomain.Size = new System.Drawing.Size(149, 17);
            this.chkIgnoreDomain.TabIndex = 1;
            this.chkIgnoreDomain.Text = "Ignore User Domain Prefix";
            this.chkIgnoreDomain.UseVisualStyleBackColor = true;
            this.chkIgnoreDomain.CheckedChanged += new System.EventHandler(this.ChkIgnoreDomainCheckedChanged);
            // 
            // chkAuthenticate
            // 
            this.chkAuthenticate.AutoSize = true;
            this.chkAuthenticate.Location = new System.Drawing.Point(38, 18);
            this.chkAuthenticate.Name = "chkAuthenticate";
            this.chkAuthenticate.Size = new System.Drawing.Size(198, 17);
            this.chkAuthenticate.TabIndex = 0;
            this.chkAuthenticate.Text = "Authenticate to PINsafe (AgentXML)";
            this.chkAuthenticate.UseVisualStyleBackColor = true;
            this.chkAuthenticate.CheckedChanged += new System.EventHandler(this.ChkAuthenticateCheckedChanged);
            // 
            // tabApps
            // 
            this.tabApps.Controls.Add(this.lstApps);
            this.tabApps.Controls.Add(this.btnDelApp);
            this.tabApps.Controls.Add(this.btnEditApp);
            this.tabApps.Controls.Add(this.btnAddApp);
            this.tabApps.Location = new System.Drawing.Point(4, 22);
            this.tabApps.Name = "tabApps";
            this.tabApps.Size = new System.Drawing.Size(347, 264);
            this.tabApps.TabIndex = 2;
            this.tabApps.Text = "Applications";
            this.tabApps.UseVisualStyleBackColor = true;
            // 
            // lstApps
            // 
            this.lstApps.FormattingEnabled = true;
            this.lstApps.Location = new System.Drawing.Point(26, 12);
            this.lstApps.Name = "lstApps";
            this.lstApps.Size = new System.Drawing.Size(263, 147);
            this.lstApps.TabIndex = 0;
            this.lstApps.SelectedIndexChanged += new System.EventHandler(this.LstAppsSelectedIndexChanged);
            // 
            // btnDelApp
            // 
            this.btnDelApp.Enabled = false;
            this.btnDelApp.Location = new System.Drawing.Point(214, 179);
            this.btnDelApp.Name = "btnDelApp";
            this.btnDelApp.Size = new System.Drawing.Size(75, 23);
            this.btnDelApp.TabIndex = 3;
            this.btnDelApp.Text = "Remove";
            this.btnDelApp.UseVisualStyleBackColor = true;
            this.btnDelApp.Click += new System.EventHandler(this.BtnDelAppClick);
            // 
            // btnEditApp
            // 
            this.btnEditApp.Enabled = false;
            this.btnEditApp.Location = new System.Drawing.Point(120, 179);
            this.btnEditApp.Name = "btnEditApp";
            this.btnEditApp.Size = new System.Drawing.Size(75, 23);
            this.btnEditApp.TabIndex = 2;
            this.btnEditApp.Text = "Edit";
            this.btnEditApp.UseVisualStyleBackColor = true;
            this.btnEditApp.Click += new System.EventHandler(this.BtnEditAppClick);
            // 
            // btnAddApp
            // 
            this.btnAddApp.Location = new System.Drawing.Point(26, 179);
            this.btnAddApp.Name = "btnAddApp";
            this.btnAddApp.Size = new System.Drawing.Size(75, 23);
            this.btnAddApp.TabIndex = 1;
            this.btnAddApp.Text = "Add";
            this.btnAddApp.UseVisualStyleBackColor = true;
            this.btnAddApp.Click += new System.EventHandler(this.BtnAddAppClick);
            // 
            // tabLogging
            // 
            this.tabLogging.Controls.Add(this.btnLogFile);
            this.tabLogging.Controls.Add(this.txtLogFile);
            this.tabLogging.Controls.Add(this.label2);
            this.tabLogging.Controls.Add(this.rbLogDebug);
            this.tabLogging.Controls.Add(this.rbLogFile);
            this.tabLogging.Controls.Add(this.drpLogLevel);
            this.tabLogging.Controls.Add(this.label1);
            this.tabLogging.Location = new System.Drawing.Point(4, 22);
            this.tabLogging.Name = "tabLogging";
            this.tabLogging.Size = new System.Drawing.Size(347, 264);
            this.tabLogging.TabIndex = 3;
            this.tabLogging.Text = "Logging";
            this.tabLogging.UseVisualStyleBackColor = true;
            // 
            // btnLogFile
            // 
            this.btnLogFile.Location = new System.Drawing.Point(240, 163);
            this.btnLogFile.Name = "btnLogFile";
            this.btnLogFile.Size = new System.Drawing.Size(75, 23);
            this.btnLogFile.TabIndex = 6;
            this.btnLogFile.Text = "Browse...";
            this.btnLogFile.UseVisualStyleBackColor = true;
            this.btnLogFile.Click += new System.EventHandler(this.BtnLogFileClick);
            // 
            // txtLogFile
            // 
            this.txtLogFile.Location = new System.Drawing.Point(35, 137);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.ReadOnly = true;
            this.txtLogFile.Size = new System.Drawing.Size(280, 20);
            this.txtLogFile.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Log File:";
            // 
            // rbLogDebug
            // 
            this.rbLogDebug.AutoSize = true;
            this.rbLogDebug.Location = new System.Drawing.Point(101, 89);
            this.rbLogDebug.Name = "rbLogDebug";
            this.rbLogDebug.Size = new System.Drawing.Size(100, 17);
            this.rbLogDebug.TabIndex = 3;
            this.rbLogDebug.TabStop = true;
            this.rbLogDebug.Text = "Use Debug Log";
            this.rbLogDebug.UseVisualStyleBackColor = true;
            // 
            // rbLogFile
            // 
            this.rbLogFile.AutoSize = true;
            this.rbLogFile.Location = new System.Drawing.Point(101, 55);
            this.rbLogFile.Name = "rbLogFile";
            this.rbLogFile.Size = new System.Drawing.Size(74, 17);
            this.rbLogFile.TabIndex = 2;
            this.rbLogFile.TabStop = true;
            this.rbLogFile.Text = "Log to File";
            this.rbLogFile.UseVisualStyleBackColor = true;
            this.rbLogFile.CheckedChanged += new System.EventHandler(this.LogTypeChanged);
            // 
            // drpLogLevel
            // 
            this.drpLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpLogLevel.FormattingEnabled = true;
            this.drpLogLevel.Items.AddRange(new object[] {
            "Off",
            "Error",
            "Warning",
            "Information",
            "Debug"});
            this.drpLogLevel.Location = new System.Drawing.Point(101, 17);
            this.drpLogLevel.Name = "drpLogLevel";
            this.drpLogLevel.Size = new System.Drawing.Size(121, 21);
            this.drpLogLevel.TabIndex = 1;
            this.drpLogLevel.SelectedIndexChanged += new System.EventHandler(this.LogLevelSelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Logging level:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(36, 301);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Location = new System.Drawing.Point(140, 301);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.BtnResetClick);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(244, 301);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 336);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ConfigForm";
            this.Text = "Swivel TMG Filter Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigFormFormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPINsafe.ResumeLayout(false);
            this.tabPINsafe.PerformLayout();
            this.tabAuthenticate.ResumeLayout(false);
            this.tabAuthenticate.PerformLayout();
            this.tabApps.ResumeLayout(false);
            this.tabLogging.ResumeLayout(false);
            this.tabLogging.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPINsafe;
        private System.Windows.Forms.TabPage tabAuthenticate;
        private System.Windows.Forms.TabPage tabApps;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.CheckBox chkSelfSigned;
        private System.Windows.Forms.CheckBox chkSSL;
        private System.Windows.Forms.TextBox txtContext;
        private System.Windows.Forms.Label lblContext;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtSecret;
        private System.Windows.Forms.Label lblSecret;
        private System.Windows.Forms.CheckBox chkAuthenticate;
        private System.Windows.Forms.CheckBox chkIgnoreDomain;
        private System.Windows.Forms.CheckBox chkShowTURing;
        private System.Windows.Forms.CheckBox chkUseDualChannel;
        private System.Windows.Forms.CheckBox chkAllowNonPINsafe;
        private System.Windows.Forms.ListBox lstApps;
        private System.Windows.Forms.Button btnDelApp;
        private System.Windows.Forms.Button btnEditApp;
        private System.Windows.Forms.Button btnAddApp;
        private System.Windows.Forms.CheckBox chkIgnoreDomainSuffix;
        private System.Windows.Forms.TextBox txtSecret2;
        private System.Windows.Forms.Label lblSecret2;
        private System.Windows.Forms.TextBox txtProxyContext;
        private System.Windows.Forms.Label lblProxyContext;
        private System.Windows.Forms.TextBox txtProxyPort;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.CheckBox chkShowPinpad;
        private System.Windows.Forms.CheckBox chkProxyIsMain;
        private System.Windows.Forms.TabPage tabLogging;
        private System.Windows.Forms.Button btnLogFile;
        private System.Windows.Forms.TextBox txtLogFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbLogDebug;
        private System.Windows.Forms.RadioButton rbLogFile;
        private System.Windows.Forms.ComboBox drpLogLevel;
        private System.Windows.Forms.Label label1;
    }
}
