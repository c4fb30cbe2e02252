/*
 * Login request body holding a user id and a password, both marked required for model validation.
 */
using System.ComponentModel.DataAnnotations;

namespace VelreLor.Mobile.WebAPI.Models.Authentication
{
    public class Credentials
    {
        [Required]
        public string userid { get; set; }

        [Required]
        public string password { get; set; }
    }
}
