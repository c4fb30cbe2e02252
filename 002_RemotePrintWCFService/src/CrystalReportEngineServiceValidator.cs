/*
 * Guards the report service's entry points by throwing ValidationException with a formatted
 * message for the first input that fails. ValidateGenerateReport checks request fields in a fixed
 * order and limits the export format to seven names, while ValidateReport goes further and
 * actually loads the design file.
 */
using System;
using System.Globalization;
using RemotePrintWCFService.Properties;
using RemotePrintCommonInterface;
using Sage.Business.Reporting;

namespace RemotePrintWCFService
{
    public class CrystalReportEngineServiceValidator : ICrystalReportEngineServiceValidator
    {
        /// <summary>
        /// Checks run top to bottom, so a request missing both DataFolder and OutputReportPath
        /// reports only DataFolder; Parameters is not checked.
        /// </summary>
        public void ValidateGenerateReport(ReportGenerateDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "ReportGenerateDTO"));
            }

            if (String.IsNullOrWhiteSpace(dto.DataFolder))
            {
                throw new ValidationException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "DataFolder"));
            }

            if (String.IsNullOrWhiteSpace(dto.ReportDesignPath))
            {
                throw new ValidationException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "ReportDesignPath"));
            }

            if (String.IsNullOrWhiteSpace(dto.OutputReportPath))
            {
                throw new ValidationException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "OutputReportPath"));
            }

            if (String.IsNullOrWhiteSpace(dto.ExportFormat))
            {
                throw new ValidationException(String.Format(CultureInfo.CurrentCulture, "Export format was not specified."));
            }

            // Comparison ignores case under the current culture, so "PDF" and "Xlsx" pass. This
            // list must stay in step with ConvertExportFormat and DefaultFormatExtension, or
            // accepted names would export as Text or get no extension.
            if (!String.Equals(dto.ExportFormat, "excel", StringComparison.CurrentCultureIgnoreCase) &&
                !String.Equals(dto.ExportFormat, "text", StringComparison.CurrentCultureIgnoreCase) &&
                !String.Equals(dto.ExportFormat, "rtf", StringComparison.CurrentCultureIgnoreCase) &&
                !String.Equals(dto.ExportFormat, "word", StringComparison.CurrentCultureIgnoreCase) &&
                !String.Equals(dto.ExportFormat, "html", StringComparison.CurrentCultureIgnoreCase) &&
                !String.Equals(dto.ExportFormat, "pdf", StringComparison.CurrentCultureIgnoreCase) &&
                !String.Equals(dto.ExportFormat, "xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new ValidationException(String.Format(CultureInfo.CurrentCulture, "Invalid export format was requested."));
            }
        }

        /// <summary>
        /// Uses IsNullOrEmpty, so a whitespace-only path passes this check and reaches Load.
        /// </summary>
        public void ValidateGetReportParameters(string designFilePath)
        {
            if (string.IsNullOrEmpty(designFilePath))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "designFilePath"));
            }
        }

        public void ValidateReport(string designFilePath)
        {
            if (string.IsNullOrEmpty(designFilePath))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "designFilePath"));
            }

            // The catch takes every exception, including the one thrown for a false Load, and
            // replaces it with a new ValidationException that has the same message and no inner
            // exception. Callers therefore see one exception type whatever the cause.
            using (var report = new Report())
            {
                try
                {
                    if (!report.Load(designFilePath))
                    {
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CantLoadCrystalDesign, designFilePath));
                    }
                    return;
                }
                catch
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CantLoadCrystalDesign, designFilePath));
                }
            }
        }
    }
}
