/*
 * Holds a user's identity details and a lazily created claims collection, and strips domain parts
 * from account names.
 */
using System;
using System.Collections.ObjectModel;

namespace VelreLor.Mobile.WebAPI.Models
{
    public class UserInfo
    {
        private Collection<NameValue> _claims;

        public string CREVersion { get; set; }

        public string AdIdentity { get; set; }

        public string  IxvafenCREUser { get; set; }

        public string Email { get; set; }

        public string Username { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// Created on first read, so Claims is never null. There is no setter, so callers add
        /// entries to the returned collection.
        /// </summary>
        public Collection<NameValue> Claims { get { if (_claims == null){ _claims = new Collection<NameValue>();} return _claims; }}

        /// <summary>
        /// A user counts as valid only with a non-blank IxvafenCREUser.
        /// </summary>
        public bool IsValidUser { get { return !string.IsNullOrWhiteSpace(IxvafenCREUser); } }

        /// <summary>
        /// When both separators appear, the @ cut works on the original username, so DOM\abc@host
        /// becomes DOM\abc. Blank input gives an empty string.
        /// </summary>
        public static string NameFromAdUserName(string username)
        {
            //Get just the actual username
            //  DOMAIN\JoeUser => JoeUser
            //  JoeUser@Domain => JoeUser
            string name = string.Empty;

            if (!string.IsNullOrWhiteSpace(username))
            {
                name = username;
                int index = username.IndexOf("\\", StringComparison.OrdinalIgnoreCase);
                if (index >= 0)  // found it
                {
                    name = username.Substring(index + 1);
                }

                index = username.IndexOf("@", StringComparison.OrdinalIgnoreCase);
                if (index >= 0)  // found it
                {
                    name = username.Substring(0, index);
                }
            }

            return name;
        }
    }
}
