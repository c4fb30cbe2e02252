// Replacement for HtmlTags' HtmlTag: an element with attributes, classes, inline styles, text or raw HTML, and children, rendered as HTML.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace HtmlTags
{
    public class HtmlTag
    {
        private static readonly HashSet<string> VoidTags = new HashSet<string> { "br", "hr", "img", "input", "link", "meta", "col", "area", "base", "source" };

        private readonly List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();
        private readonly List<string> classes = new List<string>();
        private readonly List<KeyValuePair<string, string>> styles = new List<KeyValuePair<string, string>>();
        private readonly StringBuilder innerHtml = new StringBuilder();
        private string tagName;
        private string text;

        public HtmlTag(string tag)
        {
            tagName = tag;
        }

        public HtmlTag(string tag, HtmlTag parent) : this(tag)
        {
            parent?.Append(this);
        }

        public List<HtmlTag> Children { get; } = new List<HtmlTag>();

        public HtmlTag Parent { get; private set; }

        public string TagName() => tagName;

        public HtmlTag TagName(string tag)
        {
            tagName = tag;
            return this;
        }

        /// <summary>Makes a child tag, appends it and gives the child.</summary>
        public HtmlTag Add(string tag)
        {
            var child = new HtmlTag(tag);
            Append(child);
            return child;
        }

        public HtmlTag Append(HtmlTag child)
        {
            if (child != null)
            {
                child.Parent = this;
                Children.Add(child);
            }
            return this;
        }

        /// <summary>
        /// Appends a child tag, under the name the shared page-layout code calls (it hands its
        /// parts on as plain objects).
        /// </summary>
        public HtmlTag AppendChild(object child) => Append((HtmlTag)child);

        public HtmlTag Append(IEnumerable<HtmlTag> children)
        {
            if (children != null)
            {
                foreach (var child in children.ToList()) Append(child);
            }
            return this;
        }

        /// <summary>Raw HTML written before the children, as given.</summary>
        public HtmlTag AppendHtml(string html)
        {
            innerHtml.Append(html);
            return this;
        }

        public string Text() => text;

        /// <summary>Text written HTML-encoded before the children.</summary>
        public HtmlTag Text(string value)
        {
            text = value;
            return this;
        }

        public HtmlTag Attr(string key, object value)
        {
            if (key == "class")
            {
                classes.Clear();
                return AddClasses((System.Convert.ToString(value) ?? string.Empty).Split(' '));
            }
            attributes.RemoveAll(a => a.Key == key);
            attributes.Add(new KeyValuePair<string, string>(key, System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)));
            return this;
        }

        public string Attr(string key)
        {
            if (key == "class") return string.Join(" ", classes);
            return attributes.Where(a => a.Key == key).Select(a => a.Value).FirstOrDefault() ?? string.Empty;
        }

        public HtmlTag Name(string name) => Attr("name", name);

        public bool HasAttr(string key) => key == "class" ? classes.Any() : attributes.Any(a => a.Key == key);

        public HtmlTag Style(string key, string value)
        {
            styles.RemoveAll(s => s.Key == key);
            styles.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        public string Style(string key) => styles.Where(s => s.Key == key).Select(s => s.Value).FirstOrDefault();

        public bool HasStyle(string key) => styles.Any(s => s.Key == key);

        /// <summary>A tag with no name: only its content is written.</summary>
        public static HtmlTag Empty() => new HtmlTag(string.Empty);

        /// <summary>Text added HTML-encoded after what the tag already holds before its children.</summary>
        public HtmlTag AppendText(string value)
        {
            innerHtml.Append(WebUtility.HtmlEncode(value));
            return this;
        }

        public HtmlTag AddClass(string className)
        {
            if (!string.IsNullOrWhiteSpace(className) && !classes.Contains(className.Trim())) classes.Add(className.Trim());
            return this;
        }

        public HtmlTag AddClasses(params string[] classNames)
        {
            foreach (var name in classNames) AddClass(name);
            return this;
        }

        public HtmlTag AddClasses(IEnumerable<string> classNames) => AddClasses(classNames.ToArray());

        public string ToHtmlString() => ToString();

        public override string ToString()
        {
            var html = new StringBuilder();
            Write(html);
            return html.ToString();
        }

        private void Write(StringBuilder html)
        {
            // A tag with no name writes only its text, raw HTML and children; in HtmlTags, Empty()
            // gives a tag that renders nothing at all.
            if (string.IsNullOrEmpty(tagName))
            {
                WriteContent(html);
                return;
            }
            html.Append('<').Append(tagName);
            if (classes.Any()) html.Append(" class=\"").Append(WebUtility.HtmlEncode(string.Join(" ", classes))).Append('"');
            foreach (var attribute in attributes)
            {
                html.Append(' ').Append(attribute.Key).Append("=\"").Append(WebUtility.HtmlEncode(attribute.Value)).Append('"');
            }
            if (styles.Any())
            {
                html.Append(" style=\"").Append(WebUtility.HtmlEncode(string.Join(";", styles.Select(s => s.Key + ":" + s.Value)))).Append('"');
            }
            if (VoidTags.Contains(tagName.ToLowerInvariant()) && text == null && innerHtml.Length == 0 && !Children.Any())
            {
                html.Append(" />");
                return;
            }
            html.Append('>');
            WriteContent(html);
            html.Append("</").Append(tagName).Append('>');
        }

        private void WriteContent(StringBuilder html)
        {
            if (text != null) html.Append(WebUtility.HtmlEncode(text));
            html.Append(innerHtml);
            foreach (var child in Children) child.Write(html);
        }
    }
}
