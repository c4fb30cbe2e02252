using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PRS Pay Rate Setting Key for HR10100 -- Pay Group Setup
    /// </summary>

    public class PRSPayRateSettingKey
    {
        /// <summary>
        /// Pay Rate Key
        /// </summary>
        public string Pay_Rate_Key { get; set; }
        
    }
}
