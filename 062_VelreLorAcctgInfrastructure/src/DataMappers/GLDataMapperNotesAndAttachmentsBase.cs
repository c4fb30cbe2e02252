using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Base class for notes and attachments where key is a string (most GL tables).
	/// Data mappers not needing customized key handling should inherit from this class, and override the GetField and SetField methods as needed.
	/// Data mappers that need customized key handling should inherit from DataMapperNotesAndAttachmentsBase directly.
	/// </summary>
	public abstract class GLDataMapperNotesAndAttachmentsBase<TEntity> : GLDataMapperBase, IDataMapperNotesAndAttachments where TEntity : EntityBaseNotesAndAttachments<string>
	{
		/// <summary>
		/// keyFields goes to GLDataMapperBase, which returns it as key 0. A null or empty list
		/// makes every GetKeyFields call throw.
		/// </summary>
		protected GLDataMapperNotesAndAttachmentsBase(List<string> keyFields) : base(keyFields)
		{
		}
	}
}
