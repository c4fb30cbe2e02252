using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PRS Union Key for HR10100 -- Pay Group Setup
    /// </summary>

    public class PRSUnionKey
    {
        /// <summary>
        /// Union ID
        /// </summary>
        public string Union_ID { get; set; }
        
    }
}
