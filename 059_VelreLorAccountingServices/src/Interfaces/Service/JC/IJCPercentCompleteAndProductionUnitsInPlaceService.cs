using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// The percent complete and production units in place at the level of a job, extra, cost code or category.
    /// </summary>
    public interface IJCPercentCompleteAndProductionUnitsInPlaceService
    {
        JCPercentAndProductionDTO GetJCValuesForJCJobDTO(JCJobDTO jobValues);
    }
}
