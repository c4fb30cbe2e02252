using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VelreLor.AccountingCore.DTO;
#pragma warning disable 1591

namespace VelreLor.AccountingCore.Entities
{
	public class PRTransaction 
	{

		
		/// <summary>
		/// Nullable, like Rate, Units, Start, End and PeriodBeginDate, so callers must tell a
		/// missing value apart from zero. Non-nullable amounts such as Accrued start at 0.
		/// </summary>
		public double? Amount { get; set; }

		public double Accrued { get; set; }

		public string ApplicationOfOrigin { get; set; }

		public string ApplicationOfOriginBatch { get; set; }

		public string Batch { get; set; }

		public string Bank { get; set; }

		public double CashFringes { get; set; }

		public string Category { get; set; }

		public bool Certified { get; set; }

		public string CertifiedClass { get; set; }

		public string CustomSort { get; set; }

		public double CheckAmount { get; set; }

		/// <summary>
		/// Unsigned, as are Run and Sequence, so negative values cannot be stored. Converting a
		/// negative signed number into it throws under checked arithmetic and wraps around
		/// otherwise.
		/// </summary>
		public uint CheckNumber { get; set; }

		public short CheckSequence { get; set; }

		public short CheckStatus { get; set; }

		public string CostCode { get; set; }

		public DateTime Date { get; set; }

		public int DepositRunNumber { get; set; }

		public short Days { get; set; }

		public string Department { get; set; }

		public string Description { get; set; }

		public double DirectDeposits { get; set; }

		public DateTime? Start { get; set; }

		public DateTime? End { get; set; }

		public string Employee { get; set; }

		public double EmployerTaxes { get; set; }

		public string EQCostCode { get; set; }

		public string Equipment { get; set; }

		public string ExpenseAccount { get; set; }

		public string Extra { get; set; }

		public double Fringes { get; set; }

		public double GrossPay { get; set; }

		public string Job { get; set; }

		public string Local { get; set; }

		public string Misc1 { get; set; }

		public string Misc2 { get; set; }

		public double MiscDeductions { get; set; }

		public string Notes { get; set; }

		public double NetPay { get; set; }

		public double OvertimeHours { get; set; }

		public double OvertimePay { get; set; }

		public double OtherPay { get; set; }

		public string PayID { get; set; }

		public short PayType { get; set; }

		/// <summary>
		/// A byte, so only values from 0 to 255 fit.
		/// </summary>
		public byte PayPeriods { get; set; }

		public string PayGroup { get; set; }

		public DateTime? PeriodBeginDate { get; set; }

		/// <summary>
		/// Unlike PeriodBeginDate, this is not nullable and defaults to DateTime.MinValue when
		/// never set.
		/// </summary>
		public DateTime PeriodEndDate { get; set; }

		public string Property { get; set; }

		public double? Rate { get; set; }

		public double RegularHours { get; set; }

		public double RegularPay { get; set; }

		public uint Run { get; set; }

		public string Shift { get; set; }

		public double SMTimeTranID { get; set; }

		public string State { get; set; }

		public uint Sequence { get; set; }

		public short Source { get; set; }

		public string UnionClass { get; set; }

		public string UnionID { get; set; }

		public string UnionLocal { get; set; }

		public double? Units { get; set; }

		public string WCCode { get; set; }

		public string WCState { get; set; }

		public double Weeks { get; set; }

		public double WorkOrder { get; set; }

		/// <summary>
		/// Uses the Validation type nested in PRSTimeSheetDTO, which is what the DTO namespace
		/// import above is for.
		/// </summary>
		public PRSTimeSheetDTO.Validation Validation { get; set; }

		public int SheetNumber { get; set; }

		public int EntryNumber { get; set; }

		public int HourNumber { get; set; }

	}

}
