/*
 * Reads string settings from appSettings, falling back to the registry, and parses them into typed
 * values. Both lookup methods cache their hits in one shared, lock-protected Hashtable keyed by
 * the bare setting name. Once a key is cached, either method returns that string without rereading
 * config or registry. The typed getters go through GetValue, which requires a non-blank result and
 * turns parse failures into ApplicationException carrying the key and raw value.
 */
namespace Sage.MINOVIO.WebServices.Framework
{
    using System;
    using System.Globalization;
    using System.Configuration;
    using System.Collections;

    using Sage.MINOVIO.WebServices.Resources;

    public class ConfigurationService
    {
		/// <summary>
		/// Only non-null results from config, or non-empty results from config or registry, are
		/// added. Misses are therefore retried on every call.
		/// </summary>
		private static Hashtable keyValuePairs = new Hashtable();
        public static string GetConfigFileValue(string key)
        {
            if ( key == null || key == String.Empty )
            {
                return String.Empty;
            }			
			string returnValue = String.Empty;
			try
			{
				lock(keyValuePairs.SyncRoot)
				{
					if (keyValuePairs.ContainsKey(key))
					{
						returnValue = keyValuePairs[key].ToString();
					}
					else //key not found in hashtable, so we'll add it
					{
						try
						{
                            returnValue = System.Configuration.ConfigurationManager.AppSettings[key];
							if (returnValue != null) 
							{
								keyValuePairs.Add(key, returnValue);
							}
						}
						catch (Exception ex)
						{
							// Config read errors are logged and swallowed here. returnValue is
							// still String.Empty, so the method returns an empty string instead of
							// throwing.
							Logger.Error(Strings.CouldNotRetrieveFromConfig, ex);
						}
					}
				}
				if (returnValue == null)
				{
					return String.Empty;
				}
				return returnValue;
			}
			catch(Exception ex)
			{
				Logger.Error(String.Format(Strings.UnableRetrieveKeyValueException, key, ex.Message), ex);
				throw new System.ApplicationException(String.Format(Strings.UnableRetrieveKeyValueException, key, ex.Message), ex);
			}
        }

        public static string GetValueFromConfigOrRegistry(string key)
        {
            if ( key == null || key == String.Empty )
            {
                return String.Empty;
            }

			string returnValue = String.Empty;

			try
			{
                lock ( keyValuePairs.SyncRoot )
				{
                    if ( keyValuePairs.ContainsKey(key) )
					{
						returnValue = keyValuePairs[key].ToString();
					}
					else  //key not found in hashtable, so we'll add it
					{
                        returnValue = System.Configuration.ConfigurationManager.AppSettings[key];

                        // Here an empty appSettings value counts as missing and the registry is
                        // tried. An empty string already cached by GetConfigFileValue, however, is
                        // returned from the cache without that fallback.
                        if ( returnValue != null && returnValue.Length > 0 )
						{
							keyValuePairs.Add(key, returnValue);
                        }
                        else
                        {
                            // RegistryService throws when the subkey or value is missing or blank,
                            // and the outer catch wraps that in ApplicationException.
                            returnValue = RegistryService.GetRegistryValue(@"SOFTWARE\Sage\SageWebServices", key);

							if (returnValue.Length > 0)
							{
								keyValuePairs.Add(key, returnValue);
							}
							else
							{
								Logger.Error(string.Format(Strings.UnableRetrieveKeyValueConfig, key));
							}
						}
					}
				}//END:SyncRoot


				if (returnValue == null)
				{
					return String.Empty;
				}
				else
				{
					return returnValue;
				}
			}
			catch(Exception ex)
			{
				// Every failure, registry misses included, is logged and rethrown as
				// ApplicationException with the original as inner exception.
				Logger.Error(String.Format(Strings.UnableRetrieveKeyValueException, key, ex.Message), ex);

				throw new System.ApplicationException(String.Format(Strings.UnableRetrieveKeyValueException, key, ex.Message), ex);
			}
        }


        public static int GetInt(string key)
        {
            string value = GetValue(key);

            try
            {
                // Uses the invariant culture, so "1234" parses but "1,234" and "12.0" throw, as
                // does any value beyond the Int32 range.
                return Int32.Parse(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                Logger.Error(String.Format(Strings.ConfigItemNotParseable, key, value));

                throw new System.ApplicationException(String.Format(Strings.ConfigItemNotParseable, key, value));
            }
        }

        public static string GetString(string key)
        {
            return GetValue(key);
        }

        public static bool GetBoolean(string key)
        {
            string value = GetValue(key);

            try
            {
                // Boolean.Parse accepts only "true" or "false" in any case, with surrounding
                // whitespace allowed; "1" or "yes" throw.
                return Boolean.Parse(value);
            }
            catch
            {
                throw new System.ApplicationException("The requested configuration item \"" + key + "\" could not be parsed as an BOOLEAN. The value returned from configuration was \"" + value + "\".");
            }
        }

        public static double GetDouble(string key)
        {
            string value = GetValue(key);

            try
            {
                // With the invariant culture, "1.5" gives 1.5 on any server locale. "1,5" is read
                // with ',' as a thousands separator and gives 15.
                return Double.Parse(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new System.ApplicationException("The requested configuration item \"" + key + "\" could not be parsed as an DOUBLE. The value returned from configuration was \"" + value + "\".");
            }
        }

        private static string GetValue(string key)
        {
            if ( key == null || key.Length < 1 )
            {
                throw new System.ArgumentNullException(key);
            }

            string returnVal = GetValueFromConfigOrRegistry(key);

            if ( returnVal == null )
            {
                throw new System.ApplicationException("The requested configuration item \"" + key + "\" does not exist.");
            }

            // A whitespace-only value counts as absent, so every typed getter rejects blank
            // settings with the same message.
            if( returnVal.Trim().Length < 1 )
            {
                throw new System.ApplicationException("The requested configuration item \"" + key + "\" does not exist.");
            }

            return returnVal;
        }

    }
}
