namespace JaldaLor
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.FolderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.tabTabSettings = new System.Windows.Forms.TabPage();
            this.btnSetFavTab = new System.Windows.Forms.Button();
            this.comboBoxFavoriteTab = new System.Windows.Forms.ComboBox();
            this.lblFavTab = new System.Windows.Forms.Label();
            this.tabEarthWork = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDWGNameForEarthWork = new System.Windows.Forms.Label();
            this.lblReportNameForEarthwork = new System.Windows.Forms.Label();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.ewDetail = new System.Windows.Forms.TabPage();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.lblEarthworkMessage = new System.Windows.Forms.Label();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtReportFileName = new System.Windows.Forms.TextBox();
            this.lblReportFilename = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.grpInputExpress = new System.Windows.Forms.GroupBox();
            this.dgDetails = new System.Windows.Forms.DataGridView();
            this.XMLFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Alignment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WorksheetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveXML = new System.Windows.Forms.Button();
            this.btnAddXML = new System.Windows.Forms.Button();
            this.ewSummary = new System.Windows.Forms.TabPage();
            this.pBarSummary = new System.Windows.Forms.ProgressBar();
            this.dgSummary = new System.Windows.Forms.DataGridView();
            this.WorksheetNameSummary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Division = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMessageSummary = new System.Windows.Forms.Label();
            this.GroupBox6 = new System.Windows.Forms.GroupBox();
            this.btnBrowseSummary = new System.Windows.Forms.Button();
            this.txtReportFileNameSummary = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.btnCreateSummary = new System.Windows.Forms.Button();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.radSummarySeparate = new System.Windows.Forms.RadioButton();
            this.radSummaryAllToOne = new System.Windows.Forms.RadioButton();
            this.ewSettings = new System.Windows.Forms.TabPage();
            this.btnCloseXL = new System.Windows.Forms.Button();
            this.grpMassOrdinate = new System.Windows.Forms.GroupBox();
            this.ckUseEBS = new System.Windows.Forms.CheckBox();
            this.ckUseMarsh = new System.Windows.Forms.CheckBox();
            this.ckBackfillEBS = new System.Windows.Forms.CheckBox();
            this.ckBackfillMarsh = new System.Windows.Forms.CheckBox();
            this.grpMaterial = new System.Windows.Forms.GroupBox();
            this.txtReducedEBSFill = new System.Windows.Forms.TextBox();
            this.txtReducedMarshFill = new System.Windows.Forms.TextBox();
            this.txtEBSBackfill = new System.Windows.Forms.TextBox();
            this.txtMarshBackfill = new System.Windows.Forms.TextBox();
            this.txtCut = new System.Windows.Forms.TextBox();
            this.txtRock = new System.Windows.Forms.TextBox();
            this.txtFill = new System.Windows.Forms.TextBox();
            this.lblReducedEBSFill = new System.Windows.Forms.Label();
            this.lblReducedMarshFill = new System.Windows.Forms.Label();
            this.lblEBSBackfill = new System.Windows.Forms.Label();
            this.lblMarshBackfill = new System.Windows.Forms.Label();
            this.lblCut = new System.Windows.Forms.Label();
            this.lblRock = new System.Windows.Forms.Label();
            this.lblFill = new System.Windows.Forms.Label();
            this.lblDWGName = new System.Windows.Forms.Label();
            this.lblReportName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tabSRVtoPOINT = new System.Windows.Forms.TabPage();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtSRVFilename = new System.Windows.Forms.TextBox();
            this.lblSRVFilename = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabReplicateDB = new System.Windows.Forms.TabPage();
            this.btnDestination = new System.Windows.Forms.Button();
            this.btnSource = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnBuild = new System.Windows.Forms.Button();
            this.btnReplicate = new System.Windows.Forms.Button();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.lblSource = new System.Windows.Forms.Label();
            this.tabFileMaintenance = new System.Windows.Forms.TabPage();
            this.txtManuallyEnteredExtn = new System.Windows.Forms.TextBox();
            this.btnRemoveFiles = new System.Windows.Forms.Button();
            this.btnREX = new System.Windows.Forms.Button();
            this.ckImages = new System.Windows.Forms.CheckBox();
            this.ckPDF = new System.Windows.Forms.CheckBox();
            this.ckDwl = new System.Windows.Forms.CheckBox();
            this.chText = new System.Windows.Forms.CheckBox();
            this.ckZip = new System.Windows.Forms.CheckBox();
            this.ckDwf = new System.Windows.Forms.CheckBox();
            this.ckBak = new System.Windows.Forms.CheckBox();
            this.grpExcludeFolders = new System.Windows.Forms.GroupBox();
            this.listBoxExcludeFolders = new System.Windows.Forms.ListBox();
            this.btnAddExcludeFolders = new System.Windows.Forms.Button();
            this.btnRemoveExcludeFolders = new System.Windows.Forms.Button();
            this.grpIncludeFolders = new System.Windows.Forms.GroupBox();
            this.listBoxIncludeFolders = new System.Windows.Forms.ListBox();
            this.btnAddIncludeFolders = new System.Windows.Forms.Button();
            this.btnRemoveIncludeFolders = new System.Windows.Forms.Button();
            this.tabEnableDisableDalnoLio = new System.Windows.Forms.TabPage();
            this.grpEnableDisableDalnoLio = new System.Windows.Forms.GroupBox();
            this.grpDalnoLioStandards = new System.Windows.Forms.GroupBox();
            this.btnDalnoLioRemove = new System.Windows.Forms.Button();
            this.btnDalnoLioDisable = new System.Windows.Forms.Button();
            this.btnDalnoLioEnable = new System.Windows.Forms.Button();
            this.radC3D2016 = new System.Windows.Forms.RadioButton();
            this.radC3D2018 = new System.Windows.Forms.RadioButton();
            this.tabDWGVersion = new System.Windows.Forms.TabPage();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Label1 = new System.Windows.Forms.Label();
            this.ckClear = new System.Windows.Forms.CheckBox();
            this.lv = new System.Windows.Forms.ListView();
            this.Filename = new System.Windows.Forms.ColumnHeader();
            this.Version = new System.Windows.Forms.ColumnHeader();
            this.LastSaved = new System.Windows.Forms.ColumnHeader();
            this.tabClearCache = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radC3D2016_ClearCache = new System.Windows.Forms.RadioButton();
            this.radC3D2018_ClearCache = new System.Windows.Forms.RadioButton();
            this.btnClearCache = new System.Windows.Forms.Button();
            this.tabCtrlMain = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tabTabSettings.SuspendLayout();
            this.tabEarthWork.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.ewDetail.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.grpInputExpress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
            this.ewSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSummary)).BeginInit();
            this.GroupBox6.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.ewSettings.SuspendLayout();
            this.grpMassOrdinate.SuspendLayout();
            this.grpMaterial.SuspendLayout();
            this.tabSRVtoPOINT.SuspendLayout();
            this.tabReplicateDB.SuspendLayout();
            this.tabFileMaintenance.SuspendLayout();
            this.grpExcludeFolders.SuspendLayout();
            this.grpIncludeFolders.SuspendLayout();
            this.tabEnableDisableDalnoLio.SuspendLayout();
            this.grpEnableDisableDalnoLio.SuspendLayout();
            this.grpDalnoLioStandards.SuspendLayout();
            this.tabDWGVersion.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.tabClearCache.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabCtrlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // HelpProvider1
            // 
            this.HelpProvider1.HelpNamespace = "C:\\DalnoLio\\Stnd\\C3d2016\\Components\\Support\\Help\\DalnoLio Maintenance.chm";
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "OpenFileDialog1";
            // 
            // openFileDialog3
            // 
            this.openFileDialog3.FileName = "OpenFileDialog1";
            // 
            // tabTabSettings
            // 
            this.tabTabSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabTabSettings.Controls.Add(this.btnSetFavTab);
            this.tabTabSettings.Controls.Add(this.comboBoxFavoriteTab);
            this.tabTabSettings.Controls.Add(this.lblFavTab);
            this.tabTabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabTabSettings.Name = "tabTabSettings";
            this.tabTabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabTabSettings.Size = new System.Drawing.Size(749, 656);
            this.tabTabSettings.TabIndex = 5;
            this.tabTabSettings.Text = "Tab Settings";
            // 
            // btnSetFavTab
            // 
            this.btnSetFavTab.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnSetFavTab.Location = new System.Drawing.Point(312, 91);
            this.btnSetFavTab.Name = "btnSetFavTab";
            this.btnSetFavTab.Size = new System.Drawing.Size(272, 25);
            this.btnSetFavTab.TabIndex = 39;
            this.btnSetFavTab.Text = "Set selected tab as your favorite tab";
            this.btnSetFavTab.UseVisualStyleBackColor = true;
            this.btnSetFavTab.Click += new System.EventHandler(this.btnSetFavTab_Click);
            // 
            // comboBoxFavoriteTab
            // 
            this.comboBoxFavoriteTab.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxFavoriteTab.FormattingEnabled = true;
            this.comboBoxFavoriteTab.Items.AddRange(new object[] {
            "--Select your favortite tab--",
            "Clear Cache",
            "DWG Version",
            "Enable/Disable DalnoLio",
            "Project Cleanup",
            "Replicate Survey Database",
            "SRV to PNT/FLT"});
            this.comboBoxFavoriteTab.Location = new System.Drawing.Point(209, 39);
            this.comboBoxFavoriteTab.Name = "comboBoxFavoriteTab";
            this.comboBoxFavoriteTab.Size = new System.Drawing.Size(486, 21);
            this.comboBoxFavoriteTab.TabIndex = 12;
            // 
            // lblFavTab
            // 
            this.lblFavTab.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFavTab.AutoSize = true;
            this.lblFavTab.Location = new System.Drawing.Point(46, 42);
            this.lblFavTab.Name = "lblFavTab";
            this.lblFavTab.Size = new System.Drawing.Size(116, 13);
            this.lblFavTab.TabIndex = 11;
            this.lblFavTab.Text = "Select your favorite tab";
            // 
            // tabEarthWork
            // 
            this.tabEarthWork.BackColor = System.Drawing.SystemColors.Control;
            this.tabEarthWork.Controls.Add(this.panel1);
            this.tabEarthWork.Location = new System.Drawing.Point(4, 22);
            this.tabEarthWork.Name = "tabEarthWork";
            this.tabEarthWork.Size = new System.Drawing.Size(749, 656);
            this.tabEarthWork.TabIndex = 6;
            this.tabEarthWork.Text = "Earthwork";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDWGNameForEarthWork);
            this.panel1.Controls.Add(this.lblReportNameForEarthwork);
            this.panel1.Controls.Add(this.TabControl1);
            this.panel1.Controls.Add(this.lblDWGName);
            this.panel1.Controls.Add(this.lblReportName);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(749, 656);
            this.panel1.TabIndex = 0;
            // 
            // lblDWGNameForEarthWork
            // 
            this.lblDWGNameForEarthWork.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDWGNameForEarthWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDWGNameForEarthWork.Location = new System.Drawing.Point(82, 29);
            this.lblDWGNameForEarthWork.Name = "lblDWGNameForEarthWork";
            this.lblDWGNameForEarthWork.Size = new System.Drawing.Size(571, 21);
            this.lblDWGNameForEarthWork.TabIndex = 104;
            this.lblDWGNameForEarthWork.Text = "lblDWGName";
            this.lblDWGNameForEarthWork.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDWGNameForEarthWork.Visible = false;
            // 
            // lblReportNameForEarthwork
            // 
            this.lblReportNameForEarthwork.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblReportNameForEarthwork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportNameForEarthwork.Location = new System.Drawing.Point(85, 8);
            this.lblReportNameForEarthwork.Name = "lblReportNameForEarthwork";
            this.lblReportNameForEarthwork.Size = new System.Drawing.Size(568, 21);
            this.lblReportNameForEarthwork.TabIndex = 103;
            this.lblReportNameForEarthwork.Text = "lblReportName";
            this.lblReportNameForEarthwork.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReportNameForEarthwork.Visible = false;
            // 
            // TabControl1
            // 
            this.TabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TabControl1.Controls.Add(this.ewDetail);
            this.TabControl1.Controls.Add(this.ewSummary);
            this.TabControl1.Controls.Add(this.ewSettings);
            this.TabControl1.Location = new System.Drawing.Point(3, 53);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(746, 596);
            this.TabControl1.TabIndex = 101;
            // 
            // ewDetail
            // 
            this.ewDetail.Controls.Add(this.pBar);
            this.ewDetail.Controls.Add(this.lblEarthworkMessage);
            this.ewDetail.Controls.Add(this.grpOutput);
            this.ewDetail.Controls.Add(this.btnCreate);
            this.ewDetail.Controls.Add(this.grpInputExpress);
            this.ewDetail.Location = new System.Drawing.Point(4, 22);
            this.ewDetail.Name = "ewDetail";
            this.ewDetail.Padding = new System.Windows.Forms.Padding(3);
            this.ewDetail.Size = new System.Drawing.Size(738, 570);
            this.ewDetail.TabIndex = 0;
            this.ewDetail.Text = "Details";
            this.ewDetail.UseVisualStyleBackColor = true;
            // 
            // pBar
            // 
            this.pBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pBar.Location = new System.Drawing.Point(10, 541);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(715, 15);
            this.pBar.TabIndex = 66;
            // 
            // lblEarthworkMessage
            // 
            this.lblEarthworkMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblEarthworkMessage.Location = new System.Drawing.Point(7, 503);
            this.lblEarthworkMessage.Name = "lblEarthworkMessage";
            this.lblEarthworkMessage.Size = new System.Drawing.Size(596, 22);
            this.lblEarthworkMessage.TabIndex = 64;
            this.lblEarthworkMessage.Text = "lblMessage";
            this.lblEarthworkMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpOutput
            // 
            this.grpOutput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpOutput.Controls.Add(this.btnBrowse);
            this.grpOutput.Controls.Add(this.txtReportFileName);
            this.grpOutput.Controls.Add(this.lblReportFilename);
            this.grpOutput.Location = new System.Drawing.Point(7, 418);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(723, 72);
            this.grpOutput.TabIndex = 62;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "Output";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.Location = new System.Drawing.Point(693, 29);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(24, 24);
            this.btnBrowse.TabIndex = 23;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtReportFileName
            // 
            this.txtReportFileName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtReportFileName.Location = new System.Drawing.Point(9, 32);
            this.txtReportFileName.Name = "txtReportFileName";
            this.txtReportFileName.Size = new System.Drawing.Size(676, 20);
            this.txtReportFileName.TabIndex = 22;
            // 
            // lblReportFilename
            // 
            this.lblReportFilename.AutoSize = true;
            this.lblReportFilename.Location = new System.Drawing.Point(6, 16);
            this.lblReportFilename.Name = "lblReportFilename";
            this.lblReportFilename.Size = new System.Drawing.Size(52, 13);
            this.lblReportFilename.TabIndex = 12;
            this.lblReportFilename.Text = "Filename:";
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCreate.Location = new System.Drawing.Point(609, 503);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(95, 23);
            this.btnCreate.TabIndex = 63;
            this.btnCreate.Text = "Create Report";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // grpInputExpress
            // 
            this.grpInputExpress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpInputExpress.Controls.Add(this.dgDetails);
            this.grpInputExpress.Controls.Add(this.btnRemoveXML);
            this.grpInputExpress.Controls.Add(this.btnAddXML);
            this.grpInputExpress.Location = new System.Drawing.Point(6, 6);
            this.grpInputExpress.Name = "grpInputExpress";
            this.grpInputExpress.Size = new System.Drawing.Size(724, 406);
            this.grpInputExpress.TabIndex = 51;
            this.grpInputExpress.TabStop = false;
            this.grpInputExpress.Text = "Input XML Quantities Report(s)";
            // 
            // dgDetails
            // 
            this.dgDetails.AllowUserToAddRows = false;
            this.dgDetails.AllowUserToDeleteRows = false;
            this.dgDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.XMLFilename,
            this.Alignment,
            this.StartStation,
            this.EndStation,
            this.WorksheetName});
            this.dgDetails.Location = new System.Drawing.Point(7, 18);
            this.dgDetails.Name = "dgDetails";
            this.dgDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgDetails.Size = new System.Drawing.Size(709, 353);
            this.dgDetails.TabIndex = 4;
            // 
            // XMLFilename
            // 
            this.XMLFilename.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.XMLFilename.HeaderText = "XML Filename";
            this.XMLFilename.Name = "XMLFilename";
            // 
            // Alignment
            // 
            this.Alignment.HeaderText = "Alignment";
            this.Alignment.Name = "Alignment";
            // 
            // StartStation
            // 
            this.StartStation.HeaderText = "Start Station";
            this.StartStation.Name = "StartStation";
            // 
            // EndStation
            // 
            this.EndStation.HeaderText = "End Station";
            this.EndStation.Name = "EndStation";
            // 
            // WorksheetName
            // 
            this.WorksheetName.HeaderText = "Worksheet Name";
            this.WorksheetName.Name = "WorksheetName";
            // 
            // btnRemoveXML
            // 
            this.btnRemoveXML.Location = new System.Drawing.Point(390, 377);
            this.btnRemoveXML.Name = "btnRemoveXML";
            this.btnRemoveXML.Size = new System.Drawing.Size(77, 23);
            this.btnRemoveXML.TabIndex = 3;
            this.btnRemoveXML.Text = "Remove...";
            this.btnRemoveXML.UseVisualStyleBackColor = true;
            this.btnRemoveXML.Click += new System.EventHandler(this.btnRemoveXML_Click);
            // 
            // btnAddXML
            // 
            this.btnAddXML.Location = new System.Drawing.Point(289, 377);
            this.btnAddXML.Name = "btnAddXML";
            this.btnAddXML.Size = new System.Drawing.Size(77, 23);
            this.btnAddXML.TabIndex = 1;
            this.btnAddXML.Text = "Add...";
            this.btnAddXML.UseVisualStyleBackColor = true;
            this.btnAddXML.Click += new System.EventHandler(this.btnAddXML_Click);
            // 
            // ewSummary
            // 
            this.ewSummary.Controls.Add(this.pBarSummary);
            this.ewSummary.Controls.Add(this.dgSummary);
            this.ewSummary.Controls.Add(this.lblMessageSummary);
            this.ewSummary.Controls.Add(this.GroupBox6);
            this.ewSummary.Controls.Add(this.btnCreateSummary);
            this.ewSummary.Controls.Add(this.GroupBox3);
            this.ewSummary.Location = new System.Drawing.Point(4, 22);
            this.ewSummary.Name = "ewSummary";
            this.ewSummary.Padding = new System.Windows.Forms.Padding(3);
            this.ewSummary.Size = new System.Drawing.Size(738, 570);
            this.ewSummary.TabIndex = 1;
            this.ewSummary.Text = "Summary";
            this.ewSummary.UseVisualStyleBackColor = true;
            // 
            // pBarSummary
            // 
            this.pBarSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pBarSummary.Location = new System.Drawing.Point(6, 544);
            this.pBarSummary.Name = "pBarSummary";
            this.pBarSummary.Size = new System.Drawing.Size(714, 15);
            this.pBarSummary.TabIndex = 69;
            // 
            // dgSummary
            // 
            this.dgSummary.AllowUserToAddRows = false;
            this.dgSummary.AllowUserToDeleteRows = false;
            this.dgSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.WorksheetNameSummary,
            this.Division});
            this.dgSummary.Location = new System.Drawing.Point(6, 73);
            this.dgSummary.MultiSelect = false;
            this.dgSummary.Name = "dgSummary";
            this.dgSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSummary.Size = new System.Drawing.Size(726, 338);
            this.dgSummary.TabIndex = 68;
            // 
            // WorksheetNameSummary
            // 
            this.WorksheetNameSummary.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.WorksheetNameSummary.HeaderText = "Worksheet Name";
            this.WorksheetNameSummary.Name = "WorksheetNameSummary";
            // 
            // Division
            // 
            this.Division.HeaderText = "Division #";
            this.Division.Name = "Division";
            // 
            // lblMessageSummary
            // 
            this.lblMessageSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblMessageSummary.Location = new System.Drawing.Point(15, 507);
            this.lblMessageSummary.Name = "lblMessageSummary";
            this.lblMessageSummary.Size = new System.Drawing.Size(604, 22);
            this.lblMessageSummary.TabIndex = 67;
            this.lblMessageSummary.Text = "lblMessageSummary";
            this.lblMessageSummary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GroupBox6
            // 
            this.GroupBox6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.GroupBox6.Controls.Add(this.btnBrowseSummary);
            this.GroupBox6.Controls.Add(this.txtReportFileNameSummary);
            this.GroupBox6.Controls.Add(this.Label10);
            this.GroupBox6.Location = new System.Drawing.Point(6, 435);
            this.GroupBox6.Name = "GroupBox6";
            this.GroupBox6.Size = new System.Drawing.Size(714, 65);
            this.GroupBox6.TabIndex = 65;
            this.GroupBox6.TabStop = false;
            this.GroupBox6.Text = "Earthwork Detail Spreadsheet";
            // 
            // btnBrowseSummary
            // 
            this.btnBrowseSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBrowseSummary.FlatAppearance.BorderSize = 0;
            this.btnBrowseSummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseSummary.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseSummary.Image")));
            this.btnBrowseSummary.Location = new System.Drawing.Point(684, 29);
            this.btnBrowseSummary.Name = "btnBrowseSummary";
            this.btnBrowseSummary.Size = new System.Drawing.Size(24, 24);
            this.btnBrowseSummary.TabIndex = 24;
            this.btnBrowseSummary.UseVisualStyleBackColor = true;
            this.btnBrowseSummary.Click += new System.EventHandler(this.btnBrowseSummary_Click);
            // 
            // txtReportFileNameSummary
            // 
            this.txtReportFileNameSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtReportFileNameSummary.Location = new System.Drawing.Point(9, 32);
            this.txtReportFileNameSummary.Name = "txtReportFileNameSummary";
            this.txtReportFileNameSummary.Size = new System.Drawing.Size(667, 20);
            this.txtReportFileNameSummary.TabIndex = 22;
            this.txtReportFileNameSummary.TextChanged += new System.EventHandler(this.txtReportFileNameSummary_TextChanged);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(6, 16);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(52, 13);
            this.Label10.TabIndex = 12;
            this.Label10.Text = "Filename:";
            // 
            // btnCreateSummary
            // 
            this.btnCreateSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCreateSummary.Location = new System.Drawing.Point(625, 506);
            this.btnCreateSummary.Name = "btnCreateSummary";
            this.btnCreateSummary.Size = new System.Drawing.Size(95, 23);
            this.btnCreateSummary.TabIndex = 66;
            this.btnCreateSummary.Text = "Create Report";
            this.btnCreateSummary.UseVisualStyleBackColor = true;
            this.btnCreateSummary.Click += new System.EventHandler(this.btnCreateSummary_Click);
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.radSummarySeparate);
            this.GroupBox3.Controls.Add(this.radSummaryAllToOne);
            this.GroupBox3.Location = new System.Drawing.Point(86, 17);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(560, 50);
            this.GroupBox3.TabIndex = 57;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Default Summary Sheet Divisions";
            // 
            // radSummarySeparate
            // 
            this.radSummarySeparate.AutoSize = true;
            this.radSummarySeparate.Location = new System.Drawing.Point(314, 19);
            this.radSummarySeparate.Name = "radSummarySeparate";
            this.radSummarySeparate.Size = new System.Drawing.Size(165, 17);
            this.radSummarySeparate.TabIndex = 72;
            this.radSummarySeparate.TabStop = true;
            this.radSummarySeparate.Text = "Each Detail in its own division";
            this.radSummarySeparate.UseVisualStyleBackColor = true;
            this.radSummarySeparate.CheckedChanged += new System.EventHandler(this.radSummarySeparate_CheckedChanged);
            // 
            // radSummaryAllToOne
            // 
            this.radSummaryAllToOne.AutoSize = true;
            this.radSummaryAllToOne.Location = new System.Drawing.Point(128, 19);
            this.radSummaryAllToOne.Name = "radSummaryAllToOne";
            this.radSummaryAllToOne.Size = new System.Drawing.Size(142, 17);
            this.radSummaryAllToOne.TabIndex = 0;
            this.radSummaryAllToOne.TabStop = true;
            this.radSummaryAllToOne.Text = "All Details to one division";
            this.radSummaryAllToOne.UseVisualStyleBackColor = true;
            this.radSummaryAllToOne.CheckedChanged += new System.EventHandler(this.radSummaryAllToOne_CheckedChanged);
            // 
            // ewSettings
            // 
            this.ewSettings.Controls.Add(this.btnCloseXL);
            this.ewSettings.Controls.Add(this.grpMassOrdinate);
            this.ewSettings.Controls.Add(this.grpMaterial);
            this.ewSettings.Location = new System.Drawing.Point(4, 22);
            this.ewSettings.Name = "ewSettings";
            this.ewSettings.Size = new System.Drawing.Size(738, 570);
            this.ewSettings.TabIndex = 3;
            this.ewSettings.Text = "Settings";
            this.ewSettings.UseVisualStyleBackColor = true;
            // 
            // btnCloseXL
            // 
            this.btnCloseXL.Location = new System.Drawing.Point(316, 281);
            this.btnCloseXL.Name = "btnCloseXL";
            this.btnCloseXL.Size = new System.Drawing.Size(108, 25);
            this.btnCloseXL.TabIndex = 57;
            this.btnCloseXL.Text = "Close Excel";
            this.btnCloseXL.UseVisualStyleBackColor = true;
            this.btnCloseXL.Click += new System.EventHandler(this.btnCloseXL_Click);
            // 
            // grpMassOrdinate
            // 
            this.grpMassOrdinate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpMassOrdinate.Controls.Add(this.ckUseEBS);
            this.grpMassOrdinate.Controls.Add(this.ckUseMarsh);
            this.grpMassOrdinate.Controls.Add(this.ckBackfillEBS);
            this.grpMassOrdinate.Controls.Add(this.ckBackfillMarsh);
            this.grpMassOrdinate.Location = new System.Drawing.Point(12, 178);
            this.grpMassOrdinate.Name = "grpMassOrdinate";
            this.grpMassOrdinate.Size = new System.Drawing.Size(711, 72);
            this.grpMassOrdinate.TabIndex = 56;
            this.grpMassOrdinate.TabStop = false;
            this.grpMassOrdinate.Text = "Mass Ordinate Equation Considerations";
            // 
            // ckUseEBS
            // 
            this.ckUseEBS.AutoSize = true;
            this.ckUseEBS.Location = new System.Drawing.Point(462, 45);
            this.ckUseEBS.Name = "ckUseEBS";
            this.ckUseEBS.Size = new System.Drawing.Size(95, 17);
            this.ckUseEBS.TabIndex = 12;
            this.ckUseEBS.Text = "Use EBS in Fill";
            this.ckUseEBS.UseVisualStyleBackColor = true;
            // 
            // ckUseMarsh
            // 
            this.ckUseMarsh.AutoSize = true;
            this.ckUseMarsh.Location = new System.Drawing.Point(462, 22);
            this.ckUseMarsh.Name = "ckUseMarsh";
            this.ckUseMarsh.Size = new System.Drawing.Size(103, 17);
            this.ckUseMarsh.TabIndex = 11;
            this.ckUseMarsh.Text = "Use Marsh in Fill";
            this.ckUseMarsh.UseVisualStyleBackColor = true;
            // 
            // ckBackfillEBS
            // 
            this.ckBackfillEBS.AutoSize = true;
            this.ckBackfillEBS.Location = new System.Drawing.Point(217, 45);
            this.ckBackfillEBS.Name = "ckBackfillEBS";
            this.ckBackfillEBS.Size = new System.Drawing.Size(150, 17);
            this.ckBackfillEBS.TabIndex = 10;
            this.ckBackfillEBS.Text = "Backfill EBS with Common";
            this.ckBackfillEBS.UseVisualStyleBackColor = true;
            // 
            // ckBackfillMarsh
            // 
            this.ckBackfillMarsh.AutoSize = true;
            this.ckBackfillMarsh.Location = new System.Drawing.Point(217, 22);
            this.ckBackfillMarsh.Name = "ckBackfillMarsh";
            this.ckBackfillMarsh.Size = new System.Drawing.Size(158, 17);
            this.ckBackfillMarsh.TabIndex = 9;
            this.ckBackfillMarsh.Text = "Backfill Marsh with Common";
            this.ckBackfillMarsh.UseVisualStyleBackColor = true;
            // 
            // grpMaterial
            // 
            this.grpMaterial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpMaterial.Controls.Add(this.txtReducedEBSFill);
            this.grpMaterial.Controls.Add(this.txtReducedMarshFill);
            this.grpMaterial.Controls.Add(this.txtEBSBackfill);
            this.grpMaterial.Controls.Add(this.txtMarshBackfill);
            this.grpMaterial.Controls.Add(this.txtCut);
            this.grpMaterial.Controls.Add(this.txtRock);
            this.grpMaterial.Controls.Add(this.txtFill);
            this.grpMaterial.Controls.Add(this.lblReducedEBSFill);
            this.grpMaterial.Controls.Add(this.lblReducedMarshFill);
            this.grpMaterial.Controls.Add(this.lblEBSBackfill);
            this.grpMaterial.Controls.Add(this.lblMarshBackfill);
            this.grpMaterial.Controls.Add(this.lblCut);
            this.grpMaterial.Controls.Add(this.lblRock);
            this.grpMaterial.Controls.Add(this.lblFill);
            this.grpMaterial.Location = new System.Drawing.Point(12, 12);
            this.grpMaterial.Name = "grpMaterial";
            this.grpMaterial.Size = new System.Drawing.Size(711, 144);
            this.grpMaterial.TabIndex = 55;
            this.grpMaterial.TabStop = false;
            this.grpMaterial.Text = "Expansion Factors by Material Type";
            // 
            // txtReducedEBSFill
            // 
            this.txtReducedEBSFill.Location = new System.Drawing.Point(380, 109);
            this.txtReducedEBSFill.Name = "txtReducedEBSFill";
            this.txtReducedEBSFill.Size = new System.Drawing.Size(70, 20);
            this.txtReducedEBSFill.TabIndex = 8;
            // 
            // txtReducedMarshFill
            // 
            this.txtReducedMarshFill.Location = new System.Drawing.Point(455, 70);
            this.txtReducedMarshFill.Name = "txtReducedMarshFill";
            this.txtReducedMarshFill.Size = new System.Drawing.Size(70, 20);
            this.txtReducedMarshFill.TabIndex = 7;
            // 
            // txtEBSBackfill
            // 
            this.txtEBSBackfill.Location = new System.Drawing.Point(455, 44);
            this.txtEBSBackfill.Name = "txtEBSBackfill";
            this.txtEBSBackfill.Size = new System.Drawing.Size(70, 20);
            this.txtEBSBackfill.TabIndex = 6;
            // 
            // txtMarshBackfill
            // 
            this.txtMarshBackfill.Location = new System.Drawing.Point(455, 16);
            this.txtMarshBackfill.Name = "txtMarshBackfill";
            this.txtMarshBackfill.Size = new System.Drawing.Size(70, 20);
            this.txtMarshBackfill.TabIndex = 5;
            // 
            // txtCut
            // 
            this.txtCut.Location = new System.Drawing.Point(222, 77);
            this.txtCut.Name = "txtCut";
            this.txtCut.Size = new System.Drawing.Size(70, 20);
            this.txtCut.TabIndex = 4;
            // 
            // txtRock
            // 
            this.txtRock.Location = new System.Drawing.Point(222, 47);
            this.txtRock.Name = "txtRock";
            this.txtRock.Size = new System.Drawing.Size(70, 20);
            this.txtRock.TabIndex = 3;
            // 
            // txtFill
            // 
            this.txtFill.Location = new System.Drawing.Point(222, 19);
            this.txtFill.Name = "txtFill";
            this.txtFill.Size = new System.Drawing.Size(70, 20);
            this.txtFill.TabIndex = 2;
            // 
            // lblReducedEBSFill
            // 
            this.lblReducedEBSFill.AutoSize = true;
            this.lblReducedEBSFill.Location = new System.Drawing.Point(270, 112);
            this.lblReducedEBSFill.Name = "lblReducedEBSFill";
            this.lblReducedEBSFill.Size = new System.Drawing.Size(104, 13);
            this.lblReducedEBSFill.TabIndex = 6;
            this.lblReducedEBSFill.Text = "Reduced EBS in Fill:";
            // 
            // lblReducedMarshFill
            // 
            this.lblReducedMarshFill.AutoSize = true;
            this.lblReducedMarshFill.Location = new System.Drawing.Point(348, 73);
            this.lblReducedMarshFill.Name = "lblReducedMarshFill";
            this.lblReducedMarshFill.Size = new System.Drawing.Size(101, 13);
            this.lblReducedMarshFill.TabIndex = 5;
            this.lblReducedMarshFill.Text = "Reduced Marsh Fill:";
            // 
            // lblEBSBackfill
            // 
            this.lblEBSBackfill.AutoSize = true;
            this.lblEBSBackfill.Location = new System.Drawing.Point(348, 47);
            this.lblEBSBackfill.Name = "lblEBSBackfill";
            this.lblEBSBackfill.Size = new System.Drawing.Size(68, 13);
            this.lblEBSBackfill.TabIndex = 4;
            this.lblEBSBackfill.Text = "EBS Backfill:";
            // 
            // lblMarshBackfill
            // 
            this.lblMarshBackfill.AutoSize = true;
            this.lblMarshBackfill.Location = new System.Drawing.Point(348, 19);
            this.lblMarshBackfill.Name = "lblMarshBackfill";
            this.lblMarshBackfill.Size = new System.Drawing.Size(76, 13);
            this.lblMarshBackfill.TabIndex = 3;
            this.lblMarshBackfill.Text = "Marsh Backfill:";
            // 
            // lblCut
            // 
            this.lblCut.AutoSize = true;
            this.lblCut.Location = new System.Drawing.Point(180, 80);
            this.lblCut.Name = "lblCut";
            this.lblCut.Size = new System.Drawing.Size(26, 13);
            this.lblCut.TabIndex = 2;
            this.lblCut.Text = "Cut:";
            // 
            // lblRock
            // 
            this.lblRock.AutoSize = true;
            this.lblRock.Location = new System.Drawing.Point(180, 50);
            this.lblRock.Name = "lblRock";
            this.lblRock.Size = new System.Drawing.Size(36, 13);
            this.lblRock.TabIndex = 1;
            this.lblRock.Text = "Rock:";
            // 
            // lblFill
            // 
            this.lblFill.AutoSize = true;
            this.lblFill.Location = new System.Drawing.Point(180, 22);
            this.lblFill.Name = "lblFill";
            this.lblFill.Size = new System.Drawing.Size(22, 13);
            this.lblFill.TabIndex = 0;
            this.lblFill.Text = "Fill:";
            // 
            // lblDWGName
            // 
            this.lblDWGName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDWGName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDWGName.Location = new System.Drawing.Point(82, -163);
            this.lblDWGName.Name = "lblDWGName";
            this.lblDWGName.Size = new System.Drawing.Size(519, 21);
            this.lblDWGName.TabIndex = 99;
            this.lblDWGName.Text = "lblDWGName";
            this.lblDWGName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReportName
            // 
            this.lblReportName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblReportName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportName.Location = new System.Drawing.Point(85, -184);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new System.Drawing.Size(516, 21);
            this.lblReportName.TabIndex = 98;
            this.lblReportName.Text = "lblReportName";
            this.lblReportName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(636, -184);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 28);
            this.btnClose.TabIndex = 97;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnHelp.Location = new System.Drawing.Point(607, -184);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(28, 28);
            this.btnHelp.TabIndex = 100;
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // tabSRVtoPOINT
            // 
            this.tabSRVtoPOINT.BackColor = System.Drawing.SystemColors.Control;
            this.tabSRVtoPOINT.Controls.Add(this.btnSelect);
            this.tabSRVtoPOINT.Controls.Add(this.txtSRVFilename);
            this.tabSRVtoPOINT.Controls.Add(this.lblSRVFilename);
            this.tabSRVtoPOINT.Controls.Add(this.btnOK);
            this.tabSRVtoPOINT.Location = new System.Drawing.Point(4, 22);
            this.tabSRVtoPOINT.Name = "tabSRVtoPOINT";
            this.tabSRVtoPOINT.Padding = new System.Windows.Forms.Padding(3);
            this.tabSRVtoPOINT.Size = new System.Drawing.Size(749, 656);
            this.tabSRVtoPOINT.TabIndex = 1;
            this.tabSRVtoPOINT.Text = "SRV to PNT/FLT";
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.Location = new System.Drawing.Point(709, 40);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(24, 24);
            this.btnSelect.TabIndex = 14;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtSRVFilename
            // 
            this.txtSRVFilename.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSRVFilename.Location = new System.Drawing.Point(9, 42);
            this.txtSRVFilename.Name = "txtSRVFilename";
            this.txtSRVFilename.Size = new System.Drawing.Size(686, 20);
            this.txtSRVFilename.TabIndex = 3;
            // 
            // lblSRVFilename
            // 
            this.lblSRVFilename.AutoSize = true;
            this.lblSRVFilename.Location = new System.Drawing.Point(6, 13);
            this.lblSRVFilename.Name = "lblSRVFilename";
            this.lblSRVFilename.Size = new System.Drawing.Size(77, 13);
            this.lblSRVFilename.TabIndex = 13;
            this.lblSRVFilename.Text = "SRV Filename:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(671, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabReplicateDB
            // 
            this.tabReplicateDB.BackColor = System.Drawing.SystemColors.Control;
            this.tabReplicateDB.Controls.Add(this.btnDestination);
            this.tabReplicateDB.Controls.Add(this.btnSource);
            this.tabReplicateDB.Controls.Add(this.lblMessage);
            this.tabReplicateDB.Controls.Add(this.btnBuild);
            this.tabReplicateDB.Controls.Add(this.btnReplicate);
            this.tabReplicateDB.Controls.Add(this.txtDestination);
            this.tabReplicateDB.Controls.Add(this.txtSource);
            this.tabReplicateDB.Controls.Add(this.lblDestination);
            this.tabReplicateDB.Controls.Add(this.lblSource);
            this.tabReplicateDB.Location = new System.Drawing.Point(4, 22);
            this.tabReplicateDB.Name = "tabReplicateDB";
            this.tabReplicateDB.Padding = new System.Windows.Forms.Padding(3);
            this.tabReplicateDB.Size = new System.Drawing.Size(749, 656);
            this.tabReplicateDB.TabIndex = 3;
            this.tabReplicateDB.Text = "Replicate Survey Database";
            // 
            // btnDestination
            // 
            this.btnDestination.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDestination.FlatAppearance.BorderSize = 0;
            this.btnDestination.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDestination.Image = ((System.Drawing.Image)(resources.GetObject("btnDestination.Image")));
            this.btnDestination.Location = new System.Drawing.Point(707, 81);
            this.btnDestination.Name = "btnDestination";
            this.btnDestination.Size = new System.Drawing.Size(24, 24);
            this.btnDestination.TabIndex = 23;
            this.btnDestination.UseVisualStyleBackColor = true;
            this.btnDestination.Click += new System.EventHandler(this.btnDestination_Click);
            // 
            // btnSource
            // 
            this.btnSource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSource.FlatAppearance.BorderSize = 0;
            this.btnSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSource.Image = ((System.Drawing.Image)(resources.GetObject("btnSource.Image")));
            this.btnSource.Location = new System.Drawing.Point(707, 26);
            this.btnSource.Name = "btnSource";
            this.btnSource.Size = new System.Drawing.Size(24, 24);
            this.btnSource.TabIndex = 22;
            this.btnSource.UseVisualStyleBackColor = true;
            this.btnSource.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblMessage.Location = new System.Drawing.Point(18, 173);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(673, 13);
            this.lblMessage.TabIndex = 19;
            this.lblMessage.Text = "lblMessage";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBuild
            // 
            this.btnBuild.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBuild.Location = new System.Drawing.Point(437, 126);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(110, 28);
            this.btnBuild.TabIndex = 18;
            this.btnBuild.Text = "Build Database";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // btnReplicate
            // 
            this.btnReplicate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnReplicate.Location = new System.Drawing.Point(310, 126);
            this.btnReplicate.Name = "btnReplicate";
            this.btnReplicate.Size = new System.Drawing.Size(121, 28);
            this.btnReplicate.TabIndex = 17;
            this.btnReplicate.Text = "Replicate Database";
            this.btnReplicate.UseVisualStyleBackColor = true;
            this.btnReplicate.Click += new System.EventHandler(this.btnReplicate_Click);
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDestination.Location = new System.Drawing.Point(18, 83);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(673, 20);
            this.txtDestination.TabIndex = 14;
            this.txtDestination.TextChanged += new System.EventHandler(this.txtDestination_TextChanged);
            // 
            // txtSource
            // 
            this.txtSource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSource.Location = new System.Drawing.Point(18, 29);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(673, 20);
            this.txtSource.TabIndex = 12;
            this.txtSource.TextChanged += new System.EventHandler(this.txtSource_TextChanged);
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new System.Drawing.Point(15, 67);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(160, 13);
            this.lblDestination.TabIndex = 11;
            this.lblDestination.Text = "Destination Design Project Path:";
            // 
            // lblSource
            // 
            this.lblSource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(15, 13);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(141, 13);
            this.lblSource.TabIndex = 10;
            this.lblSource.Text = "Source Survey Project Path:";
            // 
            // tabFileMaintenance
            // 
            this.tabFileMaintenance.BackColor = System.Drawing.SystemColors.Control;
            this.tabFileMaintenance.Controls.Add(this.txtManuallyEnteredExtn);
            this.tabFileMaintenance.Controls.Add(this.btnRemoveFiles);
            this.tabFileMaintenance.Controls.Add(this.btnREX);
            this.tabFileMaintenance.Controls.Add(this.ckImages);
            this.tabFileMaintenance.Controls.Add(this.ckPDF);
            this.tabFileMaintenance.Controls.Add(this.ckDwl);
            this.tabFileMaintenance.Controls.Add(this.chText);
            this.tabFileMaintenance.Controls.Add(this.ckZip);
            this.tabFileMaintenance.Controls.Add(this.ckDwf);
            this.tabFileMaintenance.Controls.Add(this.ckBak);
            this.tabFileMaintenance.Controls.Add(this.grpExcludeFolders);
            this.tabFileMaintenance.Controls.Add(this.grpIncludeFolders);
            this.tabFileMaintenance.Location = new System.Drawing.Point(4, 22);
            this.tabFileMaintenance.Name = "tabFileMaintenance";
            this.tabFileMaintenance.Padding = new System.Windows.Forms.Padding(3);
            this.tabFileMaintenance.Size = new System.Drawing.Size(749, 656);
            this.tabFileMaintenance.TabIndex = 2;
            this.tabFileMaintenance.Text = "Project Cleanup";
            // 
            // txtManuallyEnteredExtn
            // 
            this.txtManuallyEnteredExtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtManuallyEnteredExtn.Location = new System.Drawing.Point(442, 203);
            this.txtManuallyEnteredExtn.Name = "txtManuallyEnteredExtn";
            this.txtManuallyEnteredExtn.Size = new System.Drawing.Size(111, 20);
            this.txtManuallyEnteredExtn.TabIndex = 39;
            // 
            // btnRemoveFiles
            // 
            this.btnRemoveFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRemoveFiles.Location = new System.Drawing.Point(442, 235);
            this.btnRemoveFiles.Name = "btnRemoveFiles";
            this.btnRemoveFiles.Size = new System.Drawing.Size(111, 25);
            this.btnRemoveFiles.TabIndex = 38;
            this.btnRemoveFiles.Text = "Remove Files";
            this.btnRemoveFiles.UseVisualStyleBackColor = true;
            this.btnRemoveFiles.Click += new System.EventHandler(this.btnRemoveFiles_Click);
            // 
            // btnREX
            // 
            this.btnREX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnREX.Location = new System.Drawing.Point(559, 235);
            this.btnREX.Name = "btnREX";
            this.btnREX.Size = new System.Drawing.Size(170, 25);
            this.btnREX.TabIndex = 40;
            this.btnREX.Text = "Remove Extraneous Files...";
            this.btnREX.UseVisualStyleBackColor = true;
            this.btnREX.Click += new System.EventHandler(this.btnREX_Click);
            // 
            // ckImages
            // 
            this.ckImages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ckImages.AutoSize = true;
            this.ckImages.Location = new System.Drawing.Point(359, 243);
            this.ckImages.Name = "ckImages";
            this.ckImages.Size = new System.Drawing.Size(60, 17);
            this.ckImages.TabIndex = 37;
            this.ckImages.Text = "Images";
            this.ckImages.UseVisualStyleBackColor = true;
            // 
            // ckPDF
            // 
            this.ckPDF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ckPDF.AutoSize = true;
            this.ckPDF.Location = new System.Drawing.Point(294, 243);
            this.ckPDF.Name = "ckPDF";
            this.ckPDF.Size = new System.Drawing.Size(47, 17);
            this.ckPDF.TabIndex = 36;
            this.ckPDF.Text = "PDF";
            this.ckPDF.UseVisualStyleBackColor = true;
            // 
            // ckDwl
            // 
            this.ckDwl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ckDwl.AutoSize = true;
            this.ckDwl.Location = new System.Drawing.Point(239, 243);
            this.ckDwl.Name = "ckDwl";
            this.ckDwl.Size = new System.Drawing.Size(51, 17);
            this.ckDwl.TabIndex = 35;
            this.ckDwl.Text = "DWL";
            this.ckDwl.UseVisualStyleBackColor = true;
            // 
            // chText
            // 
            this.chText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chText.AutoSize = true;
            this.chText.Location = new System.Drawing.Point(414, 207);
            this.chText.Name = "chText";
            this.chText.Size = new System.Drawing.Size(15, 14);
            this.chText.TabIndex = 34;
            this.chText.UseVisualStyleBackColor = true;
            // 
            // ckZip
            // 
            this.ckZip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ckZip.AutoSize = true;
            this.ckZip.Location = new System.Drawing.Point(359, 206);
            this.ckZip.Name = "ckZip";
            this.ckZip.Size = new System.Drawing.Size(43, 17);
            this.ckZip.TabIndex = 33;
            this.ckZip.Text = "ZIP";
            this.ckZip.UseVisualStyleBackColor = true;
            // 
            // ckDwf
            // 
            this.ckDwf.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ckDwf.AutoSize = true;
            this.ckDwf.Location = new System.Drawing.Point(294, 206);
            this.ckDwf.Name = "ckDwf";
            this.ckDwf.Size = new System.Drawing.Size(62, 17);
            this.ckDwf.TabIndex = 32;
            this.ckDwf.Text = "DWF(x)";
            this.ckDwf.UseVisualStyleBackColor = true;
            // 
            // ckBak
            // 
            this.ckBak.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ckBak.AutoSize = true;
            this.ckBak.Location = new System.Drawing.Point(239, 206);
            this.ckBak.Name = "ckBak";
            this.ckBak.Size = new System.Drawing.Size(47, 17);
            this.ckBak.TabIndex = 31;
            this.ckBak.Text = "BAK";
            this.ckBak.UseVisualStyleBackColor = true;
            // 
            // grpExcludeFolders
            // 
            this.grpExcludeFolders.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpExcludeFolders.Controls.Add(this.listBoxExcludeFolders);
            this.grpExcludeFolders.Controls.Add(this.btnAddExcludeFolders);
            this.grpExcludeFolders.Controls.Add(this.btnRemoveExcludeFolders);
            this.grpExcludeFolders.Location = new System.Drawing.Point(8, 106);
            this.grpExcludeFolders.Name = "grpExcludeFolders";
            this.grpExcludeFolders.Size = new System.Drawing.Size(735, 80);
            this.grpExcludeFolders.TabIndex = 12;
            this.grpExcludeFolders.TabStop = false;
            this.grpExcludeFolders.Text = "Exclude Folders";
            // 
            // listBoxExcludeFolders
            // 
            this.listBoxExcludeFolders.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listBoxExcludeFolders.FormattingEnabled = true;
            this.listBoxExcludeFolders.HorizontalScrollbar = true;
            this.listBoxExcludeFolders.Location = new System.Drawing.Point(95, 14);
            this.listBoxExcludeFolders.Name = "listBoxExcludeFolders";
            this.listBoxExcludeFolders.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxExcludeFolders.Size = new System.Drawing.Size(622, 56);
            this.listBoxExcludeFolders.TabIndex = 10;
            // 
            // btnAddExcludeFolders
            // 
            this.btnAddExcludeFolders.Location = new System.Drawing.Point(6, 19);
            this.btnAddExcludeFolders.Name = "btnAddExcludeFolders";
            this.btnAddExcludeFolders.Size = new System.Drawing.Size(83, 25);
            this.btnAddExcludeFolders.TabIndex = 8;
            this.btnAddExcludeFolders.Text = "Add";
            this.btnAddExcludeFolders.UseVisualStyleBackColor = true;
            this.btnAddExcludeFolders.Click += new System.EventHandler(this.btnAddExcludeFolders_Click);
            // 
            // btnRemoveExcludeFolders
            // 
            this.btnRemoveExcludeFolders.Location = new System.Drawing.Point(6, 49);
            this.btnRemoveExcludeFolders.Name = "btnRemoveExcludeFolders";
            this.btnRemoveExcludeFolders.Size = new System.Drawing.Size(83, 25);
            this.btnRemoveExcludeFolders.TabIndex = 7;
            this.btnRemoveExcludeFolders.Text = "Remove";
            this.btnRemoveExcludeFolders.UseVisualStyleBackColor = true;
            this.btnRemoveExcludeFolders.Click += new System.EventHandler(this.btnRemoveExcludeFolders_Click);
            // 
            // grpIncludeFolders
            // 
            this.grpIncludeFolders.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpIncludeFolders.Controls.Add(this.listBoxIncludeFolders);
            this.grpIncludeFolders.Controls.Add(this.btnAddIncludeFolders);
            this.grpIncludeFolders.Controls.Add(this.btnRemoveIncludeFolders);
            this.grpIncludeFolders.Location = new System.Drawing.Point(6, 17);
            this.grpIncludeFolders.Name = "grpIncludeFolders";
            this.grpIncludeFolders.Size = new System.Drawing.Size(737, 80);
            this.grpIncludeFolders.TabIndex = 11;
            this.grpIncludeFolders.TabStop = false;
            this.grpIncludeFolders.Text = "Include Folders";
            // 
            // listBoxIncludeFolders
            // 
            this.listBoxIncludeFolders.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listBoxIncludeFolders.FormattingEnabled = true;
            this.listBoxIncludeFolders.HorizontalScrollbar = true;
            this.listBoxIncludeFolders.Location = new System.Drawing.Point(97, 14);
            this.listBoxIncludeFolders.Name = "listBoxIncludeFolders";
            this.listBoxIncludeFolders.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxIncludeFolders.Size = new System.Drawing.Size(623, 56);
            this.listBoxIncludeFolders.TabIndex = 9;
            // 
            // btnAddIncludeFolders
            // 
            this.btnAddIncludeFolders.Location = new System.Drawing.Point(6, 19);
            this.btnAddIncludeFolders.Name = "btnAddIncludeFolders";
            this.btnAddIncludeFolders.Size = new System.Drawing.Size(83, 25);
            this.btnAddIncludeFolders.TabIndex = 8;
            this.btnAddIncludeFolders.Text = "Add";
            this.btnAddIncludeFolders.UseVisualStyleBackColor = true;
            this.btnAddIncludeFolders.Click += new System.EventHandler(this.btnAddIncludeFolders_Click);
            // 
            // btnRemoveIncludeFolders
            // 
            this.btnRemoveIncludeFolders.Location = new System.Drawing.Point(6, 49);
            this.btnRemoveIncludeFolders.Name = "btnRemoveIncludeFolders";
            this.btnRemoveIncludeFolders.Size = new System.Drawing.Size(83, 25);
            this.btnRemoveIncludeFolders.TabIndex = 7;
            this.btnRemoveIncludeFolders.Text = "Remove";
            this.btnRemoveIncludeFolders.UseVisualStyleBackColor = true;
            this.btnRemoveIncludeFolders.Click += new System.EventHandler(this.btnRemoveIncludeFolders_Click);
            // 
            // tabEnableDisableDalnoLio
            // 
            this.tabEnableDisableDalnoLio.BackColor = System.Drawing.SystemColors.Control;
            this.tabEnableDisableDalnoLio.Controls.Add(this.grpEnableDisableDalnoLio);
            this.tabEnableDisableDalnoLio.Location = new System.Drawing.Point(4, 22);
            this.tabEnableDisableDalnoLio.Name = "tabEnableDisableDalnoLio";
            this.tabEnableDisableDalnoLio.Size = new System.Drawing.Size(749, 656);
            this.tabEnableDisableDalnoLio.TabIndex = 0;
            this.tabEnableDisableDalnoLio.Text = "Enable/Disable DalnoLio";
            // 
            // grpEnableDisableDalnoLio
            // 
            this.grpEnableDisableDalnoLio.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpEnableDisableDalnoLio.Controls.Add(this.grpDalnoLioStandards);
            this.grpEnableDisableDalnoLio.Controls.Add(this.radC3D2016);
            this.grpEnableDisableDalnoLio.Controls.Add(this.radC3D2018);
            this.grpEnableDisableDalnoLio.Location = new System.Drawing.Point(6, 7);
            this.grpEnableDisableDalnoLio.Name = "grpEnableDisableDalnoLio";
            this.grpEnableDisableDalnoLio.Size = new System.Drawing.Size(736, 125);
            this.grpEnableDisableDalnoLio.TabIndex = 6;
            this.grpEnableDisableDalnoLio.TabStop = false;
            this.grpEnableDisableDalnoLio.Text = "DalnoLio Standard";
            // 
            // grpDalnoLioStandards
            // 
            this.grpDalnoLioStandards.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpDalnoLioStandards.Controls.Add(this.btnDalnoLioRemove);
            this.grpDalnoLioStandards.Controls.Add(this.btnDalnoLioDisable);
            this.grpDalnoLioStandards.Controls.Add(this.btnDalnoLioEnable);
            this.grpDalnoLioStandards.Location = new System.Drawing.Point(188, 68);
            this.grpDalnoLioStandards.Name = "grpDalnoLioStandards";
            this.grpDalnoLioStandards.Size = new System.Drawing.Size(441, 51);
            this.grpDalnoLioStandards.TabIndex = 7;
            this.grpDalnoLioStandards.TabStop = false;
            this.grpDalnoLioStandards.Text = "DalnoLio Standards";
            // 
            // btnDalnoLioRemove
            // 
            this.btnDalnoLioRemove.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDalnoLioRemove.Location = new System.Drawing.Point(345, 19);
            this.btnDalnoLioRemove.Name = "btnDalnoLioRemove";
            this.btnDalnoLioRemove.Size = new System.Drawing.Size(83, 25);
            this.btnDalnoLioRemove.TabIndex = 9;
            this.btnDalnoLioRemove.Text = "Remove";
            this.btnDalnoLioRemove.UseVisualStyleBackColor = true;
            this.btnDalnoLioRemove.Click += new System.EventHandler(this.btnDalnoLioRemove_Click);
            // 
            // btnDalnoLioDisable
            // 
            this.btnDalnoLioDisable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDalnoLioDisable.Location = new System.Drawing.Point(256, 19);
            this.btnDalnoLioDisable.Name = "btnDalnoLioDisable";
            this.btnDalnoLioDisable.Size = new System.Drawing.Size(83, 25);
            this.btnDalnoLioDisable.TabIndex = 8;
            this.btnDalnoLioDisable.Text = "Disable";
            this.btnDalnoLioDisable.UseVisualStyleBackColor = true;
            this.btnDalnoLioDisable.Click += new System.EventHandler(this.btnDalnoLioDisable_Click);
            // 
            // btnDalnoLioEnable
            // 
            this.btnDalnoLioEnable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDalnoLioEnable.Location = new System.Drawing.Point(167, 19);
            this.btnDalnoLioEnable.Name = "btnDalnoLioEnable";
            this.btnDalnoLioEnable.Size = new System.Drawing.Size(83, 25);
            this.btnDalnoLioEnable.TabIndex = 7;
            this.btnDalnoLioEnable.Text = "Enable";
            this.btnDalnoLioEnable.UseVisualStyleBackColor = true;
            this.btnDalnoLioEnable.Click += new System.EventHandler(this.btnDalnoLioEnable_Click);
            // 
            // radC3D2016
            // 
            this.radC3D2016.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.radC3D2016.AutoSize = true;
            this.radC3D2016.Location = new System.Drawing.Point(270, 23);
            this.radC3D2016.Name = "radC3D2016";
            this.radC3D2016.Size = new System.Drawing.Size(88, 17);
            this.radC3D2016.TabIndex = 0;
            this.radC3D2016.Text = "Civil 3D 2016";
            this.radC3D2016.UseVisualStyleBackColor = true;
            this.radC3D2016.CheckedChanged += new System.EventHandler(this.radC3D2016_CheckedChanged);
            // 
            // radC3D2018
            // 
            this.radC3D2018.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.radC3D2018.AutoSize = true;
            this.radC3D2018.Location = new System.Drawing.Point(364, 23);
            this.radC3D2018.Name = "radC3D2018";
            this.radC3D2018.Size = new System.Drawing.Size(88, 17);
            this.radC3D2018.TabIndex = 1;
            this.radC3D2018.Text = "Civil 3D 2018";
            this.radC3D2018.UseVisualStyleBackColor = true;
            this.radC3D2018.CheckedChanged += new System.EventHandler(this.radC3D2018_CheckedChanged);
            // 
            // tabDWGVersion
            // 
            this.tabDWGVersion.BackColor = System.Drawing.SystemColors.Control;
            this.tabDWGVersion.Controls.Add(this.MenuStrip1);
            this.tabDWGVersion.Controls.Add(this.Label1);
            this.tabDWGVersion.Controls.Add(this.ckClear);
            this.tabDWGVersion.Controls.Add(this.lv);
            this.tabDWGVersion.Location = new System.Drawing.Point(4, 22);
            this.tabDWGVersion.Name = "tabDWGVersion";
            this.tabDWGVersion.Padding = new System.Windows.Forms.Padding(3);
            this.tabDWGVersion.Size = new System.Drawing.Size(749, 656);
            this.tabDWGVersion.TabIndex = 0;
            this.tabDWGVersion.Text = "DWG Version";
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(3, 3);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(743, 24);
            this.MenuStrip1.TabIndex = 16;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenToolStripMenuItem,
            this.OpenFolderToolStripMenuItem,
            this.SaveAsToolStripMenuItem,
            this.ExitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "File";
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.OpenToolStripMenuItem.Text = "Open...";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // OpenFolderToolStripMenuItem
            // 
            this.OpenFolderToolStripMenuItem.Name = "OpenFolderToolStripMenuItem";
            this.OpenFolderToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.OpenFolderToolStripMenuItem.Text = "Open Folder...";
            this.OpenFolderToolStripMenuItem.Click += new System.EventHandler(this.OpenFolderToolStripMenuItem_Click);
            // 
            // SaveAsToolStripMenuItem
            // 
            this.SaveAsToolStripMenuItem.Name = "SaveAsToolStripMenuItem";
            this.SaveAsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.SaveAsToolStripMenuItem.Text = "Save As...";
            this.SaveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.ExitToolStripMenuItem.Text = "Exit";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // Label1
            // 
            this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(136, 171);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(494, 20);
            this.Label1.TabIndex = 15;
            this.Label1.Text = "Note: Drag and Drop files/folders over dialog for quicker processing";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckClear
            // 
            this.ckClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ckClear.Location = new System.Drawing.Point(295, 151);
            this.ckClear.Name = "ckClear";
            this.ckClear.Size = new System.Drawing.Size(162, 17);
            this.ckClear.TabIndex = 14;
            this.ckClear.Text = "Clear list when adding more files/folders";
            this.ckClear.UseVisualStyleBackColor = true;
            // 
            // lv
            // 
            this.lv.AllowDrop = true;
            this.lv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Filename,
            this.Version,
            this.LastSaved});
            this.lv.Location = new System.Drawing.Point(9, 31);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(731, 102);
            this.lv.TabIndex = 13;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_ColumnClick);
            this.lv.DragDrop += new System.Windows.Forms.DragEventHandler(this.lv_DragDrop);
            this.lv.DragEnter += new System.Windows.Forms.DragEventHandler(this.lv_DragEnter);
            // 
            // Filename
            // 
            this.Filename.Text = "Filename";
            this.Filename.Width = 450;
            // 
            // Version
            // 
            this.Version.Text = "Version";
            this.Version.Width = 175;
            // 
            // LastSaved
            // 
            this.LastSaved.Text = "Last Saved In";
            this.LastSaved.Width = 175;
            // 
            // tabClearCache
            // 
            this.tabClearCache.BackColor = System.Drawing.SystemColors.Control;
            this.tabClearCache.Controls.Add(this.groupBox2);
            this.tabClearCache.Location = new System.Drawing.Point(4, 22);
            this.tabClearCache.Name = "tabClearCache";
            this.tabClearCache.Size = new System.Drawing.Size(749, 656);
            this.tabClearCache.TabIndex = 4;
            this.tabClearCache.Text = "Clear Cache";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.radC3D2016_ClearCache);
            this.groupBox2.Controls.Add(this.radC3D2018_ClearCache);
            this.groupBox2.Controls.Add(this.btnClearCache);
            this.groupBox2.Location = new System.Drawing.Point(7, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(734, 90);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "User Maintenance";
            // 
            // radC3D2016_ClearCache
            // 
            this.radC3D2016_ClearCache.AutoSize = true;
            this.radC3D2016_ClearCache.Location = new System.Drawing.Point(18, 36);
            this.radC3D2016_ClearCache.Name = "radC3D2016_ClearCache";
            this.radC3D2016_ClearCache.Size = new System.Drawing.Size(88, 17);
            this.radC3D2016_ClearCache.TabIndex = 0;
            this.radC3D2016_ClearCache.Text = "Civil 3D 2016";
            this.radC3D2016_ClearCache.UseVisualStyleBackColor = true;
            // 
            // radC3D2018_ClearCache
            // 
            this.radC3D2018_ClearCache.AutoSize = true;
            this.radC3D2018_ClearCache.Checked = true;
            this.radC3D2018_ClearCache.Location = new System.Drawing.Point(112, 36);
            this.radC3D2018_ClearCache.Name = "radC3D2018_ClearCache";
            this.radC3D2018_ClearCache.Size = new System.Drawing.Size(88, 17);
            this.radC3D2018_ClearCache.TabIndex = 1;
            this.radC3D2018_ClearCache.TabStop = true;
            this.radC3D2018_ClearCache.Text = "Civil 3D 2018";
            this.radC3D2018_ClearCache.UseVisualStyleBackColor = true;
            // 
            // btnClearCache
            // 
            this.btnClearCache.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClearCache.Location = new System.Drawing.Point(629, 32);
            this.btnClearCache.Name = "btnClearCache";
            this.btnClearCache.Size = new System.Drawing.Size(83, 25);
            this.btnClearCache.TabIndex = 6;
            this.btnClearCache.Text = "Clear Cache";
            this.btnClearCache.UseVisualStyleBackColor = true;
            this.btnClearCache.Click += new System.EventHandler(this.btnClearCache_Click);
            // 
            // tabCtrlMain
            // 
            this.tabCtrlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabCtrlMain.Controls.Add(this.tabClearCache);
            this.tabCtrlMain.Controls.Add(this.tabDWGVersion);
            this.tabCtrlMain.Controls.Add(this.tabEarthWork);
            this.tabCtrlMain.Controls.Add(this.tabEnableDisableDalnoLio);
            this.tabCtrlMain.Controls.Add(this.tabFileMaintenance);
            this.tabCtrlMain.Controls.Add(this.tabReplicateDB);
            this.tabCtrlMain.Controls.Add(this.tabSRVtoPOINT);
            this.tabCtrlMain.Controls.Add(this.tabTabSettings);
            this.tabCtrlMain.Location = new System.Drawing.Point(12, 12);
            this.tabCtrlMain.Name = "tabCtrlMain";
            this.tabCtrlMain.SelectedIndex = 0;
            this.tabCtrlMain.Size = new System.Drawing.Size(757, 682);
            this.tabCtrlMain.TabIndex = 14;
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 723);
            this.Controls.Add(this.tabCtrlMain);
            this.Name = "frmMain";
            this.Text = "DalnoLio Civil3D Apps";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tabTabSettings.ResumeLayout(false);
            this.tabTabSettings.PerformLayout();
            this.tabEarthWork.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.ewDetail.ResumeLayout(false);
            this.grpOutput.ResumeLayout(false);
            this.grpOutput.PerformLayout();
            this.grpInputExpress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
            this.ewSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSummary)).EndInit();
            this.GroupBox6.ResumeLayout(false);
            this.GroupBox6.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.ewSettings.ResumeLayout(false);
            this.grpMassOrdinate.ResumeLayout(false);
            this.grpMassOrdinate.PerformLayout();
            this.grpMaterial.ResumeLayout(false);
            this.grpMaterial.PerformLayout();
            this.tabSRVtoPOINT.ResumeLayout(false);
            this.tabSRVtoPOINT.PerformLayout();
            this.tabReplicateDB.ResumeLayout(false);
            this.tabReplicateDB.PerformLayout();
            this.tabFileMaintenance.ResumeLayout(false);
            this.tabFileMaintenance.PerformLayout();
            this.grpExcludeFolders.ResumeLayout(false);
            this.grpIncludeFolders.ResumeLayout(false);
            this.tabEnableDisableDalnoLio.ResumeLayout(false);
            this.grpEnableDisableDalnoLio.ResumeLayout(false);
            this.grpEnableDisableDalnoLio.PerformLayout();
            this.grpDalnoLioStandards.ResumeLayout(false);
            this.tabDWGVersion.ResumeLayout(false);
            this.tabDWGVersion.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.tabClearCache.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabCtrlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        internal System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog2;
        internal System.Windows.Forms.HelpProvider HelpProvider1;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        internal System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        internal System.Windows.Forms.SaveFileDialog saveFileDialog2;
        internal System.Windows.Forms.OpenFileDialog openFileDialog2;
        internal System.Windows.Forms.SaveFileDialog saveFileDialog3;
        internal System.Windows.Forms.OpenFileDialog openFileDialog3;
        internal System.Windows.Forms.TabControl tabCtrlMain;
        private System.Windows.Forms.TabPage tabClearCache;
        internal System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.RadioButton radC3D2016_ClearCache;
        internal System.Windows.Forms.RadioButton radC3D2018_ClearCache;
        internal System.Windows.Forms.Button btnClearCache;
        internal System.Windows.Forms.TabPage tabDWGVersion;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem OpenFolderToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem SaveAsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.CheckBox ckClear;
        internal System.Windows.Forms.ListView lv;
        internal System.Windows.Forms.ColumnHeader Filename;
        internal System.Windows.Forms.ColumnHeader Version;
        internal System.Windows.Forms.ColumnHeader LastSaved;
        private System.Windows.Forms.TabPage tabEnableDisableDalnoLio;
        internal System.Windows.Forms.GroupBox grpEnableDisableDalnoLio;
        internal System.Windows.Forms.GroupBox grpDalnoLioStandards;
        internal System.Windows.Forms.Button btnDalnoLioRemove;
        internal System.Windows.Forms.Button btnDalnoLioDisable;
        internal System.Windows.Forms.Button btnDalnoLioEnable;
        internal System.Windows.Forms.RadioButton radC3D2016;
        internal System.Windows.Forms.RadioButton radC3D2018;
        internal System.Windows.Forms.TabPage tabFileMaintenance;
        private System.Windows.Forms.TextBox txtManuallyEnteredExtn;
        internal System.Windows.Forms.Button btnRemoveFiles;
        internal System.Windows.Forms.Button btnREX;
        private System.Windows.Forms.CheckBox ckImages;
        private System.Windows.Forms.CheckBox ckPDF;
        private System.Windows.Forms.CheckBox ckDwl;
        private System.Windows.Forms.CheckBox chText;
        private System.Windows.Forms.CheckBox ckZip;
        private System.Windows.Forms.CheckBox ckDwf;
        private System.Windows.Forms.CheckBox ckBak;
        internal System.Windows.Forms.GroupBox grpExcludeFolders;
        private System.Windows.Forms.ListBox listBoxExcludeFolders;
        internal System.Windows.Forms.Button btnAddExcludeFolders;
        internal System.Windows.Forms.Button btnRemoveExcludeFolders;
        internal System.Windows.Forms.GroupBox grpIncludeFolders;
        private System.Windows.Forms.ListBox listBoxIncludeFolders;
        internal System.Windows.Forms.Button btnAddIncludeFolders;
        internal System.Windows.Forms.Button btnRemoveIncludeFolders;
        internal System.Windows.Forms.TabPage tabReplicateDB;
        internal System.Windows.Forms.Label lblMessage;
        internal System.Windows.Forms.Button btnBuild;
        internal System.Windows.Forms.Button btnReplicate;
        internal System.Windows.Forms.TextBox txtDestination;
        internal System.Windows.Forms.TextBox txtSource;
        internal System.Windows.Forms.Label lblDestination;
        internal System.Windows.Forms.Label lblSource;
        internal System.Windows.Forms.TabPage tabSRVtoPOINT;
        internal System.Windows.Forms.TextBox txtSRVFilename;
        internal System.Windows.Forms.Label lblSRVFilename;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabPage tabEarthWork;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage ewDetail;
        internal System.Windows.Forms.ProgressBar pBar;
        internal System.Windows.Forms.Label lblEarthworkMessage;
        internal System.Windows.Forms.GroupBox grpOutput;
        internal System.Windows.Forms.TextBox txtReportFileName;
        internal System.Windows.Forms.Label lblReportFilename;
        internal System.Windows.Forms.Button btnCreate;
        internal System.Windows.Forms.GroupBox grpInputExpress;
        internal System.Windows.Forms.DataGridView dgDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn XMLFilename;
        private System.Windows.Forms.DataGridViewTextBoxColumn Alignment;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartStation;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndStation;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorksheetName;
        internal System.Windows.Forms.Button btnRemoveXML;
        internal System.Windows.Forms.Button btnAddXML;
        internal System.Windows.Forms.TabPage ewSummary;
        internal System.Windows.Forms.ProgressBar pBarSummary;
        internal System.Windows.Forms.DataGridView dgSummary;
        internal System.Windows.Forms.Label lblMessageSummary;
        internal System.Windows.Forms.GroupBox GroupBox6;
        internal System.Windows.Forms.TextBox txtReportFileNameSummary;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Button btnCreateSummary;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.RadioButton radSummarySeparate;
        internal System.Windows.Forms.RadioButton radSummaryAllToOne;
        internal System.Windows.Forms.TabPage ewSettings;
        internal System.Windows.Forms.Button btnCloseXL;
        internal System.Windows.Forms.GroupBox grpMassOrdinate;
        internal System.Windows.Forms.CheckBox ckUseEBS;
        internal System.Windows.Forms.CheckBox ckUseMarsh;
        internal System.Windows.Forms.CheckBox ckBackfillEBS;
        internal System.Windows.Forms.CheckBox ckBackfillMarsh;
        internal System.Windows.Forms.GroupBox grpMaterial;
        internal System.Windows.Forms.TextBox txtReducedEBSFill;
        internal System.Windows.Forms.TextBox txtReducedMarshFill;
        internal System.Windows.Forms.TextBox txtEBSBackfill;
        internal System.Windows.Forms.TextBox txtMarshBackfill;
        internal System.Windows.Forms.TextBox txtCut;
        internal System.Windows.Forms.TextBox txtRock;
        internal System.Windows.Forms.TextBox txtFill;
        internal System.Windows.Forms.Label lblReducedEBSFill;
        internal System.Windows.Forms.Label lblReducedMarshFill;
        internal System.Windows.Forms.Label lblEBSBackfill;
        internal System.Windows.Forms.Label lblMarshBackfill;
        internal System.Windows.Forms.Label lblCut;
        internal System.Windows.Forms.Label lblRock;
        internal System.Windows.Forms.Label lblFill;
        internal System.Windows.Forms.Label lblDWGName;
        internal System.Windows.Forms.Label lblReportName;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.TabPage tabTabSettings;
        internal System.Windows.Forms.Button btnSetFavTab;
        private System.Windows.Forms.ComboBox comboBoxFavoriteTab;
        internal System.Windows.Forms.Label lblFavTab;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorksheetNameSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn Division;
        internal System.Windows.Forms.Label lblDWGNameForEarthWork;
        internal System.Windows.Forms.Label lblReportNameForEarthwork;
        internal System.Windows.Forms.Button btnSource;
        internal System.Windows.Forms.Button btnDestination;
        internal System.Windows.Forms.Button btnSelect;
        internal System.Windows.Forms.Button btnBrowse;
        internal System.Windows.Forms.Button btnBrowseSummary;
    }
}
