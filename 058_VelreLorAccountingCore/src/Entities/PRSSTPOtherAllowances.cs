/*
 * Holds ten numbered allowance slots as one entity object, each slot made of a Type, a Value and a
 * Desc string. Every public property reads and writes its matching field in the private struct
 * kept in _data. Each setter stores the value first and then calls the inherited OnPropertyChanged
 * with the property's name. A static dictionary maps each of the 30 property names to a display
 * label, which GetHumanReadableDescription looks up. No call order is needed: a new instance
 * starts with every slot null, and properties can be set in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// OnPropertyChanged is not declared here, so it comes from EntityBase&lt;short&gt; or its
	/// ancestors. The class adds no key or identity members of its own and only carries the thirty
	/// slot strings.
	/// </summary>
	public class PRSSTPOtherAllowances : EntityBase<short>
	{
		/// <summary>
		/// Keys are spelled exactly as the property names. Each label is its key with underscores
		/// turned into spaces, e.g. "Other_Allowance_10_Desc" gives "Other Allowance 10 Desc". A
		/// new property gets no label until an entry is added here. readonly fixes only the field's
		/// reference, so entries added or removed through this public field change every later
		/// lookup.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
		{
			{"Other_Allowance_1_Type", "Other Allowance 1 Type"},
			{"Other_Allowance_1_Value", "Other Allowance 1 Value"},
			{"Other_Allowance_1_Desc", "Other Allowance 1 Desc"},
			{"Other_Allowance_2_Type", "Other Allowance 2 Type"},
			{"Other_Allowance_2_Value", "Other Allowance 2 Value"},
			{"Other_Allowance_2_Desc", "Other Allowance 2 Desc"},
			{"Other_Allowance_3_Type", "Other Allowance 3 Type"},
			{"Other_Allowance_3_Value", "Other Allowance 3 Value"},
			{"Other_Allowance_3_Desc", "Other Allowance 3 Desc"},
			{"Other_Allowance_4_Type", "Other Allowance 4 Type"},
			{"Other_Allowance_4_Value", "Other Allowance 4 Value"},
			{"Other_Allowance_4_Desc", "Other Allowance 4 Desc"},
			{"Other_Allowance_5_Type", "Other Allowance 5 Type"},
			{"Other_Allowance_5_Value", "Other Allowance 5 Value"},
			{"Other_Allowance_5_Desc", "Other Allowance 5 Desc"},
			{"Other_Allowance_6_Type", "Other Allowance 6 Type"},
			{"Other_Allowance_6_Value", "Other Allowance 6 Value"},
			{"Other_Allowance_6_Desc", "Other Allowance 6 Desc"},
			{"Other_Allowance_7_Type", "Other Allowance 7 Type"},
			{"Other_Allowance_7_Value", "Other Allowance 7 Value"},
			{"Other_Allowance_7_Desc", "Other Allowance 7 Desc"},
			{"Other_Allowance_8_Type", "Other Allowance 8 Type"},
			{"Other_Allowance_8_Value", "Other Allowance 8 Value"},
			{"Other_Allowance_8_Desc", "Other Allowance 8 Desc"},
			{"Other_Allowance_9_Type", "Other Allowance 9 Type"},
			{"Other_Allowance_9_Value", "Other Allowance 9 Value"},
			{"Other_Allowance_9_Desc", "Other Allowance 9 Desc"},
			{"Other_Allowance_10_Type", "Other Allowance 10 Type"},
			{"Other_Allowance_10_Value", "Other Allowance 10 Value"},
			{"Other_Allowance_10_Desc", "Other Allowance 10 Desc"}
		};

		/// <summary>
		/// Gets short description of entity properties
		/// </summary>
		/// <param name="propertyName">entity property name</param>
		/// <returns>property description</returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// A null name fails here with an ArgumentNullException that names propertyName, before
			// it reaches the dictionary.
			if (propertyName is null)
				throw new ArgumentNullException(nameof(propertyName));
			// The bool returned by TryGetValue is ignored. For a name not in the map, result stays
			// at its default, so the method returns null rather than throwing. The default string
			// comparer makes the lookup case-sensitive: "Other_Allowance_1_Type" returns "Other
			// Allowance 1 Type", while "other_allowance_1_type" returns null.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string result);
			return result;
		}

		/// <summary>
		/// Keeps all thirty backing strings together in one value type, so the entity's whole state
		/// lives in the single _data field. Its default value has every string null.
		/// </summary>
		private struct PRSSTPOtherAllowancesData
		{
			internal string Other_Allowance_1_Type;
			internal string Other_Allowance_1_Value;
			internal string Other_Allowance_1_Desc;
			internal string Other_Allowance_2_Type;
			internal string Other_Allowance_2_Value;
			internal string Other_Allowance_2_Desc;
			internal string Other_Allowance_3_Type;
			internal string Other_Allowance_3_Value;
			internal string Other_Allowance_3_Desc;
			internal string Other_Allowance_4_Type;
			internal string Other_Allowance_4_Value;
			internal string Other_Allowance_4_Desc;
			internal string Other_Allowance_5_Type;
			internal string Other_Allowance_5_Value;
			internal string Other_Allowance_5_Desc;
			internal string Other_Allowance_6_Type;
			internal string Other_Allowance_6_Value;
			internal string Other_Allowance_6_Desc;
			internal string Other_Allowance_7_Type;
			internal string Other_Allowance_7_Value;
			internal string Other_Allowance_7_Desc;
			internal string Other_Allowance_8_Type;
			internal string Other_Allowance_8_Value;
			internal string Other_Allowance_8_Desc;
			internal string Other_Allowance_9_Type;
			internal string Other_Allowance_9_Value;
			internal string Other_Allowance_9_Desc;
			internal string Other_Allowance_10_Type;
			internal string Other_Allowance_10_Value;
			internal string Other_Allowance_10_Desc;
		}

		/// <summary>
		/// This is a field rather than a property, so the setters' _data.X = value assignments
		/// change the stored struct in place. Through a property, each write would go to a copy and
		/// be lost.
		/// </summary>
		private PRSSTPOtherAllowancesData _data;

		/// <summary>
		/// Sets nothing, so all thirty properties return null until assigned.
		/// </summary>
		public PRSSTPOtherAllowances()
		{
		}

		/// <summary>
		/// Like every property below, the getter returns the struct field unchanged. The setter
		/// accepts any string, null included, with no parsing or range check.
		/// </summary>
		public string Other_Allowance_1_Type
		{
			get => _data.Other_Allowance_1_Type;
			set
			{
				// The value is stored before the notification, so anything reached through
				// OnPropertyChanged that reads this property back sees the new value.
				_data.Other_Allowance_1_Type = value;
				// The name here is a literal, not nameof, so renaming the property changes neither
				// this string nor the dictionary key. Keep all three spelled the same. The old
				// value is not compared, so assigning the same string again still notifies.
				OnPropertyChanged("Other_Allowance_1_Type");
			}
		}

		public string Other_Allowance_1_Value
		{
			get => _data.Other_Allowance_1_Value;
			set
			{
				_data.Other_Allowance_1_Value = value;
				OnPropertyChanged("Other_Allowance_1_Value");
			}
		}

		public string Other_Allowance_1_Desc
		{
			get => _data.Other_Allowance_1_Desc;
			set
			{
				_data.Other_Allowance_1_Desc = value;
				OnPropertyChanged("Other_Allowance_1_Desc");
			}
		}

		public string Other_Allowance_2_Type
		{
			get => _data.Other_Allowance_2_Type;
			set
			{
				_data.Other_Allowance_2_Type = value;
				OnPropertyChanged("Other_Allowance_2_Type");
			}
		}

		public string Other_Allowance_2_Value
		{
			get => _data.Other_Allowance_2_Value;
			set
			{
				_data.Other_Allowance_2_Value = value;
				OnPropertyChanged("Other_Allowance_2_Value");
			}
		}

		public string Other_Allowance_2_Desc
		{
			get => _data.Other_Allowance_2_Desc;
			set
			{
				_data.Other_Allowance_2_Desc = value;
				OnPropertyChanged("Other_Allowance_2_Desc");
			}
		}

		public string Other_Allowance_3_Type
		{
			get => _data.Other_Allowance_3_Type;
			set
			{
				_data.Other_Allowance_3_Type = value;
				OnPropertyChanged("Other_Allowance_3_Type");
			}
		}

		public string Other_Allowance_3_Value
		{
			get => _data.Other_Allowance_3_Value;
			set
			{
				_data.Other_Allowance_3_Value = value;
				OnPropertyChanged("Other_Allowance_3_Value");
			}
		}

		public string Other_Allowance_3_Desc
		{
			get => _data.Other_Allowance_3_Desc;
			set
			{
				_data.Other_Allowance_3_Desc = value;
				OnPropertyChanged("Other_Allowance_3_Desc");
			}
		}

		public string Other_Allowance_4_Type
		{
			get => _data.Other_Allowance_4_Type;
			set
			{
				_data.Other_Allowance_4_Type = value;
				OnPropertyChanged("Other_Allowance_4_Type");
			}
		}

		public string Other_Allowance_4_Value
		{
			get => _data.Other_Allowance_4_Value;
			set
			{
				_data.Other_Allowance_4_Value = value;
				OnPropertyChanged("Other_Allowance_4_Value");
			}
		}

		public string Other_Allowance_4_Desc
		{
			get => _data.Other_Allowance_4_Desc;
			set
			{
				_data.Other_Allowance_4_Desc = value;
				OnPropertyChanged("Other_Allowance_4_Desc");
			}
		}

		/// <summary>
		/// Each slot's three properties are independent of one another: setting a Type does not
		/// clear, check or fill in that slot's Value or Desc.
		/// </summary>
		public string Other_Allowance_5_Type
		{
			get => _data.Other_Allowance_5_Type;
			set
			{
				_data.Other_Allowance_5_Type = value;
				OnPropertyChanged("Other_Allowance_5_Type");
			}
		}

		public string Other_Allowance_5_Value
		{
			get => _data.Other_Allowance_5_Value;
			set
			{
				_data.Other_Allowance_5_Value = value;
				OnPropertyChanged("Other_Allowance_5_Value");
			}
		}

		public string Other_Allowance_5_Desc
		{
			get => _data.Other_Allowance_5_Desc;
			set
			{
				_data.Other_Allowance_5_Desc = value;
				OnPropertyChanged("Other_Allowance_5_Desc");
			}
		}

		public string Other_Allowance_6_Type
		{
			get => _data.Other_Allowance_6_Type;
			set
			{
				_data.Other_Allowance_6_Type = value;
				OnPropertyChanged("Other_Allowance_6_Type");
			}
		}

		public string Other_Allowance_6_Value
		{
			get => _data.Other_Allowance_6_Value;
			set
			{
				_data.Other_Allowance_6_Value = value;
				OnPropertyChanged("Other_Allowance_6_Value");
			}
		}

		public string Other_Allowance_6_Desc
		{
			get => _data.Other_Allowance_6_Desc;
			set
			{
				_data.Other_Allowance_6_Desc = value;
				OnPropertyChanged("Other_Allowance_6_Desc");
			}
		}

		public string Other_Allowance_7_Type
		{
			get => _data.Other_Allowance_7_Type;
			set
			{
				_data.Other_Allowance_7_Type = value;
				OnPropertyChanged("Other_Allowance_7_Type");
			}
		}

		public string Other_Allowance_7_Value
		{
			get => _data.Other_Allowance_7_Value;
			set
			{
				_data.Other_Allowance_7_Value = value;
				OnPropertyChanged("Other_Allowance_7_Value");
			}
		}

		public string Other_Allowance_7_Desc
		{
			get => _data.Other_Allowance_7_Desc;
			set
			{
				_data.Other_Allowance_7_Desc = value;
				OnPropertyChanged("Other_Allowance_7_Desc");
			}
		}

		public string Other_Allowance_8_Type
		{
			get => _data.Other_Allowance_8_Type;
			set
			{
				_data.Other_Allowance_8_Type = value;
				OnPropertyChanged("Other_Allowance_8_Type");
			}
		}

		public string Other_Allowance_8_Value
		{
			get => _data.Other_Allowance_8_Value;
			set
			{
				_data.Other_Allowance_8_Value = value;
				OnPropertyChanged("Other_Allowance_8_Value");
			}
		}

		public string Other_Allowance_8_Desc
		{
			get => _data.Other_Allowance_8_Desc;
			set
			{
				_data.Other_Allowance_8_Desc = value;
				OnPropertyChanged("Other_Allowance_8_Desc");
			}
		}

		public string Other_Allowance_9_Type
		{
			get => _data.Other_Allowance_9_Type;
			set
			{
				_data.Other_Allowance_9_Type = value;
				OnPropertyChanged("Other_Allowance_9_Type");
			}
		}

		public string Other_Allowance_9_Value
		{
			get => _data.Other_Allowance_9_Value;
			set
			{
				_data.Other_Allowance_9_Value = value;
				OnPropertyChanged("Other_Allowance_9_Value");
			}
		}

		public string Other_Allowance_9_Desc
		{
			get => _data.Other_Allowance_9_Desc;
			set
			{
				_data.Other_Allowance_9_Desc = value;
				OnPropertyChanged("Other_Allowance_9_Desc");
			}
		}

		public string Other_Allowance_10_Type
		{
			get => _data.Other_Allowance_10_Type;
			set
			{
				_data.Other_Allowance_10_Type = value;
				OnPropertyChanged("Other_Allowance_10_Type");
			}
		}

		public string Other_Allowance_10_Value
		{
			get => _data.Other_Allowance_10_Value;
			set
			{
				_data.Other_Allowance_10_Value = value;
				OnPropertyChanged("Other_Allowance_10_Value");
			}
		}

		/// <summary>
		/// This is the last of the thirty properties. The ten slots are fixed members, so an
		/// eleventh would need a struct field, a property and a dictionary entry.
		/// </summary>
		public string Other_Allowance_10_Desc
		{
			get => _data.Other_Allowance_10_Desc;
			set
			{
				_data.Other_Allowance_10_Desc = value;
				OnPropertyChanged("Other_Allowance_10_Desc");
			}
		}
	}
}
