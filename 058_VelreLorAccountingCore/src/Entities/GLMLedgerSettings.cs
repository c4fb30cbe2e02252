/*
 * Holds 24 ledger settings values as one data-contract entity, which derives from EntityBase with
 * a short key type: transaction options, spacing and page control, font metrics, orientation,
 * print choices, justification and footer text. Every value is stored in a single private struct,
 * _data. The public properties are the only path in and out of it. Each getter returns its struct
 * field. Each setter writes the field and then calls OnPropertyChanged with the property's own
 * name. A static name-to-label dictionary backs GetHumanReadableDescription, so a property name
 * can be turned into display text without reflection.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using PelraRo.MetaDataInterfaces;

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
    using System.Collections.Generic;

    /// <summary>
    /// This class provides the entity definition for GLMLedgerSettings.
    /// </summary>
    [DataContract(Namespace = CRENameSpace.EntitiesNamespace, IsReference = true)]
    public class GLMLedgerSettings : EntityBase<short>
    {
        #region Properties

    /// <summary>
    /// Gets the human-readable description of a property using its name.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>    
    /// <returns>
    /// A string that is the description of the property or <c>null</c> if the propertyName is not registered in the <see cref="PropertyDescriptionMappingDictionary" />.
    /// </returns>
    public static string GetHumanReadableDescription(string propertyName)
    {
        // The null check runs before the lookup so that a null name fails with an exception naming
        // this method's own parameter. Without it, Dictionary.TryGetValue would throw
        // ArgumentNullException for its internal key argument instead.
        if (propertyName == null)
        {
            throw new ArgumentNullException("propertyName");
        }

        // Left unassigned on purpose: TryGetValue always writes its out argument, and on a miss it
        // stores default(string), which is null.
        string description;

        // The dictionary uses the default string comparer, so the match is exact and
        // case-sensitive. For example, "Font_Face_Name" gives "Font Face Name", while
        // "font_face_name" or "FontFaceName" gives null. The bool result is discarded because a
        // miss already leaves description null.
        PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);

        // Returns null for any name that is not a key in the mapping, so callers must handle a
        // null label rather than expect an exception.
        return description;
    }
    /// <summary>
    /// A dictionary that contains the mapping between the property name and human-readable name for this entity type.
    /// </summary>
    public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
    {
        { "CL_Tran_Option", "CL Tran Option" },
        { "YTD_Tran_Option", "YTD Tran Option" },
        { "Spacing_Between_Accounts", "Spacing Between Accounts" },
        { "Report_Order", "Report Order" },
        { "Page_Break_Control", "Page Break Control" },
        { "Restart_Page_Numbering", "Restart Page Numbering" },
        { "Print_Prefix_Description", "Print Prefix Description" },
        { "Overline_Control", "Overline Control" },
        { "Font_OS_Version", "Font OS Version" },
        { "Font_Face_Name", "Font Face Name" },
        { "Font_Point_Size", "Font Point Size" },
        { "Font_Point_Width", "Font Point Width" },
        { "Font_Char_Set", "Font Char Set" },
        { "Font_Average_Width", "Font Average Width" },
        { "Font_Attributes", "Font Attributes" },
        { "Font_Modifiers", "Font Modifiers" },
        { "Orientation", "Orientation" },
        { "Activity_Summarization", "Activity Summarization" },
        { "Print_Activity", "Print Activity" },
        { "Print_Credits", "Print Credits" },
        { "Print_References", "Print References" },
        { "Print_Batch_Numbers", "Print Batch Numbers" },
        { "Justification", "Justification" },
        { "Footer_Text", "Footer Text" }
    };
        /// <summary>
        /// Gets or sets the CL Tran Option. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 0, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "CLTranOption", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("CL Tran Option")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short CL_Tran_Option
        {
            // Before any assignment this returns 0, because _data starts as a zero-filled struct
            // and the default of short is 0.
            get
            {
                return _data.CL_Tran_Option;
            }

            // Nothing limits the value: any short from -32768 to 32767 is stored. The
            // JsonConverter attribute only selects how Newtonsoft.Json reads and writes this
            // member.
            set
            {
                // This write works in place only because _data is a field. If _data were reached
                // through a property, the struct would be returned as a copy, and C# rejects
                // assigning to a member of that copy.
                _data.CL_Tran_Option = value;
                // The name is a plain string literal that the compiler does not check. Renaming
                // the property without changing this literal leaves the notification reporting the
                // old name.
                OnPropertyChanged("CL_Tran_Option");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the YTD Tran Option. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 1, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "YTDTranOption", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("YTD Tran Option")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short YTD_Tran_Option
        {
            // Same storage path as CL_Tran_Option. Because DataMember sits on the property,
            // data-contract serialization also reads and writes through this getter and the setter
            // below.
            get
            {
                return _data.YTD_Tran_Option;
            }

            set
            {
                // The field is written before the notification, so any handler that reads
                // YTD_Tran_Option during the OnPropertyChanged call already sees the new value.
                _data.YTD_Tran_Option = value;
                OnPropertyChanged("YTD_Tran_Option");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Spacing Between Accounts. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 2, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "SpacingBetweenAccounts", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Spacing Between Accounts")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Spacing_Between_Accounts
        {
            // Order = 2 puts this member third in the serialized sequence, after the two
            // transaction options. IsRequired = true makes deserialization fail when a payload
            // lacks it.
            get
            {
                return _data.Spacing_Between_Accounts;
            }

            set
            {
                // There is no comparison with the current value, so assigning the value the
                // property already holds still raises a notification.
                _data.Spacing_Between_Accounts = value;
                OnPropertyChanged("Spacing_Between_Accounts");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Report Order. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 3, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "ReportOrder", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Report Order")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Report_Order
        {
            // A short like the other option fields; it defaults to 0 and has no range check of its
            // own.
            get
            {
                return _data.Report_Order;
            }

            set
            {
                // Stored as given; any meaning of particular Report_Order numbers lies outside
                // this class.
                _data.Report_Order = value;
                OnPropertyChanged("Report_Order");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Page Break Control. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 4, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "PageBreakControl", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Page Break Control")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Page_Break_Control
        {
            // With EmitDefaultValue = true, a value of 0 is still written out on serialization
            // instead of being dropped. Readers that rely on IsRequired therefore always find this
            // member.
            get
            {
                return _data.Page_Break_Control;
            }

            set
            {
                // Writes the struct field first; the notification on the next line follows, as in
                // every setter here.
                _data.Page_Break_Control = value;
                OnPropertyChanged("Page_Break_Control");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Restart Page Numbering. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 5, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "RestartPageNumbering", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Restart Page Numbering")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(1)]                                          
        public bool Restart_Page_Numbering
        {
            // Defaults to false until set. Unlike the short members, this bool has no
            // JsonConverter or type mapping; it carries ConsistentCsvFieldLength(1) instead.
            get
            {
                return _data.Restart_Page_Numbering;
            }

            set
            {
                // Both true and false are accepted, and each assignment raises a notification even
                // when the value is unchanged.
                _data.Restart_Page_Numbering = value;
                OnPropertyChanged("Restart_Page_Numbering");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Print Prefix Description. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 6, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "PrintPrefixDescription", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Print Prefix Description")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(1)]                                          
        public bool Print_Prefix_Description
        {
            // Required(AllowEmptyStrings = true) can never fail validation here: a bool is a value
            // type and so is never null.
            get
            {
                return _data.Print_Prefix_Description;
            }

            set
            {
                // Writes through the _data field in place, which keeps the other 23 settings
                // untouched.
                _data.Print_Prefix_Description = value;
                OnPropertyChanged("Print_Prefix_Description");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Overline Control. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 7, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "OverlineControl", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Overline Control")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(1)]                                          
        public bool Overline_Control
        {
            // Another one-character CSV bool, like Restart_Page_Numbering and
            // Print_Prefix_Description; it starts as false.
            get
            {
                return _data.Overline_Control;
            }

            set
            {
                // The value is not cross-checked against Page_Break_Control or any other setting;
                // each property is set independently.
                _data.Overline_Control = value;
                OnPropertyChanged("Overline_Control");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Font OS Version. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 8, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "FontOSVersion", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Font OS Version")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(10)]                                         
        public uint Font_OS_Version
        {
            // An unsigned value, so its range is 0 to 4294967295. The CSV length of 10 equals the
            // number of digits in uint.MaxValue.
            get
            {
                return _data.Font_OS_Version;
            }

            set
            {
                // Stored unchanged; no conversion happens between the property and the struct
                // field.
                _data.Font_OS_Version = value;
                OnPropertyChanged("Font_OS_Version");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Font Face Name. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 9, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "FontFaceName", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Font Face Name")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(32)]                                         
        public string Font_Face_Name
        {
            // Returns null until assigned, because the string field in a new struct is null.
            // Required(AllowEmptyStrings = true) lets a zero-length string pass validation and
            // fails only on null.
            get
            {
                return _data.Font_Face_Name;
            }

            set
            {
                // Keeps the reference as given. Nothing here trims the text or enforces the 32
                // given in ConsistentCsvFieldLength, so a longer string is stored as it is.
                _data.Font_Face_Name = value;
                OnPropertyChanged("Font_Face_Name");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Font Point Size. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 10, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "FontPointSize", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Font Point Size")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Font_Point_Size
        {
            // A uint in memory, but it carries a SageDSTypeMapping of "Int32" and uses
            // UInt32Converter for JSON, unlike the short members, which use Int16Converter.
            get
            {
                return _data.Font_Point_Size;
            }

            set
            {
                // Negative numbers cannot reach this field, because the uint type itself keeps it
                // at 0 or above.
                _data.Font_Point_Size = value;
                OnPropertyChanged("Font_Point_Size");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Font Point Width. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 11, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "FontPointWidth", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Font Point Width")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Font_Point_Width
        {
            // Same attribute set as Font_Point_Size: uint storage, an "Int32" type mapping and
            // UInt32Converter.
            get
            {
                return _data.Font_Point_Width;
            }

            set
            {
                // Independent of Font_Point_Size; setting one never updates the other.
                _data.Font_Point_Width = value;
                OnPropertyChanged("Font_Point_Width");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Font Char Set. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 12, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "FontCharSet", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Font Char Set")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("UInt8")]                             
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Font_Char_Set
        {
            // Held as a uint. Its SageDSTypeMapping records "UInt8", as it does for
            // Font_Attributes and Font_Modifiers, while the JSON converter stays UInt32Converter.
            get
            {
                return _data.Font_Char_Set;
            }

            set
            {
                // Stores the full uint; the property itself applies no narrowing to the "UInt8"
                // mapping.
                _data.Font_Char_Set = value;
                OnPropertyChanged("Font_Char_Set");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Font Average Width. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 13, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "FontAverageWidth", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Font Average Width")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Font_Average_Width
        {
            // Defaults to 0. It uses the "Int32" mapping like the point size and width members.
            get
            {
                return _data.Font_Average_Width;
            }

            set
            {
                // Written without reference to the other font metrics; any relation between them
                // is not computed here.
                _data.Font_Average_Width = value;
                OnPropertyChanged("Font_Average_Width");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Font Attributes. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 14, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "FontAttributes", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Font Attributes")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("UInt8")]                             
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Font_Attributes
        {
            // One of the three font members mapped as "UInt8"; all three default to 0.
            get
            {
                return _data.Font_Attributes;
            }

            set
            {
                // Stored as given; any bit-level meaning of the value is not interpreted in this
                // class.
                _data.Font_Attributes = value;
                OnPropertyChanged("Font_Attributes");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Font Modifiers. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 15, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "FontModifiers", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Font Modifiers")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("UInt8")]                             
        [JsonConverter(typeof(PelraRo.Json.UInt32Converter))]                 
        public uint Font_Modifiers
        {
            // Last of the font group; DataMember Order 15 places it just before Orientation in the
            // serialized sequence.
            get
            {
                return _data.Font_Modifiers;
            }

            set
            {
                // Raises its notification after the write, like every other setter in this entity.
                _data.Font_Modifiers = value;
                OnPropertyChanged("Font_Modifiers");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Orientation. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 16, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Orientation", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Orientation")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Orientation
        {
            // A short with Int16Converter. It defaults to 0, which is also what an unset member
            // holds after construction.
            get
            {
                return _data.Orientation;
            }

            set
            {
                // No check against a fixed set of values: any short is kept.
                _data.Orientation = value;
                OnPropertyChanged("Orientation");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Activity Summarization. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 17, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "ActivitySummarization", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Activity Summarization")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Activity_Summarization
        {
            // Defaults to 0. It is declared as a short even though a neighbouring member,
            // Print_References, is a bool.
            get
            {
                return _data.Activity_Summarization;
            }

            set
            {
                // Writes only this field; no other summary or print setting changes as a side
                // effect.
                _data.Activity_Summarization = value;
                OnPropertyChanged("Activity_Summarization");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Print Activity. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 18, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "PrintActivity", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Print Activity")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Print_Activity
        {
            // Declared as a short rather than a bool, so it can hold more than two states, unlike
            // Print_References and Print_Batch_Numbers.
            get
            {
                return _data.Print_Activity;
            }

            set
            {
                // The string passed to OnPropertyChanged must stay equal to "Print_Activity" for
                // listeners that match on the name.
                _data.Print_Activity = value;
                OnPropertyChanged("Print_Activity");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Print Credits. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 19, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "PrintCredits", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Print Credits")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Print_Credits
        {
            // Also a short, paired in form with Print_Activity: both use Int16Converter and an
            // "Int32" mapping.
            get
            {
                return _data.Print_Credits;
            }

            set
            {
                // Any short value is accepted; nothing restricts it to particular codes.
                _data.Print_Credits = value;
                OnPropertyChanged("Print_Credits");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Print References. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 20, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "PrintReferences", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Print References")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(1)]                                          
        public bool Print_References
        {
            // A bool with a CSV length of 1; an unset value reads as false.
            get
            {
                return _data.Print_References;
            }

            set
            {
                // Same in-place struct write as the other bool settings.
                _data.Print_References = value;
                OnPropertyChanged("Print_References");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Print Batch Numbers. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 21, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "PrintBatchNumbers", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Print Batch Numbers")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(1)]                                          
        public bool Print_Batch_Numbers
        {
            // Last of the bool members; DataMember Order 21 places it before Justification and
            // Footer_Text.
            get
            {
                return _data.Print_Batch_Numbers;
            }

            set
            {
                // Changing this flag does not affect Print_References or any other print option.
                _data.Print_Batch_Numbers = value;
                OnPropertyChanged("Print_Batch_Numbers");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Justification. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 22, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "Justification", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Justification")]
        [Required(AllowEmptyStrings = true)]                                   
        [PelraRo.Json.SageDSTypeMapping("Int32")]                             
        [JsonConverter(typeof(PelraRo.Json.Int16Converter))]                  
        public short Justification
        {
            // A short with Int16Converter; it defaults to 0.
            get
            {
                return _data.Justification;
            }

            set
            {
                // Stored without range checks; any meaning of specific numbers is not interpreted
                // in this class.
                _data.Justification = value;
                OnPropertyChanged("Justification");
            }
        }                                                                      
        /// <summary>
        /// Gets or sets the Footer Text. 
        /// </summary>
        /// <value>[No notes available]</value>    
        [DataMember(Order = 23, EmitDefaultValue = true, IsRequired = true)]
        [Display(Name = "FooterText", ResourceType=typeof(Resources.Entities.GLMLedgerSettings)) ]
        [Description("Footer Text")]
        [Required(AllowEmptyStrings = true)]
        [ConsistentCsvFieldLength(50)]                                         
        public string Footer_Text
        {
            // Returns null until assigned. It is the last serialized member, with Order = 23.
            get
            {
                return _data.Footer_Text;
            }

            set
            {
                // Kept as given: nothing here shortens the text to the 50 named in
                // ConsistentCsvFieldLength.
                _data.Footer_Text = value;
                OnPropertyChanged("Footer_Text");
            }
        }                                                                      
        #endregion Properties

        #region Objects exposed by the entity
        /// <summary>
        /// This class stores the various property values of the entity.
        /// </summary>
        private GLMLedgerSettingsData _data;

        /// <summary>
        /// A structure that is used to hold all entity property values.
        /// </summary>
        private struct GLMLedgerSettingsData
        {
            /// <summary>
            /// The field names match the property names one to one. Declaration order here has no
            /// effect on serialization, which follows the DataMember Order values on the
            /// properties.
            /// </summary>
            internal short CL_Tran_Option;
            internal short YTD_Tran_Option;
            internal short Spacing_Between_Accounts;
            internal short Report_Order;
            internal short Page_Break_Control;
            internal bool Restart_Page_Numbering;
            internal bool Print_Prefix_Description;
            internal bool Overline_Control;
            internal uint Font_OS_Version;
            /// <summary>
            /// One of only two reference-type fields in the struct, with Footer_Text; both start as
            /// null, while every numeric field starts at 0 and every bool at false.
            /// </summary>
            internal string Font_Face_Name;
            internal uint Font_Point_Size;
            internal uint Font_Point_Width;
            internal uint Font_Char_Set;
            internal uint Font_Average_Width;
            internal uint Font_Attributes;
            internal uint Font_Modifiers;
            internal short Orientation;
            internal short Activity_Summarization;
            internal short Print_Activity;
            internal short Print_Credits;
            internal bool Print_References;
            internal bool Print_Batch_Numbers;
            internal short Justification;
            /// <summary>
            /// Because the struct holds references to these strings, copying _data copies the
            /// references, not the text.
            /// </summary>
            internal string Footer_Text;
        }
        #endregion Objects exposed by the entity

        #region Embedded properties between BEGIN & END are preserved
        // [Custom Attributes / Properties / Methods] 
        // BEGIN Custom

        // END Custom
        #endregion Embedded properties between BEGIN & END are preserved
    }
}
