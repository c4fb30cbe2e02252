/*
 * Base for generators of conditional operators: GenerateFilterCondition passes the operator to a
 * FilterCommandGenerator that is resolved the first time it is needed and then reused by this
 * instance. Subclasses call GenerateFilterCondition to get the condition text, and may override
 * the property to supply their own filter generator.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;
using MelsaLor.Utility.Reflections;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public abstract class ConditionalOperatorCommandGenerator : UnaryOperatorCommandGenerator
    {
        private FilterCommandGenerator filterCommandGenerator;
        protected virtual FilterCommandGenerator FilterCommandGenerator
        {
            get
            {
                // TypeUtil resolves the generator from this object's runtime type, with the
                // visitor's ContextData in the argument array. A null result is not cached, so the
                // lookup runs again on the next read.
                if (this.filterCommandGenerator == null)
                {
                    this.filterCommandGenerator = (FilterCommandGenerator)
                        TypeUtil.GetAssignableInstanceFromAssembly(this.GetType(), typeof(FilterCommandGenerator), new object[] { this.visitor.ContextData });
                }

                return this.filterCommandGenerator;
            }
        }

        public ConditionalOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }      

        protected string GenerateFilterCondition(ConditionalOperator conditionalOperator)
        {
            return this.FilterCommandGenerator.GenerateFilterCondition(conditionalOperator);
        }
    }
}
