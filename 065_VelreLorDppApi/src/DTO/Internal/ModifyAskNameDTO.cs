/*
 * Holds an AskName flag together with a numeric file code and extension.
 */
namespace VelreLor.DppApi.DTO.Internal
{
    public class ModifyAskNameDTO
    {
        public bool AskName { get; set; }
        public int FileCode { get; set; }
        public string FileExtension { get; set; }
    }
}
