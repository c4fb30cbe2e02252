/*
 * WCF service contract that clients call remotely. It echoes text and starts an application with a
 * working directory, macro and credentials. It reads, updates and ends that application's status.
 * It checks printers and directory access, and renders report designs to PDF or Excel with
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RemotePrintCommonInterface;

namespace RemotePrintWCFService
{
	[ServiceContract]
	public interface IRemotePrint
	{
		[OperationContract]
		string Echo(string value);

		[OperationContract]
		string Execute(string app, string workingDirectory, string macro, string userID, string password);

		[OperationContract]
		Byte[] GetStatus(string appID);

		/// <summary>
		/// Status is keyed here by an int process ID, while GetStatus and Terminate take a string
		/// application ID.
		/// </summary>
		[OperationContract]
		void UpdateStatus(int PID, byte[] status);

		[OperationContract]
		void Terminate(string appID);

        [OperationContract]
        bool IsPrinterValid(string printerName);

		[OperationContract]
		bool IsDirectoryAccessible(string path);

		[OperationContract]
		void GeneratePdf(string dataFolder, string userId, string password, string entityId, string reportDesignPath, string reportOutputPath);

		[OperationContract]
		void GenerateSQLReportAsPdf(string datafolder, string reportfile, string pdffile, IList<ReportParameterDTO> parms);

		[OperationContract]
		void GenerateSQLReportAsExcel(string datafolder, string reportfile, string excelfile, IList<ReportParameterDTO> parms);

		[OperationContract]
		bool ValidateReport(string designFilePath);

		[OperationContract]
		IList<ReportParameterDTO> RetrieveReportParameters(string datafolder, string designFilePath);
	}//end IRemotePrint
}
