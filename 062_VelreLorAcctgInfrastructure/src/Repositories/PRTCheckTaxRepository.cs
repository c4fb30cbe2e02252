/*
 * Reads payroll check tax records, record number 4, through a data mapper built on first use. It
 * can return all records for one employee by walking key 0, or a single record fetched by its full
 * key.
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
	public class PRTCheckTaxRepository
		: EnhancedRepositoryBase<PRTCheckTax, PRTCheckTaxKey>,
		  IPRTCheckTaxRepository
	{
		private PRTCheckTaxDataMapper _dataMapper;

		/// <summary>
		/// Defines the data mapper object used by the repository.
		/// </summary>
		protected override IEnhancedDataMapper EnhancedDataMapper
		{
			get
			{
				return this._dataMapper ??
						(this._dataMapper = new PRTCheckTaxDataMapper(this.GetFieldDef));
			}
		}

		/// <summary>
		/// Defines the record number for the data mapper.
		/// </summary>
		protected override int RecordNum { get { return 4; } }


		public PRTCheckTaxRepository()
		{
		}

		public PRTCheckTaxRepository(IPervasiveConnect connection)
		{
			// This constructor looks up the file number for NEW.PRT with no file code.
			this.OpenSession(connection.dataFolder, connection.GetFileNum("NEW.PRT"));
		}

		public IEnumerable<PRTCheckTax> GetEmployeeCheckTaxes(string employee)
		{
			var eeChecks = new List<PRTCheckTax>();
			if (this._fileNum != 0)
			{
				var record = new GenericRecord<PRTCheckTax>(this._fileNum,
														  this._dataFolder,
														  this.RecordNum,
														  this.DataMapper)
				{
					Data = new PRTCheckTax() { Employee = employee }
				};

				var keyNumber = 0;

				// Stops at the first record for another employee. Data is replaced before each
				// FetchNext so the tax records already in the list are not the object reused for
				// the next one.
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
					while ((record.Data = new PRTCheckTax()) != null && record.FetchNext(keyNumber));
				}
			}

			return eeChecks;
		}

		/// <summary>
		/// Fills all five key parts (employee, period end date, check sequence, tax level and tax
		/// ID) and does an exact FetchEQ on key 0. Returns null if no record matches or the file
		/// number is zero.
		/// </summary>
		public PRTCheckTax GetEmployeeCheckTax(string employee, DateTime? periodEndDate,
											   Int16 checkSequence, Int16 taxLevel, string taxId)
		{
			if (_fileNum == 0) { return null; }

			var record = new GenericRecord<PRTCheckTax>(this._fileNum,
														this._dataFolder,
														this.RecordNum,
														this.DataMapper)
			{
				Data = new PRTCheckTax()
				{
					Employee = employee,
					Period_End_Date = periodEndDate,
					Check_Sequence = checkSequence,
					Tax_Level = taxLevel,
					Tax_ID = taxId
				}
			};

			return record.FetchEQ(0) ? record.Data : null;
		}
	}
}
