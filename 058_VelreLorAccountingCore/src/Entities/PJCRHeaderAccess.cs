using System;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;

using Newtonsoft.Json;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a change-request header: one double, Change_Request_Index.
    /// </summary>
    public class PJDCRHeaderKey
    {
        public double Change_Request_Index { get; set; }
    }
    /// <summary>
    /// Change-request header record. Each property setter stores the value and then raises a change
    /// notification under that property's own name.
    /// </summary>
    public class PJDCRHeader : EntityBaseNotesAndAttachments<PJDCRHeaderKey>
    {
        #region local data
        /// <summary>
        /// Column storage as a single struct field behind the properties.
        /// </summary>
        private struct PJDCRHeaderData
        {
            internal double Change_Request_Index;
            /// <summary>
            /// Raw short; nothing here limits it to the types listed on the Type property.
            /// </summary>
            internal Int16 Type;
            internal double Job_Index;
            internal string Job;
            internal double Change_Order_Index;
            internal string Number;
            internal string Description;
            internal DateTime? Date;
            internal DateTime? SoV_Send_Date;
            /// <summary>
            /// Raw short, unchecked; the property comment lists 0 to 4 as Pending through Closed.
            /// </summary>
            internal Int16 Status;
            /// <summary>
            /// Raw short; the property comment lists 0 None, 1 recognised as change orders are
            /// processed, 2 recognised immediately.
            /// </summary>
            internal Int16 Actual_Revenue_Status;
            /// <summary>
            /// Raw short; the property comment lists 0 None, 1 Detailed, 2 Direct Input.
            /// </summary>
            internal Int16 Pricing_Method;
            /// <summary>
            /// Total_Estimate and Total_Price are plain stored values; nothing in this class works
            /// them out or keeps them in step.
            /// </summary>
            internal double Total_Estimate;
            internal double Total_Price;
            internal Int16 Estimate_Status;
            internal DateTime? Estimate_Send_Date;
            internal string Cc;
            internal string Estimate_Path;
            internal string Operator_Stamp;
            /// <summary>
            /// Non-nullable; holds DateTime.MinValue until it is set.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Zero-initialised: numbers 0, strings and nullable dates null.
        /// </summary>
        private PJDCRHeaderData _data;

        public override PJDCRHeaderKey PrimaryKey
        {
            // A new key is returned on each read; editing that copy does not change this record.
            get => new PJDCRHeaderKey
            {
                Change_Request_Index = this.Change_Request_Index
            };
            set
            {
                // The assignment raises a Change_Request_Index notification, then PrimaryKey
                // raises its own.
                Change_Request_Index = value.Change_Request_Index;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        #endregion local data

        #region Properties

        /// <summary>
        /// Gets or sets the The Key for the record is a reference to the Change Request Index field.
        /// </summary>
        public double Change_Request_Index { get => _data.Change_Request_Index; set { _data.Change_Request_Index = value; OnPropertyChanged(nameof(Change_Request_Index)); } }

        /// <summary>
        /// The following type description was used by the original code.
        /// -->Gets or sets the Type. Enumerated as:.. . . <a href="javascript: Type();"> Contract . . <a href="javascript: Type()"> | Extra . . <a href="javascript: Type()"> | Change Request Misc. . . <a href="javascript: Type()"> | Back Charge . .<br>.. . If the Type is Contract the value in the Job field can be entered or edited by the user..&lt;br&gt;.. . If the type is Extra the user must select a Extra from the list..&lt;br&gt;
        /// </summary>
        public Int16 Type { get => _data.Type; set { _data.Type = value; OnPropertyChanged(nameof(Type)); } }

        /// <summary>
        /// Gets or sets the Job Index
        /// </summary>
        public double Job_Index { get => _data.Job_Index; set { _data.Job_Index = value; OnPropertyChanged(nameof(Job_Index)); } }

        /// <summary>
        /// Gets or sets the Job
        /// </summary>
        public string Job { get => _data.Job; set { _data.Job = value; OnPropertyChanged(nameof(Job)); } }

        /// <summary>
        /// Gets or sets the Change_Order_Index
        /// </summary>
        public double Change_Order_Index { get => _data.Change_Order_Index; set { _data.Change_Order_Index = value; OnPropertyChanged(nameof(Change_Order_Index)); } }

        /// <summary>
        /// Gets or sets the Number
        /// </summary>
        public string Number { get => _data.Number; set { _data.Number = value; OnPropertyChanged(nameof(Number)); } }

        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        public string Description { get => _data.Description; set { _data.Description = value; OnPropertyChanged(nameof(Description)); } }

        /// <summary>
        /// Gets or sets the Date
        /// </summary>
        public DateTime? Date { get => _data.Date; set { _data.Date = value; OnPropertyChanged(nameof(Date)); } }

        /// <summary>
        /// Gets or sets the SoV Send Date
        /// </summary>
        public DateTime? SoV_Send_Date { get => _data.SoV_Send_Date; set { _data.SoV_Send_Date = value; OnPropertyChanged(nameof(SoV_Send_Date)); } }

        /// <summary>
        /// The following status description was used by the original code.
        /// -->Gets or sets the Status. Enumerated as:.. . . <a href="javascript: Status();">  0 - Pending . . <a href="javascript: Status();">  1 - Pricing . . <a href="javascript: Status();">  2 - Approved . . <a href="javascript: Status();">  3 - Voided . . <a href="javascript: Status();">  4 - Closed
        /// </summary>
        public Int16 Status { get => _data.Status; set { _data.Status = value; OnPropertyChanged(nameof(Status)); } }

        /// <summary>
        /// The following actual_revenue_status description was used by the original code.
        /// -->Gets or sets the Actual_Revenue_Status. Enumerated as:.. . . <a href="javascript: Actual_Revenue_Status();">  0 - None. . . <a href="javascript: Actual_Revenue_Status();">  1 - Recognize As Change Orders Processed (manually from contracts revenue screen). . . <a href="javascript: Actual_Revenue_Status();">  2 - Recognize Immediately
        /// </summary>
        public Int16 Actual_Revenue_Status { get => _data.Actual_Revenue_Status; set { _data.Actual_Revenue_Status = value; OnPropertyChanged(nameof(Actual_Revenue_Status)); } }

        /// <summary>
        /// The following method description was used by the original code.
        /// -->Gets or sets the Pricing_Method. Enumerated as:.. . . <a href="javascript: Pricing_Method();">  0 - None. . . <a href="javascript: Pricing_Method();">  1 - Detailed. . . <a href="javascript: Pricing_Method();">  2 - Direct Input
        /// </summary>
        public Int16 Pricing_Method { get => _data.Pricing_Method; set { _data.Pricing_Method = value; OnPropertyChanged(nameof(Pricing_Method)); } }

        /// <summary>
        /// Gets or sets the Total Estimate
        /// </summary>
        public double Total_Estimate { get => _data.Total_Estimate; set { _data.Total_Estimate = value; OnPropertyChanged(nameof(Total_Estimate)); } }

        /// <summary>
        /// Gets or sets the Total Price
        /// </summary>
        public double Total_Price { get => _data.Total_Price; set { _data.Total_Price = value; OnPropertyChanged(nameof(Total_Price)); } }

        /// <summary>
        /// Gets or sets the Estimate_Status
        /// </summary>
        public Int16 Estimate_Status { get => _data.Estimate_Status; set { _data.Estimate_Status = value; OnPropertyChanged(nameof(Estimate_Status)); } }

        /// <summary>
        /// Gets or sets the Estimate Send Date
        /// </summary>
        public DateTime? Estimate_Send_Date { get => _data.Estimate_Send_Date; set { _data.Estimate_Send_Date = value; OnPropertyChanged(nameof(Estimate_Send_Date)); } }

        /// <summary>
        /// Gets or sets the Cc
        /// </summary>
        public string Cc { get => _data.Cc; set { _data.Cc = value; OnPropertyChanged(nameof(Cc)); } }

        /// <summary>
        /// Gets or sets the Estimate Path
        /// </summary>
        public string Estimate_Path { get => _data.Estimate_Path; set { _data.Estimate_Path = value; OnPropertyChanged(nameof(Estimate_Path)); } }

        /// <summary>
        /// Gets or sets the Operator who created the record.
        /// </summary>
        public string Operator_Stamp { get => _data.Operator_Stamp; set { _data.Operator_Stamp = value; OnPropertyChanged(nameof(Operator_Stamp)); } }

        /// <summary>
        /// Gets or sets the Date and Time stamp for when the record was created.
        /// </summary>
        public override DateTime DateTimeStamp { get => _data.DateTimeStamp; set { _data.DateTimeStamp = value; OnPropertyChanged(nameof(DateTimeStamp)); } }

        /// <summary>
        /// Gets or sets the Row Id for the record.
        /// </summary>
        public override string Row_ID { get => _data.Row_ID; set { _data.Row_ID = value; OnPropertyChanged(nameof(Row_ID)); } }

        /// <summary>
        /// Gets or sets the row version id for the record.
        /// </summary>
        public string Row_Version { get => _data.Row_Version; set { _data.Row_Version = value; OnPropertyChanged(nameof(Row_Version)); } }

        /// <summary>
        /// Gets or sets the Attachments.
        /// </summary>
        public override ArrayList Links { get; set; }

        /// <summary>
        /// Gets or sets the User defined notes for the record.
        /// </summary>
        public override string Notes { get; set; }
        #endregion Properties
    }

	/// <summary>
	/// Index numbers of the change request record (CE) in the project data file, named by their fields; the same numbers PJChangeRequestDataMapper reads by.
	/// </summary>
	public enum PJDCRHeaderKeyNum {
		PJDCRHeaderKeyByCEID = 0,
		PJDCRHeaderKeyByCEJOBIDCESORTNCESEQ = 31,
		PJDCRHeaderKeyByCEJOBIDCERFCCESORTNCESEQ = 32,
		PJDCRHeaderKeyByCEJOBIDCESRCCESRCNMCESORTNCESEQ = 33,
		PJDCRHeaderKeyByCEJOBIDCESSCESORTNCESEQ = 34,
		PJDCRHeaderKeyByCEJOBCESORTNCESEQ = 41,
		PJDCRHeaderKeyByCECOIDCEID = 46,
		PJDCRHeaderKeyByCEJOBCEID = 47,
		PJDCRHeaderKeyByCEJOBIDCEID = 48,
		PJDCRHeaderKeyByCEJOBIDCENUMCEID = 53,
		PJDCRHeaderKeyByCEJOBIDCESEQ = 54,
		PJDCRHeaderKeyByCEJOBIDCESORTNCEID = 56,
		PJDCRHeaderKeyByCEJOBIDCESTATCESORTNCESEQ = 57,
		PJDCRHeaderKeyByCESTATCEJOBIDCESORTNCESEQ = 58,
		PJDCRHeaderKeyByCEJOBIDCECOIDCESORTNCESEQ = 62,
		PJDCRHeaderKeyByCEJOBIDCERFIIDCESORTNCEID = 64,
		PJDCRHeaderKeyByCERWID = 91,
		PJDCRHeaderKeyByCERWVR = 92,
	}
}
