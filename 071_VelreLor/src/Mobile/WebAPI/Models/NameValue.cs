/*
 * Plain, settable pair of name and value strings.
 */
using System.Web;

namespace VelreLor.Mobile.WebAPI.Models
{
    public class NameValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
