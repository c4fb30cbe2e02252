using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Input for saving change request notes; DateTimeStamp is nullable so the header stamp can be
    /// omitted.
    /// </summary>
    public class PJDCRChangeRequestNotesSaveDTO
    {
        /// <summary>
        /// Index of the Change Request which stored notes.
        /// </summary>
        public double ChangeRequestIndex { get; set; }

        /// <summary>
        /// Note data.
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Date/Timestamp of the Change Request.
        /// </summary>
        public DateTime? DateTimeStamp { get; set; }
    }

    /// <summary>
    /// Returns the saved notes with the stamp the caller should send on its next save.
    /// </summary>
    public class PJDCRChangeRequestNotesSaveOutputDTO
    {
        /// <summary>
        /// Note data.
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Date/Timestamp of the Change Request.
        /// </summary>
        public DateTime? DateTimeStamp { get; set; }
    }
}
