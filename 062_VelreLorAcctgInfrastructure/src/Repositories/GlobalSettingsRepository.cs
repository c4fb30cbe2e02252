/*
 * Reads settings from INI files through the Windows GetPrivateProfileString call: TSWIN.INI in the
 * data folder, or ts.ini in the application data folder for "Accounting". The public two-argument
 * GetValue picks the file from the "Preferences Storage" value in the General section of ts.ini,
 * which is read once and cached. A value of "1" selects ts.ini, "2" selects TSWIN.INI, and
 * anything else returns an empty string.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using Sage.Configuration;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GlobalSettingsRepository : IGlobalSettingsRepository
    {
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        private readonly string _dataFolder;
        private string _settingsLocation;

        private string SettingsLocation
        {
            get
            {
                // An empty result is cached as well, since only null triggers a reread.
                if (_settingsLocation == null)
                {
                    _settingsLocation = GetTSValue("General", "Preferences Storage");
                }

                return _settingsLocation;
            }
        }
        
        public GlobalSettingsRepository(IPervasiveConnect pc)
        {
            _dataFolder = pc.dataFolder;
        }

        public string GetDataFolder()
        {
            return _dataFolder;
        }

        public string GetTSWinValue(string section, string key)
        {
            return GetValue(String.Format("{0}\\TSWIN.INI", _dataFolder), section, key);
        }

        public string GetTSValue(string section, string key)
        {
            var settingsLocation = Path.Combine(Paths.Accounting.ApplicationDataFolderItem("Accounting"), "ts.ini");
            return GetValue(settingsLocation, section, key);
        }

        public string GetValue(string section, string key)
        {
            string value = string.Empty;
            if (SettingsLocation.Equals("1"))
            {
                value = GetTSValue(section, key);
            }
            else if (SettingsLocation.Equals("2"))
            {
                value = GetTSWinValue(section, key);
            }

            return value;
        }

        private static string GetValue(string file, string section, string key)
        {
            // The buffer holds 256 characters, so longer values come back truncated; a zero
            // return, meaning nothing was copied, gives the empty default.
            StringBuilder sb = new StringBuilder(256);
            string returnValue = string.Empty;
            
            if (GetPrivateProfileString(section, key, returnValue, sb, 256, file) == 0)
            {
                return returnValue;
            }

            return sb.ToString();
        }
		
    }
}
