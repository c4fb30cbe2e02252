/*
 * Holds a record keyed by a single string, with a description and a security identifier, all kept
 * in one private struct. Each property reads or writes that struct, and every write passes the
 * property's name to the inherited OnPropertyChanged.
 */
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class GLPrefixList : EntityBase<string>
    {
        /// <summary>
        /// Single backing store for all three properties. As a struct field it starts with every
        /// string null, so an instance made with the empty constructor has a null PrimaryKey until
        /// one is assigned.
        /// </summary>
        private GLPrefixListData _data;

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

        [Key]
        public override string PrimaryKey
        {
            get
            {
                return _data.PrimaryKey;
            }
            set
            {
                _data.PrimaryKey = value;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        public string SecurityID
        {
            get
            {
                return _data.SecurityID;
            }
            set
            {
                _data.SecurityID = value;
                OnPropertyChanged(nameof(SecurityID));
            }
        }

        public GLPrefixList()
        {
        }

        private struct GLPrefixListData
        {
            internal string PrimaryKey;
            internal string Description;
            internal string SecurityID;
        }
    }
}
