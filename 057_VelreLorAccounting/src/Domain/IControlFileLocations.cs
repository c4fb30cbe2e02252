/*
 * Declares where a control file's data lives; the ushort FileCode is why the interface is marked
 * non-CLS-compliant.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    [CLSCompliant(false)]
    public interface IControlFileLocations
    {
        string FileAbbreviation { get; set; }
        ushort FileCode { get; set; }
        bool AskName { get; set; }
        string DataPath { get; set; }
    }
}
