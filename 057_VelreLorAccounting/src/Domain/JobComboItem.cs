/*
 * Holds a job's number, description and status for list and combo display, and JobDisplayMember
 * joins the first two into one label.
 */
using System;

namespace VelreLor.Accounting.Domain
{
	public class JobComboItem : IJobComboItem
	{
		#region IJobComboItem Members

		private string _Job;
		[UseSectionedComparerForSort]
		public string Job
		{
			get { return _Job; }
			set { _Job = value; }
		}

		private string _Description;
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		private short _Status;
		public short Status
		{
			get { return _Status; }
			set { _Status = value; }
		}

		public string JobDisplayMember
		{
			// string.Format prints a null argument as empty, so a null description with job "100"
			// gives " (100)".
			get
			{
				// As VendorComboItem's: description "Main Street" with job "100" gives "Main Street (100)".
				return string.Format("{0} ({1})", _Description, _Job);
			}
		}
		#endregion
	}
}
