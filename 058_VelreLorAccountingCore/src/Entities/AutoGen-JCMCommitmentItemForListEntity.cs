using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Primary key for the JCMCommitmentItemForList object.
    /// </summary>
    public class JCMCommitmentItemForListKey
    {
        public String Commitment { get; set; }
        /// <summary>
        /// UInt16 limits item numbers to 0 through 65535; zero is also the value of a key that was
        /// never set.
        /// </summary>
        public UInt16 Item_Number { get; set; }
    }


    /// <summary>
    /// The entity business object class for Select Commitment Itemthether to Put on List. This provides access to the business rules and state
    /// of a Select Commitment Itemthether to Put on List object.
    /// </summary>
    public class JCMCommitmentItemForList : EntityBase<JCMCommitmentItemForListKey>
    {
        #region Private Fields
        /// <summary>
        /// Held as a struct, so a new item starts with strings null, every amount, unit and percent
        /// at zero, Item_Number zero, Delivery_Date null and DateTimeStamp at DateTime.MinValue.
        /// </summary>
        private JCMCommitmentItemForListData _data;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for the JCMCommitmentItemForList class.
        /// </summary>
        public JCMCommitmentItemForList() { }
        #endregion

        #region Public Properties
        /// <summary>
        /// Primary key for the JCMCommitmentItemForList object.
        /// </summary>
        public override JCMCommitmentItemForListKey PrimaryKey
        {
            // Each read builds a fresh key from the current Commitment and Item_Number, so edits
            // to the returned object never reach the entity.
            get { return new JCMCommitmentItemForListKey() { 
                        Commitment =  this.Commitment, 
                        Item_Number =  this.Item_Number };}
            // A null key throws NullReferenceException on the first line, before either part of
            // the key changes.
            set 
            { 
                // The two parts are set one after the other, and each raises its own notification.
                // A listener reacting to "Commitment" therefore sees the new commitment paired
                // with the old item number. Only after both are set does "PrimaryKey" fire.
                this.Commitment = value.Commitment; 
                this.Item_Number = value.Item_Number; 
                OnPropertyChanged("PrimaryKey");
            }
        }


        /// <summary>
        /// Commitment for Select Commitment Item
        /// </summary>
        public String Commitment
        {
            get{return _data.Commitment;}
            // The notification fires on every assignment, including one that stores the value
            // already held.
            set
            {
                _data.Commitment = value;
                OnPropertyChanged("Commitment");
            }
        }

        /// <summary>
        /// Item_Number for Select Commitment Item
        /// </summary>
        public UInt16 Item_Number
        {
            get{return _data.Item_Number;}
            set
            {
                _data.Item_Number = value;
                OnPropertyChanged("Item_Number");
            }
        }

        /// <summary>
        /// Description for Select Commitment Item
        /// </summary>
        public String Description
        {
            get{return _data.Description;}
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Retainage_Percent for Select Commitment Item
        /// </summary>
        public double Retainage_Percent
        {
            // Stored as entered, with no range check, so a caller can store a value below zero or
            // above any percentage limit.
            get{return _data.Retainage_Percent;}
            set
            {
                _data.Retainage_Percent = value;
                OnPropertyChanged("Retainage_Percent");
            }
        }

        /// <summary>
        /// Delivery_Date for Select Commitment Item
        /// </summary>
        public DateTime? Delivery_Date
        {
            // Null means no delivery date; it is kept apart from DateTime.MinValue.
            get{return _data.Delivery_Date;}
            set
            {
                _data.Delivery_Date = value;
                OnPropertyChanged("Delivery_Date");
            }
        }

        /// <summary>
        /// Scope_of_Work for Select Commitment Item
        /// </summary>
        public String Scope_of_Work
        {
            get{return _data.Scope_of_Work;}
            set
            {
                _data.Scope_of_Work = value;
                OnPropertyChanged("Scope_of_Work");
            }
        }

        /// <summary>
        /// Job for Select Commitment Item
        /// </summary>
        public String Job
        {
            get{return _data.Job;}
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        /// <summary>
        /// Extra for Select Commitment Item
        /// </summary>
        public String Extra
        {
            get{return _data.Extra;}
            set
            {
                _data.Extra = value;
                OnPropertyChanged("Extra");
            }
        }

        /// <summary>
        /// Cost_Code for Select Commitment Item
        /// </summary>
        public String Cost_Code
        {
            get{return _data.Cost_Code;}
            set
            {
                _data.Cost_Code = value;
                OnPropertyChanged("Cost_Code");
            }
        }

        /// <summary>
        /// Category for Select Commitment Item
        /// </summary>
        public String Category
        {
            get{return _data.Category;}
            set
            {
                _data.Category = value;
                OnPropertyChanged("Category");
            }
        }

        /// <summary>
        /// Tax_Group for Select Commitment Item
        /// </summary>
        public String Tax_Group
        {
            get{return _data.Tax_Group;}
            set
            {
                _data.Tax_Group = value;
                OnPropertyChanged("Tax_Group");
            }
        }

        /// <summary>
        /// Tax for Select Commitment Item
        /// </summary>
        public double Tax
        {
            get{return _data.Tax;}
            set
            {
                _data.Tax = value;
                OnPropertyChanged("Tax");
            }
        }

        /// <summary>
        /// Units for Select Commitment Item
        /// </summary>
        public double Units
        {
            get{return _data.Units;}
            set
            {
                _data.Units = value;
                OnPropertyChanged("Units");
            }
        }

        /// <summary>
        /// Unit_Cost for Select Commitment Item
        /// </summary>
        public double Unit_Cost
        {
            // Amount is stored separately and is not recalculated here from Units and Unit_Cost.
            // Setting Units to 10 and Unit_Cost to 2.5 leaves Amount unchanged until it is
            // assigned itself.
            get{return _data.Unit_Cost;}
            set
            {
                _data.Unit_Cost = value;
                OnPropertyChanged("Unit_Cost");
            }
        }

        /// <summary>
        /// Unit_Description for Select Commitment Item
        /// </summary>
        public String Unit_Description
        {
            get{return _data.Unit_Description;}
            set
            {
                _data.Unit_Description = value;
                OnPropertyChanged("Unit_Description");
            }
        }

        /// <summary>
        /// Amount for Select Commitment Item
        /// </summary>
        public double Amount
        {
            // Held as double, so sums of currency values can pick up binary rounding; for example,
            // 0.1 + 0.2 gives 0.30000000000000004.
            get{return _data.Amount;}
            set
            {
                _data.Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Commitment_CO for Select Commitment Item
        /// </summary>
        public String Commitment_CO
        {
            get{return _data.Commitment_CO;}
            set
            {
                _data.Commitment_CO = value;
                OnPropertyChanged("Commitment_CO");
            }
        }

        /// <summary>
        /// Approved_Commitment_CO_Amount for Select Commitment Item
        /// </summary>
        public double Approved_Commitment_CO_Amount
        {
            // Approved and pending change-order figures are kept in separate fields. None of them
            // is added into Amount or Units by this class.
            get{return _data.Approved_Commitment_CO_Amount;}
            set
            {
                _data.Approved_Commitment_CO_Amount = value;
                OnPropertyChanged("Approved_Commitment_CO_Amount");
            }
        }

        /// <summary>
        /// Approved_Commitment_CO_Tax_Amount for Select Commitment Item
        /// </summary>
        public double Approved_Commitment_CO_Tax_Amount
        {
            get{return _data.Approved_Commitment_CO_Tax_Amount;}
            set
            {
                _data.Approved_Commitment_CO_Tax_Amount = value;
                OnPropertyChanged("Approved_Commitment_CO_Tax_Amount");
            }
        }

        /// <summary>
        /// Approved_Commitment_CO_Units for Select Commitment Item
        /// </summary>
        public double Approved_Commitment_CO_Units
        {
            get{return _data.Approved_Commitment_CO_Units;}
            set
            {
                _data.Approved_Commitment_CO_Units = value;
                OnPropertyChanged("Approved_Commitment_CO_Units");
            }
        }

        /// <summary>
        /// Pending_Commitment_CO_Amount for Select Commitment Item
        /// </summary>
        public double Pending_Commitment_CO_Amount
        {
            get{return _data.Pending_Commitment_CO_Amount;}
            set
            {
                _data.Pending_Commitment_CO_Amount = value;
                OnPropertyChanged("Pending_Commitment_CO_Amount");
            }
        }

        /// <summary>
        /// Pending_Commitment_CO_Tax_Amount for Select Commitment Item
        /// </summary>
        public double Pending_Commitment_CO_Tax_Amount
        {
            get{return _data.Pending_Commitment_CO_Tax_Amount;}
            set
            {
                _data.Pending_Commitment_CO_Tax_Amount = value;
                OnPropertyChanged("Pending_Commitment_CO_Tax_Amount");
            }
        }

        /// <summary>
        /// Pending_Commitment_CO_Units for Select Commitment Item
        /// </summary>
        public double Pending_Commitment_CO_Units
        {
            get{return _data.Pending_Commitment_CO_Units;}
            set
            {
                _data.Pending_Commitment_CO_Units = value;
                OnPropertyChanged("Pending_Commitment_CO_Units");
            }
        }

        /// <summary>
        /// Amount_Invoiced for Select Commitment Item
        /// </summary>
        public double Amount_Invoiced
        {
            // Invoiced, retained and paid totals are plain stored values, with no check that paid
            // stays within invoiced or invoiced within Amount.
            get{return _data.Amount_Invoiced;}
            set
            {
                _data.Amount_Invoiced = value;
                OnPropertyChanged("Amount_Invoiced");
            }
        }

        /// <summary>
        /// Units_Invoiced for Select Commitment Item
        /// </summary>
        public double Units_Invoiced
        {
            get{return _data.Units_Invoiced;}
            set
            {
                _data.Units_Invoiced = value;
                OnPropertyChanged("Units_Invoiced");
            }
        }

        /// <summary>
        /// Amount_Being_Retained for Select Commitment Item
        /// </summary>
        public double Amount_Being_Retained
        {
            get{return _data.Amount_Being_Retained;}
            set
            {
                _data.Amount_Being_Retained = value;
                OnPropertyChanged("Amount_Being_Retained");
            }
        }

        /// <summary>
        /// Amount_Paid for Select Commitment Item
        /// </summary>
        public double Amount_Paid
        {
            get{return _data.Amount_Paid;}
            set
            {
                _data.Amount_Paid = value;
                OnPropertyChanged("Amount_Paid");
            }
        }

        /// <summary>
        /// The DateTimeStamp for the Select Commitment Itemthether to Put on List record.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            // DateTimeStamp is not part of PrimaryKey, and setting it raises only its own
            // notification.
            get{return _data.DateTimeStamp;}
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        #endregion

        #region Private Structs
        /// <summary>
        /// The struct keeps all field values private to this entity instance; property setters
        /// write straight into it and then notify.
        /// </summary>
        private struct JCMCommitmentItemForListData
        {
            internal String Commitment;

            internal UInt16 Item_Number;

            internal String Description;

            internal double Retainage_Percent;

            internal DateTime? Delivery_Date;

            internal String Scope_of_Work;

            internal String Job;

            internal String Extra;

            internal String Cost_Code;

            internal String Category;

            internal String Tax_Group;

            internal double Tax;

            internal double Units;

            internal double Unit_Cost;

            internal String Unit_Description;

            internal double Amount;

            internal String Commitment_CO;

            internal double Approved_Commitment_CO_Amount;

            internal double Approved_Commitment_CO_Tax_Amount;

            internal double Approved_Commitment_CO_Units;

            internal double Pending_Commitment_CO_Amount;

            internal double Pending_Commitment_CO_Tax_Amount;

            internal double Pending_Commitment_CO_Units;

            internal double Amount_Invoiced;

            internal double Units_Invoiced;

            internal double Amount_Being_Retained;

            internal double Amount_Paid;

            internal DateTime DateTimeStamp;

        }
        #endregion
    }
}
