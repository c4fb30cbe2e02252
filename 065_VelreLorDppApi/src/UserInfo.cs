/*
 * Plain user data holders. NameValue holds claim pairs, and UserInfo holds identity fields, a
 * lazily created claims list and a helper that strips the domain part from an AD user name.
 */
using System;
using System.Collections.ObjectModel;

namespace VelreLor.DppApi
{
    public class NameValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
    
    public class UserInfo
    {
        private Collection<NameValue> _claims = null;

        public string CREVersion { get; set; }

        public string AdIdentity { get; set; }

        public string ValreVioUser { get; set; }

        public string Email { get; set; }

        public string Username { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public Collection<NameValue> Claims
        {
            get
            {
                // Created on first read, so Claims is never null and callers can add to it
                // directly.
                if (_claims == null)
                {
                    _claims = new Collection<NameValue>();
                }

                return _claims; 
            }
        }

        public bool IsValidUser
        {
            get
            {
                // Validity depends only on ValreVioUser having non-whitespace text; the other
                // fields are not checked.
                return !string.IsNullOrWhiteSpace(ValreVioUser);
            }
        }

        /// <summary>
        /// "DOMAIN\bob" gives "bob", and "bob@corp" gives "bob". For "D\bob@corp", the @ rule runs
        /// last, giving "D\bob". Input with neither character is returned as it is.
        /// </summary>
        public static string NameFromAdUserName(string username)
        {
            // Null, empty or whitespace input returns an empty string.
            string name = string.Empty;

            if (!string.IsNullOrWhiteSpace(username))
            {
                name = username;
                var pos = username.IndexOf(@"\", StringComparison.OrdinalIgnoreCase);
                if (pos >= 0)
                {
                    name = username.Substring(pos + 1);
                }

                // Searches the original username again, not name. So "@corp" gives an empty
                // string: the @ sits at index 0, and Substring(0, 0) is empty.
                pos = username.IndexOf(@"@", StringComparison.OrdinalIgnoreCase);
                if (pos >= 0)
                {
                    name = username.Substring(0, pos);
                }
            }

            return name;
        }
    }
}
