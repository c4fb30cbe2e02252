/*
 * Holds one stored setting: an optional id and row version, a name, the product, user, machine and
 * desktop it applies to, and one nullable slot per value kind.
 */
using System;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    public class Setting
    {
        public Guid? Id { get; set; }
        public byte[] RowVersion { get; set; }
        public string Name { get; set; }
        public string Product { get; set; }
        public string User { get; set; }
        public string Machine { get; set; }
        public string Desktop { get; set; }
        /// <summary>
        /// Each value kind has its own nullable property, and nothing here limits a record to one
        /// filled slot.
        /// </summary>
        public bool? BoolValue { get; set; }
        /// <summary>
        /// A long, so the integer slot spans the 64-bit range.
        /// </summary>
        public long? IntValue { get; set; }
        public decimal? NumberValue { get; set; }
        /// <summary>
        /// DateValue and DateTimeValue share the DateTime type; nothing here strips the time part
        /// from DateValue.
        /// </summary>
        public DateTime? DateValue { get; set; }
        public TimeSpan? TimeValue { get; set; }
        public DateTime? DateTimeValue { get; set; }
        public Guid? GuidValue { get; set; }
        public string TextValue { get; set; }
    }
}
