/*
 * Gives field-report entities a shared timestamp, report index and operator stamp, all held in one
 * internal struct, Data, that derived types and this assembly can read or fill directly. Each
 * public property reads its value straight from Data and, on set, writes it back and then calls
 * OnPropertyChanged with the property's own name.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace VelreLor.AccountingCore.Entities
{
    public abstract class PJFREntityBase<TPrimaryKey> : EntityBase<TPrimaryKey>
    {
        /// <summary>
        /// Data is a field, not a property, so Data.X = value changes the stored struct in place;
        /// through a property that assignment would not compile. Until set, the values are 0, null
        /// and DateTime.MinValue.
        /// </summary>
        internal PJFRData Data;

        #region Public Properties

        /// <summary>
        /// The timestamp of the creation of the entity.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return Data.DateTimeStamp;
            }
            set
            {
                Data.DateTimeStamp = value;

                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Field report index value document field
        /// </summary>
        public double FieldReportIndex
        {
            get
            {
                return Data.FieldReportIndex;
            }
            set
            {
                Data.FieldReportIndex = value;

                OnPropertyChanged("FieldReportIndex");
            }
        }

        /// <summary>
        /// The human readable person or role that added the entity.
        /// </summary>
        public string OperatorStamp
        {
            get
            {
                return Data.OperatorStamp;
            }
            set
            {
                Data.OperatorStamp = value;

                OnPropertyChanged("OperatorStamp");
            }
        }
        #endregion

        protected PJFREntityBase()
        {
        }
        internal struct PJFRData
        {
            internal double FieldReportIndex;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
    }
}
