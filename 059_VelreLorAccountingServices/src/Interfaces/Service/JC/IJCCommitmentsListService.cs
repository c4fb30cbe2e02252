using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using BusinessEntity = VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// The members of JCCommitmentListService that its callers reach through the container.
    /// </summary>
    public interface IJCCommitmentsListService
    {
        IEnumerable<BusinessEntity.JCMCommitmentBusEntityForList> GetList();
    }
}
