using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Collections.Generic;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Models.Common;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.AccountingSQLRepositories.DTO;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Owin;
using Microsoft.Practices.Unity;
using System;
using System.Diagnostics;
using SQL = Sage.SQL;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    /// <summary>
    /// Provides ASP.NET API for interacting with the Attachments repository.
    /// </summary>
    [RoutePrefix("api/attachments")]
    [SageLicense("MP")]
    public class AttachmentController : BaseApiController
    {
        /// <summary>
        /// ScriptTimeout is in seconds, so this value gives 300 seconds (five minutes), not 300
        /// minutes as the name suggests.
        /// </summary>
        private const int LongTimeOutInMinutes = 300;

        /// <summary>
        /// Gets a token that grants access to a single attachment.
        /// </summary>
        /// <param name="id">The attachment id</param>
        /// <returns>A token</returns>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("getonetimetoken")]
        [SagePermission()]
        [ResponseType(typeof(string))]
        [APIGroup(APIGroupEnum.Attachments)]
        public IHttpActionResult GetOneTimeUseToken(Guid id)
        {
            // The returned token is whatever the use-once service registers for this file id; this
            // action neither checks nor reports whether the attachment exists.
            string result = UseOnceAccessIdService.AddFileIdForUseOnceAccessId(id);
            return Ok(result);
        }

        /// <summary>
        /// Gets all file extensions (fileextension.config) that are not blacklisted, i.e.  the file 
        /// extensions that are permissible for upload.
        /// </summary>
        /// <returns>A string list of file extensions.</returns>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("getfileextensionwhitelist")]
        [SagePermission()]
        [ResponseType(typeof(List<string>))]
        [APIGroup(APIGroupEnum.Attachments)]
        public IHttpActionResult GetFileExtensionWhiteList()
        {
            List<string> result = new List<string>();

            // Only entries not flagged as blacklisted are returned, in the order the helper lists
            // them.
            foreach (var fileExtensionInstance in FileExtensionListHelper.FileExtensionList())
            {
                if (!fileExtensionInstance.IsBlackListed)
                {
                    result.Add(fileExtensionInstance.FileExtension);
                }
            }

            return Ok(result);
        }

        /// <summary>
        /// Uploads an attachment asynchronously. 
        /// </summary>
        /// <returns>A task that represents an upload operation. The value of the TResult parameter 
        ///  contains the uploaded attachment.</returns>
        /// <exception cref="HttpResponseException">Thrown if a file doesn't look like what you say it is.</exception>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("upload")]
        [SagePermission()]
        [ResponseType(typeof(AttachmentDTO))]
        [APIGroup(APIGroupEnum.Attachments)]
        public async Task<AttachmentDTO> Upload()
        {
            AttachmentDTO result = null;
            AttachmentUpload model = new AttachmentUpload();
            // Parts are streamed to disk under App_Data/Temp before any check, so the directory
            // must exist first; CreateDirectory does nothing if it is already there.
            string temporaryDirectory = HttpContext.Current.Server.MapPath("~/App_Data/Temp");
            Directory.CreateDirectory(temporaryDirectory);
            var streamProvider = new MultipartFormDataStreamProvider(temporaryDirectory);
            // After this call every part with a file name is a file on disk listed in FileData;
            // plain form fields are kept in FormData.
            await Request.Content.ReadAsMultipartAsync(streamProvider);

            try
            {
                foreach (MultipartFileData item in streamProvider.FileData)
                {
                    // BlackList enforcement
                    string extension = null;
                    // Form fields have no file name, so the extension stays null and detection relies
                    // on the file contents alone.
                    if (item.Headers?.ContentDisposition?.FileName != null)
                    {
                        // Quotes are removed first because multipart file names usually arrive quoted
                        // and Path.GetExtension would otherwise keep the trailing quote.
                        extension = Path.GetExtension(item.Headers.ContentDisposition.FileName.Replace("\"", string.Empty));
                    }
                    var mimeType = MimeTypeDetector.Detect(item.LocalFileName, extension);
                    // A single blacklisted part rejects the whole request with 400; that part's temp
                    // file is deleted here and the rest afterwards.
                    if (mimeType.IsBlackListed)
                    {
                        TryDeleteFile(item);
                        throw new HttpResponseException(HttpStatusCode.BadRequest);
                    }
                    else
                    {
                        // With several file parts each one overwrites the model's contents, so only
                        // the last non-empty file is uploaded.
                        ProcessFileData(model, item);
                    }
                }

                // Plain form fields become metadata entries keyed by their lowercased field name.
                foreach (string key in streamProvider.FormData.AllKeys)
                {
                    foreach (string value in streamProvider.FormData.GetValues(key))
                    {
                        model.Metadata.Add(new SQL.Common.MetaData() { Name = key.ToLowerInvariant(), Text = value });
                    }
                }

                // When no part held file bytes nothing is uploaded and the action returns null even
                // though metadata may have been read.
                if (model.Contents != null && model.Contents.Length > 0)
                {
                    // The server must be registered and the SQL connection delegates set up before the
                    // service can be resolved from the container.
                    RegisterServer(_container);
                    RegisterMainService(HttpRequestContext);
                    var service = ResolveMainService();
                    result = service.UploadAttachment(model, CredentialsHelper.GetDetails(AuthorizationToken).WindowsLogin);
                }
            }
            finally
            {
                // Temp files are removed after the upload so the thumbnail and contents have already
                // been read, also when the upload throws.
                foreach (MultipartFileData item in streamProvider.FileData)
                {
                    TryDeleteFile(item);
                }
            }

            return result;
        }

        /// <summary>
        /// Queries the Attachments.Attachment table with optional query arguments.
        /// </summary>
        /// <param name="dto">The search arguments</param>
        /// <returns>The list of attachments</returns>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("search")]
        [SagePermission()]
        [ResponseType(typeof(AttachmentRepositorySearchDTO))]
        [APIGroup(APIGroupEnum.Attachments)]
        public IHttpActionResult Search(AttachmentSearchDTO dto)
        {
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var service = ResolveMainService();
            var result = service.Search(dto);
            return Ok(result);
        }

        /// <summary>
        /// Associates an attachment to table and row key.
        /// </summary>
        /// <param name="association">The key data used for the association</param>
        /// <returns> A value indicating if the association operation </returns>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("associate")]
        [SagePermission()]
        [ResponseType(typeof(bool))]
        [APIGroup(APIGroupEnum.Attachments)]
        public IHttpActionResult AssociateAttachment(AttachmentAssociationCriteria association)
        {
            if (association == null)
            {
                throw new ArgumentNullException("association");
            }
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            bool result = ResolveMainService().AssociateAttachment(
                association.AttachmentId,
                association.Table,
                association.RowId);
            return Ok(result);
        }

        /// <summary>
        /// Removes an association between an attachment and a table and row key.
        /// </summary>
        /// <param name="association">The key data used for the removal of the association</param>
        /// <returns> A value indicating if the operation was successfull or not </returns>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("removeassociation")]
        [SagePermission()]
        [ResponseType(typeof(bool))]
        [APIGroup(APIGroupEnum.Attachments)]
        public IHttpActionResult RemoveAssociation(AttachmentAssociationCriteria association)
        {
            if (association == null)
            {
                throw new ArgumentNullException("association");
            }
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            bool result = ResolveMainService().RemoveAssociation(
                association.AttachmentId,
                association.Table,
                association.RowId);
            return Ok(result);
        }

        /// <summary>
        /// Gets a single attachment. 
        /// </summary>
        /// <param name="id">The attachment id.</param>
        /// <returns>An attachment DTO.</returns>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("getattachment")]
        [SagePermission()]
        [ResponseType(typeof(AttachmentDTO))]
        [APIGroup(APIGroupEnum.Attachments)]
        public IHttpActionResult GetAttachment(Guid id)
        {
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var service = ResolveMainService();
            var result = service.GetAttachment(id);
            return Ok(result);
        }

        /// <summary>
        /// Gets a string url to an attachment
        /// </summary>
        /// <param name="id">The attachment id.</param>
        /// <param name="asThumbnail">A value indicating whether to get the attachment as the thumbnail version.</param>
        /// <returns>The url of the attachment as a string</returns>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being on an unmapped drive.</exception>
        /// <exception cref="IOException">A file with the same name and location specified exists, or an I/O error occurred.</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length. For example, for
        /// fileuss-based paths, the path must be less than 248 characters, and file names must be less than 260 characters.</exception>
        /// <exception cref="UnauthorizedAccessException">path specified a file that is read-only.-or-This operation is not supported on the current platform.-or-path
        /// specified a directory.-or- The caller does not have the required permission.</exception>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("getattachmenturl")]
        [SagePermission()]
        [APIGroup(APIGroupEnum.Attachments)]
        [ResponseType(typeof(string))]
        public IHttpActionResult GetAttachmentUrl(Guid id, bool asThumbnail)
        {
            // Raised because building the file and thumbnail in the local directory can outlast
            // the default request timeout.
            HttpContext.Current.Server.ScriptTimeout = LongTimeOutInMinutes;
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var url = AttachmentHelper.CreateAttachmentInLocalFileDirectory(ResolveMainService().DownloadAttachment(id, asThumbnail), asThumbnail);
            return Ok(url);
        }

        /// <summary>
        /// Updates the metadata of an existing attachment.
        /// </summary>
        /// <param name="metadata">The metadata to be updated</param>
        /// <returns> The updated attachment </returns>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("updatemetadata")]
        [SagePermission()]
        [ResponseType(typeof(SQL.Common.Attachment))]
        [APIGroup(APIGroupEnum.Attachments)]
        public IHttpActionResult UpdateMetadata(AttachmentMetadataCriteria metadata)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException("metadata");
            }
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var result = ResolveMainService().UpdateMetadata(
                metadata.AttachmentId,
                metadata.Metadata);
            return Ok(result);
        }

        /// <summary>
        /// Returns a list of attachments for a given attachment entity
        /// </summary>
        /// <returns>List of Attachment DTOs</returns>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("getlistforentity")]
        [SagePermission()]
        [ResponseType(typeof(IEnumerable<AttachmentDTO>))]
        [APIGroup(APIGroupEnum.Attachments)]
        public IHttpActionResult GetList([FromUri] AttachmentListCriteriaDTO listCriteria)
        {
            if (listCriteria == null)
            {
                throw new ArgumentNullException(nameof(listCriteria));
            }
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var service = ResolveMainService();

            return Ok(service.GetList(listCriteria));
        }

        /// <summary>
        /// Returns a count of attachments for a given attachment entity
        /// </summary>
        /// <returns>count of Attachment DTOs</returns>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("count")]
        [SagePermission()]
        [ResponseType(typeof(long))]
        [APIGroup(APIGroupEnum.Attachments)]
        public IHttpActionResult GetCount([FromUri] AttachmentCountCriteriaDTO countCriteria)
        {
            // Unlike the other attachment actions, this one validates the request context before
            // connecting; a null countCriteria is passed straight through.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterMainService(HttpRequestContext);
            var service = ResolveMainService();

            return Ok(service.GetCount(countCriteria));
        }

        private void RegisterMainService(IRequestContext request)
        {

            // The true flag passed to the service configuration is separate from the
            // useGlobalDatabase override applied when resolving.
            RegisterSQLConnectWithDelegates(
                request,
                () => VelreLor.AccountingServiceConfiguration.ReportServiceConfiguration.AttachmentSQLService(_container, true));

        }

        private IAttachmentSQLService ResolveMainService()
        {
            // Resolution forces useGlobalDatabase to false, so the service works against the
            // company database named by the request.
            return _container.Resolve<IAttachmentSQLService>(new ParameterOverride("useGlobalDatabase", false));
        }

        private void ProcessFileData(AttachmentUpload model, MultipartFileData item)
        {
            // A part with a file name is the attachment itself; one without is read as a named
            // metadata text field.
            if (!string.IsNullOrWhiteSpace(item.Headers.ContentDisposition.FileName))
            {
                //binary.
                var binary = File.ReadAllBytes(item.LocalFileName);
                // An empty file leaves the model untouched, so a zero-byte upload ends with no
                // contents and nothing is stored.
                if (binary != null && binary.Length > 0)
                {
                    //file contents.
                    model.Contents = binary;

                    //original file name.
                    model.FileName = item.Headers.ContentDisposition.FileName.Replace('"', ' ').Trim();

                    //content type.
                    model.MediaType = item.Headers.ContentType.MediaType;

                    model.LocalFileName = item.LocalFileName;

                    //create thumbnail.
                    Thumbnail.ThumbnailMaker thumbnailMaker = new Thumbnail.ThumbnailMaker();

                    // The thumbnail is rendered as a 408 by 306 PNG, with the extension passed to
                    // pick how the bytes are decoded.
                    model.Thumbnail = thumbnailMaker.ImageToPngThumbnail(binary, Path.GetExtension(model.FileName), 408, 306);
                }
            }
            else
            {
                // Metadata names are lowercased and stripped of surrounding quotes, so they match
                // keys such as "description" regardless of case.
                string name = item.Headers.ContentDisposition.Name.Replace('"', ' ').Trim().ToLowerInvariant();
                // The whole field is read as text from its temp file; there is no size limit here.
                SQL.Common.MetaData metaDataEntity = new SQL.Common.MetaData() { Name = name, Text = File.ReadAllText(item.LocalFileName) };
                model.Metadata.Add(metaDataEntity);
            }
        }

        private HttpResponseMessage BuildResponseHeaderValues(SortedDictionary<SQL.Common.MetaData.PrimaryKey, SQL.Common.MetaData>.ValueCollection metaData, HttpResponseMessage response)
        {
            foreach (SQL.Common.MetaData metaDataItem in metaData)
            {
                // Only these four metadata names become X- response headers; any others are
                // ignored.
                if (metaDataItem.Name == "sys-mediatype")
                {
                    response.Headers.Add("X-MediaType", metaDataItem.Text);
                }
                else if (metaDataItem.Name == "sys-originalfilename")
                {
                    response.Headers.Add("X-FileName", metaDataItem.Text);
                }
                else if (metaDataItem.Name == "sys-fileextension")
                {
                    response.Headers.Add("X-FileExtension", metaDataItem.Text);
                }
                else if (metaDataItem.Name == "description")
                {
                    response.Headers.Add("X-Description", metaDataItem.Text);
                }
            }
            return response;

        }

        /// <summary>
        /// Deletion failures are only traced as warnings so cleanup never changes the upload's
        /// outcome.
        /// </summary>
        private void TryDeleteFile(MultipartFileData item)
        {
            try
            {
                File.Delete(item.LocalFileName);
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("{0}({1}) - {2}", "Upload", item.LocalFileName, ex.ToString());
            }
        }
    }
}
