/*
 * Declares a group keyed by AatrixGroupId, with state, tax code, employer ID, W2 description and
 * an active flag; the ushort AatrixTaxCode is why CLSCompliant(false) is needed.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    [CLSCompliant(false)]
    public interface IPRAatrixGroup
    {
        string AatrixGroupId { get; set; }
        string GroupDescription { get; set; }
        string State { get; set; }

        [CLSCompliant(false)]
        ushort AatrixTaxCode { get; set; }
        string EmployerId { get; set; }
        string W2Description { get; set; }
        short UseSubjectTo { get; set; }
        bool GroupIsActive { get; set; }
    }
}
