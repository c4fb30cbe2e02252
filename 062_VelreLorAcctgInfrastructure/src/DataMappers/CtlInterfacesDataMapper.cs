/*
 * Maps the CtlInterfaces entity to and from the column names of a Sage CRE data layer, so the data
 * layer can fill or read the entity one column at a time. FieldMappings gives the column for a
 * property, GetFields lists the seven columns, and GetKeyFields names the columns in each numbered
 * key. SetField and GetField switch on the column name to reach the typed property. BeginLoadData
 * and EndLoadData pass load notifications to entities that implement INotifyLoadData.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class CtlInterfacesDataMapper : Sage.Data.CRE.IEnhancedDataMapper, Sage.Data.CRE.IDataMapper
	{
		/// <summary>
		/// Seven property-to-column pairs, with the two row columns prefixed C. GetFieldMapping
		/// reads this dictionary only, so each entry needs matching cases in SetField and GetField.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>
		{
			{
				"source_application",
				"SRCAPPL"
			},
			{
				"destination_application",
				"DSTAPPL"
			},
			{
				"create_entries",
				"CRTENTR"
			},
			{
				"update_control",
				"UPDCTRL"
			},
			{
				"control_totals",
				"CTRLTOT"
			},
			{
				"Row_ID",
				"CRWID"
			},
			{
				"Row_Version",
				"CRWVR"
			}
		};

		/// <summary>
		/// Inverse of FieldMappings; entries must mirror it pair for pair.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> ReverseFieldMappings = new System.Collections.Generic.Dictionary<string, string>
		{
			{
				"SRCAPPL",
				"source_application"
			},
			{
				"DSTAPPL",
				"destination_application"
			},
			{
				"CRTENTR",
				"create_entries"
			},
			{
				"UPDCTRL",
				"update_control"
			},
			{
				"CTRLTOT",
				"control_totals"
			},
			{
				"CRWID",
				"Row_ID"
			},
			{
				"CRWVR",
				"Row_Version"
			}
		};

		private readonly System.Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

		public CtlInterfacesDataMapper(System.Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		public void BeginLoadData(object dataObject)
		{
			// Only objects that implement INotifyLoadData are notified; others are skipped
			// silently.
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
				"SRCAPPL",
				"DSTAPPL",
				"CRTENTR",
				"UPDCTRL",
				"CTRLTOT",
				"CRWID",
				"CRWVR"
			};
		}

		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			var list = new System.Collections.Generic.List<string>();

			// Key 0 is the composite of SRCAPPL and DSTAPPL, so a key value needs both application
			// names. Keys 3 and 4 are the row id and row version. Numbers 1, 2 and anything else
			// throw NotImplementedException.
			switch (keyNum)
			{
				case 0:
					list.Add("SRCAPPL");
					list.Add("DSTAPPL");

					break;
				case 3:
					list.Add("CRWID");

					break;
				case 4:
					list.Add("CRWVR");

					break;
				default:
					throw new System.NotImplementedException();
			}

			return list;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			// A null or differently typed object, or an unknown column name, sets nothing and
			// raises no error.
			VelreLor.AccountingCore.Entities.CtlInterfaces ctlInterfacesJournal = dataObject as VelreLor.AccountingCore.Entities.CtlInterfaces;

			if (ctlInterfacesJournal != null)
			{
				switch (fieldName)
				{
					case "SRCAPPL":
						ctlInterfacesJournal.source_application = (System.String)value;

						break;
					case "DSTAPPL":
						ctlInterfacesJournal.destination_application = (System.String)value;

						break;
					case "CRTENTR":
						ctlInterfacesJournal.create_entries = (System.Boolean)value;

						break;
					case "UPDCTRL":
						// UPDCTRL unboxes to a signed Int16, unlike the unsigned codes in the
						// other mappers. A boxed UInt16 or int here throws InvalidCastException,
						// as does null, and CRTENTR and CTRLTOT need boxed bools.
						ctlInterfacesJournal.update_control = (System.Int16)value;

						break;
					case "CTRLTOT":
						ctlInterfacesJournal.control_totals = (System.Boolean)value;

						break;
					case "CRWID":
                        ctlInterfacesJournal.Row_ID = (System.String)value;

						break;
					case "CRWVR":
						ctlInterfacesJournal.Row_Version = (System.String)value;

						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			VelreLor.AccountingCore.Entities.CtlInterfaces ctlInterfacesJournal = dataObject as VelreLor.AccountingCore.Entities.CtlInterfaces;
			// Null is returned for a mismatched object or an unknown column. Int16 and bool values
			// come back boxed.
			object result = null;

			if (ctlInterfacesJournal != null)
			{
				switch (fieldName)
				{
					case "SRCAPPL":
						result = ctlInterfacesJournal.source_application;

						break;
					case "DSTAPPL":
						result = ctlInterfacesJournal.destination_application;

						break;
					case "CRTENTR":
						result = ctlInterfacesJournal.create_entries;

						break;
					case "UPDCTRL":
						result = ctlInterfacesJournal.update_control;

						break;
					case "CTRLTOT":
						result = ctlInterfacesJournal.control_totals;

						break;
					case "CRWID":
						result = ctlInterfacesJournal.Row_ID;

						break;
					case "CRWVR":
						result = ctlInterfacesJournal.Row_Version;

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

			// A property name not in FieldMappings yields null, while a null name throws
			// ArgumentNullException.
			FieldMappings.TryGetValue(propertyName, out string result);

			return result;
		}
	}
}
