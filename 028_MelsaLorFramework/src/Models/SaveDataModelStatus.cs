/*
 * Result of saving a data model that starts as a success with empty error and message lists, so
 * callers can add items without null checks. Success does not change when errors are added.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    public class SaveDataModelStatus
    {
        #region Construtors 

        public SaveDataModelStatus()
        {
            Success = true;
            QuerySourceErrors = new List<ItemError>();
            QuerySourceFieldErrors = new List<ItemError>();
            Messages = new List<string>();
        }

        #endregion

        #region Properties 

        public bool Success { get; set; }
        public List<ItemError> QuerySourceErrors { get; set; }
        public List<ItemError> QuerySourceFieldErrors { get; set; }
        public List<string> Messages { get; set; }

        #endregion
    }
}
