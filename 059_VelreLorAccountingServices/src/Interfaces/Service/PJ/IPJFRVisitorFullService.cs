/*
 * Observation service for visitors, with one type for save and result, plus lookup by visitor
 * index.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRVisitorFullService : IPJFRObservationService<PJFRVisitorFull, PJFRVisitorFull>
    {
        PJFRVisitorFull GetByVisitorIndex(double vid);
    }
}
