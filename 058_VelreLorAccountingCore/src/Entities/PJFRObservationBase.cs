/*
 * Common base for observation save payloads, where each subclass exposes its record through
 * Entity, which must derive from EntityBaseNotesAndAttachments.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public abstract class PJFRObservationBase<TEntity, TEntityKey> where TEntity : EntityBaseNotesAndAttachments<TEntityKey>
	{
		public PJFRFieldReportParentContext FieldReportParentContext { get; set; }

		public abstract TEntity Entity { get; }
	}
}
