using System;
using System.Collections.Generic;

namespace VelreLor.DppApi.DTO.RFIs
{
    /// <summary>
    /// Contains all the information about a RFI in Sage 300
    /// </summary>
    public class PJRFIGetResponseDTO
    {
        /// <summary>
        /// The monetary amount of the change in cost
        /// </summary>
        public string Amount { get; set; }

        /// <summary>
        /// <para>The Project Administrator's answer to the RFI's question</para>
        /// </summary>
        public string Answer { get; set; }

        /// <summary>
        /// Indicates who answered the RFI
        /// </summary>
        public string AnsweredBy { get; set; }

        /// <summary>
        /// Indicates when the RFI was answered by the PA
        /// </summary>
        public DateTime? AnsweredDate { get; set; }

        /// <summary>
        /// Identifies additional parties that should get copies of the RFI.
        /// This is an array of IDs of other contacts we'd need to represent in the UI.
        /// </summary>
        public IEnumerable<string> CC { get; set; }

        /// <summary>
        /// Identifies the Change Request associated with the RFI if there is one.
        /// </summary>
        public long ChangeRequestIndex { get; set; }

        /// <summary>
        /// Contains all the custom fields (and their values) that are associated with the object
        /// </summary>
        public IDictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// The date that the RFI was created and issued
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// Gets the date the object was last updated.  Used mainly for concurrency purposes and error handling
        /// when two or more users are trying to edit an RFI.
        /// </summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// This is a user-defined item referencing where the response to the RFI can be located in the project documentation.
        /// </summary>
        public string DrawingReference { get; set; }

        /// <summary>
        /// Indicates the date the RFI was forwarded by a third party to the PA for an answer.
        /// </summary>
        public DateTime? ForwardedDate { get; set; }

        /// <summary>
        /// Identifies the third party (such as an architect, engineer, or specification writer)
        /// to whom the Project Administrator forwarded the RFI.
        /// </summary>
        public IEnumerable<string> ForwardedTo { get; set; }

        /// <summary>
        /// Gets the space pro database row index of the object. Used as the unique identifier of the object.
        /// </summary>
        public long Index { get; set; }

        /// <summary>
        /// Indicates whether a Close RFI transaction has been performed on the RFI
        /// </summary>
        public bool IsClosed { get; set; }

        /// <summary>
        /// Indicates whether the RFI’s answer will impact a job’s costs.
        /// This field links the RFI with a change request, which the user can then
        /// edit the cost impact information accordingly
        /// </summary>
        public bool IsCostImpacting { get; set; }

        /// <summary>
        /// Indicates whether the RFI’s answer will impact a job’s schedule.
        /// This field links the RFI with a change request, which the user can then
        /// edit the time impact information accordingly
        /// </summary>
        public bool IsScheduleImpacting { get; set; }

        /// <summary>
        /// <para>Contains any additional notes the RFI may contain. Will be displayed in a textarea in the UI</para>
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// <para>User-defined number of the RFI to the PA. May be automatically generated.</para>
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Identifies the job with which the RFI is associated.
        /// </summary>
        public long PjJob { get; set; }

        /// <summary>
        /// <para>a free form text that the person creating contains the question to be answered by the PA</para>
        /// </summary>
        public string Question { get; set; }

        /// <summary>
        /// <para>Indicates who received the RFI.</para>
        /// </summary>
        public string ReceivedFrom { get; set; }

        /// <summary>
        /// <para>An identifier for the party who sent the RFI to the PA.</para>
        /// </summary>
        public string ReceivedNumber { get; set; }

        /// <summary>
        /// Indicates the date the RFI was received by PA
        /// </summary>
        public DateTime? RequiredBy { get; set; }

        /// <summary>
        /// <para>Indicates the date the RFI was returned to the submitter by the PA.</para>
        /// </summary>
        public DateTime? ReturnedDate { get; set; }

        /// <summary>
        /// Identifies the documentation that is associated with the RFI.
        /// </summary>
        public string SpecSection { get; set; }
        /// <summary>
        /// Indicates the status of the RFI; i.e., issued, received, forwarded, answered, returned, or closed.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Indicates the subject matter of the RFI.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Indicates who submitted the RFI.
        /// </summary>
        public string SubmittedBy { get; set; }

        /// <summary>
        /// Indicates the number of days the job’s completion could be delayed as a result of complying with the RFI.
        /// </summary>
        public string TimeImpact { get; set; }

        /// <summary>
        /// Identifies the party to whom the RFI was sent.
        /// </summary>
        public string To { get; set; }

        /// <summary>
        /// Indicates how soon the answer to the RFI is required.
        /// </summary>
        public string Urgency { get; set; }

    }
}
