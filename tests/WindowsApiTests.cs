using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace JaldaLor.Tests
{
    public class WindowsApiTests
    {
        [Fact]
        public void IniSectionIsSavedAndLoadedBack()
        {
            string dir = Scratch.Folder("ini");
            string ini = Path.Combine(dir, "Replication.ini");
            // The instance is disposed at the end of the block, so both the save and the two loads
            // run against one live object.
            using (clsIniFile myIni = new clsIniFile())
            {
                clsIniFile.INI_DATA saved = new clsIniFile.INI_DATA { SourcePath = "/src/Job1", DestinationPath = "/dest" };
                Assert.True(myIni.SaveIniSection(ini, "REPLICATION_SETTINGS", ref saved));
                clsIniFile.INI_DATA defaults = new clsIniFile.INI_DATA { SourcePath = "a", DestinationPath = "b" };
                // The loaded values differ from the defaults passed in ("a", "b"), which shows
                // they came from the file just written rather than from the fallback.
                clsIniFile.INI_DATA loaded = myIni.LoadIniSection(ini, "REPLICATION_SETTINGS", ref defaults);
                Assert.Equal("/src/Job1", loaded.SourcePath);
                Assert.Equal("/dest", loaded.DestinationPath);

                // A missing file gives the defaults and is written with them.
                string fresh = Path.Combine(dir, "fresh.ini");
                loaded = myIni.LoadIniSection(fresh, "REPLICATION_SETTINGS", ref defaults);
                Assert.Equal("a", loaded.SourcePath);
                // Reading with the fallback "x" and getting "b" proves the default was written to
                // disk, not just returned.
                Assert.Equal("b", myIni.GetINIString("REPLICATION_SETTINGS", "DestinationPath", fresh, "x"));
            }
        }

        [Fact]
        public void WhoIsLockingNamesTheHolderAndLocalProcessKillEndsIt()
        {
            string dir = Scratch.Folder("lock");
            string held = Path.Combine(dir, "held.txt"), free = Path.Combine(dir, "free.txt");
            File.WriteAllText(held, "x");
            File.WriteAllText(free, "x");
            // A copy of tail under its own name, so that localProcessKill ends nothing else.
            string holder = Path.Combine(dir, "lockholder");
            // The test needs a Unix tail at /usr/bin/tail; the copy's process name becomes
            // "lockholder".
            File.Copy("/usr/bin/tail", holder);
            Process.Start("chmod", "+x " + holder).WaitForExit();
            // tail -f keeps the file open until killed; its output is redirected so it does not
            // reach the test console.
            Process tail = Process.Start(new ProcessStartInfo(holder, "-f " + held) { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The pause gives tail time to open the file before the holders are queried.
                Thread.Sleep(500);
                Assert.Contains(FileUtil.WhoIsLocking(held), p => p.Id == tail.Id);
                Assert.Empty(FileUtil.WhoIsLocking(free));
                // The kill goes by process name, so only processes named "lockholder" are
                // targeted.
                FileUtil.localProcessKill(tail.ProcessName);
                Assert.True(tail.WaitForExit(5000));
            }
            finally
            {
                // This runs if an assertion threw or the kill did not end tail within five
                // seconds, so no tail process outlives the test.
                if (!tail.HasExited) tail.Kill();
            }
        }

        [Fact]
        public void ReplicationPathsPointIntoTheDestinationAndTheIniFormCollectWrites()
        {
            string dir = Scratch.Folder("replicate");
            string source = Path.Combine(dir, "Job1"), dest = Path.Combine(dir, "Design");
            Directory.CreateDirectory(source);
            clsAppSettings settings = new clsAppSettings();
            // For source ".../Job1" and destination ".../Design", every returned path lies in
            // ".../Design/BaseData/Survey/Job1", taking the source's last folder name.
            string[] files = settings.DestinationFileNames(source, dest);
            string expected = Path.Combine(dest, "BaseData", "Survey", "Job1");
            Assert.Equal(new[] { "Survey.sdbx", "Survey.sdbx.info", "Survey.sdxx", "Survey.qml" }, System.Array.ConvertAll(files, Path.GetFileName));
            Assert.All(files, f => Assert.Equal(expected, Path.GetDirectoryName(f)));
            // Windows paths keep their last folder name.
            Assert.Equal(@"C:\Design\BaseData\Survey\Job1", settings.ValidateDestinationPath(@"C:\Projects\Job1", @"C:\Design").Replace('/', '\\'));
            // FormCollect writes <source>\Replication.ini; the load looks for the same file.
            Assert.Equal(Path.Combine(source, "Replication.ini"), settings.ReplicationFileName(source));
        }
    }
}
