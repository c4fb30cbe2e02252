//****************************************************************
// This is an auto-generated POCO class: ARDepositKey	
//****************************************************************

using System;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Plain three-part key with no change notification. DepositDate is non-nullable and reads
	/// DateTime.MinValue until assigned.
	/// </summary>
	public class ARDepositKey
	{
		public string BankAccount {get; set;}
		public DateTime DepositDate {get; set;}
		public string DepositId {get; set;}

	}
}
