#pragma warning disable CS0169
#pragma warning disable CS0219
#pragma warning disable CS0414

namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json;

    /// <summary>
    /// Business object class for the [dbo].[JCM_MASTER__JOB_SETTINGS] table.
    /// </summary>
    [GeneratedCode("Thoth", "1.0.0.0")]
    
    public class JCM_MASTER__JOB_SETTINGS : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {

        #region Member Properties

        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 15
        /// </summary>
        public string Job
        {
            get
            {
                return _Job;
            }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Job", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Job.Length cannot be greater than 15.");

                _Job = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Job;
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 35
        /// </summary>
        [JsonIgnore]
        public string Address_1
        {
            get
            {
                return _Address_1;
            }
            set
            {
                if (value != null && value.Length > 35)
                    throw new ArgumentOutOfRangeException("Address_1", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Address_1.Length cannot be greater than 35.");

                _Address_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Address_1;
        public string Address1
        {
            get => Address_1;
            set => Address_1 = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 35
        /// </summary>
        [JsonIgnore]
        public string Address_2
        {
            get
            {
                return _Address_2;
            }
            set
            {
                if (value != null && value.Length > 35)
                    throw new ArgumentOutOfRangeException("Address_2", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Address_2.Length cannot be greater than 35.");

                _Address_2 = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Address_2;
        public string Address2
        {
            get => Address_2;
            set => Address_2 = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 20
        /// </summary>
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                if (value != null && value.Length > 20)
                    throw new ArgumentOutOfRangeException("City", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.City.Length cannot be greater than 20.");

                _City = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _City;
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 9
        /// </summary>
        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                if (value != null && value.Length > 9)
                    throw new ArgumentOutOfRangeException("State", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.State.Length cannot be greater than 9.");

                _State = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _State;
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 15
        /// </summary>
        [JsonIgnore]
        public string ZIP_Code
        {
            get
            {
                return _ZIP_Code;
            }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("ZIP_Code", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.ZIP_Code.Length cannot be greater than 15.");

                _ZIP_Code = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _ZIP_Code;
        public string ZIPCode
        {
            get => ZIP_Code;
            set => ZIP_Code = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Status", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Status.Length cannot be greater than 25.");

                _Status = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Status;
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 20
        /// </summary>
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                if (value != null && value.Length > 20)
                    throw new ArgumentOutOfRangeException("Type", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Type.Length cannot be greater than 20.");

                _Type = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Type;
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 35
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (value != null && value.Length > 35)
                    throw new ArgumentOutOfRangeException("Description", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Description.Length cannot be greater than 35.");

                _Description = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Description;
        [JsonIgnore]
        public bool? Use_PJ_Change_Management
        {
            get
            {
                return _Use_PJ_Change_Management;
            }
            set
            {
                _Use_PJ_Change_Management = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Use_PJ_Change_Management;
        public bool? UsePJChangeManagement
        {
            get => Use_PJ_Change_Management;
            set => Use_PJ_Change_Management = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        public string Extras
        {
            get
            {
                return _Extras;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Extras", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Extras.Length cannot be greater than 25.");

                _Extras = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Extras;
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 15
        /// </summary>
        [JsonIgnore]
        public string AR_Customer
        {
            get
            {
                return _AR_Customer;
            }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("AR_Customer", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.AR_Customer.Length cannot be greater than 15.");

                _AR_Customer = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _AR_Customer;
        public string ARCustomer
        {
            get => AR_Customer;
            set => AR_Customer = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 30
        /// </summary>
        [JsonIgnore]
        public string Cost_Account
        {
            get
            {
                return _Cost_Account;
            }
            set
            {
                if (value != null && value.Length > 30)
                    throw new ArgumentOutOfRangeException("Cost_Account", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Cost_Account.Length cannot be greater than 30.");

                _Cost_Account = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Cost_Account;
        public string CostAccount
        {
            get => Cost_Account;
            set => Cost_Account = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 20
        /// </summary>
        [JsonIgnore]
        public string Revenue_Account
        {
            get
            {
                return _Revenue_Account;
            }
            set
            {
                if (value != null && value.Length > 20)
                    throw new ArgumentOutOfRangeException("Revenue_Account", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Revenue_Account.Length cannot be greater than 20.");

                _Revenue_Account = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Revenue_Account;
        public string RevenueAccount
        {
            get => Revenue_Account;
            set => Revenue_Account = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 11
        /// </summary>
        [JsonIgnore]
        public string Job_Tax_Group
        {
            get
            {
                return _Job_Tax_Group;
            }
            set
            {
                if (value != null && value.Length > 11)
                    throw new ArgumentOutOfRangeException("Job_Tax_Group", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Job_Tax_Group.Length cannot be greater than 11.");

                _Job_Tax_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Job_Tax_Group;
        public string JobTaxGroup
        {
            get => Job_Tax_Group;
            set => Job_Tax_Group = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        [JsonIgnore]
        public string Billing_Method
        {
            get
            {
                return _Billing_Method;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Billing_Method", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Billing_Method.Length cannot be greater than 25.");

                _Billing_Method = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Billing_Method;
        public string BillingMethod
        {
            get => Billing_Method;
            set => Billing_Method = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        [JsonIgnore]
        public string Billing_Level
        {
            get
            {
                return _Billing_Level;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Billing_Level", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Billing_Level.Length cannot be greater than 25.");

                _Billing_Level = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Billing_Level;
        public string BillingLevel
        {
            get => Billing_Level;
            set => Billing_Level = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Retainage_Percent
        {
            get
            {
                return _Retainage_Percent;
            }
            set
            {
                _Retainage_Percent = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Retainage_Percent;
        public decimal? RetainagePercent
        {
            get => Retainage_Percent;
            set => Retainage_Percent = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Exempt_from_Finance_Charge
        {
            get
            {
                return _Exempt_from_Finance_Charge;
            }
            set
            {
                _Exempt_from_Finance_Charge = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Exempt_from_Finance_Charge;
        public bool? ExemptfromFinanceCharge
        {
            get => Exempt_from_Finance_Charge;
            set => Exempt_from_Finance_Charge = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        [JsonIgnore]
        public string Finance_Charge_Type
        {
            get
            {
                return _Finance_Charge_Type;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Finance_Charge_Type", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Finance_Charge_Type.Length cannot be greater than 25.");

                _Finance_Charge_Type = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Finance_Charge_Type;
        public string FinanceChargeType
        {
            get => Finance_Charge_Type;
            set => Finance_Charge_Type = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Finance_Charge_Percentage
        {
            get
            {
                return _Finance_Charge_Percentage;
            }
            set
            {
                _Finance_Charge_Percentage = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Finance_Charge_Percentage;
        public decimal? FinanceChargePercentage
        {
            get => Finance_Charge_Percentage;
            set => Finance_Charge_Percentage = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Finance_Charge_Flat_Rate
        {
            get
            {
                return _Finance_Charge_Flat_Rate;
            }
            set
            {
                _Finance_Charge_Flat_Rate = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Finance_Charge_Flat_Rate;
        public decimal? FinanceChargeFlatRate
        {
            get => Finance_Charge_Flat_Rate;
            set => Finance_Charge_Flat_Rate = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        [JsonIgnore]
        public string Daily_Entry_Control
        {
            get
            {
                return _Daily_Entry_Control;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Daily_Entry_Control", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Daily_Entry_Control.Length cannot be greater than 25.");

                _Daily_Entry_Control = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Daily_Entry_Control;
        public string DailyEntryControl
        {
            get => Daily_Entry_Control;
            set => Daily_Entry_Control = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 26
        /// </summary>
        [JsonIgnore]
        public string Certified_Project
        {
            get
            {
                return _Certified_Project;
            }
            set
            {
                if (value != null && value.Length > 26)
                    throw new ArgumentOutOfRangeException("Certified_Project", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Certified_Project.Length cannot be greater than 26.");

                _Certified_Project = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Certified_Project;
        public string CertifiedProject
        {
            get => Certified_Project;
            set => Certified_Project = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? On_Hold
        {
            get
            {
                return _On_Hold;
            }
            set
            {
                _On_Hold = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _On_Hold;
        public bool? OnHold
        {
            get => On_Hold;
            set => On_Hold = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 15
        /// </summary>
        public string Authorization
        {
            get
            {
                return _Authorization;
            }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Authorization", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Authorization.Length cannot be greater than 15.");

                _Authorization = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Authorization;
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 15
        /// </summary>
        [JsonIgnore]
        public string Bank_Account
        {
            get
            {
                return _Bank_Account;
            }
            set
            {
                if (value != null && value.Length > 15)
                    throw new ArgumentOutOfRangeException("Bank_Account", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Bank_Account.Length cannot be greater than 15.");

                _Bank_Account = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Bank_Account;
        public string BankAccount
        {
            get => Bank_Account;
            set => Bank_Account = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 11
        /// </summary>
        [JsonIgnore]
        public string Labor_Tax_Group
        {
            get
            {
                return _Labor_Tax_Group;
            }
            set
            {
                if (value != null && value.Length > 11)
                    throw new ArgumentOutOfRangeException("Labor_Tax_Group", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Labor_Tax_Group.Length cannot be greater than 11.");

                _Labor_Tax_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Labor_Tax_Group;
        public string LaborTaxGroup
        {
            get => Labor_Tax_Group;
            set => Labor_Tax_Group = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 11
        /// </summary>
        [JsonIgnore]
        public string Material_Tax_Group
        {
            get
            {
                return _Material_Tax_Group;
            }
            set
            {
                if (value != null && value.Length > 11)
                    throw new ArgumentOutOfRangeException("Material_Tax_Group", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Material_Tax_Group.Length cannot be greater than 11.");

                _Material_Tax_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Material_Tax_Group;
        public string MaterialTaxGroup
        {
            get => Material_Tax_Group;
            set => Material_Tax_Group = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 11
        /// </summary>
        [JsonIgnore]
        public string Subcontract_Tax_Group
        {
            get
            {
                return _Subcontract_Tax_Group;
            }
            set
            {
                if (value != null && value.Length > 11)
                    throw new ArgumentOutOfRangeException("Subcontract_Tax_Group", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Subcontract_Tax_Group.Length cannot be greater than 11.");

                _Subcontract_Tax_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Subcontract_Tax_Group;
        public string SubcontractTaxGroup
        {
            get => Subcontract_Tax_Group;
            set => Subcontract_Tax_Group = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 11
        /// </summary>
        [JsonIgnore]
        public string Equipment_Tax_Group
        {
            get
            {
                return _Equipment_Tax_Group;
            }
            set
            {
                if (value != null && value.Length > 11)
                    throw new ArgumentOutOfRangeException("Equipment_Tax_Group", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Equipment_Tax_Group.Length cannot be greater than 11.");

                _Equipment_Tax_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Equipment_Tax_Group;
        public string EquipmentTaxGroup
        {
            get => Equipment_Tax_Group;
            set => Equipment_Tax_Group = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 11
        /// </summary>
        [JsonIgnore]
        public string Overhead_Tax_Group
        {
            get
            {
                return _Overhead_Tax_Group;
            }
            set
            {
                if (value != null && value.Length > 11)
                    throw new ArgumentOutOfRangeException("Overhead_Tax_Group", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Overhead_Tax_Group.Length cannot be greater than 11.");

                _Overhead_Tax_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Overhead_Tax_Group;
        public string OverheadTaxGroup
        {
            get => Overhead_Tax_Group;
            set => Overhead_Tax_Group = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 11
        /// </summary>
        [JsonIgnore]
        public string Other_Tax_Group
        {
            get
            {
                return _Other_Tax_Group;
            }
            set
            {
                if (value != null && value.Length > 11)
                    throw new ArgumentOutOfRangeException("Other_Tax_Group", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Other_Tax_Group.Length cannot be greater than 11.");

                _Other_Tax_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Other_Tax_Group;
        public string OtherTaxGroup
        {
            get => Other_Tax_Group;
            set => Other_Tax_Group = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        [JsonIgnore]
        public string Cost_Account_Group
        {
            get
            {
                return _Cost_Account_Group;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Cost_Account_Group", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Cost_Account_Group.Length cannot be greater than 25.");

                _Cost_Account_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Cost_Account_Group;
        public string CostAccountGroup
        {
            get => Cost_Account_Group;
            set => Cost_Account_Group = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 27
        /// </summary>
        [JsonIgnore]
        public string Cost_Account_Prefix
        {
            get
            {
                return _Cost_Account_Prefix;
            }
            set
            {
                if (value != null && value.Length > 27)
                    throw new ArgumentOutOfRangeException("Cost_Account_Prefix", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Cost_Account_Prefix.Length cannot be greater than 27.");

                _Cost_Account_Prefix = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Cost_Account_Prefix;
        public string CostAccountPrefix
        {
            get => Cost_Account_Prefix;
            set => Cost_Account_Prefix = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        [JsonIgnore]
        public string Revenue_Recog_Method
        {
            get
            {
                return _Revenue_Recog_Method;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Revenue_Recog_Method", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Revenue_Recog_Method.Length cannot be greater than 25.");

                _Revenue_Recog_Method = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Revenue_Recog_Method;
        public string RevenueRecogMethod
        {
            get => Revenue_Recog_Method;
            set => Revenue_Recog_Method = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Produce_Vendor_Type_1_Lien_Waiver
        {
            get
            {
                return _Produce_Vendor_Type_1_Lien_Waiver;
            }
            set
            {
                _Produce_Vendor_Type_1_Lien_Waiver = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Produce_Vendor_Type_1_Lien_Waiver;
        public bool? ProduceVendorType1LienWaiver
        {
            get => Produce_Vendor_Type_1_Lien_Waiver;
            set => Produce_Vendor_Type_1_Lien_Waiver = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Use_Vendor_Type_1_Commitment_LW_Amount
        {
            get
            {
                return _Use_Vendor_Type_1_Commitment_LW_Amount;
            }
            set
            {
                _Use_Vendor_Type_1_Commitment_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Use_Vendor_Type_1_Commitment_LW_Amount;
        public bool? UseVendorType1CommitmentLWAmount
        {
            get => Use_Vendor_Type_1_Commitment_LW_Amount;
            set => Use_Vendor_Type_1_Commitment_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Min_Vendor_Type_1_Commitment_LW_Amount
        {
            get
            {
                return _Min_Vendor_Type_1_Commitment_LW_Amount;
            }
            set
            {
                _Min_Vendor_Type_1_Commitment_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Min_Vendor_Type_1_Commitment_LW_Amount;
        public decimal? MinVendorType1CommitmentLWAmount
        {
            get => Min_Vendor_Type_1_Commitment_LW_Amount;
            set => Min_Vendor_Type_1_Commitment_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Min_Vendor_Type_1_LW_Amount
        {
            get
            {
                return _Min_Vendor_Type_1_LW_Amount;
            }
            set
            {
                _Min_Vendor_Type_1_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Min_Vendor_Type_1_LW_Amount;
        public decimal? MinVendorType1LWAmount
        {
            get => Min_Vendor_Type_1_LW_Amount;
            set => Min_Vendor_Type_1_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Req_Vendor_Type_1_Certified_Rpts
        {
            get
            {
                return _Req_Vendor_Type_1_Certified_Rpts;
            }
            set
            {
                _Req_Vendor_Type_1_Certified_Rpts = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Req_Vendor_Type_1_Certified_Rpts;
        public bool? ReqVendorType1CertifiedRpts
        {
            get => Req_Vendor_Type_1_Certified_Rpts;
            set => Req_Vendor_Type_1_Certified_Rpts = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Req_Vendor_Type_1_Master_Approval
        {
            get
            {
                return _Req_Vendor_Type_1_Master_Approval;
            }
            set
            {
                _Req_Vendor_Type_1_Master_Approval = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Req_Vendor_Type_1_Master_Approval;
        public bool? ReqVendorType1MasterApproval
        {
            get => Req_Vendor_Type_1_Master_Approval;
            set => Req_Vendor_Type_1_Master_Approval = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Produce_Vendor_Type_2_Lien_Waiver
        {
            get
            {
                return _Produce_Vendor_Type_2_Lien_Waiver;
            }
            set
            {
                _Produce_Vendor_Type_2_Lien_Waiver = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Produce_Vendor_Type_2_Lien_Waiver;
        public bool? ProduceVendorType2LienWaiver
        {
            get => Produce_Vendor_Type_2_Lien_Waiver;
            set => Produce_Vendor_Type_2_Lien_Waiver = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Use_Vendor_Type_2_Commitment_LW_Amount
        {
            get
            {
                return _Use_Vendor_Type_2_Commitment_LW_Amount;
            }
            set
            {
                _Use_Vendor_Type_2_Commitment_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Use_Vendor_Type_2_Commitment_LW_Amount;
        public bool? UseVendorType2CommitmentLWAmount
        {
            get => Use_Vendor_Type_2_Commitment_LW_Amount;
            set => Use_Vendor_Type_2_Commitment_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Min_Vendor_Type_2_Commitment_LW_Amount
        {
            get
            {
                return _Min_Vendor_Type_2_Commitment_LW_Amount;
            }
            set
            {
                _Min_Vendor_Type_2_Commitment_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Min_Vendor_Type_2_Commitment_LW_Amount;
        public decimal? MinVendorType2CommitmentLWAmount
        {
            get => Min_Vendor_Type_2_Commitment_LW_Amount;
            set => Min_Vendor_Type_2_Commitment_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Min_Vendor_Type_2_LW_Amount
        {
            get
            {
                return _Min_Vendor_Type_2_LW_Amount;
            }
            set
            {
                _Min_Vendor_Type_2_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Min_Vendor_Type_2_LW_Amount;
        public decimal? MinVendorType2LWAmount
        {
            get => Min_Vendor_Type_2_LW_Amount;
            set => Min_Vendor_Type_2_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Req_Vendor_Type_2_Certified_Rpts
        {
            get
            {
                return _Req_Vendor_Type_2_Certified_Rpts;
            }
            set
            {
                _Req_Vendor_Type_2_Certified_Rpts = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Req_Vendor_Type_2_Certified_Rpts;
        public bool? ReqVendorType2CertifiedRpts
        {
            get => Req_Vendor_Type_2_Certified_Rpts;
            set => Req_Vendor_Type_2_Certified_Rpts = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Req_Vendor_Type_2_Master_Approval
        {
            get
            {
                return _Req_Vendor_Type_2_Master_Approval;
            }
            set
            {
                _Req_Vendor_Type_2_Master_Approval = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Req_Vendor_Type_2_Master_Approval;
        public bool? ReqVendorType2MasterApproval
        {
            get => Req_Vendor_Type_2_Master_Approval;
            set => Req_Vendor_Type_2_Master_Approval = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Produce_Vendor_Type_3_Lien_Waiver
        {
            get
            {
                return _Produce_Vendor_Type_3_Lien_Waiver;
            }
            set
            {
                _Produce_Vendor_Type_3_Lien_Waiver = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Produce_Vendor_Type_3_Lien_Waiver;
        public bool? ProduceVendorType3LienWaiver
        {
            get => Produce_Vendor_Type_3_Lien_Waiver;
            set => Produce_Vendor_Type_3_Lien_Waiver = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Use_Vendor_Type_3_Commitment_LW_Amount
        {
            get
            {
                return _Use_Vendor_Type_3_Commitment_LW_Amount;
            }
            set
            {
                _Use_Vendor_Type_3_Commitment_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Use_Vendor_Type_3_Commitment_LW_Amount;
        public bool? UseVendorType3CommitmentLWAmount
        {
            get => Use_Vendor_Type_3_Commitment_LW_Amount;
            set => Use_Vendor_Type_3_Commitment_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Min_Vendor_Type_3_Commitment_LW_Amount
        {
            get
            {
                return _Min_Vendor_Type_3_Commitment_LW_Amount;
            }
            set
            {
                _Min_Vendor_Type_3_Commitment_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Min_Vendor_Type_3_Commitment_LW_Amount;
        public decimal? MinVendorType3CommitmentLWAmount
        {
            get => Min_Vendor_Type_3_Commitment_LW_Amount;
            set => Min_Vendor_Type_3_Commitment_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Min_Vendor_Type_3_LW_Amount
        {
            get
            {
                return _Min_Vendor_Type_3_LW_Amount;
            }
            set
            {
                _Min_Vendor_Type_3_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Min_Vendor_Type_3_LW_Amount;
        public decimal? MinVendorType3LWAmount
        {
            get => Min_Vendor_Type_3_LW_Amount;
            set => Min_Vendor_Type_3_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Req_Vendor_Type_3_Certified_Rpts
        {
            get
            {
                return _Req_Vendor_Type_3_Certified_Rpts;
            }
            set
            {
                _Req_Vendor_Type_3_Certified_Rpts = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Req_Vendor_Type_3_Certified_Rpts;
        public bool? ReqVendorType3CertifiedRpts
        {
            get => Req_Vendor_Type_3_Certified_Rpts;
            set => Req_Vendor_Type_3_Certified_Rpts = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Req_Vendor_Type_3_Master_Approval
        {
            get
            {
                return _Req_Vendor_Type_3_Master_Approval;
            }
            set
            {
                _Req_Vendor_Type_3_Master_Approval = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Req_Vendor_Type_3_Master_Approval;
        public bool? ReqVendorType3MasterApproval
        {
            get => Req_Vendor_Type_3_Master_Approval;
            set => Req_Vendor_Type_3_Master_Approval = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Produce_Vendor_Type_4_Lien_Waiver
        {
            get
            {
                return _Produce_Vendor_Type_4_Lien_Waiver;
            }
            set
            {
                _Produce_Vendor_Type_4_Lien_Waiver = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Produce_Vendor_Type_4_Lien_Waiver;
        public bool? ProduceVendorType4LienWaiver
        {
            get => Produce_Vendor_Type_4_Lien_Waiver;
            set => Produce_Vendor_Type_4_Lien_Waiver = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Use_Vendor_Type_4_Commitment_LW_Amount
        {
            get
            {
                return _Use_Vendor_Type_4_Commitment_LW_Amount;
            }
            set
            {
                _Use_Vendor_Type_4_Commitment_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Use_Vendor_Type_4_Commitment_LW_Amount;
        public bool? UseVendorType4CommitmentLWAmount
        {
            get => Use_Vendor_Type_4_Commitment_LW_Amount;
            set => Use_Vendor_Type_4_Commitment_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Min_Vendor_Type_4_Commitment_LW_Amount
        {
            get
            {
                return _Min_Vendor_Type_4_Commitment_LW_Amount;
            }
            set
            {
                _Min_Vendor_Type_4_Commitment_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Min_Vendor_Type_4_Commitment_LW_Amount;
        public decimal? MinVendorType4CommitmentLWAmount
        {
            get => Min_Vendor_Type_4_Commitment_LW_Amount;
            set => Min_Vendor_Type_4_Commitment_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Min_Vendor_Type_4_LW_Amount
        {
            get
            {
                return _Min_Vendor_Type_4_LW_Amount;
            }
            set
            {
                _Min_Vendor_Type_4_LW_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Min_Vendor_Type_4_LW_Amount;
        public decimal? MinVendorType4LWAmount
        {
            get => Min_Vendor_Type_4_LW_Amount;
            set => Min_Vendor_Type_4_LW_Amount = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Req_Vendor_Type_4_Certified_Rpts
        {
            get
            {
                return _Req_Vendor_Type_4_Certified_Rpts;
            }
            set
            {
                _Req_Vendor_Type_4_Certified_Rpts = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Req_Vendor_Type_4_Certified_Rpts;
        public bool? ReqVendorType4CertifiedRpts
        {
            get => Req_Vendor_Type_4_Certified_Rpts;
            set => Req_Vendor_Type_4_Certified_Rpts = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public bool? Req_Vendor_Type_4_Master_Approval
        {
            get
            {
                return _Req_Vendor_Type_4_Master_Approval;
            }
            set
            {
                _Req_Vendor_Type_4_Master_Approval = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private bool? _Req_Vendor_Type_4_Master_Approval;
        public bool? ReqVendorType4MasterApproval
        {
            get => Req_Vendor_Type_4_Master_Approval;
            set => Req_Vendor_Type_4_Master_Approval = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public byte? Last_Day_of_Month
        {
            get
            {
                return _Last_Day_of_Month;
            }
            set
            {
                _Last_Day_of_Month = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private byte? _Last_Day_of_Month;
        public byte? LastDayofMonth
        {
            get => Last_Day_of_Month;
            set => Last_Day_of_Month = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        [JsonIgnore]
        public string LW_Conditional_Thru_Date
        {
            get
            {
                return _LW_Conditional_Thru_Date;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("LW_Conditional_Thru_Date", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.LW_Conditional_Thru_Date.Length cannot be greater than 25.");

                _LW_Conditional_Thru_Date = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _LW_Conditional_Thru_Date;
        public string LWConditionalThruDate
        {
            get => LW_Conditional_Thru_Date;
            set => LW_Conditional_Thru_Date = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        [JsonIgnore]
        public string LW_Uncond_Thru_Date
        {
            get
            {
                return _LW_Uncond_Thru_Date;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("LW_Uncond_Thru_Date", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.LW_Uncond_Thru_Date.Length cannot be greater than 25.");

                _LW_Uncond_Thru_Date = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _LW_Uncond_Thru_Date;
        public string LWUncondThruDate
        {
            get => LW_Uncond_Thru_Date;
            set => LW_Uncond_Thru_Date = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        public string Jurisdiction
        {
            get
            {
                return _Jurisdiction;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Jurisdiction", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Jurisdiction.Length cannot be greater than 25.");

                _Jurisdiction = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Jurisdiction;
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        [JsonIgnore]
        public string Cert_Rpt_Week_Ending_Day
        {
            get
            {
                return _Cert_Rpt_Week_Ending_Day;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Cert_Rpt_Week_Ending_Day", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Cert_Rpt_Week_Ending_Day.Length cannot be greater than 25.");

                _Cert_Rpt_Week_Ending_Day = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Cert_Rpt_Week_Ending_Day;
        public string CertRptWeekEndingDay
        {
            get => Cert_Rpt_Week_Ending_Day;
            set => Cert_Rpt_Week_Ending_Day = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        /// </summary>
        [JsonIgnore]
        public decimal? Master_Cmplnc_Tolerance
        {
            get
            {
                return _Master_Cmplnc_Tolerance;
            }
            set
            {
                _Master_Cmplnc_Tolerance = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Master_Cmplnc_Tolerance;
        public decimal? MasterCmplncTolerance
        {
            get => Master_Cmplnc_Tolerance;
            set => Master_Cmplnc_Tolerance = value;
        }
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 41
        /// </summary>
        public string Row_ID
        {
            get
            {
                return _Row_ID;
            }
            set
            {
                if (value != null && value.Length > 41)
                    throw new ArgumentOutOfRangeException("Row_ID", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Row_ID.Length cannot be greater than 41.");

                _Row_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Row_ID;
        /// <summary>
        /// Development notes for this column are:
        ///     SQL allows NULLs for this column.
        ///     Length = 25
        /// </summary>
        public string Row_Version
        {
            get
            {
                return _Row_Version;
            }
            set
            {
                if (value != null && value.Length > 25)
                    throw new ArgumentOutOfRangeException("Row_Version", "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS.Row_Version.Length cannot be greater than 25.");

                _Row_Version = value;
                _Modified = DateTime.UtcNow;
            }
        }
        private string _Row_Version;

        private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS¦UnitTest", "MP > Mobile Projects", "AI > Enter Time" };
        #endregion

        #region Stored procedures


        #region S

        public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_SETTINGS¦S]"))
                {
                    if (reader.HasRows)
                        JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                }
            }

            result._Dirty = false;
            return result;
        }

        public static List<JCM_MASTER__JOB_SETTINGS> SelectList(Sage.SQL.Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            var result = new List<JCM_MASTER__JOB_SETTINGS>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_SETTINGS¦S]"))
                {
                    if (reader.HasRows)
                        JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                }
            }

            return result;
        }
        #endregion
        #region B

        public static JCM_MASTER__JOB_SETTINGS SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_SETTINGS¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new JCM_MASTER__JOB_SETTINGS();
                        JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                        return result;
                    }
                }
            }

            return null;
        }

        public static PrimaryKeyContainer Select_By_Status(Sage.SQL.Transaction transaction, string Status, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Status", Status);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_SETTINGS¦B¦Status]"))
                {
                    if (reader.HasRows)
                        JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                }
            }

            return result;
        }
        public static PrimaryKeyContainer Select_By_Job(Sage.SQL.Transaction transaction, string Job, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_SETTINGS¦B¦Job]"))
                {
                    if (reader.HasRows)
                        JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                }
            }

            return result;
        }
        public static JCM_MASTER__JOB_SETTINGS SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_SETTINGS¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new JCM_MASTER__JOB_SETTINGS();
                        JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                        return result;
                    }
                }
            }

            return null;
        }

        public static List<JCM_MASTER__JOB_SETTINGS> SelectList_By_Status(Sage.SQL.Transaction transaction, string Status, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            var result = new List<JCM_MASTER__JOB_SETTINGS>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Status", Status);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_SETTINGS¦B¦Status]"))
                {
                    if (reader.HasRows)
                        JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                }
            }

            return result;
        }
        public static List<JCM_MASTER__JOB_SETTINGS> SelectList_By_Job(Sage.SQL.Transaction transaction, string Job, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            var result = new List<JCM_MASTER__JOB_SETTINGS>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_SETTINGS¦B¦Job]"))
                {
                    if (reader.HasRows)
                        JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Selects the JCM_MASTER__JOB_SETTINGS rows matching the where terms, in the given order.
        /// </summary>
        /// <param name="transaction">The transaction to execute this query.</param>
        /// <param name="whereTerms">The where terms used to build the SQL 'where' clause.</param>
        /// <param name="orderBy">The order by term used to create the 'order by' clause.</param>
        /// <returns>The matching JCM_MASTER__JOB_SETTINGS keyed by primary key.</returns>
        
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
    
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, Int32.MaxValue);
                    orderBy.Add("_Id"); // Add the primary key for uniqueness.
                }

                bool getTotalRowCount = ((orderBy.Skip != 0) || (orderBy.Take != Int32.MaxValue));
            
                whereTerms.BindParameters(command);
                string preDefines = String.Empty;
                if (whereTerms.NeedsDateNow())
                    preDefines = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                string selectCountAll = String.Empty;
                if (getTotalRowCount)
                    selectCountAll = String.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__JOB_SETTINGS] {0};", whereTerms.ToString());

                // Grab all identities in a temporary table so we won't have to worry about DML changing the result set!!
                var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__JOB_SETTINGS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__JOB_SETTINGS] {0} {1};
EXEC [dbo].[JCM_MASTER__JOB_SETTINGS¦B¦_Ids] @_Ids;", whereTerms.ToString(), orderBy.ToString(), preDefines, selectCountAll);

                sql = transaction.Connection.Database.AdjustCollation(sql);

                using (var reader = command.ExecuteQuery(sql))
                {
                    if (getTotalRowCount)
                    {
                        // Grab the total count
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);

                        // Grab the ordered result
                        if (reader.NextResult() && reader.HasRows)
                            JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                    }
                    else
                    {
                        // Grab the ordered result
                        if (reader.HasRows)
                            JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Selects the JCM_MASTER__JOB_SETTINGS rows matching the where terms, in the given order.
        /// </summary>
        /// <param name="transaction">The transaction to execute this query.</param>
        /// <param name="whereTerms">The where terms used to build the SQL 'where' clause.</param>
        /// <param name="orderBy">The order by term used to create the 'order by' clause.</param>
        /// <returns>The matching JCM_MASTER__JOB_SETTINGS in order.</returns>
        
        public static List<JCM_MASTER__JOB_SETTINGS> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new List<JCM_MASTER__JOB_SETTINGS>();

            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, Int32.MaxValue);
                    orderBy.Add("_Id"); // Add the primary key for uniqueness.
                }

                bool getTotalRowCount = ((orderBy.Skip != 0) || (orderBy.Take != Int32.MaxValue));
            
                whereTerms.BindParameters(command);
                string preDefines = String.Empty;
                if (whereTerms.NeedsDateNow())
                    preDefines = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                string selectCountAll = String.Empty;
                if (getTotalRowCount)
                    selectCountAll = String.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__JOB_SETTINGS] {0};", whereTerms.ToString());

                // Grab all identities in a temporary table so we won't have to worry about DML changing the result set!!
                var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__JOB_SETTINGS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__JOB_SETTINGS] {0} {1};
EXEC [dbo].[JCM_MASTER__JOB_SETTINGS¦B¦_Ids] @_Ids;", whereTerms.ToString(), orderBy.ToString(), preDefines, selectCountAll);

                sql = transaction.Connection.Database.AdjustCollation(sql);

                using (var reader = command.ExecuteQuery(sql))
                {
                    if (getTotalRowCount)
                    {
                        // Grab the total count
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);

                        // Grab the ordered result
                        if (reader.NextResult() && reader.HasRows)
                            JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                    }
                    else
                    {
                        // Grab the ordered result
                        if (reader.HasRows)
                            JCM_MASTER__JOB_SETTINGS.Read(reader, result);
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Selects the JCM_MASTER__JOB_SETTINGS rows matching the where terms, in the given order.
        /// </summary>
        /// <param name="transaction">The transaction to execute this query.</param>
        /// <param name="whereTerms">The where terms used to build the SQL 'where' clause.</param>
        /// <param name="orderBy">The order by term used to create the 'order by' clause.</param>
        /// <returns>The matching JCM_MASTER__JOB_SETTINGS with the total row count.</returns>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending); 
            }

            var result = new EnhancedList(JCM_MASTER__JOB_SETTINGS.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
            result.TotalRowCount = orderBy.TotalRowCount;

            return result;
        }

        /// <summary>
        /// Perform a grid search returning the indicated JCM_MASTER__JOB_SETTINGS objects.
        /// </summary>
        /// <param name="transaction">The transaction to execute this enhanced list.</param>
        /// <param name="whereTerms">The where terms used to build the SQL 'where' clause.</param>
        /// <param name="orderBy">The order by term used to create the 'order by' clause.</param>
        /// <param name="searchColumns">The search columns.</param>
        /// <param name="criteria">The search criteria.</param>
        public static EnhancedList GridSearch(
            Sage.SQL.Transaction transaction,
            WhereTerms whereTerms,
            OrderByTerms orderBy,
            List<IndexedSQLColumns> searchColumns,
            string criteria)
        {
            var regEx = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");

            var parsedValues = regEx.Matches(criteria)
                .Cast<Match>()
                .Where(m => m.Groups["match"].Success)
                .Select(m => m.Groups["match"].Value)
                .ToList();

            var searchWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
            foreach (var c in searchColumns)
            {
                var searchCriteria = new WhereTerms(Sage.SQL.DyadicOperator.And);

                foreach (var i in parsedValues.Where(x => !string.IsNullOrEmpty(x)))
                {
                    searchCriteria.Add(c,Sage.SQL.ComparisonOperator.Contains,i);
                }
                searchWhereTerms.Add(searchCriteria);
            }

            var qualificationWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);

            if (whereTerms != null && (whereTerms.ToString().Length > 0))
                qualificationWhereTerms.Add(whereTerms);

            if (searchColumns.Count > 0 && (parsedValues.Any(x => !string.IsNullOrEmpty(x))))
                qualificationWhereTerms.Add(searchWhereTerms);

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, qualificationWhereTerms, orderBy);
        }

        #region individual

        #region Get_Id


        public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);

                return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[JCM_MASTER__JOB_SETTINGS] WHERE [Row_ID] = @Row_ID;");
            }
        }
        #endregion

        #endregion

        
        public static Int64 SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
            
                whereTerms.BindParameters(command);
                var sql = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__JOB_SETTINGS] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (Int64)command.ExecuteScalar(sql);
            }
        }

        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();
            
                whereTerms.BindParameters(command);
                var sql = string.Format(
                    @"IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__JOB_SETTINGS] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);",
                    whereTerms);
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql);
            }
        }

        #endregion

        #region Identity management

        public static string[] SQLColumnNames { get; } = { "_Id", "_RowVersion", "Job", "Address_1", "Address_2", "City", "State", "ZIP_Code", "Status", "Type", "Description", "Use_PJ_Change_Management", "Extras", "AR_Customer", "Cost_Account", "Revenue_Account", "Job_Tax_Group", "Billing_Method", "Billing_Level", "Retainage_Percent", "Exempt_from_Finance_Charge", "Finance_Charge_Type", "Finance_Charge_Percentage", "Finance_Charge_Flat_Rate", "Daily_Entry_Control", "Certified_Project", "On_Hold", "Authorization", "Bank_Account", "Labor_Tax_Group", "Material_Tax_Group", "Subcontract_Tax_Group", "Equipment_Tax_Group", "Overhead_Tax_Group", "Other_Tax_Group", "Cost_Account_Group", "Cost_Account_Prefix", "Revenue_Recog_Method", "Produce_Vendor_Type_1_Lien_Waiver", "Use_Vendor_Type_1_Commitment_LW_Amount", "Min_Vendor_Type_1_Commitment_LW_Amount", "Min_Vendor_Type_1_LW_Amount", "Req_Vendor_Type_1_Certified_Rpts", "Req_Vendor_Type_1_Master_Approval", "Produce_Vendor_Type_2_Lien_Waiver", "Use_Vendor_Type_2_Commitment_LW_Amount", "Min_Vendor_Type_2_Commitment_LW_Amount", "Min_Vendor_Type_2_LW_Amount", "Req_Vendor_Type_2_Certified_Rpts", "Req_Vendor_Type_2_Master_Approval", "Produce_Vendor_Type_3_Lien_Waiver", "Use_Vendor_Type_3_Commitment_LW_Amount", "Min_Vendor_Type_3_Commitment_LW_Amount", "Min_Vendor_Type_3_LW_Amount", "Req_Vendor_Type_3_Certified_Rpts", "Req_Vendor_Type_3_Master_Approval", "Produce_Vendor_Type_4_Lien_Waiver", "Use_Vendor_Type_4_Commitment_LW_Amount", "Min_Vendor_Type_4_Commitment_LW_Amount", "Min_Vendor_Type_4_LW_Amount", "Req_Vendor_Type_4_Certified_Rpts", "Req_Vendor_Type_4_Master_Approval", "Last_Day_of_Month", "LW_Conditional_Thru_Date", "LW_Uncond_Thru_Date", "Jurisdiction", "Cert_Rpt_Week_Ending_Day", "Master_Cmplnc_Tolerance", "Row_ID", "Row_Version" };
        public string[] SQLColumnNamesList { get { return SQLColumnNames; } }
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            if (mobilePropertyName == "Address1") return "Address_1";
            if (mobilePropertyName == "Address2") return "Address_2";
            if (mobilePropertyName == "ZIPCode") return "ZIP_Code";
            if (mobilePropertyName == "UsePJChangeManagement") return "Use_PJ_Change_Management";
            if (mobilePropertyName == "ARCustomer") return "AR_Customer";
            if (mobilePropertyName == "CostAccount") return "Cost_Account";
            if (mobilePropertyName == "RevenueAccount") return "Revenue_Account";
            if (mobilePropertyName == "JobTaxGroup") return "Job_Tax_Group";
            if (mobilePropertyName == "BillingMethod") return "Billing_Method";
            if (mobilePropertyName == "BillingLevel") return "Billing_Level";
            if (mobilePropertyName == "RetainagePercent") return "Retainage_Percent";
            if (mobilePropertyName == "ExemptfromFinanceCharge") return "Exempt_from_Finance_Charge";
            if (mobilePropertyName == "FinanceChargeType") return "Finance_Charge_Type";
            if (mobilePropertyName == "FinanceChargePercentage") return "Finance_Charge_Percentage";
            if (mobilePropertyName == "FinanceChargeFlatRate") return "Finance_Charge_Flat_Rate";
            if (mobilePropertyName == "DailyEntryControl") return "Daily_Entry_Control";
            if (mobilePropertyName == "CertifiedProject") return "Certified_Project";
            if (mobilePropertyName == "OnHold") return "On_Hold";
            if (mobilePropertyName == "BankAccount") return "Bank_Account";
            if (mobilePropertyName == "LaborTaxGroup") return "Labor_Tax_Group";
            if (mobilePropertyName == "MaterialTaxGroup") return "Material_Tax_Group";
            if (mobilePropertyName == "SubcontractTaxGroup") return "Subcontract_Tax_Group";
            if (mobilePropertyName == "EquipmentTaxGroup") return "Equipment_Tax_Group";
            if (mobilePropertyName == "OverheadTaxGroup") return "Overhead_Tax_Group";
            if (mobilePropertyName == "OtherTaxGroup") return "Other_Tax_Group";
            if (mobilePropertyName == "CostAccountGroup") return "Cost_Account_Group";
            if (mobilePropertyName == "CostAccountPrefix") return "Cost_Account_Prefix";
            if (mobilePropertyName == "RevenueRecogMethod") return "Revenue_Recog_Method";
            if (mobilePropertyName == "ProduceVendorType1LienWaiver") return "Produce_Vendor_Type_1_Lien_Waiver";
            if (mobilePropertyName == "UseVendorType1CommitmentLWAmount") return "Use_Vendor_Type_1_Commitment_LW_Amount";
            if (mobilePropertyName == "MinVendorType1CommitmentLWAmount") return "Min_Vendor_Type_1_Commitment_LW_Amount";
            if (mobilePropertyName == "MinVendorType1LWAmount") return "Min_Vendor_Type_1_LW_Amount";
            if (mobilePropertyName == "ReqVendorType1CertifiedRpts") return "Req_Vendor_Type_1_Certified_Rpts";
            if (mobilePropertyName == "ReqVendorType1MasterApproval") return "Req_Vendor_Type_1_Master_Approval";
            if (mobilePropertyName == "ProduceVendorType2LienWaiver") return "Produce_Vendor_Type_2_Lien_Waiver";
            if (mobilePropertyName == "UseVendorType2CommitmentLWAmount") return "Use_Vendor_Type_2_Commitment_LW_Amount";
            if (mobilePropertyName == "MinVendorType2CommitmentLWAmount") return "Min_Vendor_Type_2_Commitment_LW_Amount";
            if (mobilePropertyName == "MinVendorType2LWAmount") return "Min_Vendor_Type_2_LW_Amount";
            if (mobilePropertyName == "ReqVendorType2CertifiedRpts") return "Req_Vendor_Type_2_Certified_Rpts";
            if (mobilePropertyName == "ReqVendorType2MasterApproval") return "Req_Vendor_Type_2_Master_Approval";
            if (mobilePropertyName == "ProduceVendorType3LienWaiver") return "Produce_Vendor_Type_3_Lien_Waiver";
            if (mobilePropertyName == "UseVendorType3CommitmentLWAmount") return "Use_Vendor_Type_3_Commitment_LW_Amount";
            if (mobilePropertyName == "MinVendorType3CommitmentLWAmount") return "Min_Vendor_Type_3_Commitment_LW_Amount";
            if (mobilePropertyName == "MinVendorType3LWAmount") return "Min_Vendor_Type_3_LW_Amount";
            if (mobilePropertyName == "ReqVendorType3CertifiedRpts") return "Req_Vendor_Type_3_Certified_Rpts";
            if (mobilePropertyName == "ReqVendorType3MasterApproval") return "Req_Vendor_Type_3_Master_Approval";
            if (mobilePropertyName == "ProduceVendorType4LienWaiver") return "Produce_Vendor_Type_4_Lien_Waiver";
            if (mobilePropertyName == "UseVendorType4CommitmentLWAmount") return "Use_Vendor_Type_4_Commitment_LW_Amount";
            if (mobilePropertyName == "MinVendorType4CommitmentLWAmount") return "Min_Vendor_Type_4_Commitment_LW_Amount";
            if (mobilePropertyName == "MinVendorType4LWAmount") return "Min_Vendor_Type_4_LW_Amount";
            if (mobilePropertyName == "ReqVendorType4CertifiedRpts") return "Req_Vendor_Type_4_Certified_Rpts";
            if (mobilePropertyName == "ReqVendorType4MasterApproval") return "Req_Vendor_Type_4_Master_Approval";
            if (mobilePropertyName == "LastDayofMonth") return "Last_Day_of_Month";
            if (mobilePropertyName == "LWConditionalThruDate") return "LW_Conditional_Thru_Date";
            if (mobilePropertyName == "LWUncondThruDate") return "LW_Uncond_Thru_Date";
            if (mobilePropertyName == "CertRptWeekEndingDay") return "Cert_Rpt_Week_Ending_Day";
            if (mobilePropertyName == "MasterCmplncTolerance") return "Master_Cmplnc_Tolerance";
            return mobilePropertyName;
        }


        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            var sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

            if (sqlColumnName == "Row_ID") return true;
            if (sqlColumnName == "Status") return true;
            if (sqlColumnName == "Job") return true;
            return false;
        }

        public enum IndexedSQLColumns
        {
            _Id,
            Job,
            Status,
            Row_ID,
        }


        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            Job,
            Address_1,
            Address_2,
            City,
            State,
            ZIP_Code,
            Status,
            Type,
            Description,
            Use_PJ_Change_Management,
            Extras,
            AR_Customer,
            Cost_Account,
            Revenue_Account,
            Job_Tax_Group,
            Billing_Method,
            Billing_Level,
            Retainage_Percent,
            Exempt_from_Finance_Charge,
            Finance_Charge_Type,
            Finance_Charge_Percentage,
            Finance_Charge_Flat_Rate,
            Daily_Entry_Control,
            Certified_Project,
            On_Hold,
            Authorization,
            Bank_Account,
            Labor_Tax_Group,
            Material_Tax_Group,
            Subcontract_Tax_Group,
            Equipment_Tax_Group,
            Overhead_Tax_Group,
            Other_Tax_Group,
            Cost_Account_Group,
            Cost_Account_Prefix,
            Revenue_Recog_Method,
            Produce_Vendor_Type_1_Lien_Waiver,
            Use_Vendor_Type_1_Commitment_LW_Amount,
            Min_Vendor_Type_1_Commitment_LW_Amount,
            Min_Vendor_Type_1_LW_Amount,
            Req_Vendor_Type_1_Certified_Rpts,
            Req_Vendor_Type_1_Master_Approval,
            Produce_Vendor_Type_2_Lien_Waiver,
            Use_Vendor_Type_2_Commitment_LW_Amount,
            Min_Vendor_Type_2_Commitment_LW_Amount,
            Min_Vendor_Type_2_LW_Amount,
            Req_Vendor_Type_2_Certified_Rpts,
            Req_Vendor_Type_2_Master_Approval,
            Produce_Vendor_Type_3_Lien_Waiver,
            Use_Vendor_Type_3_Commitment_LW_Amount,
            Min_Vendor_Type_3_Commitment_LW_Amount,
            Min_Vendor_Type_3_LW_Amount,
            Req_Vendor_Type_3_Certified_Rpts,
            Req_Vendor_Type_3_Master_Approval,
            Produce_Vendor_Type_4_Lien_Waiver,
            Use_Vendor_Type_4_Commitment_LW_Amount,
            Min_Vendor_Type_4_Commitment_LW_Amount,
            Min_Vendor_Type_4_LW_Amount,
            Req_Vendor_Type_4_Certified_Rpts,
            Req_Vendor_Type_4_Master_Approval,
            Last_Day_of_Month,
            LW_Conditional_Thru_Date,
            LW_Uncond_Thru_Date,
            Jurisdiction,
            Cert_Rpt_Week_Ending_Day,
            Master_Cmplnc_Tolerance,
            Row_ID,
            Row_Version,
        }


        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Job:
                        result.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Status:
                        result.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Row_ID:
                        result.Add(Convert.ToString(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }

            return result.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        result.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.Job:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Address_1:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Address_2:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.City:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.State:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.ZIP_Code:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Status:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Type:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Description:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Use_PJ_Change_Management:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Extras:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.AR_Customer:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Cost_Account:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Revenue_Account:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Job_Tax_Group:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Billing_Method:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Billing_Level:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Retainage_Percent:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Exempt_from_Finance_Charge:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Finance_Charge_Type:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Finance_Charge_Percentage:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Finance_Charge_Flat_Rate:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Daily_Entry_Control:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Certified_Project:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.On_Hold:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Authorization:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Bank_Account:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Labor_Tax_Group:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Material_Tax_Group:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Subcontract_Tax_Group:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Equipment_Tax_Group:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Overhead_Tax_Group:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Other_Tax_Group:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Cost_Account_Group:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Cost_Account_Prefix:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Revenue_Recog_Method:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Produce_Vendor_Type_1_Lien_Waiver:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Use_Vendor_Type_1_Commitment_LW_Amount:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Min_Vendor_Type_1_Commitment_LW_Amount:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Min_Vendor_Type_1_LW_Amount:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Req_Vendor_Type_1_Certified_Rpts:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Req_Vendor_Type_1_Master_Approval:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Produce_Vendor_Type_2_Lien_Waiver:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Use_Vendor_Type_2_Commitment_LW_Amount:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Min_Vendor_Type_2_Commitment_LW_Amount:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Min_Vendor_Type_2_LW_Amount:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Req_Vendor_Type_2_Certified_Rpts:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Req_Vendor_Type_2_Master_Approval:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Produce_Vendor_Type_3_Lien_Waiver:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Use_Vendor_Type_3_Commitment_LW_Amount:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Min_Vendor_Type_3_Commitment_LW_Amount:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Min_Vendor_Type_3_LW_Amount:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Req_Vendor_Type_3_Certified_Rpts:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Req_Vendor_Type_3_Master_Approval:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Produce_Vendor_Type_4_Lien_Waiver:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Use_Vendor_Type_4_Commitment_LW_Amount:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Min_Vendor_Type_4_Commitment_LW_Amount:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Min_Vendor_Type_4_LW_Amount:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Req_Vendor_Type_4_Certified_Rpts:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Req_Vendor_Type_4_Master_Approval:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Last_Day_of_Month:
                        result.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.LW_Conditional_Thru_Date:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.LW_Uncond_Thru_Date:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Jurisdiction:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Cert_Rpt_Week_Ending_Day:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Master_Cmplnc_Tolerance:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Row_ID:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Row_Version:
                        result.Add(Convert.ToString(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }

            return result.ToArray();
        }


        #endregion

        #region Read

        public static void Read(Sage.SQL.Reader reader, JCM_MASTER__JOB_SETTINGS item, ref Int32 columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Job = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Address_1 = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Address_2 = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.City = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.State = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.ZIP_Code = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Status = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Type = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Use_PJ_Change_Management = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Extras = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.AR_Customer = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Cost_Account = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Revenue_Account = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Job_Tax_Group = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Billing_Method = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Billing_Level = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Retainage_Percent = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Exempt_from_Finance_Charge = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Finance_Charge_Type = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Finance_Charge_Percentage = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Finance_Charge_Flat_Rate = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Daily_Entry_Control = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Certified_Project = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.On_Hold = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Authorization = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Bank_Account = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Labor_Tax_Group = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Material_Tax_Group = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Subcontract_Tax_Group = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Equipment_Tax_Group = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Overhead_Tax_Group = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Other_Tax_Group = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Cost_Account_Group = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Cost_Account_Prefix = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Revenue_Recog_Method = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Produce_Vendor_Type_1_Lien_Waiver = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Use_Vendor_Type_1_Commitment_LW_Amount = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Min_Vendor_Type_1_Commitment_LW_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Min_Vendor_Type_1_LW_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Req_Vendor_Type_1_Certified_Rpts = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Req_Vendor_Type_1_Master_Approval = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Produce_Vendor_Type_2_Lien_Waiver = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Use_Vendor_Type_2_Commitment_LW_Amount = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Min_Vendor_Type_2_Commitment_LW_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Min_Vendor_Type_2_LW_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Req_Vendor_Type_2_Certified_Rpts = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Req_Vendor_Type_2_Master_Approval = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Produce_Vendor_Type_3_Lien_Waiver = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Use_Vendor_Type_3_Commitment_LW_Amount = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Min_Vendor_Type_3_Commitment_LW_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Min_Vendor_Type_3_LW_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Req_Vendor_Type_3_Certified_Rpts = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Req_Vendor_Type_3_Master_Approval = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Produce_Vendor_Type_4_Lien_Waiver = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Use_Vendor_Type_4_Commitment_LW_Amount = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Min_Vendor_Type_4_Commitment_LW_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Min_Vendor_Type_4_LW_Amount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Req_Vendor_Type_4_Certified_Rpts = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Req_Vendor_Type_4_Master_Approval = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Last_Day_of_Month = reader.IsDBNull(columnIndex) ? (byte?)null : reader.GetByte(columnIndex);
            columnIndex++;
            item.LW_Conditional_Thru_Date = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.LW_Uncond_Thru_Date = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Jurisdiction = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Cert_Rpt_Week_Ending_Day = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Master_Cmplnc_Tolerance = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Row_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Row_Version = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;

            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, JCM_MASTER__JOB_SETTINGS item)
        {
            Int32 columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                Int32 columnIndex = 0;
                var item = new JCM_MASTER__JOB_SETTINGS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(new PrimaryKey(item._Id), item);
            }

            result._Dirty = false;
        }

        public static void Read(Sage.SQL.Reader reader, List<JCM_MASTER__JOB_SETTINGS> orderedResult)
        {
            while (reader.Read())
            {
                Int32 columnIndex = 0;
                var item = new JCM_MASTER__JOB_SETTINGS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        #endregion

        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other) : base(other) { }
            public PrimaryKey(JCM_MASTER__JOB_SETTINGS item) : base(item) { }
            
            public PrimaryKey(System.Guid id) : base(id) { }

            public static implicit operator PrimaryKey(System.Guid id) { return new PrimaryKey(id); }
            public static implicit operator System.Guid(PrimaryKey key) { return key.Id; }
            public static implicit operator PrimaryKey(JCM_MASTER__JOB_SETTINGS item) { return new PrimaryKey(item._Id); }
        }


        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, JCM_MASTER__JOB_SETTINGS>
        {
            private bool _dirty = false;
            private List<JCM_MASTER__JOB_SETTINGS> _deleted = new List<JCM_MASTER__JOB_SETTINGS>();

            public PrimaryKeyContainer() : base() { }

            /// <summary>
            /// Converte the PrimaryKeyContainer values into a simple list of results.
            /// </summary>
            public List<JCM_MASTER__JOB_SETTINGS> ToList() { return this.Values.ToList(); }

            public Nullable<Int32> TotalCount { get; set; }

            public bool _Dirty
            {
                get
                {
                    foreach(var item in this.Values)
                        if (item._Dirty)
                            return true;

                    return _dirty;
                }
                set { _dirty = value; }
            }

            public void EnrollInTransaction(Sage.SQL.Transaction transaction)
            {
                foreach(var item in this.Values)
                    transaction.EnrollRecord(item);
            }            

            public new void Add(PrimaryKey key, JCM_MASTER__JOB_SETTINGS item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(JCM_MASTER__JOB_SETTINGS item)
            {
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }

            public new void Clear()
            {
                _deleted.AddRange(this.Values);
                _dirty = true;
                base.Clear();
            }

            public new bool Remove(PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }

        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<JCM_MASTER__JOB_SETTINGS> list = new List<JCM_MASTER__JOB_SETTINGS>();

            public EnhancedList() { }
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            public EnhancedList(List<JCM_MASTER__JOB_SETTINGS> other) { list = other; }

            public void Add(JCM_MASTER__JOB_SETTINGS item) { list.Add(item); }
            public void AddRange(IEnumerable<JCM_MASTER__JOB_SETTINGS> items) { list.AddRange(items); }
            public Int32 BinarySearch(JCM_MASTER__JOB_SETTINGS item) { return list.BinarySearch(item); }
            public Int32 BinarySearch(JCM_MASTER__JOB_SETTINGS item, IComparer<JCM_MASTER__JOB_SETTINGS> comparer) { return list.BinarySearch(item, comparer); }
            public Int32 BinarySearch(Int32 index, Int32 count, JCM_MASTER__JOB_SETTINGS item, IComparer<JCM_MASTER__JOB_SETTINGS> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public Int32 Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public bool Contains(JCM_MASTER__JOB_SETTINGS item) { return list.Contains(item); }
            public void CopyTo(JCM_MASTER__JOB_SETTINGS[] array) { list.CopyTo(array); }
            public void CopyTo(JCM_MASTER__JOB_SETTINGS[] array, Int32 arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(Int32 index, JCM_MASTER__JOB_SETTINGS[] array, Int32 arrayIndex, Int32 count) { list.CopyTo(index, array, arrayIndex, count); }
            public Int32 Count { get { return list.Count; } }
            public bool Exists(Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.Exists(match); }
            public JCM_MASTER__JOB_SETTINGS Find(Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.Find(match); }
            public List<JCM_MASTER__JOB_SETTINGS> FindAll(Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.FindAll(match); }
            public Int32 FindIndex(Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.FindIndex(match); }
            public Int32 FindIndex(Int32 startIndex, Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.FindIndex(startIndex, match); }
            public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.FindIndex(startIndex, count, match); }
            public JCM_MASTER__JOB_SETTINGS FindLast(Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.FindLast(match); }
            public Int32 FindLastIndex(Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.FindLastIndex(match); }
            public Int32 FindLastIndex(Int32 startIndex, Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.FindLastIndex(startIndex, match); }
            public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<JCM_MASTER__JOB_SETTINGS> action) { list.ForEach(action); }
            public List<JCM_MASTER__JOB_SETTINGS>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public List<JCM_MASTER__JOB_SETTINGS> GetRange(Int32 index, Int32 count) { return list.GetRange(index, count); }
            public Int32 IndexOf(JCM_MASTER__JOB_SETTINGS item) { return list.IndexOf(item); }
            public Int32 IndexOf(JCM_MASTER__JOB_SETTINGS item, Int32 index) { return list.IndexOf(item, index); }
            public Int32 IndexOf(JCM_MASTER__JOB_SETTINGS item, Int32 index, Int32 count) { return list.IndexOf(item, index, count); }
            public void Insert(Int32 index, JCM_MASTER__JOB_SETTINGS item) { list.Insert(index, item); }
            public void InsertRange(Int32 index, IEnumerable<JCM_MASTER__JOB_SETTINGS> collection) { list.InsertRange(index, collection); }
            public Int32 LastIndexOf(JCM_MASTER__JOB_SETTINGS item) { return list.LastIndexOf(item); }
            public Int32 LastIndexOf(JCM_MASTER__JOB_SETTINGS item, Int32 index) { return list.LastIndexOf(item, index); }
            public Int32 LastIndexOf(JCM_MASTER__JOB_SETTINGS item, Int32 index, Int32 count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(JCM_MASTER__JOB_SETTINGS item) { return list.Remove(item); }
            public Int32 RemoveAll(Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.RemoveAll(match); }
            public void RemoveAt(Int32 index) { list.RemoveAt(index); }
            public void RemoveRange(Int32 index, Int32 count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(Int32 index, Int32 count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<JCM_MASTER__JOB_SETTINGS> comparison) { list.Sort(comparison); }
            public void Sort(IComparer<JCM_MASTER__JOB_SETTINGS> comparer) { list.Sort(comparer); }
            public void Sort(Int32 index, Int32 count, IComparer<JCM_MASTER__JOB_SETTINGS> comparer) { list.Sort(index, count, comparer); }
            public JCM_MASTER__JOB_SETTINGS[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(Predicate<JCM_MASTER__JOB_SETTINGS> match) { return list.TrueForAll(match); }

            public static implicit operator List<JCM_MASTER__JOB_SETTINGS>(EnhancedList eList) { return eList.list; }

            public Int64 TotalRowCount { get; set; }
        }

        public class ColumnInformation
        {
            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Job = new Sage.SQL.Column("Job", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column Address_1 = new Sage.SQL.Column("Address_1", Sage.SQL.Datatype.NVarchar, true, 0, 35, null, null, null, null);
            public static readonly Sage.SQL.Column Address_2 = new Sage.SQL.Column("Address_2", Sage.SQL.Datatype.NVarchar, true, 0, 35, null, null, null, null);
            public static readonly Sage.SQL.Column City = new Sage.SQL.Column("City", Sage.SQL.Datatype.NVarchar, true, 0, 20, null, null, null, null);
            public static readonly Sage.SQL.Column State = new Sage.SQL.Column("State", Sage.SQL.Datatype.NVarchar, true, 0, 9, null, null, null, null);
            public static readonly Sage.SQL.Column ZIP_Code = new Sage.SQL.Column("ZIP_Code", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column Status = new Sage.SQL.Column("Status", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Type = new Sage.SQL.Column("Type", Sage.SQL.Datatype.NVarchar, true, 0, 20, null, null, null, null);
            public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true, 0, 35, null, null, null, null);
            public static readonly Sage.SQL.Column Use_PJ_Change_Management = new Sage.SQL.Column("Use_PJ_Change_Management", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Extras = new Sage.SQL.Column("Extras", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column AR_Customer = new Sage.SQL.Column("AR_Customer", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column Cost_Account = new Sage.SQL.Column("Cost_Account", Sage.SQL.Datatype.NVarchar, true, 0, 30, null, null, null, null);
            public static readonly Sage.SQL.Column Revenue_Account = new Sage.SQL.Column("Revenue_Account", Sage.SQL.Datatype.NVarchar, true, 0, 20, null, null, null, null);
            public static readonly Sage.SQL.Column Job_Tax_Group = new Sage.SQL.Column("Job_Tax_Group", Sage.SQL.Datatype.NVarchar, true, 0, 11, null, null, null, null);
            public static readonly Sage.SQL.Column Billing_Method = new Sage.SQL.Column("Billing_Method", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Billing_Level = new Sage.SQL.Column("Billing_Level", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Retainage_Percent = new Sage.SQL.Column("Retainage_Percent", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Exempt_from_Finance_Charge = new Sage.SQL.Column("Exempt_from_Finance_Charge", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Finance_Charge_Type = new Sage.SQL.Column("Finance_Charge_Type", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Finance_Charge_Percentage = new Sage.SQL.Column("Finance_Charge_Percentage", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Finance_Charge_Flat_Rate = new Sage.SQL.Column("Finance_Charge_Flat_Rate", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Daily_Entry_Control = new Sage.SQL.Column("Daily_Entry_Control", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Certified_Project = new Sage.SQL.Column("Certified_Project", Sage.SQL.Datatype.NVarchar, true, 0, 26, null, null, null, null);
            public static readonly Sage.SQL.Column On_Hold = new Sage.SQL.Column("On_Hold", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Authorization = new Sage.SQL.Column("Authorization", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column Bank_Account = new Sage.SQL.Column("Bank_Account", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column Labor_Tax_Group = new Sage.SQL.Column("Labor_Tax_Group", Sage.SQL.Datatype.NVarchar, true, 0, 11, null, null, null, null);
            public static readonly Sage.SQL.Column Material_Tax_Group = new Sage.SQL.Column("Material_Tax_Group", Sage.SQL.Datatype.NVarchar, true, 0, 11, null, null, null, null);
            public static readonly Sage.SQL.Column Subcontract_Tax_Group = new Sage.SQL.Column("Subcontract_Tax_Group", Sage.SQL.Datatype.NVarchar, true, 0, 11, null, null, null, null);
            public static readonly Sage.SQL.Column Equipment_Tax_Group = new Sage.SQL.Column("Equipment_Tax_Group", Sage.SQL.Datatype.NVarchar, true, 0, 11, null, null, null, null);
            public static readonly Sage.SQL.Column Overhead_Tax_Group = new Sage.SQL.Column("Overhead_Tax_Group", Sage.SQL.Datatype.NVarchar, true, 0, 11, null, null, null, null);
            public static readonly Sage.SQL.Column Other_Tax_Group = new Sage.SQL.Column("Other_Tax_Group", Sage.SQL.Datatype.NVarchar, true, 0, 11, null, null, null, null);
            public static readonly Sage.SQL.Column Cost_Account_Group = new Sage.SQL.Column("Cost_Account_Group", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Cost_Account_Prefix = new Sage.SQL.Column("Cost_Account_Prefix", Sage.SQL.Datatype.NVarchar, true, 0, 27, null, null, null, null);
            public static readonly Sage.SQL.Column Revenue_Recog_Method = new Sage.SQL.Column("Revenue_Recog_Method", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Produce_Vendor_Type_1_Lien_Waiver = new Sage.SQL.Column("Produce_Vendor_Type_1_Lien_Waiver", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Use_Vendor_Type_1_Commitment_LW_Amount = new Sage.SQL.Column("Use_Vendor_Type_1_Commitment_LW_Amount", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Min_Vendor_Type_1_Commitment_LW_Amount = new Sage.SQL.Column("Min_Vendor_Type_1_Commitment_LW_Amount", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Min_Vendor_Type_1_LW_Amount = new Sage.SQL.Column("Min_Vendor_Type_1_LW_Amount", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Req_Vendor_Type_1_Certified_Rpts = new Sage.SQL.Column("Req_Vendor_Type_1_Certified_Rpts", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Req_Vendor_Type_1_Master_Approval = new Sage.SQL.Column("Req_Vendor_Type_1_Master_Approval", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Produce_Vendor_Type_2_Lien_Waiver = new Sage.SQL.Column("Produce_Vendor_Type_2_Lien_Waiver", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Use_Vendor_Type_2_Commitment_LW_Amount = new Sage.SQL.Column("Use_Vendor_Type_2_Commitment_LW_Amount", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Min_Vendor_Type_2_Commitment_LW_Amount = new Sage.SQL.Column("Min_Vendor_Type_2_Commitment_LW_Amount", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Min_Vendor_Type_2_LW_Amount = new Sage.SQL.Column("Min_Vendor_Type_2_LW_Amount", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Req_Vendor_Type_2_Certified_Rpts = new Sage.SQL.Column("Req_Vendor_Type_2_Certified_Rpts", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Req_Vendor_Type_2_Master_Approval = new Sage.SQL.Column("Req_Vendor_Type_2_Master_Approval", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Produce_Vendor_Type_3_Lien_Waiver = new Sage.SQL.Column("Produce_Vendor_Type_3_Lien_Waiver", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Use_Vendor_Type_3_Commitment_LW_Amount = new Sage.SQL.Column("Use_Vendor_Type_3_Commitment_LW_Amount", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Min_Vendor_Type_3_Commitment_LW_Amount = new Sage.SQL.Column("Min_Vendor_Type_3_Commitment_LW_Amount", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Min_Vendor_Type_3_LW_Amount = new Sage.SQL.Column("Min_Vendor_Type_3_LW_Amount", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Req_Vendor_Type_3_Certified_Rpts = new Sage.SQL.Column("Req_Vendor_Type_3_Certified_Rpts", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Req_Vendor_Type_3_Master_Approval = new Sage.SQL.Column("Req_Vendor_Type_3_Master_Approval", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Produce_Vendor_Type_4_Lien_Waiver = new Sage.SQL.Column("Produce_Vendor_Type_4_Lien_Waiver", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Use_Vendor_Type_4_Commitment_LW_Amount = new Sage.SQL.Column("Use_Vendor_Type_4_Commitment_LW_Amount", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Min_Vendor_Type_4_Commitment_LW_Amount = new Sage.SQL.Column("Min_Vendor_Type_4_Commitment_LW_Amount", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Min_Vendor_Type_4_LW_Amount = new Sage.SQL.Column("Min_Vendor_Type_4_LW_Amount", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Req_Vendor_Type_4_Certified_Rpts = new Sage.SQL.Column("Req_Vendor_Type_4_Certified_Rpts", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Req_Vendor_Type_4_Master_Approval = new Sage.SQL.Column("Req_Vendor_Type_4_Master_Approval", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Last_Day_of_Month = new Sage.SQL.Column("Last_Day_of_Month", Sage.SQL.Datatype.TinyInt, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column LW_Conditional_Thru_Date = new Sage.SQL.Column("LW_Conditional_Thru_Date", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column LW_Uncond_Thru_Date = new Sage.SQL.Column("LW_Uncond_Thru_Date", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Jurisdiction = new Sage.SQL.Column("Jurisdiction", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Cert_Rpt_Week_Ending_Day = new Sage.SQL.Column("Cert_Rpt_Week_Ending_Day", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Sage.SQL.Column Master_Cmplnc_Tolerance = new Sage.SQL.Column("Master_Cmplnc_Tolerance", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41, null, null, null, null);
            public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);

            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            public static Sage.SQL.Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Job:
                        return Job;
                    case SQLColumns.Address_1:
                        return Address_1;
                    case SQLColumns.Address_2:
                        return Address_2;
                    case SQLColumns.City:
                        return City;
                    case SQLColumns.State:
                        return State;
                    case SQLColumns.ZIP_Code:
                        return ZIP_Code;
                    case SQLColumns.Status:
                        return Status;
                    case SQLColumns.Type:
                        return Type;
                    case SQLColumns.Description:
                        return Description;
                    case SQLColumns.Use_PJ_Change_Management:
                        return Use_PJ_Change_Management;
                    case SQLColumns.Extras:
                        return Extras;
                    case SQLColumns.AR_Customer:
                        return AR_Customer;
                    case SQLColumns.Cost_Account:
                        return Cost_Account;
                    case SQLColumns.Revenue_Account:
                        return Revenue_Account;
                    case SQLColumns.Job_Tax_Group:
                        return Job_Tax_Group;
                    case SQLColumns.Billing_Method:
                        return Billing_Method;
                    case SQLColumns.Billing_Level:
                        return Billing_Level;
                    case SQLColumns.Retainage_Percent:
                        return Retainage_Percent;
                    case SQLColumns.Exempt_from_Finance_Charge:
                        return Exempt_from_Finance_Charge;
                    case SQLColumns.Finance_Charge_Type:
                        return Finance_Charge_Type;
                    case SQLColumns.Finance_Charge_Percentage:
                        return Finance_Charge_Percentage;
                    case SQLColumns.Finance_Charge_Flat_Rate:
                        return Finance_Charge_Flat_Rate;
                    case SQLColumns.Daily_Entry_Control:
                        return Daily_Entry_Control;
                    case SQLColumns.Certified_Project:
                        return Certified_Project;
                    case SQLColumns.On_Hold:
                        return On_Hold;
                    case SQLColumns.Authorization:
                        return Authorization;
                    case SQLColumns.Bank_Account:
                        return Bank_Account;
                    case SQLColumns.Labor_Tax_Group:
                        return Labor_Tax_Group;
                    case SQLColumns.Material_Tax_Group:
                        return Material_Tax_Group;
                    case SQLColumns.Subcontract_Tax_Group:
                        return Subcontract_Tax_Group;
                    case SQLColumns.Equipment_Tax_Group:
                        return Equipment_Tax_Group;
                    case SQLColumns.Overhead_Tax_Group:
                        return Overhead_Tax_Group;
                    case SQLColumns.Other_Tax_Group:
                        return Other_Tax_Group;
                    case SQLColumns.Cost_Account_Group:
                        return Cost_Account_Group;
                    case SQLColumns.Cost_Account_Prefix:
                        return Cost_Account_Prefix;
                    case SQLColumns.Revenue_Recog_Method:
                        return Revenue_Recog_Method;
                    case SQLColumns.Produce_Vendor_Type_1_Lien_Waiver:
                        return Produce_Vendor_Type_1_Lien_Waiver;
                    case SQLColumns.Use_Vendor_Type_1_Commitment_LW_Amount:
                        return Use_Vendor_Type_1_Commitment_LW_Amount;
                    case SQLColumns.Min_Vendor_Type_1_Commitment_LW_Amount:
                        return Min_Vendor_Type_1_Commitment_LW_Amount;
                    case SQLColumns.Min_Vendor_Type_1_LW_Amount:
                        return Min_Vendor_Type_1_LW_Amount;
                    case SQLColumns.Req_Vendor_Type_1_Certified_Rpts:
                        return Req_Vendor_Type_1_Certified_Rpts;
                    case SQLColumns.Req_Vendor_Type_1_Master_Approval:
                        return Req_Vendor_Type_1_Master_Approval;
                    case SQLColumns.Produce_Vendor_Type_2_Lien_Waiver:
                        return Produce_Vendor_Type_2_Lien_Waiver;
                    case SQLColumns.Use_Vendor_Type_2_Commitment_LW_Amount:
                        return Use_Vendor_Type_2_Commitment_LW_Amount;
                    case SQLColumns.Min_Vendor_Type_2_Commitment_LW_Amount:
                        return Min_Vendor_Type_2_Commitment_LW_Amount;
                    case SQLColumns.Min_Vendor_Type_2_LW_Amount:
                        return Min_Vendor_Type_2_LW_Amount;
                    case SQLColumns.Req_Vendor_Type_2_Certified_Rpts:
                        return Req_Vendor_Type_2_Certified_Rpts;
                    case SQLColumns.Req_Vendor_Type_2_Master_Approval:
                        return Req_Vendor_Type_2_Master_Approval;
                    case SQLColumns.Produce_Vendor_Type_3_Lien_Waiver:
                        return Produce_Vendor_Type_3_Lien_Waiver;
                    case SQLColumns.Use_Vendor_Type_3_Commitment_LW_Amount:
                        return Use_Vendor_Type_3_Commitment_LW_Amount;
                    case SQLColumns.Min_Vendor_Type_3_Commitment_LW_Amount:
                        return Min_Vendor_Type_3_Commitment_LW_Amount;
                    case SQLColumns.Min_Vendor_Type_3_LW_Amount:
                        return Min_Vendor_Type_3_LW_Amount;
                    case SQLColumns.Req_Vendor_Type_3_Certified_Rpts:
                        return Req_Vendor_Type_3_Certified_Rpts;
                    case SQLColumns.Req_Vendor_Type_3_Master_Approval:
                        return Req_Vendor_Type_3_Master_Approval;
                    case SQLColumns.Produce_Vendor_Type_4_Lien_Waiver:
                        return Produce_Vendor_Type_4_Lien_Waiver;
                    case SQLColumns.Use_Vendor_Type_4_Commitment_LW_Amount:
                        return Use_Vendor_Type_4_Commitment_LW_Amount;
                    case SQLColumns.Min_Vendor_Type_4_Commitment_LW_Amount:
                        return Min_Vendor_Type_4_Commitment_LW_Amount;
                    case SQLColumns.Min_Vendor_Type_4_LW_Amount:
                        return Min_Vendor_Type_4_LW_Amount;
                    case SQLColumns.Req_Vendor_Type_4_Certified_Rpts:
                        return Req_Vendor_Type_4_Certified_Rpts;
                    case SQLColumns.Req_Vendor_Type_4_Master_Approval:
                        return Req_Vendor_Type_4_Master_Approval;
                    case SQLColumns.Last_Day_of_Month:
                        return Last_Day_of_Month;
                    case SQLColumns.LW_Conditional_Thru_Date:
                        return LW_Conditional_Thru_Date;
                    case SQLColumns.LW_Uncond_Thru_Date:
                        return LW_Uncond_Thru_Date;
                    case SQLColumns.Jurisdiction:
                        return Jurisdiction;
                    case SQLColumns.Cert_Rpt_Week_Ending_Day:
                        return Cert_Rpt_Week_Ending_Day;
                    case SQLColumns.Master_Cmplnc_Tolerance:
                        return Master_Cmplnc_Tolerance;
                    case SQLColumns.Row_ID:
                        return Row_ID;
                    case SQLColumns.Row_Version:
                        return Row_Version;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.Job:
                        return Job;
                    case IndexedSQLColumns.Status:
                        return Status;
                    case IndexedSQLColumns.Row_ID:
                        return Row_ID;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
            
        }

        #region Where 

        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)){}
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)){}
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) {}
        }

        public class WhereTerms : List<WhereTerm>
        {
            private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            public WhereTerms() : base() { }
            public WhereTerms(string dyadicOperator) : base() { dyadic = (Sage.SQL.DyadicOperator)dyadicOperator; }
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) : base() { dyadic = dyadicOperator; }
            public void Add(string columnName, string op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values); }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }
            public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (Sage.SQL.ComparisonOperator)op, false, values); }
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) { Add(column, op, false, values); }
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var criteria = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                criteria.CaseSensitive = caseSensitive;
                base.Add(criteria);
            }

            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var searchCriteria = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var c in columns)
                {
                    searchCriteria.Add(c,Sage.SQL.ComparisonOperator.Contains , caseSensitive, criteria);
                }
                Add(searchCriteria);
            }
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var searchCriteria = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var c in columns)
                {
                    searchCriteria.Add(c,Sage.SQL.ComparisonOperator.Contains , caseSensitive, criteria);
                }
                Add(searchCriteria);
            }
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var searchCriteria = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var c in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    searchCriteria.Add((IndexedSQLColumns)c, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(searchCriteria);
            }

            public override string ToString()
            {
                if ((this.Count == 0) && (innerTerms.Count == 0)) 
                    return string.Empty;
                else
                    return string.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause()
            {
                var termStrings = new List<string>();
                foreach (WhereTerm term in this)
                    termStrings.Add(term.ToString());
                foreach (WhereTerms inner in innerTerms)
                    termStrings.Add(inner.CreateClause());
            
                return String.Format("(({0}))", String.Join(String.Format(") {0} (", dyadic), termStrings));
            }

            public void BindParameters(Sage.SQL.Command command)
            {
                foreach (var term in this)
                    term.BindParameters(command);
                foreach (var term in innerTerms)
                    term.BindParameters(command);
            }

            public bool NeedsDateNow()
            {
                foreach (var term in this)
                    if (term.NeedsDateNowDeclaration())
                        return true;
                foreach (var term in innerTerms)
                    if (term.NeedsDateNow())
                        return true;

                return false;
            }
        }

        #endregion

        #region Order By

        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(),direction) { }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
        }

        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms() { Skip = 0; Take = Int32.MaxValue;  TotalRowCount = 0; }
            public OrderByTerms(Int32 skip, Int32 take) { Skip = skip; Take = take; }

            public Int32 Skip { get; set; }
            public Int32 Take { get; protected set; }
            public Int64 TotalRowCount { get; set; }
            
            public void Add(string columnName) { Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending)); }
            public void Add(string columnName, string direction) { Add(new OrderByTerm(columnName, direction));}
            public void Add(SQLColumns column, string direction = "ASC") { Add(new OrderByTerm(column, direction));}
            public void Add(string columnName, Sage.SQL.OrderByDirection direction) { Add(new OrderByTerm(columnName, direction));}
            public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction) { Add(new OrderByTerm(column, direction));}

            public override string ToString()
            {
                if (Count == 0) 
                    return string.Empty;

                var clause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                // No paging needed if we are just going to grab them all.
                if ((Skip != 0) || (Take != Int32.MaxValue))
                    clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
            
                return clause;
            }            
        }

        public class SubTable : Sage.SQL.Table
        {
            public SubTable(string name) : base(name) { }
            public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }

        }            

        #endregion
    }
}
