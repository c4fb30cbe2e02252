using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;

namespace MelsaLor.API.Models
{
    // The request bodies of the report module's routes, each on the model its logic member takes.

    /// <summary>A report to copy or move (to the category it names).</summary>
    public class ReportCopyParameter : ReportDefinition
    {
    }

    /// <summary>A report's key and the name it is renamed to.</summary>
    public class ReportRenamingParameter : ReportParameter
    {
        public string Name { get; set; }
    }

    /// <summary>A report category to add, rename (OriginalName is its name before) or delete.</summary>
    public class ReportCategoryParameter : Category
    {
        public string OriginalName { get; set; }
    }

    /// <summary>A category whose name is validated.</summary>
    public class ReportedCategoryParameter : Category
    {
    }

    /// <summary>A sub-category's report whose filter fields are validated.</summary>
    public class ReportSubCategoryParameter : ReportSavingParameter
    {
    }

    /// <summary>The selected fields a report's relationships are loaded for.</summary>
    public class ReportCategorySelectedFieldsParameter : RelationshipPagedRequest
    {
    }

    /// <summary>A report whose related query source fields are loaded.</summary>
    public class ReportRelatedParameter : ReportSavingParameter
    {
    }

    /// <summary>A report whose join query sources are loaded by relationship.</summary>
    public class ReportRelationshipParameter : ReportParameter
    {
    }

    /// <summary>The filter fields of a report (its filter's comparison fields).</summary>
    public class ReportLoadFilterFieldsParameter : ReportFilterParameter
    {
    }

    /// <summary>A page of a filter field's distinct values.</summary>
    public class ReportLazyFilterFieldDataParameter : ReportFilterFieldPagedRequest
    {
    }

    /// <summary>A page of a filter field's distinct values under the values chosen in the fields before it.</summary>
    public class ReportLazySubFilterFieldDataParameter : ReportFilterFieldPagedRequest
    {
    }

    /// <summary>The reports and categories of one type for a tenant.</summary>
    public class ReportCategoriesSearchingParameter : ReportDashboardSearchCriteria
    {
    }

    /// <summary>The criteria of the advanced report search.</summary>
    public class ReportAdvancedSearchParameter : ReportDashboardSearchCriteria
    {
    }

    /// <summary>The report versions of one report, a page at a time.</summary>
    public class ReportHistoryParameter : ReportHistoryPagedRequest
    {
    }

    /// <summary>A report whose rendering time is recorded.</summary>
    public class ReportRenderingTimeParameter : ReportDefinition
    {
    }

    /// <summary>A field of a report whose existence is validated.</summary>
    public class ReportExistingParameter : ReportValidation
    {
    }

    /// <summary>A report (by name, category and sub-category) whose existence is validated.</summary>
    public class ReportIdListParameter : ReportValidation
    {
    }

    /// <summary>A report or report part looked up by its name.</summary>
    public class FindReportOrReportPartByNameParameter : ReportDefinition
    {
    }

    /// <summary>The data sources whose reports or report parts are looked up.</summary>
    public class FindReportsBySourceIdsParameters
    {
        public Guid[] SourceIds { get; set; }
    }

    /// <summary>A report saved as a draft to be printed.</summary>
    public class ReportPartDraftViewModel : ReportSavingParameter
    {
    }

    /// <summary>A report subscription.</summary>
    public class ReportSubscription : Subscription
    {
    }

    /// <summary>A subscription to save for a report.</summary>
    public class CreateReportSubscriptionRequest
    {
        public ReportSubscription ReportSubscription { get; set; }
    }
}
