/*
 * Holds one job-cost category row as a bindable entity: every property reads or writes a field of
 * a private struct, then raises OnPropertyChanged with its own name. The four string fields Job,
 * Extra, Cost_Code and Category together form the primary key. PrimaryKey packs those fields into
 * a key object and unpacks a key object back into them.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class JCMCategoryForPJF : EntityBase<JCMCategoryForPJFKey>
    {
        /// <summary>
        /// Starts as default of the struct, so the strings read as null and Percent_Complete reads
        /// as 0 until they are assigned.
        /// </summary>
        private JCMCategoryForPJFData _data;

        public override JCMCategoryForPJFKey PrimaryKey
        {
            // Builds a new key object on every read, so changes made to the returned key don't
            // reach this entity.
            get
            {
                return new JCMCategoryForPJFKey
                {
                    Job = Job,
                    Extra = Extra,
                    Cost_Code = Cost_Code,
                    Category = Category
                };
            }

            // A null value throws NullReferenceException on the first assignment. Otherwise the
            // value goes through the four property setters, so one assignment raises five
            // notifications: Job, Extra, Cost_Code, Category, then PrimaryKey. Setting a single
            // key field directly raises only that field's notification, not PrimaryKey.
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

        public double Percent_Complete
        {
            get
            {
                return _data.Percent_Complete;
            }

            set
            {
                _data.Percent_Complete = value;
                OnPropertyChanged(nameof(Percent_Complete));
            }
        }

        struct JCMCategoryForPJFData
        {
            internal string Job;
            internal string Extra;
            internal string Cost_Code;
            internal string Category;
            internal double Percent_Complete;
        }

        public JCMCategoryForPJF()
        {
        }
    }
}
