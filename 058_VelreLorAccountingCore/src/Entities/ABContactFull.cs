/*
 * Groups a contact with its company, person, addresses and trade list, so one object carries the
 * whole contact record.
 */
namespace VelreLor.AccountingCore.Entities
{
	using System.Collections.Generic;

	public class ABContactFull
	{
		public ABContact ABContact { get; set; }
		public ABCompany ABCompany { get; set; }
		public ABPerson ABPerson { get; set; }
		public IEnumerable<ABCompanyPersonAddress> ABCompanyPersonAddress { get; set; }
		public IEnumerable<ABCompanyTrade> ABCompanyTradeList { get; set; }
	}
}
