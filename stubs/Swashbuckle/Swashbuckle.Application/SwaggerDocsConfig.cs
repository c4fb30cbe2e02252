// Stand-in for Swashbuckle's SwaggerDocsConfig (not served): the options of the generated Swagger document.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Description;
using Swashbuckle.Swagger;

namespace Swashbuckle.Application
{
    public class SwaggerDocsConfig
    {
        internal string Version = "v1";
        internal string Title = "API";
        internal Func<ApiDescription, string> GroupingKeySelector = apiDesc => apiDesc.ActionDescriptor.ControllerDescriptor.ControllerName;
        internal readonly List<IOperationFilter> OperationFilters = new List<IOperationFilter>();
        internal readonly List<string> XmlCommentsPaths = new List<string>();
        internal bool EnumsAsStrings;
        internal bool FullTypeNameInSchemaIds;
        internal Func<IEnumerable<ApiDescription>, ApiDescription> ConflictingActionsResolver = apiDescs => apiDescs.First();

        public void SingleApiVersion(string version, string title)
        {
            Version = version;
            Title = title;
        }

        public void GroupActionsBy(Func<ApiDescription, string> keySelector) => GroupingKeySelector = keySelector;

        public void IncludeXmlComments(string filePath) => XmlCommentsPaths.Add(filePath);

        public void DescribeAllEnumsAsStrings(bool camelCase = false) => EnumsAsStrings = true;

        public void UseFullTypeNameInSchemaIds() => FullTypeNameInSchemaIds = true;

        public void ResolveConflictingActions(Func<IEnumerable<ApiDescription>, ApiDescription> conflictingActionsResolver) =>
            ConflictingActionsResolver = conflictingActionsResolver;

        public void OperationFilter<TFilter>() where TFilter : IOperationFilter, new() => OperationFilters.Add(new TFilter());
    }
}
