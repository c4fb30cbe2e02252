/*
 * Turns report and dashboard requests into downloadable files, delivers scheduled subscriptions by
 * email or to disk, and produces a signed XML file of performance statistics. Export is the hub:
 * it authorizes, has an ExportDataQuery load data or definitions into an ExportContext, and
 * renders that context through the export provider registered for the type, or joins the raw
 * queries for the text type. It then records success in AppCache under the request's file session
 * key, which GetExportStatus reads back. ExportSubscription builds a request from a subscription's
 * stored filters and calls Export for the attachment. When the subject or body holds a layout
 * marker, it calls Export a second time as HTML to embed the rendering in the body. Performance
 * statistics are flattened into a name-to-value dictionary and then written out as XML elements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.Xml;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Core.Factories;
using MelsaLor.Logging;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Core;
using MelsaLor.Exporting;
using MelsaLor.Resource;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.License;

namespace MelsaLor.Logic.Exporting
{
    /// <summary>
    /// The class's own fields are all set once in the constructor and are read-only; per-export
    /// progress is kept in AppCache, keyed by file session, not on this object.
    /// </summary>
    public class ExportingLogic : BusinessLogicBase, IExportingLogic
    {
        private readonly IFusionLogic fusionLogic;
        private readonly IReportDesignerLogic reportDesignerLogic;
        private readonly IAdvancedSettingLogic advancedSettingLogic;
        private readonly ILicenseLogic licenseLogic;
        private readonly IUserLogic userLogic;
        /// <summary>
        /// The URL resolver comes from the extensibility's ad hoc extension rather than from a
        /// constructor argument, and is handed on to the ExportDataQuery built in Export.
        /// </summary>
        private readonly Framework.Contracts.IWebUrlResolver _webUrlResolver;
        private readonly ILog logger;

        public ExportingLogic(IExtensibilityFactory extensibility
            , IFusionLogic fusionLogic
            , IUserLogic userLogic
            , IReportDesignerLogic reportDesignerLogic
            , IAdvancedSettingLogic advancedSettingLogic
            , ILicenseLogic licenseLogic)
            : base(extensibility)
        {
            this.fusionLogic = fusionLogic;
            this.reportDesignerLogic = reportDesignerLogic;
            this.advancedSettingLogic = advancedSettingLogic;
            this.licenseLogic = licenseLogic;
            this.userLogic = userLogic;

            this._webUrlResolver = extensibility.AdhocExtension.WebUrlResolver;

            // Without a default log manager the null log is used, so later logger.Error calls need
            // no null check.
            var defaultLogManager = extensibility.GetDefaultLogManager();
            this.logger = defaultLogManager == null ? LogBase.NullLog : defaultLogManager.GetLogger(this.GetType());
        }

        /// <summary>
        /// Authorizes, queries data or definitions, renders with the provider for the type, then
        /// marks the export finished under the request's file session key. TelteraModelException
        /// passes through unchanged; any other exception is wrapped in one, with its message as a
        /// system error.
        /// </summary>
        public ExportResult Export(ExportRequest request, ExportType type)
        {
            //Check permission
            this.ExportAuthorize(request, type);

            // ExportAuthorize runs before this try block, so its exceptions reach the caller
            // unwrapped, while failures inside are converted to TelteraModelException.
            try
            {
                var tenant = this.Repository.GetTenantById(request.TenantId);
                // The data is queried for the request's tenant, but the tenant name placed on the
                // context is that of the signed-in user; the two lookups are independent and may
                // return different tenants.
                var userTenant = this.Repository.GetTenantById(UserContext.Current.CurrentUser.TenantId) ;
                // Query the report data
                var dataQuery = new ExportDataQuery(this.extensibility, fusionLogic, userLogic, this.Repository,
                    reportDesignerLogic, advancedSettingLogic, type, tenant, this.logger, request.Token, request.RootPath, this._webUrlResolver);

                ExportContext exportContext;
	            // Dashboards and reports use separate queries; for either, the Definition type
	            // loads the saved definition instead of running the data query.
	            if (!request.IsExportDashboard)
	            {
	                exportContext = type == ExportType.Definition
	                                    ? dataQuery.QueryReportDefinition(request)
	                                    : dataQuery.QueryReportData(request);
	            }
	            else
	            {
	                exportContext = type == ExportType.Definition 
                                        ? dataQuery.QueryDashboardDefinition(request) 
                                        : dataQuery.QueryDashboardData(request);
	            }
                // Get GMST offset
                decimal timestampOffset = this.GetTimestampOffset(this.advancedSettingLogic);
                // The offset, tenant name and dashboard flag are set on the context because the
                // provider receives only the context.
                exportContext.TimestampOffset = timestampOffset;
                exportContext.UserTenantName = userTenant?.Name ?? String.Empty;
                exportContext.IsExportDashboard = request.IsExportDashboard;

	            var rawMIMEType = String.Empty;
	            Stream rawContent;
	            // Text content is the default, so the ReportQuery branch, which never consults a
	            // provider, reports its plain-text output as text.
	            var exportedAsTextContent = true;
	            string fileExtension;

                // ReportQuery needs no provider: the Data of each context item is collected,
                // joined by ReportCommon.ConcatQueries, and UTF-8 encoded into a new stream that
                // starts at position zero.
                if (type == ExportType.ReportQuery)
                {
                    var rawQueries = exportContext.Data.Select(r => r.Data).ToList();
                    var concatedQueries = ReportCommon.ConcatQueries(rawQueries);
                    rawContent = new MemoryStream(Encoding.UTF8.GetBytes(concatedQueries));
                    rawMIMEType = "text/plain";
                    fileExtension = ".txt";
                }
                else
                {
                    // For every other type the registered provider supplies the MIME type, the
                    // rendered stream, whether the content is text, and the extension, which may
                    // differ for dashboards.
                    var exportProvider = this.extensibility.GetExportProvider(type);
                    rawMIMEType = exportProvider.MIMEType;
                    rawContent = exportProvider.Export(exportContext);
                    exportedAsTextContent = exportProvider.AsTextContent;
                    fileExtension = exportProvider.GetFileExtension(request.IsExportDashboard);
                }

                // Status is recorded only after rendering succeeds, so a failed export never
                // writes a true entry for this file session key.
                AppCache.Instance.AddExportStatus(request.FileSessionKey, true);

                // UrlEncode makes the name safe for transport; for example "Sales Q1" becomes
                // "Sales+Q1".
                return new ExportResult
                {
                    FileName = HttpUtility.UrlEncode(exportContext.Name),
                    FileExtension = fileExtension,
                    FileContent = rawContent,
                    MIMEType = rawMIMEType,
                    AsTextContent = exportedAsTextContent
                };


            }
            catch (TelteraModelException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // The message becomes a single system error with an empty key, and the original
                // exception is kept as the inner exception.
                var errors = new ModelErrors();
                errors.AddError(String.Empty, ex.Message, MessageType.System);
                throw new TelteraModelException(errors, ex);
            }
        }

        public ExportResult ExportPerformanceStatisticsTrend()
        {
            // Only system administrators may export performance statistics; anyone else gets
            // UnAuthorizeException before any statistics are calculated.
            if (!AuthorizationService.IsSystemAdmin(UserContext.Current.CurrentUser))
            {
                throw new UnAuthorizeException(Messages.Unauthorized);
            }

            var latestMetric = this.licenseLogic.CalculatePerformanceStatisticsTrend();
            // A null trend yields an empty string, so the returned file then has zero bytes.
            var metricXML = GetPerformanceStatsTrendXmlStructure(latestMetric);
            var stream = new MemoryStream(Encoding.UTF8.GetBytes(metricXML));
            stream.Position = 0;

            return new ExportResult
            {
                FileName = "PerformanceStatistics",
                FileContent = stream,
                MIMEType = "application/xml",
                FileExtension = ".xml"
            };
        }

        #region Exporting Results
        public bool GetExportStatus(string fileSession)
        {
            // Returns false when no session key is given or no default cache provider is
            // configured, even though the status itself is read from AppCache; otherwise it
            // returns whatever Export recorded for that key.
            var caching = this.extensibility.GetDefaultCacheProvider();
            if (string.IsNullOrEmpty(fileSession) || caching == null)
                return false;
            return AppCache.Instance.GetExportStatus(fileSession);
        }
        #endregion

        #region SendEmail

        /// <summary>
        /// Delivers one subscription: exports its report or dashboard in its file type and mails it,
        /// with the placeholders of subject and body filled, to its recipients. With no recipients
        /// and the disk method the file goes to the tenant's disk path instead. Returns whether it
        /// was delivered.
        /// </summary>
        public bool ExportSubscription(Subscription subscription)
        {
            // The tenant is taken from the subscribed dashboard or report definition, not from the
            // subscription or the signed-in user; the lookup throws if the subscription names no
            // report, dashboard or draft.
            var tenantId = GetTenantAndGlobalSettings(subscription).Key?.Id;
            // Passing true limits this to the email permission check; the tenant-access check
            // inside Export still runs.
            SendEmailAuthorize(subscription, true, tenantId);

            var reportName = GetReportNameForSubscription(subscription);
            var exportType = GetExportType(subscription.ExportFileType);
            var extension = string.Empty;
            System.Net.Mail.Attachment attachment = null;
            // An unrecognised file type skips exporting, so the mail is sent with no attachment
            // and an empty extension for the placeholder.
            if (exportType != ExportType.Invalid)
            {
                // BuildExportRequest turns off export permission checks, because this runs as a
                // scheduled delivery rather than an interactive export.
                var result = Export(this.BuildExportRequest(subscription, tenantId), exportType);
                // The extension comes from the local mapping, not from result.FileExtension, so
                // attachment and disk file names follow GetFileExtension.
                extension = GetFileExtension(exportType, subscription.DashboardId != null);
                // Disk delivery returns before the email settings are read, so it works without
                // any email setting; it fails when the tenant's disk path setting is missing or
                // blank.
                if (subscription.DeliveryType == "NoRecipientDeliveryType" && subscription.DeliveryMethod == "DiskDeliveryMethod")
                {
                    var path = Repository.GetAdvancedSettingByNameAndTenant("DiskPathSettingName", subscription.TenantId)?.Value;
                    if (string.IsNullOrWhiteSpace(path)) return false;
                    // The file name is the cleaned report name, an underscore, the UTC time as
                    // fourteen digits in yyyyMMddHHmmss form, and the extension, for example
                    // "Sales_" followed by those digits and ".pdf".
                    using (var file = File.Create(Path.Combine(path, reportName + "_" + DateTime.UtcNow.ToString("yyyyMMddHHmmss") + extension)))
                        result.FileContent.CopyTo(file);
                    return true;
                }
                // The attachment wraps the export stream directly, named as the report name plus
                // extension, with the provider's MIME type.
                attachment = new System.Net.Mail.Attachment(result.FileContent, reportName + extension, result.MIMEType);
            }

            var emailSetting = Repository.GetEmailSetting(tenantId);
            if (emailSetting == null)
            {
                logger.Error(Messages.EmailSettingHasNotConfigured);
                return false;
            }
            var createUser = GetExecutionUser(subscription.CreatedBy);
            var createDate = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm");
            // This can run a second, HTML export of the same subscription when the subject or body
            // contains a layout marker.
            var content = GetExportContentFor(subscription, tenantId);
            // The subject receives empty export content, so only the body can embed the HTML
            // rendering; CreatedBy fills both domain user name placeholders.
            var subject = ReplaceEmailPlaceHolder(subscription.EmailSubject ?? string.Empty, subscription.CreatedBy, reportName, createDate, createUser, string.Empty, extension, string.Empty);
            var body = ReplaceEmailPlaceHolder(subscription.EmailBody ?? string.Empty, subscription.CreatedBy, reportName, createDate, createUser, string.Empty, extension, content);
            // Recipients may be separated by semicolons or commas, and blanks are dropped; for
            // example "x; y,," yields "x" and "y".
            var recipients = (subscription.Recipients ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(r => r.Trim()).Where(r => r.Length > 0).ToList();
            return EmailUtils.Send(emailSetting, subject, body, recipients, null, attachment, logger);
        }

        #endregion

        #region SendEmail - Helpers
        /// <summary>
        /// Only the IDs and stored filters are copied; CheckExportPermission is false, so
        /// ExportAuthorize skips the module and action checks and keeps only tenant access.
        /// </summary>
        private ExportRequest BuildExportRequest(Subscription sub, Guid? tenantId)
        {         
            var exportRequest = new ExportRequest
            {
                DashboardID = sub.DashboardId,
                ReportID = sub.ReportId,
                DraftID = sub.DraftId,
                Filters = new List<FilterItem>(),
                TenantId = tenantId,
                CheckExportPermission = false,
            };

            // Report filters win when a subscription has both IDs, and a subscription with only a
            // DraftId gets no filters. A null filter list is replaced on the subscription object
            // itself, and a missing operator becomes Guid.Empty.
            if (sub.ReportId != null)
            {
                sub.SubscriptionFilterFields = sub.SubscriptionFilterFields ?? new List<SubscriptionFilterField>();
                foreach (var filterField in sub.SubscriptionFilterFields)
                {
                    exportRequest.Filters.Add(new FilterItem
                    {
                        Key = filterField.FilterFieldId.ToString(),
                        Value = filterField.Value,
                        OperatorId = filterField.OperatorId != null ? filterField.OperatorId.Value : Guid.Empty
                    });
                }
            }
            else if (sub.DashboardId != null)
            {
                sub.SubscriptionCommonFilterFields = sub.SubscriptionCommonFilterFields ?? new List<SubscriptionCommonFilterField>();
                foreach (var filterField in sub.SubscriptionCommonFilterFields)
                {
                    exportRequest.Filters.Add(new FilterItem
                    {
                        Key = filterField.CommonFilterFieldId.ToString(),
                        Value = filterField.Value,
                        OperatorId = filterField.OperatorId != null ? filterField.OperatorId.Value : Guid.Empty
                    });
                }
            }

            return exportRequest;
        }
        
        /// <summary>
        /// Returns the HTML rendering only when the subject or body contains either layout marker,
        /// matched case-insensitively; otherwise it returns empty without exporting.
        /// </summary>
        private string GetExportContentFor(Subscription sub, Guid? tenantId)
        {
            const string layoutStart = "$$BeginEmailLayout$$";
            const string layoutEnd = "$$EndEmailLayout$$";

            var attachedExportContentString = string.Empty;

            // Subject and body are joined so that one search covers both; a null part contributes
            // nothing to the concatenation.
            var mTitle = sub.EmailSubject + sub.EmailBody;

            if (string.IsNullOrWhiteSpace(mTitle) ||
                (mTitle.IndexOf(layoutStart, StringComparison.OrdinalIgnoreCase) == -1 &&
                 mTitle.IndexOf(layoutEnd, StringComparison.OrdinalIgnoreCase) == -1))
            {
                return attachedExportContentString;
            }

            // This is a full Export call, with its own authorization, data query and status
            // update, separate from the attachment export.
            var eHtmlStream = Export(this.BuildExportRequest(sub, tenantId), ExportType.HTML).FileContent;

            if (eHtmlStream != null)
            {
                attachedExportContentString = (new StreamReader(eHtmlStream)).ReadToEnd();
            }

            return attachedExportContentString;
        }
        
        /// <summary>
        /// A dashboard takes precedence; for a report, a missing definition falls back to the draft
        /// copy, and if neither is found the name stays empty.
        /// </summary>
        private string GetReportNameForSubscription(Subscription sub)
        {
            string reportName = "";
            if (sub.DashboardId != null)
            {
                DashboardDefinition dashReport = Repository.Select<DashboardDefinition>(sub.DashboardId.Value);
                if (dashReport != null)
                {
                    reportName = dashReport.Name;
                }
            }
            else
            {
                var rReport = Repository.Select<ReportDefinition>(sub.ReportId.Value);
                if (rReport == null)
                {
                    rReport = Repository.GetReportAsDraft(sub.ReportId.Value, null, null);
                }

                if (rReport != null)
                {
                    reportName = rReport.Name;
                }
            }
            // Each token text from Token.TelteraInput is removed, because the name is used both in
            // file names and in email placeholders.
            reportName = reportName.Replace(Token.TelteraInput(TokenKey.FirstPoint), string.Empty).Replace(Token.TelteraInput(TokenKey.SecondPoint), string.Empty)
                .Replace(Token.TelteraInput(TokenKey.Space30), string.Empty).Replace(Token.TelteraInput(TokenKey.Space21), string.Empty)
                .Replace(Token.TelteraInput(TokenKey.Space20), string.Empty).Replace(Token.TelteraInput(TokenKey.Space40), string.Empty)
                .Replace(Token.TelteraInput(TokenKey.Space41), string.Empty).Replace(Token.TelteraInput(TokenKey.Space90), string.Empty)
                .Replace(Token.TelteraInput(TokenKey.InvalidCharacter), string.Empty);
                
            return reportName;
        }
        
        private string GetReportLinkQueryStringForSubscription(Subscription sub)
        {     
            var siteRoot = GlobalSetting.WebUrl.TrimEnd(new[] {'/'});
            string baseUrl = string.Empty;

            const string operaParam = "&Opera{0}={1}";
            var prefix = new StringBuilder();

            if (sub.DashboardId != null)
            {
                const string fmt = "&Value{0}={1}";
                baseUrl = this._webUrlResolver.ResolveUrl(siteRoot, WebUrlActionLink.DisplayDashboardByReportScheduler, sub.DashboardId);
                sub.SubscriptionCommonFilterFields = sub.SubscriptionCommonFilterFields ?? new List<SubscriptionCommonFilterField>();
                foreach (var subCommonFilterField in sub.SubscriptionCommonFilterFields)
                {
                    if (subCommonFilterField.OperatorId != null)
                    {
                        prefix.AppendFormat(operaParam, subCommonFilterField.Position, HttpUtility.UrlEncode(subCommonFilterField.OperatorId.Value.ToString()));
                    }

                    prefix.AppendFormat(fmt, subCommonFilterField.Position, HttpUtility.UrlEncode(subCommonFilterField.Value) ?? string.Empty);
                }
            }
            else
            {
                const string fmt = "&Value{0}={1}";
                baseUrl = this._webUrlResolver.ResolveUrl(siteRoot, WebUrlActionLink.DisplayReportByReportScheduler, sub.ReportId);
                sub.SubscriptionFilterFields = sub.SubscriptionFilterFields ?? new List<SubscriptionFilterField>();
                foreach (var subFilterField in sub.SubscriptionFilterFields)
                {
                    if (subFilterField.OperatorId != null)
                    {
                        prefix.AppendFormat(operaParam, subFilterField.Position, HttpUtility.UrlEncode(subFilterField.OperatorId.Value.ToString()));
                    }
                    prefix.AppendFormat(fmt, subFilterField.Position, HttpUtility.UrlEncode(subFilterField.Value) ?? string.Empty);
                }
            }

            if (prefix.Length > 0)
            {
                baseUrl = string.Format("{0}&Parameters={1}", baseUrl, prefix.ToString().TrimEnd(new[] { '&' }));
            }

            return string.Format("?Id={0}", baseUrl);
        }
        
        /// <summary>
        /// Returns the owning tenant and the global flag of the dashboard or report, with the
        /// dashboard preferred; when the definition is not found, a new Tenants instance and false
        /// are returned.
        /// </summary>
        private KeyValuePair<Tenants, bool> GetTenantAndGlobalSettings(Subscription sub)
        {
            Guid? tenantId = null;
            var isGlobal = false;
            // At least one of the three IDs must be set, or the subscription is rejected before
            // any lookup.
            if ((sub.ReportId == null) && (sub.DashboardId == null) && (sub.DraftId== null))
            {
                throw new TelteraException(Messages.InvalidEmailObject);
            }

            if (sub.DashboardId != null)
            {
                var dashboard = Repository.Select<DashboardDefinition>(sub.DashboardId.Value);
                if (dashboard != null)
                {
                    tenantId = dashboard.TenantId;
                    isGlobal = dashboard.IsGlobal;
                }
            }
            else
            {
                var report = Repository.Select<ReportDefinition>(sub.ReportId.Value);
                if (report != null)
                {
                    tenantId = report.TenantId;
                    isGlobal = report.IsGlobal;
                }
            }

            var tenant = new Tenants();
            if (tenantId != null)
            {
                tenant = Repository.Select<Tenants>(tenantId.Value);
            }
            return new KeyValuePair<Tenants, bool>(tenant, isGlobal);
        }
        
        private string GetExecutionUser(string createdBy)
        {
            string executedUser = string.Empty;
            if (String.IsNullOrWhiteSpace(createdBy))
            {
                return executedUser;
            }

            // Matches the user whose email address equals the lowercased createdBy and takes the
            // first match; first and last name are joined and trimmed, so "Ann" with an empty last
            // name gives "Ann". Blank input or no match gives an empty string.
            var curUser = Repository.SelectByField<User>(x => x.EmailAddress, createdBy.ToLower()).FirstOrDefault();
            if (curUser != null)
            {
                executedUser = string.Format("{0} {1}", curUser.FirstName, curUser.LastName).Trim();
            }
            return executedUser;
        }

        /// <summary>
        /// Maps the stored file type case-insensitively, so "PDF" gives Pdf and "txt" gives
        /// ReportQuery; any other value, such as "xlsx", gives Invalid.
        /// </summary>
        private ExportType GetExportType(string type)
        {
            ExportType rs = ExportType.Invalid;
            if (!string.IsNullOrWhiteSpace(type))
            {
                if (type.Equals("pdf", StringComparison.OrdinalIgnoreCase))
                {
                    rs = ExportType.Pdf;
                }
                else if (type.Equals("html", StringComparison.OrdinalIgnoreCase))
                {
                    rs = ExportType.HTML;
                }
                else if (type.Equals("doc", StringComparison.OrdinalIgnoreCase))
                {
                    rs = ExportType.Doc;
                }
                else if (type.Equals("csv", StringComparison.OrdinalIgnoreCase))
                {
                    rs = ExportType.Csv;
                }
                else if (type.Equals("xls", StringComparison.OrdinalIgnoreCase))
                {
                    rs = ExportType.Xls;
                }          
                else if (type.Equals("txt", StringComparison.OrdinalIgnoreCase))
                {
                    rs = ExportType.ReportQuery;
                }
                else if (type.EqualsIgnoreCase("excelrawdata"))
                {
                    rs = ExportType.ExcelRawData;
                }
            }
            return rs;
        }
        
        /// <summary>
        /// ExcelRawData gives ".zip" for dashboards and ".xlsx" for reports; any unlisted type,
        /// Invalid included, falls through to ".htm".
        /// </summary>
        private string GetFileExtension(ExportType exportType, bool isDashboard)
        {
            var extension = string.Empty;
            switch (exportType)
            {
                case ExportType.Csv:
                    extension = ".csv";
                    break;
                case ExportType.Xls:
                    extension = ".xls";
                    break;
                case ExportType.Pdf:
                    extension = ".pdf";
                    break;
                case ExportType.Doc:
                    extension = ".doc";
                    break;
                case ExportType.HTML:
                    extension = ".html";
                    break;
                case ExportType.ReportQuery:
                    extension = ".txt";
                    break;
                case ExportType.ExcelRawData:
                    extension = isDashboard ? ".zip" : ".xlsx";
                    break;
                default:
                    extension = ".htm";
                    break;
            }
            return extension;
        }

        private string ReplaceEmailPlaceHolder(string sbody, string domainUserName, string reportName, string createDate,
                                     string createUser, string reportParams, string extensionAttachment,
                                     string attachmentExportContent)
        {
            // Replacements run in sequence on the previous result. Both layout markers are
            // replaced with reportParams, which ExportSubscription passes as empty, so the markers
            // disappear from the sent text.
            return sbody
                .Replace(EmailConstants.EMAIL_PLACE_HOLDER_DOMAIN_USERNAME, domainUserName)
                .Replace(EmailConstants.EMAIL_PLACE_HOLDER_REPORT_NAME, reportName)
                .Replace(EmailConstants.EMAIL_PLACE_HOLDER_CREATE_DATE, createDate)
                .Replace(EmailConstants.EMAIL_PLACE_HOLDER_CREATE_USER, createUser)
                .Replace("$$BeginEmailLayout$$", reportParams)
                .Replace(EmailConstants.EMAIL_PLACE_HOLDER_Ext_Attachment, extensionAttachment)
                .Replace(EmailConstants.EMAIL_PLACE_HOLDER_ATTACH_EXPORT_CONTENT, attachmentExportContent)
                .Replace(EmailConstants.EMAIL_PLACE_HOLDER_MAP_DOMAIN_USERNAME, domainUserName)
                .Replace(EmailConstants.EMAIL_PLACE_HOLDER_MAP_REPORT_NAME, reportName)
                .Replace("$$EndEmailLayout$$", reportParams);
        }

        #endregion

        /// <summary>
        /// Flattens the trend into named values; DatabaseTypesInUse is a comma-separated list of
        /// "name:count" pairs that becomes a nested dictionary, and a null trend gives an empty
        /// string.
        /// </summary>
        private string GetPerformanceStatsTrendXmlStructure(PerformanceStatisticsTrend inputData)
        {
            if (inputData != null)
            {
                IDictionary<string, object> latestMetric = new Dictionary<string, object>();
                Dictionary<string, int> dbTypesInUse = new Dictionary<string, int>();
                if (!string.IsNullOrEmpty(inputData.DatabaseTypesInUse))
                {
                    // Whitespace is removed and the pairs are sorted as strings, so "b: 2, a:1"
                    // becomes the entries a=1 and b=2 in that order; a repeated name makes
                    // Dictionary.Add throw, and exceptions here are not caught.
                    var serializedDatabaseTypeString = System.Text.RegularExpressions.Regex.Replace(inputData.DatabaseTypesInUse, "\\s", "");
                    foreach (var dbTypeString in serializedDatabaseTypeString.Split(new char[] { ',' }).ToList().OrderBy((str) => str))
                    {
                        string dbTypeKey = dbTypeString.Substring(0, dbTypeString.IndexOf(":"));
                        string dbTypeValue = dbTypeString.Substring(dbTypeString.IndexOf(":") + 1, (dbTypeString.Length - dbTypeString.IndexOf(":") - 1));
                        dbTypesInUse.Add(dbTypeKey, Convert.ToInt32(dbTypeValue));
                    }
                }
                string telteraConfigDB = string.Empty;
                if (!string.IsNullOrEmpty(inputData.TelteraConfigurationDatabase))
                {
                    // Keeps the text up to and including the first colon, so "abc:xyz" becomes
                    // "abc:"; with no colon, IndexOf returns -1, the length is 0 and the result is
                    // empty.
                    telteraConfigDB = inputData.TelteraConfigurationDatabase.Substring(0, (inputData.TelteraConfigurationDatabase.IndexOf(":") + 1));
                }
                latestMetric.Add("NumberOfCore", inputData.NumberOfCore);
                latestMetric.Add("NumberOfServer", inputData.NumberOfServer);
                latestMetric.Add("NumberOfReport", inputData.NumberOfReport);
                latestMetric.Add("NumberOfReportCreator", inputData.NumberOfReportCreator);
                latestMetric.Add("NumberOfDashboard", inputData.NumberOfDashboard);
                latestMetric.Add("NumberOfDashboardCreator", inputData.NumberOfDashboardCreator);

                latestMetric.Add("NumberOfReportView", inputData.NumberOfReportView);
                latestMetric.Add("NumberOfDashboardView", inputData.NumberOfDashboardView);

                latestMetric.Add("NumberOfActiveTenant", inputData.NumberOfActiveTenant);
                latestMetric.Add("NumberOfInactiveTenant", inputData.NumberOfInactiveTenant);
                latestMetric.Add("NumberOfActiveUser", inputData.NumberOfActiveUser);
                latestMetric.Add("NumberOfInactiveUser", inputData.NumberOfInactiveUser);
                latestMetric.Add("NumberOfCreateReportUser", inputData.NumberOfCreateReportUser);
                latestMetric.Add("NumberOfCreateDashboardUser", inputData.NumberOfCreateDashboardUser);
                latestMetric.Add("TelteraVersion", inputData.TelteraVersion);
                latestMetric.Add("TelteraConfigurationDatabase", telteraConfigDB);
                latestMetric.Add("DatabaseTypesInUse", dbTypesInUse);
                latestMetric.Add("ClientLicenseKey", inputData.ClientLicenseKey);
                latestMetric.Add("Created", inputData.Created);

                var processedData = BuildPerformanceStatsTrendXMLStructure(latestMetric);

                return processedData;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Any exception, such as a key that is not a valid XML element name, makes this return an
        /// empty string, because metricXml is assigned only after serialization completes.
        /// </summary>
        private string BuildPerformanceStatsTrendXMLStructure(IDictionary<string, object> latestMetric)
        {
            string metricXml = string.Empty;
            try
            {

                const string dbTypeLabelName = "DatabaseTypesInUse";
                string metricComment = "Performance Statistics";

                XmlDocument xmlDoc = new XmlDocument();

                //create a blank xml document
                XmlNode rootNode = xmlDoc.CreateElement("PerformanceStatistics");
                xmlDoc.AppendChild(rootNode);

                foreach (var key in latestMetric.Keys)
                {

                    // Any key containing "DatabaseTypesInUse" is read as the nested dictionary,
                    // and each of its entries becomes a child element with the count as text.
                    if (key.IndexOf(dbTypeLabelName) != -1)
                    {
                        Dictionary<string, int> dbSpecificTypes = latestMetric[key] as Dictionary<string, int>;
                        XmlNode dbNode = xmlDoc.CreateElement(key);

                        foreach (var uniqueKey in dbSpecificTypes.Keys)
                        {
                            XmlNode dbTypeNode = xmlDoc.CreateElement(uniqueKey);
                            dbTypeNode.InnerText = Convert.ToString(dbSpecificTypes[uniqueKey]);
                            dbNode.AppendChild(dbTypeNode);
                        }
                        rootNode.AppendChild(dbNode);
                    }
                    else
                    {
                        XmlNode statOption = xmlDoc.CreateElement(key);
                        // Other values go through Convert.ToString, so a null value produces an
                        // empty element.
                        statOption.InnerText = Convert.ToString(latestMetric[key]);
                        rootNode.AppendChild(statOption);
                    }

                }

                // The document that XmlDocumentUtil returns, rather than the one built above, is
                // the one serialized below.
                xmlDoc = XmlDocumentUtil.GetSignedXmlDocument(xmlDoc);

                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                XmlTextWriter xtw = null;
                try
                {
                    // The output is indented, and closing the writer in the finally block flushes
                    // it into sb before sb is read.
                    xtw = new XmlTextWriter(sw);
                    xtw.Formatting = Formatting.Indented;
                    xmlDoc.WriteTo(xtw);
                }
                finally
                {
                    if (xtw != null)
                    {
                        xtw.Close();
                    }
                }

                // A comment naming the content and a newline are placed before the serialized
                // document.
                metricXml = string.Format("<!--{0}-->{1}{2}", metricComment, Environment.NewLine, sb.ToString());
                
                return metricXml;
            }
            catch
            {
                return metricXml;
            }
        }

        /// <summary>
        /// Module and action checks apply only when CheckExportPermission is set: Print needs print
        /// permission, and other types need exporting permission plus the per-format check.
        /// Requests without a ReportID skip the action checks, and the tenant-access check always
        /// runs.
        /// </summary>
        private void ExportAuthorize(ExportRequest exportRequest, ExportType exportType)
        {
            if (exportRequest.CheckExportPermission)
            {
                if (!AuthorizationService.HasModule(MelsaLor.Framework.Constants.TelteraLicenseModule.ReportDesigner))
                {
                    throw new TelteraException(Messages.TenantAccessToInvalidModule);
                }

                if (exportRequest.ReportID != null)
                {
                    if (exportType == ExportType.Print)
                    {
                        AuthorizationService.RequirePermission(p => p.Reports.Actions.Print);
                    }
                    else
                    {
                        AuthorizationService.RequirePermission(p => p.Reports.Actions.Exporting);
                        ExportingPermission.CheckFormatPermission(exportType);
                    }
                }
            }

            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = this.Repository,
                TenantId = exportRequest.TenantId
            });
        }


        /// <summary>
        /// With byPassPermission true, as ExportSubscription passes it, only the email permission
        /// check runs.
        /// </summary>
        private void SendEmailAuthorize(Subscription sub, bool byPassPermission, Guid? tenantId)
        {
            EmailingPermissionValidator.CheckEmailPermissions(new List<Subscription> { sub });

            if (!byPassPermission)
            {
                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
                {
                    Repository = Repository,
                    TenantId = tenantId
                });
            }
        }

        private string GetExecutionUserName(string createdBy)
        {
            return GetExecutionUser(createdBy);
        }
    }
}
