/*
 * Maps named record fields onto an ICMBankAccount object for a generic field-by-field loader.
 * GetFields lists the two field names and GetKeyFields names the key. SetField and GetField copy
 * single values in and out by name. BeginLoadData and EndLoadData pass the call on to the object
 * when it supports INotifyLoadData.
 */
namespace VelreLor.Accounting.DAL
{
    using System;
    using System.Collections.Generic;
    using VelreLor.Accounting.DAL.Assemblers;
    using VelreLor.Accounting.Domain;
    using Sage.Data.CRE;

    public class CMBankAccountDataMapper : IDataMapper
	{
		/// <summary>
		/// Does nothing when the object does not implement INotifyLoadData, so plain data objects
		/// pass through untouched.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
            var notifyObj = dataObject as INotifyLoadData;
            notifyObj?.BeginLoadData();
        }

		public void EndLoadData(object dataObject)
		{
            var notifyObj = dataObject as INotifyLoadData;
            notifyObj?.EndLoadData();
        }

		public IEnumerable<String> GetFields()
		{
			var listOfAssemblerFieldNames = new List<String>
			{
				CMBankAccountAssembler.BankAccount,
				CMBankAccountAssembler.Description
			};

			return listOfAssemblerFieldNames;
		}

		/// <summary>
		/// Only key 0 is known, and it is built from the bank account field alone; any other number
		/// throws NotImplementedException.
		/// </summary>
		public IEnumerable<String> GetKeyFields(int keyNum)
		{
			var fieldNames = new List<String>();

			if (keyNum == 0)
			{
				fieldNames.Add(CMBankAccountAssembler.BankAccount);
			}
			else
			{
				throw new NotImplementedException();
			}

			return fieldNames;
		}

        /// <summary>
        /// Values are cast straight to string, so a null value stores null and a non-string value
        /// throws InvalidCastException. Unknown field names, and objects that are not
        /// ICMBankAccount, change nothing.
        /// </summary>
        public void SetField(Object dataObject, String fieldName, Object value)
		{
			var cMBankAccountDataObj = dataObject as ICMBankAccount;
			if (cMBankAccountDataObj != null)
			{	
				switch (fieldName)
				{
					case CMBankAccountAssembler.BankAccount:
						cMBankAccountDataObj.BankAccount = (string)value;
						break;  

					case CMBankAccountAssembler.Description:
						cMBankAccountDataObj.Description = (string)value;
						break;

				}
			}
		}

        public Object GetField(Object dataObject, String fieldName)
		{
			Object val = null;
			var cMBankAccountDataObj = dataObject as ICMBankAccount;
			if (cMBankAccountDataObj != null)
			{
				switch (fieldName)
				{
					case CMBankAccountAssembler.BankAccount:
						val = cMBankAccountDataObj.BankAccount;
						break;

					case CMBankAccountAssembler.Description:
						val = cMBankAccountDataObj.Description;
						break;

				}
			}

			return val;
		}
	}
}
