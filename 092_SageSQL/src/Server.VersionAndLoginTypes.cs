/*
 * Nested types of Server describe SQL Server versions, authentication modes, logins and database
 * file specifications. VersionInformation normalizes version numbers so that two-part and
 * four-part forms compare alike. It then maps any version onto the latest first release in a fixed
 * table that does not exceed it. FileSpecification turns one file's name, path, size and growth
 * into a parenthesized clause, prefixed with PRIMARY when requested, for database-creation SQL.
 */
using Sage.Diagnostics;
using Sage.ExtensionMethods;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Security.Principal;

namespace Sage.SQL
{
    public sealed partial class Server : IServer, IDisposable
    {    
        public class VersionInformation
        {
            // https://support.microsoft.com/en-us/help/321185/how-to-determine-the-version-edition-and-update-level-of-sql-server-an/
            public VersionInformation(Version version, string description,
                ReleaseType type)
            {
                Version = CleanVersion(version);
                Description = description;
                Type = type;
            }

            public VersionInformation(Version version, Version fileVersion, string description,
                ReleaseType type)
            {
                Version = CleanVersion(version);
                // Kept exactly as given, unlike Version, so a missing build or revision here stays
                // -1.
                FileVersion = fileVersion;
                Description = description;
                Type = type;
            }

            /// <summary>
            /// Only this overload sets Recommended; the other two leave it false.
            /// </summary>
            public VersionInformation(Version version, string description, ReleaseType type, bool recommended)
            {
                Version = CleanVersion(version);
                Description = description;
                Type = type;
                Recommended = recommended;
            }

            public Version Version { get; set; }
            public Version FileVersion { get; set; }
            public string Description { get; set; }
            public ReleaseType Type { get; set; }
            public bool Recommended { get; set; }
            public bool Supported { get; set; }

            public enum ReleaseType
            {
                Unknown,
                CommunityTechnologyPreview,
                ReleaseCandidate,
                ReleaseToManufacturing,
                HotFix,
                ServicePack,
                CumulativeUpdate,
                GeneralDistributionPackage,
                QuickFixEngineering
            }

            // The first release (RTM) of each SQL Server version.
            private static readonly VersionInformation[] knownVersions =
            {
                new VersionInformation(new Version(10, 0, 1600, 22), "SQL Server 2008 RTM", ReleaseType.ReleaseToManufacturing),
                new VersionInformation(new Version(10, 50, 1600, 1), "SQL Server 2008 R2 RTM", ReleaseType.ReleaseToManufacturing),
                new VersionInformation(new Version(11, 0, 2100, 60), "SQL Server 2012 RTM", ReleaseType.ReleaseToManufacturing),
                new VersionInformation(new Version(12, 0, 2000, 8), "SQL Server 2014 RTM", ReleaseType.ReleaseToManufacturing),
                new VersionInformation(new Version(13, 0, 1601, 5), "SQL Server 2016 RTM", ReleaseType.ReleaseToManufacturing),
                new VersionInformation(new Version(14, 0, 1000, 169), "SQL Server 2017 RTM", ReleaseType.ReleaseToManufacturing),
            };

            /// <summary>
            /// The known version equal to the given one, else the latest known one below it;
            /// a version below every known one is described by its own number.
            /// </summary>
            public static VersionInformation GetClosestKnownVersion(Version version)
            {
                version = CleanVersion(version);
                // Keeps entries at or below the requested version and takes the highest of them.
                // For example, 12.0.4100 keeps the 2008 through 2014 entries and returns "SQL
                // Server 2014 RTM".
                VersionInformation closest = knownVersions.Where(k => k.Version <= version).OrderBy(k => k.Version).LastOrDefault();
                // For a version below every entry, such as 9.0.5000, the result is a new Unknown
                // entry whose description is "9.0.5000.0".
                return closest ?? new VersionInformation(version, version.ToString(), ReleaseType.Unknown);
            }

            public static Version CleanVersion(Version v)
            {
                // System.Version reports -1 for components that were not supplied, and -1 sorts
                // below 0. Replacing it with 0 makes new Version(12, 0) become 12.0.0.0. A null
                // argument throws here when Build is read.
                int build = v.Build == -1 ? 0 : v.Build;
                int revision = v.Revision == -1 ? 0 : v.Revision;

                return new Version(v.Major, v.Minor, build, revision);
            }

            public override string ToString()
            {
                return Description;
            }
        }

        public enum Authentication
        {
            Windows,
            Sql
        }

        public class ActiveLogin
        {
            public string Name { get; set; }
        }

        public class Login
        {
            public string Name { get; set; }
            public bool IsSysAdmin { get; set; }
            public bool IntegratedSecurity { get; set; }
        }

        public sealed class FileSpecification
        {
            /// <summary>
            /// The constructor always supplies a size, so SizeInMB can only become null if the
            /// property is set afterwards.
            /// </summary>
            public FileSpecification(bool primary, string name, string fileName, int sizeInMB, int? growthInMB)
            {
                Primary = primary;
                Name = name;
                FileName = fileName;
                SizeInMB = sizeInMB;
                GrowthInMB = growthInMB;
            }

            public bool Primary { get; set; }
            public string Name { get; set; }
            public string FileName { get; set; }
            public int? SizeInMB { get; set; }
            public int? GrowthInMB { get; set; }
            
            /// <summary>
            /// For example, primary file "Data" at "d.mdf" with size 5 and no growth yields PRIMARY
            /// (NAME = [Data], FILENAME = 'd.mdf', SIZE = 10 MB). The name goes inside brackets and
            /// the path inside single quotes, after each passes through the string extensions.
            /// </summary>
            public string SQLString()
            {
                string sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, "NAME = [{0}], FILENAME = '{1}'", Name.EscapeBrackets(), FileName.EscapeQuotes());
                if (SizeInMB != null)
                {
                    // Sizes below 10 MB are raised to 10, and the raised value is written back to
                    // the property, so later reads see 10.
                    if (SizeInMB < 10)
                        SizeInMB = 10;

                    sql += string.Format(CultureInfo.InvariantCulture, ", SIZE = {0} MB", SizeInMB);
                }

                // With GrowthInMB null, no FILEGROWTH clause is emitted.
                if (GrowthInMB != null)
                    sql += string.Format(CultureInfo.InvariantCulture, ", FILEGROWTH = {0} MB", GrowthInMB);

                // Only the primary file gets the PRIMARY keyword; every other file gets just the
                // parentheses.
                if (Primary)
                    sql = "PRIMARY (" + sql + ")";
                else
                    sql = "(" + sql + ")";

                return sql;
            }
        }
    }
}
