/*
 * Converts between PJDAddOn and PJAddon_ in both directions through two ToEntity extension
 * overloads, chosen by the type of the receiver. Each overload builds a new object with an object
 * initializer and assigns the same property list, name for name, so converting one way and back
 * gives equal values for every listed property. A null input returns null instead of throwing, so
 * a missing record passes through as null. Any property of the target that is not in the list
 * keeps its type's default value.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public static class AddonsExtensions
    {
        /// <summary>
        /// Maps a PJAddon_ to a new PJDAddOn. A property added to either type must be added here
        /// and in the reverse overload, or the round trip drops it.
        /// </summary>
        public static PJDAddOn ToEntity(this PJAddon_ input)
        {
            // Returning early keeps a null input from reaching the member reads below, where it
            // would throw NullReferenceException.
            if (input == null)
            {
                return null;
            }
            // A fresh target is built on every call, and the input object itself is not modified.
            return new PJDAddOn
            {
                Addon_Index = input.Addon_Index,
                Category = input.Category,
                Contract = input.Contract,
                Cost = input.Cost,
                Cost_Base = input.Cost_Base,
                Cost_Percent = input.Cost_Percent,
                Cumulate = input.Cumulate,
                DateTimeStamp = input.DateTimeStamp,
                Description = input.Description,
                Equipment = input.Equipment,
                Est_Last_Sent_Status = input.Est_Last_Sent_Status,
                Exclude_From_Contract = input.Exclude_From_Contract,
                Extra = input.Extra,
                Job = input.Job,
                Labor = input.Labor,
                Material = input.Material,
                Other = input.Other,
                Overhead = input.Overhead,
                Price = input.Price,
                Price_Base = input.Price_Base,
                Price_Percent = input.Price_Percent,
                Sequence = input.Sequence,
                SOV_Last_Sent_Status = input.SOV_Last_Sent_Status,
                Subcontract = input.Subcontract,
                Type = input.Type,
                User_Amount = input.User_Amount,
                User_Base = input.User_Base,
                User_Cost_Amount = input.User_Cost_Amount,
                User_Cost_Base = input.User_Cost_Base,
                Change_Request_Index = input.Change_Request_Index,
                Contract_Item = input.Contract_Item,
                Cost_Code = input.Cost_Code,
                Job_Index = input.Job_Index
            };
        }

        /// <summary>
        /// Reverse of the overload above, from PJDAddOn back to PJAddon_, with the same property
        /// list in the same order.
        /// </summary>
        public static PJAddon_ ToEntity(this PJDAddOn input)
        {
            if (input == null)
            {
                return null;
            }
            // Keep this list matched to the one in the first overload. A property missing here
            // comes back as its default value after a round trip.
            return new PJAddon_
            {
                Addon_Index = input.Addon_Index,
                Category = input.Category,
                Contract = input.Contract,
                Cost = input.Cost,
                Cost_Base = input.Cost_Base,
                Cost_Percent = input.Cost_Percent,
                Cumulate = input.Cumulate,
                DateTimeStamp = input.DateTimeStamp,
                Description = input.Description,
                Equipment = input.Equipment,
                Est_Last_Sent_Status = input.Est_Last_Sent_Status,
                Exclude_From_Contract = input.Exclude_From_Contract,
                Extra = input.Extra,
                Job = input.Job,
                Labor = input.Labor,
                Material = input.Material,
                Other = input.Other,
                Overhead = input.Overhead,
                Price = input.Price,
                Price_Base = input.Price_Base,
                Price_Percent = input.Price_Percent,
                Sequence = input.Sequence,
                SOV_Last_Sent_Status = input.SOV_Last_Sent_Status,
                Subcontract = input.Subcontract,
                Type = input.Type,
                User_Amount = input.User_Amount,
                User_Base = input.User_Base,
                User_Cost_Amount = input.User_Cost_Amount,
                User_Cost_Base = input.User_Cost_Base,
                Change_Request_Index = input.Change_Request_Index,
                Contract_Item = input.Contract_Item,
                Cost_Code = input.Cost_Code,
                Job_Index = input.Job_Index
            };
        }
    }
}
