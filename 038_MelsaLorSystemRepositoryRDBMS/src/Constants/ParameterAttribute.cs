using System;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// The name a search key is bound under in the repository's SQL.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ParameterAttribute : Attribute
    {
        public ParameterAttribute(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; private set; }
    }
}
