/*
 * Common base for context variables. It keeps the raw value given at construction and leaves
 * subclasses to split it, display it, match input against it and choose its stored form.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Setting
{
    public abstract class ContextVariableBase : IContextVariable
    {
        public string VariableValue { get; set; }

        protected ContextVariableBase(string variableValue)
        {
            VariableValue = variableValue;
        }

        public abstract IEnumerable<string> GetInnerValue();

        public abstract string DisplayValue { get; }

        public abstract bool IsMatch(string value);

        public abstract string PersistentValue { get; }
    }
}
