/*
 * Describes AP compliance settings: four format strings, several Int16 options, and warn-or-error
 * flags for four checks (LW, CR, Ins, Misc) at invoice entry, select to pay and payment.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface IAPComplianceSettings
    {
        /// <summary>
        /// Though named as a date, this and the two ThruDate members are Int16, so they hold a
        /// number, not a DateTime.
        /// </summary>
        Int16 CRComplianceCutoffDate { get; set; }

        bool OverrideVendorLW { get; set; }

        Int16 GenerateCondLW { get; set; }

        Int16 FinalCondLWAmt { get; set; }

        Int16 ConditionalLWThruDate { get; set; }

        Int16 GenerateUncondLW { get; set; }

        Int16 FinalUncondLWAmt { get; set; }

        Int16 UncondLWThruDate { get; set; }

        string ConditionalPartialFormat { get; set; }

        string ConditionalFinalFormat { get; set; }

        string UnconditionalPartialFormat { get; set; }

        string UnconditionalFinalFormat { get; set; }

        /// <summary>
        /// The twelve flags are independent booleans; nothing here stops a warning and an error
        /// both being set for one check.
        /// </summary>
        bool WarnLWAtInvoiceEntry { get; set; }

        bool WarnLWAtSelectToPay { get; set; }

        bool ErrorLWAtPayment { get; set; }

        bool WarnCRAtInvoiceEntry { get; set; }

        bool WarnCRAtSelectToPay { get; set; }

        bool ErrorCRAtPayment { get; set; }

        bool WarnInsAtInvoiceEntry { get; set; }

        bool WarnInsAtSelectToPay { get; set; }

        bool ErrorInsAtPayment { get; set; }

        bool WarnMiscAtInvoiceEntry { get; set; }

        bool WarnMiscAtSelectToPay { get; set; }

        bool ErrorMiscAtPayment { get; set; }
    }
}
