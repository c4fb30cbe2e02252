/*
 * Declares a four-state task enumeration with explicit integer values, and a class of named string
 * constants.
 */
namespace Sage.Constants
{
    public enum HubTaskState
    {
        NotStarted = 0,
        InProgress = 1,
        /// <summary>
        /// Because it is numbered 2, FinishedWithErrors sorts before Finished in any comparison by
        /// value.
        /// </summary>
        FinishedWithErrors=2,
        Finished=3
    }

    public class HubConstants
    {

        public const string ChecklistTaskLauncher = "ChecklistTaskLauncher";
        public const string HubConfigurationFile = "HubConfigurationFile";
        public const string ChecklistFileOrigin="CheckListFileOrigin";
        public const string HubApplicationTitle = "HubApplicationTitle";
    }


}
