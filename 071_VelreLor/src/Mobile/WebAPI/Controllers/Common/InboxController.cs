/*
 * Serves the user's inbox over HTTP: listing items, deleting one, checking for unread items, and
 * downloading an item's attachment. The list, delete and unread actions each validate the request
 * context, register the server and the inbox SQL service, then resolve IInboxSQLService.
 * GetAttachmentUrl first looks up the inbox item through the inbox service to get its attachment
 * id. It then registers and resolves the attachment service for the global database and writes
 * that attachment to a local file. So one request registers two SQL service delegates, one after
 * the other.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.GeneratedORM.Common;
using Sage.SQL.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/inbox")]
    public class InboxController : BaseApiController
    {
        /// <summary>
        /// Set as ScriptTimeout, which is measured in seconds, giving 300 seconds.
        /// </summary>
        private const int LongTimeOutInMinutes = 300;

        [HttpPost]
        [Route("getlist")]
        [SageLicense("MR")]
        [ResponseType(typeof(InboxListReturnDTO))]
        [APIGroup("Common")]
        [SagePermission("MI > Reports")]
        public IHttpActionResult GetList(InboxListSearchDTO searchDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);

            var inboxService = _container.Resolve<IInboxSQLService>();
            var result = inboxService.GetInboxList(searchDTO);
            return Ok(result);
        }

        [HttpGet]
        [Route("getattachmenturl")]
        [SageLicense("MR")]
        [ResponseType(typeof(string))]
        [APIGroup("Common")]
        public IHttpActionResult GetAttachmentUrl(Guid inboxItemId)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            HttpContext.Current.Server.ScriptTimeout = LongTimeOutInMinutes;

            // This lookup registers the inbox SQL service itself, so this action needs no separate
            // registration call for it.
            var attachmentId = GetAttachmentIdByInboxItemId(inboxItemId);

            // Registered only after the inbox lookup, so the attachment service is set up for the
            // global database just before it is resolved.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => ReportServiceConfiguration.AttachmentSQLService(_container, true));

            var attachmentService = _container.Resolve<IAttachmentSQLService>(new ParameterOverride("useGlobalDatabase", true));

            // false requests the full file, not the thumbnail, and the same flag goes to the local
            // file helper.
            var attachment = attachmentService.DownloadAttachment(attachmentId, false);

            var downloadArg = AttachmentHelper.CreateAttachmentInLocalFileDirectory(attachment, false);

            return Ok(downloadArg);
        }

        [HttpPost]
        [Route("deleteitem")]
        [SageLicense("MR")]
        [SagePermission("MI > Reports")]
        [APIGroup("Common")]
        public IHttpActionResult DeleteInboxItem(Guid inboxItemId)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);

            var inboxService = _container.Resolve<IInboxSQLService>();
            inboxService.DeleteInboxItem(inboxItemId);

            // Replies with an empty 200 response and no body.
            return Ok();
        }

        [HttpGet]
        [Route("hasunreaditems")]
        [SageLicense("MR")]
        [SagePermission("MI > Reports")]
        [APIGroup("Common")]
        [ResponseType(typeof(bool))]
        public IHttpActionResult HasUnreadItems()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLService(HttpRequestContext);

            var inboxService = _container.Resolve<IInboxSQLService>();
            var hasUnreadItems = inboxService.HasUnreadItems();
            return Ok(hasUnreadItems);
        }

        private void RegisterSQLService(IRequestContext request) =>
            RegisterSQLConnectWithDelegates(request, () => ReportServiceConfiguration.InboxSQLService(_container));

        /// <summary>
        /// Maps four known metadata names to X- response headers by exact match and ignores any
        /// others.
        /// </summary>
        private HttpResponseMessage BuildResponseHeaderValues(SortedDictionary<MetaData.PrimaryKey, MetaData>.ValueCollection metaData, HttpResponseMessage response)
        {
            foreach (var md in metaData)
            {
                if (md.Name == "sys-mediatype")
                {
                    response.Headers.Add("X-MediaType", md.Text);
                }
                else if (md.Name == "sys-originalfilename")
                {
                    response.Headers.Add("X-FileName", md.Text);
                }
                else if (md.Name == "sys-fileextension")
                {
                    response.Headers.Add("X-FileExtension", md.Text);
                }
                else if (md.Name == "description")
                {
                    response.Headers.Add("X-Description", md.Text);
                }
            }

            return response;
        }

        /// <summary>
        /// Registers the inbox service and the server on its own, so it can be called before any
        /// other registration in the action.
        /// </summary>
        private InboxItem GetInboxItemById(Guid inboxItemId)
        {

            RegisterSQLService(HttpRequestContext);
            RegisterServer(_container);

            var inboxService = _container.Resolve<IInboxSQLService>();
            var inboxItem = inboxService.GetInboxItemById(inboxItemId);

            return inboxItem;
        }

        /// <summary>
        /// Returns the id of the first attachment in the item's collection. If the item is missing
        /// or has no attachments, it returns the _Id of a freshly built Attachment, and the
        /// download then runs with that id.
        /// </summary>
        private Guid GetAttachmentIdByInboxItemId(Guid inboxItemId)
        {
            Attachment attachment = new Attachment();
            var inboxItem = GetInboxItemById(inboxItemId);

            if (inboxItem != null && inboxItem.Attachment.Any())
            {
                attachment = inboxItem.Attachment.First().Value;
            }

            return attachment._Id;
        }
    }
}
