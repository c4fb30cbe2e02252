/*
 * Maps the CtlSections entity to and from the column names of a Sage CRE data layer, so its nine
 * columns can be read into or written from the entity by name. FieldMappings turns a property name
 * into a column name, and GetFields lists the same nine columns in the same order. Unlike the
 * other mappers, it has no row id or row version columns and only one key. SetField and GetField
 * switch on the column name and cast to or read from the typed property, and the load-notification
 * pair reaches entities that implement INotifyLoadData.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class CtlSectionsDataMapper : Sage.Data.CRE.IEnhancedDataMapper, Sage.Data.CRE.IDataMapper
	{
		/// <summary>
		/// Property names on the left and column names on the right. The property names Type,
		/// Length and Decimal match only with this exact casing, because the default comparer is
		/// case-sensitive.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>
		{
			{
				"Field_Code",
				"FLDCODE"
			},
			{
				"Section",
				"SECTION"
			},
			{
				"Description",
				"CNDESC"
			},
			{
				"Type",
				"CSTYPE"
			},
			{
				"Length",
				"CSLEN"
			},
			{
				"Punctuation",
				"CNPUNCT"
			},
			{
				"Decimal",
				"CNTDEC"
			},
			{
				"Right_Justify",
				"CNTRJ"
			},
			{
				"Capitals",
				"CNTCAP"
			}
		};

		/// <summary>
		/// Column-to-property inverse of FieldMappings; change both together.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> ReverseFieldMappings = new System.Collections.Generic.Dictionary<string, string>
		{
			{
				"FLDCODE",
				"Field_Code"
			},
			{
				"SECTION",
				"Section"
			},
			{
				"CNDESC",
				"Description"
			},
			{
				"CSTYPE",
				"Type"
			},
			{
				"CSLEN",
				"Length"
			},
			{
				"CNPUNCT",
				"Punctuation"
			},
			{
				"CNTDEC",
				"Decimal"
			},
			{
				"CNTRJ",
				"Right_Justify"
			},
			{
				"CNTCAP",
				"Capitals"
			}
		};

		private readonly System.Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

		public CtlSectionsDataMapper(System.Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		public void BeginLoadData(object dataObject)
		{
			// No call is made when the object lacks INotifyLoadData.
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
				"FLDCODE",
				"SECTION",
				"CNDESC",
				"CSTYPE",
				"CSLEN",
				"CNPUNCT",
				"CNTDEC",
				"CNTRJ",
				"CNTCAP"
			};
		}

		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			var list = new System.Collections.Generic.List<string>();

			// Only key 0 exists, the composite of FLDCODE and SECTION. Any other number throws
			// NotImplementedException, including 7, which the custom-list mapper accepts.
			if (keyNum == 0)
			{
				list.Add("FLDCODE");
				list.Add("SECTION");
			}
			else
			{
				throw new System.NotImplementedException();
			}

			return list;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			// A null or other-typed object, or an unknown column name, is ignored without error.
			VelreLor.AccountingCore.Entities.CtlSections ctlSectionsJournal = dataObject as VelreLor.AccountingCore.Entities.CtlSections;

			if (ctlSectionsJournal != null)
			{
				switch (fieldName)
				{
					case "FLDCODE":
						// FLDCODE, SECTION, CSTYPE and CSLEN all unbox to UInt16, so each must
						// arrive as a boxed UInt16 and never null. CNTDEC is a string column
						// despite its Decimal property name, and CNTRJ and CNTCAP take boxed
						// bools.
						ctlSectionsJournal.Field_Code = (System.UInt16)value;

						break;
					case "SECTION":
						ctlSectionsJournal.Section = (System.UInt16)value;

						break;
					case "CNDESC":
						ctlSectionsJournal.Description = (System.String)value;

						break;
					case "CSTYPE":
						ctlSectionsJournal.Type = (System.UInt16)value;

						break;
					case "CSLEN":
						ctlSectionsJournal.Length = (System.UInt16)value;

						break;
					case "CNPUNCT":
						ctlSectionsJournal.Punctuation = (System.String)value;

						break;
					case "CNTDEC":
						ctlSectionsJournal.Decimal = (System.String)value;

						break;
					case "CNTRJ":
						ctlSectionsJournal.Right_Justify = (System.Boolean)value;

						break;
					case "CNTCAP":
						ctlSectionsJournal.Capitals = (System.Boolean)value;

						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			VelreLor.AccountingCore.Entities.CtlSections ctlSectionsJournal = dataObject as VelreLor.AccountingCore.Entities.CtlSections;
			// Null for a mismatched object or unknown column. The UInt16 and bool properties are
			// returned boxed.
			object result = null;

			if (ctlSectionsJournal != null)
			{
				switch (fieldName)
				{
					case "FLDCODE":
						result = ctlSectionsJournal.Field_Code;

						break;
					case "SECTION":
						result = ctlSectionsJournal.Section;

						break;
					case "CNDESC":
						result = ctlSectionsJournal.Description;

						break;
					case "CSTYPE":
						result = ctlSectionsJournal.Type;

						break;
					case "CSLEN":
						result = ctlSectionsJournal.Length;

						break;
					case "CNPUNCT":
						result = ctlSectionsJournal.Punctuation;

						break;
					case "CNTDEC":
						result = ctlSectionsJournal.Decimal;

						break;
					case "CNTRJ":
						result = ctlSectionsJournal.Right_Justify;

						break;
					case "CNTCAP":
						result = ctlSectionsJournal.Capitals;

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

			// Unknown property names give null; only a null name throws.
			FieldMappings.TryGetValue(propertyName, out string result);

			return result;
		}
	}
}
