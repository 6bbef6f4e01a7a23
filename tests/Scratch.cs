using System.IO;

namespace JaldaLor.Tests
{
    internal static class Scratch
    {
        /// <summary>An empty folder of that name under the temp folder's jaldalor-tests.</summary>
        public static string Folder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "jaldalor-tests", name);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
