/*
 * Holds the setting for one pair of applications, identified by source_application and
 * destination_application, with two flags and a short code. Values live in a private struct, and
 * each setter writes its field and then passes the property name to OnPropertyChanged. PrimaryKey
 * builds a fresh CtlInterfacesKey from the two names on every read, and its setter writes them
 * back. Each property carries a PervasiveIdentifier attribute, and a static dictionary gives
 * display labels keyed by exact property name.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{
	public class CtlInterfaces : EntityBase<CtlInterfacesKey>
	{
		#region Instance Data
		
		private CtlInterfacesData _data;
		
		#endregion

		#region Keys

		public override CtlInterfacesKey PrimaryKey
		{
			get
			{
				return new CtlInterfacesKey
				{
					source_application = source_application,
					destination_application = destination_application,
				};
			}
			// Sets source_application, then destination_application, then reports PrimaryKey, so
			// OnPropertyChanged is called three times; a null key throws NullReferenceException
			// before any change.
			set
			{
				source_application = value.source_application;
				destination_application = value.destination_application;
				OnPropertyChanged("PrimaryKey");
			}
		}

		#endregion

		#region Field mappings
		
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
		{
			{ "source_application", "source application" },
			{ "destination_application", "destination application" },
			{ "create_entries", "create entries" },
			{ "update_control", "update control" },
			{ "control_totals", "control totals" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" },
		};

		/// <summary>
		/// The lookup is exact and case-sensitive: "create_entries" gives "create entries", while
		/// "Create_Entries" returns null.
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
		
		[PervasiveIdentifier("SRCAPPL")]
		public string source_application
		{
			get { return _data.source_application; }
			set
			{
				_data.source_application = value;
				OnPropertyChanged("source_application");
			}
		}
		
		[PervasiveIdentifier("DSTAPPL")]
		public string destination_application
		{
			get { return _data.destination_application; }
			set
			{
				_data.destination_application = value;
				OnPropertyChanged("destination_application");
			}
		}
		
		[PervasiveIdentifier("CRTENTR")]
		public bool create_entries
		{
			get { return _data.create_entries; }
			set
			{
				_data.create_entries = value;
				OnPropertyChanged("create_entries");
			}
		}
		
		/// <summary>
		/// A raw short code accepted without a range check; this class gives it no meaning.
		/// </summary>
		[PervasiveIdentifier("UPDCTRL")]
		public short update_control
		{
			get { return _data.update_control; }
			set
			{
				_data.update_control = value;
				OnPropertyChanged("update_control");
			}
		}
		
		[PervasiveIdentifier("CTRLTOT")]
		public bool control_totals
		{
			get { return _data.control_totals; }
			set
			{
				_data.control_totals = value;
				OnPropertyChanged("control_totals");
			}
		}
		
		[PervasiveIdentifier("CRWID")]
		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}
		
		[PervasiveIdentifier("CRWVR")]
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

		private struct CtlInterfacesData
		{
			internal string source_application;
			internal string destination_application;
			internal bool create_entries;
			internal short update_control;
			internal bool control_totals;
			internal string Row_ID;
			internal string Row_Version;
		}
	}

	/// <summary>
	/// Holds the two string key parts. With no Equals override, keys holding equal names still
	/// compare unequal as objects.
	/// </summary>
	public class CtlInterfacesKey
	{
		public string source_application
		{
			get;
			set;
		}
		public string destination_application
		{
			get;
			set;
		}
	}
}
