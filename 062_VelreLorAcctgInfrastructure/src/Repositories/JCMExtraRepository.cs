/*
 * Lists the extras of a job, stored as record type 2 in MASTER.JCM. It seeds Job, fetches the
 * first key-0 record at or after it, and reads forward until the job changes or take records have
 * been read. Record access, sessions and the lazily built data mapper come from
 * EnhancedRepositoryBase, and a zero file number makes the list query throw.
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
	public class JCMExtraRepository : EnhancedRepositoryBase<JCMExtra, JCMExtraKey>, IJCMExtraRepository
	{
		private JCMExtraDataMapper _dataMapper;

		public IEnumerable<JCMExtra> GetListByJob(string job)
		{
			return GetListByJob(job, null);
		}

		public IEnumerable<JCMExtra> GetListByJob(string job, int take)
		{
			return GetListByJob(job, (int?)take);
		}

		private IEnumerable<JCMExtra> GetListByJob(string job, int? take)
		{
			if (_fileNum == 0)
			{
				throw new NotImplementedException();
			}
			List<JCMExtra> list = new List<JCMExtra>();
			GenericRecord<JCMExtra> genericRecord = new GenericRecord<JCMExtra>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new JCMExtra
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
				// Each returned item is its own object because Data is replaced before the next
				// fetch.
				list.Add(genericRecord.Data);
				genericRecord.Data = new JCMExtra();
				found = genericRecord.FetchNext(0);
			}
			return list;
		}

		protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new JCMExtraDataMapper(GetFieldDef));

		protected override int RecordNum => 2;

		public JCMExtraRepository()
		{
		}

		public JCMExtraRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
		}

		/// <summary>
		/// The caller supplies the data folder; a null connection or a null folder throws
		/// ArgumentNullException.
		/// </summary>
		public JCMExtraRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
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
