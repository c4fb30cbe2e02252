/*
 * Defines 522 string constants for table names, plus one list, CustomFieldsTables, that collects a
 * subset of them. Each constant's value is the same text as its own identifier. C# does not allow
 * two members of a class to share a name, so no two constants here share a value. The constants
 * are compile-time values that callers refer to by name. The list is a static field that is built
 * from those constants when the class is initialized and is then read at run time. The using
 * directive is needed only for List<string>.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Being static, the class cannot be instantiated; callers reach every member through the class
    /// name. Because the members are const, the C# compiler copies each value into every assembly
    /// that references it. If a value here changes, assemblies built against the old value keep
    /// using the old text until they are rebuilt. CustomFieldsTables is different: it is an
    /// ordinary static field, so callers read its current contents at run time. Entries are in
    /// alphabetical order, with an underscore sorting ahead of letters, so API_NEW__DIST_PAYMENT
    /// comes before API_NEW__DISTRIBUTION.
    /// </summary>
    public static class PervasiveDataTableNames
    {
        /// <summary>
        /// Every identifier follows the same pattern: a group prefix such as ABM_MASTER, then a
        /// double underscore, then a record name. This first group has nine entries. Two of them
        /// end in _CUSTOM_FIELDS, and both are repeated in CustomFieldsTables. Since each value
        /// copies its identifier, renaming a constant changes the string it yields, not only the
        /// symbol. For example, renaming ABM_MASTER__COMPANY to something else would also change
        /// the text "ABM_MASTER__COMPANY" seen by any code that looks the table up by this value.
        /// </summary>
        public const string ABM_MASTER__COMPANY = "ABM_MASTER__COMPANY";
        public const string ABM_MASTER__COMPANY_CUSTOM_FIELDS = "ABM_MASTER__COMPANY_CUSTOM_FIELDS";
        public const string ABM_MASTER__COMPANY_PERSON_ADDRESS = "ABM_MASTER__COMPANY_PERSON_ADDRESS";
        public const string ABM_MASTER__COMPANY_TRADE = "ABM_MASTER__COMPANY_TRADE";
        public const string ABM_MASTER__CONTACT = "ABM_MASTER__CONTACT";
        public const string ABM_MASTER__GROUP = "ABM_MASTER__GROUP";
        public const string ABM_MASTER__GROUP_MEMBER = "ABM_MASTER__GROUP_MEMBER";
        public const string ABM_MASTER__PERSON = "ABM_MASTER__PERSON";
        public const string ABM_MASTER__PERSON_CUSTOM_FIELDS = "ABM_MASTER__PERSON_CUSTOM_FIELDS";
        /// <summary>
        /// This group has fourteen entries. Ten of its record names also appear under APM_MASTER
        /// below: BATCH, CHECK, CREDIT_CARD_PAYMENT, DIST_PAYMENT, DISTRIBUTION,
        /// ELECTRONIC_PAYMENT, INVOICE, INVOICE_PAYMENT, TAX_DIST_PAYMENT and TAX_DISTRIBUTION. The
        /// other four appear only here: GENERAL, INVOICE_LW_QUICK_RECEIVE, REC_FOR_DUMMY_ALTKEYS
        /// and SESSION. Adding a record name to one of these two groups does not add it to the
        /// other.
        /// </summary>
        public const string API_NEW__BATCH = "API_NEW__BATCH";
        public const string API_NEW__CHECK = "API_NEW__CHECK";
        public const string API_NEW__CREDIT_CARD_PAYMENT = "API_NEW__CREDIT_CARD_PAYMENT";
        public const string API_NEW__DIST_PAYMENT = "API_NEW__DIST_PAYMENT";
        public const string API_NEW__DISTRIBUTION = "API_NEW__DISTRIBUTION";
        public const string API_NEW__ELECTRONIC_PAYMENT = "API_NEW__ELECTRONIC_PAYMENT";
        public const string API_NEW__GENERAL = "API_NEW__GENERAL";
        public const string API_NEW__INVOICE = "API_NEW__INVOICE";
        public const string API_NEW__INVOICE_LW_QUICK_RECEIVE = "API_NEW__INVOICE_LW_QUICK_RECEIVE";
        public const string API_NEW__INVOICE_PAYMENT = "API_NEW__INVOICE_PAYMENT";
        public const string API_NEW__REC_FOR_DUMMY_ALTKEYS = "API_NEW__REC_FOR_DUMMY_ALTKEYS";
        public const string API_NEW__SESSION = "API_NEW__SESSION";
        public const string API_NEW__TAX_DIST_PAYMENT = "API_NEW__TAX_DIST_PAYMENT";
        public const string API_NEW__TAX_DISTRIBUTION = "API_NEW__TAX_DISTRIBUTION";
        /// <summary>
        /// This group has twenty-four entries. Two of them end in _CUSTOM_FIELDS, and both are
        /// listed in CustomFieldsTables. Four record names end in _LOCK: CHANGE_INV_INSTANCE_LOCK,
        /// CREDIT_CARD_VENDOR_LOCK, INSTANCE_LOCK and PROGRAM_LOCK.
        /// </summary>
        public const string APM_MASTER__AP_CONTROLS = "APM_MASTER__AP_CONTROLS";
        public const string APM_MASTER__AP_PROCESSING_CONTROLS = "APM_MASTER__AP_PROCESSING_CONTROLS";
        public const string APM_MASTER__AUTHORIZATION = "APM_MASTER__AUTHORIZATION";
        public const string APM_MASTER__BATCH = "APM_MASTER__BATCH";
        public const string APM_MASTER__CHANGE_INV_INSTANCE_LOCK = "APM_MASTER__CHANGE_INV_INSTANCE_LOCK";
        public const string APM_MASTER__CHECK = "APM_MASTER__CHECK";
        public const string APM_MASTER__CHECK_FORMAT = "APM_MASTER__CHECK_FORMAT";
        public const string APM_MASTER__CREDIT_CARD = "APM_MASTER__CREDIT_CARD";
        public const string APM_MASTER__CREDIT_CARD_CUSTOM_FIELDS = "APM_MASTER__CREDIT_CARD_CUSTOM_FIELDS";
        public const string APM_MASTER__CREDIT_CARD_PAYMENT = "APM_MASTER__CREDIT_CARD_PAYMENT";
        public const string APM_MASTER__CREDIT_CARD_VENDOR_LOCK = "APM_MASTER__CREDIT_CARD_VENDOR_LOCK";
        public const string APM_MASTER__DIST_PAYMENT = "APM_MASTER__DIST_PAYMENT";
        public const string APM_MASTER__DISTRIBUTION = "APM_MASTER__DISTRIBUTION";
        public const string APM_MASTER__ELECTRONIC_PAYMENT = "APM_MASTER__ELECTRONIC_PAYMENT";
        public const string APM_MASTER__INSTANCE_LOCK = "APM_MASTER__INSTANCE_LOCK";
        public const string APM_MASTER__INVOICE = "APM_MASTER__INVOICE";
        public const string APM_MASTER__INVOICE_PAYMENT = "APM_MASTER__INVOICE_PAYMENT";
        public const string APM_MASTER__PREFIX_TOTAL = "APM_MASTER__PREFIX_TOTAL";
        public const string APM_MASTER__PROGRAM_LOCK = "APM_MASTER__PROGRAM_LOCK";
        public const string APM_MASTER__TAX_DIST_PAYMENT = "APM_MASTER__TAX_DIST_PAYMENT";
        public const string APM_MASTER__TAX_DISTRIBUTION = "APM_MASTER__TAX_DISTRIBUTION";
        public const string APM_MASTER__VENDOR = "APM_MASTER__VENDOR";
        public const string APM_MASTER__VENDOR_CUSTOM_FIELDS = "APM_MASTER__VENDOR_CUSTOM_FIELDS";
        public const string APM_MASTER__VENDOR_MISC_COMPLIANCE = "APM_MASTER__VENDOR_MISC_COMPLIANCE";
        /// <summary>
        /// There are two APT_CURRENT entries here, followed by three APZ_ISSUE entries. Each
        /// APZ_ISSUE record name ends in _ISSUE.
        /// </summary>
        public const string APT_CURRENT__GENERAL = "APT_CURRENT__GENERAL";
        public const string APT_CURRENT__TRANSACTION = "APT_CURRENT__TRANSACTION";
        public const string APZ_ISSUE__CHECK_ISSUE = "APZ_ISSUE__CHECK_ISSUE";
        public const string APZ_ISSUE__INVOICE_ISSUE = "APZ_ISSUE__INVOICE_ISSUE";
        public const string APZ_ISSUE__VENDOR_ISSUE = "APZ_ISSUE__VENDOR_ISSUE";
        /// <summary>
        /// There are six ARA_ACTIVITY entries, followed by eight under ARM_MASTER. Two of the
        /// ARM_MASTER entries end in _CUSTOM_FIELDS. ARM_MASTER__CORRESP_CUSTOM_FIELDS sorts ahead
        /// of ARM_MASTER__CORRESPONDENCE because the underscore after CORRESP ranks before the
        /// letter O.
        /// </summary>
        public const string ARA_ACTIVITY__ACTIVITY = "ARA_ACTIVITY__ACTIVITY";
        public const string ARA_ACTIVITY__DEPOSIT = "ARA_ACTIVITY__DEPOSIT";
        public const string ARA_ACTIVITY__DEPOSIT_ITEM = "ARA_ACTIVITY__DEPOSIT_ITEM";
        public const string ARA_ACTIVITY__DISTRIBUTION = "ARA_ACTIVITY__DISTRIBUTION";
        public const string ARA_ACTIVITY__ELECTRONIC_PAYMENT = "ARA_ACTIVITY__ELECTRONIC_PAYMENT";
        public const string ARA_ACTIVITY__STATUS = "ARA_ACTIVITY__STATUS";
        public const string ARM_MASTER__AR_PROCESSING_CONTROLS = "ARM_MASTER__AR_PROCESSING_CONTROLS";
        public const string ARM_MASTER__AR_SETTINGS = "ARM_MASTER__AR_SETTINGS";
        public const string ARM_MASTER__CORRESP_CUSTOM_FIELDS = "ARM_MASTER__CORRESP_CUSTOM_FIELDS";
        public const string ARM_MASTER__CORRESPONDENCE = "ARM_MASTER__CORRESPONDENCE";
        public const string ARM_MASTER__CUSTOMER = "ARM_MASTER__CUSTOMER";
        public const string ARM_MASTER__CUSTOMER_CUSTOM_FIELDS = "ARM_MASTER__CUSTOMER_CUSTOM_FIELDS";
        public const string ARM_MASTER__CUSTOMER_HISTORY_TOTALS = "ARM_MASTER__CUSTOMER_HISTORY_TOTALS";
        public const string ARM_MASTER__CUSTOMER_TOTALS = "ARM_MASTER__CUSTOMER_TOTALS";
        /// <summary>
        /// ARS_STANDARD has one base table and its _CUSTOM_FIELDS companion, and the companion is
        /// listed in CustomFieldsTables.
        /// </summary>
        public const string ARS_STANDARD__CONTACT = "ARS_STANDARD__CONTACT";
        public const string ARS_STANDARD__CONTACT_CUSTOM_FIELDS = "ARS_STANDARD__CONTACT_CUSTOM_FIELDS";
        /// <summary>
        /// ART_CURRENT and ART_NEW carry the same three record names: BATCH, GENERAL and
        /// TRANSACTION. Code that picks one of these pairs therefore needs to change only the
        /// prefix.
        /// </summary>
        public const string ART_CURRENT__BATCH = "ART_CURRENT__BATCH";
        public const string ART_CURRENT__GENERAL = "ART_CURRENT__GENERAL";
        public const string ART_CURRENT__TRANSACTION = "ART_CURRENT__TRANSACTION";
        public const string ART_NEW__BATCH = "ART_NEW__BATCH";
        public const string ART_NEW__GENERAL = "ART_NEW__GENERAL";
        public const string ART_NEW__TRANSACTION = "ART_NEW__TRANSACTION";
        /// <summary>
        /// The four ARV_VIEW record names each end in _VIEW. None of them is in CustomFieldsTables.
        /// </summary>
        public const string ARV_VIEW__CASH_RECEIPT_ADJUSTMENT_VIEW = "ARV_VIEW__CASH_RECEIPT_ADJUSTMENT_VIEW";
        public const string ARV_VIEW__CASH_RECEIPT_VIEW = "ARV_VIEW__CASH_RECEIPT_VIEW";
        public const string ARV_VIEW__INVOICE_ADJUSTMENT_VIEW = "ARV_VIEW__INVOICE_ADJUSTMENT_VIEW";
        public const string ARV_VIEW__INVOICE_VIEW = "ARV_VIEW__INVOICE_VIEW";
        /// <summary>
        /// BLI_BILLED here and BLI_UNBILLED from the next group on hold the same nine record names,
        /// in the same order, differing only in prefix. Neither set contains a _CUSTOM_FIELDS name.
        /// A record name added to one set has no counterpart in the other until it is added there
        /// separately.
        /// </summary>
        public const string BLI_BILLED__ADDON = "BLI_BILLED__ADDON";
        public const string BLI_BILLED__INVOICE = "BLI_BILLED__INVOICE";
        public const string BLI_BILLED__ITEM = "BLI_BILLED__ITEM";
        public const string BLI_BILLED__QB_SALES_TAX = "BLI_BILLED__QB_SALES_TAX";
        public const string BLI_BILLED__RESERVED = "BLI_BILLED__RESERVED";
        public const string BLI_BILLED__SALES_TAX = "BLI_BILLED__SALES_TAX";
        public const string BLI_BILLED__SECTION = "BLI_BILLED__SECTION";
        public const string BLI_BILLED__SECTION_DETAIL = "BLI_BILLED__SECTION_DETAIL";
        public const string BLI_BILLED__WORKSHEET_ENTRY = "BLI_BILLED__WORKSHEET_ENTRY";
        public const string BLI_UNBILLED__ADDON = "BLI_UNBILLED__ADDON";
        public const string BLI_UNBILLED__INVOICE = "BLI_UNBILLED__INVOICE";
        public const string BLI_UNBILLED__ITEM = "BLI_UNBILLED__ITEM";
        public const string BLI_UNBILLED__QB_SALES_TAX = "BLI_UNBILLED__QB_SALES_TAX";
        public const string BLI_UNBILLED__RESERVED = "BLI_UNBILLED__RESERVED";
        public const string BLI_UNBILLED__SALES_TAX = "BLI_UNBILLED__SALES_TAX";
        public const string BLI_UNBILLED__SECTION = "BLI_UNBILLED__SECTION";
        public const string BLI_UNBILLED__SECTION_DETAIL = "BLI_UNBILLED__SECTION_DETAIL";
        public const string BLI_UNBILLED__WORKSHEET_ENTRY = "BLI_UNBILLED__WORKSHEET_ENTRY";
        /// <summary>
        /// This is the first of four BLM_MASTER entries.
        /// </summary>
        public const string BLM_MASTER__BL_PRINT_TIME_SETTINGS = "BLM_MASTER__BL_PRINT_TIME_SETTINGS";
        public const string BLM_MASTER__BL_PROCESSING_CONTROLS = "BLM_MASTER__BL_PROCESSING_CONTROLS";
        public const string BLM_MASTER__BL_SETTINGS = "BLM_MASTER__BL_SETTINGS";
        /// <summary>
        /// Both the identifier and the value read PROGAM, unlike APM_MASTER__PROGRAM_LOCK and
        /// PJM_MASTER__PROGRAM_LOCK. A text search for PROGRAM_LOCK does not find this line. Any
        /// code that uses this constant receives the string spelled exactly as it is written here.
        /// </summary>
        public const string BLM_MASTER__PROGAM_LOCK = "BLM_MASTER__PROGAM_LOCK";
        /// <summary>
        /// There are ten BLS_STANDARD entries. Several come as a base and _DETAIL pair:
        /// ADDON_TABLE, INVOICE_FORMAT and RATE_TABLE each have one, while MARKUP_TABLE has no
        /// _DETAIL partner.
        /// </summary>
        public const string BLS_STANDARD__ADDON_TABLE = "BLS_STANDARD__ADDON_TABLE";
        public const string BLS_STANDARD__ADDON_TABLE_DETAIL = "BLS_STANDARD__ADDON_TABLE_DETAIL";
        public const string BLS_STANDARD__INVOICE_FORMAT = "BLS_STANDARD__INVOICE_FORMAT";
        public const string BLS_STANDARD__INVOICE_FORMAT_DETAIL = "BLS_STANDARD__INVOICE_FORMAT_DETAIL";
        public const string BLS_STANDARD__MARKUP_TABLE = "BLS_STANDARD__MARKUP_TABLE";
        public const string BLS_STANDARD__RATE_TABLE = "BLS_STANDARD__RATE_TABLE";
        public const string BLS_STANDARD__RATE_TABLE_DETAIL = "BLS_STANDARD__RATE_TABLE_DETAIL";
        public const string BLS_STANDARD__STANDARD_ADDON = "BLS_STANDARD__STANDARD_ADDON";
        public const string BLS_STANDARD__STANDARD_ITEM = "BLS_STANDARD__STANDARD_ITEM";
        public const string BLS_STANDARD__VIEW = "BLS_STANDARD__VIEW";
        /// <summary>
        /// BLT_NEW has BATCH, GENERAL and TRANSACTION, like the ART groups. No BLT_CURRENT group is
        /// declared.
        /// </summary>
        public const string BLT_NEW__BATCH = "BLT_NEW__BATCH";
        public const string BLT_NEW__GENERAL = "BLT_NEW__GENERAL";
        public const string BLT_NEW__TRANSACTION = "BLT_NEW__TRANSACTION";
        /// <summary>
        /// These three groups each hold one record named WORKINPROGRESS, under the prefixes BILLED,
        /// HISTORY and UNBILLED. Their values differ only in the prefix.
        /// </summary>
        public const string BLW_BILLED__WORKINPROGRESS = "BLW_BILLED__WORKINPROGRESS";
        public const string BLW_HISTORY__WORKINPROGRESS = "BLW_HISTORY__WORKINPROGRESS";
        public const string BLW_UNBILLED__WORKINPROGRESS = "BLW_UNBILLED__WORKINPROGRESS";
        /// <summary>
        /// There are eleven CMM_MASTER entries. Only BANK_ACCOUNT has a _CUSTOM_FIELDS companion,
        /// and that companion is listed in CustomFieldsTables.
        /// </summary>
        public const string CMM_MASTER__BANK_ACCOUNT = "CMM_MASTER__BANK_ACCOUNT";
        public const string CMM_MASTER__BANK_ACCOUNT_CUSTOM_FIELDS = "CMM_MASTER__BANK_ACCOUNT_CUSTOM_FIELDS";
        public const string CMM_MASTER__CM_PROCESSING_SETTINGS = "CMM_MASTER__CM_PROCESSING_SETTINGS";
        public const string CMM_MASTER__CM_SETTINGS = "CMM_MASTER__CM_SETTINGS";
        public const string CMM_MASTER__GL_CASH_ACCOUNT_BALANCE = "CMM_MASTER__GL_CASH_ACCOUNT_BALANCE";
        public const string CMM_MASTER__LAST_NUMBER = "CMM_MASTER__LAST_NUMBER";
        public const string CMM_MASTER__LAST_TRANSACTION = "CMM_MASTER__LAST_TRANSACTION";
        public const string CMM_MASTER__MERCHANT_ACCOUNT = "CMM_MASTER__MERCHANT_ACCOUNT";
        public const string CMM_MASTER__PENDING_DEPOSIT = "CMM_MASTER__PENDING_DEPOSIT";
        public const string CMM_MASTER__RECONCILE_IN_PROGRESS = "CMM_MASTER__RECONCILE_IN_PROGRESS";
        public const string CMM_MASTER__REGISTER_BANK_ACCOUNT_LOCK = "CMM_MASTER__REGISTER_BANK_ACCOUNT_LOCK";
        /// <summary>
        /// There are ten CMT_REGISTER entries, and every value starts with CMT_REGISTER__.
        /// DEPOSIT_ITEM and DEPOSIT_ITEM_DETAIL sit next to each other because DEPOSIT_ITEM is a
        /// prefix of the longer name.
        /// </summary>
        public const string CMT_REGISTER__BATCH = "CMT_REGISTER__BATCH";
        public const string CMT_REGISTER__CASH_DETAIL_RECORD = "CMT_REGISTER__CASH_DETAIL_RECORD";
        public const string CMT_REGISTER__CM_GENERAL = "CMT_REGISTER__CM_GENERAL";
        public const string CMT_REGISTER__DEPOSIT_ITEM = "CMT_REGISTER__DEPOSIT_ITEM";
        public const string CMT_REGISTER__DEPOSIT_ITEM_DETAIL = "CMT_REGISTER__DEPOSIT_ITEM_DETAIL";
        public const string CMT_REGISTER__TAX_DETAIL = "CMT_REGISTER__TAX_DETAIL";
        public const string CMT_REGISTER__TAX_GL_DETAIL = "CMT_REGISTER__TAX_GL_DETAIL";
        public const string CMT_REGISTER__TRANSACTION = "CMT_REGISTER__TRANSACTION";
        public const string CMT_REGISTER__TRANSACTION_RUN_LOCK = "CMT_REGISTER__TRANSACTION_RUN_LOCK";
        public const string CMT_REGISTER__WITHDRAWAL_DETAIL = "CMT_REGISTER__WITHDRAWAL_DETAIL";
        /// <summary>
        /// There are two CNA_ACTIVE entries, and both record names end in _DERIVED.
        /// </summary>
        public const string CNA_ACTIVE__CONTRACT_DERIVED = "CNA_ACTIVE__CONTRACT_DERIVED";
        public const string CNA_ACTIVE__CONTRACT_ITEM_DERIVED = "CNA_ACTIVE__CONTRACT_ITEM_DERIVED";
        /// <summary>
        /// CNC_ACTIVE here and CNC_STANDARD from the next group each hold the same twenty-one
        /// record names, in the same order. Three names in each set end in _CUSTOM_FIELDS:
        /// CONTRACT, CONTRACT_CHANGE_ORDER and CONTRACT_ITEM. All six of those appear in
        /// CustomFieldsTables. Anyone adding a record name to one set should check whether the
        /// mirror set and the list need the same change.
        /// </summary>
        public const string CNC_ACTIVE__CN_PROCESSING_CONTROLS = "CNC_ACTIVE__CN_PROCESSING_CONTROLS";
        public const string CNC_ACTIVE__CONTRACT = "CNC_ACTIVE__CONTRACT";
        public const string CNC_ACTIVE__CONTRACT_CHANGE_ORDER = "CNC_ACTIVE__CONTRACT_CHANGE_ORDER";
        public const string CNC_ACTIVE__CONTRACT_CHANGE_ORDER_CUSTOM_FIELDS = "CNC_ACTIVE__CONTRACT_CHANGE_ORDER_CUSTOM_FIELDS";
        public const string CNC_ACTIVE__CONTRACT_CHANGE_ORDER_ITEM = "CNC_ACTIVE__CONTRACT_CHANGE_ORDER_ITEM";
        public const string CNC_ACTIVE__CONTRACT_CHECKLIST = "CNC_ACTIVE__CONTRACT_CHECKLIST";
        public const string CNC_ACTIVE__CONTRACT_CONTACT = "CNC_ACTIVE__CONTRACT_CONTACT";
        public const string CNC_ACTIVE__CONTRACT_CUSTOM_FIELDS = "CNC_ACTIVE__CONTRACT_CUSTOM_FIELDS";
        public const string CNC_ACTIVE__CONTRACT_EXCLUSIONS = "CNC_ACTIVE__CONTRACT_EXCLUSIONS";
        public const string CNC_ACTIVE__CONTRACT_INCLUSIONS = "CNC_ACTIVE__CONTRACT_INCLUSIONS";
        public const string CNC_ACTIVE__CONTRACT_ITEM = "CNC_ACTIVE__CONTRACT_ITEM";
        public const string CNC_ACTIVE__CONTRACT_ITEM_CHECKLIST = "CNC_ACTIVE__CONTRACT_ITEM_CHECKLIST";
        public const string CNC_ACTIVE__CONTRACT_ITEM_CONTACT = "CNC_ACTIVE__CONTRACT_ITEM_CONTACT";
        public const string CNC_ACTIVE__CONTRACT_ITEM_CUSTOM_FIELDS = "CNC_ACTIVE__CONTRACT_ITEM_CUSTOM_FIELDS";
        public const string CNC_ACTIVE__CONTRACT_ITEM_REFERENCE_NUM = "CNC_ACTIVE__CONTRACT_ITEM_REFERENCE_NUM";
        public const string CNC_ACTIVE__CONTRACT_ITEM_TEXT = "CNC_ACTIVE__CONTRACT_ITEM_TEXT";
        public const string CNC_ACTIVE__CONTRACT_REFERENCE_NUMBER = "CNC_ACTIVE__CONTRACT_REFERENCE_NUMBER";
        public const string CNC_ACTIVE__CONTRACT_SUPPORTING_DOCUMENT = "CNC_ACTIVE__CONTRACT_SUPPORTING_DOCUMENT";
        public const string CNC_ACTIVE__CONTRACT_SUPPORTING_REPORT = "CNC_ACTIVE__CONTRACT_SUPPORTING_REPORT";
        public const string CNC_ACTIVE__CONTRACT_TEXT = "CNC_ACTIVE__CONTRACT_TEXT";
        public const string CNC_ACTIVE__TEMP = "CNC_ACTIVE__TEMP";
        /// <summary>
        /// This is the mirror set of CNC_ACTIVE above, with identical record names under the
        /// CNC_STANDARD prefix. For example, CNC_STANDARD__CONTRACT_TEXT corresponds to
        /// CNC_ACTIVE__CONTRACT_TEXT.
        /// </summary>
        public const string CNC_STANDARD__CN_PROCESSING_CONTROLS = "CNC_STANDARD__CN_PROCESSING_CONTROLS";
        public const string CNC_STANDARD__CONTRACT = "CNC_STANDARD__CONTRACT";
        public const string CNC_STANDARD__CONTRACT_CHANGE_ORDER = "CNC_STANDARD__CONTRACT_CHANGE_ORDER";
        public const string CNC_STANDARD__CONTRACT_CHANGE_ORDER_CUSTOM_FIELDS = "CNC_STANDARD__CONTRACT_CHANGE_ORDER_CUSTOM_FIELDS";
        public const string CNC_STANDARD__CONTRACT_CHANGE_ORDER_ITEM = "CNC_STANDARD__CONTRACT_CHANGE_ORDER_ITEM";
        public const string CNC_STANDARD__CONTRACT_CHECKLIST = "CNC_STANDARD__CONTRACT_CHECKLIST";
        public const string CNC_STANDARD__CONTRACT_CONTACT = "CNC_STANDARD__CONTRACT_CONTACT";
        public const string CNC_STANDARD__CONTRACT_CUSTOM_FIELDS = "CNC_STANDARD__CONTRACT_CUSTOM_FIELDS";
        public const string CNC_STANDARD__CONTRACT_EXCLUSIONS = "CNC_STANDARD__CONTRACT_EXCLUSIONS";
        public const string CNC_STANDARD__CONTRACT_INCLUSIONS = "CNC_STANDARD__CONTRACT_INCLUSIONS";
        public const string CNC_STANDARD__CONTRACT_ITEM = "CNC_STANDARD__CONTRACT_ITEM";
        public const string CNC_STANDARD__CONTRACT_ITEM_CHECKLIST = "CNC_STANDARD__CONTRACT_ITEM_CHECKLIST";
        public const string CNC_STANDARD__CONTRACT_ITEM_CONTACT = "CNC_STANDARD__CONTRACT_ITEM_CONTACT";
        public const string CNC_STANDARD__CONTRACT_ITEM_CUSTOM_FIELDS = "CNC_STANDARD__CONTRACT_ITEM_CUSTOM_FIELDS";
        public const string CNC_STANDARD__CONTRACT_ITEM_REFERENCE_NUM = "CNC_STANDARD__CONTRACT_ITEM_REFERENCE_NUM";
        public const string CNC_STANDARD__CONTRACT_ITEM_TEXT = "CNC_STANDARD__CONTRACT_ITEM_TEXT";
        public const string CNC_STANDARD__CONTRACT_REFERENCE_NUMBER = "CNC_STANDARD__CONTRACT_REFERENCE_NUMBER";
        public const string CNC_STANDARD__CONTRACT_SUPPORTING_DOCUMENT = "CNC_STANDARD__CONTRACT_SUPPORTING_DOCUMENT";
        public const string CNC_STANDARD__CONTRACT_SUPPORTING_REPORT = "CNC_STANDARD__CONTRACT_SUPPORTING_REPORT";
        public const string CNC_STANDARD__CONTRACT_TEXT = "CNC_STANDARD__CONTRACT_TEXT";
        public const string CNC_STANDARD__TEMP = "CNC_STANDARD__TEMP";
        /// <summary>
        /// CNS_SETTINGS has one entry. CNT_ACTIVE follows with BATCH and TRANSACTION but no
        /// GENERAL, unlike the ART and JCT groups.
        /// </summary>
        public const string CNS_SETTINGS__CN_SETTINGS = "CNS_SETTINGS__CN_SETTINGS";
        public const string CNT_ACTIVE__BATCH = "CNT_ACTIVE__BATCH";
        public const string CNT_ACTIVE__TRANSACTION = "CNT_ACTIVE__TRANSACTION";
        /// <summary>
        /// There are seven CTL_TS entries. Their record names run words together without
        /// underscores, as in COMPANYINFORMATION and FILELOCATIONS. As a result, splitting these
        /// values on a single underscore gives fewer pieces than it does for names like
        /// ABM_MASTER__COMPANY_TRADE.
        /// </summary>
        public const string CTL_TS__ALTKEYS = "CTL_TS__ALTKEYS";
        public const string CTL_TS__COMPANYINFORMATION = "CTL_TS__COMPANYINFORMATION";
        public const string CTL_TS__CUSTOMLISTS = "CTL_TS__CUSTOMLISTS";
        public const string CTL_TS__FILELOCATIONS = "CTL_TS__FILELOCATIONS";
        public const string CTL_TS__INTERFACES = "CTL_TS__INTERFACES";
        public const string CTL_TS__LOCK = "CTL_TS__LOCK";
        public const string CTL_TS__SECTIONS = "CTL_TS__SECTIONS";
        /// <summary>
        /// The four EQH_HISTORY record names each end in _HISTORY_TOTALS.
        /// </summary>
        public const string EQH_HISTORY__COST_CODE_HISTORY_TOTALS = "EQH_HISTORY__COST_CODE_HISTORY_TOTALS";
        public const string EQH_HISTORY__METER_HISTORY_TOTALS = "EQH_HISTORY__METER_HISTORY_TOTALS";
        public const string EQH_HISTORY__MISC_ENTRY_HISTORY_TOTALS = "EQH_HISTORY__MISC_ENTRY_HISTORY_TOTALS";
        public const string EQH_HISTORY__REVENUE_CODE_HISTORY_TOTALS = "EQH_HISTORY__REVENUE_CODE_HISTORY_TOTALS";
        /// <summary>
        /// There are eighteen EQM_MASTER entries, and five of them end in _CUSTOM_FIELDS.
        /// LICENSE_CUSTOM_FIELDS sorts before LICENSEPERMIT because the underscore ranks ahead of
        /// P. Note that the custom-fields name uses LICENSE while the base record is LICENSEPERMIT,
        /// so the two do not share a stem.
        /// </summary>
        public const string EQM_MASTER__COST_CODE = "EQM_MASTER__COST_CODE";
        public const string EQM_MASTER__COST_CODE_CUSTOM_FIELDS = "EQM_MASTER__COST_CODE_CUSTOM_FIELDS";
        public const string EQM_MASTER__EQ_CONTROLS = "EQM_MASTER__EQ_CONTROLS";
        public const string EQM_MASTER__EQ_PROCESSING_CONTROLS = "EQM_MASTER__EQ_PROCESSING_CONTROLS";
        public const string EQM_MASTER__EQUIPMENT = "EQM_MASTER__EQUIPMENT";
        public const string EQM_MASTER__EQUIPMENT_CUSTOM_FIELDS = "EQM_MASTER__EQUIPMENT_CUSTOM_FIELDS";
        public const string EQM_MASTER__EQUIPMENT_OTHER = "EQM_MASTER__EQUIPMENT_OTHER";
        public const string EQM_MASTER__EQUIPMENT_OWNERSHIP = "EQM_MASTER__EQUIPMENT_OWNERSHIP";
        public const string EQM_MASTER__EQUIPMENT_RENTAL = "EQM_MASTER__EQUIPMENT_RENTAL";
        public const string EQM_MASTER__EQUIPMENT_SPECIFICATIONS = "EQM_MASTER__EQUIPMENT_SPECIFICATIONS";
        public const string EQM_MASTER__EQUIPMENT_TYPE = "EQM_MASTER__EQUIPMENT_TYPE";
        public const string EQM_MASTER__FISCAL_DATE = "EQM_MASTER__FISCAL_DATE";
        public const string EQM_MASTER__LICENSE_CUSTOM_FIELDS = "EQM_MASTER__LICENSE_CUSTOM_FIELDS";
        public const string EQM_MASTER__LICENSEPERMIT = "EQM_MASTER__LICENSEPERMIT";
        public const string EQM_MASTER__MISC_ENTRY = "EQM_MASTER__MISC_ENTRY";
        public const string EQM_MASTER__MISC_ENTRY_CUSTOM_FIELDS = "EQM_MASTER__MISC_ENTRY_CUSTOM_FIELDS";
        public const string EQM_MASTER__REVENUE_CODE = "EQM_MASTER__REVENUE_CODE";
        public const string EQM_MASTER__REVENUE_CODE_CUSTOM_FIELDS = "EQM_MASTER__REVENUE_CODE_CUSTOM_FIELDS";
        /// <summary>
        /// There are fifteen EQS_STANDARD entries. The COST and REVENUE names are parallel: each
        /// has CREDIT_ACCOUNT_ENTRY, DEBIT_ACCOUNT_ENTRY, RATE_ENTRY, RATE_TABLE and VIEW.
        /// </summary>
        public const string EQS_STANDARD__COST_CREDIT_ACCOUNT_ENTRY = "EQS_STANDARD__COST_CREDIT_ACCOUNT_ENTRY";
        public const string EQS_STANDARD__COST_DEBIT_ACCOUNT_ENTRY = "EQS_STANDARD__COST_DEBIT_ACCOUNT_ENTRY";
        public const string EQS_STANDARD__COST_RATE_ENTRY = "EQS_STANDARD__COST_RATE_ENTRY";
        public const string EQS_STANDARD__COST_RATE_TABLE = "EQS_STANDARD__COST_RATE_TABLE";
        public const string EQS_STANDARD__COST_VIEW = "EQS_STANDARD__COST_VIEW";
        public const string EQS_STANDARD__EQ_RETRIEVAL_CONTROLS = "EQS_STANDARD__EQ_RETRIEVAL_CONTROLS";
        public const string EQS_STANDARD__MISC_ENTRY_VIEW = "EQS_STANDARD__MISC_ENTRY_VIEW";
        public const string EQS_STANDARD__REVENUE_CREDIT_ACCOUNT_ENTRY = "EQS_STANDARD__REVENUE_CREDIT_ACCOUNT_ENTRY";
        public const string EQS_STANDARD__REVENUE_DEBIT_ACCOUNT_ENTRY = "EQS_STANDARD__REVENUE_DEBIT_ACCOUNT_ENTRY";
        public const string EQS_STANDARD__REVENUE_RATE_ENTRY = "EQS_STANDARD__REVENUE_RATE_ENTRY";
        public const string EQS_STANDARD__REVENUE_RATE_TABLE = "EQS_STANDARD__REVENUE_RATE_TABLE";
        public const string EQS_STANDARD__REVENUE_VIEW = "EQS_STANDARD__REVENUE_VIEW";
        public const string EQS_STANDARD__STANDARD_COST_CODE = "EQS_STANDARD__STANDARD_COST_CODE";
        public const string EQS_STANDARD__STANDARD_MISC_ENTRY = "EQS_STANDARD__STANDARD_MISC_ENTRY";
        public const string EQS_STANDARD__STANDARD_REVENUE_CODE = "EQS_STANDARD__STANDARD_REVENUE_CODE";
        /// <summary>
        /// EQT_CURRENT here and EQT_NEW from the next group hold the same seven record names, in
        /// the same order. Only the middle part of the prefix differs, as in
        /// EQT_CURRENT__METER_TRAN and EQT_NEW__METER_TRAN.
        /// </summary>
        public const string EQT_CURRENT__BATCH = "EQT_CURRENT__BATCH";
        public const string EQT_CURRENT__COST_CODE_TRAN = "EQT_CURRENT__COST_CODE_TRAN";
        public const string EQT_CURRENT__GENERAL = "EQT_CURRENT__GENERAL";
        public const string EQT_CURRENT__METER_TRAN = "EQT_CURRENT__METER_TRAN";
        public const string EQT_CURRENT__MISC_ENTRY_TRAN = "EQT_CURRENT__MISC_ENTRY_TRAN";
        public const string EQT_CURRENT__REVENUE_CODE_TRAN = "EQT_CURRENT__REVENUE_CODE_TRAN";
        public const string EQT_CURRENT__TRANSACTION = "EQT_CURRENT__TRANSACTION";
        public const string EQT_NEW__BATCH = "EQT_NEW__BATCH";
        public const string EQT_NEW__COST_CODE_TRAN = "EQT_NEW__COST_CODE_TRAN";
        public const string EQT_NEW__GENERAL = "EQT_NEW__GENERAL";
        public const string EQT_NEW__METER_TRAN = "EQT_NEW__METER_TRAN";
        public const string EQT_NEW__MISC_ENTRY_TRAN = "EQT_NEW__MISC_ENTRY_TRAN";
        public const string EQT_NEW__REVENUE_CODE_TRAN = "EQT_NEW__REVENUE_CODE_TRAN";
        public const string EQT_NEW__TRANSACTION = "EQT_NEW__TRANSACTION";
        /// <summary>
        /// The two EQZ_ISSUE record names end in _ISSUE, following the pattern of APZ_ISSUE and
        /// JCZ_ISSUE.
        /// </summary>
        public const string EQZ_ISSUE__EQUIPMENT_ISSUE = "EQZ_ISSUE__EQUIPMENT_ISSUE";
        public const string EQZ_ISSUE__EQUIPMENT_TYPE_ISSUE = "EQZ_ISSUE__EQUIPMENT_TYPE_ISSUE";
        /// <summary>
        /// There are nineteen GLM_MASTER entries. Five end in _CUSTOM_FIELDS: ACCOUNT,
        /// ACCOUNT_PREFIX_A, ACCOUNT_PREFIX_AB, ACCOUNT_PREFIX_ABC and BASE. The BASE one is named
        /// GLM_MASTER__BASE_CUSTOM_FIELDS, not BASE_ACCOUNT_CUSTOM_FIELDS, so its stem differs from
        /// its base record.
        /// </summary>
        public const string GLM_MASTER__ACCOUNT = "GLM_MASTER__ACCOUNT";
        public const string GLM_MASTER__ACCOUNT_ACTIVITY_HISTORY = "GLM_MASTER__ACCOUNT_ACTIVITY_HISTORY";
        public const string GLM_MASTER__ACCOUNT_CUSTOM_FIELDS = "GLM_MASTER__ACCOUNT_CUSTOM_FIELDS";
        public const string GLM_MASTER__ACCOUNT_FORMAT = "GLM_MASTER__ACCOUNT_FORMAT";
        public const string GLM_MASTER__ACCOUNT_PREFIX_A = "GLM_MASTER__ACCOUNT_PREFIX_A";
        public const string GLM_MASTER__ACCOUNT_PREFIX_A_CUSTOM_FIELDS = "GLM_MASTER__ACCOUNT_PREFIX_A_CUSTOM_FIELDS";
        public const string GLM_MASTER__ACCOUNT_PREFIX_AB = "GLM_MASTER__ACCOUNT_PREFIX_AB";
        public const string GLM_MASTER__ACCOUNT_PREFIX_AB_CUSTOM_FIELDS = "GLM_MASTER__ACCOUNT_PREFIX_AB_CUSTOM_FIELDS";
        public const string GLM_MASTER__ACCOUNT_PREFIX_ABC = "GLM_MASTER__ACCOUNT_PREFIX_ABC";
        public const string GLM_MASTER__ACCOUNT_PREFIX_ABC_CUSTOM_FIELDS = "GLM_MASTER__ACCOUNT_PREFIX_ABC_CUSTOM_FIELDS";
        public const string GLM_MASTER__BASE_ACCOUNT = "GLM_MASTER__BASE_ACCOUNT";
        public const string GLM_MASTER__BASE_CUSTOM_FIELDS = "GLM_MASTER__BASE_CUSTOM_FIELDS";
        public const string GLM_MASTER__BUDGET = "GLM_MASTER__BUDGET";
        /// <summary>
        /// This value contains two double underscores. Splitting it on "__" therefore gives three
        /// pieces, GLM_MASTER, DERIVED_FLDS and FS, where every other value here gives two.
        /// </summary>
        public const string GLM_MASTER__DERIVED_FLDS__FS = "GLM_MASTER__DERIVED_FLDS__FS";
        public const string GLM_MASTER__FISCAL_CONTROLS = "GLM_MASTER__FISCAL_CONTROLS";
        public const string GLM_MASTER__JOURNAL = "GLM_MASTER__JOURNAL";
        public const string GLM_MASTER__LEDGER_SETTINGS = "GLM_MASTER__LEDGER_SETTINGS";
        public const string GLM_MASTER__PARTNER = "GLM_MASTER__PARTNER";
        public const string GLM_MASTER__TASK_LOCK = "GLM_MASTER__TASK_LOCK";
        /// <summary>
        /// GLT_CURRENT, GLT_HISTORY and GLT_NEW each hold the same four record names: BATCH,
        /// GLT_GENERAL, TRANSACTION and TRANSACTION_LOCK. Each group's GENERAL record repeats the
        /// GLT prefix inside its record name, which the other groups' GENERAL records do not.
        /// </summary>
        public const string GLT_CURRENT__BATCH = "GLT_CURRENT__BATCH";
        public const string GLT_CURRENT__GLT_GENERAL = "GLT_CURRENT__GLT_GENERAL";
        public const string GLT_CURRENT__TRANSACTION = "GLT_CURRENT__TRANSACTION";
        public const string GLT_CURRENT__TRANSACTION_LOCK = "GLT_CURRENT__TRANSACTION_LOCK";
        public const string GLT_HISTORY__BATCH = "GLT_HISTORY__BATCH";
        public const string GLT_HISTORY__GLT_GENERAL = "GLT_HISTORY__GLT_GENERAL";
        public const string GLT_HISTORY__TRANSACTION = "GLT_HISTORY__TRANSACTION";
        public const string GLT_HISTORY__TRANSACTION_LOCK = "GLT_HISTORY__TRANSACTION_LOCK";
        public const string GLT_NEW__BATCH = "GLT_NEW__BATCH";
        public const string GLT_NEW__GLT_GENERAL = "GLT_NEW__GLT_GENERAL";
        public const string GLT_NEW__TRANSACTION = "GLT_NEW__TRANSACTION";
        public const string GLT_NEW__TRANSACTION_LOCK = "GLT_NEW__TRANSACTION_LOCK";
        /// <summary>
        /// There are three IAI_ISSUE entries, and none of their record names ends in _ISSUE, unlike
        /// the APZ, EQZ and JCZ groups.
        /// </summary>
        public const string IAI_ISSUE__GENERAL = "IAI_ISSUE__GENERAL";
        public const string IAI_ISSUE__ISSUE = "IAI_ISSUE__ISSUE";
        public const string IAI_ISSUE__LINKED_RECORD = "IAI_ISSUE__LINKED_RECORD";
        /// <summary>
        /// There are thirty-five JCM_MASTER entries. Seven of them, ending in _CUSTOM_FIELDS,
        /// appear in CustomFieldsTables: CATEGORY, CHANGE_ORDER, COMMITMENT, COMMITMENT_ITEM,
        /// COST_CODE, EXTRA and JOB.
        /// </summary>
        public const string JCM_MASTER__CATEGORY = "JCM_MASTER__CATEGORY";
        public const string JCM_MASTER__CATEGORY_CUSTOM_FIELDS = "JCM_MASTER__CATEGORY_CUSTOM_FIELDS";
        public const string JCM_MASTER__CERTIFIED_REPORT = "JCM_MASTER__CERTIFIED_REPORT";
        public const string JCM_MASTER__CHANGE_ORDER = "JCM_MASTER__CHANGE_ORDER";
        public const string JCM_MASTER__CHANGE_ORDER_CUSTOM_FIELDS = "JCM_MASTER__CHANGE_ORDER_CUSTOM_FIELDS";
        public const string JCM_MASTER__CHANGE_ORDER_ITEM = "JCM_MASTER__CHANGE_ORDER_ITEM";
        public const string JCM_MASTER__CHANGE_ORDER_ITEM_DETAIL = "JCM_MASTER__CHANGE_ORDER_ITEM_DETAIL";
        public const string JCM_MASTER__COMMITMENT = "JCM_MASTER__COMMITMENT";
        public const string JCM_MASTER__COMMITMENT_CO = "JCM_MASTER__COMMITMENT_CO";
        /// <summary>
        /// This name is spelled CSTM_FLDS, not CUSTOM_FIELDS, and it is not one of the entries of
        /// CustomFieldsTables. A search or a suffix test for _CUSTOM_FIELDS does not reach it.
        /// </summary>
        public const string JCM_MASTER__COMMITMENT_CO_CSTM_FLDS = "JCM_MASTER__COMMITMENT_CO_CSTM_FLDS";
        public const string JCM_MASTER__COMMITMENT_CO_ITEM = "JCM_MASTER__COMMITMENT_CO_ITEM";
        public const string JCM_MASTER__COMMITMENT_CUSTOM_FIELDS = "JCM_MASTER__COMMITMENT_CUSTOM_FIELDS";
        public const string JCM_MASTER__COMMITMENT_ITEM = "JCM_MASTER__COMMITMENT_ITEM";
        public const string JCM_MASTER__COMMITMENT_ITEM_CUSTOM_FIELDS = "JCM_MASTER__COMMITMENT_ITEM_CUSTOM_FIELDS";
        public const string JCM_MASTER__COST_CODE = "JCM_MASTER__COST_CODE";
        public const string JCM_MASTER__COST_CODE_CUSTOM_FIELDS = "JCM_MASTER__COST_CODE_CUSTOM_FIELDS";
        public const string JCM_MASTER__DRAW = "JCM_MASTER__DRAW";
        public const string JCM_MASTER__EXCLUSION = "JCM_MASTER__EXCLUSION";
        public const string JCM_MASTER__EXTRA = "JCM_MASTER__EXTRA";
        public const string JCM_MASTER__EXTRA_CUSTOM_FIELDS = "JCM_MASTER__EXTRA_CUSTOM_FIELDS";
        public const string JCM_MASTER__INCLUSION = "JCM_MASTER__INCLUSION";
        public const string JCM_MASTER__JC_COST_CONTROLS = "JCM_MASTER__JC_COST_CONTROLS";
        public const string JCM_MASTER__JC_PROCESSING_CONTROLS = "JCM_MASTER__JC_PROCESSING_CONTROLS";
        public const string JCM_MASTER__JOB = "JCM_MASTER__JOB";
        public const string JCM_MASTER__JOB_CUSTOM_FIELDS = "JCM_MASTER__JOB_CUSTOM_FIELDS";
        public const string JCM_MASTER__JOB_MISC_COMPLIANCE = "JCM_MASTER__JOB_MISC_COMPLIANCE";
        public const string JCM_MASTER__LIEN_WAIVER = "JCM_MASTER__LIEN_WAIVER";
        public const string JCM_MASTER__OVERHEAD = "JCM_MASTER__OVERHEAD";
        /// <summary>
        /// These three names differ only in their final digit, 6, 7 or 8.
        /// </summary>
        public const string JCM_MASTER__RECORD_TYPE_6 = "JCM_MASTER__RECORD_TYPE_6";
        public const string JCM_MASTER__RECORD_TYPE_7 = "JCM_MASTER__RECORD_TYPE_7";
        public const string JCM_MASTER__RECORD_TYPE_8 = "JCM_MASTER__RECORD_TYPE_8";
        public const string JCM_MASTER__SECONDARY_VENDOR = "JCM_MASTER__SECONDARY_VENDOR";
        public const string JCM_MASTER__STANDARD_CATEGORY = "JCM_MASTER__STANDARD_CATEGORY";
        public const string JCM_MASTER__STANDARD_COST_CODE = "JCM_MASTER__STANDARD_COST_CODE";
        public const string JCM_MASTER__VIEW = "JCM_MASTER__VIEW";
        /// <summary>
        /// JCT_CURRENT and JCT_NEW hold the same three record names: BATCH, GENERAL and
        /// TRANSACTION.
        /// </summary>
        public const string JCT_CURRENT__BATCH = "JCT_CURRENT__BATCH";
        public const string JCT_CURRENT__GENERAL = "JCT_CURRENT__GENERAL";
        public const string JCT_CURRENT__TRANSACTION = "JCT_CURRENT__TRANSACTION";
        public const string JCT_NEW__BATCH = "JCT_NEW__BATCH";
        public const string JCT_NEW__GENERAL = "JCT_NEW__GENERAL";
        public const string JCT_NEW__TRANSACTION = "JCT_NEW__TRANSACTION";
        /// <summary>
        /// The nine JCZ_ISSUE record names each end in _ISSUE. Their stems match JCM_MASTER
        /// records, such as CATEGORY, COMMITMENT_ITEM and JOB.
        /// </summary>
        public const string JCZ_ISSUE__CATEGORY_ISSUE = "JCZ_ISSUE__CATEGORY_ISSUE";
        public const string JCZ_ISSUE__CHANGE_ORDER_ISSUE = "JCZ_ISSUE__CHANGE_ORDER_ISSUE";
        public const string JCZ_ISSUE__CHANGE_ORDER_ITEM_ISSUE = "JCZ_ISSUE__CHANGE_ORDER_ITEM_ISSUE";
        public const string JCZ_ISSUE__COMMITMENT_ISSUE = "JCZ_ISSUE__COMMITMENT_ISSUE";
        public const string JCZ_ISSUE__COMMITMENT_ITEM_ISSUE = "JCZ_ISSUE__COMMITMENT_ITEM_ISSUE";
        public const string JCZ_ISSUE__COST_CODE_ISSUE = "JCZ_ISSUE__COST_CODE_ISSUE";
        public const string JCZ_ISSUE__DRAW_ISSUE = "JCZ_ISSUE__DRAW_ISSUE";
        public const string JCZ_ISSUE__EXTRA_ISSUE = "JCZ_ISSUE__EXTRA_ISSUE";
        public const string JCZ_ISSUE__JOB_ISSUE = "JCZ_ISSUE__JOB_ISSUE";
        /// <summary>
        /// PJC_CORRESPONDENCE has a single entry.
        /// </summary>
        public const string PJC_CORRESPONDENCE__CORRESPONDENCE_LOG = "PJC_CORRESPONDENCE__CORRESPONDENCE_LOG";
        /// <summary>
        /// There are twenty-five PJD_DOCUMENT entries. Four end in _CUSTOM_FIELDS: MEETING_MINUTES,
        /// RFI, SUBMITTAL and TRANSMITTAL. COMMITMENT_CO here also occurs as a record name under
        /// JCM_MASTER, so the two constants differ only by their prefix.
        /// </summary>
        public const string PJD_DOCUMENT__ADDON = "PJD_DOCUMENT__ADDON";
        public const string PJD_DOCUMENT__CHANGE_ORDER = "PJD_DOCUMENT__CHANGE_ORDER";
        public const string PJD_DOCUMENT__CHANGE_ORDER_TOTAL = "PJD_DOCUMENT__CHANGE_ORDER_TOTAL";
        public const string PJD_DOCUMENT__CHANGE_REQUEST = "PJD_DOCUMENT__CHANGE_REQUEST";
        public const string PJD_DOCUMENT__CHANGE_REQUEST_DETAIL = "PJD_DOCUMENT__CHANGE_REQUEST_DETAIL";
        public const string PJD_DOCUMENT__CHANGE_REQUEST_TOTAL = "PJD_DOCUMENT__CHANGE_REQUEST_TOTAL";
        public const string PJD_DOCUMENT__COMMITMENT_CO = "PJD_DOCUMENT__COMMITMENT_CO";
        public const string PJD_DOCUMENT__COMMITMENT_CO_DETAIL = "PJD_DOCUMENT__COMMITMENT_CO_DETAIL";
        public const string PJD_DOCUMENT__DOCUMENT_CONTACT = "PJD_DOCUMENT__DOCUMENT_CONTACT";
        public const string PJD_DOCUMENT__DRAWING = "PJD_DOCUMENT__DRAWING";
        public const string PJD_DOCUMENT__MEETING_MINUTES = "PJD_DOCUMENT__MEETING_MINUTES";
        public const string PJD_DOCUMENT__MEETING_MINUTES_ATTENDEE = "PJD_DOCUMENT__MEETING_MINUTES_ATTENDEE";
        public const string PJD_DOCUMENT__MEETING_MINUTES_CUSTOM_FIELDS = "PJD_DOCUMENT__MEETING_MINUTES_CUSTOM_FIELDS";
        public const string PJD_DOCUMENT__MEETING_MINUTES_ITEM = "PJD_DOCUMENT__MEETING_MINUTES_ITEM";
        public const string PJD_DOCUMENT__MOST_RECENT_MEETING_MINUTES = "PJD_DOCUMENT__MOST_RECENT_MEETING_MINUTES";
        public const string PJD_DOCUMENT__RFI = "PJD_DOCUMENT__RFI";
        public const string PJD_DOCUMENT__RFI_CUSTOM_FIELDS = "PJD_DOCUMENT__RFI_CUSTOM_FIELDS";
        public const string PJD_DOCUMENT__SUBMITTAL = "PJD_DOCUMENT__SUBMITTAL";
        public const string PJD_DOCUMENT__SUBMITTAL_BY_SPEC_SECTION = "PJD_DOCUMENT__SUBMITTAL_BY_SPEC_SECTION";
        public const string PJD_DOCUMENT__SUBMITTAL_CUSTOM_FIELDS = "PJD_DOCUMENT__SUBMITTAL_CUSTOM_FIELDS";
        public const string PJD_DOCUMENT__SUBMITTAL_SBM_REVISION = "PJD_DOCUMENT__SUBMITTAL_SBM_REVISION";
        public const string PJD_DOCUMENT__SUBMITTAL_TOTALS_BY_JOB = "PJD_DOCUMENT__SUBMITTAL_TOTALS_BY_JOB";
        public const string PJD_DOCUMENT__TRANSMITTAL = "PJD_DOCUMENT__TRANSMITTAL";
        public const string PJD_DOCUMENT__TRANSMITTAL_CUSTOM_FIELDS = "PJD_DOCUMENT__TRANSMITTAL_CUSTOM_FIELDS";
        public const string PJD_DOCUMENT__TRANSMITTAL_ITEM = "PJD_DOCUMENT__TRANSMITTAL_ITEM";
        /// <summary>
        /// The thirteen PJF_FIELDREPORTS entries have no _CUSTOM_FIELDS companion, so none of them
        /// appears in CustomFieldsTables.
        /// </summary>
        public const string PJF_FIELDREPORTS__EQUIPMENT = "PJF_FIELDREPORTS__EQUIPMENT";
        public const string PJF_FIELDREPORTS__EVENT = "PJF_FIELDREPORTS__EVENT";
        public const string PJF_FIELDREPORTS__EXTRA = "PJF_FIELDREPORTS__EXTRA";
        public const string PJF_FIELDREPORTS__FIELD_REPORT = "PJF_FIELDREPORTS__FIELD_REPORT";
        public const string PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS = "PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS";
        public const string PJF_FIELDREPORTS__JOURNAL_ENTRY = "PJF_FIELDREPORTS__JOURNAL_ENTRY";
        public const string PJF_FIELDREPORTS__LABOR = "PJF_FIELDREPORTS__LABOR";
        public const string PJF_FIELDREPORTS__MATERIAL = "PJF_FIELDREPORTS__MATERIAL";
        public const string PJF_FIELDREPORTS__PAYROLL_TIME = "PJF_FIELDREPORTS__PAYROLL_TIME";
        public const string PJF_FIELDREPORTS__SUBCONTRACTOR = "PJF_FIELDREPORTS__SUBCONTRACTOR";
        public const string PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED = "PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED";
        public const string PJF_FIELDREPORTS__VISITOR = "PJF_FIELDREPORTS__VISITOR";
        public const string PJF_FIELDREPORTS__WORK_ACTIVITIES = "PJF_FIELDREPORTS__WORK_ACTIVITIES";
        /// <summary>
        /// There are twenty-one PJL_LOG entries. The CUSTOM_LOG names run from 8 to 20. Because the
        /// sort compares the text one character at a time, CUSTOM_LOG_10 through CUSTOM_LOG_20 come
        /// before CUSTOM_LOG_8 and CUSTOM_LOG_9. So the order here is not numeric: "1" ranks below
        /// "8".
        /// </summary>
        public const string PJL_LOG__COMMUNICATIONS_LOG = "PJL_LOG__COMMUNICATIONS_LOG";
        public const string PJL_LOG__CUSTOM_LOG_10 = "PJL_LOG__CUSTOM_LOG_10";
        public const string PJL_LOG__CUSTOM_LOG_11 = "PJL_LOG__CUSTOM_LOG_11";
        public const string PJL_LOG__CUSTOM_LOG_12 = "PJL_LOG__CUSTOM_LOG_12";
        public const string PJL_LOG__CUSTOM_LOG_13 = "PJL_LOG__CUSTOM_LOG_13";
        public const string PJL_LOG__CUSTOM_LOG_14 = "PJL_LOG__CUSTOM_LOG_14";
        public const string PJL_LOG__CUSTOM_LOG_15 = "PJL_LOG__CUSTOM_LOG_15";
        public const string PJL_LOG__CUSTOM_LOG_16 = "PJL_LOG__CUSTOM_LOG_16";
        public const string PJL_LOG__CUSTOM_LOG_17 = "PJL_LOG__CUSTOM_LOG_17";
        public const string PJL_LOG__CUSTOM_LOG_18 = "PJL_LOG__CUSTOM_LOG_18";
        public const string PJL_LOG__CUSTOM_LOG_19 = "PJL_LOG__CUSTOM_LOG_19";
        public const string PJL_LOG__CUSTOM_LOG_20 = "PJL_LOG__CUSTOM_LOG_20";
        public const string PJL_LOG__CUSTOM_LOG_8 = "PJL_LOG__CUSTOM_LOG_8";
        public const string PJL_LOG__CUSTOM_LOG_9 = "PJL_LOG__CUSTOM_LOG_9";
        public const string PJL_LOG__EQUIPMENT_USAGE = "PJL_LOG__EQUIPMENT_USAGE";
        public const string PJL_LOG__LIST_ITEMS = "PJL_LOG__LIST_ITEMS";
        public const string PJL_LOG__MATERIAL_DELIVERY = "PJL_LOG__MATERIAL_DELIVERY";
        public const string PJL_LOG__NOTICES_TO_COMPLY = "PJL_LOG__NOTICES_TO_COMPLY";
        public const string PJL_LOG__PHOTO_LOG = "PJL_LOG__PHOTO_LOG";
        public const string PJL_LOG__PUNCH_LISTS = "PJL_LOG__PUNCH_LISTS";
        public const string PJL_LOG__SAFETY_NOTICES = "PJL_LOG__SAFETY_NOTICES";
        /// <summary>
        /// There are nine PJM_MASTER entries. Only JOB has a _CUSTOM_FIELDS companion. That
        /// companion and JCM_MASTER__JOB_CUSTOM_FIELDS are separate entries in CustomFieldsTables.
        /// </summary>
        public const string PJM_MASTER__JOB = "PJM_MASTER__JOB";
        public const string PJM_MASTER__JOB_CONTACT_LIST = "PJM_MASTER__JOB_CONTACT_LIST";
        public const string PJM_MASTER__JOB_CUSTOM_FIELDS = "PJM_MASTER__JOB_CUSTOM_FIELDS";
        public const string PJM_MASTER__JOB_SPEC_SECTION = "PJM_MASTER__JOB_SPEC_SECTION";
        public const string PJM_MASTER__KEY_FACTORY = "PJM_MASTER__KEY_FACTORY";
        public const string PJM_MASTER__PROCESSING_CONTROLS = "PJM_MASTER__PROCESSING_CONTROLS";
        public const string PJM_MASTER__PROGRAM_LOCK = "PJM_MASTER__PROGRAM_LOCK";
        public const string PJM_MASTER__SETTINGS = "PJM_MASTER__SETTINGS";
        public const string PJM_MASTER__SPEC_SECTION = "PJM_MASTER__SPEC_SECTION";
        /// <summary>
        /// PJV_VIEW has a base VIEW record and its VIEW_DETAIL partner.
        /// </summary>
        public const string PJV_VIEW__VIEW = "PJV_VIEW__VIEW";
        public const string PJV_VIEW__VIEW_DETAIL = "PJV_VIEW__VIEW_DETAIL";
        /// <summary>
        /// There are fifteen PRM_MASTER entries. Only EMPLOYEE_CUSTOM_FIELDS is in
        /// CustomFieldsTables; the other nine EMPLOYEE_ names are not.
        /// </summary>
        public const string PRM_MASTER__COMPANY_TAX_RATE = "PRM_MASTER__COMPANY_TAX_RATE";
        public const string PRM_MASTER__EMPLOYEE = "PRM_MASTER__EMPLOYEE";
        public const string PRM_MASTER__EMPLOYEE_ACA_ALLOC_HOURS = "PRM_MASTER__EMPLOYEE_ACA_ALLOC_HOURS";
        public const string PRM_MASTER__EMPLOYEE_ACA_DEPENDENT = "PRM_MASTER__EMPLOYEE_ACA_DEPENDENT";
        public const string PRM_MASTER__EMPLOYEE_CUSTOM_FIELDS = "PRM_MASTER__EMPLOYEE_CUSTOM_FIELDS";
        public const string PRM_MASTER__EMPLOYEE_DEDUCT = "PRM_MASTER__EMPLOYEE_DEDUCT";
        public const string PRM_MASTER__EMPLOYEE_FRINGE = "PRM_MASTER__EMPLOYEE_FRINGE";
        public const string PRM_MASTER__EMPLOYEE_PAY = "PRM_MASTER__EMPLOYEE_PAY";
        public const string PRM_MASTER__EMPLOYEE_STATE = "PRM_MASTER__EMPLOYEE_STATE";
        public const string PRM_MASTER__EMPLOYEE_TAX = "PRM_MASTER__EMPLOYEE_TAX";
        public const string PRM_MASTER__FEDERAL_EMPLOYER_ID = "PRM_MASTER__FEDERAL_EMPLOYER_ID";
        public const string PRM_MASTER__LOCAL_EMPLOYER_ID = "PRM_MASTER__LOCAL_EMPLOYER_ID";
        public const string PRM_MASTER__PAYROLL_CONTROLS = "PRM_MASTER__PAYROLL_CONTROLS";
        public const string PRM_MASTER__STATE_EMPLOYER_ID = "PRM_MASTER__STATE_EMPLOYER_ID";
        public const string PRM_MASTER__WORKERS_COMP_RATE = "PRM_MASTER__WORKERS_COMP_RATE";
        /// <summary>
        /// This is the largest group, with thirty-six PRS_SYSTEM entries. None of them ends in
        /// _CUSTOM_FIELDS.
        /// </summary>
        public const string PRS_SYSTEM__AATRIX_GROUP = "PRS_SYSTEM__AATRIX_GROUP";
        public const string PRS_SYSTEM__AATRIX_GROUP_ITEM = "PRS_SYSTEM__AATRIX_GROUP_ITEM";
        public const string PRS_SYSTEM__AUTO_OT_TABLE = "PRS_SYSTEM__AUTO_OT_TABLE";
        public const string PRS_SYSTEM__AUTO_OVERTIME_SETTINGS = "PRS_SYSTEM__AUTO_OVERTIME_SETTINGS";
        public const string PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS = "PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS";
        public const string PRS_SYSTEM__CERTIFIED_CLASS = "PRS_SYSTEM__CERTIFIED_CLASS";
        public const string PRS_SYSTEM__CHECK_FORM = "PRS_SYSTEM__CHECK_FORM";
        public const string PRS_SYSTEM__CHECK_FORM_EARNINGS_DETAIL = "PRS_SYSTEM__CHECK_FORM_EARNINGS_DETAIL";
        public const string PRS_SYSTEM__CHECK_FORM_YTD_TOTAL_DETAIL = "PRS_SYSTEM__CHECK_FORM_YTD_TOTAL_DETAIL";
        public const string PRS_SYSTEM__CM_SETTINGS = "PRS_SYSTEM__CM_SETTINGS";
        public const string PRS_SYSTEM__COST_CODE_WORKERS_COMP = "PRS_SYSTEM__COST_CODE_WORKERS_COMP";
        public const string PRS_SYSTEM__DEDUCTION = "PRS_SYSTEM__DEDUCTION";
        public const string PRS_SYSTEM__DEPARTMENT = "PRS_SYSTEM__DEPARTMENT";
        public const string PRS_SYSTEM__EQ_ENTRY_SETTINGS = "PRS_SYSTEM__EQ_ENTRY_SETTINGS";
        public const string PRS_SYSTEM__FRINGE = "PRS_SYSTEM__FRINGE";
        public const string PRS_SYSTEM__FUND = "PRS_SYSTEM__FUND";
        public const string PRS_SYSTEM__GL_ENTRY_SETTINGS = "PRS_SYSTEM__GL_ENTRY_SETTINGS";
        public const string PRS_SYSTEM__GROUP_CERT_SETTINGS = "PRS_SYSTEM__GROUP_CERT_SETTINGS";
        public const string PRS_SYSTEM__JC_ENTRY_SETTINGS = "PRS_SYSTEM__JC_ENTRY_SETTINGS";
        public const string PRS_SYSTEM__JOB_LOCAL = "PRS_SYSTEM__JOB_LOCAL";
        public const string PRS_SYSTEM__PAY = "PRS_SYSTEM__PAY";
        public const string PRS_SYSTEM__PAY_GROUP = "PRS_SYSTEM__PAY_GROUP";
        public const string PRS_SYSTEM__PAY_RATE_SETTING = "PRS_SYSTEM__PAY_RATE_SETTING";
        public const string PRS_SYSTEM__PAY_RATE_TABLE = "PRS_SYSTEM__PAY_RATE_TABLE";
        public const string PRS_SYSTEM__QUARTERLY_FORM = "PRS_SYSTEM__QUARTERLY_FORM";
        public const string PRS_SYSTEM__ROE_SETTINGS = "PRS_SYSTEM__ROE_SETTINGS";
        public const string PRS_SYSTEM__STP_COMPANY = "PRS_SYSTEM__STP_COMPANY";
        public const string PRS_SYSTEM__STP_SETTINGS = "PRS_SYSTEM__STP_SETTINGS";
        public const string PRS_SYSTEM__T4_FORMS = "PRS_SYSTEM__T4_FORMS";
        public const string PRS_SYSTEM__TAX_ACCOUNT = "PRS_SYSTEM__TAX_ACCOUNT";
        public const string PRS_SYSTEM__TIME_ENTRY_VIEW = "PRS_SYSTEM__TIME_ENTRY_VIEW";
        public const string PRS_SYSTEM__UNION = "PRS_SYSTEM__UNION";
        public const string PRS_SYSTEM__UNION_CLASS = "PRS_SYSTEM__UNION_CLASS";
        public const string PRS_SYSTEM__UNION_ITEM = "PRS_SYSTEM__UNION_ITEM";
        public const string PRS_SYSTEM__UNION_LOCAL = "PRS_SYSTEM__UNION_LOCAL";
        public const string PRS_SYSTEM__W2_FORM = "PRS_SYSTEM__W2_FORM";
        /// <summary>
        /// PRT_CURRENT here and PRT_NEW from the next group hold the same fourteen record names, in
        /// the same order. The first seven after BATCH are BURDEN_DETAIL, BURDEN_DIST and the five
        /// CHECK_ names.
        /// </summary>
        public const string PRT_CURRENT__BATCH = "PRT_CURRENT__BATCH";
        public const string PRT_CURRENT__BURDEN_DETAIL = "PRT_CURRENT__BURDEN_DETAIL";
        public const string PRT_CURRENT__BURDEN_DIST = "PRT_CURRENT__BURDEN_DIST";
        public const string PRT_CURRENT__CHECK = "PRT_CURRENT__CHECK";
        public const string PRT_CURRENT__CHECK_DEDUCT = "PRT_CURRENT__CHECK_DEDUCT";
        public const string PRT_CURRENT__CHECK_FRINGE = "PRT_CURRENT__CHECK_FRINGE";
        public const string PRT_CURRENT__CHECK_PAY = "PRT_CURRENT__CHECK_PAY";
        public const string PRT_CURRENT__CHECK_TAX = "PRT_CURRENT__CHECK_TAX";
        public const string PRT_CURRENT__CHECK_WORKERS_COMP = "PRT_CURRENT__CHECK_WORKERS_COMP";
        public const string PRT_CURRENT__DAILY_DIST = "PRT_CURRENT__DAILY_DIST";
        public const string PRT_CURRENT__EQ_DETAIL = "PRT_CURRENT__EQ_DETAIL";
        public const string PRT_CURRENT__GENERAL = "PRT_CURRENT__GENERAL";
        public const string PRT_CURRENT__MISC_ENTRY_DETAIL = "PRT_CURRENT__MISC_ENTRY_DETAIL";
        public const string PRT_CURRENT__TIME = "PRT_CURRENT__TIME";
        public const string PRT_NEW__BATCH = "PRT_NEW__BATCH";
        public const string PRT_NEW__BURDEN_DETAIL = "PRT_NEW__BURDEN_DETAIL";
        public const string PRT_NEW__BURDEN_DIST = "PRT_NEW__BURDEN_DIST";
        public const string PRT_NEW__CHECK = "PRT_NEW__CHECK";
        public const string PRT_NEW__CHECK_DEDUCT = "PRT_NEW__CHECK_DEDUCT";
        public const string PRT_NEW__CHECK_FRINGE = "PRT_NEW__CHECK_FRINGE";
        public const string PRT_NEW__CHECK_PAY = "PRT_NEW__CHECK_PAY";
        public const string PRT_NEW__CHECK_TAX = "PRT_NEW__CHECK_TAX";
        public const string PRT_NEW__CHECK_WORKERS_COMP = "PRT_NEW__CHECK_WORKERS_COMP";
        public const string PRT_NEW__DAILY_DIST = "PRT_NEW__DAILY_DIST";
        public const string PRT_NEW__EQ_DETAIL = "PRT_NEW__EQ_DETAIL";
        public const string PRT_NEW__GENERAL = "PRT_NEW__GENERAL";
        public const string PRT_NEW__MISC_ENTRY_DETAIL = "PRT_NEW__MISC_ENTRY_DETAIL";
        public const string PRT_NEW__TIME = "PRT_NEW__TIME";
        /// <summary>
        /// There are seven PRX_TAX entries. Three of their record names end in _TAX_GROUP.
        /// </summary>
        public const string PRX_TAX__FEDERAL_TAX_GROUP = "PRX_TAX__FEDERAL_TAX_GROUP";
        public const string PRX_TAX__LOCAL_TAX_GROUP = "PRX_TAX__LOCAL_TAX_GROUP";
        public const string PRX_TAX__STATE_TAX_GROUP = "PRX_TAX__STATE_TAX_GROUP";
        public const string PRX_TAX__STATUS = "PRX_TAX__STATUS";
        public const string PRX_TAX__TAX = "PRX_TAX__TAX";
        public const string PRX_TAX__TAX_RECIPROCITY = "PRX_TAX__TAX_RECIPROCITY";
        public const string PRX_TAX__TAX_TABLE = "PRX_TAX__TAX_TABLE";
        /// <summary>
        /// QLM_MASTER and QXM_MASTER both hold LOG and LOG_TYPE. Each pair of values differs only
        /// in the second letter of the prefix, as in QLM_MASTER__LOG and QXM_MASTER__LOG.
        /// </summary>
        public const string QLM_MASTER__LOG = "QLM_MASTER__LOG";
        public const string QLM_MASTER__LOG_TYPE = "QLM_MASTER__LOG_TYPE";
        /// <summary>
        /// There are thirteen QXM_MASTER entries, and their record names run words together without
        /// underscores. SECURITYACTIVITY precedes SECURITYACTIVITYCATEGORY because it is a prefix
        /// of the longer name.
        /// </summary>
        public const string QXM_MASTER__ACTIVITYTOCATEGORY = "QXM_MASTER__ACTIVITYTOCATEGORY";
        public const string QXM_MASTER__AUTHENTICATION_POLICY = "QXM_MASTER__AUTHENTICATION_POLICY";
        public const string QXM_MASTER__LOG = "QXM_MASTER__LOG";
        public const string QXM_MASTER__LOG_TYPE = "QXM_MASTER__LOG_TYPE";
        public const string QXM_MASTER__SECURITYACTIVITY = "QXM_MASTER__SECURITYACTIVITY";
        public const string QXM_MASTER__SECURITYACTIVITYCATEGORY = "QXM_MASTER__SECURITYACTIVITYCATEGORY";
        public const string QXM_MASTER__SECURITYROLE = "QXM_MASTER__SECURITYROLE";
        public const string QXM_MASTER__SECURITYROLEACTIVITY = "QXM_MASTER__SECURITYROLEACTIVITY";
        public const string QXM_MASTER__SECURITYROLECATEGORY = "QXM_MASTER__SECURITYROLECATEGORY";
        public const string QXM_MASTER__SECURITYROLESECURITYUSER = "QXM_MASTER__SECURITYROLESECURITYUSER";
        public const string QXM_MASTER__SECURITYUSER = "QXM_MASTER__SECURITYUSER";
        public const string QXM_MASTER__USERAUTHENTICATION = "QXM_MASTER__USERAUTHENTICATION";
        public const string QXM_MASTER__USERPASSWORDHISTORY = "QXM_MASTER__USERPASSWORDHISTORY";
        /// <summary>
        /// There are five QYM_MASTER entries. FILTER_REFERENCE sorts before FILTERABLE_COLUMN
        /// because the underscore ranks ahead of the letter A.
        /// </summary>
        public const string QYM_MASTER__FILTER = "QYM_MASTER__FILTER";
        public const string QYM_MASTER__FILTER_CRITERIA_TERM = "QYM_MASTER__FILTER_CRITERIA_TERM";
        public const string QYM_MASTER__FILTER_CRITERIA_TERMVALUE = "QYM_MASTER__FILTER_CRITERIA_TERMVALUE";
        public const string QYM_MASTER__FILTER_REFERENCE = "QYM_MASTER__FILTER_REFERENCE";
        public const string QYM_MASTER__FILTERABLE_COLUMN = "QYM_MASTER__FILTERABLE_COLUMN";
        /// <summary>
        /// There are fourteen RTM_MASTER entries. Six of them, CATEGORY, COST_CODE, EMPLOYEE,
        /// EXTRA, JOB and PAY_ID, each have a base record with a matching _CUSTOM_FIELDS companion,
        /// and all six companions are in CustomFieldsTables.
        /// </summary>
        public const string RTM_MASTER__CATEGORY = "RTM_MASTER__CATEGORY";
        public const string RTM_MASTER__CATEGORY_CUSTOM_FIELDS = "RTM_MASTER__CATEGORY_CUSTOM_FIELDS";
        public const string RTM_MASTER__COST_CODE = "RTM_MASTER__COST_CODE";
        public const string RTM_MASTER__COST_CODE_CUSTOM_FIELDS = "RTM_MASTER__COST_CODE_CUSTOM_FIELDS";
        public const string RTM_MASTER__EMPLOYEE = "RTM_MASTER__EMPLOYEE";
        public const string RTM_MASTER__EMPLOYEE_CUSTOM_FIELDS = "RTM_MASTER__EMPLOYEE_CUSTOM_FIELDS";
        public const string RTM_MASTER__ENTRYAPPROVAL_CONTROLS = "RTM_MASTER__ENTRYAPPROVAL_CONTROLS";
        public const string RTM_MASTER__EXTRA = "RTM_MASTER__EXTRA";
        public const string RTM_MASTER__EXTRA_CUSTOM_FIELDS = "RTM_MASTER__EXTRA_CUSTOM_FIELDS";
        public const string RTM_MASTER__IMPORTEXPORT_CONTROLS = "RTM_MASTER__IMPORTEXPORT_CONTROLS";
        public const string RTM_MASTER__JOB = "RTM_MASTER__JOB";
        public const string RTM_MASTER__JOB_CUSTOM_FIELDS = "RTM_MASTER__JOB_CUSTOM_FIELDS";
        public const string RTM_MASTER__PAY_ID = "RTM_MASTER__PAY_ID";
        public const string RTM_MASTER__PAY_ID_CUSTOM_FIELDS = "RTM_MASTER__PAY_ID_CUSTOM_FIELDS";
        /// <summary>
        /// The SBM_MASTER entry and the two TXM_MASTER entries end the alphabetical run of
        /// constants.
        /// </summary>
        public const string SBM_MASTER__SUBSCRIPTION = "SBM_MASTER__SUBSCRIPTION";
        public const string TXM_MASTER__TAX_GROUP = "TXM_MASTER__TAX_GROUP";
        public const string TXM_MASTER__TAX_RATE = "TXM_MASTER__TAX_RATE";

        /// <summary>
        /// This list holds forty-three constants, built once when the class is initialized. No
        /// entry is repeated. The list has every constant whose name ends in _CUSTOM_FIELDS,
        /// including both the CNC_ACTIVE and CNC_STANDARD copies, and nothing else. Membership
        /// comes only from this initializer, so declaring a new constant above does not add it
        /// here. List&lt;string&gt;.Contains uses default string equality, which is ordinal and
        /// case-sensitive. For example, "abm_master__company_custom_fields" does not match
        /// ABM_MASTER__COMPANY_CUSTOM_FIELDS.
        /// </summary>
        public static List<string> CustomFieldsTables = new List<string>
        {
            ABM_MASTER__COMPANY_CUSTOM_FIELDS,
            ABM_MASTER__PERSON_CUSTOM_FIELDS,
            APM_MASTER__CREDIT_CARD_CUSTOM_FIELDS,
            APM_MASTER__VENDOR_CUSTOM_FIELDS,
            ARM_MASTER__CORRESP_CUSTOM_FIELDS,
            ARM_MASTER__CUSTOMER_CUSTOM_FIELDS,
            ARS_STANDARD__CONTACT_CUSTOM_FIELDS,
            CMM_MASTER__BANK_ACCOUNT_CUSTOM_FIELDS,
            CNC_ACTIVE__CONTRACT_CHANGE_ORDER_CUSTOM_FIELDS,
            CNC_ACTIVE__CONTRACT_CUSTOM_FIELDS,
            CNC_ACTIVE__CONTRACT_ITEM_CUSTOM_FIELDS,
            CNC_STANDARD__CONTRACT_CHANGE_ORDER_CUSTOM_FIELDS,
            CNC_STANDARD__CONTRACT_CUSTOM_FIELDS,
            CNC_STANDARD__CONTRACT_ITEM_CUSTOM_FIELDS,
            EQM_MASTER__COST_CODE_CUSTOM_FIELDS,
            EQM_MASTER__EQUIPMENT_CUSTOM_FIELDS,
            EQM_MASTER__LICENSE_CUSTOM_FIELDS,
            EQM_MASTER__MISC_ENTRY_CUSTOM_FIELDS,
            EQM_MASTER__REVENUE_CODE_CUSTOM_FIELDS,
            GLM_MASTER__ACCOUNT_CUSTOM_FIELDS,
            GLM_MASTER__ACCOUNT_PREFIX_A_CUSTOM_FIELDS,
            GLM_MASTER__ACCOUNT_PREFIX_AB_CUSTOM_FIELDS,
            GLM_MASTER__ACCOUNT_PREFIX_ABC_CUSTOM_FIELDS,
            GLM_MASTER__BASE_CUSTOM_FIELDS,
            JCM_MASTER__CATEGORY_CUSTOM_FIELDS,
            JCM_MASTER__CHANGE_ORDER_CUSTOM_FIELDS,
            JCM_MASTER__COMMITMENT_CUSTOM_FIELDS,
            JCM_MASTER__COMMITMENT_ITEM_CUSTOM_FIELDS,
            JCM_MASTER__COST_CODE_CUSTOM_FIELDS,
            JCM_MASTER__EXTRA_CUSTOM_FIELDS,
            JCM_MASTER__JOB_CUSTOM_FIELDS,
            PJD_DOCUMENT__MEETING_MINUTES_CUSTOM_FIELDS,
            PJD_DOCUMENT__RFI_CUSTOM_FIELDS,
            PJD_DOCUMENT__SUBMITTAL_CUSTOM_FIELDS,
            PJD_DOCUMENT__TRANSMITTAL_CUSTOM_FIELDS,
            PJM_MASTER__JOB_CUSTOM_FIELDS,
            PRM_MASTER__EMPLOYEE_CUSTOM_FIELDS,
            RTM_MASTER__CATEGORY_CUSTOM_FIELDS,
            RTM_MASTER__COST_CODE_CUSTOM_FIELDS,
            RTM_MASTER__EMPLOYEE_CUSTOM_FIELDS,
            RTM_MASTER__EXTRA_CUSTOM_FIELDS,
            RTM_MASTER__JOB_CUSTOM_FIELDS,
            RTM_MASTER__PAY_ID_CUSTOM_FIELDS,
        };
    }
}
