/*
 * Contract for full RFI records: fetch by key or index, sorted and paged lists, save (optionally
 * flagged as new) and delete. It also has two custom-field helpers: one builds a CustomFields
 * schema from key-value pairs, the other maps a field dictionary to a readable form.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJRFIFullService
    {
        PJRFIFull GetFullRFIEntity(PJRFIKey key);
        IDictionary<string, string> GetReadableCustomFields(IDictionary<string, string> customFields);
        PJRFIFull GetFullRFIEntity(double rfiIndex);
        IEnumerable<PJRFIFull> GetFullRFIs(AccountingCore.DTO.SortDirection sortDirection, PJRFISortOptions sortField, int? take, int skip);
        CustomFields GetCustomFieldSchema(double rfiIndex, IEnumerable<KeyValuePairDTO> rfiCustomFields);
        PJRFIFull Save(PJRFISave entity);
        PJRFIFull Save(PJRFISave entity, bool isNewRFI);
        void Delete(PJRFIDeleteDTO rfiDeleteDTO);
    }
}
