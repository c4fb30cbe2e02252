#region Using Directives
#endregion //Using Directives


namespace Sage.HubService
{
    /// <summary>
    /// Defines the requirements of a UI based task.
    /// </summary>
    public interface IUITask
    {
        /// <summary>
        /// Lets the task refuse to close its screen.
        /// </summary>
        bool CanClose();
        object TaskControl { get; set; }
    }
}
