// Stands in for the PEP client's PEPAsynchCommon.PEPResult: the outcome handed to the caller's completion handler.
namespace PEPAsynchCommon
{
    public class PEPResult
    {
        /// <summary>The preview file the client wrote, or null when none was asked for.</summary>
        public string PreviewPath { get; set; }
    }
}
