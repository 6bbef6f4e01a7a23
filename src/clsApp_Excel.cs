using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using static JaldaLor.AppConstants;

namespace JaldaLor
{
    /// <summary>
    /// Drives Excel late-bound through its automation object (APP_OBJECT), one workbook and one
    /// current worksheet at a time. Cells are named by A1 addresses.
    /// </summary>
    public class clsApp_Excel : IDisposable
    {
        public enum XL_Justification
        {
            xlLeft = EXCEL_LEFT,
            xlCenter = EXCEL_CENTER,
            xlRight = EXCEL_RIGHT
        }

        private dynamic xlApp;
        private dynamic xlBook;
        private dynamic xlSheet;
        // Only an application this object started is quit by Dispose.
        private bool isStarted;

        #region "Application"
        public bool AppStart()
        {
            try
            {
                xlApp = Interaction.CreateObject(APP_OBJECT);
                xlApp.Visible = false;
                xlApp.DisplayAlerts = false;
                isStarted = true;
                return true;
            }
            catch (Exception ex)
            {
                Debug.Print(CLSAPP_EXCEL + "." + APP_START + _EXCEPTION + ex.Message);
                return false;
            }
        }

        public void AppStop()
        {
            try
            {
                if (xlApp != null) { xlApp.Quit(); }
            }
            catch (Exception ex)
            {
                Debug.Print(CLSAPP_EXCEL + "." + APP_STOP + _EXCEPTION + ex.Message);
            }
            xlSheet = null;
            xlBook = null;
            xlApp = null;
            isStarted = false;
        }

        /// <summary>
        /// closeRunning quits the Excel this object holds, or the one already running. useRunning
        /// takes hold of a running Excel and is true only when this object then holds one. With
        /// neither, it only tells whether an Excel process runs.
        /// </summary>
        public bool IsRunning(bool closeRunning, bool useRunning)
        {
            if ((closeRunning || useRunning) && xlApp == null) { xlApp = GetRunningApp(); }
            if (closeRunning)
            {
                AppStop();
            }
            else if (useRunning)
            {
                return xlApp != null;
            }

            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(APP_EXE)).Length > 0;
        }

        private static object GetRunningApp()
        {
            try
            {
                return Interaction.GetObject(null, APP_OBJECT);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region "Workbook"
        public bool OpenFile(string path, bool readOnly)
        {
            try
            {
                xlBook = xlApp.Workbooks.Open(path, 0, readOnly);
                xlSheet = xlBook.ActiveSheet;
                return true;
            }
            catch (Exception ex)
            {
                Debug.Print(CLSAPP_EXCEL + "." + OPEN_FILE + _EXCEPTION + ex.Message);
                return false;
            }
        }

        public void CloseFile(bool save)
        {
            try
            {
                if (xlBook != null) { xlBook.Close(save); }
            }
            catch (Exception ex)
            {
                Debug.Print(CLSAPP_EXCEL + "." + CLOSE_FILE + _EXCEPTION + ex.Message);
            }
            xlSheet = null;
            xlBook = null;
        }

        /// <summary>
        /// Replaces names with the sheet names in tab order and returns their count.
        /// </summary>
        public int GetWorksheetNames(ref string[] names)
        {
            int count = xlBook.Worksheets.Count;
            names = new string[count];
            for (int i = 1; i <= count; i++)
            {
                names[i - 1] = xlBook.Worksheets[i].Name;
            }
            return count;
        }

        public bool WorksheetExists(string name)
        {
            string[] names = null;
            GetWorksheetNames(ref names);
            return names.Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds the sheet just before besideSheet, so that sheets added beside the same one keep
        /// the order they were made in.
        /// </summary>
        public void WorksheetInsert(string newName, string besideSheet)
        {
            dynamic newSheet = xlBook.Worksheets.Add(xlBook.Worksheets[besideSheet]);
            newSheet.Name = newName;
        }

        /// <summary>
        /// The target's whole content is cleared and replaced by the source sheet's.
        /// </summary>
        public void WorksheetCopy(string fromSheet, string toSheet)
        {
            dynamic target = xlBook.Worksheets[toSheet];
            target.Cells.Clear();
            xlBook.Worksheets[fromSheet].Cells.Copy(target.Cells);
        }

        public bool SetWorksheet(string name)
        {
            try
            {
                xlSheet = xlBook.Worksheets[name];
                xlSheet.Activate();
                return true;
            }
            catch (Exception ex)
            {
                Debug.Print(CLSAPP_EXCEL + "." + SET_WS + _EXCEPTION + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the named sheet as a PDF, or the whole workbook when no sheet has that name.
        /// </summary>
        public bool ExportPDF(string pdfFile, string sheet)
        {
            if (string.IsNullOrEmpty(pdfFile)) { Debug.Print(Messages.NoPdfFileName); return false; }
            try
            {
                if (WorksheetExists(sheet))
                    xlBook.Worksheets[sheet].ExportAsFixedFormat(EXCEL_SAVEAS_PDF, pdfFile);
                else
                    xlBook.ExportAsFixedFormat(EXCEL_SAVEAS_PDF, pdfFile);
                return true;
            }
            catch (Exception ex)
            {
                Debug.Print(CLSAPP_EXCEL + "." + EXPORT_PDF + _EXCEPTION + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Puts the CSV into the sheet from startRow, one line a row, so that fields starting with
        /// "=" become live formulas when asFormulas is set. The rows above startRow are kept.
        /// </summary>
        public bool ImportCSV(string csvFile, string sheet, long startRow, bool asFormulas)
        {
            if (string.IsNullOrEmpty(csvFile)) { Debug.Print(Messages.NoCsvFileName); return false; }
            if (!File.Exists(csvFile)) { Debug.Print(Messages.CsvFileNameDoesNotExist + csvFile); return false; }
            if (!SetWorksheet(sheet)) { Debug.Print(Messages.NoCsvTabName); return false; }
            try
            {
                long row = startRow;
                foreach (string line in File.ReadAllLines(csvFile, Encoding.UTF8))
                {
                    // One parser a line, so that a blank line still takes its row.
                    string[] fields;
                    using (TextFieldParser parser = new TextFieldParser(new StringReader(line)) { Delimiters = new[] { "," }, TrimWhiteSpace = false })
                    {
                        fields = parser.ReadFields() ?? new string[0];
                    }
                    for (int col = 0; col < fields.Length; col++)
                    {
                        string field = fields[col];
                        if (field.Length == 0) { continue; }
                        if (!asFormulas && field.StartsWith("=")) { field = SINGLE_QUOTE + field; }
                        xlSheet.Range[ConvertColumnNumberToLetter(col, true) + row.ToString()].Formula = field;
                    }
                    row++;
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.Print(CLSAPP_EXCEL + "." + IMPORT_CSV + _EXCEPTION + ex.Message);
                return false;
            }
        }

        #endregion

        #region "Cells"
        public void UpdateCell(string sheet, string cell, string value)
        {
            if (SetWorksheet(sheet)) { UpdateCell(cell, value); }
        }

        /// <summary>
        /// A value starting with "=" is a formula; "" or null clears the cell.
        /// </summary>
        public void UpdateCell(string cell, string value)
        {
            if (string.IsNullOrEmpty(value))
                xlSheet.Range[cell].ClearContents();
            else
                xlSheet.Range[cell].Formula = value;
        }

        public string GetCellValue(string cell)
        {
            return Convert.ToString(xlSheet.Range[cell].Text) ?? "";
        }

        public void SetCell(string cell)
        {
            xlSheet.Range[cell].Select();
        }

        public void AlignCell(string cell, XL_Justification justification)
        {
            xlSheet.Range[cell].HorizontalAlignment = (int)justification;
        }

        public void FormatNumberRange(string fromCell, string toCell, int decimals, bool thousands)
        {
            string format = thousands ? THOUSANDS_FORMAT : DEFAULT_0;
            if (decimals > 0) { format = format + DOT + new string('0', decimals); }
            xlSheet.Range[fromCell + COLON + toCell].NumberFormat = format;
        }

        /// <summary>
        /// The last row and column that hold data on the current sheet.
        /// </summary>
        public void LastCellsWithData(ref int lastRow, ref int lastCol)
        {
            dynamic lastCell = xlSheet.Cells.SpecialCells(EXCEL_LASTCELL);
            lastRow = lastCell.Row;
            lastCol = lastCell.Column;
        }

        /// <summary>
        /// The first row from startRow to endRow whose text in the column equals value, or holds it
        /// when partial. Past endRow it gives endRow + 1.
        /// </summary>
        public int FindValueInColumn(string value, string column, int startRow, int endRow, bool partial)
        {
            int row;
            for (row = startRow; row <= endRow; row++)
            {
                string text = Convert.ToString(xlSheet.Range[column + row.ToString()].Value) ?? "";
                if (partial ? text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0 : string.Equals(text, value, StringComparison.OrdinalIgnoreCase))
                {
                    return row;
                }
            }
            return row;
        }

        /// <summary>
        /// Gives the column letters: (0, true) and (1, false) are "A", (26, true) is "AA".
        /// </summary>
        public string ConvertColumnNumberToLetter(long column, bool zeroBased)
        {
            long number = zeroBased ? column + 1 : column;
            string letters = "";
            while (number > 0)
            {
                letters = (char)(SIXTYFOUR + 1 + (number - 1) % TWENTYSIX) + letters;
                number = (number - 1) / TWENTYSIX;
            }
            return letters;
        }

        /// <summary>
        /// mode "U" upper-cases the text constants in the range; formulas are left alone.
        /// </summary>
        public void ColumnCaseChange(string range, string mode)
        {
            foreach (dynamic cell in xlSheet.Range[range].Cells)
            {
                if (!(bool)cell.HasFormula && cell.Value is string text && mode == "U")
                {
                    cell.Value = text.ToUpper();
                }
            }
        }

        public void SumColumn(string col, string startRow, string endRow, string targetRow)
        {
            UpdateCell(col + targetRow, "=SUM(" + col + startRow + COLON + col + endRow + ")");
        }

        /// <summary>
        /// sourceCol names a column on another sheet, like 'Sheet'!J, which gives
        /// =SUM('Sheet'!J7:J9) in targetCol of targetRow.
        /// </summary>
        public void SumColumn(string sourceCol, string startRow, string endRow, string targetRow, string targetCol)
        {
            string column = sourceCol.Substring(sourceCol.LastIndexOf('!') + 1);
            UpdateCell(targetCol + targetRow, "=SUM(" + sourceCol + startRow + COLON + column + endRow + ")");
        }
        #endregion

        #region "Rows"
        public void RowsInsert(int first, int last)
        {
            xlSheet.Range[first.ToString() + COLON + last.ToString()].Insert();
        }

        public void RowsDelete(int first, int last)
        {
            xlSheet.Range[first.ToString() + COLON + last.ToString()].Delete();
        }

        public void RowsCopy(int first, int last, int destRow)
        {
            xlSheet.Range[first.ToString() + COLON + last.ToString()].Copy(xlSheet.Range[destRow.ToString() + COLON + destRow.ToString()]);
        }
        #endregion

        #region "IDisposable Support"
        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing && isStarted)
                {
                    AppStop();
                }
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
