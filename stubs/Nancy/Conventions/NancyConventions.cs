// Stand-in for Nancy's NancyConventions: the static content folders the host serves before routing.
using System;
using System.Collections.Generic;

namespace Nancy.Conventions
{
    public class NancyConventions
    {
        public NancyConventions()
        {
            StaticContentsConventions = new List<Func<NancyContext, string, Response>>();
        }

        /// <summary>Each takes the request and the application's root folder and answers with a file, or null.</summary>
        public IList<Func<NancyContext, string, Response>> StaticContentsConventions { get; private set; }
    }
}
