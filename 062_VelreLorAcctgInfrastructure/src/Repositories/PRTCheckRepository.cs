/*
 * Reads and numbers payroll checks, record number 2, in a data file chosen by name and file code,
 * through a data mapper built on first use. Each query fills the leading key parts, calls FetchGE
 * on key 0 and steps with FetchNext until the employee or period end date changes. The current,
 * history and new check repositories reuse this class with a fixed file name and code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

using VelreLor.AcctgInfrastructure.DataMappers;

using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class PRTCheckRepository
		:EnhancedRepositoryBase<PRTCheck, PRTCheckKey>,
		 IPRTCheckRepository
	{
		private PRTCheckDataMapper _dataMapper;

		/// <summary>
		/// Defines the data mapper object used by the repository.
		/// </summary>
		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			get
			{
				return this._dataMapper ??
						(this._dataMapper = new PRTCheckDataMapper(this.GetFieldDef));
			}
		}

		/// <summary>
		/// Defines the record number for the data mapper.
		/// </summary>
		protected override int RecordNum { get { return 2; } }


		public PRTCheckRepository()
		{
		}

		/// <summary>
		/// Opens a session in the connection's own data folder on the file number the connection
		/// reports for this name and code.
		/// </summary>
		public PRTCheckRepository(IPervasiveConnect connection, string dataFileName, int fileCode = 0)
		{
			this.OpenSession(connection.dataFolder, connection.GetFileNum(dataFileName, fileCode));
		}

		/// <summary>
		/// Uses the supplied virtual folder instead of the connection's folder. The connection is
		/// checked first because it supplies the file number, and a null folder throws only after
		/// the file number has been set.
		/// </summary>
		public PRTCheckRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder,
								  string dataFileName, int fileCode = 0)
		{
			if (connect == null) { throw new ArgumentNullException(nameof(connect)); }
			this._fileNum = connect.GetFileNum(dataFileName, fileCode);
			this._dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
		}

		public IEnumerable<PRTCheck> GetEmployeeChecks(string employee)
		{
			var eeChecks = new List<PRTCheck>();
			if (_fileNum != 0)
			{
				var record = new GenericRecord<PRTCheck>(this._fileNum,
														 this._dataFolder,
														 this.RecordNum,
														 this.DataMapper)
				{
					Data = new PRTCheck() { Employee = employee }
				};

				var keyNumber = 0;

				if (record.FetchGE(keyNumber))
				{
					do
					{
						if (record.Data.Employee != employee)
						{
							break;
						}

						eeChecks.Add(record.Data);
					}
					// ReSharper disable once AssignNullToNotNullAttribute
					while ((record.Data = new PRTCheck()) != null && record.FetchNext(keyNumber));
				}
			}

			return eeChecks;
		}

		public PRTCheck GetFirstCheckWithStatus(string employee, DateTime payPeriodEndDate,
												params short[] status)
		{
			// Returns null when the file number is zero or no statuses are given. Otherwise it
			// returns the first check, in key order, for this employee and period end date whose
			// Check_Status is in the list. With statuses 1 and 3 and checks of status 2 then 3,
			// the second check is returned.
			if (_fileNum == 0 || status == null || status.Length.Equals(0)) return null;

			var record = new GenericRecord<PRTCheck>(this._fileNum,
													 this._dataFolder,
													 this.RecordNum,
													 this.DataMapper)
			{
				Data = new PRTCheck() { Employee = employee, Period_End_Date = payPeriodEndDate }
			};

			const int keyNumber = 0;  // Use primary key 0

			if (record.FetchGE(keyNumber))
			{
				do
				{
					if (!record.Data.Employee.Equals(employee) ||
						!record.Data.Period_End_Date.Equals(payPeriodEndDate))
						break;

					var checkStatus = record.Data.Check_Status;

					if (status.Any(item => item.Equals(checkStatus)))
						return record.Data;

					record.Data = new PRTCheck();
				}
				while (record.FetchNext(keyNumber));
			}

			return null;
		}

		/// <summary>
		/// Returns one more than the highest Check_Sequence for this employee and period end date.
		/// Sequences 1, 2 and 5 give 6, and no matching check gives 1. Returns -1 when the file
		/// number is zero.
		/// </summary>
		public Int16 GetNextCheckSequence(string employee, DateTime payPeriodEndDate)
		{
			if (_fileNum == 0)
				return -1;

			var record = new GenericRecord<PRTCheck>(this._fileNum,
													 this._dataFolder,
													 this.RecordNum,
													 this.DataMapper)
			{
				Data = new PRTCheck() { Employee = employee, Period_End_Date = payPeriodEndDate }
			};

			const int keyNumber = 0;  // Use primary key 0

			Int16 check = 0;

			if (record.FetchGE(keyNumber))
			{
				do
				{
					if (!record.Data.Employee.Equals(employee) ||
						!record.Data.Period_End_Date.Equals(payPeriodEndDate))
						break;

					if (record.Data.Check_Sequence > check)
						check = record.Data.Check_Sequence;

					record.Data = new PRTCheck();
				}
				while (record.FetchNext(keyNumber));
			}

			// We want to use the next unused sequence number
			return ++check;
		}
	}
}
