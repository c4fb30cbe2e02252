// Example: creates an account entity through EntityFactory, creates a company with a phone through
// ExecuteTransactions and reads it back through GetChanges.
// Usage: AccountExample.exe [user] [password] [company database] [company name]
using System;
using System.Collections.Generic;
using Sage.MINOVIO.WebServices.BusinessLogic;
using Sage.MINOVIO.WebServices.DataObjects;
using Sage.MINOVIO.WebServices.Framework;

namespace Backend.Examples.Minovio
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The arguments are positional and each missing one falls back to a default, so a run
            // with no arguments uses admin/admin on company Demo with the name Example Trading
            // Ltd.
            string user = args.Length > 0 ? args[0] : "admin";
            string password = args.Length > 1 ? args[1] : "admin";
            string company = args.Length > 2 ? args[2] : "Demo";
            string name = args.Length > 3 ? args[3] : "Example Trading Ltd";

            // The routing catalogs of the address-book stand-in are copied beside this program.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("Sage.DataRoot")))
            {
                // The variable is set only when it is empty or unset, so a data root already
                // configured in the environment wins. BaseDirectory is the folder this program
                // runs from.
                Environment.SetEnvironmentVariable("Sage.DataRoot", AppDomain.CurrentDomain.BaseDirectory);
            }
            // The host hands in the field metadata (/MetaData/<Company|Person>/<field>/@MaxLength, @Description);
            // this example sets no limits.
            MetaData.CompanyAndPersonMetaData = "<MetaData />";
            // Logger gets the same user, password and company that the factory receives just
            // below.
            Logger.UserName = user;
            Logger.Password = password;
            Logger.CompanyName = company;

            // The entity is asked for by the name "account". The one returned object serves both
            // the transaction run and the change read that follow.
            Entity account = new EntityFactory().Create(user, password, company, "account");

            // The changes nest in three levels: account, then a "phones" change, then a list of
            // "phone" changes. At each level ChangeList maps a field name either to a value or to
            // a list of child DataChanges.
            var phone = new DataChange("phone", ERPTransactionActionEnum.Add);
            phone.ChangeList["type"] = "Business";
            phone.ChangeList["areacode"] = "604";
            phone.ChangeList["number"] = "555-1234";
            var phones = new DataChange("phones", ERPTransactionActionEnum.Add);
            phones.ChangeList["phone"] = new List<DataChange> { phone };

            var create = new DataChange("account", ERPTransactionActionEnum.Create);
            // A new GUID on every run gives the created record a foreign ID that no earlier run
            // has used.
            create.ChangeList[SageStoDataWrapper.CHANGES_FOREIGNID] = Guid.NewGuid().ToString();
            create.ChangeList["Name"] = name;
            create.ChangeList["Currency"] = "CAD";
            create.ChangeList["WebAddress"] = "www.example.com";
            create.ChangeList["phones"] = new List<DataChange> { phones };

            var transactions = new TransactionList();
            transactions.TransactionsList.Add(create);

            // Each top-level result is printed, then any sub results it carries, indented by two
            // spaces.
            foreach (ERPTransactionResult result in account.ExecuteTransactions(transactions))
            {
                Console.WriteLine("{0} {1}: {2} (ERPID {3}) {4}", result.Action, result.Name, result.Status, result.ERPID, result.Message);
                foreach (ERPTransactionResult sub in result.GetSubResults())
                {
                    Console.WriteLine("  {0} {1}: {2} (ERPID {3}) {4}", sub.Action, sub.Name, sub.Status, sub.ERPID, sub.Message);
                }
            }

            // The printed count is the number of ERPData rows returned from FIRSTTOKEN onward, and
            // each row is printed with its phone.
            ERPDataList changes = account.GetChanges(SageStoDataWrapper.FIRSTTOKEN);
            Console.WriteLine("{0} changed {1}(s):", changes.DataList.Count, changes.EntityName);
            foreach (ERPData data in changes.DataList)
            {
                Console.WriteLine("  ID {0}: {1}, {2}, {3}, phone {4}", data.GetString("ID"), data.GetString("Name"), data.GetString("Currency"), data.GetString("WebAddress"), PhoneOf(data));
            }
            return 0;
        }

        /// <summary>
        /// Returns the first phone as "areacode number", for example "604 555-1234" for the phone
        /// added above. It returns the empty string when "phones" is missing, is not a
        /// List&lt;ERPData&gt;, or is empty.
        /// </summary>
        static string PhoneOf(ERPData data)
        {
            var phones = data.GetObject("phones") as List<ERPData>;
            return phones == null || phones.Count == 0 ? string.Empty : phones[0].GetString("areacode") + " " + phones[0].GetString("number");
        }
    }
}
