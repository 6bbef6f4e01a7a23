/*
 * Writes report files as HTML, CSV or plain text through one StreamWriter, and can open a text
 * file for reading through a StreamReader. A caller opens the file with OpenTextFile_ForWrite,
 * then writes a header, then lines or table rows, then (for HTML) a footer, and then closes the
 * file. Every write method returns false when no writer is open or when the write throws. The
 * OutputCase setting is applied with StrConv to caller text before it is written, and HTML text
 * also goes through StringToXML escaping. One flag, tsIsOpen, is shared by the read and write
 * paths.
 */
namespace JaldaLor {

    public class clsOutput : System.IDisposable {

        /// <summary>
        /// Layout numbers copied into the table and cell tag attributes. Fields never set through
        /// the HTML_ properties stay 0 and are written as 0.
        /// </summary>
        private struct HTML_TABLE {
            public short TableWidth;
            public short CellWidth;
            public short CellSpacing;
            public short CellPadding;
        }

        // output types
        public enum ReportFileType {
            rptUnknown,
            rptHTML,
            rptCSV,
            rptTXT,
            rptPDF,
            rptXLSX
        }

        /// <summary>
        /// Set only through the HTML_ properties and read each time a table or cell tag is built,
        /// so a changed value affects only tags written afterwards.
        /// </summary>
        private HTML_TABLE reportTable;

        private System.IO.StreamWriter tsOut;   // writes to text file
        private System.IO.StreamReader tsIn;    // reads from text file
        /// <summary>
        /// Every Open method sets this flag and every Close method clears it, whichever stream it
        /// belongs to. It therefore reflects the last open or close call rather than each stream
        /// separately.
        /// </summary>
        private bool tsIsOpen;                  // tells us if stream, either read or write, is open

        /// <summary>
        /// Passed as the conversion argument to every StrConv call. None leaves text unchanged.
        /// </summary>
        private Microsoft.VisualBasic.VbStrConv outCASE;
        public Microsoft.VisualBasic.VbStrConv OutputCase { get => outCASE; set => outCASE = value; }
        #region "Construction and Diagnostics"

        /// <summary>
        /// A new object has no open stream and no case conversion, so write calls return false
        /// until OpenTextFile_ForWrite succeeds.
        /// </summary>
        public clsOutput() : base() {
            this.tsIn = null;
            this.tsOut = null;
            this.tsIsOpen = false;
            this.outCASE = Microsoft.VisualBasic.VbStrConv.None;
        }

        public void SetCaseUpper() {
            this.outCASE = Microsoft.VisualBasic.VbStrConv.Uppercase;
        }

        public void SetCaseLower() {
            this.outCASE = Microsoft.VisualBasic.VbStrConv.Lowercase;
        }

        public void SetCaseProper() {
            this.outCASE = Microsoft.VisualBasic.VbStrConv.ProperCase;
        }

        public void SetCaseNone() {
            this.outCASE = Microsoft.VisualBasic.VbStrConv.None;
        }

        /// <summary>
        /// The input is lowercased before matching, so "Upper" and "UPPER" both select uppercase.
        /// Any text not listed, including an empty string, turns conversion off rather than keeping
        /// the previous setting.
        /// </summary>
        public void SetOutputCase(string strCase) {
            switch (Microsoft.VisualBasic.Strings.LCase(strCase)) {
                case "upper":
                    this.SetCaseUpper();
                    break;
                case "lower":
                    this.SetCaseLower();
                    break;
                case "proper":
                case "title":
                case "proper/title":
                    this.SetCaseProper();
                    break;
                default:
                    this.SetCaseNone();
                    break;
            }
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// The stream is closed only when the flag is set. Closing is what flushes buffered output
        /// to the file. The finally block clears the flag and drops the writer even when Close
        /// throws, so a failed close returns false but still leaves the object ready for a new
        /// open.
        /// </summary>
        internal bool CloseTextFile_ForWrite() {
            try {
                if (this.tsIsOpen == true) {
                    this.tsOut.Close();
                }
                return true;
            } catch {
                return false;
            } finally {
                this.tsIsOpen = false;
                this.tsOut = null;
            }
        }

        /// <summary>
        /// Mirrors CloseTextFile_ForWrite for the reader. The finally block resets the shared flag
        /// and the reader even when Close fails.
        /// </summary>
        internal bool CloseTextFile_ForRead() {
            try {
                if (this.tsIsOpen == true) {
                    this.tsIn.Close();
                }
                return true;
            } catch {
                return false;
            } finally {
                this.tsIsOpen = false;
                this.tsIn = null;
            }
        }

        /// <summary>
        /// An existing file is deleted first, so the report always starts empty. If the delete
        /// succeeds but creating the writer fails, the old file is gone and the method returns
        /// false. Encoding.UTF8 makes the writer emit a byte order mark at the start of the file.
        /// </summary>
        internal bool OpenTextFile_ForWrite(string fileName) {
            try {
                if (System.IO.File.Exists(fileName) == true) {
                    System.IO.File.Delete(fileName);
                }
                this.tsOut = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.UTF8);
                this.tsIsOpen = true;
                return true;
            } catch {
                // On failure tsOut stays null, so every later write call returns false instead of
                // throwing. The open flag is not changed here.
                this.tsOut = null;
                return false;
            }
        }

        /// <summary>
        /// A missing file returns false without throwing. In that case tsIn is null and the open
        /// flag is left as it was.
        /// </summary>
        internal bool OpenTextFile_ForRead(string fileName) {
            try {
                if (System.IO.File.Exists(fileName) == true) {
                    this.tsIn = new System.IO.StreamReader(fileName);
                    this.tsIsOpen = true;
                    return true;
                } else {
                    this.tsIn = null;
                    return false;
                }
            } catch {
                this.tsIn = null;
                return false;
            }
        }
        #endregion

        #region "Properties"
        /// <summary>
        /// Written as the width attribute of every td tag from HTML_WriteTableRow and
        /// HTML_WriteTableCell.
        /// </summary>
        public short HTML_CellWidth {
            get => this.reportTable.CellWidth;
            set => this.reportTable.CellWidth = value;
        }

        /// <summary>
        /// Read only when HTML_OpenTable builds the table tag, so it must be set before that call.
        /// </summary>
        public short HTML_TableWidth {
            get => this.reportTable.TableWidth;
            set => this.reportTable.TableWidth = value;
        }

        /// <summary>
        /// Used only in the opening table tag, like the table width.
        /// </summary>
        public short HTML_CellSpacing {
            get => this.reportTable.CellSpacing;
            set => this.reportTable.CellSpacing = value;
        }

        /// <summary>
        /// Used only in the opening table tag, like the table width.
        /// </summary>
        public short HTML_CellPadding {
            get => this.reportTable.CellPadding;
            set => this.reportTable.CellPadding = value;
        }
        #endregion

        /// <summary>
        /// The line is built in three parts: an optional &lt;p&gt;, then the escaped text (or
        /// &amp;nbsp; when the text is empty, so the line still has height), then &lt;/p&gt;.
        /// BreakTag is used only when parCloseTag is false. For example, ("a&lt;b", true, true)
        /// writes &lt;p&gt;a&amp;lt;b&lt;/p&gt;. A call with (text, false, false, true) writes
        /// text&lt;br&gt;, which lets several calls share one paragraph.
        /// </summary>
        internal bool HTML_WriteLine(string inLine, bool parOpenTag = true, bool parCloseTag = true, bool BreakTag = false) {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    string s = "";
                    if (parOpenTag == true)
                        s = "<p>";
                    if (Microsoft.VisualBasic.Strings.Len(inLine) == 0)
                        s += "&nbsp;";
                    else
                        s += this.StringToXML(Microsoft.VisualBasic.Strings.StrConv(inLine, this.outCASE, 0), false);
                    if (parCloseTag == true)
                        s += "</p>";
                    else if (BreakTag == true)
                        s += "<br>";
                    this.tsOut.WriteLine(s);
                    return true;
                } catch (System.Exception ex) {
                    // The error text goes only to debug output; the caller sees just the false
                    // result.
                    System.Diagnostics.Debug.Print(Messages.Exception + ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// The &lt;title&gt; and &lt;H1&gt; text are case-converted and go through StringToXML.
        /// The date uses the current culture's short format.
        /// </summary>
        internal bool HTML_WriteHeader(string docTitle) {
            // Writes the html, head and body opening tags that HTML_WriteFooter closes, so it
            // should be the first write after opening the file.
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    this.tsOut.WriteLine(@"<html>");
                    this.tsOut.WriteLine("");
                    this.tsOut.WriteLine(@"<head>");
                    // The declared charset matches the UTF-8 encoding chosen in
                    // OpenTextFile_ForWrite.
                    this.tsOut.WriteLine("<meta http-equiv=Content-Type content=\"text/html; charset=utf-8\">");
                    this.tsOut.WriteLine("<title>" + this.StringToXML(Microsoft.VisualBasic.Strings.StrConv(docTitle, this.outCASE, 0), false) + "</title>");
                    this.tsOut.WriteLine(@"</head>");
                    this.tsOut.WriteLine("");
                    this.tsOut.WriteLine(@"<body>");
                    this.tsOut.WriteLine("");
                    this.tsOut.WriteLine("<H1>" + this.StringToXML(Microsoft.VisualBasic.Strings.StrConv(docTitle, this.outCASE, 0), false) + "</H1>");
                    this.tsOut.WriteLine("<p>Highway Agency Report<br>");
                    // The user name and the date go through the same case conversion and escaping
                    // as the title.
                    this.tsOut.WriteLine("Created by: " + this.StringToXML(Microsoft.VisualBasic.Strings.StrConv(System.Environment.UserName, this.outCASE, 0), false) + "<br>");
                    this.tsOut.WriteLine("Created on: " + this.StringToXML(Microsoft.VisualBasic.Strings.StrConv(System.DateTime.Now.ToShortDateString(), this.outCASE, 0), false) + "</p>");
                    this.tsOut.WriteLine("<p>&nbsp;</p>");
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Opens a table and writes one th per header directly inside it, without a tr. The table
        /// stays open until HTML_CloseTable. For a .NET array, LBound is 0 and UBound is Length-1.
        /// An empty array therefore writes only the table tag.
        /// </summary>
        internal bool HTML_OpenTable(string[] strColHeaders) {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    // For example, spacing 2, padding 4 and width 600 give <table border=0
                    // cellspacing=2 cellpadding=4 width=600>. The numbers are not quoted.
                    string tableTag = "<table border=0 cellspacing=" + this.reportTable.CellSpacing.ToString() + " cellpadding=" + this.reportTable.CellPadding.ToString() + " width=" + this.reportTable.TableWidth.ToString() + ">";
                    this.tsOut.WriteLine(tableTag);
                    int i;
                    var loopTo = Microsoft.VisualBasic.Information.UBound(strColHeaders, 1);
                    for (i = Microsoft.VisualBasic.Information.LBound(strColHeaders, 1); i <= loopTo; i++) {
                        this.tsOut.WriteLine("\t\t<th valign=\"top\" align=\"left\">");
                        string strColData = "\t\t\t";
                        if (Microsoft.VisualBasic.Strings.Len(strColHeaders[i]) == 0)
                            strColData += "&nbsp;";
                        else
                            strColData += this.StringToXML(Microsoft.VisualBasic.Strings.StrConv(strColHeaders[i], this.outCASE, 0), false);
                        this.tsOut.WriteLine(strColData);
                        this.tsOut.WriteLine("\t\t</th>");
                    }

                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Closes the table opened by HTML_OpenTable. The tags are not tracked, so calls must be
        /// paired by the caller.
        /// </summary>
        internal bool HTML_CloseTable() {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    this.tsOut.WriteLine("</table>");
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Used together with HTML_CloseTableRow when cells are written one at a time with
        /// HTML_WriteTableCell.
        /// </summary>
        internal bool HTML_OpenTableRow() {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    this.tsOut.WriteLine("<tr>");
                    return true;
                } catch {
                    return false;
                }
            }
        }

        internal bool HTML_CloseTableRow() {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    this.tsOut.WriteLine("</tr>");
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a complete row: a tr, then one td per value, then a closing tr. Empty values
        /// become &amp;nbsp;. The results of the row helpers are not checked. An empty array writes
        /// a tr with no cells.
        /// </summary>
        internal bool HTML_WriteTableRow(string[] strRowData) {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    this.HTML_OpenTableRow();
                    int i;
                    var loopTo = Microsoft.VisualBasic.Information.UBound(strRowData, 1);
                    for (i = Microsoft.VisualBasic.Information.LBound(strRowData, 1); i <= loopTo; i++) {
                        string cellTag = "\t\t<td valign=\"top\" align=\"left\" ";
                        // This produces, for example, <td valign="top" align="left"  width=120>
                        // when CellWidth is 120. The doubled space comes from the trailing space
                        // in the line before.
                        cellTag = cellTag + " width=" + this.reportTable.CellWidth.ToString() + ">";
                        this.tsOut.WriteLine(cellTag);
                        string strColData = "\t\t\t";
                        if (Microsoft.VisualBasic.Strings.Len(strRowData[i]) == 0)
                            strColData += "&nbsp;";
                        else
                            strColData += this.StringToXML(Microsoft.VisualBasic.Strings.StrConv(strRowData[i], this.outCASE, 0), false);

                        this.tsOut.WriteLine(strColData);
                        this.tsOut.WriteLine("\t\t</td>");
                    }

                    this.HTML_CloseTableRow();
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes one td without tr tags, so the caller must bracket a group of cells with
        /// HTML_OpenTableRow and HTML_CloseTableRow. Calling it with no argument writes an
        /// &amp;nbsp; cell.
        /// </summary>
        internal bool HTML_WriteTableCell(string cellValue = "") {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    string cellTag = "\t\t<td valign=\"top\" align=\"left\" ";
                    cellTag = cellTag + " width=" + this.reportTable.CellWidth.ToString() + ">";
                    this.tsOut.WriteLine(cellTag);
                    string strColData = "\t\t\t";
                    if (Microsoft.VisualBasic.Strings.Len(cellValue) == 0)
                        strColData += "&nbsp;";
                    else
                        strColData += this.StringToXML(Microsoft.VisualBasic.Strings.StrConv(cellValue, this.outCASE, 0), false);

                    this.tsOut.WriteLine(strColData);
                    this.tsOut.WriteLine("\t\t</td>");
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Closes the body and html tags opened by HTML_WriteHeader, so it belongs last, just
        /// before CloseTextFile_ForWrite.
        /// </summary>
        internal bool HTML_WriteFooter() {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    this.tsOut.WriteLine("");
                    this.tsOut.WriteLine(@"<p>&nbsp;</p>");
                    this.tsOut.WriteLine("");
                    this.tsOut.WriteLine(@"</body>");
                    this.tsOut.WriteLine("");
                    this.tsOut.WriteLine(@"</html>");
                    this.tsOut.WriteLine("");
                    return true;
                } catch {
                    return false;
                }
            }
        }
        /// <summary>
        /// The whole line is wrapped in quotes, so it becomes a single CSV field; a quote inside is
        /// doubled.
        /// </summary>
        internal bool CSV_WriteLine(string strLine) {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    // For example, He said "hi" becomes "He said ""hi""".
                    this.tsOut.WriteLine("\"" + Microsoft.VisualBasic.Strings.Replace(Microsoft.VisualBasic.Strings.StrConv(strLine, this.outCASE, 0), "\"", "\"\"") + "\"");
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes the quoted title, then two two-field rows for the user name and the date, then a
        /// blank line before the data. Case conversion covers whole lines including the labels, so
        /// Uppercase gives CREATED BY,&lt;name&gt;.
        /// </summary>
        internal bool CSV_WriteHeader(string docTitle) {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    this.tsOut.WriteLine("\"" + Microsoft.VisualBasic.Strings.StrConv(docTitle, this.outCASE, 0) + "\"");
                    this.tsOut.WriteLine(Microsoft.VisualBasic.Strings.StrConv("Created by," + System.Environment.UserName, this.outCASE, 0));
                    this.tsOut.WriteLine(Microsoft.VisualBasic.Strings.StrConv("Created on," + System.DateTime.Now.ToShortDateString(), this.outCASE, 0));
                    this.tsOut.WriteLine("");
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Each value is quoted, a quote inside doubled, and followed by a comma, and Left then drops
        /// the final comma. For example, {"A","B"} gives "A","B". With an empty array, Left gets a
        /// length of -1 and throws, so the method returns false.
        /// </summary>
        internal bool CSV_WriteTableRow(string[] strRowData) {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    string strColData = "";
                    int i;
                    var loopTo = Microsoft.VisualBasic.Information.UBound(strRowData, 1);
                    for (i = Microsoft.VisualBasic.Information.LBound(strRowData, 1); i <= loopTo; i++)
                        strColData = strColData + "\"" + Microsoft.VisualBasic.Strings.Replace(Microsoft.VisualBasic.Strings.StrConv(strRowData[i], this.outCASE, 0), "\"", "\"\"") + "\",";
                    strColData = Microsoft.VisualBasic.Strings.Left(strColData, Microsoft.VisualBasic.Strings.Len(strColData) - 1);
                    this.tsOut.WriteLine(strColData);
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes the text after case conversion only, with no quoting or escaping.
        /// </summary>
        internal bool TXT_WriteLine(string strLine) {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    this.tsOut.WriteLine(Microsoft.VisualBasic.Strings.StrConv(strLine, this.outCASE, 0));
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Uses the same comma-joined label rows as the CSV header, plus a project row. Like the
        /// CSV header, it ends with a blank line.
        /// </summary>
        internal bool TXT_WriteHeader(string docTitle, string ProjectName) {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    this.tsOut.WriteLine(Microsoft.VisualBasic.Strings.StrConv(docTitle, this.outCASE, 0));
                    this.tsOut.WriteLine(Microsoft.VisualBasic.Strings.StrConv("Report for project," + ProjectName, this.outCASE, 0));
                    this.tsOut.WriteLine(Microsoft.VisualBasic.Strings.StrConv("Created by," + System.Environment.UserName, this.outCASE, 0));
                    this.tsOut.WriteLine(Microsoft.VisualBasic.Strings.StrConv("Created on," + System.DateTime.Now.ToShortDateString(), this.outCASE, 0));
                    this.tsOut.WriteLine("");
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Every value is preceded by a tab, so each line starts with a tab. For example, {"A","B"}
        /// gives a tab, A, a tab, B. An empty array writes an empty line.
        /// </summary>
        internal bool TXT_WriteTableRow(string[] strRowData) {
            if (this.tsOut is null) {
                return false;
            } else {
                try {
                    string strColData = "";
                    int i;
                    var loopTo = Microsoft.VisualBasic.Information.UBound(strRowData, 1);
                    for (i = Microsoft.VisualBasic.Information.LBound(strRowData, 1); i <= loopTo; i++)
                        strColData = strColData + "\t" + Microsoft.VisualBasic.Strings.StrConv(strRowData[i], this.outCASE, 0);
                    this.tsOut.WriteLine(strColData);
                    return true;
                } catch {
                    return false;
                }
            }
        }

        public string StringToXML(string iStr, bool combineQuotes = false) {
            // & must be replaced first; otherwise the & inside the entities added below would be
            // escaped again. For example, "a<b" gives a&lt;b, not a&amp;lt;b.
            string strNew = Microsoft.VisualBasic.Strings.Replace(iStr, "&", "&amp;");
            strNew = Microsoft.VisualBasic.Strings.Replace(strNew, ">", "&gt;");
            strNew = Microsoft.VisualBasic.Strings.Replace(strNew, "<", "&lt;");
            strNew = Microsoft.VisualBasic.Strings.Replace(strNew, "™", "&#153;");
            strNew = Microsoft.VisualBasic.Strings.Replace(strNew, "©", "&copy;");
            strNew = Microsoft.VisualBasic.Strings.Replace(strNew, "®", "&reg;");
            // Only a full CR LF pair turns into a paragraph break; a lone CR or LF is left as it
            // is.
            strNew = Microsoft.VisualBasic.Strings.Replace(strNew, "\r\n", "</p><p>");
            // A run of three or two quote marks collapses into one &quot;, and a trailing lone
            // quote is dropped when the text is longer than 2. For example, say ""hi"" gives say
            // &quot;hi&quot;.
            if (combineQuotes == true) {
                strNew = Microsoft.VisualBasic.Strings.Replace(strNew, Microsoft.VisualBasic.Strings.Chr(34).ToString() + Microsoft.VisualBasic.Strings.Chr(34).ToString() + Microsoft.VisualBasic.Strings.Chr(34).ToString(), "&quot;");
                strNew = Microsoft.VisualBasic.Strings.Replace(strNew, Microsoft.VisualBasic.Strings.Chr(34).ToString() + Microsoft.VisualBasic.Strings.Chr(34).ToString(), "&quot;");
                if (Microsoft.VisualBasic.Strings.Len(strNew) > 2) {
                    string strChar = Microsoft.VisualBasic.Strings.Mid(strNew, Microsoft.VisualBasic.Strings.Len(strNew));
                    if (strChar ==  Microsoft.VisualBasic.Strings.Chr(34).ToString()) {
                        // remove ending quote mark.
                        strNew = Microsoft.VisualBasic.Strings.Mid(strNew, 1, Microsoft.VisualBasic.Strings.Len(strNew) - 1);
                    }
                }
            }

            // Any quote still left becomes &quot;. When combineQuotes is false, this covers every
            // quote; all callers here pass false.
            return Microsoft.VisualBasic.Strings.Replace(strNew, "\"", "&quot;");
        }

        /// <summary>
        /// Reports the shared flag, so it tells whether the last Open or Close call left a stream
        /// open, not which stream.
        /// </summary>
        public bool IsOpen => this.tsIsOpen;
        #region "IDisposable Support"
        // To detect redundant calls
        private bool disposedValue = false;

        /// <summary>
        /// Closes a stream the Close methods left open, so buffered output reaches the file, and
        /// drops the stream references.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            // Both streams are closed if they are still set, whatever the value of disposing is. A
            // second call does nothing because disposedValue is already true.
            if (!this.disposedValue) {
                this.tsIn?.Close();
                this.tsOut?.Close();
                this.tsIn = null;
                this.tsOut = null;
            }

            this.disposedValue = true;
        }

        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
