using MelsaLor.Framework.Models.ImportManagement;
using System;
using System.Collections.Generic;
using Nancy;
using System.Text.RegularExpressions;

namespace MelsaLor.API.Helper
{
    /// <summary>
    /// Request helpers shared by the report designer model binders and file import.
    /// </summary>
    public static class BinderHelper
    {
        // Parses the string and changes each escape back slash from odd positions between the last escape back slash and last true backslash to be a double escape back slash
        // ex: "query =\jonh\ or name = \"John\""
        // to: "query =\\jonh\\ or name = \"John\""
        public static string ParseOddBackSlash(string source)
        {
            // Matches a run of an odd number of backslashes that is not followed by a quote,
            // comma, n, t or r. For example, \j in "=\jonh" is matched, but \" is not.
            string pattern = @"(?<!\\)\\(\\\\)*(?!\\)(?![""\,ntr])";
            var regex = new Regex(pattern);
            // Putting one more backslash in front makes the run even, so each backslash
            // reaches the JSON reader as a literal backslash.
            source = regex.Replace(source, match => string.Format(@"\{0}", match.Value));
            return source;
        }

        public static List<ImportFileInfo> GetUploadFilesInfo(Request request)
        {
            // If batchId is missing, Guid.Empty is used. A value that is present but is not a GUID
            // makes Guid.Parse throw FormatException.
            dynamic batchId = Guid.Parse((request.Query["batchId"].Value ?? Guid.Empty).ToString());
            var files = new List<ImportFileInfo>();
            // Every file in the upload gets the same batch id.
            foreach (HttpFile file in request.Files)
            {
                files.Add(new ImportFileInfo
                {
                    BatchId = batchId,
                    Name = file.Name,
                    Stream = file.Value
                });
            }
            return files;
        }
    }
}
