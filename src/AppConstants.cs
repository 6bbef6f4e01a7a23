/*
 * Holds the program's fixed values in one static class: file and folder paths, file names and
 * extensions, registry key paths, COM programmatic identifiers, Excel object-model numbers,
 * display labels, format strings, and settings key names with their default values. Almost every
 * member is a const, so its value is copied into each piece of code that reads it when that code
 * is compiled, and a change here takes effect only after that code is rebuilt. The last block
 * holds mutable public static fields instead, set by the type initializer; four of them are built
 * from the TEMP environment variable. The class has no methods and keeps no other state, so no
 * call order applies.
 */
namespace JaldaLor
{
    using Microsoft.VisualBasic;
    using System.IO;
    using static JaldaLor.AppConstants;
    /// <summary>
    /// A static class cannot be instantiated. Its members are read as AppConstants.X, or
    /// unqualified through the using static directive above it.
    /// </summary>
    public static class AppConstants
    {
        #region SURVEYDB
        #region CONSTANTS

        /// <summary>
        /// A lone asterisk, the wildcard that matches any run of characters in a directory search
        /// pattern.
        /// </summary>
        public const string SEARCH_STAR = "*";

        public const double MARGIN_X = 0.5;

        /// <summary>
        /// DEFAULT_DESTINATION has the same text as C3D_PROJECTS and LAST_PATH. The three are
        /// separate constants, so editing one leaves the other two unchanged.
        /// </summary>
        public const string DEFAULT_SOURCE = @"C:\Civil 3D Projects";
        public const string DEFAULT_DESTINATION = @"C:\DalnoLio\Design\C3D";

        /// <summary>
        /// A one-character string holding a single backslash. The verbatim @ form keeps the
        /// backslash from starting an escape sequence.
        /// </summary>
        public const string SPLITING_CHARACTER_BACKSLASH = @"\";

        /// <summary>
        /// SETTINGS holds the same text as SETTTING_NAME further down. Each must be edited on its
        /// own.
        /// </summary>
        public const string SETTINGS = "Settings";
        public const string SOURCE_PATH = "SourcePath";
        public const string DESTINATION_PATH = "DestinationPath";

        /// <summary>
        /// DEFAULT_REPLICATION and REPLICATION_INI_FILENAME are different file names, so they name
        /// two distinct INI files.
        /// </summary>
        public const string DEFAULT_REPLICATION = "ReplicateSurveyDB.ini";
        public const string SURVEY_DB_FILENAME = "Survey.sdbx";

        /// <summary>
        /// Survey.sdbx and Survey.sdbx.info share a stem, so a test such as EndsWith(".sdbx")
        /// matches the first name but not the second.
        /// </summary>
        public const string SURVEY_INFO_FILENAME = "Survey.sdbx.info";

        public const string SURVEY_SDXX_FILENAME = "Survey.sdxx";

        public const string SURVEY_QML_FILENAME = "Survey.qml";

        /// <summary>
        /// Two folder levels with no leading backslash, so Path.Combine(root,
        /// DESTINATION_SUB_FOLDER) appends both levels to the root. A rooted second argument would
        /// make Path.Combine discard the root instead.
        /// </summary>
        public const string DESTINATION_SUB_FOLDER = @"BaseData\Survey";

        public const string REPLICATION_INI_FILENAME = "Replication.ini";

        public const string DALNOLIO_TEMP = @"C:\DalnoLio\Stnd\temp";
        #endregion
        #endregion SURVEYDB

        #region  "TEMPCLEANER"

        #region "CONSTANTS" 

        /// <summary>
        /// The three map-cache paths differ only in the year inside the folder name.
        /// </summary>
        public const string MAPCACHE_2014 = @"C:\ProgramData\Autodesk\C3D 2014\MapCache";

        public const string MAPCACHE_2016 = @"C:\ProgramData\Autodesk\C3D 2016\MapCache";

        public const string MAPCACHE_2018 = @"C:\ProgramData\Autodesk\C3D 2018\MapCache";

        public const string UNDEFINED = "UNDEFINED";
        /// <summary>
        /// Ends with a space, so text appended directly stays separated: appending "2016" gives
        /// "Civil 3D 2016".
        /// </summary>
        public const string CIVIL_3D = "Civil 3D ";

        /// <summary>
        /// TEMP and USERNAME are environment variable names. TEMP is passed to Interaction.Environ
        /// by the static fields at the end of the class.
        /// </summary>
        public const string TEMP = "TEMP";
        public const string USERNAME = "USERNAME";

        public const string Pass_2_Deleting_Folders = "Pass 2 - Deleting Folders";
        public const string Pass_1_Deleting_Folders = "Pass 1 - Deleting Files";

        #endregion

        #endregion "TEMPCLEANER"

        public const string MSDTADMIN = "msdtadmin";

        /// <summary>
        /// These year values equal VER_YEAR_2016 and VER_YEAR_2018 declared further down, but the
        /// constants are independent of each other.
        /// </summary>
        public const int VERSION_YEAR_2014 = 2014;

        public const int VERSION_YEAR_2016 = 2016;

        public const int VERSION_YEAR_2018 = 2018;

        public const string APP_NAME = "DalnoLio Maintenance";

        /// <summary>
        /// The 2014 executable sits under a different folder layout from the 2016 and 2018 ones, so
        /// the paths cannot be derived from the year alone.
        /// </summary>
        public const string C3D_PATH_2014 = @"C:\Program Files\Autodesk\Autodesk AutoCAD Civil 3D 2014\acad.exe";

        public const string C3D_PATH_2016 = @"C:\Program Files\Autodesk\AutoCAD 2016\acad.exe";

        public const string C3D_PATH_2018 = @"C:\Program Files\Autodesk\AutoCAD 2018\acad.exe";

        public const string C3D_PROJECTS = @"C:\DalnoLio\Design\C3D";

        public const string HELP_FILE = @"C:\DalnoLio\Stnd\C3d2016\Components\Support\Help\DalnoLio Maintenance.chm";

        /// <summary>
        /// Each enabled bundle path has a disabled twin that differs only in the extension, .bundle
        /// versus .disabled_bundle.
        /// </summary>
        public const string BUNDLE_DALNOLIO_2018 = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.bundle";

        public const string BUNDLE_DALNOLIO_2016 = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.bundle";

        public const string BUNDLE_DALNOLIO_2014 = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.bundle";

        public const string BUNDLE_DALNOLIO_2018_DISABLED = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.disabled_bundle";

        public const string BUNDLE_DALNOLIO_2016_DISABLED = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.disabled_bundle";

        public const string BUNDLE_DALNOLIO_2014_DISABLED = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.disabled_bundle";

        /// <summary>
        /// Only this key carries the HKEY_LOCAL_MACHINE hive prefix, which is the full-name form
        /// that Registry.GetValue and Registry.SetValue take.
        /// </summary>
        public const string DALNOLIO_COMPUTER_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Autodesk\AutoCAD\R20.1\ACAD-F000:409\Variables\DALNOLIO";
        /// <summary>
        /// KEY2 and KEY3 have no hive prefix, so they must be opened beneath a hive key such as
        /// Registry.LocalMachine. KEY3 is KEY with its hive removed, and KEY2 adds one more subkey
        /// below it.
        /// </summary>
        public const string DALNOLIO_COMPUTER_KEY2 = @"SOFTWARE\Autodesk\AutoCAD\R20.1\ACAD-F000:409\Variables\DALNOLIO\WisDOTkey";
        public const string DALNOLIO_COMPUTER_KEY3 = @"SOFTWARE\Autodesk\AutoCAD\R20.1\ACAD-F000:409\Variables\DALNOLIO";

        public const int MIN_HEIGHT = 750;

        public const int MIN_WIDTH = 725;
        public const int FILE_WIDTH = 425;
        public const int VERSION_WIDTH = 200;
        public const int ACAD_WIDTH = 200;

        public const string LAST_PATH = @"C:\DalnoLio\Design\C3D";

        #region "VERSION_CONVERTOR_2016_18"

        #region "CONSTANTS"

        /// <summary>
        /// This path is on drive N:, so it resolves only on machines where that drive letter
        /// exists.
        /// </summary>
        public const string WICONFIG_INI_Path = @"N:\PDS\C3D\Stnd\c3d2016_Setup\WiConfig\wiconfig.ini";

        /// <summary>
        /// Lower case with a leading dot, the same shape Path.GetExtension returns. Upper-case
        /// names such as X.DWG match only with a case-insensitive comparison.
        /// </summary>
        public const string DWG_FILE_EXTENSION = ".dwg";

        public const int VER_YEAR_2016 = 2016;

        public const int VER_YEAR_2018 = 2018;

        #endregion "CONSTANTS"

        #endregion "VERSION_CONVERTOR_2016_18"

        #region "VERSION_CONVERTOR_2014_16_18"

        #region "CONSTANTS"
        public const string SRV_TITLE = @"Select SRV File";

        /// <summary>
        /// A file-dialog filter string made of description|pattern pairs. It holds two entries: SRV
        /// files, and all files.
        /// </summary>
        public const string SRV_FILE_TYPE = "SRV Files (*.srv)|*.srv|All Files (*.*)|*.*";

        public const int FILTER_INDDEX = 0;

        public const string DEFAULT_SRV_EXTENSION = ".srv";
        public const string SOURCE_FOLDR_DESC = "Select Source Survey Project Path";
        public const string DESTINATION_FOLDR_DESC = "Select Destination Design Project Path";
        /// <summary>
        /// Same text as DataFormats.FileDrop, the format name under which drag-and-drop data
        /// carries a list of file paths.
        /// </summary>
        public const string FILE_DROP = "FileDrop";

        public const string FILE_NAME = "Filename";

        public const string VERSION = "Version";

        public const string COLUMN_LAST_SAVED_IN = "Last Saved In";

        /// <summary>
        /// A .NET custom format: MMM is the abbreviated month name, hh is the 12-hour clock and tt
        /// is the AM/PM designator, so 14:07:09 prints as 02:07:09 PM. "/" and ":" are replaced by
        /// the current culture's date and time separators, so output varies by culture.
        /// </summary>
        public const string DATE_FORMAT = "dd/MMM/yyyy hh:mm:ss tt";

        /// <summary>
        /// Matches the member name Environment.SpecialFolder.MyDocuments, so Enum.Parse could turn
        /// this text into that value.
        /// </summary>
        public const string MYDOCUMENT = "MyDocuments";

        public const string DELETED_FILE_NAME = @"DeletedFileLog.txt";

        /// <summary>
        /// Display labels only. Nothing in this class links them to the extension strings that
        /// follow.
        /// </summary>
        public const string BAK = "BAK";

        public const string DWFx = "DWF(x)";

        public const string ZIP = "ZIP";

        public const string DWL = "DWL";

        public const string PDF = "PDF";

        public const string IMAGES = "Images";

        /// <summary>
        /// The extensions are lower case with a leading dot. Both .tif/.tiff and .jpeg/.jpg appear,
        /// so a check by extension needs both spellings of each.
        /// </summary>
        public const string EXTN_BAK = ".bak";

        public const string EXTN_DWFX = ".dwfx";

        public const string EXTN_ZIP = ".zip";

        /// <summary>
        /// ".dwl" is not a suffix of ".dwl2", so EndsWith(".dwl") misses .dwl2 files. DWL2_EXTN
        /// exists separately further down.
        /// </summary>
        public const string EXTN_DWL = ".dwl";

        public const string EXTN_PDF = ".pdf";

        public const string EXTN_TIF = ".tif";

        public const string EXTN_TIFF = ".tiff";

        public const string EXTN_GIF = ".gif";

        public const string EXTN_JPEG = ".jpeg";

        public const string EXTN_JPG = ".jpg";

        public const string EXTN_PNG = ".png";

        public const string EXTN_BMP = ".bmp";

        public const string EXTN_SID = ".sid";

        public const string FAV_TAB = "FavTab";

        public const string FAILURE = "FAILURE";

        /// <summary>
        /// An empty appSettings element, usable as the root of a fresh XML document. FAV_TAB_NODE
        /// is written against this shape.
        /// </summary>
        public const string APP_SETTINGS = "<appSettings> </appSettings>";

        public const string VALUE = "value";

        public const string APP_CONFIG_XML_FILE = "AppConfigXML.xml";

        /// <summary>
        /// An XPath that selects FavTab elements that are direct children of any appSettings
        /// element, at any depth in the document. VALUE names an attribute or key text read
        /// alongside it.
        /// </summary>
        public const string FAV_TAB_NODE = "//appSettings/FavTab";

        #region "CONST_TEMPLATE_FILE_PATH"

        /// <summary>
        /// Both template folders end in a backslash, so a file name can be appended by plain
        /// concatenation. They differ in the case of en-US versus en-Us, which is harmless only on
        /// a case-insensitive file system.
        /// </summary>
        public const string TEMPLATE_FILE_PATH_PROGRAMDATA = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.bundle\Contents\Windows\2018\en-US\";
        public const string TEMPLATE_FILE_PATH_PROGRAMFILE = @"C:\Program Files\Autodesk\ApplicationPlugins\DalnoLioCivil3DExtensions2018\en-Us\";

        #endregion "CONST_TEMPLATE_FILE_PATH"

        /// <summary>
        /// Nine drawing version codes in descending order, all sharing the AC prefix that the AC
        /// constant holds. DWG_VERSION_CODE_CURRENT below has the same text as AC1032.
        /// </summary>
        public const string AC1032 = "AC1032";

        public const string AC1027 = "AC1027";

        public const string AC1024 = "AC1024";

        public const string AC1021 = "AC1021";

        public const string AC1018 = "AC1018";

        public const string AC1015 = "AC1015";

        public const string AC1014 = "AC1014";

        public const string AC1012 = "AC1012";

        public const string AC1009 = "AC1009";

        /// <summary>
        /// Single-release labels. Several have the same text as the AutoCAD_20xx constants further
        /// down, but they are separate constants.
        /// </summary>
        public const string DRAWING_VERSION_AutoCAD_2010 = "AutoCAD 2010";
        public const string DRAWING_VERSION_AutoCAD_2011 = "AutoCAD 2011";
        public const string DRAWING_VERSION_AutoCAD_2012 = "AutoCAD 2012";
        public const string DRAWING_VERSION_AutoCAD_2013 = "AutoCAD 2013";
        public const string DRAWING_VERSION_AutoCAD_2014 = "AutoCAD 2014";
        public const string DRAWING_VERSION_AutoCAD_2015 = "AutoCAD 2015";
        public const string DRAWING_VERSION_AutoCAD_2016 = "AutoCAD 2016";
        public const string DRAWING_VERSION_AutoCAD_2017 = "AutoCAD 2017";
        public const string DRAWING_VERSION_AutoCAD_2018 = "AutoCAD 2018";
        /// <summary>
        /// Grouped labels that cover several releases each, for cases where one code is shared by
        /// several years.
        /// </summary>
        public const string DRAWING_VERSION_AutoCAD_2013_14_15_16 = "AutoCAD 2013/2014/2015/2016";
        public const string DRAWING_VERSION_AutoCAD_2010_11_12 = "AutoCAD 2010/2011/2012";
        public const string DRAWING_VERSION_AutoCAD_2007_08_09 = "AutoCAD 2007/2008/2009";
        public const string DRAWING_VERSION_AutoCAD_2004_05_06 = "AutoCAD 2004/2005/2006";
        public const string DRAWING_VERSION_AutoCAD_2000_0i_02 = "AutoCAD 2000/2000i/2002";
        public const string DRAWING_VERSION_AutoCAD_R14 = "AutoCAD R14";
        public const string DRAWING_VERSION_AutoCAD_R13 = "AutoCAD R13";
        public const string DRAWING_VERSION_AutoCAD_R11_12 = "AutoCAD R11/12";

        /// <summary>
        /// Ends with ": ", so an appended code reads, for example, "Unknown AutoCAD version code:
        /// AC0000".
        /// </summary>
        public const string UNKNOWN_VERSION = @"Unknown AutoCAD version code: ";
        public const string UNKNOWN = "Unknown";

        public const string STR_REG_R = "r";

        public const string STR_REG_E = "e";

        public const string STR_REG_G = "g";

        public const string STR_REG_I = "i";

        public const string STR_REG_S = "s";

        public const string STR_REG_T = "t";

        public const string STR_REG_Y = "y";

        public const string STR_REG_ = "_";

        public const string STR_REG_V = "v";

        public const string STR_REG_O = "o";

        public const string STR_REG_N = "n";

        public const string STR_REG_EQUAL = "=";

        /// <summary>
        /// Nine version numbers: 18.0, 18.1, 18.2, 19.0, 19.1, 20.0, 20.1, 21.0 and 22.0. The
        /// V18_0…V22_0 constants further down hold the same nine numbers with a V prefix.
        /// </summary>
        public const string STR_REG_VER_18 = "18.0";

        public const string STR_REG_VER_18_1 = "18.1";

        public const string STR_REG_VER_18_2 = "18.2";

        public const string STR_REG_VER_19 = "19.0";

        public const string STR_REG_VER_19_1 = "19.1";

        public const string STR_REG_VER_20 = "20.0";

        public const string STR_REG_VER_20_1 = "20.1";

        public const string STR_REG_VER_21 = "21.0";

        public const string STR_REG_VER_22 = "22.0";

        #endregion "CONSTANTS"

        #endregion "VERSION_CONVERTOR_2014_16_18"

        /// <summary>
        /// Section and key names in the INI style, where values sit under a [section] header.
        /// </summary>
        public const string DEFAULT_SECTION = "REPLICATION_SETTINGS";

        public const string LAST_REPLICATION = "LastReplication";

        /// <summary>
        /// A DLL name given without a path, which platform invoke resolves through the standard
        /// Windows DLL search.
        /// </summary>
        public const string KERNEL32_DLL = "kernel32.dll";


        public const string BROWSE_PATH = @"C:\";

        /// <summary>
        /// BAK_EXTN and DWL_EXTN duplicate EXTN_BAK and EXTN_DWL above.
        /// </summary>
        public const string BAK_EXTN = ".bak";

        public const string DWL_EXTN = ".dwl";

        public const string DWL2_EXTN = ".dwl2";
        public const string DOT = ".";
        /// <summary>
        /// Points use ".pnt" and plain break lines ".flt". Each of the six suffixed .flt names
        /// below pairs with the upper-case tag of the same letters, for example "-obsc.flt" with
        /// OBSC.
        /// </summary>
        public const string POINT_FILENAME = ".pnt";
        public const string BREAK_LINE_FILENAME = ".flt";
        public const string OBSC_FILENAME = "-obsc.flt";
        public const string WEAK_FILENAME = "-weak.flt";
        public const string BLDG_FILENAME = "-bldg.flt";
        public const string EWBDY_FILENAME = "-ewbdy.flt";
        public const string EW_FILENAME = "-ew.flt";
        public const string DISC_FILENAME = "-disc.flt";
        public const string SPACE_TEXT = " ";
        public const string BEGIN = "BEGIN";
        public const string END = "END";
        public const string HASH = "#";
        public const string G = "G";
        public const string P = "P";
        public const string S = "S";
        public const string OBSC = "OBSC";
        public const string WEAK = "WEAK";
        public const string BLDG = "BLDG";
        public const string EWBDY = "EWBDY";
        /// <summary>
        /// "EW" is a prefix of "EWBDY", so a StartsWith("EW") test also matches EWBDY unless EWBDY
        /// is tested first.
        /// </summary>
        public const string EW = "EW";
        public const string DISC = "DISC";
        public const string FORWARD_SLASH = "/";

        #region "CONSTANTS"

        public const string HYPHEN = "-";
        public const string GREATER_THAN = ">";
        public const string LESS_THAN = "<";
        public const string QUESTION_MARK = "?";
        public const string STAR_DOT_STAR = "*.*";
        /// <summary>
        /// An int, not a char. 34 is the character code of the double quote, so (char)DBL_QUOTE is
        /// '"'.
        /// </summary>
        public const int DBL_QUOTE = 34;
        /// <summary>
        /// These lower-case case names differ from CASE_VALUE_UPPER and its siblings only in
        /// capitalisation, so a default ordinal comparison treats the two sets as different
        /// strings.
        /// </summary>
        public const string UPPER = "upper";
        public const string LOWER = "lower";
        public const string PROPER = "proper";
        public const string TITLE = "title";
        public const string PROPER_TITLE = "proper/title";

        #endregion "CONSTANTS"
        /// <summary>
        /// Relative to a hive, like KEY_C3D_2016. The 2016 key has the same path as
        /// DALNOLIO_COMPUTER_KEY3 without its last segment; registry names ignore case, so Software
        /// and SOFTWARE match.
        /// </summary>
        public const string KEY_C3D_2014 = @"Software\Autodesk\AutoCAD\R19.1\ACAD-D000:409";

        public const string FOLDER_ROAMING_2014 = @"Autodesk\C3D 2014";

        /// <summary>
        /// The local folder carries a leading Local segment that the roaming folder lacks.
        /// </summary>
        public const string FOLDER_LOCAL_2014 = @"Local\Autodesk\C3D 2014";

        public const string BUNDLE_INSTALL_2014 = @"N:\PDS\C3D\Stnd\c3d2014_Install_B1\B1_USWI2014Install.bundle";

        /// <summary>
        /// In a verbatim string a doubled quote yields one quote, so the argument text reads /ld
        /// "C:\…\AecBase.dbx" /p "&lt;&lt;C3D_Imperial&gt;&gt;", keeping paths that contain spaces
        /// as single arguments.
        /// </summary>
        public const string C3D_ARGS_2014 = @"/ld ""C:\Program Files\Autodesk\Autodesk AutoCAD Civil 3D 2014\AecBase.dbx"" /p ""<<C3D_Imperial>>""";

        public const string DALNOLIO_DOWNLOADS = @"C:\DalnoLio\Downloads";

        public const string KEY_C3D_2016 = @"Software\Autodesk\AutoCAD\R20.1\ACAD-F000:409";

        public const string FOLDER_ROAMING_2016 = @"Autodesk\C3D 2016";

        public const string FOLDER_LOCAL_2016 = @"Local\Autodesk\C3D 2016";

        public const string BUNDLE_INSTALL_2016 = @"N:\PDS\C3D\Stnd\C3D2016_Setup\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.bundle";

        public const string C3D_ARGS_2016 = @"/ld ""C:\Program Files\Autodesk\AutoCAD 2016\\AecBase.dbx"" /p ""<<C3D_Imperial>>"" /product ""C3D""";

        public const string RESETTING = "Resetting";

        public const string REGISTRY_KEY = "Registry Keys";

        public const string ROAMING_FOLDERS = "Roaming Folders";

        public const string LOCAL_FOLDER = "Local Folders";

        public const string BUNDLE = "Bundle";

        public const string SHORTCUT = "Shortcut";

        public const string DOWNLOADS = "DalnoLio Downloads";

        public const string DALNOLIO_SETTINGS_REMOVED = "DalnoLio settings removed";

        /// <summary>
        /// Lower-case words, so they match other text only after that text is lower-cased or
        /// compared without regard to case.
        /// </summary>
        public const string CIVIL = "civil";

        public const string THREE_D = "3d";

        public const string DALNOLIO = "dalnolio";

        #region "CONSTANTS"

        /// <summary>
        /// The Excel executable name and its COM programmatic identifier.
        /// </summary>
        public const string APP_EXE = "excel.exe";

        public const string APP_OBJECT = "Excel.Application";

        /// <summary>
        /// Plain ints named after Excel object-model enumeration values. Because they are consts,
        /// their numbers are compiled into the code that passes them.
        /// </summary>
        public const int EXCEL_SAVEAS_PDF = 0;

        public const int EXCEL_PDF_QUALITY_STANDARD = 0;

        public const int EXCEL_CELL_WHOLE = 1;

        public const int EXCEL_CELL_PART = 2;

        public const int EXCEL_BYROWS = 1;

        public const int EXCEL_BYCOLUMNS = 2;

        public const int EXCEL_DELIMITED = 1;

        public const int EXCEL_SAVEASCSV = 6;

        public const int EXCEL_EXPRESSION = 2;

        public const int EXCEL_VALIDATE_WHOLENUMBER = 1;

        public const int EXCEL_VALIDATE_DECIMAL = 2;

        public const int EXCEL_VALIDATE_LIST = 3;

        public const int EXCEL_VALIDATE_TEXTLENGTH = 6;

        public const int EXCEL_OPERATOR_BETWEEN = 1;

        public const int EXCEL_OPERATOR_EQUAL = 3;

        public const int EXCEL_VALIDALERT_STOP = 1;

        public const int EXCEL_VALIDALERT_WARN = 2;

        public const int EXCEL_VALIDALERT_INFO = 3;

        public const int EXCEL_LASTCELL = 11;

        /// <summary>
        /// The four directions are distinct negative numbers, unlike the small positive values
        /// around them, so they cannot be derived from a simple sequence.
        /// </summary>
        public const int EXCEL_DIRECTION_UP = -4162;

        public const int EXCEL_DIRECTION_DOWN = -4121;

        public const int EXCEL_DIRECTION_LEFT = -4159;

        public const int EXCEL_DIRECTION_RIGHT = -4161;

        public const int EXCEL_NONE = 0;

        public const int EXCEL_CENTER = -4108;

        public const int EXCEL_LEFT = -4131;

        public const int EXCEL_RIGHT = -4152;

        public const int EXCEL_TOP = -4160;

        public const int EXCEL_BOTTOM = -4107;

        public const int EXCEL_UNDERLINE_NONE = -4142;

        public const int EXCEL_UNDERLINE_SINGLE = 2;

        /// <summary>
        /// Border weights do not rise in order: hairline 1, thin 2 and thick 4, but medium is
        /// -4138.
        /// </summary>
        public const int EXCEL_MEDIUM = -4138;

        public const int EXCEL_HAIRLINE = 1;

        public const int EXCEL_THIN = 2;

        public const int EXCEL_THICK = 4;

        public const int EXCEL_CONTINUOUS = 1;

        public const int EXCEL_AUTOMATIC = -4105;

        /// <summary>
        /// Edge numbers run 7 to 12 for left, top, bottom, right, inside vertical and inside
        /// horizontal, with the two diagonals at 5 and 6.
        /// </summary>
        public const int EXCEL_EDGE_LEFT = 7;

        public const int EXCEL_EDGE_TOP = 8;

        public const int EXCEL_EDGE_BOTTOM = 9;

        public const int EXCEL_EDGE_RIGHT = 10;

        public const int EXCEL_INSIDE_VERTICAL = 11;

        public const int EXCEL_INSIDE_HORIZONTAL = 12;

        public const int EXCEL_DIAGONAL_DOWN = 5;

        public const int EXCEL_DIAGONAL_UP = 6;

        /// <summary>
        /// Operation names held as plain text. The compiler does not tie them to any method, so
        /// renaming a method leaves these strings unchanged.
        /// </summary>
        public const string APP_STOP = "AppStop";

        public const string APP_START = "AppStart";

        public const string ISRUNNING = "IsRunning";

        /// <summary>
        /// Starts with a space and ends with ": ", so it separates a name and a message placed on
        /// either side of it.
        /// </summary>
        public const string _EXCEPTION = " -Exception: ";

        public const string GET_VERSION = "GetVersion";

        public const string ISFILEOPEN = "IsFileOpen";

        public const string OPEN_FILE = "OpenFile";

        public const string CLOSE_FILE = "CloseFile";

        public const string IS_VALID_WORK_BOOK = "IsValidWorkbook";

        /// <summary>
        /// A single non-ASCII character. The source file's encoding has to be kept for this literal
        /// to survive intact.
        /// </summary>
        public const string A = "Â";

        public const string CLSAPP_EXCEL = "clsApp_Excel";

        public const string IMPORT_CSV = "ImportCSV";

        /// <summary>
        /// As an Excel range this covers columns 1 to 256, since IV is 9 × 26 + 22 = 256.
        /// </summary>
        public const string A_IV = "A:IV";

        public const string EXPORT_CSV = "ExportCSV";

        public const string SPACE_CONTAINED_HYPHEN = " -  ";

        public const string EXPORT_PDF = "ExportPDF";

        public const string A1 = "A1";

        public const string CONVERT_COLUMN_TLN = "ConvertColumnLetterToNumber";

        /// <summary>
        /// The character 'A' has code 65, one more than 64, and there are 26 letters. With these
        /// values, column "AB" works out to (65 − 64) × 26 + (66 − 64) = 28.
        /// </summary>
        public const int SIXTYFOUR = 64;

        public const int TWENTYSIX = 26;

        public const string LAST_CELLS_WITH_DATA = "LastCellsWithData";

        public const string LFIND_VALUE_IN_COLUMN = "FindValueInColumn";

        public const string GET_WSN = "GetWorksheetNames";

        public const string SET_WS = "SetWorksheet";

        public const string SET_CELL = "SetCell";

        public const string GET_CV = "GetCellValue";

        public const string UPDATE_CELL = "UpdateCell";

        public const string COLUMN_INSERT = "ColumnsInsert";

        public const string COLUMN_DELETE = "ColumnsDelete";

        public const string COLUMN_COPY = "ColumnsCopy";

        public const string ROW_INSERT = "RowsInsert";

        public const string ROW_COPY = "RowsCopy";

        public const string ROW_A = "A";

        public const string COLON = ":";

        public const string ROW_DELETE = "RowsDelete";

        public const string WSI = "WorksheetInsert";

        public const string WSC = "WorksheetCopy";

        public const string WSD = "WorksheetDelete";

        public const string WSE = "WorksheetExists";

        /// <summary>
        /// As an Excel number format, 1234567.8 displays as 1,234,568.
        /// </summary>
        public const string THOUSANDS_FORMAT = "#,##0";

        /// <summary>
        /// Has the form of a text-file connection prefix, as in TEXT;C:\data.csv.
        /// </summary>
        public const string TEXTS = "TEXT;";

        public const int THREE = 3;

        public const string PRECISION_0 = "0.";

        public const string DEFAULT_0 = "0";
        #endregion "CONSTANTS"
        /// <summary>
        /// Version-specific COM programmatic identifiers. 20.1 pairs with 10.5, and 22 pairs with
        /// 12.0, so each release uses a set of three.
        /// </summary>
        public const string ACAD_PROG_ID_2016 = "AutoCAD.Application.20.1";

        public const string AECC_PROG_ID_2016 = "AeccXUiLand.AeccApplication.10.5";

        public const string AECC_RDWY_ID_2016 = "AeccXUiRoadway.AeccRoadwayApplication.10.5";

        public const string ACAD_PROG_ID_2018 = "AutoCAD.Application.22";

        public const string AECC_PROG_ID_2018 = "AeccXUiLand.AeccApplication.12.0";

        public const string AECC_RDWY_ID_2018 = "AeccXUiRoadway.AeccRoadwayApplication.12.0";

        #region "CONSTANTS"

        /// <summary>
        /// Holds the same text as AC1032. The undefined code AC0000 keeps the AC-plus-four-digits
        /// shape.
        /// </summary>
        public const string DWG_VERSION_CODE_CURRENT = "AC1032";

        public const string DWG_VERSION_CODE_UNDEFINED = "AC0000";

        public const string DWG_VERSION_UNDEFINED = "DWG Version not in AutoCAD R11/12 - 2018 range";

        /// <summary>
        /// Registered-version codes use the V-prefixed form, and the current value equals V22_0.
        /// </summary>
        public const string DWG_REGISTERED_VERSION_CODE_UNDEFINED = "V0.0";

        public const string DWG_REGISTERED_VERSION_UNDEFINED = "DWG Registered Version not in AutoCAD 2010 - 2018 range";

        public const string DWG_REGISTERED_VERSION_CODE_CURRENT = "V22.0";

        /// <summary>
        /// The value for both types is CTB and STB joined by " and ".
        /// </summary>
        public const string PLOT_TYPE_CTB = "CTB";

        public const string PLOT_TYPE_STB = "STB";

        public const string PLOT_TYPE_BOTH = "CTB and STB";

        public const string PLOT_TYPE_UNDEFINED = "Plot type undefined";

        public const string TMP_ACAD_DOC = ".tmp_acad_doc";

        public const string AC = "AC";

        public const string AutoCAD_2018 = "AutoCAD 2018";

        public const string AutoCAD_2013 = "AutoCAD 2013";

        public const string AutoCAD_2010 = "AutoCAD 2010";

        public const string AutoCAD_2011 = "AutoCAD 2011";

        public const string AutoCAD_2012 = "AutoCAD 2012";

        public const string AutoCAD_2014 = "AutoCAD 2014";

        public const string AutoCAD_2015 = "AutoCAD 2015";

        public const string AutoCAD_2016 = "AutoCAD 2016";

        public const string AutoCAD_2017 = "AutoCAD 2017";

        public const string AutoCAD_2007 = "AutoCAD 2007";

        public const string AutoCAD_2004 = "AutoCAD 2004";

        public const string AutoCAD_2000 = "AutoCAD 2000";

        public const string AutoCAD_R14 = "AutoCAD R14";

        public const string AutoCAD_R13 = "AutoCAD R13";

        public const string AutoCAD_R11_12 = "AutoCAD R11/12";

        /// <summary>
        /// The same nine numbers as the STR_REG_VER constants, each with a V prefix.
        /// </summary>
        public const string V22_0 = "V22.0";

        public const string V20_1 = "V20.1";

        public const string V18_0 = "V18.0";

        public const string V18_1 = "V18.1";

        public const string V18_2 = "V18.2";

        public const string V19_0 = "V19.0";

        public const string V19_1 = "V19.1";

        public const string V20_0 = "V20.0";

        public const string V21_0 = "V21.0";

        /// <summary>
        /// The unit labels appear in both singular and plural, Foot/Feet and US Survey Foot/Feet,
        /// so a match against one form misses the other.
        /// </summary>
        public const string FEET = "Feet";

        public const string METERS = "Meters";

        public const string FOOT = "Foot";

        public const string US_FOOT = "US Survey Foot";

        public const string US_FEET = "US Survey Feet";

        public const string UNITLESS = "Unitless";

        /// <summary>
        /// These are names of AutoCAD system variables.
        /// </summary>
        public const string DWGTITLED = "DWGTITLED";

        public const string DBMOD = "DBMOD";

        public const string DWGNAME = "DWGNAME";

        public const string DWGPREFIX = "DWGPREFIX";

        /// <summary>
        /// Ends with a backslash, so a file name appended directly lands inside the folder.
        /// </summary>
        public const string EN_US = @"en-us\";

        public const string CARET = "^";

        public const string TRIPLE_BAR = "|||";

        public const string SINGLE_QUOTE = @"'";

        public const string DOUBLE_QUOTE = "\"";

        public const string N = "N";

        public const string E = "E";

        public const string W = "W";

        public const string ZERO_HASH = "0#";

        public const string HORIZONTAL = "HORIZONTAL";

        public const string NAN = "NaN";

        public const string VERTICAL = "VERTICAL";

        public const string PERCNT = "%";

        /// <summary>
        /// As a .NET format, "#.00" always shows two decimals but drops a leading zero: 0.5 gives
        /// ".50" and 12.345 gives "12.35".
        /// </summary>
        public const string HASH_DOUBLEZERO = "#.00";

        public const string HASH_POINT = "#.";

        public const int TWO = 2;

        public const int ONE = 1;

        public const int FOUR = 4;

        public const int FIVE = 5;

        public const int ZERO = 0;

        public const string DOT00 = ".00";

        /// <summary>
        /// As a .NET custom numeric format, '+' is a literal, so "0+00" renders 1234 as 12+34 and 5
        /// as 0+05.
        /// </summary>
        public const string ZPZZ = "0+00";

        public const string ZPZ = "0+0";

        public const string ZP = "0+";

        public const string PLUS = "+";

        public const double POINT_OUTSIDE = 0.0;

        /// <summary>
        /// Report name, template workbook and sheet names. The template workbook name includes its
        /// .xlsx extension.
        /// </summary>
        public const string EARTHWORK_REPORT = "Earthwork";

        public const string EARTHWORK_TEMPLATE = "Earthwork Template.xlsx";

        public const string TEMPLATE_DETAIL = "Template-Detail";

        public const string TEMPLATE_SUMMARY = "Template-Summary";

        public const string SHEET_SUMMARY = "EarthworkSummary";

        /// <summary>
        /// In both the detail and summary layouts, data starts two rows below the expansion-factor
        /// row: 5 then 7, and 3 then 5.
        /// </summary>
        public const int EXPANSION_FACTOR_ROW_DETAIL = 5;

        public const int EXPANSION_FACTOR_ROW_SUMMARY = 3;

        public const int DATA_ROW_START_DETAIL = 7;

        public const int DATA_ROW_START_SUMMARY = 5;

        /// <summary>
        /// Rows 10 through 15 inclusive are 15 − 10 + 1 = 6 rows, matching DIVISION_TEMPLATE_ROWS.
        /// The mid-row value 3 lies within those six.
        /// </summary>
        public const int DIVISION_TEMPLATE_ROWS = 6;

        public const int DIVISION_TEMPLATE_MID_ROW = 3;

        public const int DIVISION_TEMPLATE_ROW_START = 10;

        public const int DIVISION_TEMPLATE_ROW_END = 15;

        public const string SUMMARY_NOTE_COLUMN = "B";

        public const int SUMMARY_NOTE_15_ADDON = 22;

        public const string SUMMARY_NOTE_15_CY = "????";

        public const string SUMMARY_NOTE_15_DIVISION = "?";

        /// <summary>
        /// Ends with a space, so an appended number reads, for example, "SEE NOTE 15".
        /// </summary>
        public const string MASS_ORDINATE_NOTE = "SEE NOTE ";

        public const int MASS_ORDINATE_NOTE_START = 15;

        /// <summary>
        /// An Excel formula. NOTEID sits inside string literals, so it stays as text, while MASSID
        /// and DIVISIONID are outside quotes and are read as names. A mass of 1234.6 gives "Use
        /// 1235 CY"; zero or less gives "No Borrow Needed".
        /// </summary>
        public const string MASS_ORDINATE_NOTE_TEXT = @"=IF(MASSID>0,""(NOTEID) Use "" & ROUND(MASSID,0) & "" CY of material from "" & DIVISIONID & "". Borrow Excavation item number 208.0100"",""(NOTEID) No Borrow Needed"")";

        /// <summary>
        /// Excel rejects worksheet names longer than 31 characters. "Other Culverts", at 14
        /// characters, fits.
        /// </summary>
        public const int XL_MAX_SHEET_NAME_LENGTH = 31;

        public const string NULL = "<NULL>";

        public const string NONE = "<none>";

        public const string REPORT_SAVEAS_EXCEL_FILTER = "Excel Workbook (*.xlsx)|*.xlsx";

        /// <summary>
        /// Five description|pattern pairs, in the order PDF, xlsx, csv, txt, html. The FILEEXT
        /// constants below follow the same order.
        /// </summary>
        public const string REPORT_SAVEAS_FILTER = @"PDF (*.pdf)|*.pdf|Excel Workbook (*.xlsx)|*.xlsx|Excel CSV (*.csv)|*.csv|Tab delimted text (*.txt)|*.txt|HTML (*.html)|*.html";

        public const string FILEEXT_PDF = @".pdf";

        public const string FILEEXT_XLSX = @".xlsx";

        public const string FILEEXT_CSV = @".csv";

        public const string FILEEXT_TXT = @".txt";

        public const string FILEEXT_HTML = @".html";

        /// <summary>
        /// The digit count after the point runs from one in "0.1" to nine in "0.123456789".
        /// PRECISION_0 and DEFAULT_0 above cover zero digits.
        /// </summary>
        public const string PRECISION_01 = "0.1";

        public const string PRECISION_012 = "0.12";

        public const string PRECISION_0123 = "0.123";

        public const string PRECISION_01234 = "0.1234";

        public const string PRECISION_012345 = "0.12345";

        public const string PRECISION_0123456 = "0.123456";

        public const string PRECISION_01234567 = "0.1234567";

        public const string PRECISION_012345678 = "0.12345678";

        public const string PRECISION_0123456789 = "0.123456789";

        /// <summary>
        /// Capitalised case names, including "As Is", which has no lower-case twin among UPPER,
        /// LOWER, PROPER and TITLE.
        /// </summary>
        public const string CASE_VALUE_UPPER = "Upper";

        public const string CASE_VALUE_LOWER = "Lower";

        public const string CASE_VALUE_PROPER = "Proper";

        public const string CASE_VALUE_AS_IS = "As Is";

        public const string SETTTING_NAME = "Settings";

        /// <summary>
        /// Setting key names. Each lookup by one of these keys matches only this exact text, which
        /// includes the space in "Survey File".
        /// </summary>
        public const string KEY_AUTOOPEN = "AutoOpen";

        public const string KEY_OUTPUT_FILE_EXT = "OutputFileExt";

        public const string KEY_OUTPUT_FILE_TEXT_CASE = "OutputFileTextCase";

        public const string KEY_PRECISION_CORD = "Precision_Coordinate";

        public const string KEY_PRECISION_DIRN = "Precision_Direction";

        public const string KEY_PRECISION_ELVN = "Precision_Elevation";

        public const string KEY_PRECISION_OFFSET = "Precision_Offset";

        public const string KEY_PRECISION_STATN = "Precision_Station";

        public const string KEY_PRECISION_SUPR = "Precision_Super";

        public const string KEY_HEIGHT = "Height";

        public const string KEY_WIDTH = "Width";

        public const string KEY_RD = "RoundingDistance";

        public const string KEY_SI = "StationIncrement";

        public const string KEY_USLG = "UseSampleLineGroup";

        public const string KEY_UBL = "UseBoundaryLimits";

        public const string KEY_BLET = "BoundaryLeftEntityType";

        public const string KEY_BLH = "BoundaryLeftHandle";

        public const string KEY_BLN = "BoundaryLeftName";

        public const string KEY_BLOS = "BoundaryLeftOffset";

        public const string KEY_BRET = "BoundaryRightEntityType";

        public const string KEY_BRH = "BoundaryRightHandle";

        public const string KEY_BRN = "BoundaryRightName";

        public const string KEY_BROS = "BoundaryRightOffset";

        public const string KEY_OSD = "OffsetDistance";

        public const string KEY_SINC = "StationInc";

        public const string KEY_IES = "IsEvenStation";

        public const string KEY_IOSA = "IsOffsetAlignment";

        public const string KEY_IRP = "IsRemotePoint";

        public const string KEY_SR = "StartRange";

        public const string KEY_ER = "EndRange";

        public const string KEY_IR = "IncrementRange";

        public const string KEY_UEOS = "UseEntityOffsets";

        public const string KEY_UOSR = "UseOffsetRange";

        public const string KEY_UOSV = "UseOffsetValues";

        public const string KEY_BE = "bEasting";

        public const string KEY_BEL = "bElevation";

        public const string KEY_BN = "bNorthing";

        public const string KEY_BOS = "bOffset";

        public const string KEY_BPC = "bPointCode";

        public const string KEY_BS = "bStation";

        public const string KEY_SD = "SlopeDelta";

        public const string KEY_UES = "UseEvenStations";

        public const string KEY_RIL = "ReportInsideLane";

        public const string KEY_ROL = "ReportOutsideLane";

        public const string KEY_RS = "ReportShoulders";

        public const string KEY_RLS = "ReportLeftShoulder";

        public const string KEY_RRS = "ReportRightShoulder";

        public const string KEY_SC = "SlopeChange";

        public const string KEY_DTS = "DepthToSurface";

        public const string KEY_OST = "OffsetText";

        public const string KEY_USIL = "UseSuperInsideLane";

        public const string KEY_FPG = "FromPointGroup";

        public const string KEY_SF = "Survey File";

        public const string KEY_T1 = "Tolerance1";

        public const string KEY_T2 = "Tolerance2";

        public const string KEY_PIF = "PayItemFolder";

        public const string KEY_PILF = "PayItemListFile";

        public const string KEY_RT = "ReportType";

        public const string KEY_PSSP = "pipeStormSewerPipes";

        public const string KEY_PBSSPAS = "pipeBothStormSewerPipesAndStructures";

        public const string KEY_PCS = "pipeCulvertSummary";

        public const string KEY_PSSS = "pipeStormSewerStructures";

        public const string KEY_LX = "ListXREFs";

        public const string KEY_LDS = "ListDataShortcuts";

        public const string KEY_AAA = "AreaAsAcres";

        public const string KEY_IH = "IncludeHeader";

        public const string KEY_SACP = "StartAtControlPoint";

        public const string KEY_CN = "CountyName";

        public const string KEY_R = "Range";

        public const string KEY_S = "Section";

        public const string KEY_TN = "TownName";

        public const string KEY_TS = "Township";

        public const string KEY_Q1 = "Quarter1";

        public const string KEY_Q2 = "Quarter2";

        public const string KEY_ADTOS = "AllDetailsToOneSummary";

        public const string KEY_C = "Cut";

        public const string KEY_EBF = "EBSBackfill";

        public const string KEY_F = "Fill";

        public const string KEY_MBF = "MarshBackfill";

        public const string KEY_RE = "ReducedEBS";

        public const string KEY_RM = "ReducedMarsh";

        public const string KEY_ROCK = "Rock";

        public const string KEY_BFE = "BackfillEBS";

        public const string KEY_BFM = "BackfillMarsh";

        public const string KEY_UE = "UseEBS";

        public const string KEY_UM = "UseMarsh";

        public const string KEY_AC = "AddClosure";

        public const string KEY_CP = "ClosurePrecision";

        public const string KEY_DWDS = "DisplayWithDegreeSymbol";

        public const string KEY_IN = "IncludeNE";

        public const string KEY_OL = "OffsetLeft";

        public const string KEY_OR = "OffsetRight";

        public const string KEY_SBO = "SelectByOffset";

        public const string KEY_SBS = "SortByStation";

        public const string KEY_SBPN = "SortByPointName";

        public const string KEY_OFA = "OffsetFromAlignment";

        public const string KEY_SBPNUM = "SortByPointNumber";

        /// <summary>
        /// Defaults are held as text. Both "True" and "true" appear; bool.Parse accepts either,
        /// since it ignores case.
        /// </summary>
        public const string DEFAULT_TRUE = "True";

        public const string DEFAULT_1 = "1";

        public const string DEFAULT_2 = "2";

        public const string DEFAULT_3 = "3";

        public const string DEFAULT_448 = "448";

        public const string DEFAULT_591 = "591";

        public const string DEFAULT_10 = "10";

        public const string DEFAULT_100 = "100";

        public const string DEFAULT_FALSE = "False";

        public const string DEFAULT_MINUS_50 = "-50";

        public const string DEFAULT_50 = "50";

        public const string DEFAULT_683 = "683";

        public const string DEFAULT_484 = "484";

        public const string DEFAULT_25 = "25";

        public const string DEFAULT_609 = "609";

        public const string DEFAULT_566 = "566";

        public const string DEFAULT_true = "true";

        public const string DEFAULT_false = "false";

        public const string DEFAULT_450 = "450";

        /// <summary>
        /// These decimal strings use '.' as the separator, so they read as intended only when
        /// parsed under a culture that uses '.', such as the invariant culture.
        /// </summary>
        public const string DEFAULT_POINT_005 = ".005";

        public const string DEFAULT_2_POINT_0 = "2.0";

        public const string DEFAULT_0_POINT_3 = "0.3";

        public const string DEFAULT_0_POINT_5 = "0.5";

        public const string DEFAULT_1_POINT_0 = "1.0";

        /// <summary>
        /// Five comma-separated values, symmetric about zero: -25, -10, 0, 10, 25.
        /// </summary>
        public const string DEFAULT_251001025 = "-25,-10,0,10,25";

        public const string COURSE_TABLE_REPORT = "Course Table";

        public const string COURSE_TABLE_TEMPLATE = "Course Table Template.xlsx";

        /// <summary>
        /// Object type name for feature lines.
        /// </summary>
        public const string AECC_FEATURE_LINE = "AECC_FEATURE_LINE";

        public const string MAT_STEEL = "STEEL";

        public const string MAT_ALUM = "ALUMINUM";

        public const string MAT_STEEL_ALUM = "STEEL_ALUM";

        public const string MAT_CONCRETE = "CONCRETE";

        public const string MAT_POLY = "POLYETHYLENE";

        /// <summary>
        /// A verbatim string whose doubled quotes make the value itself start and end with a double
        /// quote: "STORM SEWER PIPES".
        /// </summary>
        public const string STORM_SEWER_PIPES = @"""STORM SEWER PIPES""";

        public const double START_ADJUSTMENT_FACTOR = 99999;

        public const string PIPE_REPORT = "Pipe";

        public const string PIPE_TEMPLATE = "Pipe Template.xlsx";

        /// <summary>
        /// Declared as short, so both codes fit in 16 bits.
        /// </summary>
        public const short PAY_ITEM_CODE = 1000;

        public const short QTO_ITEM_CODE = 1001;

        public const string QTO_ITEM_VALUE = "AeccUiQTOEntityPayItemData";

        #endregion "CONSTANTS"

        /// <summary>
        /// These are static fields, not consts, so they can be reassigned at run time and are read
        /// at access time rather than copied in at compile time. They are set by the type
        /// initializer, which runs before the first static field access; reading a const does not
        /// trigger it.
        /// </summary>
        public static int STRUCTURE_START_ROW = 5;
        /// <summary>
        /// Interaction.Environ(TEMP) reads the TEMP variable once, when the initializer runs. A
        /// later change to TEMP does not move these four CSV paths.
        /// </summary>
        public static string PIPES_CSV = Path.Combine(Interaction.Environ(TEMP), "DalnoLio_Pipes.csv");
        public static string PIPESTRUCTURES_CSV = Path.Combine(Interaction.Environ(TEMP), "DalnoLio_PipeStructures.csv");
        public static string CULVERT_CSV_CROSSDRAIN = Path.Combine(Interaction.Environ(TEMP), "DalnoLio_CulvertCrossDrain.csv");
        public static string CULVERT_CSV = Path.Combine(Interaction.Environ(TEMP), "DalnoLio_CulvertOther.csv");
        public static string WORKSHEET_PIPES = "Pipes";
        public static string WORKSHEET_STRUCTURES = "Structures";
        public static string WORKSHEET_CULVERTS = "Other Culverts";
        public static string WORKSHEET_CROSSDRAINS = "Cross Drains";
        public static string WORKSHEET_TEMPLATE = "Template";
        public static int PIPE_START_ROW = 5;
        public static int CULVERT_START_ROW = 5;
        /// <summary>
        /// Holds the folder path below plus the file name, but as a separate string. Changing
        /// PAY_ITEM_MASTER_FOLDER does not move this path.
        /// </summary>
        public static string PAY_ITEM_MASTER = @"C:\ProgramData\Autodesk\C3D 2018\enu\Data\Pay Item Data\United States\DalnoLio\Items_2018.csv";
        public static string PAY_ITEM_MASTER_FOLDER = @"C:\ProgramData\Autodesk\C3D 2018\enu\Data\Pay Item Data\United States\DalnoLio";
        public static int PAY_ITEMID_ROW = 2;
    }
}
