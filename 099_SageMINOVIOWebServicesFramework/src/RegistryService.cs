/*
 * Reads string values from a subkey of HKEY_LOCAL_MACHINE. Each successful read is cached for the
 * life of the process in a static Hashtable keyed by subkey path plus value name, so later
 * registry changes go unseen. A missing subkey throws RegistryKeyNotFoundException and a missing
 * or blank value throws RegistryKeyEmptyException. Neither failure is cached, so every later call
 * tries again.
 */
using System;

using Microsoft.Win32;

using System.Collections;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class RegistryService
    {
        private static Hashtable keyValuePairs = new Hashtable();

        public static string GetRegistryValue(string hive, string key)
        {
			if ( string.IsNullOrEmpty(hive) )
            {
                throw new System.ArgumentNullException("hive");
            }
            else if (string.IsNullOrEmpty(key))
            {
                throw new System.ArgumentNullException("key");
            }
            
			string returnValue = string.Empty;
            // Subkey SOFTWARE\App with value Url gives the cache key SOFTWARE\App\Url.
            string mapKey = hive + @"\" + key;

            RegistryKey windowsRegistry = null;
            object registryValue = null;

            if( !keyValuePairs.ContainsKey(mapKey) )
            {
				try
				{
                    windowsRegistry = Registry.LocalMachine.OpenSubKey(hive);
					if (windowsRegistry == null)
					{
                        throw new RegistryKeyNotFoundException("Tried to retrive " + hive + " from the registry but it doesnt exist.");
					}
					// A missing value yields the string.Empty default rather than null, so it is
					// reported below as blank.
					registryValue = windowsRegistry.GetValue(key, string.Empty);
				}
				finally
				{
					if (windowsRegistry != null)
					{
						windowsRegistry.Close();
					}
				}

                returnValue = registryValue.ToString();
			
                if ( returnValue.Length < 1 )
                {
                    throw new RegistryKeyEmptyException("Tried to retrive " + mapKey + " from the registry but the value was blank.");
                }

                keyValuePairs.Add(mapKey, returnValue);
            }
            

            return keyValuePairs[mapKey].ToString();
        }
    }

    public class RegistryKeyNotFoundException : Exception
    {
        public RegistryKeyNotFoundException(string message) : base(message)
        {
        }
    }

    public class RegistryKeyEmptyException : Exception
    {
        public RegistryKeyEmptyException(string message)
            : base(message)
        {
        }
    }
}
