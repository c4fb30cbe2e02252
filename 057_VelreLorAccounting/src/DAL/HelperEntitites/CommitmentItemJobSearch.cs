/*
 * Carries a commitment, an item number and a job as plain settable properties behind
 * ICommitmentItemJobSearch, with no checks, so values pass through unchanged. Being internal, only
 * this assembly can create it.
 */
using System;
using VelreLor.Accounting.DAL;

namespace VelreLor.Accounting.DAL.HelperEntitites
{
    internal class CommitmentItemJobSearch : ICommitmentItemJobSearch
    {
        #region Private Variables
        private string _Commitment;
        /// <summary>
        /// UInt16 limits item numbers to the range 0 through 65535.
        /// </summary>
        private UInt16 _ItemNumber;
        private string _Job;
        #endregion //Private Variables

        #region ICommitmentItemJobSearch Members

        public string Commitment
        {
            get
            {
                return _Commitment;
            }
            set
            {
                _Commitment = value;
            }
        }

        public UInt16 ItemNumber
        {
            get
            {
                return _ItemNumber;
            }
            set
            {
                _ItemNumber = value;
            }
        }

        public string Job
        {
            get
            {
                return _Job;
            }
            set
            {
                _Job = value;
            }
        }

        #endregion //ICommitmentItemJobSearch Members
    }
}
