using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// Report type enumeration used for report generation.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ReportGenerationType
    {
        /// <summary>
        /// StringEnumConverter writes the member name, so JSON carries "pdf" or "xlsx"; renaming a
        /// member changes what clients receive.
        /// </summary>
        pdf = 1,
        xlsx
    }
}
