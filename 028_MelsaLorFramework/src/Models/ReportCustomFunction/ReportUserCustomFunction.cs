/*
 * Holds a collection of custom function definitions; the constructor starts the list empty so
 * callers can add without a null check.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportCustomFunction
{
    public class ReportUserCustomFunction
    {
        private List<ReportCustomFunction> _functions;

        public ReportUserCustomFunction()
        {
            Functions = new List<ReportCustomFunction>();
        }

        public List<ReportCustomFunction> Functions
        {
            get => _functions;
            set => _functions = value;
        }
    }
}
