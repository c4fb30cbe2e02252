/*
 * Base for token-mapping steps run as workflow activities. Execute only stores the shared context
 * in Context, so subclasses call it before their own work.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;

namespace MelsaLor.Logic.CopyManagement.TokenMapping
{
    public abstract class TokenMappingActivity : IActivity<TokenMappingContext>
    {
        public TokenMappingContext Context;

        public abstract int Order { get; }
        protected TokenMappingActivity()
        {
                
        }

        public virtual void Execute(TokenMappingContext context)
        {
            Context = context;
        }
    }
}
