/*
 * Holds a payment type with a name and a number, stored in a private struct. PrimaryKey and Id
 * share one field, and no setter raises change notifications.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class SPSPaymentType : EntityBase<string>
    {
        #region private data

        private SPSPaymentTypeData _data;

        #endregion private data

        #region constructor
        #endregion constructor

        #region public properties

        public override string PrimaryKey
        {
            get
            {
                return _data._Id;
            }
            set
            {
                _data._Id = value;
            }
        }


        public string Id
        {
            get
            {
                return _data._Id;
            }
            set
            {
                _data._Id = value;
            }
        }

        public string PaymentName
        {
            get
            {
                return _data._PaymentName;
            }
            set
            {
                _data._PaymentName = value;
            }
        }

        /// <summary>
        /// Kept as a string despite its name, so leading zeros and non-digit characters are stored
        /// as given.
        /// </summary>
        public string Number
        {
            get
            {
                return _data._Number;
            }
            set
            {
                _data._Number = value;
            }
        }

        public override System.DateTime DateTimeStamp
        {
            get
            {
                return _data._DateTimeStamp;
            }
            set
            {
                _data._DateTimeStamp = value;
            }
        }

        #endregion public properties

        #region private structure

        /// <summary>
        /// Unset fields read as null, and DateTimeStamp as DateTime.MinValue.
        /// </summary>
        private struct SPSPaymentTypeData
        {
            internal string _Id;
            internal string _PaymentName;
            internal string _Number;
            internal System.DateTime _DateTimeStamp;
        }

        #endregion private structure
    }
}
