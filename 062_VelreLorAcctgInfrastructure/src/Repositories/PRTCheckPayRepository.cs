/*
 * Reads payroll check pay records, record number 3, through a data mapper that is built on first
 * use, and gathers all pay records for one employee by walking key 0 forward from that employee.
 */
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

using VelreLor.AcctgInfrastructure.DataMappers;

using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class PRTCheckPayRepository
		: EnhancedRepositoryBase<PRTCheckPay, PRTCheckPayKey>,
		  IPRTCheckPayRepository
	{
		private PRTCheckPayDataMapper _dataMapper;

		/// <summary>
		/// Defines the data mapper object used by the repository.
		/// </summary>
		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			get
			{
				return this._dataMapper ??
						(this._dataMapper = new PRTCheckPayDataMapper(this.GetFieldDef));
			}
		}

		/// <summary>
		/// Defines the record number for the data mapper.
		/// </summary>
		protected override int RecordNum { get { return 3; } }


		public PRTCheckPayRepository()
		{
		}

		public IEnumerable<PRTCheckPay> GetEmployeeCheckPays(string employee)
		{
			var eeChecks = new List<PRTCheckPay>();
			if (this._fileNum != 0)
			{
				var record = new GenericRecord<PRTCheckPay>(this._fileNum,
														  this._dataFolder,
														  this.RecordNum,
														  this.DataMapper)
				{
					Data = new PRTCheckPay() { Employee = employee }
				};

				var keyNumber = 0;

				// FetchGE positions on the first record at or after a key built from the employee
				// alone, and the walk stops at the first record for another employee. So only the
				// records stored together under that employee are returned, and a file number of
				// zero returns an empty list.
				if (record.FetchGE(keyNumber))
				{
					do
					{
						if (record.Data.Employee != employee)
						{
							break;
						}

						// Data is replaced with a new object before each FetchNext so the entity
						// just added to the list is not the one reused for the next record. The
						// null test only lets that assignment sit in the loop condition.
						eeChecks.Add(record.Data);
					}
					// ReSharper disable once AssignNullToNotNullAttribute
					while ((record.Data = new PRTCheckPay()) != null && record.FetchNext(keyNumber));
				}
			}

			return eeChecks;
		}
	}
}
