/*
 * Declares cost-control settings. These cover unit tracking per cost type, and document designs
 * for subcontracts, purchase orders, their commitment change orders and change orders. Billing,
 * period and retrieval settings are typed by named types such as BillingMethods and PeriodSizes
 * rather than by raw numbers.
 */
using System;
using VelreLor.AccountingCore;

namespace VelreLor.Accounting.Domain
{
    [CLSCompliant(false)]
    public interface IJCCostControls
    {
        [CLSCompliant(false)]
        JCCategoryUsage CategoryUsage { get; set; }

        /// <summary>
        /// TrackingUnits is read-only and sits beside six settable per-cost-type flags;
        /// TrackingCostTypeUnits takes an int cost type, and the interface doesn't say how either
        /// one relates to those flags.
        /// </summary>
        bool TrackingUnits { get; }
        bool TrackLaborUnits { get; set; }
        bool TrackMaterialUnits { get; set; }
        bool TrackSubcontractUnits { get; set; }
        bool TrackEquipmentUnits { get; set; }
        bool TrackOverheadUnits { get; set; }
        bool TrackOtherUnits { get; set; }
        bool ProhibitClosedJob { get; set; }
        /// <summary>
        /// Each document kind pairs a design string with a short design type, five pairs in all.
        /// </summary>
        string SubcontractDesign { get; set; }
        short SubcontractDesignType { get; set; }
        string PurchaseOrderDesign { get; set; }
        short PurchaseOrderDesignType { get; set; }
        string SubcontractCommitmentCODesign { get; set; }
        short SubcontractCommitmentCODesignType { get; set; }
        string PurchaseOrderCommitmentCODesign { get; set; }
        short PurchaseOrderCommitmentCODesignType { get; set; }
        string ChangeOrderDesign { get; set; }
        short ChangeOrderDesignType { get; set; }
        TrackingExtras TrackExtras { get; set; }
        bool UseAlternateKey1 { get; set; }
        bool UseAlternateKey2 { get; set; }
        bool AutoCommit { get; set; }
        GLRetrievalMethod GLRetrievalMethod { get; set; }
        bool GLUsePrefix { get; set; }
        BillingMethods BillingMethod { get; set; }
        BillingLevels BillingLevel { get; set; }
        PeriodSizes PeriodSize { get; set; }
        bool TrackingCostTypeUnits(int costType);
    }
}
