/*
 * Drives every tab of the main tool window: it lists .dwg files with their version text from
 * arguments, drops and the File menu, copies survey database files from a source to a destination
 * project folder, sends files with chosen extensions under chosen folders to the recycle bin,
 * switches a per-year bundle, and builds earthwork detail and summary workbooks from quantity XML
 * files through Excel. frmMain_Load seeds the earthwork controls and the replication paths from
 * saved settings. The detail and summary buttons share myData, which each refills from the
 * controls and saves back before processing. The isFirst flag is shared by SetEarthwork and the
 * column-sort handler.
 */
using Microsoft.VisualBasic;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Collections.ObjectModel;
using System.Reflection;
using static JaldaLor.AppConstants;

namespace JaldaLor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// lastPath sets the folder first shown by the Open, Open Folder and Save As dialogs, and
        /// moves to the folder of the latest argument, drop or selection. isFirst starts true, so
        /// the single SetEarthwork call at load fills the earthwork fields; after that only
        /// lv_ColumnClick reads and flips it.
        /// </summary>
        private string lastPath = @"C:\DalnoLio\Design\C3D"; private bool isFirst = true;

        /// <summary>
        /// Accumulator for GetDirectoriesList. GetDirectoriesListForListBoxFolders replaces it with
        /// a new list before walking each list-box entry, so each walk returns only that entry's
        /// subfolders. It stays null until the first such walk.
        /// </summary>
        List<string> directoryLists = null;

        /// <summary>
        /// Full path of Earthwork Template.xlsx next to the running assembly, set in frmMain_Load.
        /// FormCollectDetails requires it to exist when the output is PDF or a workbook, and
        /// btnCreate_Click copies it over the target workbook before processing.
        /// </summary>
        private string TemplatePath;
        /// <summary>
        /// Earthwork state shared by the detail and summary buttons: SetEarthwork seeds the
        /// factors, FormCollectSettings replaces them from the text boxes, GetReportFileInfo fills
        /// the file name fields, and SaveFormSettings writes them back to modEarthMain.mySettings.
        /// </summary>
        private modEarthwork.FormData myData;
        /// <summary>
        /// Scratch record for GetAlignmentInfo: each chosen XML file overwrites its fields, which
        /// are then copied into a new dgDetails row.
        /// </summary>
        private modEarthwork.ewDetailData myDetail;
        /// <summary>
        /// Sheet name handed to ImportCSV and ExportPDF when the detail report is formatted; set
        /// once in frmMain_Load.
        /// </summary>
        private string ReportName;
        public static clsAppSettings myAppSettings;
        public static clsAppSettings.ApplicationSettings mySettings;
        /// <summary>
        /// Gives outside code read and write access to myData, the same record the earthwork
        /// buttons fill and save.
        /// </summary>
        public JaldaLor.modEarthwork.FormData FormDefaults
        {
            get { return myData; }
            set { myData = value; }
        }

        /// <summary>
        /// Only builds the designer controls; defaults, command-line handling and settings loading
        /// happen in frmMain_Load.
        /// </summary>
        public frmMain()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Derives report output names from a document path. FileExt comes from the saved output
        /// extension, IsPDF and FileType are derived from it, PDFName and xlName are cleared, and
        /// the return value puts the report type after an underscore. Example: DocName
        /// D:\jobs\road.dwg, ReportType Earthwork and extension .xlsx return
        /// D:\jobs\road_Earthwork.xlsx.
        /// </summary>
        private string SetReportFileData(string DocName, string ReportType, ref clsOutput.ReportFileType FileType, ref string FileExt, ref bool IsPDF, ref string PDFName, ref string FilePath, ref string FileName, ref string xlName)
        {
            FileExt = modEarthMain.mySettings.OutputFileExt;
            IsPDF = modMain.myAppSettings.IsPDFFileType(FileExt);
            FileType = modMain.myAppSettings.FileExtensionToFileType(FileExt);
            FilePath = Path.GetDirectoryName(DocName);
            FileName = Path.GetFileNameWithoutExtension(DocName);
            PDFName = "";
            xlName = "";
            return Path.Combine(FilePath, FileName + "_" + ReportType + FileExt);
        }

        /// <summary>
        /// Fills the earthwork page. ReportFileName and both message labels are reset on every
        /// call; the saved factor, option and summary-division values are copied into myData, and
        /// then into the controls, only while isFirst is still true.
        /// </summary>
        private void SetEarthwork()
        {
            myData.ReportFileName = "Earthwork";
            if (isFirst)
            {
                // Saved Report_Earthwork values go into myData first; the control block below
                // reads them back from myData, not from the settings.
                myData.efCut = modEarthMain.mySettings.Report_Earthwork.efCut;
                myData.efEBSBackfill = modEarthMain.mySettings.Report_Earthwork.efEBSBackfill;
                myData.efFill = modEarthMain.mySettings.Report_Earthwork.efFill;
                myData.efMarshBackfill = modEarthMain.mySettings.Report_Earthwork.efMarshBackfill;
                myData.efReducedEBS = modEarthMain.mySettings.Report_Earthwork.efReducedEBS;
                myData.efReducedMarsh = modEarthMain.mySettings.Report_Earthwork.efReducedMarsh;
                myData.efRock = modEarthMain.mySettings.Report_Earthwork.efRock;
                myData.moBackfillEBS = modEarthMain.mySettings.Report_Earthwork.moBackfillEBS;
                myData.moBackfillMarsh = modEarthMain.mySettings.Report_Earthwork.moBackfillMarsh;
                myData.moUseEBS = modEarthMain.mySettings.Report_Earthwork.moUseEBS;
                myData.moUseMarsh = modEarthMain.mySettings.Report_Earthwork.moUseMarsh;
                myData.AllDetailsToOneSummary = modEarthMain.mySettings.Report_Earthwork.AllDetailsToOneSummary;
            }

            lblEarthworkMessage.Text = "";
            lblMessageSummary.Text = "";
            if (isFirst)
            {
                lblReportNameForEarthwork.Text = "Earthwork";
                // The expansion factor boxes and the option checkboxes take the saved settings.
                txtCut.Text = myData.efCut.ToString();
                txtEBSBackfill.Text = myData.efEBSBackfill.ToString();
                txtFill.Text = myData.efFill.ToString();
                txtMarshBackfill.Text = myData.efMarshBackfill.ToString();
                txtReducedEBSFill.Text = myData.efReducedEBS.ToString();
                txtReducedMarshFill.Text = myData.efReducedMarsh.ToString();
                txtRock.Text = myData.efRock.ToString();
                ckBackfillEBS.Checked = myData.moBackfillEBS;
                ckBackfillMarsh.Checked = myData.moBackfillMarsh;
                ckUseEBS.Checked = myData.moUseEBS;
                ckUseMarsh.Checked = myData.moUseMarsh;
                // Checking a radio button raises CheckedChanged, which runs UpdateDivisionList; at
                // load dgSummary has no rows, so nothing is renumbered. Both buttons are set so
                // exactly one is checked whatever the saved value.
                radSummaryAllToOne.Checked = myData.AllDetailsToOneSummary;
                radSummarySeparate.Checked = !myData.AllDetailsToOneSummary;
            }
        }

        /// <summary>
        /// Load sequence: earthwork reports initialised and the earthwork page filled, the
        /// favourite tab selected, version-year defaults set, command-line folders and .dwg files
        /// listed, sort flags reset, then the replication paths loaded. modEarthMain.InitReports
        /// runs before SetEarthwork, which reads modEarthMain.mySettings.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            modEarthMain.InitReports();
            // Both progress bars and the earthwork help button start hidden; the create handlers
            // show a bar only while they run.
            pBar.Visible = false;
            pBarSummary.Visible = false;
            btnHelp.Visible = false;
            // The template is looked up beside the executing assembly, not in the current
            // directory.
            TemplatePath = Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Earthwork Template.xlsx");

            ReportName = "Earthwork";
            // The Tab Settings page is taken out of the tab control, so it is never shown; its
            // controls stay on the form but cannot be reached through the tabs.
            tabCtrlMain.TabPages.Remove(tabCtrlMain.TabPages["tabTabSettings"]);
            SetEarthwork();
            // Index 0 is the prompt entry; btnSetFavTab_Click treats only an index above 0 as a
            // real choice.
            comboBoxFavoriteTab.SelectedIndex = 0;
            // Selects the tab whose caption matches the text after "/" on the command line; see
            // GetFavTabConfigurationValue.
            ResetTab();

            // modMain.myMain points at this form until frmMain_FormClosing sets it back to null.
            modMain.C3D_VersionYear = 2018;
            modMain.myMain = this;
            // Checking this button raises radC3D2018_CheckedChanged, which sets the Enable,
            // Disable and Remove buttons from the bundle state for 2018.
            radC3D2018.Checked = true;
            // The tooltip lists the same extensions that the Images box adds in
            // btnRemoveFiles_Click.
            ToolTip ttip = new ToolTip();
            ttip.ShowAlways = true;
            ttip.SetToolTip(ckImages, "Selected file formats for images are .tif, .tiff, .gif, .jpeg, .jpg, .png, .bmp, .sid");

            bool isClosing = modMain.IsDalnoLioComputer();
            bool isAdmin = clsAdminCheck.IsRunningAsAdmin() || clsAdminCheck.CanElevateToAdmin();

            // GetCommandLineArgs puts the program path at index 0. That entry is neither an
            // existing folder nor a .dwg file, so the loop below skips it, and Count is never 0.
            ReadOnlyCollection<string> arguments = new ReadOnlyCollection<string>(Environment.GetCommandLineArgs().ToList());

            // Starts at the minimum size from AppConstants; CheckMinSize keeps the form from
            // shrinking below it.
            this.Width = MIN_WIDTH;
            this.Height = MIN_HEIGHT;
            ckClear.Checked = true;
            this.AllowDrop = true;
            lv.AllowDrop = true;

            // Each argument that is a folder adds its .dwg files and those of every nested
            // subfolder; a .dwg file argument adds just that file. The extension test ignores
            // case, so PLAN.DWG also counts. lastPath ends at the last argument that matched.
            if (arguments.Count > 0)
            {
                for (int i = 0; i <= arguments.Count - 1; i++)
                {
                    if (Directory.Exists(arguments[i]))
                    {
                        GetFiles(arguments[i]);
                        GetFolders(arguments[i]);
                        lastPath = arguments[i];
                    }

                    else if (Strings.StrComp(Path.GetExtension(arguments[i]), ".dwg", CompareMethod.Text) == 0)
                    {
                        AddFile(arguments[i]);
                        lastPath = Path.GetDirectoryName(arguments[i]);
                    }
                }
            }

            // One sort-direction flag per list-view column, indexed by the clicked column number
            // in lv_ColumnClick; all three start false.
            modUtilities.isAscending = new bool[3];
            modUtilities.isAscending[0] = false;
            modUtilities.isAscending[1] = false;
            modUtilities.isAscending[2] = false;

            // The designer also attaches lv_ColumnClick, so after this line each header click runs
            // the handler twice; see lv_ColumnClick for what the pair of runs does to the sort
            // flags.
            lv.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_ColumnClick);
            // This local AppData hides the myData field for the rest of the method. LoadSettings
            // fills it, and when the replication ini file it names exists, the
            // REPLICATION_SETTINGS section replaces the source and destination paths.
            clsAppSettings.AppData myData = new clsAppSettings.AppData();
            clsIniFile.INI_DATA myIni = new clsIniFile.INI_DATA();
            modMain.myAppSettings.LoadSettings(ref myData);

            if (modMain.myIni.IniExists(myData.ReplicationIniFile))
            {
                myIni = modMain.myIni.LoadIniSection(myData.ReplicationIniFile, "REPLICATION_SETTINGS", ref myIni);
                myData.SourcePath = myIni.SourcePath;
                myData.DestinationPath = myIni.DestinationPath;
            }

            // Setting each path raises its TextChanged handler, so the Replicate and Build buttons
            // and lblMessage reflect whether the loaded folders exist. The second assignment
            // reruns the check with both final paths.
            txtSource.Text = myData.SourcePath;
            txtDestination.Text = myData.DestinationPath;


        }


        /// <summary>
        /// Selects the main tab whose caption equals the favourite value, ignoring case by
        /// upper-casing both sides. The index counts the pages actually in tabCtrlMain, so it stays
        /// right after the Tab Settings page is removed. With several matches the last one wins;
        /// with none the selection is left as it was.
        /// </summary>
        public void ResetTab()
        {
            string TabName = GetFavTabConfigurationValue().ToUpper();

            if (TabName != null && TabName != string.Empty)
            {
                int i = 0;
                foreach (TabPage tp in this.tabCtrlMain.TabPages)
                {
                    if (tp.Text.ToUpper() == TabName)
                    {
                        this.tabCtrlMain.SelectedIndex = i;
                    }
                    i++;
                }
            }
        }


        /// <summary>
        /// Handles a header click. Because the handler is attached twice, one click runs it twice:
        /// the first run, with isFirst true, inverts isAscending for the clicked column and sets
        /// isFirst false; the second run skips the inversion and sets isFirst back to true. The net
        /// effect is one inversion per click, followed by a fresh sort by that column.
        /// </summary>
        private void lv_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (isFirst)
            {
                modUtilities.isAscending[e.Column] = !modUtilities.isAscending[e.Column];
            }

            isFirst = !isFirst;

            // Set the ListViewItemSorter property to a new ListViewItemComparer
            // object. Setting this property immediately sorts the 
            // ListView using the ListViewItemComparer object.
            this.lv.ListViewItemSorter = new ListViewItemComparer(e.Column);
        }

        /// <summary>
        /// Drops on the form and on the list view both go through ProcessDragEvent.
        /// </summary>
        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {
            ProcessDragEvent(e);

        }
        /// <summary>
        /// Only file drops get the Copy effect; any other data keeps the default None, so the drop
        /// is refused and DragDrop does not fire.
        /// </summary>
        private void frmMain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }

        }

        /// <summary>
        /// On close the form unregisters itself, raises modMain.isClosing and closes the reset,
        /// cache and update forms. Each Close sits in its own try, so a form that is null or
        /// already disposed stops neither the others nor the close.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            modMain.myMain = null;
            modMain.isClosing = true;
            try
            {
                modMain.myReset.Close();
            }
            catch
            {
            }

            try
            {
                modMain.myClearCache.Close();
            }
            catch
            {
            }

            try
            {
                modMain.myUpdates.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks every folder below Foldername: each level first adds the .dwg files of all its
        /// direct subfolders, then recurses into them one by one. Example: a root holding A and B,
        /// with A1 under A, after the caller's GetFiles(root) lists root, A, B, then A1. LBound and
        /// UBound on a .NET array are 0 and Length - 1, so an empty folder list runs neither loop.
        /// </summary>
        private void GetFolders(string Foldername)
        {

            string[] FolderList = Directory.GetDirectories(Foldername);

            // process the files

            int i;
            for (i = Information.LBound(FolderList, 1); i <= Information.UBound(FolderList, 1); i++)
                GetFiles(FolderList[i]);

            // and process the folders of this folder
            for (i = Information.LBound(FolderList, 1); i <= Information.UBound(FolderList, 1); i++)
                GetFolders(FolderList[i]);
        }

        /// <summary>
        /// Resize fires while dragging and ResizeEnd when the drag stops; both apply the minimum
        /// size and the column widths.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            CheckMinSize();
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            CheckMinSize();
        }

        /// <summary>
        /// Clamps the form to MIN_HEIGHT by MIN_WIDTH and re-lays the DWG list columns. Setting
        /// Height or Width here raises Resize again, but that nested call finds the size in range
        /// and only resets the widths.
        /// </summary>
        private void CheckMinSize()
        {
            if (this.Height < MIN_HEIGHT)
            {
                this.Height = MIN_HEIGHT;
            }

            if (this.Width < MIN_WIDTH)
            {
                this.Width = MIN_WIDTH;
            }

            // DWG Version Width
            lv.Columns[0].Width = lv.Width - 400;
            // Above, the filename column takes the list width less 400 pixels, so a 731-pixel list
            // gives 331; the version and saved-in columns use the fixed AppConstants widths.
            lv.Columns[1].Width = VERSION_WIDTH;
            lv.Columns[2].Width = ACAD_WIDTH;
        }

        /// <summary>
        /// Adds the .dwg files directly inside Foldername, not those in subfolders.
        /// Path.GetExtension keeps the dot, and StrComp with CompareMethod.Text ignores case, so
        /// .DWG matches too.
        /// </summary>
        private void GetFiles(string Foldername)
        {

            string[] FileList = Directory.GetFiles(Foldername);

            int i;
            for (i = Information.LBound(FileList, 1); i <= Information.UBound(FileList, 1); i++)
            {
                if (Strings.StrComp(Path.GetExtension(FileList[i]), ".dwg", CompareMethod.Text) == 0)
                {
                    AddFile(FileList[i]);
                }
            }
        }

        /// <summary>
        /// Adds one row: the full path, then the text from modUtilities.GetDwgVersion and
        /// GetDwgRegVersion, in the order of the Filename, Version and Last Saved In columns.
        /// Details view, grid lines and full-row selection are set again on every add.
        /// </summary>
        private void AddFile(string FileName)
        {
            ListViewItem myNew = new ListViewItem();

            lv.View = View.Details;
            lv.GridLines = true;
            lv.FullRowSelect = true;
            myNew.Text = FileName;
            myNew.SubItems.Add(modUtilities.GetDwgVersion(FileName));
            myNew.SubItems.Add(modUtilities.GetDwgRegVersion(FileName));
            lv.Items.Add(myNew);
        }

        /// <summary>
        /// Reuses the frmREX instance in modMain.myRex, creating it only once, presets its DWL and
        /// backup boxes and its start folder on every click, then shows it and hides this form.
        /// </summary>
        private void btnREX_Click(object sender, EventArgs e)
        {
            if (Information.IsNothing(modMain.myRex))
            {
                modMain.myRex = new frmREX();
            }
            modMain.myRex.ckDWL.Checked = true;
            modMain.myRex.ckBackup.Checked = false;
            modMain.myRex.txtPath.Text = @"C:\DalnoLio\Design\C3D";
            modMain.myRex.Show();
            this.Hide();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets the bundle buttons for the selected year: Disable needs an active bundle, Enable
        /// needs a disabled one, and Remove needs either. Example: with only a disabled bundle
        /// present, Disable is off while Enable and Remove are on; with neither present all three
        /// are off.
        /// </summary>
        private void EnableDisableButtons()
        {
            int YearValue = GetVersionYear();

            bool isBundle = modMain.BundleExists(YearValue);
            bool isBundleDisabled = modMain.BundleExistsDisabled(YearValue);

            btnDalnoLioDisable.Enabled = isBundle;
            btnDalnoLioEnable.Enabled = isBundleDisabled;
            btnDalnoLioRemove.Enabled = isBundle || isBundleDisabled;

        }

        /// <summary>
        /// Any state other than the 2018 button checked maps to 2016.
        /// </summary>
        private int GetVersionYear()
        {
            if (radC3D2018.Checked) { return 2018; }
            else { return 2016; }
        }

        /// <summary>
        /// Stores the chosen year in modMain.ClearCache_C3D_VersionYear, makes sure
        /// modMain.myClearCache exists, hides this form and starts the cache clearing for that
        /// year. The 2018 button starts checked in the designer, so the no-selection message shows
        /// only when neither button is checked.
        /// </summary>
        private void btnClearCache_Click(object sender, EventArgs e)
        {
            if (radC3D2016_ClearCache.Checked)
            {
                modMain.ClearCache_C3D_VersionYear = 2016;
            }
            else if (radC3D2018_ClearCache.Checked)
            {
                modMain.ClearCache_C3D_VersionYear = 2018;
            }
            else
            {
                Interaction.MsgBox(Messages.PleaseSelectaCivil3DVersion, MsgBoxStyle.Information);
                return;
            }


            if (Information.IsNothing(modMain.myClearCache))
            {
                modMain.myClearCache = new frmClearCache();
            }
            this.Hide();
            modMain.myClearCacheData.ClearCache(modMain.ClearCache_C3D_VersionYear);
        }

        /// <summary>
        /// Fills txtSRVFilename from a single-file pick; a cancelled dialog leaves the box
        /// unchanged. The file is checked for existence only when OK is pressed.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Multiselect = false;
            OpenFileDialog1.Title = "Select SRV File";
            OpenFileDialog1.Filter = "SRV Files (*.srv)|*.srv|All Files (*.*)|*.*";
            OpenFileDialog1.FilterIndex = 0;
            OpenFileDialog1.DefaultExt = ".srv";
            OpenFileDialog1.FileName = string.Empty;

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtSRVFilename.Text = OpenFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Converts the named SRV file with clsReader when it exists; a missing file shows the
        /// message with the path and nothing else runs.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (File.Exists(txtSRVFilename.Text))
            {
                clsReader myReader = new clsReader();
                myReader.ConvertSRVToPointAndBreakline(txtSRVFilename.Text);
            }
            else
            {
                Interaction.MsgBox(Messages.SRVFileNotFound + "\r\n" + txtSRVFilename.Text, MsgBoxStyle.OkOnly);
            }
        }

        /// <summary>
        /// Enable, Disable and Remove act on the year from GetVersionYear and then recompute the
        /// three buttons from the new bundle state.
        /// </summary>
        private void btnDalnoLioEnable_Click(object sender, EventArgs e)
        {
            int YearValue = GetVersionYear();

            modMain.BundleEnable(YearValue);

            EnableDisableButtons();
        }

        private void btnDalnoLioDisable_Click(object sender, EventArgs e)
        {
            int YearValue = GetVersionYear();

            modMain.BundleDisable(YearValue);

            EnableDisableButtons();
        }

        private void btnDalnoLioRemove_Click(object sender, EventArgs e)
        {
            int YearValue = GetVersionYear();

            // Both removals run, so the year's bundle goes whether it was active or disabled.
            modMain.BundleRemove(YearValue);
            modMain.BundleDisabledRemove(YearValue);

            EnableDisableButtons();
        }

        /// <summary>
        /// The dialog opens at the current path; choosing OK replaces the text, which raises
        /// txtSource_TextChanged and rechecks the buttons. Cancelling changes nothing.
        /// </summary>
        private void btnSource_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog1.SelectedPath = txtSource.Text;
            FolderBrowserDialog1.Description = "Select Source Survey Project Path";

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtSource.Text = FolderBrowserDialog1.SelectedPath;
            }
        }

        private void btnDestination_Click(object sender, EventArgs e)
        {

            // Same as the source picker, for the destination box and txtDestination_TextChanged.
            FolderBrowserDialog1.SelectedPath = txtDestination.Text;
            FolderBrowserDialog1.Description = "Select Destination Design Project Path";

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtDestination.Text = FolderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Validates and saves the replication paths into myData and iniData. In order: read both
        /// boxes, pass the destination through ValidateDestinationPath, list the source files and
        /// their destination names, check the source files, create the destination folder if
        /// needed, save the user settings, then write both paths into REPLICATION_SETTINGS of
        /// Replication.ini in the source folder. Any failed step shows its message and returns
        /// false, as does any exception.
        /// </summary>
        private bool FormCollect(ref clsAppSettings.AppData myData, ref clsIniFile.INI_DATA iniData, bool AsReplication)
        {
            try
            {

                myData.SourcePath = txtSource.Text;
                myData.DestinationPath = txtDestination.Text;

                // Validate Destination Path when cleared

                myData.DestinationPath = modMain.myAppSettings.ValidateDestinationPath(myData.SourcePath, myData.DestinationPath);

                // Process Source Files

                myData.SourceFiles = modMain.myAppSettings.SourceFileNames(myData.SourcePath);

                // Set Destination Files

                myData.DestinationFiles = modMain.myAppSettings.DestinationFileNames(myData.SourcePath, myData.DestinationPath);

                // Validate Source Files

                int s;
                // Only the first source file is required: a later missing file skips the message
                // and the return, so with three files and the second missing, collection still
                // succeeds. The callers index SourceFiles and DestinationFiles with the same i.
                for (s = Information.LBound(myData.SourceFiles); s <= Information.UBound(myData.SourceFiles); s++)
                {
                    if (!modMain.myAppSettings.SourceFileExists(myData.SourceFiles[s]))
                    {
                        if (s == Information.LBound(myData.SourceFiles))
                        {
                            Interaction.MsgBox(Messages.SourceSurveyDatabaseFileNotFound + "\r\n" + myData.SourceFiles[s], MsgBoxStyle.OkOnly);
                            return false;
                        }
                    }
                }

                // ReplicationIniFile is set before SaveSettings runs, so it is part of the AppData
                // passed to it.
                myData.ReplicationIniFile = System.IO.Path.Combine(myData.SourcePath, @"Replication.ini");

                // A missing destination folder is created; failure to create it stops before any
                // settings are written.
                if (!modMain.myAppSettings.DestinationFolderExists(myData.DestinationPath))
                {
                    if (!modMain.CreateDestinationFolder(myData.DestinationPath))
                    {
                        Interaction.MsgBox(Messages.CannotCreateLocateCreateDestinationFolder + "\r\n" + myData.DestinationPath, MsgBoxStyle.OkOnly);
                        return false;
                    }
                }

                // Save Custom File

                if (!modMain.myAppSettings.SaveSettings(ref myData))
                {
                    Interaction.MsgBox(Messages.UnabletoUpdateUserSettings, MsgBoxStyle.OkOnly);
                    return false;
                }

                // Also Save into Ini file for replication?

                iniData.SourcePath = myData.SourcePath;
                // The ini copy is written after the user settings, so a failed ini save leaves the
                // settings saved but still returns false.
                iniData.DestinationPath = myData.DestinationPath;

                if (!modMain.myIni.SaveIniSection(myData.ReplicationIniFile, "REPLICATION_SETTINGS", ref iniData))
                {
                    Interaction.MsgBox(Messages.UnabletoSaveReplicatioIniFile, MsgBoxStyle.OkOnly);
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(Messages.Exception + ex.Message, MsgBoxStyle.OkOnly);
                return false;
            }
        }

        /// <summary>
        /// Copies each source database file over its destination after FormCollect succeeds. Only a
        /// failed copy of the first file stops the run with a message; later failures are passed
        /// over and the completion message still shows.
        /// </summary>
        private void btnReplicate_Click(object sender, EventArgs e)
        {
            clsAppSettings.AppData myData = new clsAppSettings.AppData();
            clsIniFile.INI_DATA iniData = new clsIniFile.INI_DATA();
            if (FormCollect(ref myData, ref iniData, true))
            {
                int i;
                for (i = Information.LBound(myData.SourceFiles); i <= Information.UBound(myData.SourceFiles); i++)
                {
                    // The old destination copy is deleted before copying only when its source is
                    // there to replace it; a missing source file leaves the old copy in place.
                    if (File.Exists(myData.DestinationFiles[i]) && modMain.myAppSettings.SourceFileExists(myData.SourceFiles[i]))
                        File.Delete(myData.DestinationFiles[i]);
                    if (!modMain.CopyDBFile(myData.SourceFiles[i], myData.DestinationFiles[i]))
                    {
                        if (i == Information.LBound(myData.SourceFiles))
                        {
                            Interaction.MsgBox(Messages.ErrorReplicatingSurveyDatabaseFile + "\r\n" + myData.SourceFiles[i] + "\r\nTo\r\n" + myData.DestinationFiles[i], MsgBoxStyle.OkOnly);
                            return;
                        }
                    }
                }

                lblMessage.Text = Messages.ReplicationComplete;
            }
        }

        /// <summary>
        /// Copies every source file into a new destination and, on success, disables Build and
        /// enables Replicate, matching UpdateButtonOptions once the destination exists. As in
        /// replication, only a failure on the first file aborts.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            clsAppSettings.AppData myData = new clsAppSettings.AppData();
            clsIniFile.INI_DATA iniData = new clsIniFile.INI_DATA();
            if (FormCollect(ref myData, ref iniData, false))
            {
                int i;
                // The folder of the first destination file is created before copying; if that
                // fails, the folder-structure message shows and nothing is copied.
                if (modMain.CreateDestinationFolder(System.IO.Path.GetDirectoryName(myData.DestinationFiles[Information.LBound(myData.SourceFiles)])))
                {
                    for (i = Information.LBound(myData.SourceFiles); i <= Information.UBound(myData.SourceFiles); i++)
                    {
                        if (!modMain.CopyDBFile(myData.SourceFiles[i], myData.DestinationFiles[i]))
                        {
                            if (i == Information.LBound(myData.SourceFiles))
                            {
                                Interaction.MsgBox(Messages.ErrorBuildingSurveyDatabaseFile + "\r\n" + myData.SourceFiles[i] + "\r\nIn\r\n" + myData.DestinationFiles[i], MsgBoxStyle.OkOnly);
                                return;
                            }
                        }
                    }

                    lblMessage.Text = Messages.SurveyDatabaseBuildComplete;
                    btnBuild.Enabled = false;
                    btnReplicate.Enabled = true;
                }
                else
                {

                    Interaction.MsgBox(Messages.ErrorCreatingDesignProjectSurveyDatabaseFolderStructure, MsgBoxStyle.OkOnly);
                }
            }

        }

        /// <summary>
        /// Same handling as dropping on the form.
        /// </summary>
        private void lv_DragDrop(object sender, DragEventArgs e)
        {
            ProcessDragEvent(e);
        }


        private void lv_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }

        }

        /// <summary>
        /// Reads the dropped paths with autoConvert true, lists them, then sets lastPath to the
        /// parent of the last dropped item. Example: dropping the folder D:\jobs\site sets lastPath
        /// to D:\jobs, and dropping D:\jobs\a.dwg also sets it to D:\jobs.
        /// </summary>
        private void ProcessDragEvent(DragEventArgs e)
        {
            string[] fileArray = ((string[])e.Data.GetData("FileDrop", true));
            ProcessDrop(fileArray);

            lastPath = Path.GetDirectoryName(fileArray[Information.UBound(fileArray)]);

        }

        /// <summary>
        /// Shared by drops and File &gt; Open: clears the list first when ckClear is checked, then
        /// each folder adds its .dwg files recursively and each .dwg path is added directly;
        /// anything else is ignored.
        /// </summary>
        private void ProcessDrop(string[] fileArray)
        {
            ClearLV();

            foreach (string fileName in fileArray)
            {
                if (Directory.Exists(fileName))
                {
                    GetFiles(fileName);
                    GetFolders(fileName);
                }

                else if (Strings.StrComp(Path.GetExtension(fileName), ".dwg", CompareMethod.Text) == 0)
                {
                    AddFile(fileName);
                }

            }
        }

        /// <summary>
        /// ListView.Clear removes the columns as well as the items, so the three columns are
        /// re-added and sized as in CheckMinSize. With ckClear unchecked nothing is removed and new
        /// rows are appended to the existing ones.
        /// </summary>
        private void ClearLV()
        {
            if (ckClear.Checked)
            {
                lv.Clear();
                lv.View = View.Details;

                lv.Columns.Add("Filename");
                lv.Columns.Add("Version");
                lv.Columns.Add("Last Saved In");

                lv.Columns[0].Width = lv.Width - 400;
                lv.Columns[1].Width = VERSION_WIDTH;
                lv.Columns[2].Width = ACAD_WIDTH;
            }

        }

        /// <summary>
        /// Both path boxes rerun the same check on any edit: the destination is passed through
        /// ValidateDestinationPath, then the button states follow whether each folder exists. Only
        /// the local copy of the destination changes; the text box keeps what the user typed.
        /// </summary>
        private void txtSource_TextChanged(object sender, EventArgs e)
        {
            string strSource;
            string strDest;

            strSource = txtSource.Text;
            strDest = txtDestination.Text;

            ValidatePaths(ref strSource, ref strDest);

            UpdateButtonOptions(modMain.myAppSettings.SourceFolderExists(strSource), modMain.myAppSettings.DestinationFolderExists(strDest));
        }

        private void txtDestination_TextChanged(object sender, EventArgs e)
        {
            string strSource;
            string strDest;

            strSource = txtSource.Text;
            strDest = txtDestination.Text;

            ValidatePaths(ref strSource, ref strDest);

            UpdateButtonOptions(modMain.myAppSettings.SourceFolderExists(strSource), modMain.myAppSettings.DestinationFolderExists(strDest));

        }

        /// <summary>
        /// Only strDest is replaced; strSource is passed by reference but left as it is.
        /// </summary>
        private void ValidatePaths(ref string strSource, ref string strDest)
        {

            strDest = modMain.myAppSettings.ValidateDestinationPath(strSource, strDest);
        }

        /// <summary>
        /// Replicate needs both folders; Build needs the source and no destination. Source missing
        /// disables both and shows the source message; source present and destination missing
        /// allows Build only with the destination message; both present allows Replicate only and
        /// clears the message.
        /// </summary>
        private void UpdateButtonOptions(bool sourceValue, bool destValue)
        {

            btnReplicate.Enabled = sourceValue && destValue;
            btnBuild.Enabled = sourceValue && !destValue;

            if (!sourceValue)
            {
                lblMessage.Text = Messages.SourceSurveyDatabaseNotFound;
            }
            else if (!destValue)
            {
                lblMessage.Text = Messages.DestinationSurveyDatabaseDoesNotExist;
            }
            else
            {
                lblMessage.Text = string.Empty;
            }
        }

        /// <summary>
        /// Adds the chosen folder to the include list unless the identical string is already there;
        /// the comparison is exact, so paths differing only in letter case are both kept. Any
        /// exception is swallowed.
        /// </summary>
        private void btnAddIncludeFolders_Click(object sender, EventArgs e)
        {
            try
            {

                DialogResult IfSelected = this.FolderBrowserDialog1.ShowDialog();
                if (IfSelected == DialogResult.OK)
                {
                    string path = this.FolderBrowserDialog1.SelectedPath;
                    if (!this.listBoxIncludeFolders.Items.Contains(path))
                    {
                        this.listBoxIncludeFolders.Items.Add(path);
                    }
                    else
                    {
                        MessageBox.Show(Messages.SelectedFolderIsAlreadyPresentInTheList);
                    }
                }

            }
            catch
            {
            }
        }

        private void btnRemoveIncludeFolders_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveFoldersFromListBox(this.listBoxIncludeFolders);
            }
            catch
            {
            }
        }

        /// <summary>
        /// An exclude folder must be an include entry or lie anywhere beneath one, since
        /// GetDirectoriesListForListBoxFolders returns each entry plus all its nested subfolders.
        /// With no include entries the error provider flags the include list and no dialog opens.
        /// The loop repeats the same full-list test once per include entry and ends at the first
        /// hit, so that test alone decides; a folder already excluded shows the duplicate message
        /// instead of being added.
        /// </summary>
        private void btnAddExcludeFolders_Click(object sender, EventArgs e)
        {
            try
            {
                var isOutside = false;

                if (this.listBoxIncludeFolders.Items.Count > 0)
                {
                    DialogResult IfSelected = this.FolderBrowserDialog1.ShowDialog();
                    if (IfSelected == DialogResult.OK)
                    {


                        var path = this.FolderBrowserDialog1.SelectedPath;
                        for (int i = 0; i < this.listBoxIncludeFolders.Items.Count; i++)
                        {
                            if (GetDirectoriesListForListBoxFolders(this.listBoxIncludeFolders).Contains(path))
                            {
                                isOutside = false;
                                if (this.listBoxExcludeFolders.Items.Contains(path))
                                {
                                    MessageBox.Show(Messages.SelectedFolderIsAlreadyPresentInTheList);
                                    break;
                                }

                                this.listBoxExcludeFolders.Items.Add(path);
                                break;
                            }
                            else
                            {
                                isOutside = true;
                            }
                        }

                        if (isOutside)
                        {
                            MessageBox.Show(Messages.SelectedFolderIsOutsideTheIncludedFolder);
                        }
                    }
                }
                else
                {
                    this.errorProvider1.SetError(this.listBoxIncludeFolders, Messages.PleaseSelectFolderThatYouWantToInclude);
                }
            }
            catch
            {
            }



        }

        private void btnRemoveExcludeFolders_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveFoldersFromListBox(this.listBoxExcludeFolders);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Remove the Items from the list box
        /// </summary>
        /// <param name="listBox">Selected Values from the List</param>
        public void RemoveFoldersFromListBox(ListBox listBox)
        {
            // Walks the live SelectedItems collection from its end: removing an item also drops it
            // from the selection, and going backwards keeps the remaining indexes pointing at
            // items not yet removed.
            try
            {
                ListBox.SelectedObjectCollection items = listBox.SelectedItems;
                for (int i = items.Count - 1; i >= 0; i--)
                {
                    listBox.Items.Remove(items[i]);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes files after validation and confirmation. The folder set is every include entry
        /// with all its subfolders, minus every exclude entry with all of its subfolders, so
        /// excluding a folder drops its whole subtree. Example: include X, exclude X\a, where X
        /// holds a and c and a holds b, leaves X and X\c.
        /// </summary>
        private void btnRemoveFiles_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidateData())
                {

                    List<string> includedFolderLists = new List<string>();
                    List<string> excludedFoldersLists = new List<string>();

                    includedFolderLists = this.GetDirectoriesListForListBoxFolders(this.listBoxIncludeFolders);
                    excludedFoldersLists = this.GetDirectoriesListForListBoxFolders(this.listBoxExcludeFolders);

                    includedFolderLists.RemoveAll(x => excludedFoldersLists.Contains(x));


                    List<string> fileTypes = new List<string>();
                    // Find the controls 
                    foreach (Control control in this.tabCtrlMain.SelectedTab.Controls)
                    {
                        // The extensions come from the check boxes on the selected tab, which is
                        // the Project Cleanup page while its button is clicked. Each box is
                        // matched by its caption, so a changed caption adds no extensions; chText
                        // has no caption and adds none here.
                        if (control is CheckBox)
                        {
                            CheckBox ctrl = (CheckBox)control;
                            if (ctrl.Checked)
                            {
                                switch (ctrl.Text)
                                {
                                    case "BAK":
                                        fileTypes.Add(".bak");
                                        break;
                                    case "DWF(x)":
                                        fileTypes.Add(".dwf");
                                        fileTypes.Add(".dwfx");
                                        break;
                                    case "ZIP":
                                        fileTypes.Add(".zip");
                                        break;
                                    case "DWL":
                                        fileTypes.Add(".dwl");
                                        break;
                                    case "PDF":
                                        fileTypes.Add(".pdf");
                                        break;
                                    case "Images":
                                        fileTypes.Add(".tif");
                                        fileTypes.Add(".tiff");
                                        fileTypes.Add(".gif");
                                        fileTypes.Add(".jpeg");
                                        fileTypes.Add(".jpg");
                                        fileTypes.Add(".png");
                                        fileTypes.Add(".bmp");
                                        fileTypes.Add(".sid");
                                        break;
                                }
                            }
                        }
                    }
                    // The typed box is split on commas and each piece trimmed; blank pieces are
                    // skipped, so " .log , ,.tmp" adds .log and .tmp, and an empty box adds
                    // nothing.
                    if (this.txtManuallyEnteredExtn.Text != null || this.txtManuallyEnteredExtn.Text != string.Empty)
                    {

                        var list = this.txtManuallyEnteredExtn.Text.Split(',').ToList();
                        for (int i = 0; i < list.Count; i++)
                        {
                            list[i] = list[i].Trim();
                            if (list[i] != null && list[i] != string.Empty)
                            {
                                fileTypes.Add(list[i]);
                            }
                        }

                    }

                    // Nothing is deleted unless the user presses OK. The form is hidden during the
                    // run and shown again afterwards; the catch below shows it after an error.
                    DialogResult Result = MessageBox.Show(Messages.DoYouWantToDelete, Messages.DeleteFiles, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (Result.Equals(DialogResult.OK))
                    {
                        this.Hide();
                        this.DeleteSelectedFolderFiles(includedFolderLists, fileTypes);
                        this.Show();
                    }

                }
            }
            catch (Exception ex)
            {
                // An error while deleting ends the run: the progress window goes, this window comes
                // back and the error is shown.
                modMain.myClearCache?.Hide();
                this.Show();
                Interaction.MsgBox(Messages.Exception + ex.Message, MsgBoxStyle.OkOnly);
            }
        }

        /// <summary>
        /// Process to Delete the files
        /// </summary>
        /// <param name="directories">Selected Folders</param>
        /// <param name="extnList">Selected File Extention type List</param>
        /// <returns>true or false</returns>
        public bool DeleteSelectedFolderFiles(List<string> directories, List<string> extnList)
        {
            // Opens a fresh progress form in modMain.myClearCache for each run and clears
            // modMain.CancelProcess, then deletes. A cancel reports and returns false, success
            // reports and returns true, and the no-files case returns false with no further
            // message because DeleteFilesFromFolders has already shown one. Each path calls
            // ShowMain on a new clsC3D_ClearCache.
            modMain.CancelProcess = false;
            modMain.myClearCache = new frmClearCache();
            modMain.myClearCache.StartPosition = FormStartPosition.CenterScreen;
            modMain.myClearCache.Show();
            clsC3D_ClearCache myClearCache = new clsC3D_ClearCache();
            bool result = this.DeleteFilesFromFolders(directories, extnList);
            if (modMain.CancelProcess)
            {
                Interaction.MsgBox(Messages.ProcessingCancelled);
                myClearCache.ShowMain();
                return false;
            }
            else if (result == true)
            {
                myClearCache.ShowMain();
                Interaction.MsgBox(Messages.FIlesDeletedSuccessfully);
                return true;
            }
            else
            {
                myClearCache.ShowMain();
                return false;

            }
        }

        /// <summary>
        /// Counts every file in the listed folders, whatever its extension, to scale progress, then
        /// visits each file, sends those with a listed extension to the recycle bin and logs each
        /// deletion. Returns false when there is no file at all or when CancelProcess is set, and
        /// true after the loop.
        /// </summary>
        public bool DeleteFilesFromFolders(List<string> directories, List<string> extnList)
        {
            var fileCount = 0;

            foreach (string directory in directories)
            {
                // Directory.GetFiles here and below reads only the folder itself; subfolders are
                // already separate entries in directories.
                fileCount += Directory.GetFiles(directory).Count();
            }

            if (fileCount == 0)
            {
                MessageBox.Show(Messages.ThereIsNoFileInTheSelectedFolder, Messages.DeleteFiles, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                var min = 0;
                var max = fileCount;
                modMain.myClearCache.pBar.Minimum = min;
                modMain.myClearCache.pBar.Maximum = 100;
                modMain.myClearCache.pBar.Step = 1;
                // Each visited file is worth 100 / fileCount percent. Example: 400 files give 0.25
                // per file, so after 200 files progress reads 50.
                var unit = (double)100 / fileCount;
                double progress = 0;


                foreach (var folder in directories)
                {
                    DirectoryInfo info = new DirectoryInfo(folder);
                    // info.Parent is null for a drive root, which shows its name alone.
                    modMain.myClearCache.lblMinor.Text = info.Parent?.Name + " " + info.Name;
                    var files = Directory.GetFiles(folder);
                    foreach (string file in files)
                    {
                        // PerformStep adds one per visited file and stops at Maximum 100; a
                        // deletion then sets Value from progress, which counts only the files
                        // visited before this one.
                        modMain.myClearCache.pBar.PerformStep();
                        // DoEvents lets the progress form repaint and handle input between files;
                        // CancelProcess is read right after, so a cancel stops before the next
                        // file is examined.
                        Application.DoEvents();
                        if (modMain.CancelProcess)
                        {
                            return false;
                        }

                        FileInfo fi = new FileInfo(file);
                        // Extensions are compared, ignoring case, against FileInfo.Extension,
                        // which includes the leading dot. Manually typed entries must therefore
                        // be written like ".log".
                        if (extnList.Contains(fi.Extension, StringComparer.OrdinalIgnoreCase))
                        {
                            // The file goes to the recycle bin; only error dialogs are shown, and
                            // a user cancel in such a dialog does nothing instead of throwing.
                            // Other failures propagate up to btnRemoveFiles_Click.
                            Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(fi.FullName, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                            WriteToFile(fi.FullName);
                            modMain.myClearCache.pBar.Value = Convert.ToInt32(progress);
                            modMain.myClearCache.lblMajor.Text = Convert.ToInt32(progress) + "% completed";
                        }
                        progress = progress + unit;
                    }

                }

                // After the loop both labels are cleared and the bar returns to 0.
                modMain.myClearCache.lblMajor.Text = string.Empty;
                modMain.myClearCache.lblMinor.Text = string.Empty;
                modMain.myClearCache.pBar.Value = min;
                Application.DoEvents();

                return true;
            }
        }

        /// <summary>
        /// Process to get the directories
        /// </summary>
        /// <param name="listBox"></param>
        /// <returns></returns>
        public List<string> GetDirectoriesListForListBoxFolders(ListBox listBox)
        {
            List<string> directories = new List<string>();
            for (int count = 0; count < listBox.Items.Count; count++)
            {
                this.directoryLists = new List<string>();
                directories.Add(listBox.Items[count].ToString());
                directories.AddRange(GetDirectoriesList(listBox.Items[count].ToString()));

            }
            return directories;
        }

        /// <summary>
        /// Appends each subfolder to the shared directoryLists before descending into it, so a
        /// parent always precedes its children. The inner calls' return values are ignored because
        /// they all add to the same list, which is also what this call returns.
        /// </summary>
        public List<string> GetDirectoriesList(string targetDirectory)
        {
            string[] subds = Directory.GetDirectories(targetDirectory);
            foreach (string subd in subds)
            {
                this.directoryLists.Add(subd);
                GetDirectoriesList(subd);
            }
            return this.directoryLists;
        }

        /// <summary>
        /// Checks both inputs and reports every failure through the error provider, which it clears
        /// first: the include list must have an entry, and at least one check box on the selected
        /// tab must be ticked or the extension box must hold text. Any ticked box counts, chText
        /// included.
        /// </summary>
        private bool ValidateData()
        {
            bool result = true;
            bool isChecked = false;

            this.errorProvider1.Clear();
            if (!(this.listBoxIncludeFolders.Items.Count > 0))
            {
                this.errorProvider1.SetError(this.listBoxIncludeFolders, Messages.PleaseSelectFolderThatYouWantToInclude);
                result = false;
            }

            // Find the controls 
            foreach (Control control in this.tabCtrlMain.SelectedTab.Controls)
            {
                if (control is CheckBox)
                {
                    CheckBox ctrl = (CheckBox)control;
                    if (ctrl.Checked)
                    {
                        isChecked = true;
                        break;
                    }
                }

            }

            if (!isChecked && (this.txtManuallyEnteredExtn.Text == null || this.txtManuallyEnteredExtn.Text == string.Empty))
            {
                this.errorProvider1.SetError(this.txtManuallyEnteredExtn, Messages.PleaseSelectTheFileFormat);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Log the deleted files
        /// </summary>
        /// <param name="fileFullName">Name of the File</param>
        private void WriteToFile(string fileFullName)
        {
            try
            {
                string myDoc = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                string myLogFile = Path.Combine(myDoc, "DeletedFileLog.txt");
                FileStream myFile = null;
                if (!File.Exists(myLogFile))
                {
                    using (myFile = File.Create(myLogFile))
                    {
                        myFile.Close();
                    }
                }
                if (File.Exists(myLogFile))
                {
                    using (StreamWriter sw = new StreamWriter(myLogFile, true))
                    {
                        sw.WriteLine(DateTime.Now.ToString("dd/MMM/yyyy hh:mm:ss tt") + " " + fileFullName);
                        sw.Close();
                    }
                }
            }
            catch (Exception)
            {

                
            }
        }

        /// <summary>
        /// Multi-select .dwg picker starting at lastPath; the picks go through ProcessDrop, so
        /// ckClear applies, and lastPath becomes the folder of the first selected file.
        /// </summary>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Title = "Select Drawing Files";
            OpenFileDialog1.Multiselect = true;
            OpenFileDialog1.InitialDirectory = lastPath;
            OpenFileDialog1.Filter = "DWG Files|*.dwg";
            OpenFileDialog1.FileName = "";

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ProcessDrop(OpenFileDialog1.FileNames);
                lastPath = Path.GetDirectoryName(OpenFileDialog1.FileNames[0]);
            }

        }

        /// <summary>
        /// Lists every .dwg file under the chosen folder, clearing first when ckClear is checked,
        /// and remembers the folder as lastPath. New-folder creation is turned off on the dialog.
        /// </summary>
        private void OpenFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog1.Description = "Select Folder";
            FolderBrowserDialog1.ShowNewFolderButton = false;
            FolderBrowserDialog1.SelectedPath = lastPath;

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                ClearLV();
                GetFiles(FolderBrowserDialog1.SelectedPath);
                GetFolders(FolderBrowserDialog1.SelectedPath);
                lastPath = FolderBrowserDialog1.SelectedPath;
            }

        }

        /// <summary>
        /// Offers DWG Versions.csv in lastPath and writes the list there on OK.
        /// </summary>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog1.Title = "Save List As";
            SaveFileDialog1.InitialDirectory = lastPath;
            SaveFileDialog1.Filter = "Comma Separated Files|*.csv";
            SaveFileDialog1.FileName = "DWG Versions.csv";

            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveToCSV(SaveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Writes a title header, a blank line, a row of column titles and then one row per list
        /// item with that item's three cells. The same three-slot array is refilled for each row.
        /// </summary>
        private void SaveToCSV(string filename)
        {
            clsOutput myOutput = new clsOutput();
            int i;
            int Max = lv.Items.Count - 1;
            string[] v = new string[3];
            v[0] = "Filename";
            v[1] = "DWG Version";
            v[2] = "Last Saved In";

            myOutput.OpenTextFile_ForWrite(filename);
            myOutput.CSV_WriteHeader("DWG Version Information");
            myOutput.CSV_WriteLine("");
            myOutput.CSV_WriteTableRow(v);

            for (i = 0; i <= Max; i++)
            {
                v[0] = lv.Items[i].SubItems[0].Text;
                v[1] = lv.Items[i].SubItems[1].Text;
                v[2] = lv.Items[i].SubItems[2].Text;
                myOutput.CSV_WriteTableRow(v);
            }

            myOutput.CloseTextFile_ForWrite();
        }

        /// <summary>
        /// Switching year raises CheckedChanged on both buttons, one for the uncheck and one for
        /// the check; the second call sees the final state, so the buttons end up matching the
        /// checked year.
        /// </summary>
        private void radC3D2018_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableButtons();
        }

        private void radC3D2016_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableButtons();
        }

        /// <summary>
        /// Saves the combo choice and reapplies the tab selection; the prompt at index 0 sets the
        /// error on the combo instead. Exceptions are swallowed.
        /// </summary>
        private void btnSetFavTab_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.comboBoxFavoriteTab.SelectedIndex > 0)
                {
                    this.SaveFavTabConfigurationValue();
                    this.ResetTab();
                }
                else
                {
                    this.errorProvider1.SetError(this.comboBoxFavoriteTab, Messages.PleaseSelectYourFavTab);
                }
            }
            catch
            {
            }
        }

        public string GetFavTabConfigurationValue()
        {
            try
            {
                // The favourite tab is taken from whatever follows the first "/" after the
                // program's own path on the command line. With no "/", IndexOf returns -1 and the
                // rest of the command line is used, which matches no tab name.
                string programPath = Environment.GetCommandLineArgs()[0];
                // Example: for a command line of "D:\t\tool.exe" /DWG Version, argument 0 is
                // D:\t\tool.exe without quotes, the remainder starts with the closing quote and a
                // space, and the text after the first / is DWG Version, which ResetTab matches to
                // the DWG Version tab. Any exception returns null.
                string args = Environment.CommandLine.Substring(Environment.CommandLine.IndexOf(programPath) + programPath.Length);
                return args.Substring(args.IndexOf("/") + 1);

            }
            catch (Exception)
            {

                return null;
            }

        }

        /// <summary>
        /// Writes AppConfigXML.xml in the user's Documents folder, creating an empty file first if
        /// none exists. The document is rebuilt from a fixed string on every save, so a completed
        /// save leaves an appSettings element whose only child is FavTab carrying the combo's text
        /// in its value attribute; earlier content is replaced. Exceptions are swallowed.
        /// </summary>
        public void SaveFavTabConfigurationValue()
        {
            try
            {
                string myDoc = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                string configFile = Path.Combine(myDoc, "AppConfigXML.xml");
                FileStream myFile = null;
                if (!File.Exists(configFile))
                {
                    using (myFile = File.Create(configFile))
                    {
                        myFile.Close();
                    }
                }
                if (File.Exists(configFile))
                {
                    string xml = "<appSettings> </appSettings>";
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    XmlNode docElement = doc.DocumentElement;
                    XmlElement root = doc.CreateElement("FavTab");
                    XmlAttribute Value = doc.CreateAttribute("value");
                    Value.Value = this.comboBoxFavoriteTab.SelectedItem.ToString();
                    root.Attributes.Append(Value);
                    docElement.InsertAfter(root, docElement.LastChild);
                    doc.Save(configFile);
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Lets the user pick one or more quantity XML files. The report box is set to
        /// Earthwork.xlsx in the folder of the first pick, replacing what it held, and each file is
        /// then read for its alignment and added as a row.
        /// </summary>
        private  void btnAddXML_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dialog = 
            new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "Civil 3D Quantities Report (*.xml)|*.xml|All Files (*.*)|*.*";
            dialog.Title = "Select Quantity Report File(s)...";
            dialog.DefaultExt = ".xml";
            dialog.FilterIndex = 1;
            dialog.AddExtension = true;
            dialog.AutoUpgradeEnabled = true;
            dialog.SupportMultiDottedExtensions = false;

            dialog.FileName = "";
            dialog.Multiselect = true;


            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var fi = new FileInfo(dialog.FileNames.FirstOrDefault());
                this.txtReportFileName.Text = Path.Combine(fi.DirectoryName, "Earthwork.xlsx");

                foreach (var xmlFilename in dialog.FileNames)
                {
                    this.GetAlignmentInfo(xmlFilename);
                }
            }
        }

        /// <summary>
        /// Reads the alignment name and station range from one XML file. GetEarthworkAlignment
        /// returns message text: empty means success and adds a row, anything else stays in
        /// lblEarthworkMessage and the file is not listed. The worksheet name defaults to the file
        /// name without extension; a name over XL_MAX_SHEET_NAME_LENGTH only triggers the warning
        /// here, and the final name comes from FormatWorksheetName in FormCollectDetails.
        /// </summary>
        private void GetAlignmentInfo(string xmlFilename)
        {
            if (Strings.Len(xmlFilename) > 0)
            {
                this.myDetail.xmlFilename = xmlFilename;
                this.myDetail.WorksheetName = System.IO.Path.GetFileNameWithoutExtension(xmlFilename);
                this.lblEarthworkMessage.Text = modEarthwork.GetEarthworkAlignment(myDetail.xmlFilename, ref this.myDetail.AlignmentName, ref this.myDetail.StartStation, ref this.myDetail.EndStation, true);

                if (this.lblEarthworkMessage.Text.Length == 0)
                {
                    // Row values follow the grid's column order: file, alignment, start station,
                    // end station, worksheet.
                    this.dgDetails.Rows.Add(new object[] { this.myDetail.xmlFilename, this.myDetail.AlignmentName, this.myDetail.StartStation, this.myDetail.EndStation, this.myDetail.WorksheetName });
                    if (this.myDetail.WorksheetName.Length > XL_MAX_SHEET_NAME_LENGTH)
                    {
                        this.lblEarthworkMessage.Text = "Worksheet name will be truncated to 31 character maximum";
                    }
                }
            }
        }

        /// <summary>
        /// Removes the row of every selected cell. A failed removal is swallowed by the inner catch
        /// and the loop moves on to the next cell; the outer catch covers a failure of the
        /// enumeration itself.
        /// </summary>
        private void btnRemoveXML_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewCell cell in this.dgDetails.SelectedCells)
                {
                    try
                    {
                        DataGridViewRow row = this.dgDetails.Rows[cell.RowIndex];
                        this.dgDetails.Rows.Remove(row);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the user pick the output name through modEarthMain.myDialogs; an empty or null
        /// result leaves everything unchanged. Otherwise the path, extension and file type go into
        /// myData and the box shows the name, though FormCollectDetails derives the file fields
        /// again from the box text when Create is pressed.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            this.myData.ReportFileName = modEarthMain.myDialogs.SaveReportFileAs(SaveFileDialog1, txtReportFileName.Text, true);
            if (myData.ReportFileName != null && myData.ReportFileName != string.Empty)
            {

                this.myData.FilePath = System.IO.Path.GetDirectoryName(myData.ReportFileName);
                this.myData.FileExt = System.IO.Path.GetExtension(myData.ReportFileName);
                this.myData.FileType = modMain.myAppSettings.FileExtensionToFileType(this.myData.FileExt);
                this.txtReportFileName.Text = myData.ReportFileName;

            }
        }

        /// <summary>
        /// Builds the detail report. After FormCollectDetails succeeds, PDF or workbook output
        /// first removes any existing output file, stopping with a message if it is locked, and
        /// copies the template in as the workbook. Earthwork_Process_Detail then runs with FileType
        /// switched to CSV; for PDF or workbook output Excel imports myData.FileName into the
        /// ReportName sheet and exports the PDF when one is wanted.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            clsFormDialogs myDialogs = new clsFormDialogs();
            if (this.FormCollectDetails())
            {
                try
                {
                    if (this.myData.isPDF || this.myData.isXL)
                    {
                        if (this.myData.isPDF)
                        {
                            if (System.IO.File.Exists(this.myData.pdfName))
                            {
                                try
                                {
                                    myDialogs.DeleteFile(this.myData.pdfName);
                                }

                                catch
                                {
                                    this.lblEarthworkMessage.Text = "Existing PDF file is locked";
                                    return;
                                }
                            }
                        }

                        if (System.IO.File.Exists(this.myData.xlName))
                        {
                            try
                            {
                                myDialogs.DeleteFile(this.myData.xlName);
                            }

                            catch
                            {
                                this.lblEarthworkMessage.Text = "Existing .xlsx file is locked";
                                return;
                            }
                        }

                        // The template overwrites any target workbook, and FileType is switched to
                        // CSV for the processing step below.
                        System.IO.File.Copy(this.TemplatePath, this.myData.xlName, true);
                        this.myData.FileType = JaldaLor.clsOutput.ReportFileType.rptCSV;
                    }

                    this.pBar.Visible = true;
                    // A false result hides the bar and stops without the completion text; the
                    // label keeps whatever text it has at that point.
                    if (!modEarthwork.Earthwork_Process_Detail(this.myData.xlName, this.myData, this.pBar, this.lblEarthworkMessage))
                    {
                        this.pBar.Visible = false;
                        return;
                    }

                    if (this.myData.isPDF || this.myData.isXL)
                    {
                        this.lblEarthworkMessage.Text = "Formatting Output";
                        modEarthMain.myDialogs.ProgressBarAtMax(this.pBar);

                        // The using block disposes the Excel wrapper even if a step throws; the
                        // exception then lands in the catch below and its message goes to the
                        // label.
                        using (JaldaLor.clsApp_Excel myX = new JaldaLor.clsApp_Excel())
                        {
                            myX.AppStart();
                            myX.OpenFile(myData.xlName, false);
                            myX.ImportCSV(myData.FileName, this.ReportName, 1L, true);
                            if (myData.isPDF)
                            {
                                myX.ExportPDF(myData.pdfName, this.ReportName);
                            }
                            myX.CloseFile(true);
                            myX.AppStop();
                        }
                    }

                    // With AutoOpen set, the PDF is opened if one was made, else the workbook,
                    // else the plain output file, each with its associated program.
                    if (modEarthMain.mySettings.AutoOpen)
                    {
                        if (this.myData.isPDF)
                        {
                            System.Diagnostics.Process.Start(this.myData.pdfName);
                        }
                        else if (this.myData.isXL)
                        {
                            System.Diagnostics.Process.Start(this.myData.xlName);
                        }
                        else
                        {
                            System.Diagnostics.Process.Start(this.myData.FileName);
                        }
                    }

                    lblEarthworkMessage.Text = "Processing Completed";
                }
                catch (Exception ex)
                {
                    this.lblEarthworkMessage.Text = ex.Message;
                }

                // Reached after success or a caught exception; the early returns above either hide
                // the bar themselves or had not shown it yet.
                this.pBar.Visible = false;
            }
        }

        /// <summary>
        /// Validates the summary inputs and fills myData for Earthwork_Process_Summary. Order: at
        /// least one row, numeric expansion factors, a legal report extension, the division choice,
        /// and an existing workbook. Then every Division # must be numeric; IDs of 0 or less leave
        /// that worksheet out, and at least one positive ID must remain. Worksheets are grouped by
        /// ID and the settings saved.
        /// </summary>
        private bool FormCollectSummary()
        {
            if (dgSummary.Rows.Count <= 0)
            {
                this.lblMessageSummary.Text = "No Worksheets listed";
                return false;
            }
            else if (!this.FormCollectSettings(this.lblMessageSummary))
            {
                return false;
            }
            else if (!modEarthMain.myDialogs.GetReportFileInfo(this.txtReportFileNameSummary.Text, ref this.myData.FileType, ref this.myData.FileExt, ref this.myData.isPDF, ref this.myData.isXL, ref this.myData.pdfName, ref this.myData.FilePath, ref this.myData.FileName, ref this.myData.xlName))
            {
                this.lblMessageSummary.Text = "Illegal Report file extension";
                return false;
            }
            else
            {
                this.myData.AllDetailsToOneSummary = this.radSummaryAllToOne.Checked;

                if (!System.IO.File.Exists(this.myData.xlName))
                {
                    this.lblMessageSummary.Text = "Earthwork Details Spreadsheet .xlsx file not found";
                    return false;
                }

                try
                {
                    int myR = -1;
                    this.myData.SummaryIDs = new List<int>();
                    foreach (DataGridViewRow myRow in dgSummary.Rows)
                    {
                        myR++;
                        var myWSName = dgSummary.Rows[myR].Cells[0].Value.ToString();
                        if (!Information.IsNumeric(dgSummary.Rows[myR].Cells[1].Value.ToString()))
                        {
                            this.lblMessageSummary.Text = "Division # for Worksheet " + myWSName + " is not numeric";
                            return false;
                        }
                        else
                        {
                            // A Division # that passes IsNumeric but is not a whole number, such
                            // as 2.5, makes Convert.ToInt32 throw and ends in the catch below with
                            // the exception message.
                            int myID = Convert.ToInt32(dgSummary.Rows[myR].Cells[1].Value.ToString());
                            if (myID > 0)
                            {
                                // Repeated IDs are kept once, so rows numbered 1, 1, 2 give the ID
                                // list 1, 2.
                                if (!this.myData.SummaryIDs.Contains(myID))
                                {
                                    this.myData.SummaryIDs.Add(myID);
                                }
                            }
                        }
                    }

                    if (!(this.myData.SummaryIDs.Count > 0))
                    {
                        this.lblMessageSummary.Text = "No Worksheets selected (All Division #'s <= 0)";
                        return false;
                    }
                    else
                    {
                        // Gap check: the span from smallest to largest division ID must fit within
                        // the count of distinct IDs. Example: IDs {1,2,5} give 5-1+1 = 5 > 3, so
                        // the user is asked whether to continue. Repeated IDs count once, so rows
                        // numbered 1, 1 and 3 give a span of 3 over 2 IDs and are asked too.
                        if (this.myData.SummaryIDs.Max() - this.myData.SummaryIDs.Min()+1 > this.myData.SummaryIDs.Count)
                        {
                            var myRes = Interaction.MsgBox("There are gaps in the Division Numbering sequence\r\n" +
                                "Do you want to continue?", MsgBoxStyle.YesNo, "Earthwork Summary");
                            if (myRes == MsgBoxResult.No)
                            {
                                this.lblMessageSummary.Text = "Correct the gaps in Division Numbering sequence";
                                return false;
                            }
                        }
                    }



                    // SummaryIDs leaves here distinct and in ascending order.
                    this.myData.SummaryIDs.Sort();


                    // The array is indexed directly by division ID, so its length is the largest
                    // ID plus one; slot 0 and any gap slots stay empty. Example: IDs 1 and 3 give
                    // length 4 with only slots 1 and 3 filled.
                    this.myData.ewSummary = new JaldaLor.modEarthwork.ewSummaryData[this.myData.SummaryIDs.Max() + 1];
                    foreach (int ID in this.myData.SummaryIDs)
                    {
                        myR = -1;
                        foreach (DataGridViewRow myRow in this.dgSummary.Rows)
                        {
                            myR++;
                            var WSName = this.dgSummary.Rows[myR].Cells[0].Value.ToString();
                            int WSID = Convert.ToInt32(this.dgSummary.Rows[myR].Cells[1].Value.ToString());
                            if (WSID == ID)
                            {

                                // A slot's list is created with its first worksheet, which also
                                // records its DivisionID; worksheets join in grid order.
                                if (Information.IsNothing(this.myData.ewSummary[ID].WorksheetNames))
                                {
                                    this.myData.ewSummary[ID].WorksheetNames = new List<string>();
                                    this.myData.ewSummary[ID].DivisionID = ID;
                                }
                                this.myData.ewSummary[ID].WorksheetNames.Add(WSName);


                            }
                        }
                    }



                    // On success the validated factors and the division choice are saved before
                    // the summary runs.
                    return this.SaveFormSettings(this.lblMessageSummary);
                }
                catch (Exception ex)
                {
                    this.lblMessageSummary.Text = ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs the summary: re-checks the workbook, switches FileType to CSV, shows a five-step
        /// bar, and hands the workbook and myData to Earthwork_Process_Summary. With AutoOpen set
        /// the workbook is opened afterwards; any exception ends up as label text.
        /// </summary>
        private void btnCreateSummary_Click(object sender, EventArgs e)
        {
            if (!this.FormCollectSummary())
            {
                return;
            }

            try
            {
                if (!System.IO.File.Exists(this.myData.xlName))
                {
                    this.lblMessageSummary.Text = "Earthwork Detail Spreadsheet not found: " + this.myData.xlName;
                    return;
                }

                this.myData.FileType = JaldaLor.clsOutput.ReportFileType.rptCSV;

                this.pBarSummary.Visible = true;
                this.lblMessageSummary.Text = "Initializing Details";
                modEarthMain.myDialogs.ProgressBarSetup(this.pBarSummary, 0, 5, 1);

                if (!modEarthwork.Earthwork_Process_Summary(this.myData.xlName, this.myData, this.pBarSummary, this.lblMessageSummary))
                {
                    this.pBarSummary.Visible = false;
                    return;
                }

                if (modEarthMain.mySettings.AutoOpen)
                {
                    System.Diagnostics.Process.Start(this.myData.xlName);
                }

                lblMessageSummary.Text = "Processing Completed";
            }
            catch (Exception ex)
            {
                this.lblMessageSummary.Text = ex.Message;
            }

            this.pBarSummary.Visible = false;
        }

        /// <summary>
        /// Checks the seven factor boxes in a fixed order and stops at the first non-numeric one
        /// with its message; the label is cleared first, so a pass leaves it empty. Only when all
        /// pass are the factors parsed and the four mass-ordinate options copied, so a failure
        /// leaves myData's previous values in place.
        /// </summary>
        private bool FormCollectSettings(System.Windows.Forms.Label myLabel)
        {
            //Setup as a common call for both DetailCollect and SummaryCollect

            myLabel.Text = "";

            if (!Information.IsNumeric(this.txtCut.Text))
            {
                myLabel.Text = "Expansion Factor setting value for Cut value must numeric";
                return false;
            }
            else if (!Information.IsNumeric(this.txtEBSBackfill.Text))
            {
                myLabel.Text = "Expansion Factor setting value for EBS Backfill value must numeric";
                return false;
            }
            else if (!Information.IsNumeric(this.txtFill.Text))
            {
                myLabel.Text = "Expansion Factor setting value for Fill value must numeric";
                return false;
            }
            else if (!Information.IsNumeric(this.txtMarshBackfill.Text))
            {
                myLabel.Text = "Expansion Factor setting value for Marsh Backfill value must numeric";
                return false;
            }
            else if (!Information.IsNumeric(this.txtReducedEBSFill.Text))
            {
                myLabel.Text = "Expansion Factor setting value for Reduced EBS in Fill value must numeric";
                return false;
            }
            else if (!Information.IsNumeric(this.txtReducedMarshFill.Text))
            {
                myLabel.Text = "Expansion Factor setting value for Reduced Marsh Fill value must numeric";
                return false;
            }
            else if (!Information.IsNumeric(this.txtRock.Text))
            {
                myLabel.Text = "Expansion Factor setting value for Rock value must numeric";
                return false;
            }
            else
            {
                this.myData.efCut = Convert.ToDouble(this.txtCut.Text);
                this.myData.efEBSBackfill = Convert.ToDouble(this.txtEBSBackfill.Text);
                this.myData.efFill = Convert.ToDouble(this.txtFill.Text);
                this.myData.efMarshBackfill = Convert.ToDouble(this.txtMarshBackfill.Text);
                this.myData.efReducedEBS = Convert.ToDouble(this.txtReducedEBSFill.Text);
                this.myData.efReducedMarsh = Convert.ToDouble(this.txtReducedMarshFill.Text);
                this.myData.efRock = Convert.ToDouble(this.txtRock.Text);
                this.myData.moBackfillEBS = this.ckBackfillEBS.Checked;
                this.myData.moBackfillMarsh = this.ckBackfillMarsh.Checked;
                this.myData.moUseEBS = this.ckUseEBS.Checked;
                this.myData.moUseMarsh = this.ckUseMarsh.Checked;

                return true;
            }
        }

        /// <summary>
        /// Validates the detail inputs and rebuilds myData.ewDetails. Order: at least one XML row,
        /// numeric factors, a legal report extension, and the template when the output is PDF or a
        /// workbook. Each row then becomes an ewDetailData whose worksheet name passes through
        /// FormatWorksheetName with the row index, and the formatted name is written back into the
        /// grid.
        /// </summary>
        private bool FormCollectDetails()
        {
            if (this.dgDetails.Rows.Count <= 0)
            {
                this.lblEarthworkMessage.Text = "No XML Quantity Reports listed";
                return false;
            }
            else if (!this.FormCollectSettings(this.lblEarthworkMessage))
            {
                return false;
            }
            else if (!modEarthMain.myDialogs.GetReportFileInfo(this.txtReportFileName.Text, ref this.myData.FileType, ref this.myData.FileExt, ref this.myData.isPDF, ref this.myData.isXL, ref this.myData.pdfName, ref this.myData.FilePath, ref this.myData.FileName, ref this.myData.xlName))
            {
                this.lblEarthworkMessage.Text = "Illegal Report file extension";
                return false;
            }

            if (this.myData.isPDF || this.myData.isXL)
            {
                if (!System.IO.File.Exists(this.TemplatePath))
                {
                    this.lblEarthworkMessage.Text = "Template Excel file not found: Earthwork Template.xlsx";
                    return false;
                }
            }

            // ewDetails is replaced on every run, so rows removed since an earlier run do not
            // carry over.
            this.myData.ewDetails = new List<modEarthwork.ewDetailData>();
            try
            {
                modEarthwork.ewDetailData myD;
                myD = new modEarthwork.ewDetailData();
                int i = -1;
                foreach (DataGridViewRow myRow in this.dgDetails.Rows)
                {
                    i += 1;

                    myD.xmlFilename = this.dgDetails.Rows[i].Cells[0].Value.ToString();
                    myD.AlignmentName = this.dgDetails.Rows[i].Cells[1].Value.ToString();
                    myD.StartStation = this.dgDetails.Rows[i].Cells[2].Value.ToString();
                    myD.EndStation = this.dgDetails.Rows[i].Cells[3].Value.ToString();
                    myD.WorksheetName = modEarthwork.FormatWorksheetName(this.dgDetails.Rows[i].Cells[4].Value.ToString(), i);
                    this.dgDetails.Rows[i].Cells[4].Value = myD.WorksheetName;
                    this.myData.ewDetails.Add(myD);
                }

                // Settings are saved only after every row was read; an exception in the loop shows
                // its message and saves nothing.
                return this.SaveFormSettings(this.lblEarthworkMessage);
            }
            catch (Exception ex)
            {
                this.lblEarthworkMessage.Text = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Copies the current window size, the division choice and all factors and options from
        /// myData into modEarthMain.mySettings.Report_Earthwork, the block SetEarthwork reads, and
        /// saves it. The detail path never sets myData.AllDetailsToOneSummary, so it saves whatever
        /// the load or the last summary run left there. Any exception goes to myLabel and returns
        /// false.
        /// </summary>
        private bool SaveFormSettings(Label myLabel)
        {
            myLabel.Text = "";
            try
            {
                modEarthMain.mySettings.Report_Earthwork.Height = this.Size.Height;
                modEarthMain.mySettings.Report_Earthwork.Width = this.Size.Width;
                modEarthMain.mySettings.Report_Earthwork.AllDetailsToOneSummary = myData.AllDetailsToOneSummary;
                modEarthMain.mySettings.Report_Earthwork.efCut = this.myData.efCut;
                modEarthMain.mySettings.Report_Earthwork.efEBSBackfill = this.myData.efEBSBackfill;
                modEarthMain.mySettings.Report_Earthwork.efFill = this.myData.efFill;
                modEarthMain.mySettings.Report_Earthwork.efMarshBackfill = this.myData.efMarshBackfill;
                modEarthMain.mySettings.Report_Earthwork.efReducedEBS = this.myData.efReducedEBS;
                modEarthMain.mySettings.Report_Earthwork.efReducedMarsh = this.myData.efReducedMarsh;
                modEarthMain.mySettings.Report_Earthwork.efRock = this.myData.efRock;
                modEarthMain.mySettings.Report_Earthwork.moBackfillEBS = this.myData.moBackfillEBS;
                modEarthMain.mySettings.Report_Earthwork.moBackfillMarsh = this.myData.moBackfillMarsh;
                modEarthMain.mySettings.Report_Earthwork.moUseEBS = this.myData.moUseEBS;
                modEarthMain.mySettings.Report_Earthwork.moUseMarsh = this.myData.moUseMarsh;

                modEarthMain.myAppSettings.SaveEarthworkSettings(modEarthMain.mySettings.Report_Earthwork);

                return true;
            }
            catch (Exception ex)
            {
                myLabel.Text = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reconfigures the shared OpenFileDialog1 for a workbook pick; each handler that uses it
        /// sets its own filter and title first. Choosing a file sets the box, whose TextChanged
        /// handler loads the worksheet list.
        /// </summary>
        private void btnBrowseSummary_Click(object sender, EventArgs e)
        {
            try
            {
                this.OpenFileDialog1.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                this.OpenFileDialog1.DefaultExt = ".xlsx";
                this.OpenFileDialog1.FileName = "Earthwork.xlsx";
                this.OpenFileDialog1.Title = "Open Earthwork Detail Spreadsheet...";
                this.OpenFileDialog1.FilterIndex = 1;
                this.OpenFileDialog1.AddExtension = true;
                this.OpenFileDialog1.AutoUpgradeEnabled = true;
                this.OpenFileDialog1.SupportMultiDottedExtensions = false;

                if (this.OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtReportFileNameSummary.Text = this.OpenFileDialog1.FileName;
                }
            }
            catch (Exception ex)
            {
                this.lblMessageSummary.Text = "Exception: " + ex.Message;
            }
        }

        /// <summary>
        /// Calls modEarthMain.KillExcel on demand, the same call DisplaySummary offers when Excel
        /// is running.
        /// </summary>
        private void btnCloseXL_Click(object sender, EventArgs e)
        {
            modEarthMain.KillExcel();
        }

        /// <summary>
        /// Like the year buttons, switching raises CheckedChanged on both radio buttons; the second
        /// renumbering sees the final choice.
        /// </summary>
        private void radSummaryAllToOne_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDivisionList();
        }

        private void radSummarySeparate_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDivisionList();
        }

        /// <summary>
        /// Rewrites every Division # cell: with all details to one division each row gets 1, with
        /// separate divisions rows are numbered 1, 2, 3 in grid order. Any numbers typed by the
        /// user are replaced.
        /// </summary>
        private void UpdateDivisionList()
        {
            var myDivision = 1;
            int myR = -1;
            foreach (DataGridViewRow myRow in this.dgSummary.Rows)
            {
                myR++;

                dgSummary.Rows[myR].Cells[1].Value = myDivision.ToString();

                if (radSummarySeparate.Checked)
                {
                    myDivision += 1;
                }
            }
        }

        /// <summary>
        /// Runs on every change to the box, so each keystroke clears the grid and, once the text
        /// names an existing file, reads the worksheet list through Excel.
        /// </summary>
        private void txtReportFileNameSummary_TextChanged(object sender, EventArgs e)
        {
            DisplaySummary(this.txtReportFileNameSummary.Text);
        }

        /// <summary>
        /// Loads dgSummary from the worksheet names in the chosen workbook. A running Excel must be
        /// stopped first, with the user's consent; then Excel is started, the file opened, the
        /// names read and Excel closed, advancing the five-step bar each time. Exceptions go to the
        /// label, and the bar is hidden at the end.
        /// </summary>
        public void DisplaySummary(string xlFilename)
        {
            this.dgSummary.Rows.Clear();
            if (!System.IO.File.Exists(xlFilename))
            {
                this.lblMessageSummary.Text = "Earthwork Detail Spreadsheet not found";
                return;
            }

            this.pBarSummary.Visible = true;
            this.lblMessageSummary.Text = "Initializing Details";
            modEarthMain.myDialogs.ProgressBarSetup(this.pBarSummary, 0, 5, 1);

            try
            {
                string[] myWSNames = { null };

                using (JaldaLor.clsApp_Excel myX = new JaldaLor.clsApp_Excel())
                {
                    MsgBoxResult myResult;
                    // If the user declines to stop Excel, or it is still running after KillExcel,
                    // the method stops with a request to close it.
                    if (myX.IsRunning(false, false))
                    {
                        myResult = Interaction.MsgBox("Excel is running\r\nWould you like to stop it now?", MsgBoxStyle.YesNo);

                        if (myResult == MsgBoxResult.Yes)
                        {
                            modEarthMain.KillExcel();
                            if (myX.IsRunning(false, false))
                            {
                                this.lblMessageSummary.Text = "Please exit out of all sessions of Microsoft Excel";
                                this.pBarSummary.Visible = false;
                                return;
                            }
                            else
                            {
                                this.lblMessageSummary.Text = "";
                            }
                        }
                        else
                        {
                            this.lblMessageSummary.Text = "Please exit out of all sessions of Microsoft Excel";
                            this.pBarSummary.Visible = false;
                            return;
                        }
                    }

                    this.lblMessageSummary.Text = "Starting Excel";
                    modEarthMain.myDialogs.ProgressBarUpdate(this.pBarSummary);

                    // A second running check falls back to CloseExcel, and AppStart is skipped
                    // while an instance is still detected.
                    if (myX.IsRunning(false, false))
                    {
                        modEarthMain.CloseExcel();
                    }

                    if (!myX.IsRunning(false, false))
                    {
                        if (!myX.AppStart())
                        {
                            this.lblMessageSummary.Text = "Cannot start Microsoft Excel";
                            this.pBarSummary.Visible = false;
                            return;
                        }
                    }

                    this.lblMessageSummary.Text = "Opening File: " + xlFilename;
                    modEarthMain.myDialogs.ProgressBarUpdate(this.pBarSummary);
                    if (!myX.OpenFile(xlFilename, true))
                    {
                        this.lblMessageSummary.Text = "Cannot open Microsoft Excel spreadsheet file: " + xlFilename;
                        this.pBarSummary.Visible = false;
                        return;
                    }

                    this.lblMessageSummary.Text = "Finding Detail Worksheets";
                    modEarthMain.myDialogs.ProgressBarUpdate(this.pBarSummary);
                    int myCount = myX.GetWorksheetNames(ref myWSNames);

                    this.lblMessageSummary.Text = "Closing Excel";
                    modEarthMain.myDialogs.ProgressBarUpdate(this.pBarSummary);
                    myX.CloseFile(false);
                    myX.AppStop();
                }

                this.lblMessageSummary.Text = "Building Detail Worksheet list";
                modEarthMain.myDialogs.ProgressBarUpdate(this.pBarSummary);
                int mySummaryID = 1;
                // Names are compared in lower case, so template-detail, Template-Summary or
                // EARTHWORKSUMMARY in any letter case are all skipped.
                foreach (var myWS in myWSNames)
                {
                    if (myWS.ToLower() == "Template-Detail".ToLower())
                    {
                        continue;
                    }
                    else if (myWS.ToLower() == "Template-Summary".ToLower())
                    {
                        continue;
                    }
                    else if (myWS.ToLower() == "EarthworkSummary".ToLower())
                    {
                        continue;
                    }

                    // Division numbers follow the same rule as UpdateDivisionList: all 1, or 1, 2,
                    // 3 when separate divisions are chosen.
                    this.dgSummary.Rows.Add(new object[] { myWS, mySummaryID.ToString() });
                    if (this.radSummarySeparate.Checked)
                    {
                        mySummaryID += 1;
                    }
                }

                this.lblMessageSummary.Text = "";
            }
            catch (Exception ex)
            {
                this.lblMessageSummary.Text = "Exception: " + ex.Message;
            }
            this.pBarSummary.Visible = false;
        }
    }
}
