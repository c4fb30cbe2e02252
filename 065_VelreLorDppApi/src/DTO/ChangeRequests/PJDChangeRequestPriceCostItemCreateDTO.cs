using VelreLor.AccountingCore;
using VelreLor.DppApi.DTO.MetaData;
using System;
using ChangeRequestPriceCostItem = VelreLor.AccountingCore.Entities.PJChangeRequestDetail;

namespace VelreLor.DppApi.DTO.ChangeRequests
{
    /// <summary>
    /// PJDChangeRequestPriceCostItemCreateDTO Data Transfer Object for create.
    /// </summary>
    public class PJDChangeRequestPriceCostItemCreateDTO
    {
        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.ItemNumber"/>
        /// </summary>
        [PervasiveName("Item_Number")]
        public string ItemNumber { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Sequence"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Sequence))]
        public long Sequence { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Type"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Type))]
        public string Type { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Date"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Date))]
        public DateTime? Date { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.ContractItem"/>
        /// </summary>
        [PervasiveName("Contract_Item")]
        public string ContractItem { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Extra"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Extra))]
        public string Extra { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.SpecSection"/>
        /// </summary>
        [PervasiveName("Spec_Section")]
        public string SpecSection { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.CostCode"/>
        /// </summary>
        [PervasiveName("Cost_Code")]
        public string CostCode { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Description"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Description))]
        public string Description { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Quantity"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Quantity))]
        public double? Quantity { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.UnitOfMeasure"/>
        /// </summary>
        [PervasiveName("Unit_Of_Measure")]
        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.ProductionUnits"/>
        /// </summary>
        [PervasiveName("Production_Units")]
        public double? ProductionUnits { get; set; }

        /// <summary>
        /// Gets or sets the Vendor Contact.
        /// </summary>
        [PervasiveName("Contact_ID")]
        public Guid? VendorContact { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.RequestedDate"/>
        /// </summary>
        [PervasiveName("Requested_Date")]
        public DateTime? RequestedDate { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.ResponseDueDate"/>
        /// </summary>
        [PervasiveName("Response_Due_Date")]
        public DateTime? ResponseDueDate { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.ReferenceNumber"/>
        /// </summary>
        [PervasiveName("Reference_Number")]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.PriceDate"/>
        /// </summary>
        [PervasiveName("Price_Date")]
        public DateTime? PriceDate { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.VendorPrice"/>
        /// </summary>
        [PervasiveName("Vendor_Price")]
        public double? VendorPrice { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.ReceivedFromVendorOn"/>
        /// </summary>
        [PervasiveName("Received_From_Vendor_On")]
        public DateTime? ReceivedFromVendorOn { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.ScheduleImpact"/>
        /// </summary>
        [PervasiveName("Schedule_Impact")]
        public string ScheduleImpact { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.NoImpact"/>
        /// </summary>
        [PervasiveName("No_Impact")]
        public bool? NoImpact { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Commitment"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Commitment))]
        public string Commitment { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Comments"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Comments))]
        public string Comments { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.CdMisc"/>
        /// </summary>
        [PervasiveName("Cd_Misc")]
        public bool? CdMisc { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.CdMiscDate"/>
        /// </summary>
        [PervasiveName("Cd_Misc_Date")]
        public DateTime? CdMiscDate { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.CdMiscText"/>
        /// </summary>
        [PervasiveName("Cd_Misc_Text")]
        public string CdMiscText { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.CdMiscList"/>
        /// </summary>
        [PervasiveName("Cd_Misc_List")]
        public string CdMiscList { get; set; }

        /// <summary>
        /// Gets or sets the Cd Misc Contact.
        /// </summary>
        [PervasiveName("Contact_ID")]
        public Guid? CdMiscContact { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.CdMiscAmount"/>
        /// </summary>
        [PervasiveName("Cd_Misc_Amount")]
        public double? CdMiscAmount { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Category"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Category))]
        public string Category { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.UnitPrice"/>
        /// </summary>
        [PervasiveName("Unit_Price")]
        public double? UnitPrice { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Price"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Price))]
        public double? Price { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.UnitCost"/>
        /// </summary>
        [PervasiveName("Unit_Cost")]
        public double? UnitCost { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.Cost"/>
        /// </summary>
        [PervasiveName(nameof(ChangeRequestPriceCostItem.Cost))]
        public double? Cost { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.LaborCategory"/>
        /// </summary>
        [PervasiveName("Labor_Category")]
        public string LaborCategory { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.LaborQuantity"/>
        /// </summary>
        [PervasiveName("Labor_Quantity")]
        public double? LaborQuantity { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.LaborUnitOfMeasure"/>
        /// </summary>
        [PervasiveName("Labor_Unit_Of_Measure")]
        public string LaborUnitOfMeasure { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.LaborPricePerUnit"/>
        /// </summary>
        [PervasiveName("Labor_Price_Per_Unit")]
        public double? LaborPricePerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.LaborPrice"/>
        /// </summary>
        [PervasiveName("Labor_Price")]
        public double? LaborPrice { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.LaborCostPerUnit"/>
        /// </summary>
        [PervasiveName("Labor_Cost_Per_Unit")]
        public double? LaborCostPerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.LaborCost"/>
        /// </summary>
        [PervasiveName("Labor_Cost")]
        public double? LaborCost { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.MaterialCategory"/>
        /// </summary>
        [PervasiveName("Material_Category")]
        public string MaterialCategory { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.MaterialQuantity"/>
        /// </summary>
        [PervasiveName("Material_Quantity")]
        public double? MaterialQuantity { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.MaterialUnitOfMeasure"/>
        /// </summary>
        [PervasiveName("Material_Unit_Of_Measure")]
        public string MaterialUnitOfMeasure { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.MaterialPricePerUnit"/>
        /// </summary>
        [PervasiveName("Material_Price_Per_Unit")]
        public double? MaterialPricePerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.MaterialPrice"/>
        /// </summary>
        [PervasiveName("Material_Price")]
        public double? MaterialPrice { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.MaterialCostPerUnit"/>
        /// </summary>
        [PervasiveName("Material_Cost_Per_Unit")]
        public double? MaterialCostPerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.MaterialCost"/>
        /// </summary>
        [PervasiveName("Material_Cost")]
        public double? MaterialCost { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.EquipmentCategory"/>
        /// </summary>
        [PervasiveName("Equipment_Category")]
        public string EquipmentCategory { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.EquipmentQuantity"/>
        /// </summary>
        [PervasiveName("Equipment_Quantity")]
        public double? EquipmentQuantity { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.EquipmentUnitOfMeasure"/>
        /// </summary>
        [PervasiveName("Equipment_Unit_Of_Measure")]
        public string EquipmentUnitOfMeasure { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.EquipmentPricePerUnit"/>
        /// </summary>
        [PervasiveName("Equipment_Price_Per_Unit")]
        public double? EquipmentPricePerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.EquipmentPrice"/>
        /// </summary>
        [PervasiveName("Equipment_Price")]
        public double? EquipmentPrice { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.EquipmentCostPerUnit"/>
        /// </summary>
        [PervasiveName("Equipment_Cost_Per_Unit")]
        public double? EquipmentCostPerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.EquipmentCost"/>
        /// </summary>
        [PervasiveName("Equipment_Cost")]
        public double? EquipmentCost { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.SubcontractCategory"/>
        /// </summary>
        [PervasiveName("Subcontract_Category")]
        public string SubcontractCategory { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.SubcontractQuantity"/>
        /// </summary>
        [PervasiveName("Subcontract_Quantity")]
        public double? SubcontractQuantity { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.SubcontractUnitOfMeasure"/>
        /// </summary>
        [PervasiveName("Subcontract_Unit_Of_Measure")]
        public string SubcontractUnitOfMeasure { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.SubcontractPricePerUnit"/>
        /// </summary>
        [PervasiveIdentifier("CDSPPU")]
        [PervasiveName("Subcontract_PriceUnit")]
        public double? SubcontractPricePerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.SubcontractPrice"/>
        /// </summary>
        [PervasiveName("Subcontract_Price")]
        public double? SubcontractPrice { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.SubcontractCostPerUnit"/>
        /// </summary>
        [PervasiveName("Subcontract_Cost_Per_Unit")]
        public double? SubcontractCostPerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.SubcontractCost"/>
        /// </summary>
        [PervasiveName("Subcontract_Cost")]
        public double? SubcontractCost { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OtherCategory"/>
        /// </summary>
        [PervasiveName("Other_Category")]
        public string OtherCategory { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OtherQuantity"/>
        /// </summary>
        [PervasiveName("Other_Quantity")]
        public double? OtherQuantity { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OtherUnitOfMeasure"/>
        /// </summary>
        [PervasiveName("Other_Unit_Of_Measure")]
        public string OtherUnitOfMeasure { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OtherPricePerUnit"/>
        /// </summary>
        [PervasiveName("Other_Price_Per_Unit")]
        public double? OtherPricePerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OtherPrice"/>
        /// </summary>
        [PervasiveName("Other_Price")]
        public double? OtherPrice { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OtherCostPerUnit"/>
        /// </summary>
        [PervasiveName("Other_Cost_Per_Unit")]
        public double? OtherCostPerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OtherCost"/>
        /// </summary>
        [PervasiveName("Other_Cost")]
        public double? OtherCost { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OverheadCategory"/>
        /// </summary>
        [PervasiveName("Overhead_Category")]
        public string OverheadCategory { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OverheadQuantity"/>
        /// </summary>
        [PervasiveName("Overhead_Quantity")]
        public double? OverheadQuantity { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OverheadUnitOfMeasure"/>
        /// </summary>
        [PervasiveName("Overhead_Unit_Of_Measure")]
        public string OverheadUnitOfMeasure { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OverheadPricePerUnit"/>
        /// </summary>
        [PervasiveName("Overhead_Price_Per_Unit")]
        public double? OverheadPricePerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OverheadPrice"/>
        /// </summary>
        [PervasiveName("Overhead_Price")]
        public double? OverheadPrice { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OverheadCostPerUnit"/>
        /// </summary>
        [PervasiveName("Overhead_Cost_Per_Unit")]
        public double? OverheadCostPerUnit { get; set; }

        /// <summary>
        /// <inheritdoc cref="ChangeRequestPriceCostItem.OverheadCost"/>
        /// </summary>
        [PervasiveName("Overhead_Cost")]
        public double? OverheadCost { get; set; }
    }
}
