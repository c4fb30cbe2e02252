using System;
using System.Linq;
using MelsaLor.Framework.Constants;
using Nancy.Routing;

namespace MelsaLor.API.Export
{
    /// <summary>
    /// The `exportformat` route constraint of the export routes: a segment naming an export type
    /// (in any case), kept as its text.
    /// </summary>
    public class ExportFormatRouteSegmentConstraint : RouteSegmentConstraintBase<string>
    {
        public override string Name
        {
            get { return "exportformat"; }
        }

        protected override bool TryMatch(string constraint, string segment, out string matchedValue)
        {
            matchedValue = segment;
            return Enum.GetNames(typeof(ExportType)).Any(n => string.Equals(n, segment, StringComparison.OrdinalIgnoreCase));
        }
    }
}
