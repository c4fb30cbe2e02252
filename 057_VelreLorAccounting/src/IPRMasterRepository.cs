/*
 * Exposes one getter for the stored IPREFTSettings; the interface is not CLS-compliant.
 */
using VelreLor.Accounting.Domain;
using System;

namespace VelreLor.Accounting
{
    [CLSCompliant(false)]
    public interface IPRMasterRepository
    {
        IPREFTSettings GetPREFTSettings();
    }
}
