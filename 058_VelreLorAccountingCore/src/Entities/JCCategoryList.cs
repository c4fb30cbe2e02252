/*
 * Models a short category list entry: the same four-part string key as the full category record,
 * plus one description. JCCategoryListKey carries the key, while JCCategoryList stores the parts
 * and description in a private struct and exposes them through properties that notify the
 * inherited OnPropertyChanged on every write.
 */
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Category Key
    /// </summary>
    public class JCCategoryListKey
    {
        /// <summary>
        /// Four [Key] members form one composite key; with no Equals override, equality between two
        /// instances is by reference.
        /// </summary>
        [Key]
        public string Job { get; set; }

        [Key]
        public string Extra { get; set; }

        [Key]
        public string CostCode { get; set; }

        [Key]
        public string Category { get; set; }
    }



/// <summary>
/// Category list entry
/// </summary>
public class JCCategoryList : EntityBase<JCCategoryListKey>
    {
        private JCCategoryListData _data;

        [Key]
        public override JCCategoryListKey PrimaryKey
        {
            // Each read yields a new JCCategoryListKey built from the current parts, so changes to
            // the returned object reach the entity only when it is assigned back.
            get
            {
                return new JCCategoryListKey()
                {
                    Job = Job,
                    Extra = Extra,
                    CostCode = CostCode,
                    Category = Category,
                };
            }
            // Sets Job, Extra, CostCode and Category in that order through their own setters,
            // raising five notices in all with PrimaryKey last. A null key throws on reading
            // value.Job, before any part changes.
            set
            {
                Job = value.Job;
                Extra = value.Extra;
                CostCode = value.CostCode;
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

        public string CostCode
        {
            get
            {
                return _data.CostCode;
            }
            set
            {
                _data.CostCode = value;
                OnPropertyChanged(nameof(CostCode));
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

        /// <summary>
        /// General Description
        /// </summary>
        public string Description
        {
            get
            {
                return _data.Description;
            }
            // Not part of the key, so setting it changes neither PrimaryKey nor any key notice.
            set
            {
                _data.Description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Five fields mirroring the properties one to one; because _data is a field, setters
        /// change it in place.
        /// </summary>
        private struct JCCategoryListData
        {
            internal string Job;
            internal string Extra;
            internal string CostCode;
            internal string Category;
            internal string Description;
        }
    }
}
