/*
 * Contract for whole field reports. It can fetch a report by index or key, and list reports with
 * an optional limit, by job, or paged with skip, sort option, direction and optional take. It can
 * also remove, save and finalize a report.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRFieldReportFullService
    {
        PJFRFieldReportFull Get(double frid);
        PJFRFieldReportFull Get(PJFRFieldReportKey key);
        IEnumerable<PJFRFieldReportFull> GetList(int? limit);
        IEnumerable<PJFRFieldReportFull> GetList(int skip, PJFieldReportSortOptions sortKey, AccountingCore.DTO.SortDirection sortDirection = AccountingCore.DTO.SortDirection.Ascending, int? take = null);
        IEnumerable<PJFRFieldReportFull> GetListByJob(string job, int? limit);
        void Remove(PJFRFieldReportFull fullEntity);
        /// <summary>
        /// The two Save overloads differ in their second argument: this one takes a posting service
        /// factory, the next takes a new-report flag.
        /// </summary>
        PJFRFieldReportFull Save(PJFRFieldReportSave entity, IJCPostingServiceFactory jcPostingServiceFactory);
        PJFRFieldReportFull Save(PJFRFieldReportSave entity, bool isNewFieldReport);
        /// <summary>
        /// Takes the report index as a long and a timestamp, and returns a JCBatch.
        /// </summary>
        JCBatch Finalize(long index, DateTime timestamp);
    }
}
