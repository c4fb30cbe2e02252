/*
 * Runs caller-supplied work on a BackgroundWorker and identifies each run by a Guid cookie
 * returned to the caller. Two static dictionaries, guarded by one lock, map cookie to worker and
 * worker to the run's settings. Both entries are added before the worker starts and removed after
 * completion. The worker's DoWork, ProgressChanged and RunWorkerCompleted events all go to shared
 * static handlers, which look up the settings and forward to the caller's delegates with the
 * cookie as sender. The caller uses that cookie to report progress and to request or check
 * cancellation. While a run is active the parent's cursor shows AppStarting and the listed
 * controls are disabled; completion restores both.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sage.Windows.Forms.Controls
{
    public static class BackgroundWorkerHelper
    {
        /// <summary>
        /// One lock covers both dictionaries, so the two maps change together.
        /// </summary>
        private static object _syncRoot = new Object();
        private static Dictionary<Guid, BackgroundWorker> _backgroundWorkersByCookie = new Dictionary<Guid, BackgroundWorker>();
        private static Dictionary<BackgroundWorker, BackgroundWorkerInfo> _backgroundWorkers = new Dictionary<BackgroundWorker, BackgroundWorkerInfo>();

        /// <summary>
        /// Read-only record of one run's cookie, parent control, delegates, and the controls to
        /// re-enable at completion.
        /// </summary>
        private sealed class BackgroundWorkerInfo
        {
            private Guid _cookie;
            private Control _parent;
            private DoWorkEventHandler _doWorkEventHandler;
            private ProgressChangedEventHandler _progressChangedEventHandler;
            private RunWorkerCompletedEventHandler _runWorkerCompletedEventHandler;
            private ReadOnlyCollection<Control> _controlsToDisableDuringWork;

            public BackgroundWorkerInfo(Guid cookie,
                Control parent,
                DoWorkEventHandler doWorkEventHandler,
                ProgressChangedEventHandler progressChangedEventHandler,
                RunWorkerCompletedEventHandler runWorkerCompletedEventHandler,
                ReadOnlyCollection<Control> controlsToDisableDuringWork)
            {
                _cookie = cookie;
                _parent = parent;
                _doWorkEventHandler = doWorkEventHandler;
                _progressChangedEventHandler = progressChangedEventHandler;
                _runWorkerCompletedEventHandler = runWorkerCompletedEventHandler;
                _controlsToDisableDuringWork = controlsToDisableDuringWork;
            }

            public Guid Cookie
            {
                get { return _cookie; }
            }

            public Control Parent
            {
                get { return _parent; }
            }

            public DoWorkEventHandler DoWorkEventHandler
            {
                get { return _doWorkEventHandler; }
            }

            public ProgressChangedEventHandler ProgressChangedEventHandler
            {
                get { return _progressChangedEventHandler; }
            }

            public RunWorkerCompletedEventHandler RunWorkerCompletedEventHandler
            {
                get { return _runWorkerCompletedEventHandler; }
            }

            public ReadOnlyCollection<Control> ControlsToDisableDuringWork
            {
                get { return _controlsToDisableDuringWork; }
            }
        }

        public static Guid DoWorkAsync(Control parent,
            DoWorkEventHandler doWorkEventHandler,
            object threadFunctionArgument)
        {
            // The shorter overloads fill missing arguments with null delegates and, in the end, an
            // empty control list.
            return DoWorkAsync(parent, doWorkEventHandler, threadFunctionArgument, null, null);
        }
        public static Guid DoWorkAsync(Control parent,
            DoWorkEventHandler doWorkEventHandler,
            object threadFunctionArgument,
            RunWorkerCompletedEventHandler runWorkerCompletedEventHandler)
        {
            return DoWorkAsync(parent, doWorkEventHandler, threadFunctionArgument, runWorkerCompletedEventHandler, null);
        }

        public static Guid DoWorkAsync(Control parent,
            DoWorkEventHandler doWorkEventHandler,
            object threadFunctionArgument,
            RunWorkerCompletedEventHandler runWorkerCompletedEventHandler,
            ProgressChangedEventHandler progressChangedEventHandler)
        {
            // An empty list, not null, so the loops that disable and re-enable controls simply do
            // nothing.
            return DoWorkAsync(parent, doWorkEventHandler, threadFunctionArgument, runWorkerCompletedEventHandler, progressChangedEventHandler, new List<Control>().AsReadOnly());
        }

        /// <summary>
        /// controlsToDisableDuringWork must not be null here, since it is enumerated both at start
        /// and at completion.
        /// </summary>
        public static Guid DoWorkAsync(Control parent,
            DoWorkEventHandler doWorkEventHandler,
            object threadFunctionArgument,
            RunWorkerCompletedEventHandler runWorkerCompletedEventHandler,
            ProgressChangedEventHandler progressChangedEventHandler,
            ReadOnlyCollection<Control> controlsToDisableDuringWork)
        {
            // Each call gets a fresh Guid, so concurrent runs get separate keys and the Add calls
            // below do not collide.
            Guid cookie = Guid.NewGuid();

            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            // Progress reporting is enabled only when a progress handler exists; calling
            // ReportProgress for a run without one makes BackgroundWorker throw
            // InvalidOperationException.
            worker.WorkerReportsProgress = progressChangedEventHandler != null;
            worker.DoWork += OnDoWork;
            worker.ProgressChanged += OnProgressChanged;
            worker.RunWorkerCompleted += OnRunWorkerCompleted;

            BackgroundWorkerInfo info = new BackgroundWorkerInfo(cookie,
                parent,
                doWorkEventHandler,
                progressChangedEventHandler,
                runWorkerCompletedEventHandler,
                controlsToDisableDuringWork);

            // Registration must happen before RunWorkerAsync, because OnDoWork looks the worker up
            // on the worker thread and a missing entry would throw KeyNotFoundException.
            lock (_syncRoot)
            {
                _backgroundWorkers.Add(worker, info);
                _backgroundWorkersByCookie.Add(cookie, worker);
            }

            if (parent != null)
            {
                // The cursor goes on the top-level form when there is one, otherwise on the parent
                // itself; OnRunWorkerCompleted resets the same target.
                if (parent.TopLevelControl != null)
                {
                    parent.TopLevelControl.Cursor = Cursors.AppStarting;
                }
                else
                {
                    parent.Cursor = Cursors.AppStarting;
                }
            }

            foreach (Control control in controlsToDisableDuringWork)
            {
                control.Enabled = false;
            }

            worker.RunWorkerAsync(threadFunctionArgument);

            return cookie;
        }

        /// <summary>
        /// An unknown or finished cookie is ignored. Cancellation is only a request: the work
        /// delegate has to poll IsCancellationPending and stop by itself.
        /// </summary>
        public static void CancelWorkAsync(Guid cookie)
        {
            lock (_syncRoot)
            {
                if (_backgroundWorkersByCookie.ContainsKey(cookie))
                {
                    BackgroundWorker worker = _backgroundWorkersByCookie[cookie];
                    worker.CancelAsync();
                }
            }
        }

        public static void ReportProgress(Guid cookie, int percentProgress)
        {
            lock (_syncRoot)
            {
                // Unlike the cancellation methods, an unknown or finished cookie throws
                // KeyNotFoundException from the dictionary indexer.
                BackgroundWorker worker = _backgroundWorkersByCookie[cookie];
                worker.ReportProgress(percentProgress);
            }
        }

        public static void ReportProgress(Guid cookie, int percentProgress, object userState)
        {
            lock (_syncRoot)
            {
                BackgroundWorker worker = _backgroundWorkersByCookie[cookie];
                worker.ReportProgress(percentProgress, userState);
            }
        }

        public static bool IsCancellationPending(Guid cookie)
        {
            bool result = false;
            lock (_syncRoot)
            {
                // Returns false both when no cancellation was requested and when the cookie is
                // unknown.
                if (_backgroundWorkersByCookie.ContainsKey(cookie))
                {
                    BackgroundWorker worker = _backgroundWorkersByCookie[cookie];
                    result = worker.CancellationPending;
                }
            }
            return result;
        }

        /// <summary>
        /// A run counts as running from DoWorkAsync until OnRunWorkerCompleted has finished calling
        /// the completion delegate.
        /// </summary>
        public static bool IsAsyncWorkRunning(Guid cookie)
        {
            bool result = false;
            lock (_syncRoot)
            {
                result = _backgroundWorkersByCookie.ContainsKey(cookie);
            }
            return result;
        }

        private static BackgroundWorkerInfo GetBackgroundWorkerInfo(BackgroundWorker backgroundWorker)
        {
            BackgroundWorkerInfo info = null;
            lock (_syncRoot)
            {
                info = _backgroundWorkers[backgroundWorker];
            }
            return info;
        }

        private static void OnDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorkerInfo info = GetBackgroundWorkerInfo(sender as BackgroundWorker);
            if (info.DoWorkEventHandler != null)
            {
                // The cookie replaces the worker as sender. The delegate sets e.Result or e.Cancel
                // on these same args, and the worker carries them on to RunWorkerCompleted.
                info.DoWorkEventHandler(info.Cookie, e);
            }
        }

        private static void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorkerInfo info = GetBackgroundWorkerInfo(sender as BackgroundWorker);
            if (info.ProgressChangedEventHandler != null)
            {
                info.ProgressChangedEventHandler(info.Cookie, e);
            }
        }

        private static void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorkerInfo info = GetBackgroundWorkerInfo(sender as BackgroundWorker);
            // UI state is restored before the completion delegate runs, so that delegate can
            // disable controls again or change the cursor without being overridden.
            if (info.Parent != null)
            {
                if (info.Parent.TopLevelControl != null)
                {
                    info.Parent.TopLevelControl.Cursor = Cursors.Default;
                }
                else
                {
                    info.Parent.Cursor = Cursors.Default;
                }
            }

            foreach (Control control in info.ControlsToDisableDuringWork)
            {
                control.Enabled = true;
            }

            if (info.RunWorkerCompletedEventHandler != null)
            {
                info.RunWorkerCompletedEventHandler(info.Cookie, e);
            }

            // Entries are removed only after the completion delegate returns, so inside that
            // delegate IsAsyncWorkRunning(cookie) still returns true.
            lock (_syncRoot)
            {
                _backgroundWorkers.Remove(sender as BackgroundWorker);
                _backgroundWorkersByCookie.Remove(info.Cookie);
            }
        }
    }
}
