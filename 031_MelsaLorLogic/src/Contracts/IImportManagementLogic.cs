/*
 * Declares the import contract as a chain of typed steps. SaveUploadFiles turns a list of
 * ImportFileInfo into the ImportWorkspace that the validation methods and Import then take.
 * Import, GetStatusImportProcess and CancelImportProcess all return lists of Import records, and
 * the last two take lists of Guids.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ImportManagement.OverrideValidation;
using MelsaLor.Framework.Models.Paging;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Contracts
{
    public interface IImportManagementLogic
    {
        ImportWorkspace SaveUploadFiles(List<ImportFileInfo> filesInfo);

        bool ValidateImportWorkspace(ImportWorkspace workspace);

        /// <summary>
        /// asyncMode defaults to true, so a call that omits it requests the asynchronous mode.
        /// </summary>
        List<Import> Import(ImportWorkspace workspace, bool asyncMode = true);

        List<Import> GetStatusImportProcess(List<Guid> importIds);

        List<Import> CancelImportProcess(List<Guid> importIds);

        ImportCategory ValidateOverrideWorkspace(ImportWorkspace workspace);

        bool DeleteFiles(List<string> ids);

        DefinitionInformation GetExportDefinitionDetails(Framework.Constants.ReportingType type, string fileId, Guid? objectId);

        List<DatabaseMapping> GeDatabaseMapping(List<string> fileKeys);

        /// <summary>
        /// Validate Data Model Consistency
        /// </summary>
        /// <param name="workspace"></param>
        /// <param name="modelErrors"></param>
        void ValidateDataModelConsistency(ImportWorkspace workspace, ModelErrors modelErrors);


        /// <summary>
        /// Import history is read in pages through a PagedRequest and deleted by a list of Guids.
        /// </summary>
        PagedResult<List<Import>> LoadImportHistories(PagedRequest pagedRequest);
        bool DeleteImportHistories(List<Guid> importHistoryIds);
    }
}
