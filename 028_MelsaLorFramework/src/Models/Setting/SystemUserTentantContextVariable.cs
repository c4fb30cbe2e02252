/*
 * Tenant variable used when there is no current tenant. Its constructor is protected, so code
 * outside the class hierarchy gets it through CreateInstance with an empty value. It shows and
 * stores the bare "<Tenant>" token and matches only that token.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models.Setting
{
    public class SystemUserTentantContextVariable : ContextVariableBase
    {
        protected SystemUserTentantContextVariable(string variableValue) : base(variableValue)
        {
        }

        public static SystemUserTentantContextVariable CreateInstance()
        {
            return new SystemUserTentantContextVariable(string.Empty);
        }

        public override IEnumerable<string> GetInnerValue()
        {
            yield return VariableValue;
        }

        public override string DisplayValue => "<Tenant>";

        public override bool IsMatch(string value)
        {
            return value.IsNotNullAndEquals("<Tenant>");
        }

        public override string PersistentValue => "<Tenant>";
    }
}
