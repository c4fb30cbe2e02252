/*
 * Edits a MerchantAccount for the view and validates it through IDataErrorInfo, keeping one
 * message per field in _errors for merchant id, merchant key and bank account. The parameterless
 * constructor creates a blank model, seeds all three messages and marks the item new. The other
 * constructor wraps an existing model with no messages seeded and supplies the service and
 * presenter that IsValidMerchant uses. Each validated setter writes through to the model, adds or
 * removes its field's message, then raises its own name and Error so the summary refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    /// <QualityStandards Language="C#" CheckInDate="October 13, 2016">
    /// <QualityStandard Object="Class"/>
    /// </QualityStandards>
    public class MerchantAccountViewModel : ViewModelBase, IDataErrorInfo
    {
        private MerchantAccount _model;
        private IMessagePresentation _messagePresentation;

        //The validation utilizes the IDataErrorInfo interface to report errors 
        //in each element on the screen and in the overall class.
        private Dictionary<string, string> _errors = new Dictionary<string, string>();

        public MerchantAccountViewModel(MerchantAccount merchant, ISPSService spsService, IMessagePresentation messagePresentation)
        {
            _model = merchant;
            SPSService = spsService;
            _messagePresentation = messagePresentation;
            _isNewItem = false;
        }

        public MerchantAccountViewModel()
        {
            _model = new MerchantAccount();
            // A blank model has empty fields, so it starts invalid; each message clears only when
            // its setter receives a non-blank value.
            _errors.Add("MerchantId", "Merchant Id cannot be empty.");
            _errors.Add("MerchantKey", "Merchant Key cannot be empty.");
            _errors.Add("BankAccount", "Bank account cannot be empty.");
            _isNewItem = true;
        }

        public MerchantAccount Model
        {
            get { return _model; }
        }
        public string Id
        {
            get
            {
                return _model.MerchantAccountID;
            }
            set
            {
                if(_model.MerchantAccountID != value)
                {
                    _model.MerchantAccountID = value;
                    RaisePropertyChanged("Id");
                }
            }
        }
        public string MerchantId
        {
            get
            {
                return _model.SPSMerchantID;
            }
            set
            {
                if (_model.SPSMerchantID != value)
                {
                    _model.SPSMerchantID = value;
                    // IsNullOrWhiteSpace treats null, empty and spaces-only input as missing;
                    // assigning through the dictionary indexer adds or overwrites the entry, so
                    // repeated blank values never duplicate it.
                    if (string.IsNullOrWhiteSpace(_model.SPSMerchantID))
                        _errors["MerchantId"] = "Merchant Id cannot be empty.";
                    else if (_errors.ContainsKey("MerchantId"))
                        _errors.Remove("MerchantId");

                    RaisePropertyChanged("MerchantId");
                    // Error is raised too because the summary text depends on every field's entry.
                    RaisePropertyChanged("Error");
                }
            }
        }
        public string MerchantKey
        {
            get 
            {
                return _model.SPSMerchantKey;
            }
            set 
            {
                if (_model.SPSMerchantKey != value)
                {
                    _model.SPSMerchantKey = value;
                    if (string.IsNullOrWhiteSpace(_model.SPSMerchantKey))
                        _errors["MerchantKey"] = "Merchant Key cannot be empty.";
                    else if (_errors.ContainsKey("MerchantKey"))
                        _errors.Remove("MerchantKey");

                    RaisePropertyChanged("MerchantKey");
                    RaisePropertyChanged("Error");
                }
            }
        }
        public string BankAccount
        {
            get {
                return _model.BankAccount;
            }
            set
            {
                if (_model.BankAccount != value)
                {
                    _model.BankAccount = value;
                    if (string.IsNullOrWhiteSpace(_model.BankAccount))
                        _errors["BankAccount"] = "Bank account cannot be empty.";
                    else if (_errors.ContainsKey("BankAccount"))                        
                        _errors.Remove("BankAccount");

                    RaisePropertyChanged("BankAccount");
                    RaisePropertyChanged("Error");
                }
            }
        }

        private bool _isNewItem;
        /// <summary>
        /// True after the parameterless constructor and false after the wrapping one, until changed
        /// through this setter.
        /// </summary>
        public bool IsNewItem
        { 
            get { return _isNewItem; }
            set
            {
                if (_isNewItem != value)
                {
                    _isNewItem = value;
                    RaisePropertyChanged("IsNewItem");
                }
            }
        }
        public ISPSService SPSService { get; set; }
        /// <summary>
        /// Checks the current MerchantId and MerchantKey through SPSService and returns the
        /// service's message in msg; the parameterless constructor never assigns SPSService, so it
        /// must be set before this call.
        /// </summary>
        public bool IsValidMerchant(out String msg)
        {
            return SPSService.IsValidMerchant(MerchantId, MerchantKey, out msg, _messagePresentation);
        }

        #region IDataErrorInfo Members

        public string Error
        {
            get 
            {
                // Joins every current message, each followed by a newline; with MerchantKey and
                // BankAccount blank it returns both messages on separate lines, and with no errors
                // an empty string.
                StringBuilder hasErrors = new StringBuilder();
                foreach (string key in _errors.Keys)
                {
                    hasErrors.AppendFormat("{0}\n", _errors[key]);
                }
                return hasErrors.ToString(); 
            }
        }

        public string this[string columnName]
        {
            get
            {
                // A valid or unknown column name yields an empty string, which IDataErrorInfo
                // consumers read as no error.
                if (_errors.ContainsKey(columnName))
                {
                    return _errors[columnName];
                }
                else
                    return string.Empty;
            }
        }

        #endregion
    }
}
