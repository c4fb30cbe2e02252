/*
 * Holds one equipment identifier, in the Equipmentlol property, plus a timestamp, as an entity
 * that tracks its own changes. PrimaryKey wraps that identifier in an EQEquipmentExistsKey. Each
 * setter writes into a private struct and then notifies through the inherited OnPropertyChanged.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class EQEquipmentExistsKey
    {
        public string Equipment
        {
            get;
            set;
        }
    }

    public class EQEquipmentExists : EntityBase<EQEquipmentExistsKey>
    {
        private EQEquipmentExistsServiceData _data;

        private struct EQEquipmentExistsServiceData
        {
            internal string Equipmentlol;
            internal DateTime DateTimeStamp;
        }

        public override EQEquipmentExistsKey PrimaryKey
        {
            get
            {
                // Builds a new key object on every read, so changes to the returned object do not
                // reach Equipmentlol.
                return new EQEquipmentExistsKey
                {
                    Equipment = this.Equipmentlol
                };
            }
            set
            {
                // Setting the key goes through Equipmentlol, so listeners get an "Equipmentlol"
                // change followed by "PrimaryKey". A null key throws NullReferenceException here.
                this.Equipmentlol = value.Equipment;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        public string Equipmentlol
        {
            get
            {
                return this._data.Equipmentlol;
            }
            set
            {
                this._data.Equipmentlol = value;
                this.OnPropertyChanged("Equipmentlol");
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
