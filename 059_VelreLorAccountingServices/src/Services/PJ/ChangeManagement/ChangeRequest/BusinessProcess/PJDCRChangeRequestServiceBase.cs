/*
 * Moves a change request to a new status and keeps its per-stage price fields in step with that
 * move. Callers pass either a status string, which MapChangeRequestStatus turns into a short code,
 * or the code itself, and both paths end in the short overload. That overload records the
 * old-minus-new code difference, stores the new status, then copies Total_Price into the price
 * field matching the new status. A positive difference also zeroes the fields filled by later
 * cases, while the denied and voided cases act only for specific differences.
 */
namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
	using VelreLor.AccountingCore.Entities;

	/// <summary>
	/// The PJDCRChangeRequestServiceBase class.
	/// </summary>
	public abstract class PJDCRChangeRequestServiceBase
	{
		/// <summary>
		/// Updates the change request status.
		/// </summary>
		/// <param name="changeRequest">The change request.</param>
		/// <param name="newCRStatus">The change request state.</param>
		protected void UpdateChangeRequestStatus(PJChangeRequest changeRequest, string newCRStatus)
		{
			// Delegates to the short overload, so a string that matches no known status ends up
			// handled as Pending.
			this.UpdateChangeRequestStatus(changeRequest, this.MapChangeRequestStatus(newCRStatus));
		}

		/// <summary>
		/// Updates the change request status.
		/// </summary>
		/// <param name="changeRequest">The change request.</param>
		/// <param name="newCRStatus">The change request state.</param>
		protected void UpdateChangeRequestStatus(PJChangeRequest changeRequest, short newCRStatus)
		{
			// Computed before Status is overwritten so it compares old against new; after the
			// assignment it would always be zero. For example, an old code of 5 and a new code of
			// 2 give 3.
			var osValueDelta = changeRequest.Status - newCRStatus;

			// Change state
			if (changeRequest.Status != newCRStatus)
			{
				changeRequest.Status = newCRStatus;
			}

			// Update relevant prices
			switch (newCRStatus)
			{
				case PJChangeRequest.PJCRStatus_Pending:
					changeRequest.Not_Issued_Price = changeRequest.Total_Price;

					// A positive difference means the new code is lower than the old one, so
					// prices filled by the following cases are cleared.
					if (osValueDelta > 0)
					{
						changeRequest.Potential_CO_Price = 0;
						changeRequest.CO_Request_Price = 0;
						changeRequest.Verbal_Okay_Price = 0;
						changeRequest.Approved_Price = 0;
					}

					break;

				case PJChangeRequest.PJCRStatus_Potential:
					changeRequest.Potential_CO_Price = changeRequest.Total_Price;

					if (osValueDelta > 0)
					{
						changeRequest.CO_Request_Price = 0;
						changeRequest.Verbal_Okay_Price = 0;
						changeRequest.Approved_Price = 0;
					}

					break;

				case PJChangeRequest.PJCRStatus_COsubmitted:
					changeRequest.CO_Request_Price = changeRequest.Total_Price;

					if (osValueDelta > 0)
					{
						changeRequest.Verbal_Okay_Price = 0;
						changeRequest.Approved_Price = 0;
					}

					break;

				case PJChangeRequest.PJCRStatus_Verbal:
					changeRequest.Verbal_Okay_Price = changeRequest.Total_Price;

					if (osValueDelta > 0)
					{
						changeRequest.Approved_Price = 0;
					}

					break;

				case PJChangeRequest.PJCRStatus_CODenied:
					// Only these two differences fill Not_Issued_Price; any other move into this
					// status leaves every price unchanged.
					if (osValueDelta == -7)
					{
						changeRequest.Not_Issued_Price = changeRequest.Total_Price;
					}

					if (osValueDelta == -1)
					{
						changeRequest.Not_Issued_Price = changeRequest.Total_Price;
					}

					break;

				case PJChangeRequest.PJCRStatus_Voided:
					// Because the difference is old minus new, -5 means the new code is five above
					// the old one; any other difference besides -8 changes no price.
					if (osValueDelta == -8)
					{
						changeRequest.Not_Issued_Price = changeRequest.Total_Price;
					}

					if (osValueDelta == -5)
					{
						changeRequest.Approved_Price = changeRequest.Total_Price;
					}

					break;

				// These three statuses share one branch that sets only Approved_Price and clears
				// nothing.
				case PJChangeRequest.PJCRStatus_Approved:
				case PJChangeRequest.PJCRStatus_Complete:
				case PJChangeRequest.PJCRStatus_Invoiced:
					changeRequest.Approved_Price = changeRequest.Total_Price;
					break;
			}
		}

		/// <summary>
		/// Maps the change request status.
		/// </summary>
		/// <param name="status">The change request status.</param>
		/// <returns>The mapped status.</returns>
		private short MapChangeRequestStatus(string status)
		{
			short newStatus;
			switch (status)
			{
				case PJChangeRequest.PJCRStatus_STRING_Approved:
					newStatus = PJChangeRequest.PJCRStatus_Approved;
					break;
				case PJChangeRequest.PJCRStatus_STRING_Complete:
					newStatus = PJChangeRequest.PJCRStatus_Complete;
					break;
				case PJChangeRequest.PJCRStatus_STRING_Invoiced:
					newStatus = PJChangeRequest.PJCRStatus_Invoiced;
					break;
				case PJChangeRequest.PJCRStatus_STRING_Denied:
					newStatus = PJChangeRequest.PJCRStatus_CODenied;
					break;
				case PJChangeRequest.PJCRStatus_STRING_DeniedNotBilled:
					newStatus = PJChangeRequest.PJCRStatus_Voided;
					break;
				case PJChangeRequest.PJCRStatus_STRING_PotentialCO:
					newStatus = PJChangeRequest.PJCRStatus_Potential;
					break;
				case PJChangeRequest.PJCRStatus_STRING_COSubmitted:
					newStatus = PJChangeRequest.PJCRStatus_COsubmitted;
					break;
				case PJChangeRequest.PJCRStatus_STRING_Verbal:
					newStatus = PJChangeRequest.PJCRStatus_Verbal;
					break;
				// Any string matching none of the listed constants falls here and maps silently to
				// Pending instead of raising an error.
				default:
					newStatus = PJChangeRequest.PJCRStatus_Pending;
					break;
			}

			return newStatus;
		}
	}
}
