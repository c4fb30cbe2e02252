/*
 * Declares saving a list of ImportFileInfo into one ExternalUploadedFile, and deleting a file by
 * string id.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ImportManagement.External;

namespace MelsaLor.Logic.Contracts
{
    public interface IExternalFileLogic
    {
        ExternalUploadedFile SaveUploadFiles(List<ImportFileInfo> filesInfo);
        bool DeleteFile(string fileId);
    }
}
