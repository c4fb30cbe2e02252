/*
 * Holds the fields of one record as a bindable entity. Every value except Links and Notes sits in
 * the private PJChangeOrderData struct. Each public property reads its struct field directly; on
 * set, it writes the field and then calls OnPropertyChanged with the property's name. The primary
 * key is not stored separately: PrimaryKey wraps Change_Order_Index in a PJChangeOrderKey on read
 * and unpacks one on write. Nothing here validates, converts or derives values, so every field
 * holds exactly what was last assigned.
 */
using System;
using System.Collections;

namespace VelreLor.AccountingCore.Entities
{
    public class PJChangeOrder : EntityBaseNotesAndAttachments<PJChangeOrderKey>
    {
        #region struct and internal variable
        /// <summary>
        /// _data is a mutable, non-readonly struct field, so each setter's assignment changes it in
        /// place. A new entity starts with struct defaults: 0 for numbers, false for flags, and
        /// null for strings and nullable dates.
        /// </summary>
        private PJChangeOrderData _data;

        /// <summary>
        /// The struct is private and nested, so only this class can reach its fields. A column
        /// added here stays invisible until a matching property is written below.
        /// </summary>
        private struct PJChangeOrderData
        {
            internal double Change_Order_Index;
            internal double Job_Index;
            internal string Job;
            internal string Number;
            internal string Number_Sort_Key;
            internal string Description;
            internal DateTime? Date;
            internal DateTime? Est_Send_Date;
            internal string Contract;
            internal string Contract_Item;
            internal string Schedule_Impact;
            internal DateTime? Revised_Completion_Date;
            internal short Status;
            internal bool Release_to_Accounting;
            internal bool Revise_Contract_Amount;
            internal DateTime? Post_Approved_Date;
            internal DateTime? Post_Approved_Time;
            internal double Total_Price;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        };
        #endregion

        #region 8.10 Entity structure

        /// <summary>
        /// The getter builds a fresh PJChangeOrderKey on every call. Changing the returned object's
        /// Change_Order_Index therefore leaves the entity unchanged; assign PrimaryKey to change
        /// it.
        /// </summary>
        public override PJChangeOrderKey PrimaryKey
        {
            get { return new PJChangeOrderKey { Change_Order_Index = Change_Order_Index }; }
            set
            {
                // Going through the Change_Order_Index property rather than _data raises two
                // notifications, first Change_Order_Index and then PrimaryKey. value must not be
                // null, because its index is read with no check.
                Change_Order_Index = value.Change_Order_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        #endregion

        #region Properties


        /// <summary>
        /// No setter here compares with the old value, so assigning the same value still raises
        /// OnPropertyChanged. The name passed is a string literal, so renaming a property also
        /// requires editing that literal by hand.
        /// </summary>
        public double Change_Order_Index {
            get { return _data.Change_Order_Index; }
            set
            {
                _data.Change_Order_Index = value;
                OnPropertyChanged("Change_Order_Index");
            }
        }

        public double Job_Index {
            get { return _data.Job_Index; }
            set
            {
                _data.Job_Index = value;
                OnPropertyChanged("Job_Index");
            }
        }

        public string Job {
            get { return _data.Job; }
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        public string Number {
            get { return _data.Number; }
            set
            {
                _data.Number = value;
                OnPropertyChanged("Number");
            }
        }

        public string Number_Sort_Key {
            get { return _data.Number_Sort_Key; }
            set
            {
                _data.Number_Sort_Key = value;
                OnPropertyChanged("Number_Sort_Key");
            }
        }

        public string Description {
            get { return _data.Description; }
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        public DateTime? Date {
            get { return _data.Date; }
            set
            {
                _data.Date = value;
                OnPropertyChanged("Date");
            }
        }

        public DateTime? Est_Send_Date {
            get { return _data.Est_Send_Date; }
            set
            {
                _data.Est_Send_Date = value;
                OnPropertyChanged("Est_Send_Date");
            }
        }

        public string Contract {
            get { return _data.Contract; }
            set
            {
                _data.Contract = value;
                OnPropertyChanged("Contract");
            }
        }

        public string Contract_Item {
            get { return _data.Contract_Item; }
            set
            {
                _data.Contract_Item = value;
                OnPropertyChanged("Contract_Item");
            }
        }

        public string Schedule_Impact {
            get { return _data.Schedule_Impact; }
            set
            {
                _data.Schedule_Impact = value;
                OnPropertyChanged("Schedule_Impact");
            }
        }

        public DateTime? Revised_Completion_Date {
            get { return _data.Revised_Completion_Date; }
            set
            {
                _data.Revised_Completion_Date = value;
                OnPropertyChanged("Revised_Completion_Date");
            }
        }

        public short Status {
            get { return _data.Status; }
            set
            {
                _data.Status = value;
                OnPropertyChanged("Status");
            }
        }

        public bool Release_to_Accounting {
            get { return _data.Release_to_Accounting; }
            set
            {
                _data.Release_to_Accounting = value;
                OnPropertyChanged("Release_to_Accounting");
            }
        }

        public bool Revise_Contract_Amount {
            get { return _data.Revise_Contract_Amount; }
            set
            {
                _data.Revise_Contract_Amount = value;
                OnPropertyChanged("Revise_Contract_Amount");
            }
        }

        public DateTime? Post_Approved_Date {
            get { return _data.Post_Approved_Date; }
            set
            {
                _data.Post_Approved_Date = value;
                OnPropertyChanged("Post_Approved_Date");
            }
        }

        /// <summary>
        /// Post_Approved_Date and Post_Approved_Time are independent nullable fields; setting one
        /// never touches the other.
        /// </summary>
        public DateTime? Post_Approved_Time {
            get { return _data.Post_Approved_Time; }
            set
            {
                _data.Post_Approved_Time = value;
                OnPropertyChanged("Post_Approved_Time");
            }
        }

        public double Total_Price {
            get { return _data.Total_Price; }
            set
            {
                _data.Total_Price = value;
                OnPropertyChanged("Total_Price");
            }
        }

        public string Operator_Stamp {
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }

        /// <summary>
        /// DateTimeStamp and Row_ID override base members, while Row_Version is declared only here.
        /// DateTimeStamp is non-nullable and reads DateTime.MinValue until set.
        /// </summary>
        public override DateTime DateTimeStamp {
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        public override string Row_ID {
            get { return _data.Row_ID; }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }

        public string Row_Version {
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }

        /// <summary>
        /// Links and Notes are auto-properties with their own backing fields outside _data, and
        /// setting them raises no OnPropertyChanged.
        /// </summary>
        public override ArrayList Links { get; set; }

        public override string Notes { get; set; }

        #endregion
    }
}
