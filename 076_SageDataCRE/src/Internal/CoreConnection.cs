/*
 * Ensures that three query files and their PVData directories exist in the shared accounting
 * global folder. Each one uses a check, delete-leftovers, create pattern. MASTER.QYM and
 * MASTER.QLM are checked on every call, and CHANGE.QCM only when an EnableQCM file is present in
 * that folder. Each file is handled in its own try block, so a failure on one is logged and the
 * next is still attempted.
 */
using Sage.Configuration;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Sage.Diagnostics;
using System;
using System.IO;

namespace Sage.Data.CRE.Internal
{
    public class CoreConnection : ICREConnectionInitializer
    {
        public void InitializeConnection(CRESession session, IConnectionInfo connection)
        {
            try
            {
                // The folder is resolved from a tspath URL rather than taken from the session.
                string globalFolder = PathRegistrar.ResolveUrl("tspath://accounting.applicationdata/accounting/global");
                string qymFileName = Path.Combine(globalFolder, "MASTER.QYM");
                string qymDataDirectory = Path.Combine(Path.Combine(globalFolder, "PVData"), "MASTER_QYM");
                // A file without its data directory, or a directory without its file, counts as
                // missing. The leftover half is removed before the file is recreated.
                if (!Directory.Exists(qymDataDirectory) || !File.Exists(qymFileName))
                {
                    if (Directory.Exists(qymDataDirectory))
                    {
                        Directory.Delete(qymDataDirectory, true);
                    }
                    if (File.Exists(qymFileName))
                    {
                        File.Delete(qymFileName);
                    }
                    (new DataAccessor(connection)).ExecuteNonQueryCommand("Create File \"MASTER.QYM\" with \"QYM.DCT\"");
                }
            }
            catch (Exception exception)
            {
                EventLogger.LogException(exception);
            }
            // This block still runs if the QYM block threw, because that exception was caught and
            // logged above.
            try
            {
                string globalFolder = PathRegistrar.ResolveUrl("tspath://accounting.applicationdata/accounting/global");
                string qlmFileName = Path.Combine(globalFolder, "MASTER.QLM");
                string qlmDataDirectory = Path.Combine(Path.Combine(globalFolder, "PVData"), "MASTER_QLM");
                if (!Directory.Exists(qlmDataDirectory) || !File.Exists(qlmFileName))
                {
                    if (Directory.Exists(qlmDataDirectory))
                    {
                        Directory.Delete(qlmDataDirectory, true);
                    }
                    if (File.Exists(qlmFileName))
                    {
                        File.Delete(qlmFileName);
                    }
                    (new DataAccessor(connection)).ExecuteNonQueryCommand("Create File \"MASTER.QLM\" with \"QLM.DCT\"");
                }
            }
            catch (Exception exception)
            {
                EventLogger.LogException(exception);
            }
            try
            {
                string globalFolder = PathRegistrar.ResolveUrl("tspath://accounting.applicationdata/accounting/global");
                // CHANGE.QCM is only created when the EnableQCM file exists. Without that file,
                // this block does nothing and any existing CHANGE.QCM is left as it is.
                if (File.Exists(Path.Combine(globalFolder, "EnableQCM")))
                {
                    string qcmFileName = Path.Combine(globalFolder, "CHANGE.QCM");
                    string qcmDataDirectory = Path.Combine(Path.Combine(globalFolder, "PVData"), "CHANGE_QCM");
                    if (!Directory.Exists(qcmDataDirectory) || !File.Exists(qcmFileName))
                    {
                        if (Directory.Exists(qcmDataDirectory))
                        {
                            Directory.Delete(qcmDataDirectory, true);
                        }
                        if (File.Exists(qcmFileName))
                        {
                            File.Delete(qcmFileName);
                        }
                        (new DataAccessor(connection)).ExecuteNonQueryCommand("Create File \"CHANGE.QCM\" with \"QCM.DCT\"");
                    }
                }
            }
            catch (Exception exception)
            {
                // As in the blocks above, the exception is logged and swallowed, so
                // InitializeConnection returns normally whatever failed.
                EventLogger.LogException(exception);
            }
        }
    }
}
