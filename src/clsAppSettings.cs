/*
 * Stores report settings in the per-user Visual Basic settings registry store through
 * Interaction.GetSetting and SaveSetting, and turns them into numeric format strings, report file
 * types and survey file paths. Two groups are kept apart: the ApplicationSettings struct cached in
 * MySettings under AppName, which the constructor loads, and the AppData survey-copy paths kept
 * under the application title. The stored precision digit counts reach callers only through the
 * Format* properties, which SetPrecisionFormats rebuilds after each load, save or reset. The
 * remaining helpers convert between precision strings, file extensions, ReportFileType values and
 * save-dialog filter positions.
 */
using System;

using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic;

namespace JaldaLor
{
    public class clsAppSettings
    {
        /// <summary>
        /// Used only for Info.Title, which is the registry application name for the AppData
        /// overloads of LoadSettings and SaveSettings, not MySettings.AppName.
        /// </summary>
        private ApplicationBase applicationBase;

        /// <summary>
        /// Cached copy of the application settings that every load, save, reset and format method
        /// reads or replaces. It is a struct, so callers get copies and must pass changes back
        /// through SaveSettings.
        /// </summary>
        private ApplicationSettings MySettings;

        /// <summary>
        /// AppName and AppSettingsName are set by the constructor and name the registry key and
        /// section for the other fields. OutputFileType is derived from OutputFileExt and is never
        /// stored on its own.
        /// </summary>
        public struct ApplicationSettings
        {
            public string AppName;
            public string AppSettingsName;
            public bool AutoOpen;
            public clsOutput.ReportFileType OutputFileType;
            public string OutputFileExt;
            public string OutputFileTextCase;
            public int Precision_Station;
            public int Precision_Coordinate;
            public int Precision_Elevation;
            public int Precision_Offset;
            public int Precision_Super;
            public int Precision_Direction;
            public EarthworkSettings Report_Earthwork;
        }

        /// <summary>
        /// Filled by LoadSettings(ref AppData). Only SourcePath and DestinationPath are persisted;
        /// the ini file name and both file arrays are rebuilt from them on each load.
        /// </summary>
        public struct AppData
        {
            public string SourcePath;
            public string DestinationPath;
            public string ReplicationIniFile;
            public string[] SourceFiles;
            public string[] DestinationFiles;
        }

        public struct CourseTableSettings
        {
            public bool AddClosure;
            public string ClosurePrecision;
            public bool DisplayWithDegreeSymbol;
            public bool IncludeNE;
            public int Height;
            public int Width;
        }
        public struct DescribePointSettings
        {
            public double OffsetLeft;
            public double OffsetRight;
            public bool SelectByOffset;
            public bool SortByStation;
            public bool SortByPointNumber;
            public bool SortByPointName;
            public int Height;
            public int Width;
        }

        /// <summary>
        /// Loaded and saved as a unit by LoadEarthworkSettings and SaveEarthworkSettings, and kept
        /// in MySettings.Report_Earthwork.
        /// </summary>
        public struct EarthworkSettings
        {
            public double efFill;
            public double efRock;
            public double efCut;
            public double efMarshBackfill;
            public double efEBSBackfill;
            public double efReducedMarsh;
            public double efReducedEBS;
            public bool moBackfillMarsh;
            public bool moBackfillEBS;
            public bool moUseMarsh;
            public bool moUseEBS;
            public bool AllDetailsToOneSummary;
            public int Height;
            public int Width;
        }

        public struct FeatureLineSettings
        {
            public bool OffsetFromAlignment;
            public int Height;
            public int Width;
        }

        public struct LegalDescriptionSettings
        {
            public bool AreaAsAcres;
            public bool StartAtControlPoint;
            public bool IncludeHeader;
            public string TownName;
            public string CountyName;
            public string Township;
            public string Range;
            public string Section;
            public string Quarter1;
            public string Quarter2;
            public int Height;
            public int Width;
        }

        public struct ListRefSettings
        {
            public string ProjectPath;
            public bool ListXREFs;
            public bool ListDataShortcuts;
            public string DataShortcutPath;
            public int Height;
            public int Width;
        }

        public struct PointToSurfaceSettings
        {
            public string SurveyFileName;
            public bool fromPointGroup;
            public double Tolerance1;
            public double Tolerance2;
            public int Height;
            public int Width;
        }

        public enum PipeReportType
        {
            pipeUndefined,
            pipeStormSewerPipes,
            pipeStormSewerStructures,
            pipeBothStormSewerPipesAndStructures,
            pipeCulvertSummary
        }

        public struct PipeSettings
        {
            public string PayItemListFile;
            public PipeReportType ReportType;
            public string PayItemFolder;
            public int Height;
            public int Width;
        }

        public struct ProfileGradesSettings
        {
            public double DepthToSurface;
            public bool UseSuperInsideLane;
            public bool UseEntityOffsets;
            public bool UseOffsetRange;
            public bool UseOffsetValues;
            public double StartRange;
            public double EndRange;
            public double IncrementRange;
            public string OffsetText;
            public double StationIncrement;
            public int Height;
            public int Width;
        }

        public struct SETransitionsSettings
        {
            public bool UseEvenStations;
            public double StationIncrement;
            public double SlopeChange;
            public bool ReportInsideLane;
            public bool ReportOutsideLane;
            public bool ReportShoulders;
            public bool ReportLeftShoulder;
            public bool ReportRightShoulder;
            public int Height;
            public int Width;
        }

        /// <summary>
        /// Member order matches the array positions used by SourceFileNames and
        /// DestinationFileNames: DB 0, INFO 1, SDXX 2, QML 3.
        /// </summary>
        public enum SURVEY_FILE_IDS
        {
            SURVEY_DB_FILENAME,
            SURVEY_INFO_FILENAME,
            SURVEY_SDXX_FILENAME,
            SURVEY_QML_FILENAME
        }

        public struct SlopeStakeSettings
        {
            public double SlopeDelta;
            public int Height;
            public int Width;
        }

        public struct StakeoutSettings
        {
            public bool IsRemotePoint;
            public bool IsEvenStation;
            public bool IsOffsetAlignment;
            public double OffsetDistance;
            public double StationInc;
            public int Height;
            public int Width;
        }

        public clsAppSettings()
        {
            // AppName and AppSettingsName must be set before LoadSettings, because every registry
            // read uses them as key and section. A stored value that fails to convert throws out
            // of the constructor, since LoadSettings() has no catch.
            applicationBase = new ApplicationBase();
            MySettings.AppName = "DalnoLio Civil 3D 2018 Reports";
            MySettings.AppSettingsName = "Settings";
            LoadSettings();
        }

        /// <summary>
        /// Builds the folder that the survey files are copied into. Two segments are added to
        /// destPath when needed: "BaseData\Survey" and then the last folder name of sourcePath.
        /// Every check is a case-insensitive substring test on the whole path, so a segment is
        /// skipped if that text appears anywhere in it. For example, source "C:\Civil 3D
        /// Projects\Job1" with destination "C:\DalnoLio\Design\C3D" gives
        /// "C:\DalnoLio\Design\C3D\BaseData\Survey\Job1".
        /// </summary>
        public string ValidateDestinationPath(string sourcePath, string destPath)
        {
            string destination = destPath;
            string folderName;
            string[] segments;
            int i, first, last;

            // make sure the folder structure matches the destination folder
            if (!(Strings.InStr(destination, @"BaseData\Survey", CompareMethod.Text) > 0))
            {
                // Splitting gives {"BaseData", "Survey"}, bounds 0 and 1. Each part is added only
                // when its text is absent from the whole path. For destination "C:\Survey Data",
                // "BaseData" is appended but "Survey" is already present, so the result is
                // "C:\Survey Data\BaseData".
                segments = Strings.Split(@"BaseData\Survey", @"\");
                first = Information.LBound(segments, 1);
                last = Information.UBound(segments, 1);
                for (i = first; i <= last; i++)
                {
                    if (!(Strings.InStr(destination, segments[i], CompareMethod.Text) > 0))
                    {
                        destination = System.IO.Path.Combine(destination, segments[i]);
                    }
                }
            }

            // make sure the folder structure matches the source folder
            // get the source folder name
            folderName = System.IO.Path.Combine(sourcePath, "Survey.sdbx");
            // Adding a file name and taking its directory back turns a trailing separator into a
            // plain last segment. "C:\Jobs\Job1\" becomes "C:\Jobs\Job1\Survey.sdbx" and then
            // "C:\Jobs\Job1", so the last split segment is "Job1" and not an empty string.
            folderName = System.IO.Path.GetDirectoryName(folderName);
            segments = folderName.Split('\\', System.IO.Path.DirectorySeparatorChar);
            last = Information.UBound(segments, 1);
            folderName = segments[last];

            // The folder name is also matched as a substring. If the destination already holds
            // "Job12", source folder "Job1" is found and not appended.
            if (!(Strings.InStr(destination, folderName, CompareMethod.Text) > 0))
            {
                destination = System.IO.Path.Combine(destination, folderName);
            }
            return destination;
        }
        public string[] SourceFileNames(string SourcePath)
        {
            // Positions follow SURVEY_FILE_IDS, so an array index cast from that enum picks the
            // matching file. The files are only named here; none are checked for existence.
            string[] fileNames = new string[4];

            fileNames[0] = System.IO.Path.Combine(SourcePath, "Survey.sdbx");
            fileNames[1] = System.IO.Path.Combine(SourcePath, "Survey.sdbx.info");
            fileNames[2] = System.IO.Path.Combine(SourcePath, "Survey.sdxx");
            fileNames[3] = System.IO.Path.Combine(SourcePath, "Survey.qml");

            return fileNames;
        }
        public string[] DestinationFileNames(string SourcePath, string DestinationPath)
        {
            string[] fileNames = new string[4];
            // Destination files go into the folder that ValidateDestinationPath builds. It only
            // composes the path, so the folder may not exist yet; DestinationFolderExists can
            // check it.
            string folder = ValidateDestinationPath(SourcePath, DestinationPath);

            fileNames[0] = System.IO.Path.Combine(folder, "Survey.sdbx");
            fileNames[1] = System.IO.Path.Combine(folder, "Survey.sdbx.info");
            fileNames[2] = System.IO.Path.Combine(folder, "Survey.sdxx");
            fileNames[3] = System.IO.Path.Combine(folder, "Survey.qml");

            return fileNames;
        }

        public string ReplicationFileName(string SourcePath)
        {
            return System.IO.Path.Combine(SourcePath, "Replication.ini");
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or invalid path, or one
        /// the caller may not read. The other existence wrappers behave the same way through
        /// File.Exists and Directory.Exists.
        /// </summary>
        public bool ReplicationFileExists(string fileName)
        {
            return System.IO.File.Exists(fileName);
        }

        public bool SourceFolderExists(string SourcePath)
        {
            return System.IO.Directory.Exists(SourcePath);
        }

        public bool SourceFileExists(string fileName)
        {
            return System.IO.File.Exists(fileName);
        }

        public bool DestinationFolderExists(string DestinationPath)
        {
            return System.IO.Directory.Exists(DestinationPath);
        }

        public bool DestinationFileExists(string fileName)
        {
            return System.IO.File.Exists(fileName);
        }

        public bool LoadReplicationIniFile(string filename, ref AppData AppSettings)
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SaveReplicationIniFile(string filename, ref AppData AppSettings)
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads both paths from the "Settings" section under the application title and then
        /// derives the rest. With the defaults, the destination files end up in
        /// "C:\DalnoLio\Design\C3D\BaseData\Survey\Civil 3D Projects". Any exception returns false
        /// and may leave AppSettings partly filled.
        /// </summary>
        public bool LoadSettings(ref AppData AppSettings)
        {
            try
            {
                AppSettings.SourcePath = Interaction.GetSetting(applicationBase.Info.Title, "Settings", "SourcePath", @"C:\Civil 3D Projects");
                AppSettings.DestinationPath = Interaction.GetSetting(applicationBase.Info.Title, "Settings", "DestinationPath", @"C:\DalnoLio\Design\C3D");

                // The derived values depend on SourcePath and DestinationPath, so these three
                // lines must run after both are read.
                AppSettings.ReplicationIniFile = ReplicationFileName(AppSettings.SourcePath);

                AppSettings.SourceFiles = SourceFileNames(AppSettings.SourcePath);
                AppSettings.DestinationFiles = DestinationFileNames(AppSettings.SourcePath, AppSettings.DestinationPath);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes only the two base paths. The derived file names are not stored, because
        /// LoadSettings(ref AppData) rebuilds them. A failure after the first write leaves
        /// SourcePath saved and DestinationPath unchanged.
        /// </summary>
        public bool SaveSettings(ref AppData AppSettings)
        {
            // open user application settings registry file
            try
            {
                Interaction.SaveSetting(applicationBase.Info.Title, "Settings", "SourcePath", AppSettings.SourcePath);
                Interaction.SaveSetting(applicationBase.Info.Title, "Settings", "DestinationPath", AppSettings.DestinationPath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Order matches ReportSaveAsFilterIndex, where each extension's index is its position here
        /// plus one.
        /// </summary>
        private string[] FileExtensions = { ".pdf", ".xlsx", ".csv", ".txt", ".html" };

        /// <summary>
        /// The entry at position n has n digits after the point. PrecisionValueToSetting turns it
        /// back into n, and PrecisionSettingToValue rebuilds it for n from 0 to 9.
        /// </summary>
        private string[] Precisions = { "0.", "0.1", "0.12", "0.123", "0.1234", "0.12345", "0.123456", "0.1234567", "0.12345678", "0.123456789" };

        /// <summary>
        /// The default text case "Upper" used by LoadSettings and ResetSettings is the first entry.
        /// </summary>
        private string[] CaseValues = { "Upper", "Lower", "Proper", "As Is" };

        /// <summary>
        /// Numeric format strings built from the Precision_* values by SetPrecisionFormats and read
        /// through the Format* properties below. They stay null until the first SetPrecisionFormats
        /// call, which the constructor makes through LoadSettings.
        /// </summary>
        private string Format_Station;
        private string Format_Coordinate;
        private string Format_Elevation;
        private string Format_Offset;
        private string Format_Super;
        private string Format_Direction;

        public string FormatCoordinate
        {
            get { return Format_Coordinate; }
        }
        public string FormatElevation
        {
            get { return Format_Elevation; }
        }
        public string FormatDirection
        {
            get { return Format_Direction; }
        }
        public string FormatStation
        {
            get { return Format_Station; }
        }
        public string FormatOffset
        {
            get { return Format_Offset; }
        }
        public string FormatSuper
        {
            get { return Format_Super; }
        }

        /// <summary>
        /// Each value falls back to its default when the key is absent. Convert.ToBoolean and
        /// Convert.ToInt32 throw on text they cannot parse, and nothing here catches that. The
        /// precision reads must come before SetPrecisionFormats so the Format* properties match the
        /// loaded digits.
        /// </summary>
        public ApplicationSettings LoadSettings()
        {
            // Convert.ToBoolean accepts "True" and "False" in any case, which is the text that
            // bool.ToString writes in SaveSettings.
            MySettings.AutoOpen = Convert.ToBoolean(Interaction.GetSetting(MySettings.AppName, MySettings.AppSettingsName, "AutoOpen", "True"));
            MySettings.OutputFileExt = Interaction.GetSetting(MySettings.AppName, MySettings.AppSettingsName, "OutputFileExt", ".xlsx");
            // An extension that is not one of the five known ones gives rptUnknown, while
            // OutputFileExt keeps the stored text.
            MySettings.OutputFileType = FileExtensionToFileType(MySettings.OutputFileExt);

            MySettings.OutputFileTextCase = Interaction.GetSetting(MySettings.AppName, MySettings.AppSettingsName, "OutputFileTextCase", "Upper");

            MySettings.Precision_Coordinate = Convert.ToInt32(Interaction.GetSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Coordinate", "2"));
            MySettings.Precision_Direction = Convert.ToInt32(Interaction.GetSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Direction", "1"));
            MySettings.Precision_Elevation = Convert.ToInt32(Interaction.GetSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Elevation", "2"));
            MySettings.Precision_Offset = Convert.ToInt32(Interaction.GetSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Offset", "2"));
            MySettings.Precision_Station = Convert.ToInt32(Interaction.GetSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Station", "2"));
            MySettings.Precision_Super = Convert.ToInt32(Interaction.GetSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Super", "3"));

            SetPrecisionFormats();

            LoadEarthworkSettings();

            return MySettings;
        }
        public EarthworkSettings LoadEarthworkSettings()
        {
            // Height and Width are read from the "Course Table" section, the same section
            // SaveEarthworkSettings writes them to. The other fields come from "Earthwork", with
            // factors defaulting to 1.0 and flags to the defaults shown.
            MySettings.Report_Earthwork.Height = Convert.ToInt32(Interaction.GetSetting(MySettings.AppName, "Course Table", "Height", "0"));
            MySettings.Report_Earthwork.Width = Convert.ToInt32(Interaction.GetSetting(MySettings.AppName, "Course Table", "Width", "0"));

            MySettings.Report_Earthwork.AllDetailsToOneSummary = Convert.ToBoolean(Interaction.GetSetting(MySettings.AppName, "Earthwork", "AllDetailsToOneSummary", "False"));
            MySettings.Report_Earthwork.efCut = Convert.ToDouble(Interaction.GetSetting(MySettings.AppName, "Earthwork", "Cut", "1.0"));
            MySettings.Report_Earthwork.efEBSBackfill = Convert.ToDouble(Interaction.GetSetting(MySettings.AppName, "Earthwork", "EBSBackfill", "1.0"));
            MySettings.Report_Earthwork.efFill = Convert.ToDouble(Interaction.GetSetting(MySettings.AppName, "Earthwork", "Fill", "1.0"));
            MySettings.Report_Earthwork.efMarshBackfill = Convert.ToDouble(Interaction.GetSetting(MySettings.AppName, "Earthwork", "MarshBackfill", "1.0"));
            MySettings.Report_Earthwork.efReducedEBS = Convert.ToDouble(Interaction.GetSetting(MySettings.AppName, "Earthwork", "ReducedEBS", "1.0"));
            MySettings.Report_Earthwork.efReducedMarsh = Convert.ToDouble(Interaction.GetSetting(MySettings.AppName, "Earthwork", "ReducedMarsh", "1.0"));
            MySettings.Report_Earthwork.efRock = Convert.ToDouble(Interaction.GetSetting(MySettings.AppName, "Earthwork", "Rock", "1.0"));
            MySettings.Report_Earthwork.moBackfillEBS = Convert.ToBoolean(Interaction.GetSetting(MySettings.AppName, "Earthwork", "BackfillEBS", "False"));
            MySettings.Report_Earthwork.moBackfillMarsh = Convert.ToBoolean(Interaction.GetSetting(MySettings.AppName, "Earthwork", "BackfillMarsh", "False"));
            MySettings.Report_Earthwork.moUseEBS = Convert.ToBoolean(Interaction.GetSetting(MySettings.AppName, "Earthwork", "UseEBS", "True"));
            MySettings.Report_Earthwork.moUseMarsh = Convert.ToBoolean(Interaction.GetSetting(MySettings.AppName, "Earthwork", "UseMarsh", "True"));

            return MySettings.Report_Earthwork;
        }
        /// <summary>
        /// Replaces the whole cache, including AppName, AppSettingsName and Report_Earthwork, so
        /// the caller's AppName and section decide where the values go. Earthwork fields are not
        /// written here. If a write throws, earlier keys stay saved, the formats are not rebuilt,
        /// and the method returns false even though MySettings has already been replaced.
        /// </summary>
        public bool SaveSettings(ApplicationSettings UserSettings)
        {
            MySettings = UserSettings;

            try
            {
                Interaction.SaveSetting(MySettings.AppName, MySettings.AppSettingsName, "AutoOpen", MySettings.AutoOpen.ToString());
                Interaction.SaveSetting(MySettings.AppName, MySettings.AppSettingsName, "OutputFileExt", MySettings.OutputFileExt);
                Interaction.SaveSetting(MySettings.AppName, MySettings.AppSettingsName, "OutputFileTextCase", MySettings.OutputFileTextCase);

                Interaction.SaveSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Coordinate", MySettings.Precision_Coordinate.ToString());
                Interaction.SaveSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Direction", MySettings.Precision_Direction.ToString());
                Interaction.SaveSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Elevation", MySettings.Precision_Elevation.ToString());
                Interaction.SaveSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Offset", MySettings.Precision_Offset.ToString());
                Interaction.SaveSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Station", MySettings.Precision_Station.ToString());
                Interaction.SaveSetting(MySettings.AppName, MySettings.AppSettingsName, "Precision_Super", MySettings.Precision_Super.ToString());

                // Runs only after every write succeeds, and refreshes the Format* properties from
                // the new precision values.
                SetPrecisionFormats();

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Updates only the earthwork part of the cache and writes it under AppName in two
        /// sections. On a failure, keys written so far stay saved and false is returned.
        /// </summary>
        public bool SaveEarthworkSettings(EarthworkSettings UserSettings)
        {
            MySettings.Report_Earthwork = UserSettings;

            try
            {
                Interaction.SaveSetting(MySettings.AppName, "Course Table", "Height", MySettings.Report_Earthwork.Height.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Course Table", "Width", MySettings.Report_Earthwork.Width.ToString());

                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "AllDetailsToOneSummary", MySettings.Report_Earthwork.AllDetailsToOneSummary.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "Cut", MySettings.Report_Earthwork.efCut.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "EBSBackfill", MySettings.Report_Earthwork.efEBSBackfill.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "Fill", MySettings.Report_Earthwork.efFill.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "MarshBackfill", MySettings.Report_Earthwork.efMarshBackfill.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "ReducedEBS", MySettings.Report_Earthwork.efReducedEBS.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "ReducedMarsh", MySettings.Report_Earthwork.efReducedMarsh.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "Rock", MySettings.Report_Earthwork.efRock.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "BackfillEBS", MySettings.Report_Earthwork.moBackfillEBS.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "BackfillMarsh", MySettings.Report_Earthwork.moBackfillMarsh.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "UseEBS", MySettings.Report_Earthwork.moUseEBS.ToString());
                Interaction.SaveSetting(MySettings.AppName, "Earthwork", "UseMarsh", MySettings.Report_Earthwork.moUseMarsh.ToString());

                return true;
            }
            catch
            {
                return false;
            }
        }

        public void DeleteSettings()
        {
            // open user application settings registry file
            try
            {
                // Removes the whole AppName key, including its "Earthwork" and "Course Table"
                // sections, but not the AppData values stored under the application title. The
                // in-memory MySettings is left as it is. Any exception is ignored.
                Interaction.DeleteSetting(MySettings.AppName);
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// Restores the defaults in memory only; nothing is written until SaveSettings is called.
        /// The output type here is PDF, while an absent registry value loads as ".xlsx".
        /// Report_Earthwork, AppName and AppSettingsName keep their current values.
        /// </summary>
        public ApplicationSettings ResetSettings()
        {
            MySettings.AutoOpen = true;
            MySettings.OutputFileTextCase = "Upper";
            MySettings.OutputFileType = clsOutput.ReportFileType.rptPDF;
            MySettings.OutputFileExt = ".pdf";
            MySettings.Precision_Coordinate = 2;
            MySettings.Precision_Direction = 1;
            MySettings.Precision_Elevation = 2;
            MySettings.Precision_Offset = 2;
            MySettings.Precision_Station = 2;
            MySettings.Precision_Super = 3;

            SetPrecisionFormats();

            return MySettings;
        }

        /// <summary>
        /// Must follow any change to a Precision_* field, because the Format* properties return
        /// these cached strings and do not recompute them.
        /// </summary>
        private void SetPrecisionFormats()
        {
            Format_Station = PrecisionSettingToFormatString(MySettings.Precision_Station);
            Format_Coordinate = PrecisionSettingToFormatString(MySettings.Precision_Coordinate);
            Format_Elevation = PrecisionSettingToFormatString(MySettings.Precision_Elevation);
            Format_Offset = PrecisionSettingToFormatString(MySettings.Precision_Offset);
            Format_Super = PrecisionSettingToFormatString(MySettings.Precision_Super);
            Format_Direction = PrecisionSettingToFormatString(MySettings.Precision_Direction);
        }

        /// <summary>
        /// "0.123" gives setting 3, which gives format "#.000".
        /// </summary>
        public string PrecisionValueToFormatString(string pValue)
        {
            return PrecisionSettingToFormatString(PrecisionValueToSetting(pValue));
        }

        /// <summary>
        /// Appends one "0" per digit after a "#.", so 2 gives "#.00" and 0 gives "#.". A negative
        /// setting skips the loop and gives "#." as well.
        /// </summary>
        public string PrecisionSettingToFormatString(int pSetting)
        {
            string format;
            int index;

            format = "#.";
            for (index = 1; index <= pSetting; index++)
            {
                format += "0";
            }
            return format;
        }

        /// <summary>
        /// Counts the characters after a two-character "0." prefix, so "0.1234" gives 4 and "0."
        /// gives 0. The input must be one of the Precisions strings for this to match.
        /// </summary>
        public int PrecisionValueToSetting(string pValue)
        {
            return pValue.Length - 2;
        }

        /// <summary>
        /// Appends the digits 1 up to pSetting, so 3 gives "0.123", which is the Precisions entry
        /// at position 3.
        /// </summary>
        public string PrecisionSettingToValue(int pSetting)
        {
            string precision;
            int index;

            precision = "0.";
            for (index = 1; index <= pSetting; index++)
            {
                precision += index.ToString();
            }
            return precision;
        }

        public string[] CaseSettings
        {
            get { return CaseValues; }
        }

        public string[] FileTypes
        {
            get { return FileExtensions; }
        }

        public string[] PrecisionValues
        {
            get { return Precisions; }
        }

        public bool IsPDFFileType(string tValue)
        {
            // The comparison ignores case, so ".PDF" also counts as PDF. A null value throws when
            // ToLower is called.
            return tValue.ToLower() == ".pdf";
        }
        public bool IsPDFFileType(clsOutput.ReportFileType tValue)
        {
            return tValue == clsOutput.ReportFileType.rptPDF;
        }

        /// <summary>
        /// The result is one more than the extension's position in FileExtensions, for example
        /// ".csv" gives 3. An unknown extension gives 0, and matching ignores case.
        /// </summary>
        public int ReportSaveAsFilterIndex(string tValue)
        {
            switch (tValue.ToLower())
            {
                case ".pdf":
                    return 1;
                case ".xlsx":
                    return 2;
                case ".csv":
                    return 3;
                case ".txt":
                    return 4;
                case ".html":
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Lowercases the input first, so ".XLSX" maps to rptXLSX. This runs when settings are
        /// loaded, and a null extension would throw there.
        /// </summary>
        public clsOutput.ReportFileType FileExtensionToFileType(string tValue)
        {
            switch (tValue.ToLower())
            {
                case ".csv":
                    return clsOutput.ReportFileType.rptCSV;
                case ".html":
                    return clsOutput.ReportFileType.rptHTML;
                case ".pdf":
                    return clsOutput.ReportFileType.rptPDF;
                case ".txt":
                    return clsOutput.ReportFileType.rptTXT;
                case ".xlsx":
                    return clsOutput.ReportFileType.rptXLSX;
                default:
                    return clsOutput.ReportFileType.rptUnknown;
            }
        }

        /// <summary>
        /// The reverse of FileExtensionToFileType for the five known types. rptUnknown, and any
        /// other value, gives an empty string.
        /// </summary>
        public string FileTypeToFileExtension(clsOutput.ReportFileType tValue)
        {
            switch (tValue)
            {
                case clsOutput.ReportFileType.rptCSV:
                    return ".csv";
                case clsOutput.ReportFileType.rptHTML:
                    return ".html";
                case clsOutput.ReportFileType.rptPDF:
                    return ".pdf";
                case clsOutput.ReportFileType.rptTXT:
                    return ".txt";
                case clsOutput.ReportFileType.rptXLSX:
                    return ".xlsx";
                default:
                    return string.Empty;
            }
        }
    }
}
