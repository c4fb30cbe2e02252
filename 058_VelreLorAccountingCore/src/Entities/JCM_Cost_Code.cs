/*
 * Defines three cost-code entities and a key class for each, plus one standalone key class. Each
 * entity keeps its values in a private struct and exposes them through properties that call
 * OnPropertyChanged with the property's own name after every write. PrimaryKey is built on read
 * from the entity's current Job, Extra and Cost_Code. Assigning a key writes those three values
 * back through the individual setters.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Holds the same three strings as the other key classes, but names the third one CostCode
    /// instead of Cost_Code, so its values must be copied by hand into those keys.
    /// </summary>
    public class JCMCostCodeKey
    {
        public string Job { get; set; }
        public string Extra { get; set; }
        public string CostCode { get; set; }
    }

    public class JCMCostCodeForExistenceCheckKey
    {
        public string Job { get; set; }
        public string Extra { get; set; }
        public string Cost_Code { get; set; }
    }

    public class JCMCostCodeForExistenceCheck : EntityBase<JCMCostCodeForExistenceCheckKey>
    {
        #region Struct

        /// <summary>
        /// Because this is a struct, a new entity starts with null strings, zero Accumulate_As and
        /// DateTime.MinValue without any constructor running.
        /// </summary>
        struct JCMCostCodeForExistenceCheckData
        {
            internal string Job;
            internal string Extra;
            internal string Cost_Code;
            internal short Accumulate_As;
            internal DateTime DateTimeStamp;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Properties read and write this field in place, since it is a field rather than a copy
        /// returned from a property.
        /// </summary>
        private JCMCostCodeForExistenceCheckData _data;
        /// <summary>
        /// The getter returns a new key object on each call, so changing a property on the returned
        /// key leaves the entity untouched; the key must be assigned back through the setter. The
        /// setter reads value.Job first, so a null key throws NullReferenceException before any
        /// field changes.
        /// </summary>
        public override JCMCostCodeForExistenceCheckKey PrimaryKey
        {
            get
            {
                return new JCMCostCodeForExistenceCheckKey { Job = this.Job
                                                        ,Extra = this.Extra,Cost_Code = this.Cost_Code
                                                        };
            }
            set
            {
                // Going through the property setters rather than _data means listeners get Job,
                // Extra and Cost_Code notifications, in that order, before the PrimaryKey
                // notification: four events for one assignment.
                Job = value.Job;
                Extra = value.Extra;
                Cost_Code = value.Cost_Code;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public string Job
        {
            get
            {
                return _data.Job;
            }
            // No equality check is made, so assigning the value already held still raises a Job
            // notification.
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }
        
        public string Extra
        {
            get
            {
                return _data.Extra;
            }
            set
            {
                _data.Extra = value;
                OnPropertyChanged("Extra");
            }
        }
        
        public string Cost_Code
        {
            get
            {
                return _data.Cost_Code;
            }
            set
            {
                _data.Cost_Code = value;
                OnPropertyChanged("Cost_Code");
            }
        }
        
        /// <summary>
        /// Stored as a short with no range check; any value from -32768 to 32767 is accepted.
        /// </summary>
        public short Accumulate_As
        {
            get
            {
                return _data.Accumulate_As;
            }
            set
            {
                _data.Accumulate_As = value;
                OnPropertyChanged("Accumulate_As");
            }
        }

        /// <summary>
        /// Overrides the base member so the stamp lives in the same struct as the row's other
        /// values.
        /// </summary>
        public override DateTime DateTimeStamp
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
        #endregion
    }

    public class JCMCostCodeForPJFKey
    {
        public string Job { get; set; }
        public string Extra { get; set; }
        public string Cost_Code { get; set; }
    }

    /// <summary>
    /// Unlike the other two entities here, this one has no DateTimeStamp override, so no stamp is
    /// kept in its struct.
    /// </summary>
    public class JCMCostCodeForPJF : EntityBase<JCMCostCodeForPJFKey>
    {
        #region Struct

        struct JCMCostCodeForPJFData
        {
            internal string Job;
            internal string Extra;
            internal string Cost_Code;
            internal string Production_Unit_Desc;
            /// <summary>
            /// Stored as a double with no rounding or validation, so fractional and negative unit
            /// counts pass through unchanged.
            /// </summary>
            internal double JTD_Production_Units;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Fresh instances start with null Production_Unit_Desc and 0.0 for JTD_Production_Units.
        /// </summary>
        private JCMCostCodeForPJFData _data;
        public override JCMCostCodeForPJFKey PrimaryKey
        {
            get
            {
                return new JCMCostCodeForPJFKey { Job = this.Job
                                                        ,Extra = this.Extra,Cost_Code = this.Cost_Code
                                                        };
            }
            // As in the other entities, the three key parts are set one by one, so a listener
            // reacting to the Job event sees the new Job alongside the old Extra and Cost_Code.
            set
            {
                Job = value.Job;
                Extra = value.Extra;
                Cost_Code = value.Cost_Code;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public string Job
        {
            get
            {
                return _data.Job;
            }
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }
        
        public string Extra
        {
            get
            {
                return _data.Extra;
            }
            set
            {
                _data.Extra = value;
                OnPropertyChanged("Extra");
            }
        }
        
        public string Cost_Code
        {
            get
            {
                return _data.Cost_Code;
            }
            set
            {
                _data.Cost_Code = value;
                OnPropertyChanged("Cost_Code");
            }
        }


        public string Production_Unit_Desc
        {
            get
            {
                return _data.Production_Unit_Desc;
            }
            set
            {
                _data.Production_Unit_Desc = value;
                OnPropertyChanged("Production_Unit_Desc");
            }
        }
        
        public double JTD_Production_Units
        {
            get
            {
                return _data.JTD_Production_Units;
            }
            set
            {
                _data.JTD_Production_Units = value;
                OnPropertyChanged("JTD_Production_Units");
            }
        }

        #endregion
    }

    public class JCMCostCodeListForPJFKey
    {
        public string Job { get; set; }
        public string Extra { get; set; }
        public string Cost_Code { get; set; }
    }

    public class JCMCostCodeListForPJF : EntityBase<JCMCostCodeListForPJFKey>
    {
        #region Struct

        struct JCMCostCodeListForPJFData
        {
            internal string Job;
            internal string Extra;
            internal string Cost_Code;
            internal string Description;
            /// <summary>
            /// Defaults to false until set.
            /// </summary>
            internal bool Group_Cost_Code;
            /// <summary>
            /// Defaults to 0 until set; no values are checked or limited here.
            /// </summary>
            internal short Status;
            internal DateTime DateTimeStamp;
        }

        #endregion

        #region Fields

        private JCMCostCodeListForPJFData _data;
        /// <summary>
        /// Follows the same rebuild-on-read and copy-on-write pattern as the other two entities;
        /// Description, Group_Cost_Code, Status and DateTimeStamp are not part of the key and do
        /// not affect it.
        /// </summary>
        public override JCMCostCodeListForPJFKey PrimaryKey
        {
            get
            {
                return new JCMCostCodeListForPJFKey { Job = this.Job
                                                        ,Extra = this.Extra,Cost_Code = this.Cost_Code
                                                        };
            }
            set
            {
                Job = value.Job;
                Extra = value.Extra;
                Cost_Code = value.Cost_Code;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public string Job
        {
            get
            {
                return _data.Job;
            }
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }
        
        public string Extra
        {
            get
            {
                return _data.Extra;
            }
            set
            {
                _data.Extra = value;
                OnPropertyChanged("Extra");
            }
        }
        
        public string Cost_Code
        {
            get
            {
                return _data.Cost_Code;
            }
            set
            {
                _data.Cost_Code = value;
                OnPropertyChanged("Cost_Code");
            }
        }
        
        public string Description
        {
            get
            {
                return _data.Description;
            }
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }
        
        public bool Group_Cost_Code
        {
            get
            {
                return _data.Group_Cost_Code;
            }
            set
            {
                _data.Group_Cost_Code = value;
                OnPropertyChanged("Group_Cost_Code");
            }
        }

        /// <summary>
        /// The setter does not raise a PrimaryKey notification, because Status is outside the key;
        /// only the three key setters trigger key-related events.
        /// </summary>
        public short Status
        {
            get
            {
                return _data.Status;
            }
            set
            {
                _data.Status = value;
                OnPropertyChanged("Status");
            }
        }
        
        /// <summary>
        /// Stored in the same struct as the other values; this setter raises only a DateTimeStamp
        /// notification and does not touch any key value.
        /// </summary>
        public override DateTime DateTimeStamp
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

        #endregion

    }
}
