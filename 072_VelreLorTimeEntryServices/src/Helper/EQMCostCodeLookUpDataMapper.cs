/*
 * Turns equipment cost-code memo entities into time-entry response DTOs. The inherited MapToList
 * calls Map once per element, so a null list yields null, while a null element aborts the whole
 * list with an exception.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// Convert Model to TimeEntryEQCostCodeResponseDTO
    /// </summary>
    public class EQMCostCodeLookUpDataMapper : LookUpDataMapperBase<EQMCostCodeMemo, TimeEntryEQCostCodeResponseDTO>, IEQMCostCodeLookUpDataMapper
    {
        protected override TimeEntryEQCostCodeResponseDTO Map(EQMCostCodeMemo eqCostCode)
        {
            if (eqCostCode == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Every field is copied one to one with no conversion, so each DTO value matches its
            // source property.
            return new TimeEntryEQCostCodeResponseDTO
            {
                Cost_Code = eqCostCode.Cost_Code,
                Cost_Type = eqCostCode.Cost_Type,
                Description = eqCostCode.Description,
                Equipment = eqCostCode.Equipment,
                Memo_Cost = eqCostCode.Memo_Cost,
                Unit_Description = eqCostCode.Unit_Description
            };
        }
    }
}
