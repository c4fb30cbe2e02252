/*
 * Pairs a predicate over an entity with the message that goes with it.
 */
using System;

namespace VelreLor.AccountingServices.MetaData
{
	public class ValidatorRule<TEntity>
	{
		public string Message { get; set; }

		public Func<TEntity, bool> Test { get; set; }
	}
}
