namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// This enum denotes a type of a document. Used in differentiating between a Change Request, a RFI, a Transmittal,
    /// and other document types.
    /// </summary>
    public enum PJDocumentType
    {
        /// <summary>
        /// Invalid or not-specified document type
        /// </summary>
        Default = 0,

        /// <summary>
        /// Request for information
        /// </summary>
        RFI,

        /// <summary>
        /// Submittal
        /// </summary>
        Submittals,

        /// <summary>
        /// Transmittal
        /// </summary>
        Transmittals,

        /// <summary>
        /// Meeting minutes
        /// </summary>
        MeetingMinutes,

        /// <summary>
        /// Meeting minutes item
        /// </summary>
        MeetingMinutesItem,

        /// <summary>
        /// Meeting minutes attendee
        /// </summary>
        MeetingMinutesAttendee,

        /// <summary>
        /// Drawing log
        /// </summary>
        DrawingLog,

        /// <summary>
        /// Correspondence
        /// </summary>
        Correspondence,

        /// <summary>
        /// Change request
        /// </summary>
        ChangeRequest,

        /// <summary>
        /// Change request change order detail
        /// </summary>
        ChangeRequestDetail,

        /// <summary>
        /// Change order
        /// </summary>
        ChangeOrder,

        /// <summary>
        /// Commitment change order
        /// </summary>
        CommitmentChangeOrder,

        /// <summary>
        /// Commitment change order detail
        /// </summary>
        CommitmentChangeOrderDetail,

        /// <summary>
        /// Field report
        /// </summary>
        FieldReport,

        /// <summary>
        /// Field report equipment
        /// </summary>
        FieldReportEquipment,

        /// <summary>
        /// Field report event
        /// </summary>
        FieldReportEvent,

        /// <summary>
        /// Field report extra
        /// </summary>
        FieldReportExtra,

        /// <summary>
        /// Field report labor
        /// </summary>
        FieldReportLabor,

        /// <summary>
        /// Field report material
        /// </summary>
        FieldReportMaterial,

        /// <summary>
        /// Field report subcontractor
        /// </summary>
        FieldReportSubcontractor,

        /// <summary>
        /// Field report visitor
        /// </summary>
        FieldReportVisitor,

        /// <summary>
        /// Field report work activity
        /// </summary>
        FieldReportWorkActivities,

        // The names the document type helpers use for the same types.
        Rfi = RFI,
        Submittal = Submittals,
        Equipment = FieldReportEquipment,
        Event = FieldReportEvent,
        Extra = FieldReportExtra,
        Labor = FieldReportLabor,
        Material = FieldReportMaterial,
        Subcontractor = FieldReportSubcontractor
    }
}
