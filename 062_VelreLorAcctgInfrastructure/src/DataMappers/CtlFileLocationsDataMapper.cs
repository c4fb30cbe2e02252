/*
 * Maps the CtlFileLocations entity to and from the column names of a Sage CRE data layer, so a
 * record can move between the entity and its columns by name. FieldMappings gives the column for a
 * property, GetFields lists the six columns, and GetKeyFields names the columns in each numbered
 * key. SetField and GetField switch on the column name and cast to or read from the matching
 * property. The load-notification pair reaches the entity only when it implements INotifyLoadData.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class CtlFileLocationsDataMapper : Sage.Data.CRE.IEnhancedDataMapper, Sage.Data.CRE.IDataMapper
	{
		/// <summary>
		/// Lookups use the dictionary's default case-sensitive comparer.
		/// GetFieldMapping("file_code") returns "FILECOD", but GetFieldMapping("File_Code") returns
		/// null.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>
		{
			{
				"file_abbreviation",
				"FILEABR"
			},
			{
				"file_code",
				"FILECOD"
			},
			{
				"ask_name",
				"ASKNAME"
			},
			{
				"data_path",
				"DATAPTH"
			},
			{
				"Row_ID",
				"FRWID"
			},
			{
				"Row_Version",
				"FRWVR"
			}
		};

		/// <summary>
		/// The inverse of FieldMappings, from column to property; a renamed column must change in
		/// both.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> ReverseFieldMappings = new System.Collections.Generic.Dictionary<string, string>
		{
			{
				"FILEABR",
				"file_abbreviation"
			},
			{
				"FILECOD",
				"file_code"
			},
			{
				"ASKNAME",
				"ask_name"
			},
			{
				"DATAPTH",
				"data_path"
			},
			{
				"FRWID",
				"Row_ID"
			},
			{
				"FRWVR",
				"Row_Version"
			}
		};

		private readonly System.Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

		public CtlFileLocationsDataMapper(System.Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		public void BeginLoadData(object dataObject)
		{
			// Without INotifyLoadData on the object, nothing happens.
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
				"FILEABR",
				"FILECOD",
				"ASKNAME",
				"DATAPTH",
				"FRWID",
				"FRWVR"
			};
		}

		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			var list = new System.Collections.Generic.List<string>();

			// Key 0 is the single column FILEABR, and keys 1 and 2 are the row id and row version
			// columns, so GetKeyFields(2) returns ["FRWVR"]. Any other number, such as 3, throws
			// NotImplementedException.
			switch (keyNum)
			{
				case 0:
					list.Add("FILEABR");

					break;
				case 1:
					list.Add("FRWID");

					break;
				case 2:
					list.Add("FRWVR");

					break;
				default:
					throw new System.NotImplementedException();
			}

			return list;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			// A null or differently typed object, or an unknown column name, leaves the entity
			// untouched with no error.
			VelreLor.AccountingCore.Entities.CtlFileLocations ctlFileLocationsJournal = dataObject as VelreLor.AccountingCore.Entities.CtlFileLocations;

			if (ctlFileLocationsJournal != null)
			{
				switch (fieldName)
				{
					case "FILEABR":
						ctlFileLocationsJournal.file_abbreviation = (System.String)value;

						break;
					case "FILECOD":
						// Unboxing casts: FILECOD must arrive as a boxed UInt16 and ASKNAME as a
						// boxed bool, or the cast throws. The string columns also take null.
						ctlFileLocationsJournal.file_code = (System.UInt16)value;

						break;
					case "ASKNAME":
						ctlFileLocationsJournal.ask_name = (System.Boolean)value;

						break;
					case "DATAPTH":
						ctlFileLocationsJournal.data_path = (System.String)value;

						break;
					case "FRWID":
                        ctlFileLocationsJournal.Row_ID = (System.String)value;

						break;
					case "FRWVR":
						ctlFileLocationsJournal.Row_Version = (System.String)value;

						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			VelreLor.AccountingCore.Entities.CtlFileLocations ctlFileLocationsJournal = dataObject as VelreLor.AccountingCore.Entities.CtlFileLocations;
			// Returned as null when the object or the column name does not match, so a null result
			// is ambiguous for the string columns.
			object result = null;

			if (ctlFileLocationsJournal != null)
			{
				switch (fieldName)
				{
					case "FILEABR":
						result = ctlFileLocationsJournal.file_abbreviation;

						break;
					case "FILECOD":
						result = ctlFileLocationsJournal.file_code;

						break;
					case "ASKNAME":
						result = ctlFileLocationsJournal.ask_name;

						break;
					case "DATAPTH":
						result = ctlFileLocationsJournal.data_path;

						break;
					case "FRWID":
						result = ctlFileLocationsJournal.Row_ID;

						break;
					case "FRWVR":
						result = ctlFileLocationsJournal.Row_Version;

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

			// Returns null for a name not in FieldMappings; only a null argument throws.
			FieldMappings.TryGetValue(propertyName, out string result);

			return result;
		}
	}
}
