using System;
using System.Collections.Generic;
using System.ServiceModel;
using RemotePrintCommonInterface;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Asks the RemotePrint service at the given endpoint for the report work.
    /// </summary>
    public class ReportService : IReportService
    {
        /// <summary>
        /// Prints the entity's report design to a PDF, with the entity id as the report's parameter.
        /// </summary>
        public void GenerateReport(EntityReferenceDTO dto, string reportDesignPath, string outputReportPath, string remotePrintEndPoint,
            string dataFolder, string userId, string password)
        {
            Call(remotePrintEndPoint, remotePrint =>
            {
                remotePrint.GeneratePdf(dataFolder, userId, password, dto.EntityId, reportDesignPath, outputReportPath);
                return true;
            });
        }

        public IList<ReportParameterDTO> GetParameterList(string dataFolder, string reportFile, string remotePrintEndPoint)
        {
            return Call(remotePrintEndPoint, remotePrint => remotePrint.RetrieveReportParameters(dataFolder, reportFile));
        }

        public bool ValidateReport(string reportFile, string remotePrintEndPoint)
        {
            return Call(remotePrintEndPoint, remotePrint => remotePrint.ValidateReport(reportFile));
        }

        /// <summary>
        /// Opens a channel to RemotePrint (basic HTTP binding, as its host serves it) for one call.
        /// </summary>
        internal static T Call<T>(string remotePrintEndPoint, Func<RemotePrintWCFService.IRemotePrint, T> call)
        {
            var factory = new ChannelFactory<RemotePrintWCFService.IRemotePrint>(new BasicHttpBinding(), remotePrintEndPoint);
            try
            {
                var result = call(factory.CreateChannel());
                factory.Close();
                return result;
            }
            catch
            {
                factory.Abort();
                throw;
            }
        }
    }
}
