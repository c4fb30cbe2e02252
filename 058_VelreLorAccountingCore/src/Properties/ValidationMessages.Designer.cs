namespace VelreLor.AccountingCore.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ValidationMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ValidationMessages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VelreLor.AccountingCore.Properties.ValidationMessages", typeof(ValidationMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string BatchFailedToCreate {
            get {
                return ResourceManager.GetString("BatchFailedToCreate", resourceCulture);
            }
        }
        
        public static string CantSaveChangeRequestBecauseChanged {
            get {
                return ResourceManager.GetString("CantSaveChangeRequestBecauseChanged", resourceCulture);
            }
        }
        
        public static string CantSaveChangeRequestBecauseDeleted {
            get {
                return ResourceManager.GetString("CantSaveChangeRequestBecauseDeleted", resourceCulture);
            }
        }
        
        public static string CategoryDoesNotExist {
            get {
                return ResourceManager.GetString("CategoryDoesNotExist", resourceCulture);
            }
        }
        
        public static string CategorySpecifiedJobRequired {
            get {
                return ResourceManager.GetString("CategorySpecifiedJobRequired", resourceCulture);
            }
        }
        
        public static string CertifiedClassDoesNotExist {
            get {
                return ResourceManager.GetString("CertifiedClassDoesNotExist", resourceCulture);
            }
        }
        
        public static string CheckHasAlreadyBeenProcessed {
            get {
                return ResourceManager.GetString("CheckHasAlreadyBeenProcessed", resourceCulture);
            }
        }
        
        public static string CheckManualMayNotAlter {
            get {
                return ResourceManager.GetString("CheckManualMayNotAlter", resourceCulture);
            }
        }
        
        public static string CheckPrintedMayNotAlter {
            get {
                return ResourceManager.GetString("CheckPrintedMayNotAlter", resourceCulture);
            }
        }
        
        public static string CheckVoidedMayNotAlter {
            get {
                return ResourceManager.GetString("CheckVoidedMayNotAlter", resourceCulture);
            }
        }
        
        public static string CostCodeDoesNotExist {
            get {
                return ResourceManager.GetString("CostCodeDoesNotExist", resourceCulture);
            }
        }
        
        public static string CostCodeIsRequiredInCategories {
            get {
                return ResourceManager.GetString("CostCodeIsRequiredInCategories", resourceCulture);
            }
        }
        
        public static string CostCodeSpecifiedJobRequired {
            get {
                return ResourceManager.GetString("CostCodeSpecifiedJobRequired", resourceCulture);
            }
        }
        
        public static string CouldNotRetrieveData {
            get {
                return ResourceManager.GetString("CouldNotRetrieveData", resourceCulture);
            }
        }
        
        public static string CRDIndexRequiredCOIndexCRIndexSupplied {
            get {
                return ResourceManager.GetString("CRDIndexRequiredCOIndexCRIndexSupplied", resourceCulture);
            }
        }
        
        public static string DateDoesNotFallInPayPeriod {
            get {
                return ResourceManager.GetString("DateDoesNotFallInPayPeriod", resourceCulture);
            }
        }
        
        public static string DateRequiredOnCertifiedJob {
            get {
                return ResourceManager.GetString("DateRequiredOnCertifiedJob", resourceCulture);
            }
        }
        
        public static string DepartmentDoesNotExist {
            get {
                return ResourceManager.GetString("DepartmentDoesNotExist", resourceCulture);
            }
        }
        
        public static string DependencyNotInjected {
            get {
                return ResourceManager.GetString("DependencyNotInjected", resourceCulture);
            }
        }
        
        public static string DepositsGeneratedMayNotAlter {
            get {
                return ResourceManager.GetString("DepositsGeneratedMayNotAlter", resourceCulture);
            }
        }
        
        public static string EmployeeNotFound {
            get {
                return ResourceManager.GetString("EmployeeNotFound", resourceCulture);
            }
        }
        
        public static string EmployeeRequired {
            get {
                return ResourceManager.GetString("EmployeeRequired", resourceCulture);
            }
        }
        
        public static string EmployeeTerminated {
            get {
                return ResourceManager.GetString("EmployeeTerminated", resourceCulture);
            }
        }
        
        public static string EquipmentCCNotFound {
            get {
                return ResourceManager.GetString("EquipmentCCNotFound", resourceCulture);
            }
        }
        
        public static string EquipmentNotFound {
            get {
                return ResourceManager.GetString("EquipmentNotFound", resourceCulture);
            }
        }
        
        public static string EquipmentRequired {
            get {
                return ResourceManager.GetString("EquipmentRequired", resourceCulture);
            }
        }
        
        public static string ExtraDoesNotExist {
            get {
                return ResourceManager.GetString("ExtraDoesNotExist", resourceCulture);
            }
        }
        
        public static string ExtraSpecifiedExtrasNotTracked {
            get {
                return ResourceManager.GetString("ExtraSpecifiedExtrasNotTracked", resourceCulture);
            }
        }
        
        public static string ExtraSpecifiedJobRequired {
            get {
                return ResourceManager.GetString("ExtraSpecifiedJobRequired", resourceCulture);
            }
        }
        
        public static string ExtraSpecifiedNotTrackedOnJob {
            get {
                return ResourceManager.GetString("ExtraSpecifiedNotTrackedOnJob", resourceCulture);
            }
        }
        
        public static string FailedToCreateIndex {
            get {
                return ResourceManager.GetString("FailedToCreateIndex", resourceCulture);
            }
        }
        
        public static string FailedToRetrievePayGroup {
            get {
                return ResourceManager.GetString("FailedToRetrievePayGroup", resourceCulture);
            }
        }
        
        public static string FailedToSaveTimeEntry {
            get {
                return ResourceManager.GetString("FailedToSaveTimeEntry", resourceCulture);
            }
        }
        
        public static string FieldNotSupported {
            get {
                return ResourceManager.GetString("FieldNotSupported", resourceCulture);
            }
        }
        
        public static string FileExtensionCannotBeEmpty {
            get {
                return ResourceManager.GetString("FileExtensionCannotBeEmpty", resourceCulture);
            }
        }
        
        public static string GreaterThan50Checks {
            get {
                return ResourceManager.GetString("GreaterThan50Checks", resourceCulture);
            }
        }
        
        public static string GroupCostCodeUsed {
            get {
                return ResourceManager.GetString("GroupCostCodeUsed", resourceCulture);
            }
        }
        
        public static string InvalidCCOStatus {
            get {
                return ResourceManager.GetString("InvalidCCOStatus", resourceCulture);
            }
        }
        
        public static string InvalidExpenseAccount {
            get {
                return ResourceManager.GetString("InvalidExpenseAccount", resourceCulture);
            }
        }
        
        public static string InvalidFormat {
            get {
                return ResourceManager.GetString("InvalidFormat", resourceCulture);
            }
        }
        
        public static string InvalidPayType {
            get {
                return ResourceManager.GetString("InvalidPayType", resourceCulture);
            }
        }
        
        public static string JCCommitmentNoFound {
            get {
                return ResourceManager.GetString("JCCommitmentNoFound", resourceCulture);
            }
        }
        
        public static string JobAndAmountRequiredCIIndexSupplied {
            get {
                return ResourceManager.GetString("JobAndAmountRequiredCIIndexSupplied", resourceCulture);
            }
        }
        
        public static string JobDoesNotExist {
            get {
                return ResourceManager.GetString("JobDoesNotExist", resourceCulture);
            }
        }
        
        public static string JobFilledInCategoryMissingTracked {
            get {
                return ResourceManager.GetString("JobFilledInCategoryMissingTracked", resourceCulture);
            }
        }
        
        public static string JobIncorrectFormat {
            get {
                return ResourceManager.GetString("JobIncorrectFormat", resourceCulture);
            }
        }
        
        public static string JobIsRequiredInCategories {
            get {
                return ResourceManager.GetString("JobIsRequiredInCategories", resourceCulture);
            }
        }
        
        public static string JobIsRequiredInCostCodes {
            get {
                return ResourceManager.GetString("JobIsRequiredInCostCodes", resourceCulture);
            }
        }
        
        public static string JobIsRequiredInExtras {
            get {
                return ResourceManager.GetString("JobIsRequiredInExtras", resourceCulture);
            }
        }
        
        public static string JobNotConfiguredToTrackExtras {
            get {
                return ResourceManager.GetString("JobNotConfiguredToTrackExtras", resourceCulture);
            }
        }
        
        public static string JobRequiredExtraCCCategorySupplied {
            get {
                return ResourceManager.GetString("JobRequiredExtraCCCategorySupplied", resourceCulture);
            }
        }
        
        public static string LinkedCRDetailNotFound {
            get {
                return ResourceManager.GetString("LinkedCRDetailNotFound", resourceCulture);
            }
        }
        
        public static string LocalDoesNotExist {
            get {
                return ResourceManager.GetString("LocalDoesNotExist", resourceCulture);
            }
        }
        
        public static string MissingSMTimeTransactionId {
            get {
                return ResourceManager.GetString("MissingSMTimeTransactionId", resourceCulture);
            }
        }
        
        public static string MultipleEmployeesFound {
            get {
                return ResourceManager.GetString("MultipleEmployeesFound", resourceCulture);
            }
        }
        
        public static string NamedFileCodeNotValid {
            get {
                return ResourceManager.GetString("NamedFileCodeNotValid", resourceCulture);
            }
        }
        
        public static string NamedFileExtensionNotValid {
            get {
                return ResourceManager.GetString("NamedFileExtensionNotValid", resourceCulture);
            }
        }
        
        public static string NamedFilesFailedToRegister {
            get {
                return ResourceManager.GetString("NamedFilesFailedToRegister", resourceCulture);
            }
        }
        
        public static string NameFilesInputRequired {
            get {
                return ResourceManager.GetString("NameFilesInputRequired", resourceCulture);
            }
        }
        
        public static string NoExpenseSubmissions {
            get {
                return ResourceManager.GetString("NoExpenseSubmissions", resourceCulture);
            }
        }
        
        public static string NoValuePassed {
            get {
                return ResourceManager.GetString("NoValuePassed", resourceCulture);
            }
        }
        
        public static string OriginalFileNameNotFound {
            get {
                return ResourceManager.GetString("OriginalFileNameNotFound", resourceCulture);
            }
        }
        
        public static string PassedArgumentNull {
            get {
                return ResourceManager.GetString("PassedArgumentNull", resourceCulture);
            }
        }
        
        public static string PayrollOnClosedJob {
            get {
                return ResourceManager.GetString("PayrollOnClosedJob", resourceCulture);
            }
        }
        
        public static string PermissionError {
            get {
                return ResourceManager.GetString("PermissionError", resourceCulture);
            }
        }
        
        public static string PJCCODConcurrencyDiffer {
            get {
                return ResourceManager.GetString("PJCCODConcurrencyDiffer", resourceCulture);
            }
        }
        
        public static string PJCCODHasUnitFieldsSubcontactType {
            get {
                return ResourceManager.GetString("PJCCODHasUnitFieldsSubcontactType", resourceCulture);
            }
        }
        
        public static string PJCCODNotFound {
            get {
                return ResourceManager.GetString("PJCCODNotFound", resourceCulture);
            }
        }
        
        public static string PJCCONotFound {
            get {
                return ResourceManager.GetString("PJCCONotFound", resourceCulture);
            }
        }
        
        public static string RejectedCategoryNotAllowed {
            get {
                return ResourceManager.GetString("RejectedCategoryNotAllowed", resourceCulture);
            }
        }
        
        public static string RejectedCheckSequenceMissing {
            get {
                return ResourceManager.GetString("RejectedCheckSequenceMissing", resourceCulture);
            }
        }
        
        public static string RejectedCheckSequenceOutOfRange {
            get {
                return ResourceManager.GetString("RejectedCheckSequenceOutOfRange", resourceCulture);
            }
        }
        
        public static string RejectedCostCodeRequired {
            get {
                return ResourceManager.GetString("RejectedCostCodeRequired", resourceCulture);
            }
        }
        
        public static string RejectedDescriptionFieldLength {
            get {
                return ResourceManager.GetString("RejectedDescriptionFieldLength", resourceCulture);
            }
        }
        
        public static string RejectedExtraCostCodeCombinationInvalid {
            get {
                return ResourceManager.GetString("RejectedExtraCostCodeCombinationInvalid", resourceCulture);
            }
        }
        
        public static string RejectedJobBlankCategoryProvided {
            get {
                return ResourceManager.GetString("RejectedJobBlankCategoryProvided", resourceCulture);
            }
        }
        
        public static string RejectedJobBlankCostCodeProvided {
            get {
                return ResourceManager.GetString("RejectedJobBlankCostCodeProvided", resourceCulture);
            }
        }
        
        public static string RejectedJobBlankExtraProvided {
            get {
                return ResourceManager.GetString("RejectedJobBlankExtraProvided", resourceCulture);
            }
        }
        
        public static string RejectedJobBlankWCCodeProvided {
            get {
                return ResourceManager.GetString("RejectedJobBlankWCCodeProvided", resourceCulture);
            }
        }
        
        public static string RejectedJobDoesNotExist {
            get {
                return ResourceManager.GetString("RejectedJobDoesNotExist", resourceCulture);
            }
        }
        
        public static string RejectedJobExtraDoesNotExist {
            get {
                return ResourceManager.GetString("RejectedJobExtraDoesNotExist", resourceCulture);
            }
        }
        
        public static string RejectedJobRequired {
            get {
                return ResourceManager.GetString("RejectedJobRequired", resourceCulture);
            }
        }
        
        public static string RejectedPayIdRequired {
            get {
                return ResourceManager.GetString("RejectedPayIdRequired", resourceCulture);
            }
        }
        
        public static string RejectedRateForPayIdSalary {
            get {
                return ResourceManager.GetString("RejectedRateForPayIdSalary", resourceCulture);
            }
        }
        
        public static string RejectedStartAndEndTime {
            get {
                return ResourceManager.GetString("RejectedStartAndEndTime", resourceCulture);
            }
        }
        
        public static string RejectedUnitsOrBothStartAndEndRequired {
            get {
                return ResourceManager.GetString("RejectedUnitsOrBothStartAndEndRequired", resourceCulture);
            }
        }
        
        public static string RequiredFileNotFound {
            get {
                return ResourceManager.GetString("RequiredFileNotFound", resourceCulture);
            }
        }
        
        public static string SendToPayrollFailed {
            get {
                return ResourceManager.GetString("SendToPayrollFailed", resourceCulture);
            }
        }
        
        public static string StateDoesNotExist {
            get {
                return ResourceManager.GetString("StateDoesNotExist", resourceCulture);
            }
        }
        
        public static string TimeEntryPayrollPeriodBeginDateDefaultValue {
            get {
                return ResourceManager.GetString("TimeEntryPayrollPeriodBeginDateDefaultValue", resourceCulture);
            }
        }
        
        public static string TimeEntryPayrollPeriodEndRequired {
            get {
                return ResourceManager.GetString("TimeEntryPayrollPeriodEndRequired", resourceCulture);
            }
        }
        
        public static string UnionClassDoesNotExist {
            get {
                return ResourceManager.GetString("UnionClassDoesNotExist", resourceCulture);
            }
        }
        
        public static string UnionIDDoesNotExist {
            get {
                return ResourceManager.GetString("UnionIDDoesNotExist", resourceCulture);
            }
        }
        
        public static string UnionIDFilledIn {
            get {
                return ResourceManager.GetString("UnionIDFilledIn", resourceCulture);
            }
        }
        
        public static string UnionIDRequired {
            get {
                return ResourceManager.GetString("UnionIDRequired", resourceCulture);
            }
        }
        
        public static string UnionLocalDoesNotExist {
            get {
                return ResourceManager.GetString("UnionLocalDoesNotExist", resourceCulture);
            }
        }
        
        public static string UnionLocalRequired {
            get {
                return ResourceManager.GetString("UnionLocalRequired", resourceCulture);
            }
        }
        
        public static string UserNotLicensed {
            get {
                return ResourceManager.GetString("UserNotLicensed", resourceCulture);
            }
        }
        
        public static string WCFormulaNoJC {
            get {
                return ResourceManager.GetString("WCFormulaNoJC", resourceCulture);
            }
        }
    }
}
