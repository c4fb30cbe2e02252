using Sage.BISQL.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// File codes by file name repository interface
  /// </summary>
  public interface IFileCodeByFilenameExtensionSQLRepository
  {
    /// <summary>
    /// Gets the valid file codes.
    /// </summary>
    /// <param name="filenameExtension">The filename extension.</param>
    /// <returns>List of ints.</returns>
    IEnumerable<int> GetValidFileCodes(string filenameExtension);
  }
}
