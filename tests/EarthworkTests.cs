/*
 * Runs the earthwork report code end to end on small generated files, each test in its own
 * temporary folder that also becomes TEMP. WriteXml writes a quantities report, DetailData builds
 * the form data with the template copied into place, Earthwork_Process_Detail writes the detail
 * sheets and SummaryData groups them into divisions for Earthwork_Process_Summary; results are
 * read back with ClosedXML. A last test checks that KillExcel ends a process named EXCEL.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace JaldaLor.Tests
{
    public class EarthworkTests
    {
        private readonly string dir;
        private readonly Label lbl = new Label();

        public EarthworkTests()
        {
            // xUnit builds a new instance for each test, so the Guid gives every test its own
            // folder and no test sees another's workbook or XML.
            dir = Path.Combine(Path.GetTempPath(), "jaldalor-tests", "earthwork-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("TEMP", dir);
            modEarthMain.InitReports();
        }

        /// <summary>A quantities report with one alignment whose sections carry these cut areas.</summary>
        internal static string WriteXml(string dir, string name, params double[] cutAreas)
        {
            // Section i sits at station i * 100, so areas 10, 20, 30 give XS0, XS1, XS2 at 0, 100
            // and 200, and the alignment ends at (3 - 1) * 100 = 200.
            string sects = string.Concat(cutAreas.Select((area, i) =>
                $"<CrossSect name=\"XS{i}\" number=\"{i + 1}\" sta=\"{i * 100}\" staeq=\"{i * 100}\"><MaterialCrossSects>" +
                $"<MaterialCrossSect name=\"CutCommon\" area=\"{area}\" volume=\"0\" /></MaterialCrossSects></CrossSect>"));
            string file = Path.Combine(dir, name + ".xml");
            File.WriteAllText(file, "<AeccEarthworkXML><Alignment name=\"Main St\" startSta=\"0\" endSta=\"" + (cutAreas.Length - 1) * 100 + "\">" +
                "<CrossSects name=\"SL1\" startSta=\"0\" endSta=\"" + (cutAreas.Length - 1) * 100 + "\">" + sects + "</CrossSects></Alignment></AeccEarthworkXML>");
            return file;
        }

        /// <summary>The form data FormCollectDetails builds, with the template copied as btnCreate_Click does.</summary>
        internal static modEarthwork.FormData DetailData(string report, params string[] xmlFiles)
        {
            modEarthwork.FormData data = new modEarthwork.FormData { efCut = 1, efFill = 1, efRock = 1, efMarshBackfill = 1, efEBSBackfill = 1, efReducedMarsh = 1, efReducedEBS = 1, moUseMarsh = true, moUseEBS = true };
            // GetReportFileInfo fills the file fields of data through its ref arguments from the
            // report path, including xlName, the workbook the later steps open.
            Assert.True(new clsFormDialogs().GetReportFileInfo(report, ref data.FileType, ref data.FileExt, ref data.isPDF, ref data.isXL, ref data.pdfName, ref data.FilePath, ref data.FileName, ref data.xlName));
            data.ewDetails = xmlFiles.Select((x, i) => new modEarthwork.ewDetailData { xmlFilename = x, WorksheetName = modEarthwork.FormatWorksheetName(Path.GetFileName(x), i) }).ToList();
            if (File.Exists(data.xlName)) new clsFormDialogs().DeleteFile(data.xlName);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Earthwork Template.xlsx"), data.xlName, true);
            return data;
        }

        private static double Number(IXLWorksheet ws, string cell) => ws.Cell(cell).Value.GetNumber();

        /// <summary>
        /// Row of the first used cell in column A whose text equals label; First throws when there
        /// is none, which fails the test.
        /// </summary>
        private static int RowOf(IXLWorksheet ws, string label) =>
            ws.Column(1).CellsUsed().First(c => c.GetString() == label).Address.RowNumber;

        [Fact]
        public void AlignmentIsReadAndAMissingOneReported()
        {
            string name = "", start = "", end = "";
            // An empty string means success, with the name and start and end stations returned
            // through the refs; a file without an Alignment node gives a message instead.
            Assert.Equal("", modEarthwork.GetEarthworkAlignment(WriteXml(dir, "Road", 10, 20, 30), ref name, ref start, ref end, true));
            Assert.Equal(new[] { "Main St", "0", "200" }, new[] { name, start, end });
            var doc = new System.Xml.XmlDocument();
            doc.Load(Path.Combine(dir, "Road.xml"));
            using (clsEarthworkXML ew = new clsEarthworkXML())
                Assert.Equal("XS0", ew.GetNode_CrossSection(ew.GetNode_CrossSections(ew.GetNode_Alignment(doc))).Attributes["name"].Value);

            string bare = Path.Combine(dir, "bare.xml");
            File.WriteAllText(bare, "<AeccEarthworkXML><Other /></AeccEarthworkXML>");
            Assert.Equal("Cannot get Alignment XML Node", modEarthwork.GetEarthworkAlignment(bare, ref name, ref start, ref end, true));
        }

        [Fact]
        public void DetailSheetTotalsTheVolumesAndASecondRunReplacesTheReport()
        {
            string xml = WriteXml(dir, "Road", 10, 20, 30);
            // Two runs on one report: the sheet list checked below must still hold Road once,
            // beside the template sheets.
            for (int run = 0; run < 2; run++)
            {
                modEarthwork.FormData data = DetailData(Path.Combine(dir, "Earthwork.xlsx"), xml);
                Assert.True(modEarthwork.Earthwork_Process_Detail(data.xlName, data, new ProgressBar(), lbl), lbl.Text);
            }
            using (XLWorkbook book = new XLWorkbook(Path.Combine(dir, "Earthwork.xlsx")))
            {
                IXLWorksheet ws = book.Worksheet("Road");
                Assert.Equal("DIVISION -- MAIN ST", ws.Cell("A1").GetString());
                // J7 to J9 hold each section's volume, 0 at the first section, and J13 their sum,
                // 56 + 93 = 149.
                Assert.Equal(new[] { 0.0, 56, 93 }, new[] { Number(ws, "J7"), Number(ws, "J8"), Number(ws, "J9") });
                Assert.Equal(149, Number(ws, "J13"));
                Assert.Equal(new[] { "Road", "Template-Detail", "Template-Summary" }, book.Worksheets.Select(w => w.Name));
            }
        }

        private static modEarthwork.FormData SummaryData(string xlName, params int[] divisions)
        {
            // As FormCollectSummary: division IDs above 0, sorted, each slot holding its sheets.
            modEarthwork.FormData data = new modEarthwork.FormData { xlName = xlName, efFill = 1, efRock = 1, efMarshBackfill = 1, efEBSBackfill = 1, efReducedMarsh = 1, efReducedEBS = 1 };
            // Zero IDs leave a sheet out of every division; Max throws when no ID is above 0.
            data.SummaryIDs = divisions.Where(d => d > 0).Distinct().OrderBy(d => d).ToList();
            // Slots are indexed by division ID: with {1, 0, 3}, SummaryIDs is [1, 3], the array
            // has 4 slots, slot 1 holds S0, slot 3 holds S2 and S1 is left out.
            data.ewSummary = new modEarthwork.ewSummaryData[data.SummaryIDs.Max() + 1];
            for (int i = 0; i < divisions.Length; i++)
            {
                int id = divisions[i];
                if (id <= 0) continue;
                if (data.ewSummary[id].WorksheetNames == null) data.ewSummary[id] = new modEarthwork.ewSummaryData { WorksheetNames = new List<string>(), DivisionID = id };
                data.ewSummary[id].WorksheetNames.Add("S" + i);
            }
            return data;
        }

        [Theory]
        [InlineData(new[] { 1, 1 }, 149 + 37)]
        [InlineData(new[] { 1, 0, 3 }, 149 + 37)]
        public void SummaryTotalsTheDetailSheets(int[] divisions, double total)
        {
            // S0: areas 10,20,30 give 149; S1: 10,10 give 37; S2 likewise.
            string[] xml = { WriteXml(dir, "S0", 10, 20, 30), WriteXml(dir, "S1", 10, 10), WriteXml(dir, "S2", 10, 10) };
            // Only as many XML files as divisions are used, so sheet Si lines up with
            // divisions[i].
            modEarthwork.FormData data = DetailData(Path.Combine(dir, "Earthwork.xlsx"), xml.Take(divisions.Length).ToArray());
            Assert.True(modEarthwork.Earthwork_Process_Detail(data.xlName, data, new ProgressBar(), lbl), lbl.Text);

            Assert.True(modEarthwork.Earthwork_Process_Summary(data.xlName, SummaryData(data.xlName, divisions), new ProgressBar(), lbl), lbl.Text);
            using (XLWorkbook book = new XLWorkbook(data.xlName))
            {
                IXLWorksheet ws = book.Worksheet("EarthworkSummary");
                // Both cases total 149 + 37 = 186: {1, 1} counts S0 and S1, {1, 0, 3} counts S0
                // and S2.
                Assert.Equal(total, Number(ws, "D" + RowOf(ws, "TOTAL")));
                Assert.Equal(149, Number(ws, "D" + (RowOf(ws, "S0"))));
                Assert.StartsWith("DIVISION 1 - ", book.Worksheet("S0").Cell("A1").GetString());
            }
        }

        [Fact]
        public void SummaryStopsAtADivisionWhoseSheetCannotBeRead()
        {
            modEarthwork.FormData data = DetailData(Path.Combine(dir, "Earthwork.xlsx"), WriteXml(dir, "S0", 10, 20, 30));
            Assert.True(modEarthwork.Earthwork_Process_Detail(data.xlName, data, new ProgressBar(), lbl), lbl.Text);
            // Sheet S1 of division 1 is not in the workbook.
            Assert.False(modEarthwork.Earthwork_Process_Summary(data.xlName, SummaryData(data.xlName, 1, 1), new ProgressBar(), lbl));
            // The message names the division and every sheet listed for it, the present one as
            // well as the missing one.
            Assert.Equal("Cannot read the detail worksheets of division 1: S0, S1", lbl.Text);
        }

        [Fact]
        public void KillExcelEndsTheExcelProcesses()
        {
            // A copy of /bin/sleep named EXCEL serves as the Excel process, so this test needs a
            // Unix system with sleep and chmod.
            string excel = Path.Combine(dir, "EXCEL");
            File.Copy("/bin/sleep", excel);
            Process.Start("chmod", "+x " + excel).WaitForExit();
            Process p = Process.Start(new ProcessStartInfo(excel, "60") { UseShellExecute = false });
            System.Threading.Thread.Sleep(300);
            Assert.True(new clsApp_Excel().IsRunning(false, false));
            modEarthMain.KillExcel();
            // The sleep would run for 60 seconds, so an exit within 5 shows KillExcel ended it.
            Assert.True(p.WaitForExit(5000));
        }
    }
}
