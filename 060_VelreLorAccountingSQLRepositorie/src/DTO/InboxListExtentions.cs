/*
 * Converts inbox records to inbox DTOs and back. The three ToDTO overloads turn an inbox list into
 * an InboxListReturnDTO: each copies the list's total row count and adds one item per row. The
 * richer overloads also look up each row's company in a supplied list by comparing the company
 * Id's ToString form with the row's CompanyId, and one of them also resolves an attachment name
 * through AttachmentHelper. ToItemDTO maps a single record outward and parses its status text into
 * InboxItemStatus. ToSUDA maps back, calling ToExistingSUDA when the DTO carries an Id and
 * ToNewSUDA otherwise.
 */
using Sage.BISQL;
using VelreLor.AccountingCore.DTO.Enum;
using Sage.GeneratedORM.Common;
using Sage.SQL.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingSQLRepositories.Helpers;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public static class InboxListExtentions
	{
		public static InboxListReturnDTO ToDTO(this InboxItem_List.EnhancedList enhancedList)
		{
			InboxListReturnDTO ListDTO = new InboxListReturnDTO();

			// A null list gives an empty result, with TotalRecordCount 0 and an empty Items
			// collection, never null.
			if (enhancedList != null)
			{
				// The total is copied from the list as given, not counted from the rows enumerated
				// below.
				ListDTO.TotalRecordCount = enhancedList.TotalRowCount;

				foreach (var inboxListItem in enhancedList)
				{
					ListDTO.Items.Add(new InboxListItemDTO()
					{
						ID = inboxListItem._Id,
						Name = inboxListItem.Name,
						AttachmentId = inboxListItem.AttachmentId,
						Description = inboxListItem.Description,
						GeneratedDate = inboxListItem.GeneratedDate,
						OperationId = inboxListItem.OperationId,
						OperationType = inboxListItem.TaskType,
						Status = inboxListItem.Status,
						HasUnreadItems = inboxListItem.HasUnreadItems
					});
				}
			}

			return ListDTO;
		}

		public static InboxListReturnDTO ToDTO(this InboxItem_List.EnhancedList enhancedList, List<ReplicatedDatabase> companies, List<Attachment> attachments)
		{
			InboxListReturnDTO ListDTO = new InboxListReturnDTO();

			if (enhancedList != null)
			{
				ListDTO.TotalRecordCount = enhancedList.TotalRowCount;

				foreach (var inboxListItem in enhancedList)
				{
					// string.Equals is ordinal and case-sensitive, so CompanyId must match the
					// Id's ToString text exactly. When nothing matches, company is null. The
					// companies list is scanned once for every row.
					var company = companies.FirstOrDefault(c => string.Equals(c._Id.ToString(), inboxListItem.CompanyId));
					// The attachment name is resolved separately for each row from the attachments
					// passed in.
					var attachmentName = AttachmentHelper.GetAttachmentNameFromMetaData(inboxListItem.AttachmentId, attachments );
					ListDTO.Items.Add(new InboxListItemDTO()
					{
						ID = inboxListItem._Id,
						Name = inboxListItem.Name,
						AttachmentId = inboxListItem.AttachmentId,
						Description = inboxListItem.Description,
						GeneratedDate = inboxListItem.GeneratedDate,
						OperationId = inboxListItem.OperationId,
						OperationType = inboxListItem.TaskType,
						Status = inboxListItem.Status,
						HasUnreadItems = inboxListItem.HasUnreadItems,
						CompanyName = company?.CompanyName ?? string.Empty,
						DatabaseName = company?.DatabaseName ?? string.Empty,
						AttachmentName = attachmentName
					});
				}
			}

			return ListDTO;
		}

		public static InboxListReturnDTO ToDTO(this InboxItem_List.EnhancedList enhancedList, List<ReplicatedDatabase> companies)
		{
			InboxListReturnDTO ListDTO = new InboxListReturnDTO();

			if (enhancedList != null)
			{
				ListDTO.TotalRecordCount = enhancedList.TotalRowCount;

				foreach (var inboxListItem in enhancedList)
				{
					// This is the same lookup as in the overload above; == on strings is also an
					// ordinal, case-sensitive comparison.
					var company = companies.FirstOrDefault(c => c._Id.ToString() == inboxListItem.CompanyId);
					ListDTO.Items.Add(new InboxListItemDTO()
					{
						ID = inboxListItem._Id,
						Name = inboxListItem.Name,
						AttachmentId = inboxListItem.AttachmentId,
						Description = inboxListItem.Description,
						GeneratedDate = inboxListItem.GeneratedDate,
						OperationId = inboxListItem.OperationId,
						OperationType = inboxListItem.TaskType,
						Status = inboxListItem.Status,
						HasUnreadItems = inboxListItem.HasUnreadItems,
						CompanyName = company?.CompanyName ?? string.Empty,
						DatabaseName = company?.DatabaseName ?? string.Empty
					});
				}
			}

			return ListDTO;
		}

		public static InboxItemDTO ToItemDTO(this InboxItem inboxItem)
		{
			// Enum.Parse matches member names case-sensitively. It throws ArgumentException for
			// text that names no member and ArgumentNullException for null. AttachmentId and
			// HasUnreadItems are not carried over.
			var inboxItemDTO = new InboxItemDTO()
			{
				Name = inboxItem.Name,
				Description = inboxItem.Description,
				OperationType = inboxItem.TaskType,
				Status = (InboxItemStatus)Enum.Parse(typeof(InboxItemStatus), inboxItem.Status),
				GeneratedDate = inboxItem.GeneratedDate,
				RowVersion = inboxItem._RowVersion,
				CompanyId = inboxItem.CompanyId,
				OperationId = inboxItem.OperationId,
				Id = inboxItem._Id
			};

			return inboxItemDTO;
		}

		/// <summary>
		/// When Id has a value, the caller must pass the existing inboxItem, because ToExistingSUDA
		/// writes into that instance instead of creating one.
		/// </summary>
		public static InboxItem ToSUDA(this InboxItemDTO inboxItemDTO, InboxItem inboxItem = null)
		{
			if (inboxItemDTO.Id.HasValue)
			{
				return ToExistingSUDA(inboxItemDTO, inboxItem);
			}
			else
			{
				return ToNewSUDA(inboxItemDTO);
			}
		}

		/// <summary>
		/// The new record takes no Id or RowVersion from the DTO. Status is stored as the enum
		/// member's name produced by ToString.
		/// </summary>
		public static InboxItem ToNewSUDA(this InboxItemDTO inboxItemDTO)
		{
			var inboxItem = new InboxItem()
			{
				Name = inboxItemDTO.Name,
				Description = inboxItemDTO.Description,
				TaskType = inboxItemDTO.OperationType,
				Status = inboxItemDTO.Status.ToString(),
				GeneratedDate = inboxItemDTO.GeneratedDate,
				CompanyId = inboxItemDTO.CompanyId,
				OperationId = inboxItemDTO.OperationId
			};

			return inboxItem;
		}

		/// <summary>
		/// Overwrites the fields of the passed record in place and returns that same instance,
		/// including the RowVersion taken from the DTO. The record's Id is left unchanged.
		/// </summary>
		public static InboxItem ToExistingSUDA(this InboxItemDTO inboxItemDTO, InboxItem inboxItem)
		{
			inboxItem.Name = inboxItemDTO.Name;
			inboxItem.Description = inboxItemDTO.Description;
			inboxItem.TaskType = inboxItemDTO.OperationType;
			inboxItem.Status = inboxItemDTO.Status.ToString();
			inboxItem.GeneratedDate = inboxItemDTO.GeneratedDate;
			inboxItem._RowVersion = inboxItemDTO.RowVersion;
			inboxItem.CompanyId = inboxItemDTO.CompanyId;
			inboxItem.OperationId = inboxItemDTO.OperationId;

			return inboxItem;
		}
	}
}
