/*
 * Adds nothing of its own and passes the extensibility factory to BusinessLogicBase.
 */
using MelsaLor.Core.Factories;

namespace MelsaLor.Logic.External
{
    public class ExternalLogic : BusinessLogicBase
    {
        public ExternalLogic(IExtensibilityFactory extensibility) : base(extensibility)
        {
        }
    }
}
