using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Reads a change request's header, detail and change request tabs, saves its detail tab and deletes it.
    /// </summary>
    public interface IPJChangeRequestFullService
    {
        PJDCRDetailTabDTO GetCRDetailTab(double index);

        /// <summary>
        /// Saves the detail tab and returns the change request's index.
        /// </summary>
        double SaveCRDetailTab(PJDCRDetailTabDTO detailTabDto);

        PJDCRChangeRequestTabDTO GetCRChangeRequestTabData(double index);

        void DeleteChangeRequest(PJDChangeRequestDeleteDTO request);

        PJDCRHeaderDTO GetCRHeader(double index);
    }
}
