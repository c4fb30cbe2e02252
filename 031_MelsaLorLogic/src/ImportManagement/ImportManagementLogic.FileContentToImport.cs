/*
 * Builds a new legacy-type Import record from a FileContent, copying its name, category,
 * subcategory, global flag, source and id, and setting the status to Readed.
 */
using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ImportManagement.OverrideValidation;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.ReportDesigner;
using MelsaLor.SystemRepository;
using MelsaLor.CacheProvider;
using MelsaLor.Utility;
using Teltera.Synergy.StorageProvider;

namespace MelsaLor.Logic.ImportManagement
{
    public partial class ImportManagementLogic : BusinessLogicBase, IImportManagementLogic
    {
        #region Legacy Import
        /// <summary>
        /// There is no null check, so a null fileContent throws a NullReferenceException on the
        /// first property read inside the initializer.
        /// </summary>
        private Import CastFileContentToImport(FileContent fileContent)
        {
            // Each call gets a fresh Guid, so converting the same file content twice gives two
            // distinct imports; ObjectId keeps the link back to fileContent.Id. Status and Type
            // are stored both as the enum's integer and as text, and FileKey and SaveInto start as
            // empty strings, not null.
            var import = new Import
            {
                Id = Guid.NewGuid(),
                FileKey = string.Empty,
                ObjectName = fileContent.Name,
                Status = (int)ImportStatus.Readed,
                StatusName = ImportStatus.Readed.GetDisplayName(),
                Type = (int)ImportType.Legacy,
                TypeName = ImportType.Legacy.ToString(),
                CategoryId = fileContent.CategoryId,
                CategoryName = fileContent.CategoryName,
                SubCategoryId = fileContent.SubCategoryId,
                SubCategoryName = fileContent.SubCategoryName,
                IsGlobal = fileContent.IsGlobal,
                SaveInto = string.Empty,
                SourceId = fileContent.SourceId,
                ObjectId = fileContent.Id
            };
            return import;
        }

        #endregion
    }
}
