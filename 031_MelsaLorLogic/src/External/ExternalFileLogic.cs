/*
 * Handles file uploads and deletions for an external API and reports every failure as an
 * ExternalAPIException that carries ErrorDetail entries. An upload first needs system admin
 * permission. Its file list is then checked before anything is saved, and the saving itself is
 * left to the import management logic. Messages about invalid files from the resulting workspace
 * become error details. A successful upload returns the id of the first report, or of the first
 * dashboard if there are no reports. A deletion passes one id to the same logic and throws if that
 * call returns false.
 */
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ImportManagement.External;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Resource;
using MelsaLor.Framework.Constants;
using MelsaLor.Core.Factories;

namespace MelsaLor.Logic.External
{
    public class ExternalFileLogic : ExternalLogic, IExternalFileLogic
    {
        /// <summary>
        /// Does the actual saving and deleting; this class only validates input and turns the
        /// outcomes into API errors.
        /// </summary>
        private readonly IImportManagementLogic _importManagementLogic;

        public ExternalFileLogic(
            IImportManagementLogic importManagementLogic,
            IExtensibilityFactory extensibility) : base(extensibility)
        {
            _importManagementLogic = importManagementLogic;
        }

        /// <summary>
        /// Upload files to the import workspace.
        /// </summary>
        /// <param name="filesInfo">The files information (id and content)</param>
        /// <returns>Uploaded report and dashboard files</returns>
        /// <exception cref="ExternalAPIException">API Errors</exception>
        public ExternalUploadedFile SaveUploadFiles(List<ImportFileInfo> filesInfo)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // Input validation and the save result both add to this one error object, so each
            // exception carries every detail found at that stage.
            var errors = new ExternalAPIError();

            //Validation input
            if (ValidationFiles(filesInfo, errors))
            {
                // Thrown before saving, so a null, empty or oversized list never reaches the
                // import workspace.
                throw new ExternalAPIException(errors);
            }

            //Save and upload
            var importWorkspace = _importManagementLogic.SaveUploadFiles(filesInfo);

            if (importWorkspace.HasInvalidFile)
            {
                // Each invalid-file message becomes its own detail against the "file" field.
                importWorkspace.InvalidFileMessages.ForEach(invalidWarning =>
                    errors.Details.Add(new ErrorDetail()
                    {
                        Field = "file",
                        Location = ExternalErrorLocation.Body,
                        Issue = invalidWarning
                    }));
            }

            // This check runs after the save call, so a request can be rejected even though the
            // workspace call already ran.
            if (errors.Details.Any())
            {
                throw new ExternalAPIException(errors);
            }

            //Get new id of files
            string newId = GetNewFileId(importWorkspace);

            return new ExternalUploadedFile() { FileID = newId };
        }

        /// <summary>
        /// Adds at most one detail: a null or empty list, or else a count above
        /// ExternalConstants.MaxFilesUploadedInOneTime. Returns whether errors holds any detail.
        /// </summary>
        private bool ValidationFiles(List<ImportFileInfo> filesInfo, ExternalAPIError errors)
        {
            if (filesInfo == null || !filesInfo.Any())
            {
                errors.Details.Add(new ErrorDetail()
                {
                    Field = "files",
                    Location = ExternalErrorLocation.Body,
                    Issue = Messages.FilesIsNullOrMissing
                });
            }
            else if(filesInfo.Count > ExternalConstants.MaxFilesUploadedInOneTime)
            {
                errors.Details.Add(new ErrorDetail()
                {
                    Field = "files",
                    Location = ExternalErrorLocation.Body,
                    Issue = Messages.ExceededMaxUploadFiles
                });
            }

            return errors.Details.Any();
        }

        /// <summary>
        /// Reports take precedence over dashboards; if the workspace has neither, the result is an
        /// empty string.
        /// </summary>
        private string GetNewFileId(ImportWorkspace importWorkspace)
        {
            var newId = string.Empty;
            if (importWorkspace.Reports.Any())
            {
                newId = importWorkspace.Reports.First().Id;
            }
            else if (importWorkspace.Dashboards.Any())
            {
                newId = importWorkspace.Dashboards.First().Id;
            }

            return newId;
        }

        /// <summary>
        /// Delete file
        /// </summary>
        /// <exception cref="ExternalAPIException">API Errors</exception>
        public bool DeleteFile(string fileId)
        {
            // The single id is wrapped in a one-element list, and a false result becomes an
            // exception, so this method either returns true or throws.
            bool isSuccessful = _importManagementLogic.DeleteFiles(new List<string> { fileId });
            if(!isSuccessful)
            {
                throw new ExternalAPIException(
                    new ExternalAPIError
                    {
                        Details = new List<ErrorDetail>
                        {
                            new ErrorDetail
                            {
                                Location = ExternalErrorLocation.Path,
                                Issue = Messages.DeleteFileError,
                                Field = "{fileID}",
                                Value = fileId
                            }
                        }
                    });
            }
            return true;
        }
    }
}
