/*
 * Turns quantities-report XML files into Excel earthwork worksheets in two stages, using the
 * clsApp_Excel and clsEarthworkXML helpers. Earthwork_Process_Detail writes one detail sheet per
 * XML file: it turns the cross sections into a CSV file in the TEMP folder and imports that file
 * below the expansion factors on a sheet built from Template-Detail. Earthwork_Process_Summary
 * then reads the station and row ranges back from those detail sheets, grouped by division ID, and
 * lays out the EarthworkSummary sheet from Template-Summary. It fills that sheet with formulas
 * that sum the detail columns, apply the expansion factors, and derive mass ordinate, waste and
 * borrow for each division and for the grand total. Both stages call SetColumns first to fill the
 * shared static column-letter tables colDetail and colSummary, report progress and errors through
 * the given ProgressBar and Label, and return false on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.VisualBasic;
using static JaldaLor.AppConstants;

namespace JaldaLor
{
    public static class modEarthwork
    {

        /// <summary>
        /// Zero-based column positions of a detail sheet; SetColumns turns each one into a letter
        /// in colDetail, so reordering members moves the columns that every formula and format
        /// range refers to.
        /// </summary>
        public enum ColumnIDs_Detail : int
        {
            cStation = 0,
            cRealStation = 1,
            cDistance = 2,
            cAreaCut = 3,
            cAreaSalvaged = 4,
            cAreaFill = 5,
            cAreaMarshExc = 6,
            cAreaRockExc = 7,
            cAreaEBS = 8,
            cVolCut = 9,
            cVolSalvaged = 10,
            cVolFill = 11,
            cVolMarshExc = 12,
            cVolRockExc = 13,
            cVolEBS = 14,
            cExpandedCut = 15,
            cExpandedFill = 16,
            cExpandedMarshBackFill= 17,
            cExpandedRock = 18,
            cExpandedEBSBackfill= 19,
            cReducedMarshInFill= 20,
            cReducedEBSInFill= 21,
            cMassOrd = 22,
            /// <summary>
            /// LastColumn is an alias of cMassOrd and marks the right edge of the number format
            /// range, so a column added after cMassOrd must also be assigned here.
            /// </summary>
            LastColumn = cMassOrd
        }

        /// <summary>
        /// Column positions of the EarthworkSummary sheet, turned into letters in colSummary by
        /// SetColumns; the formulas in Earthwork_Process_Summary are built only from those letters.
        /// </summary>
        public enum ColumnIDs_Summary : int
        {
            cDivision = 0,
            cStation = 1,
            cLocation = 2,
            cVolCut = 3,
            cVolEBS = 4,
            cVolSalvaged = 5,
            cVolMaterial = 6,
            cVolMarshExc=7,
            cVolRockExc=8,
            cReducedMarshInFill = 9,
            cReducedEBSInFill = 10,
            cExpandedMarshBackFill= 11,
            cExpandedEBSBackfill= 12,
            cExpandedRock = 13,
            cUnexpandedFill = 14,
            cExpandedFill = 15,
            cMassOrd = 16,
            cWaste = 17,
            cBorrow = 18,
            cComment = 19,
            LastColumn = cComment
        }

        /// <summary>
        /// Letter form of ColumnIDs_Detail, one string per member; every field stays null until
        /// SetColumns has run.
        /// </summary>
        public struct XLColumns_Detail
        {
            public string cStation;
            public string cRealStation;
            public string cDistance;
            public string cAreaCut;
            public string cAreaSalvaged;
            public string cAreaFill;
            public string cAreaMarshExc;
            public string cAreaRockExc;
            public string cAreaEBS;
            public string cVolCut;
            public string cVolSalvaged;
            public string cVolFill;
            public string cVolMarshExc;
            public string cVolRockExc;
            public string cVolEBS;
            public string cExpandedCut;
            public string cExpandedFill;
            public string cExpandedMarshBackFill;
            public string cExpandedRock;
            public string cExpandedEBSBackfill;
            public string cReducedMarshInFill;
            public string cReducedEBSInFill;
            public string cMassOrd;
            public string LastColumn;

        }

        /// <summary>
        /// Letter form of ColumnIDs_Summary, filled by SetColumns; the summary formulas and
        /// total-row formulas read only these letters.
        /// </summary>
        public struct XLColumns_Summary
        {
            public string cDivision;
            public string cStation;
            public string cLocation;
            public string cVolCut;
            public string cVolEBS;
            public string cVolSalvaged;
            public string cVolMaterial;
            public string cVolMarshExc;
            public string cVolRockExc;
            public string cReducedMarshInFill;
            public string cReducedEBSInFill;
            public string cExpandedMarshBackFill;
            public string cExpandedEBSBackfill;
            public string cExpandedRock;
            public string cUnexpandedFill;
            public string cExpandedFill;
            public string cMassOrd;
            public string cWaste;
            public string cBorrow;
            public string cComment;
            public string LastColumn;

        }

        /// <summary>
        /// Carries the user's choices into both processing stages: expansion factors, option flags,
        /// the XML list for the detail stage and the division lists for the summary stage.
        /// </summary>
        public struct FormData
        {
            public string FilePath, FileName, FileExt;
            public clsOutput.ReportFileType FileType;
            public bool isPDF, isXL;

            public string pdfName, xlName, ReportFileName;
            /// <summary>
            /// Expansion factors; each is written as text into the factor row of its column, and
            /// the summary formulas multiply by that cell rather than by the number itself.
            /// </summary>
            public double efFill, efRock, efCut, efMarshBackfill, efEBSBackfill, efReducedMarsh, efReducedEBS;
            /// <summary>
            /// moUseMarsh and moUseEBS decide whether the reduced marsh and EBS volumes are
            /// subtracted from fill; moBackfillMarsh and moBackfillEBS decide whether the expanded
            /// backfill volumes are subtracted in the mass ordinate formula.
            /// </summary>
            public bool moBackfillMarsh, moBackfillEBS, moUseMarsh, moUseEBS;
            public bool AllDetailsToOneSummary;

            /// <summary>
            /// One entry per XML file; Earthwork_Process_Detail builds one worksheet per entry, in
            /// list order.
            /// </summary>
            public List<ewDetailData> ewDetails;
            /// <summary>
            /// Indexed by division ID, the same numbers that SummaryIDs holds; each selected ID
            /// needs an entry here.
            /// </summary>
            public ewSummaryData[] ewSummary;
            /// <summary>
            /// The division IDs to summarise; their order sets the order of the division tables on
            /// the summary sheet, and the largest ID sets the size of the division array.
            /// </summary>
            public List<int> SummaryIDs;

            public int Height;
            public int Width;
        }

        //Use when need to create a new Division and/or create a group of worksheets for a division
        public struct ewDetailData
        {
            public string xmlFilename;
            public string AlignmentName;
            public string StartStation;
            public string EndStation;

            public string WorksheetName; //to be used if need to designate a new Division
        }

        /// <summary>
        /// The detail worksheets that make up one division, in the order their rows appear in the
        /// division table.
        /// </summary>
        public struct ewSummaryData
        {
            public List<string> WorksheetNames;
            public int DivisionID;
        }

        /// <summary>
        /// One division table on the summary sheet: Count is its number of detail sheets, the
        /// _Details rows are the per-sheet rows, and Details holds the per-sheet ranges read from
        /// the detail sheets.
        /// </summary>
        public struct SummaryDivision
        {
            public int Count;
            public int StartingRow; //if more than 3, a row will be insert prior and after summation rows
            public int EndingRow;
            public int StartingRow_Details;
            public int EndingRow_Details;
            public SummaryDivisionDetail[] Details;

        }

        /// <summary>
        /// Container for all divisions; in Earthwork_Process_Summary, Division is indexed by
        /// division ID and Count holds the number of selected IDs.
        /// </summary>
        public struct SummaryDivisions
        {
            public string xlSheetName;
            public int Count;
            public SummaryDivision[] Division;

            public double MaxMassOrdinate;
            public int MaxMassOrdinateID;
            public int MaxMassOrdinateRow;
        }

        /// <summary>
        /// Where one detail sheet's data lies: StartingRow and EndingRow are rows on that detail
        /// sheet, and the stations are the cell texts at those rows.
        /// </summary>
        public struct SummaryDivisionDetail
        {
            public string xlSheetName;
            public bool AllStations;
            public string StartingStation;
            public string EndingStation;

            public int StartingRow;
            public int EndingRow;
        }

        /// <summary>
        /// Per-division note; NoteRow becomes the division's subtotal row, and NoteText is written
        /// into the comment column of that row.
        /// </summary>
        public struct MassOrdinateNote
        {
            public int NoteNumber;
            public string NoteText;
            public int NoteRow;
            public string BorrowText;
        }

        /// <summary>
        /// Shared letter tables; any code that builds a cell address from them must run after
        /// SetColumns.
        /// </summary>
        public static XLColumns_Detail colDetail;
        public static XLColumns_Summary colSummary;

        //****************************************
        //****************************************
        public static void SetColumns()
        {
            // A clsApp_Excel instance is created here only for its column-number-to-letter
            // conversion and is disposed at the end of the block.
            using (clsApp_Excel appXL = new clsApp_Excel())
            {
                if (appXL == null) { return;  }
                colDetail.cAreaCut = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cAreaCut, true);
                colDetail.cAreaEBS = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cAreaEBS, true);
                colDetail.cAreaFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cAreaFill, true);
                colDetail.cAreaMarshExc = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cAreaMarshExc, true);
                colDetail.cAreaRockExc = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cAreaRockExc, true);
                colDetail.cAreaSalvaged = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cAreaSalvaged, true);
                colDetail.cDistance = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cDistance, true);
                colDetail.cExpandedCut = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cExpandedCut, true);
                colDetail.cExpandedEBSBackfill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cExpandedEBSBackfill, true);
                colDetail.cExpandedFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cExpandedFill, true);
                colDetail.cExpandedMarshBackFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cExpandedMarshBackFill, true);
                colDetail.cExpandedRock = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cExpandedRock, true);
                colDetail.cMassOrd = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cMassOrd, true);
                colDetail.cRealStation = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cRealStation, true);
                colDetail.cReducedEBSInFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cReducedEBSInFill, true);
                colDetail.cReducedMarshInFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cReducedMarshInFill, true);
                colDetail.cStation = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cStation, true);
                colDetail.cVolCut = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cVolCut, true);
                colDetail.cVolEBS = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cVolEBS, true);
                colDetail.cVolFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cVolFill, true);
                colDetail.cVolMarshExc = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cVolMarshExc, true);
                colDetail.cVolRockExc = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cVolRockExc, true);
                colDetail.cVolSalvaged = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.cVolSalvaged, true);
                colDetail.LastColumn = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Detail.LastColumn, true);

                // The summary letters are filled in the same way; a member added to
                // ColumnIDs_Summary needs its own line here, or its field stays null.
                colSummary.cVolCut = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cVolCut, true);
                colSummary.cVolEBS = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cVolEBS, true);
                colSummary.cVolMarshExc = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cVolMarshExc, true);
                colSummary.cVolMaterial = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cVolMaterial, true);
                colSummary.cVolRockExc = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cVolRockExc, true);
                colSummary.cVolSalvaged = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cVolSalvaged, true);

                colSummary.cBorrow = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cBorrow, true);
                colSummary.cComment = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cComment, true);
                colSummary.cDivision = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cDivision, true);
                colSummary.cExpandedEBSBackfill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cExpandedEBSBackfill, true);
                colSummary.cExpandedFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cExpandedFill, true);
                colSummary.cExpandedMarshBackFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cExpandedMarshBackFill, true);
                colSummary.cExpandedRock = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cExpandedRock, true);
                colSummary.cLocation = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cLocation, true);
                colSummary.cMassOrd = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cMassOrd, true);
                colSummary.cReducedEBSInFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cReducedEBSInFill, true);
                colSummary.cReducedMarshInFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cReducedMarshInFill, true);
                colSummary.cStation = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cStation, true);
                colSummary.cUnexpandedFill = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cUnexpandedFill, true);
                colSummary.cWaste = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.cWaste, true);
                colSummary.LastColumn = appXL.ConvertColumnNumberToLetter((long)ColumnIDs_Summary.LastColumn, true);
            }//using
        }//SetColumns
        //****************************************

        public static SummaryDivisions InitDivisions()
        {
            // Returns an empty structure: Count -1 marks "no divisions", and the single Division
            // and Details slots let index 0 be used without another allocation.
            SummaryDivisions newDivisions = new SummaryDivisions();
            newDivisions.Count = -1;
            newDivisions.xlSheetName = "";
            newDivisions.Division = new SummaryDivision[1];
            newDivisions.Division[0].Count = -1;
            newDivisions.Division[0].Details = new SummaryDivisionDetail[1];
            newDivisions.Division[0].Details[0].xlSheetName = "";
            return newDivisions;

        }

        /// <summary>
        /// Reads, for each named worksheet, its first and last data rows and the station texts at
        /// those rows, and returns one SummaryDivision whose Details follow the list order. The
        /// workbook must already be open in appXL, and the last sheet read is left active. Any
        /// unreadable sheet or exception yields default(SummaryDivision), whose Details array is
        /// null; the caller checks for that.
        /// </summary>
        private static SummaryDivision GetEarthworkDivisionsFromList(clsApp_Excel appXL, int idDivision, List<string> sheetList)
        {
            SummaryDivisions mySummary = InitDivisions();

            int idXS, dXS;
            int endCols = 0;
            int endRows = 0;
            string xlSheetName;

            try
            {
                idXS = -1;
                // dXS is the last index; an empty list gives a zero-length Details array and Count
                // 0, and the loop does not run.
                dXS = sheetList.Count - 1; 
                
                // The array is reallocated so that idDivision is a valid index; only that one slot
                // is filled and returned.
                mySummary.Division = new SummaryDivision[idDivision + 1];
                mySummary.Division[idDivision].Details = new SummaryDivisionDetail[dXS + 1];
                mySummary.Division[idDivision].Count = sheetList.Count;

                foreach (string xlSheet in sheetList)
                {
                    idXS++;
                    xlSheetName = xlSheet;

                    mySummary.Division[idDivision].Details[idXS].xlSheetName = xlSheetName;
                    mySummary.Division[idDivision].Details[idXS].AllStations = true;
                    // Every detail sheet is read from the same fixed first data row, where
                    // ImportCSV placed the data.
                    mySummary.Division[idDivision].Details[idXS].StartingRow = DATA_ROW_START_DETAIL;

                    if (!appXL.SetWorksheet(xlSheetName)) { return default(SummaryDivision); }
                    mySummary.Division[idDivision].Details[idXS].StartingStation = appXL.GetCellValue((modEarthwork.colDetail.cStation) + mySummary.Division[idDivision].Details[idXS].StartingRow.ToString());

                    // The last used row bounds the search for the end of the data.
                    appXL.LastCellsWithData(ref endRows, ref endCols);

                    // Looks in column B for the first empty cell between the first data row and
                    // the last used row; the row above it is the last data row, so a returned 41
                    // gives EndingRow 40.
                    endRows = appXL.FindValueInColumn("", "B", mySummary.Division[idDivision].Details[idXS].StartingRow, endRows, false);
                    mySummary.Division[idDivision].Details[idXS].EndingRow = endRows - 1;
                    mySummary.Division[idDivision].Details[idXS].EndingStation = appXL.GetCellValue((modEarthwork.colDetail.cStation) + mySummary.Division[idDivision].Details[idXS].EndingRow.ToString());

                }


                return mySummary.Division[idDivision];
            }
            catch (Exception ex)
            {   Debug.Print(ex.Message); return default(SummaryDivision);}
        }


        /// <summary>
        /// Does the same reading as GetEarthworkDivisionsFromList, but over an array of sheet names
        /// and with its own clsApp_Excel; it returns default(SummaryDivision) on failure.
        /// </summary>
        private static SummaryDivision GetEarthworkDivisions(int idDivision, string[] sheetArray)
        {
            int idSheet, endSheet;
            int endCols = 0;
            int endRows = 0;
            SummaryDivisions mySummary = InitDivisions();

            try
            {
                endSheet = 0;
                // UBound gives the last index of the array, so the Details array below gets one
                // slot per sheet name.
                idSheet = Microsoft.VisualBasic.Information.UBound(sheetArray, 1);


                mySummary.Division[idDivision].Details = new SummaryDivisionDetail[idSheet + 1];
                endSheet = Microsoft.VisualBasic.Information.UBound(sheetArray, 1);
                using (clsApp_Excel appXL = new clsApp_Excel())
                {


                    for (idSheet = 0; idSheet <= endSheet; idSheet++)
                    {
                        mySummary.Division[idDivision].Details[idSheet].xlSheetName = sheetArray[idSheet];
                        mySummary.Division[idDivision].Details[idSheet].AllStations = true;
                        mySummary.Division[idDivision].Details[idSheet].StartingRow = DATA_ROW_START_DETAIL;

                        // Any sheet that cannot be activated abandons the whole division.
                        if (!appXL.SetWorksheet(sheetArray[idSheet])) { return default(SummaryDivision); }
                        mySummary.Division[idDivision].Details[idSheet].StartingStation = appXL.GetCellValue((modEarthwork.colDetail.cStation) + mySummary.Division[idDivision].Details[idSheet].StartingRow.ToString());

                        appXL.LastCellsWithData(ref endRows, ref endCols);
                        // Same end-of-data search as in GetEarthworkDivisionsFromList: first blank
                        // in column B, then one row up.
                        endRows = appXL.FindValueInColumn("", "B", mySummary.Division[idDivision].Details[idSheet].StartingRow, endRows, false);
                        mySummary.Division[idDivision].Details[idSheet].EndingRow = endRows - 1;
                        mySummary.Division[idDivision].Details[idSheet].EndingStation = appXL.GetCellValue((modEarthwork.colDetail.cStation) + mySummary.Division[idDivision].Details[idSheet].EndingRow.ToString());


                    }//foreach
                }//using

                return mySummary.Division[idDivision];
            }
            catch (Exception ex)
            {   Debug.Print(ex.Message); return default(SummaryDivision);}
        }


        /// <summary>
        /// Reads the alignment name and its start and end stations from a report XML file into the
        /// ref arguments. It returns "" on success, or an error message on failure without
        /// throwing.
        /// </summary>
        public static string GetEarthworkAlignment(string xmlReportName, ref string algName, ref string strStartingStation, ref string strEndingStation, bool UseAlgObject = false)
        {
            XmlDocument xmlDoc;
            XmlNode xNode;
            clsEarthworkXML.AlignmentInformation algInfo = new clsEarthworkXML.AlignmentInformation();

            try
            {
                xmlDoc = new XmlDocument();
                // With no resolver, the document does not fetch external resources such as DTDs
                // while loading.
                xmlDoc.XmlResolver = null;

                xmlDoc.Load(xmlReportName);
		        if (xmlDoc == null) { return "Cannot open file: " + xmlReportName;}

                using (clsEarthworkXML myEW = new clsEarthworkXML())
                {
                    //Get the Alignment node
                    xNode = myEW.GetNode_Alignment(xmlDoc);
                    if (xNode == null ) { return "Cannot get Alignment XML Node"; }

                    algInfo.algName = "";
                    // AlignmentAttributes fills the name and both stations through ref; a false
                    // result ends the call with a message and leaves the caller's ref arguments
                    // unchanged.
                    if (!myEW.AlignmentAttributes(xNode, ref algInfo.algName, ref algInfo.dStartingStation, ref algInfo.dEndingStation)) { return "Cannot get Alignment XML Attributes"; }
                }


                algName = algInfo.algName;
                // The stations are turned into text with the current culture's number format.
                strStartingStation = algInfo.dStartingStation.ToString();
                strEndingStation = algInfo.dEndingStation.ToString();

                return "";
            }
            catch (Exception ex) { return "Exception: " + ex.Message; }

        }

        //****************************************
        //****************************************
        public static bool Earthwork_Process_Detail(String FileName, FormData ewDetails, ProgressBar pBar, Label lblMessage)
        {

            // Builds one worksheet per entry of ewDetails.ewDetails in the workbook FileName. The
            // first failing XML file stops the run with a message in lblMessage; the workbook is
            // saved only through the CloseFile(true) call after the loop.
            XmlDocument xmlDoc;
            XmlNode xNode;

            clsEarthworkXML.AlignmentInformation algInfo = new clsEarthworkXML.AlignmentInformation();
            clsEarthworkXML.XSectionsData XSInfo = new clsEarthworkXML.XSectionsData();

            XmlNode xCrossSection;

            string mTempDir;
            string myFileName;
            double dStationStart;
            double dStationEnd;
            int idXML = 0;

            lblMessage.Text = "Initializing";

            // The bar's size is taken from the detail count plus three; this method advances it
            // once after the Excel start and once for each XML file.
            modEarthMain.myDialogs.ProgressBarSetup(pBar, 1, ewDetails.ewDetails.Count+3, 1);

            if (!System.IO.File.Exists(FileName))
            {
                lblMessage.Text = "Excel file does not exist :" + FileName;
                return false;
            }

            // Must run before the first colDetail letter is used below.
            SetColumns();

            // A missing TEMP variable gives null here; Path.Combine then throws inside the try,
            // which kills Excel and reports the exception.
            mTempDir = System.Environment.GetEnvironmentVariable("TEMP");

            try
            {
                using (clsApp_Excel appXL = new clsApp_Excel())
                {

                    lblMessage.Text = "Initializing Excel";
                    modEarthMain.myDialogs.ProgressBarUpdate(pBar);

                    // Excel is started only when IsRunning reports that it is not already running.
                    if (!appXL.IsRunning(false, true))
                    {
                        if (!appXL.AppStart()) { lblMessage.Text = "Cannot start Microsoft Excel"; return false; }
                    }

                    // A failed open kills Excel; the failures after the file is open call
                    // CloseExcel instead.
                    if (!appXL.OpenFile(FileName, false)) { modEarthMain.KillExcel(); lblMessage.Text = "Cannot open Microsoft Excel spreadsheet file: " + FileName; return false; }

                    //*** For each xmlFile in ew.ewDetails ....
                    foreach (ewDetailData ewDetail in ewDetails.ewDetails)
                    {
                        // A missing XML file ends the whole run, including the sheets not yet
                        // processed.
                        if (!System.IO.File.Exists(ewDetail.xmlFilename))
                        {
                            modEarthMain.CloseExcel();
                            lblMessage.Text = "Civil 3D Quantities Report XML file does not exist :" + ewDetail.xmlFilename;
                            return false;
                        }


                        // idXML numbers the files from 1, and FormatWorksheetName uses it only as
                        // a prefix for names that are too long.
                        idXML++;
                        lblMessage.Text = "Processing Civil 3D Quantities Report: " + System.IO.Path.GetFileName(ewDetail.xmlFilename);

                        modEarthMain.myDialogs.ProgressBarUpdate(pBar);

                        // For WorksheetName "Main Road.xml" this gives sheet "Main Road" and CSV
                        // file "EarthworkDetail-Main Road.csv" in the TEMP folder.
                        myFileName = FormatWorksheetName(ewDetail.WorksheetName, idXML);
                        string csvFile = System.IO.Path.Combine(mTempDir, "EarthworkDetail-" + myFileName + ".csv");

                        xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;


                        xmlDoc.Load(ewDetail.xmlFilename);
                        if (xmlDoc == null) { modEarthMain.CloseExcel(); lblMessage.Text = "Civil 3D Quantities Report: " + ewDetail.xmlFilename; return false; }

                        using (clsEarthworkXML myEW = new clsEarthworkXML())
                        {
                            //Get the Alignment node
                            xNode = myEW.GetNode_Alignment(xmlDoc);
                            if (xNode == null) { modEarthMain.CloseExcel(); lblMessage.Text = "Cannot get Alignment XML Node"; return false; }

                            algInfo.algName = "";
                            if (!myEW.AlignmentAttributes(xNode, ref algInfo.algName, ref algInfo.dStartingStation, ref algInfo.dEndingStation)) { modEarthMain.CloseExcel(); lblMessage.Text = "Cannot get Alignment XML Attributes"; return false; }
                            // The alignment's station range bounds which cross sections
                            // ProcessCrossSections writes.
                            dStationStart = algInfo.dStartingStation;
                            dStationEnd = algInfo.dEndingStation;

                            //get the Profile and Cross Sections node
                            xCrossSection = myEW.GetNode_CrossSections(xNode);
                            if (xCrossSection == null) { modEarthMain.CloseExcel(); lblMessage.Text = "Cannot get Cross Section XML Node"; return false; }

                            XSInfo.xName = "";
                            // Only the success of this read matters to the flow here; a false
                            // result aborts the run.
                            if (!myEW.CrossSectionsAttributes(xCrossSection, ref XSInfo.xName, ref XSInfo.xStartingStation, ref XSInfo.xEndingStation)) { modEarthMain.CloseExcel(); lblMessage.Text = "Cannot get Cross Section XML Attributes"; return false; }

                            //Process XML data -- Write the cross section data to the csv file
                            if (!myEW.ProcessCrossSections(xCrossSection, dStationStart, dStationEnd, csvFile, true, ewDetails.moUseMarsh, ewDetails.moUseEBS,ewDetails.moBackfillMarsh, ewDetails.moBackfillEBS)) { modEarthMain.CloseExcel(); lblMessage.Text = "Error processing XML Cross Sections"; return false; }
                        }//use

                        // A missing sheet is first created from the template; WorksheetCopy is
                        // then called with the template on every pass, so a sheet left from an
                        // earlier run is laid out again before the new data goes in.
                        if (!appXL.WorksheetExists(myFileName)) { appXL.WorksheetInsert(myFileName, "Template-Detail"); }
                        appXL.WorksheetCopy("Template-Detail", myFileName);

                        // Only this call names the sheet; the next six use the form without a
                        // sheet name, so this call must come first.
                        appXL.UpdateCell(myFileName, colDetail.cExpandedCut + EXPANSION_FACTOR_ROW_DETAIL.ToString(), ewDetails.efCut.ToString());
                        appXL.UpdateCell(colDetail.cExpandedFill + EXPANSION_FACTOR_ROW_DETAIL.ToString(), ewDetails.efFill.ToString());
                        appXL.UpdateCell(colDetail.cExpandedMarshBackFill + EXPANSION_FACTOR_ROW_DETAIL.ToString(), ewDetails.efMarshBackfill.ToString());
                        appXL.UpdateCell(colDetail.cExpandedRock + EXPANSION_FACTOR_ROW_DETAIL.ToString(), ewDetails.efRock.ToString());
                        appXL.UpdateCell(colDetail.cExpandedEBSBackfill + EXPANSION_FACTOR_ROW_DETAIL.ToString(), ewDetails.efEBSBackfill.ToString());
                        appXL.UpdateCell(colDetail.cReducedMarshInFill + EXPANSION_FACTOR_ROW_DETAIL.ToString(), ewDetails.efReducedMarsh.ToString());
                        appXL.UpdateCell(colDetail.cReducedEBSInFill + EXPANSION_FACTOR_ROW_DETAIL.ToString(), ewDetails.efReducedEBS.ToString());

                        // The CSV rows start at the same fixed row that the summary stage later
                        // reads from.
                        appXL.ImportCSV(csvFile, myFileName, DATA_ROW_START_DETAIL, true);

                        //Format number ranges
                        int formatRows = 0;
                        int formatCols = 0;
                        // Measured after the import, so formatRows is the last row of the new
                        // data.
                        appXL.LastCellsWithData(ref formatRows, ref formatCols);
  
                        // Number-formats the block from column cReducedMarshInFill at the first
                        // data row to LastColumn at the last used row.
                        appXL.FormatNumberRange(colDetail.cReducedMarshInFill + DATA_ROW_START_DETAIL, colDetail.LastColumn + formatRows.ToString(), 0, true);
                        appXL.SetCell("A1");
                        // The title keeps "--" as a marker: Earthwork_Process_Summary swaps it for
                        // the division number, so alignment "Main St" gives "DIVISION -- MAIN ST"
                        // here and later "DIVISION 2 - MAIN ST" for division 2.
                        appXL.UpdateCell("A1", ("Division -- " + algInfo.algName).ToUpper());
                        appXL.AlignCell("A1", clsApp_Excel.XL_Justification.xlLeft);

                    }//foreach

                    // Saves and closes the workbook once, after every XML file has its sheet.
                    appXL.CloseFile(true);
                }//using

                modEarthMain.CloseExcel();

                return true;
            }

            catch (Exception ex)
            {
                // Any exception kills Excel rather than closing it, so unsaved changes of this run
                // are not kept by this method.
                modEarthMain.KillExcel();
                lblMessage.Text = "Exception: " + ex.Message;
                return false;
            }

        }
        //****************************************

        //****************************************
        //****************************************
        public static bool Earthwork_Process_Summary(string FileName, FormData ewSummary, ProgressBar pBar, Label lblMessage)
        {
            // Builds the EarthworkSummary sheet from detail sheets that already exist, in three
            // passes over SummaryIDs: first it reads the sheet ranges, then it sizes the division
            // tables and works out their rows, and then it writes the row, subtotal and total
            // formulas. After that it renumbers the titles of the detail sheets.
            lblMessage.Text = "Initializing";

            int workbookSheets = 0;
            int rowPosition = 0;
            int colPosition = 0;
            string xlSheetName;
            string xlTotalFormula;
            string xlCellValue;
            string xlValue;
            MassOrdinateNote[] xlNotes = new MassOrdinateNote[1];

            // Fixed sheet name; each run lays this sheet out again from Template-Summary.
            string xlSummarySheet = "EarthworkSummary";

            if (!System.IO.File.Exists(FileName))
            {
                lblMessage.Text = "Excel file not found: " + FileName;
                return false;
            }
            // An empty division array stops the run before Excel is touched.
            if (ewSummary.ewSummary.Count() < 1)
             {
                lblMessage.Text = "No Summary Divisions extracted from Detail sheets";
                return false;
            }

            // Must run before the first colSummary or colDetail letter is used.
            SetColumns();

            try
            {
                using (clsApp_Excel appXL = new clsApp_Excel())
                {

                    lblMessage.Text = "Initializing Excel";
                    modEarthMain.myDialogs.ProgressBarUpdate(pBar);

                    if (!appXL.IsRunning(false, true))
                    {
                        if (!appXL.AppStart()) { lblMessage.Text = "Cannot start Microsoft Excel"; return false; }
                    }

                    if (!appXL.OpenFile(FileName, false)) { modEarthMain.KillExcel(); lblMessage.Text = "Cannot open Microsoft Excel spreadsheet file: " + FileName; return false; }

                    // Same create-then-copy pattern as the detail stage, so the summary is rebuilt
                    // from the template on each run.
                    if (!appXL.WorksheetExists(xlSummarySheet)) { appXL.WorksheetInsert(xlSummarySheet, "Template-Summary"); }
                    appXL.WorksheetCopy("Template-Summary", xlSummarySheet);

                    lblMessage.Text = "Processing Civil 3D Quantities Report";

                    modEarthMain.myDialogs.ProgressBarUpdate(pBar);
                    // Writes the factors into the factor row; the row formulas below refer to
                    // these cells, so changing a factor in the workbook changes every derived
                    // volume.
                    appXL.UpdateCell(xlSummarySheet, modEarthwork.colSummary.cReducedMarshInFill + EXPANSION_FACTOR_ROW_SUMMARY.ToString(), ewSummary.efReducedMarsh.ToString());
                    appXL.UpdateCell(modEarthwork.colSummary.cReducedEBSInFill + EXPANSION_FACTOR_ROW_SUMMARY.ToString(), ewSummary.efReducedEBS.ToString());
                    appXL.UpdateCell(modEarthwork.colSummary.cExpandedMarshBackFill + EXPANSION_FACTOR_ROW_SUMMARY.ToString(), ewSummary.efMarshBackfill.ToString());
                    appXL.UpdateCell(modEarthwork.colSummary.cExpandedEBSBackfill + EXPANSION_FACTOR_ROW_SUMMARY.ToString(), ewSummary.efEBSBackfill.ToString());
                    appXL.UpdateCell(modEarthwork.colSummary.cExpandedRock + EXPANSION_FACTOR_ROW_SUMMARY.ToString(), ewSummary.efRock.ToString());
                    appXL.UpdateCell(modEarthwork.colSummary.cExpandedFill + EXPANSION_FACTOR_ROW_SUMMARY.ToString(), ewSummary.efFill.ToString());


                    //Get Divisions from ewSummary
                    SummaryDivisions mySummary = new SummaryDivisions();
                    // Sized by the largest ID so that IDs index the array directly; the slots of
                    // IDs that are not selected stay default. An empty SummaryIDs makes Max throw,
                    // which the catch reports.
                    mySummary.Division = new SummaryDivision[ewSummary.SummaryIDs.Max() + 1];
                    // Count is the number of selected IDs, not the array length; it decides how
                    // many division tables are laid out.
                    mySummary.Count = ewSummary.SummaryIDs.Count;

                    foreach (int idSum in ewSummary.SummaryIDs)
                    {
                        Debug.Print (Information.UBound(mySummary.Division, 1).ToString());
                        Debug.Print(Information.UBound(ewSummary.ewSummary, 1).ToString());
                        // A sheet that cannot be read yields a default division, which has a null
                        // Details array: the summary stops there and says which division it was.
                        mySummary.Division[idSum] = GetEarthworkDivisionsFromList(appXL, idSum, ewSummary.ewSummary[idSum].WorksheetNames);
                        if (mySummary.Division[idSum].Details == null) { modEarthMain.CloseExcel(); lblMessage.Text = "Cannot read the detail worksheets of division " + idSum.ToString() + ": " + string.Join(", ", ewSummary.ewSummary[idSum].WorksheetNames); return false; }
                    }

                    // Reactivates the summary sheet, because reading the divisions left the last
                    // detail sheet active.
                    appXL.SetWorksheet(xlSummarySheet);



                    //Add rows for Divisions...
                    if (mySummary.Count >= 0)
                    {
                        // The number of division tables to lay out is the number of selected
                        // divisions.
                        workbookSheets = mySummary.Count;
                    }
                    else
                    {
                        workbookSheets = Microsoft.VisualBasic.Information.UBound(mySummary.Division, 1) - Microsoft.VisualBasic.Information.LBound(mySummary.Division, 1) + 1;
                    }

                    // The template holds two division tables: one division deletes the second, two
                    // keep both, and three or more copy the template block once for each extra
                    // division.
                    switch(workbookSheets)
                    {
                        case 1:
                            //Delete Range (template sheet has room for 2 divisions)
                            appXL.RowsDelete(DIVISION_TEMPLATE_ROW_START, DIVISION_TEMPLATE_ROW_END);
                            break;

                        case 2:
                            break;

                        default:
                            // Extra tables go in from row 16 onward, each one block below the
                            // previous, so tables 3 and 4 start at 16 and 16 +
                            // DIVISION_TEMPLATE_ROWS.
                            rowPosition = 16; //6 rows per table

                            for (int idWS = 3; idWS <= workbookSheets; idWS++)
                            {
                                int idStart = rowPosition;
                                int idEnd = rowPosition + DIVISION_TEMPLATE_ROWS - 1;

                                // Blank rows are inserted first so that copying the template block
                                // does not overwrite the rows below.
                                appXL.RowsInsert(idStart, idEnd);
                                appXL.RowsCopy(DIVISION_TEMPLATE_ROW_START, DIVISION_TEMPLATE_ROW_END, idStart);

                                // The heading goes on the block's first row and the subtotal label
                                // on its second-to-last row; with 6 rows starting at 16, idEnd is
                                // 20 after the decrement.
                                idEnd--;
                                // The headings are numbered by table position (3, 4, ...), not by
                                // division ID.
                                appXL.UpdateCell("A" + idStart.ToString(), (("Division " + idWS.ToString())).ToUpper());
                                appXL.UpdateCell("A" + idEnd.ToString(), ("Division " + idWS.ToString() + " Subtotal").ToUpper());

                                rowPosition = rowPosition + DIVISION_TEMPLATE_ROWS;
                            }//for
                            break;

                    }//switch

                    appXL.SetWorksheet(xlSummarySheet);
                    modEarthMain.myDialogs.ProgressBarUpdate(pBar);

                    // Second pass: rowPosition is the first detail row of the current table,
                    // starting from the fixed first data row of the summary.
                    rowPosition = DATA_ROW_START_SUMMARY;
                    int oldStart;


                    // Indexed by division ID, like mySummary.Division. The loops run over the
                    // selected IDs only, so the slots of IDs left out are never written.
                    xlNotes = new MassOrdinateNote[Microsoft.VisualBasic.Information.UBound(mySummary.Division, 1) + 1];

                    foreach (int idDivision in ewSummary.SummaryIDs)
                    {
                        // oldStart is reused here as the number of extra rows needed beyond the
                        // template's three.
                        oldStart = 1;
                        int endSheet = mySummary.Division[idDivision].Count;
                        // Each template table has three detail rows, so shorter divisions delete
                        // the spare rows and longer ones insert rows.
                        if (endSheet < 3)
                        {
                            //3, 5 rows are rows before summary, total, and after beyond the details

                            int endRowX = rowPosition + (3 - endSheet) - 1;

                            // With rowPosition 10 and Count 1, endRowX is 11 and rows 10–11 go,
                            // giving StartingRow 9, details 10–10 and EndingRow 12.
                            appXL.RowsDelete(rowPosition, endRowX);

                            mySummary.Division[idDivision].StartingRow = rowPosition - 1;
                            mySummary.Division[idDivision].StartingRow_Details = rowPosition;
                            mySummary.Division[idDivision].EndingRow_Details = mySummary.Division[idDivision].StartingRow_Details + endSheet - 1;
                            mySummary.Division[idDivision].EndingRow = mySummary.Division[idDivision].EndingRow_Details + 2;


                            // Moves back by the number of deleted rows, so the later step of one
                            // block lands on the next table's moved-up first row.
                            rowPosition = rowPosition - (endRowX - rowPosition + 1);
                        }
                        else if (endSheet > 3)
                        {
                            // With rowPosition 10 and Count 5: rowPosition becomes 11, two rows
                            // are inserted at 12–13, StartingRow and StartingRow_Details are 10,
                            // EndingRow_Details is 14 and EndingRow is 16.
                            rowPosition++;
                            oldStart = endSheet - 3;
                            int endRowX = rowPosition + oldStart - 1;

                            appXL.RowsInsert(rowPosition + 1, endRowX + 1);

                            mySummary.Division[idDivision].StartingRow = rowPosition - 1;
                            mySummary.Division[idDivision].StartingRow_Details = rowPosition - 1;
                            mySummary.Division[idDivision].EndingRow_Details = mySummary.Division[idDivision].StartingRow_Details + endSheet - 1;
                            mySummary.Division[idDivision].EndingRow = mySummary.Division[idDivision].EndingRow_Details + 1 + 1;

                            //For next worksheet

                            rowPosition = rowPosition + oldStart - 1;
                        }//else if
                        else
                        {
                            // Exactly three sheets fill the template rows, so the rows are only
                            // recorded.
                            mySummary.Division[idDivision].StartingRow = rowPosition - 1;
                            mySummary.Division[idDivision].StartingRow_Details = rowPosition;
                            mySummary.Division[idDivision].EndingRow_Details = mySummary.Division[idDivision].StartingRow_Details + endSheet - 1;
                            mySummary.Division[idDivision].EndingRow = mySummary.Division[idDivision].EndingRow_Details + 2;


                        }

                        // Moves to the first detail row of the next table in the template layout.
                        rowPosition = rowPosition + DIVISION_TEMPLATE_ROWS;




                    }//foreach


                    modEarthMain.myDialogs.ProgressBarUpdate(pBar);

                    //Write Division Rows
                    xlTotalFormula = "";
                    // oldStart now serves as the first index into Details.
                    oldStart = 0;

                    foreach (int idDivision in ewSummary.SummaryIDs)
                    {
                        int endSheet = mySummary.Division[idDivision].Count - 1;
                        rowPosition = mySummary.Division[idDivision].StartingRow_Details;
                        // Collects each division's detail range with "ZZ" in place of a column
                        // letter; rows 10–12 and 18–22 give "ZZ10:ZZ12,ZZ18:ZZ22,", which becomes
                        // the grand total later.
                        xlTotalFormula = xlTotalFormula + "ZZ" + mySummary.Division[idDivision].StartingRow_Details.ToString() + ":ZZ" + mySummary.Division[idDivision].EndingRow_Details.ToString() + ",";

                        for (int idSheet = oldStart; idSheet <= endSheet; idSheet++)
                        {
                            // Stops writing if a division has more sheets than the detail rows set
                            // aside for it.
                            if (rowPosition > mySummary.Division[idDivision].EndingRow_Details) { break; }

                            // xlString is the summary row; rowStart and rowEnd are the data rows
                            // on the detail sheet.
                            var xlString = rowPosition.ToString();
                            var rowStart = mySummary.Division[idDivision].Details[idSheet].StartingRow.ToString();
                            var rowEnd = mySummary.Division[idDivision].Details[idSheet].EndingRow.ToString();


                            //Set Division Name
                            xlSheetName = mySummary.Division[idDivision].Details[idSheet].xlSheetName;
                            // The sheet name is quoted for use in cross-sheet references such as
                            // 'Main Road'!J5, while the plain name is shown in the division
                            // column.
                            xlSheetName = "'" + xlSheetName + "'";
                            appXL.UpdateCell(modEarthwork.colSummary.cDivision + xlString, mySummary.Division[idDivision].Details[idSheet].xlSheetName.ToUpper());
                            appXL.AlignCell(modEarthwork.colSummary.cDivision + xlString, clsApp_Excel.XL_Justification.xlLeft);

                            //Set Station
                            xlCellValue = mySummary.Division[idDivision].Details[idSheet].StartingStation + "/" + mySummary.Division[idDivision].Details[idSheet].EndingStation;
                            appXL.UpdateCell(modEarthwork.colSummary.cStation + xlString, xlCellValue);

                            // Blank Location field
                            appXL.UpdateCell(modEarthwork.colSummary.cLocation + xlString, "");

                            //Get Cut Volume
                            appXL.SumColumn((xlSheetName + "!" + modEarthwork.colDetail.cVolCut), rowStart, rowEnd, xlString, modEarthwork.colSummary.cVolCut);

                            //Get EBS Volume
                            appXL.SumColumn((xlSheetName + "!" + modEarthwork.colDetail.cVolEBS), rowStart, rowEnd, xlString, modEarthwork.colSummary.cVolEBS);

                            //Get Salvaged Volume
                            appXL.SumColumn((xlSheetName + "!" + modEarthwork.colDetail.cVolSalvaged), rowStart, rowEnd, xlString, modEarthwork.colSummary.cVolSalvaged);

                            //Get Material
                            xlCellValue = "=(" + modEarthwork.colSummary.cVolCut + xlString + "-" + modEarthwork.colSummary.cVolSalvaged + xlString + ")";
                            appXL.UpdateCell(modEarthwork.colSummary.cVolMaterial + xlString, xlCellValue);

                            //Get Marsh Volume
                            appXL.SumColumn((xlSheetName + "!" + modEarthwork.colDetail.cVolMarshExc), rowStart, rowEnd, xlString, modEarthwork.colSummary.cVolMarshExc);

                            //Get Rock Volume
                            appXL.SumColumn((xlSheetName + "!" + modEarthwork.colDetail.cVolRockExc), rowStart, rowEnd, xlString, modEarthwork.colSummary.cVolRockExc);

                            //Reduced Marsh Fill Volume
                            xlCellValue = "=(" + modEarthwork.colSummary.cVolMarshExc + xlString + "*" + modEarthwork.colSummary.cReducedMarshInFill + EXPANSION_FACTOR_ROW_SUMMARY.ToString() + ")";
                            appXL.UpdateCell(modEarthwork.colSummary.cReducedMarshInFill + xlString, xlCellValue);

                            //Reduced EBS Fill Volume
                            xlCellValue = "=(" + modEarthwork.colSummary.cVolEBS + xlString + "*" + modEarthwork.colSummary.cReducedEBSInFill + EXPANSION_FACTOR_ROW_SUMMARY.ToString() + ")";
                            appXL.UpdateCell(modEarthwork.colSummary.cReducedEBSInFill + xlString, xlCellValue);

                            //Expanded Marsh Borrow Backfill
                            xlCellValue = "=(" + modEarthwork.colSummary.cVolMarshExc + xlString + "*" + modEarthwork.colSummary.cExpandedMarshBackFill + EXPANSION_FACTOR_ROW_SUMMARY.ToString() + ")";
                            appXL.UpdateCell(modEarthwork.colSummary.cExpandedMarshBackFill + xlString, xlCellValue);

                            //Expanded EBS Borrow Backfill
                            xlCellValue = "=(" + modEarthwork.colSummary.cVolEBS + xlString + "*" + modEarthwork.colSummary.cExpandedEBSBackfill + EXPANSION_FACTOR_ROW_SUMMARY.ToString() + ")";
                            appXL.UpdateCell(modEarthwork.colSummary.cExpandedEBSBackfill + xlString, xlCellValue);

                            //Expanded Rock Volume
                            xlCellValue = "=(" + modEarthwork.colSummary.cVolRockExc + xlString + "*" + modEarthwork.colSummary.cExpandedRock + EXPANSION_FACTOR_ROW_SUMMARY.ToString() + ")";
                            appXL.UpdateCell(modEarthwork.colSummary.cExpandedRock + xlString, xlCellValue);

                            //Unexpanded Fill Volume
                            appXL.SumColumn((xlSheetName + "!" + modEarthwork.colDetail.cVolFill), rowStart, rowEnd, xlString, modEarthwork.colSummary.cUnexpandedFill);

                            //Expanded Fill Volume
                            xlCellValue = "=((" +
                                modEarthwork.colSummary.cUnexpandedFill + xlString +
                                "-" + modEarthwork.colSummary.cExpandedRock + xlString;
                            if(ewSummary.moUseMarsh) xlCellValue = xlCellValue + "-" +                                
                                modEarthwork.colSummary.cReducedMarshInFill + xlString;
                            if(ewSummary.moUseEBS) xlCellValue = xlCellValue + "-" +
                                modEarthwork.colSummary.cReducedEBSInFill + xlString;
                            xlCellValue = xlCellValue +

                                ")*" +
                                modEarthwork.colSummary.cExpandedFill + EXPANSION_FACTOR_ROW_SUMMARY.ToString() + ")";

                            appXL.UpdateCell(modEarthwork.colSummary.cExpandedFill + xlString, xlCellValue);

                            //Mass Ord
                            xlCellValue = "=(" + modEarthwork.colSummary.cVolMaterial + xlString;
                            if (ewSummary.moBackfillMarsh) xlCellValue = xlCellValue + "-" + modEarthwork.colSummary.cExpandedMarshBackFill + xlString;
                            if (ewSummary.moBackfillEBS) xlCellValue = xlCellValue + "-" + modEarthwork.colSummary.cExpandedEBSBackfill + xlString;
                            
                            xlCellValue = xlCellValue +
                                "-(" + modEarthwork.colSummary.cUnexpandedFill + xlString +
                                "-" + modEarthwork.colSummary.cExpandedRock + xlString;
                            if (ewSummary.moUseMarsh) xlCellValue = xlCellValue + "-" + modEarthwork.colSummary.cReducedMarshInFill + xlString;
                            if (ewSummary.moUseEBS) xlCellValue = xlCellValue + "-" + modEarthwork.colSummary.cReducedEBSInFill + xlString;

                            xlCellValue = xlCellValue +

                                ")*" +
                                modEarthwork.colSummary.cExpandedFill + EXPANSION_FACTOR_ROW_SUMMARY.ToString() + ")";
                            appXL.UpdateCell(modEarthwork.colSummary.cMassOrd + xlString, xlCellValue);

                            //Get Waste
                            xlCellValue = "=IF(" + modEarthwork.colSummary.cMassOrd + xlString + ">0," + modEarthwork.colSummary.cMassOrd + xlString + ",0)";
                            appXL.UpdateCell(modEarthwork.colSummary.cWaste + xlString, xlCellValue);

                            //Get Borrow
                            xlCellValue = "=IF(" + modEarthwork.colSummary.cMassOrd + xlString + "<0,ABS(" + modEarthwork.colSummary.cMassOrd + xlString + "),0)";
                            appXL.UpdateCell(modEarthwork.colSummary.cBorrow + xlString, xlCellValue);

                            //Blank Comment field
                            appXL.UpdateCell(modEarthwork.colSummary.cComment + xlString, "");
         
                            //Goto next row
                            rowPosition++;


                        }//for on idSheet

                        //SUM FORMULAS
                        //Create Mass Ord Note
                        xlNotes[idDivision].NoteRow = mySummary.Division[idDivision].EndingRow_Details + 1;
                        // Any MASSID token in BorrowText becomes the address of this division's
                        // mass-ordinate subtotal cell.
                        xlNotes[idDivision].BorrowText = Strings.Replace(xlNotes[idDivision].BorrowText, "MASSID", modEarthwork.colSummary.cMassOrd + xlNotes[idDivision].NoteRow.ToString(), 1, -1, CompareMethod.Binary);

                        var rowStartX = mySummary.Division[idDivision].StartingRow_Details.ToString();
                        var rowEndX = mySummary.Division[idDivision].EndingRow_Details.ToString();
                        var xlTotalRow = (mySummary.Division[idDivision].EndingRow_Details + 1).ToString();

                        // Each call sums one summary column over the division's detail rows into
                        // the subtotal row.
                        appXL.SumColumn(modEarthwork.colSummary.cVolCut, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cVolEBS, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cVolSalvaged, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cVolMaterial, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cVolMarshExc, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cVolRockExc, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cReducedMarshInFill, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cReducedEBSInFill, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cExpandedMarshBackFill, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cExpandedEBSBackfill, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cExpandedRock, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cUnexpandedFill, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cExpandedFill, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cMassOrd, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cWaste, rowStartX, rowEndX, xlTotalRow);
                        appXL.SumColumn(modEarthwork.colSummary.cBorrow, rowStartX, rowEndX, xlTotalRow);

                        appXL.UpdateCell(modEarthwork.colSummary.cComment + xlNotes[idDivision].NoteRow.ToString(), xlNotes[idDivision].NoteText);

                        //rowposition = endrow
                        rowPosition = mySummary.Division[idDivision].EndingRow_Details + 1;
                    }//foreach

                    //Write Total Row
                    var xlTotalRowX = mySummary.Division[Microsoft.VisualBasic.Information.UBound(mySummary.Division, 1)].EndingRow + 1;
                    var xlRow = xlTotalRowX.ToString();
                    // Adding "=SUM(" and dropping the trailing comma turns the ranges into one
                    // formula, such as "=SUM(ZZ10:ZZ12,ZZ18:ZZ22)".
                    xlTotalFormula = "=SUM(" + xlTotalFormula;


                    var length = Microsoft.VisualBasic.Strings.Len(xlTotalFormula);
                    xlTotalFormula = Microsoft.VisualBasic.Strings.Mid(xlTotalFormula, 1, length - 1) + ")";
                    
                    // Each column gets the formula with "ZZ" replaced by its own letter; because
                    // only detail ranges are listed, the subtotal rows are not counted twice.
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cVolCut, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cVolCut + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cVolEBS, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cVolEBS + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cVolSalvaged, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cVolSalvaged + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cVolMaterial, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cVolMaterial + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cVolMarshExc, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cVolMarshExc + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cVolRockExc, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cVolRockExc + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cReducedMarshInFill, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cReducedMarshInFill + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cReducedEBSInFill, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cReducedEBSInFill + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cExpandedMarshBackFill, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cExpandedMarshBackFill + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cExpandedEBSBackfill, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cExpandedEBSBackfill + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cExpandedRock, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cExpandedRock + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cUnexpandedFill, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cUnexpandedFill + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cExpandedFill, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cExpandedFill + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cMassOrd, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cMassOrd + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cWaste, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cWaste + xlRow, xlValue);
                    xlValue = Microsoft.VisualBasic.Strings.Replace(xlTotalFormula, "ZZ", modEarthwork.colSummary.cBorrow, 1, -1, CompareMethod.Binary);
                    appXL.UpdateCell(modEarthwork.colSummary.cBorrow + xlRow, xlValue);


                    colPosition = 0;
                    int noteRow = 0;
                    // Uppercases column A of the summary sheet, from row 1 to the last used row.
                    appXL.LastCellsWithData(ref noteRow, ref colPosition);
                    appXL.ColumnCaseChange("A1:" + "A" + noteRow.ToString(), "U");




                    //Update Division titles on detail sheets
                    foreach (int idDivision in ewSummary.SummaryIDs)
                    {
                        oldStart = 0;
                        // A division with no sheets has an upper bound of −1, so the loop does not
                        // run.
                        for (int idSheet = oldStart; idSheet <= Microsoft.VisualBasic.Information.UBound(mySummary.Division[idDivision].Details, 1); idSheet++)
                        {
                            xlSheetName = mySummary.Division[idDivision].Details[idSheet].xlSheetName;

                            // A sheet that cannot be activated keeps its old title and is skipped
                            // without a message.
                            if (appXL.SetWorksheet(xlSheetName) == true)
                            {
                                xlCellValue = appXL.GetCellValue("A1");

                                // A title from the detail stage still holds "--", so "DIVISION --
                                // MAIN ST" becomes "DIVISION 2 - MAIN ST".
                                if (Strings.InStr(xlCellValue, "--", CompareMethod.Text) > 0)
                                {
                                    xlCellValue = Strings.Replace(xlCellValue, "--", idDivision.ToString() + " -", 1, -1, CompareMethod.Binary);
                                }
                                else if (Strings.InStr(xlCellValue, " - ", CompareMethod.Text) > 0)
                                {
                                    // A title from an earlier run is split at its first "-":
                                    // "DIVISION 1 - MAIN ST" gives "Division 2 -  MAIN ST", with
                                    // the space after the hyphen kept.
                                    var xlMsg = Strings.Split(xlCellValue, "-", 2, CompareMethod.Binary);
                                    xlCellValue = "Division " + idDivision.ToString() + " - " + xlMsg[1];
                                }
                                else if (Strings.Len(Strings.Trim(xlCellValue)) == 0)
                                {
                                    // A blank title becomes just the division label, and any other
                                    // text gets the label as a prefix.
                                    xlCellValue = "Division " + idDivision.ToString();
                                }
                                else
                                {
                                    xlCellValue = "Division " + idDivision.ToString() + " - " + xlCellValue;
                                }

                                appXL.UpdateCell("A1", xlCellValue);

                            }//if
                        }//for
                    }//foreach


                    // Saves and closes the workbook only after the summary and every title are
                    // written.
                    appXL.CloseFile(true);
                }//using

                modEarthMain.CloseExcel();

                return true;
            }

            catch (Exception ex)
            {
                // As in the detail stage, an exception kills Excel instead of saving.
                modEarthMain.KillExcel();
                lblMessage.Text = "Exception: " + ex.Message;
                return false;}

        }
        //****************************************

        public static string FormatWorksheetName(string InputName, int SheetNumber = 0)
        {
            //limit to 31 characters
            var OutputName = InputName.Replace(".xml", "");
            // Long names keep their first 28 characters behind the number, so SheetNumber 3 gives
            // "3-" plus 28 characters, 30 in all.
            if (OutputName.Length > XL_MAX_SHEET_NAME_LENGTH) { OutputName = SheetNumber.ToString() + "-" + Microsoft.VisualBasic.Strings.Left(OutputName, 28); }
            //replace invalid characters
            OutputName = OutputName.Replace("?", "-");
            OutputName = OutputName.Replace("[", "-");
            OutputName = OutputName.Replace("]", "-");

            return OutputName;
        }

    }//modEarthwork
}//namespace
