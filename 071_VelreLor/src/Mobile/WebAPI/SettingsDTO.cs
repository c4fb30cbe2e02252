using System.Collections.Generic;

namespace VelreLor.Mobile.WebAPI
{
    /// <summary>
    /// The obsolete setting builder for our controllers; any new enpoints should have a contract expected in the request payload.
    /// </summary>
    public class SettingsDTO
    {
        public string MachineName
        {
            get;
            set;
        }

        public string ProductName
        {
            get;
            set;
        }

        public string SettingName
        {
            get;
            set;
        }

        /// <summary>
        /// The user whose setting is looked up or deleted.
        /// </summary>
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// A map of names to file names sent with the request; it is null when the caller leaves it
        /// out.
        /// </summary>
        public IDictionary<string, string> FileNameDictionary
        {
            get;
            set;
        }
    }
}
