// Stands in for Sage.STO.Logging.QuickLogEntry: writes log entries to the "Log" entity's "Log" table and reads the log types' enabled state from its "QLM_MASTER_LOG_TYPE" table, through the AOF entity service.
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Logging;

namespace Sage.STO.Logging
{
    public class QuickLogEntry : IQuickLogEntry
    {
        private const string LogEntityName = "Log";
        private const string LogTableName = "Log";
        private const string LogTypeTableName = "QLM_MASTER_LOG_TYPE";

        private static IEntityService CreateEntityService()
        {
            ISession session = new TaskSession().MainSession ?? SessionFactoryLoader.GetSession();
            return EntityServiceFactory.Create(session);
        }

        public string Log(string _task, string _message, string _details, int logTypeId, int logSeverityId, string styleSheet)
        {
            string logId = Guid.NewGuid().ToString("N");
            using (IEntityService entityService = CreateEntityService())
            {
                Hashtable criteria = new Hashtable();
                criteria.Add("@LLOGID", logId);
                DataSet entity = entityService.GetEntity(LogEntityName, "Log_Update", criteria, null, false, false, false, false, new[] { LogTableName });

                DateTime now = DateTime.Now;
                DataRow row = entity.Tables[LogTableName].NewRow();
                row["LLOGID"] = logId;
                row["LLTYPID"] = logTypeId;
                row["LLSEVID"] = logSeverityId;
                row["LTASK"] = (object)_task ?? DBNull.Value;
                row["LMSG"] = _message;
                row["LDTLS"] = _details;
                row["LDTLSS"] = styleSheet;
                row["LCOMPTR"] = Environment.MachineName;
                row["LAPPL"] = AppDomain.CurrentDomain.FriendlyName;
                row["LCR8DT"] = now.Date;
                row["LCR8TM"] = now;
                row["LPID"] = Process.GetCurrentProcess().Id;
                row["LWINUSR"] = Environment.UserName;
                entity.Tables[LogTableName].Rows.Add(row);

                entityService.UpdateEntity(entity);
            }
            return logId;
        }

        public bool LogTypeSelected(int LogTypeId)
        {
            using (IEntityService entityService = CreateEntityService())
            {
                DataSet entity = entityService.GetEntity(LogEntityName, "LogType", null, null, true, false, false, false, new[] { LogTypeTableName });
                foreach (DataRow row in entity.Tables[LogTypeTableName].Rows)
                {
                    if (Convert.ToInt32(row["LTID"]) == LogTypeId)
                        return Convert.ToBoolean(row["LTACTIV"]);
                }
            }
            return false;
        }
    }
}
