/*
 * Builds the exportable title and description of a dashboard part as text paired with font
 * styling. The title and description are read the same way from the dynamic part: most Font values
 * are cast to string, the Bold, Italic and Underline flags pass through StyleValueHelper.ToBool,
 * and the text passes through StyleValueHelper.ToText. A null part gives an empty list; any other
 * part gives exactly two entries.
 */
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// Get title and description from a dashboard part content
        /// </summary>
        /// <param name="dashboardPartContent"></param>
        /// <returns></returns>
        public static List<Tuple<string, StyleAttributes>> GetDashboardPartTitleDescription(dynamic dashboardPartContent)
        {
            // Returning an empty list instead of throwing lets callers check Count rather than
            // null.
            if (dashboardPartContent == null)
                return new List<Tuple<string, StyleAttributes>>();

            // Members are resolved at runtime through dynamic binding, so Title and its Font must
            // exist on the part object.
            var dashboardPartTitle = dashboardPartContent.Title;
            StyleAttributes titleStyleAttributes;
            StyleAttributes descriptionStyleAttributes;

            #region Title style
            // Each explicit cast converts a dynamically typed value at runtime, so a Font value of
            // an incompatible type fails here.
            titleStyleAttributes = new StyleAttributes
            {
                Family = (string)dashboardPartTitle.Font.Family,
                Size = (string)dashboardPartTitle.Font.Size,
                Bold = (bool?)StyleValueHelper.ToBool(dashboardPartTitle.Font.Bold),
                Italic = (bool?)StyleValueHelper.ToBool(dashboardPartTitle.Font.Italic),
                Underline = (bool?)StyleValueHelper.ToBool(dashboardPartTitle.Font.Underline),
                Color = (string)dashboardPartTitle.Font.Color,
                BackgroundColor = (string)dashboardPartTitle.Font.BackgroundColor,
                Alignment = (string)dashboardPartTitle.Font.Alignment
            };

            #endregion

            var dashboardPartDescription = dashboardPartContent.Description;

            #region Description style
            // Same mapping as the title style, so a change to one block likely belongs in the
            // other too.
            descriptionStyleAttributes = new StyleAttributes
            {
                Family = (string)dashboardPartDescription.Font.Family,
                Size = (string)dashboardPartDescription.Font.Size,
                Bold = (bool?)StyleValueHelper.ToBool(dashboardPartDescription.Font.Bold),
                Italic = (bool?)StyleValueHelper.ToBool(dashboardPartDescription.Font.Italic),
                Underline = (bool?)StyleValueHelper.ToBool(dashboardPartDescription.Font.Underline),
                Color = (string)dashboardPartDescription.Font.Color,
                BackgroundColor = (string)dashboardPartDescription.Font.BackgroundColor,
                Alignment = (string)dashboardPartDescription.Font.Alignment
            };

            #endregion

            // Entries are added title first, description second, so position alone identifies each
            // entry.
            var listValues = new List<Tuple<string, StyleAttributes>>();
            // Explicit type arguments give the tuple a fixed static type even though its inputs
            // are dynamic.
            listValues.Add(Tuple.Create<string, StyleAttributes>(StyleValueHelper.ToText(dashboardPartTitle.Text), titleStyleAttributes));
            listValues.Add(Tuple.Create<string, StyleAttributes>(StyleValueHelper.ToText(dashboardPartDescription.Text), descriptionStyleAttributes));

            return listValues;
        }
    }
}
