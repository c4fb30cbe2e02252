namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.TimeEntryServices.Interfaces.Helper;
    using System;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Class for mapping the PRSPay table to look up response
    /// </summary>
    public class PRSPayIdLookUpDataMapper : LookUpDataMapperBase<PRSPay, TimeEntryPayIdResponseDTO>, IPRSPayIdLookUpDataMapper
    {
        private readonly IPRSPayTypeHelper _prsPayTypeHelper;

        /// <summary>
        /// Constructor for <see cref="PRSPayIdLookUpDataMapper"/>, injects helper for mapping pay type
        /// </summary>
        /// <param name="prsPayTypeHelper">helper for mapping pay type, injected</param>
        public PRSPayIdLookUpDataMapper(IPRSPayTypeHelper prsPayTypeHelper)
        {
            // The pay type helper is stored without a null check and is first used in Map.
            _prsPayTypeHelper = prsPayTypeHelper;
        }

        /// <summary>
        /// Maps the PRSPay to the response dto
        /// </summary>
        /// <param name="payId">the PRSPay entity to map</param>
        /// <returns>The mapped <see cref="TimeEntryPayIdResponseDTO"/></returns>
        protected override TimeEntryPayIdResponseDTO Map(PRSPay payId)
        {
            // The null check runs before the pay type helper is called, so that helper never
            // receives a field from a missing record.
            if (payId == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Pay_Type is turned into display text by the helper, so any rule about unknown pay
            // type codes belongs to that helper. The other fields are copied as they are.
            return new TimeEntryPayIdResponseDTO
            {
                Description = payId.Description,
                JC_Category = payId.JC_Category,
                Pay_ID = payId.Pay_ID,
                Pay_Type = _prsPayTypeHelper.Convert(payId.Pay_Type),
                Salary = payId.Salary
            };
        }
    }
}
