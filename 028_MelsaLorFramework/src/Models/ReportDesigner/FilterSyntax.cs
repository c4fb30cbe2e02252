/*
 * Holds a filter's syntax text, trimmed when read, with an integer list created empty at
 * construction and a filter-field list left null until set.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class FilterSyntax
    {
        private string syntax;

        #region Constructors
        public FilterSyntax()
        {
            AvailableFilter = new List<int>();
        }
        #endregion
        public string Syntax
        {
            // Trims on each read rather than on write, so " a " reads as "a" and null stays null.
            get { return syntax?.Trim(); }
            set { syntax = value; }
        }
        public List<int> AvailableFilter { get; set; }
        public List<ReportFilterField> FilterFields { get; set; }
    }
}
