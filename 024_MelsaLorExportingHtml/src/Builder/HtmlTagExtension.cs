/*
 * Extension helpers for HtmlTags trees: lookup and counting filtered by tag type, table cell
 * access, and recursive or direct-child searches by tag name and name attribute. HtmlTableBuilder
 * uses the type-filtered helpers to locate rows and cells.
 */
namespace MelsaLor.Exporting.Html.Builder
{
    using global::HtmlTags;

    using System.Collections.Generic;

    public static class HtmlTagExtension
    {
        private const string NameAttribute = "name";

        /// <summary>
        /// The index counts only tags of type T, so children [td, tr, tr] with T = TableRowTag and
        /// index 1 return the second tr. The method returns null when there are fewer than index +
        /// 1 matches.
        /// </summary>
        public static T ElementAtOrDefault<T>(this IList<HtmlTag> tags, int index) where T : HtmlTag
        {
            var j = 0;
            foreach (var tag in tags)
            {
                if (tag is T)
                {
                    if (j != index)
                    {
                        j += 1;
                        continue;
                    }

                    return tag as T;
                }
            }

            return null;
        }

        /// <summary>
        /// Counts only tags of type T; HtmlTableBuilder uses it to get the number of TableRowTag
        /// children.
        /// </summary>
        public static int Count<T>(this IList<HtmlTag> tags) where T : HtmlTag
        {
            var count = 0;
            foreach (var tag in tags)
            {
                if (tag is T)
                {
                    count += 1;
                }
            }

            return count;
        }

        /// <summary>
        /// Every child is an HtmlTag, so the index is the raw child position, including the
        /// trailing narrow td.
        /// </summary>
        public static HtmlTag GetCell(this TableRowTag row, int columnIndex)
        {
            return row.Children.ElementAtOrDefault<HtmlTag>(columnIndex);
        }

        /// <summary>
        /// Depth-first search in document order with case-insensitive tag names. Matches nested
        /// inside a match are returned too, with the parent before the child.
        /// </summary>
        public static IList<HtmlTag> Descendants(this HtmlTag tag, string tagName)
        {
            var tags = new List<HtmlTag>();
            if (tag.Children == null || tag.Children.Count < 1)
            {
                return tags;
            }

            foreach (var child in tag.Children)
            {
                var name = child.TagName();
                if (string.Equals(name, tagName, System.StringComparison.OrdinalIgnoreCase))
                {
                    tags.Add(child);
                }

                tags.AddRange(child.Descendants(tagName));
            }

            return tags;
        }

        /// <summary>
        /// Works like Descendants(tagName), but the name attribute must also match,
        /// case-insensitively.
        /// </summary>
        public static IList<HtmlTag> Descendants(this HtmlTag tag, string tagName, string name)
        {
            var tags = new List<HtmlTag>();
            if (tag.Children == null || tag.Children.Count < 1)
            {
                return tags;
            }

            foreach (var child in tag.Children)
            {
                var tag_name = child.TagName();
                var child_name = child.HasAttr(NameAttribute) ? child.Attr(NameAttribute) : string.Empty;
                if (string.Equals(tag_name, tagName, System.StringComparison.OrdinalIgnoreCase)
                    && string.Equals(child_name, name, System.StringComparison.OrdinalIgnoreCase))
                {
                    tags.Add(child);
                }

                tags.AddRange(child.Descendants(tagName, name));
            }

            return tags;
        }

        /// <summary>
        /// The search does not enter a matched tag, so only the outermost match on each branch is
        /// returned.
        /// </summary>
        public static IList<HtmlTag> DescendantsFirst(this HtmlTag tag, string tagName, string name)
        {
            var tags = new List<HtmlTag>();
            if (tag.Children == null || tag.Children.Count < 1)
            {
                return tags;
            }

            foreach (var child in tag.Children)
            {
                var tag_name = child.TagName();
                var child_name = child.HasAttr(NameAttribute) ? child.Attr(NameAttribute) : string.Empty;
                if (string.Equals(tag_name, tagName, System.StringComparison.OrdinalIgnoreCase)
                    && string.Equals(child_name, name, System.StringComparison.OrdinalIgnoreCase))
                {
                    tags.Add(child);
                    continue;
                }

                tags.AddRange(child.DescendantsFirst(tagName, name));
            }

            return tags;
        }

        /// <summary>
        /// Checks direct children only, without recursion, and compares tag names
        /// case-insensitively.
        /// </summary>
        public static IList<HtmlTag> Elements(this HtmlTag tag, string tagName)
        {
            var children = tag.Children;
            var tags = new List<HtmlTag>();
            foreach (var child in children)
            {
                var name = child.TagName();
                if (string.Equals(name, tagName, System.StringComparison.OrdinalIgnoreCase))
                {
                    tags.Add(child);
                }
            }

            return tags;
        }
    }
}
