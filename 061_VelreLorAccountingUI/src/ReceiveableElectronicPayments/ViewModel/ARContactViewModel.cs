/*
 * Gives a view read-only access to an accounts receivable contact, passing each property straight
 * through to the wrapped entity. The constructor rejects null, and there are no setters, so no
 * change notifications are raised.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    public class ARContactViewModel : ViewModelBase
    {
        private ARContact _source;

        public ARContactViewModel(ARContact contact)
        {
            // Rejecting null here lets every getter dereference _source without a check.
            if (contact == null)
                throw new ArgumentNullException("contact");

            _source = contact;
        }

        public string Contact
        {
            get
            {
                return _source.Contact;
            }
        }

        public string ContactName
        {
            get
            {
                return _source.ContactName;
            }
        }

        public string ContactType
        {
            get
            {
                return _source.ContactType;
            }
        }

        public string Customer
        {
            get
            {
                return _source.Customer;
            }
        }

        /// <summary>
        /// Exposes the wrapped entity itself so callers can retrieve the selected contact.
        /// </summary>
        public ARContact Source
        {
            get
            {
                return _source;
            }
        }
    }
}
