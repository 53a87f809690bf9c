namespace ELTAZA.Properties
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute(), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ELTAZA.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static string Accept {
            get {
                return ResourceManager.GetString("Accept", resourceCulture);
            }
        }
        
        internal static string AcceptAll {
            get {
                return ResourceManager.GetString("AcceptAll", resourceCulture);
            }
        }
        
        internal static string ApplicationFileX0IsModified {
            get {
                return ResourceManager.GetString("ApplicationFileX0IsModified", resourceCulture);
            }
        }
        
        internal static string Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }
        
        internal static string BinaryFilesX0X1 {
            get {
                return ResourceManager.GetString("BinaryFilesX0X1", resourceCulture);
            }
        }
        
        internal static string CalculatingChecksumFailed {
            get {
                return ResourceManager.GetString("CalculatingChecksumFailed", resourceCulture);
            }
        }
        
        internal static string CertifiedSignature {
            get {
                return ResourceManager.GetString("CertifiedSignature", resourceCulture);
            }
        }
        
        internal static string ChangingLanguageFailedX0 {
            get {
                return ResourceManager.GetString("ChangingLanguageFailedX0", resourceCulture);
            }
        }
        
        internal static string ChannelParameter {
            get {
                return ResourceManager.GetString("ChannelParameter", resourceCulture);
            }
        }
        
        internal static string CheckingExeFile {
            get {
                return ResourceManager.GetString("CheckingExeFile", resourceCulture);
            }
        }
        
        internal static string Checksum {
            get {
                return ResourceManager.GetString("Checksum", resourceCulture);
            }
        }
        
        internal static string CloseProjecLooseChanges {
            get {
                return ResourceManager.GetString("CloseProjecLooseChanges", resourceCulture);
            }
        }
        
        internal static string CloseProject {
            get {
                return ResourceManager.GetString("CloseProject", resourceCulture);
            }
        }
        
        internal static string CloseProjectFailed {
            get {
                return ResourceManager.GetString("CloseProjectFailed", resourceCulture);
            }
        }
        
        internal static string CommitFailedForParameter {
            get {
                return ResourceManager.GetString("CommitFailedForParameter", resourceCulture);
            }
        }
        
        internal static string CommitParameters {
            get {
                return ResourceManager.GetString("CommitParameters", resourceCulture);
            }
        }
        
        internal static string Committed {
            get {
                return ResourceManager.GetString("Committed", resourceCulture);
            }
        }
        
        internal static string CommittedValue {
            get {
                return ResourceManager.GetString("CommittedValue", resourceCulture);
            }
        }
        
        internal static string CommittingParameters {
            get {
                return ResourceManager.GetString("CommittingParameters", resourceCulture);
            }
        }
        
        internal static string CommitUnusedSlotsX0Question {
            get {
                return ResourceManager.GetString("CommitUnusedSlotsX0Question", resourceCulture);
            }
        }
        
        internal static string ConfigPath {
            get {
                return ResourceManager.GetString("ConfigPath", resourceCulture);
            }
        }
        
        internal static string ConfigPathInvalid {
            get {
                return ResourceManager.GetString("ConfigPathInvalid", resourceCulture);
            }
        }
        
        internal static string Confirmed {
            get {
                return ResourceManager.GetString("Confirmed", resourceCulture);
            }
        }
        
        internal static string ConversionFailed {
            get {
                return ResourceManager.GetString("ConversionFailed", resourceCulture);
            }
        }
        
        internal static string CRCCalculationInternalError {
            get {
                return ResourceManager.GetString("CRCCalculationInternalError", resourceCulture);
            }
        }
        
        internal static string CRCCalculationSuccessful {
            get {
                return ResourceManager.GetString("CRCCalculationSuccessful", resourceCulture);
            }
        }
        
        internal static string CRCValueIsNotValid {
            get {
                return ResourceManager.GetString("CRCValueIsNotValid", resourceCulture);
            }
        }
        
        internal static string CreateNewProject {
            get {
                return ResourceManager.GetString("CreateNewProject", resourceCulture);
            }
        }
        
        internal static string CreateProjectFailed {
            get {
                return ResourceManager.GetString("CreateProjectFailed", resourceCulture);
            }
        }
        
        internal static string CurrentUserNameWithMinX0Characters {
            get {
                return ResourceManager.GetString("CurrentUserNameWithMinX0Characters", resourceCulture);
            }
        }
        
        internal static string DeleteProjectFile {
            get {
                return ResourceManager.GetString("DeleteProjectFile", resourceCulture);
            }
        }
        
        internal static string DeleteSafeContainerFile {
            get {
                return ResourceManager.GetString("DeleteSafeContainerFile", resourceCulture);
            }
        }
        
        internal static string DeletingFileDone {
            get {
                return ResourceManager.GetString("DeletingFileDone", resourceCulture);
            }
        }
        
        internal static string DeletingFileFailed {
            get {
                return ResourceManager.GetString("DeletingFileFailed", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        internal static string EndOfTableSearchingX0 {
            get {
                return ResourceManager.GetString("EndOfTableSearchingX0", resourceCulture);
            }
        }
        
        internal static string EnterPasswordWithX0ToX1Characters {
            get {
                return ResourceManager.GetString("EnterPasswordWithX0ToX1Characters", resourceCulture);
            }
        }
        
        internal static string Equal {
            get {
                return ResourceManager.GetString("Equal", resourceCulture);
            }
        }
        
        internal static string ExceptionCaughtX0 {
            get {
                return ResourceManager.GetString("ExceptionCaughtX0", resourceCulture);
            }
        }
        
        internal static string ExceptionCommitingParameterValuesX0 {
            get {
                return ResourceManager.GetString("ExceptionCommitingParameterValuesX0", resourceCulture);
            }
        }
        
        internal static string ExpectedContainerSizeExceededX0X1 {
            get {
                return ResourceManager.GetString("ExpectedContainerSizeExceededX0X1", resourceCulture);
            }
        }
        
        internal static string ExpectedModuleParamWrongX0X1 {
            get {
                return ResourceManager.GetString("ExpectedModuleParamWrongX0X1", resourceCulture);
            }
        }
        
        internal static string ExpectedParametersNotFoundX0X1 {
            get {
                return ResourceManager.GetString("ExpectedParametersNotFoundX0X1", resourceCulture);
            }
        }
        
        internal static string ExpectedProjectParamWrongX0X1 {
            get {
                return ResourceManager.GetString("ExpectedProjectParamWrongX0X1", resourceCulture);
            }
        }
        
        internal static string FileCorruption {
            get {
                return ResourceManager.GetString("FileCorruption", resourceCulture);
            }
        }
        
        internal static string FileDownload {
            get {
                return ResourceManager.GetString("FileDownload", resourceCulture);
            }
        }
        
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        internal static string FindParameter {
            get {
                return ResourceManager.GetString("FindParameter", resourceCulture);
            }
        }
        
        internal static string GetModuleDescrFailedWith {
            get {
                return ResourceManager.GetString("GetModuleDescrFailedWith", resourceCulture);
            }
        }
        
        internal static string GroupLockedCheckBox {
            get {
                return ResourceManager.GetString("GroupLockedCheckBox", resourceCulture);
            }
        }
        
        internal static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        internal static string ImportBinaryFileFailed {
            get {
                return ResourceManager.GetString("ImportBinaryFileFailed", resourceCulture);
            }
        }
        
        internal static string IncompleteInput {
            get {
                return ResourceManager.GetString("IncompleteInput", resourceCulture);
            }
        }
        
        internal static string Initialization {
            get {
                return ResourceManager.GetString("Initialization", resourceCulture);
            }
        }
        
        internal static string InitializationException {
            get {
                return ResourceManager.GetString("InitializationException", resourceCulture);
            }
        }
        
        internal static string InitializationFailedWith {
            get {
                return ResourceManager.GetString("InitializationFailedWith", resourceCulture);
            }
        }
        
        internal static string InitSctlFailed {
            get {
                return ResourceManager.GetString("InitSctlFailed", resourceCulture);
            }
        }
        
        internal static string InputValue {
            get {
                return ResourceManager.GetString("InputValue", resourceCulture);
            }
        }
        
        internal static string InvalidFileName {
            get {
                return ResourceManager.GetString("InvalidFileName", resourceCulture);
            }
        }
        
        internal static string InvalidFunctionArguments {
            get {
                return ResourceManager.GetString("InvalidFunctionArguments", resourceCulture);
            }
        }
        
        internal static string InvalidInput {
            get {
                return ResourceManager.GetString("InvalidInput", resourceCulture);
            }
        }
        
        internal static string InvalidPasswordAccessLimited {
            get {
                return ResourceManager.GetString("InvalidPasswordAccessLimited", resourceCulture);
            }
        }
        
        internal static string InvalidProjectFolderPath {
            get {
                return ResourceManager.GetString("InvalidProjectFolderPath", resourceCulture);
            }
        }
        
        internal static string LengthOutOfRange {
            get {
                return ResourceManager.GetString("LengthOutOfRange", resourceCulture);
            }
        }
        
        internal static string LimitViolation {
            get {
                return ResourceManager.GetString("LimitViolation", resourceCulture);
            }
        }
        
        internal static string LoadingModuleDataFailed {
            get {
                return ResourceManager.GetString("LoadingModuleDataFailed", resourceCulture);
            }
        }
        
        internal static string LoadingParameters {
            get {
                return ResourceManager.GetString("LoadingParameters", resourceCulture);
            }
        }
        
        internal static string LoadingParametersForPrinting {
            get {
                return ResourceManager.GetString("LoadingParametersForPrinting", resourceCulture);
            }
        }
        
        internal static string LoadingParametersToTable {
            get {
                return ResourceManager.GetString("LoadingParametersToTable", resourceCulture);
            }
        }
        
        internal static string LockParamGroup {
            get {
                return ResourceManager.GetString("LockParamGroup", resourceCulture);
            }
        }
        
        internal static string LoggingFilesLog {
            get {
                return ResourceManager.GetString("LoggingFilesLog", resourceCulture);
            }
        }
        
        internal static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }
        
        internal static string MatchingProjectPostChecksum {
            get {
                return ResourceManager.GetString("MatchingProjectPostChecksum", resourceCulture);
            }
        }
        
        internal static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        internal static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }
        
        internal static string ModifiedX0FromX1ToX2X3 {
            get {
                return ResourceManager.GetString("ModifiedX0FromX1ToX2X3", resourceCulture);
            }
        }
        
        internal static string Module {
            get {
                return ResourceManager.GetString("Module", resourceCulture);
            }
        }
        
        internal static string ModuleX0ProjectX1VersionX2 {
            get {
                return ResourceManager.GetString("ModuleX0ProjectX1VersionX2", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NewProject {
            get {
                return ResourceManager.GetString("NewProject", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NoDevicesFound {
            get {
                return ResourceManager.GetString("NoDevicesFound", resourceCulture);
            }
        }
        
        internal static string NoInputData {
            get {
                return ResourceManager.GetString("NoInputData", resourceCulture);
            }
        }
        
        internal static string NoManufacturersFound {
            get {
                return ResourceManager.GetString("NoManufacturersFound", resourceCulture);
            }
        }
        
        internal static string NoModuleSelected {
            get {
                return ResourceManager.GetString("NoModuleSelected", resourceCulture);
            }
        }
        
        internal static string NoProject {
            get {
                return ResourceManager.GetString("NoProject", resourceCulture);
            }
        }
        
        internal static string NoProjectAvailable {
            get {
                return ResourceManager.GetString("NoProjectAvailable", resourceCulture);
            }
        }
        
        internal static string NoProjectAvailableCreateProject {
            get {
                return ResourceManager.GetString("NoProjectAvailableCreateProject", resourceCulture);
            }
        }
        
        internal static string NothingToCommit {
            get {
                return ResourceManager.GetString("NothingToCommit", resourceCulture);
            }
        }
        
        internal static string NULLPointerWhenPrinting {
            get {
                return ResourceManager.GetString("NULLPointerWhenPrinting", resourceCulture);
            }
        }
        
        internal static string NumberDot {
            get {
                return ResourceManager.GetString("NumberDot", resourceCulture);
            }
        }
        
        internal static string OpenBinaryFile {
            get {
                return ResourceManager.GetString("OpenBinaryFile", resourceCulture);
            }
        }
        
        internal static string OpenProjectFile {
            get {
                return ResourceManager.GetString("OpenProjectFile", resourceCulture);
            }
        }
        
        internal static string OutOfRange {
            get {
                return ResourceManager.GetString("OutOfRange", resourceCulture);
            }
        }
        
        internal static string OutputPath {
            get {
                return ResourceManager.GetString("OutputPath", resourceCulture);
            }
        }
        
        internal static string ParameterDetailsX0 {
            get {
                return ResourceManager.GetString("ParameterDetailsX0", resourceCulture);
            }
        }
        
        internal static string ParameterFilesBin {
            get {
                return ResourceManager.GetString("ParameterFilesBin", resourceCulture);
            }
        }
        
        internal static string ParameterGroups {
            get {
                return ResourceManager.GetString("ParameterGroups", resourceCulture);
            }
        }
        
        internal static string ParameterGroupsExpert {
            get {
                return ResourceManager.GetString("ParameterGroupsExpert", resourceCulture);
            }
        }
        
        internal static string ParameterInconsitencyDetected {
            get {
                return ResourceManager.GetString("ParameterInconsitencyDetected", resourceCulture);
            }
        }
        
        internal static string ParameterMaliciousValue {
            get {
                return ResourceManager.GetString("ParameterMaliciousValue", resourceCulture);
            }
        }
        
        internal static string ParameterPlausibilityCheckFailed {
            get {
                return ResourceManager.GetString("ParameterPlausibilityCheckFailed", resourceCulture);
            }
        }
        
        internal static string ParameterPrinting {
            get {
                return ResourceManager.GetString("ParameterPrinting", resourceCulture);
            }
        }
        
        internal static string ParameterSearch {
            get {
                return ResourceManager.GetString("ParameterSearch", resourceCulture);
            }
        }
        
        internal static string ParameterValueNotApplied {
            get {
                return ResourceManager.GetString("ParameterValueNotApplied", resourceCulture);
            }
        }
        
        internal static string ParameterValueNotCommittedWarn {
            get {
                return ResourceManager.GetString("ParameterValueNotCommittedWarn", resourceCulture);
            }
        }

        internal static string ParameterValuesNotCommitted {
            get {
                return ResourceManager.GetString("ParameterValuesNotCommitted", resourceCulture);
            }
        }
        
        internal static string ParameterViewIsEmpty {
            get {
                return ResourceManager.GetString("ParameterViewIsEmpty", resourceCulture);
            }
        }
        
        internal static string ParameterWrongStorageValue {
            get {
                return ResourceManager.GetString("ParameterWrongStorageValue", resourceCulture);
            }
        }
        
        internal static string PasswordVerifiedFullAccess {
            get {
                return ResourceManager.GetString("PasswordVerifiedFullAccess", resourceCulture);
            }
        }
        
        internal static string PlausabilityErrorModuleDataIsNULL {
            get {
                return ResourceManager.GetString("PlausabilityErrorModuleDataIsNULL", resourceCulture);
            }
        }
        
        internal static string PlausabilityErrorNoOfProjectParam {
            get {
                return ResourceManager.GetString("PlausabilityErrorNoOfProjectParam", resourceCulture);
            }
        }
        
        internal static string PlausabilityErrorProjectModule {
            get {
                return ResourceManager.GetString("PlausabilityErrorProjectModule", resourceCulture);
            }
        }
        
        internal static string PleaseOpenOrCreateAProjectFirst {
            get {
                return ResourceManager.GetString("PleaseOpenOrCreateAProjectFirst", resourceCulture);
            }
        }
        
        internal static string PostAppendCheckSumFailed {
            get {
                return ResourceManager.GetString("PostAppendCheckSumFailed", resourceCulture);
            }
        }
        
        internal static string PostChecksumCalculationFailed {
            get {
                return ResourceManager.GetString("PostChecksumCalculationFailed", resourceCulture);
            }
        }
        
        internal static string PrecisionAdapted {
            get {
                return ResourceManager.GetString("PrecisionAdapted", resourceCulture);
            }
        }
        
        internal static string PrintAllParametersInclusiveGeneratedValues {
            get {
                return ResourceManager.GetString("PrintAllParametersInclusiveGeneratedValues", resourceCulture);
            }
        }
        
        internal static string PrintReport {
            get {
                return ResourceManager.GetString("PrintReport", resourceCulture);
            }
        }
        
        internal static string ProcessingFailed {
            get {
                return ResourceManager.GetString("ProcessingFailed", resourceCulture);
            }
        }
        
        internal static string ProgramStart {
            get {
                return ResourceManager.GetString("ProgramStart", resourceCulture);
            }
        }
        
        internal static string ProjectFile {
            get {
                return ResourceManager.GetString("ProjectFile", resourceCulture);
            }
        }
        
        internal static string ProjectFileActive {
            get {
                return ResourceManager.GetString("ProjectFileActive", resourceCulture);
            }
        }
        
        internal static string ProjectStillOpenCloseThis {
            get {
                return ResourceManager.GetString("ProjectStillOpenCloseThis", resourceCulture);
            }
        }
        
        internal static string ProjectStillOpenSaveBeforeClosing {
            get {
                return ResourceManager.GetString("ProjectStillOpenSaveBeforeClosing", resourceCulture);
            }
        }
        
        internal static string ProjectSuccessfullyCreated {
            get {
                return ResourceManager.GetString("ProjectSuccessfullyCreated", resourceCulture);
            }
        }
        
        internal static string ReadingBinaryFileX0Failed {
            get {
                return ResourceManager.GetString("ReadingBinaryFileX0Failed", resourceCulture);
            }
        }
        
        internal static string ReadingProjectFileFailed {
            get {
                return ResourceManager.GetString("ReadingProjectFileFailed", resourceCulture);
            }
        }
        
        internal static string ReadOnly {
            get {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }
        
        internal static string ReadyForDisplay {
            get {
                return ResourceManager.GetString("ReadyForDisplay", resourceCulture);
            }
        }
        
        internal static string RegisterOfExternalHostInterfaceDone {
            get {
                return ResourceManager.GetString("RegisterOfExternalHostInterfaceDone", resourceCulture);
            }
        }
        
        internal static string RenameProject {
            get {
                return ResourceManager.GetString("RenameProject", resourceCulture);
            }
        }
        
        internal static string RevokingAllParametersOfTheGroupX0 {
            get {
                return ResourceManager.GetString("RevokingAllParametersOfTheGroupX0", resourceCulture);
            }
        }
        
        internal static string RevokingParameters {
            get {
                return ResourceManager.GetString("RevokingParameters", resourceCulture);
            }
        }
        
        internal static string SafeContainerSuccessWritten {
            get {
                return ResourceManager.GetString("SafeContainerSuccessWritten", resourceCulture);
            }
        }
        
        internal static string SafetyError {
            get {
                return ResourceManager.GetString("SafetyError", resourceCulture);
            }
        }
        
        internal static string SaveBinaryFile {
            get {
                return ResourceManager.GetString("SaveBinaryFile", resourceCulture);
            }
        }
        
        internal static string SaveLoggingFile {
            get {
                return ResourceManager.GetString("SaveLoggingFile", resourceCulture);
            }
        }
        
        internal static string SaveProjectFile {
            get {
                return ResourceManager.GetString("SaveProjectFile", resourceCulture);
            }
        }
        
        internal static string SCTLDLLVersion {
            get {
                return ResourceManager.GetString("SCTLDLLVersion", resourceCulture);
            }
        }
        
        internal static string SCTLVersion {
            get {
                return ResourceManager.GetString("SCTLVersion", resourceCulture);
            }
        }
        
        internal static string SelectingManufacturerFailed {
            get {
                return ResourceManager.GetString("SelectingManufacturerFailed", resourceCulture);
            }
        }
        
        internal static string SelectSafeContainerPrint {
            get {
                return ResourceManager.GetString("SelectSafeContainerPrint", resourceCulture);
            }
        }
        
        internal static string SelectSourceFile {
            get {
                return ResourceManager.GetString("SelectSourceFile", resourceCulture);
            }
        }
        
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        internal static string SetNewPassword {
            get {
                return ResourceManager.GetString("SetNewPassword", resourceCulture);
            }
        }
        
        internal static string SetSerialNumber {
            get {
                return ResourceManager.GetString("SetSerialNumber", resourceCulture);
            }
        }
        
        internal static string ShowParameters {
            get {
                return ResourceManager.GetString("ShowParameters", resourceCulture);
            }
        }
        
        internal static string StartCreateSCTL {
            get {
                return ResourceManager.GetString("StartCreateSCTL", resourceCulture);
            }
        }
        
        internal static string Stored {
            get {
                return ResourceManager.GetString("Stored", resourceCulture);
            }
        }
        
        internal static string StoredValue {
            get {
                return ResourceManager.GetString("StoredValue", resourceCulture);
            }
        }
        
        internal static string SupportedDevice {
            get {
                return ResourceManager.GetString("SupportedDevice", resourceCulture);
            }
        }
        
        internal static string SupportedModule {
            get {
                return ResourceManager.GetString("SupportedModule", resourceCulture);
            }
        }
        
        internal static string TheParameterNameIsNotSupported {
            get {
                return ResourceManager.GetString("TheParameterNameIsNotSupported", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string UncommittedChanges {
            get {
                return ResourceManager.GetString("UncommittedChanges", resourceCulture);
            }
        }
        
        internal static string UncommittedValue {
            get {
                return ResourceManager.GetString("UncommittedValue", resourceCulture);
            }
        }
        
        internal static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        internal static string UnknownModule {
            get {
                return ResourceManager.GetString("UnknownModule", resourceCulture);
            }
        }
        
        internal static string UnknownParamerter {
            get {
                return ResourceManager.GetString("UnknownParamerter", resourceCulture);
            }
        }
        
        internal static string UnknownParameterIdX0 {
            get {
                return ResourceManager.GetString("UnknownParameterIdX0", resourceCulture);
            }
        }
        
        internal static string UnlockParamGroup {
            get {
                return ResourceManager.GetString("UnlockParamGroup", resourceCulture);
            }
        }
        
        internal static string UnusedSlots {
            get {
                return ResourceManager.GetString("UnusedSlots", resourceCulture);
            }
        }
        
        internal static string UpdatingParameterView {
            get {
                return ResourceManager.GetString("UpdatingParameterView", resourceCulture);
            }
        }
        
        internal static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        internal static string UserUnitsReadOnly {
            get {
                return ResourceManager.GetString("UserUnitsReadOnly", resourceCulture);
            }
        }
        
        internal static string UserX0ComputerX1UUIDX2 {
            get {
                return ResourceManager.GetString("UserX0ComputerX1UUIDX2", resourceCulture);
            }
        }
        
        internal static string UsingInputPath {
            get {
                return ResourceManager.GetString("UsingInputPath", resourceCulture);
            }
        }
        
        internal static string UsingOutputPath {
            get {
                return ResourceManager.GetString("UsingOutputPath", resourceCulture);
            }
        }
        
        internal static string UUID {
            get {
                return ResourceManager.GetString("UUID", resourceCulture);
            }
        }
        
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        internal static string ValueCausedException {
            get {
                return ResourceManager.GetString("ValueCausedException", resourceCulture);
            }
        }

        internal static string ValueModifiedNotCommitted {
            get {
                return ResourceManager.GetString("ValueModifiedNotCommitted", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        internal static string WarnImportValuesNotApplied {
            get {
                return ResourceManager.GetString("WarnImportValuesNotApplied", resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static string WritingBinaryFailed {
            get {
                return ResourceManager.GetString("WritingBinaryFailed", resourceCulture);
            }
        }
        
        internal static string WritingProjectFileDone {
            get {
                return ResourceManager.GetString("WritingProjectFileDone", resourceCulture);
            }
        }
        
        internal static string WritingProjectFileFailed {
            get {
                return ResourceManager.GetString("WritingProjectFileFailed", resourceCulture);
            }
        }
        
        internal static string WrongVisualization {
            get {
                return ResourceManager.GetString("WrongVisualization", resourceCulture);
            }
        }
        
        internal static string X0FilesX1 {
            get {
                return ResourceManager.GetString("X0FilesX1", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
            internal static string OK
        {
            get
            {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }

        internal static string Cancel
        {
            get
            {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        internal static string Close
        {
            get
            {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        internal static string Password
        {
            get
            {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }

        internal static string ConfirmPassword
        {
            get
            {
                return ResourceManager.GetString("ConfirmPassword", resourceCulture);
            }
        }
    }
}
