using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Provides access to rows in the PJ_CHGD table.
    /// </summary>
    public class PJChangeRequestDetail : EntityBase<PJChangeRequestDetailKey>
    {
        /// <summary>
        /// All column values live in this private struct rather than in separate fields. Because it
        /// is a field and not a property, the setters below change the stored copy in place. Until
        /// a value is set, numbers read as 0, booleans as false, strings and nullable dates as
        /// null, and DateTimeStamp as DateTime.MinValue.
        /// </summary>
        private PJChangeRequestDetailData _data;

        /// <summary>
        /// Gets or sets the primary key of the entity, or the object identifier.
        /// </summary>
        /// <value>The object identifier.</value>
        public override PJChangeRequestDetailKey PrimaryKey
        {
            get
            {
                // A new key object is built on every read, so two reads return different
                // instances. Changing the returned key does not change this entity; only the
                // setter does.
                return new PJChangeRequestDetailKey()
                {
                    Change_Request_Detail_Index = this.Change_Request_Detail_Index
                };
            }
            set
            {
                // A null key throws NullReferenceException here, before anything is stored.
                // Setting the key goes through the Change_Request_Detail_Index setter, so
                // listeners get that property's notification first and then the PrimaryKey
                // notification below.
                Change_Request_Detail_Index = value.Change_Request_Detail_Index;
                // Raised after the index notification, so a listener on PrimaryKey already sees
                // the new index when it reads the key.
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        /// <summary>
        /// A dictionary that maps property names to a human readable version of the property name.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Change_Request_Detail_Index", "Change Request Detl Index" },
            { "Change_Request_Index", "Change Request Index" },
            { "Sequence", "Sequence" },
            { "Job_Index", "Job Index" },
            { "Contract", "Contract" },
            { "Contract_Item", "Contract Item" },
            { "Unit_Price_CI", "Unit Price CI" },
            { "Job", "Job" },
            { "Extra", "Extra" },
            { "Cost_Code", "Cost Code" },
            { "Category", "Category" },
            { "Spec_Section", "Spec. Section" },
            { "Item_Number", "Item Number" },
            { "Description", "Description" },
            { "Type", "Type" },
            { "Date", "Date" },
            { "Quantity", "Quantity" },
            { "Unit_Of_Measure", "Unit Of Measure" },
            { "Production_Units", "Production Units" },
            { "Production_Unit_Descript", "Production Unit Descript" },
            { "Labor_Category", "Labor Category" },
            { "Labor_Quantity", "Labor Quantity" },
            { "Labor_Unit_Of_Measure", "Labor Unit Of Measure" },
            { "Labor_Price_Per_Unit", "Labor Price Per Unit" },
            { "Labor_Price", "Labor Price" },
            { "Labor_Cost_Per_Unit", "Labor Cost Per Unit" },
            { "Labor_Cost", "Labor Cost" },
            { "Material_Category", "Material Category" },
            { "Material_Quantity", "Material Quantity" },
            { "Material_Unit_Of_Measure", "Material Unit Of Measure" },
            { "Material_Price_Per_Unit", "Material Price Per Unit" },
            { "Material_Price", "Material Price" },
            { "Material_Cost_Per_Unit", "Material Cost Per Unit" },
            { "Material_Cost", "Material Cost" },
            { "Equipment_Category", "Equipment Category" },
            { "Equipment_Quantity", "Equipment Quantity" },
            { "Equipment_Unit_Of_Measure", "Equipment Unit Of Measure" },
            { "Equipment_Price_Per_Unit", "Equipment Price Per Unit" },
            { "Equipment_Price", "Equipment Price" },
            { "Equipment_Cost_Per_Unit", "Equipment Cost Per Unit" },
            { "Equipment_Cost", "Equipment Cost" },
            { "Subcontract_Category", "Subcontract Category" },
            { "Subcontract_Quantity", "Subcontract Quantity" },
            { "Subcontract_Unit_Of_Measure", "Subcontract Unit Of Measr" },
            { "Subcontract_PriceUnit", "Subcontract Price/Unit" },
            { "Subcontract_Price", "Subcontract Price" },
            { "Subcontract_Cost_Per_Unit", "Subcontract Cost Per Unit" },
            { "Subcontract_Cost", "Subcontract Cost" },
            { "Other_Category", "Other Category" },
            { "Other_Quantity", "Other Quantity" },
            { "Other_Unit_Of_Measure", "Other Unit Of Measure" },
            { "Other_Price_Per_Unit", "Other Price Per Unit" },
            { "Other_Price", "Other Price" },
            { "Other_Cost_Per_Unit", "Other Cost Per Unit" },
            { "Other_Cost", "Other Cost" },
            { "Overhead_Category", "Overhead Category" },
            { "Overhead_Quantity", "Overhead Quantity" },
            { "Overhead_Unit_Of_Measure", "Overhead Unit Of Measure" },
            { "Overhead_Price_Per_Unit", "Overhead Price Per Unit" },
            { "Overhead_Price", "Overhead Price" },
            { "Overhead_Cost_Per_Unit", "Overhead Cost Per Unit" },
            { "Overhead_Cost", "Overhead Cost" },
            { "Total_Price", "Total Price" },
            { "Total_Cost", "Total Cost" },
            { "Unit_Price", "Unit Price" },
            { "Price", "Price" },
            { "Unit_Cost", "Unit Cost" },
            { "Cost", "Cost" },
            { "Requested_Date", "Requested Date" },
            { "Response_Due_Date", "Response Due Date" },
            { "Reference_Number", "Reference Number" },
            { "Price_Date", "Price Date" },
            { "Vendor_Price", "Vendor Price" },
            { "Received_From_Vendor_On", "Received From Vendor On" },
            { "Schedule_Impact", "Schedule Impact" },
            { "No_Impact", "No Impact" },
            { "Vendor", "Vendor" },
            { "Commitment", "Commitment" },
            { "Comments", "Comments" },
            { "Cd_Misc", "Cd Misc." },
            { "Cd_Misc_Date", "Cd Misc. Date" },
            { "Cd_Misc_Text", "Cd Misc. Text" },
            { "Cd_Misc_List", "Cd Misc. List" },
            { "Cd_Misc_Amount", "Cd Misc. Amount" },
            { "User_Amt", "User Amt" },
            { "User_Cost_Amt", "User Cost Amt" },
            { "User_La_Amt", "User La Amt" },
            { "User_La_Cost_Amt", "User La Cost Amt" },
            { "User_Ma_Amt", "User Ma Amt" },
            { "User_Ma_Cost_Amt", "User Ma Cost Amt" },
            { "User_Eq_Amt", "User Eq Amt" },
            { "User_Eq_Cost_Amt", "User Eq Cost Amt" },
            { "User_Su_Amt", "User Su Amt" },
            { "User_Su_Cost_Amt", "User Su Cost Amt" },
            { "User_Ot_Amt", "User Ot Amt" },
            { "User_Cost_Ot_Amt", "User Cost Ot Amt" },
            { "User_Ov_Amt", "User Ov Amt" },
            { "User_Cost_Ov_Amt", "User Cost Ov Amt" },
            { "SOV_Last_Sent_Status", "SOV Last Sent Status" },
            { "Est_Last_Sent_Status", "Est Last Sent Status" },
            { "Commitment_CO_Index", "Commitment CO Index" },
            { "Commitment_CO_Detail_Index", "Commitment CO Detail Indx" },
            { "Phase_Code__Item", "Phase Code / Item" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" }
        };

        /// <summary>
        /// Gets metadata human readable information for the property name indicated.
        /// </summary>
        /// <returns>A word or series of words (i.e., <i>Sequence</i>) or null if not found.</returns>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // A null name is rejected up front, because Dictionary.TryGetValue would throw its own
            // ArgumentNullException with a less useful parameter name.
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            string description;
            // The lookup uses the default ordinal, case-sensitive comparer, so the name must match
            // the property name exactly. For example, "Labor_Cost" finds "Labor Cost" but
            // "labor_cost" does not. DateTimeStamp has no entry in the map, so it also returns
            // null. A miss leaves description at null, which is the documented result for an
            // unknown name.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }

        /// <summary>
        /// Gets or sets CDID  - Change Request Detail Index.
        /// </summary>
        [PervasiveIdentifier("CDID")]
        public double Change_Request_Detail_Index
        {
            // This property and Change_Request_Index, Job_Index, Commitment_CO_Index and
            // Commitment_CO_Detail_Index hold whole-number indexes in a double column, so compare
            // them as stored values rather than with integer arithmetic. This property also backs
            // PrimaryKey, but setting it directly only raises its own notification, not the
            // PrimaryKey one.
            get { return _data.Change_Request_Detail_Index;}
            set
            {
                _data.Change_Request_Detail_Index = value;
                // Like every setter in this class, this raises a notification even when the new
                // value equals the old one, so listeners must tolerate repeated notifications.
                OnPropertyChanged(nameof(Change_Request_Detail_Index));
            }
        }

        /// <summary>
        /// Gets or sets CDCEID  - Change Request Index.
        /// </summary>
        [PervasiveIdentifier("CDCEID")]
        public double Change_Request_Index
        {
            get { return _data.Change_Request_Index;}
            set
            {
                _data.Change_Request_Index = value;
                OnPropertyChanged(nameof(Change_Request_Index));
            }
        }

        /// <summary>
        /// Gets or sets CDSEQ  - Sequence.
        /// </summary>
        [PervasiveIdentifier("CDSEQ")]
        public double Sequence
        {
            get { return _data.Sequence;}
            set
            {
                _data.Sequence = value;
                OnPropertyChanged(nameof(Sequence));
            }
        }

        /// <summary>
        /// Gets or sets CDJOBID  - Job Index.
        /// </summary>
        [PervasiveIdentifier("CDJOBID")]
        public double Job_Index
        {
            get { return _data.Job_Index;}
            set
            {
                _data.Job_Index = value;
                OnPropertyChanged(nameof(Job_Index));
            }
        }

        /// <summary>
        /// Gets or sets CDCN  - Contract.
        /// </summary>
        [PervasiveIdentifier("CDCN")]
        public string Contract
        {
            get { return _data.Contract;}
            set
            {
                // String setters store the value exactly as given. Null, empty and untrimmed text
                // are all kept as they are, and no length or format check is made here.
                _data.Contract = value;
                OnPropertyChanged(nameof(Contract));
            }
        }

        /// <summary>
        /// Gets or sets CDCNI  - Contract Item.
        /// </summary>
        [PervasiveIdentifier("CDCNI")]
        public string Contract_Item
        {
            get { return _data.Contract_Item;}
            set
            {
                _data.Contract_Item = value;
                OnPropertyChanged(nameof(Contract_Item));
            }
        }

        /// <summary>
        /// Gets or sets CDUPCI  - Unit Price CI.
        /// </summary>
        [PervasiveIdentifier("CDUPCI")]
        public bool Unit_Price_CI
        {
            get { return _data.Unit_Price_CI;}
            set
            {
                _data.Unit_Price_CI = value;
                OnPropertyChanged(nameof(Unit_Price_CI));
            }
        }

        /// <summary>
        /// Gets or sets CDJOB  - Job.
        /// </summary>
        [PervasiveIdentifier("CDJOB")]
        public string Job
        {
            get { return _data.Job;}
            set
            {
                _data.Job = value;
                OnPropertyChanged(nameof(Job));
            }
        }

        /// <summary>
        /// Gets or sets CDEXTRA  - Extra.
        /// </summary>
        [PervasiveIdentifier("CDEXTRA")]
        public string Extra
        {
            get { return _data.Extra;}
            set
            {
                _data.Extra = value;
                OnPropertyChanged(nameof(Extra));
            }
        }

        /// <summary>
        /// Gets or sets CDCTCD  - Cost Code.
        /// </summary>
        [PervasiveIdentifier("CDCTCD")]
        public string Cost_Code
        {
            get { return _data.Cost_Code;}
            set
            {
                _data.Cost_Code = value;
                OnPropertyChanged(nameof(Cost_Code));
            }
        }

        /// <summary>
        /// Gets or sets CDCAT  - Category.
        /// </summary>
        [PervasiveIdentifier("CDCAT")]
        public string Category
        {
            get { return _data.Category;}
            set
            {
                _data.Category = value;
                OnPropertyChanged(nameof(Category));
            }
        }

        /// <summary>
        /// Gets or sets CDSS  - Spec. Section.
        /// </summary>
        [PervasiveIdentifier("CDSS")]
        public string Spec_Section
        {
            get { return _data.Spec_Section;}
            set
            {
                _data.Spec_Section = value;
                OnPropertyChanged(nameof(Spec_Section));
            }
        }

        /// <summary>
        /// Gets or sets CDNUM  - Item Number.
        /// </summary>
        [PervasiveIdentifier("CDNUM")]
        public string Item_Number
        {
            get { return _data.Item_Number;}
            set
            {
                _data.Item_Number = value;
                OnPropertyChanged(nameof(Item_Number));
            }
        }

        /// <summary>
        /// Gets or sets CDDESC  - Description.
        /// </summary>
        [PervasiveIdentifier("CDDESC")]
        public string Description
        {
            get { return _data.Description;}
            set
            {
                _data.Description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Gets or sets CDTYPE  - Type.
        /// </summary>
        [PervasiveIdentifier("CDTYPE")]
        public short Type
        {
            get { return _data.Type;}
            set
            {
                // The shown code gives no meaning to the values of this short; it is stored and
                // returned unchanged.
                _data.Type = value;
                OnPropertyChanged(nameof(Type));
            }
        }

        /// <summary>
        /// Gets or sets CDDT  - Date.
        /// </summary>
        [PervasiveIdentifier("CDDT")]
        public DateTime? Date
        {
            get { return _data.Date;}
            set
            {
                // Nullable dates keep null as a distinct "no date" state. A caller that needs a
                // value must check HasValue rather than rely on a default date.
                _data.Date = value;
                OnPropertyChanged(nameof(Date));
            }
        }

        /// <summary>
        /// Gets or sets CDQT  - Quantity.
        /// </summary>
        [PervasiveIdentifier("CDQT")]
        public double Quantity
        {
            get { return _data.Quantity;}
            set
            {
                // Quantities and amounts are plain doubles with no range check, so negative, zero
                // and fractional values are all accepted as given.
                _data.Quantity = value;
                OnPropertyChanged(nameof(Quantity));
            }
        }

        /// <summary>
        /// Gets or sets CDUOM  - Unit Of Measure.
        /// </summary>
        [PervasiveIdentifier("CDUOM")]
        public string Unit_Of_Measure
        {
            get { return _data.Unit_Of_Measure;}
            set
            {
                _data.Unit_Of_Measure = value;
                OnPropertyChanged(nameof(Unit_Of_Measure));
            }
        }

        /// <summary>
        /// Gets or sets CDPU  - Production Units.
        /// </summary>
        [PervasiveIdentifier("CDPU")]
        public double Production_Units
        {
            get { return _data.Production_Units;}
            set
            {
                _data.Production_Units = value;
                OnPropertyChanged(nameof(Production_Units));
            }
        }

        /// <summary>
        /// Gets or sets CDPUDS  - Production Unit Descript.
        /// </summary>
        [PervasiveIdentifier("CDPUDS")]
        public string Production_Unit_Descript
        {
            get { return _data.Production_Unit_Descript;}
            set
            {
                _data.Production_Unit_Descript = value;
                OnPropertyChanged(nameof(Production_Unit_Descript));
            }
        }

        /// <summary>
        /// Gets or sets CDLCAT  - Labor Category.
        /// </summary>
        [PervasiveIdentifier("CDLCAT")]
        public string Labor_Category
        {
            get { return _data.Labor_Category;}
            set
            {
                _data.Labor_Category = value;
                OnPropertyChanged(nameof(Labor_Category));
            }
        }

        /// <summary>
        /// Gets or sets CDLQT  - Labor Quantity.
        /// </summary>
        [PervasiveIdentifier("CDLQT")]
        public double Labor_Quantity
        {
            get { return _data.Labor_Quantity;}
            set
            {
                _data.Labor_Quantity = value;
                OnPropertyChanged(nameof(Labor_Quantity));
            }
        }

        /// <summary>
        /// Gets or sets CDLUOM  - Labor Unit Of Measure.
        /// </summary>
        [PervasiveIdentifier("CDLUOM")]
        public string Labor_Unit_Of_Measure
        {
            get { return _data.Labor_Unit_Of_Measure;}
            set
            {
                _data.Labor_Unit_Of_Measure = value;
                OnPropertyChanged(nameof(Labor_Unit_Of_Measure));
            }
        }

        /// <summary>
        /// Gets or sets CDLPPU  - Labor Price Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDLPPU")]
        public double Labor_Price_Per_Unit
        {
            get { return _data.Labor_Price_Per_Unit;}
            set
            {
                _data.Labor_Price_Per_Unit = value;
                OnPropertyChanged(nameof(Labor_Price_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDLPAMT  - Labor Price.
        /// </summary>
        [PervasiveIdentifier("CDLPAMT")]
        public double Labor_Price
        {
            get { return _data.Labor_Price;}
            set
            {
                // Labor_Price is stored independently of Labor_Quantity and Labor_Price_Per_Unit.
                // Nothing in this class recalculates it when either of them changes, and the same
                // holds for Labor_Cost and for the other cost groups.
                _data.Labor_Price = value;
                OnPropertyChanged(nameof(Labor_Price));
            }
        }

        /// <summary>
        /// Gets or sets CDLCPU  - Labor Cost Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDLCPU")]
        public double Labor_Cost_Per_Unit
        {
            get { return _data.Labor_Cost_Per_Unit;}
            set
            {
                _data.Labor_Cost_Per_Unit = value;
                OnPropertyChanged(nameof(Labor_Cost_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDLCAMT  - Labor Cost.
        /// </summary>
        [PervasiveIdentifier("CDLCAMT")]
        public double Labor_Cost
        {
            get { return _data.Labor_Cost;}
            set
            {
                _data.Labor_Cost = value;
                OnPropertyChanged(nameof(Labor_Cost));
            }
        }

        /// <summary>
        /// Gets or sets CDMCAT  - Material Category.
        /// </summary>
        [PervasiveIdentifier("CDMCAT")]
        public string Material_Category
        {
            get { return _data.Material_Category;}
            set
            {
                _data.Material_Category = value;
                OnPropertyChanged(nameof(Material_Category));
            }
        }

        /// <summary>
        /// Gets or sets CDMQT  - Material Quantity.
        /// </summary>
        [PervasiveIdentifier("CDMQT")]
        public double Material_Quantity
        {
            get { return _data.Material_Quantity;}
            set
            {
                _data.Material_Quantity = value;
                OnPropertyChanged(nameof(Material_Quantity));
            }
        }

        /// <summary>
        /// Gets or sets CDMUOM  - Material Unit Of Measure.
        /// </summary>
        [PervasiveIdentifier("CDMUOM")]
        public string Material_Unit_Of_Measure
        {
            get { return _data.Material_Unit_Of_Measure;}
            set
            {
                _data.Material_Unit_Of_Measure = value;
                OnPropertyChanged(nameof(Material_Unit_Of_Measure));
            }
        }

        /// <summary>
        /// Gets or sets CDMPPU  - Material Price Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDMPPU")]
        public double Material_Price_Per_Unit
        {
            get { return _data.Material_Price_Per_Unit;}
            set
            {
                _data.Material_Price_Per_Unit = value;
                OnPropertyChanged(nameof(Material_Price_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDMPAMT  - Material Price.
        /// </summary>
        [PervasiveIdentifier("CDMPAMT")]
        public double Material_Price
        {
            get { return _data.Material_Price;}
            set
            {
                _data.Material_Price = value;
                OnPropertyChanged(nameof(Material_Price));
            }
        }

        /// <summary>
        /// Gets or sets CDMCPU  - Material Cost Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDMCPU")]
        public double Material_Cost_Per_Unit
        {
            get { return _data.Material_Cost_Per_Unit;}
            set
            {
                _data.Material_Cost_Per_Unit = value;
                OnPropertyChanged(nameof(Material_Cost_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDMCAMT  - Material Cost.
        /// </summary>
        [PervasiveIdentifier("CDMCAMT")]
        public double Material_Cost
        {
            get { return _data.Material_Cost;}
            set
            {
                _data.Material_Cost = value;
                OnPropertyChanged(nameof(Material_Cost));
            }
        }

        /// <summary>
        /// Gets or sets CDECAT  - Equipment Category.
        /// </summary>
        [PervasiveIdentifier("CDECAT")]
        public string Equipment_Category
        {
            get { return _data.Equipment_Category;}
            set
            {
                _data.Equipment_Category = value;
                OnPropertyChanged(nameof(Equipment_Category));
            }
        }

        /// <summary>
        /// Gets or sets CDEQT  - Equipment Quantity.
        /// </summary>
        [PervasiveIdentifier("CDEQT")]
        public double Equipment_Quantity
        {
            get { return _data.Equipment_Quantity;}
            set
            {
                _data.Equipment_Quantity = value;
                OnPropertyChanged(nameof(Equipment_Quantity));
            }
        }

        /// <summary>
        /// Gets or sets CDEUOM  - Equipment Unit Of Measure.
        /// </summary>
        [PervasiveIdentifier("CDEUOM")]
        public string Equipment_Unit_Of_Measure
        {
            get { return _data.Equipment_Unit_Of_Measure;}
            set
            {
                _data.Equipment_Unit_Of_Measure = value;
                OnPropertyChanged(nameof(Equipment_Unit_Of_Measure));
            }
        }

        /// <summary>
        /// Gets or sets CDEPPU  - Equipment Price Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDEPPU")]
        public double Equipment_Price_Per_Unit
        {
            get { return _data.Equipment_Price_Per_Unit;}
            set
            {
                _data.Equipment_Price_Per_Unit = value;
                OnPropertyChanged(nameof(Equipment_Price_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDEPAMT  - Equipment Price.
        /// </summary>
        [PervasiveIdentifier("CDEPAMT")]
        public double Equipment_Price
        {
            get { return _data.Equipment_Price;}
            set
            {
                _data.Equipment_Price = value;
                OnPropertyChanged(nameof(Equipment_Price));
            }
        }

        /// <summary>
        /// Gets or sets CDECPU  - Equipment Cost Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDECPU")]
        public double Equipment_Cost_Per_Unit
        {
            get { return _data.Equipment_Cost_Per_Unit;}
            set
            {
                _data.Equipment_Cost_Per_Unit = value;
                OnPropertyChanged(nameof(Equipment_Cost_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDECAMT  - Equipment Cost.
        /// </summary>
        [PervasiveIdentifier("CDECAMT")]
        public double Equipment_Cost
        {
            get { return _data.Equipment_Cost;}
            set
            {
                _data.Equipment_Cost = value;
                OnPropertyChanged(nameof(Equipment_Cost));
            }
        }

        /// <summary>
        /// Gets or sets CDSCAT  - Subcontract Category.
        /// </summary>
        [PervasiveIdentifier("CDSCAT")]
        public string Subcontract_Category
        {
            get { return _data.Subcontract_Category;}
            set
            {
                _data.Subcontract_Category = value;
                OnPropertyChanged(nameof(Subcontract_Category));
            }
        }

        /// <summary>
        /// Gets or sets CDSQT  - Subcontract Quantity.
        /// </summary>
        [PervasiveIdentifier("CDSQT")]
        public double Subcontract_Quantity
        {
            get { return _data.Subcontract_Quantity;}
            set
            {
                _data.Subcontract_Quantity = value;
                OnPropertyChanged(nameof(Subcontract_Quantity));
            }
        }

        /// <summary>
        /// Gets or sets CDSUOM  - Subcontract Unit Of Measr.
        /// </summary>
        [PervasiveIdentifier("CDSUOM")]
        public string Subcontract_Unit_Of_Measure
        {
            get { return _data.Subcontract_Unit_Of_Measure;}
            set
            {
                _data.Subcontract_Unit_Of_Measure = value;
                OnPropertyChanged(nameof(Subcontract_Unit_Of_Measure));
            }
        }

        /// <summary>
        /// Gets or sets CDSPPU  - Subcontract Price/Unit.
        /// </summary>
        [PervasiveIdentifier("CDSPPU")]
        public double Subcontract_PriceUnit
        {
            get { return _data.Subcontract_PriceUnit;}
            set
            {
                // The property name Subcontract_PriceUnit breaks the "_Per_Unit" pattern of the
                // other groups. Lookups in the description map and the nameof notification both
                // use this exact spelling.
                _data.Subcontract_PriceUnit = value;
                OnPropertyChanged(nameof(Subcontract_PriceUnit));
            }
        }

        /// <summary>
        /// Gets or sets CDSPAMT  - Subcontract Price.
        /// </summary>
        [PervasiveIdentifier("CDSPAMT")]
        public double Subcontract_Price
        {
            get { return _data.Subcontract_Price;}
            set
            {
                _data.Subcontract_Price = value;
                OnPropertyChanged(nameof(Subcontract_Price));
            }
        }

        /// <summary>
        /// Gets or sets CDSCPU  - Subcontract Cost Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDSCPU")]
        public double Subcontract_Cost_Per_Unit
        {
            get { return _data.Subcontract_Cost_Per_Unit;}
            set
            {
                _data.Subcontract_Cost_Per_Unit = value;
                OnPropertyChanged(nameof(Subcontract_Cost_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDSCAMT  - Subcontract Cost.
        /// </summary>
        [PervasiveIdentifier("CDSCAMT")]
        public double Subcontract_Cost
        {
            get { return _data.Subcontract_Cost;}
            set
            {
                _data.Subcontract_Cost = value;
                OnPropertyChanged(nameof(Subcontract_Cost));
            }
        }

        /// <summary>
        /// Gets or sets CDOTCAT  - Other Category.
        /// </summary>
        [PervasiveIdentifier("CDOTCAT")]
        public string Other_Category
        {
            get { return _data.Other_Category;}
            set
            {
                _data.Other_Category = value;
                OnPropertyChanged(nameof(Other_Category));
            }
        }

        /// <summary>
        /// Gets or sets CDOTQT  - Other Quantity.
        /// </summary>
        [PervasiveIdentifier("CDOTQT")]
        public double Other_Quantity
        {
            get { return _data.Other_Quantity;}
            set
            {
                _data.Other_Quantity = value;
                OnPropertyChanged(nameof(Other_Quantity));
            }
        }

        /// <summary>
        /// Gets or sets CDOTUOM  - Other Unit Of Measure.
        /// </summary>
        [PervasiveIdentifier("CDOTUOM")]
        public string Other_Unit_Of_Measure
        {
            get { return _data.Other_Unit_Of_Measure;}
            set
            {
                _data.Other_Unit_Of_Measure = value;
                OnPropertyChanged(nameof(Other_Unit_Of_Measure));
            }
        }

        /// <summary>
        /// Gets or sets CDOTPPU  - Other Price Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDOTPPU")]
        public double Other_Price_Per_Unit
        {
            get { return _data.Other_Price_Per_Unit;}
            set
            {
                _data.Other_Price_Per_Unit = value;
                OnPropertyChanged(nameof(Other_Price_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDOTPAM  - Other Price.
        /// </summary>
        [PervasiveIdentifier("CDOTPAM")]
        public double Other_Price
        {
            get { return _data.Other_Price;}
            set
            {
                _data.Other_Price = value;
                OnPropertyChanged(nameof(Other_Price));
            }
        }

        /// <summary>
        /// Gets or sets CDOTCPU  - Other Cost Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDOTCPU")]
        public double Other_Cost_Per_Unit
        {
            get { return _data.Other_Cost_Per_Unit;}
            set
            {
                _data.Other_Cost_Per_Unit = value;
                OnPropertyChanged(nameof(Other_Cost_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDOTCAM  - Other Cost.
        /// </summary>
        [PervasiveIdentifier("CDOTCAM")]
        public double Other_Cost
        {
            get { return _data.Other_Cost;}
            set
            {
                _data.Other_Cost = value;
                OnPropertyChanged(nameof(Other_Cost));
            }
        }

        /// <summary>
        /// Gets or sets CDOVCAT  - Overhead Category.
        /// </summary>
        [PervasiveIdentifier("CDOVCAT")]
        public string Overhead_Category
        {
            get { return _data.Overhead_Category;}
            set
            {
                _data.Overhead_Category = value;
                OnPropertyChanged(nameof(Overhead_Category));
            }
        }

        /// <summary>
        /// Gets or sets CDOVQT  - Overhead Quantity.
        /// </summary>
        [PervasiveIdentifier("CDOVQT")]
        public double Overhead_Quantity
        {
            get { return _data.Overhead_Quantity;}
            set
            {
                _data.Overhead_Quantity = value;
                OnPropertyChanged(nameof(Overhead_Quantity));
            }
        }

        /// <summary>
        /// Gets or sets CDOVUOM  - Overhead Unit Of Measure.
        /// </summary>
        [PervasiveIdentifier("CDOVUOM")]
        public string Overhead_Unit_Of_Measure
        {
            get { return _data.Overhead_Unit_Of_Measure;}
            set
            {
                _data.Overhead_Unit_Of_Measure = value;
                OnPropertyChanged(nameof(Overhead_Unit_Of_Measure));
            }
        }

        /// <summary>
        /// Gets or sets CDOVPPU  - Overhead Price Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDOVPPU")]
        public double Overhead_Price_Per_Unit
        {
            get { return _data.Overhead_Price_Per_Unit;}
            set
            {
                _data.Overhead_Price_Per_Unit = value;
                OnPropertyChanged(nameof(Overhead_Price_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDOVPAM  - Overhead Price.
        /// </summary>
        [PervasiveIdentifier("CDOVPAM")]
        public double Overhead_Price
        {
            get { return _data.Overhead_Price;}
            set
            {
                _data.Overhead_Price = value;
                OnPropertyChanged(nameof(Overhead_Price));
            }
        }

        /// <summary>
        /// Gets or sets CDOVCPU  - Overhead Cost Per Unit.
        /// </summary>
        [PervasiveIdentifier("CDOVCPU")]
        public double Overhead_Cost_Per_Unit
        {
            get { return _data.Overhead_Cost_Per_Unit;}
            set
            {
                _data.Overhead_Cost_Per_Unit = value;
                OnPropertyChanged(nameof(Overhead_Cost_Per_Unit));
            }
        }

        /// <summary>
        /// Gets or sets CDOVCAM  - Overhead Cost.
        /// </summary>
        [PervasiveIdentifier("CDOVCAM")]
        public double Overhead_Cost
        {
            get { return _data.Overhead_Cost;}
            set
            {
                _data.Overhead_Cost = value;
                OnPropertyChanged(nameof(Overhead_Cost));
            }
        }

        /// <summary>
        /// Gets or sets CDTAMT  - Total Price.
        /// </summary>
        [PervasiveIdentifier("CDTAMT")]
        public double Total_Price
        {
            get { return _data.Total_Price;}
            set
            {
                // Total_Price and Total_Cost are stored values, not sums computed from the group
                // prices and costs. Any agreement between the totals and the parts depends on the
                // code that sets them.
                _data.Total_Price = value;
                OnPropertyChanged(nameof(Total_Price));
            }
        }

        /// <summary>
        /// Gets or sets CDTCST  - Total Cost.
        /// </summary>
        [PervasiveIdentifier("CDTCST")]
        public double Total_Cost
        {
            get { return _data.Total_Cost;}
            set
            {
                _data.Total_Cost = value;
                OnPropertyChanged(nameof(Total_Cost));
            }
        }

        /// <summary>
        /// Gets or sets CDUPRC  - Unit Price.
        /// </summary>
        [PervasiveIdentifier("CDUPRC")]
        public double Unit_Price
        {
            get { return _data.Unit_Price;}
            set
            {
                _data.Unit_Price = value;
                OnPropertyChanged(nameof(Unit_Price));
            }
        }

        /// <summary>
        /// Gets or sets CDAMT  - Price.
        /// </summary>
        [PervasiveIdentifier("CDAMT")]
        public double Price
        {
            get { return _data.Price;}
            set
            {
                _data.Price = value;
                OnPropertyChanged(nameof(Price));
            }
        }

        /// <summary>
        /// Gets or sets CDUCST  - Unit Cost.
        /// </summary>
        [PervasiveIdentifier("CDUCST")]
        public double Unit_Cost
        {
            get { return _data.Unit_Cost;}
            set
            {
                _data.Unit_Cost = value;
                OnPropertyChanged(nameof(Unit_Cost));
            }
        }

        /// <summary>
        /// Gets or sets CDCSTAM  - Cost.
        /// </summary>
        [PervasiveIdentifier("CDCSTAM")]
        public double Cost
        {
            get { return _data.Cost;}
            set
            {
                _data.Cost = value;
                OnPropertyChanged(nameof(Cost));
            }
        }

        /// <summary>
        /// Gets or sets CDQRDT  - Requested Date.
        /// </summary>
        [PervasiveIdentifier("CDQRDT")]
        public DateTime? Requested_Date
        {
            get { return _data.Requested_Date;}
            set
            {
                _data.Requested_Date = value;
                OnPropertyChanged(nameof(Requested_Date));
            }
        }

        /// <summary>
        /// Gets or sets CDQDDT  - Response Due Date.
        /// </summary>
        [PervasiveIdentifier("CDQDDT")]
        public DateTime? Response_Due_Date
        {
            get { return _data.Response_Due_Date;}
            set
            {
                _data.Response_Due_Date = value;
                OnPropertyChanged(nameof(Response_Due_Date));
            }
        }

        /// <summary>
        /// Gets or sets CDQNUM  - Reference Number.
        /// </summary>
        [PervasiveIdentifier("CDQNUM")]
        public string Reference_Number
        {
            get { return _data.Reference_Number;}
            set
            {
                _data.Reference_Number = value;
                OnPropertyChanged(nameof(Reference_Number));
            }
        }

        /// <summary>
        /// Gets or sets CDQDT  - Price Date.
        /// </summary>
        [PervasiveIdentifier("CDQDT")]
        public DateTime? Price_Date
        {
            get { return _data.Price_Date;}
            set
            {
                _data.Price_Date = value;
                OnPropertyChanged(nameof(Price_Date));
            }
        }

        /// <summary>
        /// Gets or sets CDQAMT  - Vendor Price.
        /// </summary>
        [PervasiveIdentifier("CDQAMT")]
        public double Vendor_Price
        {
            get { return _data.Vendor_Price;}
            set
            {
                _data.Vendor_Price = value;
                OnPropertyChanged(nameof(Vendor_Price));
            }
        }

        /// <summary>
        /// Gets or sets CDQRCDT  - Received From Vendor On.
        /// </summary>
        [PervasiveIdentifier("CDQRCDT")]
        public DateTime? Received_From_Vendor_On
        {
            get { return _data.Received_From_Vendor_On;}
            set
            {
                _data.Received_From_Vendor_On = value;
                OnPropertyChanged(nameof(Received_From_Vendor_On));
            }
        }

        /// <summary>
        /// Gets or sets CDSCHIM  - Schedule Impact.
        /// </summary>
        [PervasiveIdentifier("CDSCHIM")]
        public string Schedule_Impact
        {
            get { return _data.Schedule_Impact;}
            set
            {
                _data.Schedule_Impact = value;
                OnPropertyChanged(nameof(Schedule_Impact));
            }
        }

        /// <summary>
        /// Gets or sets CDNOIM  - No Impact.
        /// </summary>
        [PervasiveIdentifier("CDNOIM")]
        public bool No_Impact
        {
            get { return _data.No_Impact;}
            set
            {
                // No_Impact and Schedule_Impact are stored separately, and neither setter clears
                // or changes the other.
                _data.No_Impact = value;
                OnPropertyChanged(nameof(No_Impact));
            }
        }

        /// <summary>
        /// Gets or sets CDVEND  - Vendor.
        /// </summary>
        [PervasiveIdentifier("CDVEND")]
        public string Vendor
        {
            get { return _data.Vendor;}
            set
            {
                _data.Vendor = value;
                OnPropertyChanged(nameof(Vendor));
            }
        }

        /// <summary>
        /// Gets or sets CDCMNUM  - Commitment.
        /// </summary>
        [PervasiveIdentifier("CDCMNUM")]
        public string Commitment
        {
            get { return _data.Commitment;}
            set
            {
                _data.Commitment = value;
                OnPropertyChanged(nameof(Commitment));
            }
        }

        /// <summary>
        /// Gets or sets CDCMNTS  - Comments.
        /// </summary>
        [PervasiveIdentifier("CDCMNTS")]
        public string Comments
        {
            get { return _data.Comments;}
            set
            {
                _data.Comments = value;
                OnPropertyChanged(nameof(Comments));
            }
        }

        /// <summary>
        /// Gets or sets CDMBOX  - Cd Misc..
        /// </summary>
        [PervasiveIdentifier("CDMBOX")]
        public bool Cd_Misc
        {
            get { return _data.Cd_Misc;}
            set
            {
                _data.Cd_Misc = value;
                OnPropertyChanged(nameof(Cd_Misc));
            }
        }

        /// <summary>
        /// Gets or sets CDMDT  - Cd Misc. Date.
        /// </summary>
        [PervasiveIdentifier("CDMDT")]
        public DateTime? Cd_Misc_Date
        {
            get { return _data.Cd_Misc_Date;}
            set
            {
                _data.Cd_Misc_Date = value;
                OnPropertyChanged(nameof(Cd_Misc_Date));
            }
        }

        /// <summary>
        /// Gets or sets CDMTXT  - Cd Misc. Text.
        /// </summary>
        [PervasiveIdentifier("CDMTXT")]
        public string Cd_Misc_Text
        {
            get { return _data.Cd_Misc_Text;}
            set
            {
                _data.Cd_Misc_Text = value;
                OnPropertyChanged(nameof(Cd_Misc_Text));
            }
        }

        /// <summary>
        /// Gets or sets CDMLST  - Cd Misc. List.
        /// </summary>
        [PervasiveIdentifier("CDMLST")]
        public string Cd_Misc_List
        {
            get { return _data.Cd_Misc_List;}
            set
            {
                _data.Cd_Misc_List = value;
                OnPropertyChanged(nameof(Cd_Misc_List));
            }
        }

        /// <summary>
        /// Gets or sets CDMAMT  - Cd Misc. Amount.
        /// </summary>
        [PervasiveIdentifier("CDMAMT")]
        public double Cd_Misc_Amount
        {
            get { return _data.Cd_Misc_Amount;}
            set
            {
                _data.Cd_Misc_Amount = value;
                OnPropertyChanged(nameof(Cd_Misc_Amount));
            }
        }

        /// <summary>
        /// Gets or sets CDUA  - User Amt.
        /// </summary>
        [PervasiveIdentifier("CDUA")]
        public bool User_Amt
        {
            get { return _data.User_Amt;}
            set
            {
                // The User_*_Amt flags are plain stored booleans. Setting one here does not change
                // any amount field.
                _data.User_Amt = value;
                OnPropertyChanged(nameof(User_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUCA  - User Cost Amt.
        /// </summary>
        [PervasiveIdentifier("CDUCA")]
        public bool User_Cost_Amt
        {
            get { return _data.User_Cost_Amt;}
            set
            {
                _data.User_Cost_Amt = value;
                OnPropertyChanged(nameof(User_Cost_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDULA  - User La Amt.
        /// </summary>
        [PervasiveIdentifier("CDULA")]
        public bool User_La_Amt
        {
            get { return _data.User_La_Amt;}
            set
            {
                _data.User_La_Amt = value;
                OnPropertyChanged(nameof(User_La_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDULCA  - User La Cost Amt.
        /// </summary>
        [PervasiveIdentifier("CDULCA")]
        public bool User_La_Cost_Amt
        {
            get { return _data.User_La_Cost_Amt;}
            set
            {
                _data.User_La_Cost_Amt = value;
                OnPropertyChanged(nameof(User_La_Cost_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUMA  - User Ma Amt.
        /// </summary>
        [PervasiveIdentifier("CDUMA")]
        public bool User_Ma_Amt
        {
            get { return _data.User_Ma_Amt;}
            set
            {
                _data.User_Ma_Amt = value;
                OnPropertyChanged(nameof(User_Ma_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUMCA  - User Ma Cost Amt.
        /// </summary>
        [PervasiveIdentifier("CDUMCA")]
        public bool User_Ma_Cost_Amt
        {
            get { return _data.User_Ma_Cost_Amt;}
            set
            {
                _data.User_Ma_Cost_Amt = value;
                OnPropertyChanged(nameof(User_Ma_Cost_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUEA  - User Eq Amt.
        /// </summary>
        [PervasiveIdentifier("CDUEA")]
        public bool User_Eq_Amt
        {
            get { return _data.User_Eq_Amt;}
            set
            {
                _data.User_Eq_Amt = value;
                OnPropertyChanged(nameof(User_Eq_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUECA  - User Eq Cost Amt.
        /// </summary>
        [PervasiveIdentifier("CDUECA")]
        public bool User_Eq_Cost_Amt
        {
            get { return _data.User_Eq_Cost_Amt;}
            set
            {
                _data.User_Eq_Cost_Amt = value;
                OnPropertyChanged(nameof(User_Eq_Cost_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUSA  - User Su Amt.
        /// </summary>
        [PervasiveIdentifier("CDUSA")]
        public bool User_Su_Amt
        {
            get { return _data.User_Su_Amt;}
            set
            {
                _data.User_Su_Amt = value;
                OnPropertyChanged(nameof(User_Su_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUSCA  - User Su Cost Amt.
        /// </summary>
        [PervasiveIdentifier("CDUSCA")]
        public bool User_Su_Cost_Amt
        {
            get { return _data.User_Su_Cost_Amt;}
            set
            {
                _data.User_Su_Cost_Amt = value;
                OnPropertyChanged(nameof(User_Su_Cost_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUOTA  - User Ot Amt.
        /// </summary>
        [PervasiveIdentifier("CDUOTA")]
        public bool User_Ot_Amt
        {
            get { return _data.User_Ot_Amt;}
            set
            {
                _data.User_Ot_Amt = value;
                OnPropertyChanged(nameof(User_Ot_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUOTCA  - User Cost Ot Amt.
        /// </summary>
        [PervasiveIdentifier("CDUOTCA")]
        public bool User_Cost_Ot_Amt
        {
            get { return _data.User_Cost_Ot_Amt;}
            set
            {
                _data.User_Cost_Ot_Amt = value;
                OnPropertyChanged(nameof(User_Cost_Ot_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUOVA  - User Ov Amt.
        /// </summary>
        [PervasiveIdentifier("CDUOVA")]
        public bool User_Ov_Amt
        {
            get { return _data.User_Ov_Amt;}
            set
            {
                _data.User_Ov_Amt = value;
                OnPropertyChanged(nameof(User_Ov_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDUOVCA  - User Cost Ov Amt.
        /// </summary>
        [PervasiveIdentifier("CDUOVCA")]
        public bool User_Cost_Ov_Amt
        {
            get { return _data.User_Cost_Ov_Amt;}
            set
            {
                _data.User_Cost_Ov_Amt = value;
                OnPropertyChanged(nameof(User_Cost_Ov_Amt));
            }
        }

        /// <summary>
        /// Gets or sets CDLSST  - SOV Last Sent Status.
        /// </summary>
        [PervasiveIdentifier("CDLSST")]
        public short SOV_Last_Sent_Status
        {
            get { return _data.SOV_Last_Sent_Status;}
            set
            {
                // This short and Est_Last_Sent_Status are stored and returned unchanged; the shown
                // code assigns no meaning to their values.
                _data.SOV_Last_Sent_Status = value;
                OnPropertyChanged(nameof(SOV_Last_Sent_Status));
            }
        }

        /// <summary>
        /// Gets or sets CDELSST  - Est Last Sent Status.
        /// </summary>
        [PervasiveIdentifier("CDELSST")]
        public short Est_Last_Sent_Status
        {
            get { return _data.Est_Last_Sent_Status;}
            set
            {
                _data.Est_Last_Sent_Status = value;
                OnPropertyChanged(nameof(Est_Last_Sent_Status));
            }
        }

        /// <summary>
        /// Gets or sets CDCCOID  - Commitment CO Index.
        /// </summary>
        [PervasiveIdentifier("CDCCOID")]
        public double Commitment_CO_Index
        {
            get { return _data.Commitment_CO_Index;}
            set
            {
                _data.Commitment_CO_Index = value;
                OnPropertyChanged(nameof(Commitment_CO_Index));
            }
        }

        /// <summary>
        /// Gets or sets CDCCODI  - Commitment CO Detail Indx.
        /// </summary>
        [PervasiveIdentifier("CDCCODI")]
        public double Commitment_CO_Detail_Index
        {
            get { return _data.Commitment_CO_Detail_Index;}
            set
            {
                _data.Commitment_CO_Detail_Index = value;
                OnPropertyChanged(nameof(Commitment_CO_Detail_Index));
            }
        }

        /// <summary>
        /// Gets or sets CDPHITM  - Phase Code / Item.
        /// </summary>
        [PervasiveIdentifier("CDPHITM")]
        public string Phase_Code__Item
        {
            get { return _data.Phase_Code__Item;}
            set
            {
                _data.Phase_Code__Item = value;
                OnPropertyChanged(nameof(Phase_Code__Item));
            }
        }

        /// <summary>
        /// Gets or sets CDOPSTP  - Operator Stamp.
        /// </summary>
        [PervasiveIdentifier("CDOPSTP")]
        public string Operator_Stamp
        {
            get { return _data.Operator_Stamp;}
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged(nameof(Operator_Stamp));
            }
        }

        /// <summary>
        /// Gets or sets CDDTSTP  - Date Time Stamp.
        /// </summary>
        [PervasiveIdentifier("CDDTSTP")]
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp;}
            set
            {
                // This overrides the base DateTimeStamp and is not nullable, so an unset row reads
                // as DateTime.MinValue rather than null.
                _data.DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        /// <summary>
        /// Gets or sets CDRWID  - Row ID.
        /// </summary>
        [PervasiveIdentifier("CDRWID")]
        public override string Row_ID
        {
            get { return _data.Row_ID;}
            set
            {
                // This overrides the base Row_ID so that the base class reads and writes the same
                // stored value as this entity.
                _data.Row_ID = value;
                OnPropertyChanged(nameof(Row_ID));
            }
        }

        /// <summary>
        /// Gets or sets CDRWVR  - Row Version.
        /// </summary>
        [PervasiveIdentifier("CDRWVR")]
        public string Row_Version
        {
            get { return _data.Row_Version;}
            set
            {
                // Row_Version is stored as text and is not checked or changed by this class.
                _data.Row_Version = value;
                OnPropertyChanged(nameof(Row_Version));
            }
        }

        /// <summary>
        /// Creates a new instance of PJChangeRequestDetail.
        /// </summary>
        public PJChangeRequestDetail() { }

        #region Struct
        /// <summary>
        /// This inner structure defines the physical data elements that are represented from the database.
        /// </summary>
        private struct PJChangeRequestDetailData
        {
            /// <summary>
            /// Gets or sets CDID  - Change Request Detail Index.
            /// </summary>
            internal double Change_Request_Detail_Index;

            /// <summary>
            /// Gets or sets CDCEID  - Change Request Index.
            /// </summary>
            internal double Change_Request_Index;

            /// <summary>
            /// Gets or sets CDSEQ  - Sequence.
            /// </summary>
            internal double Sequence;

            /// <summary>
            /// Gets or sets CDJOBID  - Job Index.
            /// </summary>
            internal double Job_Index;

            /// <summary>
            /// Gets or sets CDCN  - Contract.
            /// </summary>
            internal string Contract;

            /// <summary>
            /// Gets or sets CDCNI  - Contract Item.
            /// </summary>
            internal string Contract_Item;

            /// <summary>
            /// Gets or sets CDUPCI  - Unit Price CI.
            /// </summary>
            internal bool Unit_Price_CI;

            /// <summary>
            /// Gets or sets CDJOB  - Job.
            /// </summary>
            internal string Job;

            /// <summary>
            /// Gets or sets CDEXTRA  - Extra.
            /// </summary>
            internal string Extra;

            /// <summary>
            /// Gets or sets CDCTCD  - Cost Code.
            /// </summary>
            internal string Cost_Code;

            /// <summary>
            /// Gets or sets CDCAT  - Category.
            /// </summary>
            internal string Category;

            /// <summary>
            /// Gets or sets CDSS  - Spec. Section.
            /// </summary>
            internal string Spec_Section;

            /// <summary>
            /// Gets or sets CDNUM  - Item Number.
            /// </summary>
            internal string Item_Number;

            /// <summary>
            /// Gets or sets CDDESC  - Description.
            /// </summary>
            internal string Description;

            /// <summary>
            /// Gets or sets CDTYPE  - Type.
            /// </summary>
            internal short Type;

            /// <summary>
            /// Gets or sets CDDT  - Date.
            /// </summary>
            internal DateTime? Date;

            /// <summary>
            /// Gets or sets CDQT  - Quantity.
            /// </summary>
            internal double Quantity;

            /// <summary>
            /// Gets or sets CDUOM  - Unit Of Measure.
            /// </summary>
            internal string Unit_Of_Measure;

            /// <summary>
            /// Gets or sets CDPU  - Production Units.
            /// </summary>
            internal double Production_Units;

            /// <summary>
            /// Gets or sets CDPUDS  - Production Unit Descript.
            /// </summary>
            internal string Production_Unit_Descript;

            /// <summary>
            /// Gets or sets CDLCAT  - Labor Category.
            /// </summary>
            internal string Labor_Category;

            /// <summary>
            /// Gets or sets CDLQT  - Labor Quantity.
            /// </summary>
            internal double Labor_Quantity;

            /// <summary>
            /// Gets or sets CDLUOM  - Labor Unit Of Measure.
            /// </summary>
            internal string Labor_Unit_Of_Measure;

            /// <summary>
            /// Gets or sets CDLPPU  - Labor Price Per Unit.
            /// </summary>
            internal double Labor_Price_Per_Unit;

            /// <summary>
            /// Gets or sets CDLPAMT  - Labor Price.
            /// </summary>
            internal double Labor_Price;

            /// <summary>
            /// Gets or sets CDLCPU  - Labor Cost Per Unit.
            /// </summary>
            internal double Labor_Cost_Per_Unit;

            /// <summary>
            /// Gets or sets CDLCAMT  - Labor Cost.
            /// </summary>
            internal double Labor_Cost;

            /// <summary>
            /// Gets or sets CDMCAT  - Material Category.
            /// </summary>
            internal string Material_Category;

            /// <summary>
            /// Gets or sets CDMQT  - Material Quantity.
            /// </summary>
            internal double Material_Quantity;

            /// <summary>
            /// Gets or sets CDMUOM  - Material Unit Of Measure.
            /// </summary>
            internal string Material_Unit_Of_Measure;

            /// <summary>
            /// Gets or sets CDMPPU  - Material Price Per Unit.
            /// </summary>
            internal double Material_Price_Per_Unit;

            /// <summary>
            /// Gets or sets CDMPAMT  - Material Price.
            /// </summary>
            internal double Material_Price;

            /// <summary>
            /// Gets or sets CDMCPU  - Material Cost Per Unit.
            /// </summary>
            internal double Material_Cost_Per_Unit;

            /// <summary>
            /// Gets or sets CDMCAMT  - Material Cost.
            /// </summary>
            internal double Material_Cost;

            /// <summary>
            /// Gets or sets CDECAT  - Equipment Category.
            /// </summary>
            internal string Equipment_Category;

            /// <summary>
            /// Gets or sets CDEQT  - Equipment Quantity.
            /// </summary>
            internal double Equipment_Quantity;

            /// <summary>
            /// Gets or sets CDEUOM  - Equipment Unit Of Measure.
            /// </summary>
            internal string Equipment_Unit_Of_Measure;

            /// <summary>
            /// Gets or sets CDEPPU  - Equipment Price Per Unit.
            /// </summary>
            internal double Equipment_Price_Per_Unit;

            /// <summary>
            /// Gets or sets CDEPAMT  - Equipment Price.
            /// </summary>
            internal double Equipment_Price;

            /// <summary>
            /// Gets or sets CDECPU  - Equipment Cost Per Unit.
            /// </summary>
            internal double Equipment_Cost_Per_Unit;

            /// <summary>
            /// Gets or sets CDECAMT  - Equipment Cost.
            /// </summary>
            internal double Equipment_Cost;

            /// <summary>
            /// Gets or sets CDSCAT  - Subcontract Category.
            /// </summary>
            internal string Subcontract_Category;

            /// <summary>
            /// Gets or sets CDSQT  - Subcontract Quantity.
            /// </summary>
            internal double Subcontract_Quantity;

            /// <summary>
            /// Gets or sets CDSUOM  - Subcontract Unit Of Measr.
            /// </summary>
            internal string Subcontract_Unit_Of_Measure;

            /// <summary>
            /// Gets or sets CDSPPU  - Subcontract Price/Unit.
            /// </summary>
            internal double Subcontract_PriceUnit;

            /// <summary>
            /// Gets or sets CDSPAMT  - Subcontract Price.
            /// </summary>
            internal double Subcontract_Price;

            /// <summary>
            /// Gets or sets CDSCPU  - Subcontract Cost Per Unit.
            /// </summary>
            internal double Subcontract_Cost_Per_Unit;

            /// <summary>
            /// Gets or sets CDSCAMT  - Subcontract Cost.
            /// </summary>
            internal double Subcontract_Cost;

            /// <summary>
            /// Gets or sets CDOTCAT  - Other Category.
            /// </summary>
            internal string Other_Category;

            /// <summary>
            /// Gets or sets CDOTQT  - Other Quantity.
            /// </summary>
            internal double Other_Quantity;

            /// <summary>
            /// Gets or sets CDOTUOM  - Other Unit Of Measure.
            /// </summary>
            internal string Other_Unit_Of_Measure;

            /// <summary>
            /// Gets or sets CDOTPPU  - Other Price Per Unit.
            /// </summary>
            internal double Other_Price_Per_Unit;

            /// <summary>
            /// Gets or sets CDOTPAM  - Other Price.
            /// </summary>
            internal double Other_Price;

            /// <summary>
            /// Gets or sets CDOTCPU  - Other Cost Per Unit.
            /// </summary>
            internal double Other_Cost_Per_Unit;

            /// <summary>
            /// Gets or sets CDOTCAM  - Other Cost.
            /// </summary>
            internal double Other_Cost;

            /// <summary>
            /// Gets or sets CDOVCAT  - Overhead Category.
            /// </summary>
            internal string Overhead_Category;

            /// <summary>
            /// Gets or sets CDOVQT  - Overhead Quantity.
            /// </summary>
            internal double Overhead_Quantity;

            /// <summary>
            /// Gets or sets CDOVUOM  - Overhead Unit Of Measure.
            /// </summary>
            internal string Overhead_Unit_Of_Measure;

            /// <summary>
            /// Gets or sets CDOVPPU  - Overhead Price Per Unit.
            /// </summary>
            internal double Overhead_Price_Per_Unit;

            /// <summary>
            /// Gets or sets CDOVPAM  - Overhead Price.
            /// </summary>
            internal double Overhead_Price;

            /// <summary>
            /// Gets or sets CDOVCPU  - Overhead Cost Per Unit.
            /// </summary>
            internal double Overhead_Cost_Per_Unit;

            /// <summary>
            /// Gets or sets CDOVCAM  - Overhead Cost.
            /// </summary>
            internal double Overhead_Cost;

            /// <summary>
            /// Gets or sets CDTAMT  - Total Price.
            /// </summary>
            internal double Total_Price;

            /// <summary>
            /// Gets or sets CDTCST  - Total Cost.
            /// </summary>
            internal double Total_Cost;

            /// <summary>
            /// Gets or sets CDUPRC  - Unit Price.
            /// </summary>
            internal double Unit_Price;

            /// <summary>
            /// Gets or sets CDAMT  - Price.
            /// </summary>
            internal double Price;

            /// <summary>
            /// Gets or sets CDUCST  - Unit Cost.
            /// </summary>
            internal double Unit_Cost;

            /// <summary>
            /// Gets or sets CDCSTAM  - Cost.
            /// </summary>
            internal double Cost;

            /// <summary>
            /// Gets or sets CDQRDT  - Requested Date.
            /// </summary>
            internal DateTime? Requested_Date;

            /// <summary>
            /// Gets or sets CDQDDT  - Response Due Date.
            /// </summary>
            internal DateTime? Response_Due_Date;

            /// <summary>
            /// Gets or sets CDQNUM  - Reference Number.
            /// </summary>
            internal string Reference_Number;

            /// <summary>
            /// Gets or sets CDQDT  - Price Date.
            /// </summary>
            internal DateTime? Price_Date;

            /// <summary>
            /// Gets or sets CDQAMT  - Vendor Price.
            /// </summary>
            internal double Vendor_Price;

            /// <summary>
            /// Gets or sets CDQRCDT  - Received From Vendor On.
            /// </summary>
            internal DateTime? Received_From_Vendor_On;

            /// <summary>
            /// Gets or sets CDSCHIM  - Schedule Impact.
            /// </summary>
            internal string Schedule_Impact;

            /// <summary>
            /// Gets or sets CDNOIM  - No Impact.
            /// </summary>
            internal bool No_Impact;

            /// <summary>
            /// Gets or sets CDVEND  - Vendor.
            /// </summary>
            internal string Vendor;

            /// <summary>
            /// Gets or sets CDCMNUM  - Commitment.
            /// </summary>
            internal string Commitment;

            /// <summary>
            /// Gets or sets CDCMNTS  - Comments.
            /// </summary>
            internal string Comments;

            /// <summary>
            /// Gets or sets CDMBOX  - Cd Misc..
            /// </summary>
            internal bool Cd_Misc;

            /// <summary>
            /// Gets or sets CDMDT  - Cd Misc. Date.
            /// </summary>
            internal DateTime? Cd_Misc_Date;

            /// <summary>
            /// Gets or sets CDMTXT  - Cd Misc. Text.
            /// </summary>
            internal string Cd_Misc_Text;

            /// <summary>
            /// Gets or sets CDMLST  - Cd Misc. List.
            /// </summary>
            internal string Cd_Misc_List;

            /// <summary>
            /// Gets or sets CDMAMT  - Cd Misc. Amount.
            /// </summary>
            internal double Cd_Misc_Amount;

            /// <summary>
            /// Gets or sets CDUA  - User Amt.
            /// </summary>
            internal bool User_Amt;

            /// <summary>
            /// Gets or sets CDUCA  - User Cost Amt.
            /// </summary>
            internal bool User_Cost_Amt;

            /// <summary>
            /// Gets or sets CDULA  - User La Amt.
            /// </summary>
            internal bool User_La_Amt;

            /// <summary>
            /// Gets or sets CDULCA  - User La Cost Amt.
            /// </summary>
            internal bool User_La_Cost_Amt;

            /// <summary>
            /// Gets or sets CDUMA  - User Ma Amt.
            /// </summary>
            internal bool User_Ma_Amt;

            /// <summary>
            /// Gets or sets CDUMCA  - User Ma Cost Amt.
            /// </summary>
            internal bool User_Ma_Cost_Amt;

            /// <summary>
            /// Gets or sets CDUEA  - User Eq Amt.
            /// </summary>
            internal bool User_Eq_Amt;

            /// <summary>
            /// Gets or sets CDUECA  - User Eq Cost Amt.
            /// </summary>
            internal bool User_Eq_Cost_Amt;

            /// <summary>
            /// Gets or sets CDUSA  - User Su Amt.
            /// </summary>
            internal bool User_Su_Amt;

            /// <summary>
            /// Gets or sets CDUSCA  - User Su Cost Amt.
            /// </summary>
            internal bool User_Su_Cost_Amt;

            /// <summary>
            /// Gets or sets CDUOTA  - User Ot Amt.
            /// </summary>
            internal bool User_Ot_Amt;

            /// <summary>
            /// Gets or sets CDUOTCA  - User Cost Ot Amt.
            /// </summary>
            internal bool User_Cost_Ot_Amt;

            /// <summary>
            /// Gets or sets CDUOVA  - User Ov Amt.
            /// </summary>
            internal bool User_Ov_Amt;

            /// <summary>
            /// Gets or sets CDUOVCA  - User Cost Ov Amt.
            /// </summary>
            internal bool User_Cost_Ov_Amt;

            /// <summary>
            /// Gets or sets CDLSST  - SOV Last Sent Status.
            /// </summary>
            internal short SOV_Last_Sent_Status;

            /// <summary>
            /// Gets or sets CDELSST  - Est Last Sent Status.
            /// </summary>
            internal short Est_Last_Sent_Status;

            /// <summary>
            /// Gets or sets CDCCOID  - Commitment CO Index.
            /// </summary>
            internal double Commitment_CO_Index;

            /// <summary>
            /// Gets or sets CDCCODI  - Commitment CO Detail Indx.
            /// </summary>
            internal double Commitment_CO_Detail_Index;

            /// <summary>
            /// Gets or sets CDPHITM  - Phase Code / Item.
            /// </summary>
            internal string Phase_Code__Item;

            /// <summary>
            /// Gets or sets CDOPSTP  - Operator Stamp.
            /// </summary>
            internal string Operator_Stamp;

            /// <summary>
            /// Gets or sets CDDTSTP  - Date Time Stamp.
            /// </summary>
            internal DateTime DateTimeStamp;

            /// <summary>
            /// Gets or sets CDRWID  - Row ID.
            /// </summary>
            internal string Row_ID;

            /// <summary>
            /// Gets or sets CDRWVR  - Row Version.
            /// </summary>
            internal string Row_Version;
        }
        #endregion
    }
}
