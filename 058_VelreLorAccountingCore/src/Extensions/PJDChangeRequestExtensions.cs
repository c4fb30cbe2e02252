/*
 * Turns three request DTO shapes into their entity types through ToEntity extension overloads, and
 * the overload is chosen by the receiver's static type. Each overload builds a new entity with an
 * object initializer and copies DTO properties across, mostly one for one, renaming where the
 * entity names differ. Entity properties left out of an initializer keep whatever the entity
 * constructor gives them. The two change request overloads return null for a null receiver, while
 * the add-on overload reads its receiver straight away. Nothing is looked up or saved here;
 * callers get a newly built object.
 */
namespace VelreLor.AccountingCore.Extensions
{
    using System;

    using Entities;
    using System.Diagnostics.CodeAnalysis;
    using DTO;

    /// <summary>
    /// Holds the extensions to convert the DTO extensions to Entity
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "To keep names exactly like the backend")]
    public static class PJDChangeRequestExtensions
    {
        /// <summary>
        /// Convert PJDBaseChangeRequestDTO to PJChangeRequest.
        /// </summary>
        /// <param name="request">PJDBaseChangeRequestDTO</param>
        /// <returns>PJChangeRequest</returns>
        public static PJChangeRequest ToEntity(this PJDBaseChangeRequestDTO request)
        {
            // Extension methods can be invoked on a null reference. This guard lets a caller pass
            // a missing request and get null back, instead of a NullReferenceException from the
            // first property read below.
            if (request == null)
            {
                return null;
            }

            // Most properties copy straight across, but several are renamed on the way. JobNumber
            // becomes Job, ChangeRequestNumber becomes Number, and Source becomes Source_Type.
            // SourceNumber becomes Source_Type_Number, StartedOn becomes Start_On_Date, NoticeDate
            // becomes Proceed_or_Approval_Date, NoticeCompletedDate becomes Completed_On, and
            // ResponseDue becomes Response_Due_Date. CrMiscAmount is the only value coalesced: a
            // null amount becomes 0, while 12.5 passes through as 12.5. Nothing here copies an
            // index or a date-time stamp, unlike the detail and add-on mappings.
            var result = new PJChangeRequest
            {
                Contract = request.Contract,
                Contract_Item = request.ContractItem,
                Cr_Misc = request.CrMisc,
                Cr_Misc_Amount = request.CrMiscAmount ?? 0,
                Cr_Misc_Date = request.CrMiscDate,
                Cr_Misc_Text = request.CrMiscText,
                Cr_Misc_List = request.CrMiscList,
                Date = request.Date,
                Description = request.Description,
                Internal = request.Internal,
                Job = request.JobNumber,
                Number = request.ChangeRequestNumber,
                Scope = request.Scope,
                Schedule_Impact = request.ScheduleImpact,
                Source_Type_Number = request.SourceNumber,
                Reason = request.Reason,
                Source_Type = request.Source,
                Start_On_Date = request.StartedOn,
                Urgency = request.Urgency,
                Extra = request.Extra,
                Completed_On = request.NoticeCompletedDate,
                Proceed_or_Approval_Date = request.NoticeDate,
                Response_Due_Date = request.ResponseDue,
                Spec_Section = request.SpecSection,
                Work_Order = request.WorkOrder,
            };

            // The result is returned as built. No defaults are filled in and no values are
            // checked, so empty strings or odd dates in the DTO reach the entity unchanged.
            return result;
        }

        /// <summary>
        /// Convert PJDCRDetailItemDTO to PJChangeRequestDetail.
        /// </summary>
        /// <param name="request">PJDCRDetailItemDTO</param>
        /// <returns>PJChangeRequestDetail</returns>
        public static PJChangeRequestDetail ToEntity(this PJDCRDetailItemDTO request)
        {
            // This is the same null guard as the change request overload: a null detail request
            // maps to null.
            if (request == null)
            {
                return null;
            }

            // Every property is copied under the same name except CRDetailDateTimeStamp, which
            // becomes DateTimeStamp, so the stamp travels with the entity. The cost and price
            // fields come in parallel groups for labor, material, equipment, subcontract, other
            // and overhead. Each group has a category, cost, price, per-unit values, quantity and
            // unit of measure; the subcontract per-unit price is named Subcontract_PriceUnit on
            // both sides. There is no coalescing here, so each entity property must accept the DTO
            // value as typed. Total_Cost and Total_Price are copied rather than recomputed from
            // the groups.
            return new PJChangeRequestDetail
            {
                Change_Request_Detail_Index = request.Change_Request_Detail_Index,
                Sequence = request.Sequence,
                Contract = request.Contract,
                Contract_Item = request.Contract_Item,
                Extra = request.Extra,
                Description = request.Description,
                Price = request.Price,
                Cost = request.Cost,
                Commitment = request.Commitment,
                Commitment_CO_Detail_Index = request.Commitment_CO_Detail_Index,
                Commitment_CO_Index = request.Commitment_CO_Index,
                Cost_Code = request.Cost_Code,
                Vendor = request.Vendor,
                Cd_Misc = request.Cd_Misc,
                Cd_Misc_Amount = request.Cd_Misc_Amount,
                Cd_Misc_Date = request.Cd_Misc_Date,
                Cd_Misc_List = request.Cd_Misc_List,
                Cd_Misc_Text = request.Cd_Misc_Text,
                Comments = request.Comments,
                Date = request.Date,
                Item_Number = request.Item_Number,
                No_Impact = request.No_Impact,
                Phase_Code__Item = request.Phase_Code__Item,
                Price_Date = request.Price_Date,
                Production_Units = request.Production_Units,
                Production_Unit_Descript = request.Production_Unit_Descript,
                Quantity = request.Quantity,
                Received_From_Vendor_On = request.Received_From_Vendor_On,
                Reference_Number = request.Reference_Number,
                Requested_Date = request.Requested_Date,
                Response_Due_Date = request.Response_Due_Date,
                Schedule_Impact = request.Schedule_Impact,
                Spec_Section = request.Spec_Section,
                Unit_Of_Measure = request.Unit_Of_Measure,
                Vendor_Price = request.Vendor_Price,
                Labor_Category = request.Labor_Category,
                Labor_Cost = request.Labor_Cost,
                Labor_Cost_Per_Unit = request.Labor_Cost_Per_Unit,
                Labor_Price = request.Labor_Price,
                Labor_Price_Per_Unit = request.Labor_Price_Per_Unit,
                Labor_Quantity = request.Labor_Quantity,
                Labor_Unit_Of_Measure = request.Labor_Unit_Of_Measure,
                Material_Category = request.Material_Category,
                Material_Cost = request.Material_Cost,
                Material_Cost_Per_Unit = request.Material_Cost_Per_Unit,
                Material_Price = request.Material_Price,
                Material_Price_Per_Unit = request.Material_Price_Per_Unit,
                Material_Quantity = request.Material_Quantity,
                Material_Unit_Of_Measure = request.Material_Unit_Of_Measure,
                Equipment_Category = request.Equipment_Category,
                Equipment_Cost = request.Equipment_Cost,
                Equipment_Cost_Per_Unit = request.Equipment_Cost_Per_Unit,
                Equipment_Price = request.Equipment_Price,
                Equipment_Price_Per_Unit = request.Equipment_Price_Per_Unit,
                Equipment_Quantity = request.Equipment_Quantity,
                Equipment_Unit_Of_Measure = request.Equipment_Unit_Of_Measure,
                Subcontract_Category = request.Subcontract_Category,
                Subcontract_Cost = request.Subcontract_Cost,
                Subcontract_Cost_Per_Unit = request.Subcontract_Cost_Per_Unit,
                Subcontract_Price = request.Subcontract_Price,
                Subcontract_PriceUnit = request.Subcontract_PriceUnit,
                Subcontract_Quantity = request.Subcontract_Quantity,
                Subcontract_Unit_Of_Measure = request.Subcontract_Unit_Of_Measure,
                Other_Category = request.Other_Category,
                Other_Cost = request.Other_Cost,
                Other_Cost_Per_Unit = request.Other_Cost_Per_Unit,
                Other_Price = request.Other_Price,
                Other_Price_Per_Unit = request.Other_Price_Per_Unit,
                Other_Quantity = request.Other_Quantity,
                Other_Unit_Of_Measure = request.Other_Unit_Of_Measure,
                Overhead_Category = request.Overhead_Category,
                Overhead_Cost = request.Overhead_Cost,
                Overhead_Cost_Per_Unit = request.Overhead_Cost_Per_Unit,
                Overhead_Price = request.Overhead_Price,
                Overhead_Price_Per_Unit = request.Overhead_Price_Per_Unit,
                Overhead_Quantity = request.Overhead_Quantity,
                Overhead_Unit_Of_Measure = request.Overhead_Unit_Of_Measure,
                Total_Cost = request.Total_Cost,
                Total_Price = request.Total_Price,
                User_Cost_Ot_Amt = request.User_Cost_Ot_Amt,
                User_Cost_Ov_Amt = request.User_Cost_Ov_Amt,
                User_Eq_Amt = request.User_Eq_Amt,
                User_Eq_Cost_Amt = request.User_Eq_Cost_Amt,
                User_La_Amt = request.User_La_Amt,
                User_La_Cost_Amt = request.User_La_Cost_Amt,
                User_Ma_Amt = request.User_Ma_Amt,
                User_Ma_Cost_Amt = request.User_Ma_Cost_Amt,
                User_Ot_Amt = request.User_Ot_Amt,
                User_Ov_Amt = request.User_Ov_Amt,
                User_Su_Amt = request.User_Su_Amt,
                User_Su_Cost_Amt = request.User_Su_Cost_Amt,
                Unit_Price = request.Unit_Price,
                Unit_Cost = request.Unit_Cost,
                Unit_Price_CI = request.Unit_Price_CI,
                Category = request.Category,
                User_Amt = request.User_Amt,
                User_Cost_Amt = request.User_Cost_Amt,
                DateTimeStamp = request.CRDetailDateTimeStamp,
            };
        }

        /// <summary>
        /// Convert a PJDCRAddOnItemDTO to PJDAddOn.
        /// </summary>
        /// <param name="addOn">PJDCRAddOnItemDTO</param>
        /// <returns>PJDAddOn</returns>
        public static PJDAddOn ToEntity(this PJDCRAddOnItemDTO addOn)
        {
            // There is no null check here: the first property read on a null addOn throws a
            // NullReferenceException, so callers must pass a real add-on. All properties copy
            // across under the same names except AddOn_DateTimeStamp, which becomes DateTimeStamp.
            // Base, percent and amount values, including Cost_Percent and Price_Percent, are
            // copied as given. Cost and Price are not recalculated here from their base and
            // percent.
            return new PJDAddOn
            {
                Addon_Index = addOn.Addon_Index,
                Sequence = addOn.Sequence,
                Category = addOn.Category,
                Contract = addOn.Contract,
                Contract_Item = addOn.Contract_Item,
                Cost = addOn.Cost,
                Cost_Base = addOn.Cost_Base,
                Cost_Code = addOn.Cost_Code,
                Cost_Percent = addOn.Cost_Percent,
                Cumulate = addOn.Cumulate,
                Description = addOn.Description,
                Equipment = addOn.Equipment,
                Exclude_From_Contract = addOn.Exclude_From_Contract,
                Extra = addOn.Extra,
                Labor = addOn.Labor,
                Material = addOn.Material,
                Other = addOn.Other,
                Overhead = addOn.Overhead,
                Price = addOn.Price,
                Price_Base = addOn.Price_Base,
                Price_Percent = addOn.Price_Percent,
                Subcontract = addOn.Subcontract,
                User_Amount = addOn.User_Amount,
                User_Base = addOn.User_Base,
                User_Cost_Amount = addOn.User_Cost_Amount,
                User_Cost_Base = addOn.User_Cost_Base,
                DateTimeStamp = addOn.AddOn_DateTimeStamp,
            };
        }
    }
}
