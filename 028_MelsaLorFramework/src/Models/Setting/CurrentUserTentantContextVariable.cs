/*
 * Represents the current tenant id, stored as the bare "<Tenant>" token and shown as "<Tenant>:"
 * followed by the id. IsMatch accepts the token, that display form or the id itself, and
 * GetInnerValue yields the id alone.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models.Setting
{
    public class CurrentUserTentantContextVariable : ContextVariableBase
    {
        public CurrentUserTentantContextVariable(string variableValue) : base(variableValue)
        {
        }

        public override IEnumerable<string> GetInnerValue()
        {
            yield return VariableValue;
        }

        public override string DisplayValue => $"{"<Tenant>"}:{VariableValue}";

        public override bool IsMatch(string value)
        {
            return value.IsNotNullAndEquals("<Tenant>") || value.IsNotNullAndEquals(DisplayValue) || value.IsNotNullAndEquals(VariableValue);
        }

        public override string PersistentValue => "<Tenant>";
    }
}
