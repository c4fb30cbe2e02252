using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// The job cost processing counters header of MASTER.JCM, as JCProcessingControlsDataMapper fills it.
    /// </summary>
    [CLSCompliant(false)]
    public class JCProcessingControls : IJCProcessingControls
    {
        public string LastBatch { get; set; }
        public uint LastAdjustmentID { get; set; }
        public double NextDocID { get; set; }
        public double LastLienWaiver { get; set; }
        public double LastCertifiedReport { get; set; }
        public double LastJobMiscCompliance { get; set; }
        public double LastSecondaryVendor { get; set; }
    }
}
