using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// This method is used to call the correction certified report method based on the state of the system.
    /// </summary>
    /// <param name="commitment">string the describes the commitment</param>
    /// <param name="jcmr">JCMasterRepository</param>
    /// <param name="apmr">APMasterRepository</param>
    public delegate void CommitmentCertifiedReportGenerator(string commitment, JCMasterRepository jcmr, APMasterRepository apmr);
}
