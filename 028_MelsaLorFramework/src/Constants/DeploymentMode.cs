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
        AllIntergrated = 3,

        // Whether the roles are set up at design time or at run time.
        DesignTime = 4,
        RunTime = 5
    }
}
