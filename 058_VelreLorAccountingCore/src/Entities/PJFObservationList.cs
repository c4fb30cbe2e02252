/*
 * Pairs a list of records with a total row count that is held separately from the list.
 */
namespace VelreLor.AccountingCore.Entities
{
	using System.Collections.Generic;
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFObservationList<TEntity>
	{
		public IEnumerable<TEntity> List;
		public long TotalRowCount;
	}
}
