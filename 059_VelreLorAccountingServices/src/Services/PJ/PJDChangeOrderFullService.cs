/*
 * Returns one change order as a DTO whose estimate is the sum of its change requests' estimates,
 * and adds or updates a change order from a save DTO inside one transaction. Both public methods
 * call the validator first, so the reads and writes after it can rely on a valid index, an
 * existing order on update and an unused number on add. A new order takes its index from the "PJ
 * Document" key counter. When no number is given, it takes a number that NextNumber derives from
 * the job's last one. Save returns the order's index in both cases.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using System;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Reads a change order with the estimate of its change requests, and saves one in a transaction.
    /// </summary>
    public class PJDChangeOrderFullService : IPJDChangeOrderFullService
    {
        private readonly IPJChangeOrderRepository _pjChangeOrderRepository;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJSectionedNumberService _pjSectionedNumberService;
        private readonly IPJDChangeOrderFullServiceValidator _validator;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;

        /// <summary>
        /// Each dependency is required, and the constructor throws ArgumentNullException for any
        /// null one.
        /// </summary>
        public PJDChangeOrderFullService(IPJChangeOrderRepository pjChangeOrderRepository, IPJChangeRequestRepository pjChangeRequestRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository, IPJSectionedNumberService pjSectionedNumberService,
            IPJDChangeOrderFullServiceValidator validator, IPervasiveTransactionFactory pervasiveTransactionFactory)
        {
            _pjChangeOrderRepository = pjChangeOrderRepository ?? throw new ArgumentNullException(nameof(pjChangeOrderRepository));
            _pjChangeRequestRepository = pjChangeRequestRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjSectionedNumberService = pjSectionedNumberService ?? throw new ArgumentNullException(nameof(pjSectionedNumberService));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
        }

        public PJDChangeOrderItemDTO GetByCOIndex(double coIndex)
        {
            // Rejects an index below 1 before any repository read.
            _validator.ValidateGet(coIndex);
            var changeOrder = _pjChangeOrderRepository.Get(coIndex);
            if (changeOrder == null)
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist,
                    "Change Order " + coIndex.ToString(CultureInfo.InvariantCulture)));
            }
            var item = new PJDChangeOrderItemDTO();
            // Copies each writable DTO property from the entity property of the same name when its
            // type can take that value. DTO properties without such a match keep their defaults.
            // The three values set below are filled after the copy, so they win.
            foreach (var property in typeof(PJDChangeOrderItemDTO).GetProperties().Where(p => p.CanWrite))
            {
                var source = typeof(PJChangeOrder).GetProperty(property.Name);
                if (source != null && property.PropertyType.IsAssignableFrom(source.PropertyType))
                {
                    property.SetValue(item, source.GetValue(changeOrder));
                }
            }
            // The order's estimate is that of the change requests it holds.
            item.Total_Estimate = (_pjChangeRequestRepository.GetListByChangeOrderIndex(coIndex) ?? Enumerable.Empty<PJChangeRequest>()).Sum(cr => cr.Total_Estimate);
            // The stamp is split into a year-month-day date part and a time part with
            // milliseconds, both in invariant culture.
            item.Date_Stamp = changeOrder.DateTimeStamp.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            item.Time_Stamp = changeOrder.DateTimeStamp.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture);
            return item;
        }

        public double Save(PJDChangeOrderSaveDTO dto)
        {
            // Validation runs before the transaction is created, so a refused DTO opens none.
            _validator.ValidateSave(dto);
            using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
            {
                // An index of 0 marks a new order. The validator has already refused negative ones
                // and, for a positive one, a missing order or a stale row version.
                var isNew = dto.ChangeOrderIndex == 0;
                // The key counter is advanced inside the transaction, so the new index is drawn in
                // the same unit of work as the insert.
                var changeOrder = isNew
                    ? new PJChangeOrder { Change_Order_Index = _pjKeyFactoryRepository.IncrementIndex(new PJKeyFactoryKey { Name = "PJ Document" }).LastIndex }
                    : _pjChangeOrderRepository.Get(dto.ChangeOrderIndex);
                changeOrder.Job_Index = dto.JobIndex;
                changeOrder.Job = dto.Job;
                // Only a new order with no number gets a generated one. An update keeps whatever
                // number the DTO sends, even an empty one.
                changeOrder.Number = string.IsNullOrEmpty(dto.Number) && isNew ? NextNumber(dto.JobIndex) : dto.Number;
                // The sort key follows the stored number and stays null when the number is null.
                changeOrder.Number_Sort_Key = changeOrder.Number == null ? null : _pjSectionedNumberService.SortKey(changeOrder.Number);
                changeOrder.Description = dto.Description;
                changeOrder.Date = dto.Date;
                changeOrder.Est_Send_Date = dto.EstSendDate;
                changeOrder.Contract = dto.Contract;
                changeOrder.Contract_Item = dto.ContractItem;
                changeOrder.Schedule_Impact = dto.ScheduleImpact;
                changeOrder.Revised_Completion_Date = dto.RevisedCompletionDate;
                changeOrder.Status = dto.Status;
                changeOrder.Release_to_Accounting = dto.ReleaseToAccounting;
                changeOrder.Revise_Contract_Amount = dto.ReviseContractAmount;
                changeOrder.Post_Approved_Date = dto.PostApprovedDate;
                changeOrder.Post_Approved_Time = dto.PostApprovedTime;
                changeOrder.Total_Price = dto.TotalPrice;
                // A null notes value leaves the order's existing notes in place instead of
                // clearing them.
                if (dto.ChangeOrderNotes != null)
                {
                    changeOrder.Notes = dto.ChangeOrderNotes;
                }
                if (isNew)
                {
                    _pjChangeOrderRepository.Add(changeOrder);
                }
                else
                {
                    _pjChangeOrderRepository.Update(changeOrder);
                }
                // Commit is reached only after the add or update returns, and an exception leaves
                // the using block without it.
                transaction.Commit();
                return changeOrder.Change_Order_Index;
            }
        }

        /// <summary>
        /// The job's last change order number plus one, where it ends in digits; else the first number.
        /// </summary>
        private string NextNumber(double jobIndex)
        {
            var last = _pjChangeOrderRepository.GetLastNumber(jobIndex);
            // A job with no change order number yet starts at "1".
            if (string.IsNullOrEmpty(last)) return "1";
            // "CO-09" gives the trailing digits "09", which become 10 padded to two places, so
            // "CO-10". "CO-99" gives "CO-100", since padding never shortens. "CO-A" has no
            // trailing digits and gives "CO-A1".
            var digits = new string(last.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
            if (digits.Length == 0) return last + "1";
            var next = (long.Parse(digits, CultureInfo.InvariantCulture) + 1).ToString(CultureInfo.InvariantCulture).PadLeft(digits.Length, '0');
            return last.Substring(0, last.Length - digits.Length) + next;
        }
    }
}
