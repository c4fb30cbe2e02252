/*
 * Holds a relative folder path ending in a backslash, and an XML configuration file name.
 */
namespace Sage.Constants
{
    public class WizardConstants
    {

        public const string CONFIGFOLDER = "CRE\\ConfigurationWizard\\";
        public const string CONFIGFILENAME = "ConfigurationWizard.xml";
    }
}
