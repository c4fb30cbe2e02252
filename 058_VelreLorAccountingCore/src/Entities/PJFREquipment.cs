/*
 * Holds one equipment line of a field report: its index, the report index it belongs to, hours,
 * meter reading, ownership, four custom fields and row audit values. All column values live in one
 * private struct, _data; each property reads from it and, on set, writes back and then calls
 * OnPropertyChanged with its own name. PrimaryKey wraps Equipment_Index in a PJFREquipmentKey. A
 * static table turns property names into readable labels for messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFREquipment : EntityBaseNotesAndAttachments<PJFREquipmentKey>
    {
        /// <summary>
        /// Fields mirror the properties below one for one; a new column needs a field here and a
        /// property that writes it, plus an entry in PropertyDescriptionMappingDictionary if it
        /// should have a readable label.
        /// </summary>
        private struct PJFREquipmentData
        {
            internal double Equipment_Index;
            internal double Field_Report_Index;
            internal string Equipment;
            internal string Description;
            internal double Active_Hours;
            internal double Idle_Hours;
            internal double Reading;
            internal string Reading_Unit_Of_Measure;
            internal string Ownership_or_Rental;
            internal string FR_EQP_UD_Txt;
            internal DateTime? FR_EQP_UD_Dt;
            internal bool FR_EQP_UD_Chk;
            internal double FR_EQP_UD_Num;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// A mutable struct held in a field, so assignments like _data.Reading = value update it in
        /// place; a fresh entity starts with zeros, nulls, false, a null custom date and
        /// DateTime.MinValue.
        /// </summary>
        private PJFREquipmentData _data;

        /// <summary>
        /// The primary key of the entity.
        /// </summary>
        public override PJFREquipmentKey PrimaryKey
        {
            // Builds a new key on every read, so changing the returned object does not touch the
            // entity; only the setter moves a key value in.
            get { return new PJFREquipmentKey { Equipment_Index = this.Equipment_Index }; }
            set
            {
                // Goes through the Equipment_Index property, so a key change raises the
                // Equipment_Index notification and then PrimaryKey; a null key throws
                // NullReferenceException before either fires.
                this.Equipment_Index = value.Equipment_Index;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Maps property names to readable descriptions, used in exception messages.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Equipment_Index", "Equipment Index" },
            { "Field_Report_Index", "Field Report Index" },
            { "Equipment", "Equipment" },
            { "Description", "Description" },
            { "Active_Hours", "Active Hours" },
            { "Idle_Hours", "Idle Hours" },
            { "Reading", "Reading" },
            { "Reading_Unit_Of_Measure", "Reading Unit Of Measure" },
            { "Ownership_or_Rental", "Ownership or Rental" },
            { "FR_EQP_UD_Txt", "Custom Text" },
            { "FR_EQP_UD_Dt", "Custom Date" },
            { "FR_EQP_UD_Chk", "Custom Checkbox" },
            { "FR_EQP_UD_Num", "Custom Number" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" }
        };

        /// <summary>
        /// Returns a human readable description for a given property
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>Returns a human readable description for a given property or null</returns>
        /// <exception cref="System.ArgumentNullException">Throws if propertyName is null</exception>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Lookup uses the dictionary's default, case-sensitive comparer: "Active_Hours" gives
            // "Active Hours", while "active_hours", or "DateTimeStamp", which has no entry, gives
            // null.
            if (propertyName == null) throw new ArgumentNullException("propertyName");

            string propertyDescription = null;
            // The bool result of TryGetValue is ignored; on a miss it sets the out variable to
            // null, which is what the caller receives, so null means an unknown name rather than
            // an error.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);

            return propertyDescription;
        }

        /// <summary>
        /// Equipment Index
        /// </summary>
        [PervasiveIdentifier("EQID")]
        public Double Equipment_Index
        {
            // Sole component of PrimaryKey; setting it directly changes the key but raises only
            // the Equipment_Index notification, not PrimaryKey.
            get { return this._data.Equipment_Index; }
            set
            {
                this._data.Equipment_Index = value;
                this.OnPropertyChanged("Equipment_Index");
            }
        }
        /// <summary>
        /// Field Report Index
        /// </summary>
        [PervasiveIdentifier("EQFRID")]
        public Double Field_Report_Index
        {
            // Stored as given; nothing in this class checks it against any report record.
            get { return this._data.Field_Report_Index; }
            set
            {
                this._data.Field_Report_Index = value;
                this.OnPropertyChanged("Field_Report_Index");
            }
        }
        /// <summary>
        /// Equipment
        /// </summary>
        [PervasiveIdentifier("EQUIP")]
        public string Equipment
        {
            get { return this._data.Equipment; }
            set
            {
                this._data.Equipment = value;
                this.OnPropertyChanged("Equipment");
            }
        }
        /// <summary>
        /// Description
        /// </summary>
        [PervasiveIdentifier("EQDESC")]
        public string Description
        {
            get { return this._data.Description; }
            set
            {
                this._data.Description = value;
                this.OnPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Active Hours
        /// </summary>
        [PervasiveIdentifier("EQAHRS")]
        public Double Active_Hours
        {
            // No range check: negative or fractional hours are stored as given, as are Idle_Hours
            // and Reading below.
            get { return this._data.Active_Hours; }
            set
            {
                this._data.Active_Hours = value;
                this.OnPropertyChanged("Active_Hours");
            }
        }

        /// <summary>
        /// Idle Hours
        /// </summary>
        [PervasiveIdentifier("EQIHRS")]
        public Double Idle_Hours
        {
            get
            {

                return this._data.Idle_Hours;

            }
            set
            {
                this._data.Idle_Hours = value;
                this.OnPropertyChanged("Idle_Hours");
            }
        }
        /// <summary>
        /// Reading
        /// </summary>
        [PervasiveIdentifier("EQREAD")]
        public Double Reading
        {
            // Reading_Unit_Of_Measure is a separate property, so a reading and its unit can be
            // changed independently and nothing here keeps them consistent.
            get { return this._data.Reading; }
            set
            {
                this._data.Reading = value;
                this.OnPropertyChanged("Reading");
            }
        }
        /// <summary>
        /// Reading Unit Of Measure
        /// </summary>
        [PervasiveIdentifier("EQRDUOM")]
        public string Reading_Unit_Of_Measure
        {
            get { return this._data.Reading_Unit_Of_Measure; }
            set
            {
                this._data.Reading_Unit_Of_Measure = value;
                this.OnPropertyChanged("Reading_Unit_Of_Measure");
            }
        }
        /// <summary>
        /// Ownership or Rental
        /// </summary>
        [PervasiveIdentifier("EQOR")]
        public string Ownership_or_Rental
        {
            // Any string is accepted; no set of allowed values is checked here.
            get { return this._data.Ownership_or_Rental; }
            set
            {
                this._data.Ownership_or_Rental = value;
                this.OnPropertyChanged("Ownership_or_Rental");
            }
        }
        /// <summary>
        /// Custom Text
        /// </summary>
        [PervasiveIdentifier("EQCUST1")]
        public string FR_EQP_UD_Txt
        {
            get { return this._data.FR_EQP_UD_Txt; }
            set
            {
                this._data.FR_EQP_UD_Txt = value;
                this.OnPropertyChanged("FR_EQP_UD_Txt");
            }
        }
        /// <summary>
        /// Custom Date
        /// </summary>
        [PervasiveIdentifier("EQCUST2")]
        public DateTime? FR_EQP_UD_Dt
        {
            // Nullable, so null stands for no date; unlike the other custom fields, its default is
            // null rather than a value.
            get { return this._data.FR_EQP_UD_Dt; }
            set
            {
                this._data.FR_EQP_UD_Dt = value;
                this.OnPropertyChanged("FR_EQP_UD_Dt");
            }
        }
        /// <summary>
        /// Custom Checkbox
        /// </summary>
        [PervasiveIdentifier("EQCUST3")]
        public bool FR_EQP_UD_Chk
        {
            // Defaults to false, so an unset checkbox and an unticked one look the same.
            get { return this._data.FR_EQP_UD_Chk; }
            set
            {
                this._data.FR_EQP_UD_Chk = value;
                this.OnPropertyChanged("FR_EQP_UD_Chk");
            }
        }
        /// <summary>
        /// Custom Number
        /// </summary>
        [PervasiveIdentifier("EQCUST4")]
        public Double FR_EQP_UD_Num
        {
            get { return this._data.FR_EQP_UD_Num; }
            set
            {
                this._data.FR_EQP_UD_Num = value;
                this.OnPropertyChanged("FR_EQP_UD_Num");
            }
        }
        /// <summary>
        /// Operator Stamp
        /// </summary>
        [PervasiveIdentifier("EQSTMP")]
        public string Operator_Stamp
        {
            get { return this._data.Operator_Stamp; }
            set
            {
                this._data.Operator_Stamp = value;
                this.OnPropertyChanged("Operator_Stamp");
            }
        }
        /// <summary>
        /// Date/Time Stamp
        /// </summary>
        [PervasiveIdentifier("EQDSTMP")]
        public override DateTime DateTimeStamp
        {
            // Overrides the base DateTimeStamp but, like the other columns, keeps its value in
            // _data; it has no entry in the label table.
            get { return this._data.DateTimeStamp; }
            set
            {
                this._data.DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }
        /// <summary>
        /// Row ID
        /// </summary>
        [PervasiveIdentifier("EQRWID")]
        public override string Row_ID
        {
            // Overrides the base Row_ID; Row_Version, by contrast, is declared here only and does
            // not override.
            get { return this._data.Row_ID; }
            set
            {
                this._data.Row_ID = value;
                this.OnPropertyChanged("Row_ID");
            }
        }
        /// <summary>
        /// Row Version
        /// </summary>
        [PervasiveIdentifier("EQRWVR")]
        public string Row_Version
        {
            get { return this._data.Row_Version; }
            set
            {
                this._data.Row_Version = value;
                this.OnPropertyChanged("Row_Version");
            }
        }

        /// <summary>
        /// Links and Notes are plain auto-properties kept outside _data, so their setters raise no
        /// OnPropertyChanged notification; Links starts as null.
        /// </summary>
        public override ArrayList Links { get; set; }

        public override string Notes { get; set; }
    }
}
