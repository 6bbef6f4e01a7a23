/*
 * Gives the SRV converter two bad inputs and checks the message each one raises and the files each
 * one leaves.
 */
using System.IO;
using Xunit;

namespace JaldaLor.Tests
{
    public class SrvTests
    {
        [Fact]
        public void PointsOnlyAndBinaryFilesAreReported()
        {
            string dir = Scratch.Folder("srv-bad");
            string points = Path.Combine(dir, "points.srv"), binary = Path.Combine(dir, "binary.srv");
            // A single point line with no BEGIN block: the empty-files message appears, and
            // points.flt exists with no bytes.
            File.WriteAllText(points, "G 1 1000 5000 100 EP\n");
            // The zero byte makes this file binary, and the convert stops before any .pnt is
            // written.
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
