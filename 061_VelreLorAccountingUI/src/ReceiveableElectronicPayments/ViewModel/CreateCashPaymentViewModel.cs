/*
 * Holds the customer payments view model used by a create-cash-payment view, together with a
 * settable reference to that view. The constructor rejects a null customer payments view model,
 * and replacing the view raises a change notification.
 */
using System;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    public class CreateCashPaymentViewModel : ViewModelBase
    {
        private ICreateCashPaymentViewModelView view;
        private CustomerPaymentsViewModel customerPaymentsViewModel;

        public CreateCashPaymentViewModel(CustomerPaymentsViewModel customerPaymentsViewModel)
        {
            if (customerPaymentsViewModel == null)
            {
                throw new ArgumentNullException("customerPaymentsViewModel");
            }

            this.customerPaymentsViewModel = customerPaymentsViewModel;
        }

        public ICreateCashPaymentViewModelView View
        {
            get
            {
                return view;
            }
            set
            {
                // The new view is stored and announced only when it differs from the current one.
                if (value != view)
                {
                    view = value;
                    RaisePropertyChanged(() => View);
                }
            }
        }

        public CustomerPaymentsViewModel CustomerPaymentsViewModel
        {
            get
            {
                return customerPaymentsViewModel;
            }
        }
    }
}
