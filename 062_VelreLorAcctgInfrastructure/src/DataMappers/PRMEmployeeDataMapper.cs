/*
 * Converts a PRMEmployee entity to and from a flat set of short column names so a record-based
 * data framework can load and save it. GetFields and GetKeyFields list the columns and index keys,
 * SetField writes one column value into the matching entity property, GetField reads one back, and
 * GetFieldMapping turns a property name into its column name. FieldMappings and
 * ReverseFieldMappings hold the same property/column pairs in opposite directions. SetField uses
 * the reverse table to give the injected field-definition lookup a property name, and that lookup
 * supplies the number of decimal places used to round every double-valued column. EDSTAMP and
 * ETSTAMP have no table entries: they read and write the date half and the time half of the
 * entity's single DateTimeStamp. BeginLoadData and EndLoadData surround a load by passing the call
 * on to the entity when it implements INotifyLoadData.
 */
using System;
using System.Collections.Generic;

using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
  /// <summary>
  /// Implements the framework's mapper contract for PRMEmployee and keeps no per-record state. The
  /// only instance state is the injected field-definition lookup and the two mapping tables, so one
  /// instance can serve any number of entity objects in turn. Every method that takes a data object
  /// first tries to view it as a PRMEmployee (or as INotifyLoadData for the load hooks). When that
  /// fails, the method does nothing or returns null instead of raising an error.
  /// </summary>
  public class PRMEmployeeDataMapper : IEnhancedDataMapper
  {
    /// <summary>
    /// Resolves a property name such as "YTD_Gross_Pay" to the framework's FieldDef for it;
    /// SetField reads only NumericDecimalPlaces from the result. The lookup is keyed by property
    /// name, not column name, which is why SetField translates through ReverseFieldMappings before
    /// calling it. It is invoked once per double-valued column each time SetField runs, and nothing
    /// here caches the answer, so its cost is paid on every such column of every record loaded.
    /// </summary>
    private readonly Func<string, FieldDef> _getFieldDefDelegate;

    /// <summary>
    /// Property name to column name; GetFieldMapping consults this table and nothing else. Keys use
    /// the default case-sensitive comparer, so "Employee" yields "EMPID" but "employee" finds
    /// nothing. The collection initializer calls Add for each pair, so adding a duplicate key makes
    /// the constructor throw ArgumentException. There are no entries for EDSTAMP or ETSTAMP, so no
    /// property name resolves to either stamp column. The field is public and mutable, and any
    /// change made through it affects every later GetFieldMapping call on this instance.
    /// </summary>
    public Dictionary<String, String> FieldMappings = new Dictionary<String, String>()
      {
        {"Employee", "EMPID"},
        {"Employee_Name", "ENAME"},
        {"Title", "ETITLE"},
        {"Occupation", "EOCCUP"},
        {"Country", "ECNTRY"},
        {"Address_1", "EADDR1"},
        {"Address_2", "EADDR2"},
        {"City", "ECITY"},
        {"State", "ESTATE"},
        {"Zip_Code", "EZIP"},
        {"Foreign_State", "EFSTATE"},
        {"Foreign_Postal_Code", "EFZIP"},
        {"Email_address", "EEMAIL"},
        {"Phone_Number", "EPHONE"},
        {"Social_Security_Number", "ESSN"},
        {"Tax_File_Number", "EGID"},
        {"Social_Insurance_No", "ESIN"},
        {"Pay_Group", "EPGID"},
        {"Mobile_Phone", "EMOBL"},
        {"SM_Employee", "ESM"},
        {"Prefer_French", "EFRNCH"},
        {"Gender", "EGEND"},
        {"Skill_Level", "EAPPR"},
        {"Birth_Date", "EBORN"},
        {"Ethnic", "ERACE"},
        {"Electronic_W2_Only", "EELECW2"},
        {"Not_Used", "ERES1"},
        {"Not_Used_80", "EWORK1"},
        {"Resident_State", "ERES2"},
        {"Work_State", "EWORK2"},
        {"Resident_Local", "ERES3"},
        {"Work_Local", "EWORK3"},
        {"Use_Employee_Work_State", "EUSEEMP"},
        {"Workers_Comp_State", "EWCST"},
        {"WC_Code", "EWCCD"},
        {"Filing_Status", "EFSTAT"},
        {"EIC_Status", "EEICST"},
        {"Personal_Exemptions", "EPEX"},
        {"Misc_Tax_Code", "ETAXCD"},
        {"Medicare_Levy", "EMEDLV"},
        {"Spouse", "ESPOUSE"},
        {"Dependant_Rebate", "EDEPRBT"},
        {"Mortgage_Rebate", "EMTGRBT"},
        {"Zone_Rebate", "EZONRBT"},
        {"Group_Cert_Number", "EGCERT"},
        {"Not_Used_98", "ECPPF"},
        {"Not_Used_99", "ECPPL"},
        {"Misc_Tax_Deductions", "ETAXDED"},
        {"Personal_Tax_Credits", "EPERCR"},
        {"Pers_Tax_Cred_Changed", "EPTCDAT"},
        {"Other_Tax_Credits", "EFEDCR"},
        {"Pay_ID", "EPAY"},
        {"Job", "EJOB"},
        {"JC_Cost_Code", "EPHS"},
        {"Equipment", "EEQ"},
        {"EQ_Cost_Code", "ECOST"},
        {"Union_ID", "EUNION"},
        {"Union_Local", "ELOCAL"},
        {"Union_Class", "ECLASS"},
        {"Department", "EDEPT"},
        {"Certified_Class", "ECCLASS"},
        {"Shift", "ESHIFT"},
        {"Not_Used_115", "EPROP"},
        {"Misc_1", "EMISC1"},
        {"Misc_2", "EMISC2"},
        {"Retirement_Plan", "EPEN"},
        {"rd_Party_Sick_Pay_3", "ETPSICK"},
        {"Auto_Bill_Revenue", "EABILL"},
        {"Exclude_From_Cert_Report", "ECERT"},
        {"Hire_Date", "EHIRE"},
        {"HIRE_Act_Qualified", "EHIREQL"},
        {"Rehire_Date", "EREHIRE"},
        {"Termination_Date", "ETERM"},
        {"Termination_Reason", "ETRMRES"},
        {"Termination_Reason_127", "ETRMRSN"},
        {"Entitlement_Date", "ETITLED"},
        {"Last_ROE_Date", "ELROEDT"},
        {"Custom_Sort", "ECHKOR"},
        {"Max_Check_Amount", "ECHKMAX"},
        {"Last_Check_Number", "ELCHK"},
        {"Last_Check_Date", "ELCHKD"},
        {"Last_Check_Amount", "ELCHKA"},
        {"Final_Event", "EFNEVT"},
        {"Final_Event_Date", "EFNEVTD"},
        {"Check_List_1", "ELST1"},
        {"Check_List_2", "ELST2"},
        {"Check_List_3", "ELST3"},
        {"Check_List_4", "ELST4"},
        {"Check_List_5", "ELST5"},
        {"Check_List_6", "ELST6"},
        {"Check_List_7", "ELST7"},
        {"Check_List_8", "ELST8"},
        {"Check_List_9", "ELST9"},
        {"Check_List_10", "ELST10"},
        {"Standard_Occ_Code", "ESOCCDE"},
        {"Payment_Date", "EPAYDT"},
        {"Taxable_Component", "ETAXBL"},
        {"Tax_Free_Component", "ETAXFR"},
        {"ETP_Payment_Type", "ETPPTYP"},
        {"Lump_Sum_Pmt_A_Type", "ELSUMA"},
        {"Annuity_Deductible_Amount", "EDEDAMT"},
        {"Prior_Year_Regular_Pay", "EPYREG"},
        {"YTD_Regular_Pay", "EYREG"},
        {"Prior_Year_Overtime_Pay", "EPYOT"},
        {"YTD_Overtime_Pay", "EYOT"},
        {"Prior_Year_Other_Pay", "EPYOP"},
        {"YTD_Other_Pay", "EYOP"},
        {"Prior_Year_Gross_Pay", "EPYGRSS"},
        {"YTD_Gross_Pay", "EYGROSS"},
        {"Prior_Year_Employee_Taxes", "EPYTAX"},
        {"YTD_Employee_Taxes", "EYTAX"},
        {"Prior_Yr_Misc_Deductions", "EPYDED"},
        {"YTD_Misc_Deductions", "EYDED"},
        {"Prior_Yr_Direct_Deposits", "EPYDDDE"},
        {"YTD_Direct_Deposits", "EYDDDED"},
        {"Prior_Year_Net_Pay", "EPYNET"},
        {"YTD_Net_Pay", "EYNET"},
        {"Prior_Year_Regular_Hours", "EPYREGH"},
        {"YTD_Regular_Hours", "EYREGH"},
        {"Prior_Year_Overtime_Hours", "EPYOTH"},
        {"YTD_Overtime_Hours", "EYOTH"},
        {"Prior_Year_Employer_Taxes", "EPYTAXE"},
        {"YTD_Employer_Taxes", "EYTAXE"},
        {"Prior_Year_Fringes", "EPYFRG"},
        {"YTD_Fringes", "EYFRG"},
        {"Prior_Qtr_Regular_Pay", "EPQREG"},
        {"QTD_Regular_Pay", "EQREG"},
        {"Prior_Qtr_Overtime_Pay", "EPQOT"},
        {"QTD_Overtime_Pay", "EQOT"},
        {"Prior_Qtr_Other_Pay", "EPQOP"},
        {"QTD_Other_Pay", "EQOP"},
        {"Prior_Qtr_Gross_Pay", "EPQGRSS"},
        {"QTD_Gross_Pay", "EQGROSS"},
        {"Prior_Qtr_Employee_Taxes", "EPQTAX"},
        {"QTD_Employee_Taxes", "EQTAX"},
        {"Prior_Qtr_Misc_Deductions", "EPQDED"},
        {"QTD_Misc_Deductions", "EQDED"},
        {"Prior_Qtr_Direct_Deposits", "EPQDDDE"},
        {"QTD_Direct_Deposits", "EQDDDED"},
        {"Prior_Qtr_Net_Pay", "EPQNET"},
        {"QTD_Net_Pay", "EQNET"},
        {"Prior_Qtr_Regular_Hours", "EPQREGH"},
        {"QTD_Regular_Hours", "EQREGH"},
        {"Prior_Qtr_Overtime_Hours", "EPQOTH"},
        {"QTD_Overtime_Hours", "EQOTH"},
        {"Prior_Qtr_Employer_Taxes", "EPQTAXE"},
        {"QTD_Employer_Taxes", "EQTAXE"},
        {"Prior_Qtr_Fringes", "EPQFRG"},
        {"QTD_Fringes", "EQFRG"},
        {"Prior_Month_Regular_Pay", "EPMREG"},
        {"MTD_Regular_Pay", "EMREG"},
        {"Prior_Month_Overtime_Pay", "EPMOT"},
        {"MTD_Overtime_Pay", "EMOT"},
        {"Prior_Month_Other_Pay", "EPMOP"},
        {"MTD_Other_Pay", "EMOP"},
        {"Prior_Month_Gross_Pay", "EPMGRSS"},
        {"MTD_Gross_Pay", "EMGROSS"},
        {"Prior_Mth_Employee_Taxes", "EPMTAX"},
        {"MTD_Employee_Taxes", "EMTAX"},
        {"Prior_Mth_Misc_Deductions", "EPMDED"},
        {"MTD_Misc_Deductions", "EMDED"},
        {"Prior_Mth_Direct_Deposits", "EPMDDDE"},
        {"MTD_Direct_Deposits", "EMDDDED"},
        {"Prior_Month_Net_Pay", "EPMNET"},
        {"MTD_Net_Pay", "EMNET"},
        {"Prior_Month_Regular_Hours", "EPMREGH"},
        {"MTD_Regular_Hours", "EMREGH"},
        {"Prior_Mth_Overtime_Hours", "EPMOTH"},
        {"MTD_Overtime_Hours", "EMOTH"},
        {"Prior_Mth_Employer_Taxes", "EPMTAXE"},
        {"MTD_Employer_Taxes", "EMTAXE"},
        {"Prior_Month_Fringes", "EPMFRG"},
        {"MTD_Fringes", "EMFRG"},
        {"ACA_Exempt", "EACAXMP"},
        {"ACA_Coverage_Code", "EDEFCOD"},
        {"ACA_Premium_Share", "EDEFCST"},
        {"ACA_Safe_Harbor_Code", "ESAFHBR"},
        {"ACA_Policy_Origin_Code", "EPOLORG"},
        {"Operator_Stamp", "EOSTAMP"},
        {"Row_ID", "ERWID"},
        {"Row_Version", "ERWVR"}
      };

    /// <summary>
    /// Column name to property name, the reverse direction of FieldMappings; when a column is
    /// added, renamed or removed, both tables have to change together. SetField indexes this table
    /// with the incoming column name, and only in the rounding cases. Removing the entry for a
    /// double-valued column would make those cases throw KeyNotFoundException instead of storing
    /// the value. For example, "EYGROSS" gives "YTD_Gross_Pay", and that string is what the
    /// field-definition lookup receives. A duplicate key here also throws ArgumentException at
    /// construction.
    /// </summary>
    public Dictionary<String, String> ReverseFieldMappings = new Dictionary<String, String>()
      {
        {"EMPID", "Employee"},
        {"ENAME", "Employee_Name"},
        {"ETITLE", "Title"},
        {"EOCCUP", "Occupation"},
        {"ECNTRY", "Country"},
        {"EADDR1", "Address_1"},
        {"EADDR2", "Address_2"},
        {"ECITY", "City"},
        {"ESTATE", "State"},
        {"EZIP", "Zip_Code"},
        {"EFSTATE", "Foreign_State"},
        {"EFZIP", "Foreign_Postal_Code"},
        {"EEMAIL", "Email_address"},
        {"EPHONE", "Phone_Number"},
        {"ESSN", "Social_Security_Number"},
        {"EGID", "Tax_File_Number"},
        {"ESIN", "Social_Insurance_No"},
        {"EPGID", "Pay_Group"},
        {"EMOBL", "Mobile_Phone"},
        {"ESM", "SM_Employee"},
        {"EFRNCH", "Prefer_French"},
        {"EGEND", "Gender"},
        {"EAPPR", "Skill_Level"},
        {"EBORN", "Birth_Date"},
        {"ERACE", "Ethnic"},
        {"EELECW2", "Electronic_W2_Only"},
        {"ERES1", "Not_Used"},
        {"EWORK1", "Not_Used_80"},
        {"ERES2", "Resident_State"},
        {"EWORK2", "Work_State"},
        {"ERES3", "Resident_Local"},
        {"EWORK3", "Work_Local"},
        {"EUSEEMP", "Use_Employee_Work_State"},
        {"EWCST", "Workers_Comp_State"},
        {"EWCCD", "WC_Code"},
        {"EFSTAT", "Filing_Status"},
        {"EEICST", "EIC_Status"},
        {"EPEX", "Personal_Exemptions"},
        {"ETAXCD", "Misc_Tax_Code"},
        {"EMEDLV", "Medicare_Levy"},
        {"ESPOUSE", "Spouse"},
        {"EDEPRBT", "Dependant_Rebate"},
        {"EMTGRBT", "Mortgage_Rebate"},
        {"EZONRBT", "Zone_Rebate"},
        {"EGCERT", "Group_Cert_Number"},
        {"ECPPF", "Not_Used_98"},
        {"ECPPL", "Not_Used_99"},
        {"ETAXDED", "Misc_Tax_Deductions"},
        {"EPERCR", "Personal_Tax_Credits"},
        {"EPTCDAT", "Pers_Tax_Cred_Changed"},
        {"EFEDCR", "Other_Tax_Credits"},
        {"EPAY", "Pay_ID"},
        {"EJOB", "Job"},
        {"EPHS", "JC_Cost_Code"},
        {"EEQ", "Equipment"},
        {"ECOST", "EQ_Cost_Code"},
        {"EUNION", "Union_ID"},
        {"ELOCAL", "Union_Local"},
        {"ECLASS", "Union_Class"},
        {"EDEPT", "Department"},
        {"ECCLASS", "Certified_Class"},
        {"ESHIFT", "Shift"},
        {"EPROP", "Not_Used_115"},
        {"EMISC1", "Misc_1"},
        {"EMISC2", "Misc_2"},
        {"EPEN", "Retirement_Plan"},
        {"ETPSICK", "rd_Party_Sick_Pay_3"},
        {"EABILL", "Auto_Bill_Revenue"},
        {"ECERT", "Exclude_From_Cert_Report"},
        {"EHIRE", "Hire_Date"},
        {"EHIREQL", "HIRE_Act_Qualified"},
        {"EREHIRE", "Rehire_Date"},
        {"ETERM", "Termination_Date"},
        {"ETRMRES", "Termination_Reason"},
        {"ETRMRSN", "Termination_Reason_127"},
        {"ETITLED", "Entitlement_Date"},
        {"ELROEDT", "Last_ROE_Date"},
        {"ECHKOR", "Custom_Sort"},
        {"ECHKMAX", "Max_Check_Amount"},
        {"ELCHK", "Last_Check_Number"},
        {"ELCHKD", "Last_Check_Date"},
        {"ELCHKA", "Last_Check_Amount"},
        {"EFNEVT", "Final_Event"},
        {"EFNEVTD", "Final_Event_Date"},
        {"ELST1", "Check_List_1"},
        {"ELST2", "Check_List_2"},
        {"ELST3", "Check_List_3"},
        {"ELST4", "Check_List_4"},
        {"ELST5", "Check_List_5"},
        {"ELST6", "Check_List_6"},
        {"ELST7", "Check_List_7"},
        {"ELST8", "Check_List_8"},
        {"ELST9", "Check_List_9"},
        {"ELST10", "Check_List_10"},
        {"ESOCCDE", "Standard_Occ_Code"},
        {"EPAYDT", "Payment_Date"},
        {"ETAXBL", "Taxable_Component"},
        {"ETAXFR", "Tax_Free_Component"},
        {"ETPPTYP", "ETP_Payment_Type"},
        {"ELSUMA", "Lump_Sum_Pmt_A_Type"},
        {"EDEDAMT", "Annuity_Deductible_Amount"},
        {"EPYREG", "Prior_Year_Regular_Pay"},
        {"EYREG", "YTD_Regular_Pay"},
        {"EPYOT", "Prior_Year_Overtime_Pay"},
        {"EYOT", "YTD_Overtime_Pay"},
        {"EPYOP", "Prior_Year_Other_Pay"},
        {"EYOP", "YTD_Other_Pay"},
        {"EPYGRSS", "Prior_Year_Gross_Pay"},
        {"EYGROSS", "YTD_Gross_Pay"},
        {"EPYTAX", "Prior_Year_Employee_Taxes"},
        {"EYTAX", "YTD_Employee_Taxes"},
        {"EPYDED", "Prior_Yr_Misc_Deductions"},
        {"EYDED", "YTD_Misc_Deductions"},
        {"EPYDDDE", "Prior_Yr_Direct_Deposits"},
        {"EYDDDED", "YTD_Direct_Deposits"},
        {"EPYNET", "Prior_Year_Net_Pay"},
        {"EYNET", "YTD_Net_Pay"},
        {"EPYREGH", "Prior_Year_Regular_Hours"},
        {"EYREGH", "YTD_Regular_Hours"},
        {"EPYOTH", "Prior_Year_Overtime_Hours"},
        {"EYOTH", "YTD_Overtime_Hours"},
        {"EPYTAXE", "Prior_Year_Employer_Taxes"},
        {"EYTAXE", "YTD_Employer_Taxes"},
        {"EPYFRG", "Prior_Year_Fringes"},
        {"EYFRG", "YTD_Fringes"},
        {"EPQREG", "Prior_Qtr_Regular_Pay"},
        {"EQREG", "QTD_Regular_Pay"},
        {"EPQOT", "Prior_Qtr_Overtime_Pay"},
        {"EQOT", "QTD_Overtime_Pay"},
        {"EPQOP", "Prior_Qtr_Other_Pay"},
        {"EQOP", "QTD_Other_Pay"},
        {"EPQGRSS", "Prior_Qtr_Gross_Pay"},
        {"EQGROSS", "QTD_Gross_Pay"},
        {"EPQTAX", "Prior_Qtr_Employee_Taxes"},
        {"EQTAX", "QTD_Employee_Taxes"},
        {"EPQDED", "Prior_Qtr_Misc_Deductions"},
        {"EQDED", "QTD_Misc_Deductions"},
        {"EPQDDDE", "Prior_Qtr_Direct_Deposits"},
        {"EQDDDED", "QTD_Direct_Deposits"},
        {"EPQNET", "Prior_Qtr_Net_Pay"},
        {"EQNET", "QTD_Net_Pay"},
        {"EPQREGH", "Prior_Qtr_Regular_Hours"},
        {"EQREGH", "QTD_Regular_Hours"},
        {"EPQOTH", "Prior_Qtr_Overtime_Hours"},
        {"EQOTH", "QTD_Overtime_Hours"},
        {"EPQTAXE", "Prior_Qtr_Employer_Taxes"},
        {"EQTAXE", "QTD_Employer_Taxes"},
        {"EPQFRG", "Prior_Qtr_Fringes"},
        {"EQFRG", "QTD_Fringes"},
        {"EPMREG", "Prior_Month_Regular_Pay"},
        {"EMREG", "MTD_Regular_Pay"},
        {"EPMOT", "Prior_Month_Overtime_Pay"},
        {"EMOT", "MTD_Overtime_Pay"},
        {"EPMOP", "Prior_Month_Other_Pay"},
        {"EMOP", "MTD_Other_Pay"},
        {"EPMGRSS", "Prior_Month_Gross_Pay"},
        {"EMGROSS", "MTD_Gross_Pay"},
        {"EPMTAX", "Prior_Mth_Employee_Taxes"},
        {"EMTAX", "MTD_Employee_Taxes"},
        {"EPMDED", "Prior_Mth_Misc_Deductions"},
        {"EMDED", "MTD_Misc_Deductions"},
        {"EPMDDDE", "Prior_Mth_Direct_Deposits"},
        {"EMDDDED", "MTD_Direct_Deposits"},
        {"EPMNET", "Prior_Month_Net_Pay"},
        {"EMNET", "MTD_Net_Pay"},
        {"EPMREGH", "Prior_Month_Regular_Hours"},
        {"EMREGH", "MTD_Regular_Hours"},
        {"EPMOTH", "Prior_Mth_Overtime_Hours"},
        {"EMOTH", "MTD_Overtime_Hours"},
        {"EPMTAXE", "Prior_Mth_Employer_Taxes"},
        {"EMTAXE", "MTD_Employer_Taxes"},
        {"EPMFRG", "Prior_Month_Fringes"},
        {"EMFRG", "MTD_Fringes"},
        {"EACAXMP", "ACA_Exempt"},
        {"EDEFCOD", "ACA_Coverage_Code"},
        {"EDEFCST", "ACA_Premium_Share"},
        {"ESAFHBR", "ACA_Safe_Harbor_Code"},
        {"EPOLORG", "ACA_Policy_Origin_Code"},
        {"EOSTAMP", "Operator_Stamp"},
        {"ERWID", "Row_ID"},
        {"ERWVR", "Row_Version"}
      };

    /// <summary>
    /// Stores the field-definition lookup without checking it for null. A null delegate only
    /// matters when SetField reaches a double-valued column: invoking it there throws
    /// NullReferenceException. String, flag, integer and date columns never call it, so they would
    /// still load.
    /// </summary>
    public PRMEmployeeDataMapper(Func<string, FieldDef> getFieldDefDelegate)
    {
      _getFieldDefDelegate = getFieldDefDelegate;
    }

    #region IDataMapper Members

    /// <summary>
    /// Called by the framework when a data object is first created. Can be used to perform initialization before any data is loaded into the data object.
    /// </summary>
    /// <param name="dataObject"></param>
    public void BeginLoadData(object dataObject)
    {
      // The as-cast yields null for objects that do not implement INotifyLoadData, which makes the
      // hook optional: such objects get no start-of-load notification and no error is raised.
      INotifyLoadData notify = (dataObject as INotifyLoadData);
      if (notify != null)
      {
        // The mapper keeps no flag or count of open loads. Matching this call with a later
        // EndLoadData, or nesting loads, is left to the framework and the entity.
        notify.BeginLoadData();
      }
    }

    /// <summary>
    /// Called by the framework when a data object has finished loading data into properties.
    /// </summary>
    /// <param name="dataObject"></param>
    public void EndLoadData(object dataObject)
    {
      // Same optional-interface test as BeginLoadData, so an object that does not implement
      // INotifyLoadData, or a null data object, passes through with no effect.
      INotifyLoadData notify = (dataObject as INotifyLoadData);
      if (notify != null)
      {
        // Only relays the call. Whatever the entity does at the end of a load happens inside its
        // own EndLoadData, after the framework's SetField calls for that record.
        notify.EndLoadData();
      }
    }

    /// <summary>
    /// Returns the list of the field names for the entity supported by this mapper.
    /// </summary>
    public IEnumerable<string> GetFields()
    {
      // Builds a new list on every call, so a caller can alter the result without affecting later
      // calls. The column order matches the order of the mapping tables, with the two stamp
      // columns inserted just before ERWID.
      var fields = new List<string>();
      // EMPID is the only field of key 0 and the second field of key 3. Renaming it means changing
      // GetKeyFields, both mapping tables and the SetField and GetField switches as well.
      fields.Add("EMPID");
      fields.Add("ENAME");
      fields.Add("ETITLE");
      fields.Add("EOCCUP");
      fields.Add("ECNTRY");
      fields.Add("EADDR1");
      fields.Add("EADDR2");
      fields.Add("ECITY");
      fields.Add("ESTATE");
      fields.Add("EZIP");
      fields.Add("EFSTATE");
      fields.Add("EFZIP");
      fields.Add("EEMAIL");
      fields.Add("EPHONE");
      // ESSN is carried as an unsigned integer rather than text and is the only field of key 7.
      // SetField accepts only a boxed uint for it.
      fields.Add("ESSN");
      fields.Add("EGID");
      fields.Add("ESIN");
      fields.Add("EPGID");
      fields.Add("EMOBL");
      // ESM and EFRNCH are the first of the boolean columns. SetField unboxes them with a bool
      // cast, so a numeric 0 or 1 is rejected with InvalidCastException.
      fields.Add("ESM");
      fields.Add("EFRNCH");
      // EGEND and EAPPR, with ERACE below, are short-typed columns. The incoming value must be a
      // boxed Int16; an Int32 of the same number does not unbox.
      fields.Add("EGEND");
      fields.Add("EAPPR");
      // EBORN is the first of the nullable date columns. In SetField, DBNull becomes null; in
      // GetField, an empty date comes back as a null reference rather than DBNull.
      fields.Add("EBORN");
      fields.Add("ERACE");
      fields.Add("EELECW2");
      fields.Add("ERES1");
      fields.Add("EWORK1");
      fields.Add("ERES2");
      fields.Add("EWORK2");
      fields.Add("ERES3");
      fields.Add("EWORK3");
      fields.Add("EUSEEMP");
      fields.Add("EWCST");
      fields.Add("EWCCD");
      fields.Add("EFSTAT");
      fields.Add("EEICST");
      // EPEX and ETAXCD are the only byte-typed columns; each needs a boxed Byte on the way in.
      fields.Add("EPEX");
      fields.Add("ETAXCD");
      fields.Add("EMEDLV");
      fields.Add("ESPOUSE");
      // EDEPRBT, EMTGRBT and EZONRBT are the first double-valued columns. SetField rounds each one
      // to the decimal places reported for its property before storing it.
      fields.Add("EDEPRBT");
      fields.Add("EMTGRBT");
      fields.Add("EZONRBT");
      // EGCERT, like ESSN and ELCHK, is a uint column.
      fields.Add("EGCERT");
      fields.Add("ECPPF");
      fields.Add("ECPPL");
      fields.Add("ETAXDED");
      fields.Add("EPERCR");
      fields.Add("EPTCDAT");
      fields.Add("EFEDCR");
      // EPAY through EMISC2 are all plain string columns with no conversion in either direction.
      fields.Add("EPAY");
      fields.Add("EJOB");
      fields.Add("EPHS");
      fields.Add("EEQ");
      fields.Add("ECOST");
      fields.Add("EUNION");
      fields.Add("ELOCAL");
      fields.Add("ECLASS");
      fields.Add("EDEPT");
      fields.Add("ECCLASS");
      fields.Add("ESHIFT");
      fields.Add("EPROP");
      fields.Add("EMISC1");
      fields.Add("EMISC2");
      fields.Add("EPEN");
      fields.Add("ETPSICK");
      fields.Add("EABILL");
      fields.Add("ECERT");
      fields.Add("EHIRE");
      fields.Add("EHIREQL");
      fields.Add("EREHIRE");
      fields.Add("ETERM");
      fields.Add("ETRMRES");
      fields.Add("ETRMRSN");
      fields.Add("ETITLED");
      fields.Add("ELROEDT");
      fields.Add("ECHKOR");
      // ECHKMAX and ELCHKA are doubles and are rounded on the way in, while ELCHK between them is
      // a uint and is not.
      fields.Add("ECHKMAX");
      fields.Add("ELCHK");
      fields.Add("ELCHKD");
      fields.Add("ELCHKA");
      fields.Add("EFNEVT");
      fields.Add("EFNEVTD");
      // ELST1 to ELST10 are ten boolean columns, each mapped to its own property.
      fields.Add("ELST1");
      fields.Add("ELST2");
      fields.Add("ELST3");
      fields.Add("ELST4");
      fields.Add("ELST5");
      fields.Add("ELST6");
      fields.Add("ELST7");
      fields.Add("ELST8");
      fields.Add("ELST9");
      fields.Add("ELST10");
      fields.Add("ESOCCDE");
      fields.Add("EPAYDT");
      fields.Add("ETAXBL");
      fields.Add("ETAXFR");
      fields.Add("ETPPTYP");
      fields.Add("ELSUMA");
      fields.Add("EDEDAMT");
      // From here to EMFRG, the columns come in pairs whose names start EPY/EY, EPQ/EQ and EPM/EM,
      // covering year, quarter and month. Every one of them is a double that SetField rounds using
      // its own field definition.
      fields.Add("EPYREG");
      fields.Add("EYREG");
      fields.Add("EPYOT");
      fields.Add("EYOT");
      fields.Add("EPYOP");
      fields.Add("EYOP");
      fields.Add("EPYGRSS");
      fields.Add("EYGROSS");
      fields.Add("EPYTAX");
      fields.Add("EYTAX");
      fields.Add("EPYDED");
      fields.Add("EYDED");
      fields.Add("EPYDDDE");
      fields.Add("EYDDDED");
      fields.Add("EPYNET");
      fields.Add("EYNET");
      fields.Add("EPYREGH");
      fields.Add("EYREGH");
      fields.Add("EPYOTH");
      fields.Add("EYOTH");
      fields.Add("EPYTAXE");
      fields.Add("EYTAXE");
      fields.Add("EPYFRG");
      fields.Add("EYFRG");
      fields.Add("EPQREG");
      fields.Add("EQREG");
      fields.Add("EPQOT");
      fields.Add("EQOT");
      fields.Add("EPQOP");
      fields.Add("EQOP");
      fields.Add("EPQGRSS");
      fields.Add("EQGROSS");
      fields.Add("EPQTAX");
      fields.Add("EQTAX");
      fields.Add("EPQDED");
      fields.Add("EQDED");
      fields.Add("EPQDDDE");
      fields.Add("EQDDDED");
      fields.Add("EPQNET");
      fields.Add("EQNET");
      fields.Add("EPQREGH");
      fields.Add("EQREGH");
      fields.Add("EPQOTH");
      fields.Add("EQOTH");
      fields.Add("EPQTAXE");
      fields.Add("EQTAXE");
      fields.Add("EPQFRG");
      fields.Add("EQFRG");
      fields.Add("EPMREG");
      fields.Add("EMREG");
      fields.Add("EPMOT");
      fields.Add("EMOT");
      fields.Add("EPMOP");
      fields.Add("EMOP");
      fields.Add("EPMGRSS");
      fields.Add("EMGROSS");
      fields.Add("EPMTAX");
      fields.Add("EMTAX");
      fields.Add("EPMDED");
      fields.Add("EMDED");
      fields.Add("EPMDDDE");
      fields.Add("EMDDDED");
      fields.Add("EPMNET");
      fields.Add("EMNET");
      fields.Add("EPMREGH");
      fields.Add("EMREGH");
      fields.Add("EPMOTH");
      fields.Add("EMOTH");
      fields.Add("EPMTAXE");
      fields.Add("EMTAXE");
      fields.Add("EPMFRG");
      fields.Add("EMFRG");
      // The first group of columns with an ACA prefix in their property names: four short columns
      // plus EDEFCST, which is the only double among them and therefore the only one rounded.
      fields.Add("EACAXMP");
      fields.Add("EDEFCOD");
      fields.Add("EDEFCST");
      fields.Add("ESAFHBR");
      fields.Add("EPOLORG");
      // EOSTAMP is an ordinary string column.
      fields.Add("EOSTAMP");
      // EDSTAMP and ETSTAMP have no property of their own and no entry in either mapping table.
      // Both read and write parts of the entity's single DateTimeStamp, so the framework sees two
      // columns where the entity holds one value.
      fields.Add("EDSTAMP");
      fields.Add("ETSTAMP");
      // ERWID and ERWVR are string columns and are the only fields of keys 10 and 11.
      fields.Add("ERWID");
      fields.Add("ERWVR");

      // The declared return type is IEnumerable<string>, but the object returned is a
      // List<string>.
      return fields;
    }

    /// <summary>
    /// Returns the list of field names involved in the indicated key of the entity
    /// supported by this mapper.
    /// </summary>
    /// <param name="keyNum"></param>
    public IEnumerable<string> GetKeyFields(int keyNum)
    {
      // Returns a new list per call. The key number selects a fixed column list in key order, and
      // only the numbers handled in the switch below produce a result.
      var fields = new List<string>();

      switch (keyNum)
      {
        // Key 0 is the employee column alone.
        case 0:
          fields.Add("EMPID");
          break;
        
        // Key 3 is the only composite key. Its fields are EPGID then EMPID, and that Add order is
        // the key's field order, so swapping the two lines changes which column leads.
        case 3:
          fields.Add("EPGID");
          fields.Add("EMPID");
          break;
        
        // Keys 6 and 7 each have a single field: the name column and the unsigned social-security
        // column.
        case 6:
          fields.Add("ENAME");
          break;
        
        case 7:
          fields.Add("ESSN");
          break;
        
        // Keys 10 and 11 each have a single field: the row-id column and the row-version column.
        case 10:
          fields.Add("ERWID");
          break;
        
        case 11:
          fields.Add("ERWVR");
          break;
        
        // Any other number, for example 1, 2, 4, 5, 8, 9 or a negative value, throws
        // NotImplementedException rather than returning an empty list. Callers may only ask for
        // the key numbers handled above.
        default:
          throw new NotImplementedException();
      }
      return fields;
    }

    /// <summary>
    /// Sets the value of the indicated field for the specified data object.
    /// </summary>
    /// <param name="dataObject"></param>
    /// <param name="fieldName"></param>
    /// <param name="value"></param>
    public void SetField(object dataObject, string fieldName, object value)
    {
      // If the object is not a PRMEmployee, data is null and the whole switch is skipped, so the
      // call does nothing and raises no error.
      VelreLor.AccountingCore.Entities.PRMEmployee data = (dataObject as VelreLor.AccountingCore.Entities.PRMEmployee);
      // Temporary holder for the decimal-place count. Each double-valued case assigns it
      // immediately before rounding, so the initial 0 is never used as a rounding precision.
      int decPlaces = 0;
      if (data != null)
      {
        // Column names match exactly and case-sensitively. A name not listed here falls out of the
        // switch, because there is no default branch, and the value is discarded without error.
        // Each cast below either unboxes or is a reference cast, so the boxed value must be
        // exactly the property's type. A boxed int for a uint or short column, or DBNull for a
        // non-date column, throws InvalidCastException. A null for a value-typed column throws
        // NullReferenceException.
        switch (fieldName)
          {
            case "EMPID":
              // String columns also accept null, because a reference cast of null succeeds; the
              // property then receives null rather than an empty string.
              data.Employee = (string) value;
              break;
            case "ENAME":
              data.Employee_Name = (string) value;
              break;
            case "ETITLE":
              data.Title = (string) value;
              break;
            case "EOCCUP":
              data.Occupation = (string) value;
              break;
            case "ECNTRY":
              data.Country = (string) value;
              break;
            case "EADDR1":
              data.Address_1 = (string) value;
              break;
            case "EADDR2":
              data.Address_2 = (string) value;
              break;
            case "ECITY":
              data.City = (string) value;
              break;
            case "ESTATE":
              data.State = (string) value;
              break;
            case "EZIP":
              data.Zip_Code = (string) value;
              break;
            case "EFSTATE":
              data.Foreign_State = (string) value;
              break;
            case "EFZIP":
              data.Foreign_Postal_Code = (string) value;
              break;
            case "EEMAIL":
              data.Email_address = (string) value;
              break;
            case "EPHONE":
              data.Phone_Number = (string) value;
              break;
            case "ESSN":
              // The value must be a boxed UInt32. A boxed int or long holding the same number is
              // rejected by the unboxing cast, so the reader feeding this mapper must already
              // produce uint for this column.
              data.Social_Security_Number = (uint) value;
              break;
            case "EGID":
              data.Tax_File_Number = (string) value;
              break;
            case "ESIN":
              data.Social_Insurance_No = (string) value;
              break;
            case "EPGID":
              data.Pay_Group = (string) value;
              break;
            case "EMOBL":
              data.Mobile_Phone = (string) value;
              break;
            case "ESM":
              // A bool unbox, so only a boxed Boolean is accepted. Strings such as "true", and
              // integers, are both rejected.
              data.SM_Employee = (bool) value;
              break;
            case "EFRNCH":
              data.Prefer_French = (bool) value;
              break;
            case "EGEND":
              // Int16 unbox. If a row carries the value 1 as an Int32, this line throws, even
              // though 1 fits in a short.
              data.Gender = (short) value;
              break;
            case "EAPPR":
              data.Skill_Level = (short) value;
              break;
            case "EBORN":
              // Nullable date pattern shared by every date column except the stamps. DBNull is
              // turned into null explicitly. Any other value is unboxed to DateTime?, which
              // accepts a boxed DateTime and also a plain null reference. A date held as a string
              // throws InvalidCastException.
              data.Birth_Date = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "ERACE":
              data.Ethnic = (short) value;
              break;
            case "EELECW2":
              data.Electronic_W2_Only = (bool) value;
              break;
            case "ERES1":
              data.Not_Used = (string) value;
              break;
            case "EWORK1":
              data.Not_Used_80 = (string) value;
              break;
            case "ERES2":
              data.Resident_State = (string) value;
              break;
            case "EWORK2":
              data.Work_State = (string) value;
              break;
            case "ERES3":
              data.Resident_Local = (string) value;
              break;
            case "EWORK3":
              data.Work_Local = (string) value;
              break;
            case "EUSEEMP":
              data.Use_Employee_Work_State = (bool) value;
              break;
            case "EWCST":
              data.Workers_Comp_State = (string) value;
              break;
            case "EWCCD":
              data.WC_Code = (string) value;
              break;
            case "EFSTAT":
              data.Filing_Status = (string) value;
              break;
            case "EEICST":
              data.EIC_Status = (string) value;
              break;
            case "EPEX":
              // Byte unbox; a value boxed as any wider integer type fails even when it is in the
              // range 0 to 255.
              data.Personal_Exemptions = (byte) value;
              break;
            case "ETAXCD":
              data.Misc_Tax_Code = (byte) value;
              break;
            case "EMEDLV":
              data.Medicare_Levy = (bool) value;
              break;
            case "ESPOUSE":
              data.Spouse = (bool) value;
              break;
            case "EDEPRBT":
              // Rounding pattern used by every double-valued column. The column name is turned
              // back into its property name, here "Dependant_Rebate". That name is given to the
              // field-definition lookup, and the lookup's NumericDecimalPlaces is passed to
              // AcctgMath.Round together with the unboxed double. If the lookup reports 2, the
              // stored value is the incoming double rounded to two places.
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // The value must be a boxed Double. A boxed decimal or float is rejected even though
              // both are numeric, so a reader that produces decimal amounts would need to convert
              // them first.
              data.Dependant_Rebate = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMTGRBT":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // Same lookup-then-round steps as the rebate above. The places count is fetched anew
              // for this property, so two rebates can carry different precision if their
              // definitions differ.
              data.Mortgage_Rebate = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EZONRBT":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Zone_Rebate = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EGCERT":
              // uint unbox, like ESSN; a boxed int is rejected.
              data.Group_Cert_Number = (uint) value;
              break;
            case "ECPPF":
              // Short unbox for a column whose property is named as unused; it is still loaded
              // like any other short.
              data.Not_Used_98 = (short) value;
              break;
            case "ECPPL":
              data.Not_Used_99 = (short) value;
              break;
            case "ETAXDED":
              // The field definition is fetched again on each call, not cached here, so a change
              // in the lookup's answer takes effect on the very next SetField.
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Misc_Tax_Deductions = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPERCR":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // The tax-credit amounts round exactly like the rebates, each using the precision of
              // its own property.
              data.Personal_Tax_Credits = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPTCDAT":
              // Same DBNull-to-null handling as the other nullable dates.
              data.Pers_Tax_Cred_Changed = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "EFEDCR":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Other_Tax_Credits = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPAY":
              data.Pay_ID = (string) value;
              break;
            case "EJOB":
              data.Job = (string) value;
              break;
            case "EPHS":
              data.JC_Cost_Code = (string) value;
              break;
            case "EEQ":
              data.Equipment = (string) value;
              break;
            case "ECOST":
              data.EQ_Cost_Code = (string) value;
              break;
            case "EUNION":
              data.Union_ID = (string) value;
              break;
            case "ELOCAL":
              data.Union_Local = (string) value;
              break;
            case "ECLASS":
              data.Union_Class = (string) value;
              break;
            case "EDEPT":
              data.Department = (string) value;
              break;
            case "ECCLASS":
              data.Certified_Class = (string) value;
              break;
            case "ESHIFT":
              data.Shift = (string) value;
              break;
            case "EPROP":
              data.Not_Used_115 = (string) value;
              break;
            case "EMISC1":
              data.Misc_1 = (string) value;
              break;
            case "EMISC2":
              data.Misc_2 = (string) value;
              break;
            case "EPEN":
              // Boolean columns from here to EHIREQL unbox with the same exact-type rule as the
              // flags above.
              data.Retirement_Plan = (bool) value;
              break;
            case "ETPSICK":
              data.rd_Party_Sick_Pay_3 = (bool) value;
              break;
            case "EABILL":
              data.Auto_Bill_Revenue = (bool) value;
              break;
            case "ECERT":
              data.Exclude_From_Cert_Report = (bool) value;
              break;
            case "EHIRE":
              // Hire, rehire and termination dates all accept DBNull and store null for it.
              data.Hire_Date = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "EHIREQL":
              data.HIRE_Act_Qualified = (bool) value;
              break;
            case "EREHIRE":
              data.Rehire_Date = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "ETERM":
              data.Termination_Date = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "ETRMRES":
              // Both termination-reason columns are shorts and need a boxed Int16.
              data.Termination_Reason = (short) value;
              break;
            case "ETRMRSN":
              data.Termination_Reason_127 = (short) value;
              break;
            case "ETITLED":
              data.Entitlement_Date = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "ELROEDT":
              data.Last_ROE_Date = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "ECHKOR":
              data.Custom_Sort = (string) value;
              break;
            case "ECHKMAX":
              // The maximum check amount is rounded through the same lookup as the payroll totals,
              // so its stored precision is set by the field definition, not by this line.
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Max_Check_Amount = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "ELCHK":
              // The last check number is a uint, unlike the rounded check amount below it.
              data.Last_Check_Number = (uint) value;
              break;
            case "ELCHKD":
              data.Last_Check_Date = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "ELCHKA":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // Rounded like ECHKMAX. For a value of 250.5 and a definition reporting 2 places,
              // the property receives AcctgMath.Round(250.5, 2).
              data.Last_Check_Amount = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EFNEVT":
              data.Final_Event = (bool) value;
              break;
            case "EFNEVTD":
              // The last nullable date before the check-list flags; empty values arrive as DBNull
              // and are stored as null.
              data.Final_Event_Date = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "ELST1":
              // Each of the ten check-list columns writes only its own property; no flag affects
              // another.
              data.Check_List_1 = (bool) value;
              break;
            case "ELST2":
              data.Check_List_2 = (bool) value;
              break;
            case "ELST3":
              data.Check_List_3 = (bool) value;
              break;
            case "ELST4":
              data.Check_List_4 = (bool) value;
              break;
            case "ELST5":
              data.Check_List_5 = (bool) value;
              break;
            case "ELST6":
              data.Check_List_6 = (bool) value;
              break;
            case "ELST7":
              data.Check_List_7 = (bool) value;
              break;
            case "ELST8":
              data.Check_List_8 = (bool) value;
              break;
            case "ELST9":
              data.Check_List_9 = (bool) value;
              break;
            case "ELST10":
              data.Check_List_10 = (bool) value;
              break;
            case "ESOCCDE":
              data.Standard_Occ_Code = (string) value;
              break;
            case "EPAYDT":
              data.Payment_Date = (value is System.DBNull) ? null : (System.Nullable<DateTime>) value;
              break;
            case "ETAXBL":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // Taxable and tax-free components are rounded separately, each to its own places, so
              // they are not forced to share one precision.
              data.Taxable_Component = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "ETAXFR":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Tax_Free_Component = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "ETPPTYP":
              // Payment-type and lump-sum type codes are shorts, not doubles, so they are stored
              // as given without rounding.
              data.ETP_Payment_Type = (short) value;
              break;
            case "ELSUMA":
              data.Lump_Sum_Pmt_A_Type = (short) value;
              break;
            case "EDEDAMT":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Annuity_Deductible_Amount = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYREG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // From here to EMFRG every case has the same shape. The lookup is keyed by this
              // case's property name, so year, quarter and month totals can each carry a different
              // precision if their definitions differ.
              data.Prior_Year_Regular_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYREG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Regular_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYOT":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Year_Overtime_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYOT":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Overtime_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYOP":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Year_Other_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYOP":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Other_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYGRSS":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Year_Gross_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYGROSS":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // Worked example: "EYGROSS" reverses to "YTD_Gross_Pay". If that definition reports
              // 2 places, the property receives AcctgMath.Round(value, 2).
              data.YTD_Gross_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYTAX":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Year_Employee_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYTAX":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Employee_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYDED":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Yr_Misc_Deductions = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYDED":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Misc_Deductions = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYDDDE":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Yr_Direct_Deposits = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYDDDED":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Direct_Deposits = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYNET":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Year_Net_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYNET":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Net_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYREGH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // Hour totals go through the same rounding as money totals, so their precision also
              // comes from the field definition rather than being fixed here.
              data.Prior_Year_Regular_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYREGH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Regular_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYOTH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Year_Overtime_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYOTH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Overtime_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYTAXE":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Year_Employer_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYTAXE":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Employer_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPYFRG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Year_Fringes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EYFRG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.YTD_Fringes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQREG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // The quarter series repeats the year series case for case, with its own column and
              // property names.
              data.Prior_Qtr_Regular_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQREG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Regular_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQOT":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Overtime_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQOT":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Overtime_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQOP":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Other_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQOP":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Other_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQGRSS":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Gross_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQGROSS":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Gross_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQTAX":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Employee_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQTAX":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Employee_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQDED":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Misc_Deductions = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQDED":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Misc_Deductions = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQDDDE":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Direct_Deposits = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQDDDED":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Direct_Deposits = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQNET":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Net_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQNET":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Net_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQREGH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Regular_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQREGH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Regular_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQOTH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Overtime_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQOTH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Overtime_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQTAXE":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Employer_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQTAXE":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Employer_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPQFRG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Qtr_Fringes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EQFRG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.QTD_Fringes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMREG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // The month series repeats the same rounding shape once more.
              data.Prior_Month_Regular_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMREG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Regular_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMOT":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Month_Overtime_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMOT":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Overtime_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMOP":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Month_Other_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMOP":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Other_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMGRSS":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Month_Gross_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMGROSS":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Gross_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMTAX":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Mth_Employee_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMTAX":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Employee_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMDED":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Mth_Misc_Deductions = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMDED":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Misc_Deductions = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMDDDE":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Mth_Direct_Deposits = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMDDDED":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Direct_Deposits = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMNET":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Month_Net_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMNET":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Net_Pay = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMREGH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Month_Regular_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMREGH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Regular_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMOTH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Mth_Overtime_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMOTH":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Overtime_Hours = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMTAXE":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Mth_Employer_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMTAXE":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Employer_Taxes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EPMFRG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.Prior_Month_Fringes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EMFRG":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              data.MTD_Fringes = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "EACAXMP":
              // The ACA code columns are shorts and are stored without rounding.
              data.ACA_Exempt = (short) value;
              break;
            case "EDEFCOD":
              data.ACA_Coverage_Code = (short) value;
              break;
            case "EDEFCST":
              decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
              // The only rounded column in the ACA group, using the same reverse lookup as the
              // payroll totals.
              data.ACA_Premium_Share = VelreLor.AccountingCore.AcctgMath.Round((double) value, decPlaces);
              break;
            case "ESAFHBR":
              data.ACA_Safe_Harbor_Code = (short) value;
              break;
            case "EPOLORG":
              data.ACA_Policy_Origin_Code = (short) value;
              break;
            case "EOSTAMP":
              // Plain string column; null is accepted and stored as null.
              data.Operator_Stamp = (string) value;
              break;
            case "EDSTAMP":
              // EDSTAMP supplies only the date half of the stamp. The value must be a boxed
              // DateTime: unlike the nullable date columns, there is no DBNull branch, so DBNull
              // throws InvalidCastException.
              DateTime forEDSTAMP = (DateTime) value;
              // DateTimeStamp is reached through the EntityBase<string> view of the entity. This
              // assignment compiles because PRMEmployee converts implicitly to that base type.
              VelreLor.AccountingCore.Entities.EntityBase<string> baseForEDSTAMP = data;
              // Year, month and day come from the value; hour, minute and second are kept from the
              // current stamp. With a current stamp at 14:30:05 and an incoming value at midnight
              // of some day, the result is that day at 14:30:05. This DateTime constructor sets
              // milliseconds to zero and Kind to Unspecified, so both are lost.
              baseForEDSTAMP.DateTimeStamp = new DateTime(forEDSTAMP.Year, forEDSTAMP.Month, forEDSTAMP.Day, baseForEDSTAMP.DateTimeStamp.Hour, baseForEDSTAMP.DateTimeStamp.Minute, baseForEDSTAMP.DateTimeStamp.Second);
              break;
            case "ETSTAMP":
              // Same exact-type requirement as EDSTAMP: only a boxed DateTime is accepted.
              DateTime forETSTAMP = (DateTime) value;
              VelreLor.AccountingCore.Entities.EntityBase<string> baseForETSTAMP = data;
              // The reverse of EDSTAMP: the stamp's date is kept and hour, minute and second come
              // from the value, so an incoming 09:15:42.500 is stored as 09:15:42. Because each
              // case keeps the half the other writes, applying EDSTAMP and ETSTAMP in either order
              // gives the same combined stamp.
              baseForETSTAMP.DateTimeStamp = new DateTime(baseForETSTAMP.DateTimeStamp.Year, baseForETSTAMP.DateTimeStamp.Month, baseForETSTAMP.DateTimeStamp.Day, forETSTAMP.Hour, forETSTAMP.Minute, forETSTAMP.Second);
              break;
            case "ERWID":
                        // Row id and row version are plain strings and are stored without
                        // conversion.
                        data.Row_ID = (string) value;
              break;
            case "ERWVR":
              data.Row_Version = (string) value;
              break;
          }
      }
    }

    /// <summary>
    /// Returns the value of the indicated field from the specified data object.
    /// </summary>
    /// <param name="dataObject"></param>
    /// <param name="fieldName"></param>
    public object GetField(object dataObject, string fieldName)
    {
      // fieldValue stays null for an unknown column name or a non-PRMEmployee object. A null
      // result therefore does not by itself mean the property was null.
      VelreLor.AccountingCore.Entities.PRMEmployee data = (dataObject as VelreLor.AccountingCore.Entities.PRMEmployee);
      object fieldValue = null;
      if (data != null)
      {
        // Same exact, case-sensitive matching as SetField, and likewise no default branch.
        switch (fieldName)
          {
            case "EMPID":
              // Value-typed properties are boxed as they are read, and the box keeps the
              // property's type. A consumer that unboxes must use that same type: uint for ESSN,
              // short for EGEND, byte for EPEX, double for the amounts.
              fieldValue = data.Employee;
              break;
            case "ENAME":
              fieldValue = data.Employee_Name;
              break;
            case "ETITLE":
              fieldValue = data.Title;
              break;
            case "EOCCUP":
              fieldValue = data.Occupation;
              break;
            case "ECNTRY":
              fieldValue = data.Country;
              break;
            case "EADDR1":
              fieldValue = data.Address_1;
              break;
            case "EADDR2":
              fieldValue = data.Address_2;
              break;
            case "ECITY":
              fieldValue = data.City;
              break;
            case "ESTATE":
              fieldValue = data.State;
              break;
            case "EZIP":
              fieldValue = data.Zip_Code;
              break;
            case "EFSTATE":
              fieldValue = data.Foreign_State;
              break;
            case "EFZIP":
              fieldValue = data.Foreign_Postal_Code;
              break;
            case "EEMAIL":
              fieldValue = data.Email_address;
              break;
            case "EPHONE":
              fieldValue = data.Phone_Number;
              break;
            case "ESSN":
              // Returned as a boxed uint, matching what SetField requires for this column.
              fieldValue = data.Social_Security_Number;
              break;
            case "EGID":
              fieldValue = data.Tax_File_Number;
              break;
            case "ESIN":
              fieldValue = data.Social_Insurance_No;
              break;
            case "EPGID":
              fieldValue = data.Pay_Group;
              break;
            case "EMOBL":
              fieldValue = data.Mobile_Phone;
              break;
            case "ESM":
              fieldValue = data.SM_Employee;
              break;
            case "EFRNCH":
              fieldValue = data.Prefer_French;
              break;
            case "EGEND":
              fieldValue = data.Gender;
              break;
            case "EAPPR":
              fieldValue = data.Skill_Level;
              break;
            case "EBORN":
              // A DateTime? with no value boxes to a null reference. An empty birth date therefore
              // comes back as null, not DBNull, even though SetField accepts DBNull for it.
              fieldValue = data.Birth_Date;
              break;
            case "ERACE":
              fieldValue = data.Ethnic;
              break;
            case "EELECW2":
              fieldValue = data.Electronic_W2_Only;
              break;
            case "ERES1":
              fieldValue = data.Not_Used;
              break;
            case "EWORK1":
              fieldValue = data.Not_Used_80;
              break;
            case "ERES2":
              fieldValue = data.Resident_State;
              break;
            case "EWORK2":
              fieldValue = data.Work_State;
              break;
            case "ERES3":
              fieldValue = data.Resident_Local;
              break;
            case "EWORK3":
              fieldValue = data.Work_Local;
              break;
            case "EUSEEMP":
              fieldValue = data.Use_Employee_Work_State;
              break;
            case "EWCST":
              fieldValue = data.Workers_Comp_State;
              break;
            case "EWCCD":
              fieldValue = data.WC_Code;
              break;
            case "EFSTAT":
              fieldValue = data.Filing_Status;
              break;
            case "EEICST":
              fieldValue = data.EIC_Status;
              break;
            case "EPEX":
              fieldValue = data.Personal_Exemptions;
              break;
            case "ETAXCD":
              fieldValue = data.Misc_Tax_Code;
              break;
            case "EMEDLV":
              fieldValue = data.Medicare_Levy;
              break;
            case "ESPOUSE":
              fieldValue = data.Spouse;
              break;
            case "EDEPRBT":
              // Returned as stored. Rounding happens only in SetField, so a value assigned to the
              // property by other code comes back unrounded.
              fieldValue = data.Dependant_Rebate;
              break;
            case "EMTGRBT":
              fieldValue = data.Mortgage_Rebate;
              break;
            case "EZONRBT":
              fieldValue = data.Zone_Rebate;
              break;
            case "EGCERT":
              fieldValue = data.Group_Cert_Number;
              break;
            case "ECPPF":
              fieldValue = data.Not_Used_98;
              break;
            case "ECPPL":
              fieldValue = data.Not_Used_99;
              break;
            case "ETAXDED":
              fieldValue = data.Misc_Tax_Deductions;
              break;
            case "EPERCR":
              fieldValue = data.Personal_Tax_Credits;
              break;
            case "EPTCDAT":
              fieldValue = data.Pers_Tax_Cred_Changed;
              break;
            case "EFEDCR":
              fieldValue = data.Other_Tax_Credits;
              break;
            case "EPAY":
              fieldValue = data.Pay_ID;
              break;
            case "EJOB":
              fieldValue = data.Job;
              break;
            case "EPHS":
              fieldValue = data.JC_Cost_Code;
              break;
            case "EEQ":
              fieldValue = data.Equipment;
              break;
            case "ECOST":
              fieldValue = data.EQ_Cost_Code;
              break;
            case "EUNION":
              fieldValue = data.Union_ID;
              break;
            case "ELOCAL":
              fieldValue = data.Union_Local;
              break;
            case "ECLASS":
              fieldValue = data.Union_Class;
              break;
            case "EDEPT":
              fieldValue = data.Department;
              break;
            case "ECCLASS":
              fieldValue = data.Certified_Class;
              break;
            case "ESHIFT":
              fieldValue = data.Shift;
              break;
            case "EPROP":
              fieldValue = data.Not_Used_115;
              break;
            case "EMISC1":
              fieldValue = data.Misc_1;
              break;
            case "EMISC2":
              fieldValue = data.Misc_2;
              break;
            case "EPEN":
              fieldValue = data.Retirement_Plan;
              break;
            case "ETPSICK":
              fieldValue = data.rd_Party_Sick_Pay_3;
              break;
            case "EABILL":
              fieldValue = data.Auto_Bill_Revenue;
              break;
            case "ECERT":
              fieldValue = data.Exclude_From_Cert_Report;
              break;
            case "EHIRE":
              // Like every nullable date column, this returns either a boxed DateTime or null.
              fieldValue = data.Hire_Date;
              break;
            case "EHIREQL":
              fieldValue = data.HIRE_Act_Qualified;
              break;
            case "EREHIRE":
              fieldValue = data.Rehire_Date;
              break;
            case "ETERM":
              fieldValue = data.Termination_Date;
              break;
            case "ETRMRES":
              fieldValue = data.Termination_Reason;
              break;
            case "ETRMRSN":
              fieldValue = data.Termination_Reason_127;
              break;
            case "ETITLED":
              fieldValue = data.Entitlement_Date;
              break;
            case "ELROEDT":
              fieldValue = data.Last_ROE_Date;
              break;
            case "ECHKOR":
              fieldValue = data.Custom_Sort;
              break;
            case "ECHKMAX":
              fieldValue = data.Max_Check_Amount;
              break;
            case "ELCHK":
              fieldValue = data.Last_Check_Number;
              break;
            case "ELCHKD":
              fieldValue = data.Last_Check_Date;
              break;
            case "ELCHKA":
              fieldValue = data.Last_Check_Amount;
              break;
            case "EFNEVT":
              fieldValue = data.Final_Event;
              break;
            case "EFNEVTD":
              fieldValue = data.Final_Event_Date;
              break;
            case "ELST1":
              fieldValue = data.Check_List_1;
              break;
            case "ELST2":
              fieldValue = data.Check_List_2;
              break;
            case "ELST3":
              fieldValue = data.Check_List_3;
              break;
            case "ELST4":
              fieldValue = data.Check_List_4;
              break;
            case "ELST5":
              fieldValue = data.Check_List_5;
              break;
            case "ELST6":
              fieldValue = data.Check_List_6;
              break;
            case "ELST7":
              fieldValue = data.Check_List_7;
              break;
            case "ELST8":
              fieldValue = data.Check_List_8;
              break;
            case "ELST9":
              fieldValue = data.Check_List_9;
              break;
            case "ELST10":
              fieldValue = data.Check_List_10;
              break;
            case "ESOCCDE":
              fieldValue = data.Standard_Occ_Code;
              break;
            case "EPAYDT":
              fieldValue = data.Payment_Date;
              break;
            case "ETAXBL":
              fieldValue = data.Taxable_Component;
              break;
            case "ETAXFR":
              fieldValue = data.Tax_Free_Component;
              break;
            case "ETPPTYP":
              fieldValue = data.ETP_Payment_Type;
              break;
            case "ELSUMA":
              fieldValue = data.Lump_Sum_Pmt_A_Type;
              break;
            case "EDEDAMT":
              fieldValue = data.Annuity_Deductible_Amount;
              break;
            case "EPYREG":
              fieldValue = data.Prior_Year_Regular_Pay;
              break;
            case "EYREG":
              // The period totals are read back unchanged, with whatever precision SetField or
              // other code left in the property.
              fieldValue = data.YTD_Regular_Pay;
              break;
            case "EPYOT":
              fieldValue = data.Prior_Year_Overtime_Pay;
              break;
            case "EYOT":
              fieldValue = data.YTD_Overtime_Pay;
              break;
            case "EPYOP":
              fieldValue = data.Prior_Year_Other_Pay;
              break;
            case "EYOP":
              fieldValue = data.YTD_Other_Pay;
              break;
            case "EPYGRSS":
              fieldValue = data.Prior_Year_Gross_Pay;
              break;
            case "EYGROSS":
              fieldValue = data.YTD_Gross_Pay;
              break;
            case "EPYTAX":
              fieldValue = data.Prior_Year_Employee_Taxes;
              break;
            case "EYTAX":
              fieldValue = data.YTD_Employee_Taxes;
              break;
            case "EPYDED":
              fieldValue = data.Prior_Yr_Misc_Deductions;
              break;
            case "EYDED":
              fieldValue = data.YTD_Misc_Deductions;
              break;
            case "EPYDDDE":
              fieldValue = data.Prior_Yr_Direct_Deposits;
              break;
            case "EYDDDED":
              fieldValue = data.YTD_Direct_Deposits;
              break;
            case "EPYNET":
              fieldValue = data.Prior_Year_Net_Pay;
              break;
            case "EYNET":
              fieldValue = data.YTD_Net_Pay;
              break;
            case "EPYREGH":
              fieldValue = data.Prior_Year_Regular_Hours;
              break;
            case "EYREGH":
              fieldValue = data.YTD_Regular_Hours;
              break;
            case "EPYOTH":
              fieldValue = data.Prior_Year_Overtime_Hours;
              break;
            case "EYOTH":
              fieldValue = data.YTD_Overtime_Hours;
              break;
            case "EPYTAXE":
              fieldValue = data.Prior_Year_Employer_Taxes;
              break;
            case "EYTAXE":
              fieldValue = data.YTD_Employer_Taxes;
              break;
            case "EPYFRG":
              fieldValue = data.Prior_Year_Fringes;
              break;
            case "EYFRG":
              fieldValue = data.YTD_Fringes;
              break;
            case "EPQREG":
              fieldValue = data.Prior_Qtr_Regular_Pay;
              break;
            case "EQREG":
              fieldValue = data.QTD_Regular_Pay;
              break;
            case "EPQOT":
              fieldValue = data.Prior_Qtr_Overtime_Pay;
              break;
            case "EQOT":
              fieldValue = data.QTD_Overtime_Pay;
              break;
            case "EPQOP":
              fieldValue = data.Prior_Qtr_Other_Pay;
              break;
            case "EQOP":
              fieldValue = data.QTD_Other_Pay;
              break;
            case "EPQGRSS":
              fieldValue = data.Prior_Qtr_Gross_Pay;
              break;
            case "EQGROSS":
              fieldValue = data.QTD_Gross_Pay;
              break;
            case "EPQTAX":
              fieldValue = data.Prior_Qtr_Employee_Taxes;
              break;
            case "EQTAX":
              fieldValue = data.QTD_Employee_Taxes;
              break;
            case "EPQDED":
              fieldValue = data.Prior_Qtr_Misc_Deductions;
              break;
            case "EQDED":
              fieldValue = data.QTD_Misc_Deductions;
              break;
            case "EPQDDDE":
              fieldValue = data.Prior_Qtr_Direct_Deposits;
              break;
            case "EQDDDED":
              fieldValue = data.QTD_Direct_Deposits;
              break;
            case "EPQNET":
              fieldValue = data.Prior_Qtr_Net_Pay;
              break;
            case "EQNET":
              fieldValue = data.QTD_Net_Pay;
              break;
            case "EPQREGH":
              fieldValue = data.Prior_Qtr_Regular_Hours;
              break;
            case "EQREGH":
              fieldValue = data.QTD_Regular_Hours;
              break;
            case "EPQOTH":
              fieldValue = data.Prior_Qtr_Overtime_Hours;
              break;
            case "EQOTH":
              fieldValue = data.QTD_Overtime_Hours;
              break;
            case "EPQTAXE":
              fieldValue = data.Prior_Qtr_Employer_Taxes;
              break;
            case "EQTAXE":
              fieldValue = data.QTD_Employer_Taxes;
              break;
            case "EPQFRG":
              fieldValue = data.Prior_Qtr_Fringes;
              break;
            case "EQFRG":
              fieldValue = data.QTD_Fringes;
              break;
            case "EPMREG":
              fieldValue = data.Prior_Month_Regular_Pay;
              break;
            case "EMREG":
              fieldValue = data.MTD_Regular_Pay;
              break;
            case "EPMOT":
              fieldValue = data.Prior_Month_Overtime_Pay;
              break;
            case "EMOT":
              fieldValue = data.MTD_Overtime_Pay;
              break;
            case "EPMOP":
              fieldValue = data.Prior_Month_Other_Pay;
              break;
            case "EMOP":
              fieldValue = data.MTD_Other_Pay;
              break;
            case "EPMGRSS":
              fieldValue = data.Prior_Month_Gross_Pay;
              break;
            case "EMGROSS":
              fieldValue = data.MTD_Gross_Pay;
              break;
            case "EPMTAX":
              fieldValue = data.Prior_Mth_Employee_Taxes;
              break;
            case "EMTAX":
              fieldValue = data.MTD_Employee_Taxes;
              break;
            case "EPMDED":
              fieldValue = data.Prior_Mth_Misc_Deductions;
              break;
            case "EMDED":
              fieldValue = data.MTD_Misc_Deductions;
              break;
            case "EPMDDDE":
              fieldValue = data.Prior_Mth_Direct_Deposits;
              break;
            case "EMDDDED":
              fieldValue = data.MTD_Direct_Deposits;
              break;
            case "EPMNET":
              fieldValue = data.Prior_Month_Net_Pay;
              break;
            case "EMNET":
              fieldValue = data.MTD_Net_Pay;
              break;
            case "EPMREGH":
              fieldValue = data.Prior_Month_Regular_Hours;
              break;
            case "EMREGH":
              fieldValue = data.MTD_Regular_Hours;
              break;
            case "EPMOTH":
              fieldValue = data.Prior_Mth_Overtime_Hours;
              break;
            case "EMOTH":
              fieldValue = data.MTD_Overtime_Hours;
              break;
            case "EPMTAXE":
              fieldValue = data.Prior_Mth_Employer_Taxes;
              break;
            case "EMTAXE":
              fieldValue = data.MTD_Employer_Taxes;
              break;
            case "EPMFRG":
              fieldValue = data.Prior_Month_Fringes;
              break;
            case "EMFRG":
              fieldValue = data.MTD_Fringes;
              break;
            case "EACAXMP":
              fieldValue = data.ACA_Exempt;
              break;
            case "EDEFCOD":
              fieldValue = data.ACA_Coverage_Code;
              break;
            case "EDEFCST":
              fieldValue = data.ACA_Premium_Share;
              break;
            case "ESAFHBR":
              fieldValue = data.ACA_Safe_Harbor_Code;
              break;
            case "EPOLORG":
              fieldValue = data.ACA_Policy_Origin_Code;
              break;
            case "EOSTAMP":
              fieldValue = data.Operator_Stamp;
              break;
            case "EDSTAMP":
              // EDSTAMP and ETSTAMP both return the whole DateTimeStamp, date and time together,
              // not just the half SetField writes for that column. A consumer that wants one part
              // must take Date or TimeOfDay itself.
              fieldValue = data.DateTimeStamp;
              break;
            case "ETSTAMP":
              // Same value as EDSTAMP, so the two stamp columns always read back identical.
              fieldValue = data.DateTimeStamp;
              break;
            case "ERWID":
              fieldValue = data.Row_ID;
              break;
            case "ERWVR":
              fieldValue = data.Row_Version;
              break;
        }
      }
      // An unmatched name reaches this point with fieldValue still null.
      return fieldValue;
    }

    /// <summary>
    /// Get the mapping for the given field.
    /// </summary>
    /// <param name="propertyName">The name of the property whose mapping we want to get.</param>
    public string GetFieldMapping(string propertyName)
    {
      // Only null is rejected up front; an empty or unknown name goes on to the dictionary lookup.
      if (propertyName == null)
      {
        throw new ArgumentNullException("propertyName");
      }
      string mapping;
      // TryGetValue leaves mapping null when the name is absent, and its boolean result is
      // ignored. An unknown property, or DateTimeStamp, which has no entry, therefore yields null
      // rather than an exception. For example, "Hire_Date" returns "EHIRE", while "hire_date"
      // returns null because the comparison is case-sensitive.
      FieldMappings.TryGetValue(propertyName, out mapping);
      // Callers must treat null as meaning the property has no column.
      return mapping;
    }
    #endregion
  }

}
