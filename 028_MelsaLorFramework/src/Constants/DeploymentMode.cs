namespace MelsaLor.Framework.Constants
{
    public enum DeploymentMode
    {
        /// <summary>
        /// Values are explicit; member names are used as they stand.
        /// </summary>
        AllStandAlone = 0,
        BEStandAloneFEIntegrated = 1,
        BEIntergratedFEStandAlone = 2,
        AllIntergrated = 3
    }
}
