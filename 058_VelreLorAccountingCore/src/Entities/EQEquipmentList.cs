/*
 * Holds one record's equipment identifier and description as an entity that tracks its own
 * changes, keyed by Equipment through EQEquipmentListKey. Values live in a private struct. Each
 * setter writes its field and calls the inherited OnPropertyChanged, which marks the entity
 * Modified and raises PropertyChanged unless it is in load state.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class EQEquipmentListKey
    {
        public string Equipment
        {
            get;
            set;
        }
    }

    public class EQEquipmentList : EntityBase<EQEquipmentListKey>
    {
        private EQEquipmentListData _data;

        private struct EQEquipmentListData
        {
            internal string Equipment;
            internal string Description;
            internal DateTime DateTimeStamp;
        }

        public override EQEquipmentListKey PrimaryKey
        {
            get
            {
                // Each read builds a new key object, so changing the returned key does not change
                // Equipment. To change the key, assign one back to PrimaryKey, which raises
                // "Equipment" and then "PrimaryKey".
                return new EQEquipmentListKey
                {
                    Equipment = this.Equipment
                };
            }
            set
            {
                this.Equipment = value.Equipment;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        public string Equipment
        {
            get
            {
                return this._data.Equipment;
            }
            set
            {
                this._data.Equipment = value;
                this.OnPropertyChanged("Equipment");
            }
        }

        public string Description
        {
            get
            {
                return this._data.Description;
            }
            set
            {
                this._data.Description = value;
                this.OnPropertyChanged("Description");
            }
        }

        public override DateTime DateTimeStamp
        {
            get
            {
                return this._data.DateTimeStamp;
            }
            set
            {
                this._data.DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }

    }
}
