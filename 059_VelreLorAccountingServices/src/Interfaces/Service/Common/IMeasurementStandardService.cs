using System.Globalization;
using VelreLor.AccountingCore.SecurityHelpers;

namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    /// <summary>
    /// The members of MeasurementStandardService that its callers reach through the container.
    /// </summary>
    public interface IMeasurementStandardService
    {
        string Get();
    }
}
