namespace MelsaLor.Framework.Models.ReportDesigner
{
    // The themed content kinds that ReportPartContent.HasTheme names; no part defines a concrete
    // kind of them, so they are the bare abstract bases HasTheme tests against.
    public abstract class PivotTableContent : ReportPartContent { }
    public abstract class NetTableContent : ReportPartContent { }
    public abstract class StaticTableContent : ReportPartContent { }
    public abstract class NetGraphContent : ReportPartContent { }
    public abstract class PivotGridContent : ReportPartContent { }
    public abstract class HtmlContent : ReportPartContent { }
    public abstract class ReportPartGroup : ReportPartContent { }
    public abstract class PlaceHolderContent : ReportPartContent { }
    public abstract class TableContent : ReportPartContent { }
    // The list-of-values view selector kind the dashboard writes a saved view into; no part
    // defines it concretely either.
    public abstract class ListOfValueViewSelectorPartContent : ReportPartContent { }
}
