using System;

namespace Sage.Windows.Forms.Grid
{
    /// <summary>
    /// Options of GridDataBoundGrid.ResizeColumnsToFit.
    /// </summary>
    [Flags]
    public enum GridResizeToFitOptions
    {
        None = 0,
        IncludeHeaders = 1
    }
}
