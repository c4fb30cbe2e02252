/*
 * Describes a returned file by a Double code, its extension and its name, all held separately.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public partial class NamedFileReturnDTO 
    {
        public Double FileCode { get; set; }
        public string FileExtension { get; set; }
        public string FileName { get; set; }
    }
}
#pragma warning restore 1591
