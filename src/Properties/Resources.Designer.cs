namespace EvveRen.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ObreRix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddCommentButtonCancel {
            get {
                return ResourceManager.GetString("AddCommentButtonCancel", resourceCulture);
            }
        }
        
        internal static string AddCommentButtonSubmit {
            get {
                return ResourceManager.GetString("AddCommentButtonSubmit", resourceCulture);
            }
        }
        
        internal static string AddCommentHeaderName {
            get {
                return ResourceManager.GetString("AddCommentHeaderName", resourceCulture);
            }
        }
        
        internal static string AddCommentTextIntro {
            get {
                return ResourceManager.GetString("AddCommentTextIntro", resourceCulture);
            }
        }
        
        internal static string BreakdownSummaryTextAllItems {
            get {
                return ResourceManager.GetString("BreakdownSummaryTextAllItems", resourceCulture);
            }
        }
        
        internal static string BreakdownSummaryTextAllUnmatched {
            get {
                return ResourceManager.GetString("BreakdownSummaryTextAllUnmatched", resourceCulture);
            }
        }
        
        internal static string BreakdownSummaryTextFile1Text {
            get {
                return ResourceManager.GetString("BreakdownSummaryTextFile1Text", resourceCulture);
            }
        }
        
        internal static string BreakdownSummaryTextFile2Text {
            get {
                return ResourceManager.GetString("BreakdownSummaryTextFile2Text", resourceCulture);
            }
        }
        
        internal static string BreakdownSummaryTextHasPotentialMatch {
            get {
                return ResourceManager.GetString("BreakdownSummaryTextHasPotentialMatch", resourceCulture);
            }
        }
        
        internal static string CSVFileFilter {
            get {
                return ResourceManager.GetString("CSVFileFilter", resourceCulture);
            }
        }
        
        internal static string CurrencyWarningChinaCNH {
            get {
                return ResourceManager.GetString("CurrencyWarningChinaCNH", resourceCulture);
            }
        }
        
        internal static string CurrencyWarningDefault {
            get {
                return ResourceManager.GetString("CurrencyWarningDefault", resourceCulture);
            }
        }
        
        internal static string CurrencyWarningGuernsey {
            get {
                return ResourceManager.GetString("CurrencyWarningGuernsey", resourceCulture);
            }
        }
        
        internal static string CurrencyWarningIsleOfMan {
            get {
                return ResourceManager.GetString("CurrencyWarningIsleOfMan", resourceCulture);
            }
        }
        
        internal static string CurrencyWarningJersey {
            get {
                return ResourceManager.GetString("CurrencyWarningJersey", resourceCulture);
            }
        }
        
        internal static string EditCommentButtonCancel {
            get {
                return ResourceManager.GetString("EditCommentButtonCancel", resourceCulture);
            }
        }
        
        internal static string EditCommentButtonSubmit {
            get {
                return ResourceManager.GetString("EditCommentButtonSubmit", resourceCulture);
            }
        }
        
        internal static string EditCommentHeaderName {
            get {
                return ResourceManager.GetString("EditCommentHeaderName", resourceCulture);
            }
        }
        
        internal static string EditCommentTextIntro {
            get {
                return ResourceManager.GetString("EditCommentTextIntro", resourceCulture);
            }
        }
        
        internal static string EditsButtonExport {
            get {
                return ResourceManager.GetString("EditsButtonExport", resourceCulture);
            }
        }
        
        internal static string EditsButtonPrint {
            get {
                return ResourceManager.GetString("EditsButtonPrint", resourceCulture);
            }
        }
        
        internal static string EditsChangesMadeFirstDate {
            get {
                return ResourceManager.GetString("EditsChangesMadeFirstDate", resourceCulture);
            }
        }
        
        internal static string EditsChangesMadeFirstDetails {
            get {
                return ResourceManager.GetString("EditsChangesMadeFirstDetails", resourceCulture);
            }
        }
        
        internal static string EditsChangesMadeFirstReference {
            get {
                return ResourceManager.GetString("EditsChangesMadeFirstReference", resourceCulture);
            }
        }
        
        internal static string EditsChangesMadeFirstValue {
            get {
                return ResourceManager.GetString("EditsChangesMadeFirstValue", resourceCulture);
            }
        }
        
        internal static string EditsChangesMadeSecondDate {
            get {
                return ResourceManager.GetString("EditsChangesMadeSecondDate", resourceCulture);
            }
        }
        
        internal static string EditsChangesMadeSecondDetails {
            get {
                return ResourceManager.GetString("EditsChangesMadeSecondDetails", resourceCulture);
            }
        }
        
        internal static string EditsChangesMadeSecondReference {
            get {
                return ResourceManager.GetString("EditsChangesMadeSecondReference", resourceCulture);
            }
        }
        
        internal static string EditsChangesMadeSecondValue {
            get {
                return ResourceManager.GetString("EditsChangesMadeSecondValue", resourceCulture);
            }
        }
        
        internal static string EditsChangesMadeUserComments {
            get {
                return ResourceManager.GetString("EditsChangesMadeUserComments", resourceCulture);
            }
        }
        
        internal static string EditsColumnChanges {
            get {
                return ResourceManager.GetString("EditsColumnChanges", resourceCulture);
            }
        }
        
        internal static string EditsColumnFile {
            get {
                return ResourceManager.GetString("EditsColumnFile", resourceCulture);
            }
        }
        
        internal static string EditsColumnModifiedDate {
            get {
                return ResourceManager.GetString("EditsColumnModifiedDate", resourceCulture);
            }
        }
        
        internal static string EditsColumnModifiedDetails {
            get {
                return ResourceManager.GetString("EditsColumnModifiedDetails", resourceCulture);
            }
        }
        
        internal static string EditsColumnModifiedReference {
            get {
                return ResourceManager.GetString("EditsColumnModifiedReference", resourceCulture);
            }
        }
        
        internal static string EditsColumnModifiedValue {
            get {
                return ResourceManager.GetString("EditsColumnModifiedValue", resourceCulture);
            }
        }
        
        internal static string EditsColumnOriginalDate {
            get {
                return ResourceManager.GetString("EditsColumnOriginalDate", resourceCulture);
            }
        }
        
        internal static string EditsColumnOriginalDetails {
            get {
                return ResourceManager.GetString("EditsColumnOriginalDetails", resourceCulture);
            }
        }
        
        internal static string EditsColumnOriginalReference {
            get {
                return ResourceManager.GetString("EditsColumnOriginalReference", resourceCulture);
            }
        }
        
        internal static string EditsColumnOriginalValue {
            get {
                return ResourceManager.GetString("EditsColumnOriginalValue", resourceCulture);
            }
        }
        
        internal static string EditsColumnRow {
            get {
                return ResourceManager.GetString("EditsColumnRow", resourceCulture);
            }
        }
        
        internal static string EditsColumnUserComment {
            get {
                return ResourceManager.GetString("EditsColumnUserComment", resourceCulture);
            }
        }
        
        internal static string EditsContextMenuEdit {
            get {
                return ResourceManager.GetString("EditsContextMenuEdit", resourceCulture);
            }
        }
        
        internal static string EditsHeaderName {
            get {
                return ResourceManager.GetString("EditsHeaderName", resourceCulture);
            }
        }
        
        internal static string EditsTextFile1Text {
            get {
                return ResourceManager.GetString("EditsTextFile1Text", resourceCulture);
            }
        }
        
        internal static string EditsTextFile2Text {
            get {
                return ResourceManager.GetString("EditsTextFile2Text", resourceCulture);
            }
        }
        
        internal static string EditsTextIntro {
            get {
                return ResourceManager.GetString("EditsTextIntro", resourceCulture);
            }
        }
        
        internal static string EditValueButtonCancel {
            get {
                return ResourceManager.GetString("EditValueButtonCancel", resourceCulture);
            }
        }
        
        internal static string EditValueButtonSubmit {
            get {
                return ResourceManager.GetString("EditValueButtonSubmit", resourceCulture);
            }
        }
        
        internal static string EditValueHeaderName {
            get {
                return ResourceManager.GetString("EditValueHeaderName", resourceCulture);
            }
        }
        
        internal static string EditValueTextIntro {
            get {
                return ResourceManager.GetString("EditValueTextIntro", resourceCulture);
            }
        }
        
        internal static string ErrorsCannotReadOriginalFile {
            get {
                return ResourceManager.GetString("ErrorsCannotReadOriginalFile", resourceCulture);
            }
        }
        
        internal static string ErrorsCannotSaveFileSharingViolation {
            get {
                return ResourceManager.GetString("ErrorsCannotSaveFileSharingViolation", resourceCulture);
            }
        }
        
        internal static string ErrorsEditValueEnterValidValue {
            get {
                return ResourceManager.GetString("ErrorsEditValueEnterValidValue", resourceCulture);
            }
        }
        
        internal static string ErrorsExportFileTryAgain {
            get {
                return ResourceManager.GetString("ErrorsExportFileTryAgain", resourceCulture);
            }
        }
        
        internal static string ErrorsExportReportNotSelected {
            get {
                return ResourceManager.GetString("ErrorsExportReportNotSelected", resourceCulture);
            }
        }
        
        internal static string ErrorsImportColumnMultipleCurrencies {
            get {
                return ResourceManager.GetString("ErrorsImportColumnMultipleCurrencies", resourceCulture);
            }
        }
        
        internal static string ErrorsImportColumnMultipleCurrencies2ValueColumns {
            get {
                return ResourceManager.GetString("ErrorsImportColumnMultipleCurrencies2ValueColumns", resourceCulture);
            }
        }
        
        internal static string ErrorsImportColumnMultipleCurrenciesOtherFile {
            get {
                return ResourceManager.GetString("ErrorsImportColumnMultipleCurrenciesOtherFile", resourceCulture);
            }
        }
        
        internal static string ErrorsImportColumnNotValue {
            get {
                return ResourceManager.GetString("ErrorsImportColumnNotValue", resourceCulture);
            }
        }
        
        internal static string ErrorsImportNotValidDateColumn {
            get {
                return ResourceManager.GetString("ErrorsImportNotValidDateColumn", resourceCulture);
            }
        }
        
        internal static string ErrorsInvalidSaveFile {
            get {
                return ResourceManager.GetString("ErrorsInvalidSaveFile", resourceCulture);
            }
        }
        
        internal static string ErrorsLoadSaveFileGeneralException {
            get {
                return ResourceManager.GetString("ErrorsLoadSaveFileGeneralException", resourceCulture);
            }
        }
        
        internal static string ErrorsOpeningExcelInsteadOfCSV {
            get {
                return ResourceManager.GetString("ErrorsOpeningExcelInsteadOfCSV", resourceCulture);
            }
        }
        
        internal static string ErrorsPleaseEnterValidDate {
            get {
                return ResourceManager.GetString("ErrorsPleaseEnterValidDate", resourceCulture);
            }
        }
        
        internal static string ErrorsPleaseEnterValidValue {
            get {
                return ResourceManager.GetString("ErrorsPleaseEnterValidValue", resourceCulture);
            }
        }
        
        internal static string ErrorsPrintCreatingTempFileGeneralError {
            get {
                return ResourceManager.GetString("ErrorsPrintCreatingTempFileGeneralError", resourceCulture);
            }
        }
        
        internal static string ErrorsPrintCreatingTempFileUnauthorizedAccess {
            get {
                return ResourceManager.GetString("ErrorsPrintCreatingTempFileUnauthorizedAccess", resourceCulture);
            }
        }
        
        internal static string ErrorsPrintExportNoOptionPicked {
            get {
                return ResourceManager.GetString("ErrorsPrintExportNoOptionPicked", resourceCulture);
            }
        }
        
        internal static string ErrorsPrintShowingPrintPreview {
            get {
                return ResourceManager.GetString("ErrorsPrintShowingPrintPreview", resourceCulture);
            }
        }
        
        internal static string ErrorsSaveFileGeneralException {
            get {
                return ResourceManager.GetString("ErrorsSaveFileGeneralException", resourceCulture);
            }
        }
        
        internal static string ErrorsSaveFileGeneralExceptionPleaseRetry {
            get {
                return ResourceManager.GetString("ErrorsSaveFileGeneralExceptionPleaseRetry", resourceCulture);
            }
        }
        
        internal static string ErrorsSaveFileNotValidHeader {
            get {
                return ResourceManager.GetString("ErrorsSaveFileNotValidHeader", resourceCulture);
            }
        }
        
        internal static string ErrorsSavingExcelReport {
            get {
                return ResourceManager.GetString("ErrorsSavingExcelReport", resourceCulture);
            }
        }
        
        internal static string ExcludedButtonExport {
            get {
                return ResourceManager.GetString("ExcludedButtonExport", resourceCulture);
            }
        }
        
        internal static string ExcludedButtonPrint {
            get {
                return ResourceManager.GetString("ExcludedButtonPrint", resourceCulture);
            }
        }
        
        internal static string ExcludedColumnDetails {
            get {
                return ResourceManager.GetString("ExcludedColumnDetails", resourceCulture);
            }
        }
        
        internal static string ExcludedColumnFile {
            get {
                return ResourceManager.GetString("ExcludedColumnFile", resourceCulture);
            }
        }
        
        internal static string ExcludedColumnRow {
            get {
                return ResourceManager.GetString("ExcludedColumnRow", resourceCulture);
            }
        }
        
        internal static string ExcludedContextMenuShowExclusionReason {
            get {
                return ResourceManager.GetString("ExcludedContextMenuShowExclusionReason", resourceCulture);
            }
        }
        
        internal static string ExcludedContextMenuShowOriginal {
            get {
                return ResourceManager.GetString("ExcludedContextMenuShowOriginal", resourceCulture);
            }
        }
        
        internal static string ExcludedContextMenuShowWarningReason {
            get {
                return ResourceManager.GetString("ExcludedContextMenuShowWarningReason", resourceCulture);
            }
        }
        
        internal static string ExcludedHeaderName {
            get {
                return ResourceManager.GetString("ExcludedHeaderName", resourceCulture);
            }
        }
        
        internal static string ExcludedTextFile1Text {
            get {
                return ResourceManager.GetString("ExcludedTextFile1Text", resourceCulture);
            }
        }
        
        internal static string ExcludedTextFile2Text {
            get {
                return ResourceManager.GetString("ExcludedTextFile2Text", resourceCulture);
            }
        }
        
        internal static string ExcludedTextQueries {
            get {
                return ResourceManager.GetString("ExcludedTextQueries", resourceCulture);
            }
        }
        
        internal static string ExcludedTextQueriesFile1 {
            get {
                return ResourceManager.GetString("ExcludedTextQueriesFile1", resourceCulture);
            }
        }
        
        internal static string ExcludedTextQueriesFile2 {
            get {
                return ResourceManager.GetString("ExcludedTextQueriesFile2", resourceCulture);
            }
        }
        
        internal static string ExcludedTextShowWarnings {
            get {
                return ResourceManager.GetString("ExcludedTextShowWarnings", resourceCulture);
            }
        }
        
        internal static string ExcludedTextWarning {
            get {
                return ResourceManager.GetString("ExcludedTextWarning", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileAExpand {
            get {
                return ResourceManager.GetString("ImportButtonFileAExpand", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileALoad {
            get {
                return ResourceManager.GetString("ImportButtonFileALoad", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileANew {
            get {
                return ResourceManager.GetString("ImportButtonFileANew", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileANext {
            get {
                return ResourceManager.GetString("ImportButtonFileANext", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileAShrink {
            get {
                return ResourceManager.GetString("ImportButtonFileAShrink", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileBExpand {
            get {
                return ResourceManager.GetString("ImportButtonFileBExpand", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileBLoad {
            get {
                return ResourceManager.GetString("ImportButtonFileBLoad", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileBNew {
            get {
                return ResourceManager.GetString("ImportButtonFileBNew", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileBNext {
            get {
                return ResourceManager.GetString("ImportButtonFileBNext", resourceCulture);
            }
        }
        
        internal static string ImportButtonFileBShrink {
            get {
                return ResourceManager.GetString("ImportButtonFileBShrink", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileADate {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileADate", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileADetails {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileADetails", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileALabel {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileALabel", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileAReference {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileAReference", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileAValue1 {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileAValue1", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileAValue2 {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileAValue2", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileBDate {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileBDate", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileBDetails {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileBDetails", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileBLabel {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileBLabel", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileBReference {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileBReference", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileBValue1 {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileBValue1", resourceCulture);
            }
        }
        
        internal static string ImportCheckBoxFileBValue2 {
            get {
                return ResourceManager.GetString("ImportCheckBoxFileBValue2", resourceCulture);
            }
        }
        
        internal static string ImportHeaderName {
            get {
                return ResourceManager.GetString("ImportHeaderName", resourceCulture);
            }
        }
        
        internal static string ImportTextFileAGridText {
            get {
                return ResourceManager.GetString("ImportTextFileAGridText", resourceCulture);
            }
        }
        
        internal static string ImportTextFileAInstructions {
            get {
                return ResourceManager.GetString("ImportTextFileAInstructions", resourceCulture);
            }
        }
        
        internal static string ImportTextFileAProperties {
            get {
                return ResourceManager.GetString("ImportTextFileAProperties", resourceCulture);
            }
        }
        
        internal static string ImportTextFileBGridText {
            get {
                return ResourceManager.GetString("ImportTextFileBGridText", resourceCulture);
            }
        }
        
        internal static string ImportTextFileBInstructions {
            get {
                return ResourceManager.GetString("ImportTextFileBInstructions", resourceCulture);
            }
        }
        
        internal static string ImportTextFileBProperties {
            get {
                return ResourceManager.GetString("ImportTextFileBProperties", resourceCulture);
            }
        }
        
        internal static string ImportTextSelectDateMeaning {
            get {
                return ResourceManager.GetString("ImportTextSelectDateMeaning", resourceCulture);
            }
        }
        
        internal static string license {
            get {
                return ResourceManager.GetString("license", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsButtonAddLicense {
            get {
                return ResourceManager.GetString("LicenseDetailsButtonAddLicense", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsButtonClose {
            get {
                return ResourceManager.GetString("LicenseDetailsButtonClose", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsButtonValidateDetails {
            get {
                return ResourceManager.GetString("LicenseDetailsButtonValidateDetails", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsErrorMessagesGeneralException {
            get {
                return ResourceManager.GetString("LicenseDetailsErrorMessagesGeneralException", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsErrorMessagesInvalidStoreID {
            get {
                return ResourceManager.GetString("LicenseDetailsErrorMessagesInvalidStoreID", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsErrorMessagesLicenseCodeButErrorAddingRegistry {
            get {
                return ResourceManager.GetString("LicenseDetailsErrorMessagesLicenseCodeButErrorAddingRegistry", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsErrorMessagesNotActivatedErrorFromLS {
            get {
                return ResourceManager.GetString("LicenseDetailsErrorMessagesNotActivatedErrorFromLS", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsErrorMessagesNotGuid {
            get {
                return ResourceManager.GetString("LicenseDetailsErrorMessagesNotGuid", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsErrorMessagesServerOrNetworkError {
            get {
                return ResourceManager.GetString("LicenseDetailsErrorMessagesServerOrNetworkError", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsErrorMessagesUnknownError {
            get {
                return ResourceManager.GetString("LicenseDetailsErrorMessagesUnknownError", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsHeaderName {
            get {
                return ResourceManager.GetString("LicenseDetailsHeaderName", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsInfoMessageLicenseAddedOkRestartApplication {
            get {
                return ResourceManager.GetString("LicenseDetailsInfoMessageLicenseAddedOkRestartApplication", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsMessageBoxHeaderLicenseAddedOK {
            get {
                return ResourceManager.GetString("LicenseDetailsMessageBoxHeaderLicenseAddedOK", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsMessageBoxHeaderLicenseAddedRegistryError {
            get {
                return ResourceManager.GetString("LicenseDetailsMessageBoxHeaderLicenseAddedRegistryError", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextGracePeriodActive {
            get {
                return ResourceManager.GetString("LicenseDetailsTextGracePeriodActive", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextGracePeriodExpired {
            get {
                return ResourceManager.GetString("LicenseDetailsTextGracePeriodExpired", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextHintEnterLicense {
            get {
                return ResourceManager.GetString("LicenseDetailsTextHintEnterLicense", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextLicenseActive {
            get {
                return ResourceManager.GetString("LicenseDetailsTextLicenseActive", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextLicenseBarred {
            get {
                return ResourceManager.GetString("LicenseDetailsTextLicenseBarred", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextLicenseExpired {
            get {
                return ResourceManager.GetString("LicenseDetailsTextLicenseExpired", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextLicenseKeyDetails {
            get {
                return ResourceManager.GetString("LicenseDetailsTextLicenseKeyDetails", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextLicenseValidated {
            get {
                return ResourceManager.GetString("LicenseDetailsTextLicenseValidated", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextLifetimeLicense {
            get {
                return ResourceManager.GetString("LicenseDetailsTextLifetimeLicense", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextOtherProducts {
            get {
                return ResourceManager.GetString("LicenseDetailsTextOtherProducts", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextPleaseWaitProcessing {
            get {
                return ResourceManager.GetString("LicenseDetailsTextPleaseWaitProcessing", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextPurchaseAndEnterBelow {
            get {
                return ResourceManager.GetString("LicenseDetailsTextPurchaseAndEnterBelow", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextSaveDataBeforeAddingLicense {
            get {
                return ResourceManager.GetString("LicenseDetailsTextSaveDataBeforeAddingLicense", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextTrialActive {
            get {
                return ResourceManager.GetString("LicenseDetailsTextTrialActive", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextTrialExpired {
            get {
                return ResourceManager.GetString("LicenseDetailsTextTrialExpired", resourceCulture);
            }
        }
        
        internal static string LicenseDetailsTextUpgradeOrAddLicense {
            get {
                return ResourceManager.GetString("LicenseDetailsTextUpgradeOrAddLicense", resourceCulture);
            }
        }
        
        internal static string MainMenuAbout {
            get {
                return ResourceManager.GetString("MainMenuAbout", resourceCulture);
            }
        }
        
        internal static string MainMenuAboutProductInfo {
            get {
                return ResourceManager.GetString("MainMenuAboutProductInfo", resourceCulture);
            }
        }
        
        internal static string MainMenuAboutWebSite {
            get {
                return ResourceManager.GetString("MainMenuAboutWebSite", resourceCulture);
            }
        }
        
        internal static string MainMenuExit {
            get {
                return ResourceManager.GetString("MainMenuExit", resourceCulture);
            }
        }
        
        internal static string MainMenuFile {
            get {
                return ResourceManager.GetString("MainMenuFile", resourceCulture);
            }
        }
        
        internal static string MainMenuHelp {
            get {
                return ResourceManager.GetString("MainMenuHelp", resourceCulture);
            }
        }
        
        internal static string MainMenuItemSupport {
            get {
                return ResourceManager.GetString("MainMenuItemSupport", resourceCulture);
            }
        }
        
        internal static string MainMenuItemSupportConfirmCopyEmailToClipboard {
            get {
                return ResourceManager.GetString("MainMenuItemSupportConfirmCopyEmailToClipboard", resourceCulture);
            }
        }
        
        internal static string MainMenuItemSupportContent {
            get {
                return ResourceManager.GetString("MainMenuItemSupportContent", resourceCulture);
            }
        }
        
        internal static string MainMenuItemSupportEmailAddress {
            get {
                return ResourceManager.GetString("MainMenuItemSupportEmailAddress", resourceCulture);
            }
        }
        
        internal static string MainMenuItemViewHelp {
            get {
                return ResourceManager.GetString("MainMenuItemViewHelp", resourceCulture);
            }
        }
        
        internal static string MainMenuItemViewHelpConfirmCopyWebSiteToClipboard {
            get {
                return ResourceManager.GetString("MainMenuItemViewHelpConfirmCopyWebSiteToClipboard", resourceCulture);
            }
        }
        
        internal static string MainMenuItemViewHelpContent {
            get {
                return ResourceManager.GetString("MainMenuItemViewHelpContent", resourceCulture);
            }
        }
        
        internal static string MainMenuItemViewHelpWebSite {
            get {
                return ResourceManager.GetString("MainMenuItemViewHelpWebSite", resourceCulture);
            }
        }
        
        internal static string MainMenuLicense {
            get {
                return ResourceManager.GetString("MainMenuLicense", resourceCulture);
            }
        }
        
        internal static string MainMenuOpen {
            get {
                return ResourceManager.GetString("MainMenuOpen", resourceCulture);
            }
        }
        
        internal static string MainMenuSave {
            get {
                return ResourceManager.GetString("MainMenuSave", resourceCulture);
            }
        }
        
        internal static string MainMenuSaveAs {
            get {
                return ResourceManager.GetString("MainMenuSaveAs", resourceCulture);
            }
        }
        
        internal static string MainWindowLicenseBarred {
            get {
                return ResourceManager.GetString("MainWindowLicenseBarred", resourceCulture);
            }
        }
        
        internal static string MainWindowLicenseCheckCannotValidateLicenseOnlineMessageBoxHeader {
            get {
                return ResourceManager.GetString("MainWindowLicenseCheckCannotValidateLicenseOnlineMessageBoxHeader", resourceCulture);
            }
        }
        
        internal static string MainWindowLicenseCheckGracePeriodExpiredLemonSqueezyNotAvailable {
            get {
                return ResourceManager.GetString("MainWindowLicenseCheckGracePeriodExpiredLemonSqueezyNotAvailable", resourceCulture);
            }
        }
        
        internal static string MainWindowLicenseCheckGracePeriodExpiredNoInternet {
            get {
                return ResourceManager.GetString("MainWindowLicenseCheckGracePeriodExpiredNoInternet", resourceCulture);
            }
        }
        
        internal static string MainWindowLicenseCheckGracePeriodValidLemonSqueezyNotAvailable {
            get {
                return ResourceManager.GetString("MainWindowLicenseCheckGracePeriodValidLemonSqueezyNotAvailable", resourceCulture);
            }
        }
        
        internal static string MainWindowLicenseCheckGracePeriodValidNoInternet {
            get {
                return ResourceManager.GetString("MainWindowLicenseCheckGracePeriodValidNoInternet", resourceCulture);
            }
        }
        
        internal static string MainWindowLicenseExpired {
            get {
                return ResourceManager.GetString("MainWindowLicenseExpired", resourceCulture);
            }
        }
        
        internal static string MainWindowPleaseWaitCheckingLicense {
            get {
                return ResourceManager.GetString("MainWindowPleaseWaitCheckingLicense", resourceCulture);
            }
        }
        
        internal static string MainWindowPleaseWaitCreatingSave {
            get {
                return ResourceManager.GetString("MainWindowPleaseWaitCreatingSave", resourceCulture);
            }
        }
        
        internal static string MainWindowPleaseWaitLoadingSave {
            get {
                return ResourceManager.GetString("MainWindowPleaseWaitLoadingSave", resourceCulture);
            }
        }
        
        internal static string MainWindowPleaseWaitPreparingPrint {
            get {
                return ResourceManager.GetString("MainWindowPleaseWaitPreparingPrint", resourceCulture);
            }
        }
        
        internal static string MainWindowPleaseWaitProcessing {
            get {
                return ResourceManager.GetString("MainWindowPleaseWaitProcessing", resourceCulture);
            }
        }
        
        internal static string MainWindowPleaseWaitSavingExcel {
            get {
                return ResourceManager.GetString("MainWindowPleaseWaitSavingExcel", resourceCulture);
            }
        }
        
        internal static string MainWindowPleaseWaitSavingFile {
            get {
                return ResourceManager.GetString("MainWindowPleaseWaitSavingFile", resourceCulture);
            }
        }
        
        internal static string MainWindowTitle {
            get {
                return ResourceManager.GetString("MainWindowTitle", resourceCulture);
            }
        }
        
        internal static string MainWindowTrialActive {
            get {
                return ResourceManager.GetString("MainWindowTrialActive", resourceCulture);
            }
        }
        
        internal static string MainWindowTrialExpired {
            get {
                return ResourceManager.GetString("MainWindowTrialExpired", resourceCulture);
            }
        }
        
        internal static string MainWindowUnsavedDataConfirmClose {
            get {
                return ResourceManager.GetString("MainWindowUnsavedDataConfirmClose", resourceCulture);
            }
        }
        
        internal static string MainWindowUnsavedDataConfirmCloseHeader {
            get {
                return ResourceManager.GetString("MainWindowUnsavedDataConfirmCloseHeader", resourceCulture);
            }
        }
        
        internal static string MatchFoundDate {
            get {
                return ResourceManager.GetString("MatchFoundDate", resourceCulture);
            }
        }
        
        internal static string MatchFoundDateDetails {
            get {
                return ResourceManager.GetString("MatchFoundDateDetails", resourceCulture);
            }
        }
        
        internal static string MatchFoundDateReference {
            get {
                return ResourceManager.GetString("MatchFoundDateReference", resourceCulture);
            }
        }
        
        internal static string MatchFoundDateReferenceDetails {
            get {
                return ResourceManager.GetString("MatchFoundDateReferenceDetails", resourceCulture);
            }
        }
        
        internal static string MatchFoundDetails {
            get {
                return ResourceManager.GetString("MatchFoundDetails", resourceCulture);
            }
        }
        
        internal static string MatchFoundReference {
            get {
                return ResourceManager.GetString("MatchFoundReference", resourceCulture);
            }
        }
        
        internal static string MatchFoundReferenceDetails {
            get {
                return ResourceManager.GetString("MatchFoundReferenceDetails", resourceCulture);
            }
        }
        
        internal static string MatchFoundValue {
            get {
                return ResourceManager.GetString("MatchFoundValue", resourceCulture);
            }
        }
        
        internal static string MatchFoundValueDate {
            get {
                return ResourceManager.GetString("MatchFoundValueDate", resourceCulture);
            }
        }
        
        internal static string MatchFoundValueDateDetails {
            get {
                return ResourceManager.GetString("MatchFoundValueDateDetails", resourceCulture);
            }
        }
        
        internal static string MatchFoundValueDateReference {
            get {
                return ResourceManager.GetString("MatchFoundValueDateReference", resourceCulture);
            }
        }
        
        internal static string MatchFoundValueDateReferenceDetails {
            get {
                return ResourceManager.GetString("MatchFoundValueDateReferenceDetails", resourceCulture);
            }
        }
        
        internal static string MatchFoundValueDetails {
            get {
                return ResourceManager.GetString("MatchFoundValueDetails", resourceCulture);
            }
        }
        
        internal static string MatchFoundValueReference {
            get {
                return ResourceManager.GetString("MatchFoundValueReference", resourceCulture);
            }
        }
        
        internal static string MatchFoundValueReferenceDetails {
            get {
                return ResourceManager.GetString("MatchFoundValueReferenceDetails", resourceCulture);
            }
        }
        
        internal static string MatchingButtonBack {
            get {
                return ResourceManager.GetString("MatchingButtonBack", resourceCulture);
            }
        }
        
        internal static string MatchingButtonRun {
            get {
                return ResourceManager.GetString("MatchingButtonRun", resourceCulture);
            }
        }
        
        internal static string MatchingHeaderName {
            get {
                return ResourceManager.GetString("MatchingHeaderName", resourceCulture);
            }
        }
        
        internal static string MatchingLabel1 {
            get {
                return ResourceManager.GetString("MatchingLabel1", resourceCulture);
            }
        }
        
        internal static string MatchingLabelo2a {
            get {
                return ResourceManager.GetString("MatchingLabelo2a", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows1 {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows1", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows1o1a {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows1o1a", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows1o2a {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows1o2a", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows1o2c {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows1o2c", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows1o2e {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows1o2e", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows1o2g {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows1o2g", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows1o3a {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows1o3a", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows1o3c {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows1o3c", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows2 {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows2", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows2o1b {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows2o1b", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows2o2b {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows2o2b", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows2o2d {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows2o2d", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows2o2f {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows2o2f", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows2o2h {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows2o2h", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows2o3b {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows2o3b", resourceCulture);
            }
        }
        
        internal static string MatchingRadioButtonMatchingRows2o3d {
            get {
                return ResourceManager.GetString("MatchingRadioButtonMatchingRows2o3d", resourceCulture);
            }
        }
        
        internal static string MatchingTextFile1Text {
            get {
                return ResourceManager.GetString("MatchingTextFile1Text", resourceCulture);
            }
        }
        
        internal static string MatchingTextFile2Text {
            get {
                return ResourceManager.GetString("MatchingTextFile2Text", resourceCulture);
            }
        }
        
        internal static string MatchingTextIntro {
            get {
                return ResourceManager.GetString("MatchingTextIntro", resourceCulture);
            }
        }
        
        internal static string mportCheckBoxFileADate {
            get {
                return ResourceManager.GetString("mportCheckBoxFileADate", resourceCulture);
            }
        }
        
        internal static string PrintExportButtonExcelReport {
            get {
                return ResourceManager.GetString("PrintExportButtonExcelReport", resourceCulture);
            }
        }
        
        internal static string PrintExportButtonExportCSV {
            get {
                return ResourceManager.GetString("PrintExportButtonExportCSV", resourceCulture);
            }
        }
        
        internal static string PrintExportButtonOpen {
            get {
                return ResourceManager.GetString("PrintExportButtonOpen", resourceCulture);
            }
        }
        
        internal static string PrintExportButtonPrint {
            get {
                return ResourceManager.GetString("PrintExportButtonPrint", resourceCulture);
            }
        }
        
        internal static string PrintExportButtonRecent {
            get {
                return ResourceManager.GetString("PrintExportButtonRecent", resourceCulture);
            }
        }
        
        internal static string PrintExportButtonSave {
            get {
                return ResourceManager.GetString("PrintExportButtonSave", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsFirstDate {
            get {
                return ResourceManager.GetString("PrintExportExportEditsFirstDate", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsFirstDetails {
            get {
                return ResourceManager.GetString("PrintExportExportEditsFirstDetails", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsFirstReference {
            get {
                return ResourceManager.GetString("PrintExportExportEditsFirstReference", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsFirstValue {
            get {
                return ResourceManager.GetString("PrintExportExportEditsFirstValue", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsRowHeaders {
            get {
                return ResourceManager.GetString("PrintExportExportEditsRowHeaders", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsSecondDate {
            get {
                return ResourceManager.GetString("PrintExportExportEditsSecondDate", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsSecondDetails {
            get {
                return ResourceManager.GetString("PrintExportExportEditsSecondDetails", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsSecondReference {
            get {
                return ResourceManager.GetString("PrintExportExportEditsSecondReference", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsSecondValue {
            get {
                return ResourceManager.GetString("PrintExportExportEditsSecondValue", resourceCulture);
            }
        }
        
        internal static string PrintExportExportEditsUserComment {
            get {
                return ResourceManager.GetString("PrintExportExportEditsUserComment", resourceCulture);
            }
        }
        
        internal static string PrintExportExportExcludedColumnHeaders {
            get {
                return ResourceManager.GetString("PrintExportExportExcludedColumnHeaders", resourceCulture);
            }
        }
        
        internal static string PrintExportExportExcludedNoQueries {
            get {
                return ResourceManager.GetString("PrintExportExportExcludedNoQueries", resourceCulture);
            }
        }
        
        internal static string PrintExportExportOutputFile1 {
            get {
                return ResourceManager.GetString("PrintExportExportOutputFile1", resourceCulture);
            }
        }
        
        internal static string PrintExportExportOutputFile2 {
            get {
                return ResourceManager.GetString("PrintExportExportOutputFile2", resourceCulture);
            }
        }
        
        internal static string PrintExportExportResultsHeaderAcceptedRowFromFile {
            get {
                return ResourceManager.GetString("PrintExportExportResultsHeaderAcceptedRowFromFile", resourceCulture);
            }
        }
        
        internal static string PrintExportExportResultsHeaderDate {
            get {
                return ResourceManager.GetString("PrintExportExportResultsHeaderDate", resourceCulture);
            }
        }
        
        internal static string PrintExportExportResultsHeaderDetails {
            get {
                return ResourceManager.GetString("PrintExportExportResultsHeaderDetails", resourceCulture);
            }
        }
        
        internal static string PrintExportExportResultsHeaderMiddleSection {
            get {
                return ResourceManager.GetString("PrintExportExportResultsHeaderMiddleSection", resourceCulture);
            }
        }
        
        internal static string PrintExportExportResultsHeaderReference {
            get {
                return ResourceManager.GetString("PrintExportExportResultsHeaderReference", resourceCulture);
            }
        }
        
        internal static string PrintExportExportResultsHeaderValueDetailsComment {
            get {
                return ResourceManager.GetString("PrintExportExportResultsHeaderValueDetailsComment", resourceCulture);
            }
        }
        
        internal static string PrintExportHeaderName {
            get {
                return ResourceManager.GetString("PrintExportHeaderName", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintControlSummaryMainHeader {
            get {
                return ResourceManager.GetString("PrintExportPrintControlSummaryMainHeader", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsComment {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsComment", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsDate {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsDate", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsDetails {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsDetails", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsFile {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsFile", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsModified {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsModified", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsOriginalDate {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsOriginalDate", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsOriginalDetails {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsOriginalDetails", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsOriginalReference {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsOriginalReference", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsOriginalValue {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsOriginalValue", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsReference {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsReference", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsReportName {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsReportName", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsRow {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsRow", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintEditsValue {
            get {
                return ResourceManager.GetString("PrintExportPrintEditsValue", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintExcludedColumnHeaders {
            get {
                return ResourceManager.GetString("PrintExportPrintExcludedColumnHeaders", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintExcludedHeaderDetails {
            get {
                return ResourceManager.GetString("PrintExportPrintExcludedHeaderDetails", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintExcludedHeaderFile {
            get {
                return ResourceManager.GetString("PrintExportPrintExcludedHeaderFile", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintExcludedHeaderRow {
            get {
                return ResourceManager.GetString("PrintExportPrintExcludedHeaderRow", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintExcludedMainHeader {
            get {
                return ResourceManager.GetString("PrintExportPrintExcludedMainHeader", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintExcludedReportName {
            get {
                return ResourceManager.GetString("PrintExportPrintExcludedReportName", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintOutputEdits {
            get {
                return ResourceManager.GetString("PrintExportPrintOutputEdits", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintOutputFile1 {
            get {
                return ResourceManager.GetString("PrintExportPrintOutputFile1", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintOutputFile2 {
            get {
                return ResourceManager.GetString("PrintExportPrintOutputFile2", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderAccepted {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderAccepted", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderBestMatchRow {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderBestMatchRow", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderComment {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderComment", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderDate {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderDate", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderDetails {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderDetails", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderFromFile {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderFromFile", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderInFile {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderInFile", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderPotentialMatches {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderPotentialMatches", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderReference {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderReference", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderResult {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderResult", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderRow {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderRow", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsHeaderValue {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsHeaderValue", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsMainHeader {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsMainHeader", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintResultsReportName {
            get {
                return ResourceManager.GetString("PrintExportPrintResultsReportName", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintSummaryMainHeader {
            get {
                return ResourceManager.GetString("PrintExportPrintSummaryMainHeader", resourceCulture);
            }
        }
        
        internal static string PrintExportPrintSummaryReportName {
            get {
                return ResourceManager.GetString("PrintExportPrintSummaryReportName", resourceCulture);
            }
        }
        
        internal static string PrintExportRadioButtonChangeAudit {
            get {
                return ResourceManager.GetString("PrintExportRadioButtonChangeAudit", resourceCulture);
            }
        }
        
        internal static string PrintExportRadioButtonExcluded {
            get {
                return ResourceManager.GetString("PrintExportRadioButtonExcluded", resourceCulture);
            }
        }
        
        internal static string PrintExportRadioButtonResults {
            get {
                return ResourceManager.GetString("PrintExportRadioButtonResults", resourceCulture);
            }
        }
        
        internal static string PrintExportRadioButtonSummary {
            get {
                return ResourceManager.GetString("PrintExportRadioButtonSummary", resourceCulture);
            }
        }
        
        internal static string PrintExportSaveExcelTextEdits {
            get {
                return ResourceManager.GetString("PrintExportSaveExcelTextEdits", resourceCulture);
            }
        }
        
        internal static string PrintExportSaveExcelTextEditsNoChanges {
            get {
                return ResourceManager.GetString("PrintExportSaveExcelTextEditsNoChanges", resourceCulture);
            }
        }
        
        internal static string PrintExportSaveExcelTextFile1 {
            get {
                return ResourceManager.GetString("PrintExportSaveExcelTextFile1", resourceCulture);
            }
        }
        
        internal static string PrintExportSaveExcelTextFile2 {
            get {
                return ResourceManager.GetString("PrintExportSaveExcelTextFile2", resourceCulture);
            }
        }
        
        internal static string PrintExportSaveExcelTextQueries {
            get {
                return ResourceManager.GetString("PrintExportSaveExcelTextQueries", resourceCulture);
            }
        }
        
        internal static string PrintExportSaveExcelTextResults {
            get {
                return ResourceManager.GetString("PrintExportSaveExcelTextResults", resourceCulture);
            }
        }
        
        internal static string PrintExportSaveExcelTextSummary {
            get {
                return ResourceManager.GetString("PrintExportSaveExcelTextSummary", resourceCulture);
            }
        }
        
        internal static string PrintExportSaveExcelTextTitle {
            get {
                return ResourceManager.GetString("PrintExportSaveExcelTextTitle", resourceCulture);
            }
        }
        
        internal static string PrintExportTextFile1Text {
            get {
                return ResourceManager.GetString("PrintExportTextFile1Text", resourceCulture);
            }
        }
        
        internal static string PrintExportTextFile2Text {
            get {
                return ResourceManager.GetString("PrintExportTextFile2Text", resourceCulture);
            }
        }
        
        internal static string PrintExportTextWhat {
            get {
                return ResourceManager.GetString("PrintExportTextWhat", resourceCulture);
            }
        }
        
        internal static string PrintPreviewButtonClose {
            get {
                return ResourceManager.GetString("PrintPreviewButtonClose", resourceCulture);
            }
        }
        
        internal static string PrintPreviewButtonLandscape {
            get {
                return ResourceManager.GetString("PrintPreviewButtonLandscape", resourceCulture);
            }
        }
        
        internal static string PrintPreviewButtonPortrait {
            get {
                return ResourceManager.GetString("PrintPreviewButtonPortrait", resourceCulture);
            }
        }
        
        internal static string PrintPreviewButtonPrint {
            get {
                return ResourceManager.GetString("PrintPreviewButtonPrint", resourceCulture);
            }
        }
        
        internal static string PrintPreviewHeaderName {
            get {
                return ResourceManager.GetString("PrintPreviewHeaderName", resourceCulture);
            }
        }
        
        internal static string PrintPreviewTextOrientation {
            get {
                return ResourceManager.GetString("PrintPreviewTextOrientation", resourceCulture);
            }
        }
        
        internal static string PrintPreviewTextPrinter {
            get {
                return ResourceManager.GetString("PrintPreviewTextPrinter", resourceCulture);
            }
        }
        
        internal static string ProgramName {
            get {
                return ResourceManager.GetString("ProgramName", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonDetailsTooLong {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonDetailsTooLong", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonIssueConvertValue1 {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonIssueConvertValue1", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonIssueConvertValue2 {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonIssueConvertValue2", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonMalformedData {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonMalformedData", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonNoDate {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonNoDate", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonNotEnoughFields {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonNotEnoughFields", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonNotReconcilable {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonNotReconcilable", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonNotValidData {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonNotValidData", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonNoValues {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonNoValues", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonReferenceTooLong {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonReferenceTooLong", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonRequestedSkip {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonRequestedSkip", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonValue1Missing {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonValue1Missing", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonValue1TooLarge {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonValue1TooLarge", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonValue1TooLong {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonValue1TooLong", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonValue2TooLarge {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonValue2TooLarge", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonValue2TooLong {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonValue2TooLong", resourceCulture);
            }
        }
        
        internal static string ReconciliationExcludedReasonValueJustSymbol {
            get {
                return ResourceManager.GetString("ReconciliationExcludedReasonValueJustSymbol", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonClearFilter {
            get {
                return ResourceManager.GetString("ResolutionButtonClearFilter", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonExpand {
            get {
                return ResourceManager.GetString("ResolutionButtonExpand", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonSetFilter {
            get {
                return ResourceManager.GetString("ResolutionButtonSetFilter", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonShowAccepted {
            get {
                return ResourceManager.GetString("ResolutionButtonShowAccepted", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonShowAll {
            get {
                return ResourceManager.GetString("ResolutionButtonShowAll", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonShowEdits {
            get {
                return ResourceManager.GetString("ResolutionButtonShowEdits", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonShowMatchedOnly {
            get {
                return ResourceManager.GetString("ResolutionButtonShowMatchedOnly", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonShowNotAccepted {
            get {
                return ResourceManager.GetString("ResolutionButtonShowNotAccepted", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonShowQueries {
            get {
                return ResourceManager.GetString("ResolutionButtonShowQueries", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonShowUnmatchedOnly {
            get {
                return ResourceManager.GetString("ResolutionButtonShowUnmatchedOnly", resourceCulture);
            }
        }
        
        internal static string ResolutionButtonShrink {
            get {
                return ResourceManager.GetString("ResolutionButtonShrink", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnAccepted {
            get {
                return ResourceManager.GetString("ResolutionColumnAccepted", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnFirstDate {
            get {
                return ResourceManager.GetString("ResolutionColumnFirstDate", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnFirstDetails {
            get {
                return ResourceManager.GetString("ResolutionColumnFirstDetails", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnFirstFileId {
            get {
                return ResourceManager.GetString("ResolutionColumnFirstFileId", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnFirstReference {
            get {
                return ResourceManager.GetString("ResolutionColumnFirstReference", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnFirstResult {
            get {
                return ResourceManager.GetString("ResolutionColumnFirstResult", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnFirstRowId {
            get {
                return ResourceManager.GetString("ResolutionColumnFirstRowId", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnFirstValue {
            get {
                return ResourceManager.GetString("ResolutionColumnFirstValue", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnMatchingComments {
            get {
                return ResourceManager.GetString("ResolutionColumnMatchingComments", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnMatchingCountsAccept {
            get {
                return ResourceManager.GetString("ResolutionColumnMatchingCountsAccept", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnMatchingCountsItems {
            get {
                return ResourceManager.GetString("ResolutionColumnMatchingCountsItems", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnMatchingCountsView {
            get {
                return ResourceManager.GetString("ResolutionColumnMatchingCountsView", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnPotentialMatches {
            get {
                return ResourceManager.GetString("ResolutionColumnPotentialMatches", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnRemainingMatches {
            get {
                return ResourceManager.GetString("ResolutionColumnRemainingMatches", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnSecondDate {
            get {
                return ResourceManager.GetString("ResolutionColumnSecondDate", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnSecondDetails {
            get {
                return ResourceManager.GetString("ResolutionColumnSecondDetails", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnSecondFileId {
            get {
                return ResourceManager.GetString("ResolutionColumnSecondFileId", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnSecondReference {
            get {
                return ResourceManager.GetString("ResolutionColumnSecondReference", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnSecondRowId {
            get {
                return ResourceManager.GetString("ResolutionColumnSecondRowId", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnSecondValue {
            get {
                return ResourceManager.GetString("ResolutionColumnSecondValue", resourceCulture);
            }
        }
        
        internal static string ResolutionColumnUserComment {
            get {
                return ResourceManager.GetString("ResolutionColumnUserComment", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuAcceptMatch {
            get {
                return ResourceManager.GetString("ResolutionContextMenuAcceptMatch", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuAddComment {
            get {
                return ResourceManager.GetString("ResolutionContextMenuAddComment", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuEdit {
            get {
                return ResourceManager.GetString("ResolutionContextMenuEdit", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuEditComment {
            get {
                return ResourceManager.GetString("ResolutionContextMenuEditComment", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuGiveSuggestions {
            get {
                return ResourceManager.GetString("ResolutionContextMenuGiveSuggestions", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuRejectMatch {
            get {
                return ResourceManager.GetString("ResolutionContextMenuRejectMatch", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuShowAll {
            get {
                return ResourceManager.GetString("ResolutionContextMenuShowAll", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuShowBest {
            get {
                return ResourceManager.GetString("ResolutionContextMenuShowBest", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuShowDuplicates {
            get {
                return ResourceManager.GetString("ResolutionContextMenuShowDuplicates", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuShowOriginal {
            get {
                return ResourceManager.GetString("ResolutionContextMenuShowOriginal", resourceCulture);
            }
        }
        
        internal static string ResolutionContextMenuShowPath {
            get {
                return ResourceManager.GetString("ResolutionContextMenuShowPath", resourceCulture);
            }
        }
        
        internal static string ResolutionFilterComment {
            get {
                return ResourceManager.GetString("ResolutionFilterComment", resourceCulture);
            }
        }
        
        internal static string ResolutionFilterDetails {
            get {
                return ResourceManager.GetString("ResolutionFilterDetails", resourceCulture);
            }
        }
        
        internal static string ResolutionFilterReference {
            get {
                return ResourceManager.GetString("ResolutionFilterReference", resourceCulture);
            }
        }
        
        internal static string ResolutionFilterValue {
            get {
                return ResourceManager.GetString("ResolutionFilterValue", resourceCulture);
            }
        }
        
        internal static string ResolutionHeaderName {
            get {
                return ResourceManager.GetString("ResolutionHeaderName", resourceCulture);
            }
        }
        
        internal static string ResolutionMatchingTypeGoodMatch {
            get {
                return ResourceManager.GetString("ResolutionMatchingTypeGoodMatch", resourceCulture);
            }
        }
        
        internal static string ResolutionMatchingTypeNoMatchNonZero {
            get {
                return ResourceManager.GetString("ResolutionMatchingTypeNoMatchNonZero", resourceCulture);
            }
        }
        
        internal static string ResolutionMatchingTypeNoMatchZeroValue {
            get {
                return ResourceManager.GetString("ResolutionMatchingTypeNoMatchZeroValue", resourceCulture);
            }
        }
        
        internal static string ResolutionMatchingTypePotentialMatch {
            get {
                return ResourceManager.GetString("ResolutionMatchingTypePotentialMatch", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionAddThreeMatchSource {
            get {
                return ResourceManager.GetString("ResolutionSuggestionAddThreeMatchSource", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionAddThreeMatchTarget {
            get {
                return ResourceManager.GetString("ResolutionSuggestionAddThreeMatchTarget", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionAddTwoMatchSource {
            get {
                return ResourceManager.GetString("ResolutionSuggestionAddTwoMatchSource", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionAddTwoMatchTarget {
            get {
                return ResourceManager.GetString("ResolutionSuggestionAddTwoMatchTarget", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionClosestDate {
            get {
                return ResourceManager.GetString("ResolutionSuggestionClosestDate", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionClosestUnmatched {
            get {
                return ResourceManager.GetString("ResolutionSuggestionClosestUnmatched", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionGoodDetailsMatchWithinWeek {
            get {
                return ResourceManager.GetString("ResolutionSuggestionGoodDetailsMatchWithinWeek", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionMisplacedDecimalPoint {
            get {
                return ResourceManager.GetString("ResolutionSuggestionMisplacedDecimalPoint", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionMissingDigitNumbersSimilar {
            get {
                return ResourceManager.GetString("ResolutionSuggestionMissingDigitNumbersSimilar", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionMultipleMatchReference {
            get {
                return ResourceManager.GetString("ResolutionSuggestionMultipleMatchReference", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionNegativeMatch {
            get {
                return ResourceManager.GetString("ResolutionSuggestionNegativeMatch", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionNegativeMatchSameFile {
            get {
                return ResourceManager.GetString("ResolutionSuggestionNegativeMatchSameFile", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionPotentialMatchReference {
            get {
                return ResourceManager.GetString("ResolutionSuggestionPotentialMatchReference", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionTranspose {
            get {
                return ResourceManager.GetString("ResolutionSuggestionTranspose", resourceCulture);
            }
        }
        
        internal static string ResolutionSuggestionTransposeNegative {
            get {
                return ResourceManager.GetString("ResolutionSuggestionTransposeNegative", resourceCulture);
            }
        }
        
        internal static string ResolutionTextEdits {
            get {
                return ResourceManager.GetString("ResolutionTextEdits", resourceCulture);
            }
        }
        
        internal static string ResolutionTextFile1Text {
            get {
                return ResourceManager.GetString("ResolutionTextFile1Text", resourceCulture);
            }
        }
        
        internal static string ResolutionTextFile2Text {
            get {
                return ResourceManager.GetString("ResolutionTextFile2Text", resourceCulture);
            }
        }
        
        internal static string ResolutionTextQueries {
            get {
                return ResourceManager.GetString("ResolutionTextQueries", resourceCulture);
            }
        }
        
        internal static string ResolutionTextQueriesEdits {
            get {
                return ResourceManager.GetString("ResolutionTextQueriesEdits", resourceCulture);
            }
        }
        
        internal static string ResolutionTextResultsDetails {
            get {
                return ResourceManager.GetString("ResolutionTextResultsDetails", resourceCulture);
            }
        }
        
        internal static string SaveFileFilter {
            get {
                return ResourceManager.GetString("SaveFileFilter", resourceCulture);
            }
        }
        
        internal static string ShowAllMatchesButtonClose {
            get {
                return ResourceManager.GetString("ShowAllMatchesButtonClose", resourceCulture);
            }
        }
        
        internal static string ShowAllMatchesHeaderName {
            get {
                return ResourceManager.GetString("ShowAllMatchesHeaderName", resourceCulture);
            }
        }
        
        internal static string ShowAllMatchesTextIntro {
            get {
                return ResourceManager.GetString("ShowAllMatchesTextIntro", resourceCulture);
            }
        }
        
        internal static string ShowBestMatchButtonClose {
            get {
                return ResourceManager.GetString("ShowBestMatchButtonClose", resourceCulture);
            }
        }
        
        internal static string ShowBestMatchHeaderName {
            get {
                return ResourceManager.GetString("ShowBestMatchHeaderName", resourceCulture);
            }
        }
        
        internal static string ShowBestMatchTextIntro {
            get {
                return ResourceManager.GetString("ShowBestMatchTextIntro", resourceCulture);
            }
        }
        
        internal static string ShowDuplicatesButtonClose {
            get {
                return ResourceManager.GetString("ShowDuplicatesButtonClose", resourceCulture);
            }
        }
        
        internal static string ShowDuplicatesHeaderName {
            get {
                return ResourceManager.GetString("ShowDuplicatesHeaderName", resourceCulture);
            }
        }
        
        internal static string ShowDuplicatesTextIntro {
            get {
                return ResourceManager.GetString("ShowDuplicatesTextIntro", resourceCulture);
            }
        }
        
        internal static string ShowEndUserLicenseButtonAccept {
            get {
                return ResourceManager.GetString("ShowEndUserLicenseButtonAccept", resourceCulture);
            }
        }
        
        internal static string ShowEndUserLicenseButtonDecline {
            get {
                return ResourceManager.GetString("ShowEndUserLicenseButtonDecline", resourceCulture);
            }
        }
        
        internal static string ShowEndUserLicenseButtonPrint {
            get {
                return ResourceManager.GetString("ShowEndUserLicenseButtonPrint", resourceCulture);
            }
        }
        
        internal static string ShowEndUserLicenseIntro {
            get {
                return ResourceManager.GetString("ShowEndUserLicenseIntro", resourceCulture);
            }
        }
        
        internal static string ShowEndUserLicenseTitle {
            get {
                return ResourceManager.GetString("ShowEndUserLicenseTitle", resourceCulture);
            }
        }
        
        internal static string ShowFilePathButtonClose {
            get {
                return ResourceManager.GetString("ShowFilePathButtonClose", resourceCulture);
            }
        }
        
        internal static string ShowFilePathHeaderName {
            get {
                return ResourceManager.GetString("ShowFilePathHeaderName", resourceCulture);
            }
        }
        
        internal static string ShowFilePathTextIntro {
            get {
                return ResourceManager.GetString("ShowFilePathTextIntro", resourceCulture);
            }
        }
        
        internal static string ShowOriginalButtonClose {
            get {
                return ResourceManager.GetString("ShowOriginalButtonClose", resourceCulture);
            }
        }
        
        internal static string ShowOriginalRecordWindowMainText {
            get {
                return ResourceManager.GetString("ShowOriginalRecordWindowMainText", resourceCulture);
            }
        }
        
        internal static string ShowOriginalRecordWindowMainTextWithFileInfo {
            get {
                return ResourceManager.GetString("ShowOriginalRecordWindowMainTextWithFileInfo", resourceCulture);
            }
        }
        
        internal static string ShowOriginalRecordWindowTitle {
            get {
                return ResourceManager.GetString("ShowOriginalRecordWindowTitle", resourceCulture);
            }
        }
        
        internal static string ShowQueriesButtonClose {
            get {
                return ResourceManager.GetString("ShowQueriesButtonClose", resourceCulture);
            }
        }
        
        internal static string ShowQueriesWindowMainTextMultiple {
            get {
                return ResourceManager.GetString("ShowQueriesWindowMainTextMultiple", resourceCulture);
            }
        }
        
        internal static string ShowQueriesWindowMainTextMultipleWarnings {
            get {
                return ResourceManager.GetString("ShowQueriesWindowMainTextMultipleWarnings", resourceCulture);
            }
        }
        
        internal static string ShowQueriesWindowMainTextSingle {
            get {
                return ResourceManager.GetString("ShowQueriesWindowMainTextSingle", resourceCulture);
            }
        }
        
        internal static string ShowQueriesWindowMainTextSingleWarning {
            get {
                return ResourceManager.GetString("ShowQueriesWindowMainTextSingleWarning", resourceCulture);
            }
        }
        
        internal static string ShowQueriesWindowTitle {
            get {
                return ResourceManager.GetString("ShowQueriesWindowTitle", resourceCulture);
            }
        }
        
        internal static string ShowQueriesWindowWarningTitle {
            get {
                return ResourceManager.GetString("ShowQueriesWindowWarningTitle", resourceCulture);
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string SuggestionsButtonClose {
            get {
                return ResourceManager.GetString("SuggestionsButtonClose", resourceCulture);
            }
        }
        
        internal static string SuggestionsHeaderName {
            get {
                return ResourceManager.GetString("SuggestionsHeaderName", resourceCulture);
            }
        }
        
        internal static string SuggestionsTextIntro {
            get {
                return ResourceManager.GetString("SuggestionsTextIntro", resourceCulture);
            }
        }
        
        internal static string SummaryButtonBack {
            get {
                return ResourceManager.GetString("SummaryButtonBack", resourceCulture);
            }
        }
        
        internal static string SummaryButtonResolution {
            get {
                return ResourceManager.GetString("SummaryButtonResolution", resourceCulture);
            }
        }
        
        internal static string SummaryHeaderName {
            get {
                return ResourceManager.GetString("SummaryHeaderName", resourceCulture);
            }
        }
        
        internal static string SummaryTextAddBackGoodMatches {
            get {
                return ResourceManager.GetString("SummaryTextAddBackGoodMatches", resourceCulture);
            }
        }
        
        internal static string SummaryTextAddBackPotentialMatches {
            get {
                return ResourceManager.GetString("SummaryTextAddBackPotentialMatches", resourceCulture);
            }
        }
        
        internal static string SummaryTextAllItems {
            get {
                return ResourceManager.GetString("SummaryTextAllItems", resourceCulture);
            }
        }
        
        internal static string SummaryTextAllUnmatchedItems {
            get {
                return ResourceManager.GetString("SummaryTextAllUnmatchedItems", resourceCulture);
            }
        }
        
        internal static string SummaryTextFile1LineCount {
            get {
                return ResourceManager.GetString("SummaryTextFile1LineCount", resourceCulture);
            }
        }
        
        internal static string SummaryTextFile1Text {
            get {
                return ResourceManager.GetString("SummaryTextFile1Text", resourceCulture);
            }
        }
        
        internal static string SummaryTextFile2LineCount {
            get {
                return ResourceManager.GetString("SummaryTextFile2LineCount", resourceCulture);
            }
        }
        
        internal static string SummaryTextFile2Text {
            get {
                return ResourceManager.GetString("SummaryTextFile2Text", resourceCulture);
            }
        }
        
        internal static string SummaryTextFile3LineCount {
            get {
                return ResourceManager.GetString("SummaryTextFile3LineCount", resourceCulture);
            }
        }
        
        internal static string SummaryTextFileSummary {
            get {
                return ResourceManager.GetString("SummaryTextFileSummary", resourceCulture);
            }
        }
        
        internal static string SummaryTextGIGOTest {
            get {
                return ResourceManager.GetString("SummaryTextGIGOTest", resourceCulture);
            }
        }
        
        internal static string SummaryTextGoodMatches {
            get {
                return ResourceManager.GetString("SummaryTextGoodMatches", resourceCulture);
            }
        }
        
        internal static string SummaryTextHasPotentialMatch {
            get {
                return ResourceManager.GetString("SummaryTextHasPotentialMatch", resourceCulture);
            }
        }
        
        internal static string SummaryTextInputLines {
            get {
                return ResourceManager.GetString("SummaryTextInputLines", resourceCulture);
            }
        }
        
        internal static string SummaryTextIntroText {
            get {
                return ResourceManager.GetString("SummaryTextIntroText", resourceCulture);
            }
        }
        
        internal static string SummaryTextNoMatches {
            get {
                return ResourceManager.GetString("SummaryTextNoMatches", resourceCulture);
            }
        }
        
        internal static string SummaryTextNoMatchNonZero {
            get {
                return ResourceManager.GetString("SummaryTextNoMatchNonZero", resourceCulture);
            }
        }
        
        internal static string SummaryTextNoMatchZeroValue {
            get {
                return ResourceManager.GetString("SummaryTextNoMatchZeroValue", resourceCulture);
            }
        }
        
        internal static string SummaryTextOutputLines {
            get {
                return ResourceManager.GetString("SummaryTextOutputLines", resourceCulture);
            }
        }
        
        internal static string SummaryTextOverflow {
            get {
                return ResourceManager.GetString("SummaryTextOverflow", resourceCulture);
            }
        }
        
        internal static string SummaryTextPotentialMatches {
            get {
                return ResourceManager.GetString("SummaryTextPotentialMatches", resourceCulture);
            }
        }
        
        internal static string SummaryTextQueries {
            get {
                return ResourceManager.GetString("SummaryTextQueries", resourceCulture);
            }
        }
        
        internal static string SummaryTextQueriesFile {
            get {
                return ResourceManager.GetString("SummaryTextQueriesFile", resourceCulture);
            }
        }
        
        internal static string SummaryTextQueriesFile1 {
            get {
                return ResourceManager.GetString("SummaryTextQueriesFile1", resourceCulture);
            }
        }
        
        internal static string SummaryTextQueriesFile2 {
            get {
                return ResourceManager.GetString("SummaryTextQueriesFile2", resourceCulture);
            }
        }
        
        internal static string SummaryTextQueriesFile3 {
            get {
                return ResourceManager.GetString("SummaryTextQueriesFile3", resourceCulture);
            }
        }
        
        internal static string SummaryTextQueriesIncluded {
            get {
                return ResourceManager.GetString("SummaryTextQueriesIncluded", resourceCulture);
            }
        }
        
        internal static string SummaryTextQueriesLines {
            get {
                return ResourceManager.GetString("SummaryTextQueriesLines", resourceCulture);
            }
        }
        
        internal static string SummaryTextQueriesTotal {
            get {
                return ResourceManager.GetString("SummaryTextQueriesTotal", resourceCulture);
            }
        }
        
        internal static string SummaryTextResults {
            get {
                return ResourceManager.GetString("SummaryTextResults", resourceCulture);
            }
        }
        
        internal static string SummaryTextResultsLines {
            get {
                return ResourceManager.GetString("SummaryTextResultsLines", resourceCulture);
            }
        }
        
        internal static string SummaryTextSumFile1Gross {
            get {
                return ResourceManager.GetString("SummaryTextSumFile1Gross", resourceCulture);
            }
        }
        
        internal static string SummaryTextSumFile1Net {
            get {
                return ResourceManager.GetString("SummaryTextSumFile1Net", resourceCulture);
            }
        }
        
        internal static string SummaryTextSumFile2Gross {
            get {
                return ResourceManager.GetString("SummaryTextSumFile2Gross", resourceCulture);
            }
        }
        
        internal static string SummaryTextSumFile2Net {
            get {
                return ResourceManager.GetString("SummaryTextSumFile2Net", resourceCulture);
            }
        }
        
        internal static string SummaryTextSumFile3Gross {
            get {
                return ResourceManager.GetString("SummaryTextSumFile3Gross", resourceCulture);
            }
        }
        
        internal static string SummaryTextSumFile3Net {
            get {
                return ResourceManager.GetString("SummaryTextSumFile3Net", resourceCulture);
            }
        }
        
        internal static string SummaryTextSummaryMain {
            get {
                return ResourceManager.GetString("SummaryTextSummaryMain", resourceCulture);
            }
        }
        
        internal static string SummaryTextTotalPerFile {
            get {
                return ResourceManager.GetString("SummaryTextTotalPerFile", resourceCulture);
            }
        }
        
        internal static string SummaryTextZeroValueNoMatches {
            get {
                return ResourceManager.GetString("SummaryTextZeroValueNoMatches", resourceCulture);
            }
        }
    }
}
