/*
 * Represents the current user's roles as one comma-separated value, stored only as the bare
 * "<Role>" token. GetInnerValue splits on commas and drops empty entries, and DisplayValue
 * prefixes each role, so "a,,b" is shown as "<Role>:a,<Role>:b".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models.Setting
{
    public class CurrentUserRoleContextVariable : ContextVariableBase
    {
        public CurrentUserRoleContextVariable(string variableValue) : base(variableValue)
        {
        }

        public override IEnumerable<string> GetInnerValue()
        {
            var roles = VariableValue.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
            return roles;
        }

        public override string DisplayValue
        {
            get
            {
                var roles = GetInnerValue().Select(x => $"{"<Role>"}:{x}");
                return string.Join(",", roles);
            }
        }

        public override bool IsMatch(string value)
        {
            // Splitting DisplayValue gives the prefixed entries and splitting VariableValue gives
            // the plain names, so either form of a single role matches.
            var innerValue = DisplayValue.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var role = VariableValue.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // Matches the bare token, any "<Role>:name" entry, any plain role name, or any string
            // starting with "<Role>". A null value matches nothing and returns false.
            return value.IsNotNullAndEquals("<Role>") || innerValue.Any(x => x.IsNotNullAndEquals(value)) || role.Any(x => x.IsNotNullAndEquals(value)) || (value != null && value.StartsWith("<Role>", StringComparison.Ordinal));
        }

        public override string PersistentValue => "<Role>";
    }
}
