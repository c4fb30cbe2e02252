/*
 * Holds one source-table record as plain properties whose setters enforce maximum string lengths.
 * A value that is too long throws ArgumentOutOfRangeException naming the property. Null is
 * accepted by every string property, and the nullable File_Code and Ask_Name take any value. Each
 * property reads and writes only its own private field.
 */
using System;

namespace Sage.BISQL
{
    /// <summary>
    /// Contains information on the source tables
    /// </summary>
    public class Table_Source
    {
        /// <summary>
        /// These backing fields are written only through the property setters, so within this class
        /// the length limits always hold.
        /// </summary>
        private string _Full_File_Path;
        private string _App_Abbreviation;
        private string _Nam_File_Description;
        private double? _File_Code;
        private string _Table_Name;
        private string _Extension;
        private bool? _Ask_Name;
        private string _Default_Name;
        private string _Security_Id;
        private string _Name;
        private string _Record;

        public string Full_File_Path
        {
            get { return this._Full_File_Path; }
            set
            {
                // The limit is inclusive: a 264-character path is stored, while 265 characters
                // throws before the field changes.
                if ((value != null) && value.Length > 264) throw new System.ArgumentOutOfRangeException("Full_File_Path", "Sage.BISQL.Table_Source.Full_File_Path.Length cannot be greater than 264.");
                this._Full_File_Path = value;
            }
        }

        public string App_Abbreviation
        {
            get { return this._App_Abbreviation; }
            set
            {
                // 25 is the limit shared by App_Abbreviation, Nam_File_Description, Default_Name
                // and Security_Id.
                if ((value != null) && value.Length > 25) throw new System.ArgumentOutOfRangeException("App_Abbreviation", "Sage.BISQL.Table_Source.App_Abbreviation.Length cannot be greater than 25.");
                this._App_Abbreviation = value;
            }
        }

        public string Nam_File_Description
        {
            get { return this._Nam_File_Description; }
            set
            {
                if ((value != null) && value.Length > 25) throw new System.ArgumentOutOfRangeException("Nam_File_Description", "Sage.BISQL.Table_Source.Nam_File_Description.Length cannot be greater than 25.");
                this._Nam_File_Description = value;
            }
        }

        /// <summary>
        /// No range check applies; any double or null is stored.
        /// </summary>
        public double? File_Code
        {
            get { return this._File_Code; }
            set { this._File_Code = value; }
        }

        public string Table_Name
        {
            get { return this._Table_Name; }
            set
            {
                // Table_Name has its own limit of 69 characters, unlike the 25 and 264 used
                // elsewhere.
                if ((value != null) && value.Length > 69) throw new System.ArgumentOutOfRangeException("Table_Name", "Sage.BISQL.Table_Source.Table_Name.Length cannot be greater than 69.");
                this._Table_Name = value;
            }
        }

        public string Extension
        {
            get { return this._Extension; }
            set
            {
                // Extension shares the 264-character limit with Full_File_Path and Name.
                if ((value != null) && value.Length > 264) throw new System.ArgumentOutOfRangeException("Extension", "Sage.BISQL.Table_Source.Extension.Length cannot be greater than 264.");
                this._Extension = value;
            }
        }

        public bool? Ask_Name
        {
            get { return this._Ask_Name; }
            set { this._Ask_Name = value; }
        }

        public string Default_Name
        {
            get { return this._Default_Name; }
            set
            {
                if ((value != null) && value.Length > 25) throw new System.ArgumentOutOfRangeException("Default_Name", "Sage.BISQL.Table_Source.Default_Name.Length cannot be greater than 25.");
                this._Default_Name = value;
            }
        }

        public string Security_Id
        {
            get { return this._Security_Id; }
            set
            {
                if ((value != null) && value.Length > 25) throw new System.ArgumentOutOfRangeException("Security_Id", "Sage.BISQL.Table_Source.Security_Id.Length cannot be greater than 25.");
                this._Security_Id = value;
            }
        }

        public string Name
        {
            get { return this._Name; }
            set
            {
                if ((value != null) && value.Length > 264) throw new System.ArgumentOutOfRangeException("Name", "Sage.BISQL.Table_Source.Name.Length cannot be greater than 264.");
                this._Name = value;
            }
        }

        public string Record
        {
            get { return this._Record; }
            set
            {
                // Record allows up to 64 characters; a 65-character value throws and leaves the
                // previous value in place.
                if ((value != null) && value.Length > 64) throw new System.ArgumentOutOfRangeException("Record", "Sage.BISQL.Table_Source.Record.Length cannot be greater than 64.");
                this._Record = value;
            }
        }

        /// <summary>
        /// The parameterless constructor leaves every field null.
        /// </summary>
        public Table_Source() { }
    }
}
