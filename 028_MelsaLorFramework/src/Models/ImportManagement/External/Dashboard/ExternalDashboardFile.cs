/*
 * Describes one dashboard in an external import request. The name is limited to 256 characters and
 * checked against a pattern that matches only names with no /, <, > or &. The category fields add
 * to what the base file type carries.
 */
using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using System.ComponentModel.DataAnnotations;
using MelsaLor.Resource;

namespace MelsaLor.Framework.Models.ImportManagement.External.Dashboard
{
    public class ExternalDashboardFile : ExternalImportFile
    {
        public ExternalDashboardFile() : base() { }

        [StringLength(256, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalLengthDashboardName")]
        [ObjectNameValidate(@"^[^/<>&]*$",
            ErrorMessageResourceType = typeof(Messages),
            ErrorMessageResourceName = "InvalidDashboardNamePattern")]
        public string DashboardName { get; set; }

        // The dashboard categories the dashboard goes into.
        public List<string> DashboardCategories { get; set; }
        public string DashboardCategoryName { get; set; }
    }
}
