/*
 * Turns a Crystal Reports design file into either an exported document or a list of prompts for a
 * client to fill in. GenerateReport validates the request, loads the design, and applies each
 * incoming parameter as a table location, a range or a single value. It then exports the report in
 * the requested format. GetReportParameters goes the other way: it loads the design, adds one
 * entry per table file type and then one entry per report parameter, and prefills date, time,
 * boolean and string values in fixed text layouts. Each call owns its Report inside a using block,
 * so no report state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sage.Business.Reporting;
using RemotePrintCommonInterface;
using RemotePrintWCFService.Properties;

namespace RemotePrintWCFService
{
    public class CrystalReportEngineService : ICrystalReportEngineService
    {
        /// <summary>
        /// Every public entry point except DefaultFormatExtension passes its input through this
        /// validator before any report is opened.
        /// </summary>
        ICrystalReportEngineServiceValidator _validator;

        public CrystalReportEngineService()
        {
            _validator = new CrystalReportEngineServiceValidator();
        }

        /// <summary>
        /// Stops at the first parameter that fails: the exception is wrapped, the using block
        /// disposes the report, and no output file is written. A null Parameters collection is not
        /// checked by the validator and throws when the loop starts.
        /// </summary>
        public void GenerateReport(ReportGenerateDTO dto)
        {
            _validator.ValidateGenerateReport(dto);

            using (var report = new Report())
            {
                // Load reports failure by returning false, so that case is turned into a
                // SageReportException naming the path.
                if (!report.Load(dto.ReportDesignPath))
                {
                    throw new SageReportException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.CantLoadCrystalDesign, dto.ReportDesignPath));
                }

                // Runs after Load and before any parameter or table location is applied, passing
                // the request's data folder to the report.
                report.Configure(dto.DataFolder, String.Empty, String.Empty, true, true);

                foreach (var parameter in dto.Parameters)
                {
                    try
                    {
                        // Kinds are matched by exact, case-sensitive strings; "AskName" entries
                        // are the table-file entries built by GenerateNamedFileParameters, and
                        // anything neither "AskName" nor "range" is set as a single value.
                        if (parameter.ParameterType == "AskName") 
                        {
                            // Value and Name are joined by a dot, so Name "Jobs" with Value "dbo"
                            // gives "dbo.Jobs"; a null Value gives ".Jobs" because String.Format
                            // writes null as empty.
                            string sqlTable = String.Format("{0}.{1}", parameter.Value, parameter.Name); 
                            report.SetTableLocation(parameter.Name, sqlTable, string.Empty, string.Empty);
                        }
                        else if(parameter.ParameterType == "range")
                        {
                            // Start and end are passed through as received, with no conversion to
                            // the parameter's value type.
                            SetParameterRangeValues(report.Parameters, parameter.Name, parameter.RangeStartValue, parameter.RangeEndValue);
                        }
                        else
                        {
                            // Only string-typed nulls are defaulted, and the caller's DTO is
                            // changed in place; a null of any other value type reaches
                            // SetParameter unchanged.
                            if (parameter.ValueType == "string")
                            {
                                if (parameter.Value == null)
                                {
                                    parameter.Value = String.Empty;
                                }
                            }

                            SetParameter(report.Document.ReportClientDocument, parameter.Name, parameter.Value);
                        }
                    }
                    catch (Exception exception)
                    {
                        throw new ValidationException(String.Format(
                            CultureInfo.CurrentCulture,
                            ValidationMessages.ParseParameterFailed,
                            parameter.Name,
                            parameter.Value),
                            exception);
                    }
                }

                // The validator has already limited ExportFormat to the seven names this mapping
                // knows, so its Text fallback is not reached from here.
                ReportPrintOptions.ExportFormat format = ConvertExportFormat(dto.ExportFormat);

                report.Export(format, dto.OutputReportPath);

            } // end of using report
        }

        /// <summary>
        /// Table-file entries come first, then one entry per report parameter in the design's index
        /// order; datafolder is only used to list candidate tables for the file entries.
        /// </summary>
        public IList<ReportParameterDTO> GetReportParameters(string datafolder, string designFilePath)
        {
            _validator.ValidateGetReportParameters(designFilePath);

            // Load file and retrieve parameter information
            using (var report = new Report())
            {
                if (!report.Load(designFilePath))
                {
                    throw new SageReportException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CantLoadCrystalDesign, designFilePath));
                }
                var reportParameters = report.Parameters;
                var parameters = new List<ReportParameterDTO>();
                // Called while the list is still empty, so its duplicate check only compares file
                // types against each other.
                GenerateNamedFileParameters(report, datafolder, parameters);
                var maxIndex = reportParameters.GetParameterCount();
                for (var i = 0; i < maxIndex; i++)
                {
                    var parameterType = reportParameters.GetParameterType(i);
                    var valueType = reportParameters.GetParameterValueType(i);
                    var type = ConvertParameterType(parameterType);
                    var convertedValueType = ConvertParameterValueType(valueType);
                    System.Array valuesArray = null;
                    object rangeStart = null;
                    object rangeEnd = null;
                    string currValue = null;
                    // Range parameters read their current start and end and end up with an empty
                    // Value and a null List; every other type reads the default value list and the
                    // current value instead.
                    if (parameterType == Parameters.ParameterType.RangeValue)
                    {
                        reportParameters.GetParameterCurrentRange(i, out rangeStart, out rangeEnd);
                    }
                    else
                    {
                        reportParameters.GetParameterDefaultValues(i, out valuesArray);
                        currValue = reportParameters.GetParameterCurrentValue(i);
                    }
                    // Parameters the report does not use, and those whose name begins with
                    // "tsRange(", are still returned but marked hidden.
                    bool hideParameter = !reportParameters.GetInUse(i) || reportParameters.GetParameterName(i).StartsWith("tsRange(");
                    // Required is the inverse of the design's allow-null flag, and missing values
                    // become empty strings. Cast<string> throws InvalidCastException if any
                    // default value is not a string.
                    ReportParameterDTO dto = new ReportParameterDTO
                                {
                                    Name = reportParameters.GetParameterName(i),
                                    Prompt = reportParameters.GetParameterPrompt(i),
                                    Hidden = hideParameter,
                                    ParameterType = type,
                                    ValueType = convertedValueType,
                                    Required = !reportParameters.GetAllowNullValue(i),
                                    Value = currValue != null ? currValue : string.Empty,
                                    RangeStartValue = rangeStart != null ? rangeStart.ToString() : string.Empty,
                                    RangeEndValue = rangeEnd != null ? rangeEnd.ToString() : string.Empty,
                                    List = valuesArray != null ? new List<string>(valuesArray.Cast<string>()) : null
                                }; 
                    // Only DiscreteValue goes to the single-value prefill; every other raw type is
                    // prefilled as a range.
                    if (parameterType == Parameters.ParameterType.DiscreteValue)
                    {
                        SetDiscretePrefillValue(dto);
                    }
                    else //Range Parameter
                    {
                        SetRangePrefillValues(dto);
                    }
                    parameters.Add(dto);
                }
                return parameters;
            }
        }

        /// <summary>
        /// Rewrites Value in place into the text form clients send back. DateTime.TryParse uses the
        /// current culture, and any value that fails to parse, including an empty string, is
        /// replaced by the current local date and time.
        /// </summary>
        private void SetDiscretePrefillValue(ReportParameterDTO parameter)
        {
            switch(parameter.ValueType)
            {
                case "string":
                    // String prompts are always offered blank, which discards the current value
                    // read from the design.
                    parameter.Value = string.Empty;
                    break;
                case "boolean":
                    // Takes the first default value if there is one, otherwise the current value,
                    // and lowercases it so "True" becomes "true"; List is then cleared to null.
                    parameter.Value = (parameter.List != null && parameter.List.Any() ? parameter.List.First() : parameter.Value).ToLowerInvariant(); //Boolean requires string values "true" or "false"
                    parameter.List = null;
                    break;
                case "date":
                    DateTime date;
                    if (!DateTime.TryParse(parameter.Value, out date))
                    {
                        date = DateTime.Now;
                    }                        
                    // Month, day and four-digit year, separated by hyphens.
                    parameter.Value = date.ToString("MM-dd-yyyy");
                    break;
                case "time":
                    DateTime time;
                    if (!DateTime.TryParse(parameter.Value, out time))
                    {
                        time = DateTime.Now;
                    }
                    // hh is the 12-hour clock followed by the current culture's AM/PM designator,
                    // so hour 15 is written as 03 with the afternoon designator.
                    parameter.Value = time.ToString("hh:mm:ss tt");
                    break;
                case "datetime":
                    DateTime dateTime;
                    if (!DateTime.TryParse(parameter.Value, out dateTime))
                    {
                        dateTime = DateTime.Now;
                    }
                    parameter.Value = dateTime.ToString("MM-dd-yyyy hh:mm:ss tt");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies the same parse-or-now rule and the same layouts as SetDiscretePrefillValue to
        /// each range end separately, so a blank end becomes the current moment even when the start
        /// parsed. Ranges of any other value type are left as read.
        /// </summary>
        private void SetRangePrefillValues(ReportParameterDTO parameter)
        {

            switch(parameter.ValueType)
            {
                case "date":
                    DateTime startDate;
                    if (!DateTime.TryParse(parameter.RangeStartValue, out startDate))
                    {
                        startDate = DateTime.Now;
                    }
                    parameter.RangeStartValue = startDate.ToString("MM-dd-yyyy");

                    DateTime endDate;
                    if (!DateTime.TryParse(parameter.RangeEndValue, out endDate))
                    {
                        endDate = DateTime.Now;
                    }
                    parameter.RangeEndValue = endDate.ToString("MM-dd-yyyy");
                    break;
                case "time":
                    DateTime startTime;
                    if (!DateTime.TryParse(parameter.RangeStartValue, out startTime))
                    {
                        startTime = DateTime.Now;
                    }
                    parameter.RangeStartValue = startTime.ToString("hh:mm:ss tt");

                    DateTime endTime;
                    if (!DateTime.TryParse(parameter.RangeEndValue, out endTime))
                    {
                        endTime = DateTime.Now;
                    }
                    parameter.RangeEndValue = endTime.ToString("hh:mm:ss tt");
                    break;
                case "datetime":
                    DateTime startDateTime;
                    if (!DateTime.TryParse(parameter.RangeStartValue, out startDateTime))
                    {
                        startDateTime = DateTime.Now;
                    }
                    parameter.RangeStartValue = startDateTime.ToString("MM-dd-yyyy hh:mm:ss tt");

                    DateTime endDateTime;
                    if (!DateTime.TryParse(parameter.RangeEndValue, out endDateTime))
                    {
                        endDateTime = DateTime.Now;
                    }
                    parameter.RangeEndValue = endDateTime.ToString("MM-dd-yyyy hh:mm:ss tt");
                    break;
            default:
                    break;

            }
        }

        /// <summary>
        /// Delegates entirely to the validator, which loads the design to prove that it opens.
        /// </summary>
        public void ValidateReport(string designFilePath)
        {
            _validator.ValidateReport(designFilePath);
        }

        /// <summary>
        /// Lowercases with the current culture and maps the same seven names as
        /// ConvertExportFormat, for example "Excel" to ".xls"; an unknown name returns an empty
        /// string, and a null name throws NullReferenceException.
        /// </summary>
        public string DefaultFormatExtension(string format)
        {
            string ext = string.Empty;

            switch (format.ToLower(CultureInfo.CurrentCulture))
            {
                case "excel": ext = ".xls"; break;
                case "text": ext = ".txt"; break;
                case "rtf": ext = ".rtf"; break;
                case "word": ext = ".doc"; break;
                case "html": ext = ".htm"; break;
                case "pdf": ext = ".pdf"; break;
                case "xlsx": ext = ".xlsx"; break;
            }

            return ext;
        }

        /// <summary>
        /// html exports as Html32 and xlsx as Excel_2007_Data; any other name falls back to Text.
        /// </summary>
        private ReportPrintOptions.ExportFormat ConvertExportFormat(string formatString)
        {
            switch (formatString.ToLower(CultureInfo.CurrentCulture))
            {
                case "excel":
                    return ReportPrintOptions.ExportFormat.Excel;
                case "text":
                    return ReportPrintOptions.ExportFormat.Text;
                case "rtf":
                    return ReportPrintOptions.ExportFormat.Rtf;
                case "word":
                    return ReportPrintOptions.ExportFormat.Word;
                case "html":
                    return ReportPrintOptions.ExportFormat.Html32;
                case "pdf":
                    return ReportPrintOptions.ExportFormat.Pdf;
                case "xlsx":
                    return ReportPrintOptions.ExportFormat.Excel_2007_Data;
                default:
                    return ReportPrintOptions.ExportFormat.Text;
            }
        }

        private string ConvertParameterType(Parameters.ParameterType rawType)
        {
            switch (rawType)
            {
                case Parameters.ParameterType.DiscreteValue:
                    return "discrete";
                case Parameters.ParameterType.RangeValue:
                    return "range";
                default:
                    return "discrete";
            }
        }

        /// <summary>
        /// Produces the lowercase names that the prefill switches compare against; Timetz becomes
        /// "time" and unmapped types become "string".
        /// </summary>
        private string ConvertParameterValueType(Parameters.ValueType rawValueType)
        {
            switch (rawValueType)
            {
                case Parameters.ValueType.String:
                    return "string";
                case Parameters.ValueType.Boolean:
                    return "boolean";
                case Parameters.ValueType.Currency:
                    return "currency";
                case Parameters.ValueType.Date:
                    return "date";
                case Parameters.ValueType.Datetime:
                    return "datetime";
                case Parameters.ValueType.Number:
                    return "number";
                case Parameters.ValueType.Timetz:
                    return "time";
                default:
                    return "string";
            }
        }

        /// <summary>
        /// Inverse of the overload above: "time" maps back to Timetz, and any unknown or null name
        /// maps to String.
        /// </summary>
        private Parameters.ValueType ConvertParameterValueType(string valueType)
        {
            switch (valueType)
            {
                case "string":
                    return Parameters.ValueType.String;
                case "boolean":
                    return Parameters.ValueType.Boolean;
                case "currency":
                    return Parameters.ValueType.Currency;
                case "date":
                    return Parameters.ValueType.Date;
                case "datetime":
                    return Parameters.ValueType.Datetime;
                case "number":
                    return Parameters.ValueType.Number;
                case "time":
                    return Parameters.ValueType.Timetz;
                default:
                    return Parameters.ValueType.String;
            }
        }

        /// <summary>
        /// Single values go through the report client document's parameter field controller, while
        /// ranges go through report.Parameters.
        /// </summary>
        private void SetParameter(CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument ras, string parameterName, object value)
        {
            ras.DataDefController.ParameterFieldController.SetCurrentValue(string.Empty, parameterName, value);
        }

        private void SetParameterRangeValues(Parameters parameters, string parameterName, object start, object end)
        {
                parameters.SetParameterRange(parameterName, start, end);
        }


        /// <summary>
        /// Adds one AskName entry per distinct table file type, named by that type and prefilled
        /// with the first table of that type. Types other than CTL also get candidate tables found
        /// in dataFolder for the extensions the report links to the type.
        /// </summary>
        private void GenerateNamedFileParameters(Report report, string dataFolder, List<ReportParameterDTO> parameters)
        {
            var tableNames = report.GetTableNames(true);
            foreach (var actualTableName in tableNames)
            {
                var extension = report.GetFileType(actualTableName);
            
                var exists = parameters.Any(p => extension == p.Name);
                if (!exists)
                {
                    var fileDto = new ReportParameterDTO
                    {
                        Name = extension,
                        ParameterType = "AskName",
                        ValueType = ParameterValueType.String.ToString(),
                        Required = true,
                        Value = actualTableName,
                        List = new List<string>()
                    };
                    var fileType = report.GetFileType(actualTableName);
                    // The comparison is done in upper case, so "ctl" and "Ctl" also skip the
                    // folder lookup.
                    if (fileType.ToUpperInvariant() != "CTL")
                    {
                        System.Array fileExtensionsArray;
                        report.GetAskFileList(out fileExtensionsArray);
                        var fileExtensions = Report.GetFileTypesInReportFromExtension(fileExtensionsArray, extension);
                        // A null extension list is replaced with an empty one so that ToArray
                        // below does not throw.
                        if(fileExtensions == null)
                        {
                            fileExtensions = new List<string>();
                        }
                        var fileNameList = report.GetAskFileTableList(dataFolder, fileType, fileExtensions.ToArray());
                        // When the lookup returns null, the empty list from the initializer stays,
                        // so these entries never carry a null List.
                        if (fileNameList != null)
                        {
                            fileDto.List = fileNameList;
                        }
                            
                    }
                    parameters.Add(fileDto);
                }
            }
        }
    }
}
