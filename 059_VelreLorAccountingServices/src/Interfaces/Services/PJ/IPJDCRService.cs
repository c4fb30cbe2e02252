/*
 * Declares two contracts for change requests. The first hands out the next number for a job, given
 * by index or job string, and a sort key for a number. The second gets one full request, lists a
 * job's requests with sort, take and skip, and removes one by index and timestamp.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ
{
    public interface IPJDChangeRequestNextNumberService
    {
        string GetNextNumber(double jobIndex);
        string GetNextNumber(string job);
        string GetSortKey(string number);
    }
    public interface IPJDChangeRequestService
    {
        PJChangeRequestFull Get(long crIndex);
        IEnumerable<PJChangeRequest> GetList(string jobNumber, PJChangeRequestSortOptionsByJob sortField, int? take, int skip);
        IEnumerable<PJChangeRequest> GetList(long jobIndex, PJChangeRequestSortOptionsByJob sortField, int? take, int skip);
        long Remove(long crIndex, DateTime dateTimeStamp);
    }
}
