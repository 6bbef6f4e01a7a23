/*
 * Holds WinForms helpers that share no state: list box selection and removal, progress bar setup
 * and stepping, save and open dialogs, working out companion report file names from a chosen
 * report path, filling a point list view, and deleting a file that other local processes may hold.
 * Several helpers call Application.DoEvents so the form repaints during long work.
 * SaveReportFileAs reads and may change the shared output extension in modEarthMain.mySettings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace JaldaLor
{
    public class clsFormDialogs
    {
        #region "ListBox Controls"
        public void ListBoxItems_RemoveItem(ListBox lBox, string strEntry)
        {
            // Removing by value takes the first equal item, so with duplicates only the first is
            // removed. An entry that is not present leaves the list unchanged.
            lBox.SelectedItem = strEntry;
            lBox.Items.Remove(strEntry);
        }
        public void ListBoxItems_RemoveSelected(ListBox lBox)
        {
            // The selected items are copied first because removing an item from Items also changes
            // SelectedItems while it is being enumerated.
            foreach (var item in new System.Collections.ArrayList(lBox.SelectedItems))
                lBox.Items.Remove(item);
        }
        /// <summary>
        /// Selects strEntry, then clears that selection again when bValue is false. The index check
        /// skips the clearing when strEntry is not in the list.
        /// </summary>
        public void ListBoxItems_SelectText(ListBox lBox, bool bValue, string strEntry)
        {
            lBox.SelectedItem = strEntry;
            if (!bValue && lBox.SelectedIndex >= 0) { lBox.SetSelected(lBox.SelectedIndex, false); }
        }
        public void ListBoxItems_SelectAll(ListBox lBox, bool bValue)
        {
            for (int i = 0; i <= lBox.Items.Count - 1; i++)
            {
                lBox.SetSelected(i, bValue);
            }
        }
        /// <summary>
        /// Each item is turned into text with ToString, in list order.
        /// </summary>
        public List<string> ListBoxItems_Get(ListBox lBox, bool SelectedOnly=false)
        {
            List<string> arrayData = new List<string>();
            if (SelectedOnly)
            {
                foreach (var item in lBox.SelectedItems)
                    arrayData.Add(item.ToString());
            } else
            {
                foreach (var item in lBox.Items)
                    arrayData.Add(item.ToString());
            }
            return arrayData;
        }
        #endregion

        #region "ProgressBar Controls"
        public void ProgressBarAtMax(ProgressBar pBar)
        {
            pBar.Value = pBar.Maximum;
        }
        /// <summary>
        /// Value is reset to the minimum so that a reused bar starts empty; DoEvents lets the form
        /// repaint before work begins.
        /// </summary>
        public void ProgressBarSetup(ProgressBar pBar, int minValue, int maxValue, int barIncrement)
        {
            pBar.Minimum = minValue;
            pBar.Maximum = maxValue;
            pBar.Step = barIncrement;
            pBar.Value = minValue;
            Application.DoEvents();
        }
        /// <summary>
        /// If stepping throws, the bar is shown full instead. DoEvents runs either way so the
        /// change is painted.
        /// </summary>
        public void ProgressBarUpdate(ProgressBar pBar)
        {
            try
            {
                pBar.PerformStep();
            }
            catch 
            {
                pBar.Value = pBar.Maximum;
            }
            finally 
            {
                Application.DoEvents();
            }
        }
        #endregion

        #region "File Controls"
        /// <summary>
        /// Returns the chosen path, or the Filename passed in when the dialog is cancelled.
        /// </summary>
        public string SaveReportFileAs(SaveFileDialog SaveDialog, string Filename, bool isExcelRequired = false)
        {
            if (isExcelRequired)
            {
                SaveDialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                SaveDialog.DefaultExt = ".xlsx";
                // Excel mode writes ".xlsx" into the shared settings, so this and later dialogs
                // default to that extension.
                modEarthMain.mySettings.OutputFileExt = ".xlsx";
            } else  
            {
                SaveDialog.Filter = "PDF (*.pdf)|*.pdf|Excel Workbook (*.xlsx)|*.xlsx|Excel CSV (*.csv)|*.csv|Tab delimted text (*.txt)|*.txt|HTML (*.html)|*.html";
                SaveDialog.DefaultExt = modEarthMain.mySettings.OutputFileExt;
            }
            SaveDialog.Title = "Save Report File As...";
            SaveDialog.FilterIndex = modEarthMain.myAppSettings.ReportSaveAsFilterIndex(modEarthMain.mySettings.OutputFileExt);
            SaveDialog.AddExtension = true;
            SaveDialog.AutoUpgradeEnabled = true;
            SaveDialog.SupportMultiDottedExtensions = true;
            if (Filename != null && Filename != String.Empty)
            {
                SaveDialog.InitialDirectory = Path.GetDirectoryName(Filename);
                // Keeps the folder and base name but swaps in the current extension. Example:
                // "C:\r\out.csv" with OutputFileExt ".pdf" opens in "C:\r" with the name
                // "out.pdf".
                SaveDialog.FileName = Path.GetFileNameWithoutExtension(Filename) + modEarthMain.mySettings.OutputFileExt;
            } else
            {
                SaveDialog.FileName = Filename;
            }
            SaveDialog.OverwritePrompt = true;
            DialogResult myResult = SaveDialog.ShowDialog();
            if (myResult == DialogResult.OK)
            {
                return SaveDialog.FileName;
            } 
            else 
            {
                // Cancelling restores the dialog's file name to the caller's value, so the dialog
                // does not keep the name built above.
                SaveDialog.FileName = Filename;
                return Filename;
            }
        }

        /// <summary>
        /// The file name is cleared before showing, so no earlier choice is offered. Cancel returns
        /// an empty string.
        /// </summary>
        public string OpenFile(OpenFileDialog OpenDialog)
        {
            string DialogFile = "";
            OpenDialog.FileName = DialogFile;
            DialogResult myResult = OpenDialog.ShowDialog();
            if (myResult == DialogResult.OK)
            {
                DialogFile = OpenDialog.FileName;
            }
            else 
            {
                return "";
            }
            return DialogFile;
        }


        /// <summary>
        /// Derives the report type and companion names from ReportFileName's extension. Example:
        /// "C:\r\a.pdf" gives FileName "C:\r\a.csv", PDFName "C:\r\a.pdf", xlName "C:\r\a.xlsx".
        /// For .html, .txt and .csv the report itself is FileName.
        /// </summary>
        public bool GetReportFileInfo(string ReportFileName, ref clsOutput.ReportFileType FileType, ref string FileExt, ref bool IsPDF, ref bool IsXL,
            ref string PDFName, ref string FilePath, ref string FileName, ref string xlName)
        {
            FileExt = Path.GetExtension(ReportFileName);
            IsPDF = false;
            IsXL = false;
            // The match is case-sensitive, so ".PDF" hits the default case. Then only FileExt,
            // IsPDF and IsXL have been set, and the other ref arguments keep the caller's values.
            switch (FileExt)
            {
                case ".pdf":
                    IsPDF = true;
                    FileType = clsOutput.ReportFileType.rptPDF;
                    break;
                case ".xlsx":
                    FileType = clsOutput.ReportFileType.rptXLSX;
                    IsXL = true;
                    break;
                case ".html":
                    FileType = clsOutput.ReportFileType.rptHTML;
                    break;
                case ".txt":
                    FileType = clsOutput.ReportFileType.rptTXT;
                    break;
                case ".csv":
                    FileType = clsOutput.ReportFileType.rptCSV;
                    break;
                default:
                    return false;
            }

            FilePath = Path.GetDirectoryName(ReportFileName);
            if (IsPDF)
            {
                FileName = Path.Combine(FilePath, Path.GetFileNameWithoutExtension(ReportFileName) + ".csv");
                PDFName = ReportFileName;
                xlName = Path.Combine(FilePath, Path.GetFileNameWithoutExtension(ReportFileName) + ".xlsx");
            } else if (IsXL) {
                FileName = Path.Combine(FilePath, Path.GetFileNameWithoutExtension(ReportFileName) + ".csv");
                PDFName = Path.Combine(FilePath, Path.GetFileNameWithoutExtension(ReportFileName) + ".pdf");
                xlName = ReportFileName;
            } else
            {
                FileName = ReportFileName;
                PDFName = Path.Combine(FilePath, Path.GetFileNameWithoutExtension(ReportFileName) + ".pdf");
                xlName = Path.Combine(FilePath, Path.GetFileNameWithoutExtension(ReportFileName) + ".xlsx");
            }
            return true;
        }

        #endregion

        #region "ListView Controls"
        /// <summary>
        /// Adds one point as a row. Column headers are added only while the list holds no items.
        /// </summary>
        public void AddListViewPoint(clsC3D_Points.PointData myPoint, int ptLength, ListView lvPoints, Label lblMessage)
        {
            try
            {
                int iCount = lvPoints.Items.Count;
                if (iCount == 0)
                {
                    lvPoints.Columns.Add(new ColHeader("Number", 75, HorizontalAlignment.Center));
                    lvPoints.Columns.Add(new ColHeader("Northing", 75, HorizontalAlignment.Center));
                    lvPoints.Columns.Add(new ColHeader("Easting", 75, HorizontalAlignment.Center));
                    lvPoints.Columns.Add(new ColHeader("Elevation", 75, HorizontalAlignment.Center));
                    lvPoints.Columns.Add(new ColHeader("Name", 100, HorizontalAlignment.Center));
                    lvPoints.Columns.Add(new ColHeader("Raw Description", 125, HorizontalAlignment.Center));
                }
                // The width is the digit count of ptLength plus 2. Example: ptLength 150 has 3
                // digits, so the format is "{0:00000}" and point 7 shows as "00007".
                string strFormat = GetFormatString(ptLength.ToString().Length + 2);

                lvPoints.Items.Add(string.Format(strFormat, myPoint.Number));
                // iCount is the item count read before the Add, so it indexes the row just added.
                lvPoints.Items[iCount].SubItems.Add(myPoint.Northing.ToString());
                lvPoints.Items[iCount].SubItems.Add(myPoint.Easting.ToString());
                lvPoints.Items[iCount].SubItems.Add(myPoint.Elevation.ToString());
                lvPoints.Items[iCount].SubItems.Add(myPoint.Name);
                lvPoints.Items[iCount].SubItems.Add(myPoint.RawDescription);
            }
            catch (Exception ex)
            {
                // Errors are shown in the label rather than raised, so a partly filled row may
                // remain.
                lblMessage.Text = "Exception: " + ex.Message;
            }

        }
        /// <summary>
        /// Builds a numeric format that zero-pads to iLength digits, e.g. 3 gives "{0:000}". Zero
        /// or a negative length gives "{0:}".
        /// </summary>
        public string GetFormatString(int iLength)
        {
            string strFormat = "{0:";
            for (int i = 1; i <= iLength; i++)
            {
                strFormat += "0";
            }

            return strFormat + "}";
        }
        #endregion

        /// <summary>
        /// Ends local processes that hold the file by name, then retries the delete for a few
        /// seconds. A file that still cannot be deleted throws from the last File.Delete.
        /// </summary>
        public void DeleteFile(string file)
        {
            foreach (System.Diagnostics.Process aProcess in FileUtil.WhoIsLocking(file))
            {
                // A machine name of "." marks a process on this computer; only those are ended.
                if (aProcess.MachineName == ".")
                {
                    FileUtil.localProcessKill(aProcess.ProcessName);
                }
            }
            bool bRetry = true;
            // Up to 20 attempts, 100 ms apart, so about two seconds in all.
            for (int tries = 0; bRetry && tries < 20; tries++)
            {
                try
                {
                    File.Delete(file);
                    bRetry = false;
                }
                catch
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            // After a successful delete the file is gone and this call does nothing, because
            // File.Delete does not throw for a missing file.
            File.Delete(file);
        }
    }
}
