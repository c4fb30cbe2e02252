/*
 * Lists the files in the connection's data folder that have the requested extension and, when a
 * nonzero code is given, that file code. It returns each file's code, extension and name, sorted
 * and paged as the request asks. A file that throws while being opened or read is logged and
 * skipped, and the listing goes on with the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Logging;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class NamedFilesRepository : INamedFilesRepository
    {
        public NamedFilesRepository(IPervasiveConnect pervasiveConnect)
        {
            _pervasiveConnect = pervasiveConnect;
        }

        public IEnumerable<NamedFileReturnDTO> GetList(TimeEntryNamedFileDTO dto)
        {
            var files = System.IO.Directory.GetFiles(_pervasiveConnect.dataFolder, $"*.{dto.FileExtension}");
            var namedFiles = new List<NamedFileReturnDTO>();

            foreach (var filePath in files)
            {
                var fileName = System.IO.Path.GetFileName(filePath);
                try
                {
                    // A zero file number drops the file without logging; other failures go to the
                    // catch below.
                    var fileNum = _pervasiveConnect.GetFileNum(false, fileName, dto.FileCode);

                    if (fileNum != 0)
                    {
                        var dict = new TsioDictionary(fileNum);
                        var def = dict.GetFileDef();

                        // A requested code of 0 acts as a wildcard and keeps every file.
                        if (def.FileCode != dto.FileCode && dto.FileCode != 0)
                        {
                            continue;
                        }

                        // Substring(1) drops the leading dot that GetExtension returns.
                        namedFiles.Add(new NamedFileReturnDTO
                        {
                            FileCode = def.FileCode,
                            FileExtension = System.IO.Path.GetExtension(filePath)?.Substring(1),
                            FileName = System.IO.Path.GetFileNameWithoutExtension(filePath)
                        });
                    }
                }
                catch (Exception e)
                {
                    PervasiveRepositoryEventSource.Log.Informational(this.GetType().Name, nameof(GetList), e.Message);
                }
            }

            var sortField = dto.SortField?.ToLowerInvariant();
            var result = namedFiles.AsEnumerable();

            // Sorts by FileCode only for file_code or filecode in any case; any other value,
            // including none, sorts by FileName.
            if (sortField == "file_code" || sortField == nameof(NamedFileReturnDTO.FileCode).ToLowerInvariant())
            {
                result = result.OrderBy(d => d.FileCode);
            }
            else
            {
                result = result.OrderBy(d => d.FileName);
            }

            // Descending order reverses the ascending sort, so equal keys also come out in reverse
            // order.
            if (dto.SortDirection == SortDirection.Desc)
            {
                result = result.Reverse();
            }

            // Skip and Take apply only when positive, so Take 0 means no limit; the sorting and
            // paging run when the caller enumerates the result.
            if (dto.Skip > 0)
            {
                result = result.Skip(dto.Skip);
            }

            if (dto.Take > 0)
            {
                result = result.Take(dto.Take);
            }

            return result;
        }

        private readonly IPervasiveConnect _pervasiveConnect;
    }
}
