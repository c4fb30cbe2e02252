using System;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Dictionary keys made of several values.
    /// </summary>
    public static class DictionaryKeysWrapper
    {
        public static string GetWrapperQuerySourceCategoryNameAndConnectionIdKey(Guid connectionId, string querySourceCategoryName)
        {
            return string.Format("{0}|{1}", connectionId, querySourceCategoryName);
        }
    }
}
