/*
 * Holds one custom list entry as an entity whose values sit in a private struct, with each setter
 * passing its property name to OnPropertyChanged. An entry is identified by Field_Code and
 * List_Index, which PrimaryKey combines into a new CtlCustomListKey on every read. Each property
 * carries a PervasiveIdentifier attribute with a short identifier, and a static dictionary gives
 * lowercase display labels by exact property name.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{
	public class CtlCustomList : EntityBase<CtlCustomListKey>
	{
		#region Instance Data
		
		private CtlCustomListData _data;
		
		#endregion

		#region Keys

		public override CtlCustomListKey PrimaryKey
		{
			get
			{
				return new CtlCustomListKey
				{
					Field_Code = Field_Code,
					List_Index = List_Index,
				};
			}
			// Assigns both parts through their setters, which makes OnPropertyChanged calls for
			// Field_Code, List_Index and then PrimaryKey; a null key throws before anything
			// changes.
			set
			{
				Field_Code = value.Field_Code;
				List_Index = value.List_Index;
				OnPropertyChanged("PrimaryKey");
			}
		}

		#endregion

		#region Field mappings
		
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
		{
			{ "Field_Code", "field code" },
			{ "List_Index", "list index" },
			{ "List_Item", "list item" },
			{ "List_Default", "list default" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" },
		};

		/// <summary>
		/// Returns null for any name missing from the dictionary, such as "field_code", because
		/// matching is case-sensitive; a null name throws ArgumentNullException.
		/// </summary>
		public static string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null)
			{
				throw new System.ArgumentNullException("propertyName");
			}

			string result;
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);

			return result;
		}
		
		#endregion

		#region Properties
		
		[PervasiveIdentifier("FLDCOD")]
		public ushort Field_Code
		{
			get { return _data.Field_Code; }
			set
			{
				_data.Field_Code = value;
				OnPropertyChanged("Field_Code");
			}
		}
		
		/// <summary>
		/// List_Index is unsigned, so it runs from 0 to uint.MaxValue, and an unset entry reads 0.
		/// </summary>
		[PervasiveIdentifier("LSTIDX")]
		public uint List_Index
		{
			get { return _data.List_Index; }
			set
			{
				_data.List_Index = value;
				OnPropertyChanged("List_Index");
			}
		}
		
		[PervasiveIdentifier("LSTITEM")]
		public string List_Item
		{
			get { return _data.List_Item; }
			set
			{
				_data.List_Item = value;
				OnPropertyChanged("List_Item");
			}
		}
		
		[PervasiveIdentifier("LSTDEF")]
		public bool List_Default
		{
			get { return _data.List_Default; }
			set
			{
				_data.List_Default = value;
				OnPropertyChanged("List_Default");
			}
		}
		
		[PervasiveIdentifier("LRWID")]
		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}
		
		[PervasiveIdentifier("LRWVR")]
		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}
		#endregion

		private struct CtlCustomListData
		{
			internal ushort Field_Code;
			internal uint List_Index;
			internal string List_Item;
			internal bool List_Default;
			internal string Row_ID;
			internal string Row_Version;
		}
	}

	public class CtlCustomListKey
	{
		public ushort Field_Code
		{
			get;
			set;
		}
		public uint List_Index
		{
			get;
			set;
		}
	}
}
