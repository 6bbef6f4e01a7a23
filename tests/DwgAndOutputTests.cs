/*
 * Checks how modUtilities reads a drawing's AutoCAD release from small .dwg files written to a
 * scratch folder. The cases are a known header code, an unknown code that is reported with its
 * text, a header too short to hold a code, and a file whose UTF-16 registry marker names a
 * different release than its header code.
 */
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
            // The two readers disagree on the same file: GetDwgVersion goes by the leading code,
            // GetDwgRegVersion by the marker.
            Assert.Equal("AutoCAD 2013/2014/2015/2016", modUtilities.GetDwgVersion(marked));
            Assert.Equal("AutoCAD 2018", modUtilities.GetDwgRegVersion(marked));
        }

    }
}
