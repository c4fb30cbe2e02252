using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    ///  Key metadata class for the PRTTime entity.
    /// </summary>
	public class PRTTimeKey
	{
        /// <summary>
        /// Gets or sets the value of Employee.
        /// </summary>
        public string Employee { get; set; }

        /// <summary>
        /// Gets or sets the value of Period_End_Date.
        /// </summary>
        public DateTime? Period_End_Date { get; set; }

        /// <summary>
        /// Gets or sets the value of Check_Sequence.
        /// </summary>
        public short Check_Sequence { get; set; }

        /// <summary>
        /// Gets or sets the value of Run_Number.
        /// </summary>
        public uint Run_Number { get; set; }

        /// <summary>
        /// Gets or sets the value of Sequence.
        /// </summary>
        public uint Sequence { get; set; }
	}
}
