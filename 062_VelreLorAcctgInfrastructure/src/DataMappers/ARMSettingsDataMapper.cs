using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers 
{
	/// <summary>
	/// Data Mapper class for ARMSettings entities using Connect for .NET.
	/// </summary>
	public class ARMSettingsDataMapper : IDataMapper
	{
		/// <summary>
		/// Notifies the data access provider that the specified data object has begun being populated with results 
		/// following a read request that specified that the data object's properties are to be populated progressively. 
		/// The data access provider might have internal-bookkeeping to perform in response to this notification.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		public void BeginLoadData(object dataObject)
		{
			// Objects that do not implement INotifyLoadData get no begin notification, and the
			// call does nothing for them.
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		/// <summary>
		/// Notifies the data access provider that the specified data object is about to be populated with results following a read 
		/// request that specified that the data object's properties are to be populated progressively. The data 
		/// access provider might have internal-bookkeeping to perform in response to this notification.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		public void EndLoadData(object dataObject)
		{
			// Only objects that implement INotifyLoadData are told that loading ended; any other
			// object is passed over without error.
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.EndLoadData();
			}
		}

		/// <summary>
		/// Gets the names of all of the fields.
		/// </summary>
		/// <returns>The names of all of the fields.</returns>
		public System.Collections.Generic.IEnumerable<string> GetFields()
		{
			// The order and spelling of these codes must match the cases in SetField and GetField,
			// because a code listed here but missing there is silently ignored on write and read
			// back as null.
			return new List<string> { "SYED","STAXES","SDEFPRE","SARACT","SRRACT","SUPACT","SOBLACT","SPMTJRN","SADJJRN","SINVJRN","SFCJRN","SBILJRN","SFCS" };
		}

		/// <summary>
		/// Gets the names of the fields that make up a specified primary or alternate key.
		/// </summary>
		/// <param name="keyNum">The index number of the key to fetch the field names for.</param>
		/// <returns>The names of the fields that make up the key specified by keyNum. The first field in the list has an index number of 0.</returns>
		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			// This record has no key, so any caller that asks for key fields gets an exception
			// instead of an empty list.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Sets the value of the specified field.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		/// <param name="fieldName">The name of the field to set the value of.</param>
		/// <param name="value">The value to set the field to.</param>
		public void SetField(object dataObject, string fieldName, object value)
		{
			// A data object of any other type leaves this method without any change or error.
			ARMSettings arSettings = dataObject as ARMSettings;
			if (arSettings != null)
			{
				// YearEndDate
				if (fieldName == "SYED")
				{
					// A database null turns into a null YearEndDate, and every other value must
					// already be a DateTime, or the cast throws.
					if (value.GetType() == typeof(DBNull)) { arSettings.YearEndDate = null; }
					else { arSettings.YearEndDate = (DateTime?)value; }
					return;
				}

				// UsingTaxes
				if (fieldName == "STAXES")
				{
					// The cast throws for DBNull or any type other than bool, so this column must
					// never come back null.
					arSettings.UsingTaxes = (bool)value;
					return;
				}

				// DefaultPrefix
				if (fieldName == "SDEFPRE")
				{
					// A DBNull value would make this cast throw; a null reference is stored as
					// null.
					arSettings.DefaultPrefix = (string)value;
					return;
				}

				// BalanceSheetAccounts_AccountsReceivable
				if (fieldName == "SARACT")
				{
					arSettings.BalanceSheetAccounts_AccountsReceivable = (string)value;
					return;
				}

				// BalanceSheetAccounts_RetainageReceivable
				if (fieldName == "SRRACT")
				{
					arSettings.BalanceSheetAccounts_RetainageReceivable = (string)value;
					return;
				}

				// BalanceSheetAccounts_CustomerCashReceipt
				if (fieldName == "SUPACT")
				{
					arSettings.BalanceSheetAccounts_CustomerCashReceipt = (string)value;
					return;
				}

				// BalanceSheetAccounts_OverbilledRetainage
				if (fieldName == "SOBLACT")
				{
					arSettings.BalanceSheetAccounts_OverbilledRetainage = (string)value;
					return;
				}

				// EnterCashReceiptsJournal
				if (fieldName == "SPMTJRN")
				{
					// The journal columns are unboxed as byte, so a value boxed as int or short
					// throws InvalidCastException even when it fits in a byte.
					arSettings.EnterCashReceiptsJournal = (byte)value;
					return;
				}

				// AdjustReceivablesJournal
				if (fieldName == "SADJJRN")
				{
					arSettings.AdjustReceivablesJournal = (byte)value;
					return;
				}

				// EnterInvoicesJournal
				if (fieldName == "SINVJRN")
				{
					arSettings.EnterInvoicesJournal = (byte)value;
					return;
				}

				// FinanceChargeJournal
				if (fieldName == "SFCJRN")
				{
					arSettings.FinanceChargeJournal = (byte)value;
					return;
				}

				// BillRetainageJournal
				if (fieldName == "SBILJRN")
				{
					arSettings.BillRetainageJournal = (byte)value;
					return;
				}

				// UsingFinanceCharges
				if (fieldName == "SFCS")
				{
					arSettings.UsingFinanceCharges = (bool)value;
					return;
				}
			}
		}

		/// <summary>
		/// Gets the value of the specified field.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		/// <param name="fieldName">The name of the field to fetch the value of.</param>
		/// <returns>The value of the field matching the fieldName value.</returns>
		public object GetField(object dataObject, string fieldName)
		{
			// An unknown field code or a wrong object type returns null, the same value as an
			// empty YearEndDate.
			object retVal = null;
			ARMSettings arSettings = dataObject as ARMSettings;
			if (arSettings != null)
			{
				switch (fieldName)
				{
					case "SYED":
						// A null YearEndDate goes back as a null reference and not as DBNull.
						retVal = arSettings.YearEndDate;
						break;
					case "STAXES":
						retVal = arSettings.UsingTaxes;
						break;
					case "SDEFPRE":
						retVal = arSettings.DefaultPrefix;
						break;
					case "SARACT":
						retVal = arSettings.BalanceSheetAccounts_AccountsReceivable;
						break;
					case "SRRACT":
						retVal = arSettings.BalanceSheetAccounts_RetainageReceivable;
						break;
					case "SUPACT":
						retVal = arSettings.BalanceSheetAccounts_CustomerCashReceipt;
						break;
					case "SOBLACT":
						retVal = arSettings.BalanceSheetAccounts_OverbilledRetainage;
						break;
					case "SPMTJRN":
						retVal = arSettings.EnterCashReceiptsJournal;
						break;
					case "SADJJRN":
						retVal = arSettings.AdjustReceivablesJournal;
						break;
					case "SINVJRN":
						retVal = arSettings.EnterInvoicesJournal;
						break;
					case "SFCJRN":
						retVal = arSettings.FinanceChargeJournal;
						break;
					case "SBILJRN":
						retVal = arSettings.BillRetainageJournal;
						break;
					case "SFCS":
						retVal = arSettings.UsingFinanceCharges;
						break;
				}
			}
			return retVal;
		}
	}
}
