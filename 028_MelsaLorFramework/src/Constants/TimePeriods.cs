/*
 * A fixed, read-only catalogue of relative date ranges, such as the last 7 days, this week or a
 * year-ahead forecast, is built once by the static initializer. Each entry pairs a literal Guid
 * with a display name, a Type text that groups entries by the kind of range, and a Value text
 * holding a count. Entries keep the order written here, and that is the order anyone enumerating
 * All sees. Nothing here computes dates; the class only supplies the data that other code reads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Type texts differ in casing from group to group, as in "Day Length" but "This week length",
    /// so an entry meant to join a group should copy that group's Type text character for
    /// character, or a case-sensitive match would treat it as a new kind. Value is a string a
    /// reader must parse: for "Day Length" it counts days (Last 7 Days has 7), and for "Week
    /// Length" it counts weeks (Last Month 4, Last Quarter 13, Last Year 52). Today and Yesterday
    /// carry an empty Value. Names are only labels, e.g. Next 30 Days is stored as "Next week
    /// length" with Value 4, so code should read Type and Value rather than the name.
    /// </summary>
    public static class TimePeriods
    {
        /// <summary>
        /// AsReadOnly wraps a list that is kept nowhere else, so no caller can add, remove or
        /// replace entries, and readonly stops the field from pointing at another collection.
        /// Yesterday is the only entry with IsCustomFilter set to true. Each Id is a literal Guid,
        /// so an entry keeps the same Id from run to run, and each Id must stay unique within the
        /// list for a lookup by Id to find a single entry.
        /// </summary>
        public static readonly ReadOnlyCollection<TimePeriod> All = new List<TimePeriod>()
        {
            new TimePeriod { Id = new Guid("11111111-c5da-4bd7-b1e2-46d59717b677"), Name = "Today", Type = "Day", Value = "", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("6d880180-90cf-46e5-9aff-84b4dd80eca7"), Name = "Yesterday", Type = "Day", Value = "", IsCustomFilter = true },
            new TimePeriod { Id = new Guid("95bdc66d-af9e-4dff-b349-4b44d9ffe293"), Name = "Last Day", Type = "Day Length", Value = "1", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("a7048d87-ea34-4b64-9db8-3216e6ffe05b"), Name = "Last 7 Days", Type = "Day Length", Value = "7", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("bf003030-3412-4617-97ea-97103afae306"), Name = "Last 30 Days", Type = "Day Length", Value = "30", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("d9010c16-7563-4e77-8b56-f8b2d9afad2d"), Name = "Last 90 Days", Type = "Day Length", Value = "90", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("efa48e49-6fee-42ed-8053-5e1c561aec1b"), Name = "Last 180 Days", Type = "Day Length", Value = "180", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("175ea903-07a3-4b16-8962-3cf92c2eb4b8"), Name = "Last Week", Type = "Week Length", Value = "1", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("39358d91-bcf0-4643-a6c5-6d235d0b1246"), Name = "Last Two Weeks", Type = "Week Length", Value = "2", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("a1829925-083f-4630-9bea-99246975d353"), Name = "Last Month", Type = "Week Length", Value = "4", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("5f8c285c-1434-428b-b775-1770c09fb490"), Name = "Last Quarter", Type = "Week Length", Value = "13", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("d38f0b07-d79a-4044-8217-6511ae9acb02"), Name = "Last Six Months", Type = "Week Length", Value = "26", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("e375f17c-7185-4a81-a8b8-ebb3cb275336"), Name = "Last Year", Type = "Week Length", Value = "52", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("b9388ecb-a8a5-4777-8e41-2edf3595e8d8"), Name = "Last Two Years", Type = "Week Length", Value = "104", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("5060ccc8-8734-4694-bd51-bf6285605cc8"), Name = "This Week", Type = "This week length", Value = "1", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("43a9c23d-7277-4b0c-829c-5edf7b0ceaa2"), Name = "This Week So Far", Type = "This week length", Value = "26", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("ce13f8bd-f2bd-4fff-8b4a-e4377885004f"), Name = "This Two Weeks", Type = "This week length", Value = "26", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("c9868021-0c17-4598-9f35-2d769b9230ba"), Name = "This Four Weeks", Type = "This week length", Value = "104", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("c45952b4-627e-4af8-b93a-d5446e4ce69b"), Name = "This Thirteen Week", Type = "This week length", Value = "208", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("8adb4012-e7f2-46b9-ac84-b68d99dc6dc9"), Name = "This Twenty-Six Weeks", Type = "This week length", Value = "260", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("14958ca4-6731-4ec2-9a28-a4b42a173d8d"), Name = "This Fifty-Two Weeks", Type = "This week length", Value = "494", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("0ba92f46-e43b-45a7-8153-421046d9f890"), Name = "This Hundred and Four Weeks", Type = "This week length", Value = "988", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("3a1536bb-d7f2-4882-8266-504581cec3cb"), Name = "Next Week", Type = "Next week length", Value = "1", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("12197ce3-7627-4ec7-bd99-ca9484511a31"), Name = "Next Two Weeks", Type = "Next week length", Value = "2", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("53129c8a-f118-4714-99a4-7165c7685338"), Name = "Next 30 Days", Type = "Next week length", Value = "4", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("3bf60f2e-a8bb-4ed2-99bf-cca2f13dc526"), Name = "Next 90 Days", Type = "Next week length", Value = "13", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("61afba31-69bf-4913-933c-b8480b712159"), Name = "Next 180 Days", Type = "Next week length", Value = "26", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("58eab1ac-b5d9-4128-94e9-3c430faec483"), Name = "Year to Date", Type = "Year to date", Value = "52", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("9d366008-a06e-489d-ae42-3568e31e777a"), Name = "Month To Date", Type = "Month to date", Value = "1", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("72e546be-473e-423a-acd1-420bece961aa"), Name = "Quarter To Date", Type = "Month to date", Value = "2", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("860362ce-902f-4078-a909-12096e4b8abd"), Name = "One Week Ago", Type = "Week day", Value = "1", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("6925c357-e9ae-4ee1-80f2-8ecbd20307da"), Name = "Two Weeks Ago", Type = "Week day", Value = "2", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("564c33fe-529a-45fc-b273-afdd4ab7da45"), Name = "One Month Ago", Type = "Week day", Value = "4", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("a04e535a-86a7-43f6-9259-f66cfe3699de"), Name = "Three Months Ago", Type = "Week day", Value = "13", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("374736bf-2fa2-40a4-a625-ac75872c6b9a"), Name = "Six Months Ago", Type = "Week day", Value = "26", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("3bb54e10-cb11-47d4-9ab4-cb7af74097ea"), Name = "One Year Ago", Type = "Week day", Value = "52", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("7ab9ee9a-1fc9-46a1-8037-2d82090ca273"), Name = "This Week Last Year", Type = "Week day", Value = "52", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("fb8aaac0-5f50-4f04-b199-c1a15ed3e63e"), Name = "This Week One Month Ago", Type = "Week day", Value = "4", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("1e424a1b-b29c-408d-aaf3-c35a929d32f3"), Name = "This Week Three Months Ago", Type = "Week day", Value = "13", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("d3f2d30f-8c45-4016-8aeb-579e032a759a"), Name = "Last Week One Month Ago", Type = "Week day", Value = "4", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("2d2c1321-92bc-450f-9941-e68c255fb3a0"), Name = "Last Week Three Months Ago", Type = "Week day", Value = "13", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("2a579859-6adc-4e87-8acd-91257aaeb3db"), Name = "This Week Last Two Years", Type = "Week day", Value = "104", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("ac2382f8-1b34-48fb-9cb0-aa4ba38adec1"), Name = "Rolling 3-Day Average", Type = "Rolling day length average", Value = "3", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("4fa4ffcd-68aa-427a-ac3e-7248568db35d"), Name = "Rolling 7-Day Average", Type = "Rolling day length average", Value = "7", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("8b43b294-11cb-45d7-8992-3d9178648b2f"), Name = "Rolling 14-Day Average", Type = "Rolling day length average", Value = "14", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("4e0cb331-3b91-4a3f-b8f0-9943c47e717d"), Name = "1-Year Forward Forecast", Type = "1 year forecast", Value = "52", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("d59f19d9-c847-488d-a1c0-25acdcad833b"), Name = "2-Year Forward Forecast", Type = "2 year forecast", Value = "104", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("35a6a167-c812-4016-bb79-a30a739f78d9"), Name = "5-Year Forward Forecast", Type = "5 year forecast", Value = "260", IsCustomFilter = false },
            new TimePeriod { Id = new Guid("bc06cc4c-3d11-437f-9081-ef8852a5dd75"), Name = "10-Year Forward Forecast", Type = "10 year forecast", Value = "520", IsCustomFilter = false }
        }.AsReadOnly();
    }
}
