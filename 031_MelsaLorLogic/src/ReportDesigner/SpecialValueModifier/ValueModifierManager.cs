/*
 * Runs an input through an ordered list of ValueModifier instances and returns the result of the
 * first one that matches.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.ReportDesigner.SpecialValueModifier
{
    public class ValueModifierManager<T>
    {
        private List<ValueModifier<T>> _modifiers;

        public List<ValueModifier<T>> Modifiers
        {
            get { return _modifiers; }
            set { _modifiers = value; }
        }

        public bool IncludeNull { get; set; }

        public ValueModifierManager()
        {
            Modifiers = new List<ValueModifier<T>>();
        }

        /// <summary>
        /// List order decides precedence: later modifiers are never tried once one matches, and an
        /// input that no modifier matches comes back unchanged.
        /// </summary>
        public T Modify(T input)
        {
            T output;
            foreach (var modifier in Modifiers)
            {
                if (modifier.Modify(input, out output))
                {
                    return output;
                }
            }
            return input;
        }
    }
}
