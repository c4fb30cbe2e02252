/*
 * Validates a drawing log list request and returns message strings.
 */
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJDrawingLogSQLServiceValidator
    {
        IEnumerable<string> ValidateGetList(DrawingLogListDTO request);
    }
}
