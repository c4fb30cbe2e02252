/*
 * Declares saving previous work activity prefill for FRID, with the caller supplying the JC
 * posting service factory to use.
 */
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFRWorkActivitiesPrefillService
    {
        void SavePrefillPrevious(int FRID, IJCPostingServiceFactory jcPostingServiceFactory);
    }
}
