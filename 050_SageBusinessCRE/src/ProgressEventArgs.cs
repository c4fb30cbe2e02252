/*
 * Carries a message and a percentage from a long-running operation to its event handlers. Both
 * values are set once in the constructor and are read-only afterwards.
 */
using System;

namespace Sage.Business.CRE
{
    /// <summary>
    /// Event used report progress of long running methods.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        #region Member Variables

        private int _progressPercent;
        private string _text;

        #endregion

        #region Properties

        public int ProgressPercent
        {
            get { return _progressPercent; }
        }

        public string Text
        {
            get { return _text; }
        }

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// The percentage is not range-checked, so handlers receive whatever value the caller
        /// passes.
        /// </summary>
        public ProgressEventArgs(string text, int progressPercent)
        {
            _text = text;
            _progressPercent = progressPercent;
        }

        #endregion

    }
}
