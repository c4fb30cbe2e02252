using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Base class for notes and attachments where key may be of any type.
	/// </summary>
	public abstract class DataMapperNotesAndAttachmentsBase<TEntity, TEntityKey> : IDataMapperNotesAndAttachments where TEntity : EntityBaseNotesAndAttachments<TEntityKey>
	{
	}
}
