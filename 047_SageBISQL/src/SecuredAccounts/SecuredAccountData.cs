/*
 * Encrypts strings with Windows DPAPI and keeps them in the database-backed secured storage.
 * Values are keyed by a path-shaped string built from a location kind, the protection scope and
 * the caller's key. Each HasSecuredValue_, RetrieveSecuredValue_ and StoreSecuredValue_ variant
 * first builds that key with GetSecuredStorageKey, then either queries SecuredAccountStorage
 * directly or goes through the shared Store/Retrieve pair, which adds UTF-16 encoding and DPAPI
 * protection. The scope string feeds both the key and the entropy, so a value is found and
 * decrypted only under the same scope string that stored it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using Sage.BISQL.StoredProcedureExecutors.Security;
using Sage.ExtensionMethods;

namespace Sage.BISQL.SecuredAccounts
{
  /// <summary>Wrapper around the stored procedures for the Secured Account Storage database.</summary>
  internal static class SecuredAccountData
  {
    /// <summary>
    /// Runs once before any member is used, so LocalAppData keys have a base folder without an
    /// explicit setup call.
    /// </summary>
    static SecuredAccountData()
    {
      Initialize();
    }

    /// <summary>The settings folder location under the common application data folder.</summary>
    internal static string LocalApplicationData { get; set; }

    internal static void ClearSecuredAccounts(string instanceName)
    {
      SecuredAccountStorage.ClearSecuredAccountStorage(instanceName);
    }

    /// <summary>The key refers to a directory on the server.</summary>
    internal static bool HasSecuredValue_AnyDir(string instanceName, string key, string directory, DataProtectionScope scope)
    {
      // Only checks that a row exists for the derived key and decrypts nothing, so a value stored
      // under another scope or user gives false rather than an error.
      string fileName = GetSecuredStorageKey(key, scope, SecuredStorageKeyType.AnyDirectory, directory);
      return SecuredAccountStorage.HasSecuredValue(instanceName, fileName);
    }

    /// <summary>The key refers to the current directory (where the running assembly resides) on the server.</summary>
    internal static bool HasSecuredValue_CurrentDirectory(string instanceName, string key, DataProtectionScope scope)
    {
      string fileName = GetSecuredStorageKey(key, scope, SecuredStorageKeyType.CurrentDirectory);
      return SecuredAccountStorage.HasSecuredValue(instanceName, fileName);
    }

    /// <summary>The key refers to a file in the client's local app data directory.</summary>
    internal static bool HasSecuredValue_LocalAppData(string instanceName, string key, DataProtectionScope scope)
    {
      string fileName = GetSecuredStorageKey(key, scope, SecuredStorageKeyType.LocalAppData);
      return SecuredAccountStorage.HasSecuredValue(instanceName, fileName);
    }

    /// <summary>
    /// Reverses StoreSecuredValue. If storage has no row, it returns null and
    /// ProtectedData.Unprotect throws ArgumentNullException, so callers check a HasSecuredValue
    /// variant first.
    /// </summary>
    internal static string RetrieveSecuredValue(string instanceName, string fileName, DataProtectionScope scope)
    {
      byte[] value = SecuredAccountStorage.RetrieveSecuredValue(instanceName, fileName);
      // Different scope strings give different entropy, so data written for another user or
      // machine fails here with a CryptographicException.
      byte[] data = ProtectedData.Unprotect(value, GetDataProtectionSalt(scope), scope);
      string result = Encoding.Unicode.GetString(data);
      return result;
    }

    /// <summary>The key refers to a directory on the server.</summary>
    internal static string RetrieveSecuredValue_AnyDir(string instanceName, string key, string directory, DataProtectionScope scope)
    {
      string fileName = GetSecuredStorageKey(key, scope, SecuredStorageKeyType.AnyDirectory, directory);
      return RetrieveSecuredValue(instanceName, fileName, scope);
    }

    /// <summary>The key refers to the current directory (where the running assembly resides) on the server.</summary>
    internal static string RetrieveSecuredValue_CurrentDirectory(string instanceName, string key, DataProtectionScope scope)
    {
      string fileName = GetSecuredStorageKey(key, scope, SecuredStorageKeyType.CurrentDirectory);
      return RetrieveSecuredValue(instanceName, fileName, scope);
    }

    /// <summary>The key refers to a file in the client's local app data directory.</summary>
    internal static string RetrieveSecuredValue_LocalAppData(string instanceName, string key, DataProtectionScope scope)
    {
      string fileName = GetSecuredStorageKey(key, scope, SecuredStorageKeyType.LocalAppData);
      return RetrieveSecuredValue(instanceName, fileName, scope);
    }

    /// <summary>
    /// The encoding and entropy here must stay in step with RetrieveSecuredValue; changing either
    /// makes values already stored unreadable.
    /// </summary>
    internal static void StoreSecuredValue(string instanceName, string fileName, string value, DataProtectionScope scope)
    {
      byte[] data = Encoding.Unicode.GetBytes(value);
      byte[] value2 = ProtectedData.Protect(data, GetDataProtectionSalt(scope), scope);
      SecuredAccountStorage.StoreSecuredValue(instanceName, fileName, value2);
    }

    /// <summary>The key refers to a directory on the server.</summary>
    internal static string StoreSecuredValue_AnyDir(string instanceName, string key, string value, string directory, DataProtectionScope scope)
    {
      string fileName = GetSecuredStorageKey(key, scope, SecuredStorageKeyType.AnyDirectory, directory);
      StoreSecuredValue(instanceName, fileName, value, scope);
      return fileName;
    }

    /// <summary>The key refers to the current directory (where the running assembly resides) on the server.</summary>
    internal static string StoreSecuredValue_CurrentDirectory(string instanceName, string key,
      string value, DataProtectionScope scope)
    {
      string fileName = GetSecuredStorageKey(key, scope, SecuredStorageKeyType.CurrentDirectory);
      StoreSecuredValue(instanceName, fileName, value, scope);
      return fileName;
    }

    /// <summary>The key refers to a file in the client's local app data directory.</summary>
    internal static string StoreSecuredValue_LocalAppData(string instanceName, string key,
      string value, DataProtectionScope scope)
    {
      string fileName = GetSecuredStorageKey(key, scope, SecuredStorageKeyType.LocalAppData);
      StoreSecuredValue(instanceName, fileName, value, scope);
      return fileName;
    }

    /// <summary>
    /// Appended to the scope string before hashing; changing it changes the entropy for all values
    /// already stored.
    /// </summary>
    private const string SaltLengthener = "<DATA_PROTECTION_SALT>";

    /// <summary>
    /// Builds the DPAPI entropy as the 64-byte SHA-512 hash of the UTF-16 bytes of the scope string
    /// plus SaltLengthener.
    /// </summary>
    private static byte[] GetDataProtectionSalt(DataProtectionScope scope)
    {
      string scopeString = GetScopeString(scope);
      using (System.Security.Cryptography.SHA512 sha512 = SHA512.Create())
      {
        byte[] hash = sha512.ComputeHash(Encoding.Unicode.GetBytes(scopeString + SaltLengthener));
        return hash;
      }
    }

    /// <summary>
    /// Only CurrentUser selects the Windows identity name; LocalMachine and any other value use the
    /// machine name. The result also becomes a folder segment of the storage key.
    /// </summary>
    private static string GetScopeString(DataProtectionScope scope)
    {
      string result;
      switch (scope)
      {
        case DataProtectionScope.CurrentUser:
          result = WindowsIdentity.GetCurrent().Name.FileSystemClean();
          break;
        default:
          result = System.Environment.MachineName.FileSystemClean();
          break;
      }
      return result;
    }

    /// <summary>
    /// Combines the working folder, the scope folder and the key passed through Hash_SHA512 and
    /// FileSystemClean. For example, LocalAppData with CurrentUser gives
    /// LocalApplicationData\Settings\(cleaned user name)\(cleaned hashed key). The result is only a
    /// lookup string for SecuredAccountStorage; no file is touched here.
    /// </summary>
    private static string GetSecuredStorageKey(string key, DataProtectionScope scope, SecuredStorageKeyType keyType, string directory = null)
    {
      string scopeFolder = GetScopeString(scope);

      string workingFolder;
      switch (keyType)
      {
        case SecuredStorageKeyType.CurrentDirectory:
          // Depends on the process's current directory at call time, so the same key maps
          // elsewhere if the working directory changes.
          workingFolder = Path.Combine(System.Environment.CurrentDirectory, Assembly.GetExecutingAssembly().GetName().Name + ".Settings");
          break;
        case SecuredStorageKeyType.AnyDirectory:
          // A null directory is treated as empty, giving a relative Settings prefix.
          workingFolder = Path.Combine(directory ?? string.Empty, "Settings");
          break;
        case SecuredStorageKeyType.LocalAppData:
          // If LocalApplicationData is null, Path.Combine throws ArgumentNullException.
          workingFolder = Path.Combine(LocalApplicationData, "Settings");
          break;
        default:
          throw new ArgumentOutOfRangeException("keyType", keyType, null);
      }
      return Path.Combine(Path.Combine(workingFolder, scopeFolder), key.Hash_SHA512().FileSystemClean());
    }

    /// <summary>
    /// Resolves the common application data folder, creating it if absent. Any exception is caught
    /// and ignored, leaving the property null unless it is set later.
    /// </summary>
    private static void Initialize()
    {
      try
      {
        LocalApplicationData = Path.Combine(
          System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create),
          "Sage",
          "Settings");
      }
      catch (Exception)
      {
      }
    }

    private enum SecuredStorageKeyType
    {
      CurrentDirectory,
      LocalAppData,
      AnyDirectory
    }
  }
}
