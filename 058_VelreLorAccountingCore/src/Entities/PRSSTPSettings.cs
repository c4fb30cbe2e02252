/*
 * Holds 38 string settings as one entity object. They come in pairs, where a name ending in _Type
 * or _Typ sits beside a name ending in _ID. Each public property reads and writes its matching
 * field in the private struct held in _data. Each setter stores the value first and then calls the
 * inherited OnPropertyChanged with the property's name. A static dictionary maps every property
 * name to a display label, which GetHumanReadableDescription looks up. A new instance has every
 * setting null, and nothing requires the properties to be set in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// OnPropertyChanged is not declared in this class, so it comes from EntityBase&lt;short&gt; or
	/// its ancestors. The class adds no key or identity members of its own.
	/// </summary>
	public class PRSSTPSettings : EntityBase<short>
	{
		/// <summary>
		/// There are 38 entries, one per property, and the keys match the property names character
		/// for character. Each label is its key with underscores turned into spaces, and
		/// abbreviations are kept as they are: "Txbl_Fringe_Benefits_ID" gives "Txbl Fringe
		/// Benefits ID". The comma after the last entry is allowed in a collection initializer.
		/// readonly fixes only the reference, so entries changed through this public field affect
		/// every later lookup.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
		{
			{"Lump_Sum_A_Pay_ID_Type", "Lump Sum A Pay ID Type"},
			{"Lump_Sum_A_Pay_ID", "Lump Sum A Pay ID"},
			{"Lump_Sum_B_Pay_ID_Type", "Lump Sum B Pay ID Type"},
			{"Lump_Sum_B_Pay_ID", "Lump Sum B Pay ID"},
			{"Lump_Sum_C_Pay_ID_Type", "Lump Sum C Pay ID Type"},
			{"Lump_Sum_C_Pay_ID", "Lump Sum C Pay ID"},
			{"Lump_Sum_D_Pay_ID_Type", "Lump Sum D Pay ID Type"},
			{"Lump_Sum_D_Pay_ID", "Lump Sum D Pay ID"},
			{"Lump_Sum_E_Pay_ID_Type", "Lump Sum E Pay ID Type"},
			{"Lump_Sum_E_Pay_ID", "Lump Sum E Pay ID"},
			{"CDEP_Pay_ID_Type", "CDEP Pay ID Type"},
			{"CDEP_Pay_ID", "CDEP Pay ID"},
			{"Ex_Foreign_Income_ID_Type", "Ex Foreign Income ID Type"},
			{"Ex_Foreign_Income_ID", "Ex Foreign Income ID"},
			{"Car_Allowance_Pay_ID_Type", "Car Allowance Pay ID Type"},
			{"Car_Allowance_Pay_ID", "Car Allowance Pay ID"},
			{"Trnprt_Allwn_Pay_ID_Type", "Trnprt Allwn Pay ID Type"},
			{"Trnsprt_Allowance_Pay_ID", "Trnsprt Allowance Pay ID"},
			{"Laundr_Allwn_Pay_ID_Type", "Laundr Allwn Pay ID Type"},
			{"Laundry_Allowance_Pay_ID", "Laundry Allowance Pay ID"},
			{"Meals_Allwnc_Pay_ID_Type", "Meals Allwnc Pay ID Type"},
			{"Meals_Allowance_Pay_ID", "Meals Allowance Pay ID"},
			{"Travel_Allwn_Pay_ID_Type", "Travel Allwn Pay ID Type"},
			{"Travel_Allowance_Pay_ID", "Travel Allowance Pay ID"},
			{"Union_Fee_Deduct_ID_Type", "Union Fee Deduct ID Type"},
			{"Union_Fee_Deduct_ID", "Union Fee Deduct ID"},
			{"WPG_Fee_Deduct_ID_Type", "WPG Fee Deduct ID Type"},
			{"WPG_Fee_Deduct_ID", "WPG Fee Deduct ID"},
			{"Super_Grnty_Liab_Frng_Typ", "Super Grnty Liab Frng Typ"},
			{"Super_Grnty_Liab_Frng_ID", "Super Grnty Liab Frng ID"},
			{"Ordinary_Earnings_ID_Type", "Ordinary Earnings ID Type"},
			{"Ordinary_Earnings_ID", "Ordinary Earnings ID"},
			{"Super_Grnty_RESC_ID_Type", "Super Grnty RESC ID Type"},
			{"Super_Guarantee_RESC_ID", "Super Guarantee RESC ID"},
			{"Txbl_Fringe_Bene_ID_Type", "Txbl Fringe Bene ID Type"},
			{"Txbl_Fringe_Benefits_ID", "Txbl Fringe Benefits ID"},
			{"Exmpt_Fringe_Ben_ID_Type", "Exmpt Fringe Ben ID Type"},
			{"Exmpt_Fringe_Benefits_ID", "Exmpt Fringe Benefits ID"},
		};

		/// <summary>
		/// Gets short description of entity properties
		/// </summary>
		/// <param name="propertyName">entity property name</param>
		/// <returns>property description</returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// A null name fails here with an ArgumentNullException that names propertyName, before
			// any lookup.
			if (propertyName is null)
				throw new ArgumentNullException(nameof(propertyName));
			// The result of TryGetValue is discarded, so an unknown name leaves result at null,
			// and null is returned instead of an exception. Matching is case-sensitive and exact,
			// so "CDEP_Pay_ID" returns "CDEP Pay ID", while "Cdep_Pay_ID" or a name spelled as
			// another member of its pair returns null.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string result);
			return result;
		}

		/// <summary>
		/// Keeps all 38 backing strings in one value type, so the object's state lives in the
		/// single _data field. The struct's default has every string null, which is the state a new
		/// instance starts in.
		/// </summary>
		private struct PRSSTPSettingsData
		{
			internal string Lump_Sum_A_Pay_ID_Type;
			internal string Lump_Sum_A_Pay_ID;
			internal string Lump_Sum_B_Pay_ID_Type;
			internal string Lump_Sum_B_Pay_ID;
			internal string Lump_Sum_C_Pay_ID_Type;
			internal string Lump_Sum_C_Pay_ID;
			internal string Lump_Sum_D_Pay_ID_Type;
			internal string Lump_Sum_D_Pay_ID;
			internal string Lump_Sum_E_Pay_ID_Type;
			internal string Lump_Sum_E_Pay_ID;
			internal string CDEP_Pay_ID_Type;
			internal string CDEP_Pay_ID;
			internal string Ex_Foreign_Income_ID_Type;
			internal string Ex_Foreign_Income_ID;
			internal string Car_Allowance_Pay_ID_Type;
			internal string Car_Allowance_Pay_ID;
			internal string Trnprt_Allwn_Pay_ID_Type;
			internal string Trnsprt_Allowance_Pay_ID;
			internal string Laundr_Allwn_Pay_ID_Type;
			internal string Laundry_Allowance_Pay_ID;
			internal string Meals_Allwnc_Pay_ID_Type;
			internal string Meals_Allowance_Pay_ID;
			internal string Travel_Allwn_Pay_ID_Type;
			internal string Travel_Allowance_Pay_ID;
			internal string Union_Fee_Deduct_ID_Type;
			internal string Union_Fee_Deduct_ID;
			internal string WPG_Fee_Deduct_ID_Type;
			internal string WPG_Fee_Deduct_ID;
			internal string Super_Grnty_Liab_Frng_Typ;
			internal string Super_Grnty_Liab_Frng_ID;
			internal string Ordinary_Earnings_ID_Type;
			internal string Ordinary_Earnings_ID;
			internal string Super_Grnty_RESC_ID_Type;
			internal string Super_Guarantee_RESC_ID;
			internal string Txbl_Fringe_Bene_ID_Type;
			internal string Txbl_Fringe_Benefits_ID;
			internal string Exmpt_Fringe_Ben_ID_Type;
			internal string Exmpt_Fringe_Benefits_ID;
		}

		/// <summary>
		/// This is a field, not a property, so the setters' _data.X = value statements write into
		/// the stored struct in place. If it were read through a property, each write would change
		/// a copy and be lost.
		/// </summary>
		private PRSSTPSettingsData _data;

		/// <summary>
		/// Assigns nothing, so every one of the 38 properties reads null until set.
		/// </summary>
		public PRSSTPSettings()
		{
		}

		/// <summary>
		/// Like all properties below, the getter returns the struct field as is. The setter takes
		/// any string, null or empty included, with no check that a Type and its ID agree with each
		/// other.
		/// </summary>
		public string Lump_Sum_A_Pay_ID_Type
		{
			get => _data.Lump_Sum_A_Pay_ID_Type;
			set
			{
				// The value is written before the notification, so code reached from
				// OnPropertyChanged that reads this property back gets the new value.
				_data.Lump_Sum_A_Pay_ID_Type = value;
				// The property name is passed as a literal, not nameof, so a rename leaves this
				// string and the dictionary key unchanged unless they are edited too. There is no
				// old-versus-new comparison, so an identical assignment still notifies.
				OnPropertyChanged("Lump_Sum_A_Pay_ID_Type");
			}
		}

		public string Lump_Sum_A_Pay_ID
		{
			get => _data.Lump_Sum_A_Pay_ID;
			set
			{
				_data.Lump_Sum_A_Pay_ID = value;
				OnPropertyChanged("Lump_Sum_A_Pay_ID");
			}
		}

		public string Lump_Sum_B_Pay_ID_Type
		{
			get => _data.Lump_Sum_B_Pay_ID_Type;
			set
			{
				_data.Lump_Sum_B_Pay_ID_Type = value;
				OnPropertyChanged("Lump_Sum_B_Pay_ID_Type");
			}
		}

		public string Lump_Sum_B_Pay_ID
		{
			get => _data.Lump_Sum_B_Pay_ID;
			set
			{
				_data.Lump_Sum_B_Pay_ID = value;
				OnPropertyChanged("Lump_Sum_B_Pay_ID");
			}
		}

		public string Lump_Sum_C_Pay_ID_Type
		{
			get => _data.Lump_Sum_C_Pay_ID_Type;
			set
			{
				_data.Lump_Sum_C_Pay_ID_Type = value;
				OnPropertyChanged("Lump_Sum_C_Pay_ID_Type");
			}
		}

		public string Lump_Sum_C_Pay_ID
		{
			get => _data.Lump_Sum_C_Pay_ID;
			set
			{
				_data.Lump_Sum_C_Pay_ID = value;
				OnPropertyChanged("Lump_Sum_C_Pay_ID");
			}
		}

		public string Lump_Sum_D_Pay_ID_Type
		{
			get => _data.Lump_Sum_D_Pay_ID_Type;
			set
			{
				_data.Lump_Sum_D_Pay_ID_Type = value;
				OnPropertyChanged("Lump_Sum_D_Pay_ID_Type");
			}
		}

		public string Lump_Sum_D_Pay_ID
		{
			get => _data.Lump_Sum_D_Pay_ID;
			set
			{
				_data.Lump_Sum_D_Pay_ID = value;
				OnPropertyChanged("Lump_Sum_D_Pay_ID");
			}
		}

		public string Lump_Sum_E_Pay_ID_Type
		{
			get => _data.Lump_Sum_E_Pay_ID_Type;
			set
			{
				_data.Lump_Sum_E_Pay_ID_Type = value;
				OnPropertyChanged("Lump_Sum_E_Pay_ID_Type");
			}
		}

		public string Lump_Sum_E_Pay_ID
		{
			get => _data.Lump_Sum_E_Pay_ID;
			set
			{
				_data.Lump_Sum_E_Pay_ID = value;
				OnPropertyChanged("Lump_Sum_E_Pay_ID");
			}
		}

		/// <summary>
		/// The two members of each pair are stored separately, so setting CDEP_Pay_ID_Type leaves
		/// CDEP_Pay_ID untouched, and either can be null while the other is set.
		/// </summary>
		public string CDEP_Pay_ID_Type
		{
			get => _data.CDEP_Pay_ID_Type;
			set
			{
				_data.CDEP_Pay_ID_Type = value;
				OnPropertyChanged("CDEP_Pay_ID_Type");
			}
		}

		public string CDEP_Pay_ID
		{
			get => _data.CDEP_Pay_ID;
			set
			{
				_data.CDEP_Pay_ID = value;
				OnPropertyChanged("CDEP_Pay_ID");
			}
		}

		public string Ex_Foreign_Income_ID_Type
		{
			get => _data.Ex_Foreign_Income_ID_Type;
			set
			{
				_data.Ex_Foreign_Income_ID_Type = value;
				OnPropertyChanged("Ex_Foreign_Income_ID_Type");
			}
		}

		public string Ex_Foreign_Income_ID
		{
			get => _data.Ex_Foreign_Income_ID;
			set
			{
				_data.Ex_Foreign_Income_ID = value;
				OnPropertyChanged("Ex_Foreign_Income_ID");
			}
		}

		public string Car_Allowance_Pay_ID_Type
		{
			get => _data.Car_Allowance_Pay_ID_Type;
			set
			{
				_data.Car_Allowance_Pay_ID_Type = value;
				OnPropertyChanged("Car_Allowance_Pay_ID_Type");
			}
		}

		public string Car_Allowance_Pay_ID
		{
			get => _data.Car_Allowance_Pay_ID;
			set
			{
				_data.Car_Allowance_Pay_ID = value;
				OnPropertyChanged("Car_Allowance_Pay_ID");
			}
		}

		/// <summary>
		/// The two members of this pair are spelled differently: this one is
		/// Trnprt_Allwn_Pay_ID_Type and its neighbour is Trnsprt_Allowance_Pay_ID. The property,
		/// field, notification string and dictionary key all use each exact spelling, so a
		/// name-based lookup must use it too.
		/// </summary>
		public string Trnprt_Allwn_Pay_ID_Type
		{
			get => _data.Trnprt_Allwn_Pay_ID_Type;
			set
			{
				_data.Trnprt_Allwn_Pay_ID_Type = value;
				OnPropertyChanged("Trnprt_Allwn_Pay_ID_Type");
			}
		}

		public string Trnsprt_Allowance_Pay_ID
		{
			get => _data.Trnsprt_Allowance_Pay_ID;
			set
			{
				_data.Trnsprt_Allowance_Pay_ID = value;
				OnPropertyChanged("Trnsprt_Allowance_Pay_ID");
			}
		}

		public string Laundr_Allwn_Pay_ID_Type
		{
			get => _data.Laundr_Allwn_Pay_ID_Type;
			set
			{
				_data.Laundr_Allwn_Pay_ID_Type = value;
				OnPropertyChanged("Laundr_Allwn_Pay_ID_Type");
			}
		}

		public string Laundry_Allowance_Pay_ID
		{
			get => _data.Laundry_Allowance_Pay_ID;
			set
			{
				_data.Laundry_Allowance_Pay_ID = value;
				OnPropertyChanged("Laundry_Allowance_Pay_ID");
			}
		}

		public string Meals_Allwnc_Pay_ID_Type
		{
			get => _data.Meals_Allwnc_Pay_ID_Type;
			set
			{
				_data.Meals_Allwnc_Pay_ID_Type = value;
				OnPropertyChanged("Meals_Allwnc_Pay_ID_Type");
			}
		}

		public string Meals_Allowance_Pay_ID
		{
			get => _data.Meals_Allowance_Pay_ID;
			set
			{
				_data.Meals_Allowance_Pay_ID = value;
				OnPropertyChanged("Meals_Allowance_Pay_ID");
			}
		}

		public string Travel_Allwn_Pay_ID_Type
		{
			get => _data.Travel_Allwn_Pay_ID_Type;
			set
			{
				_data.Travel_Allwn_Pay_ID_Type = value;
				OnPropertyChanged("Travel_Allwn_Pay_ID_Type");
			}
		}

		public string Travel_Allowance_Pay_ID
		{
			get => _data.Travel_Allowance_Pay_ID;
			set
			{
				_data.Travel_Allowance_Pay_ID = value;
				OnPropertyChanged("Travel_Allowance_Pay_ID");
			}
		}

		public string Union_Fee_Deduct_ID_Type
		{
			get => _data.Union_Fee_Deduct_ID_Type;
			set
			{
				_data.Union_Fee_Deduct_ID_Type = value;
				OnPropertyChanged("Union_Fee_Deduct_ID_Type");
			}
		}

		public string Union_Fee_Deduct_ID
		{
			get => _data.Union_Fee_Deduct_ID;
			set
			{
				_data.Union_Fee_Deduct_ID = value;
				OnPropertyChanged("Union_Fee_Deduct_ID");
			}
		}

		public string WPG_Fee_Deduct_ID_Type
		{
			get => _data.WPG_Fee_Deduct_ID_Type;
			set
			{
				_data.WPG_Fee_Deduct_ID_Type = value;
				OnPropertyChanged("WPG_Fee_Deduct_ID_Type");
			}
		}

		public string WPG_Fee_Deduct_ID
		{
			get => _data.WPG_Fee_Deduct_ID;
			set
			{
				_data.WPG_Fee_Deduct_ID = value;
				OnPropertyChanged("WPG_Fee_Deduct_ID");
			}
		}

		/// <summary>
		/// This member ends in Typ rather than _Type. Code that finds the Type member of a pair by
		/// adding "_Type" to a shared stem would not reach it.
		/// </summary>
		public string Super_Grnty_Liab_Frng_Typ
		{
			get => _data.Super_Grnty_Liab_Frng_Typ;
			set
			{
				_data.Super_Grnty_Liab_Frng_Typ = value;
				OnPropertyChanged("Super_Grnty_Liab_Frng_Typ");
			}
		}

		public string Super_Grnty_Liab_Frng_ID
		{
			get => _data.Super_Grnty_Liab_Frng_ID;
			set
			{
				_data.Super_Grnty_Liab_Frng_ID = value;
				OnPropertyChanged("Super_Grnty_Liab_Frng_ID");
			}
		}

		public string Ordinary_Earnings_ID_Type
		{
			get => _data.Ordinary_Earnings_ID_Type;
			set
			{
				_data.Ordinary_Earnings_ID_Type = value;
				OnPropertyChanged("Ordinary_Earnings_ID_Type");
			}
		}

		public string Ordinary_Earnings_ID
		{
			get => _data.Ordinary_Earnings_ID;
			set
			{
				_data.Ordinary_Earnings_ID = value;
				OnPropertyChanged("Ordinary_Earnings_ID");
			}
		}

		public string Super_Grnty_RESC_ID_Type
		{
			get => _data.Super_Grnty_RESC_ID_Type;
			set
			{
				_data.Super_Grnty_RESC_ID_Type = value;
				OnPropertyChanged("Super_Grnty_RESC_ID_Type");
			}
		}

		/// <summary>
		/// The neighbouring member is Super_Grnty_RESC_ID_Type, not Super_Guarantee_RESC_ID_Type.
		/// The pair shares no common stem, so each name has to be used exactly as written.
		/// </summary>
		public string Super_Guarantee_RESC_ID
		{
			get => _data.Super_Guarantee_RESC_ID;
			set
			{
				_data.Super_Guarantee_RESC_ID = value;
				OnPropertyChanged("Super_Guarantee_RESC_ID");
			}
		}

		public string Txbl_Fringe_Bene_ID_Type
		{
			get => _data.Txbl_Fringe_Bene_ID_Type;
			set
			{
				_data.Txbl_Fringe_Bene_ID_Type = value;
				OnPropertyChanged("Txbl_Fringe_Bene_ID_Type");
			}
		}

		public string Txbl_Fringe_Benefits_ID
		{
			get => _data.Txbl_Fringe_Benefits_ID;
			set
			{
				_data.Txbl_Fringe_Benefits_ID = value;
				OnPropertyChanged("Txbl_Fringe_Benefits_ID");
			}
		}

		public string Exmpt_Fringe_Ben_ID_Type
		{
			get => _data.Exmpt_Fringe_Ben_ID_Type;
			set
			{
				_data.Exmpt_Fringe_Ben_ID_Type = value;
				OnPropertyChanged("Exmpt_Fringe_Ben_ID_Type");
			}
		}

		/// <summary>
		/// This is the last of the 38 properties. A new setting would need a struct field, a
		/// property with its notification string, and a dictionary entry, all spelled alike.
		/// </summary>
		public string Exmpt_Fringe_Benefits_ID
		{
			get => _data.Exmpt_Fringe_Benefits_ID;
			set
			{
				_data.Exmpt_Fringe_Benefits_ID = value;
				OnPropertyChanged("Exmpt_Fringe_Benefits_ID");
			}
		}
	}
}
