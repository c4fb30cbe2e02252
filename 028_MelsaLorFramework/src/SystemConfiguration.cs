/*
 * Holds the process-wide database setup from JSON configuration behind a lazily created singleton.
 * The constructor reads the DBSetupInfo, uses an empty one if none exists, and converts a
 * non-empty connection string with PassPhrase. WriteDatabaseConfiguration converts the string the
 * other way, writes it under the same key and drops the cached instance, so the next Instance
 * access reads the file again.
 */
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportCustomFunction;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.Utility;
using System.Collections.Concurrent;
using System.Security.Cryptography;
namespace MelsaLor.Framework {
	public class SystemConfiguration {
		/// <summary>
		/// Volatile, so a thread that reads it outside the lock sees either null or a fully
		/// published instance.
		/// </summary>
		private static volatile SystemConfiguration instance;
		private readonly MelsaLor.Framework.Models.DBSetupInfo databaseSetupInfo;
		private SystemConfiguration() {
			databaseSetupInfo = MelsaLor.Utility.WebConfiguration.JsonConfigurationUtil.ReadConfig<MelsaLor.Framework.Models.DBSetupInfo>(A.i.tq(385));
			if (DatabaseSetupInfo == null) {
				databaseSetupInfo = new MelsaLor.Framework.Models.DBSetupInfo();
			}
			if (!string.IsNullOrEmpty(DatabaseSetupInfo.ConnectionString)) {
				DatabaseSetupInfo.ConnectionString = A.__n21ade3108aec22a58372b4c5.__n67586e98fad27da0b9968bc0(DatabaseSetupInfo.ConnectionString, PassPhrase);
			}
		}
		private static readonly object syncRoot = new object();
		/// <summary>
		/// Set in the type initializer, so it has already been read from app settings before
		/// Instance builds the first object.
		/// </summary>
		public static string PassPhrase = MelsaLor.Utility.WebConfigUtil.GetAppSettingEntry(A.i.tq(416));
		public MelsaLor.Framework.Models.DBSetupInfo DatabaseSetupInfo {
			get {
				return databaseSetupInfo;
			}
		}
		public static SystemConfiguration Instance {
			get {
				if (instance == null) {
					lock (syncRoot) {
						if (instance == null) {
							instance = new SystemConfiguration();
						}
					}
				}
				return instance;
			}
		}
		public static void Reset() {
			instance = null;
		}
		public static void WriteDatabaseConfiguration(MelsaLor.Framework.Models.DBSetupInfo config) {
			// Changes the caller's config object, so its ConnectionString no longer holds the
			// value passed in once this returns.
			config.ConnectionString = A.__n21ade3108aec22a58372b4c5.__n4d7b3ef7300acf70c892d832(config.ConnectionString, PassPhrase);
			MelsaLor.Utility.WebConfiguration.JsonConfigurationUtil.WriteConfig(A.i.tq(385), config);
			instance = null;
		}
	    public static string PassPhraseV2;
	    public static string PassPhraseV3;
	    public static System.Guid AdminUserId;
	}
}
