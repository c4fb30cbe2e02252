/*
 * Adds no SQL rendering of its own: all of the add operator's behaviour is inherited from
 * SymbolOperatorTokenCommandGenerator, built with the shared expression visitor.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
	public class AddOperatorTokenCommandGenerator : SymbolOperatorTokenCommandGenerator
	{
		/// <summary>
		/// The AddOperatorTokenCommandGenerator
		/// </summary>
		/// <param name="visitor"></param>
		public AddOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
		{
		}
	}
}
