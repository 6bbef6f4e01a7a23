using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic;
using static JaldaLor.AppConstants;

namespace JaldaLor
{
    /// <summary>
    /// Converts an SRV survey text file into a Civil 3D point file (.pnt, PNEZD space delimited)
    /// and breakline files (.flt), all beside the SRV and named from its base name.
    /// A point is "G id northing easting elevation [description]"; a chain is "BEGIN name
    /// code[/code...]", its G records in order, then "END". Lines starting with "#" are notes.
    /// </summary>
    public class clsReader
    {
        private class Chain
        {
            public string Name;
            public string Extension;
            public List<string> Vertices = new List<string>();
        }

        private static readonly string[] ChainClasses = { OBSC, WEAK, BLDG, EWBDY, EW, DISC };
        private static readonly string[] ClassExtensions = { OBSC_FILENAME, WEAK_FILENAME, BLDG_FILENAME, EWBDY_FILENAME, EW_FILENAME, DISC_FILENAME };

        public void ConvertSRVToPointAndBreakline(string srvFile)
        {
            string[] lines;
            try
            {
                // A NUL byte means a binary SRV, which has to be saved as text first.
                if (File.ReadAllBytes(srvFile).Contains((byte)0))
                {
                    Interaction.MsgBox(Messages.SaveTheSRVasTextFormatAndRetry, MsgBoxStyle.OkOnly, Messages.ConvertSRV);
                    return;
                }
                lines = File.ReadAllLines(srvFile);
            }
            catch
            {
                Interaction.MsgBox(Messages.CannotOpenInputSRVFile + "\r\n" + srvFile, MsgBoxStyle.OkOnly, Messages.ConvertSRV);
                return;
            }

            List<string> points = new List<string>();
            List<Chain> chains = new List<Chain>();
            Chain chain = null;
            foreach (string line in lines)
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts[0].StartsWith(HASH)) { continue; }

                switch (parts[0].ToUpper())
                {
                    case BEGIN:
                        chain = new Chain { Name = parts.Length > 1 ? parts[1] : "", Extension = ChainExtension(parts.Length > 2 ? parts[2] : "") };
                        break;
                    case END:
                        // A chain needs two vertices to make a breakline.
                        if (chain != null && chain.Vertices.Count >= 2) { chains.Add(chain); }
                        chain = null;
                        break;
                    case G:
                        if (parts.Length < 5) { break; }
                        points.Add(string.Join(SPACE_TEXT, parts.Skip(1)));
                        if (chain != null) { chain.Vertices.Add(parts[3] + SPACE_TEXT + parts[2] + SPACE_TEXT + parts[4]); }
                        break;
                }
            }

            string folder = Path.GetDirectoryName(Path.GetFullPath(srvFile));
            string baseName = Path.Combine(folder, Path.GetFileNameWithoutExtension(srvFile));
            // The point and plain breakline files are always written; a classed one only for its chains.
            List<string> extensions = new List<string> { POINT_FILENAME, BREAK_LINE_FILENAME };
            extensions.AddRange(ClassExtensions.Where(ext => chains.Any(c => c.Extension == ext)));

            Dictionary<string, StreamWriter> writers = new Dictionary<string, StreamWriter>();
            try
            {
                foreach (string ext in extensions)
                {
                    try
                    {
                        writers[ext] = new StreamWriter(baseName + ext);
                    }
                    catch
                    {
                        Interaction.MsgBox(OutputMessage(ext) + "\r\n" + baseName + ext, MsgBoxStyle.OkOnly, Messages.ConvertSRV);
                        return;
                    }
                }

                foreach (string point in points) { writers[POINT_FILENAME].WriteLine(point); }
                foreach (Chain c in chains)
                {
                    StreamWriter w = writers[c.Extension];
                    w.WriteLine((c.Extension == WEAK_FILENAME ? P : S) + SPACE_TEXT + c.Vertices[0] + SPACE_TEXT + c.Name);
                    foreach (string vertex in c.Vertices.Skip(1)) { w.WriteLine(SPACE_TEXT + vertex); }
                }
            }
            finally
            {
                foreach (StreamWriter w in writers.Values) { w.Close(); }
            }

            if (new FileInfo(baseName + POINT_FILENAME).Length == 0 || new FileInfo(baseName + BREAK_LINE_FILENAME).Length == 0)
            {
                Interaction.MsgBox(Messages.OneorBothofThePNTFLTFilesAreEmpty + "\r\n" + Messages.ThisIsLikelyDuetoTheSRVBeingaUNIXFormatRatherThanPCText + "\r\n" + Messages.SaveTheSRVasTextFormatAndRetry, MsgBoxStyle.OkOnly, Messages.ConvertSRV);
            }
            else
            {
                Interaction.MsgBox(Messages.ResultFilesAreinSameDirectoryAsSRVFile + "\r\n" + folder, MsgBoxStyle.OkOnly, Messages.ConvertSRV);
            }
        }

        /// <summary>
        /// The breakline file of a chain: the first "/"-separated code that names a class, else
        /// the plain .flt. Whole codes are compared, so EWBDY is not read as EW.
        /// </summary>
        private static string ChainExtension(string codes)
        {
            foreach (string code in codes.Split(new[] { FORWARD_SLASH }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = Array.IndexOf(ChainClasses, code.ToUpper());
                if (i >= 0) { return ClassExtensions[i]; }
            }
            return BREAK_LINE_FILENAME;
        }

        private static string OutputMessage(string ext)
        {
            switch (ext)
            {
                case POINT_FILENAME: return Messages.CannotOpenOutputPointFile;
                case OBSC_FILENAME: return Messages.CannotOpenOutputObscureFile;
                case WEAK_FILENAME: return Messages.CannotOpenOutputWeakFile;
                case BLDG_FILENAME: return Messages.CannotOpenOutputBuildingFile;
                case EWBDY_FILENAME: return Messages.CannotOpenOutputEWBDYFile;
                case EW_FILENAME: return Messages.CannotOpenOutputEWFile;
                case DISC_FILENAME: return Messages.CannotOpenOutputDiscFile;
                default: return Messages.CannotOpenOutputBreaklineFile;
            }
        }
    }
}
