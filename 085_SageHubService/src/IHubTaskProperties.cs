/*
 * Describes a hub task: its ID, the assembly and class that hold it, its display text, time
 * commitment, config file and dependencies.
 */
#region Using Directives

using System.Collections.Specialized;
#endregion //Using Directives


namespace Sage.HubService
{
    public interface IHubTaskProperties
    {
        string TaskId { get; set; }
        string AssemblyName { get; set; }
        string AssemblyPath { get; set; }
        string ClassName { get; set; }
        string Title { get; set; }
        string Description { get; set; }
        string Checklist { get; set; }
        TaskTimeCommitment TimeCommitment { get; set; }
        /// <summary>
        /// Only a getter, so callers change the collection's contents rather than assign a new one.
        /// </summary>
        StringCollection Dependencies { get; }
        string TaskConfigFile { get; set; }
        bool AlwaysExecute { get; }
    }
}
