/*
 * Maps payroll time on a field report in both directions between API DTOs and accounting entities.
 * ToPayrollTimeFull turns a save request into a PJFRPayrollTimeFull holding the parent field
 * report context, an optional employee and the payroll row. ToPayrollTimeGet reads a loaded
 * PJFRPayrollTimeFull from its Entity and FieldReportParentContext into a get response. In both
 * directions a record is identified by the field report timestamp, the field report index and the
 * payroll index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;
using System;
using System.Linq;

namespace VelreLor.DppApi.DTO.Mappers
{
   public static class PJFPayrollTimeMapperExtensions
   {
       /// <summary>
       /// The request's optional fields pass straight through, except CustomDate, which is cut to
       /// its day portion so a value carrying a time of day is stored at midnight.
       /// </summary>
       public static PJFRPayrollTimeFull ToPayrollTimeFull(this PJFPayrollTimeSaveRequestDTO pjfPayrollTimeSaveRequestDto)
       {
           if (pjfPayrollTimeSaveRequestDto == null)
           {
               // A null request maps to null, not to an empty entity.
               return null;
           }

           // The parent context gets the same FieldReportIndex as the payroll row below, so both
           // point at the same field report.
           var fieldReportParentContext = new PJFRFieldReportParentContext()
           {
               DateTimeStamp = pjfPayrollTimeSaveRequestDto.FieldReportDateTimeStamp,
               Field_Report_Index = pjfPayrollTimeSaveRequestDto.FieldReportIndex
           };

           // A blank or whitespace Employee gives a null PRMEmployee, yet PR_Employee_ID on the
           // payroll row still receives the raw string, including empty or whitespace text.
           return new PJFRPayrollTimeFull
           {
               FieldReportParentContext = fieldReportParentContext,
               Employee = string.IsNullOrWhiteSpace(pjfPayrollTimeSaveRequestDto.Employee) ? null : new PRMEmployee
               {
                   Employee = pjfPayrollTimeSaveRequestDto.Employee
               },
               PayrollTime = new PJFRPayrollTime
               {
                   Field_Report_Index = pjfPayrollTimeSaveRequestDto.FieldReportIndex,
                   App_of_Origin_Batch = pjfPayrollTimeSaveRequestDto.AppOfOriginBatch,
                   Cost_Code = pjfPayrollTimeSaveRequestDto.CostCode,
                   Extra = pjfPayrollTimeSaveRequestDto.Extra,
                   FR_PRT_UD_Chk = pjfPayrollTimeSaveRequestDto.IsCustomChecked,
                   FR_PRT_UD_Dt = pjfPayrollTimeSaveRequestDto.CustomDate?.Date, //clear the time
                   FR_PRT_UD_Num = pjfPayrollTimeSaveRequestDto.CustomNumber,
                   FR_PRT_UD_Txt = pjfPayrollTimeSaveRequestDto.CustomText,
                   Notes = pjfPayrollTimeSaveRequestDto.Notes,
                   PR_Employee_ID = pjfPayrollTimeSaveRequestDto.Employee,                  
                   Payroll_Date = pjfPayrollTimeSaveRequestDto.Date,
                   Payroll_Index = pjfPayrollTimeSaveRequestDto.Index,
                   Payroll_Pay_ID = pjfPayrollTimeSaveRequestDto.PayId,
                   Units_of_Work = pjfPayrollTimeSaveRequestDto.UnitsOfWork
               }
           };
       }

       public static PJFPayrollTimeGetResponseDTO ToPayrollTimeGet(this PJFRPayrollTimeFull fullEntity)
       {
           // Both parts must be present, because the key fields and every copied value come from
           // Entity or FieldReportParentContext.
           if (fullEntity?.Entity == null || fullEntity?.FieldReportParentContext == null)
           {
               // A missing entity or missing parent context gives null instead of a partly filled
               // response.
               return null;
           }

           // CustomDate is returned as text via ToShortDateString, so its format follows the
           // current culture's short date pattern rather than a fixed layout.
           return new PJFPayrollTimeGetResponseDTO
           {
               AppOfOriginBatch = fullEntity.Entity.App_of_Origin_Batch,
               CostCode = fullEntity.Entity.Cost_Code,
               CustomDate = fullEntity.Entity.FR_PRT_UD_Dt?.ToShortDateString(),
               CustomNumber = fullEntity.Entity.FR_PRT_UD_Num,
               CustomText = fullEntity.Entity.FR_PRT_UD_Txt,
               Date = fullEntity.Entity.Payroll_Date,
               Employee = fullEntity.Entity.PR_Employee_ID,
               Extra = fullEntity.Entity.Extra,
               FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp, //Primary Key
               FieldReportIndex = (long)fullEntity.FieldReportParentContext.Field_Report_Index,     //Primary Key
               Index = (long)fullEntity.Entity.Payroll_Index,                         //Primary Key
               IsCustomChecked = fullEntity.Entity.FR_PRT_UD_Chk,
               Notes = fullEntity.Entity.Notes,
               PayId = fullEntity.Entity.Payroll_Pay_ID,
               UnitsOfWork = fullEntity.Entity.Units_of_Work
           };          
       }
   }
}
