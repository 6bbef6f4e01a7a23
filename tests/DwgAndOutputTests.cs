using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace JaldaLor.Tests
{
    public class DwgAndOutputTests
    {
        private static readonly string dir = Scratch.Folder("dwg");

        [Fact]
        public void DwgVersionsAreReadFromTheFileHeaderAndRegistryMarker()
        {
            string known = Path.Combine(dir, "known.dwg"), unknown = Path.Combine(dir, "unknown.dwg"), shortFile = Path.Combine(dir, "short.dwg"), marked = Path.Combine(dir, "marked.dwg");
            File.WriteAllText(known, "AC1032 rest of header\n");
            File.WriteAllText(unknown, "AC9999\n");
            File.WriteAllText(shortFile, "AC1\n");
            // AutoCAD stores the release as its registry name, R22.0, in UTF-16 text.
            byte[] head = Encoding.ASCII.GetBytes("AC1027 header\nxx");
            byte[] mark = Encoding.Unicode.GetBytes("registry_version=\\R22.0\\more");
            File.WriteAllBytes(marked, head.Concat(mark).ToArray());

            Assert.Equal("AutoCAD 2018", modUtilities.GetDwgVersion(known));
            Assert.Equal("Unknown AutoCAD version code: AC9999", modUtilities.GetDwgVersion(unknown));
            Assert.Equal(Messages.ErrorExtractingAutoCADVersionCode, modUtilities.GetDwgVersion(shortFile));
            Assert.Equal("AutoCAD 2013/2014/2015/2016", modUtilities.GetDwgVersion(marked));
            Assert.Equal("AutoCAD 2018", modUtilities.GetDwgRegVersion(marked));
        }

        [Fact]
        public void CsvIsWrittenAsSaveToCsvDoes()
        {
            string file = Path.Combine(dir, "versions.csv");
            clsOutput myO = new clsOutput();
            Assert.True(myO.OpenTextFile_ForWrite(file));
            myO.CSV_WriteHeader("DWG Version Information");
            myO.CSV_WriteLine("");
            myO.CSV_WriteTableRow(new[] { "Filename", "DWG Version", "Last Saved In" });
            myO.CSV_WriteTableRow(new[] { "a.dwg", "AutoCAD 2018", "Unknown" });
            myO.CloseTextFile_ForWrite();

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("\"DWG Version Information\"", lines[0]);
            Assert.StartsWith("Created by,", lines[1]);
            Assert.Equal(new[] { "", "\"\"", "\"Filename\",\"DWG Version\",\"Last Saved In\"", "\"a.dwg\",\"AutoCAD 2018\",\"Unknown\"" }, lines.Skip(3));
        }
    }
}
