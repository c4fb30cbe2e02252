// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IDataAttachments
	{
		System.Collections.ArrayList GetAttachment(AttachmentType type, bool doLock);
		void PutAttachment(AttachmentType type, string notes);
		void FreeAttachment(AttachmentType type);
		bool HasAttachments();
	}
}
