/*
 * Contract for RFI CustomFields with the same shape as the transmittal one: get, remove, add and
 * update.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData
{
    public interface IPJRFICustomFieldsService
    {
        CustomFields Get(double key);

        void Remove(double key);

        void Add(CustomFields entity);

        void Update(CustomFields entity);

    }

}
