/*
 * Lists and deletes PJFRWeatherSiteConditions records in FIELDREPORTS.PJF that share one
 * Field_Report_Index. The two public list overloads route into a private method that can stop
 * after a given number of fetched records. Deletion starts with an exact fetch, locks as it goes,
 * and releases the lock left on a record from another report. The mapper is created on demand and
 * cached.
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
	public class PJFRWeatherSiteConditionsRepository : EnhancedRepositoryBase<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>, IPJFRWeatherSiteConditionsRepository
	{

		private PJFRWeatherSiteConditionsDataMapper _dataMapper;

		/// <summary>
		/// Returns the records whose Field_Report_Index matches the given value.
		/// </summary>
		public IEnumerable<PJFRWeatherSiteConditions> GetListByFieldReport(double fieldReportIndex)
		{
			// Null switches the cap off, so all matching records are returned.
			return GetListByFieldReport(fieldReportIndex, null);
		}

		/// <summary>
		/// Returns at most take records whose Field_Report_Index matches the given value.
		/// </summary>
		public IEnumerable<PJFRWeatherSiteConditions> GetListByFieldReport(double fieldReportIndex, int take)
		{
			// The cast selects the private int? overload. Without it, this method would call
			// itself.
			return GetListByFieldReport(fieldReportIndex, (int?)take);
		}

		/// <summary>
		/// Every record whose Field_Report_Index equals the argument is deleted. If there is none,
		/// FetchEQ fails and nothing changes.
		/// </summary>
		public void RemoveAllByFieldReport(double fieldReportIndex)
		{
			var record = new GenericRecord<PJFRWeatherSiteConditions>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRWeatherSiteConditions
				{
					Field_Report_Index = fieldReportIndex,
				}
			};
			bool found;
			for (found = record.FetchEQ(15, true); found && record.Data.Field_Report_Index.Equals(fieldReportIndex); found = record.FetchNext(15, true))
			{
				record.Delete();
				record.Data = new PJFRWeatherSiteConditions();
			}
			// The loop can end on another report's record, fetched with a lock; that lock is released.
			if (found) record.UnlockAllRecords();
		}

		/// <summary>
		/// take is decremented once per fetched record, before the index check. With take 3 and a
		/// report of five rows, take reaches -1 on the fourth fetch and three records return. A
		/// take of 0 yields an empty list.
		/// </summary>
		private IEnumerable<PJFRWeatherSiteConditions> GetListByFieldReport(double fieldReportIndex, int? take)
		{
			if (_fileNum == 0)
				throw new NotImplementedException();
			var results = new List<PJFRWeatherSiteConditions>();
			var record = new GenericRecord<PJFRWeatherSiteConditions>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRWeatherSiteConditions
				{
					Field_Report_Index = fieldReportIndex,
				}
			};
			// FetchGE positions at the first record at or after the seeded index. A false result
			// ends the walk immediately.
			for (var found = record.FetchGE(15, false); found; found = record.FetchNext(15, false))
			{
				if (take != null)
				{
					take--;
					if (take < 0)
						break;
				}
				// Records from the next report end the walk, so the result holds only adjacent
				// exact matches.
				if (!record.Data.Field_Report_Index.Equals(fieldReportIndex))
					break;
				results.Add(record.Data);
				// A new entity replaces Data so the stored result is not overwritten by the next
				// fetch.
				record.Data = new PJFRWeatherSiteConditions();
			}
			return results;
		}

		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			// The mapper is built once from GetFieldDef and reused.
			get { return _dataMapper ?? (_dataMapper = new PJFRWeatherSiteConditionsDataMapper(GetFieldDef)); }
		}

		protected override int RecordNum
		{
			// This value is paired with the shared FIELDREPORTS.PJF file number in every
			// GenericRecord built here.
			get { return 11; }
		}

		/// <summary>
		/// Does not set _fileNum. If it stays 0, the list methods throw NotImplementedException.
		/// </summary>
		public PJFRWeatherSiteConditionsRepository()
		{
		}

		public PJFRWeatherSiteConditionsRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
		}

		/// <summary>
		/// Assigns _fileNum and _dataFolder directly rather than through OpenSession. A null
		/// argument is rejected.
		/// </summary>
		public PJFRWeatherSiteConditionsRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
		{
			if (connection == null)
				throw new ArgumentNullException("connection");

			_fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

			_dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
		}

	}
}
