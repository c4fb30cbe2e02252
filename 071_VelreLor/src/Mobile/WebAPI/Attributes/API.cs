using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using VelreLor.Mobile.WebAPI.Helpers;

namespace VelreLor.Mobile.WebAPI.Attributes
{
    /// <summary>
    /// Extracts the group name from the enum and assign
    /// it to the property GroupName
    /// </summary>
    [AttributeUsage(
       AttributeTargets.Method,
       AllowMultiple = false)]
    public class APIGroupAttribute : Attribute
    {
        /// <summary>
        /// Returns the group name to be used when publishig the documentation
        /// </summary>
        public string GroupName { get; private set; }
        
        /// <summary>
        /// Extracts the group from the enum group and format it to befitted
        /// for documentation e.g "JobCost" will be "Job Cost" and assign it to
        /// the property GroupName
        /// </summary>
        /// <param name="group">Group Name from the enum </param>
        public APIGroupAttribute(string group)
        {
            // A space is put only between a lowercase letter and the capital after it, so
            // "JobCost" becomes "Job Cost" while runs of capitals such as "RFI" stay as they are.
            string result = Regex.Replace(group.ToString(CultureInfo.CurrentCulture),
            "([a-z])([A-Z])",
            "$1 $2");
            GroupName = result;
        }
    }

    /// <summary>
    /// Contains enum use when grouping api documents.
    /// </summary>
    public class APIGroupEnum
    {
        /// <summary>
        /// The names of the group for reference.
        /// Developer must update this when adding a new group
        /// </summary>
        public const string Common = "Common";
        /// <summary>
        /// This value holds no space; the attribute adds it when the group name is formatted, while
        /// constants like "Address Book" already hold theirs.
        /// </summary>
        public const string JobCost = "JobCost";
        public const string Payroll = "Payroll";
        public const string Equipment = "Equipment";
        public const string AddressBook = "Address Book";
        public const string AccountsPayable = "Accounts Payable";
        public const string Contracts = "Contracts";
        public const string ProjectManagement = "Project Management";
        /// <summary>
        /// Sub-groups are written as "Parent - Child", so they sort and display beside their parent
        /// group in the documentation.
        /// </summary>
        public const string ChangeRequest = "Project Management - Change Request";
        public const string RFI = "Project Management - RFI";
        public const string FieldReport = "Project Management - Field Report";
        public const string CommitmentChangeOrders = "Project Management - Commitment Change Orders";
        public const string Commitment = "JobCost - Commitment";
        public const string ApplicationSettings = "Common - Application Settings";
        public const string Attachments = "Common - Attachments";
        public const string Reporting = "Common - Reporting";
        public const string ApplicationAccess = "Common - Application Access";
    }

    /// <summary>
    /// Filter used to write additional HTTP header key/value pair "AppVersion : v.version" whenever response return
    /// version list location : VelreLor.Mobile.WebAPI.Helpers.ApplicationVersionHelper 
    /// </summary>
    public class ApplicationVersionHeaderAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// When Action Filter is executed, write the additional header value (AppVersion)
        /// </summary>
        /// <param name="actionExecutedContext">The action executed context.</param>
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            // No header is added when the action produced no response, for example after an
            // exception, and the base filter is then not called either.
            if (actionExecutedContext.Response != null)
            {
                // The header is written only when the response has content.
                if (actionExecutedContext.Response.Content != null)
                    actionExecutedContext.Response.Content.Headers.Add("AppVersion", ApplicationVersionHelper.ApplicationVersion);
                base.OnActionExecuted(actionExecutedContext);
            }
        }
    }
}
