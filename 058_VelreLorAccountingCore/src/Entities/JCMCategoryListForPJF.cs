/*
 * Holds one job-cost category list row as a bindable entity with the same four-part key (Job,
 * Extra, Cost_Code, Category), plus Description, Status and a timestamp. Each property reads or
 * writes a field of a private struct and raises OnPropertyChanged with its own name. PrimaryKey
 * builds a fresh key from the four key fields on each read and copies a key back into them on
 * write.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class JCMCategoryListForPJF : EntityBase<JCMCategoryListForPJFKey>
    {
        /// <summary>
        /// Default-initialized: the strings read as null, Status as 0 and DateTimeStamp as
        /// default(DateTime) until they are assigned.
        /// </summary>
        private JCMCategoryListForPJFData _data;

        public override JCMCategoryListForPJFKey PrimaryKey
        {
            get
            {
                return new JCMCategoryListForPJFKey
                {
                    Job = Job,
                    Extra = Extra,
                    Cost_Code = Cost_Code,
                    Category = Category
                };
            }

            // A null key throws NullReferenceException. Otherwise the four field setters run in
            // order and raise their own notifications before the PrimaryKey one. Description,
            // Status and DateTimeStamp keep their values.
            set
            {
                Job = value.Job;
                Extra = value.Extra;
                Cost_Code = value.Cost_Code;
                Category = value.Category;
                OnPropertyChanged(nameof(PrimaryKey));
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
                OnPropertyChanged(nameof(Job));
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
                OnPropertyChanged(nameof(Extra));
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
                OnPropertyChanged(nameof(Cost_Code));
            }
        }

        public string Category
        {
            get
            {
                return _data.Category;
            }

            set
            {
                _data.Category = value;
                OnPropertyChanged(nameof(Category));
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
                OnPropertyChanged(nameof(Description));
            }
        }

        public short Status
        {
            get
            {
                return _data.Status;
            }

            set
            {
                _data.Status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// Overrides the base class timestamp so that it is stored in the struct alongside the
        /// other columns. The setter stores any value exactly as given, with no range check.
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
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        struct JCMCategoryListForPJFData
        {
            internal string Job;
            internal string Extra;
            internal string Cost_Code;
            internal string Category;
            internal string Description;
            /// <summary>
            /// Declared as Int16, the same type as the short that the Status property exposes.
            /// </summary>
            internal Int16 Status;
            internal DateTime DateTimeStamp;
        }

        public JCMCategoryListForPJF()
        {
        }
    }
}
