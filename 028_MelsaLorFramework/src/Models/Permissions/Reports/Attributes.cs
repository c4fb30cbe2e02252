/*
 * Permission tree for reports, rooted at Reports, whose constructor builds all seven child objects
 * so a new instance has no null branches. The classes share names with the dashboard models but
 * live in their own namespace, so Actions, CategoryAccessibility and CanCreateNewCategory here
 * mean the versions declared in this file. DataSources keeps its two flags opposite to each other.
 * Three classes expose an IsFull…Permission check that needs every one of their flags set and
 * TenantAccess equal to 1.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Permissions.Reports
{
    public class CategoryAccessibility
    {
        public CategoryAccessibility()
        {
            Categories = new List<Category>();
        }
        public List<Category> Categories { get; set; }
        public int TenantAccess { get; set; }
    }
    public class DataSources
    {
        /// <summary>
        /// Both fields start false and stay false until a setter runs; after any assignment exactly
        /// one of them is true.
        /// </summary>
        private bool _simpleDataSources;
        private bool _advancedDataSources;
        public DataSources()
        {

        }
        public bool SimpleDataSources
        {
            get { return _simpleDataSources; }
            set
            {
                _simpleDataSources = value;
                // Setting SimpleDataSources to true clears AdvancedDataSources, and setting it to
                // false sets AdvancedDataSources, so the two stay opposite after every set.
                _advancedDataSources = (_simpleDataSources == false);
            }
        }
        public bool AdvancedDataSources
        {
            get { return _advancedDataSources; }
            set
            {
                // This setter mirrors the one above. When both properties are assigned in turn,
                // the last assignment decides both: SimpleDataSources = true followed by
                // AdvancedDataSources = true ends with SimpleDataSources false.
                _advancedDataSources = value;
                _simpleDataSources = (_advancedDataSources == false);
            }
        }
        public int TenantAccess { get; set; }
    }
    public class FieldProperties
    {
        public FieldProperties()
        {

        }
        public bool CustomURL { get; set; }
        public bool EmbeddedJavaScript { get; set; }
        public bool Subreport { get; set; }
        public int TenantAccess { get; set; }
        /// <summary>
        /// Needs CustomURL, EmbeddedJavaScript and Subreport all true and TenantAccess exactly 1.
        /// Missing any one flag, or TenantAccess 0, gives false.
        /// </summary>
        public bool IsFullFieldPropertiesPermission
        {
            get
            {
                return CustomURL && EmbeddedJavaScript && Subreport && TenantAccess == 1;
            }
        }
    }
    public class FilterProperties
    {
        public FilterProperties()
        {

        }
        public bool FilterLogic { get; set; }
        public bool CrossFiltering { get; set; }
        public int TenantAccess { get; set; }
        /// <summary>
        /// True only when FilterLogic and CrossFiltering are both set and TenantAccess is 1; for
        /// example, FilterLogic true with CrossFiltering false gives false.
        /// </summary>
        public bool IsFullFilterPropertiesPermission
        {
            get
            {
                return FilterLogic && CrossFiltering && TenantAccess == 1;
            }
        }
    }
    public class ReportCategoriesSubcategories
    {
        public ReportCategoriesSubcategories()
        {
            CanCreateNewCategory = new CanCreateNewCategory();
            CategoryAccessibility = new CategoryAccessibility();
        }
        public CanCreateNewCategory CanCreateNewCategory { get; set; }
        public CategoryAccessibility CategoryAccessibility { get; set; }
    }
    public class ReportPartTypes
    {
        public ReportPartTypes()
        {

        }
        public bool Chart { get; set; }
        public bool Form { get; set; }
        public bool Gauge { get; set; }
        public bool Map { get; set; }
        public int TenantAccess { get; set; }
        /// <summary>
        /// Requires all four part types, Chart, Form, Gauge and Map, plus TenantAccess 1.
        /// </summary>
        public bool IsFullReportPartTypesPermission
        {
            get
            {
                return Chart && Form && Gauge && Map && TenantAccess == 1;
            }
        }
    }
    public class Reports
    {
        public Reports()
        {
            CanCreateNewReport = new CanCreateNewReport();
            DataSources = new DataSources();
            ReportPartTypes = new ReportPartTypes();
            ReportCategoriesSubcategories = new ReportCategoriesSubcategories();
            FilterProperties = new FilterProperties();
            FieldProperties = new FieldProperties();
            // This Actions is the Reports class declared below, not the dashboard one, and it has
            // no combined full-permission check.
            Actions = new Actions();
        }
        public CanCreateNewReport CanCreateNewReport { get; set; }
        public DataSources DataSources { get; set; }
        public ReportPartTypes ReportPartTypes { get; set; }
        public ReportCategoriesSubcategories ReportCategoriesSubcategories { get; set; }
        public FilterProperties FilterProperties { get; set; }
        public FieldProperties FieldProperties { get; set; }
        public Actions Actions { get; set; }

        public int TenantAccess { get; set; }
    }
    public class Actions
    {
        public bool Schedule { get; set; }
        public bool Email { get; set; }
        public bool ViewReportHistory { get; set; }
        public bool Del { get; set; }
        public bool RegisterForAlerts { get; set; }
        public bool Print { get; set; }
        public bool Exporting { get; set; }
        public bool UnarchiveReportVersions { get; set; }
        public bool OverwriteExistingReport { get; set; }
        public bool Subscribe { get; set; }
        public bool ConfigureAccessRights { get; set; }
        public int TenantAccess { get; set; }
    }
    public class CanCreateNewCategory
    {
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class CanCreateNewReport
    {
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
}
