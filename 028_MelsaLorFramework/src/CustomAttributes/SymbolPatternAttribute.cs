/*
 * Attribute holding a display pattern string that is given at construction and can be reassigned.
 * The pattern is stored as is, without checks.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    public class SymbolPatternAttribute : Attribute
    {
        private string displayPattern;
        public SymbolPatternAttribute(string displayPattern)
        {
            this.displayPattern = displayPattern;
        }

        public string DisplayPattern
        {
            get
            {
                return displayPattern;
            }
            set
            {
                displayPattern = value;
            }
        }
    }
}
