/*
 * Holds one record of special-pay settings as 21 string values kept in a private struct. It also
 * provides a static table that turns each value's property name into a spaced label. Every
 * property reads and writes the matching struct field directly. On set, a property stores the
 * value first and then passes its own name to the inherited OnPropertyChanged, so the new value is
 * already in place when that call runs. No property checks or normalises its input, and a new
 * instance starts with all 21 values null because the constructor leaves the struct at its
 * default.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
   public class PRSSTPSpecialPaysSettings : EntityBase<Int16>
    {
 #region Properties                  
        #region Fields
        /// <summary>
        /// _data is a mutable struct held in a field, which is why the setters can assign to its
        /// members in place. If it were turned into a property, statements like _data.JPDA_Pay_ID =
        /// value would not compile. Copying it into a local and editing that would change only the
        /// copy.
        /// </summary>
        PRSSTPSpecialPaysSettingsData _data;
        #endregion
        #region PropertyDescriptionMappingDictionary
        /// <summary>
        /// Maps each of the 21 property names to a label made by replacing underscores with spaces,
        /// with abbreviations kept as written; for example, Labour_Hire_Tax_Formula becomes Labour
        /// Hire Tax Formula. The collection initializer calls Add for each pair, so a duplicate key
        /// would throw when the class is first initialised. readonly fixes only the reference, so
        /// the same entries are shared by every caller.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<string,string> PropertyDescriptionMappingDictionary = new Dictionary<string,string>() { 
         { "Gross_Payments_ID_Type","Gross Payments ID Type"  }
         , { "Gross_Payments_ID","Gross Payments ID"  }
         , { "Gross_Payments_Tax_Frmula","Gross Payments Tax Frmula"  }
         , { "Vlntry_Agrmnt_Pay_ID_Type","Vlntry Agrmnt Pay ID Type"  }
         , { "Voluntary_Agreemnt_Pay_ID","Voluntary Agreemnt Pay ID"  }
         , { "Vlntry_Agrmnt_Pay_Tax_Frm","Vlntry Agrmnt Pay Tax Frm"  }
         , { "Labour_Hire_Pay_ID_Type","Labour Hire Pay ID Type"  }
         , { "Labour_Hire_Pay_ID","Labour Hire Pay ID"  }
         , { "Labour_Hire_Tax_Formula","Labour Hire Tax Formula"  }
         , { "JPDA_Pay_ID_Type","JPDA Pay ID Type"  }
         , { "JPDA_Pay_ID","JPDA Pay ID"  }
         , { "JPDA_Pay_Tax_Formula","JPDA Pay Tax Formula"  }
         , { "Wrking_Holiday_Mkr_Pay_Tp","Wrking Holiday Mkr Pay Tp"  }
         , { "Working_Holiday_Pay_ID","Working Holiday Pay ID"  }
         , { "Wrkng_Holiday_Pay_Tax_Frm","Wrkng Holiday Pay Tax Frm"  }
         , { "Foreign_Emp_Pay_ID_Type","Foreign Emp Pay ID Type"  }
         , { "Foreign_Emp_Pay_ID","Foreign Emp Pay ID"  }
         , { "Foreign_Emp_Pay_Tax_Frmla","Foreign Emp Pay Tax Frmla"  }
         , { "Other_Specfied_Pmt_ID_Typ","Other Specfied Pmt ID Typ"  }
         , { "Other_Specified_Pmt_ID","Other Specified Pmt ID"  }
         , { "Other_Spcfied_Pmt_Tax_Frm","Other Spcfied Pmt Tax Frm"  }
         };
        /// <summary>
        /// Returns the label for a property name, or null when the name is not a key. The lookup
        /// uses the dictionary's default comparer, so it is case-sensitive: Gross_Payments_ID gives
        /// Gross Payments ID, while gross_payments_id gives null.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        { 
            // Null is rejected here because Dictionary.TryGetValue throws on a null key; this
            // guard reports the caller's parameter name instead.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName"); 
            }
            string result;
            // The bool result is ignored: on a miss, TryGetValue sets result to null, and that
            // becomes the return value.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);
            return result;
        }
        #endregion
        /// <summary>
        /// Every property below follows this pattern: the getter returns the struct field as
        /// stored, and the setter writes the field and then calls OnPropertyChanged with a literal
        /// equal to the property's name. Renaming a property without changing that literal, and its
        /// key in the description table, would leave them out of step.
        /// </summary>
        public string Gross_Payments_ID_Type
        { 
            get 
            {
                return _data.Gross_Payments_ID_Type;
            }
            set
            { 
                _data.Gross_Payments_ID_Type = value;
                OnPropertyChanged("Gross_Payments_ID_Type");
            }

        }

        public string Gross_Payments_ID
        { 
            get 
            {
                return _data.Gross_Payments_ID;
            }
            set
            { 
                _data.Gross_Payments_ID = value;
                OnPropertyChanged("Gross_Payments_ID");
            }

        }

        public string Gross_Payments_Tax_Frmula
        { 
            get 
            {
                return _data.Gross_Payments_Tax_Frmula;
            }
            set
            { 
                _data.Gross_Payments_Tax_Frmula = value;
                OnPropertyChanged("Gross_Payments_Tax_Frmula");
            }

        }

        public string Vlntry_Agrmnt_Pay_ID_Type
        { 
            get 
            {
                return _data.Vlntry_Agrmnt_Pay_ID_Type;
            }
            set
            { 
                // No setter compares old and new values, so assigning the same string again still
                // calls OnPropertyChanged.
                _data.Vlntry_Agrmnt_Pay_ID_Type = value;
                OnPropertyChanged("Vlntry_Agrmnt_Pay_ID_Type");
            }

        }

        public string Voluntary_Agreemnt_Pay_ID
        { 
            get 
            {
                return _data.Voluntary_Agreemnt_Pay_ID;
            }
            set
            { 
                _data.Voluntary_Agreemnt_Pay_ID = value;
                OnPropertyChanged("Voluntary_Agreemnt_Pay_ID");
            }

        }

        public string Vlntry_Agrmnt_Pay_Tax_Frm
        { 
            get 
            {
                return _data.Vlntry_Agrmnt_Pay_Tax_Frm;
            }
            set
            { 
                _data.Vlntry_Agrmnt_Pay_Tax_Frm = value;
                OnPropertyChanged("Vlntry_Agrmnt_Pay_Tax_Frm");
            }

        }

        public string Labour_Hire_Pay_ID_Type
        { 
            get 
            {
                return _data.Labour_Hire_Pay_ID_Type;
            }
            set
            { 
                _data.Labour_Hire_Pay_ID_Type = value;
                OnPropertyChanged("Labour_Hire_Pay_ID_Type");
            }

        }

        public string Labour_Hire_Pay_ID
        { 
            get 
            {
                return _data.Labour_Hire_Pay_ID;
            }
            set
            { 
                _data.Labour_Hire_Pay_ID = value;
                OnPropertyChanged("Labour_Hire_Pay_ID");
            }

        }

        public string Labour_Hire_Tax_Formula
        { 
            get 
            {
                return _data.Labour_Hire_Tax_Formula;
            }
            set
            { 
                _data.Labour_Hire_Tax_Formula = value;
                OnPropertyChanged("Labour_Hire_Tax_Formula");
            }

        }

        public string JPDA_Pay_ID_Type
        { 
            get 
            {
                return _data.JPDA_Pay_ID_Type;
            }
            set
            { 
                _data.JPDA_Pay_ID_Type = value;
                OnPropertyChanged("JPDA_Pay_ID_Type");
            }

        }

        public string JPDA_Pay_ID
        { 
            get 
            {
                return _data.JPDA_Pay_ID;
            }
            set
            { 
                _data.JPDA_Pay_ID = value;
                OnPropertyChanged("JPDA_Pay_ID");
            }

        }

        public string JPDA_Pay_Tax_Formula
        { 
            get 
            {
                return _data.JPDA_Pay_Tax_Formula;
            }
            set
            { 
                _data.JPDA_Pay_Tax_Formula = value;
                OnPropertyChanged("JPDA_Pay_Tax_Formula");
            }

        }

        /// <summary>
        /// Property names are kept exactly as in the backing struct and the description table,
        /// abbreviated spellings included. All three must agree for reads, writes and label lookups
        /// to line up.
        /// </summary>
        public string Wrking_Holiday_Mkr_Pay_Tp
        { 
            get 
            {
                return _data.Wrking_Holiday_Mkr_Pay_Tp;
            }
            set
            { 
                _data.Wrking_Holiday_Mkr_Pay_Tp = value;
                OnPropertyChanged("Wrking_Holiday_Mkr_Pay_Tp");
            }

        }

        public string Working_Holiday_Pay_ID
        { 
            get 
            {
                return _data.Working_Holiday_Pay_ID;
            }
            set
            { 
                _data.Working_Holiday_Pay_ID = value;
                OnPropertyChanged("Working_Holiday_Pay_ID");
            }

        }

        public string Wrkng_Holiday_Pay_Tax_Frm
        { 
            get 
            {
                return _data.Wrkng_Holiday_Pay_Tax_Frm;
            }
            set
            { 
                _data.Wrkng_Holiday_Pay_Tax_Frm = value;
                OnPropertyChanged("Wrkng_Holiday_Pay_Tax_Frm");
            }

        }

        public string Foreign_Emp_Pay_ID_Type
        { 
            get 
            {
                return _data.Foreign_Emp_Pay_ID_Type;
            }
            set
            { 
                _data.Foreign_Emp_Pay_ID_Type = value;
                OnPropertyChanged("Foreign_Emp_Pay_ID_Type");
            }

        }

        public string Foreign_Emp_Pay_ID
        { 
            get 
            {
                return _data.Foreign_Emp_Pay_ID;
            }
            set
            { 
                _data.Foreign_Emp_Pay_ID = value;
                OnPropertyChanged("Foreign_Emp_Pay_ID");
            }

        }

        public string Foreign_Emp_Pay_Tax_Frmla
        { 
            get 
            {
                return _data.Foreign_Emp_Pay_Tax_Frmla;
            }
            set
            { 
                _data.Foreign_Emp_Pay_Tax_Frmla = value;
                OnPropertyChanged("Foreign_Emp_Pay_Tax_Frmla");
            }

        }

        public string Other_Specfied_Pmt_ID_Typ
        { 
            get 
            {
                return _data.Other_Specfied_Pmt_ID_Typ;
            }
            set
            { 
                _data.Other_Specfied_Pmt_ID_Typ = value;
                OnPropertyChanged("Other_Specfied_Pmt_ID_Typ");
            }

        }

        public string Other_Specified_Pmt_ID
        { 
            get 
            {
                return _data.Other_Specified_Pmt_ID;
            }
            set
            { 
                _data.Other_Specified_Pmt_ID = value;
                OnPropertyChanged("Other_Specified_Pmt_ID");
            }

        }

        /// <summary>
        /// This is the last of the 21 settings; like the rest, it accepts null or empty strings as
        /// given.
        /// </summary>
        public string Other_Spcfied_Pmt_Tax_Frm
        { 
            get 
            {
                return _data.Other_Spcfied_Pmt_Tax_Frm;
            }
            set
            { 
                _data.Other_Spcfied_Pmt_Tax_Frm = value;
                OnPropertyChanged("Other_Spcfied_Pmt_Tax_Frm");
            }

        }


#endregion
        /// <summary>
        /// Leaves _data at its default, so every setting reads as null until assigned.
        /// </summary>
        public PRSSTPSpecialPaysSettings()
        { 
        }


        #region DataStructures
        /// <summary>
        /// Private nested value type holding the backing values. Its members are internal, but
        /// because the struct itself is private, only this class can reach them.
        /// </summary>
        struct PRSSTPSpecialPaysSettingsData
        {
        internal System.String Gross_Payments_ID_Type;
        internal System.String Gross_Payments_ID;
        internal System.String Gross_Payments_Tax_Frmula;
        internal System.String Vlntry_Agrmnt_Pay_ID_Type;
        internal System.String Voluntary_Agreemnt_Pay_ID;
        internal System.String Vlntry_Agrmnt_Pay_Tax_Frm;
        internal System.String Labour_Hire_Pay_ID_Type;
        internal System.String Labour_Hire_Pay_ID;
        internal System.String Labour_Hire_Tax_Formula;
        internal System.String JPDA_Pay_ID_Type;
        internal System.String JPDA_Pay_ID;
        internal System.String JPDA_Pay_Tax_Formula;
        internal System.String Wrking_Holiday_Mkr_Pay_Tp;
        internal System.String Working_Holiday_Pay_ID;
        internal System.String Wrkng_Holiday_Pay_Tax_Frm;
        internal System.String Foreign_Emp_Pay_ID_Type;
        internal System.String Foreign_Emp_Pay_ID;
        internal System.String Foreign_Emp_Pay_Tax_Frmla;
        internal System.String Other_Specfied_Pmt_ID_Typ;
        internal System.String Other_Specified_Pmt_ID;
        internal System.String Other_Spcfied_Pmt_Tax_Frm;
        }
        #endregion
    }
}
