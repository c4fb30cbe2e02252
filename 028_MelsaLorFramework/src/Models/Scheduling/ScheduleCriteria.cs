using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Scheduling
{
    /// <summary>
    /// How the conditions of a criteria combine.
    /// </summary>
    public enum LogicalOperator
    {
        And = 0,
        Or = 1
    }

    /// <summary>
    /// How a condition compares its field with its value.
    /// </summary>
    public enum ConditionalOperator
    {
        Equal = 0,
        NotEqual = 1
    }

    /// <summary>
    /// What a schedule group filters on: a report (or report part), or the schedule's owner.
    /// </summary>
    public enum CriteriaSection
    {
        Report = 0,
        Owner = 1
    }

    /// <summary>
    /// One group of a schedule filter: an id with the operators written as text.
    /// </summary>
    public class ReportGroupModel
    {
        public Guid? Id { get; set; }
        public bool IsPart { get; set; }
        public CriteriaSection Friendly { get; set; }
        public string Logical { get; set; }
        public string Conditional { get; set; }
        public LogicalOperator LogicalOperator { get; set; }
        public ConditionalOperator ConditionalOperator { get; set; }
    }

    /// <summary>
    /// The groups of a schedule filter of one tenant.
    /// </summary>
    public class ReportCriteriaModel
    {
        public Guid? TenantId { get; set; }
        public List<ReportGroupModel> Groups { get; set; } = new List<ReportGroupModel>();

    }

    /// <summary>
    /// Conditions joined by one logical operator.
    /// </summary>
    public class Criteria
    {
        public LogicalOperator LogicalOperator { get; set; }
        public List<Conditional> Conditionals { get; set; }
    }

    /// <summary>
    /// A field compared with a value.
    /// </summary>
    public class Conditional
    {
        public string Field { get; set; }
        public ConditionalOperator Operator { get; set; }
        public object Value { get; set; }
    }
}
