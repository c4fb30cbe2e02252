// Stand-in for Nancy's route: a method and path template (`{name}`, `{name?}`, `{name?default}`, `{name:constraint}`) and the action it runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Nancy.Routing
{
    public class Route
    {
        /// <summary>
        /// Greedy {name*} and regex segments, which Nancy's routes accept, do not match this
        /// pattern here, so they are taken as literal text.
        /// </summary>
        private static readonly Regex Parameter = new Regex(@"\{(?<name>[A-Za-z_][A-Za-z0-9_]*)(?:(?<optional>\?)(?<default>[^}:]*)|:(?<constraint>[A-Za-z]+))?\}");
        private readonly Regex _pattern;
        private readonly Dictionary<string, string> _defaults = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _constraints = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Route(string method, string path, Func<dynamic, CancellationToken, Task<dynamic>> action)
        {
            Method = method;
            Path = "/" + path.Trim('/');
            Action = action;
            var pattern = new StringBuilder("^");
            foreach (var segment in Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var whole = Parameter.Match(segment);
                if (whole.Success && whole.Length == segment.Length && whole.Groups["optional"].Success)
                {
                    // An optional segment may be left out together with its slash.
                    pattern.Append("(?:/(?<" + whole.Groups["name"].Value + ">[^/]+))?");
                    if (whole.Groups["default"].Value.Length > 0) _defaults[whole.Groups["name"].Value] = whole.Groups["default"].Value;
                    continue;
                }
                pattern.Append('/');
                var last = 0;
                foreach (Match parameter in Parameter.Matches(segment))
                {
                    pattern.Append(Regex.Escape(segment.Substring(last, parameter.Index - last)));
                    pattern.Append("(?<" + parameter.Groups["name"].Value + ">[^/]+)");
                    if (parameter.Groups["constraint"].Success) _constraints[parameter.Groups["name"].Value] = parameter.Groups["constraint"].Value;
                    last = parameter.Index + parameter.Length;
                    Parameters++;
                }
                if (last == 0) Literals++;
                pattern.Append(Regex.Escape(segment.Substring(last)));
            }
            pattern.Append("/?$");
            _pattern = new Regex(pattern.ToString(), RegexOptions.IgnoreCase);
        }

        public string Method { get; private set; }

        public string Path { get; private set; }

        public Func<dynamic, CancellationToken, Task<dynamic>> Action { get; private set; }

        /// <summary>Segments without parameters; the more a route has, the earlier it is chosen.</summary>
        public int Literals { get; private set; }

        public int Parameters { get; private set; }

        /// <summary>The captured values of a path that fits the template and its constraints, else null.</summary>
        public DynamicDictionary Match(string path, IEnumerable<IRouteSegmentConstraint> constraints)
        {
            var match = _pattern.Match(path == "/" ? string.Empty : path);
            if (!match.Success) return null;
            var values = new DynamicDictionary();
            foreach (var name in _pattern.GetGroupNames().Where(n => !char.IsDigit(n[0])))
            {
                var group = match.Groups[name];
                string constraint;
                if (!group.Success)
                {
                    string value;
                    if (_defaults.TryGetValue(name, out value)) values[name] = value;
                    continue;
                }
                object converted = group.Value;
                if (_constraints.TryGetValue(name, out constraint))
                {
                    var matcher = constraints.FirstOrDefault(c => string.Equals(c.Name, constraint, StringComparison.OrdinalIgnoreCase));
                    if (matcher == null || !matcher.TryMatch(constraint, group.Value, out converted)) return null;
                }
                values[name] = converted;
            }
            return values;
        }
    }
}
