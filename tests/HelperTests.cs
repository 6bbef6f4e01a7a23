/*
 * Unit tests that call the helper classes directly, one xUnit fact per area: angles and rounding,
 * distances and intersections, polygons and vectors, array helpers, copying files and folders, pay
 * item lists, HTML and CSV output, and precision settings. Each fact builds its own inputs. The
 * file facts write under a fresh scratch folder, so no fact sees files left by another. Calls that
 * may raise a message box run inside MessageBoxes.Close, which answers each box and returns its
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using static JaldaLor.clsMath;

namespace JaldaLor.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each fact, so this instance never carries state
        /// from one fact to the next.
        /// </summary>
        private readonly clsMath m = new clsMath();

        /// <summary>
        /// Short builders for the 2D and 3D point structs, overloaded by argument count, so
        /// expected coordinates can be written inline.
        /// </summary>
        private static pt2D P(double x, double y) => new pt2D { X = x, Y = y };
        private static pt3D P(double x, double y, double z) => new pt3D { X = x, Y = y, Z = z };

        [Fact]
        public void AnglesAndBearings()
        {
            // The same refs are used for both parses, so the second call has to set minutes back
            // to 0 itself, since mi still holds 30 when it starts.
            double d = 0, mi = 0, s = 0;
            m.ParseDMSString("12^30'", ref d, ref mi, ref s);
            Assert.Equal(new[] { 12.0, 30, 0 }, new[] { d, mi, s });
            m.ParseDMSString("12^", ref d, ref mi, ref s);
            Assert.Equal(new[] { 12.0, 0, 0 }, new[] { d, mi, s });

            // An exact multiple comes back unchanged in both modes: 15 at step 5 stays 15.
            Assert.Equal(15, m.RoundToNearestNumber(15, 5, true));
            Assert.Equal(15, m.RoundToNearestNumber(15, 5, false, true));
            Assert.Equal(13, m.RoundToNearestNumber(13, 1, false, true));
            // With the third argument true, 12.3 at step 1 gives 13 rather than 12, so that mode
            // rounds up instead of to the nearest step.
            Assert.Equal(13, m.RoundToNearestNumber(12.3, 1, true));

            // Arcsecant is the arccosine of 1/x: 1 gives 0, and -1 gives pi, checked to ten
            // decimal places.
            Assert.Equal(0, m.ASec(1));
            Assert.Equal(Math.PI, m.ASec(-1), 10);
            // An infinite slope of either sign prints as VERTICAL, with or without the second
            // argument.
            Assert.Equal("VERTICAL", m.SlopeOutput(double.PositiveInfinity));
            Assert.Equal("VERTICAL", m.SlopeOutput(double.NegativeInfinity, 5));

            // 200.5 degrees lies 20.5 degrees past due south toward west, so the bearing is S 20^
            // 30' 0" W.
            Assert.Equal("S 20^ 30' 0\" W", m.DecimalDegreesToBearingDMS(200.5, false));
            // The sign is kept even when the degree part is zero: -0.5 prints as -0^ 30' and
            // parses back to -0.5.
            Assert.Equal("-0^ 30' 0\"", m.DecimalDegreesToDMS(-0.5, false));
            Assert.Equal(-0.5, m.DMSToDecimalDegrees("-0^ 30' 0\""), 10);
        }

        [Fact]
        public void DistancesAndIntersections()
        {
            pt2D ip = default;
            // The foot of the perpendicular falls outside the segment, so the distance goes to the
            // nearer end: (-3,4) to (0,0) is sqrt(9+16) = 5, not the 4 to the line.
            Assert.Equal(5, m.DistancePointToLine2D(P(-3, 4), P(0, 0), P(10, 0), ref ip));
            pt3D ip3 = default;
            // The 3D-point overload measures past the far end the same way: (13,4) to (10,0) is
            // also 5.
            Assert.Equal(5, m.DistancePointToLine2D(P(13, 4, 0), P(0, 0, 0), P(10, 0, 0), ref ip3));
            Assert.Equal(1, m.DistancePointToLine3D(P(5, 1, 0), P(0, 0, 0), P(10, 0, 0)), 10);
            // A line along X at height 0 and a line along Y at height 2 never meet; their shortest
            // gap is the 2 in Z.
            Assert.Equal(2, m.DistanceLineToLine(P(0, 0, 0), P(1, 0, 0), P(0, 0, 2), P(0, 1, 2)), 10);

            double x = 0, y = 0;
            // The lines y=x and y=4-x cross at (2,2), which is outside both short segments, so no
            // crossing is reported.
            Assert.False(m.PointOfSegmentIntersection(0, 0, 1, 1, 0, 4, 1, 3, ref x, ref y));
            Assert.True(m.PointOfSegmentIntersection(0, 0, 4, 4, 0, 4, 4, 0, ref x, ref y));
            // A vertical line x=2 against y=x gives (2,2), so an undefined slope is handled.
            Assert.True(m.PointOfLineIntersection(2, 0, 2, 4, 0, 0, 4, 4, ref x, ref y));
            Assert.Equal(new[] { 2.0, 2 }, new[] { x, y });
            // Segments that only share the end point (0,0) count as intersecting.
            Assert.True(m.GetIntersectionPoint2D(P(0, 0), P(4, 0), P(0, 0), P(0, 4), ref ip));
            Assert.Equal(new[] { 0.0, 0 }, new[] { ip.X, ip.Y });
            Assert.True(m.IsPointOnLineSegment(new[] { P(0, 0), P(4, 0) }, P(2, 0)));
            // (5,0) lies on the line but past the end at (4,0), so only the point inside the
            // segment passes.
            Assert.False(m.IsPointOnLineSegment(new[] { P(0, 0), P(4, 0) }, P(5, 0)));

            pt2D a = P(0, 0), b = P(1, 1), offset = P(2, 3);
            // The offset is added to both ends: (0,0)-(1,1) moved by (2,3) becomes (2,3)-(3,4).
            m.MoveLine2D(ref a, ref b, ref offset);
            Assert.Equal(new[] { 2.0, 3, 3, 4 }, new[] { a.X, a.Y, b.X, b.Y });
            pt3D a3 = P(0, 0, 0), b3 = P(1, 1, 1), offset3 = P(1, 1, 1);
            m.MoveLine3D(ref a3, ref b3, ref offset3);
            Assert.Equal(new[] { 1.0, 2 }, new[] { a3.Z, b3.Z });
        }

        [Fact]
        public void PolygonsAndVectors()
        {
            // A unit square lying wholly in negative coordinates, so the centroid (-1.5,-1.5)
            // checks the signs as well as the averaging.
            pt2D c = m.CentroidPolygon2D(new[] { P(-2, -2), P(-1, -2), P(-1, -1), P(-2, -1) });
            Assert.Equal(-1.5, c.X, 10);
            Assert.Equal(-1.5, c.Y, 10);

            pt3D n = m.VectorCrossProduct3D(P(1, 0, 0), P(0, 1, 0));
            Assert.Equal(new[] { 0.0, 0, 1 }, new[] { n.X, n.Y, n.Z });
            // The square runs counter-clockwise and repeats its first point at the end; its area
            // comes back as -1, not 1.
            Assert.Equal(-1, m.AreaPolygon3D(new[] { P(0, 0, 0), P(1, 0, 0), P(1, 1, 0), P(0, 1, 0), P(0, 0, 0) }), 10);
        }

        [Fact]
        public void NumericArraysLoseTheirDuplicates()
        {
            double[] values = { 1, 2, 1 };
            // The return value is the count of distinct values, and the first two slots hold them
            // in first-seen order; only those slots are checked.
            Assert.Equal(2, new clsArrays().RemoveDuplicates(ref values));
            Assert.Equal(new[] { 1.0, 2 }, values.Take(2));
            // The input is unsorted, and the median 2 is the middle value once the values are
            // ordered.
            Assert.Equal(2, new clsArrays().ArrayMedian(new double[] { 3, 1, 2 }));
        }

        [Fact]
        public void FilesAndFoldersAreListedCopiedAndCreated()
        {
            // Builds a Tmpl template holding Tmpl.dwg and a Tmpl sheets subfolder, which is the
            // shape CreateFolderFromTemplate copies.
            string dir = Scratch.Folder("files");
            string tmpl = Path.Combine(dir, "Tmpl");
            Directory.CreateDirectory(Path.Combine(tmpl, "Tmpl sheets"));
            File.WriteAllText(Path.Combine(tmpl, "Tmpl.dwg"), "a");
            File.WriteAllText(Path.Combine(tmpl, "Tmpl sheets", "s.txt"), "b");
            using (clsFilesAndFolders f = new clsFilesAndFolders())
            {
                // Two files are found across the folder and its subfolder; null entries in the
                // result are not counted.
                Assert.Equal(2, f.GetSubFiles(tmpl).Count(x => x != null));
                Assert.Equal(new[] { Path.Combine(tmpl, "Tmpl sheets", "s.txt") }, f.GetSubFilesByFilter(tmpl, "*.txt"));
                // The last path segment is returned with either separator, whether it names a
                // folder or a file.
                Assert.Equal("b", f.GetFolderFromPath(@"C:\a\b"));
                Assert.Equal("s.txt", f.GetFolderFromPath("/a/b/s.txt"));

                // Copying to Job1 puts Job1 in place of Tmpl in both file and subfolder names and
                // leaves the contents unchanged.
                Assert.True(f.CreateFolderFromTemplate(dir, dir, "Tmpl", "Job1"));
                Assert.Equal("a", File.ReadAllText(Path.Combine(dir, "Job1", "Job1.dwg")));
                Assert.Equal("b", File.ReadAllText(Path.Combine(dir, "Job1", "Job1 sheets", "s.txt")));
                // A new name that extends the template name renames the files, not the folder.
                bool copied = false;
                // Empty texts mean no message box appeared; the closure captures the return value.
                Assert.Empty(MessageBoxes.Close(() => copied = f.CreateFolderFromTemplate(dir, dir, "Tmpl", "Tmpl2")));
                Assert.True(copied && File.Exists(Path.Combine(dir, "Tmpl2", "Tmpl2.dwg")));
                Assert.True(f.CreatePath(Path.Combine(dir, "x", "y")));
            }
        }

        [Fact]
        public void PayItemMaterialsAreAllListed()
        {
            clsPayItems items = new clsPayItems();
            items.AddPayItem(new clsPayItems.C3D_PayItemData { ID = "1", Material = new clsPayItems.MaterialData { ID = clsPayItems.MaterialID.STEEL } });
            items.AddPayItem(new clsPayItems.C3D_PayItemData { ID = "2", Material = new clsPayItems.MaterialData { ID = clsPayItems.MaterialID.ALUMINUM } });
            // BuildDictionary fills the private MaterialList, read here by reflection. The list
            // comes out sorted by name even though STEEL was added first.
            items.BuildDictionary();
            var materials = (List<string>)typeof(clsPayItems).GetField("MaterialList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(items);
            Assert.Equal(new[] { "ALUMINUM", "STEEL" }, materials);

            string master = Path.Combine(Scratch.Folder("payitems"), "master.csv");
            File.WriteAllText(master, "ID,Description,Unit\n521.1,Pipe,LF\n");
            // After the load, no process may still hold the master file open.
            Assert.True(items.LoadPayItemMaster(master));
            Assert.Empty(FileUtil.WhoIsLocking(master));
        }

        [Fact]
        public void HtmlReportCellsAndEntities()
        {
            string file = Path.Combine(Scratch.Folder("html"), "r.html");
            clsOutput o = new clsOutput();
            o.OpenTextFile_ForWrite(file);
            o.HTML_OpenTable(new[] { "Name" });
            o.CloseTextFile_ForWrite();
            // Header cells are written aligned top and left.
            Assert.Contains("<th valign=\"top\" align=\"left\">", File.ReadAllText(file));
            Assert.Equal("a&#153;b", o.StringToXML("a™b"));

            // A CSV row doubles its quotes, and disposing writes out what was not closed.
            string csv = Path.Combine(Scratch.Folder("csv"), "r.csv");
            using (clsOutput c = new clsOutput())
            {
                c.OpenTextFile_ForWrite(csv);
                c.CSV_WriteTableRow(new[] { "12\" pipe", "x" });
            }
            // The trim removes a byte order mark and line endings the writer may add, leaving only
            // the row.
            Assert.Equal("\"12\"\" pipe\",\"x\"", File.ReadAllText(csv).Trim('\uFEFF', '\r', '\n'));
        }

        [Fact]
        public void EachPrecisionValueGivesItsOwnSetting()
        {
            clsAppSettings settings = new clsAppSettings();
            // The precision values map to settings 0 through 9 in list order, so no two values
            // share a setting.
            Assert.Equal(Enumerable.Range(0, 10), settings.PrecisionValues.Select(settings.PrecisionValueToSetting));
        }
    }
}
