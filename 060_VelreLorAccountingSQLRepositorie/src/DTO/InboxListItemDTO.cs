/*
 * Holds one inbox row for callers, filled by the InboxListExtentions ToDTO overloads. CompanyName,
 * DatabaseName and AttachmentName are set only by the overloads given companies or attachments,
 * and none of them sets AttachmentUrl.
 */
using System;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class InboxListItemDTO
	{
		public Guid? ID { get; set; }
		public string OperationType { get; set; }
		public string Status { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public DateTime? GeneratedDate { get; set; }
		public string OperationId { get; set; }
		public string AttachmentUrl { get; set; }
		public bool HasUnreadItems { get; set; }
		public string CompanyName { get; set; }
		public string DatabaseName { get; set; }
		public string AttachmentId { get; set; }
		public string AttachmentName { get; set; }
	}
}
