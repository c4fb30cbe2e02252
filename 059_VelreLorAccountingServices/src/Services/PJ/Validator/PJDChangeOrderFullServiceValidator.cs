/*
 * Guards the change order service: a read needs an index of at least 1, and a save needs a job
 * index of at least 1 and a nonnegative change order index. A save with index 0 is a new order,
 * and only its number is checked against the job. Any other index must name a stored order whose
 * row version matches the DTO's, and a changed number must be unused on the job.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using System;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Checks change order reads and saves: a valid index, an existing order not changed since it was read, and a
    /// number unused on the job for a new one.
    /// </summary>
    public class PJDChangeOrderFullServiceValidator : IPJDChangeOrderFullServiceValidator
    {
        private readonly IPJChangeOrderRepository _pjChangeOrderRepository;

        public PJDChangeOrderFullServiceValidator(IPJChangeOrderRepository pjChangeOrderRepository)
        {
            _pjChangeOrderRepository = pjChangeOrderRepository ?? throw new ArgumentNullException(nameof(pjChangeOrderRepository));
        }

        public void ValidateGet(double coIndex)
        {
            // Zero, negatives and fractions below 1, such as 0.5, are refused.
            if (coIndex < 1)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Change Order Index"));
            }
        }

        public void ValidateSave(PJDChangeOrderSaveDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJDChangeOrderSaveDTO)));
            }
            if (dto.JobIndex < 1)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Job Index"));
            }
            if (dto.ChangeOrderIndex < 0)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Change Order Index"));
            }
            if (dto.ChangeOrderIndex == 0)
            {
                // An empty number is allowed here because the service generates one for a new
                // order.
                if (!string.IsNullOrEmpty(dto.Number) && _pjChangeOrderRepository.NumberDoesExist(dto.Number, dto.JobIndex))
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Number"));
                }
                return;
            }
            // The stored order is read so its row version and current number can be compared. A
            // null and an empty row version count as equal, and any other difference, even of
            // case, throws ConcurrencyException.
            var changeOrder = _pjChangeOrderRepository.Get(dto.ChangeOrderIndex);
            if (changeOrder == null)
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "Change Order " + dto.ChangeOrderIndex.ToString(CultureInfo.InvariantCulture)));
            }
            // The row version read with the order must still be the stored one.
            if (!string.Equals(changeOrder.Row_Version ?? string.Empty, dto.RowVersion ?? string.Empty, StringComparison.Ordinal))
            {
                throw new ConcurrencyException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Row Version"));
            }
            // A number that equals the stored one, compared ordinally, skips the uniqueness check,
            // so an order does not collide with itself.
            if (!string.IsNullOrEmpty(dto.Number) && dto.Number != changeOrder.Number && _pjChangeOrderRepository.NumberDoesExist(dto.Number, dto.JobIndex))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Number"));
            }
        }
    }
}
