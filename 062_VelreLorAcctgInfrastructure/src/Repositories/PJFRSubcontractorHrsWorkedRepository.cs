/*
 * Reads and deletes PJFRSubcontractorHrsWorked records in FIELDREPORTS.PJF that share one
 * Subcontract_Index. Each operation seeds a GenericRecord with the wanted index, positions on the
 * first candidate, then steps with FetchNext until a record with another index appears. Both
 * public list overloads call one private method that applies an optional cap. The data mapper is
 * built on first use and then reused.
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
	public class PJFRSubcontractorHrsWorkedRepository : EnhancedRepositoryBase<PJFRSubcontractorHrsWorked, PJFRSubcontractorHrsWorkedKey>, IPJFRSubcontractorHrsWorkedRepository
	{

		private PJFRSubcontractorHrsWorkedDataMapper _dataMapper;

		/// <summary>
		/// Returns the records whose Subcontract_Index matches the given value.
		/// </summary>
		public IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double subcontractIndex)
		{
			// Passing null means no cap, so every matching record is returned.
			return GetListBySubcontractor(subcontractIndex, null);
		}

		/// <summary>
		/// Returns at most take records whose Subcontract_Index matches the given value.
		/// </summary>
		public IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double subcontractIndex, int take)
		{
			// The cast to int? makes this call resolve to the private overload instead of back to
			// this one.
			return GetListBySubcontractor(subcontractIndex, (int?)take);
		}

		/// <summary>
		/// FetchEQ returns false when no record carries the index, so nothing is deleted in that
		/// case.
		/// </summary>
		public void RemoveAllBySubcontractor(double subcontractorIndex)
		{
			var record = new GenericRecord<PJFRSubcontractorHrsWorked>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRSubcontractorHrsWorked
				{
					Subcontract_Index = subcontractorIndex,
				}
			};
			// The Equals test stops the walk at the first record with a different
			// Subcontract_Index, so only the requested group is deleted.
			for (var found = record.FetchEQ(16, true); found && record.Data.Subcontract_Index.Equals(subcontractorIndex); found = record.FetchNext(16, true))
			{
				record.Delete();
				record.Data = new PJFRSubcontractorHrsWorked();
			}
		}

		/// <summary>
		/// The cap is spent before the index test. With take 2 and three matches, take goes to 1,
		/// then 0, then -1 on the third fetch, so two records are returned. A take of 0 or less
		/// returns an empty list.
		/// </summary>
		private IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double subcontractIndex, int? take)
		{
			if (_fileNum == 0)
				throw new NotImplementedException();
			var results = new List<PJFRSubcontractorHrsWorked>();
			var record = new GenericRecord<PJFRSubcontractorHrsWorked>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PJFRSubcontractorHrsWorked
				{
					Subcontract_Index = subcontractIndex,
				}
			};
			// FetchGE lands on the first record at or after the seeded index. If it finds nothing,
			// the loop never runs and the list stays empty.
			for (var found = record.FetchGE(27, false); found; found = record.FetchNext(27, false))
			{
				if (take != null)
				{
					take--;
					if (take < 0)
						break;
				}
				// The doubles are compared exactly. The break assumes that matching records sit
				// next to each other after the GE positioning.
				if (!record.Data.Subcontract_Index.Equals(subcontractIndex))
					break;
				results.Add(record.Data);
				// A new entity is assigned so the next fetch does not overwrite the object already
				// stored in results.
				record.Data = new PJFRSubcontractorHrsWorked();
			}
			return results;
		}

		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			// Built once, from GetFieldDef, on the first read and cached in _dataMapper.
			get { return _dataMapper ?? (_dataMapper = new PJFRSubcontractorHrsWorkedDataMapper(GetFieldDef)); }
		}

		protected override int RecordNum
		{
			// This value goes into every GenericRecord built here, with the same FIELDREPORTS.PJF
			// file number that the sibling repositories use.
			get { return 9; }
		}

		/// <summary>
		/// Sets nothing. If _fileNum stays 0, the list methods throw NotImplementedException.
		/// </summary>
		public PJFRSubcontractorHrsWorkedRepository()
		{
		}

		public PJFRSubcontractorHrsWorkedRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
		}

		/// <summary>
		/// Assigns the fields directly instead of calling OpenSession, and rejects a null
		/// connection or folder.
		/// </summary>
		public PJFRSubcontractorHrsWorkedRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
		{
			if (connection == null)
				throw new ArgumentNullException("connection");

			_fileNum = connection.GetFileNum("FIELDREPORTS.PJF", 0);

			_dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
		}

	}
}
