/*
 * Names the observation validator closed over field report work activities, their key and their
 * save type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRWorkActivitiesFullServiceValidator : IPJFRObservationServiceValidator<PJFRWorkActivities, PJFRWorkActivitiesKey, PJFRWorkActivitiesSave>
    {
    }
}
