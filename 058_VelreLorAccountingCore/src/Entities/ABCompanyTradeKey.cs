/*
 * Pairs Company_Contact_ID and Trade, the two strings that together identify one ABCompanyTrade
 * row.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABCompanyTradeKey
    {
        public string Company_Contact_ID { get; set; }
        public string Trade { get; set; }
    }
}
