using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;


namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// CtlFileLocations
	/// </summary>
	public class CtlFileLocations : EntityBase<CtlFileLocationsKey>
	{
		/// <summary>
		/// All stored values sit in this private struct; properties read and write its members
		/// directly and raise a notice on every assignment, even when the value is unchanged.
		/// </summary>
		private CtlFileLocationsData _data;

		/// <inheritdoc />
		public override CtlFileLocationsKey PrimaryKey
		{
			// The key holds only file_abbreviation, so two records with the same abbreviation
			// share a key whatever their file_code or data_path.
			get { return new CtlFileLocationsKey { file_abbreviation = file_abbreviation }; }
			set
			{
				// Only one field is copied from the incoming key, giving a notice for
				// file_abbreviation followed by one for PrimaryKey.
				file_abbreviation = value.file_abbreviation;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		/// <summary>
		/// Property to Description map
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{"file_abbreviation", "file abbreviation"},
			{"file_code", "file code"},
			{"ask_name", "ask name"},
			{"data_path", "data path"},
			{"Row_ID", "Row ID"},
			{"Row_Version", "Row Version"}		};

		/// <summary>
		/// Return the Human Readable Description for the specified Property Name
		/// </summary>
		/// <param name="propertyName">The name of the property to get the description for</param>
		/// <returns>Human Readable Description for the specified property</returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// A null name is rejected with an exception because Dictionary lookup would throw on a
			// null key anyway; this gives the caller the parameter name.
			if (propertyName == null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}

			// Names missing from the map leave the out value at its default, so an unknown
			// property name returns null rather than throwing.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string humanReadableDescription);

			return humanReadableDescription;
		}

		/// <summary>
		/// file_abbreviation : Three letter file abbreviation.
		/// </summary>
		[PervasiveIdentifier("FILEABR")]
		public string file_abbreviation
		{
			get { return _data.file_abbreviation; }
			set
			{
				_data.file_abbreviation = value;
				OnPropertyChanged(nameof(file_abbreviation));
			}
		}
		/// <summary>
		/// file_code : Pervasive file code.
		/// </summary>
		[PervasiveIdentifier("FILECOD")]
		public UInt16 file_code
		{
			get { return _data.file_code; }
			set
			{
				_data.file_code = value;
				OnPropertyChanged(nameof(file_code));
			}
		}
		/// <summary>
		/// ask_name : Flag to use name in the path or if there is a single path.
		/// </summary>
		[PervasiveIdentifier("ASKNAME")]
		public bool ask_name
		{
			get { return _data.ask_name; }
			set
			{
				_data.ask_name = value;
				OnPropertyChanged(nameof(ask_name));
			}
		}
		/// <summary>
		/// data_path : Data file store.
		/// </summary>
		[PervasiveIdentifier("DATAPTH")]
		public string data_path
		{
			get { return _data.data_path; }
			set
			{
				_data.data_path = value;
				OnPropertyChanged(nameof(data_path));
			}
		}

		#region EntityBase Overrides.

		/// <inheritdoc />
		[PervasiveIdentifier("FRWID")]
		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged(nameof(Row_ID));
			}
		}
		/// <inheritdoc />
		[PervasiveIdentifier("FRWVR")]
		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged(nameof(Row_Version));
			}
		}

		#endregion

		#region Data Struct

		/// <summary>
		/// Struct members mirror the public properties, including the row identity and version
		/// members that come from the base overrides.
		/// </summary>
		private struct CtlFileLocationsData
		{
			internal string file_abbreviation;
			internal UInt16 file_code;
			internal bool ask_name;
			internal string data_path;
			internal string Row_ID;
			internal string Row_Version;
		}

		#endregion
	}
}
