// Stand-in for Microsoft Excel's automation object ("Excel.Application"), for machines without
// Excel. Interaction.CreateObject("Excel.Application") under Mono finds the class marked with that
// ProgId beside JaldaLor.exe. It holds only the members clsApp_Excel calls, backed by ClosedXML so
// that workbooks are really read, calculated and saved as .xlsx. ExportAsFixedFormat writes a
// plain PDF of the cells' text: Excel's page renderer is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace ExcelStandIn
{
    [ComVisible(true)]
    [ProgId("Excel.Application")]
    public class Application
    {
        /// <summary>
        /// Both are only stored here and change nothing, where Excel shows or hides its window and
        /// turns prompts off.
        /// </summary>
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
            foreach (Workbook book in Workbooks.Open_.ToList()) book.Close(false);
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Open_ = new List<Workbook>();

        /// <summary>
        /// UpdateLinks is ignored, so links are never refreshed as Excel would on request; ReadOnly
        /// counts only when it is the bool true.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null)
        {
            Workbook book = new Workbook(this, Filename, ReadOnly is bool b && b);
            Open_.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        private readonly string path;
        private readonly bool readOnly;
        internal readonly XLWorkbook Book;

        internal Workbook(Workbooks owner, string path, bool readOnly)
        {
            this.owner = owner;
            this.path = path;
            this.readOnly = readOnly;
            Book = new XLWorkbook(path);
            Worksheets = new Sheets(this);
        }

        public Sheets Worksheets { get; }

        public Worksheet ActiveSheet =>
            new Worksheet(Book.Worksheets.FirstOrDefault(w => w.TabActive) ?? Book.Worksheets.First());

        /// <summary>
        /// With SaveChanges left out or false nothing is saved, where Excel with alerts on would
        /// ask the user.
        /// </summary>
        public void Close(object SaveChanges = null)
        {
            if (SaveChanges is bool save && save && !readOnly) Book.SaveAs(path);
            Book.Dispose();
            owner.Open_.Remove(this);
        }

        /// <summary>
        /// Type is ignored and the result is always a PDF, where Excel also writes XPS.
        /// </summary>
        public void ExportAsFixedFormat(int Type, string Filename)
        {
            PlainPdf.Write(Filename, Book.Worksheets);
        }
    }

    public class Sheets
    {
        private readonly Workbook book;

        internal Sheets(Workbook book) { this.book = book; }

        public int Count => book.Book.Worksheets.Count;

        /// <summary>A 1-based position or a name; a missing sheet throws, as Excel does.</summary>
        public Worksheet this[object index]
        {
            get
            {
                IXLWorksheet ws = index is string name
                    ? book.Book.Worksheets.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase))
                    : book.Book.Worksheets.FirstOrDefault(w => w.Position == Convert.ToInt32(index));
                if (ws == null) throw new COMException("Subscript out of range");
                return new Worksheet(ws);
            }
        }

        /// <summary>
        /// With neither Before nor After the new sheet goes first, where Excel puts it before the
        /// active sheet.
        /// </summary>
        public Worksheet Add(object Before = null, object After = null)
        {
            int position = Before is Worksheet before ? before.Sheet.Position
                : After is Worksheet after ? after.Sheet.Position + 1 : 1;
            int n = Count + 1;
            while (book.Book.Worksheets.Contains("Sheet" + n)) n++;
            return new Worksheet(book.Book.Worksheets.Add("Sheet" + n, position));
        }
    }

    public class Worksheet
    {
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(IXLWorksheet sheet) { Sheet = sheet; }

        public string Name { get => Sheet.Name; set => Sheet.Name = value; }

        public void Activate()
        {
            foreach (IXLWorksheet w in Sheet.Workbook.Worksheets) w.TabActive = false;
            Sheet.SetTabActive();
        }

        public RangeIndexer Range => new RangeIndexer(Sheet);

        public Range Cells => new Range(Sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber);

        public void ExportAsFixedFormat(int Type, string Filename)
        {
            PlainPdf.Write(Filename, new[] { Sheet });
        }
    }

    /// <summary>Worksheet.Range["A1"], ["A1:W9"] or whole rows ["16:21"].</summary>
    public class RangeIndexer
    {
        private readonly IXLWorksheet sheet;

        internal RangeIndexer(IXLWorksheet sheet) { this.sheet = sheet; }

        public Range this[string address]
        {
            get
            {
                Match rows = Regex.Match(address, @"^(\d+):(\d+)$");
                if (rows.Success)
                    return new Range(sheet, int.Parse(rows.Groups[1].Value), 1, int.Parse(rows.Groups[2].Value), XLHelper.MaxColumnNumber);
                IXLRange r = sheet.Range(address);
                return new Range(sheet, r.FirstRow().RowNumber(), r.FirstColumn().ColumnNumber(), r.LastRow().RowNumber(), r.LastColumn().ColumnNumber());
            }
        }
    }

    public class Range : IEnumerable
    {
        private readonly IXLWorksheet sheet;
        private readonly int row1, col1, row2, col2;

        internal Range(IXLWorksheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            this.row1 = row1; this.col1 = col1; this.row2 = row2; this.col2 = col2;
        }

        private bool WholeRows => col1 == 1 && col2 == XLHelper.MaxColumnNumber;
        private bool WholeSheet => WholeRows && row1 == 1 && row2 == XLHelper.MaxRowNumber;
        private IXLCell First => sheet.Cell(row1, col1);

        /// <summary>The part of the range that can hold data: whole rows stop at the last used column.</summary>
        private IXLRange Used
        {
            get
            {
                IXLRange used = sheet.RangeUsed();
                if (used == null) return null;
                int lastRow = Math.Min(row2, used.LastRow().RowNumber());
                int lastCol = Math.Min(col2, used.LastColumn().ColumnNumber());
                return lastRow < row1 || lastCol < col1 ? null : sheet.Range(row1, col1, lastRow, lastCol);
            }
        }

        public int Row => row1;
        public int Column => col1;
        public Range Cells => this;
        public bool HasFormula => First.HasFormula;
        public string Text => First.GetFormattedString();

        /// <summary>
        /// Only the top-left cell is read, where Excel returns a two-dimensional array for a range
        /// of several cells.
        /// </summary>
        public object Value
        {
            get
            {
                XLCellValue v = First.Value;
                if (v.IsBlank) return null;
                if (v.IsNumber) return v.GetNumber();
                if (v.IsBoolean) return v.GetBoolean();
                return v.ToString();
            }
            set { Formula = Convert.ToString(value); }
        }

        /// <summary>"=..." is a formula, "'..." text, a number a number, anything else text.</summary>
        public string Formula
        {
            get => First.HasFormula ? "=" + First.FormulaA1 : First.GetString();
            set
            {
                foreach (IXLCell cell in sheet.Range(row1, col1, row2, col2).Cells(false))
                {
                    if (value.StartsWith("=")) cell.FormulaA1 = value.Substring(1);
                    else if (value.StartsWith("'")) cell.Value = value.Substring(1);
                    else if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out double d)) cell.Value = d;
                    else cell.Value = value;
                }
            }
        }

        public int HorizontalAlignment
        {
            set
            {
                // Only center and right are told apart and every other code becomes left, where
                // Excel also has general, justify and others.
                sheet.Range(row1, col1, row2, col2).Style.Alignment.Horizontal =
                    value == -4108 ? XLAlignmentHorizontalValues.Center
                    : value == -4152 ? XLAlignmentHorizontalValues.Right : XLAlignmentHorizontalValues.Left;
            }
        }

        public string NumberFormat
        {
            set { sheet.Range(row1, col1, row2, col2).Style.NumberFormat.Format = value; }
        }

        public void Select() { First.SetActive(); }

        public void ClearContents() { Used?.Clear(XLClearOptions.Contents); }

        public void Clear()
        {
            if (WholeSheet) sheet.Clear();
            else Used?.Clear();
        }

        /// <summary>
        /// Whole rows are inserted for any range, where Excel inserts only cells for a range that
        /// is not whole rows; Delete below does the same.
        /// </summary>
        public void Insert() { sheet.Row(row1).InsertRowsAbove(row2 - row1 + 1); }

        public void Delete() { sheet.Rows(row1, row2).Delete(); }

        public void Copy(object Destination)
        {
            Range dest = (Range)Destination;
            IXLRange source = Used;
            if (source == null) return;
            source.CopyTo(dest.sheet.Cell(dest.row1 + source.FirstRow().RowNumber() - row1, dest.col1 + source.FirstColumn().ColumnNumber() - col1));
        }

        /// <summary>Type 11 (xlCellTypeLastCell): the last used row and column.</summary>
        public Range SpecialCells(int Type)
        {
            // Type is ignored, so every call gives the last used cell, or A1 on an empty sheet.
            IXLRange used = sheet.RangeUsed();
            int r = used?.LastRow().RowNumber() ?? 1, c = used?.LastColumn().ColumnNumber() ?? 1;
            return new Range(sheet, r, c, r, c);
        }

        /// <summary>
        /// Only cells inside the used part are yielded, where Excel walks every cell of the range,
        /// blank ones included.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            IXLRange used = Used;
            if (used == null) yield break;
            foreach (IXLCell cell in used.Cells(false))
            {
                int r = cell.Address.RowNumber, c = cell.Address.ColumnNumber;
                yield return new Range(sheet, r, c, r, c);
            }
        }
    }

    /// <summary>Writes each sheet's used cells as lines of text on landscape pages.</summary>
    internal static class PlainPdf
    {
        public static void Write(string fileName, IEnumerable<IXLWorksheet> sheets)
        {
            List<string> pages = new List<string>();
            foreach (IXLWorksheet ws in sheets)
            {
                List<string> lines = new List<string> { ws.Name, "" };
                IXLRange used = ws.RangeUsed();
                if (used != null)
                    foreach (IXLRangeRow row in used.Rows())
                        lines.Add(string.Join("  ", row.Cells().Select(c => c.GetFormattedString())).TrimEnd());
                for (int i = 0; i < lines.Count; i += 60)
                {
                    StringBuilder page = new StringBuilder("BT /F1 7 Tf 9 TL 30 570 Td\n");
                    foreach (string line in lines.Skip(i).Take(60))
                        page.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                    pages.Add(page.Append("ET\n").ToString());
                }
            }

            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + pages[i].Length + " >>\nstream\n" + pages[i] + "endstream");
            }

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(fileName, Encoding.ASCII.GetBytes(pdf.ToString()));
        }

        private static string Escape(string text)
        {
            StringBuilder s = new StringBuilder();
            foreach (char c in text)
                s.Append(c == '(' || c == ')' || c == '\\' ? "\\" + c : c < 32 || c > 126 ? "?" : c.ToString());
            return s.ToString();
        }
    }
}
