using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
	/// <summary>
	/// Replaces a field report's observations of one kind with copies of the rows from the previous field report;
	/// the kinds differ in where the rows are read, which index an observation has, how a row is built and saved.
	/// </summary>
	public abstract class PJFRPrefillPreviousService<TSQLService, TFullService, TFull, TSave, TRow>
		where TFullService : IPJFRObservationService<TFull, TSave>
	{
		protected readonly TSQLService _sqlService;
		protected readonly TFullService _fullService;
		private readonly IPJFRObservationPrefillPreviousServiceValidator _validator;
		private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;

		protected PJFRPrefillPreviousService(TSQLService sqlService, TFullService fullService, IPJFRObservationPrefillPreviousServiceValidator validator, IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
		{
			_sqlService = sqlService ?? throw new ArgumentNullException(nameof(sqlService));
			_fullService = fullService ?? throw new ArgumentNullException(nameof(fullService));
			_validator = validator ?? throw new ArgumentNullException(nameof(validator));
			_pjfrFieldReportParentContextRepository = pjfrFieldReportParentContextRepository ?? throw new ArgumentNullException(nameof(pjfrFieldReportParentContextRepository));
		}

		/// <summary>
		/// Existing rows are removed before the prefilled rows are added, so running the prefill
		/// again replaces them instead of doubling them; each save carries the updated parent
		/// context into the next.
		/// </summary>
		protected void SavePrefillPreviousRows(int FRID)
		{
			_validator.ValidateSavePrefillPrevious(FRID);

			var prefills = ReadPrefills(new PJFRObservationListDTO { FRID = FRID });
			var current = _fullService.GetListByFieldReport(new PJFObservationListDTO { frid = FRID }).List;
			_fullService.RemoveList(current.Select(IndexOf), false);
			var fieldReportParentContext = _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey { Field_Report_Index = FRID });

			foreach (var prefillRow in prefills)
			{
				fieldReportParentContext = Save(Create(prefillRow, fieldReportParentContext));
			}
		}

		protected abstract IEnumerable<TRow> ReadPrefills(PJFRObservationListDTO dto);

		protected abstract double IndexOf(TFull observation);

		protected abstract TSave Create(TRow prefillRow, PJFRFieldReportParentContext fieldReportParentContext);

		/// <summary>
		/// Saves a prefilled observation and returns the parent context it leaves.
		/// </summary>
		protected abstract PJFRFieldReportParentContext Save(TSave observation);
	}
}
