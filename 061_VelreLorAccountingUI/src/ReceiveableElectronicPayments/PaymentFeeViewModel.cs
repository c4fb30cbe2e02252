/*
 * Presents one payment fee row by pairing an SPSFee, which holds the editable values, with an
 * SPSPaymentType that only supplies the display name. Edits write straight into the fee model and
 * raise PropertyChanged only when the value changes.
 */
using System;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    /// <QualityStandards Language="C#" CheckInDate="October 13, 2016">
    /// <QualityStandard Object="Class"/>
    /// </QualityStandards>
    public class PaymentFeeViewModel : ViewModelBase
    {
        private SPSFee _feeModel;
        private SPSPaymentType _paymentTypeModel;

        public PaymentFeeViewModel(SPSFee feeModel, SPSPaymentType paymentTypeModel)
        {
            _feeModel = feeModel;
            _paymentTypeModel = paymentTypeModel;
        }

        public string PaymentName
        {
            // Read-only; the payment type model is never changed by this class.
            get { return _paymentTypeModel.PaymentName; }
        }

        public string MerchantId
        {
            get { return _feeModel.MerchantId; }
        }

        public double FeePercent
        {
            get
            {
                return _feeModel.FeePercent;
            }
            set
            {
                // Change detection is delegated to AcctgMath.IsNotEqual rather than !=, the same
                // test FlatFee uses.
                if (AcctgMath.IsNotEqual(_feeModel.FeePercent, value))
                {
                    _feeModel.FeePercent = value;
                    RaisePropertyChanged("FeePercent");
                }
            }
        }

        public double FlatFee
        {
            get
            {
                return _feeModel.FlatFee;
            }
            set
            {
                if (AcctgMath.IsNotEqual(_feeModel.FlatFee, value))
                {
                    _feeModel.FlatFee = value;
                    RaisePropertyChanged("FlatFee");
                }
            }
        }

        public string GLAccount
        {
            get
            {
                return _feeModel.GLAccount;
            }
            set
            {
                // Plain string comparison, so a case-only edit counts as a change.
                if (_feeModel.GLAccount != value)
                {
                    _feeModel.GLAccount = value;
                    RaisePropertyChanged("GLAccount");
                }
            }
        }
    }
}
