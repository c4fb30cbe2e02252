/*
 * Represents the current user's name. It is stored as the bare "<Current User>" token and shown as
 * that token, a colon and the name. IsMatch accepts the token, the display form or the name
 * itself.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models.Setting
{
    public class CurrentUserContextVariable : ContextVariableBase
    {
        public CurrentUserContextVariable(string variableValue) : base(variableValue)
        {
        }

        public override IEnumerable<string> GetInnerValue()
        {
            yield return VariableValue;
        }

        public override string DisplayValue => $"{"<Current User>"}:{VariableValue}";

        public override bool IsMatch(string value)
        {
            return value.IsNotNullAndEquals("<Current User>") || value.IsNotNullAndEquals(DisplayValue) || value.IsNotNullAndEquals(VariableValue);
        }

        public override string PersistentValue => "<Current User>";
    }
}
