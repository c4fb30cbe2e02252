#region Using Directives
#endregion //Using Directives


namespace Sage.HubService
{
    /// <summary>
    /// Defines the requirements of a task that may support a preview mode.
    /// </summary>
    public interface IWizardTask
    {
        /// <summary>
        /// PreviewMode applies only to tasks where HasPreviewMode is true.
        /// </summary>
        bool HasPreviewMode { get; }
        bool PreviewMode { get; set; }
    }
}
