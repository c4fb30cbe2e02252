using System.Collections.Generic;

namespace VelreLor.Mobile.WebAPI
{
    /// <summary>
    /// Holds any context information that is needed for a request.
    /// </summary>
    public class RequestContext : IRequestContext
    {

        /// <summary>
        /// The name of the database the request works against.
        /// </summary>
        public string DatabaseName
        {
            get;
            set;
        }

        /// <summary>
        /// A map of names to file names, kept with the request.
        /// </summary>
        public IDictionary<string, string> FileNameDictionary
        {
            get;
            set;
        }
    }
}
