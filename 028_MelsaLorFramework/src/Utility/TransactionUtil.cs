/*
 * Runs an action inside a TransactionScope when an ambient transaction already exists or a new
 * scope is forced. Otherwise it runs the action with no scope.
 */
using System;
using System.Transactions;

namespace MelsaLor.Framework.Utility
{
    public static class TransactionUtil
    {
        public static void QueryUnderTransactionScope(this Action action,
            IsolationLevel isolationLevel = IsolationLevel.ReadCommitted, 
            TransactionScopeOption scopeOption = TransactionScopeOption.Required,
            int? commandTimeout = null,
            bool alwayCreateNewTransactionScope = false,
            bool enableLogging = false)
        {
            if (System.Transactions.Transaction.Current != null || alwayCreateNewTransactionScope)
            {
                // commandTimeout is in seconds and falls back to AppConfig.CommandTimeout. It
                // becomes the scope's timeout.
                commandTimeout = commandTimeout ?? AppConfig.CommandTimeout;

                TransactionOptions option = new TransactionOptions();
                option.IsolationLevel = isolationLevel;
                option.Timeout = TimeSpan.FromSeconds(commandTimeout.Value);

                // With the default Required option and an ambient transaction present, the scope
                // joins that transaction instead of starting a new one.
                using (TransactionScope scope = new TransactionScope(scopeOption, option))
                {
                    if (enableLogging)
                    {
                        System.Diagnostics.Trace.TraceInformation("Transaction scope ({0}, {1}) opened.", isolationLevel, scopeOption);
                    }
                    action();
                    // Complete runs only if action returns. An exception skips it, so disposing
                    // the scope does not commit.
                    scope.Complete();
                }
            }
            else
            {
                //just run the action
                action();
            }
        }
    }
}
