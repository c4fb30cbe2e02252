/*
 * Records audit log entries for account setup, using the account master metadata and "Account"
 * labels. Changed values pass through as given. Added and deleted lists become triples with the
 * missing side set to null, so one routine can build the row change and write it.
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
	public class AuditGLRepository : IAuditRepository
	{
		private string _fileName;

		public AuditGLRepository()
		{
			var loader = new MetaDataLoader();
			var mdt = loader.GetMetaData("GLM_MASTER_ACCOUNT");
			// Looked up once per instance and upper-cased before being set on every entry.
			_fileName = mdt.FileName.ToUpperInvariant();
		}

		public void AuditChanged(string account, IList<Tuple<string, string, string>> changedvalues)
		{
			AuditAccountChangesInternal(account, "changed", changedvalues);
		}

		public void AuditDeleted(string account, IList<Tuple<string, string>> deletedvalues)
		{
			AuditAccountChangesInternal(account, "deleted", deletedvalues.Select(src => new Tuple<string, string, string>(src.Item1, src.Item2, null)).ToList());
		}

		public void AuditAdded(string account, IList<Tuple<string, string>> addedvalues)
		{
			AuditAccountChangesInternal(account, "added", addedvalues.Select(src => new Tuple<string, string, string>(src.Item1, null, src.Item2)).ToList());
		}

		private void AuditAccountChangesInternal(string account, string changeType, IList<Tuple<string, string, string>> changes)
		{
			// A call with no account or no changes returns without logging, so an empty audit
			// entry is never written.
			if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(changeType) || changes == null || changes.Count == 0)
			{
				return;
			}

			//Create the entry
			AuditRowChange aAuditEntry = new AuditRowChange();
			aAuditEntry.FileName = _fileName;
			aAuditEntry.ChangeType = changeType;
			aAuditEntry.Table = "Account";

			aAuditEntry.NewRow();
			// The account is the only key on the row; every triple becomes a changed column in
			// input order.
			aAuditEntry.AddKey("Account", account);

			foreach (var change in changes)
			{
				aAuditEntry.AddChangedColumn(change.Item1, change.Item2, change.Item3);
			}

			// For example, changing account 1200 gives the message "Account 1200 was changed.";
			// the Task is "Account Setup" and the row change XML becomes the details.
			Log.CreateEntry(string.Format(CultureInfo.InvariantCulture, "Account {0} was {1}.", account, changeType), LogType.DataLogging,
					LogSeverity.Normal, "Account Setup", aAuditEntry.CreateXml(), LogDetailsStyleSheet.AuditSetup);
		}
	}
}
