/*
 * Holds AP compliance settings (short codes, four format strings and warn/error switches for LW,
 * CR, Ins and Misc checks) and tracks whether they changed since the last load. Every property
 * reads and writes the _current copy of InternalData. EndLoadData copies _current into _original,
 * and IsDirty compares the two by value. Callers need BeginLoadData, then the property sets from
 * storage, then EndLoadData before IsDirty means anything. Before any EndLoadData, _original holds
 * all defaults, so any non-default value reads as dirty.
 */
using System;
using System.Linq;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	public class APComplianceSettings : IAPComplianceSettings, INotifyLoadData {
		#region InternalData
		/// <summary>
		/// struct InternalData to allow value comparison in IsDirty()
		/// </summary>
    	struct InternalData {
			/// <summary>
			/// Stored as a short code, not a DateTime; the same holds for the two ThruDate fields.
			/// </summary>
			public short _CRComplianceCutoffDate;
			public bool _OverrideVendorLW;
			public short _GenerateCondLW;
			public short _FinalCondLWAmt;
			public short _ConditionalLWThruDate;
			public short _GenerateUncondLW;
			public short _FinalUncondLWAmt;
			public short _UncondLWThruDate;
			/// <summary>
			/// The four format strings are compared by value in IsDirty, since ValueType.Equals
			/// calls Equals on each reference field.
			/// </summary>
			public string _ConditionalPartialFormat;
			public string _ConditionalFinalFormat;
			public string _UnconditionalPartialFormat;
			public string _UnconditionalFinalFormat;
			/// <summary>
			/// Twelve switches follow, three per check type: warn at invoice entry, warn at
			/// select-to-pay, and error at payment.
			/// </summary>
			public bool _WarnLWAtInvoiceEntry;
			public bool _WarnLWAtSelectToPay;
			public bool _ErrorLWAtPayment;
			public bool _WarnCRAtInvoiceEntry;
			public bool _WarnCRAtSelectToPay;
			public bool _ErrorCRAtPayment;
			public bool _WarnInsAtInvoiceEntry;
			public bool _WarnInsAtSelectToPay;
			public bool _ErrorInsAtPayment;
			public bool _WarnMiscAtInvoiceEntry;
			public bool _WarnMiscAtSelectToPay;
			public bool _ErrorMiscAtPayment;
    	}
		#endregion

		#region Fields
		/// <summary>
		/// Every property getter and setter works on this copy. Assigning through _current edits
		/// the field in place because _current is a field, not a property returning a copy.
		/// </summary>
		private InternalData _current;

		/// <summary>
		/// Snapshot taken by EndLoadData; property setters never change it.
		/// </summary>
		private InternalData _original;
		
		bool _loadingData;
		#endregion

        #region IDataEntityInfo
        
			public short CRComplianceCutoffDate {
			get { return _current._CRComplianceCutoffDate; }
			set { _current._CRComplianceCutoffDate = value; }
		}
			public bool OverrideVendorLW {
			get { return _current._OverrideVendorLW; }
			set { _current._OverrideVendorLW = value; }
		}
			public short GenerateCondLW {
			get { return _current._GenerateCondLW; }
			set { _current._GenerateCondLW = value; }
		}
			public short FinalCondLWAmt {
			get { return _current._FinalCondLWAmt; }
			set { _current._FinalCondLWAmt = value; }
		}
			public short ConditionalLWThruDate {
			get { return _current._ConditionalLWThruDate; }
			set { _current._ConditionalLWThruDate = value; }
		}
			public short GenerateUncondLW {
			get { return _current._GenerateUncondLW; }
			set { _current._GenerateUncondLW = value; }
		}
			public short FinalUncondLWAmt {
			get { return _current._FinalUncondLWAmt; }
			set { _current._FinalUncondLWAmt = value; }
		}
			public short UncondLWThruDate {
			get { return _current._UncondLWThruDate; }
			set { _current._UncondLWThruDate = value; }
		}
			public string ConditionalPartialFormat {
			get { return _current._ConditionalPartialFormat; }
			set { _current._ConditionalPartialFormat = value; }
		}
			public string ConditionalFinalFormat {
			get { return _current._ConditionalFinalFormat; }
			set { _current._ConditionalFinalFormat = value; }
		}
			public string UnconditionalPartialFormat {
			get { return _current._UnconditionalPartialFormat; }
			set { _current._UnconditionalPartialFormat = value; }
		}
			public string UnconditionalFinalFormat {
			get { return _current._UnconditionalFinalFormat; }
			set { _current._UnconditionalFinalFormat = value; }
		}
			public bool WarnLWAtInvoiceEntry {
			get { return _current._WarnLWAtInvoiceEntry; }
			set { _current._WarnLWAtInvoiceEntry = value; }
		}
			public bool WarnLWAtSelectToPay {
			get { return _current._WarnLWAtSelectToPay; }
			set { _current._WarnLWAtSelectToPay = value; }
		}
			public bool ErrorLWAtPayment {
			get { return _current._ErrorLWAtPayment; }
			set { _current._ErrorLWAtPayment = value; }
		}
			public bool WarnCRAtInvoiceEntry {
			get { return _current._WarnCRAtInvoiceEntry; }
			set { _current._WarnCRAtInvoiceEntry = value; }
		}
			public bool WarnCRAtSelectToPay {
			get { return _current._WarnCRAtSelectToPay; }
			set { _current._WarnCRAtSelectToPay = value; }
		}
			public bool ErrorCRAtPayment {
			get { return _current._ErrorCRAtPayment; }
			set { _current._ErrorCRAtPayment = value; }
		}
			public bool WarnInsAtInvoiceEntry {
			get { return _current._WarnInsAtInvoiceEntry; }
			set { _current._WarnInsAtInvoiceEntry = value; }
		}
			public bool WarnInsAtSelectToPay {
			get { return _current._WarnInsAtSelectToPay; }
			set { _current._WarnInsAtSelectToPay = value; }
		}
			public bool ErrorInsAtPayment {
			get { return _current._ErrorInsAtPayment; }
			set { _current._ErrorInsAtPayment = value; }
		}
			public bool WarnMiscAtInvoiceEntry {
			get { return _current._WarnMiscAtInvoiceEntry; }
			set { _current._WarnMiscAtInvoiceEntry = value; }
		}
			public bool WarnMiscAtSelectToPay {
			get { return _current._WarnMiscAtSelectToPay; }
			set { _current._WarnMiscAtSelectToPay = value; }
		}
			public bool ErrorMiscAtPayment {
			get { return _current._ErrorMiscAtPayment; }
			set { _current._ErrorMiscAtPayment = value; }
		}
				
		#endregion
        
        #region INotifyLoadData
            /// <summary>
            /// Does not reset _current or _original, so values set before the load remain until
            /// overwritten.
            /// </summary>
            public void BeginLoadData() {
                _loadingData = true;
            }
            public void EndLoadData() {	
				_loadingData = false;
				// Struct assignment copies every field, so later property sets on _current leave
				// _original untouched. The strings are shared by reference but are immutable.
				_original = _current;
			}
            /// <summary>
            /// True only between BeginLoadData and EndLoadData.
            /// </summary>
            public bool HasDataLoaded() {
                return _loadingData;
            }

			/// <summary>
			/// Compares existing entity to database stored value
			/// </summary>
			/// <returns>True if input entity is different from the last value stored in database</returns>
			public bool IsDirty() {
				// For example, after a load with OverrideVendorLW true, setting it false makes
				// this return true. Setting it back to true makes it return false again, because
				// only the values are compared.
				return !_original.Equals(_current);
			}
		#endregion
	}
}
