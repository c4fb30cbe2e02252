using System.Collections;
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

		public ArrayList GetLinks(object dataObject)
		{
			var entity = dataObject as TEntity;
			return (entity == null) ? null : entity.Links;
		}

		public string GetNotes(object dataObject)
		{
			var entity = dataObject as TEntity;
			return (entity == null) ? string.Empty : entity.Notes;
		}

		public void SetLinks(object dataObject, ArrayList value)
		{
			var entity = dataObject as TEntity;
			if (entity != null) entity.Links = value;
		}

		public void SetNotes(object dataObject, string value)
		{
			var entity = dataObject as TEntity;
			if (entity != null) entity.Notes = value;
		}
	}
}
