/*
 * Declares last-used and next values for processing: LastBatch as a string, LastAdjustmentID as a
 * uint, and five more held as double.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    [CLSCompliant(false)]
    public interface IJCProcessingControls
    {
        string LastBatch { get; set; }
        [CLSCompliant(false)]
        uint LastAdjustmentID { get; set; }
        double NextDocID { get; set; }
        double LastLienWaiver { get; set; }
        double LastCertifiedReport { get; set; }
        double LastJobMiscCompliance { get; set; }
        double LastSecondaryVendor { get; set; }
    }
}
