/*
 * Lists and deletes PJFRSubcontractor records in FIELDREPORTS.PJF that belong to one
 * Field_Report_Index. Both operations seed a GenericRecord with the index, position with FetchGE
 * and step with FetchNext while the index still matches. Only the delete walk fetches with locks
 * and then releases the lock on its last record. The mapper is created lazily and cached.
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
	public class PJFRSubcontractorRepository : EnhancedRepositoryBase<PJFRSubcontractor, PJFRSubcontractorKey>, IPJFRSubcontractorRepository
	{

		private PJFRSubcontractorDataMapper _dataMapper;

		/// <summary>
		/// Returns the records whose Field_Report_Index matches the given value.
		/// </summary>
		public IEnumerable<PJFRSubcontractor> GetListByFieldReport(double fieldReportIndex)
		{
			// A zero file number stops the call before any record is read.
			if (_fileNum == 0)
				throw new NotImplementedException();
			var results = new List<PJFRSubcontractor>();
			var record = new GenericRecord<PJFRSubcontractor>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRSubcontractor
				{
					Field_Report_Index = fieldReportIndex,
				}
			};
			// FetchGE starts at the first record at or above the index. The Equals test ends the
			// walk at the first record from another report, so a report with no rows returns an
			// empty list.
			for (var found = record.FetchGE(12, false); found && record.Data.Field_Report_Index.Equals(fieldReportIndex); found = record.FetchNext(12, false))
			{
				results.Add(record.Data);
				// Reassigning Data keeps the next fetch from filling the entity already added to
				// results.
				record.Data = new PJFRSubcontractor();
			}
			return results;
		}

		/// <summary>
		/// Uses FetchGE instead of an exact fetch, so the Equals test alone keeps a record from
		/// another report from being deleted.
		/// </summary>
		public void RemoveAllByFieldReport(double fieldReportIndex)
		{
			var record = new GenericRecord<PJFRSubcontractor>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRSubcontractor
				{
					Field_Report_Index = fieldReportIndex,
				}
			};
			bool found;
			for (found = record.FetchGE(12, true); found && record.Data.Field_Report_Index.Equals(fieldReportIndex); found = record.FetchNext(12, true))
			{
				record.Delete();
				record.Data = new PJFRSubcontractor();
			}
			// The loop can end on another report's record, fetched with a lock; that lock is released.
			if (found) record.UnlockAllRecords();
		}

		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			// The mapper is made from GetFieldDef on the first read and reused afterwards.
			get { return _dataMapper ?? (_dataMapper = new PJFRSubcontractorDataMapper(GetFieldDef)); }
		}

		protected override int RecordNum
		{
			// This number is passed with the shared FIELDREPORTS.PJF file number. Sibling
			// repositories return 9 through 12.
			get { return 8; }
		}

		/// <summary>
		/// Leaves _fileNum untouched, so GetListByFieldReport throws if it is still 0.
		/// </summary>
		public PJFRSubcontractorRepository()
		{
		}

		public PJFRSubcontractorRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
		}

		/// <summary>
		/// Takes the folder directly and skips OpenSession. A null for either argument throws
		/// ArgumentNullException.
		/// </summary>
		public PJFRSubcontractorRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
		{
			if (connection == null)
				throw new ArgumentNullException("connection");

			_fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

			_dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
		}

	}
}
