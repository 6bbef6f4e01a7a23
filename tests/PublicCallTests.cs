/*
 * Calls the public report, point and dialog helpers the way an outside program would, with no main
 * window open. The report facts check how repeated handles and names are formatted. The point
 * facts check parsing and how a list view is filled. The last two facts work through real files
 * and a started process to check deleting a file and opening help.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JaldaLor.Tests
{
    /// <summary>Public calls that another program makes.</summary>
    public class PublicCallTests
    {
        [Fact]
        public void PipeAndStructureReportsListEachHandleOnce()
        {
            clsPipeNetworkReport pipes = new clsPipeNetworkReport();
            // Both pipes share handle 7; the report keeps one row for that handle, holding the
            // first pipe's data.
            pipes.AddPipe(new clsPipeNetworkReport.PipeData { Name = "12", Handle = 7, RefAlignment = "Main", PayItemID = "521.1", PayItemDescription = "Pipe", Quantity = 40 });
            pipes.AddPipe(new clsPipeNetworkReport.PipeData { Name = "13", Handle = 7 });
            Assert.Equal(new[] { "7, Main, 521.1, Pipe, 40" }, pipes.PrintReportToArray());
            // Both names are still kept, zero-padded to six digits, and a lookup takes the padded
            // form.
            Assert.Equal(new[] { "000012", "000013" }, pipes.GetNames());
            Assert.Equal(40, pipes.GetPipeByName("000012").Quantity);

            clsPipeStructureReport structures = new clsPipeStructureReport();
            structures.AddStructure(new clsPipeStructureReport.PipeStructureData { Name = "S1", Handle = 9, RefStationEQ = "1+00", Offset = 12, isLeftOffset = true, RefAlignment = "Main", PayItemID = "611", PayItemDescription = "Inlet", Count = 1 });
            // A left offset prints as LT between the offset and the alignment.
            Assert.Equal(new[] { "9, 1+00, 12, LT, Main, 611, Inlet, 1" }, structures.PrintReportToArray());
        }

        [Fact]
        public void PointsAreReadAndListed()
        {
            clsC3D_Points points = new clsC3D_Points();
            // With false the values are read in pairs, so X takes every other value: 1, 3 and 5.
            clsMath.pt3D[] pts = points.DoubleArrayToPointArray(new double[] { 1, 2, 3, 4, 5, 6 }, false);
            Assert.Equal(new[] { 1.0, 3, 5 }, pts.Select(p => p.X));
            uint number = 0;
            string name = "";
            // The number before the dash and the text after it come back separately, with the
            // spaces around the dash dropped.
            Assert.True(points.SplitNumberAndName("123 - Iron Pin", ref number, ref name));
            Assert.Equal((123u, "Iron Pin"), (number, name));

            ListView lv = new ListView();
            Label lbl = new Label();
            // Adding the first point also creates the six columns; the number shows padded to five
            // digits, and the label is left empty.
            new clsFormDialogs().AddListViewPoint(new clsC3D_Points.PointData { Number = 42, Northing = 10, Name = "P" }, 350, lv, lbl);
            Assert.Equal("", lbl.Text);
            Assert.Equal(new[] { "Number", "Northing", "Easting", "Elevation", "Name", "Raw Description" }, lv.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.Equal("00042", lv.Items[0].Text);
        }

        [Fact]
        public void DialogHelpersRemoveOnlyTheNamedEntryAndGiveUpOnAFileThatStays()
        {
            clsFormDialogs dialogs = new clsFormDialogs();
            ListBox box = new ListBox();
            box.Items.AddRange(new object[] { "a", "b" });
            box.SelectedItem = "b";
            // Removing a name that is not in the list changes nothing, even while another entry is
            // selected.
            dialogs.ListBoxItems_RemoveItem(box, "c");
            Assert.Equal(new[] { "a", "b" }, box.Items.Cast<string>());

            // A folder stands where the file is: the delete fails, and is given up with its error.
            string dir = Scratch.Folder("undeletable");
            System.Exception error = null;
            // The delete runs on a background thread, so a delete that keeps retrying cannot hold
            // up the run; the error is caught there and checked here.
            System.Threading.Thread run = new System.Threading.Thread(() => { try { dialogs.DeleteFile(dir); } catch (System.Exception ex) { error = ex; } }) { IsBackground = true };
            run.Start();
            Assert.True(run.Join(20000));
            Assert.IsType<System.UnauthorizedAccessException>(error);
        }

        [Fact]
        public void OpenHelpOpensThePageNamedInTheBundleIni()
        {
            // Moving the current folder to dir puts the backslashed ini path below, which is one
            // file name on this platform, inside it.
            string dir = Path.Combine(Path.GetTempPath(), "jaldalor-tests", "help");
            Directory.CreateDirectory(dir);
            string old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            try
            {
                string ini = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.bundle\Contents\Resources\deploywiconfig.ini";
                // The page named in the ini is started as the shell starts it; here it is a script
                // that records that it ran.
                string page = Path.Combine(dir, "help-page");
                File.WriteAllText(ini, "[KNOWLEDGE_BASE]\r\nReportHelp=" + page + "\r\n");
                File.WriteAllText(page, "#!/bin/sh\ntouch '" + Path.Combine(dir, "opened") + "'\n");
                // The page has to be executable for the shell start to run it.
                Process.Start("chmod", "+x " + page).WaitForExit();
                // Clears any marker left by an earlier run, so that only this call can create it.
                File.Delete("opened");

                modEarthMain.OpenHelp();
                // The started page runs on its own, so the marker is polled up to 50 times at 100
                // ms, five seconds in all.
                for (int i = 0; i < 50 && !File.Exists("opened"); i++) System.Threading.Thread.Sleep(100);
                Assert.True(File.Exists("opened"));
            }
            finally
            {
                // Puts the current folder back so that later facts resolve paths as before.
                Directory.SetCurrentDirectory(old);
            }
        }
    }
}
