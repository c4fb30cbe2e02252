// Stand-in for Rhino.Licensing's exceptions (the library is not served): a licence that is missing, not validly signed or expired.
using System;

namespace Rhino.Licensing
{
    public class RhinoLicensingException : Exception
    {
        public RhinoLicensingException(string message)
            : base(message)
        {
        }
    }

    public class LicenseNotFoundException : RhinoLicensingException
    {
        public LicenseNotFoundException(string message)
            : base(message)
        {
        }
    }

    public class LicenseExpiredException : RhinoLicensingException
    {
        public LicenseExpiredException(string message)
            : base(message)
        {
        }
    }
}
