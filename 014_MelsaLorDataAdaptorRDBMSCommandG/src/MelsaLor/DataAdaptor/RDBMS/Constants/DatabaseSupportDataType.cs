using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Models;

namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
	/// <summary>
	/// Registry of database column types, keyed by lower-cased type name. Subclasses fill it
	/// through AddDatabaseDataType, and both lookup directions read from it.
	/// </summary>
	public class DatabaseSupportDataType
	{
        /// <summary>
        /// Keyed by database type name and holds every registered type, first registration per name
        /// only.
        /// </summary>
        private SortedDictionary<string, DatabaseDataType> _datatypes = new SortedDictionary<string, DatabaseDataType>();
        /// <summary>
        /// Keyed by lower-cased reporting type and fed only by registrations with defaultMapping
        /// set, for the reporting-to-database direction.
        /// </summary>
        private SortedDictionary<string, DatabaseDataType> _datatypeMapping = new SortedDictionary<string, DatabaseDataType>();

		/// <summary>
		/// Gets the TelteRa data type.
		/// </summary>
		/// <param name="fieldDataType">Type of the field data.</param>
		/// <returns></returns>
		public virtual string GetTelteraDataType(string fieldDataType)
		{
			return ProcessDataTypeAndReturnMatchedValue(fieldDataType, t => t.TelteraDataType);
		}

		/// <summary>
		/// Gets the type of the net framework.
		/// </summary>
		/// <param name="fieldDataType">Type of the field data.</param>
		/// <returns></returns>
		public virtual string GetNetFrameworkType(string fieldDataType)
		{
			return ProcessDataTypeAndReturnMatchedValue(fieldDataType, t => t.NetFrameworkType);
		}

		/// <summary>
		/// Gets the database data type.
		/// </summary>
		/// <param name="telteraType">Type of the teltera.</param>
		/// <returns></returns>
		public virtual string GetDatabaseDataType(string telteraType)
		{
            DatabaseDataType dataType;
		    // Throws on a null telteraType; returns null when no default mapping exists for it.
		    return _datatypeMapping.TryGetValue(telteraType.ToLowerInvariant(), out dataType) ? dataType.DataType : null;
		}

        /// <summary>
        /// The get database data type mapping.
        /// </summary>
        /// <param name="telteraType">
        /// The teltera type.
        /// </param>
        /// <returns>
        /// The <see cref="DatabaseDataType"/>.
        /// </returns>
        public DatabaseDataType GetDatabaseDataTypeMapping(string telteraType)
        {
            DatabaseDataType dataType;
            return _datatypeMapping.TryGetValue(telteraType.ToLowerInvariant(), out dataType) ? dataType : null;
        }

        /// <summary>
		/// Gets the allow distinct.
		/// </summary>
		/// <param name="fieldDataType">Type of the field data.</param>
		/// <returns></returns>
		public virtual bool GetAllowDistinct(string fieldDataType)
		{
		    return ProcessDataTypeAndReturnMatchedValue(fieldDataType, t => t.AllowDistinct);
		}

		/// <summary>
		/// Gets the base data types.
		/// </summary>
		/// <returns></returns>
		public virtual List<DatabaseDataType> GetBaseDataTypes()
		{
		    return _datatypes.Values.ToList();
		}

        /// <summary>
        /// The is support data type.
        /// </summary>
        /// <param name="fieldDataType">
        /// The field data type.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public virtual bool IsSupportDataType(string fieldDataType)
        {
            // Size and case are ignored, so "VARCHAR(50)" counts as supported when "varchar" is
            // registered.
            return ProcessDataTypeAndReturnMatchedValue(fieldDataType, t => t) != null;
        }

        /// <summary>
        /// Adds the database type mapping.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="telteraDataType">Type of the teltera data.</param>
        /// <param name="allowDistinct">if set to <c>true</c> [allow distinct].</param>
        /// <param name="netFrameworkType">Type of the net framework.</param>
        /// <param name="defaultMapping">if set to <c>true</c> [default mapping].</param>
        protected void AddDatabaseDataType(
			string dataType,
			string telteraDataType,
			bool allowDistinct,
			string netFrameworkType,
			bool defaultMapping = false,
            string defaultDatabaseTypeLength = "")
		{
            // A null type name is stored under the empty-string key.
            string dataTypeLowerCase = dataType != null ? dataType.ToLowerInvariant() : string.Empty;
            var d = new DatabaseDataType
					           	{
					           		DataType = dataTypeLowerCase,
					           		TelteraDataType = telteraDataType,
					           		AllowDistinct = allowDistinct,
                       				NetFrameworkType = netFrameworkType,
					           		DefaultDatabaseTypeLength = defaultDatabaseTypeLength
					           	};

            // The first registration of a name wins; later duplicates are ignored, not replaced.
            if (!_datatypes.ContainsKey(dataTypeLowerCase))
            {
                _datatypes.Add(dataTypeLowerCase, d);
			}

            // Only the first default mapping per reporting type is kept for reverse lookup.
            if (defaultMapping)
			{
				if (!_datatypeMapping.ContainsKey(telteraDataType.ToLowerInvariant()))
				{
					_datatypeMapping.Add(telteraDataType.ToLowerInvariant(), d);
				}
			}
		}

        /// <summary>
        /// Maps a type name that a cast names (such as VARCHAR) onto this database's own type, for
        /// the reporting-to-database direction only. The length is written after the type only
        /// where the type takes one; a database-specific length, where given, wins. (hasLength is
        /// nullable only so that four-argument calls still bind to the overload above.)
        /// </summary>
        protected void AddDatabaseDataType(string dataType, string databaseDataType, bool? hasLength, string defaultDatabaseLength, string defaultOracleLength = "")
        {
            var key = dataType.ToLowerInvariant();
            if (!_datatypeMapping.ContainsKey(key))
            {
                _datatypeMapping.Add(key, new DatabaseDataType
                {
                    DataType = databaseDataType,
                    DefaultDatabaseTypeLength = hasLength != true ? string.Empty : string.IsNullOrEmpty(defaultOracleLength) ? defaultDatabaseLength : defaultOracleLength
                });
            }
        }

        /// <summary>
        /// Matches a parenthesised integer size with surrounding spaces, such as " ( 50 ) ". A size
        /// with a comma like "(10,2)" does not match and stays.
        /// </summary>
        private static readonly Regex SizeRegex = new Regex(@"\s*\(\s*\d+\s*\)\s*", RegexOptions.Compiled);

        private static string RemoveSize(string x)
        {
            // "nvarchar(255)" becomes "nvarchar"; every match in the string is removed.
            return SizeRegex.IsMatch(x) ? SizeRegex.Replace(x, string.Empty) : x;
        }

        /// <summary>
        /// Return matched value with server data type
        /// </summary>
        /// <typeparam name="T0">Data type</typeparam>
        /// <param name="fieldDataType"></param>
        /// <param name="getValueAction"></param>
        /// <returns></returns>
        private T0 ProcessDataTypeAndReturnMatchedValue<T0>(string fieldDataType, Func<DatabaseDataType, T0> getValueAction)
        {
            var dataType = RemoveSize(fieldDataType);
            DatabaseDataType dbType;
            // An unregistered type yields default(T0): null for strings, false for bool.
            if (_datatypes.TryGetValue(dataType.ToLowerInvariant(), out dbType))
            {
                return getValueAction(dbType);
            }
            return default(T0);
        }
	}
}
