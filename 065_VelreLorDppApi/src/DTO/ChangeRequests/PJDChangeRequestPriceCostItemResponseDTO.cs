/*
 * Describes one price/cost line of a change request. General fields come first: item identity,
 * dates, vendor, commitment links, schedule impact and a CdMisc group. Then six categories (Labor,
 * Material, Equipment, Subcontract, Other, Overhead) each repeat the same seven fields: Category,
 * Quantity, UnitOfMeasure, PricePerUnit, Price, CostPerUnit and Cost. Closing flags come in
 * Amount/CostAmount pairs per category.
 */
using System;

namespace VelreLor.DppApi.DTO.ChangeRequests
{
    public class PJDChangeRequestPriceCostItemResponseDTO
    {
        /// <summary>
        /// Index and Sequence are non-nullable longs, while ItemNumber is a string.
        /// </summary>
        public long Index { get; set; }
        public string ItemNumber { get; set; }
        public long Sequence { get; set; }
        public string Type { get; set; }
        public DateTime? Date { get; set; }
        public string ContractItem { get; set; }
        public string Extra { get; set; }
        public string SpecSection { get; set; }
        public string CostCode { get; set; }
        public string Description { get; set; }
        public double? Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public double? ProductionUnits { get; set; }
        public string ProductionUnitsDescription { get; set; }
        public string Vendor { get; set; }
        /// <summary>
        /// VendorContact is a single nullable contact id, next to the Vendor string.
        /// </summary>
        public Guid? VendorContact { get; set; }
        public DateTime? RequestedDate { get; set; }
        public DateTime? ResponseDueDate { get; set; }
        public string ReferenceNumber { get; set; }
        public DateTime? PriceDate { get; set; }
        public double? VendorPrice { get; set; }
        public DateTime? ReceivedFromVendorOn { get; set; }
        public string ScheduleImpact { get; set; }
        /// <summary>
        /// NoImpact is a nullable bool, so it can be unset; the UserAmount flags below cannot.
        /// </summary>
        public bool? NoImpact { get; set; }
        /// <summary>
        /// CommitmentCoIndex and CommitmentCoDetailIndex are nullable, so an item need not point at
        /// a commitment change order.
        /// </summary>
        public string Commitment { get; set; }
        public long? CommitmentCoIndex { get; set; }
        public long? CommitmentCoDetailIndex { get; set; }
        public string Comments { get; set; }
        public string PhaseCodeItem { get; set; }
        /// <summary>
        /// The CdMisc fields repeat the CrMisc group of the change request (flag, date, text, list,
        /// contact, amount) at item level, but here the flag is nullable.
        /// </summary>
        public bool? CdMisc { get; set; }
        public DateTime? CdMiscDate { get; set; }
        public string CdMiscText { get; set; }
        public string CdMiscList { get; set; }
        public Guid? CdMiscContact { get; set; }
        public double? CdMiscAmount { get; set; }
        public DateTime? DateTimeStamp { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// UnitPrice, Price, UnitCost and Cost are the item-level figures; the category blocks
        /// below repeat the same price and cost pattern per category.
        /// </summary>
        public double? UnitPrice { get; set; }
        public double? Price { get; set; }
        public double? UnitCost { get; set; }
        public double? Cost { get; set; }
        /// <summary>
        /// Item-level flag pair; the twelve below repeat it per category.
        /// </summary>
        public bool UserAmount { get; set; }
        public bool UserCostAmount { get; set; }
        /// <summary>
        /// Labor block; Material, Equipment, Subcontract, Other and Overhead follow with the same
        /// seven fields in the same order.
        /// </summary>
        public string LaborCategory { get; set; }
        public double? LaborQuantity { get; set; }
        public string LaborUnitOfMeasure { get; set; }
        public double? LaborPricePerUnit { get; set; }
        public double? LaborPrice { get; set; }
        public double? LaborCostPerUnit { get; set; }
        public double? LaborCost { get; set; }
        public string MaterialCategory { get; set; }
        public double? MaterialQuantity { get; set; }
        public string MaterialUnitOfMeasure { get; set; }
        public double? MaterialPricePerUnit { get; set; }
        public double? MaterialPrice { get; set; }
        public double? MaterialCostPerUnit { get; set; }
        public double? MaterialCost { get; set; }
        public string EquipmentCategory { get; set; }
        public double? EquipmentQuantity { get; set; }
        public string EquipmentUnitOfMeasure { get; set; }
        public double? EquipmentPricePerUnit { get; set; }
        public double? EquipmentPrice { get; set; }
        public double? EquipmentCostPerUnit { get; set; }
        public double? EquipmentCost { get; set; }
        public string SubcontractCategory { get; set; }
        public double? SubcontractQuantity { get; set; }
        public string SubcontractUnitOfMeasure { get; set; }
        public double? SubcontractPricePerUnit { get; set; }
        public double? SubcontractPrice { get; set; }
        public double? SubcontractCostPerUnit { get; set; }
        public double? SubcontractCost { get; set; }
        public string OtherCategory { get; set; }
        public double? OtherQuantity { get; set; }
        public string OtherUnitOfMeasure { get; set; }
        public double? OtherPricePerUnit { get; set; }
        public double? OtherPrice { get; set; }
        public double? OtherCostPerUnit { get; set; }
        public double? OtherCost { get; set; }
        public string OverheadCategory { get; set; }
        public double? OverheadQuantity { get; set; }
        public string OverheadUnitOfMeasure { get; set; }
        public double? OverheadPricePerUnit { get; set; }
        public double? OverheadPrice { get; set; }
        public double? OverheadCostPerUnit { get; set; }
        public double? OverheadCost { get; set; }
        /// <summary>
        /// Twelve non-nullable flags, an Amount and a CostAmount flag for each of the six
        /// categories above; the equipment cost flag is spelled UserEquipmentCost_Amount.
        /// </summary>
        public bool UserLaborAmount { get; set; }
        public bool UserLaborCostAmount { get; set; }
        public bool UserMaterialAmount { get; set; }
        public bool UserMaterialCostAmount { get; set; }
        public bool UserEquipmentAmount { get; set; }
        public bool UserEquipmentCost_Amount { get; set; }
        public bool UserSubcontractAmount { get; set; }
        public bool UserSubcontractCostAmount { get; set; }
        public bool UserOtherAmount { get; set; }
        public bool UserOtherCostAmount { get; set; }
        public bool UserOverheadAmount { get; set; }
        public bool UserOverheadCostAmount { get; set; }
    }
}
