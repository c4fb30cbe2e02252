/*
 * Converts between the ACA exempt-status enum of the allocations view model and the month-status
 * enum of a single allocation row. Both methods are static and stateless, so they can be chained:
 * an int goes through MapIntToACAExemptStatus and the resulting status through
 * MapACAExemptStatusToMonthStatus. This reduces the seven named statuses to three month states.
 */
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using VelreLor.AccountingUI.Properties;

namespace VelreLor.AccountingUI.AffordableCareAct
{
    internal class CommonEnums
    {
        /// <summary>
        /// This method maps the incoming instance of <see cref="AffordableCareActHourAllocationsViewModel.ACAExemptStatus"/> type enum to <see cref="AffordableCareActHourAllocationViewModel.MonthStatus"/> type enum.
        /// </summary>
        /// <param name="incomingStatus">Incoming <see cref="AffordableCareActHourAllocationsViewModel.ACAExemptStatus"/> object.</param>
        /// <returns><see cref="AffordableCareActHourAllocationViewModel.MonthStatus"/> object.</returns>
        public static AffordableCareActHourAllocationViewModel.MonthStatus MapACAExemptStatusToMonthStatus(AffordableCareActHourAllocationsViewModel.ACAExemptStatus incomingStatus)
        {
            // Only two statuses map to their own month state. Every other status falls through to
            // ExemptOrNotWorking.
            switch (incomingStatus)
            {
                case AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                    return AffordableCareActHourAllocationViewModel.MonthStatus.Fulltime;
                case AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    return AffordableCareActHourAllocationViewModel.MonthStatus.Default;
                // Catches None, ExemptEmployer, ExemptRelative, ExemptSeasonal and NotWorking. It
                // also catches any cast value outside the named cases, so no input throws here.
                default:
                    return AffordableCareActHourAllocationViewModel.MonthStatus.ExemptOrNotWorking;
            }
        }

        /// <summary>
        /// This method maps the incoming instance of int type to <see cref="AffordableCareActHourAllocationsViewModel.ACAExemptStatus"/> type enum.
        /// </summary>
        /// <param name="inte">Incoming int data.</param>
        /// <returns><see cref="AffordableCareActHourAllocationsViewModel.ACAExemptStatus"/> object.</returns>
        public static AffordableCareActHourAllocationsViewModel.ACAExemptStatus MapIntToACAExemptStatus(int inte)
        {
            // Codes 0 through 6 map to the named statuses in order. For example, 3 yields
            // ExemptEmployer, and passing that to the method above yields ExemptOrNotWorking.
            switch (inte)
            {
                case 0:
                    return  AffordableCareActHourAllocationsViewModel.ACAExemptStatus.None;
                case 1:
                    return AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime;
                case 2:
                    return AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                case 3:
                    return AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer;
                case 4:
                    return AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative;               
                case 5:
                    return AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal;
                case 6:
                    return AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking;
                // An int outside 0–6, such as 9 or -1, is cast unchanged rather than rejected. The
                // result is whatever enum member, if any, has that value.
                default:
                    return (AffordableCareActHourAllocationsViewModel.ACAExemptStatus)inte;
            }
        }
    }
}
