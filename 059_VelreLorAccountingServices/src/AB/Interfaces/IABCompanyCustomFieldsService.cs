using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingServices.AB.Interfaces
{
    /// <summary>
    /// The members of ABCompanyCustomFieldsService that its callers reach through the container.
    /// </summary>
    public interface IABCompanyCustomFieldsService
    {
        void Add(CustomFields entity);
        CustomFields Get(double key);
        void Remove(double key);
        void Update(CustomFields entity);
    }
}
