using Microsoft.Win32;

namespace Sage.Configuration
{
	/// <summary>
	/// Reads the values of one registry key (under Mono, its file-backed registry).
	/// </summary>
	public class RegistryHelper
	{
		public RegistryHelper(RegistryHive hive, string keyName)
		{
			_hive = hive;
			_keyName = keyName;
		}

		/// <summary>
		/// Gets a value of the key as text; null when the key or the value is missing.
		/// </summary>
		public string GetKeyValue(string valueName)
		{
			using (RegistryKey root = RegistryKey.OpenBaseKey(_hive, RegistryView.Default))
			using (RegistryKey key = root.OpenSubKey(_keyName))
			{
				object value = key == null ? null : key.GetValue(valueName);
				return value == null ? null : value.ToString();
			}
		}

		private readonly RegistryHive _hive;
		private readonly string _keyName;
	}
}
