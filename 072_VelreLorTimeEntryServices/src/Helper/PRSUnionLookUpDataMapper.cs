/*
 * Maps a union entity to the response returned by time-entry union lookups. Its identifier,
 * description, address and contact fields are copied unchanged through the stateless mapping
 * override.
 */
namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.TimeEntryServices.Interfaces.Helper;
    using System;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Union Lookup DataMapper
    /// </summary>
    public class PRSUnionLookUpDataMapper : LookUpDataMapperBase<PRSUnion, TimeEntryUnionResponseDTO>, IPRSUnionLookUpDataMapper
    {
        /// <summary>
        /// Maps the entity to the response obj
        /// </summary>
        /// <param name="union">The entity being mapped</param>
        /// <returns>The mapped union</returns>
        protected override TimeEntryUnionResponseDTO Map(PRSUnion union)
        {
            // Null input is rejected before any field is read.
            if (union == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // The response carries only these ten fields. Nothing is converted or defaulted, so
            // null entity values stay null.
            return new TimeEntryUnionResponseDTO
            {
                Address_1 = union.Address_1,
                Address_2 = union.Address_2,
                City = union.City,
                Contact_FAX_Number = union.Contact_FAX_Number,
                Contact_Name = union.Contact_Name,
                Contact_Phone_Number = union.Contact_Phone_Number,
                State = union.State,
                Union_Description = union.Union_Description,
                Union_ID = union.Union_ID,
                Zip_Code = union.Zip_Code
            };
        }
    }
}
