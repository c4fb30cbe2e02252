using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// The members of JCCommitmentService that its callers reach through the container.
    /// </summary>
    public interface IJCCommitmentService
    {
        JCMCommitmentBusEntity GetCommitment(string commitment);
        IEnumerable<JCMCommitmentItemForList> GetCommitmentItemList(string commitmentId);
    }
}
