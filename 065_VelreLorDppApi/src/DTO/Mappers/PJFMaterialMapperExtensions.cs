/*
 * Maps material lines of a field report between API DTOs and accounting entities. ToMaterialFull
 * builds a PJFRMaterialFull from a save request: the material record, a parent context with the
 * report's index and timestamp, and up to three contacts for the freight company, the party it was
 * purchased from and the person who received it. ToMaterialGet reads such a wrapper, with its
 * Entity, parent context and contacts, back into one flat response DTO. The methods keep no state
 * and do not depend on each other.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;

namespace VelreLor.DppApi.DTO.Mappers
{
    /// <summary>
    /// Each of the three contacts is handled the same way in both directions. On save, an ID that
    /// is null, empty or whitespace gives a null contact; otherwise it gives a PJContact wrapping
    /// an ABContact with that ID. On get, a null contact gives a null ID; otherwise the ID is read
    /// through PJDocumentContact. So a freight company sent as a blank string comes back as null,
    /// not as an empty string. A null request, or a wrapper missing its Entity or parent context,
    /// maps to null. The custom date is saved as its date part only and returned as a
    /// current-culture short date string. Both indexes come back cast to long, and Received_Time is
    /// copied unchanged.
    /// </summary>
    public static class PJFMaterialMapperExtensions
    {
        ///////////////////////////////////////////////////////////////////////////////////////////
        //
        //   Save        - Get FieldReportMaterial entities from PJFMaterialSaveRequestDTO objects 
        //
        public static PJFRMaterialFull ToMaterialFull(this PJFMaterialSaveRequestDTO dto)
            =>
                dto is null
                    ? null
                    : new PJFRMaterialFull {
                        FreightCompany = string.IsNullOrWhiteSpace(dto.FreightCompany)
                            ? null
                            : new PJContact {ABContact = new ABContact {Contact_ID = dto.FreightCompany}},
                        PurchasedFrom = string.IsNullOrWhiteSpace(dto.PurchasedFrom)
                            ? null
                            : new PJContact {ABContact = new ABContact {Contact_ID = dto.PurchasedFrom}},
                        ReceivedBy = string.IsNullOrWhiteSpace(dto.ReceivedBy)
                            ? null
                            : new PJContact {ABContact = new ABContact {Contact_ID = dto.ReceivedBy}},
                        Material = new PJFRMaterial {
                            FR_MAT_UD_Chk = dto.IsCustomChecked,
                            FR_MAT_UD_Dt = dto.CustomDate == null
                                ? null
                                : dto.CustomDate.GetValueOrDefault().Date,
                            FR_MAT_UD_Num = dto.CustomNumber,
                            FR_MAT_UD_Txt = dto.CustomText,
                            Description = dto.Description,
                            Field_Report_Index = dto.FieldReportIndex,
                            Material_Index = dto.Index,
                            Notes = dto.Notes,
                            Purchase_Order = dto.PurchaseOrder,
                            Quantity = dto.Quantity,
                            Quantity_UOM = dto.QuantityUnitOfMeasure,
                            Received_Time = dto.ReceivedTime,
                            Ticket_Number = dto.TicketNumber
                        },
                        FieldReportParentContext = new PJFRFieldReportParentContext {
                            DateTimeStamp = dto.FieldReportDateTimeStamp,
                            Field_Report_Index = dto.FieldReportIndex
                        }
                    };

        ///////////////////////////////////////////////////////////////////////////////////////////
        //
        //   Get         - Get PJFMaterialGetResponseDTO object from FieldReportMaterial entities 
        //
        public static PJFMaterialGetResponseDTO ToMaterialGet(this PJFRMaterialFull fullEntity)
            =>
                fullEntity?.Entity is null || fullEntity?.FieldReportParentContext is null
                    ? null
                    : new PJFMaterialGetResponseDTO {
                        CustomDate = fullEntity.Entity.FR_MAT_UD_Dt?.ToShortDateString(),
                        CustomNumber = fullEntity.Entity.FR_MAT_UD_Num,
                        CustomText = fullEntity.Entity.FR_MAT_UD_Txt,
                        Description = fullEntity.Entity.Description,
                        FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                        FieldReportIndex = (long) fullEntity.FieldReportParentContext.Field_Report_Index,
                        FreightCompany = fullEntity.FreightCompany?.PJDocumentContact.Contact_ID,
                        Index = (long) fullEntity.Entity.Material_Index,
                        IsCustomChecked = fullEntity.Entity.FR_MAT_UD_Chk,
                        Notes = fullEntity.Entity.Notes,
                        PurchasedFrom = fullEntity.PurchasedFrom?.PJDocumentContact.Contact_ID,
                        PurchaseOrder = fullEntity.Entity.Purchase_Order,
                        Quantity = fullEntity.Entity.Quantity,
                        QuantityUnitOfMeasure = fullEntity.Entity.Quantity_UOM,
                        ReceivedBy = fullEntity.ReceivedBy?.PJDocumentContact.Contact_ID,
                        ReceivedTime = fullEntity.Entity.Received_Time,
                        TicketNumber = fullEntity.Entity.Ticket_Number
                    };
    }
}
