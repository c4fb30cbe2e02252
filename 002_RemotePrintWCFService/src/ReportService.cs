/*
 * Renders a Crystal Reports design to a PDF for one entity. GenerateReport checks its arguments
 * and that the design exists, then loads the design once to read its parameters. It requires
 * exactly one parameter and binds entityId to it by name. RenderPdfReport then loads the design
 * again, configures it with the data folder and login, sets each parameter and exports to the
 * output path. Failures surface as ArgumentNullException, ValidationException or
 * SageReportException, with text from the ValidationMessages resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Business.Reporting;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.DataDefModel;
using System.Globalization;
using System.IO;
using RemotePrintWCFService.Properties;

namespace RemotePrintWCFService
{
    public class ReportService : IReportService
    {
        public void GenerateReport(string dataFolder,
            string userId,
            string password,
            string entityId,
            string reportDesignPath,
            string outputReportPath)
        {
            // password and outputReportPath are not checked here; they pass straight on to
            // Configure and Export.
            if (string.IsNullOrEmpty(dataFolder))
            {
                throw new ArgumentNullException(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalidPleaseInput,
                    "dataFolder"));
            }

            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalidPleaseInput,
                    "userId"));
            }

            if (string.IsNullOrEmpty(entityId))
            {
                throw new ArgumentNullException(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalidPleaseInput,
                    "entityId"));
            }

            if (string.IsNullOrEmpty(reportDesignPath))
            {
                throw new ArgumentNullException(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalidPleaseInput,
                    "reportDesignPath"));
            }

            // Existence is checked before loading, so a missing file raises ValidationException
            // rather than the SageReportException from a failed Load.
            if (!File.Exists(reportDesignPath))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.ReportDesignNotExists,
                    reportDesignPath));
            }

            //retrieve report parameters
            IDictionary<string, ReportParameter> reportParameters = GetReportParameters(reportDesignPath);

            //there should be only one parameter whose purpose is
            //to filter the records (GUID)
            if (reportParameters.Count != 1)
            {
                // Zero parameters and several parameters both fail here, and the message carries
                // the actual count, for example 2.
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.ReportDesignMustHaveOneParam,
                    reportParameters.Count));
            }

            // With exactly one entry in the dictionary, a single MoveNext puts the enumerator on
            // it.
            IEnumerator<KeyValuePair<string, ReportParameter>> paramIter = reportParameters.GetEnumerator();
            paramIter.MoveNext();
            KeyValuePair<string, ReportParameter> firstParam = paramIter.Current;

            string parameterName = firstParam.Key;

            Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();

            // A fresh parameter carries only the name, the value type and entityId; the design's
            // own current value and required flag are not carried over.
            ReportParameter param = new ReportParameter();
            param.Name = parameterName;
            param.ParameterValueType = firstParam.Value.ParameterValueType;
            // entityId goes in as a string whatever the parameter's value type; no conversion is
            // done.
            param.CurrentValue = entityId;

            parameters.Add(parameterName, param);

            RenderPdfReport(dataFolder,
                userId,
                password,
                reportDesignPath,
                parameters,
                outputReportPath);
        }

        /// <summary>
        /// Loads the design in its own Report, which is disposed before returning; RenderPdfReport
        /// loads the file again to render.
        /// </summary>
        private IDictionary<string, ReportParameter> GetReportParameters(string reportDesignPath)
        {
            if (string.IsNullOrEmpty(reportDesignPath))
            {
                throw new ArgumentNullException(
                    string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.NullInvalidPleaseInput,
                    "reportDesignPath"));
            }

            using (Report report = new Report())
            {
                if (!report.Load(reportDesignPath))
                {
                    throw new SageReportException(
                        string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.CantLoadCrystalDesign,
                        reportDesignPath));
                }

                // The document overload returns null when the client document is null.
                return GetReportParameters(report.Document.ReportClientDocument);
            }//end using
        }

        private IDictionary<string, ReportParameter> GetReportParameters(ISCDReportClientDocument ras)
        {
            if (ras == null)
            {
                return null;
            }

            // Keyed by parameter name; Dictionary.Add throws ArgumentException if two fields share
            // a name.
            Dictionary<string, ReportParameter> results = new Dictionary<string, ReportParameter>();

            foreach (ISCRParameterField parameterField in ras.DataDefinition.ParameterFields)
            {
                ReportParameter param = new ReportParameter();

                param.Name = parameterField.Name;

                param.ParameterValueType = param.ConvertParameterValueType(parameterField.Type);

                // A parameter counts as required unless its prompt is optional.
                param.ValueRequired = !parameterField.IsOptionalPrompt;

                // Only the first current value is kept; a parameter with none leaves CurrentValue
                // null.
                if (parameterField.CurrentValues.Count > 0)
                {
                    param.CurrentValue = parameterField.CurrentValues[0];
                }
                results.Add(param.Name, param);
            }
            return results;
        }

        private void RenderPdfReport(string dataFolder,
            string userId,
            string password,
            string reportDesignPath,
            IDictionary<string, ReportParameter> reportParameters,
            string outputReportPath)
        {
            using (Report report = new Report())
            {
                if (!report.Load(reportDesignPath))
                {
                    throw new SageReportException(
                        string.Format(CultureInfo.CurrentCulture,
                        ValidationMessages.CantLoadCrystalDesign,
                        reportDesignPath));
                }

                // Parameters are set only after Load and Configure succeed, and Export comes last
                // so the output reflects them.
                report.Configure(
                    dataFolder,
                    userId,
                    password);

                //go thru all parameters and set the appropriate value
                foreach (ReportParameter param in reportParameters.Values)
                {
                    SetParameter(
                        report.Document.ReportClientDocument,
                        param.Name,
                        param.CurrentValue);
                }

                // Export the report using the PDF format.
                report.Export(Sage.Business.Reporting.ReportPrintOptions.ExportFormat.Pdf, outputReportPath);
            }//end using
        }

        private void SetParameter(ISCDReportClientDocument ras,
            string parameterName,
            object value)
        {
            // Sets the value by parameter name through the RAS parameter field controller of the
            // loaded document.
            ras.DataDefController.ParameterFieldController.SetCurrentValue(
                string.Empty,
                parameterName,
                value);
        }
    }
}
