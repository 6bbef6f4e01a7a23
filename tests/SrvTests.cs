using System.IO;
using Xunit;

namespace JaldaLor.Tests
{
    public class SrvTests
    {
        [Fact]
        public void SrvBecomesPointAndBreaklineFiles()
        {
            string dir = Scratch.Folder("srv");
            string srv = Path.Combine(dir, "site.srv");
            File.WriteAllLines(srv, new[]
            {
                "# survey", "", "G 1 1000.0 5000.0 100.0 EP EDGE",
                "BEGIN CURB1 CURB", "G 2 1001 5001 101", "G 3 1002 5002 102", "END",
                "BEGIN HOUSE BLDG/ROOF", "G 4 1010 5010 110", "G 5 1011 5011 111", "END",
                "BEGIN DITCH EWBDYX/WEAK", "G 6 1020 5020 120", "G 7 1021 5021 121", "END",
                "BEGIN SHORT EW", "G 8 1030 5030 130", "END",
            });
            var boxes = MessageBoxes.Close(() => new clsReader().ConvertSRVToPointAndBreakline(srv));

            Assert.Equal(new[] { Messages.ResultFilesAreinSameDirectoryAsSRVFile + "\r\n" + dir }, boxes);
            Assert.Equal(new[] { "1 1000.0 5000.0 100.0 EP EDGE", "2 1001 5001 101", "3 1002 5002 102", "4 1010 5010 110", "5 1011 5011 111", "6 1020 5020 120", "7 1021 5021 121", "8 1030 5030 130" },
                File.ReadAllLines(Path.Combine(dir, "site.pnt")));
            Assert.Equal(new[] { "S 5001 1001 101 CURB1", " 5002 1002 102" }, File.ReadAllLines(Path.Combine(dir, "site.flt")));
            Assert.Equal(new[] { "S 5010 1010 110 HOUSE", " 5011 1011 111" }, File.ReadAllLines(Path.Combine(dir, "site-bldg.flt")));
            Assert.Equal(new[] { "P 5020 1020 120 DITCH", " 5021 1021 121" }, File.ReadAllLines(Path.Combine(dir, "site-weak.flt")));
            Assert.False(File.Exists(Path.Combine(dir, "site-ew.flt")));
        }

        [Fact]
        public void PointsOnlyAndBinaryFilesAreReported()
        {
            string dir = Scratch.Folder("srv-bad");
            string points = Path.Combine(dir, "points.srv"), binary = Path.Combine(dir, "binary.srv");
            File.WriteAllText(points, "G 1 1000 5000 100 EP\n");
            File.WriteAllBytes(binary, new byte[] { (byte)'G', 0, (byte)' ', (byte)'1' });

            var boxes = MessageBoxes.Close(() => new clsReader().ConvertSRVToPointAndBreakline(points));
            Assert.StartsWith(Messages.OneorBothofThePNTFLTFilesAreEmpty, Assert.Single(boxes));
            Assert.Equal(0, new FileInfo(Path.Combine(dir, "points.flt")).Length);

            boxes = MessageBoxes.Close(() => new clsReader().ConvertSRVToPointAndBreakline(binary));
            Assert.Equal(new[] { Messages.SaveTheSRVasTextFormatAndRetry }, boxes);
            Assert.False(File.Exists(Path.Combine(dir, "binary.pnt")));
        }
    }
}
