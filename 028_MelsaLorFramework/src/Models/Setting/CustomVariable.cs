/*
 * Wraps a literal value that is not a context token. Its display and stored forms are the value
 * itself, it yields only that value, and it matches only that exact string.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models.Setting
{
    public class CustomVariable : ContextVariableBase
    {
        public CustomVariable(string variableValue) : base(variableValue)
        {
        }

        public override IEnumerable<string> GetInnerValue()
        {
            yield return VariableValue;
        }

        public override string DisplayValue => VariableValue;

        public override bool IsMatch(string value)
        {
            return value.IsNotNullAndEquals(VariableValue);
        }

        public override string PersistentValue => VariableValue;
    }
}
