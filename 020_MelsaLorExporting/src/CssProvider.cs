/*
 * Reads every file in a CSS directory into one text buffer when constructed, then answers property
 * lookups by regex over that buffer. GetCssClass and GetClassProperties prefix a dot and defer to
 * GetElementProperties, which parses the matched block. Instance lazily shares one provider over
 * the default directory.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MelsaLor.Exporting
{
    public class CssProvider
    {
        private readonly string path = AppDomain.CurrentDomain.BaseDirectory + @"plugins\css";
        /// <summary>
        /// Text of all files read by Init, with a line break after each; it is written only while a
        /// constructor runs.
        /// </summary>
        readonly StringBuilder content = new StringBuilder();

        public CssProvider()
        {
            Init(path);
        }

        public CssProvider(string path)
        {
            Init(path);
        }

        private static readonly object LockObject = new object();
        private static volatile CssProvider _instance;

        /// <summary>
        /// The lock makes concurrent first reads build just one provider, and that provider always
        /// reads the default directory.
        /// </summary>
        public static CssProvider Instance
        {
            get
            {
                lock (LockObject)
                {
                    if (_instance == null)
                    {
                        _instance = new CssProvider();
                    }
                    return _instance;
                }
            }
        }

        public string GetContent()
        {
            return content.ToString();
        }

        public Dictionary<string, string> GetClassProperties(string cssClassName)
        {
            return GetElementProperties("." + cssClassName);
        }

        /// <summary>
        /// A class's properties by name; a property the class does not set reads as null.
        /// </summary>
        public StringDictionary GetCssClass(string cssClassName)
        {
            // StringDictionary keys are case-insensitive, so 'Color' and 'color' find the same
            // value.
            var result = new StringDictionary();
            foreach (var property in GetClassProperties(cssClassName))
            {
                result[property.Key] = property.Value;
            }
            return result;
        }

        public Dictionary<string, string> GetElementProperties(string cssElement)
        {
            var regx = string.Format(@"\/\*\*\s\*\/\s*{0}\s*\{{([^}}]+)}}", cssElement);
            var regex = new Regex(regx);
            var match = regex.Match(GetContent());

            if (!match.Success)
            {
                return new Dictionary<string, string>();
            }

            // handle css content
            var content = match.Groups[1].Value.Replace(Environment.NewLine, string.Empty).Replace("\t", string.Empty);
            // Splits on ';' and each entry at its first ':', so ' color: red; font-size: 12px '
            // yields color=red and font-size=12px; a repeated name makes ToDictionary throw, and
            // an entry without ':' throws from Substring.
            var properties = content.Split(new[] { ';' })
                .Where(i => string.IsNullOrWhiteSpace(i) == false)
                .ToDictionary(i => i.Substring(0, i.IndexOf(':')).Trim(), i => i.Substring(i.IndexOf(':') + 1).Trim());

            return properties;
        }

        private void Init(string contentPath)
        {
            // A missing directory leaves the buffer empty, so every lookup returns an empty
            // dictionary.
            if (Directory.Exists(contentPath))
            {
                var getfiles = Directory.GetFiles(contentPath);
                foreach (string sfilename in getfiles)
                {
                    content.AppendLine(ReadAllContent(sfilename));
                }
            }
        }

        private string ReadAllContent(string path)
        {
            using (var StrRead = new System.IO.StreamReader(path))
            {
                return StrRead.ReadToEnd();
            }
        }
    }
}
