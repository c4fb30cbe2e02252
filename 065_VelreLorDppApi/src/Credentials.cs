/*
 * Login request body whose two fields must both be present to pass model validation.
 */
using System.ComponentModel.DataAnnotations;

namespace VelreLor.DppApi
{
    public class Credentials
    {
        [Required]
        public string userid { get; set; }
        [Required]
        public string password { get; set; }
    }
}
