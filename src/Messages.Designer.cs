namespace JaldaLor {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JaldaLor.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BundleFileNotFound {
            get {
                return ResourceManager.GetString("BundleFileNotFound", resourceCulture);
            }
        }
        
        internal static string CannotCreateLocateCreateDestinationFolder {
            get {
                return ResourceManager.GetString("CannotCreateLocateCreateDestinationFolder", resourceCulture);
            }
        }
        
        internal static string CannotOpenInputSRVFile {
            get {
                return ResourceManager.GetString("CannotOpenInputSRVFile", resourceCulture);
            }
        }
        
        internal static string CannotOpenOutputBreaklineFile {
            get {
                return ResourceManager.GetString("CannotOpenOutputBreaklineFile", resourceCulture);
            }
        }
        
        internal static string CannotOpenOutputBuildingFile {
            get {
                return ResourceManager.GetString("CannotOpenOutputBuildingFile", resourceCulture);
            }
        }
        
        internal static string CannotOpenOutputDiscFile {
            get {
                return ResourceManager.GetString("CannotOpenOutputDiscFile", resourceCulture);
            }
        }
        
        internal static string CannotOpenOutputEWBDYFile {
            get {
                return ResourceManager.GetString("CannotOpenOutputEWBDYFile", resourceCulture);
            }
        }
        
        internal static string CannotOpenOutputEWFile {
            get {
                return ResourceManager.GetString("CannotOpenOutputEWFile", resourceCulture);
            }
        }
        
        internal static string CannotOpenOutputObscureFile {
            get {
                return ResourceManager.GetString("CannotOpenOutputObscureFile", resourceCulture);
            }
        }
        
        internal static string CannotOpenOutputPointFile {
            get {
                return ResourceManager.GetString("CannotOpenOutputPointFile", resourceCulture);
            }
        }
        
        internal static string CannotOpenOutputWeakFile {
            get {
                return ResourceManager.GetString("CannotOpenOutputWeakFile", resourceCulture);
            }
        }
        
        internal static string ClearCacheCompleted {
            get {
                return ResourceManager.GetString("ClearCacheCompleted", resourceCulture);
            }
        }
        
        internal static string ContainsTheFolderMsdtadmin {
            get {
                return ResourceManager.GetString("ContainsTheFolderMsdtadmin", resourceCulture);
            }
        }
        
        internal static string ConvertSRV {
            get {
                return ResourceManager.GetString("ConvertSRV", resourceCulture);
            }
        }
        
        internal static string CopyFolderException {
            get {
                return ResourceManager.GetString("CopyFolderException", resourceCulture);
            }
        }
        
        internal static string CopyFolderFromTemplateExecption {
            get {
                return ResourceManager.GetString("CopyFolderFromTemplateExecption", resourceCulture);
            }
        }
        
        internal static string CsvFileName {
            get {
                return ResourceManager.GetString("CsvFileName", resourceCulture);
            }
        }
        
        internal static string CsvFileNameDoesNotExist {
            get {
                return ResourceManager.GetString("CsvFileNameDoesNotExist", resourceCulture);
            }
        }
        
        internal static string CsvTabName {
            get {
                return ResourceManager.GetString("CsvTabName", resourceCulture);
            }
        }
        
        internal static string DeleteFiles {
            get {
                return ResourceManager.GetString("DeleteFiles", resourceCulture);
            }
        }
        
        internal static string DestinationSurveyDatabaseDoesNotExist {
            get {
                return ResourceManager.GetString("DestinationSurveyDatabaseDoesNotExist", resourceCulture);
            }
        }
        
        internal static string DoYouWantToDelete {
            get {
                return ResourceManager.GetString("DoYouWantToDelete", resourceCulture);
            }
        }
        
        internal static string ErrorBuildingSurveyDatabaseFile {
            get {
                return ResourceManager.GetString("ErrorBuildingSurveyDatabaseFile", resourceCulture);
            }
        }
        
        internal static string ErrorCreatingDesignProjectSurveyDatabaseFolderStructure {
            get {
                return ResourceManager.GetString("ErrorCreatingDesignProjectSurveyDatabaseFolderStructure", resourceCulture);
            }
        }
        
        internal static string ErrorExtractingAutoCADVersionCode {
            get {
                return ResourceManager.GetString("ErrorExtractingAutoCADVersionCode", resourceCulture);
            }
        }
        
        internal static string ErrorReplicatingSurveyDatabaseFile {
            get {
                return ResourceManager.GetString("ErrorReplicatingSurveyDatabaseFile", resourceCulture);
            }
        }
        
        internal static string Exception {
            get {
                return ResourceManager.GetString("Exception", resourceCulture);
            }
        }
        
        internal static string ExceptionDisablingDalnoLioBundleFile {
            get {
                return ResourceManager.GetString("ExceptionDisablingDalnoLioBundleFile", resourceCulture);
            }
        }
        
        internal static string ExceptionEnablingBundleFile {
            get {
                return ResourceManager.GetString("ExceptionEnablingBundleFile", resourceCulture);
            }
        }
        
        internal static string ExceptionRemovingOrphanedDalnoLioBundleFile {
            get {
                return ResourceManager.GetString("ExceptionRemovingOrphanedDalnoLioBundleFile", resourceCulture);
            }
        }
        
        internal static string ExtraneousFilesRemoved {
            get {
                return ResourceManager.GetString("ExtraneousFilesRemoved", resourceCulture);
            }
        }
        
        internal static string FIlesDeletedSuccessfully {
            get {
                return ResourceManager.GetString("FIlesDeletedSuccessfully", resourceCulture);
            }
        }
        
        internal static string GetSubFileException {
            get {
                return ResourceManager.GetString("GetSubFileException", resourceCulture);
            }
        }
        
        internal static string GetSubFilesException {
            get {
                return ResourceManager.GetString("GetSubFilesException", resourceCulture);
            }
        }
        
        internal static string GetSubFolderException {
            get {
                return ResourceManager.GetString("GetSubFolderException", resourceCulture);
            }
        }
        
        internal static string GetSubFoldersException {
            get {
                return ResourceManager.GetString("GetSubFoldersException", resourceCulture);
            }
        }
        
        internal static string InvalidColumnName {
            get {
                return ResourceManager.GetString("InvalidColumnName", resourceCulture);
            }
        }
        
        internal static string NoCsvFileName {
            get {
                return ResourceManager.GetString("NoCsvFileName", resourceCulture);
            }
        }
        
        internal static string NoCsvTabName {
            get {
                return ResourceManager.GetString("NoCsvTabName", resourceCulture);
            }
        }
        
        internal static string NoExcelWorkbookObject {
            get {
                return ResourceManager.GetString("NoExcelWorkbookObject", resourceCulture);
            }
        }
        
        internal static string NoPdfFileName {
            get {
                return ResourceManager.GetString("NoPdfFileName", resourceCulture);
            }
        }
        
        internal static string NoPdfTabName {
            get {
                return ResourceManager.GetString("NoPdfTabName", resourceCulture);
            }
        }
        
        internal static string NoPipesFound {
            get {
                return ResourceManager.GetString("NoPipesFound", resourceCulture);
            }
        }
        
        internal static string NoQueryTable {
            get {
                return ResourceManager.GetString("NoQueryTable", resourceCulture);
            }
        }
        
        internal static string NothingSelected {
            get {
                return ResourceManager.GetString("NothingSelected", resourceCulture);
            }
        }
        
        internal static string OneorBothofThePNTFLTFilesAreEmpty {
            get {
                return ResourceManager.GetString("OneorBothofThePNTFLTFilesAreEmpty", resourceCulture);
            }
        }
        
        internal static string OutputFolderAlreadyExists {
            get {
                return ResourceManager.GetString("OutputFolderAlreadyExists", resourceCulture);
            }
        }
        
        internal static string OutputFolderWasNotCreated {
            get {
                return ResourceManager.GetString("OutputFolderWasNotCreated", resourceCulture);
            }
        }
        
        internal static string PleaseCloseAllOtherOpenApplicationsAndTryClearCacheAgain {
            get {
                return ResourceManager.GetString("PleaseCloseAllOtherOpenApplicationsAndTryClearCacheAgain", resourceCulture);
            }
        }
        
        internal static string PleaseConsultYourITStaffForAssistanceInRemovingThisFolderManually {
            get {
                return ResourceManager.GetString("PleaseConsultYourITStaffForAssistanceInRemovingThisFolderManually", resourceCulture);
            }
        }
        
        internal static string PleaseSelectaCivil3DVersion {
            get {
                return ResourceManager.GetString("PleaseSelectaCivil3DVersion", resourceCulture);
            }
        }
        
        internal static string PleaseSelectaRemoveOption {
            get {
                return ResourceManager.GetString("PleaseSelectaRemoveOption", resourceCulture);
            }
        }
        
        internal static string PleaseSelectFolderThatYouWantToInclude {
            get {
                return ResourceManager.GetString("PleaseSelectFolderThatYouWantToInclude", resourceCulture);
            }
        }
        
        internal static string PleaseSelectTheFileFormat {
            get {
                return ResourceManager.GetString("PleaseSelectTheFileFormat", resourceCulture);
            }
        }
        
        internal static string PleaseSelectYourFavTab {
            get {
                return ResourceManager.GetString("PleaseSelectYourFavTab", resourceCulture);
            }
        }
        
        internal static string ProcessingCancelled {
            get {
                return ResourceManager.GetString("ProcessingCancelled", resourceCulture);
            }
        }
        
        internal static string ProjectPathDoesNotExist {
            get {
                return ResourceManager.GetString("ProjectPathDoesNotExist", resourceCulture);
            }
        }
        
        internal static string ReplicationComplete {
            get {
                return ResourceManager.GetString("ReplicationComplete", resourceCulture);
            }
        }
        
        internal static string ResultFilesAreinSameDirectoryAsSRVFile {
            get {
                return ResourceManager.GetString("ResultFilesAreinSameDirectoryAsSRVFile", resourceCulture);
            }
        }
        
        internal static string SaveTheSRVasTextFormatAndRetry {
            get {
                return ResourceManager.GetString("SaveTheSRVasTextFormatAndRetry", resourceCulture);
            }
        }
        
        internal static string SelectAPoint {
            get {
                return ResourceManager.GetString("SelectAPoint", resourceCulture);
            }
        }
        
        internal static string SelectaPointGroup {
            get {
                return ResourceManager.GetString("SelectaPointGroup", resourceCulture);
            }
        }
        
        internal static string SelectedFolderIsAlreadyPresentInTheList {
            get {
                return ResourceManager.GetString("SelectedFolderIsAlreadyPresentInTheList", resourceCulture);
            }
        }
        
        internal static string SelectedFolderIsOutsideTheIncludedFolder {
            get {
                return ResourceManager.GetString("SelectedFolderIsOutsideTheIncludedFolder", resourceCulture);
            }
        }
        
        internal static string SelectPointException {
            get {
                return ResourceManager.GetString("SelectPointException", resourceCulture);
            }
        }
        
        internal static string SelectPointGroupException {
            get {
                return ResourceManager.GetString("SelectPointGroupException", resourceCulture);
            }
        }
        
        internal static string SourceSurveyDatabaseFileNotFound {
            get {
                return ResourceManager.GetString("SourceSurveyDatabaseFileNotFound", resourceCulture);
            }
        }
        
        internal static string SourceSurveyDatabaseNotFound {
            get {
                return ResourceManager.GetString("SourceSurveyDatabaseNotFound", resourceCulture);
            }
        }
        
        internal static string SRVFileNotFound {
            get {
                return ResourceManager.GetString("SRVFileNotFound", resourceCulture);
            }
        }
        
        internal static string StartRow {
            get {
                return ResourceManager.GetString("StartRow", resourceCulture);
            }
        }
        
        internal static string SurveyDatabaseBuildComplete {
            get {
                return ResourceManager.GetString("SurveyDatabaseBuildComplete", resourceCulture);
            }
        }
        
        internal static string ThereIsNoFileInTheSelectedFolder {
            get {
                return ResourceManager.GetString("ThereIsNoFileInTheSelectedFolder", resourceCulture);
            }
        }
        
        internal static string ThisIsLikelyDuetoTheSRVBeingaUNIXFormatRatherThanPCText {
            get {
                return ResourceManager.GetString("ThisIsLikelyDuetoTheSRVBeingaUNIXFormatRatherThanPCText", resourceCulture);
            }
        }
        
        internal static string UnableToRemoveFiles {
            get {
                return ResourceManager.GetString("UnableToRemoveFiles", resourceCulture);
            }
        }
        
        internal static string UnabletoSaveReplicatioIniFile {
            get {
                return ResourceManager.GetString("UnabletoSaveReplicatioIniFile", resourceCulture);
            }
        }
        
        internal static string UnabletoUpdateUserSettings {
            get {
                return ResourceManager.GetString("UnabletoUpdateUserSettings", resourceCulture);
            }
        }
        
        internal static string DalnoLioBundleFileNotFound {
            get {
                return ResourceManager.GetString("DalnoLioBundleFileNotFound", resourceCulture);
            }
        }
        
        internal static string YouDidNotSelectaPointGroupObject {
            get {
                return ResourceManager.GetString("YouDidNotSelectaPointGroupObject", resourceCulture);
            }
        }
        
        internal static string YouDidNotSelectAPointObject {
            get {
                return ResourceManager.GetString("YouDidNotSelectAPointObject", resourceCulture);
            }
        }
        
        internal static string YouMayNeedAdministrativeRightsToRemoveTheFolder {
            get {
                return ResourceManager.GetString("YouMayNeedAdministrativeRightsToRemoveTheFolder", resourceCulture);
            }
        }
    }
}
