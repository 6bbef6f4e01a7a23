/*
 * Drives the main window tab by tab as a user would, by setting controls and clicking buttons,
 * then checks the files, folders, registry key and message box texts that result. Open resets the
 * static modMain state that one window leaves behind for the next. Tab switches pages by name, and
 * Call reaches private handlers through reflection. Parallel runs are turned off because the
 * current folder, environment variables and modMain statics are shared by the whole process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JaldaLor.Tests
{
    /// <summary>
    /// Each tab run through the main window, from a scratch current folder (the code's C:\ paths
    /// are names under it) with TEMP pointing into it.
    /// </summary>
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// A new folder named by a GUID for each fact, so no fact sees another's files.
        /// </summary>
        private readonly string dir;
        /// <summary>
        /// Captured before the constructor moves the current folder, so that Dispose can move it
        /// back.
        /// </summary>
        private readonly string oldDir = Directory.GetCurrentDirectory();
        private frmMain form;

        public WindowTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "jaldalor-tests", "window-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            Directory.SetCurrentDirectory(dir);
            // Code that reads TEMP gets the scratch temp folder, which the clear-cache facts
            // expect to see emptied.
            Environment.SetEnvironmentVariable("TEMP", Path.Combine(dir, "temp"));
        }

        public void Dispose()
        {
            // The form can still be null here, or already closed by the fact.
            form?.Close();
            Directory.SetCurrentDirectory(oldDir);
        }

        /// <summary>A fresh start of the window, as the program makes it.</summary>
        private frmMain Open()
        {
            // Static flags outlive a closed window. Clearing them lets the next window start
            // fresh, and a null progress window lets the code create its own.
            modMain.isClosing = false;
            modMain.myClearCache = null;
            form = new frmMain();
            form.Show();
            modEarthMain.mySettings.AutoOpen = false;
            return form;
        }

        /// <summary>
        /// Searches nested controls too; Single throws unless exactly one control has the name.
        /// </summary>
        private T C<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private void Tab(string name) => form.tabCtrlMain.SelectedTab = form.tabCtrlMain.TabPages[name];

        /// <summary>
        /// Reaches non-public handlers; an exception raised inside one arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object target, Type type, string method, params object[] args) =>
            type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        private string Make(string path, string text = "x")
        {
            // Parent folders are created first, and the path is resolved against the current
            // folder before it is returned.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, text);
            return Path.GetFullPath(path);
        }

        [Fact]
        public void StartSelectsTheTabSwitchAndListsTheFolderArgument()
        {
            // The file contents alone decide the version shown, so a one-line header is enough.
            Make(Path.Combine(dir, "dwgs", "a.dwg"), "AC1032\n");
            string single = Make(Path.Combine(dir, "b.dwg"), "AC1027\n");
            // StartProbe is this assembly's entry point. It runs under mono as a separate process,
            // so the window sees the command line given here.
            string probe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tests.exe");
            Func<string, string[]> start = args =>
            {
                Process p = Process.Start(new ProcessStartInfo("mono", "\"" + probe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
                string[] lines = p.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                p.WaitForExit();
                return lines;
            };
            // A slash-prefixed tab name selects that tab and nothing is listed.
            Assert.Equal(new[] { "Earthwork" }, start("/Earthwork"));
            // Path arguments select the Clear Cache tab; the folder is searched for drawings, and
            // the single file is listed after them.
            Assert.Equal(new[] { "Clear Cache", Path.Combine(dir, "dwgs", "a.dwg") + "|AutoCAD 2018", single + "|AutoCAD 2013/2014/2015/2016" },
                start(Path.Combine(dir, "dwgs") + " " + single));
        }

        [Fact]
        public void DroppedFolderIsListedSortedAndSavedAsCsv()
        {
            Make("dwgs/b.dwg", "AC1027\n");
            Make("dwgs/sub/a.dwg", "AC1032\n");
            Make("dwgs/notes.txt");
            Open();
            Tab("tabDWGVersion");
            // The folder arrives as a FileDrop. a.dwg in sub shows that subfolders are searched,
            // and notes.txt is left out.
            Call(form, typeof(frmMain), "frmMain_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Path.GetFullPath("dwgs") }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(new[] { "AutoCAD 2013/2014/2015/2016", "AutoCAD 2018" }, form.lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

            // A header click sorts by that column, ascending first, then descending.
            Call(form.lv, typeof(ListView), "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal("AutoCAD 2013/2014/2015/2016", form.lv.Items[0].SubItems[1].Text);
            Call(form.lv, typeof(ListView), "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal("AutoCAD 2018", form.lv.Items[0].SubItems[1].Text);

            // The CSV follows the current descending order, with a.dwg and then b.dwg on the last
            // line, and the column header just above them.
            Call(form, typeof(frmMain), "SaveToCSV", Path.GetFullPath("list.csv"));
            string[] csv = File.ReadAllLines("list.csv");
            Assert.Equal(new[] { "\"DWG Version Information\"", "\"Filename\",\"DWG Version\",\"Last Saved In\"" }, new[] { csv[0], csv[csv.Length - 3] });
            Assert.StartsWith("Created by,", csv[1]);
            Assert.Equal("\"" + Path.GetFullPath("dwgs/sub/a.dwg") + "\",\"AutoCAD 2018\",\"Unknown\"", csv[csv.Length - 2]);

            // Exit closes and disposes the window.
            form.ExitToolStripMenuItem.PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ClearCacheEmptiesTheCacheFolders()
        {
            // One file each in the program's temp folder, the 2018 map cache and TEMP, each one
            // level down.
            string[] files = { Make(@"C:\DalnoLio\Stnd\temp/old/a.tmp"), Make(@"C:\ProgramData\Autodesk\C3D 2018\MapCache/tile"), Make("temp/sub/b.log") };
            Open();
            Tab("tabClearCache");
            form.radC3D2018_ClearCache.Checked = true;
            var boxes = MessageBoxes.Close(() => form.btnClearCache.PerformClick());

            Assert.Equal(new[] { Messages.ClearCacheCompleted }, boxes);
            Assert.All(files, f => Assert.False(File.Exists(f)));
            // The folders themselves remain; only what they held is removed.
            Assert.Empty(Directory.GetFileSystemEntries(@"C:\DalnoLio\Stnd\temp"));
            Assert.Empty(Directory.GetFileSystemEntries("temp"));
            Assert.True(form.Visible);

            // A year it does not know clears nothing, not the last year's folders.
            string kept = Make("temp/c.log");
            bool cleared = true;
            // The result comes back false, and no box appears.
            Assert.Empty(MessageBoxes.Close(() => cleared = modMain.myClearCacheData.ClearCache(2017)));
            Assert.True(!cleared && File.Exists(kept));
        }

        [Fact]
        public void ClearCacheCancelStopsTheRunAndHidesTheProgressWindow()
        {
            string first = Make(@"C:\DalnoLio\Stnd\temp/a.tmp"), later = Make("temp/b.log");
            Open();
            Tab("tabClearCache");
            form.radC3D2018_ClearCache.Checked = true;
            // The fact supplies the progress window so it can hook it before the run starts: the
            // first change to the progress text clicks Cancel.
            modMain.myClearCache = new frmClearCache();
            modMain.myClearCache.lblMajor.TextChanged += (s, e) => modMain.myClearCache.btnCancel.PerformClick();
            var boxes = MessageBoxes.Close(() => form.btnClearCache.PerformClick());

            Assert.Equal(new[] { Messages.ProcessingCancelled }, boxes);
            // Cancelling at the first step leaves even the first folder's file in place.
            Assert.True(File.Exists(first) && File.Exists(later));
            Assert.False(modMain.myClearCache.Visible);

            // Closing the window by hand also cancels, and keeps it for the next run.
            modMain.CancelProcess = false;
            modMain.myClearCache.Show();
            modMain.myClearCache.Close();
            Assert.True(modMain.CancelProcess && !modMain.myClearCache.IsDisposed && !modMain.myClearCache.Visible);
        }

        [Fact]
        public void BundleIsDisabledEnabledAndRemoved()
        {
            string enabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.bundle", disabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.disabled_bundle";
            Make(enabled + "/Contents/a.dll");
            Open();
            Tab("tabEnableDisableDalnoLio");
            // Only the enabled bundle exists, so there is nothing to enable and that button starts
            // disabled.
            Assert.False(form.btnDalnoLioEnable.Enabled);

            // Disable renames the bundle folder, and Enable renames it back with its contents.
            form.btnDalnoLioDisable.PerformClick();
            Assert.True(Directory.Exists(disabled) && !Directory.Exists(enabled));
            form.btnDalnoLioEnable.PerformClick();
            Assert.True(File.Exists(enabled + "/Contents/a.dll") && !Directory.Exists(disabled));
            form.btnDalnoLioRemove.PerformClick();
            Assert.False(Directory.Exists(enabled));
            // Once the bundle is removed, the Remove button is disabled.
            Assert.False(form.btnDalnoLioRemove.Enabled);
        }

        [Fact]
        public void ProjectCleanupRemovesTheCheckedTypesOutsideTheExcludedFolder()
        {
            // f.LOG is removed by the .log entry, so extensions match without regard to case.
            string[] gone = { Make("proj/a.bak"), Make("proj/sub/b.bak"), Make("proj/sub/c.log"), Make("proj/sub/f.LOG") };
            // d.dwg is not a checked type, and e.bak sits under the excluded folder.
            string[] kept = { Make("proj/d.dwg"), Make("proj/keep/e.bak") };
            Open();
            Tab("tabFileMaintenance");
            C<ListBox>("listBoxIncludeFolders").Items.Add(Path.GetFullPath("proj"));
            C<ListBox>("listBoxExcludeFolders").Items.Add(Path.GetFullPath("proj/keep"));
            C<CheckBox>("ckBak").Checked = true;
            C<TextBox>("txtManuallyEnteredExtn").Text = ".log";
            // The first box asks for confirmation and is answered OK; the second reports success.
            var boxes = MessageBoxes.Close(() => form.btnRemoveFiles.PerformClick());
            Assert.Equal(new[] { Messages.DoYouWantToDelete, Messages.FIlesDeletedSuccessfully }, boxes);
            Assert.All(gone, f => Assert.False(File.Exists(f)));
            Assert.All(kept, f => Assert.True(File.Exists(f)));
            // Every deleted path is written to DeletedFileLog.txt in My Documents.
            string log = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DeletedFileLog.txt"));
            Assert.All(gone, f => Assert.Contains(f, log));

            // A folder gone once the run has started ends it with the error, and the window comes back.
            Make("gone/a.bak");
            C<ListBox>("listBoxIncludeFolders").Items[0] = Path.GetFullPath("gone");
            // The window hides once the run is under way, and that moment deletes the folder, so
            // the folder disappears mid-run.
            form.VisibleChanged += (s, e) => { if (!form.Visible) Directory.Delete("gone", true); };
            boxes = MessageBoxes.Close(() => form.btnRemoveFiles.PerformClick());
            Assert.StartsWith(Messages.Exception, boxes.Last());
            // The window is shown again, and the progress window is hidden.
            Assert.True(form.Visible && !modMain.myClearCache.Visible);
        }

        [Fact]
        public void SurveyDatabaseIsBuiltReplicatedAndItsPathsComeBack()
        {
            string source = Path.GetFullPath("Survey Projects/Job1"), dest = Path.GetFullPath("Design");
            // Four survey database files, each holding v1, so later copies can be told apart.
            foreach (string name in new[] { "Survey.sdbx", "Survey.sdbx.info", "Survey.sdxx", "Survey.qml" }) Make(Path.Combine(source, name), "v1");
            Open();
            Tab("tabReplicateDB");
            form.txtSource.Text = source;
            form.txtDestination.Text = dest;
            // Build is enabled once both paths are filled in.
            Assert.True(form.btnBuild.Enabled);
            form.btnBuild.PerformClick();
            // Build copies into BaseData/Survey under the destination and keeps the job folder's
            // name.
            string copy = Path.Combine(dest, "BaseData", "Survey", "Job1", "Survey.sdbx");
            Assert.Equal(Messages.SurveyDatabaseBuildComplete, form.lblMessage.Text);
            Assert.Equal("v1", File.ReadAllText(copy));

            File.WriteAllText(Path.Combine(source, "Survey.sdbx"), "v2");
            File.Delete(Path.Combine(source, "Survey.qml"));
            // Replicate copies the changed source file over its copy and leaves the source as it
            // was.
            form.btnReplicate.PerformClick();
            Assert.Equal(Messages.ReplicationComplete, form.lblMessage.Text);
            Assert.Equal("v2", File.ReadAllText(copy));
            // A source file that is missing leaves its old copy.
            Assert.Equal("v1", File.ReadAllText(Path.Combine(Path.GetDirectoryName(copy), "Survey.qml")));
            Assert.Equal("v2", File.ReadAllText(Path.Combine(source, "Survey.sdbx")));

            // The next start reads the paths back, Replication.ini before the saved settings.
            clsAppSettings.AppData saved = new clsAppSettings.AppData { SourcePath = source, DestinationPath = "elsewhere" };
            // The saved settings name a different destination, yet the reopened window shows the
            // job folder recorded by the replication.
            modMain.myAppSettings.SaveSettings(ref saved);
            form.Close();
            Open();
            Assert.Equal(Path.GetDirectoryName(copy), form.txtDestination.Text);
        }

        [Fact]
        public void EarthworkDetailAndSummaryAreMadeFromTheWindow()
        {
            // Two alignments, North and South, written as XML by the earthwork test helper.
            string[] xml = { EarthworkTests.WriteXml(dir, "North", 10, 20, 30), EarthworkTests.WriteXml(dir, "South", 10, 10) };
            string report = Path.Combine(dir, "Earthwork.xlsx");
            clsAppSettings saved = new clsAppSettings();
            clsAppSettings.EarthworkSettings options = saved.LoadEarthworkSettings();
            // Saved before the window opens, so the window loads it at start.
            options.AllDetailsToOneSummary = true;
            saved.SaveEarthworkSettings(options);
            Open();
            Tab("tabEarthWork");
            // Loads each alignment through the window's own handler.
            foreach (string x in xml) Call(form, typeof(frmMain), "GetAlignmentInfo", x);
            form.txtReportFileName.Text = report;
            form.txtCut.Text = "1.5";
            form.btnCreate.PerformClick();
            Assert.Equal("Processing Completed", form.lblEarthworkMessage.Text);
            // A details run saves the factors and keeps the summary option it loaded.
            options = new clsAppSettings().LoadEarthworkSettings();
            Assert.Equal(1.5, options.efCut);
            Assert.True(options.AllDetailsToOneSummary);
            // A .pdf report name also exports the workbook as a PDF.
            form.txtReportFileName.Text = Path.Combine(dir, "Earthwork.pdf");
            form.btnCreate.PerformClick();
            Assert.Equal("Processing Completed", form.lblEarthworkMessage.Text);
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(dir, "Earthwork.pdf")));

            form.TabControl1.SelectedTab = form.TabControl1.TabPages["ewSummary"];
            form.radSummarySeparate.Checked = true;
            form.txtReportFileNameSummary.Text = report;
            // The summary grid has one row per alignment, and South shows "2" in its second
            // column.
            Assert.Equal(new[] { "North", "South" }, form.dgSummary.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            Assert.Equal("2", form.dgSummary.Rows[1].Cells[1].Value);
            form.btnCreateSummary.PerformClick();
            Assert.Equal("Processing Completed", form.lblMessageSummary.Text);
            // The workbook has to contain a sheet named EarthworkSummary.
            using (var book = new ClosedXML.Excel.XLWorkbook(report))
                Assert.Contains(book.Worksheets, w => w.Name == "EarthworkSummary");
        }

        [Fact]
        public void SrvTabConvertsTheFile()
        {
            // Comment and blank lines, a lone point, and four BEGIN..END blocks, each with a
            // different code.
            string srv = Make("site.srv", string.Join("\n",
                "# survey", "", "G 1 1000.0 5000.0 100.0 EP EDGE",
                "BEGIN CURB1 CURB", "G 2 1001 5001 101", "G 3 1002 5002 102", "END",
                "BEGIN HOUSE BLDG/ROOF", "G 4 1010 5010 110", "G 5 1011 5011 111", "END",
                "BEGIN DITCH EWBDYX/WEAK", "G 6 1020 5020 120", "G 7 1021 5021 121", "END",
                "BEGIN SHORT EW", "G 8 1030 5030 130", "END"));
            Open();
            Tab("tabSRVtoPOINT");
            form.txtSRVFilename.Text = srv;
            var boxes = MessageBoxes.Close(() => form.btnOK.PerformClick());

            // A single box names the SRV file's folder after a CRLF.
            Assert.Equal(new[] { Messages.ResultFilesAreinSameDirectoryAsSRVFile + "\r\n" + dir }, boxes);
            // Every G line goes to site.pnt without its G, with the rest of the line unchanged.
            Assert.Equal(new[] { "1 1000.0 5000.0 100.0 EP EDGE", "2 1001 5001 101", "3 1002 5002 102", "4 1010 5010 110", "5 1011 5011 111", "6 1020 5020 120", "7 1021 5021 121", "8 1030 5030 130" },
                File.ReadAllLines("site.pnt"));
            // Breakline lines give the second coordinate first. The first line of each block
            // carries a type letter and the block name, and the lines after it start with a space.
            Assert.Equal(new[] { "S 5001 1001 101 CURB1", " 5002 1002 102" }, File.ReadAllLines("site.flt"));
            Assert.Equal(new[] { "S 5010 1010 110 HOUSE", " 5011 1011 111" }, File.ReadAllLines("site-bldg.flt"));
            // The WEAK code goes to site-weak.flt and starts with P where the others start with S.
            Assert.Equal(new[] { "P 5020 1020 120 DITCH", " 5021 1021 121" }, File.ReadAllLines("site-weak.flt"));
            // The EW block has only one point, and no file is written for it.
            Assert.False(File.Exists("site-ew.flt"));
        }

        [Fact]
        public void RexRemovesTheLockAndBackupFiles()
        {
            string[] gone = { Make("proj/a.dwl"), Make("proj/sub/a.dwl2"), Make("proj/sub/b.bak") };
            string kept = Make("proj/a.dwg");
            Open();
            Tab("tabFileMaintenance");
            // REX hides the main window and opens the removal window.
            form.btnREX.PerformClick();
            Assert.False(form.Visible);
            modMain.myRex.txtPath.Text = Path.GetFullPath("proj");
            modMain.myRex.ckBackup.Checked = true;
            // With backup checked, .bak files are removed along with .dwl and .dwl2 files at any
            // depth.
            var boxes = MessageBoxes.Close(() => modMain.myRex.btnRemove.PerformClick());
            Assert.StartsWith(Messages.ExtraneousFilesRemoved, Assert.Single(boxes));
            Assert.All(gone, f => Assert.False(File.Exists(f)));
            Assert.True(File.Exists(kept));
            modMain.myRex.Close();
            // Closing the removal window shows the main window again.
            Assert.True(form.Visible);
        }

        [Fact]
        public void ResetCivil3DRemovesTheKeyAndFolders()
        {
            // A current-user registry key that the reset deletes; setting one value makes sure the
            // key exists.
            const string key = @"Software\Autodesk\AutoCAD\R20.1\ACAD-F000:409";
            Registry.CurrentUser.CreateSubKey(key).SetValue("x", "y");
            // Points the config and desktop folders into dir, so the shortcut and the config
            // folder below are scratch files.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "config"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(dir, "desk"));
            try
            {
                string shortcut = Make(Path.Combine(dir, "desk", "DalnoLio Civil3D 2016.lnk"));
                string[] folders = { Path.Combine(dir, "config", @"Autodesk\C3D 2016"), Path.Combine(dir, @"Local\Autodesk\C3D 2016"), @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.bundle", @"C:\DalnoLio\Downloads" };
                foreach (string f in folders) Make(Path.Combine(f, "a.txt"));
                modMain.HideReset = true;
                // Returns true after removing the key, all four folders and the desktop shortcut.
                Assert.True(new clsC3D_Reset().ResetCivil3D());
                Assert.Null(Registry.CurrentUser.OpenSubKey(key));
                Assert.All(folders, f => Assert.False(Directory.Exists(f)));
                Assert.False(File.Exists(shortcut));
            }
            finally
            {
                // The variables are cleared even when an assert fails, so later facts use the
                // default folders.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            }
        }
    }
}
