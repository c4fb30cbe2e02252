/*
 * Queries job cost codes, stored as record type 3 in MASTER.JCM, by scanning key 0 forward from
 * the first record at or after a seeded job, and optionally an extra, and stopping at the first
 * record outside that group. Record access and sessions come from EnhancedRepositoryBase, and the
 * data mapper is built lazily here. The public job queries leave out group cost codes, and a take
 * limit caps the records read, not the records returned.
 */
using System;
using System.Collections.Generic;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class JCMCostCodeRepository : EnhancedRepositoryBase<JCMCostCode, JCMCostCodeKey>, IJCMCostCodeRepository
	{
		private JCMCostCodeDataMapper _dataMapper;

		public IEnumerable<JCMCostCode> GetListByJob(string job)
		{
			return GetListByJobWithoutGroupCostCode(job, null);
		}

		public IEnumerable<JCMCostCode> GetListByJob(string job, int take)
		{
			return GetListByJobWithoutGroupCostCode(job, take);
		}

		public IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode)
		{
			return GetListByJobAndExtraAndGroupCostCode(job, extra, groupcostcode, null);
		}

		public IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode, int take)
		{
			return GetListByJobAndExtraAndGroupCostCode(job, extra, groupcostcode, (int?)take);
		}

		private IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode, int? take)
		{
			if (_fileNum == 0)
			{
				throw new NotImplementedException();
			}
			List<JCMCostCode> list = new List<JCMCostCode>();
			GenericRecord<JCMCostCode> genericRecord = new GenericRecord<JCMCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new JCMCostCode
				{
					Job = job,
					Extra = extra,
					GroupCostCode = groupcostcode
				}
			};
			bool found = genericRecord.FetchGE(0);
			while (found)
			{
				// take limits records scanned, not records kept: with take = 3, if one of the
				// first three has the other group flag, at most two items come back.
				if (take.HasValue && !(take-- > 0))
				{
					break;
				}
				// The scan assumes key 0 keeps each job and extra together, so the first record
				// with a different job or extra ends it; the group flag is only filtered.
				if (!genericRecord.Data.Job.Equals(job) || !genericRecord.Data.Extra.Equals(extra))
				{
					break;
				}
				if (genericRecord.Data.GroupCostCode.Equals(groupcostcode))
				{
					list.Add(genericRecord.Data);
				}
				genericRecord.Data = new JCMCostCode();
				found = genericRecord.FetchNext(0);
			}
			return list;
		}

		/// <summary>
		/// Returns every cost code of the job, group or not.
		/// </summary>
		private IEnumerable<JCMCostCode> GetListByJob(string job, int? take)
		{
			if (_fileNum == 0)
			{
				throw new NotImplementedException();
			}
			List<JCMCostCode> list = new List<JCMCostCode>();
			GenericRecord<JCMCostCode> genericRecord = new GenericRecord<JCMCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new JCMCostCode
				{
					Job = job
				}
			};
			bool found = genericRecord.FetchGE(0);
			while (found)
			{
				if (take.HasValue && !(take-- > 0))
				{
					break;
				}
				if (!genericRecord.Data.Job.Equals(job))
				{
					break;
				}
				list.Add(genericRecord.Data);
				genericRecord.Data = new JCMCostCode();
				found = genericRecord.FetchNext(0);
			}
			return list;
		}

		private IEnumerable<JCMCostCode> GetListByJobWithoutGroupCostCode(string job, int? take)
		{
			if (_fileNum == 0)
			{
				throw new NotImplementedException();
			}
			List<JCMCostCode> list = new List<JCMCostCode>();
			GenericRecord<JCMCostCode> genericRecord = new GenericRecord<JCMCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new JCMCostCode
				{
					Job = job
				}
			};
			bool found = genericRecord.FetchGE(0);
			while (found)
			{
				if (take.HasValue && !(take-- > 0))
				{
					break;
				}
				if (!genericRecord.Data.Job.Equals(job))
				{
					break;
				}
				// Group cost codes are skipped but still count against take.
				if (!genericRecord.Data.GroupCostCode)
				{
					list.Add(genericRecord.Data);
				}
				genericRecord.Data = new JCMCostCode();
				found = genericRecord.FetchNext(0);
			}
			return list;
		}

		/// <summary>
		/// Built on first use; GetFieldDef is passed in so the mapper can consult the file's field
		/// definitions.
		/// </summary>
		protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new JCMCostCodeDataMapper(GetFieldDef));

		protected override int RecordNum => 3;

		public JCMCostCodeRepository()
		{
		}

		public JCMCostCodeRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
		}

		/// <summary>
		/// Uses the given data folder instead of the connection's own; both arguments are required,
		/// and the file number still comes from the connection.
		/// </summary>
		public JCMCostCodeRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
		{
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			_fileNum = connection.GetFileNum("MASTER.JCM");
			_dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
		}
	}
}
