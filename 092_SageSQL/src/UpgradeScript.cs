using System;
using System.Diagnostics;
using Sage.PersistentStorage.Interfaces;

namespace Sage.SQL
{
	/// <summary>
	/// An upgrade script identified by its version and sentry.
	/// </summary>
	[DebuggerDisplay("Filename={Filename}")]
	public class UpgradeScript
	{
		/// <summary>
		/// Version of the script
		/// </summary>
		public Database.Version Version { get; set; }

		/// <summary>
		/// Sentry of the script
		/// </summary>
		public Guid Sentry { get; set; }

		/// <summary>
		/// The name of the script
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The path of the script
		/// </summary>
		public string Filename { get; set; }

		/// <summary>
		/// The SQL command text to execute
		/// </summary>
		public string Contents { get; set; }

		/// <summary>
		/// Parses version information from a resource name.
		/// </summary>
		/// <param name="resourceName">The resource name.</param>
		/// <returns>An UpgradeScript object if the resource name provided was properly formatted and versioned, otherwise null if not an script/.</returns>
		/// <exception cref="System.ArgumentNullException">resourceName is null.</exception>
		/// <exception cref="System.ArgumentException">If the resource name given was not in a valid format.</exception>
		public static UpgradeScript Parse(string resourceName)
		{
			if (resourceName == null) throw new ArgumentNullException("resourceName");

			UpgradeScript result = null;

			// The extension is dropped case-insensitively before splitting, so "…¦Name.SQL" yields
			// the name "Name".
			if (resourceName.EndsWith(".sql", StringComparison.OrdinalIgnoreCase))
			{
				resourceName = resourceName.Substring(0, resourceName.Length - 4);
			}

			// The separator is the broken bar '¦', not the pipe '|'. A name with no separator is
			// not a script and returns null.
			string[] arguments = resourceName.Split(new char[] { '¦' });
			if (arguments.Length > 1)
			{
				Database.Version version;
				Guid sentry;
				string name = String.Empty;

				int temp;
				// A leading digit picks the Version-first layout. Substring throws when the first
				// part is empty.
				if (int.TryParse(arguments[0].Substring(0, 1), out temp)
					&& Database.Version.TryParse(arguments[0], out version))
				{
					if (Guid.TryParse(arguments[1], out sentry))
					{
						// Extra parts after the name are ignored.
						if (arguments.Length >= 3)
						{
							name = arguments[2];
						}
						result = new UpgradeScript(){ Version = version, Sentry = sentry, Name = name, };
					}
					else
					{
						throw new ArgumentException("resourceName must be Version¦Guid, Version¦Guid¦Name, or Name¦Version¦Guid", "resourceName");
					}
				}
				else
				if (Database.Version.TryParse(arguments[1], out version))
				{
					if (arguments.Length >= 3 && Guid.TryParse(arguments[2], out sentry))
					{
						name = arguments[0];
						result = new UpgradeScript(){ Version = version, Sentry = sentry, Name = name, };
					}
					else
					{
						throw new ArgumentException("resourceName must be Version¦Guid, Version¦Guid¦Name, or Name¦Version¦Guid", "resourceName");
					}
				}
			}

			// Null when there is only one part, or when neither the first nor the second part
			// parses as a version.
			return result;
		}
	}
}
