/*
 * Maps the CtlCustomList entity to and from the column names of a Sage CRE data layer, so a record
 * can be read into or written out of the entity by column name. FieldMappings turns a property
 * name into a column name, GetFields lists the six columns, and GetKeyFields names the columns in
 * each numbered key. SetField and GetField switch on the column name to reach the typed property.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class CtlCustomListDataMapper : Sage.Data.CRE.IEnhancedDataMapper, Sage.Data.CRE.IDataMapper
	{
		/// <summary>
		/// Keyed by entity property name, with the column name as the value. GetFieldMapping reads
		/// only this dictionary, so a column added here also needs cases in SetField and GetField
		/// and an entry in GetFields, or its values are silently skipped.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>
		{
			{
				"Field_Code",
				"FLDCOD"
			},
			{
				"List_Index",
				"LSTIDX"
			},
			{
				"List_Item",
				"LSTITEM"
			},
			{
				"List_Default",
				"LSTDEF"
			},
			{
				"Row_ID",
				"LRWID"
			},
			{
				"Row_Version",
				"LRWVR"
			}
		};

		/// <summary>
		/// The same six pairs reversed, from column name to property name; keep it in step with
		/// FieldMappings.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> ReverseFieldMappings = new System.Collections.Generic.Dictionary<string, string>
		{
			{
				"FLDCOD",
				"Field_Code"
			},
			{
				"LSTIDX",
				"List_Index"
			},
			{
				"LSTITEM",
				"List_Item"
			},
			{
				"LSTDEF",
				"List_Default"
			},
			{
				"LRWID",
				"Row_ID"
			},
			{
				"LRWVR",
				"Row_Version"
			}
		};

		private readonly System.Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

		public CtlCustomListDataMapper(System.Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		public void BeginLoadData(object dataObject)
		{
			// Objects that do not implement INotifyLoadData get no call, so this is a no-op for
			// them.
			Sage.Data.CRE.INotifyLoadData notifyLoadData = dataObject as Sage.Data.CRE.INotifyLoadData;

			if (notifyLoadData != null)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			Sage.Data.CRE.INotifyLoadData notifyLoadData = dataObject as Sage.Data.CRE.INotifyLoadData;

			if (notifyLoadData != null)
			{
				notifyLoadData.EndLoadData();
			}
		}

		public System.Collections.Generic.IEnumerable<string> GetFields()
		{
			return new System.Collections.Generic.List<string>
			{
				"FLDCOD",
				"LSTIDX",
				"LSTITEM",
				"LSTDEF",
				"LRWID",
				"LRWVR"
			};
		}

		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			var list = new System.Collections.Generic.List<string>();

			// Key 0 is the composite of FLDCOD and LSTIDX, and keys 7 and 8 hold one row column
			// each, so GetKeyFields(7) returns ["LRWID"]. Any other number, such as 1, throws
			// NotImplementedException.
			switch (keyNum)
			{
				case 0:
					list.Add("FLDCOD");
					list.Add("LSTIDX");

					break;
				case 7:
					list.Add("LRWID");

					break;
				case 8:
					list.Add("LRWVR");

					break;
				default:
					throw new System.NotImplementedException();
			}

			return list;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			// A null or differently typed dataObject sets nothing, and an unknown column name
			// falls through the switch without error.
			VelreLor.AccountingCore.Entities.CtlCustomList ctlCustomListJournal = dataObject as VelreLor.AccountingCore.Entities.CtlCustomList;

			if (ctlCustomListJournal != null)
			{
				switch (fieldName)
				{
					case "FLDCOD":
						// These are unboxing casts, so the value must be boxed as exactly this
						// type. A boxed int for FLDCOD throws InvalidCastException, and null
						// throws on value-type fields, while the string fields accept null.
						ctlCustomListJournal.Field_Code = (System.UInt16)value;

						break;
					case "LSTIDX":
						ctlCustomListJournal.List_Index = (System.UInt32)value;

						break;
					case "LSTITEM":
						ctlCustomListJournal.List_Item = (System.String)value;

						break;
					case "LSTDEF":
						ctlCustomListJournal.List_Default = (System.Boolean)value;

						break;
					case "LRWID":
                        ctlCustomListJournal.Row_ID = (System.String)value;

						break;
					case "LRWVR":
						ctlCustomListJournal.Row_Version = (System.String)value;

						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			VelreLor.AccountingCore.Entities.CtlCustomList ctlCustomListJournal = dataObject as VelreLor.AccountingCore.Entities.CtlCustomList;
			// Stays null for a wrong object type or an unknown column, which looks the same as a
			// stored null string. Value-type properties come back boxed.
			object result = null;

			if (ctlCustomListJournal != null)
			{
				switch (fieldName)
				{
					case "FLDCOD":
						result = ctlCustomListJournal.Field_Code;

						break;
					case "LSTIDX":
						result = ctlCustomListJournal.List_Index;

						break;
					case "LSTITEM":
						result = ctlCustomListJournal.List_Item;

						break;
					case "LSTDEF":
						result = ctlCustomListJournal.List_Default;

						break;
					case "LRWID":
						result = ctlCustomListJournal.Row_ID;

						break;
					case "LRWVR":
						result = ctlCustomListJournal.Row_Version;

						break;
				}
			}

			return result;
		}

		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
			{
				throw new System.ArgumentNullException(nameof(propertyName));
			}

			// An unknown property name gives null rather than an exception; only a null name
			// throws.
			FieldMappings.TryGetValue(propertyName, out string result);

			return result;
		}
	}
}
