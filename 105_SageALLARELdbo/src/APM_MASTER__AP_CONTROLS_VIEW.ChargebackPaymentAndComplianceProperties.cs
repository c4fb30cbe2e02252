namespace Sage.ALLAREL.dbo
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;

    using Sage.SQL;
    using Sage.PersistentStorage.Interfaces;
    using Newtonsoft.Json;
    
    public partial class APM_MASTER__AP_CONTROLS_VIEW : GuidRecord, IPOCOCommon
    {
        /// <summary>
        /// [JsonIgnore] keeps this underscore name out of Newtonsoft.Json output, so the value
        /// travels only under the alias AppInvDispEQCostCode. Removing the attribute would write
        /// the same value under two keys, and reading such JSON would set the field twice.
        /// </summary>
        [JsonIgnore]
        public System.Boolean? App_Inv_Disp_EQ_Cost_Code
        {
            get
            {
                // The getter returns the stored value with no default, so null means never set or
                // explicitly cleared. A reader treating it as bool has to decide what null means;
                // GetValueOrDefault() reads null as false.
                return this._App_Inv_Disp_EQ_Cost_Code;
            }
            set
            {
                this._App_Inv_Disp_EQ_Cost_Code = value;
                // Every set stamps _Modified with the current UTC time, even when the new value
                // equals the old one. Assigning the same value again still moves the timestamp, so
                // anything that compares _Modified to spot changes will count that write as a
                // change.
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for App_Inv_Disp_EQ_Cost_Code
        /// </summary>
        public System.Boolean? AppInvDispEQCostCode
        {
            get
            {
                // The getter reads through the underscore property, so any logic added to that
                // getter also applies under this name.
                return this.App_Inv_Disp_EQ_Cost_Code;
            }
            set
            {
                // The alias writes through the underscore property rather than the backing field,
                // so a set here also stamps _Modified. Json.NET fills the record through these
                // aliases, so loading a record from JSON stamps _Modified too.
                this.App_Inv_Disp_EQ_Cost_Code = value;
            }
        }

        /// <summary>
        /// The App_Inv_Disp flags are independent nullable flags. Setting one never changes
        /// another, so any combination, including all true or all null, can be stored.
        /// </summary>
        [JsonIgnore]
        public System.Boolean? App_Inv_Disp_Chargeback
        {
            get
            {
                return this._App_Inv_Disp_Chargeback;
            }
            set
            {
                this._App_Inv_Disp_Chargeback = value;
                // DateTime.UtcNow is read on each set. After several properties are set in turn,
                // _Modified holds the time of the last one.
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for App_Inv_Disp_Chargeback
        /// </summary>
        public System.Boolean? AppInvDispChargeback
        {
            get
            {
                return this.App_Inv_Disp_Chargeback;
            }
            set
            {
                this.App_Inv_Disp_Chargeback = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? App_Inv_Disp_Commitment
        {
            get
            {
                return this._App_Inv_Disp_Commitment;
            }
            set
            {
                this._App_Inv_Disp_Commitment = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for App_Inv_Disp_Commitment
        /// </summary>
        public System.Boolean? AppInvDispCommitment
        {
            get
            {
                return this.App_Inv_Disp_Commitment;
            }
            set
            {
                this.App_Inv_Disp_Commitment = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? App_Inv_Disp_Job
        {
            get
            {
                return this._App_Inv_Disp_Job;
            }
            set
            {
                this._App_Inv_Disp_Job = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for App_Inv_Disp_Job
        /// </summary>
        public System.Boolean? AppInvDispJob
        {
            get
            {
                return this.App_Inv_Disp_Job;
            }
            set
            {
                this.App_Inv_Disp_Job = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? App_Inv_Disp_Extra
        {
            get
            {
                return this._App_Inv_Disp_Extra;
            }
            set
            {
                this._App_Inv_Disp_Extra = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for App_Inv_Disp_Extra
        /// </summary>
        public System.Boolean? AppInvDispExtra
        {
            get
            {
                return this.App_Inv_Disp_Extra;
            }
            set
            {
                this.App_Inv_Disp_Extra = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? App_Inv_Disp_Cost_Code
        {
            get
            {
                return this._App_Inv_Disp_Cost_Code;
            }
            set
            {
                this._App_Inv_Disp_Cost_Code = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for App_Inv_Disp_Cost_Code
        /// </summary>
        public System.Boolean? AppInvDispCostCode
        {
            get
            {
                return this.App_Inv_Disp_Cost_Code;
            }
            set
            {
                this.App_Inv_Disp_Cost_Code = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? App_Inv_Disp_Category
        {
            get
            {
                return this._App_Inv_Disp_Category;
            }
            set
            {
                this._App_Inv_Disp_Category = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for App_Inv_Disp_Category
        /// </summary>
        public System.Boolean? AppInvDispCategory
        {
            get
            {
                return this.App_Inv_Disp_Category;
            }
            set
            {
                this.App_Inv_Disp_Category = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? App_Inv_Disp_Standard_Item
        {
            get
            {
                return this._App_Inv_Disp_Standard_Item;
            }
            set
            {
                this._App_Inv_Disp_Standard_Item = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for App_Inv_Disp_Standard_Item
        /// </summary>
        public System.Boolean? AppInvDispStandardItem
        {
            get
            {
                return this.App_Inv_Disp_Standard_Item;
            }
            set
            {
                this.App_Inv_Disp_Standard_Item = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? App_Inv_Disp_Draw
        {
            get
            {
                return this._App_Inv_Disp_Draw;
            }
            set
            {
                this._App_Inv_Disp_Draw = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for App_Inv_Disp_Draw
        /// </summary>
        public System.Boolean? AppInvDispDraw
        {
            get
            {
                return this.App_Inv_Disp_Draw;
            }
            set
            {
                this.App_Inv_Disp_Draw = value;
            }
        }

        /// <summary>
        /// Byte? holds 0 to 255 or null, and no further range check runs in this setter. An int
        /// must be cast to reach it, and an unchecked cast wraps: (byte)256 stores 0 and (byte)300
        /// stores 44.
        /// </summary>
        [JsonIgnore]
        public System.Byte? Default_Chargeback_Date
        {
            get
            {
                return this._Default_Chargeback_Date;
            }
            set
            {
                this._Default_Chargeback_Date = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Default_Chargeback_Date
        /// </summary>
        public System.Byte? DefaultChargebackDate
        {
            get
            {
                return this.Default_Chargeback_Date;
            }
            set
            {
                this.Default_Chargeback_Date = value;
            }
        }

        /// <summary>
        /// Int32? with no range check, so zero, negative numbers and null are all stored as given.
        /// </summary>
        [JsonIgnore]
        public System.Int32? Chrgbk_Sttngs_Inv_Date_d
        {
            get
            {
                return this._Chrgbk_Sttngs_Inv_Date_d;
            }
            set
            {
                this._Chrgbk_Sttngs_Inv_Date_d = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Chrgbk_Sttngs_Inv_Date_d
        /// </summary>
        public System.Int32? ChrgbkSttngsInvDated
        {
            // The alias drops the underscore before the trailing d, giving "ChrgbkSttngsInvDated".
            // That exact spelling is the JSON key, so renaming the alias changes the serialized
            // form and breaks readers of stored JSON.
            get
            {
                return this.Chrgbk_Sttngs_Inv_Date_d;
            }
            set
            {
                this.Chrgbk_Sttngs_Inv_Date_d = value;
            }
        }

        /// <summary>
        /// No range check beyond the byte type runs here. Whatever 0 to 255 value arrives is
        /// stored, and out-of-range ints wrap when cast, e.g. (byte)260 becomes 4.
        /// </summary>
        [JsonIgnore]
        public System.Byte? Accnt_Date_on_Charges
        {
            get
            {
                return this._Accnt_Date_on_Charges;
            }
            set
            {
                this._Accnt_Date_on_Charges = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Accnt_Date_on_Charges
        /// </summary>
        public System.Byte? AccntDateonCharges
        {
            // The alias keeps a lower-case "on" ("AccntDateonCharges"). It is the JSON key, so it
            // has to stay spelled this way for existing JSON to load.
            get
            {
                return this.Accnt_Date_on_Charges;
            }
            set
            {
                this.Accnt_Date_on_Charges = value;
            }
        }

        /// <summary>
        /// No range check beyond the byte type runs here, so callers must keep the value within
        /// whatever set of options the readers expect.
        /// </summary>
        [JsonIgnore]
        public System.Byte? Markup_Display_Options
        {
            get
            {
                return this._Markup_Display_Options;
            }
            set
            {
                this._Markup_Display_Options = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Markup_Display_Options
        /// </summary>
        public System.Byte? MarkupDisplayOptions
        {
            get
            {
                return this.Markup_Display_Options;
            }
            set
            {
                this.Markup_Display_Options = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Calc_Mrkup_on_Taxed_Amt
        {
            get
            {
                return this._Calc_Mrkup_on_Taxed_Amt;
            }
            set
            {
                this._Calc_Mrkup_on_Taxed_Amt = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Calc_Mrkup_on_Taxed_Amt
        /// </summary>
        public System.Boolean? CalcMrkuponTaxedAmt
        {
            // The alias keeps a lower-case "on" ("CalcMrkuponTaxedAmt"), and JSON readers depend
            // on this exact key.
            get
            {
                return this.Calc_Mrkup_on_Taxed_Amt;
            }
            set
            {
                this.Calc_Mrkup_on_Taxed_Amt = value;
            }
        }

        /// <summary>
        /// Any byte from 0 to 255, or null, is accepted. No calendar check runs here, so 0 and
        /// values above 31 are stored as given.
        /// </summary>
        [JsonIgnore]
        public System.Byte? Chrgbk_Sttngs_day_of_mnth
        {
            get
            {
                return this._Chrgbk_Sttngs_day_of_mnth;
            }
            set
            {
                this._Chrgbk_Sttngs_day_of_mnth = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Chrgbk_Sttngs_day_of_mnth
        /// </summary>
        public System.Byte? ChrgbkSttngsdayofmnth
        {
            // This alias keeps the lower-case run "dayofmnth" as it stands, and the JSON key uses
            // this exact spelling. Correcting its case changes the serialized contract.
            get
            {
                return this.Chrgbk_Sttngs_day_of_mnth;
            }
            set
            {
                this.Chrgbk_Sttngs_day_of_mnth = value;
            }
        }

        /// <summary>
        /// The date is stored exactly as given; its DateTimeKind is not converted. _Modified is
        /// always UTC from DateTime.UtcNow, so comparing the two directly is only meaningful if
        /// callers also pass UTC.
        /// </summary>
        [JsonIgnore]
        public System.DateTime? Last_Electronic_Pmt_Date
        {
            get
            {
                return this._Last_Electronic_Pmt_Date;
            }
            set
            {
                this._Last_Electronic_Pmt_Date = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Last_Electronic_Pmt_Date
        /// </summary>
        public System.DateTime? LastElectronicPmtDate
        {
            get
            {
                return this.Last_Electronic_Pmt_Date;
            }
            set
            {
                this.Last_Electronic_Pmt_Date = value;
            }
        }

        [JsonIgnore]
        public System.String Last_Electronic_Pmt_Mod
        {
            get
            {
                return this._Last_Electronic_Pmt_Mod;
            }
            set
            {
                if (value != null)
                {
                    // The length check runs before the assignment. A string longer than 6
                    // characters throws, and both the stored value and _Modified stay as they
                    // were. Null skips the check and is stored; an empty string passes it. Length
                    // counts UTF-16 code units, so "ABCDEFG" (7) throws and "ABCDEF" (6) is kept.
                    if (value.Length > 6) throw new ArgumentOutOfRangeException("Last_Electronic_Pmt_Mod", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Last_Electronic_Pmt_Mod.Length cannot be greater than 6.");
                }
                this._Last_Electronic_Pmt_Mod = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Last_Electronic_Pmt_Mod
        /// </summary>
        public System.String LastElectronicPmtMod
        {
            get
            {
                return this.Last_Electronic_Pmt_Mod;
            }
            set
            {
                // The alias goes through the underscore setter, so a value over 6 characters
                // throws here as well. The exception's parameter name is still
                // "Last_Electronic_Pmt_Mod", not LastElectronicPmtMod, which matters for code that
                // matches on ParamName.
                this.Last_Electronic_Pmt_Mod = value;
            }
        }

        [JsonIgnore]
        public System.String Destination_Name
        {
            get
            {
                return this._Destination_Name;
            }
            set
            {
                if (value != null)
                {
                    // Up to 28 characters. A 29-character name throws before anything is stored.
                    if (value.Length > 28) throw new ArgumentOutOfRangeException("Destination_Name", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Destination_Name.Length cannot be greater than 28.");
                }
                this._Destination_Name = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Destination_Name
        /// </summary>
        public System.String DestinationName
        {
            get
            {
                return this.Destination_Name;
            }
            set
            {
                this.Destination_Name = value;
            }
        }

        /// <summary>
        /// The value is held as a number, so leading zeros in source text are lost: parsing
        /// "012345678" stores 12345678. A fixed-width text form has to be rebuilt with padding when
        /// formatted. No sign or range check runs, so negatives are accepted.
        /// </summary>
        [JsonIgnore]
        public System.Int64? Destination_Routing_Num
        {
            get
            {
                return this._Destination_Routing_Num;
            }
            set
            {
                this._Destination_Routing_Num = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Destination_Routing_Num
        /// </summary>
        public System.Int64? DestinationRoutingNum
        {
            get
            {
                return this.Destination_Routing_Num;
            }
            set
            {
                this.Destination_Routing_Num = value;
            }
        }

        [JsonIgnore]
        public System.String Origin_Type
        {
            get
            {
                return this._Origin_Type;
            }
            set
            {
                if (value != null)
                {
                    // Up to 25 characters. Null is stored without a check, and an empty string is
                    // accepted.
                    if (value.Length > 25) throw new ArgumentOutOfRangeException("Origin_Type", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Origin_Type.Length cannot be greater than 25.");
                }
                this._Origin_Type = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Origin_Type
        /// </summary>
        public System.String OriginType
        {
            get
            {
                return this.Origin_Type;
            }
            set
            {
                this.Origin_Type = value;
            }
        }

        [JsonIgnore]
        public System.String Origin_Name
        {
            get
            {
                return this._Origin_Name;
            }
            set
            {
                if (value != null)
                {
                    // Up to 31 characters, three more than Destination_Name. An origin name that
                    // fits here may still be too long for the destination field.
                    if (value.Length > 31) throw new ArgumentOutOfRangeException("Origin_Name", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Origin_Name.Length cannot be greater than 31.");
                }
                this._Origin_Name = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Origin_Name
        /// </summary>
        public System.String OriginName
        {
            get
            {
                return this.Origin_Name;
            }
            set
            {
                this.Origin_Name = value;
            }
        }

        /// <summary>
        /// Held as Int64? like Destination_Routing_Num. Leading zeros are dropped on parse, and any
        /// long value, negative included, is stored.
        /// </summary>
        [JsonIgnore]
        public System.Int64? Origin_Routing_Num
        {
            get
            {
                return this._Origin_Routing_Num;
            }
            set
            {
                this._Origin_Routing_Num = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Origin_Routing_Num
        /// </summary>
        public System.Int64? OriginRoutingNum
        {
            get
            {
                return this.Origin_Routing_Num;
            }
            set
            {
                this.Origin_Routing_Num = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Generate_Unbalanced_File
        {
            get
            {
                return this._Generate_Unbalanced_File;
            }
            set
            {
                // The flag is stored as given. Null is allowed and stays distinct from false.
                this._Generate_Unbalanced_File = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Generate_Unbalanced_File
        /// </summary>
        public System.Boolean? GenerateUnbalancedFile
        {
            get
            {
                return this.Generate_Unbalanced_File;
            }
            set
            {
                this.Generate_Unbalanced_File = value;
            }
        }

        [JsonIgnore]
        public System.String Elec_Pmt_Transfer_Type
        {
            get
            {
                return this._Elec_Pmt_Transfer_Type;
            }
            set
            {
                if (value != null)
                {
                    // Up to 25 characters. The text is not compared against any fixed list, so any
                    // short string is stored.
                    if (value.Length > 25) throw new ArgumentOutOfRangeException("Elec_Pmt_Transfer_Type", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Elec_Pmt_Transfer_Type.Length cannot be greater than 25.");
                }
                this._Elec_Pmt_Transfer_Type = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Elec_Pmt_Transfer_Type
        /// </summary>
        public System.String ElecPmtTransferType
        {
            get
            {
                return this.Elec_Pmt_Transfer_Type;
            }
            set
            {
                this.Elec_Pmt_Transfer_Type = value;
            }
        }

        /// <summary>
        /// Electronic_Payment_Net, _Credit and _Debit are separate flags. Nothing here keeps them
        /// exclusive, so all three may be true at once.
        /// </summary>
        [JsonIgnore]
        public System.Boolean? Electronic_Payment_Net
        {
            get
            {
                return this._Electronic_Payment_Net;
            }
            set
            {
                this._Electronic_Payment_Net = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Electronic_Payment_Net
        /// </summary>
        public System.Boolean? ElectronicPaymentNet
        {
            get
            {
                return this.Electronic_Payment_Net;
            }
            set
            {
                this.Electronic_Payment_Net = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Electronic_Payment_Credit
        {
            get
            {
                return this._Electronic_Payment_Credit;
            }
            set
            {
                this._Electronic_Payment_Credit = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Electronic_Payment_Credit
        /// </summary>
        public System.Boolean? ElectronicPaymentCredit
        {
            get
            {
                return this.Electronic_Payment_Credit;
            }
            set
            {
                this.Electronic_Payment_Credit = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Electronic_Payment_Debit
        {
            get
            {
                return this._Electronic_Payment_Debit;
            }
            set
            {
                this._Electronic_Payment_Debit = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Electronic_Payment_Debit
        /// </summary>
        public System.Boolean? ElectronicPaymentDebit
        {
            get
            {
                return this.Electronic_Payment_Debit;
            }
            set
            {
                this.Electronic_Payment_Debit = value;
            }
        }

        [JsonIgnore]
        public System.String Electronic_Pmt_Tran_type
        {
            get
            {
                return this._Electronic_Pmt_Tran_type;
            }
            set
            {
                if (value != null)
                {
                    // Up to 6 characters, the same limit as Last_Electronic_Pmt_Mod. "ABCDEFG"
                    // throws.
                    if (value.Length > 6) throw new ArgumentOutOfRangeException("Electronic_Pmt_Tran_type", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Electronic_Pmt_Tran_type.Length cannot be greater than 6.");
                }
                this._Electronic_Pmt_Tran_type = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Electronic_Pmt_Tran_type
        /// </summary>
        public System.String ElectronicPmtTrantype
        {
            get
            {
                return this.Electronic_Pmt_Tran_type;
            }
            set
            {
                this.Electronic_Pmt_Tran_type = value;
            }
        }

        [JsonIgnore]
        public System.String Bank_Assigned_ID
        {
            get
            {
                return this._Bank_Assigned_ID;
            }
            set
            {
                if (value != null)
                {
                    // Up to 15 characters. The ID is held as text, so leading zeros and letters
                    // are kept, unlike the routing number fields.
                    if (value.Length > 15) throw new ArgumentOutOfRangeException("Bank_Assigned_ID", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Bank_Assigned_ID.Length cannot be greater than 15.");
                }
                this._Bank_Assigned_ID = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Bank_Assigned_ID
        /// </summary>
        public System.String BankAssignedID
        {
            get
            {
                return this.Bank_Assigned_ID;
            }
            set
            {
                this.Bank_Assigned_ID = value;
            }
        }

        /// <summary>
        /// This field is held as text of at most 25 characters, and no parsing happens. Any string
        /// within the limit is stored, even one that is not a date, so readers must parse and
        /// handle failure themselves.
        /// </summary>
        [JsonIgnore]
        public System.String CR_Compliance_Cutoff_Date
        {
            get
            {
                return this._CR_Compliance_Cutoff_Date;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length > 25) throw new ArgumentOutOfRangeException("CR_Compliance_Cutoff_Date", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.CR_Compliance_Cutoff_Date.Length cannot be greater than 25.");
                }
                this._CR_Compliance_Cutoff_Date = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for CR_Compliance_Cutoff_Date
        /// </summary>
        public System.String CRComplianceCutoffDate
        {
            get
            {
                return this.CR_Compliance_Cutoff_Date;
            }
            set
            {
                this.CR_Compliance_Cutoff_Date = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Override_Vendor_LW
        {
            get
            {
                return this._Override_Vendor_LW;
            }
            set
            {
                // This is a plain nullable flag. Setting it does not touch Generate_Cond_LW or
                // Generate_Uncond_LW.
                this._Override_Vendor_LW = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Override_Vendor_LW
        /// </summary>
        public System.Boolean? OverrideVendorLW
        {
            get
            {
                return this.Override_Vendor_LW;
            }
            set
            {
                this.Override_Vendor_LW = value;
            }
        }

        [JsonIgnore]
        public System.String Generate_Cond_LW
        {
            get
            {
                return this._Generate_Cond_LW;
            }
            set
            {
                if (value != null)
                {
                    // Up to 25 characters with no check against a fixed set of values. The value
                    // is free text within the limit.
                    if (value.Length > 25) throw new ArgumentOutOfRangeException("Generate_Cond_LW", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Generate_Cond_LW.Length cannot be greater than 25.");
                }
                this._Generate_Cond_LW = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Generate_Cond_LW
        /// </summary>
        public System.String GenerateCondLW
        {
            get
            {
                return this.Generate_Cond_LW;
            }
            set
            {
                this.Generate_Cond_LW = value;
            }
        }

        /// <summary>
        /// The amount is held as text, not a number. Any string of up to 25 characters is accepted,
        /// so "12,345.67" and "abc" both pass, and readers must parse it themselves.
        /// </summary>
        [JsonIgnore]
        public System.String Final_Cond_LW_Amount
        {
            get
            {
                return this._Final_Cond_LW_Amount;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length > 25) throw new ArgumentOutOfRangeException("Final_Cond_LW_Amount", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Final_Cond_LW_Amount.Length cannot be greater than 25.");
                }
                this._Final_Cond_LW_Amount = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Final_Cond_LW_Amount
        /// </summary>
        public System.String FinalCondLWAmount
        {
            get
            {
                return this.Final_Cond_LW_Amount;
            }
            set
            {
                this.Final_Cond_LW_Amount = value;
            }
        }

        /// <summary>
        /// The date is held as text up to 25 characters, with no parsing or format check. A
        /// 26-character value throws, and the previous text stays.
        /// </summary>
        [JsonIgnore]
        public System.String Conditional_LW_Thru_Date
        {
            get
            {
                return this._Conditional_LW_Thru_Date;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length > 25) throw new ArgumentOutOfRangeException("Conditional_LW_Thru_Date", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Conditional_LW_Thru_Date.Length cannot be greater than 25.");
                }
                this._Conditional_LW_Thru_Date = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Conditional_LW_Thru_Date
        /// </summary>
        public System.String ConditionalLWThruDate
        {
            get
            {
                return this.Conditional_LW_Thru_Date;
            }
            set
            {
                this.Conditional_LW_Thru_Date = value;
            }
        }

        [JsonIgnore]
        public System.String Generate_Uncond_LW
        {
            get
            {
                return this._Generate_Uncond_LW;
            }
            set
            {
                if (value != null)
                {
                    // Up to 25 characters, the same rule as Generate_Cond_LW. An over-long value
                    // throws and leaves _Modified untouched.
                    if (value.Length > 25) throw new ArgumentOutOfRangeException("Generate_Uncond_LW", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Generate_Uncond_LW.Length cannot be greater than 25.");
                }
                this._Generate_Uncond_LW = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Generate_Uncond_LW
        /// </summary>
        public System.String GenerateUncondLW
        {
            get
            {
                return this.Generate_Uncond_LW;
            }
            set
            {
                this.Generate_Uncond_LW = value;
            }
        }

        /// <summary>
        /// The amount is held as text of up to 25 characters with no numeric check, mirroring
        /// Final_Cond_LW_Amount.
        /// </summary>
        [JsonIgnore]
        public System.String Final_Uncond_LW_Amount
        {
            get
            {
                return this._Final_Uncond_LW_Amount;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length > 25) throw new ArgumentOutOfRangeException("Final_Uncond_LW_Amount", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Final_Uncond_LW_Amount.Length cannot be greater than 25.");
                }
                this._Final_Uncond_LW_Amount = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Final_Uncond_LW_Amount
        /// </summary>
        public System.String FinalUncondLWAmount
        {
            get
            {
                return this.Final_Uncond_LW_Amount;
            }
            set
            {
                this.Final_Uncond_LW_Amount = value;
            }
        }

        /// <summary>
        /// This is also a text field of up to 25 characters with no date validation, kept parallel
        /// to Conditional_LW_Thru_Date.
        /// </summary>
        [JsonIgnore]
        public System.String Uncond_LW_Thru_Date
        {
            get
            {
                return this._Uncond_LW_Thru_Date;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length > 25) throw new ArgumentOutOfRangeException("Uncond_LW_Thru_Date", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Uncond_LW_Thru_Date.Length cannot be greater than 25.");
                }
                this._Uncond_LW_Thru_Date = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Uncond_LW_Thru_Date
        /// </summary>
        public System.String UncondLWThruDate
        {
            get
            {
                return this.Uncond_LW_Thru_Date;
            }
            set
            {
                this.Uncond_LW_Thru_Date = value;
            }
        }

        [JsonIgnore]
        public System.String Conditional_Partial_Fmt
        {
            get
            {
                return this._Conditional_Partial_Fmt;
            }
            set
            {
                if (value != null)
                {
                    // The limit here is 260 characters, much larger than the 25 allowed on the
                    // neighbouring LW fields. Text copied from those fields always fits, but not
                    // the other way round.
                    if (value.Length > 260) throw new ArgumentOutOfRangeException("Conditional_Partial_Fmt", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Conditional_Partial_Fmt.Length cannot be greater than 260.");
                }
                this._Conditional_Partial_Fmt = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Conditional_Partial_Fmt
        /// </summary>
        public System.String ConditionalPartialFmt
        {
            get
            {
                return this.Conditional_Partial_Fmt;
            }
            set
            {
                this.Conditional_Partial_Fmt = value;
            }
        }

        [JsonIgnore]
        public System.String Conditional_Final_Format
        {
            get
            {
                return this._Conditional_Final_Format;
            }
            set
            {
                if (value != null)
                {
                    // The same 260-character limit applies as on the other three format fields. A
                    // 261-character value throws, and the stored value and _Modified stay
                    // unchanged.
                    if (value.Length > 260) throw new ArgumentOutOfRangeException("Conditional_Final_Format", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Conditional_Final_Format.Length cannot be greater than 260.");
                }
                this._Conditional_Final_Format = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Conditional_Final_Format
        /// </summary>
        public System.String ConditionalFinalFormat
        {
            get
            {
                return this.Conditional_Final_Format;
            }
            set
            {
                this.Conditional_Final_Format = value;
            }
        }

        [JsonIgnore]
        public System.String Unconditional_Partial_Fmt
        {
            get
            {
                return this._Unconditional_Partial_Fmt;
            }
            set
            {
                if (value != null)
                {
                    // Limit 260. Null bypasses the check, so clearing the field is always allowed.
                    if (value.Length > 260) throw new ArgumentOutOfRangeException("Unconditional_Partial_Fmt", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Unconditional_Partial_Fmt.Length cannot be greater than 260.");
                }
                this._Unconditional_Partial_Fmt = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Unconditional_Partial_Fmt
        /// </summary>
        public System.String UnconditionalPartialFmt
        {
            get
            {
                return this.Unconditional_Partial_Fmt;
            }
            set
            {
                this.Unconditional_Partial_Fmt = value;
            }
        }

        [JsonIgnore]
        public System.String Unconditional_Final_Fmt
        {
            get
            {
                return this._Unconditional_Final_Fmt;
            }
            set
            {
                if (value != null)
                {
                    // Limit 260, matching Unconditional_Partial_Fmt. Over-long text throws before
                    // assignment.
                    if (value.Length > 260) throw new ArgumentOutOfRangeException("Unconditional_Final_Fmt", "Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Unconditional_Final_Fmt.Length cannot be greater than 260.");
                }
                this._Unconditional_Final_Fmt = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Unconditional_Final_Fmt
        /// </summary>
        public System.String UnconditionalFinalFmt
        {
            get
            {
                return this.Unconditional_Final_Fmt;
            }
            set
            {
                this.Unconditional_Final_Fmt = value;
            }
        }

        /// <summary>
        /// The LW, CR and Ins groups each have two warn flags and one error flag. These are
        /// independent; nothing stops an error flag being true while its matching warn flags are
        /// false or null.
        /// </summary>
        [JsonIgnore]
        public System.Boolean? Warn_LW_At_Invoice_Entry
        {
            get
            {
                return this._Warn_LW_At_Invoice_Entry;
            }
            set
            {
                this._Warn_LW_At_Invoice_Entry = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Warn_LW_At_Invoice_Entry
        /// </summary>
        public System.Boolean? WarnLWAtInvoiceEntry
        {
            get
            {
                return this.Warn_LW_At_Invoice_Entry;
            }
            set
            {
                this.Warn_LW_At_Invoice_Entry = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Warn_LW_At_Select_to_Pay
        {
            get
            {
                return this._Warn_LW_At_Select_to_Pay;
            }
            set
            {
                this._Warn_LW_At_Select_to_Pay = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Warn_LW_At_Select_to_Pay
        /// </summary>
        public System.Boolean? WarnLWAtSelecttoPay
        {
            get
            {
                return this.Warn_LW_At_Select_to_Pay;
            }
            set
            {
                this.Warn_LW_At_Select_to_Pay = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Error_LW_At_Payment
        {
            get
            {
                return this._Error_LW_At_Payment;
            }
            set
            {
                this._Error_LW_At_Payment = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Error_LW_At_Payment
        /// </summary>
        public System.Boolean? ErrorLWAtPayment
        {
            get
            {
                return this.Error_LW_At_Payment;
            }
            set
            {
                this.Error_LW_At_Payment = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Warn_CR_At_Invoice_Entry
        {
            get
            {
                return this._Warn_CR_At_Invoice_Entry;
            }
            set
            {
                this._Warn_CR_At_Invoice_Entry = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Warn_CR_At_Invoice_Entry
        /// </summary>
        public System.Boolean? WarnCRAtInvoiceEntry
        {
            get
            {
                return this.Warn_CR_At_Invoice_Entry;
            }
            set
            {
                this.Warn_CR_At_Invoice_Entry = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Warn_CR_At_Select_to_Pay
        {
            get
            {
                return this._Warn_CR_At_Select_to_Pay;
            }
            set
            {
                this._Warn_CR_At_Select_to_Pay = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Warn_CR_At_Select_to_Pay
        /// </summary>
        public System.Boolean? WarnCRAtSelecttoPay
        {
            get
            {
                return this.Warn_CR_At_Select_to_Pay;
            }
            set
            {
                this.Warn_CR_At_Select_to_Pay = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Error_CR_At_Payment
        {
            get
            {
                return this._Error_CR_At_Payment;
            }
            set
            {
                // This is an independent flag, like the other error flags. Setting it true does
                // not set Warn_CR_At_Invoice_Entry or Warn_CR_At_Select_to_Pay.
                this._Error_CR_At_Payment = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Error_CR_At_Payment
        /// </summary>
        public System.Boolean? ErrorCRAtPayment
        {
            get
            {
                return this.Error_CR_At_Payment;
            }
            set
            {
                this.Error_CR_At_Payment = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Warn_Ins_At_Invoice_Entry
        {
            get
            {
                return this._Warn_Ins_At_Invoice_Entry;
            }
            set
            {
                this._Warn_Ins_At_Invoice_Entry = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Warn_Ins_At_Invoice_Entry
        /// </summary>
        public System.Boolean? WarnInsAtInvoiceEntry
        {
            get
            {
                return this.Warn_Ins_At_Invoice_Entry;
            }
            set
            {
                this.Warn_Ins_At_Invoice_Entry = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Warn_Ins_At_Select_to_Pay
        {
            get
            {
                return this._Warn_Ins_At_Select_to_Pay;
            }
            set
            {
                this._Warn_Ins_At_Select_to_Pay = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Warn_Ins_At_Select_to_Pay
        /// </summary>
        public System.Boolean? WarnInsAtSelecttoPay
        {
            get
            {
                return this.Warn_Ins_At_Select_to_Pay;
            }
            set
            {
                this.Warn_Ins_At_Select_to_Pay = value;
            }
        }

        [JsonIgnore]
        public System.Boolean? Error_Ins_At_Payment
        {
            get
            {
                return this._Error_Ins_At_Payment;
            }
            set
            {
                // This is stored independently of the two Warn_Ins flags. Readers decide what a
                // true error flag with null warn flags means.
                this._Error_Ins_At_Payment = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Camel Case Mapping for Error_Ins_At_Payment
        /// </summary>
        public System.Boolean? ErrorInsAtPayment
        {
            get
            {
                return this.Error_Ins_At_Payment;
            }
            set
            {
                this.Error_Ins_At_Payment = value;
            }
        }
    }
}
