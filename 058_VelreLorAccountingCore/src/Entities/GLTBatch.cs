/*
 * Defines a ledger batch entity and its key type, GLTBatchKey, which carries the four key values:
 * application of origin, batch, source and site. GLTBatch keeps all 22 values in one private
 * struct. Each property setter writes its field and calls OnPropertyChanged with its own name.
 * PrimaryKey joins the two types: reading it builds a fresh GLTBatchKey from the current key
 * properties, and assigning it copies a key's values back through those properties. A static
 * dictionary maps property names to display labels for GetHumanReadableDescription. IsReference =
 * true on the data contract keeps object identity when a batch instance is shared within one
 * serialized graph.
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
    /// Class to store data for entity GLTBatchKey.
    /// </summary>
    [DataContract]
    public class GLTBatchKey 
    {
        /// <summary>
        /// Gets or sets property Application_of_Origin which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> property of field Application_of_Origin
        /// </value>
        
        [DataMember(IsRequired=true, Order=0)]
        public string Application_of_Origin
        {
            // A plain auto-property with no change notification. A key object only carries values,
            // and changing it after reading PrimaryKey does not alter the entity it came from.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets property Batch which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> property of field Batch
        /// </value>
        
        [DataMember(IsRequired=true, Order=1)]
        public string Batch
        {
            // Null until assigned, since the empty constructor sets nothing; a GLTBatch built from
            // such a key gets a null Batch.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets property Source which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.Int16"/> property of field Source
        /// </value>
        
        [DataMember(IsRequired=true, Order=2)]
        public short Source
        {
            // A value type, so a key made with the empty constructor has Source 0 rather than a
            // missing value.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets property Site which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> property of field Site
        /// </value>
        
        [DataMember(IsRequired=true, Order=3)]
        public string Site
        {
            // Order = 3 makes this the last key member in serialized form, matching the order used
            // by GLTBatch's own key properties.
            get;
            set;
        }

        
        /// <summary>
        /// Constructor of class GLTBatchKey
        /// </summary>
        
        public GLTBatchKey()
        {
            // Empty Constructor
        
        }
    }
}

namespace VelreLor.AccountingCore.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// This class provides the entity definition for GLTBatch.
    /// </summary>
    [DataContract(Namespace = CRENameSpace.EntitiesNamespace, IsReference = true)]
    public class GLTBatch : EntityBase<GLTBatchKey>
    {
        #region Properties

        /// <summary>
        /// Overrides the base entity's key member by composing the four key properties; there is no
        /// separate key field behind it.
        /// </summary>
        public override GLTBatchKey PrimaryKey
        {
            // Builds a new key object on every read. GLTBatchKey does not override Equals, so keys
            // from two reads compare unequal with Equals even when all four values match; compare
            // the members instead.
            get
            {
                return new GLTBatchKey()
                {
                    Application_of_Origin = Application_of_Origin,
                    Batch = Batch,
                    Source = Source,
                    Site = Site
                };
            }

            // Assigning null throws NullReferenceException on the first member access, before any
            // entity field has changed.
            set
            {
                // Each line goes through the public property, so one PrimaryKey assignment raises
                // four member notifications, in the order Application_of_Origin, Batch, Source,
                // Site. Handlers running between them see a partly updated key.
                this.Application_of_Origin = value.Application_of_Origin;
                this.Batch = value.Batch;
                this.Source = value.Source;
                this.Site = value.Site;
                // Raised last, so a handler that reads PrimaryKey here gets all four new values.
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
        // Null is rejected first, so the exception names this method's parameter rather than the
        // dictionary's key argument.
        if (propertyName == null)
        {
            throw new ArgumentNullException("propertyName");
        }

        // TryGetValue assigns this on every path, leaving null when the name is missing.
        string description;

        // Case-sensitive exact lookup. For example, "Row_ID" gives "Row ID", while "DateTimeStamp"
        // gives null because the mapping has no entry for it, even though the class has that
        // property.
        PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);

        // Null means the name is not in the mapping; no exception is raised for unknown names.
        return description;
    }
    /// <summary>
    /// A dictionary that contains the mapping between the property name and human-readable name for this entity type.
    /// </summary>
    public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
    {
        { "Application_of_Origin", "Application of Origin" },
        { "Batch", "Batch" },
        { "Source", "Source" },
        { "Site", "Site" },
        { "Source_Description", "Source Description" },
        { "Batch_Type", "Batch Type" },
        { "Batch_Description", "Batch Description" },
        { "Date", "Date" },
        { "Transactions", "Transactions" },
        { "Debit", "Debit" },
        { "Credit", "Credit" },
        { "Transactions_Entered", "Transactions Entered" },
        { "Debit_Entered", "Debit Entered" },
        { "Credit_Entered", "Credit Entered" },
        { "Transactions_Posted", "Transactions Posted" },
        { "Debit_Posted", "Debit Posted" },
        { "Credit_Posted", "Credit Posted" },
        { "Batch_Completed_Normally", "Batch Completed Normally" },
        { "Operator_Stamp", "Operator Stamp" },
        { "Row_ID", "Row ID" },
        { "Row_Version", "Row Version" }
    };
        /// <summary>
        /// Gets or sets the Application of Origin. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 0, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "ApplicationofOrigin", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Application of Origin")]
        [Required(AllowEmptyStrings = true)]                                   
        [PrimaryKey(IsAutoGenerated = false)]                                  
        [ConsistentCsvFieldLength(20)]                                         
        public string Application_of_Origin
        {
            // First of the four key parts that the PrimaryKey getter reads; null until set.
            get
            {
                return _data.Application_of_Origin;
            }

            set
            {
                // Changing a key part changes what PrimaryKey returns on the next read, but raises
                // only this member's notification, not "PrimaryKey".
                _data.Application_of_Origin = value;
                OnPropertyChanged("Application_of_Origin");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Batch. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 1, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Batch", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Batch")]
        [Required(AllowEmptyStrings = true)]                                   
        [PrimaryKey(IsAutoGenerated = false)]                                  
        [ConsistentCsvFieldLength(20)]                                         
        public string Batch
        {
            // Second key part. PrimaryKey copies this string reference into each new key object.
            get
            {
                return _data.Batch;
            }

            set
            {
                // Nothing limits the length to the 20 given in ConsistentCsvFieldLength; the text
                // is stored as it is.
                _data.Batch = value;
                OnPropertyChanged("Batch");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Source. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 2, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Source", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Source")]
        [Required(AllowEmptyStrings = true)]                                   
        [PrimaryKey(IsAutoGenerated = false)]                                  
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Source
        {
            // The only numeric key part. It defaults to 0 and uses Int16Converter for JSON.
            get
            {
                return _data.Source;
            }

            set
            {
                // Any short is kept, including negative values.
                _data.Source = value;
                OnPropertyChanged("Source");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Site. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 3, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Site", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Site")]
        [Required(AllowEmptyStrings = true)]                                   
        [PrimaryKey(IsAutoGenerated = false)]                                  
        [ConsistentCsvFieldLength(10)]                                         
        public string Site
        {
            // Fourth key part; Order = 3 keeps it after Source in serialized output.
            get
            {
                return _data.Site;
            }

            set
            {
                // Written in place in _data; the notification follows on the next line.
                _data.Site = value;
                OnPropertyChanged("Site");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Source Description. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 4, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "SourceDescription", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Source Description")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(30)]                                         
        public string Source_Description
        {
            // Descriptive text outside the key, so changing it leaves PrimaryKey unchanged.
            get
            {
                return _data.Source_Description;
            }

            set
            {
                // Stored as given; the 30 in ConsistentCsvFieldLength is not applied here.
                _data.Source_Description = value;
                OnPropertyChanged("Source_Description");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Batch Type. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 5, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "BatchType", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Batch Type")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Batch_Type
        {
            // A short with Int16Converter; it defaults to 0, and no particular value meanings are
            // checked.
            get
            {
                return _data.Batch_Type;
            }

            set
            {
                // Assigning Batch_Type does not change any count or amount field.
                _data.Batch_Type = value;
                OnPropertyChanged("Batch_Type");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Batch Description. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 6, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "BatchDescription", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Batch Description")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(30)]                                         
        public string Batch_Description
        {
            // Null until assigned, like every string member of the struct.
            get
            {
                return _data.Batch_Description;
            }

            set
            {
                // Independent of Source_Description, although both share the same CSV length of
                // 30.
                _data.Batch_Description = value;
                OnPropertyChanged("Batch_Description");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Date. 
        /// </summary>
        /// <value>[No notes available]</value>        
        [DataMember(Order = 7, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Date", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Date")]
        [Required(AllowEmptyStrings = true)]                                   
        [DataType(DataType.DateMMDDCCYYYY)]                                    
        public DateTime? Date
        {
            // Nullable, so null means no date is set. Among this entity's non-string members it is
            // the only one where Required can fail validation, because only null fails.
            get
            {
                return _data.Date;
            }

            set
            {
                // Both null and any DateTime are stored; the DataType attribute only labels the
                // expected format.
                _data.Date = value;
                OnPropertyChanged("Date");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Transactions. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 8, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Transactions", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Transactions")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Transactions
        {
            // A uint, so the count runs from 0 to 4294967295 and cannot go negative.
            get
            {
                return _data.Transactions;
            }

            set
            {
                // Not computed from Transactions_Entered or Transactions_Posted; each count is set
                // on its own.
                _data.Transactions = value;
                OnPropertyChanged("Transactions");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Debit. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 9, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Debit", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Debit")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(2)]                                          
        public double Debit
        {
            // Amounts are double, so they are binary floating point. For example, 0.1 + 0.2 yields
            // 0.30000000000000004, so totals built from these values need rounding before an
            // equality check.
            get
            {
                return _data.Debit;
            }

            set
            {
                // Stored as given; nothing keeps Debit and Credit in balance.
                _data.Debit = value;
                OnPropertyChanged("Debit");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Credit. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 10, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Credit", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Credit")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(2)]                                          
        public double Credit
        {
            // Same double storage and CSV length of 2 as Debit.
            get
            {
                return _data.Credit;
            }

            set
            {
                // The setter does not compare Credit with Debit or with the entered or posted
                // amounts.
                _data.Credit = value;
                OnPropertyChanged("Credit");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Transactions Entered. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 11, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "TransactionsEntered", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Transactions Entered")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Transactions_Entered
        {
            // A uint like Transactions; serialized with Order = 11 using UInt32Converter.
            get
            {
                return _data.Transactions_Entered;
            }

            set
            {
                // Set independently; Transactions is not updated when this changes.
                _data.Transactions_Entered = value;
                OnPropertyChanged("Transactions_Entered");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Debit Entered. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 12, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "DebitEntered", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Debit Entered")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(2)]                                          
        public double Debit_Entered
        {
            // A double with the same attributes as Debit.
            get
            {
                return _data.Debit_Entered;
            }

            set
            {
                // No rounding happens on storage; the value keeps full double precision.
                _data.Debit_Entered = value;
                OnPropertyChanged("Debit_Entered");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Credit Entered. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 13, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "CreditEntered", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Credit Entered")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(2)]                                          
        public double Credit_Entered
        {
            // Paired with Debit_Entered; both default to 0.0.
            get
            {
                return _data.Credit_Entered;
            }

            set
            {
                // Written without reference to Debit_Entered.
                _data.Credit_Entered = value;
                OnPropertyChanged("Credit_Entered");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Transactions Posted. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 14, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "TransactionsPosted", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Transactions Posted")]
        [Required(AllowEmptyStrings = true)]                                   
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Transactions_Posted
        {
            // Last ordered count, with Order = 14, before the two posted amounts that carry no
            // Order.
            get
            {
                return _data.Transactions_Posted;
            }

            set
            {
                // Any uint is accepted; no check against Transactions_Entered.
                _data.Transactions_Posted = value;
                OnPropertyChanged("Transactions_Posted");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Debit Posted. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember]
        [Display(Name = "DebitPosted", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Debit Posted")]
        public double Debit_Posted
        {
            // DataMember has no Order here, so DataContractSerializer writes this member and
            // Credit_Posted before all ordered members, in alphabetical order. Without IsRequired
            // and without a Required attribute, a payload may leave it out, and it then keeps 0.0.
            get
            {
                return _data.Debit_Posted;
            }

            set
            {
                // Stored as given, like the other amounts.
                _data.Debit_Posted = value;
                OnPropertyChanged("Debit_Posted");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Credit Posted. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember]
        [Display(Name = "CreditPosted", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Credit Posted")]
        public double Credit_Posted
        {
            // Shares Debit_Posted's attribute set: no Order, not required, no validation
            // attribute.
            get
            {
                return _data.Credit_Posted;
            }

            set
            {
                // Written independently of Debit_Posted.
                _data.Credit_Posted = value;
                OnPropertyChanged("Credit_Posted");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Batch Completed Normally. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 15, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "BatchCompletedNormally", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Batch Completed Normally")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(1)]                                          
        public bool Batch_Completed_Normally
        {
            // A bool that defaults to false until set, so a newly created batch reads as not
            // completed normally.
            get
            {
                return _data.Batch_Completed_Normally;
            }

            set
            {
                // Nothing else in the entity changes when this flag is set.
                _data.Batch_Completed_Normally = value;
                OnPropertyChanged("Batch_Completed_Normally");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Operator Stamp. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 16, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "OperatorStamp", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Operator Stamp")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(10)]                                         
        public string Operator_Stamp
        {
            // A string with a CSV length of 10; null until assigned.
            get
            {
                return _data.Operator_Stamp;
            }

            set
            {
                // Stored without trimming or length checks.
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the System maintained Date/Time stamp. 
        /// </summary>
        /// <value>[No notes available]</value>        
        [DataMember(Order = 17, EmitDefaultValue = true, IsRequired = true)]
        [Description("System maintained Date/Time stamp")]
        [Required(AllowEmptyStrings = true)]
        [DataType(DataType.DateTime)]
        public override DateTime DateTimeStamp
        {
            // Overrides a base-class member. It has no Display attribute, and its name is absent
            // from the label dictionary, so GetHumanReadableDescription returns null for it.
            get
            {
                return _data.DateTimeStamp;
            }

            set
            {
                // A non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
                // than null.
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the A unique identifier for this row. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 18, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "RowID", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("A unique identifier for this row")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(36)]                                         
        [DataType(DataType.CaseInsensitiveIdentifier)]
        public override string Row_ID
        {
            // Overrides a base member; the CSV length of 36 and the CaseInsensitiveIdentifier data
            // type are declared by attributes, not enforced by this getter.
            get
            {
                return _data.Row_ID;
            }

            set
            {
                // Stored as given; no format or case conversion happens here.
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Used to manage "stale update" issues. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 19, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "RowVersion", ResourceType=typeof(Resources.Entities.GLTBatch)) ]
        [Description("Used to manage \"stale update\" issues")]
        [Required(AllowEmptyStrings = true)]                                   
        [ConsistentCsvFieldLength(8)]                                          
        public string Row_Version
        {
            // A string with a CSV length of 8. It is not an override, unlike Row_ID and
            // DateTimeStamp.
            get
            {
                return _data.Row_Version;
            }

            set
            {
                // Set like any other member; nothing here compares versions.
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }                                                                      
        #endregion Properties

        #region Objects exposed by the entity
        /// <summary>
        /// This class stores the various property values of the entity.
        /// </summary>
        private GLTBatchData _data;

        /// <summary>
        /// A structure that is used to hold all entity property values.
        /// </summary>
        private struct GLTBatchData
        {
            /// <summary>
            /// The first four fields back the key properties that PrimaryKey reads and writes. The
            /// rest hold the non-key batch data, and all start at their type defaults.
            /// </summary>
            internal string Application_of_Origin;
            internal string Batch;
            internal short Source;
            internal string Site;
            internal string Source_Description;
            internal short Batch_Type;
            internal string Batch_Description;
            /// <summary>
            /// The only nullable field in the struct; every other value-type field starts at 0,
            /// false or DateTime.MinValue.
            /// </summary>
            internal DateTime? Date;
            internal uint Transactions;
            internal double Debit;
            internal double Credit;
            internal uint Transactions_Entered;
            internal double Debit_Entered;
            internal double Credit_Entered;
            internal uint Transactions_Posted;
            internal double Debit_Posted;
            internal double Credit_Posted;
            internal bool Batch_Completed_Normally;
            internal string Operator_Stamp;
            /// <summary>
            /// Backs the overridden DateTimeStamp and so starts at DateTime.MinValue.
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
