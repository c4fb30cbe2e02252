/*
 * Names a category by job, extra and cost code for a check; Extra starts as an empty string rather
 * than null.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class CheckCategoryDTO
    {
        public string Category { get; set; }
        public string Extra { get; set; } = String.Empty;
        public string CostCode { get; set; }
        public string Job { get; set; }
    }
}
