/*
 * Workflow contract with a single Execute taking the context, contravariant in TContext.
 */
namespace MelsaLor.Framework.Components.SequenceWorkflows
{
    public interface ISequenceWorkflow<TActivity, in TContext>
    {
        #region Public methods

        void Execute(TContext context);

        #endregion
    }
}
