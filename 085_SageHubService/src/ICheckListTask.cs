/*
 * Contract for a task that opens a checklist by task ID, or a page with a title.
 */
#region Using Directives
#endregion //Using Directives


namespace Sage.HubService
{
    public interface ICheckListTask
    {
        object ObjectReference { get; set; }
        void LaunchChecklist(string sTaskID);
        void LaunchPage(string sPage, string sTitle);
    }
}
