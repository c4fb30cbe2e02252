/*
 * Holds one tax group code with its description. The code doubles as the key, since PrimaryKey and
 * TaxGroup read and write the same field yet each notifies only its own name.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class TXTaxGroupList : EntityBase<string>
    {
        private TaxGroupListData _data;

        public override string PrimaryKey
        {
            get { return _data.TaxGroup; }
            set
            {
                _data.TaxGroup = value;
                OnPropertyChanged("PrimaryKey");
            }
        }

        public string TaxGroup
        {
            get { return _data.TaxGroup; }
            set
            {
                _data.TaxGroup = value;
                OnPropertyChanged("TaxGroup");
            }
        }

        public string Description
        {
            get { return _data.Description; }
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Both strings start null until set.
        /// </summary>
        private struct TaxGroupListData
        {
            internal String TaxGroup;
            internal String Description;
        }
    }

}
