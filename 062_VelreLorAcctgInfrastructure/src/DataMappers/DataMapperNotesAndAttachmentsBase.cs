/*
 * Gives untyped access to the notes and links of a TEntity for callers that only hold an object.
 * Each method casts with "as", so any object that is not a TEntity, including null, reads as null
 * links or empty notes, and the setters then change nothing.
 */
using System.Collections;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Base class for notes and attachments where key may be of any type.
	/// </summary>
	public abstract class DataMapperNotesAndAttachmentsBase<TEntity, TEntityKey> : IDataMapperNotesAndAttachments where TEntity : EntityBaseNotesAndAttachments<TEntityKey>
	{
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
