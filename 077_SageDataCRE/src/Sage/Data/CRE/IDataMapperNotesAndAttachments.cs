// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
using System.Collections;

namespace Sage.Data.CRE
{
	/// <summary>A data mapper that also moves a record's notes and attached links into and out of an entity (GenericRecord reads them after the fields).</summary>
	public interface IDataMapperNotesAndAttachments
	{
		ArrayList GetLinks(object dataObject);

		string GetNotes(object dataObject);

		void SetLinks(object dataObject, ArrayList value);

		void SetNotes(object dataObject, string value);
	}
}
