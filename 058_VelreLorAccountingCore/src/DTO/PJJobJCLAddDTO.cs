using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Address book contacts to add to a job's contact list.
    /// </summary>
    public class PJJobJCLAddDTO
    {
        public double JobIndex { get; set; }

        public string JobNumber { get; set; }

        public List<string> ABContacts { get; set; }
    }
}
