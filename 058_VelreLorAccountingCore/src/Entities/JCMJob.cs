using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelreLor.AccountingCore.Entities
{
  public partial class JCMJob : EntityBase<JCMJobKey>
  {
    /// <summary>
    /// Every property below reads and writes this instance directly, with no copy of its own, so it
    /// must be assigned before any property is accessed.
    /// </summary>
    private JCMJobData _data;

    #region Overrides of EntityBase

    /// <summary>
    /// The key is made from Job alone, so two records with the same Job have equal keys whatever
    /// their other fields hold.
    /// </summary>
    public override JCMJobKey PrimaryKey
    {
      // A new key object is built on each read, so changing its Job does not change this entity;
      // set PrimaryKey or Job instead.
      get { return new JCMJobKey() { Job = Job }; }
      // Setting the key writes through Job, so listeners get a "Job" notification first and then
      // "PrimaryKey". A null value throws when value.Job is read, before anything is written.
      set
      {
        Job = value.Job;
        // Add this line at the end so that the IsDirty property in PropertyChanged will be handled properly.
        OnPropertyChanged("PrimaryKey");
      }
    }

    #endregion
    
    /// <summary>
    /// Get human-readable description for the given property name.
    /// </summary>
    public static string GetHumanReadableDescription(string propertyName)
    {
      // Rejects a null name up front, so the caller gets an error that names the argument instead
      // of one from the lookup.
      if (propertyName == null)
      {
        throw new System.ArgumentNullException("propertyName");
      }
      // A name missing from the mapping is not an error: the description is left at its default,
      // so the method returns null and callers must allow for that.
      PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string description);
      return description;
    }

    /// <summary>
    /// Job Key No.
   /// </summary>
    [PervasiveIdentifier("JOB")]
    public string Job
    {
      // Like every getter here, this returns whatever the data holder has and applies no trimming,
      // padding or default.
      get
      {
        return _data.Job;
      }
      // Job is the only value the primary key is built from, so changing it also changes what
      // PrimaryKey returns.
      set
      {
        _data.Job = value;
        // The string passed to OnPropertyChanged must match the property name exactly. Renaming a
        // property without changing this literal leaves listeners watching a name that is never
        // raised.
        OnPropertyChanged("Job");
      }
    }

    /// <summary>
    /// Job Name
   /// </summary>
    [PervasiveIdentifier("JDESC")]
    public string Description
    {
      get
      {
        return _data.Description;
      }
      set
      {
        // Like every setter here, this raises a notification on each assignment, even when the new
        // value equals the old one, because nothing compares them first.
        _data.Description = value;
        OnPropertyChanged("Description");
      }
    }

    /// <summary>
    /// Job Address line 1.
   /// </summary>
    [PervasiveIdentifier("JADDR1")]
    public string Address_1
    {
      get
      {
        return _data.Address_1;
      }
      set
      {
        _data.Address_1 = value;
        OnPropertyChanged("Address_1");
      }
    }

    /// <summary>
    /// Job Address line 2.
   /// </summary>
    [PervasiveIdentifier("JADDR2")]
    public string Address_2
    {
      get
      {
        return _data.Address_2;
      }
      set
      {
        _data.Address_2 = value;
        OnPropertyChanged("Address_2");
      }
    }

    /// <summary>
    /// Job address City.
   /// </summary>
    [PervasiveIdentifier("JCITY")]
    public string City
    {
      get
      {
        return _data.City;
      }
      set
      {
        _data.City = value;
        OnPropertyChanged("City");
      }
    }

    /// <summary>
    /// Two-letter state or province code.
   /// </summary>
    [PervasiveIdentifier("JSTATE")]
    public string State
    {
      get
      {
        return _data.State;
      }
      set
      {
        // The two-letter rule is not enforced here; any string, including null or a longer one, is
        // stored as given.
        _data.State = value;
        OnPropertyChanged("State");
      }
    }

    /// <summary>
    /// Zip code or equivalent.
   /// </summary>
    [PervasiveIdentifier("JZIP")]
    public string ZIP_Code
    {
      get
      {
        return _data.ZIP_Code;
      }
      set
      {
        _data.ZIP_Code = value;
        OnPropertyChanged("ZIP_Code");
      }
    }

    /// <summary>
    /// Job Type. Used by management reporting
   /// </summary>
    [PervasiveIdentifier("JTYPE")]
    public string Type
    {
      get
      {
        return _data.Type;
      }
      set
      {
        _data.Type = value;
        OnPropertyChanged("Type");
      }
    }

    /// <summary>
    /// Size of the Job in Job Units.
   /// </summary>
    [PervasiveIdentifier("JSIZE")]
    public uint Size
    {
      // The value is unsigned, so a negative size cannot be held; a caller converting from a
      // signed number must check the range first.
      get
      {
        return _data.Size;
      }
      set
      {
        _data.Size = value;
        OnPropertyChanged("Size");
      }
    }

    /// <summary>
    /// Description of the job units, such as square footage, barrels produced, service calls, or other measure of Job Size  Used by management reporting
   /// </summary>
    [PervasiveIdentifier("JUDESC")]
    public string Unit_Description
    {
      get
      {
        return _data.Unit_Description;
      }
      set
      {
        _data.Unit_Description = value;
        OnPropertyChanged("Unit_Description");
      }
    }

    /// <summary>
    /// The legacy field name in the attribute, not the property name, ties this value to its stored
    /// column, so the two can differ without harm.
    /// </summary>
    [PervasiveIdentifier("JSECID")]
    public string Security_ID
    {
      get
      {
        return _data.Security_ID;
      }
      set
      {
        _data.Security_ID = value;
        OnPropertyChanged("Security_ID");
      }
    }

    /// <summary>
    /// Site phone number
   /// </summary>
    [PervasiveIdentifier("JSPHN")]
    public string Site_Phone
    {
      get
      {
        return _data.Site_Phone;
      }
      set
      {
        _data.Site_Phone = value;
        OnPropertyChanged("Site_Phone");
      }
    }

    /// <summary>
    /// Fax phone number
   /// </summary>
    [PervasiveIdentifier("JFPHN")]
    public string Fax_Phone
    {
      get
      {
        return _data.Fax_Phone;
      }
      set
      {
        _data.Fax_Phone = value;
        OnPropertyChanged("Fax_Phone");
      }
    }

    /// <summary>
    /// Miscelaneous phone number
   /// </summary>
    [PervasiveIdentifier("JPHN")]
    public string Misc_Phone
    {
      get
      {
        return _data.Misc_Phone;
      }
      set
      {
        _data.Misc_Phone = value;
        OnPropertyChanged("Misc_Phone");
      }
    }

    /// <summary>
    /// Project Manager Employee number
   /// </summary>
    [PervasiveIdentifier("JPRJMGR")]
    public string Project_Manager
    {
      get
      {
        return _data.Project_Manager;
      }
      set
      {
        _data.Project_Manager = value;
        OnPropertyChanged("Project_Manager");
      }
    }

    /// <summary>
    /// Custom Title field
   /// </summary>
    [PervasiveIdentifier("JTITL1")]
    public string Misc_Title_1
    {
      get
      {
        return _data.Misc_Title_1;
      }
      set
      {
        _data.Misc_Title_1 = value;
        OnPropertyChanged("Misc_Title_1");
      }
    }

    /// <summary>
    /// Custom Title field
   /// </summary>
    [PervasiveIdentifier("JTITL2")]
    public string Misc_Title_2
    {
      get
      {
        return _data.Misc_Title_2;
      }
      set
      {
        _data.Misc_Title_2 = value;
        OnPropertyChanged("Misc_Title_2");
      }
    }

    /// <summary>
    /// Custom Title field
   /// </summary>
    [PervasiveIdentifier("JTITL3")]
    public string Misc_Title_3
    {
      get
      {
        return _data.Misc_Title_3;
      }
      set
      {
        _data.Misc_Title_3 = value;
        OnPropertyChanged("Misc_Title_3");
      }
    }

    /// <summary>
    /// Custom Title field
   /// </summary>
    [PervasiveIdentifier("JTITL4")]
    public string Misc_Title_4
    {
      get
      {
        return _data.Misc_Title_4;
      }
      set
      {
        _data.Misc_Title_4 = value;
        OnPropertyChanged("Misc_Title_4");
      }
    }

    /// <summary>
    /// Project Manager's e-mail address
   /// </summary>
    [PervasiveIdentifier("JPMEML")]
    public string Project_Manager_Email
    {
      get
      {
        return _data.Project_Manager_Email;
      }
      set
      {
        _data.Project_Manager_Email = value;
        OnPropertyChanged("Project_Manager_Email");
      }
    }

    /// <summary>
    /// Superintendent's e-mail address
   /// </summary>
    [PervasiveIdentifier("JSPEML")]
    public string Superintendent_Email
    {
      get
      {
        return _data.Superintendent_Email;
      }
      set
      {
        _data.Superintendent_Email = value;
        OnPropertyChanged("Superintendent_Email");
      }
    }

    /// <summary>
    /// Custom User Defined key
   /// </summary>
    [PervasiveIdentifier("JORDER1")]
    public string User_Def_Key_1
    {
      get
      {
        return _data.User_Def_Key_1;
      }
      set
      {
        _data.User_Def_Key_1 = value;
        OnPropertyChanged("User_Def_Key_1");
      }
    }

    /// <summary>
    /// Custom User Defined key
   /// </summary>
    [PervasiveIdentifier("JORDER2")]
    public string User_Def_Key_2
    {
      get
      {
        return _data.User_Def_Key_2;
      }
      set
      {
        _data.User_Def_Key_2 = value;
        OnPropertyChanged("User_Def_Key_2");
      }
    }

    /// <summary>
    /// Use CFM_TABLIST
   /// </summary>
    [PervasiveIdentifier("JSTATUS")]
    public short Status
    {
      // The allowed values are not checked here; any short is accepted and stored.
      get
      {
        return _data.Status;
      }
      set
      {
        _data.Status = value;
        OnPropertyChanged("Status");
      }
    }

    /// <summary>
    /// Requires a valid Change Order number and title for cost changes exceeding the amount specified in Overfit.
   /// </summary>
    [PervasiveIdentifier("JCOMETH")]
    public bool Use_PJ_Change_Management
    {
      get
      {
        return _data.Use_PJ_Change_Management;
      }
      set
      {
        _data.Use_PJ_Change_Management = value;
        OnPropertyChanged("Use_PJ_Change_Management");
      }
    }

    /// <summary>
    /// Amount a cost line may be over-billed relative to the budget amount without requiring a change order for the budget change
   /// </summary>
    [PervasiveIdentifier("JEXTRAS")]
    public short Extras
    {
      // This is a whole number, so any fraction must be rounded or dropped before it is assigned.
      get
      {
        return _data.Extras;
      }
      set
      {
        _data.Extras = value;
        OnPropertyChanged("Extras");
      }
    }

    /// <summary>
    /// Estimated job start date
   /// </summary>
    [PervasiveIdentifier("JESTSD")]
    public System.DateTime? Estimated_Start_Date
    {
      // Null means no date has been set; it is kept apart from any real date.
      get
      {
        return _data.Estimated_Start_Date;
      }
      set
      {
        _data.Estimated_Start_Date = value;
        OnPropertyChanged("Estimated_Start_Date");
      }
    }

    /// <summary>
    /// Estimated completion date
   /// </summary>
    [PervasiveIdentifier("JESTCD")]
    public System.DateTime? Estimated_Comp_Date
    {
      get
      {
        return _data.Estimated_Comp_Date;
      }
      set
      {
        _data.Estimated_Comp_Date = value;
        OnPropertyChanged("Estimated_Comp_Date");
      }
    }

    /// <summary>
    /// Revised start date
   /// </summary>
    [PervasiveIdentifier("JREVSD")]
    public System.DateTime? Revised_Start_Date
    {
      get
      {
        return _data.Revised_Start_Date;
      }
      set
      {
        _data.Revised_Start_Date = value;
        OnPropertyChanged("Revised_Start_Date");
      }
    }

    /// <summary>
    /// Revised completion date
   /// </summary>
    [PervasiveIdentifier("JREVCD")]
    public System.DateTime? Revised_Comp_Date
    {
      get
      {
        return _data.Revised_Comp_Date;
      }
      set
      {
        _data.Revised_Comp_Date = value;
        OnPropertyChanged("Revised_Comp_Date");
      }
    }

    /// <summary>
    /// Actual start date
   /// </summary>
    [PervasiveIdentifier("JACTSD")]
    public System.DateTime? Actual_Start_Date
    {
      get
      {
        return _data.Actual_Start_Date;
      }
      set
      {
        _data.Actual_Start_Date = value;
        OnPropertyChanged("Actual_Start_Date");
      }
    }

    /// <summary>
    /// Actual completion date
   /// </summary>
    [PervasiveIdentifier("JACTCD")]
    public System.DateTime? Actual_Complete_Date
    {
      get
      {
        return _data.Actual_Complete_Date;
      }
      set
      {
        _data.Actual_Complete_Date = value;
        OnPropertyChanged("Actual_Complete_Date");
      }
    }

    /// <summary>
    /// Date of the last budget cost update. Set by the system
   /// </summary>
    [PervasiveIdentifier("JLCUPD")]
    public System.DateTime? Last_Cost_Update
    {
      // Although this is described as set by the system, the setter is public and does not stop
      // other writers.
      get
      {
        return _data.Last_Cost_Update;
      }
      set
      {
        _data.Last_Cost_Update = value;
        OnPropertyChanged("Last_Cost_Update");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST1")]
    public bool Checklist_1
    {
      // These flags are read and written the same way as the other flags, whatever their current
      // use.
      get
      {
        return _data.Checklist_1;
      }
      set
      {
        _data.Checklist_1 = value;
        OnPropertyChanged("Checklist_1");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST2")]
    public bool Checklist_2
    {
      get
      {
        return _data.Checklist_2;
      }
      set
      {
        _data.Checklist_2 = value;
        OnPropertyChanged("Checklist_2");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST3")]
    public bool Checklist_3
    {
      get
      {
        return _data.Checklist_3;
      }
      set
      {
        _data.Checklist_3 = value;
        OnPropertyChanged("Checklist_3");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST4")]
    public bool Checklist_4
    {
      get
      {
        return _data.Checklist_4;
      }
      set
      {
        _data.Checklist_4 = value;
        OnPropertyChanged("Checklist_4");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST5")]
    public bool Checklist_5
    {
      get
      {
        return _data.Checklist_5;
      }
      set
      {
        _data.Checklist_5 = value;
        OnPropertyChanged("Checklist_5");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST6")]
    public bool Checklist_6
    {
      get
      {
        return _data.Checklist_6;
      }
      set
      {
        _data.Checklist_6 = value;
        OnPropertyChanged("Checklist_6");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST7")]
    public bool Checklist_7
    {
      get
      {
        return _data.Checklist_7;
      }
      set
      {
        _data.Checklist_7 = value;
        OnPropertyChanged("Checklist_7");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST8")]
    public bool Checklist_8
    {
      get
      {
        return _data.Checklist_8;
      }
      set
      {
        _data.Checklist_8 = value;
        OnPropertyChanged("Checklist_8");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST9")]
    public bool Checklist_9
    {
      get
      {
        return _data.Checklist_9;
      }
      set
      {
        _data.Checklist_9 = value;
        OnPropertyChanged("Checklist_9");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST10")]
    public bool Checklist_10
    {
      get
      {
        return _data.Checklist_10;
      }
      set
      {
        _data.Checklist_10 = value;
        OnPropertyChanged("Checklist_10");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST11")]
    public bool Checklist_11
    {
      get
      {
        return _data.Checklist_11;
      }
      set
      {
        _data.Checklist_11 = value;
        OnPropertyChanged("Checklist_11");
      }
    }

    /// <summary>
    /// If Y: use Daily Job Checklist with questions defined in JCM Settings (not currently used)
   /// </summary>
    [PervasiveIdentifier("JCLST12")]
    public bool Checklist_12
    {
      get
      {
        return _data.Checklist_12;
      }
      set
      {
        _data.Checklist_12 = value;
        OnPropertyChanged("Checklist_12");
      }
    }

    /// <summary>
    /// Customer for AR system. Foreign key to AR_Customers.Customer. Used with PJ_OFF_Ships and AR_Invoices. Not shown in Pervasive
   /// </summary>
    [PervasiveIdentifier("JARCUST")]
    public string AR_Customer
    {
      get
      {
        return _data.AR_Customer;
      }
      set
      {
        _data.AR_Customer = value;
        OnPropertyChanged("AR_Customer");
      }
    }

    /// <summary>
    /// Foreign key to AR_Tax_Groups.Tax_Group. Used with PJ_OFF_Ships and AR_Invoices. Not shown in Pervasive
   /// </summary>
    [PervasiveIdentifier("JARTGRP")]
    public string Job_Tax_Group
    {
      get
      {
        return _data.Job_Tax_Group;
      }
      set
      {
        _data.Job_Tax_Group = value;
        OnPropertyChanged("Job_Tax_Group");
      }
    }

    /// <summary>
    /// Def value - 1 (not used). Reserved for future use
   /// </summary>
    [PervasiveIdentifier("JBMETH")]
    public short Billing_Method
    {
      // The default value described for this field is not applied here; a new instance holds what
      // the data holder starts with.
      get
      {
        return _data.Billing_Method;
      }
      set
      {
        _data.Billing_Method = value;
        OnPropertyChanged("Billing_Method");
      }
    }

    /// <summary>
    /// Def value - 2 (not used). Reserved for future use
   /// </summary>
    [PervasiveIdentifier("JBLEVEL")]
    public short Billing_Level
    {
      get
      {
        return _data.Billing_Level;
      }
      set
      {
        _data.Billing_Level = value;
        OnPropertyChanged("Billing_Level");
      }
    }

    /// <summary>
    /// Foreign key to PJ_COSTACC_Default Fixed length 8 as per Job_Header.Revenue_Account
   /// </summary>
    [PervasiveIdentifier("JREVACT")]
    public string Revenue_Account
    {
      get
      {
        return _data.Revenue_Account;
      }
      set
      {
        _data.Revenue_Account = value;
        OnPropertyChanged("Revenue_Account");
      }
    }

    /// <summary>
    /// Percent subtracted of amounts being invoiced Used with PJ_Off_Ships and AR_Invoices
   /// </summary>
    [PervasiveIdentifier("JRTNPCT")]
    public double Retainage_Percent
    {
      // Stored as a double with no range check, so a value outside a normal percent range is kept
      // as given.
      get
      {
        return _data.Retainage_Percent;
      }
      set
      {
        _data.Retainage_Percent = value;
        OnPropertyChanged("Retainage_Percent");
      }
    }

    /// <summary>
    /// Job exempt from finance charges on past due balances. Reserved for future use
   /// </summary>
    [PervasiveIdentifier("JEXFC")]
    public bool Exempt_from_Finance_Charge
    {
      get
      {
        return _data.Exempt_from_Finance_Charge;
      }
      set
      {
        _data.Exempt_from_Finance_Charge = value;
        OnPropertyChanged("Exempt_from_Finance_Charge");
      }
    }

    /// <summary>
    /// No documentation is given for this field; the attribute and the property name are all that
    /// describe it.
    /// </summary>
    [PervasiveIdentifier("JFCTYPE")]
    public short Finance_Charge_Type
    {
      get
      {
        return _data.Finance_Charge_Type;
      }
      set
      {
        _data.Finance_Charge_Type = value;
        OnPropertyChanged("Finance_Charge_Type");
      }
    }

    /// <summary>
    /// Per Customer's record
   /// </summary>
    [PervasiveIdentifier("JFCPCNT")]
    public double Finance_Charge_Percentage
    {
      get
      {
        return _data.Finance_Charge_Percentage;
      }
      set
      {
        _data.Finance_Charge_Percentage = value;
        OnPropertyChanged("Finance_Charge_Percentage");
      }
    }

    /// <summary>
    /// Per Customer's record
   /// </summary>
    [PervasiveIdentifier("JFCFLAT")]
    public double Finance_Charge_Flat_Rate
    {
      get
      {
        return _data.Finance_Charge_Flat_Rate;
      }
      set
      {
        _data.Finance_Charge_Flat_Rate = value;
        OnPropertyChanged("Finance_Charge_Flat_Rate");
      }
    }

    [PervasiveIdentifier("JSCOPE")]
    public string Scope_of_Work
    {
      get
      {
        return _data.Scope_of_Work;
      }
      set
      {
        _data.Scope_of_Work = value;
        OnPropertyChanged("Scope_of_Work");
      }
    }

    [PervasiveIdentifier("JCERT")]
    public short Daily_Entry_Control
    {
      get
      {
        return _data.Daily_Entry_Control;
      }
      set
      {
        _data.Daily_Entry_Control = value;
        OnPropertyChanged("Daily_Entry_Control");
      }
    }

    [PervasiveIdentifier("JWCGRP")]
    public string Workers_Comp_Group
    {
      get
      {
        return _data.Workers_Comp_Group;
      }
      set
      {
        _data.Workers_Comp_Group = value;
        OnPropertyChanged("Workers_Comp_Group");
      }
    }

    /// <summary>
    /// Primary Key to BANK_MASTER
   /// </summary>
    [PervasiveIdentifier("JPRBANK")]
    public string Bank_Account
    {
      // This bank key and Bank_Account_154 use different legacy fields, so each can point to a
      // different bank record.
      get
      {
        return _data.Bank_Account;
      }
      set
      {
        _data.Bank_Account = value;
        OnPropertyChanged("Bank_Account");
      }
    }

    /// <summary>
    /// Percent used to calculate payroll burdens and additives as a percent of direct labor.
   /// </summary>
    [PervasiveIdentifier("JBURPCT")]
    public double Burden_Percent
    {
      get
      {
        return _data.Burden_Percent;
      }
      set
      {
        _data.Burden_Percent = value;
        OnPropertyChanged("Burden_Percent");
      }
    }

    /// <summary>
    /// State associated with this job for SUI purposes.
   /// </summary>
    [PervasiveIdentifier("JWRKST")]
    public string Work_State
    {
      get
      {
        return _data.Work_State;
      }
      set
      {
        _data.Work_State = value;
        OnPropertyChanged("Work_State");
      }
    }

    /// <summary>
    /// Local city associated with this job for SUI purposes.
   /// </summary>
    [PervasiveIdentifier("JWRKCTY")]
    public string Work_Local
    {
      get
      {
        return _data.Work_Local;
      }
      set
      {
        _data.Work_Local = value;
        OnPropertyChanged("Work_Local");
      }
    }

    [PervasiveIdentifier("JERCODE")]
    public string Default_Revenue_Code
    {
      get
      {
        return _data.Default_Revenue_Code;
      }
      set
      {
        _data.Default_Revenue_Code = value;
        OnPropertyChanged("Default_Revenue_Code");
      }
    }

    /// <summary>
    /// If job is certified, use certified checks to generate weekly repot.
   /// </summary>
    [PervasiveIdentifier("JCRTPRJ")]
    public string Certified_Project
    {
      get
      {
        return _data.Certified_Project;
      }
      set
      {
        _data.Certified_Project = value;
        OnPropertyChanged("Certified_Project");
      }
    }

    /// <summary>
    /// If user does not wish to print payroll checks because the job is on hold or is not ready to close, select yes to hold payroll checks.
   /// </summary>
    [PervasiveIdentifier("JHOLD")]
    public bool On_Hold
    {
      get
      {
        return _data.On_Hold;
      }
      set
      {
        _data.On_Hold = value;
        OnPropertyChanged("On_Hold");
      }
    }

    [PervasiveIdentifier("JAUTH")]
    public string Authorization
    {
      get
      {
        return _data.Authorization;
      }
      set
      {
        _data.Authorization = value;
        OnPropertyChanged("Authorization");
      }
    }

    /// <summary>
    /// Primary Key to BANK_MASTER
   /// </summary>
    [PervasiveIdentifier("JAPBANK")]
    public string Bank_Account_154
    {
      // This has the same description as Bank_Account but uses its own legacy field, so changing
      // one never changes the other.
      get
      {
        return _data.Bank_Account_154;
      }
      set
      {
        _data.Bank_Account_154 = value;
        OnPropertyChanged("Bank_Account_154");
      }
    }

    /// <summary>
    /// L = Labor T = Material S = Subcontract E = Equipment O = Overhead X = Other Tax group ids can be found in PRTAX*.MKF (Human Resources > Human Resources Tables > Taxes)
   /// </summary>
    [PervasiveIdentifier("JLTXGRP")]
    public string Labor_Tax_Group
    {
      // The same letter legend appears on each tax group property, but each property uses only its
      // own legacy field.
      get
      {
        return _data.Labor_Tax_Group;
      }
      set
      {
        _data.Labor_Tax_Group = value;
        OnPropertyChanged("Labor_Tax_Group");
      }
    }

    /// <summary>
    /// L = Labor T = Material S = Subcontract E = Equipment O = Overhead X = Other Tax group ids can be found in PRTAX*.MKF (Human Resources > Human Resources Tables > Taxes)
   /// </summary>
    [PervasiveIdentifier("JMTXGRP")]
    public string Material_Tax_Group
    {
      get
      {
        return _data.Material_Tax_Group;
      }
      set
      {
        _data.Material_Tax_Group = value;
        OnPropertyChanged("Material_Tax_Group");
      }
    }

    /// <summary>
    /// L = Labor T = Material S = Subcontract E = Equipment O = Overhead X = Other Tax group ids can be found in PRTAX*.MKF (Human Resources > Human Resources Tables > Taxes)
   /// </summary>
    [PervasiveIdentifier("JSTXGRP")]
    public string Subcontract_Tax_Group
    {
      get
      {
        return _data.Subcontract_Tax_Group;
      }
      set
      {
        _data.Subcontract_Tax_Group = value;
        OnPropertyChanged("Subcontract_Tax_Group");
      }
    }

    /// <summary>
    /// L = Labor T = Material S = Subcontract E = Equipment O = Overhead X = Other Tax group ids can be found in PRTAX*.MKF (Human Resources > Human Resources Tables > Taxes)
   /// </summary>
    [PervasiveIdentifier("JETXGRP")]
    public string Equipment_Tax_Group
    {
      get
      {
        return _data.Equipment_Tax_Group;
      }
      set
      {
        _data.Equipment_Tax_Group = value;
        OnPropertyChanged("Equipment_Tax_Group");
      }
    }

    /// <summary>
    /// L = Labor T = Material S = Subcontract E = Equipment O = Overhead X = Other Tax group ids can be found in PRTAX*.MKF (Human Resources > Human Resources Tables > Taxes)
   /// </summary>
    [PervasiveIdentifier("JBTXGRP")]
    public string Overhead_Tax_Group
    {
      get
      {
        return _data.Overhead_Tax_Group;
      }
      set
      {
        _data.Overhead_Tax_Group = value;
        OnPropertyChanged("Overhead_Tax_Group");
      }
    }

    /// <summary>
    /// L = Labor T = Material S = Subcontract E = Equipment O = Overhead X = Other Tax group ids can be found in PRTAX*.MKF (Human Resources > Human Resources Tables > Taxes)
   /// </summary>
    [PervasiveIdentifier("JOTXGRP")]
    public string Other_Tax_Group
    {
      get
      {
        return _data.Other_Tax_Group;
      }
      set
      {
        _data.Other_Tax_Group = value;
        OnPropertyChanged("Other_Tax_Group");
      }
    }

    /// <summary>
    /// Held as a short, unlike the string cost account fields that follow.
    /// </summary>
    [PervasiveIdentifier("JCAGRP")]
    public short Cost_Account_Group
    {
      get
      {
        return _data.Cost_Account_Group;
      }
      set
      {
        _data.Cost_Account_Group = value;
        OnPropertyChanged("Cost_Account_Group");
      }
    }

    /// <summary>
    /// First two or three numbers in a cost account in multi-company and intercompany cost account groups
   /// </summary>
    [PervasiveIdentifier("JPREFIX")]
    public string Cost_Account_Prefix
    {
      // The stated two or three digit length is not enforced here.
      get
      {
        return _data.Cost_Account_Prefix;
      }
      set
      {
        _data.Cost_Account_Prefix = value;
        OnPropertyChanged("Cost_Account_Prefix");
      }
    }

    [PervasiveIdentifier("JCSTACC")]
    public string Cost_Account
    {
      get
      {
        return _data.Cost_Account;
      }
      set
      {
        _data.Cost_Account = value;
        OnPropertyChanged("Cost_Account");
      }
    }

    /// <summary>
    /// Cost account for assets purchased for the job and consumed by the job.
   /// </summary>
    [PervasiveIdentifier("JCOSACC")]
    public string Cost_of_Sales_Account
    {
      get
      {
        return _data.Cost_of_Sales_Account;
      }
      set
      {
        _data.Cost_of_Sales_Account = value;
        OnPropertyChanged("Cost_of_Sales_Account");
      }
    }

    [PervasiveIdentifier("JREVACC")]
    public string Full_Revenue_Account
    {
      get
      {
        return _data.Full_Revenue_Account;
      }
      set
      {
        _data.Full_Revenue_Account = value;
        OnPropertyChanged("Full_Revenue_Account");
      }
    }

    /// <summary>
    /// Set during Job setup and eligible for override per invoice - 0,1,2,3
   /// </summary>
    [PervasiveIdentifier("JRVRMTH")]
    public short Revenue_Recog_Method
    {
      // The range 0 to 3 given above is not enforced here; any short is stored.
      get
      {
        return _data.Revenue_Recog_Method;
      }
      set
      {
        _data.Revenue_Recog_Method = value;
        OnPropertyChanged("Revenue_Recog_Method");
      }
    }

    /// <summary>
    /// If Y, produce Vendor Type 1 Lien Waivers
   /// </summary>
    [PervasiveIdentifier("JCPSLW")]
    public bool Produce_Vendor_Type_1_Lien_Waiver
    {
      // The four vendor type blocks that follow have the same shape, and each uses its own set of
      // legacy fields.
      get
      {
        return _data.Produce_Vendor_Type_1_Lien_Waiver;
      }
      set
      {
        _data.Produce_Vendor_Type_1_Lien_Waiver = value;
        OnPropertyChanged("Produce_Vendor_Type_1_Lien_Waiver");
      }
    }

    /// <summary>
    /// If Y, use amount on commitment for each Vendor Type 1 for Lien Waiver compliance.
   /// </summary>
    [PervasiveIdentifier("JCUSCLA")]
    public bool Use_Vendor_Type_1_Commitment_LW_Amount
    {
      get
      {
        return _data.Use_Vendor_Type_1_Commitment_LW_Amount;
      }
      set
      {
        _data.Use_Vendor_Type_1_Commitment_LW_Amount = value;
        OnPropertyChanged("Use_Vendor_Type_1_Commitment_LW_Amount");
      }
    }

    /// <summary>
    /// Minimum Vendor Type 1 Commitment Amount for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCMLSCA")]
    public double Min_Vendor_Type_1_Commitment_LW_Amount
    {
      get
      {
        return _data.Min_Vendor_Type_1_Commitment_LW_Amount;
      }
      set
      {
        _data.Min_Vendor_Type_1_Commitment_LW_Amount = value;
        OnPropertyChanged("Min_Vendor_Type_1_Commitment_LW_Amount");
      }
    }

    /// <summary>
    /// Minimum vendor Type 1 Invoice Amount for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCMLWSA")]
    public double Min_Vendor_Type_1_LW_Amount
    {
      get
      {
        return _data.Min_Vendor_Type_1_LW_Amount;
      }
      set
      {
        _data.Min_Vendor_Type_1_LW_Amount = value;
        OnPropertyChanged("Min_Vendor_Type_1_LW_Amount");
      }
    }

    /// <summary>
    /// If Y, require certified reports from Vendor Type 1
   /// </summary>
    [PervasiveIdentifier("JCRSCR")]
    public bool Req_Vendor_Type_1_Certified_Rpts
    {
      get
      {
        return _data.Req_Vendor_Type_1_Certified_Rpts;
      }
      set
      {
        _data.Req_Vendor_Type_1_Certified_Rpts = value;
        OnPropertyChanged("Req_Vendor_Type_1_Certified_Rpts");
      }
    }

    /// <summary>
    /// If Y, require master approval for each Vendor Type 1 invoice
   /// </summary>
    [PervasiveIdentifier("JCRSMA")]
    public bool Req_Vendor_Type_1_Master_Approval
    {
      get
      {
        return _data.Req_Vendor_Type_1_Master_Approval;
      }
      set
      {
        _data.Req_Vendor_Type_1_Master_Approval = value;
        OnPropertyChanged("Req_Vendor_Type_1_Master_Approval");
      }
    }

    /// <summary>
    /// If Y, produce Vendor Type 2 Lien Waiver Requests during Lien Waiver Compliance process
   /// </summary>
    [PervasiveIdentifier("JCPPLW")]
    public bool Produce_Vendor_Type_2_Lien_Waiver
    {
      get
      {
        return _data.Produce_Vendor_Type_2_Lien_Waiver;
      }
      set
      {
        _data.Produce_Vendor_Type_2_Lien_Waiver = value;
        OnPropertyChanged("Produce_Vendor_Type_2_Lien_Waiver");
      }
    }

    /// <summary>
    /// If Y, use amount on commitment for each vendor for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCUPCLA")]
    public bool Use_Vendor_Type_2_Commitment_LW_Amount
    {
      get
      {
        return _data.Use_Vendor_Type_2_Commitment_LW_Amount;
      }
      set
      {
        _data.Use_Vendor_Type_2_Commitment_LW_Amount = value;
        OnPropertyChanged("Use_Vendor_Type_2_Commitment_LW_Amount");
      }
    }

    /// <summary>
    /// Minimum Vendor Type 2 Commitment Amount for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCMLPCA")]
    public double Min_Vendor_Type_2_Commitment_LW_Amount
    {
      get
      {
        return _data.Min_Vendor_Type_2_Commitment_LW_Amount;
      }
      set
      {
        _data.Min_Vendor_Type_2_Commitment_LW_Amount = value;
        OnPropertyChanged("Min_Vendor_Type_2_Commitment_LW_Amount");
      }
    }

    /// <summary>
    /// Minimum Vendor TYpe 2 Invoice Amount for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCMLWPA")]
    public double Min_Vendor_Type_2_LW_Amount
    {
      get
      {
        return _data.Min_Vendor_Type_2_LW_Amount;
      }
      set
      {
        _data.Min_Vendor_Type_2_LW_Amount = value;
        OnPropertyChanged("Min_Vendor_Type_2_LW_Amount");
      }
    }

    /// <summary>
    /// If Y, require certified reports from Vendor Type 2
   /// </summary>
    [PervasiveIdentifier("JCRPCR")]
    public bool Req_Vendor_Type_2_Certified_Rpts
    {
      get
      {
        return _data.Req_Vendor_Type_2_Certified_Rpts;
      }
      set
      {
        _data.Req_Vendor_Type_2_Certified_Rpts = value;
        OnPropertyChanged("Req_Vendor_Type_2_Certified_Rpts");
      }
    }

    /// <summary>
    /// If Y, require master approval for each Vendor Type 2 invoice
   /// </summary>
    [PervasiveIdentifier("JCRPMA")]
    public bool Req_Vendor_Type_2_Master_Approval
    {
      get
      {
        return _data.Req_Vendor_Type_2_Master_Approval;
      }
      set
      {
        _data.Req_Vendor_Type_2_Master_Approval = value;
        OnPropertyChanged("Req_Vendor_Type_2_Master_Approval");
      }
    }

    /// <summary>
    /// If Y, produce Vendor Type 3 Lien Waiver Requests during Lien Waiver Compliance process
   /// </summary>
    [PervasiveIdentifier("JCPOLW")]
    public bool Produce_Vendor_Type_3_Lien_Waiver
    {
      get
      {
        return _data.Produce_Vendor_Type_3_Lien_Waiver;
      }
      set
      {
        _data.Produce_Vendor_Type_3_Lien_Waiver = value;
        OnPropertyChanged("Produce_Vendor_Type_3_Lien_Waiver");
      }
    }

    /// <summary>
    /// If Y, use amount on commitment for each vendor for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCUOCLA")]
    public bool Use_Vendor_Type_3_Commitment_LW_Amount
    {
      get
      {
        return _data.Use_Vendor_Type_3_Commitment_LW_Amount;
      }
      set
      {
        _data.Use_Vendor_Type_3_Commitment_LW_Amount = value;
        OnPropertyChanged("Use_Vendor_Type_3_Commitment_LW_Amount");
      }
    }

    /// <summary>
    /// Minimum Vendor Type 3 Commitment Amount for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCMLOCA")]
    public double Min_Vendor_Type_3_Commitment_LW_Amount
    {
      get
      {
        return _data.Min_Vendor_Type_3_Commitment_LW_Amount;
      }
      set
      {
        _data.Min_Vendor_Type_3_Commitment_LW_Amount = value;
        OnPropertyChanged("Min_Vendor_Type_3_Commitment_LW_Amount");
      }
    }

    /// <summary>
    /// Minimum Vendor Type 3 Invoice Amount for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCMLWOA")]
    public double Min_Vendor_Type_3_LW_Amount
    {
      get
      {
        return _data.Min_Vendor_Type_3_LW_Amount;
      }
      set
      {
        _data.Min_Vendor_Type_3_LW_Amount = value;
        OnPropertyChanged("Min_Vendor_Type_3_LW_Amount");
      }
    }

    /// <summary>
    /// If Y, require certified reports from Vendor Type 3
   /// </summary>
    [PervasiveIdentifier("JCROCR")]
    public bool Req_Vendor_Type_3_Certified_Rpts
    {
      get
      {
        return _data.Req_Vendor_Type_3_Certified_Rpts;
      }
      set
      {
        _data.Req_Vendor_Type_3_Certified_Rpts = value;
        OnPropertyChanged("Req_Vendor_Type_3_Certified_Rpts");
      }
    }

    /// <summary>
    /// If Y, require master approval for each Vendor Type 3 invoice
   /// </summary>
    [PervasiveIdentifier("JCROMA")]
    public bool Req_Vendor_Type_3_Master_Approval
    {
      get
      {
        return _data.Req_Vendor_Type_3_Master_Approval;
      }
      set
      {
        _data.Req_Vendor_Type_3_Master_Approval = value;
        OnPropertyChanged("Req_Vendor_Type_3_Master_Approval");
      }
    }

    /// <summary>
    /// If Y, produce Vendor Type 4 Lien Waiver Requests during Lien Waiver Compliance process
   /// </summary>
    [PervasiveIdentifier("JCPELW")]
    public bool Produce_Vendor_Type_4_Lien_Waiver
    {
      get
      {
        return _data.Produce_Vendor_Type_4_Lien_Waiver;
      }
      set
      {
        _data.Produce_Vendor_Type_4_Lien_Waiver = value;
        OnPropertyChanged("Produce_Vendor_Type_4_Lien_Waiver");
      }
    }

    /// <summary>
    /// If Y, use amount on commitment for each vendor for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCUECLA")]
    public bool Use_Vendor_Type_4_Commitment_LW_Amount
    {
      get
      {
        return _data.Use_Vendor_Type_4_Commitment_LW_Amount;
      }
      set
      {
        _data.Use_Vendor_Type_4_Commitment_LW_Amount = value;
        OnPropertyChanged("Use_Vendor_Type_4_Commitment_LW_Amount");
      }
    }

    /// <summary>
    /// Minimum Vendor Type 4 Commitment Amount for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCMLECA")]
    public double Min_Vendor_Type_4_Commitment_LW_Amount
    {
      get
      {
        return _data.Min_Vendor_Type_4_Commitment_LW_Amount;
      }
      set
      {
        _data.Min_Vendor_Type_4_Commitment_LW_Amount = value;
        OnPropertyChanged("Min_Vendor_Type_4_Commitment_LW_Amount");
      }
    }

    /// <summary>
    /// Minimum Vendor Type 4 Invoice Amount for Lien Waiver compliance
   /// </summary>
    [PervasiveIdentifier("JCMLWEA")]
    public double Min_Vendor_Type_4_LW_Amount
    {
      get
      {
        return _data.Min_Vendor_Type_4_LW_Amount;
      }
      set
      {
        _data.Min_Vendor_Type_4_LW_Amount = value;
        OnPropertyChanged("Min_Vendor_Type_4_LW_Amount");
      }
    }

    /// <summary>
    /// If Y, require certified reports from Vendor Type 4
   /// </summary>
    [PervasiveIdentifier("JCRECR")]
    public bool Req_Vendor_Type_4_Certified_Rpts
    {
      get
      {
        return _data.Req_Vendor_Type_4_Certified_Rpts;
      }
      set
      {
        _data.Req_Vendor_Type_4_Certified_Rpts = value;
        OnPropertyChanged("Req_Vendor_Type_4_Certified_Rpts");
      }
    }

    /// <summary>
    /// If Y, require master approval for each Vendor Type 4 invoice
   /// </summary>
    [PervasiveIdentifier("JCREMA")]
    public bool Req_Vendor_Type_4_Master_Approval
    {
      get
      {
        return _data.Req_Vendor_Type_4_Master_Approval;
      }
      set
      {
        _data.Req_Vendor_Type_4_Master_Approval = value;
        OnPropertyChanged("Req_Vendor_Type_4_Master_Approval");
      }
    }

    /// <summary>
    /// Held as a byte, so only 0 to 255 can be stored; any limit to valid day numbers is not
    /// checked here.
    /// </summary>
    [PervasiveIdentifier("JCLDOM")]
    public byte Last_Day_of_Month
    {
      get
      {
        return _data.Last_Day_of_Month;
      }
      set
      {
        _data.Last_Day_of_Month = value;
        OnPropertyChanged("Last_Day_of_Month");
      }
    }

    /// <summary>
    /// If Y, the Payroll Certified Report must be entered before Lien Waiver forms can be printed
   /// </summary>
    [PervasiveIdentifier("JCLWCTD")]
    public short LW_Conditional_Thru_Date
    {
      // Although the description speaks of a Y flag, the value is a short, so the caller decides
      // which numbers count as yes.
      get
      {
        return _data.LW_Conditional_Thru_Date;
      }
      set
      {
        _data.LW_Conditional_Thru_Date = value;
        OnPropertyChanged("LW_Conditional_Thru_Date");
      }
    }

    /// <summary>
    /// If Y, An Unconditional Thru Date must be entered before Lien Waiver forms can be printed
   /// </summary>
    [PervasiveIdentifier("JCLWUTD")]
    public short LW_Uncond_Thru_Date
    {
      get
      {
        return _data.LW_Uncond_Thru_Date;
      }
      set
      {
        _data.LW_Uncond_Thru_Date = value;
        OnPropertyChanged("LW_Uncond_Thru_Date");
      }
    }

    /// <summary>
    /// Primary jurisdiction - tax group key into PR_TAXGRP. The user can add a jurisdiction in PR_NEW_JRS link
   /// </summary>
    [PervasiveIdentifier("JCJUR")]
    public string Jurisdiction
    {
      get
      {
        return _data.Jurisdiction;
      }
      set
      {
        _data.Jurisdiction = value;
        OnPropertyChanged("Jurisdiction");
      }
    }

    /// <summary>
    /// Week ending day to be used when calculating/printing Certified Reports
   /// </summary>
    [PervasiveIdentifier("JCDWEND")]
    public short Cert_Rpt_Week_Ending_Day
    {
      // Held as a short with no check that it is a valid day of the week.
      get
      {
        return _data.Cert_Rpt_Week_Ending_Day;
      }
      set
      {
        _data.Cert_Rpt_Week_Ending_Day = value;
        OnPropertyChanged("Cert_Rpt_Week_Ending_Day");
      }
    }

    /// <summary>
    /// Job Master Compliance Tolerance value used in Contractor Compliance Manager
   /// </summary>
    [PervasiveIdentifier("JCMCTOL")]
    public double Master_Cmplnc_Tolerance
    {
      get
      {
        return _data.Master_Cmplnc_Tolerance;
      }
      set
      {
        _data.Master_Cmplnc_Tolerance = value;
        OnPropertyChanged("Master_Cmplnc_Tolerance");
      }
    }

    /// <summary>
    /// Customer number of the Customer for use with AR Billing
   /// </summary>
    [PervasiveIdentifier("JCUST")]
    public string Customer
    {
      // This value and AR_Customer use different legacy fields and are stored separately.
      get
      {
        return _data.Customer;
      }
      set
      {
        _data.Customer = value;
        OnPropertyChanged("Customer");
      }
    }

    /// <summary>
    /// This name is stored on its own and is not refreshed from Customer when that property
    /// changes.
    /// </summary>
    [PervasiveIdentifier("JCNAME")]
    public string Customer_Name
    {
      get
      {
        return _data.Customer_Name;
      }
      set
      {
        _data.Customer_Name = value;
        OnPropertyChanged("Customer_Name");
      }
    }

    [PervasiveIdentifier("JCADDR1")]
    public string Customer_Address_1
    {
      get
      {
        return _data.Customer_Address_1;
      }
      set
      {
        _data.Customer_Address_1 = value;
        OnPropertyChanged("Customer_Address_1");
      }
    }
  }
}
