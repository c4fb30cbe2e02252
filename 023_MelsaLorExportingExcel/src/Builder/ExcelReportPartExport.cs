/*
 * Turns each report part in an export context into an Excel export element by choosing a builder
 * from the part's type string, and collects the results into an ordered list.
 * ExportReportPartElements walks the context data and calls ExportReportPartElement once per part.
 * It caps the width of text elements and numbers the elements. When details grids are enabled, it
 * appends one grid element per detail set right after its parent, one sub-report level deeper.
 * Each builder is created fresh, then given the document generator and this exporter before it
 * creates anything. Grid bodies are chosen separately by grid style through ExportGridElement, and
 * both type-to-builder mappings are virtual.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Exporting.Excel.Builder
{
    /// <summary>
    /// Report part export base.
    /// </summary>
    public class ExcelReportPartExport : IReportPartExport
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ExcelReportPartExport()
        {
        }
        #endregion

        #region Public functions

        /// <summary>
        /// Export report part element.
        /// </summary>
        /// <param name="data">Export data.</param>
        /// <param name="setting">Export setting.</param>
        /// <param name="documentGenerator">Document generator.</param>
        /// <param name="subReportLevel">Sub report level.</param>
        /// <returns>Export element.</returns>
        public Model.ExportElement ExportReportPartElement(ExportData data, 
            Framework.Models.Exporting.ExportSetting setting, 
            ExcelDocumentGenerator documentGenerator, 
            int subReportLevel = 0)
        {
            // A new builder is made for every part, so no builder state carries over from one part
            // to the next.
            Builder.ExcelReportPartBuilder partBuilder = GetReportPartBuilder(data.Definition.PartType, documentGenerator);
            var element = partBuilder.CreateElement(data, setting, subReportLevel);

            return element;
        }

        /// <summary>
        /// Export report part elements.
        /// </summary>
        /// <param name="exportContext">Export context.</param>
        /// <param name="documentGenerator">Document generator.</param>
        /// <param name="overridingWidth">Maximum width of export elements. If this value is not specified, exporting element will expecting full value of exporting setting.</param>
        /// <param name="subReportLevel">Sub report level.</param>
        /// <returns>List of export element.</returns>
        public List<Model.ExportElement> ExportReportPartElements(ExportContext exportContext, ExcelDocumentGenerator documentGenerator, int? overridingWidth, int subReportLevel = 0)
        {
            // At the second level this returns null, not an empty list, so callers must handle
            // null.
            if (subReportLevel == SubReportLevel.SecondLeveLReport)
            {
                return null;
            }

            List<Model.ExportElement> elements = new List<ExportElement>();
            // Only top-level elements that are not null get an index. Detail elements added below
            // keep whatever Index their builder gave them, so three parts yield indexes 0, 1 and 2
            // even if details sit between them.
            int index = 0;
            exportContext.Data.ForEach(data =>
            {
                var element = ExportReportPartElement(data, exportContext.Setting, documentGenerator, subReportLevel);
                if (element != null)
                {
                    // change size of text
                    if (element is Model.ExportTextElement)
                    {
                        Model.ExportTextElement textElement = element as Model.ExportTextElement;
                        // This is assigned even when overridingWidth is null, which clears any
                        // maximum width the builder set.
                        textElement.MaximumWidthInPixel = overridingWidth;
                    }
                    // change index
                    element.Index = index;
                    index += 1;

                    // add to list element
                    elements.Add(element);

                    // draw sub-report
                    if (exportContext.Setting.IncludeDetailsGrid &&
                        data.IsNotNull() && data.Definition != null
                        && data.Definition.Grid.IsNotNull()
                        && data.Definition.Grid.ShowDetailsGrid && data.DetailData != null)
                    {
                        // Details are added inside the same iteration, so the list order is
                        // parent, its details, and then the next part.
                        foreach (var detailData in data.DetailData)
                        {
                            // The level steps from FirstLevelReport to SecondLeveLReport, and from
                            // any other value to FirstLevelReport. For example, a top call at the
                            // default 0 exports its details at FirstLevelReport, and a call at
                            // FirstLevelReport exports its details at SecondLeveLReport. These
                            // details go through ExportReportPartElement directly, so the early
                            // return at the top of ExportReportPartElements does not apply to
                            // them.
                            int newSubReportLevel = subReportLevel == SubReportLevel.FirstLevelReport ? SubReportLevel.SecondLeveLReport : SubReportLevel.FirstLevelReport;
                            // The detail rows are wrapped in a grid-type part definition so that
                            // GetPartTypeBuilder picks the grid builder for them.
                            ExportData detailElementData = new Framework.Models.Exporting.ExportData()
                            {
                                Data = detailData.Rows,
                                Definition = new ReportPartModelForExport()
                                {
                                    Grid = detailData.Definition,
                                    PartType = Framework.Constants.ReportPartType.Grid
                                }
                            };

                            // A detail set whose builder yields null is dropped without affecting
                            // the index counter.
                            var detailElement = ExportReportPartElement(detailElementData, exportContext.Setting, documentGenerator, newSubReportLevel);
                            if (detailElement != null)
                            {
                                elements.Add(detailElement);
                            }
                        }
                    }
                }
            });


            return elements;
        }

        /// <summary>
        /// Export grid element.
        /// </summary>
        /// <param name="data">Export data.</param>
        /// <param name="setting">Export setting.</param>
        /// <param name="reportPartGrid">Report part grid.</param>
        /// <param name="documentGenerator">Document generator.</param>
        /// <param name="subReportLevel">Sub report level.</param>
        /// <param name="isRemoveHeaderForExport">Is remove header for export.</param>
        /// <returns>Export element.</returns>
        public Model.ExportElement ExportGridElement(ExportData data, Framework.Models.Exporting.ExportSetting setting, ReportPartGrid reportPartGrid, 
            ExcelDocumentGenerator documentGenerator, int subReportLevel = 0, bool isRemoveHeaderForExport = false)
        {
            // GridStyle, not the part type, decides which body builder runs.
            var gridPartBuilder = GetGridBodyBuilder(reportPartGrid.GridStyle, documentGenerator);

            // A grid style that matches none of the four known styles returns no element.
            if (gridPartBuilder == null)
                return null;

            return gridPartBuilder.CreateElement(data, setting, reportPartGrid, subReportLevel, isRemoveHeaderForExport);
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Get report part builder based on report part type.
        /// </summary>
        /// <param name="reportPartType">Report part type.</param>
        /// <param name="documentGenerator">Document generator.</param>
        /// <returns>Report part builder.</returns>
        private ExcelReportPartBuilder GetReportPartBuilder(string reportPartType, ExcelDocumentGenerator documentGenerator)
        {
            Builder.ExcelReportPartBuilder partBuilder = GetPartTypeBuilder(reportPartType);

            if (partBuilder != null)
            {
                // The generator and this exporter are attached before the builder is returned, so
                // they are in place before CreateElement runs.
                partBuilder.AttachDOMGenerator(documentGenerator);
                partBuilder.AttachReportPartExport(this);
            }

            return partBuilder;
        }

        /// <summary>
        /// Works like GetReportPartBuilder but for grid bodies keyed by grid style, and passes
        /// through the null that GetGridBuilder gives for unmatched styles.
        /// </summary>
        private ExcelGridBodyBuilder GetGridBodyBuilder(string reportPartType, ExcelDocumentGenerator documentGenerator)
        {
            // attach report part to preparer
            ExcelGridBodyBuilder gridBuilder = GetGridBuilder(reportPartType);

            if (gridBuilder != null)
            {
                gridBuilder.AttachDOMGenerator(documentGenerator);
                gridBuilder.AttachReportPartExport(this);
            }

            return gridBuilder;
        }

        /// <summary>
        /// Shape, Chart, Calendar and any unrecognised type all fall to the image builder, so this
        /// base mapping never returns null.
        /// </summary>
        protected virtual ExcelReportPartBuilder GetPartTypeBuilder(string reportPartType)
        {
            switch (reportPartType)
            {
                case Framework.Constants.ReportPartType.Text:
                    return new Builder.ExcelTextBuilder();
                case Framework.Constants.ReportPartType.Grid:
                    return new Builder.ExcelGridBuilder();
                case Framework.Constants.ReportPartType.Form:
                    return new Builder.ExcelFormBuilder();
                case Framework.Constants.ReportPartType.Shape:
                case Framework.Constants.ReportPartType.Chart:
                case Framework.Constants.ReportPartType.Calendar:
                default:
                    return new Builder.ExcelImageBuilder();
            }
        }

        /// <summary>
        /// Get grid builder.
        /// </summary>
        /// <param name="gridStyle">Grid style.</param>
        /// <returns>Grid builder.</returns>
        protected virtual ExcelGridBodyBuilder GetGridBuilder(string gridStyle)
        {
            // The switch compares exact strings, so a null style or one that differs in case
            // matches no case and falls through to the null return.
            switch (gridStyle)
            {
                case Framework.Constants.GridStyle.Pivot:
                    return new Builder.ExcelPivotBuilder();
                case Framework.Constants.GridStyle.Drilldown:
                    return new Builder.ExcelDrilldownGridBuilder();
                case Framework.Constants.GridStyle.Horizontal:
                    return new Builder.ExcelHorizontalGridBuilder();
                case Framework.Constants.GridStyle.Vertical:
                    return new Builder.ExcelVerticalGridBuilder();
            }

            return null;
        }
        #endregion
    }
}
