using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJFieldReportSQLServiceValidator
    {
        /// <summary>
        ///     Validates GetCount request object properites
        /// </summary>
        /// <param name="request">GetCount request object</param>
        IEnumerable<string> ValidateCount(PJFieldReportCountDTO request);

        /// <summary>
        ///     Validates the field report id
        /// </summary>
        /// <param name="FRID">Field Report Id</param>
        void ValidateFRIDExists(double FRID);

        /// <summary>
        ///     Validates the field report id
        /// </summary>
        /// <param name="FRID">Field report id</param>
        void ValidateGet(double FRID);

        /// <summary>
        ///     Validates the request object properies
        /// </summary>
        /// <param name="request">Request object</param>
        IEnumerable<string> ValidateRequest(FieldReportListDTO request);

        /// <summary>
        /// Returns messages for the unsent-to-payroll count of one job.
        /// </summary>
        IEnumerable<string> ValidateUnsentToPayrollRequest(string job);
    }
}
