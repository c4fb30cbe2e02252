/*
 * Holds a fee record with merchant and payment type IDs, a percent, a flat fee and a GL account,
 * all kept in a private struct. No setter here calls OnPropertyChanged, so bound listeners are not
 * told of changes. PrimaryKey and Id read and write the same field.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class SPSFee : EntityBase<string>
    {
        #region private data

        private SPSFeeData _data;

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

        /// <summary>
        /// MerchantId and SPSPaymentTypeId are plain strings, and nothing checks them against other
        /// records on set.
        /// </summary>
        public string MerchantId
        {
            get
            {
                return _data._MerchantId;
            }
            set
            {
                _data._MerchantId = value;
            }
        }

        public string SPSPaymentTypeId
        {
            get
            {
                return _data._SPSPaymentTypeId;
            }
            set
            {
                _data._SPSPaymentTypeId = value;
            }
        }

        /// <summary>
        /// FeePercent and FlatFee are stored side by side. Nothing in this class computes a fee
        /// from them or limits their range.
        /// </summary>
        public double FeePercent
        {
            get
            {
                return _data._FeePercent;
            }
            set
            {
                _data._FeePercent = value;
            }
        }

        public double FlatFee
        {
            get
            {
                return _data._FlatFee;
            }
            set
            {
                _data._FlatFee = value;
            }
        }

        public string GLAccount
        {
            get
            {
                return _data._GLAccount;
            }
            set
            {
                _data._GLAccount = value;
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
        /// Defaults are null strings, zero for both fee values and DateTime.MinValue for the stamp.
        /// </summary>
        private struct SPSFeeData
        {
            internal string _Id;
            internal string _MerchantId;
            internal string _SPSPaymentTypeId;
            internal double _FeePercent;
            internal double _FlatFee;
            internal string _GLAccount;
            internal System.DateTime _DateTimeStamp;
        }

        #endregion private structure
    }
}
