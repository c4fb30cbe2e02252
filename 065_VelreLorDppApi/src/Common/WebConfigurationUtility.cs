using System;
using System.Web.Configuration;

namespace VelreLor.DppApi.Common
{
    public class WebConfigurationUtility
    {
        public static bool ShouldSupplyFullException
        {
            get
            {
                // Use custom error settings to determine a web performing 
                // eg. Local development (Full Exception Logging On)
                //     Staging (Full Exception Logging Off)
                //     Production (Full Exception Logging Off)

                var shouldSupplyFullException = false;
                try
                {
                    // Opens the root web.config on every read, so callers pay a configuration load
                    // each time.
                    var configuration = WebConfigurationManager.OpenWebConfiguration("/");
                    var section = configuration.GetSection("system.web/customErrors") as CustomErrorsSection;

                    if (section != null)
                    {
                        // Only Off yields full detail; On and RemoteOnly both count as hiding it.
                        switch (section.Mode)
                        {
                            case CustomErrorsMode.Off:
                                {
                                    shouldSupplyFullException = true;
                                    break;
                                }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure reading configuration falls back to hiding detail.
                    shouldSupplyFullException = false;
                }

                return shouldSupplyFullException;
            }
        }
    }
}
