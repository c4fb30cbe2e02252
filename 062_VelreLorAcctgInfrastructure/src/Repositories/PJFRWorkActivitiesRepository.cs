/*
 * Lists and deletes PJFRWorkActivities records in FIELDREPORTS.PJF for one Field_Report_Index.
 * Reading seeds a GenericRecord with the index, starts with FetchGE, and moves forward through
 * FetchNext until the index changes or an optional cap runs out. Deleting uses an exact first
 * fetch with locks and unlocks a trailing record from another report. The data mapper is cached on
 * first use.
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
	public class PJFRWorkActivitiesRepository : EnhancedRepositoryBase<PJFRWorkActivities, PJFRWorkActivitiesKey>, IPJFRWorkActivitiesRepository
	{

		private PJFRWorkActivitiesDataMapper _dataMapper;

		/// <summary>
		/// Returns the records whose Field_Report_Index matches the given value.
		/// </summary>
		public IEnumerable<PJFRWorkActivities> GetListByFieldReport(double fieldReportIndex)
		{
			// A null cap returns every record of the report.
			return GetListByFieldReport(fieldReportIndex, null);
		}

		/// <summary>
		/// Returns at most take records whose Field_Report_Index matches the given value.
		/// </summary>
		public IEnumerable<PJFRWorkActivities> GetListByFieldReport(double fieldReportIndex, int take)
		{
			// Casting to int? picks the private overload and avoids a call back into this method.
			return GetListByFieldReport(fieldReportIndex, (int?)take);
		}

		/// <summary>
		/// The exact fetch means an absent report deletes nothing. Each matching record is deleted
		/// in turn until the index changes.
		/// </summary>
		public void RemoveAllByFieldReport(double fieldReportIndex)
		{
			var record = new GenericRecord<PJFRWorkActivities>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRWorkActivities
				{
					Field_Report_Index = fieldReportIndex,
				}
			};
			bool found;
			for (found = record.FetchEQ(16, true); found && record.Data.Field_Report_Index.Equals(fieldReportIndex); found = record.FetchNext(16, true))
			{
				record.Delete();
				record.Data = new PJFRWorkActivities();
			}
			// The loop can end on another report's record, fetched with a lock; that lock is released.
			if (found) record.UnlockAllRecords();
		}

		/// <summary>
		/// Each fetch uses up one unit of take before the index is tested. Take 1 returns at most
		/// one record, and take 0 or a negative take returns none, because take drops below zero on
		/// the first fetch.
		/// </summary>
		private IEnumerable<PJFRWorkActivities> GetListByFieldReport(double fieldReportIndex, int? take)
		{
			if (_fileNum == 0)
				throw new NotImplementedException();
			var results = new List<PJFRWorkActivities>();
			var record = new GenericRecord<PJFRWorkActivities>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRWorkActivities
				{
					Field_Report_Index = fieldReportIndex,
				}
			};
			// FetchGE starts at the first record whose index is at least the seeded value. When it
			// fails, the list comes back empty.
			for (var found = record.FetchGE(16, false); found; found = record.FetchNext(16, false))
			{
				if (take != null)
				{
					take--;
					if (take < 0)
						break;
				}
				// An exact double comparison ends the walk at the first record from a different
				// report.
				if (!record.Data.Field_Report_Index.Equals(fieldReportIndex))
					break;
				results.Add(record.Data);
				// Assigning a new entity keeps the next fetch from reusing the object already in
				// results.
				record.Data = new PJFRWorkActivities();
			}
			return results;
		}

		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			// The mapper is created from GetFieldDef the first time it is read and cached in
			// _dataMapper.
			get { return _dataMapper ?? (_dataMapper = new PJFRWorkActivitiesDataMapper(GetFieldDef)); }
		}

		protected override int RecordNum
		{
			// This number is passed to every GenericRecord here, along with the FIELDREPORTS.PJF
			// file number.
			get { return 12; }
		}

		/// <summary>
		/// Sets nothing, so the list methods throw while _fileNum is 0.
		/// </summary>
		public PJFRWorkActivitiesRepository()
		{
		}

		public PJFRWorkActivitiesRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
		}

		/// <summary>
		/// Skips OpenSession and sets the fields directly. Passing null for either argument throws
		/// ArgumentNullException.
		/// </summary>
		public PJFRWorkActivitiesRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
		{
			if (connection == null)
				throw new ArgumentNullException("connection");

			_fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

			_dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
		}

	}
}
