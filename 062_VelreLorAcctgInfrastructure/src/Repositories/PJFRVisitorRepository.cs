/*
 * Lists and deletes PJFRVisitor records in FIELDREPORTS.PJF keyed by Field_Report_Index. Listing
 * begins with FetchGE and stops at the first record from another report. Deleting begins with
 * FetchEQ, so it runs only if an exact match exists, and it releases the lock left by a fetch that
 * ends the loop. The data mapper is cached after first use.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class PJFRVisitorRepository : EnhancedRepositoryBase<PJFRVisitor, PJFRVisitorKey>, IPJFRVisitorRepository
	{

		private PJFRVisitorDataMapper _dataMapper;

		/// <summary>
		/// Returns the records whose Field_Report_Index matches the given value.
		/// </summary>
		public IEnumerable<PJFRVisitor> GetListByFieldReport(double fieldReportIndex)
		{
			// Throws NotImplementedException when _fileNum is 0, before any fetch happens.
			if (_fileNum == 0)
				throw new NotImplementedException();
			var results = new List<PJFRVisitor>();
			var record = new GenericRecord<PJFRVisitor>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRVisitor
				{
					Field_Report_Index = fieldReportIndex,
				}
			};
			// The walk stops either when no record follows or when Field_Report_Index differs.
			// Only consecutive matches are collected.
			for (var found = record.FetchGE(14, false); found && record.Data.Field_Report_Index.Equals(fieldReportIndex); found = record.FetchNext(14, false))
			{
				results.Add(record.Data);
				// A fresh entity is needed because results holds a reference to the previous Data
				// object.
				record.Data = new PJFRVisitor();
			}
			return results;
		}

		public void RemoveAllByFieldReport(double fieldReportIndex)
		{
			var record = new GenericRecord<PJFRVisitor>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRVisitor
				{
					Field_Report_Index = fieldReportIndex,
				}
			};
			bool found;
			// FetchEQ returns false when the report has no visitor rows, and the loop is then
			// skipped.
			for (found = record.FetchEQ(14, true); found && record.Data.Field_Report_Index.Equals(fieldReportIndex); found = record.FetchNext(14, true))
			{
				record.Delete();
				record.Data = new PJFRVisitor();
			}
			// The loop can end on another report's record, fetched with a lock; that lock is released.
			if (found) record.UnlockAllRecords();
		}

		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			// Lazily built from GetFieldDef and kept for the life of this repository.
			get { return _dataMapper ?? (_dataMapper = new PJFRVisitorDataMapper(GetFieldDef)); }
		}

		protected override int RecordNum
		{
			// This value is sent with the FIELDREPORTS.PJF file number to every GenericRecord
			// here.
			get { return 10; }
		}

		/// <summary>
		/// Sets no file number. List calls throw if _fileNum remains 0.
		/// </summary>
		public PJFRVisitorRepository()
		{
		}

		public PJFRVisitorRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
		}

		/// <summary>
		/// Sets the fields without OpenSession. The connection is checked before GetFileNum is
		/// called on it.
		/// </summary>
		public PJFRVisitorRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
		{
			if (connection == null)
				throw new ArgumentNullException("connection");

			_fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

			_dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
		}

	}
}
