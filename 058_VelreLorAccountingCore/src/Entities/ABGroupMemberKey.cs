/*
 * Holds two strings, Group_Contact_ID and Contact_ID, that together form one composite key; both
 * start null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABGroupMemberKey
    {
        public string Group_Contact_ID { get; set; }
        public string Contact_ID { get; set; }
    }
}
