/*
 * Extension methods that carry change-request data across the API boundary in both directions.
 * Reading turns stored change requests, detail lines, add-ons and totals into response DTOs.
 * Writing turns create DTOs into the base and detail-item shapes used for saving. Every method is
 * static and keeps no state, and each returns null when given a null receiver. ToFullResponse
 * calls the totals overload itself, but it takes its item and add-on lists already mapped. The
 * caller must therefore run the detail and add-on ToResponse overloads first, and must also supply
 * status, pricing-method and type strings, because none of these mappers derive them.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using PJDAddOn = VelreLor.AccountingCore.Entities.PJDAddOn;
using PJChangeRequest = VelreLor.AccountingCore.Entities.PJChangeRequest;
using PJChangeRequestTotal = VelreLor.AccountingCore.Entities.PJChangeRequestTotal;
using VelreLor.DppApi.DTO.ChangeRequests;

namespace VelreLor.DppApi.DTO.Mappers
{
    /// <summary>
    /// Holds stateless extension methods only. The three ToResponse overloads differ only in
    /// receiver type (detail wrapper, add-on, total), so the compile-time type of the variable
    /// picks which mapping runs. The read-side methods copy stored values without recomputing
    /// anything. The save-side methods fill the fields that a new record cannot take from input
    /// with fixed defaults. Adding a field to a DTO means editing the matching initializer here;
    /// fields left out simply keep their type default in the output.
    /// </summary>
    public static class PJDChangeRequestMapperExtensions
    {
        /// <summary>
        /// Builds the short list-style view of one change request from the bare entity, with no
        /// contacts, scope, items or totals. The status text is not read from the entity: the
        /// caller passes a string that is copied as is, so an unresolved status reaches the client
        /// as whatever was passed. The index, sequence and RFI index are explicitly cast to long so
        /// the DTO exposes one integer type whatever the entity stores. A null entity yields null
        /// instead of an empty DTO, so callers mapping a list may receive null elements.
        /// </summary>
        public static PJDChangeRequestResponseDTO ToSlimResponse(this PJChangeRequest changeRequest, string status) =>
            changeRequest == null ? null : new PJDChangeRequestResponseDTO()
            {
                Index = (long)changeRequest.Change_Request_Index,
                Job = changeRequest.Job,
                Number = changeRequest.Number,
                Date = changeRequest.Date,
                Sequence = (long)changeRequest.Sequence,
                Reason = changeRequest.Reason,
                RFIIndex = (long)changeRequest.RFI_Index,
                Description = changeRequest.Description,
                Status = status,
                Source = changeRequest.Source_Type,
                SourceNumber = changeRequest.Source_Type_Number,
                ScheduleImpact = changeRequest.Schedule_Impact,
                TotalPrice = changeRequest.Total_Price,
                TotalEstimate = changeRequest.Total_Estimate,
                DateTimeStamp = changeRequest.DateTimeStamp
            };

        /// <summary>
        /// Builds the detailed view from a wrapper that pairs the entity with its resolved contacts
        /// and totals. It returns null when either the wrapper or its inner PJChangeRequest is
        /// null. Single contacts use ?. so a missing contact gives a null id. CcContacts has no
        /// such guard: it must be non-null, though an empty list gives an empty sequence, and
        /// Select is deferred until serialization enumerates it. Total maps through the totals
        /// overload, so a missing total row gives Total = null. Estimate_Status is cast to
        /// EstimateStatus and printed with ToString, so a value with no named member comes out as
        /// digits.
        /// </summary>
        public static PJDChangeRequestFullResponseDTO ToFullResponse(this PJChangeRequestFull changeRequest, string status, string pricingMethod, IEnumerable<PJDChangeRequestPriceCostItemResponseDTO> items, IEnumerable<PJDChangeRequestAddOnResponseDTO> addOns) =>
            changeRequest == null || changeRequest.PJChangeRequest == null ? null : new PJDChangeRequestFullResponseDTO()
            {
                Index = (long)changeRequest.PJChangeRequest.Change_Request_Index,
                Job = changeRequest.PJChangeRequest.Job,
                Number = changeRequest.PJChangeRequest.Number,
                Date = changeRequest.PJChangeRequest.Date,
                Description = changeRequest.PJChangeRequest.Description,
                Status = status,
                Source = changeRequest.PJChangeRequest.Source_Type,
                SourceNumber = changeRequest.PJChangeRequest.Source_Type_Number,
                ScheduleImpact = changeRequest.PJChangeRequest.Schedule_Impact,
                Scope = changeRequest.PJChangeRequest.Scope,
                TotalPrice = changeRequest.PJChangeRequest.Total_Price,
                TotalEstimate = changeRequest.PJChangeRequest.Total_Estimate,
                DateTimeStamp = changeRequest.PJChangeRequest.DateTimeStamp,
                ToContact = changeRequest.ToContact?.ContactId,
                FromContact = changeRequest.FromContact?.ContactId,
                CcContacts = changeRequest.CcContacts.Select(c => c.ContactId),
                ResponseDue = changeRequest.PJChangeRequest.Response_Due_Date,
                Urgency = changeRequest.PJChangeRequest.Urgency,
                Sequence = (long)changeRequest.PJChangeRequest.Sequence,
                StartedOn = changeRequest.PJChangeRequest.Start_On_Date,
                Reason = changeRequest.PJChangeRequest.Reason,
                InitiatedByContact = changeRequest.InitiatedByContact?.ContactId,
                NoticeDate = changeRequest.PJChangeRequest.Proceed_or_Approval_Date,
                NoticeCompletedDate = changeRequest.PJChangeRequest.Completed_On,
                NoticeGivenByContact = changeRequest.ProceedApprovalByContact?.ContactId,
                Internal = changeRequest.PJChangeRequest.Internal,
                Contract = changeRequest.PJChangeRequest.Contract,
                ContractItem = changeRequest.PJChangeRequest.Contract_Item,
                Extra = changeRequest.PJChangeRequest.Extra,
                SpecSection = changeRequest.PJChangeRequest.Spec_Section,
                WorkOrder = changeRequest.PJChangeRequest.Work_Order,
                CrMisc = changeRequest.PJChangeRequest.Cr_Misc,
                CrMiscText = changeRequest.PJChangeRequest.Cr_Misc_Text,
                CrMiscContact = changeRequest.CrMiscContact?.ContactId,
                CrMiscDate = changeRequest.PJChangeRequest.Cr_Misc_Date,
                CrMiscList = changeRequest.PJChangeRequest.Cr_Misc_List,
                CrMiscAmount = changeRequest.PJChangeRequest.Cr_Misc_Amount,
                PricingMethod = pricingMethod,
                PriceCostItems = items,
                AddOns = addOns,
                Total = changeRequest.PJChangeRequestTotal.ToResponse(),
                ChangeOrderIndex = (long)changeRequest.PJChangeRequest.Change_Order_Index,
                EstimateStatus = ((EstimateStatus)changeRequest.PJChangeRequest.Estimate_Status).ToString(),
                RFIIndex = (long)changeRequest.PJChangeRequest.RFI_Index
            };

        /// <summary>
        /// Maps one price/cost line for the full view. Only the wrapper is null-checked, so its
        /// PJChangeRequestDetail must be present. Each cost type (labor, material, equipment,
        /// subcontract, other, overhead) copies the same seven fields: category, quantity, unit of
        /// measure, price per unit, price, cost per unit and cost. Nothing is multiplied or summed,
        /// and stored values pass through unchanged. VendorContact comes from the wrapper's
        /// resolved Vendor contact, while Vendor is the detail row's own field. Some source names
        /// break the pattern, such as Subcontract_PriceUnit and User_Cost_Ot_Amt, so check pairings
        /// when editing. Type is supplied by the caller.
        /// </summary>
        public static PJDChangeRequestPriceCostItemResponseDTO ToResponse(this PJChangeRequestDetailFull changeRequestDetail, string type) =>
            changeRequestDetail == null ? null : new PJDChangeRequestPriceCostItemResponseDTO()
            {
                Index = (long)changeRequestDetail.PJChangeRequestDetail.Change_Request_Detail_Index,
                ItemNumber = changeRequestDetail.PJChangeRequestDetail.Item_Number,
                Date = changeRequestDetail.PJChangeRequestDetail.Date,
                ContractItem = changeRequestDetail.PJChangeRequestDetail.Contract_Item,
                Extra = changeRequestDetail.PJChangeRequestDetail.Extra,
                SpecSection = changeRequestDetail.PJChangeRequestDetail.Spec_Section,
                CostCode = changeRequestDetail.PJChangeRequestDetail.Cost_Code,
                Description = changeRequestDetail.PJChangeRequestDetail.Description,
                Quantity = changeRequestDetail.PJChangeRequestDetail.Quantity,
                UnitOfMeasure = changeRequestDetail.PJChangeRequestDetail.Unit_Of_Measure,
                ProductionUnits = changeRequestDetail.PJChangeRequestDetail.Production_Units,
                ProductionUnitsDescription = changeRequestDetail.PJChangeRequestDetail.Production_Unit_Descript,
                VendorContact = changeRequestDetail.Vendor?.ContactId,
                RequestedDate = changeRequestDetail.PJChangeRequestDetail.Requested_Date,
                ResponseDueDate = changeRequestDetail.PJChangeRequestDetail.Response_Due_Date,
                ReferenceNumber = changeRequestDetail.PJChangeRequestDetail.Reference_Number,
                PriceDate = changeRequestDetail.PJChangeRequestDetail.Price_Date,
                VendorPrice = changeRequestDetail.PJChangeRequestDetail.Vendor_Price,
                ReceivedFromVendorOn = changeRequestDetail.PJChangeRequestDetail.Received_From_Vendor_On,
                ScheduleImpact = changeRequestDetail.PJChangeRequestDetail.Schedule_Impact,
                NoImpact = changeRequestDetail.PJChangeRequestDetail.No_Impact,
                Commitment = changeRequestDetail.PJChangeRequestDetail.Commitment,
                CommitmentCoIndex = (long)changeRequestDetail.PJChangeRequestDetail.Commitment_CO_Index,
                Comments = changeRequestDetail.PJChangeRequestDetail.Comments,
                CdMisc = changeRequestDetail.PJChangeRequestDetail.Cd_Misc,
                CdMiscDate = changeRequestDetail.PJChangeRequestDetail.Cd_Misc_Date,
                CdMiscText = changeRequestDetail.PJChangeRequestDetail.Cd_Misc_Text,
                CdMiscList = changeRequestDetail.PJChangeRequestDetail.Cd_Misc_List,
                CdMiscContact = changeRequestDetail.CdMiscContact?.ContactId,
                CdMiscAmount = changeRequestDetail.PJChangeRequestDetail.Cd_Misc_Amount,
                DateTimeStamp = changeRequestDetail.PJChangeRequestDetail.DateTimeStamp,
                Category = changeRequestDetail.PJChangeRequestDetail.Category,
                UnitPrice = changeRequestDetail.PJChangeRequestDetail.Unit_Price,
                Price = changeRequestDetail.PJChangeRequestDetail.Price,
                UnitCost = changeRequestDetail.PJChangeRequestDetail.Unit_Cost,
                Cost = changeRequestDetail.PJChangeRequestDetail.Cost,
                LaborCategory = changeRequestDetail.PJChangeRequestDetail.Labor_Category,
                LaborQuantity = changeRequestDetail.PJChangeRequestDetail.Labor_Quantity,
                LaborUnitOfMeasure = changeRequestDetail.PJChangeRequestDetail.Labor_Unit_Of_Measure,
                LaborPricePerUnit = changeRequestDetail.PJChangeRequestDetail.Labor_Price_Per_Unit,
                LaborPrice = changeRequestDetail.PJChangeRequestDetail.Labor_Price,
                LaborCostPerUnit = changeRequestDetail.PJChangeRequestDetail.Labor_Cost_Per_Unit,
                LaborCost = changeRequestDetail.PJChangeRequestDetail.Labor_Cost,
                MaterialCategory = changeRequestDetail.PJChangeRequestDetail.Material_Category,
                MaterialQuantity = changeRequestDetail.PJChangeRequestDetail.Material_Quantity,
                MaterialUnitOfMeasure = changeRequestDetail.PJChangeRequestDetail.Material_Unit_Of_Measure,
                MaterialPricePerUnit = changeRequestDetail.PJChangeRequestDetail.Material_Price_Per_Unit,
                MaterialPrice = changeRequestDetail.PJChangeRequestDetail.Material_Price,
                MaterialCostPerUnit = changeRequestDetail.PJChangeRequestDetail.Material_Cost_Per_Unit,
                MaterialCost = changeRequestDetail.PJChangeRequestDetail.Material_Cost,
                EquipmentCategory = changeRequestDetail.PJChangeRequestDetail.Equipment_Category,
                EquipmentQuantity = changeRequestDetail.PJChangeRequestDetail.Equipment_Quantity,
                EquipmentUnitOfMeasure = changeRequestDetail.PJChangeRequestDetail.Equipment_Unit_Of_Measure,
                EquipmentPricePerUnit = changeRequestDetail.PJChangeRequestDetail.Equipment_Price_Per_Unit,
                EquipmentPrice = changeRequestDetail.PJChangeRequestDetail.Equipment_Price,
                EquipmentCostPerUnit = changeRequestDetail.PJChangeRequestDetail.Equipment_Cost_Per_Unit,
                EquipmentCost = changeRequestDetail.PJChangeRequestDetail.Equipment_Cost,
                SubcontractCategory = changeRequestDetail.PJChangeRequestDetail.Subcontract_Category,
                SubcontractQuantity = changeRequestDetail.PJChangeRequestDetail.Subcontract_Quantity,
                SubcontractUnitOfMeasure = changeRequestDetail.PJChangeRequestDetail.Subcontract_Unit_Of_Measure,
                SubcontractPricePerUnit = changeRequestDetail.PJChangeRequestDetail.Subcontract_PriceUnit,
                SubcontractPrice = changeRequestDetail.PJChangeRequestDetail.Subcontract_Price,
                SubcontractCostPerUnit = changeRequestDetail.PJChangeRequestDetail.Subcontract_Cost_Per_Unit,
                SubcontractCost = changeRequestDetail.PJChangeRequestDetail.Subcontract_Cost,
                OtherCategory = changeRequestDetail.PJChangeRequestDetail.Other_Category,
                OtherQuantity = changeRequestDetail.PJChangeRequestDetail.Other_Quantity,
                OtherUnitOfMeasure = changeRequestDetail.PJChangeRequestDetail.Other_Unit_Of_Measure,
                OtherPricePerUnit = changeRequestDetail.PJChangeRequestDetail.Other_Price_Per_Unit,
                OtherPrice = changeRequestDetail.PJChangeRequestDetail.Other_Price,
                OtherCostPerUnit = changeRequestDetail.PJChangeRequestDetail.Other_Cost_Per_Unit,
                OtherCost = changeRequestDetail.PJChangeRequestDetail.Other_Cost,
                OverheadCategory = changeRequestDetail.PJChangeRequestDetail.Overhead_Category,
                OverheadQuantity = changeRequestDetail.PJChangeRequestDetail.Overhead_Quantity,
                OverheadUnitOfMeasure = changeRequestDetail.PJChangeRequestDetail.Overhead_Unit_Of_Measure,
                OverheadPricePerUnit = changeRequestDetail.PJChangeRequestDetail.Overhead_Price_Per_Unit,
                OverheadPrice = changeRequestDetail.PJChangeRequestDetail.Overhead_Price,
                OverheadCostPerUnit = changeRequestDetail.PJChangeRequestDetail.Overhead_Cost_Per_Unit,
                OverheadCost = changeRequestDetail.PJChangeRequestDetail.Overhead_Cost,
                UserAmount = changeRequestDetail.PJChangeRequestDetail.User_Amt,
                UserCostAmount = changeRequestDetail.PJChangeRequestDetail.User_Cost_Amt,
                UserEquipmentAmount = changeRequestDetail.PJChangeRequestDetail.User_Eq_Amt,
                UserEquipmentCost_Amount = changeRequestDetail.PJChangeRequestDetail.User_Eq_Cost_Amt,
                CommitmentCoDetailIndex = (long)changeRequestDetail.PJChangeRequestDetail.Commitment_CO_Detail_Index,
                PhaseCodeItem = changeRequestDetail.PJChangeRequestDetail.Phase_Code__Item,
                Sequence = (long)changeRequestDetail.PJChangeRequestDetail.Sequence,
                Type = type,
                UserLaborAmount = changeRequestDetail.PJChangeRequestDetail.User_La_Amt,
                UserLaborCostAmount = changeRequestDetail.PJChangeRequestDetail.User_La_Cost_Amt,
                UserMaterialAmount = changeRequestDetail.PJChangeRequestDetail.User_Ma_Amt,
                UserMaterialCostAmount = changeRequestDetail.PJChangeRequestDetail.User_Ma_Cost_Amt,
                UserOtherAmount = changeRequestDetail.PJChangeRequestDetail.User_Ot_Amt,
                UserOtherCostAmount = changeRequestDetail.PJChangeRequestDetail.User_Cost_Ot_Amt,
                UserOverheadAmount = changeRequestDetail.PJChangeRequestDetail.User_Ov_Amt,
                UserOverheadCostAmount = changeRequestDetail.PJChangeRequestDetail.User_Cost_Ov_Amt,
                UserSubcontractAmount = changeRequestDetail.PJChangeRequestDetail.User_Su_Amt,
                UserSubcontractCostAmount = changeRequestDetail.PJChangeRequestDetail.User_Su_Cost_Amt,
                Vendor = changeRequestDetail.PJChangeRequestDetail.Vendor
            };

        /// <summary>
        /// Maps one add-on row, using the type label the caller passes in. The price and cost sides
        /// each copy a base, a percent and a stored amount, and the amount is never recomputed from
        /// base and percent. A row storing a 10 percent price percent and a price of 150 therefore
        /// reports exactly those numbers, even if the current base would now give another figure.
        /// The per-category fields (Labor through Other), Cumulate and ExcludeFromContract are
        /// copied unchanged, along with the user base and amount values. A null add-on gives null.
        /// </summary>
        public static PJDChangeRequestAddOnResponseDTO ToResponse(this PJDAddOn addOn, string type) =>
            addOn == null ? null : new PJDChangeRequestAddOnResponseDTO()
            {
                Index = (long)addOn.Addon_Index,
                Contract = addOn.Contract,
                ContractItem = addOn.Contract_Item,
                Extra = addOn.Extra,
                CostCode = addOn.Cost_Code,
                Category = addOn.Category,
                Sequence = (long)addOn.Sequence,
                Description = addOn.Description,
                Type = type,
                PriceBase = addOn.Price_Base,
                PricePercent = addOn.Price_Percent,
                Price = addOn.Price,
                Labor = addOn.Labor,
                Material = addOn.Material,
                Subcontract = addOn.Subcontract,
                Equipment = addOn.Equipment,
                Overhead = addOn.Overhead,
                Other = addOn.Other,
                Cumulate = addOn.Cumulate,
                CostBase = addOn.Cost_Base,
                CostPercent = addOn.Cost_Percent,
                Cost = addOn.Cost,
                ExcludeFromContract = addOn.Exclude_From_Contract,
                UserBase = addOn.User_Base,
                UserCostBase = addOn.User_Cost_Base,
                UserAmount = addOn.User_Amount,
                UserCostAmount = addOn.User_Cost_Amount,
                DateTimeStamp = addOn.DateTimeStamp
            };

        /// <summary>
        /// Flattens the stored totals row into the response shape used as the Total of the full
        /// view. Per-category cost and price totals, both subtotals, the add-on totals and the
        /// grand totals are all copied as stored, so TotalPrice is not checked against
        /// SubtotalPrice plus TotalAddonPrice here. Returning null for a null row is what lets
        /// ToFullResponse handle a change request that has no totals record yet. The DateTimeStamp
        /// is passed through alongside the amounts.
        /// </summary>
        public static PJDChangeRequestTotalResponseDTO ToResponse(this PJChangeRequestTotal total) =>
            total == null ? null : new PJDChangeRequestTotalResponseDTO()
            {
                TotalCost = total.Total_Cost,
                TotalPrice = total.Total_Price,
                TotalLaborCost = total.Total_Labor_Cost,
                TotalMaterialCost = total.Total_Material_Cost,
                TotalSubcontractCost = total.Total_Subcontract_Cost,
                TotalEquipmentCost = total.Total_Equipment_Cost,
                TotalOverheadCost = total.Total_Overhead_Cost,
                TotalOtherCost = total.Total_Other_Cost,
                SubtotalCost = total.Subtotal_Cost,
                TotalLaborPrice = total.Total_Labor_Price,
                TotalMaterialPrice = total.Total_Material_Price,
                TotalSubcontractPrice = total.Total_Subcontract_Price,
                TotalEquipmentPrice = total.Total_Equipment_Price,
                TotalOverheadPrice = total.Total_Overhead_Price,
                TotalOtherPrice = total.Total_Other_Price,
                SubtotalPrice = total.Subtotal_Price,
                TotalAddonCost = total.Total_Addon_Cost,
                TotalAddonPrice = total.Total_Addon_Price,
                DateTimeStamp = total.DateTimeStamp
            };

        /// <summary>
        /// Turns a create request into the base save DTO for a new change request. Identity and
        /// bookkeeping fields are fixed rather than read from input: index 0, sequence 0, an empty
        /// status and a default DateTimeStamp. A null Number becomes an empty string, so a client
        /// that omits the number sends "". Contact ids are converted to strings through ToString,
        /// and ?. keeps a missing contact null. Unlike ToFullResponse, CcContacts is null-guarded
        /// here, so an omitted list stays null instead of throwing. The caller's own Job value
        /// becomes JobNumber.
        /// </summary>
        public static PJDBaseChangeRequestDTO ToSaveBaseDto(this PJDChangeRequestCreateDTO changeRequest) =>
            changeRequest == null ? null : new PJDBaseChangeRequestDTO()
            {
                ChangeRequestIndex = 0,
                ChangeRequestNumber = changeRequest.Number ?? string.Empty,
                DateTimeStamp = default,
                Date = changeRequest.Date,
                Description = changeRequest.Description,
                PricingMethod = changeRequest.PricingMethod,
                ToContact = changeRequest.ToContact?.ToString(),
                CCContacts = changeRequest.CcContacts?.Select(c => c.ToString()),
                FromContact = changeRequest.FromContact?.ToString(),
                JobNumber = changeRequest.Job,
                Sequence = 0,
                Status = string.Empty,
                Source = changeRequest.Source,
                SourceNumber = changeRequest.SourceNumber,
                ScheduleImpact = changeRequest.ScheduleImpact,
                Scope = changeRequest.Scope,
                Contract = changeRequest.Contract,
                ContractItem = changeRequest.ContractItem,
                CrMisc = changeRequest.CrMisc,
                CrMiscAmount = changeRequest.CrMiscAmount,
                CrMiscContact = changeRequest.CrMiscContact?.ToString(),
                CrMiscDate = changeRequest.CrMiscDate,
                CrMiscList = changeRequest.CrMiscList,
                CrMiscText = changeRequest.CrMiscText,
                Extra = changeRequest.Extra,
                InitiatedByContact = changeRequest.InitiatedByContact?.ToString(),
                Internal = changeRequest.Internal,
                NoticeCompletedDate = changeRequest.NoticeCompletedDate,
                NoticeDate = changeRequest.NoticeDate,
                NoticeGivenByContact = changeRequest.NoticeGivenByContact?.ToString(),
                Reason = changeRequest.Reason,
                ResponseDue = changeRequest.ResponseDue,
                SpecSection = changeRequest.SpecSection,
                StartedOn = changeRequest.StartedOn,
                Urgency = changeRequest.Urgency,
                WorkOrder = changeRequest.WorkOrder
            };

        /// <summary>
        /// Turns one create-request line into the detail save DTO. Contract comes from the caller,
        /// but it is blanked when Type equals "Subtotal" in an exact, case-sensitive match:
        /// "Subtotal" gives "", while "subtotal" keeps the contract. Nullable numbers default to 0
        /// and nullable flags default to false, so a line with LaborQuantity null and
        /// LaborPricePerUnit 50 saves quantity 0, price per unit 50, and whatever LaborPrice was
        /// sent. No product is computed. Totals, user-amount flags, commitment indexes, the detail
        /// index and the timestamp are reset to defaults. Vendor stays null and only
        /// Vendor_Contact_ID is set, while Type fills both Type and Type_Description.
        /// </summary>
        public static PJDCRDetailItemDTO ToSaveDto(this PJDChangeRequestPriceCostItemCreateDTO item, string contract) =>
            item == null ? null : new PJDCRDetailItemDTO()
            {
                Cd_Misc_Contact_ID = item.CdMiscContact?.ToString(),
                Sequence = item.Sequence,
                Change_Request_Detail_Index = 0,
                Contract = item.Type == "Subtotal" ? "" : contract,
                Contract_Item = item.ContractItem,
                Unit_Price_CI = false,
                Extra = item.Extra,
                Cost_Code = item.CostCode,
                Category = item.Category,
                Spec_Section = item.SpecSection,
                Item_Number = item.ItemNumber,
                Description = item.Description,
                Type = item.Type,
                Type_Description = item.Type,
                Date = item.Date,
                Quantity = item.Quantity ?? 0,
                Unit_Of_Measure = item.UnitOfMeasure,
                Production_Units = item.ProductionUnits ?? 0,
                Total_Price = 0,
                Total_Cost = 0,
                Unit_Price = item.UnitPrice ?? 0,
                Price = item.Price ?? 0,
                Unit_Cost = item.UnitCost ?? 0,
                Cost = item.Cost ?? 0,
                Requested_Date = item.RequestedDate,
                Response_Due_Date = item.ResponseDueDate,
                Reference_Number = item.ReferenceNumber,
                Price_Date = item.PriceDate,
                Vendor_Price = item.VendorPrice ?? 0,
                Received_From_Vendor_On = item.ReceivedFromVendorOn,
                Schedule_Impact = item.ScheduleImpact,
                No_Impact = item.NoImpact ?? false,
                Vendor = null,
                Vendor_Contact_ID = item.VendorContact?.ToString(),
                Commitment = item.Commitment,
                Comments = item.Comments,
                Cd_Misc = item.CdMisc ?? false,
                Cd_Misc_Date = item.CdMiscDate,
                Cd_Misc_Text = item.CdMiscText,
                Cd_Misc_List = item.CdMiscList,
                Cd_Misc_Amount = item.CdMiscAmount ?? 0,
                User_Amt = false,
                User_Cost_Amt = false,
                User_La_Amt = false,
                User_La_Cost_Amt = false,
                User_Ma_Amt = false,
                User_Ma_Cost_Amt = false,
                User_Eq_Amt = false,
                User_Eq_Cost_Amt = false,
                User_Su_Amt = false,
                User_Su_Cost_Amt = false,
                User_Ot_Amt = false,
                User_Cost_Ot_Amt = false,
                User_Ov_Amt = false,
                User_Cost_Ov_Amt = false,
                Commitment_CO_Index = 0,
                Commitment_CO_Detail_Index = 0,
                Phase_Code__Item = null,
                CRDetailDateTimeStamp = default,
                Labor_Category = item.LaborCategory,
                Labor_Quantity = item.LaborQuantity ?? 0,
                Labor_Unit_Of_Measure = item.LaborUnitOfMeasure,
                Labor_Price_Per_Unit = item.LaborPricePerUnit ?? 0,
                Labor_Price = item.LaborPrice ?? 0,
                Labor_Cost_Per_Unit = item.LaborCostPerUnit ?? 0,
                Labor_Cost = item.LaborCost ?? 0,
                Material_Category = item.MaterialCategory,
                Material_Quantity = item.MaterialQuantity ?? 0,
                Material_Unit_Of_Measure = item.MaterialUnitOfMeasure,
                Material_Price_Per_Unit = item.MaterialPricePerUnit ?? 0,
                Material_Price = item.MaterialPrice ?? 0,
                Material_Cost_Per_Unit = item.MaterialCostPerUnit ?? 0,
                Material_Cost = item.MaterialCost ?? 0,
                Equipment_Category = item.EquipmentCategory,
                Equipment_Quantity = item.EquipmentQuantity ?? 0,
                Equipment_Unit_Of_Measure = item.EquipmentUnitOfMeasure,
                Equipment_Price_Per_Unit = item.EquipmentPricePerUnit ?? 0,
                Equipment_Price = item.EquipmentPrice ?? 0,
                Equipment_Cost_Per_Unit = item.EquipmentCostPerUnit ?? 0,
                Equipment_Cost = item.EquipmentCost ?? 0,
                Subcontract_Category = item.SubcontractCategory,
                Subcontract_Quantity = item.SubcontractQuantity ?? 0,
                Subcontract_Unit_Of_Measure = item.SubcontractUnitOfMeasure,
                Subcontract_PriceUnit = item.SubcontractPricePerUnit ?? 0,
                Subcontract_Price = item.SubcontractPrice ?? 0,
                Subcontract_Cost_Per_Unit = item.SubcontractCostPerUnit ?? 0,
                Subcontract_Cost = item.SubcontractCost ?? 0,
                Other_Category = item.OtherCategory,
                Other_Quantity = item.OtherQuantity ?? 0,
                Other_Unit_Of_Measure = item.OtherUnitOfMeasure,
                Other_Price_Per_Unit = item.OtherPricePerUnit ?? 0,
                Other_Price = item.OtherPrice ?? 0,
                Other_Cost_Per_Unit = item.OtherCostPerUnit ?? 0,
                Other_Cost = item.OtherCost ?? 0,
                Overhead_Category = item.OverheadCategory,
                Overhead_Quantity = item.OverheadQuantity ?? 0,
                Overhead_Unit_Of_Measure = item.OverheadUnitOfMeasure,
                Overhead_Price_Per_Unit = item.OverheadPricePerUnit ?? 0,
                Overhead_Price = item.OverheadPrice ?? 0,
                Overhead_Cost_Per_Unit = item.OverheadCostPerUnit ?? 0,
                Overhead_Cost = item.OverheadCost ?? 0
            };
    }
}
