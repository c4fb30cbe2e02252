/*
 * Defines a ledger transaction entity and its key type, GLTTransactionKey, which carries five
 * values: account, accounting date, journal, run number and sequence number. GLTTransaction stores
 * all 43 values in one private struct. Each property returns its field, and each setter writes the
 * field and then calls OnPropertyChanged with its own name. PrimaryKey composes a new key from the
 * five key properties on read, and on write pushes a key's values back through them. A static
 * dictionary maps 42 property names to display labels for GetHumanReadableDescription;
 * DateTimeStamp is the one property without an entry.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using PelraRo.MetaDataInterfaces;
using DataType = PelraRo.MetaDataInterfaces.DataType;
using DataTypeAttribute = PelraRo.MetaDataInterfaces.DataTypeAttribute;

using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using System.Web.Http;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.Generic;
using System.Dynamic;


namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Class to store data for entity GLTTransactionKey.
    /// </summary>
    [DataContract]
    public class GLTTransactionKey 
    {
        /// <summary>
        /// Gets or sets property Account which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> property of field Account
        /// </value>
        
        [DataMember(IsRequired=true, Order=0)]
        public string Account
        {
            // Auto-property with no notification; changing a key object has no effect on any
            // entity.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets property Accounting_Date which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.DateTime"/> property of field Accounting_Date
        /// </value>
        
        [DataMember(IsRequired=true, Order=1)]
        public DateTime Accounting_Date
        {
            // A non-nullable DateTime, so a key from the empty constructor has Accounting_Date
            // equal to DateTime.MinValue rather than a missing value.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets property Journal which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.Byte"/> property of field Journal
        /// </value>
        
        [DataMember(IsRequired=true, Order=2)]
        public byte Journal
        {
            // A byte, so the journal part ranges from 0 to 255.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets property Run_Number which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.UInt32"/> property of field Run_Number
        /// </value>
        
        [DataMember(IsRequired=true, Order=3)]
        public uint Run_Number
        {
            // A uint key part that defaults to 0.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets property Sequence_Number which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.UInt32"/> property of field Sequence_Number
        /// </value>
        
        [DataMember(IsRequired=true, Order=4)]
        public uint Sequence_Number
        {
            // Order = 4 makes this the last key member, matching the five-part order used by
            // PrimaryKey.
            get;
            set;
        }

        
        /// <summary>
        /// Constructor of class GLTTransactionKey
        /// </summary>
        
        public GLTTransactionKey()
        {
            // Empty Constructor
        
        }
    }
}

namespace VelreLor.AccountingCore.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// This class provides the entity definition for GLTTransaction.
    /// </summary>
    [DataContract(Namespace = CRENameSpace.EntitiesNamespace, IsReference = true)]
    public class GLTTransaction : EntityBase<GLTTransactionKey>
    {
        #region Properties

        /// <summary>
        /// Composed from the five key properties; there is no separate stored key object.
        /// </summary>
        public override GLTTransactionKey PrimaryKey
        {
            // Each read returns a new GLTTransactionKey. The key class does not override Equals,
            // so keys from two reads compare unequal with Equals even when all five values match.
            get
            {
                return new GLTTransactionKey()
                {
                    Account = Account,
                    Accounting_Date = Accounting_Date,
                    Journal = Journal,
                    Run_Number = Run_Number,
                    Sequence_Number = Sequence_Number
                };
            }

            // A null key throws NullReferenceException on value.Account, before any field changes.
            set
            {
                // Each assignment runs a public setter, so five member notifications fire in key
                // order before the combined one. Between them the entity holds a mix of old and
                // new key parts.
                this.Account = value.Account;
                this.Accounting_Date = value.Accounting_Date;
                this.Journal = value.Journal;
                this.Run_Number = value.Run_Number;
                this.Sequence_Number = value.Sequence_Number;
                // Raised only after all five parts are written, so a handler reading PrimaryKey
                // gets a complete new key.
                OnPropertyChanged("PrimaryKey");
            }
        }
    /// <summary>
    /// Gets the human-readable description of a property using its name.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>    
    /// <returns>
    /// A string that is the description of the property or <c>null</c> if the propertyName is not registered in the <see cref="PropertyDescriptionMappingDictionary" />.
    /// </returns>
    public static string GetHumanReadableDescription(string propertyName)
    {
        // Rejects null before the lookup so that the exception names this method's parameter.
        if (propertyName == null)
        {
            throw new ArgumentNullException("propertyName");
        }

        // Always assigned by TryGetValue; null on a miss.
        string description;

        // Exact, case-sensitive lookup. For example, "DebitCredit_Code" gives "Debit/Credit Code",
        // while "DebitCreditCode" (the Display name form) gives null because only the property
        // names are keys.
        PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);

        // Null for DateTimeStamp and any other unlisted name.
        return description;
    }
    /// <summary>
    /// A dictionary that contains the mapping between the property name and human-readable name for this entity type.
    /// </summary>
    public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
    {
        { "Account", "Account" },
        { "Accounting_Date", "Accounting Date" },
        { "Journal", "Journal" },
        { "Run_Number", "Run Number" },
        { "Sequence_Number", "Sequence Number" },
        { "Reference_1", "Reference 1" },
        { "Reference_2", "Reference 2" },
        { "Transaction_Desc", "Transaction Desc" },
        { "Debit", "Debit" },
        { "Credit", "Credit" },
        { "DebitCredit_Code", "Debit/Credit Code" },
        { "Accrual_or_Cash", "Accrual or Cash" },
        { "Application_of_Origin", "Application of Origin" },
        { "Batch", "Batch" },
        { "Source", "Source" },
        { "Intercompany_Payable", "Intercompany Payable" },
        { "Intercompany_Receivable", "Intercompany Receivable" },
        { "Original_Account", "Original Account" },
        { "Vendor", "Vendor" },
        { "AP_Invoice", "AP Invoice" },
        { "Invoice_Dist_Seq", "Invoice Dist Seq" },
        { "Job", "Job" },
        { "AP_Payment_ID", "AP Payment ID" },
        { "Payment_Type", "Payment Type" },
        { "Bank_Account", "Bank Account" },
        { "Check", "Check" },
        { "Employee", "Employee" },
        { "Associated_Prefix", "Associated Prefix" },
        { "Associated_Base", "Associated Base" },
        { "Offsetting_Entry_Status", "Offsetting Entry Status" },
        { "DP_Site", "DP Site" },
        { "DP_Run_Number", "DP Run Number" },
        { "DP_Seq_Number", "DP Seq Number" },
        { "Equipment", "Equipment" },
        { "Cost_Code", "Cost Code" },
        { "Revenue_Code", "Revenue Code" },
        { "Customer", "Customer" },
        { "AR_Invoice", "AR Invoice" },
        { "SM_Work_Order", "SM Work Order" },
        { "Operator_Stamp", "Operator Stamp" },
        { "Row_ID", "Row ID" },
        { "Row_Version", "Row Version" }
    };
        /// <summary>
        /// Gets or sets the Account. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 0, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Account", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Account")]
        [Required(AllowEmptyStrings = true)]                                   
        [PrimaryKey(IsAutoGenerated = false)]                                  
        [ConsistentCsvFieldLength(45)]                                         
        public string Account
        {
            // First key part; a string with a CSV length of 45, the same length as the other
            // account-style members.
            get
            {
                return _data.Account;
            }

            set
            {
                // Changing Account changes the next PrimaryKey read, but raises only "Account",
                // not "PrimaryKey".
                _data.Account = value;
                OnPropertyChanged("Account");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Accounting Date. 
        /// </summary>
        /// <value>[No notes available]</value>        
        [DataMember(Order = 1, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "AccountingDate", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Accounting Date")]
        [Required(AllowEmptyStrings = true)]                                   
        [PrimaryKey(IsAutoGenerated = false)]                                  
        [DataType(DataType.DateMMDDCCYYYY)]                                    
        public DateTime Accounting_Date
        {
            // Part of the key but not nullable, so it reads as DateTime.MinValue until set; the
            // DataType attribute names the expected date format.
            get
            {
                return _data.Accounting_Date;
            }

            set
            {
                // Stored as given; the time-of-day portion is kept, with no truncation to a date.
                _data.Accounting_Date = value;
                OnPropertyChanged("Accounting_Date");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Journal. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 2, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Journal", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Journal")]
        [Required(AllowEmptyStrings = true)]                                   
        [PrimaryKey(IsAutoGenerated = false)]                                  
        [JsonConverter(typeof(PelraRo.Json.ByteConverter))]                   
        public byte Journal
        {
            // A byte key part with ByteConverter for JSON.
            get
            {
                return _data.Journal;
            }

            set
            {
                // The byte type keeps the value within 0 to 255; no further check is made.
                _data.Journal = value;
                OnPropertyChanged("Journal");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Run Number. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 3, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "RunNumber", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Run Number")]
        [Required(AllowEmptyStrings = true)]                                   
        [PrimaryKey(IsAutoGenerated = false)]                                  
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Run_Number
        {
            // A uint key part that defaults to 0 and uses UInt32Converter.
            get
            {
                return _data.Run_Number;
            }

            set
            {
                // Not generated here: PrimaryKey(IsAutoGenerated = false) marks it as supplied by
                // the caller.
                _data.Run_Number = value;
                OnPropertyChanged("Run_Number");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Sequence Number. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 4, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "SequenceNumber", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Sequence Number")]
        [Required(AllowEmptyStrings = true)]                                   
        [PrimaryKey(IsAutoGenerated = false)]                                  
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Sequence_Number
        {
            // Last key part; together with the other four it forms the key that PrimaryKey
            // returns.
            get
            {
                return _data.Sequence_Number;
            }

            set
            {
                // No sequencing logic: the value is stored as supplied.
                _data.Sequence_Number = value;
                OnPropertyChanged("Sequence_Number");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Reference 1. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 5, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Reference1", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Reference 1")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(25)]                                         
        public string Reference_1
        {
            // Free text with a CSV length of 25; null until set.
            get
            {
                return _data.Reference_1;
            }

            set
            {
                // Independent of Reference_2; neither is derived from the other.
                _data.Reference_1 = value;
                OnPropertyChanged("Reference_1");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Reference 2. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 6, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Reference2", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Reference 2")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(25)]                                         
        public string Reference_2
        {
            // Same shape as Reference_1.
            get
            {
                return _data.Reference_2;
            }

            set
            {
                // Stored without trimming.
                _data.Reference_2 = value;
                OnPropertyChanged("Reference_2");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Transaction Desc. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 7, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "TransactionDesc", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Transaction Desc")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(30)]                                         
        public string Transaction_Desc
        {
            // A string with a CSV length of 30.
            get
            {
                return _data.Transaction_Desc;
            }

            set
            {
                // The 30 in ConsistentCsvFieldLength is not applied on assignment.
                _data.Transaction_Desc = value;
                OnPropertyChanged("Transaction_Desc");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Debit. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 8, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Debit", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Debit")]
        [Required(AllowEmptyStrings = true)]                                   
        public double Debit
        {
            // A double with no CSV length attribute here, unlike Debit in GLTBatch. As binary
            // floating point, sums such as 0.1 + 0.2 do not equal 0.3 exactly.
            get
            {
                return _data.Debit;
            }

            set
            {
                // Nothing keeps Debit and Credit consistent with each other or with
                // DebitCredit_Code.
                _data.Debit = value;
                OnPropertyChanged("Debit");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Credit. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 9, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Credit", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Credit")]
        [Required(AllowEmptyStrings = true)]                                   
        public double Credit
        {
            // Same double storage as Debit; it defaults to 0.0.
            get
            {
                return _data.Credit;
            }

            set
            {
                // Written independently of Debit.
                _data.Credit = value;
                OnPropertyChanged("Credit");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Debit/Credit Code. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 10, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "DebitCreditCode", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Debit/Credit Code")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short DebitCredit_Code
        {
            // A short with Int16Converter; no particular values are enforced.
            get
            {
                return _data.DebitCredit_Code;
            }

            set
            {
                // Not derived from Debit or Credit; the caller sets it directly.
                _data.DebitCredit_Code = value;
                OnPropertyChanged("DebitCredit_Code");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Accrual or Cash. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 11, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "AccrualOrCash", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Accrual or Cash")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Accrual_or_Cash
        {
            // A short that defaults to 0.
            get
            {
                return _data.Accrual_or_Cash;
            }

            set
            {
                // Any short is stored.
                _data.Accrual_or_Cash = value;
                OnPropertyChanged("Accrual_or_Cash");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Application of Origin. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 12, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "ApplicationofOrigin", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Application of Origin")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(20)]                                         
        public string Application_of_Origin
        {
            // Same name, type and CSV length as the first key part of GLTBatchKey. It is an
            // ordinary member here, not part of this entity's key.
            get
            {
                return _data.Application_of_Origin;
            }

            set
            {
                // Changing it does not affect PrimaryKey.
                _data.Application_of_Origin = value;
                OnPropertyChanged("Application_of_Origin");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Batch. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 13, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Batch", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Batch")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(20)]                                         
        public string Batch
        {
            // Matches GLTBatch's Batch in type and CSV length. This entity has no Site member, so
            // these fields alone do not form a full GLTBatchKey.
            get
            {
                return _data.Batch;
            }

            set
            {
                // Stored as given; no batch lookup happens on assignment.
                _data.Batch = value;
                OnPropertyChanged("Batch");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Source. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 14, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Source", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Source")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Source
        {
            // A short with Int16Converter, matching GLTBatch's Source in type.
            get
            {
                return _data.Source;
            }

            set
            {
                // Any short is kept.
                _data.Source = value;
                OnPropertyChanged("Source");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Intercompany Payable. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 15, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "IntercompanyPayable", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Intercompany Payable")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(45)]                                         
        public string Intercompany_Payable
        {
            // An account-style string with a CSV length of 45, like Account.
            get
            {
                return _data.Intercompany_Payable;
            }

            set
            {
                // Independent of Intercompany_Receivable.
                _data.Intercompany_Payable = value;
                OnPropertyChanged("Intercompany_Payable");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Intercompany Receivable. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 16, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "IntercompanyReceivable", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Intercompany Receivable")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(45)]                                         
        public string Intercompany_Receivable
        {
            // Same shape as Intercompany_Payable.
            get
            {
                return _data.Intercompany_Receivable;
            }

            set
            {
                // Written on its own, with no pairing check.
                _data.Intercompany_Receivable = value;
                OnPropertyChanged("Intercompany_Receivable");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Original Account. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 17, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "OriginalAccount", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Original Account")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(45)]                                         
        public string Original_Account
        {
            // Separate from Account: setting one never changes the other.
            get
            {
                return _data.Original_Account;
            }

            set
            {
                // Stored as given.
                _data.Original_Account = value;
                OnPropertyChanged("Original_Account");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Vendor. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 18, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Vendor", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Vendor")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(20)]                                         
        public string Vendor
        {
            // A string with a CSV length of 20; null until set.
            get
            {
                return _data.Vendor;
            }

            set
            {
                // No lookup or validation of the vendor code here.
                _data.Vendor = value;
                OnPropertyChanged("Vendor");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the AP Invoice. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 19, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "APInvoice", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("AP Invoice")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(30)]                                         
        public string AP_Invoice
        {
            // A string with a CSV length of 30.
            get
            {
                return _data.AP_Invoice;
            }

            set
            {
                // Stored without trimming.
                _data.AP_Invoice = value;
                OnPropertyChanged("AP_Invoice");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Invoice Dist Seq. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 20, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "InvoiceDistSeq", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Invoice Dist Seq")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.UInt16Converter))]                 
        public ushort Invoice_Dist_Seq
        {
            // A ushort, so its range is 0 to 65535. It uses UInt16Converter, the only 16-bit
            // unsigned member in this entity.
            get
            {
                return _data.Invoice_Dist_Seq;
            }

            set
            {
                // The ushort type alone keeps the value in range; no further check is made.
                _data.Invoice_Dist_Seq = value;
                OnPropertyChanged("Invoice_Dist_Seq");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Job. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 21, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Job", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Job")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(30)]                                         
        public string Job
        {
            // A string with a CSV length of 30, shared with AP_Invoice and AR_Invoice.
            get
            {
                return _data.Job;
            }

            set
            {
                // Stored as given.
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the AP Payment ID. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 22, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "APPaymentID", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("AP Payment ID")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(6)]                                          
        public double AP_Payment_ID
        {
            // An identifier held as a double with a CSV length of 6. Whole numbers up to 2^53
            // (9007199254740992) are represented exactly in a double.
            get
            {
                return _data.AP_Payment_ID;
            }

            set
            {
                // No rounding is applied, so fractional values are stored as well.
                _data.AP_Payment_ID = value;
                OnPropertyChanged("AP_Payment_ID");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Payment Type. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 23, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "PaymentType", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Payment Type")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Payment_Type
        {
            // A short with Int16Converter that defaults to 0.
            get
            {
                return _data.Payment_Type;
            }

            set
            {
                // Any short is kept.
                _data.Payment_Type = value;
                OnPropertyChanged("Payment_Type");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Bank Account. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 24, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "BankAccount", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Bank Account")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(45)]                                         
        public string Bank_Account
        {
            // Account-style string with a CSV length of 45.
            get
            {
                return _data.Bank_Account;
            }

            set
            {
                // Independent of Account and Original_Account.
                _data.Bank_Account = value;
                OnPropertyChanged("Bank_Account");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Check. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 25, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Check", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Check")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Check
        {
            // A uint with UInt32Converter; it defaults to 0.
            get
            {
                return _data.Check;
            }

            set
            {
                // Stored without any range check beyond the uint type.
                _data.Check = value;
                OnPropertyChanged("Check");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Employee. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 26, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Employee", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Employee")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(20)]                                         
        public string Employee
        {
            // A string with a CSV length of 20.
            get
            {
                return _data.Employee;
            }

            set
            {
                // Stored as given.
                _data.Employee = value;
                OnPropertyChanged("Employee");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Associated Prefix. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 27, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "AssociatedPrefix", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Associated Prefix")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(1)]                                          
        public string Associated_Prefix
        {
            // A string with a CSV length of 1. Nothing in the setter holds it to one character.
            get
            {
                return _data.Associated_Prefix;
            }

            set
            {
                // Stored as given, together with Associated_Base below as a separate field.
                _data.Associated_Prefix = value;
                OnPropertyChanged("Associated_Prefix");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Associated Base. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 28, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "AssociatedBase", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Associated Base")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(6)]                                          
        public string Associated_Base
        {
            // A string with a CSV length of 6; independent of Associated_Prefix.
            get
            {
                return _data.Associated_Base;
            }

            set
            {
                // No combination with Associated_Prefix happens here.
                _data.Associated_Base = value;
                OnPropertyChanged("Associated_Base");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Offsetting Entry Status. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 29, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "OffsettingEntryStatus", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Offsetting Entry Status")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Offsetting_Entry_Status
        {
            // A short with Int16Converter; it defaults to 0.
            get
            {
                return _data.Offsetting_Entry_Status;
            }

            set
            {
                // Any short is stored; no status transitions are checked.
                _data.Offsetting_Entry_Status = value;
                OnPropertyChanged("Offsetting_Entry_Status");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the DP Site. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 30, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "DPSite", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("DP Site")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(10)]                                         
        public string DP_Site
        {
            // A string with a CSV length of 10; null until set.
            get
            {
                return _data.DP_Site;
            }

            set
            {
                // Stored as given.
                _data.DP_Site = value;
                OnPropertyChanged("DP_Site");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the DP Run Number. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 31, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "DPRunNumber", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("DP Run Number")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(7)]                                          
        public double DP_Run_Number
        {
            // A double with a CSV length of 7, like DP_Seq_Number.
            get
            {
                return _data.DP_Run_Number;
            }

            set
            {
                // No rounding; the full double is kept.
                _data.DP_Run_Number = value;
                OnPropertyChanged("DP_Run_Number");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the DP Seq Number. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 32, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "DPSeqNumber", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("DP Seq Number")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(7)]                                          
        public double DP_Seq_Number
        {
            // Same double storage as DP_Run_Number.
            get
            {
                return _data.DP_Seq_Number;
            }

            set
            {
                // Written independently of DP_Run_Number.
                _data.DP_Seq_Number = value;
                OnPropertyChanged("DP_Seq_Number");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Equipment. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 33, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Equipment", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Equipment")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(10)]                                         
        public string Equipment
        {
            // A string with a CSV length of 10.
            get
            {
                return _data.Equipment;
            }

            set
            {
                // Stored as given.
                _data.Equipment = value;
                OnPropertyChanged("Equipment");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Cost Code. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 34, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "CostCode", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Cost Code")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(3)]                                          
        public string Cost_Code
        {
            // A string with a CSV length of 3, the same as Revenue_Code.
            get
            {
                return _data.Cost_Code;
            }

            set
            {
                // Not checked against Revenue_Code or Job.
                _data.Cost_Code = value;
                OnPropertyChanged("Cost_Code");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Revenue Code. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 35, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "RevenueCode", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Revenue Code")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(3)]                                          
        public string Revenue_Code
        {
            // Same shape as Cost_Code.
            get
            {
                return _data.Revenue_Code;
            }

            set
            {
                // Stored as given.
                _data.Revenue_Code = value;
                OnPropertyChanged("Revenue_Code");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Customer. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 36, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Customer", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Customer")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(20)]                                         
        public string Customer
        {
            // A string with a CSV length of 20.
            get
            {
                return _data.Customer;
            }

            set
            {
                // No customer lookup happens on assignment.
                _data.Customer = value;
                OnPropertyChanged("Customer");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the AR Invoice. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 37, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "ARInvoice", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("AR Invoice")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(30)]                                         
        public string AR_Invoice
        {
            // A string with a CSV length of 30.
            get
            {
                return _data.AR_Invoice;
            }

            set
            {
                // Stored without trimming.
                _data.AR_Invoice = value;
                OnPropertyChanged("AR_Invoice");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the SM Work Order. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 38, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "SMWorkOrder", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("SM Work Order")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(6)]                                          
        public double SM_Work_Order
        {
            // A double with a CSV length of 6, like AP_Payment_ID.
            get
            {
                return _data.SM_Work_Order;
            }

            set
            {
                // Any double is kept, including fractional values.
                _data.SM_Work_Order = value;
                OnPropertyChanged("SM_Work_Order");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Operator Stamp. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 39, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "OperatorStamp", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Operator Stamp")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(10)]                                         
        public string Operator_Stamp
        {
            // A string with a CSV length of 10.
            get
            {
                return _data.Operator_Stamp;
            }

            set
            {
                // Stored as given.
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the System maintained Date/Time stamp. 
        /// </summary>
        /// <value>[No notes available]</value>        
        [DataMember(Order = 40, EmitDefaultValue = true, IsRequired = true)]
        [Description("System maintained Date/Time stamp")]
        [Required(AllowEmptyStrings = true)]
        [DataType(DataType.DateTime)]
        public override DateTime DateTimeStamp
        {
            // Overrides a base member. It has no Display attribute and no label-dictionary entry,
            // and reads DateTime.MinValue until set.
            get
            {
                return _data.DateTimeStamp;
            }

            set
            {
                // Stored as given; nothing here sets the stamp automatically.
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the A unique identifier for this row. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 41, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "RowID", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("A unique identifier for this row")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(36)]                                         
        [DataType(DataType.CaseInsensitiveIdentifier)]
        public override string Row_ID
        {
            // Overrides a base member; the length of 36 and the identifier data type are declared
            // by attributes, not enforced here.
            get
            {
                return _data.Row_ID;
            }

            set
            {
                // No format or case conversion on assignment.
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Used to manage "stale update" issues. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 42, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "RowVersion", ResourceType=typeof(Resources.Entities.GLTTransaction)) ]
        [Description("Used to manage \"stale update\" issues")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(8)]                                          
        public string Row_Version
        {
            // A string with a CSV length of 8; unlike Row_ID it is not an override.
            get
            {
                return _data.Row_Version;
            }

            set
            {
                // Stored as given; nothing here compares versions.
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }                                                                      
        #endregion Properties

        #region Objects exposed by the entity
        /// <summary>
        /// This class stores the various property values of the entity.
        /// </summary>
        private GLTTransactionData _data;

        /// <summary>
        /// A structure that is used to hold all entity property values.
        /// </summary>
        private struct GLTTransactionData
        {
            /// <summary>
            /// The first five fields back the key properties. Each field starts at its type
            /// default: null for strings, 0 for numbers, DateTime.MinValue for the two DateTime
            /// fields.
            /// </summary>
            internal string Account;
            internal DateTime Accounting_Date;
            internal byte Journal;
            internal uint Run_Number;
            internal uint Sequence_Number;
            internal string Reference_1;
            internal string Reference_2;
            internal string Transaction_Desc;
            /// <summary>
            /// Debit and Credit are double here, as in GLTBatch, so sums across these entities
            /// carry the same floating-point rounding.
            /// </summary>
            internal double Debit;
            internal double Credit;
            internal short DebitCredit_Code;
            internal short Accrual_or_Cash;
            internal string Application_of_Origin;
            internal string Batch;
            internal short Source;
            internal string Intercompany_Payable;
            internal string Intercompany_Receivable;
            internal string Original_Account;
            internal string Vendor;
            internal string AP_Invoice;
            internal ushort Invoice_Dist_Seq;
            internal string Job;
            internal double AP_Payment_ID;
            internal short Payment_Type;
            internal string Bank_Account;
            internal uint Check;
            internal string Employee;
            internal string Associated_Prefix;
            internal string Associated_Base;
            internal short Offsetting_Entry_Status;
            internal string DP_Site;
            internal double DP_Run_Number;
            internal double DP_Seq_Number;
            internal string Equipment;
            internal string Cost_Code;
            internal string Revenue_Code;
            internal string Customer;
            internal string AR_Invoice;
            internal double SM_Work_Order;
            internal string Operator_Stamp;
            /// <summary>
            /// Backs the overridden DateTimeStamp.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
        #endregion Objects exposed by the entity

        #region Embedded properties between BEGIN & END are preserved
        // [Custom Attributes / Properties / Methods] 
        // BEGIN Custom

        // END Custom
        #endregion Embedded properties between BEGIN & END are preserved
    }
}
