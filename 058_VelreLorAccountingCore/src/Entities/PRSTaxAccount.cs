/*
 * Represents one tax account record: a key class carrying Tax_ID, and an entity whose properties
 * read and write a private struct. Each setter calls OnPropertyChanged with its own name after the
 * store. PrimaryKey is a view over the Tax_ID property rather than separate state, so reading it
 * builds a fresh key and setting it writes through Tax_ID. DateTimeStamp and Row_ID override base
 * members, while the rest, including Row_Version, are declared only here.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
   /// <summary>
   /// Key type with a single settable Tax_ID. It keeps object's reference equality, so two
   /// instances holding the same Tax_ID are not Equal.
   /// </summary>
   public class PRSTaxAccountKey
    {
        public string Tax_ID { get; set; }
    }
   
   public class PRSTaxAccount : EntityBase<PRSTaxAccountKey>
    {
 #region Properties              
        #region Fields
        PRSTaxAccountData _data;
        #endregion
        /// <summary>
        /// Has no state of its own: the key exists only as the Tax_ID value.
        /// </summary>
        public override PRSTaxAccountKey PrimaryKey
        {
            get
            {
                // A new key object is returned on every read, so changing its Tax_ID does not
                // touch this entity; to change the key, assign a key back.
                return new PRSTaxAccountKey()
                {
                Tax_ID = this.Tax_ID
                };
            }
            set
            {
                // Goes through the Tax_ID property, so OnPropertyChanged runs for Tax_ID and then
                // for PrimaryKey. A null key throws NullReferenceException here before anything is
                // stored.
                this.Tax_ID = value.Tax_ID;
                OnPropertyChanged("PrimaryKey");
            }
        }
        public string Tax_ID
        { 
            get 
            {
                return _data.Tax_ID;
            }
            set
            { 
                _data.Tax_ID = value;
                OnPropertyChanged("Tax_ID");
            }

        }

        public string GL_Liability_Account
        { 
            get 
            {
                return _data.GL_Liability_Account;
            }
            set
            { 
                _data.GL_Liability_Account = value;
                OnPropertyChanged("GL_Liability_Account");
            }

        }

        public string GL_Expense_Account
        { 
            get 
            {
                return _data.GL_Expense_Account;
            }
            set
            { 
                _data.GL_Expense_Account = value;
                OnPropertyChanged("GL_Expense_Account");
            }

        }

        public string JC_Cost_Code
        { 
            get 
            {
                return _data.JC_Cost_Code;
            }
            set
            { 
                _data.JC_Cost_Code = value;
                OnPropertyChanged("JC_Cost_Code");
            }

        }

        public string JC_Category
        { 
            get 
            {
                return _data.JC_Category;
            }
            set
            { 
                _data.JC_Category = value;
                OnPropertyChanged("JC_Category");
            }

        }

        public string EQ_Cost_Code
        { 
            get 
            {
                return _data.EQ_Cost_Code;
            }
            set
            { 
                _data.EQ_Cost_Code = value;
                OnPropertyChanged("EQ_Cost_Code");
            }

        }

        /// <summary>
        /// The four Distribute_To flags are independent booleans that are false on a new instance;
        /// nothing in this class ties them to the account or cost code strings above.
        /// </summary>
        public bool Distribute_To_GL
        { 
            get 
            {
                return _data.Distribute_To_GL;
            }
            set
            { 
                _data.Distribute_To_GL = value;
                OnPropertyChanged("Distribute_To_GL");
            }

        }

        public bool Distribute_To_JC
        { 
            get 
            {
                return _data.Distribute_To_JC;
            }
            set
            { 
                _data.Distribute_To_JC = value;
                OnPropertyChanged("Distribute_To_JC");
            }

        }

        public bool Distribute_To_EQ
        { 
            get 
            {
                return _data.Distribute_To_EQ;
            }
            set
            { 
                _data.Distribute_To_EQ = value;
                OnPropertyChanged("Distribute_To_EQ");
            }

        }

        public bool Distribute_to_BL
        { 
            get 
            {
                return _data.Distribute_to_BL;
            }
            set
            { 
                _data.Distribute_to_BL = value;
                OnPropertyChanged("Distribute_to_BL");
            }

        }

        /// <summary>
        /// Stored exactly as assigned, with no range enforced; both 5 and 0.05 are kept unchanged.
        /// </summary>
        public double Supplemental_Percent
        { 
            get 
            {
                return _data.Supplemental_Percent;
            }
            set
            { 
                _data.Supplemental_Percent = value;
                OnPropertyChanged("Supplemental_Percent");
            }

        }

        public string Supplemental_Formula
        { 
            get 
            {
                return _data.Supplemental_Formula;
            }
            set
            { 
                _data.Supplemental_Formula = value;
                OnPropertyChanged("Supplemental_Formula");
            }

        }

        public string Operator_Stamp
        { 
            get 
            {
                return _data.Operator_Stamp;
            }
            set
            { 
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }

        }

        /// <summary>
        /// Overrides the base member and is not nullable, so a new instance reads DateTime.MinValue
        /// until it is set.
        /// </summary>
        public override System.DateTime DateTimeStamp
        { 
            get 
            {
                return _data.DateTimeStamp;
            }
            set
            { 
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }

        }

        public override string Row_ID
        { 
            get 
            {
                return _data.Row_ID;
            }
            set
            { 
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }

        }

        public string Row_Version
        { 
            get 
            {
                return _data.Row_Version;
            }
            set
            { 
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }

        }


#endregion
        public PRSTaxAccount()
        { 
        }


        #region DataStructures
        /// <summary>
        /// Backing struct for all 16 values. It is held in the _data field so that setters can
        /// assign its members in place.
        /// </summary>
        struct PRSTaxAccountData
        {
        internal System.String Tax_ID;
        internal System.String GL_Liability_Account;
        internal System.String GL_Expense_Account;
        internal System.String JC_Cost_Code;
        internal System.String JC_Category;
        internal System.String EQ_Cost_Code;
        internal System.Boolean Distribute_To_GL;
        internal System.Boolean Distribute_To_JC;
        internal System.Boolean Distribute_To_EQ;
        internal System.Boolean Distribute_to_BL;
        internal System.Double Supplemental_Percent;
        internal System.String Supplemental_Formula;
        internal System.String Operator_Stamp;
        internal System.DateTime DateTimeStamp;
        internal System.String Row_ID;
        internal System.String Row_Version;
        }
        #endregion
    }
}
