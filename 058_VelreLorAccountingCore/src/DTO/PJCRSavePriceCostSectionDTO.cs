/*
 * Carries one save of a change request's price and cost section: its index, stamp, pricing method
 * and status, plus separate lists of deleted details and add-ons and of changed or added ones.
 */
using System;
using System.Collections.Generic;


namespace VelreLor.AccountingCore.DTO
{
    public class PJCRSavePriceCostSectionDTO
    {
        public double Change_Request_Index { get; set; }
        public DateTime CR_DateTimeStamp { get; set; }
        public short Pricing_Method { get; set; }
        public short CR_Status { get; set; }

        /// <summary>
        /// None of the four lists has a default, so each one is null unless the sender sets it.
        /// </summary>
        public List<PJDCRDetailItemDeleteDTO> DetailsDeleted { get; set; }
        public List<PJDCRDetailItemDTO> DetailsChangedAdded { get; set; }
        public List<PJDCRAddOnItemDeleteDTO> AddOnsDeleted { get; set; }
        public List<PJDCRAddOnItemDTO> AddOnsChangedAdded { get; set; }

    }
}
