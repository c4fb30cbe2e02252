/*
 * Declares per-job compliance settings: lien waiver through-date values, certified report
 * requirements, and a repeated block of lien waiver rules for subcontractors, suppliers, other
 * vendors and equipment suppliers.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    public interface IJobCompliance
    {
        string Job { get; set; }
        DateTime? ActualStartDate { get; set; }
        /// <summary>
        /// LastDayofMonth is a byte, so it accepts 0 to 255 at the type level; nothing here limits
        /// it to the days of a month.
        /// </summary>
        byte LastDayofMonth { get; set; }
        short LWConditionalThruDate { get; set; }
        short LWUncondThruDate { get; set; }
        string Jurisdiction { get; set; }
        double MasterCmplncTolerance { get; set; }
        bool ReqSubcntrctrCrtfdRpts { get; set; }
        bool ReqSupplierCertifdRpts { get; set; }
        bool ReqOtherCertifiedRpts { get; set; }
        bool ReqEqpSupplrCrtfdRpts { get; set; }
        short DayofWeekEndCertRpt { get; set; }
        /// <summary>
        /// Each of the four vendor groups repeats five members in this order: produce flag,
        /// use-commitment-amount flag, minimum commitment amount, minimum amount, and master
        /// approval flag. The spellings differ from group to group.
        /// </summary>
        bool ProduceSubcntrctrLnWvr { get; set; }
        bool UseSbcntrctrCommLWAmn { get; set; }
        double MinSbcntrctrCommLWAmn { get; set; }
        double MinSubcontractorLWAmnt { get; set; }
        bool ReqSbcntrctrMstrApprvl { get; set; }
        bool ProduceSupplierLienWvr { get; set; }
        bool UseSupplrCommtmnLWAmn { get; set; }
        double MinSupplrCommtmnLWAmn { get; set; }
        double MinSupplierLWAmount { get; set; }
        bool ReqSupplierMastrApprvl { get; set; }
        bool ProduceOtherLienWaiver { get; set; }
        bool UseOthrCommtmntLWAmnt { get; set; }
        double MinOthrCommtmntLWAmnt { get; set; }
        double MinOtherLWAmount { get; set; }
        bool ReqOtherMasterApproval { get; set; }
        bool ProduceEqpSupplrLnWvr { get; set; }
        bool UseEqpSupplrComLWAmn { get; set; }
        double MinEqpSupplrComLWAmn { get; set; }
        double MinEquipSupplrLWAmunt { get; set; }
        bool ReqEqpSupplrMstrApprv { get; set; }
        DateTime DateTimeStamp { get; set; }
    }
}
