// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>The kind of attachment a record cursor reads or writes (IDataAttachments).</summary>
	public enum AttachmentType
	{
		Note,
		Notes = Note,
		Links,
	}
}
