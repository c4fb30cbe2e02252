using System.Collections.Generic;
using MelsaLor.Framework.Constants;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// The import statuses that count as in progress (GetInProgressImport).
    /// </summary>
    public static class IntListCache
    {
        public static readonly List<int> Ids = new List<int> { (int)ImportStatus.NotProcessed, (int)ImportStatus.InProgress };
    }
}
