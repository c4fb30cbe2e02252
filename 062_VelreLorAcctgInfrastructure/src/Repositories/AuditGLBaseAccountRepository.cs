/*
 * Writes audit log entries for base account setup changes. Each public method turns its field list
 * into triples of field, old value and new value, and passes them to one shared routine. That
 * routine builds an AuditRowChange keyed by the base account and logs it as data logging with the
 * audit setup stylesheet. Added values get a null old value, and deleted values get a null new
 * value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using Sage.Data.CRE;
using Sage.Logging;
using Sage.Logging.Audit;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class AuditGLBaseAccountRepository : IAuditRepository
	{
		private string _fileName;

		public AuditGLBaseAccountRepository()
		{
			var loader = new MetaDataLoader();
			var mdt = loader.GetMetaData("GLM_MASTER_BASE_ACCOUNT");
			// The metadata file name is stored once, in upper case, and stamped on every audit
			// entry.
			_fileName = mdt.FileName.ToUpperInvariant();
		}

		public void AuditChanged(string baseAccount, IList<Tuple<string, string, string>> changedvalues)
		{
			AuditBaseAccountChangesInternal(baseAccount, "changed", changedvalues);
		}

		public void AuditDeleted(string baseAccount, IList<Tuple<string, string>> deletedvalues)
		{
			AuditBaseAccountChangesInternal(baseAccount, "deleted", deletedvalues.Select(src => new Tuple<string, string, string>(src.Item1, src.Item2, null)).ToList());
		}

		public void AuditAdded(string baseAccount, IList<Tuple<string, string>> addedvalues)
		{
			AuditBaseAccountChangesInternal(baseAccount, "added", addedvalues.Select(src => new Tuple<string, string, string>(src.Item1, null, src.Item2)).ToList());
		}

		private void AuditBaseAccountChangesInternal(string baseAccount, string changeType, IList<Tuple<string, string, string>> changes)
		{
			// Nothing is logged for a blank account or change type, or for a null or empty change
			// list.
			if (string.IsNullOrEmpty(baseAccount) || string.IsNullOrEmpty(changeType) || changes == null || changes.Count == 0)
			{
				return;
			}

			//Create the entry
			AuditRowChange aAuditEntry = new AuditRowChange();
			aAuditEntry.FileName = _fileName;
			aAuditEntry.ChangeType = changeType;
			aAuditEntry.Table = "Base Account";

			aAuditEntry.NewRow();
			// The base account is the row's only key; each triple becomes a changed column, in the
			// order given.
			aAuditEntry.AddKey("Base Account", baseAccount);

			foreach (var change in changes)
			{
				aAuditEntry.AddChangedColumn(change.Item1, change.Item2, change.Item3);
			}

			// For example, adding base account 4000 gives the title "Base Account 4000 was
			// added.", formatted with the invariant culture.
			Log.CreateEntry(string.Format(CultureInfo.InvariantCulture, "Base Account {0} was {1}.", baseAccount, changeType), LogType.DataLogging,
					LogSeverity.Normal, "Base Account Setup", aAuditEntry.CreateXml(), LogDetailsStyleSheet.AuditSetup);
		}
	}
}
