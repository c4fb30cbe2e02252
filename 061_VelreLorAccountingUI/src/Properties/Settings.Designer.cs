namespace VelreLor.AccountingUI.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string payHeight {
            get {
                return ((string)(this["payHeight"]));
            }
            set {
                this["payHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string payTop {
            get {
                return ((string)(this["payTop"]));
            }
            set {
                this["payTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string payWidth {
            get {
                return ((string)(this["payWidth"]));
            }
            set {
                this["payWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string payLeft {
            get {
                return ((string)(this["payLeft"]));
            }
            set {
                this["payLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkedHeight {
            get {
                return ((string)(this["unLinkedHeight"]));
            }
            set {
                this["unLinkedHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkedTop {
            get {
                return ((string)(this["unLinkedTop"]));
            }
            set {
                this["unLinkedTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkedWidth {
            get {
                return ((string)(this["unLinkedWidth"]));
            }
            set {
                this["unLinkedWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkedLeft {
            get {
                return ((string)(this["unLinkedLeft"]));
            }
            set {
                this["unLinkedLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkbankAccountCol {
            get {
                return ((string)(this["unLinkbankAccountCol"]));
            }
            set {
                this["unLinkbankAccountCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkpayDateCol {
            get {
                return ((string)(this["unLinkpayDateCol"]));
            }
            set {
                this["unLinkpayDateCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkPayerCol {
            get {
                return ((string)(this["unLinkPayerCol"]));
            }
            set {
                this["unLinkPayerCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkRef1Col {
            get {
                return ((string)(this["unLinkRef1Col"]));
            }
            set {
                this["unLinkRef1Col"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkAmountCol {
            get {
                return ((string)(this["unLinkAmountCol"]));
            }
            set {
                this["unLinkAmountCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkVoidedCol {
            get {
                return ((string)(this["unLinkVoidedCol"]));
            }
            set {
                this["unLinkVoidedCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkPaytypeCol {
            get {
                return ((string)(this["unLinkPaytypeCol"]));
            }
            set {
                this["unLinkPaytypeCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkCustCol {
            get {
                return ((string)(this["unLinkCustCol"]));
            }
            set {
                this["unLinkCustCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ACAHoursHeight {
            get {
                return ((string)(this["ACAHoursHeight"]));
            }
            set {
                this["ACAHoursHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ACAHoursWidth {
            get {
                return ((string)(this["ACAHoursWidth"]));
            }
            set {
                this["ACAHoursWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ACAHoursTop {
            get {
                return ((string)(this["ACAHoursTop"]));
            }
            set {
                this["ACAHoursTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ACAHoursLeft {
            get {
                return ((string)(this["ACAHoursLeft"]));
            }
            set {
                this["ACAHoursLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public string ACAHoursMinHeight {
            get {
                return ((string)(this["ACAHoursMinHeight"]));
            }
            set {
                this["ACAHoursMinHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public string ACAHoursMinWidth {
            get {
                return ((string)(this["ACAHoursMinWidth"]));
            }
            set {
                this["ACAHoursMinWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ACAHourDetailsHeight {
            get {
                return ((string)(this["ACAHourDetailsHeight"]));
            }
            set {
                this["ACAHourDetailsHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ACAHourDetailsWidth {
            get {
                return ((string)(this["ACAHourDetailsWidth"]));
            }
            set {
                this["ACAHourDetailsWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ACAHourDetailsTop {
            get {
                return ((string)(this["ACAHourDetailsTop"]));
            }
            set {
                this["ACAHourDetailsTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ACAHourDetailsLeft {
            get {
                return ((string)(this["ACAHourDetailsLeft"]));
            }
            set {
                this["ACAHourDetailsLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public string ACAHourDetailsMinHeight {
            get {
                return ((string)(this["ACAHourDetailsMinHeight"]));
            }
            set {
                this["ACAHourDetailsMinHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public string ACAHourDetailsMinWidth {
            get {
                return ((string)(this["ACAHourDetailsMinWidth"]));
            }
            set {
                this["ACAHourDetailsMinWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositDateCol {
            get {
                return ((string)(this["ARDepositDateCol"]));
            }
            set {
                this["ARDepositDateCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositIdCol {
            get {
                return ((string)(this["ARDepositIdCol"]));
            }
            set {
                this["ARDepositIdCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositItemCol {
            get {
                return ((string)(this["ARDepositItemCol"]));
            }
            set {
                this["ARDepositItemCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepItemTypeCol {
            get {
                return ((string)(this["ARDepItemTypeCol"]));
            }
            set {
                this["ARDepItemTypeCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustDesc {
            get {
                return ((string)(this["ARCustDesc"]));
            }
            set {
                this["ARCustDesc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCashReceiptIdCustCol {
            get {
                return ((string)(this["ARCashReceiptIdCustCol"]));
            }
            set {
                this["ARCashReceiptIdCustCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARAmountCol {
            get {
                return ((string)(this["ARAmountCol"]));
            }
            set {
                this["ARAmountCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARLinkedCol {
            get {
                return ((string)(this["ARLinkedCol"]));
            }
            set {
                this["ARLinkedCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARRefCol {
            get {
                return ((string)(this["ARRefCol"]));
            }
            set {
                this["ARRefCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDescCol {
            get {
                return ((string)(this["ARDescCol"]));
            }
            set {
                this["ARDescCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustCashReceiptDateCustCol {
            get {
                return ((string)(this["ARCustCashReceiptDateCustCol"]));
            }
            set {
                this["ARCustCashReceiptDateCustCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustomerBankAccountCodeCustCol {
            get {
                return ((string)(this["ARCustomerBankAccountCodeCustCol"]));
            }
            set {
                this["ARCustomerBankAccountCodeCustCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("720")]
        public string payMinHeight {
            get {
                return ((string)(this["payMinHeight"]));
            }
            set {
                this["payMinHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("950")]
        public string payMinWidth {
            get {
                return ((string)(this["payMinWidth"]));
            }
            set {
                this["payMinWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("750")]
        public string payMaxHeight {
            get {
                return ((string)(this["payMaxHeight"]));
            }
            set {
                this["payMaxHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedBankAccountDisplayIndex {
            get {
                return ((string)(this["UnLinkedBankAccountDisplayIndex"]));
            }
            set {
                this["UnLinkedBankAccountDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedPaymentDateDisplayIndex {
            get {
                return ((string)(this["UnLinkedPaymentDateDisplayIndex"]));
            }
            set {
                this["UnLinkedPaymentDateDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedCustomerDisplayIndex {
            get {
                return ((string)(this["UnLinkedCustomerDisplayIndex"]));
            }
            set {
                this["UnLinkedCustomerDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedPayerDisplayIndex {
            get {
                return ((string)(this["UnLinkedPayerDisplayIndex"]));
            }
            set {
                this["UnLinkedPayerDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedRef1DisplayIndex {
            get {
                return ((string)(this["UnLinkedRef1DisplayIndex"]));
            }
            set {
                this["UnLinkedRef1DisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedAmountDisplayIndex {
            get {
                return ((string)(this["UnLinkedAmountDisplayIndex"]));
            }
            set {
                this["UnLinkedAmountDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string UnLinkedVoidedDisplayIndex {
            get {
                return ((string)(this["UnLinkedVoidedDisplayIndex"]));
            }
            set {
                this["UnLinkedVoidedDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string unLinkedPaymentTypeDisplayIndex {
            get {
                return ((string)(this["unLinkedPaymentTypeDisplayIndex"]));
            }
            set {
                this["unLinkedPaymentTypeDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositDateDisplayIndex {
            get {
                return ((string)(this["ARDepositDateDisplayIndex"]));
            }
            set {
                this["ARDepositDateDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositIdDisplayIndex {
            get {
                return ((string)(this["ARDepositIdDisplayIndex"]));
            }
            set {
                this["ARDepositIdDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositItemDisplayIndex {
            get {
                return ((string)(this["ARDepositItemDisplayIndex"]));
            }
            set {
                this["ARDepositItemDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDepositTypeDisplayIndex {
            get {
                return ((string)(this["ARDepositTypeDisplayIndex"]));
            }
            set {
                this["ARDepositTypeDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustDescDisplayIndex {
            get {
                return ((string)(this["ARCustDescDisplayIndex"]));
            }
            set {
                this["ARCustDescDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCashReceiptIdCustDisplayIndex {
            get {
                return ((string)(this["ARCashReceiptIdCustDisplayIndex"]));
            }
            set {
                this["ARCashReceiptIdCustDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARAmountDisplayIndex {
            get {
                return ((string)(this["ARAmountDisplayIndex"]));
            }
            set {
                this["ARAmountDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARLinkedDisplayIndex {
            get {
                return ((string)(this["ARLinkedDisplayIndex"]));
            }
            set {
                this["ARLinkedDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARRefDisplayIndex {
            get {
                return ((string)(this["ARRefDisplayIndex"]));
            }
            set {
                this["ARRefDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARDescDisplayIndex {
            get {
                return ((string)(this["ARDescDisplayIndex"]));
            }
            set {
                this["ARDescDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustCashReceiptDateCustDisplayIndex {
            get {
                return ((string)(this["ARCustCashReceiptDateCustDisplayIndex"]));
            }
            set {
                this["ARCustCashReceiptDateCustDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARCustomerBankAcctDisplayIndex {
            get {
                return ((string)(this["ARCustomerBankAcctDisplayIndex"]));
            }
            set {
                this["ARCustomerBankAcctDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPBankAccountCol {
            get {
                return ((string)(this["ARREPBankAccountCol"]));
            }
            set {
                this["ARREPBankAccountCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPaymentDateCol {
            get {
                return ((string)(this["ARREPPaymentDateCol"]));
            }
            set {
                this["ARREPPaymentDateCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPCustomerCol {
            get {
                return ((string)(this["ARREPCustomerCol"]));
            }
            set {
                this["ARREPCustomerCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPayerCol {
            get {
                return ((string)(this["ARREPPayerCol"]));
            }
            set {
                this["ARREPPayerCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPRef1Col {
            get {
                return ((string)(this["ARREPRef1Col"]));
            }
            set {
                this["ARREPRef1Col"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPAmountCol {
            get {
                return ((string)(this["ARREPAmountCol"]));
            }
            set {
                this["ARREPAmountCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPVoidedCol {
            get {
                return ((string)(this["ARREPVoidedCol"]));
            }
            set {
                this["ARREPVoidedCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPaymentTypeCol {
            get {
                return ((string)(this["ARREPPaymentTypeCol"]));
            }
            set {
                this["ARREPPaymentTypeCol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPBankAccountDisplayIndex {
            get {
                return ((string)(this["ARREPBankAccountDisplayIndex"]));
            }
            set {
                this["ARREPBankAccountDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPaymentDateDisplayIndex {
            get {
                return ((string)(this["ARREPPaymentDateDisplayIndex"]));
            }
            set {
                this["ARREPPaymentDateDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPCustomerDisplayIndex {
            get {
                return ((string)(this["ARREPCustomerDisplayIndex"]));
            }
            set {
                this["ARREPCustomerDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPayerDisplayIndex {
            get {
                return ((string)(this["ARREPPayerDisplayIndex"]));
            }
            set {
                this["ARREPPayerDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPRef1DisplayIndex {
            get {
                return ((string)(this["ARREPRef1DisplayIndex"]));
            }
            set {
                this["ARREPRef1DisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPAmountDisplayIndex {
            get {
                return ((string)(this["ARREPAmountDisplayIndex"]));
            }
            set {
                this["ARREPAmountDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPVoidedDisplayIndex {
            get {
                return ((string)(this["ARREPVoidedDisplayIndex"]));
            }
            set {
                this["ARREPVoidedDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPPaymentTypeDisplayIndex {
            get {
                return ((string)(this["ARREPPaymentTypeDisplayIndex"]));
            }
            set {
                this["ARREPPaymentTypeDisplayIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string MainHeight {
            get {
                return ((string)(this["MainHeight"]));
            }
            set {
                this["MainHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string MainWidth {
            get {
                return ((string)(this["MainWidth"]));
            }
            set {
                this["MainWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string MainTop {
            get {
                return ((string)(this["MainTop"]));
            }
            set {
                this["MainTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string MainLeft {
            get {
                return ((string)(this["MainLeft"]));
            }
            set {
                this["MainLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("680")]
        public string MainMinHeight {
            get {
                return ((string)(this["MainMinHeight"]));
            }
            set {
                this["MainMinHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1060")]
        public string MainMinWidth {
            get {
                return ((string)(this["MainMinWidth"]));
            }
            set {
                this["MainMinWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public string SPSDistributionsHeight {
            get {
                return ((string)(this["SPSDistributionsHeight"]));
            }
            set {
                this["SPSDistributionsHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("840")]
        public string SPSDistributionsWidth {
            get {
                return ((string)(this["SPSDistributionsWidth"]));
            }
            set {
                this["SPSDistributionsWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public string SPSDistributionsMinHeight {
            get {
                return ((string)(this["SPSDistributionsMinHeight"]));
            }
            set {
                this["SPSDistributionsMinHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("840")]
        public string SPSDistributionsMinWidth {
            get {
                return ((string)(this["SPSDistributionsMinWidth"]));
            }
            set {
                this["SPSDistributionsMinWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string SPSDistributionsLeft {
            get {
                return ((string)(this["SPSDistributionsLeft"]));
            }
            set {
                this["SPSDistributionsLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string SPSDistributionsTop {
            get {
                return ((string)(this["SPSDistributionsTop"]));
            }
            set {
                this["SPSDistributionsTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public string SPSCreateCashPaymentHeight {
            get {
                return ((string)(this["SPSCreateCashPaymentHeight"]));
            }
            set {
                this["SPSCreateCashPaymentHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1074")]
        public string SPSCreateCashPaymentWidth {
            get {
                return ((string)(this["SPSCreateCashPaymentWidth"]));
            }
            set {
                this["SPSCreateCashPaymentWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public string SPSCreateCashPaymentMinHeight {
            get {
                return ((string)(this["SPSCreateCashPaymentMinHeight"]));
            }
            set {
                this["SPSCreateCashPaymentMinHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1074")]
        public string SPSCreateCashPaymentMinWidth {
            get {
                return ((string)(this["SPSCreateCashPaymentMinWidth"]));
            }
            set {
                this["SPSCreateCashPaymentMinWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string SPSCreateCashPaymentLeft {
            get {
                return ((string)(this["SPSCreateCashPaymentLeft"]));
            }
            set {
                this["SPSCreateCashPaymentLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string SPSCreateCashPaymentTop {
            get {
                return ((string)(this["SPSCreateCashPaymentTop"]));
            }
            set {
                this["SPSCreateCashPaymentTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public string SPSLinkDepositItemsHeight {
            get {
                return ((string)(this["SPSLinkDepositItemsHeight"]));
            }
            set {
                this["SPSLinkDepositItemsHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1200")]
        public string SPSLinkDepositItemsWidth {
            get {
                return ((string)(this["SPSLinkDepositItemsWidth"]));
            }
            set {
                this["SPSLinkDepositItemsWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public string SPSLinkDepositItemsMinHeight {
            get {
                return ((string)(this["SPSLinkDepositItemsMinHeight"]));
            }
            set {
                this["SPSLinkDepositItemsMinHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public string SPSLinkDepositItemsMinWidth {
            get {
                return ((string)(this["SPSLinkDepositItemsMinWidth"]));
            }
            set {
                this["SPSLinkDepositItemsMinWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string SPSLinkDepositItemsTop {
            get {
                return ((string)(this["SPSLinkDepositItemsTop"]));
            }
            set {
                this["SPSLinkDepositItemsTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string SPSLinkDepositItemsLeft {
            get {
                return ((string)(this["SPSLinkDepositItemsLeft"]));
            }
            set {
                this["SPSLinkDepositItemsLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public string ARREPHeight {
            get {
                return ((string)(this["ARREPHeight"]));
            }
            set {
                this["ARREPHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPWidth {
            get {
                return ((string)(this["ARREPWidth"]));
            }
            set {
                this["ARREPWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPTop {
            get {
                return ((string)(this["ARREPTop"]));
            }
            set {
                this["ARREPTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        public string ARREPLeft {
            get {
                return ((string)(this["ARREPLeft"]));
            }
            set {
                this["ARREPLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public string ARREPMinHeight {
            get {
                return ((string)(this["ARREPMinHeight"]));
            }
            set {
                this["ARREPMinHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public string ARREPMinWidth {
            get {
                return ((string)(this["ARREPMinWidth"]));
            }
            set {
                this["ARREPMinWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ACAHoursMaximized {
            get {
                return ((bool)(this["ACAHoursMaximized"]));
            }
            set {
                this["ACAHoursMaximized"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ACAHourDetailsMaximized {
            get {
                return ((bool)(this["ACAHourDetailsMaximized"]));
            }
            set {
                this["ACAHourDetailsMaximized"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MainMaximized {
            get {
                return ((bool)(this["MainMaximized"]));
            }
            set {
                this["MainMaximized"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ARREPMaximized {
            get {
                return ((bool)(this["ARREPMaximized"]));
            }
            set {
                this["ARREPMaximized"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SPSLinkDepositItemsMaximized {
            get {
                return ((bool)(this["SPSLinkDepositItemsMaximized"]));
            }
            set {
                this["SPSLinkDepositItemsMaximized"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SPSCreateCashPaymentMaximized {
            get {
                return ((bool)(this["SPSCreateCashPaymentMaximized"]));
            }
            set {
                this["SPSCreateCashPaymentMaximized"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SPSDistributionsMaximized {
            get {
                return ((bool)(this["SPSDistributionsMaximized"]));
            }
            set {
                this["SPSDistributionsMaximized"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool payMaxMaximized {
            get {
                return ((bool)(this["payMaxMaximized"]));
            }
            set {
                this["payMaxMaximized"] = value;
            }
        }
    }
}
