/*
 * Contract for transmittal CustomFields: get and remove by a double key, add and update whole
 * entities.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJTransmittalCustomFieldsService
    {
        CustomFields Get(double key);

        void Remove(double key);

        void Add(CustomFields entity);

        void Update(CustomFields entity);

    }

}
