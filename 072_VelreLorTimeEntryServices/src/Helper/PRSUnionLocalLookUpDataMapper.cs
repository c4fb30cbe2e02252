/*
 * Maps a union local entity to the response used by time-entry union local lookups. The mapping
 * override is invoked through the lookup mapper base class and holds no state. It copies each
 * listed field unchanged, including the effective and good-thru dates, so no date range check is
 * applied here.
 */
namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.TimeEntryServices.Interfaces.Helper;
    using System;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Union Local Lookup DataMapper
    /// </summary>
    public class PRSUnionLocalLookUpDataMapper : LookUpDataMapperBase<PRSUnionLocal, TimeEntryUnionLocalResponseDTO>, IPRSUnionLocalLookUpDataMapper
    {
        /// <summary>
        /// Maps the entity to the response obj
        /// </summary>
        /// <param name="unionLocal">The entity being mapped</param>
        /// <returns>The mapped union local</returns>
        protected override TimeEntryUnionLocalResponseDTO Map(PRSUnionLocal unionLocal)
        {
            // A null entity fails fast with ArgumentNullException.
            if (unionLocal == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Both Union_ID and Union_Local are copied, so the response keeps the parent union
            // code alongside the local's own code.
            return new TimeEntryUnionLocalResponseDTO
            {
                Address_1 = unionLocal.Address_1,
                Address_2 = unionLocal.Address_2,
                City = unionLocal.City,
                Contact_FAX_Number = unionLocal.Contact_FAX_Number,
                Contact_Name = unionLocal.Contact_Name,
                Contact_Phone_Number = unionLocal.Contact_Phone_Number,
                Effective_Date = unionLocal.Effective_Date,
                Good_Thru_Date = unionLocal.Good_Thru_Date,
                State = unionLocal.State,
                Union_ID = unionLocal.Union_ID,
                Union_Local = unionLocal.Union_Local,
                Union_Local_Description = unionLocal.Union_Local_Description,
                Zip_Code = unionLocal.Zip_Code
            };
        }
    }
}
