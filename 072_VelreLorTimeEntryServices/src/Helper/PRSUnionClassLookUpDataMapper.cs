namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.TimeEntryServices.Interfaces.Helper;
    using System;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Union class Look Up DataMapper
    /// </summary>
    public class PRSUnionClassLookUpDataMapper : LookUpDataMapperBase<PRSUnionClass, TimeEntryUnionClassResponseDTO>, IPRSUnionClassLookUpDataMapper
    {
        /// <summary>
        /// Maps the entity to the response obj
        /// </summary>
        /// <param name="unionClass">The entity being mapped</param>
        /// <returns>The mapped Union Class</returns>
        protected override TimeEntryUnionClassResponseDTO Map(PRSUnionClass unionClass)
        {
            // A null union class throws before mapping, as in the other lookup mappers.
            if (unionClass == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Union_ID and Union_Local are carried along so the class can be tied back to its
            // union and local.
            return new TimeEntryUnionClassResponseDTO
            {
                Union_Class = unionClass.Union_Class,
                Union_Class_Description = unionClass.Union_Class_Description,
                Union_ID = unionClass.Union_ID,
                Union_Local = unionClass.Union_Local
            };
        }
    }
}
