/*
 * Holds the job cost control settings as plain settable properties, plus two derived answers about
 * unit tracking. TrackingUnits combines the six per-cost-type flags, and TrackingCostTypeUnits
 * picks one of those flags by cost type number. Neither stores a result. Both read the flags each
 * time they are called, so they reflect a changed flag at once.
 */
using System;
using VelreLor.AccountingCore;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// The job cost controls header of MASTER.JCM, as JCCostControlsDataMapper fills it.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostControls : IJCCostControls
    {
        public JCCategoryUsage CategoryUsage { get; set; }

        /// <summary>
        /// Whether units are tracked for any cost type.
        /// </summary>
        public bool TrackingUnits
        {
            // True when at least one of the six flags is set. For example, with only
            // TrackOtherUnits true the result is still true; it is false only when all six are
            // false.
            get { return TrackLaborUnits || TrackMaterialUnits || TrackSubcontractUnits || TrackEquipmentUnits || TrackOverheadUnits || TrackOtherUnits; }
        }

        /// <summary>
        /// These six flags feed both TrackingUnits and TrackingCostTypeUnits, so a new cost type
        /// flag has to be added to both members.
        /// </summary>
        public bool TrackLaborUnits { get; set; }
        public bool TrackMaterialUnits { get; set; }
        public bool TrackSubcontractUnits { get; set; }
        public bool TrackEquipmentUnits { get; set; }
        public bool TrackOverheadUnits { get; set; }
        public bool TrackOtherUnits { get; set; }
        public bool ProhibitClosedJob { get; set; }
        public string SubcontractDesign { get; set; }
        public short SubcontractDesignType { get; set; }
        public string PurchaseOrderDesign { get; set; }
        public short PurchaseOrderDesignType { get; set; }
        public string SubcontractCommitmentCODesign { get; set; }
        public short SubcontractCommitmentCODesignType { get; set; }
        public string PurchaseOrderCommitmentCODesign { get; set; }
        public short PurchaseOrderCommitmentCODesignType { get; set; }
        public string ChangeOrderDesign { get; set; }
        public short ChangeOrderDesignType { get; set; }
        public TrackingExtras TrackExtras { get; set; }
        public bool UseAlternateKey1 { get; set; }
        public bool UseAlternateKey2 { get; set; }
        public bool AutoCommit { get; set; }
        public GLRetrievalMethod GLRetrievalMethod { get; set; }
        public bool GLUsePrefix { get; set; }
        public BillingMethods BillingMethod { get; set; }
        public BillingLevels BillingLevel { get; set; }
        public PeriodSizes PeriodSize { get; set; }

        /// <summary>
        /// Whether units are tracked for the cost type (a <see cref="JCCostType"/> value); false for any other number.
        /// </summary>
        public bool TrackingCostTypeUnits(int costType)
        {
            // Casting an int to the enum never throws. A number outside the listed members, or a
            // JCCostType member with no case here, reaches the default branch instead of failing.
            switch ((JCCostType)costType)
            {
                case JCCostType.Labor: return TrackLaborUnits;
                case JCCostType.Material: return TrackMaterialUnits;
                case JCCostType.Subcontract: return TrackSubcontractUnits;
                case JCCostType.Equipment: return TrackEquipmentUnits;
                case JCCostType.Overhead: return TrackOverheadUnits;
                case JCCostType.Other: return TrackOtherUnits;
                default: return false;
            }
        }
    }
}
