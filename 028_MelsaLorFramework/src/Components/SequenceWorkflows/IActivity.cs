/*
 * Workflow step contract: Order gives the step an integer rank, and Execute runs it against a
 * context.
 */
namespace MelsaLor.Framework.Components.SequenceWorkflows
{
    public interface IActivity<in TContext>
    {
        #region Public properties

        int Order { get; }

        #endregion

        #region Public methods

        void Execute(TContext context);

        #endregion
    }
}
