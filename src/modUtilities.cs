/*
 * Identifies which release wrote a drawing file by reading the file's raw bytes as text through a
 * StreamReader. GetDwgVersion maps the six-character code at the very start of the file.
 * GetDwgRegVersion scans the start of the file for a marker stored as two-byte characters and maps
 * the version number that follows it. Both methods return a readable label, text containing
 * "Unknown" when nothing matches, and a message string for any exception.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

// End of Imports

namespace JaldaLor
{
    internal static class modUtilities
    {
        public static bool[] isAscending;

        /// <summary>
        /// Only the first six characters of the first line are used. For example, a file beginning
        /// "AC1027" returns "AutoCAD 2013/2014/2015/2016". A first line shorter than six characters
        /// makes Substring throw, and an empty file makes ReadLine return null. Both cases end in
        /// the catch and return the error message.
        /// </summary>
        public static string GetDwgVersion(string filename)
        {
            try
            {
                // The default UTF-8 decoding leaves the ASCII version code unchanged. The binary
                // data after it decodes to arbitrary characters, which are ignored.
                using (var sr = new StreamReader(filename))
                {
                    string dwgVersionCode = sr.ReadLine().Substring(0, 6);
                    switch (dwgVersionCode ?? "")
                    {
                        case "AC1032":
                            {
                                return "AutoCAD 2018";
                            }

                        case "AC1027":
                            {
                                return "AutoCAD 2013/2014/2015/2016";
                            }

                        case "AC1024":
                            {
                                return "AutoCAD 2010/2011/2012";
                            }

                        case "AC1021":
                            {
                                return "AutoCAD 2007/2008/2009";
                            }

                        case "AC1018":
                            {
                                return "AutoCAD 2004/2005/2006";
                            }

                        case "AC1015":
                            {
                                return "AutoCAD 2000/2000i/2002";
                            }

                        case "AC1014":
                            {
                                return "AutoCAD R14";
                            }

                        case "AC1012":
                            {
                                return "AutoCAD R13";
                            }

                        case "AC1009":
                            {
                                return "AutoCAD R11/12";
                            }

                        default:
                            {
                                return "Unknown AutoCAD version code: " + dwgVersionCode;
                            }
                    }
                }
            }
            catch
            {
                return Messages.ErrorExtractingAutoCADVersionCode;
            }
        }

        /// <summary>
        /// Reads line by line, adding each line's length to a running total. Once the total passes
        /// 10000 characters without a match, it returns "Unknown", so only the start of a large
        /// drawing is ever searched.
        /// </summary>
        public static string GetDwgRegVersion(string filename)
        {
            string lineStr = string.Empty;
            int pos, beginPos, endPos;
            // A zero character follows each letter of the marker. ASCII text stored as two-byte
            // little-endian characters decodes this way under UTF-8, because each zero byte
            // becomes U+0000.
            string searchStr = "r" + Strings.Chr(0) + "e" + Strings.Chr(0) + "g" + Strings.Chr(0) + "i" + Strings.Chr(0) + "s" + Strings.Chr(0) + "t" + Strings.Chr(0) + "r" + Strings.Chr(0) + "y" + Strings.Chr(0) + "_" + Strings.Chr(0) + "v" + Strings.Chr(0) + "e" + Strings.Chr(0) + "r" + Strings.Chr(0) + "s" + Strings.Chr(0) + "i" + Strings.Chr(0) + "o" + Strings.Chr(0) + "n" + Strings.Chr(0) + "=" + Strings.Chr(0) + @"\" + Strings.Chr(0);
            int lineLength = 0;
            string verStr = string.Empty;
            try
            {
                using (var sr = new StreamReader(filename))
                {
                    while (!sr.EndOfStream)
                    {
                        lineStr = sr.ReadLine();
                        lineLength = lineLength + Strings.Len(lineStr);
                        if (lineLength > 10000)
                        {
                            return "Unknown";
                        }

                        // InStr is 1-based and returns 0 when the marker is absent.
                        // CompareMethod.Text makes the match case-insensitive.
                        pos = Strings.InStr(lineStr, searchStr, CompareMethod.Text);
                        if (pos > 0)
                        {
                            // Moves past the marker and two more characters. Mid's third argument
                            // is a length, so up to pos + 10 characters are taken, or fewer if the
                            // line ends sooner.
                            pos = pos + Strings.Len(searchStr) + 2;
                            endPos = pos + 10;
                            lineStr = Strings.Mid(lineStr, pos, endPos);
                            // Removing the zero characters turns the interleaved text into plain
                            // text, for example "20.1\...". The loop below then collects "20.1"
                            // and the switch returns "AutoCAD 2016".
                            lineStr = Strings.Replace(lineStr, Strings.Chr(0).ToString(), string.Empty);
                            endPos = Strings.Len(lineStr);
                            // Mid is 1-based, so the loop starts at 1 and stops at the first
                            // backslash. If there is no backslash, all the remaining text becomes
                            // verStr, which then matches no case and yields "Unknown".
                            for (beginPos = 1; beginPos <= endPos; beginPos++)
                            {
                                if (Strings.Mid(lineStr, beginPos, 1) == @"\")
                                {
                                    break;
                                }

                                verStr = verStr + Strings.Mid(lineStr, beginPos, 1);
                            }

                            // The first marker found decides the result. An unrecognised number
                            // returns "Unknown" at once instead of scanning further.
                            switch (verStr ?? "")
                            {
                                case "18.0":
                                    {
                                        return "AutoCAD 2010";
                                    }

                                case "18.1":
                                    {
                                        return "AutoCAD 2011";
                                    }

                                case "18.2":
                                    {
                                        return "AutoCAD 2012";
                                    }

                                case "19.0":
                                    {
                                        return "AutoCAD 2013";
                                    }

                                case "19.1":
                                    {
                                        return "AutoCAD 2014";
                                    }

                                case "20.0":
                                    {
                                        return "AutoCAD 2015";
                                    }

                                case "20.1":
                                    {
                                        return "AutoCAD 2016";
                                    }

                                case "21.0":
                                    {
                                        return "AutoCAD 2017";
                                    }

                                case "22.0":
                                    {
                                        return "AutoCAD 2018";
                                    }

                                default:
                                    {
                                        return "Unknown";
                                    }
                            }
                        }
                    }

                    // The whole file was read in under 10000 characters without finding the
                    // marker.
                    return "Unknown";
                }
            }
            catch
            {
                // Reached when the file cannot be opened or read, for example a missing path or a
                // file locked by another process.
                return Messages.ErrorExtractingAutoCADVersionCode;
            }
        }
    }
}
