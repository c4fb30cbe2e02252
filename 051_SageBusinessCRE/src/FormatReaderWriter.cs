using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Collections.Generic;
using System.Collections;


using Sage.Data.CRE;
using Sage.Data.CRE.Connect;
using Sage.Messaging;
using Sage.Formatting;
using Sage.AOF;
using Sage.Data.AOF;
using connect = Sage.Data.CRE;


namespace Sage.Business.CRE
{
	/// <summary>
	/// FormatReaderWriter class serves as wrapper for which all call the same method to read and write to files and information.
	/// </summary>
	internal sealed class FormatReaderWriter : IDisposable
	{
		#region Structures
		private SectionImpl     _section;              
		private ReadCache       _readCache;
		private ConnectionManager _connectionManager;
		#endregion

		#region Constructors
		//---------------------------------------------------------------

		/// <summary>
		/// Constructor for Class FormatReaderWriter. It sets up the read cache, the section object and the refresh event handlers.
		/// </summary>
		internal FormatReaderWriter(ConnectionManager connectionManager, bool isCurrentConnection)
		{
			_connectionManager = connectionManager;
			Initialize( isCurrentConnection);
		}
		#endregion



		#region Private Methods
		//---------------------------------------------------------------

        /// <summary>
        /// Initialize the  object caches and event handlers
        /// </summary>
        private void Initialize( bool isCurrentConnection) 
		{
			_readCache     = new ReadCache( _connectionManager);
			_section     = new SectionImpl( _connectionManager);
			_connectionManager.AccountingDataRefreshed += new DataRefreshedHandler( _connectionManager_AccountingDataRefreshed);
			// Only the instance for the current connection follows connection switches. Other
			// instances react only to data refreshes.
			if (isCurrentConnection) {
				CurrentConnectionInfo.CurrentConnectionInfoChanged += new CurrentConnectionInfoChangedHandler( CurrentConnectionInfo_CurrentConnectionInfoChanged);
			}
		}

		#endregion

		#region Internal Properties
		//---------------------------------------------------------------
		internal SectionImpl Section 
		{
			get {
				return _section;
			}
		}
		#endregion

		#region Internal Methods
		//---------------------------------------------------------------

		/// <summary>
		/// calls accessor to return a user modifiable customized list table with all fields and Default flag set, which is returned to the UI
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		internal DataTable CustomListTable(int field) 
		{
			// Stays null when neither the accounting list nor the system list has rows for the
			// field, so callers must handle null.
			DataTable dt = null;
			string filterExpr = string.Format( CultureInfo.CurrentCulture, "{0}={1}", Fields.FieldCode, field);

			// return the custom list information if it exists else return the system list information
			DataRow[] rows = _readCache.AccountingCustomListsDataTable.Select( filterExpr);
			// Any accounting rows for the field replace the whole system list. The two lists are
			// never merged.
			if (rows.Length > 0) {
				dt = ImportUserDefinedTable( "CustomLists", rows[0].Table.Columns, rows);
			}
			else {
				rows = _readCache.SystemCustomListsDataTable.Select( filterExpr);
				if (rows.Length > 0) {
					// The system fallback takes the accounting list's columns, so both branches
					// return a table of the same shape.
					dt = BuildUserDefinedTable( "CustomLists", _readCache.AccountingCustomListsDataTable.Columns);					
					foreach (DataRow row in rows) {
						// find the default and make that entry the first row
						if ((bool)row["Default"] == true) {
							DataRow newRow = dt.NewRow();
							newRow["FieldCode"]   = row["FieldCode"];
							newRow["Id"]          = 0;
							newRow["Description"] = row["Description"];
							newRow["Default"]     = true;
							dt.Rows.Add(newRow);
                            // there is no reason to search further
                            break;
						}
					}
					foreach (DataRow row in rows) {
				         DataRow newRow = dt.NewRow();
						 newRow["FieldCode"] = row["FieldCode"];
						 newRow["Id"]        = row["Id"];
						 newRow["Description"] = row["Description"];
						 newRow["Default"]     = false;
						 dt.Rows.Add(newRow);
					}
				}
			}
			// did we find anything?
			return dt;
		}
		//---------------------------------------------------------------

		/// <summary>
		/// calls accessor to return a sanitized user modifiable customized list table with all fields and Default flag set, which is returned to the UI
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		internal DataTable SanitizedCustomListTable(int field) 
		{
			DataTable dt = CustomListTable( field);
			SanitizeTable( dt);
			return dt; 
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Removes rows with duplicate descriptions from the table
		/// </summary>
		/// <param name="table">Table to be sanitized</param>
		internal void SanitizeTable( DataTable table) 
		{
			// A null table, as CustomListTable returns when no list exists, is left as it is.
			if (table == null)
				return;

			ArrayList rowsToRemove = new ArrayList();
			ArrayList descriptions = new ArrayList();

			DataRowCollection rows = table.Rows;
			// The scan runs from the end, so the row nearest the end keeps its description and
			// earlier duplicates are removed. Descriptions compare with Equals, so text matching
			// is case-sensitive and DBNull values count as duplicates of each other.
			for (int i = rows.Count - 1; i >= 0; i--) {
				DataRow row = rows[i];
				if (descriptions.Contains( row["Description"])) {
					rowsToRemove.Add( row);
				}
				else {
					descriptions.Add( row["Description"]);
				}
			}

			// Removal waits until the scan has finished, so indexes do not shift during it.
			foreach (DataRow row in rowsToRemove) {
				table.Rows.Remove( row);
			}
		}


		//---------------------------------------------------------------

		/// <summary>
		/// calls accessor to return a read only customized list DataTable to the business component
		/// </summary>
		/// <returns></returns>
		internal DataTable CustomListTable() 
		{
			// Returns the cached table itself, so callers must not modify it.
			return _readCache.AccountingCustomListsDataTable;
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Calls accessor to return a user modifiable section table to the client
		/// </summary>
		/// <param name="fieldCode">The field type, which is one of the key fields, identified as a fieldCode in the metaData database</param>
		/// <param name="section">The section within the field type</param>
		/// <returns>DataTable with the section rows</returns>
		internal DataTable SectionsTable(int fieldCode, int section) 
		{
			DataTable dt;

			// Field code 0 returns the cached accounting table itself, not a copy. Changes made by
			// the caller alter the cache until it is reset.
			if (fieldCode != 0) {
				string filterExpr = string.Format( "FieldCode = {0}", fieldCode);
				// Section 0 means all sections of the field.
				if (section != 0) {
					if (fieldCode == GL.GL_Field) {
						string extraFilter = GL9SectionFilter( section);
						if (extraFilter.Length > 0) {
							// The OR chain is parenthesised so that it binds inside the AND with
							// the field code. An empty GL filter, as for ENTIRE_BASE, leaves all
							// GL sections selected.
							filterExpr = string.Format("{0} AND ({1})", filterExpr, extraFilter);
						}
					}
					else {
						filterExpr = string.Format("{0} AND {1} = {2}", filterExpr, Fields.Section, section);
					}
				}
				// if accounting database is available, return the data from there, otherwise use the section
				// configuration from the metaData database.
				DataRow[]  rows = _readCache.AccountingSectionsDataTable.Select(filterExpr);
				// Fallback rows come from the key fields table with Section forced to 0, in the
				// shape of the accounting sections table. If the fallback finds nothing, an empty
				// table is still returned, never null.
				if (rows.Length == 0) {
					// try the default data, 
					rows = _readCache.SystemKeyFieldsDataTable.Select( filterExpr);
					dt = BuildUserDefinedTable( "Sections", _readCache.AccountingSectionsDataTable.Columns);
					if (rows.Length != 0) {
						foreach (DataRow row in rows) {
							DataRow newRow = dt.NewRow();
							newRow["FieldCode"]   = row["FieldCode"];
							newRow["Section"]     = 0;
							newRow["Description"] = row["Description"];
							newRow["Length"]      = row["Length"];
							dt.Rows.Add(newRow);
						}
					}
				}
				else {
					// Matching rows are copied into a new table so that client edits do not touch
					// the cache.
					dt = ImportUserDefinedTable( "Sections", _readCache.AccountingSectionsDataTable.Columns, rows);
				}
			}
			else {
				dt = _readCache.AccountingSectionsDataTable;
			}

			return dt;
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Save Custom list DataTable to the custom Lists Table 
		/// </summary>
		/// <param name="table">DataTable with the Keys for that column. This was created in the client.</param>
		internal void SaveCustomLists(DataTable table)
		{
			UpdateFromDataTable("spCustomLists", table);
			// A posted message resets this process's ReadCache through its own subscription. The
			// local reset is needed only when no broadcast channel exists.
			if (!SendCustomDescriptionsChangedMessage())
			{
				// If the message post fails, do a local refresh.
				_readCache.ResetAccountingCustomListsDataTable();
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Save Section DataTable to the sections table
		/// </summary>
		/// <param name="table">DataTable with the sections config for that field code.  This was created in the client.</param>
		internal void SaveSections(DataTable table)
		{
			Sage.Diagnostics.PerfTimer t = new Sage.Diagnostics.PerfTimer(Sage.Diagnostics.PerfTimer.OutputType.Debug);

			// Cache flushing is held off while the sections are written, then flushed once and the
			// normal behaviour restored. FlushCache must follow the update, or the cache keeps the
			// old layout.
			DelayCacheFlush(true);

			t.Start();
			UpdateFromDataTable("spSections", table);
			t.Total("UpdateFromDataTable sections {0}");

			FlushCache();
			DelayCacheFlush(false);

			// signal that the description has changed
			if (!SendCustomDescriptionsChangedMessage())
			{
				// If the message post fails, do a local refresh.
				_readCache.ResetAccountingSectionsDataTable();
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Obtain from the system tables the description, using the field passed for direction on which piece is valid
		/// </summary>
		/// <param name="field">Field code used to select the system information</param>
		/// <param name="section">Section selection used for looking up a section specific description</param>
		/// <returns></returns>
		internal string Description(int field, int section) 
		{
			// Field code 9 is the GL field. Its sections combine prefix, base and suffix parts, so
			// they get GL-specific resolution.
			if (field == 9)
				return DescriptionGL9(section);

			string description;
			// Look for Field in SY_CONFIG_KEY
			DataRow rowField = LookupField(field);
			if (rowField != null) 
			{
				// The key field description is the default, and a non-empty section description
				// overrides it. A missing key field row throws even if a section row exists.
				description = (string)rowField[Fields.Description];

				// Look for special description for specific Section:
				DataRow rowFieldSection = LookupFieldSection(field, section);
				if (rowFieldSection != null)
				{
					string descSection = (string)rowFieldSection[Fields.Description]; 
					if (!string.IsNullOrEmpty(descSection))
					{
						description = descSection;
					}
				}

				return description;
			}

			string msg = string.Format("Unable to find description for field code {0}.", field);
			throw new ArgumentException(msg, "field");
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Obtain from the system tables the length, using the field passed for direction on which piece is valid
		/// </summary>
		/// <param name="field">Field code used to select the system information</param>
		/// <param name="section">Section selection used for determining the length of the section</param>
		/// <returns></returns>
		internal int Length( int field, int section) 
		{
			return Length( field, section, false);
		}

		/// <summary>
		/// Obtain from the system tables the length, using the field passed for direction on which piece is valid
		/// </summary>
		/// <param name="field">Field code used to select the system information</param>
		/// <param name="section">Section selection used for determining the length of the section. This is used for both standard Section and CustomSection lengths</param>
		/// <param name="customOnly">True only lookup the length in the custom database, false both standard and custom</param>
		/// <returns></returns>
		internal int Length(int field, int section, bool customOnly)
		{
			// GL sections go through LengthGL9, so customOnly has no effect for field 9.
			if (field == 9)
				return LengthGL9(section);

			int length = 0;

			// Look for Field/Section in SY_CONFIG_CUST_SECT first, if found use this length:
			DataRow rowFieldSection = LookupFieldSection(field, section);
			if (rowFieldSection != null)
			{
				object len = rowFieldSection[Fields.Length];
				// This is an unboxing cast, so the Length column of the sections table must hold
				// UInt16 values or an InvalidCastException is thrown. A configured section length
				// wins over the key field length, even when it is 0.
				length = (ushort)(len);
				return length;
			}

			// With customOnly set, an unconfigured section yields 0 instead of the key field
			// length or an exception.
			if (customOnly)
				return length;

			// Look for Field in SY_CONFIG_KEY, and use this length:
			DataRow rowField = LookupField(field);
			if (rowField != null)
			{
				// The key fields table's Length column must hold Int32 values for this cast.
				length = (int)rowField[Fields.Length];
				return length;
			}

			// If not found in either, throw an exception:
			string msg = string.Format("Unable to find length for field code {0}.", field);
			throw new ArgumentException(msg, "field");
		}
		//---------------------------------------------------------------
		#endregion

		private void CurrentConnectionInfo_CurrentConnectionInfoChanged( object sender, CurrentConnectionInfoChangedEventArgs args) {
			// Caches are reset only when the connection string really changed. Accounting changes
			// drop the accounting tables, and registry changes drop the system tables.
			if( _connectionManager.ConnectionChanged( args.ConnectionInfoType, args.ConnectionInfo.ConnectionString)) {
				_connectionManager.ResetAccessor( args.ConnectionInfoType);
				if( args.ConnectionInfoType == ConnectionInfoType.Accounting) {
                    _readCache.ResetAccountingCustomListsDataTable();
					_readCache.ResetAccountingSectionsDataTable();
				}
				else if( args.ConnectionInfoType == ConnectionInfoType.Registry) {
					_readCache.ResetSystemCustomListsDataTable();
					_readCache.ResetSystemKeyFieldsDataTable();
					_readCache.ResetSystemSectionsDataTable();
				}
			}
		}

		private void _connectionManager_AccountingDataRefreshed( object sender, System.EventArgs args) {
			// A data refresh discards every cached table, and each one reloads on its next access.
			_readCache.ResetAll();
		}

		#region Private Methods
		//---------------------------------------------------------------

		private DataTable BuildUserDefinedTable( string tableName, DataColumnCollection srcColumns) 
		{
			DataTable dt = new DataTable( tableName);
			foreach( DataColumn column in srcColumns) {
				// Columns are cloned one by one because a DataColumn can belong to only one table.
				// Only the schema is copied, not the rows.
				dt.Columns.Add( CloneColumn( column));
			}
			return dt;
		}
		//---------------------------------------------------------------

		private DataTable ImportUserDefinedTable( string tableName, DataColumnCollection srcColumns, DataRow[] srcRows) 
		{
			DataTable dt = BuildUserDefinedTable( tableName, srcColumns);
			ImportRows( dt, srcRows);
			return dt;
		}
		//---------------------------------------------------------------

		private void ImportRows( DataTable dt, DataRow[] rows) {
			if( rows.Length > 0) {
				foreach( DataRow row in rows) {
					// ImportRow copies values and row state into dt and leaves the cached source
					// rows untouched.
					dt.ImportRow( row);
				}
			}
		}
		//---------------------------------------------------------------

		private static DataColumn CloneColumn( DataColumn src)
		{
			DataColumn destination = new DataColumn(src.ColumnName, src.DataType);
			destination.AllowDBNull          = src.AllowDBNull;
			destination.AutoIncrement        = src.AutoIncrement;
			destination.AutoIncrementSeed    = src.AutoIncrementSeed;
			destination.AutoIncrementStep    = src.AutoIncrementStep;
			destination.Caption              = src.Caption;
			destination.ColumnMapping        = src.ColumnMapping;
			destination.DefaultValue         = src.DefaultValue;
			destination.Expression           = src.Expression;
			destination.MaxLength            = src.MaxLength;
			destination.Namespace            = src.Namespace;
			destination.Prefix               = src.Prefix;
			destination.ReadOnly             = src.ReadOnly;
			destination.Unique               = src.Unique;

			return destination;
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Looks up a field in the system key fields table.
		/// </summary>
		/// <param name="field">The field type.</param>
		/// <returns>
		/// DataRow that contains the lookup result. If not found or if exists multiple times 
		/// then null is returned.
		/// </returns>
		private DataRow LookupField(int field)
		{
			// Read data from SY_CONFIG_KEY
			string filterExpr = string.Format("{0} = {1}", Fields.FieldCode, field);

			DataRow[] rows = _readCache.SystemKeyFieldsDataTable.Select(filterExpr);
			// Duplicate rows for a field are treated like a missing row and yield null.
			if (rows.Length != 1) 
			{
				return null;
			}

			return rows[0];
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Looks up a field section pair in the accounting sections table, falling back to the system sections table.
		/// </summary>
		/// <param name="field">The field type</param>
		/// <param name="section">The section.</param>
		/// <returns>
		/// DataRow that contains the lookup result. If not found or if exists multiple times 
		/// then null is returned.
		/// </returns>
		private DataRow LookupFieldSection(int field, int section)
		{
			// Read data from SY_CONFIG_SECT
			string filterExpr = string.Format("{0} = {1} AND {2} = {3}", Fields.FieldCode, field, Fields.Section, section);

			DataRow[] rows = null;
			try
			{
				// Any failure while reading the accounting sections falls back to the system
				// sections.
				rows = _readCache.AccountingSectionsDataTable.Select( filterExpr);
			}
			catch
			{
				rows = _readCache.SystemSectionsDataTable.Select( filterExpr);
			}

			// Zero matches and several matches both yield null.
			if (rows == null || rows != null && rows.Length != 1) 
			{
				return null;
			}
			return rows[0];
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Calls cache accessor to delay the cache flush
		/// </summary>
		/// <param name="doDelay">true to have the cache delay its flush, false to restore default flush behavior</param>
		private void DelayCacheFlush(bool doDelay)
		{
			StoredProcBase sp = new StoredProcBase(_connectionManager);
			sp.ExecuteScalar(StoredProcBase.StoredProcs.DelayCacheFlush, new string[] { StoredProcBase.ParamNames.Delay }, new object[] { doDelay });
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Calls cache accessor to flush memberrole cache
		/// </summary>
		private void FlushCache()
		{
			StoredProcBase sp = new StoredProcBase(_connectionManager);
			sp.ExecuteScalar(StoredProcBase.StoredProcs.FlushCache);
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Calls a messaging API to tell the service and UI that custom descriptions have changed.
		/// </summary>
		/// <returns>True if the message post was successful, false otherwise.</returns>
		private bool SendCustomDescriptionsChangedMessage()
		{
			bool messagePosted = false;
			IMessageBoard broadcastChannel = DesktopChannelProvider.GetBroadcastChannel();
			if (broadcastChannel != null)
			{
				// Returns true once the message is posted, and false only when no broadcast
				// channel exists. Exceptions from PostMessage reach the caller.
				broadcastChannel.PostMessage(new MessageTypeDescriptor(Messages.CustomDescriptionsChanged).Xml, null, null);
				messagePosted = true;
			}

			return messagePosted;
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Returns the default for a GL9 section
		/// </summary>
		/// <param name="section">Section type</param>
		/// <returns>Meaning of Section</returns>
		private string DescriptionGL9(int section)
		{
			// Combined sections borrow the custom description of one member section: ENTIRE_BASE
			// uses ENTIRE, AB uses B, and ABC and BC use C. All other sections look up their own
			// description.
			int ptSec = section;
			switch (section)
			{
				case GL.GL9_ENTIRE_BASE:
					ptSec = GL.GL9_ENTIRE;
					break;
				case GL.GL9_PREFIX_AB:
					ptSec = GL.GL9_PREFIX_B;
					break;
				case GL.GL9_PREFIX_ABC:
				case GL.GL9_PREFIX_BC:
					ptSec = GL.GL9_PREFIX_C;
					break;
				default:
					break;
			}

			string description = null;
			
			// Look for special description in SY_CONFIG_SECT for Field/Section:
			DataRow rowFieldSection = LookupFieldSection(GL.GL_Field, ptSec);
			if (rowFieldSection != null)
			{
				description = (string)rowFieldSection[Fields.Description];
			}

			// An empty custom description counts as missing. The fallback appends a label to the
			// key field description, so description D for section 9 becomes "D Prefix AB".
			// Sections without a label, such as BASE, get their number instead, giving "D 4".
			if (description == null || description == "")
			{
				// Look for Field in SY_CONFIG_KEY:
				DataRow rowField = LookupField(GL.GL_Field);
				if (rowField != null)
				{
					description = (string)rowField[Fields.Description];

					switch (section)
					{
						case GL.GL9_ENTIRE:
						case GL.GL9_ENTIRE_BASE:
							break;
						case GL.GL9_PREFIX_A:
							description += " Prefix A";
							break;
						case GL.GL9_PREFIX_B:
							description += " Prefix B";
							break;
						case GL.GL9_PREFIX_C:
							description += " Prefix C";
							break;
						case GL.GL9_PREFIX_AB:
							description += " Prefix AB";
							break;
						case GL.GL9_PREFIX_ABC:
							description += " Prefix ABC";
							break;
						case GL.GL9_PREFIX_BC:
							description += " Prefix BC";
							break;
						default:
							description += " " + section.ToString();
							break;
					}

					return description;
				}
				
				// If not found in either, throw an exception:
				string msg = string.Format("Unable to find description for field code {0}.", GL.GL_Field);
				// Thrown only when there is neither a custom section description nor a GL key
				// field row.
				throw new ArgumentException(msg, "field");
			}
			return description;
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Returns the length for a GL9 section.
		/// </summary>
		/// <param name="section">Section type</param>
		/// <returns>Length of Section</returns>
		private int LengthGL9(int section)
		{
			int length1, length2, length3;
			switch (section)
			{
				case GL.GL9_PREFIX_AB:
					length1 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_A);
					if (length1 <= 0) return 0;
					length2 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_B);
					if (length2 <= 0) return 0;
					// Combined lengths add one separator character between parts, so A=5 and B=5
					// give 5+5+1 = 11. Any unconfigured part makes the whole combination 0.
					return length1 + length2 + 1;


				case GL.GL9_PREFIX_ABC:
					length1 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_A);
					if (length1 <= 0) return 0;

					length2 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_B);
					if (length2 <= 0) return 0;

					length3 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_C);
					if (length3 <= 0) return 0;

					// Three parts need two separators, so 5+5+5 gives 5+5+5+2 = 17.
					return length1 + length2 + length3 + 2;
					
				case GL.GL9_PREFIX_BC:
					length2 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_B);
					if (length2 <= 0) return 0;

					length3 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_C);
					if (length3 <= 0) return 0;

					return length2 + length3 + 1;
				

				case GL.GL9_FULL_PREFIX:
					// The full prefix stops at the first unconfigured part instead of failing.
					// A=5, B=0 gives 5, and A=5, B=4, C=0 gives 5+4+1 = 10. Only a missing A gives
					// 0.
					length1 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_A);
					if (length1 <= 0) return 0;

					length2 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_B);
					if (length2 <= 0) return length1;

					length3 = SectionLength(GL.GL_Field, GL.GL9_PREFIX_C);
					if (length3 <= 0) return length1 + length2 + 1;

					return length1 + length2 + length3 + 2;
					

				case GL.GL9_BASE_SUFFIX:
					// The base stands alone when no suffix is configured, so base 6 with suffix 0
					// gives 6. With suffix 4 it gives 6+4+1 = 11.
					length1 = SectionLength(GL.GL_Field, GL.GL9_BASE);
					if (length1 <= 0) return 0;

					length2 = SectionLength(GL.GL_Field, GL.GL9_SUFFIX);
					if (length2 <= 0) return length1;

					return length1 + length2 + 1;
					
				case GL.GL9_ENTIRE_BASE:
					// ENTIRE_BASE takes the configured length of ENTIRE, section 0, as it stands,
					// with nothing added.
					return SectionLength(GL.GL_Field, GL.GL9_ENTIRE);

				case GL.GL9_PREFIX_A:
				case GL.GL9_PREFIX_B:
				case GL.GL9_PREFIX_C:
				case GL.GL9_BASE:
				case GL.GL9_SUFFIX:
					return SectionLength(GL.GL_Field, section);
					
				default:
					// Any other section, including ENTIRE, is looked up directly and yields 0 when
					// it is not configured.
					return SectionLength(GL.GL_Field, section);
			}
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Returns the section filter for GL9
		/// </summary>
		/// <param name="section">Section type</param>
		/// <returns>Filter string</returns>
		private string GL9SectionFilter(int section)
		{
			// Builds a DataTable.Select expression in which combined sections become an OR of
			// their parts, so AB matches section 1 or section 2. ENTIRE, ENTIRE_BASE and unknown
			// sections give an empty string, which SectionsTable treats as no section filter.
			string filter = "";

			switch (section)
			{
				case GL.GL9_PREFIX_A:
					filter = string.Format("{0} = {1}", Fields.Section, GL.GL9_PREFIX_A);
					break;
				case GL.GL9_PREFIX_B:
					filter = string.Format("{0} = {1}", Fields.Section, GL.GL9_PREFIX_B);
					break;
				case GL.GL9_PREFIX_C:
					filter = string.Format("{0} = {1}", Fields.Section, GL.GL9_PREFIX_C);
					break;
				case GL.GL9_BASE:
					filter = string.Format("{0} = {1}", Fields.Section, GL.GL9_BASE);
					break;
				case GL.GL9_SUFFIX:
					filter = string.Format("{0} = {1}", Fields.Section, GL.GL9_SUFFIX);
					break;
				case GL.GL9_FULL_PREFIX:
					filter = string.Format("{0} OR {1} OR {2}", GL9SectionFilter(GL.GL9_PREFIX_A), GL9SectionFilter(GL.GL9_PREFIX_B), GL9SectionFilter(GL.GL9_PREFIX_C));
					break;
				case GL.GL9_BASE_SUFFIX:
					filter = string.Format("{0} OR {1}", GL9SectionFilter(GL.GL9_BASE), GL9SectionFilter(GL.GL9_SUFFIX));
					break;
									
				case GL.GL9_PREFIX_AB:
					filter = string.Format("{0} OR {1}", GL9SectionFilter(GL.GL9_PREFIX_A), GL9SectionFilter(GL.GL9_PREFIX_B));
					break;
				case GL.GL9_PREFIX_ABC:
					filter = string.Format("{0} OR {1} OR {2}", GL9SectionFilter(GL.GL9_PREFIX_A), GL9SectionFilter(GL.GL9_PREFIX_B), GL9SectionFilter(GL.GL9_PREFIX_C));
					break;
				case GL.GL9_PREFIX_BC:
					filter = string.Format("{0} OR {1}", GL9SectionFilter(GL.GL9_PREFIX_B), GL9SectionFilter(GL.GL9_PREFIX_C));
					break;
				default:
					break;
			}
			return filter;
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Returns the configured length of a field section, or 0 if the section is not configured.
		/// </summary>
		/// <param name="field">The field type</param>
		/// <param name="section">The section</param>
		/// <returns>Length of the section</returns>
		private int SectionLength(int field, int section)
		{
			int length = 0;
			DataRow rowFieldSection = LookupFieldSection(field, section);
			if (rowFieldSection != null)
			{
				length = Convert.ToInt32(rowFieldSection[Fields.Length]);
			}
			return length;
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Writes the rows of the table to the accounting database with the given stored procedure.
		/// </summary>
		/// <param name="spName">Stored procedure name</param>
		/// <param name="table">Table holding the changes</param>
		private void UpdateFromDataTable(string spName, DataTable table)
		{
			Sage.Diagnostics.PerfTimer t = new Sage.Diagnostics.PerfTimer(Sage.Diagnostics.PerfTimer.OutputType.Debug);
			t.Start();
			_connectionManager.AccountingAccessor.UpdateFromDataTable("CRE_Format_DbCommands", spName, table);
			t.Total("Accessors UpdateFromDataTable is {0}");
		}
		//---------------------------------------------------------------
		#endregion

		#region IDisposable
		//---------------------------------------------------------------

		/// <summary>
		/// Releases resources
		/// </summary>
		public void Dispose()
		{
			Dispose( true);
			GC.SuppressFinalize( this);
		}
		//---------------------------------------------------------------

		/// <summary>
		/// Releases the read cache
		/// </summary>
		/// <param name="disposing"></param>
		public void Dispose( bool disposing)
		{
			// The event handlers are detached and the read cache, which holds the message
			// subscription, is released. A second call finds it null and does nothing.
			if( disposing && _readCache != null)
			{
				_connectionManager.AccountingDataRefreshed -= new DataRefreshedHandler( _connectionManager_AccountingDataRefreshed);
				CurrentConnectionInfo.CurrentConnectionInfoChanged -= new CurrentConnectionInfoChangedHandler( CurrentConnectionInfo_CurrentConnectionInfoChanged);
				_readCache.Dispose();
				_readCache = null;
			}
		}
		//---------------------------------------------------------------
		#endregion

		#region GL
		/// <summary>
		/// GL 9 Constants
		/// </summary>
		private class GL
		{
			// the field code for GL9
			internal const int   GL_Field = 9;
			
			// the GL9 sections
			internal const int GL9_ENTIRE       = 0; // the entire GL9, XXXXX-XXXXX
			internal const int GL9_PREFIX_A     = 1; // Prefix A, the 1st section of the prefix, XXXXX
			internal const int GL9_PREFIX_B     = 2; // Prefix B, the 2nd section of the prefix, XXXXX
			internal const int GL9_PREFIX_C     = 3; // Prefix C, the 3nd section of the prefix, XXXXX
			internal const int GL9_BASE         = 4; // Base, the 1st section of base, XXXXX
			internal const int GL9_SUFFIX       = 5; // Suffix, the 2nd section of the base, XXXXX
			internal const int GL9_FULL_PREFIX  = 6; // Full Prefix, the entire prefix (ABC), XXXXX/XXXXX/XXXXX
			internal const int GL9_BASE_SUFFIX  = 7; // Base and Suffix, the entire base (AB), XXXXX-XXXXX
			internal const int GL9_ENTIRE_BASE  = 8; // XXXXX-XXXXX
			internal const int GL9_PREFIX_AB    = 9; // Two sections combined (AB) of prefix, XXXXX/XXXXX
			internal const int GL9_PREFIX_ABC   = 10; // Three sections combined (ABC) of prefix, XXXXX/XXXXX/XXXXX
			internal const int GL9_PREFIX_BC    = 11; // Two sections combined (BC) of prefix, XXXXX/XXXXX
			/// <summary>
			/// GL sections 1 through 11 lie between these bounds, and ENTIRE (0) lies outside them.
			/// </summary>
			internal const int GL_FIRST         = GL.GL9_PREFIX_A;
			internal const int GL_LAST          = GL.GL9_PREFIX_BC;
   }
		#endregion
	}
}
