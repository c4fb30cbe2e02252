/*
 * Maps a GLMBaseAccount entity to and from BS-prefixed column codes, so a generic data layer can
 * read and write its properties by column name. SetField and GetField switch on the column code,
 * GetFields lists the columns, GetKeyFields gives the column for each supported key number, and
 * GetFieldMapping turns a property name into a column code through FieldMappings. BeginLoadData
 * and EndLoadData bracket a load by notifying objects that implement INotifyLoadData. The date and
 * time stamp columns share one DateTimeStamp property, so each setter keeps the other half.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;
    using VelreLor.AccountingCore.Entities;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    public class GLMBaseAccountDataMapper : DataMapperNotesAndAttachmentsBase<VelreLor.AccountingCore.Entities.GLMBaseAccount, string>, IEnhancedDataMapper, IDataMapper
	{
		/// <summary>
		/// Keyed by entity property name. It holds 14 entries, one per column with its own
		/// property; the two stamp columns share DateTimeStamp and have no entry, so looking them
		/// up yields null.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>{
				{"Base_Account","BSBASE"}
				,{"Base_Account_Title","BSTITLE"}
				,{"Base_Account_Type","BSTYPE"}
				,{"Base_Store_Budgets","BSBGTS"}
				,{"Base_Store_Debit_Activity","BSCSFLW"}
				,{"Base_Control_Account","BSCNTL"}
				,{"Allow_entry_in_GL","BSINGL"}
				,{"Summarize_Activity_Ledger","BSSUMM"}
				,{"Control_Account_Type","BSCTLTY"}
				,{"Warning_Level","BSWRNLV"}
				,{"Intercompany_Status","BSICSTS"}
				,{"Operator_Stamp","BSOSTMP"}
				,{"Row_ID","BSRWID"}
				,{"Row_Version","BSRWVR"}				
            };

		/// <summary>
		/// Each entry is the inverse of one in FieldMappings, so adding or renaming a column means
		/// updating both dictionaries.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>{
				{"BSBASE","Base_Account"}
				,{"BSTITLE","Base_Account_Title"}
				,{"BSTYPE","Base_Account_Type"}
				,{"BSBGTS","Base_Store_Budgets"}
				,{"BSCSFLW","Base_Store_Debit_Activity"}
				,{"BSCNTL","Base_Control_Account"}
				,{"BSINGL","Allow_entry_in_GL"}
				,{"BSSUMM","Summarize_Activity_Ledger"}
				,{"BSCTLTY","Control_Account_Type"}
				,{"BSWRNLV","Warning_Level"}
				,{"BSICSTS","Intercompany_Status"}
				,{"BSOSTMP","Operator_Stamp"}
				,{"BSRWID","Row_ID"}
				,{"BSRWVR","Row_Version"}
			};
		/// <summary>
		/// Resolves a column code to its FieldDef; it is stored as given and not checked for null.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

        public GLMBaseAccountDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

		/// <summary>
		/// A null object, or one that does not implement INotifyLoadData, is skipped without error.
		/// </summary>
		public void BeginLoadData( object dataObject )
		{
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.BeginLoadData();
		}

		/// <summary>
		/// Pairs with BeginLoadData and is meant to follow the SetField calls of one load.
		/// </summary>
		public void EndLoadData( object dataObject )
		{
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.EndLoadData();
		}

		/// <summary>
		/// Builds a new list of 16 codes on each call, including the date and time stamp columns
		/// that FieldMappings leaves out.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>{
			"BSBASE"
			,"BSTITLE"
			,"BSTYPE"
			,"BSBGTS"
			,"BSCSFLW"
			,"BSCNTL"
			,"BSINGL"
			,"BSSUMM"
			,"BSCTLTY"
			,"BSWRNLV"
			,"BSICSTS"
			,"BSOSTMP"
			,"BSDSTMP"
			,"BSTSTMP"
			,"BSRWID"
			,"BSRWVR"
			};
		}

		/// <summary>
		/// Each supported key has one column. For example, GetKeyFields(18) returns a list holding
		/// only "BSRWID". Key numbers other than 0, 18 and 19 throw NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List<string>();
			switch(keyNum)
			{
				case(0):
					keyFields.Add("BSBASE");
				break;
				case(18):
					keyFields.Add("BSRWID");
				break;
				case(19):
					keyFields.Add("BSRWVR");
				break;
				default:
					throw new NotImplementedException();
			}
			return keyFields;
		}
			/// <summary>
			/// Unknown field names and objects that are not GLMBaseAccount are ignored. The casts
			/// unbox, so the value must be the exact boxed type: a boxed int for BSTYPE throws
			/// InvalidCastException, and null for a short or bool column throws
			/// NullReferenceException. String columns accept null.
			/// </summary>
			public void SetField(object dataObject, string fieldName, object value)
		{
			var item = dataObject as VelreLor.AccountingCore.Entities.GLMBaseAccount;
			if( item != null )
			{
				switch (fieldName)
				{
	  				case "BSBASE" : //Base Account 
					{
	  					item.Base_Account = (string)value;
	 					break;
					}
	  				case "BSTITLE" : //Base Account Title 
					{
	  					item.Base_Account_Title = (string)value;
	 					break;
					}
	  				case "BSTYPE" : //Base Account Type 
					{
	  					item.Base_Account_Type = (short)value;
	 					break;
					}
	  				case "BSBGTS" : //Base Store Budgets 
					{
	  					item.Base_Store_Budgets = (bool)value;
	 					break;
					}
	  				case "BSCSFLW" : //Base Store Debit Activity 
					{
	  					item.Base_Store_Debit_Activity = (bool)value;
	 					break;
					}
	  				case "BSCNTL" : //Base Control Account 
					{
	  					item.Base_Control_Account = (bool)value;
	 					break;
					}
	  				case "BSINGL" : //Allow entry in GL 
					{
	  					item.Allow_entry_in_GL = (bool)value;
	 					break;
					}
	  				case "BSSUMM" : //Summarize Activity Ledger 
					{
	  					item.Summarize_Activity_Ledger = (bool)value;
	 					break;
					}
	  				case "BSCTLTY" : //Control Account Type 
					{
	  					item.Control_Account_Type = (short)value;
	 					break;
					}
	  				case "BSWRNLV" : //Warning Level 
					{
	  					item.Warning_Level = (short)value;
	 					break;
					}
	  				case "BSICSTS" : //Intercompany Status 
					{
	  					item.Intercompany_Status = (short)value;
	 					break;
					}
	  				case "BSOSTMP" : //Operator Stamp 
					{
	  					item.Operator_Stamp = (string)value;
	 					break;
					}
	  				case "BSDSTMP" : //Creation Date Stamp 
					{
	  					// Only the date part comes from the value; hour, minute and second come
	  					// from the existing stamp, and milliseconds become zero. Because each
	  					// stamp setter keeps the other half, the date and time columns can be set
	  					// in either order.
	  					var newValue = (DateTime)value;
	  					item.DateTimeStamp = new DateTime( newValue.Year, newValue.Month, newValue.Day, item.DateTimeStamp.Hour, item.DateTimeStamp.Minute, item.DateTimeStamp.Second );
	 					break;
					}
	  				case "BSTSTMP" : //Creation Time Stamp 
					{
	  					var newValue = (DateTime)value;
	  					item.DateTimeStamp = new DateTime( item.DateTimeStamp.Year, item.DateTimeStamp.Month, item.DateTimeStamp.Day, newValue.Hour, newValue.Minute, newValue.Second );
	 					break;
					}
	  				case "BSRWID" : //Row ID 
					{
	  					item.Row_ID = (string)value;
	 					break;
					}
	  				case "BSRWVR" : //Row Version 
					{
	  					item.Row_Version = (string)value;
	 					break;
					}
	  				default:
		 				break;
				}
			}
		}

		/// <summary>
		/// Returns null for unknown names or other object types; short and bool values come back
		/// boxed.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			var result = (object)null;
			var item = dataObject as VelreLor.AccountingCore.Entities.GLMBaseAccount;
			if( item != null )
			{
				switch (fieldName)
				{
	  				case "BSBASE" : //Base Account 
					{
						result = item.Base_Account;
					}
					break;
	  				case "BSTITLE" : //Base Account Title 
					{
						result = item.Base_Account_Title;
					}
					break;
	  				case "BSTYPE" : //Base Account Type 
					{
						result = item.Base_Account_Type;
					}
					break;
	  				case "BSBGTS" : //Base Store Budgets 
					{
						result = item.Base_Store_Budgets;
					}
					break;
	  				case "BSCSFLW" : //Base Store Debit Activity 
					{
						result = item.Base_Store_Debit_Activity;
					}
					break;
	  				case "BSCNTL" : //Base Control Account 
					{
						result = item.Base_Control_Account;
					}
					break;
	  				case "BSINGL" : //Allow entry in GL 
					{
						result = item.Allow_entry_in_GL;
					}
					break;
	  				case "BSSUMM" : //Summarize Activity Ledger 
					{
						result = item.Summarize_Activity_Ledger;
					}
					break;
	  				case "BSCTLTY" : //Control Account Type 
					{
						result = item.Control_Account_Type;
					}
					break;
	  				case "BSWRNLV" : //Warning Level 
					{
						result = item.Warning_Level;
					}
					break;
	  				case "BSICSTS" : //Intercompany Status 
					{
						result = item.Intercompany_Status;
					}
					break;
	  				case "BSOSTMP" : //Operator Stamp 
					{
						result = item.Operator_Stamp;
					}
					break;
	  				case "BSDSTMP" : //Creation Date Stamp 
					{
						// Both stamp columns return the whole DateTimeStamp, so the caller must
						// take the date or time part itself.
						result = item.DateTimeStamp;
					}
					break;
	  				case "BSTSTMP" : //Creation Time Stamp 
					{
						result = item.DateTimeStamp;
					}
					break;
	  				case "BSRWID" : //Row ID 
					{
						result = item.Row_ID;
					}
					break;
	  				case "BSRWVR" : //Row Version 
					{
						result = item.Row_Version;
					}
					break;
	  				default:
		 				break;
				}
			}
			return result;
		}

		/// <summary>
		/// The lookup uses the dictionary's default, case-sensitive comparer. For example,
		/// "Warning_Level" gives "BSWRNLV", while an unknown name returns null instead of throwing.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
                throw new ArgumentNullException("propertyName");
			string result;
			FieldMappings.TryGetValue(propertyName, out result);
			return result;
		}
	}
}
