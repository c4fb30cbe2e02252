/*
 * Serves attachments stored in the global database over HTTP: uploading, downloading to a local
 * file, searching, listing, counting, updating metadata, and linking an attachment to a table row
 * or unlinking it. Most actions run the same three steps in order before any service call.
 * RegisterServer prepares the shared container, RegisterMainService registers the request's SQL
 * connection with a factory for the attachment service, and ResolveMainService resolves
 * IAttachmentSQLService with useGlobalDatabase set to true. Upload first saves the multipart parts
 * to temporary files, rejects blocked file types and builds an AttachmentUpload model from the
 * files and form fields. Its temporary files are deleted whether the upload succeeds or fails.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.Mobile.Thumbnail;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.Mobile.WebAPI.Models.Enum;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.SQL.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.Mobile.WebAPI.Models.Common;
using VelreLor.AccountingServiceConfiguration;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    [RoutePrefix("api/globalattachment")]
    [SageLicense(Operator = SageAuthorizationOperator.OR)]
    public class GlobalAttachmentController : BaseApiController
    {
        /// <summary>
        /// Assigned to Server.ScriptTimeout, which ASP.NET reads in seconds, so the download action
        /// gets 300 seconds.
        /// </summary>
        private const int LongTimeOutInMinutes = 300;

        [HttpGet]
        [Route("getonetimetoken")]
        [SagePermission]
        [ResponseType(typeof(string))]
        [APIGroup("Common - Attachments")]
        public IHttpActionResult GetOneTimeUseToken(Guid id)
        {
            // No SQL service is registered or resolved here; the id goes straight to the use-once
            // access service, and its result is returned unchanged.
            var tokenResult = UseOnceAccessIdService.AddFileIdForUseOnceAccessId(id);
            return Ok(tokenResult);
        }
        [HttpPost]
        [Route("upload")]
        [SagePermission]
        [ResponseType(typeof(AttachmentDTO))]
        [APIGroup("Common - Attachments")]
        public async Task<AttachmentDTO> Upload()
        {
            AttachmentDTO result = null;
            var model = new AttachmentUpload();
            // Directory.CreateDirectory does nothing if the folder already exists, so repeated
            // uploads can share it.
            var tempPath = HttpContext.Current.Server.MapPath("~/App_Data/Temp");
            Directory.CreateDirectory(tempPath);
            // The provider writes every part to its own file in tempPath. Parts with a filename go
            // into FileData and the rest into FormData.
            var streamProvider = new MultipartFormDataStreamProvider(tempPath);

            // The whole request body is on disk before any type check runs.
            await Request.Content.ReadAsMultipartAsync(streamProvider);

            try
            {
                foreach (var item in streamProvider.FileData)
                {
                    // Quotes become spaces and are trimmed away, so a header value of "report.pdf"
                    // with its quotes yields report.pdf.
                    var fileName = item.Headers.ContentDisposition.FileName.Replace('\"', ' ').Trim();

                    // The type is detected from the saved bytes plus the extension of the client's
                    // filename. If there is no filename, the extension of the temporary file's
                    // name is used.
                    var fileType = MimeTypeDetector.Detect(item.LocalFileName, Path.GetExtension(fileName ?? item.LocalFileName));

                    // One blocked part rejects the whole request with 400. This part's temporary
                    // file is deleted before the throw, and the rest afterwards.
                    if (fileType.IsBlackListed)
                    {
                        TryDeleteFile(item);
                        throw new HttpResponseException(HttpStatusCode.BadRequest);
                    }

                    // Each accepted file overwrites model.Contents, so with several non-empty
                    // files only the last one is uploaded.
                    ProcessFileData(model, item);
                }

                // Parts without a filename are collected as form fields and become metadata
                // entries keyed by their lowercased field name.
                foreach (var key in streamProvider.FormData.AllKeys)
                {
                    foreach (var value in streamProvider.FormData.GetValues(key))
                    {
                        model.Metadata.Add(new MetaData { Name = key.ToLowerInvariant(), Text = value });
                    }
                }

                // If no part produced bytes, no service is registered and the action returns null.
                if (model.Contents != null && model.Contents.Length > 0)
                {
                    RegisterServer(_container);
                    RegisterMainService(HttpRequestContext);
                    var attachmentService = ResolveMainService();
                    result = attachmentService.UploadAttachment(model);
                }
            }
            finally
            {
                // Temporary files are removed on every path, including when the upload throws.
                foreach (var item in streamProvider.FileData)
                {
                    TryDeleteFile(item);
                }
            }

            // Null when nothing was uploaded, otherwise the DTO returned by UploadAttachment.
            return result;
        }

        [HttpGet]
        [Route("getattachmenturl")]
        [SagePermission]
        [ResponseType(typeof(string))]
        [APIGroup("Common - Attachments")]
        public IHttpActionResult GetAttachmentUrl(Guid id, bool asThumbnail)
        {
            // Downloads can be large and writing them locally can be slow, so the request limit is
            // raised before any work starts.
            HttpContext.Current.Server.ScriptTimeout = LongTimeOutInMinutes;
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var attachmentService = ResolveMainService();
            // asThumbnail is passed both to the download and to the local file helper, so the
            // stored file matches the variant fetched.
            var attachment = attachmentService.DownloadAttachment(id, asThumbnail);
            // Writes the attachment into a local directory, and the value the helper returns is
            // what the client receives.
            var downloadArg = AttachmentHelper.CreateAttachmentInLocalFileDirectory(attachment, asThumbnail);
            return Ok(downloadArg);
        }

        [HttpPost]
        [Route("search")]
        [SagePermission]
        [ResponseType(typeof(AttachmentRepositorySearchDTO))]
        [APIGroup("Common - Attachments")]
        public IHttpActionResult Search(AttachmentSearchDTO dto)
        {
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var attachmentService = ResolveMainService();
            // The search DTO is passed to the service unchecked, and a null body is not rejected
            // here.
            var searchResult = attachmentService.Search(dto);
            return Ok(searchResult);
        }

        [HttpPost]
        [Route("associate")]
        [SagePermission]
        [ResponseType(typeof(bool))]
        [APIGroup("Common - Attachments")]
        public IHttpActionResult AssociateAttachment(AttachmentAssociationCriteria association)
        {
            // A missing body is rejected before any registration, so no connection is set up for a
            // request that cannot run.
            if (association == null)
            {
                throw new ArgumentNullException(nameof(association));
            }

            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var attachmentService = ResolveMainService();
            // The bool result from the service is returned as is, so false means the service
            // reported that no link was made.
            var wasAssociated = attachmentService.AssociateAttachment(
                association.AttachmentId,
                association.Table,
                association.RowId);
            return Ok(wasAssociated);
        }

        [HttpPost]
        [Route("removeassociation")]
        [SagePermission]
        [ResponseType(typeof(bool))]
        [APIGroup("Common - Attachments")]
        public IHttpActionResult RemoveAssociation(AttachmentAssociationCriteria association)
        {
            if (association == null)
            {
                throw new ArgumentNullException(nameof(association));
            }

            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var attachmentService = ResolveMainService();
            // Uses the same criteria shape as AssociateAttachment, and the row is identified by
            // Table plus RowId.
            var wasAssociationRemoved = attachmentService.RemoveAssociation(
                association.AttachmentId,
                association.Table,
                association.RowId);
            return Ok(wasAssociationRemoved);
        }

        [HttpGet]
        [Route("getattachment")]
        [SagePermission]
        [ResponseType(typeof(AttachmentDTO))]
        [APIGroup("Common - Attachments")]
        public IHttpActionResult GetAttachment(Guid id)
        {
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var attachmentService = ResolveMainService();
            var attachment = attachmentService.GetAttachment(id);
            return Ok(attachment);
        }

        [HttpPost]
        [Route("updatemetadata")]
        [SagePermission]
        [ResponseType(typeof(Attachment))]
        [APIGroup("Common - Attachments")]
        public IHttpActionResult UpdateMetadata(AttachmentMetadataCriteria metadata)
        {
            // Rejected before any registration, like the association actions.
            if (metadata == null)
            {
                throw new ArgumentNullException(nameof(metadata));
            }

            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var attachmentService = ResolveMainService();
            // Responds with the attachment object the service returns after the update.
            var updatedAttachment = attachmentService.UpdateMetadata(
                metadata.AttachmentId,
                metadata.Metadata);
            return Ok(updatedAttachment);
        }

        [HttpGet]
        [Route("getlistforentity")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<AttachmentDTO>))]
        [APIGroup("Common - Attachments")]
        public IHttpActionResult GetList([FromUri] AttachmentListCriteriaDTO listCriteria)
        {
           // [FromUri] binds the criteria from the query string, and a request with none of its
           // fields can bind to null, which is rejected here.
           if (listCriteria == null)
           {
                throw new ArgumentNullException(nameof(listCriteria));
           }
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var attachmentService = ResolveMainService();
            var listResult = attachmentService.GetList(listCriteria);
            return Ok(listResult);
        }

        [HttpGet]
        [Route("count")]
        [SagePermission]
        [ResponseType(typeof(long))]
        [APIGroup("Common - Attachments")]
        public IHttpActionResult GetCount([FromUri] AttachmentCountCriteriaDTO countCriteria)
        {
            // Unlike the other attachment actions, this one validates the request context before
            // registering anything.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var attachmentService = ResolveMainService();
            var countResult = attachmentService.GetCount(countCriteria);
            return Ok(countResult);
        }

        /// <summary>
        /// Passes a factory delegate instead of a built service, and the true argument asks for the
        /// global-database variant.
        /// </summary>
        private void RegisterMainService(IRequestContext request) =>
            RegisterSQLConnectWithDelegates(request, () => ReportServiceConfiguration.AttachmentSQLService(_container, true));

        /// <summary>
        /// The override supplies true for the constructor parameter named useGlobalDatabase, so the
        /// resolved service works on the global database.
        /// </summary>
        private IAttachmentSQLService ResolveMainService() =>
            _container.Resolve<IAttachmentSQLService>(new ParameterOverride("useGlobalDatabase", true));

        /// <summary>
        /// Reads a named file part fully into memory and fills the model's content fields along
        /// with a 408 by 306 PNG thumbnail. A zero-byte file leaves the model unchanged.
        /// </summary>
        private void ProcessFileData(AttachmentUpload model, MultipartFileData item)
        {
            if (!string.IsNullOrWhiteSpace(item.Headers.ContentDisposition.FileName))
            {
                var fileBytes = File.ReadAllBytes(item.LocalFileName);

                if (fileBytes != null && fileBytes.Length > 0)
                {
                    model.Contents = fileBytes;
                    model.FileName = item.Headers.ContentDisposition.FileName.Replace('\"', ' ').Trim();
                    model.MediaType = item.Headers.ContentType.MediaType;
                    model.LocalFileName = item.LocalFileName;
                    var thumbnailMaker = new ThumbnailMaker();
                    // The extension comes from the cleaned client filename, which lets the
                    // thumbnail maker tell the image format.
                    model.Thumbnail = thumbnailMaker.ImageToPngThumbnail(fileBytes, Path.GetExtension(model.FileName), 408, 306);
                }
            }
            else
            {
                // A part with a blank filename is treated as a form field. Its lowercased field
                // name becomes the metadata name and the file's text becomes the value.
                var name = item.Headers.ContentDisposition.Name.Replace('\"', ' ').Trim().ToLowerInvariant();
                var md = new MetaData { Name = name, Text = File.ReadAllText(item.LocalFileName) };
                model.Metadata.Add(md);
            }
        }

        /// <summary>
        /// Copies four known metadata entries into X- response headers, matching names exactly. For
        /// example, sys-originalfilename becomes X-FileName. Every other entry is skipped.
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
        /// Deletion failures are only traced, so cleanup in the finally block never replaces an
        /// exception already in flight and never stops the loop. File.Delete does not throw for a
        /// missing file, so deleting a blocked file twice is harmless.
        /// </summary>
        private void TryDeleteFile(MultipartFileData item)
        {
            try
            {
                File.Delete(item.LocalFileName);
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(
                    "{0}({1}) - {2}",
                    nameof(Upload),
                    item.LocalFileName,
                    ex.ToString());
            }
        }
    }
}
