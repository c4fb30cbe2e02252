/*
 * Holds one equipment record as an entity that tracks its own changes. Every column value lives in
 * one private struct, and each public property reads or writes its field there. Each setter stores
 * the value and then calls the inherited OnPropertyChanged with the property's name. That call
 * marks the entity Modified and raises PropertyChanged, unless the base class is in load state, so
 * bulk loading belongs between BeginLoadData and EndLoadData. The record is identified by the
 * Equipment string, which PrimaryKey wraps in EQEquipmentKey. A static map turns property names
 * into display labels, looked up through GetHumanReadableDescription.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key holder with a single part. PrimaryKey builds a fresh instance from the entity's
    /// Equipment value on each read, so editing a key object you were handed does not reach the
    /// entity until it is assigned back to PrimaryKey.
    /// </summary>
    public class EQEquipmentKey
    {
        /// <summary>
        /// The PrimaryKey setter copies this value straight into EQEquipment.Equipment, so a null
        /// here becomes a null Equipment on the entity.
        /// </summary>
        public string Equipment
        {
            get;
            set;
        }
    }

    /// <summary>
    /// The generic argument makes EQEquipmentKey the type of the inherited PrimaryKey. This class
    /// overrides PrimaryKey so that it reads and writes the Equipment property rather than the base
    /// auto-property.
    /// </summary>
    public class EQEquipment : EntityBase<EQEquipmentKey>
    {
        /// <summary>
        /// All per-record state for the properties below. Because this is a struct field, not a
        /// property, the setters change it in place. A new entity starts with every string and
        /// nullable date null, every double and Year_Built zero, Component false, and DateTimeStamp
        /// at DateTime.MinValue.
        /// </summary>
        private EQEquipmentData _data;
        /// <summary>
        /// Keys are the exact property names that the setters pass to OnPropertyChanged. Values are
        /// display labels with underscores turned into spaces, and MeterOdometer shown as
        /// Meter/Odometer. The default comparer is case-sensitive, so "Serial_Number" gives "Serial
        /// Number" but "serial_number" finds nothing. DateTimeStamp has no entry. readonly fixes
        /// only the dictionary reference, not its entries.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Equipment", "Equipment"},
            {"Description", "Description"},
            {"Serial_Number", "Serial Number"},
            {"Make", "Make"},
            {"Model", "Model"},
            {"Year_Built", "Year Built"},
            {"Weight", "Weight"},
            {"Tare_Weight", "Tare Weight"},
            {"Length", "Length"},
            {"Width", "Width"},
            {"Height", "Height"},
            {"Wheelbase", "Wheelbase"},
            {"Equipment_Type", "Equipment Type"},
            {"Misc_Code_1", "Misc Code 1"},
            {"Misc_Code_2", "Misc Code 2"},
            {"Misc_Code_3", "Misc Code 3"},
            {"Job", "Job"},
            {"Employee", "Employee"},
            {"Current_Location", "Current Location"},
            {"Last_Location_Update_Date", "Last Location Update Date"},
            {"Attached_to", "Attached to"},
            {"Status", "Status"},
            {"Status_Date", "Status Date"},
            {"Status_Time", "Status Time"},
            {"MeterOdometer", "Meter/Odometer"},
            {"Current_Reading_Date", "Current Reading Date"},
            {"Total_Reading", "Total Reading"},
            {"Initial_Reading", "Initial Reading"},
            {"Configuration_Informat", "Configuration Informat"},
            {"Last_Maintenance_Date", "Last Maintenance Date"},
            {"Last_Maintenance_Activity", "Last Maintenance Activity"},
            {"GL_Prefix", "GL Prefix"},
            {"Revenue_Code", "Revenue Code"},
            {"Cost_Code", "Cost Code"},
            {"Category", "Category"},
            {"Fixed_Asset_ID", "Fixed Asset ID"},
            {"Component", "Component"},
            {"Fuel_Consumption_Factor", "Fuel Consumption Factor"},
            {"Week_To_Date_Cost", "Week To Date Cost"},
            {"Next_Week_Cost", "Next Week Cost"},
            {"Month_To_Date_Cost", "Month To Date Cost"},
            {"Next_Month_Cost", "Next Month Cost"},
            {"Year_To_Date_Cost", "Year To Date Cost"},
            {"Next_Year_Cost", "Next Year Cost"},
            {"Life_To_Date_Cost", "Life To Date Cost"},
            {"Last_Cost_Update_Date", "Last Cost Update Date"},
            {"Week_to_Date_Rev_Units", "Week to Date Rev Units"},
            {"Week_To_Date_Revenue", "Week To Date Revenue"},
            {"Next_Week_Rev_Units", "Next Week Rev Units"},
            {"Next_Week_Revenue", "Next Week Revenue"},
            {"Month_To_Date_Rev_Units", "Month To Date Rev Units"},
            {"Month_To_Date_Revenue", "Month To Date Revenue"},
            {"Next_Month_Rev_Units", "Next Month Rev Units"},
            {"Next_Month_Revenue", "Next Month Revenue"},
            {"Year_To_Date_Rev_Units", "Year To Date Rev Units"},
            {"Year_To_Date_Revenue", "Year To Date Revenue"},
            {"Next_Year_Rev_Units", "Next Year Rev Units"},
            {"Next_Year_Revenue", "Next Year Revenue"},
            {"Life_To_Date_Rev_Units", "Life To Date Rev Units"},
            {"Life_To_Date_Revenue", "Life To Date Revenue"},
            {"Last_Revenue_Update_Date", "Last Revenue Update Date"},
            {"Operator_Stamp", "Operator Stamp"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"}
        };

        /// <summary>
        /// Backing storage with one field per public property, under the same name. Adding a column
        /// means adding a field here, a property below, and usually an entry in the description map
        /// above.
        /// </summary>
        private struct EQEquipmentData
        {
            internal string Equipment;
            internal string Description;
            internal string Serial_Number;
            internal string Make;
            internal string Model;
            /// <summary>
            /// UInt16 holds only 0 through 65535. The public Year_Built property uses the same
            /// type, so no conversion happens between them.
            /// </summary>
            internal UInt16 Year_Built;
            internal double Weight;
            internal double Tare_Weight;
            internal string Length;
            internal string Width;
            internal string Height;
            internal string Wheelbase;
            internal string Equipment_Type;
            internal string Misc_Code_1;
            internal string Misc_Code_2;
            internal string Misc_Code_3;
            internal string Job;
            internal string Employee;
            internal string Current_Location;
            /// <summary>
            /// Nullable dates keep "never set" (null) apart from a real date. The double fields
            /// cannot do this, since they simply read 0 until assigned.
            /// </summary>
            internal DateTime? Last_Location_Update_Date;
            internal string Attached_to;
            internal string Status;
            internal DateTime? Status_Date;
            /// <summary>
            /// Status_Time is a full DateTime? stored apart from Status_Date, and nothing in this
            /// class combines the two.
            /// </summary>
            internal DateTime? Status_Time;
            internal double MeterOdometer;
            internal DateTime? Current_Reading_Date;
            internal double Total_Reading;
            internal double Initial_Reading;
            internal string Configuration_Informat;
            internal DateTime? Last_Maintenance_Date;
            internal string Last_Maintenance_Activity;
            internal string GL_Prefix;
            internal string Revenue_Code;
            internal string Cost_Code;
            internal string Category;
            internal string Fixed_Asset_ID;
            internal bool Component;
            internal double Fuel_Consumption_Factor;
            internal double Week_To_Date_Cost;
            internal double Next_Week_Cost;
            internal double Month_To_Date_Cost;
            internal double Next_Month_Cost;
            internal double Year_To_Date_Cost;
            internal double Next_Year_Cost;
            internal double Life_To_Date_Cost;
            internal DateTime? Last_Cost_Update_Date;
            internal double Week_to_Date_Rev_Units;
            internal double Week_To_Date_Revenue;
            internal double Next_Week_Rev_Units;
            internal double Next_Week_Revenue;
            internal double Month_To_Date_Rev_Units;
            internal double Month_To_Date_Revenue;
            internal double Next_Month_Rev_Units;
            internal double Next_Month_Revenue;
            internal double Year_To_Date_Rev_Units;
            internal double Year_To_Date_Revenue;
            internal double Next_Year_Rev_Units;
            internal double Next_Year_Revenue;
            internal double Life_To_Date_Rev_Units;
            internal double Life_To_Date_Revenue;
            internal DateTime? Last_Revenue_Update_Date;
            internal string Operator_Stamp;
            /// <summary>
            /// Not nullable, so a stamp that was never set reads as DateTime.MinValue rather than
            /// null.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
            
        }

        /// <summary>
        /// Override that keeps the key in step with the Equipment property instead of the base
        /// class's own auto-property storage.
        /// </summary>
        public override EQEquipmentKey PrimaryKey
        {
            get
            {
                // A new key object is returned on every read, so two reads never give the same
                // reference, and editing either one leaves the entity unchanged.
                return new EQEquipmentKey
                {
                    Equipment = this.Equipment
                };
            }
            set
            {
                // Assigning through the Equipment property raises an "Equipment" change first and
                // then "PrimaryKey", so outside load state a listener sees two events for each key
                // set. A null key throws NullReferenceException here when value.Equipment is read.
                this.Equipment = value.Equipment;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Returns the display label for a property name, or null when the name is not in the map.
        /// For example, "Tare_Weight" gives "Tare Weight", while "DateTimeStamp" and "tare_weight"
        /// both give null.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Dictionary lookups reject a null key anyway; this check makes the thrown
            // ArgumentNullException name this method's own parameter.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            string text;
            // The bool that TryGetValue returns is ignored. On a miss, text is left at its default
            // of null, and that null is what the caller receives.
            EQEquipment.PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out text);
            return text;
        }

        /// <summary>
        /// The record's identifying value and the only part of PrimaryKey. Setting it directly
        /// raises only "Equipment", not "PrimaryKey", even though the key changes too.
        /// </summary>
        public string Equipment
        {
            get
            {
                return this._data.Equipment;
            }
            set
            {
                // No setter compares the old and new values. Assigning the same value again still
                // marks an Unchanged entity Modified and raises the event.
                this._data.Equipment = value;
                // The property name is written out as a literal. If the property is renamed, this
                // string and the matching key in the description map must be changed with it, and
                // the same holds for every setter below.
                this.OnPropertyChanged("Equipment");
            }
        }

        public string Description
        {
            get
            {
                return this._data.Description;
            }
            set
            {
                this._data.Description = value;
                this.OnPropertyChanged("Description");
            }
        }

        public string Serial_Number
        {
            get
            {
                return this._data.Serial_Number;
            }
            set
            {
                this._data.Serial_Number = value;
                this.OnPropertyChanged("Serial_Number");
            }
        }

        public string Make
        {
            get
            {
                return this._data.Make;
            }
            set
            {
                this._data.Make = value;
                this.OnPropertyChanged("Make");
            }
        }

        public string Model
        {
            get
            {
                return this._data.Model;
            }
            set
            {
                this._data.Model = value;
                this.OnPropertyChanged("Model");
            }
        }

        public ushort Year_Built
        {
            get
            {
                return this._data.Year_Built;
            }
            set
            {
                this._data.Year_Built = value;
                this.OnPropertyChanged("Year_Built");
            }
        }

        /// <summary>
        /// Weight and Tare_Weight are plain doubles with no unit or range check, and neither is
        /// derived from the other.
        /// </summary>
        public double Weight
        {
            get
            {
                return this._data.Weight;
            }
            set
            {
                this._data.Weight = value;
                this.OnPropertyChanged("Weight");
            }
        }

        public double Tare_Weight
        {
            get
            {
                return this._data.Tare_Weight;
            }
            set
            {
                this._data.Tare_Weight = value;
                this.OnPropertyChanged("Tare_Weight");
            }
        }

        /// <summary>
        /// Length, Width, Height and Wheelbase are kept as text. Whatever format the caller
        /// supplies is stored unchanged, and no arithmetic is done on these values here.
        /// </summary>
        public string Length
        {
            get
            {
                return this._data.Length;
            }
            set
            {
                this._data.Length = value;
                this.OnPropertyChanged("Length");
            }
        }

        public string Width
        {
            get
            {
                return this._data.Width;
            }
            set
            {
                this._data.Width = value;
                this.OnPropertyChanged("Width");
            }
        }

        public string Height
        {
            get
            {
                return this._data.Height;
            }
            set
            {
                this._data.Height = value;
                this.OnPropertyChanged("Height");
            }
        }

        public string Wheelbase
        {
            get
            {
                return this._data.Wheelbase;
            }
            set
            {
                this._data.Wheelbase = value;
                this.OnPropertyChanged("Wheelbase");
            }
        }

        public string Equipment_Type
        {
            get
            {
                return this._data.Equipment_Type;
            }
            set
            {
                this._data.Equipment_Type = value;
                this.OnPropertyChanged("Equipment_Type");
            }
        }

        /// <summary>
        /// The three Misc_Code properties are independent strings, with no validation or lookup
        /// against any code list in this class.
        /// </summary>
        public string Misc_Code_1
        {
            get
            {
                return this._data.Misc_Code_1;
            }
            set
            {
                this._data.Misc_Code_1 = value;
                this.OnPropertyChanged("Misc_Code_1");
            }
        }

        public string Misc_Code_2
        {
            get
            {
                return this._data.Misc_Code_2;
            }
            set
            {
                this._data.Misc_Code_2 = value;
                this.OnPropertyChanged("Misc_Code_2");
            }
        }

        public string Misc_Code_3
        {
            get
            {
                return this._data.Misc_Code_3;
            }
            set
            {
                this._data.Misc_Code_3 = value;
                this.OnPropertyChanged("Misc_Code_3");
            }
        }

        /// <summary>
        /// Job and Employee hold plain strings. This class does not check them against any job or
        /// employee record.
        /// </summary>
        public string Job
        {
            get
            {
                return this._data.Job;
            }
            set
            {
                this._data.Job = value;
                this.OnPropertyChanged("Job");
            }
        }

        public string Employee
        {
            get
            {
                return this._data.Employee;
            }
            set
            {
                this._data.Employee = value;
                this.OnPropertyChanged("Employee");
            }
        }

        public string Current_Location
        {
            get
            {
                return this._data.Current_Location;
            }
            set
            {
                this._data.Current_Location = value;
                this.OnPropertyChanged("Current_Location");
            }
        }

        /// <summary>
        /// Setting Current_Location does not update this date; each property changes only its own
        /// field, so callers must set both.
        /// </summary>
        public DateTime? Last_Location_Update_Date
        {
            get
            {
                return this._data.Last_Location_Update_Date;
            }
            set
            {
                this._data.Last_Location_Update_Date = value;
                this.OnPropertyChanged("Last_Location_Update_Date");
            }
        }

        /// <summary>
        /// Attached_to is a plain string; no link to another EQEquipment instance is kept or
        /// checked here.
        /// </summary>
        public string Attached_to
        {
            get
            {
                return this._data.Attached_to;
            }
            set
            {
                this._data.Attached_to = value;
                this.OnPropertyChanged("Attached_to");
            }
        }

        public string Status
        {
            get
            {
                return this._data.Status;
            }
            set
            {
                this._data.Status = value;
                this.OnPropertyChanged("Status");
            }
        }

        public DateTime? Status_Date
        {
            get
            {
                return this._data.Status_Date;
            }
            set
            {
                this._data.Status_Date = value;
                this.OnPropertyChanged("Status_Date");
            }
        }

        /// <summary>
        /// Holds a time in a DateTime? that is separate from Status_Date. A caller that needs one
        /// moment must read both properties.
        /// </summary>
        public DateTime? Status_Time
        {
            get
            {
                return this._data.Status_Time;
            }
            set
            {
                this._data.Status_Time = value;
                this.OnPropertyChanged("Status_Time");
            }
        }

        /// <summary>
        /// MeterOdometer, Total_Reading and Initial_Reading are separate stored doubles. None is
        /// computed from another, so a caller that changes one must keep the others consistent
        /// itself.
        /// </summary>
        public double MeterOdometer
        {
            get
            {
                return this._data.MeterOdometer;
            }
            set
            {
                this._data.MeterOdometer = value;
                this.OnPropertyChanged("MeterOdometer");
            }
        }

        /// <summary>
        /// Not set automatically when a reading property changes; it stays null until assigned.
        /// </summary>
        public DateTime? Current_Reading_Date
        {
            get
            {
                return this._data.Current_Reading_Date;
            }
            set
            {
                this._data.Current_Reading_Date = value;
                this.OnPropertyChanged("Current_Reading_Date");
            }
        }

        public double Total_Reading
        {
            get
            {
                return this._data.Total_Reading;
            }
            set
            {
                this._data.Total_Reading = value;
                this.OnPropertyChanged("Total_Reading");
            }
        }

        public double Initial_Reading
        {
            get
            {
                return this._data.Initial_Reading;
            }
            set
            {
                this._data.Initial_Reading = value;
                this.OnPropertyChanged("Initial_Reading");
            }
        }

        /// <summary>
        /// Free-form text under the name Configuration_Informat; the map key and the change-event
        /// name use this same spelling.
        /// </summary>
        public string Configuration_Informat
        {
            get
            {
                return this._data.Configuration_Informat;
            }
            set
            {
                this._data.Configuration_Informat = value;
                this.OnPropertyChanged("Configuration_Informat");
            }
        }

        /// <summary>
        /// Last_Maintenance_Date and Last_Maintenance_Activity are independent, so either can be
        /// set without the other.
        /// </summary>
        public DateTime? Last_Maintenance_Date
        {
            get
            {
                return this._data.Last_Maintenance_Date;
            }
            set
            {
                this._data.Last_Maintenance_Date = value;
                this.OnPropertyChanged("Last_Maintenance_Date");
            }
        }

        public string Last_Maintenance_Activity
        {
            get
            {
                return this._data.Last_Maintenance_Activity;
            }
            set
            {
                this._data.Last_Maintenance_Activity = value;
                this.OnPropertyChanged("Last_Maintenance_Activity");
            }
        }

        /// <summary>
        /// GL_Prefix, Revenue_Code, Cost_Code and Category are strings stored as given, with no
        /// lookup against code tables in this class.
        /// </summary>
        public string GL_Prefix
        {
            get
            {
                return this._data.GL_Prefix;
            }
            set
            {
                this._data.GL_Prefix = value;
                this.OnPropertyChanged("GL_Prefix");
            }
        }

        public string Revenue_Code
        {
            get
            {
                return this._data.Revenue_Code;
            }
            set
            {
                this._data.Revenue_Code = value;
                this.OnPropertyChanged("Revenue_Code");
            }
        }

        public string Cost_Code
        {
            get
            {
                return this._data.Cost_Code;
            }
            set
            {
                this._data.Cost_Code = value;
                this.OnPropertyChanged("Cost_Code");
            }
        }

        public string Category
        {
            get
            {
                return this._data.Category;
            }
            set
            {
                this._data.Category = value;
                this.OnPropertyChanged("Category");
            }
        }

        public string Fixed_Asset_ID
        {
            get
            {
                return this._data.Fixed_Asset_ID;
            }
            set
            {
                this._data.Fixed_Asset_ID = value;
                this.OnPropertyChanged("Fixed_Asset_ID");
            }
        }

        /// <summary>
        /// Component is a plain bool that defaults to false in a new entity.
        /// </summary>
        public bool Component
        {
            get
            {
                return this._data.Component;
            }
            set
            {
                this._data.Component = value;
                this.OnPropertyChanged("Component");
            }
        }

        /// <summary>
        /// A double that starts at 0; no fuel cost is computed from it in this class.
        /// </summary>
        public double Fuel_Consumption_Factor
        {
            get
            {
                return this._data.Fuel_Consumption_Factor;
            }
            set
            {
                this._data.Fuel_Consumption_Factor = value;
                this.OnPropertyChanged("Fuel_Consumption_Factor");
            }
        }

        /// <summary>
        /// The cost fields from Week_To_Date_Cost through Life_To_Date_Cost are independent stored
        /// doubles. None is summed from another, and Last_Cost_Update_Date is not touched when any
        /// of them changes.
        /// </summary>
        public double Week_To_Date_Cost
        {
            get
            {
                return this._data.Week_To_Date_Cost;
            }
            set
            {
                this._data.Week_To_Date_Cost = value;
                this.OnPropertyChanged("Week_To_Date_Cost");
            }
        }

        public double Next_Week_Cost
        {
            get
            {
                return this._data.Next_Week_Cost;
            }
            set
            {
                this._data.Next_Week_Cost = value;
                this.OnPropertyChanged("Next_Week_Cost");
            }
        }

        public double Month_To_Date_Cost
        {
            get
            {
                return this._data.Month_To_Date_Cost;
            }
            set
            {
                this._data.Month_To_Date_Cost = value;
                this.OnPropertyChanged("Month_To_Date_Cost");
            }
        }

        public double Next_Month_Cost
        {
            get
            {
                return this._data.Next_Month_Cost;
            }
            set
            {
                this._data.Next_Month_Cost = value;
                this.OnPropertyChanged("Next_Month_Cost");
            }
        }

        public double Year_To_Date_Cost
        {
            get
            {
                return this._data.Year_To_Date_Cost;
            }
            set
            {
                this._data.Year_To_Date_Cost = value;
                this.OnPropertyChanged("Year_To_Date_Cost");
            }
        }

        public double Next_Year_Cost
        {
            get
            {
                return this._data.Next_Year_Cost;
            }
            set
            {
                this._data.Next_Year_Cost = value;
                this.OnPropertyChanged("Next_Year_Cost");
            }
        }

        public double Life_To_Date_Cost
        {
            get
            {
                return this._data.Life_To_Date_Cost;
            }
            set
            {
                this._data.Life_To_Date_Cost = value;
                this.OnPropertyChanged("Life_To_Date_Cost");
            }
        }

        /// <summary>
        /// Stays null until assigned, even when cost values have been set.
        /// </summary>
        public DateTime? Last_Cost_Update_Date
        {
            get
            {
                return this._data.Last_Cost_Update_Date;
            }
            set
            {
                this._data.Last_Cost_Update_Date = value;
                this.OnPropertyChanged("Last_Cost_Update_Date");
            }
        }

        /// <summary>
        /// Spelled with a lowercase "to", unlike the other revenue properties. The event name and
        /// the map key use the same casing, so a description lookup must match it exactly.
        /// </summary>
        public double Week_to_Date_Rev_Units
        {
            get
            {
                return this._data.Week_to_Date_Rev_Units;
            }
            set
            {
                this._data.Week_to_Date_Rev_Units = value;
                this.OnPropertyChanged("Week_to_Date_Rev_Units");
            }
        }

        /// <summary>
        /// The revenue amounts and their Rev_Units counterparts are stored side by side as separate
        /// doubles. Neither is derived from the other, and no per-unit rate is kept here.
        /// </summary>
        public double Week_To_Date_Revenue
        {
            get
            {
                return this._data.Week_To_Date_Revenue;
            }
            set
            {
                this._data.Week_To_Date_Revenue = value;
                this.OnPropertyChanged("Week_To_Date_Revenue");
            }
        }

        public double Next_Week_Rev_Units
        {
            get
            {
                return this._data.Next_Week_Rev_Units;
            }
            set
            {
                this._data.Next_Week_Rev_Units = value;
                this.OnPropertyChanged("Next_Week_Rev_Units");
            }
        }

        public double Next_Week_Revenue
        {
            get
            {
                return this._data.Next_Week_Revenue;
            }
            set
            {
                this._data.Next_Week_Revenue = value;
                this.OnPropertyChanged("Next_Week_Revenue");
            }
        }

        public double Month_To_Date_Rev_Units
        {
            get
            {
                return this._data.Month_To_Date_Rev_Units;
            }
            set
            {
                this._data.Month_To_Date_Rev_Units = value;
                this.OnPropertyChanged("Month_To_Date_Rev_Units");
            }
        }

        public double Month_To_Date_Revenue
        {
            get
            {
                return this._data.Month_To_Date_Revenue;
            }
            set
            {
                this._data.Month_To_Date_Revenue = value;
                this.OnPropertyChanged("Month_To_Date_Revenue");
            }
        }

        public double Next_Month_Rev_Units
        {
            get
            {
                return this._data.Next_Month_Rev_Units;
            }
            set
            {
                this._data.Next_Month_Rev_Units = value;
                this.OnPropertyChanged("Next_Month_Rev_Units");
            }
        }

        public double Next_Month_Revenue
        {
            get
            {
                return this._data.Next_Month_Revenue;
            }
            set
            {
                this._data.Next_Month_Revenue = value;
                this.OnPropertyChanged("Next_Month_Revenue");
            }
        }

        public double Year_To_Date_Rev_Units
        {
            get
            {
                return this._data.Year_To_Date_Rev_Units;
            }
            set
            {
                this._data.Year_To_Date_Rev_Units = value;
                this.OnPropertyChanged("Year_To_Date_Rev_Units");
            }
        }

        public double Year_To_Date_Revenue
        {
            get
            {
                return this._data.Year_To_Date_Revenue;
            }
            set
            {
                this._data.Year_To_Date_Revenue = value;
                this.OnPropertyChanged("Year_To_Date_Revenue");
            }
        }

        public double Next_Year_Rev_Units
        {
            get
            {
                return this._data.Next_Year_Rev_Units;
            }
            set
            {
                this._data.Next_Year_Rev_Units = value;
                this.OnPropertyChanged("Next_Year_Rev_Units");
            }
        }

        public double Next_Year_Revenue
        {
            get
            {
                return this._data.Next_Year_Revenue;
            }
            set
            {
                this._data.Next_Year_Revenue = value;
                this.OnPropertyChanged("Next_Year_Revenue");
            }
        }

        public double Life_To_Date_Rev_Units
        {
            get
            {
                return this._data.Life_To_Date_Rev_Units;
            }
            set
            {
                this._data.Life_To_Date_Rev_Units = value;
                this.OnPropertyChanged("Life_To_Date_Rev_Units");
            }
        }

        public double Life_To_Date_Revenue
        {
            get
            {
                return this._data.Life_To_Date_Revenue;
            }
            set
            {
                this._data.Life_To_Date_Revenue = value;
                this.OnPropertyChanged("Life_To_Date_Revenue");
            }
        }

        /// <summary>
        /// Stays null until assigned; changing revenue values does not set it.
        /// </summary>
        public DateTime? Last_Revenue_Update_Date
        {
            get
            {
                return this._data.Last_Revenue_Update_Date;
            }
            set
            {
                this._data.Last_Revenue_Update_Date = value;
                this.OnPropertyChanged("Last_Revenue_Update_Date");
            }
        }

        /// <summary>
        /// Plain string stored as given. Nothing in this class fills it in automatically.
        /// </summary>
        public string Operator_Stamp
        {
            get
            {
                return this._data.Operator_Stamp;
            }
            set
            {
                this._data.Operator_Stamp = value;
                this.OnPropertyChanged("Operator_Stamp");
            }
        }

        /// <summary>
        /// Overrides the base auto-property so the stamp lives in _data and its setter raises a
        /// change event, which the base version does not do.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return this._data.DateTimeStamp;
            }
            set
            {
                this._data.DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Overrides the base auto-property so the row ID is stored in _data and setting it marks
        /// the entity Modified outside load state.
        /// </summary>
        public override string Row_ID
        {
            get
            {
                return this._data.Row_ID;
            }
            set
            {
                this._data.Row_ID = value;
                this.OnPropertyChanged("Row_ID");
            }
        }

        /// <summary>
        /// Not an override, because EntityBase declares no Row_Version. Code that holds this entity
        /// through its base type cannot reach it.
        /// </summary>
        public string Row_Version
        {
            get
            {
                return this._data.Row_Version;
            }
            set
            {
                this._data.Row_Version = value;
                this.OnPropertyChanged("Row_Version");
            }
        }
    }
}
