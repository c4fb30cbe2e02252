using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sage.Data.CRE.Transactional
{
  /// <summary>
  /// Queries a directory for its contents (files).
  /// </summary>
  /// <remarks>
  /// The intent is that any given directory gets queried only once for a given set of files being scanned because System.IO.Directory.GetFiles() is slow.
  /// </remarks>
  public class DirectoryQuerier
  {
    /// <summary>
    /// Constructs a new instance.
    /// </summary>
    public DirectoryQuerier()
    {
    }

    /// <summary>
    /// Normalizes a directory path string for comparison purposes.
    /// </summary>
    /// <param name="strDirectoryPath"></param>
    /// <returns></returns>
    private string NormalizeDirectoryPath(string strDirectoryPath)
    {
      // Trims, turns forward slashes into backslashes, drops trailing backslashes and upper-cases,
      // so "c:/data/" and "C:\DATA" give the same cache key "C:\DATA".
      return strDirectoryPath.Trim().Replace(@"/", @"\").TrimEnd(new[] { '\\' }).ToUpper();
    }

    /// <summary>
    /// Normalizes a filename pattern string for comparison purposes.
    /// </summary>
    /// <param name="strFilenamePattern"></param>
    /// <returns></returns>
    private string NormalizeFilename(string strFilenamePattern)
    {
      // Upper-casing makes pattern and cached filename compare without regard to case; the regex
      // built from the pattern is case-sensitive.
      return strFilenamePattern.Trim().ToUpper();
    }

    /// <summary>
    /// Converts a filename pattern that may contain the DOS wildcard symbols, * and ?, to a regular expression suitable for Regex string searching
    /// </summary>
    /// <param name="strFilenamePattern">A filename pattern, such as *.Q, ABCDEF.*, *.*, FILENAME.EXT, FILE?.A?B, etc...</param>
    /// <returns></returns>
    private Regex ConvertFilenamePatternToRegularExpression(string strFilenamePattern)
    {
      // Dots are escaped before "*" becomes ".*", otherwise the dot added by that step would be
      // escaped too. Other regex metacharacters in the pattern, such as "+" or "(", are not
      // escaped.
      string strRegEx = string.Format("^{0}$",
        strFilenamePattern
          .Replace(".", @"\.")
          .Replace("*", ".*")
          .Replace("?", ".?"));

      // E.g.:
      // Pattern: *.*
      // Regex: ^.*\..*$

      // Pattern: FILENAME.EXT
      // Regex: ^FILENAME\.EXT$

      Regex ret = new Regex(strRegEx);
      return ret;
    }

    /// <summary>
    /// Returns true or false depending on if the filename pattern contains wildcard characters ? or * .
    /// Indicating that the pattern should be handled as a regular expression.
    /// </summary>
    /// <param name="strPattern"></param>
    /// <returns></returns>
    private static bool ContainsRegularExpressionWildcards(string strPattern)
    {
      // Any "*" or "?" sends the request through the cached full directory listing; any other name
      // is checked directly against the file system.
      return strPattern.Contains('*') || strPattern.Contains('?');
    }

    /// <summary>
    /// Static, so the directory cache of every instance shares one lock.
    /// </summary>
    private static readonly object _lock = new object();

    /// <summary>
    /// Returns a list of full filenames (directory + filename, not just filename) for all files in the given directory matching the given file name pattern.
    /// Acts as a cache since a directory query is inherently a slow I/O call.
    /// </summary>
    /// <param name="strDirectoryPath">Path under which to search</param>
    /// <param name="strFilenamePattern">Filename pattern, with possible DOS wildcards, e.g. "bqetrx.*" or "*.q"</param>
    /// <returns>Array of full paths and file names that match the pattern.  None returned if no matches or if directory doesn't exist</returns>
    /// <remarks>The filename pattern should include the extension.</remarks>
    public string[] GetFilenames(string strDirectoryPath, string strFilenamePattern)
    {
      // The cache stores a list of key-value pairs for the directory name as the key
      // and a list of normalized filenames (it can support a map of directory to files because
      // the entire path is stored!

      #region Standardize case-sensitivity
      strDirectoryPath = NormalizeDirectoryPath(strDirectoryPath);
      // The pattern must be upper-cased too, because the cached filenames are upper-cased and
      // compared with it.
      strFilenamePattern = NormalizeFilename(strFilenamePattern);
      #endregion

      List<string> ret = new List<string>();

      Regex reFilenamePattern = null;

      if (ContainsRegularExpressionWildcards(strFilenamePattern))
      {
        // The file-spec contains a filename that requires regular expression pattern matching support.

        #region Query directory contents
        reFilenamePattern = ConvertFilenamePatternToRegularExpression(strFilenamePattern);

        // The check for a cached listing and the filling of a new one happen under one lock, so
        // two threads can't both build the same directory's entry.
        lock (_lock)
        {
          // Check if cache contains the entire directory contents

          if (DirectoryFilenameDictionary.ContainsKey(strDirectoryPath))
          {
            // We have full directory listing.  Pattern match for the files specifically requested!
            var sd = DirectoryFilenameDictionary[strDirectoryPath];

            foreach (var item in sd)
            {
              // Keys are upper-cased names, so returned paths are upper-cased and can differ in
              // case from the names on disk.
              if (reFilenamePattern.IsMatch(item.Key))
              {
                string strFullFilePath = Path.Combine(strDirectoryPath, item.Key);
                ret.Add(strFullFilePath);
              }
            }
          }
          else
          {
            try
            {
              // If this is the first time we are querying the directory contents, then we need to cache it as a whole!

              // Instantiate a container for the CACHED directory contents.

              var sd = new SortedDictionary<string, string>();
              // The empty entry is stored before the listing is read. If reading throws, the entry
              // is removed again, so later wildcard queries for this directory read the disk anew.
              DirectoryFilenameDictionary[strDirectoryPath] = sd;

              var di = new DirectoryInformation(strDirectoryPath);
              // May throw on calling di.Files or when calling Directory(...) below (e.g. insufficient rights, doesn't exist, etc...)

              var strFilenameList = new List<string>();
              // A full listing is cached so that later patterns for the same directory need no
              // further I/O.
              di.GetFilenames(strFilenameList);

              foreach (string strFullFilePath in strFilenameList)
              {
                string strFilenameOnly = Path.GetFileName(strFullFilePath);
                strFilenameOnly = NormalizeFilename(strFilenameOnly);

                // Throws on a duplicate key. If that happens, the catch below ends the loop and
                // drops the partial listing from the cache.
                sd.Add(strFilenameOnly, strFilenameOnly);   // Lookup table for find the file when file isn't a regular expression

                // Check if this file matches the original client-requested filename pattern; save it if so.
                if (reFilenamePattern.IsMatch(strFilenameOnly))
                {
                  string strFullCachePath = Path.Combine(strDirectoryPath, strFilenameOnly);
                  ret.Add(strFullCachePath);
                }
              }
            }
            catch
            {
              // Observed: DirectoryInformation() ctor threw for nonexistant, permissions invalid.
              DirectoryFilenameDictionary.Remove(strDirectoryPath);
            }
          }
        }
        #endregion
      }
      else
      {
        // Not a regular expression file-spec used

        #region Directly query existence of file spec, don't query full directory
        bool bHasBeenEverCached = false;

        lock (_lock)
        {
          // Only a listing made by an earlier wildcard query can answer here. This path never adds
          // an entry, so misses are not stored.
          if (DirectoryFilenameDictionary.ContainsKey(strDirectoryPath))
          {
            var sd = DirectoryFilenameDictionary[strDirectoryPath];
            bHasBeenEverCached = sd.ContainsKey(strFilenamePattern);
          }
        }

        try
        {
          // Note: though this code line throws for non-existant cache entries, we should
          // NOT store negatives in the cache to avoid having to re-evaluate the file-spec (such
          // a Directory.Exists and Directory.GetFilenames on each invocation.  scenario: a program
          // repeatedly scans for extensions.

          string strFullFilePath = Path.Combine(strDirectoryPath, strFilenamePattern);
          // A name found in the cached listing is returned without a disk check, so a file deleted
          // since the listing was cached is still returned.
          if (bHasBeenEverCached || File.Exists(strFullFilePath))
          {
            ret.Add(strFullFilePath);
          }
        }
        catch
        {
          // Just catch any exceptions we get, so let's ignore file existence and argument exceptions; we'll just not add it to the list
          // since this isn't a good file or directory path string.
        }
        #endregion
      }

      return ret.ToArray();
    }

    /// <summary>
    /// A dictionary of directory to sorted-dictionary of filenames (with no paths, just filenames)
    /// </summary>
    private Dictionary<string, SortedDictionary<string, string>> DirectoryFilenameDictionary
    {
      get
      {
        // Lazy creation is done under the lock so concurrent first callers share one dictionary.
        lock (_lock)
        {
          if (_dictDirectoryFilenameDictionary == null)
          {
            _dictDirectoryFilenameDictionary = new Dictionary<string, SortedDictionary<string, string>>();
          }
        }

        return _dictDirectoryFilenameDictionary;
      }
    }

    private Dictionary<string, SortedDictionary<string, string>> _dictDirectoryFilenameDictionary;
  }

}
