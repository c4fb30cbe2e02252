/*
 * Plain data holder for a license record: key, token, Online and Deleted flags and an optional
 * last-refresh time.
 */
namespace MelsaLor.Framework.Models
{
    public class LicenseSetting
    {
        public LicenseSetting() { }
        public System.Guid Id { get; set; }
        public bool Online { get; set; }
        public bool Deleted { get; set; }
        public string LicenseKey { get; set; }
        public string Token { get; set; }
        public System.DateTime? LastRefresh { get; set; }
    }
}
