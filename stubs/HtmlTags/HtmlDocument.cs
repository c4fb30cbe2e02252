// Replacement for HtmlTags' HtmlDocument: an html element with head and body, rendered with its doctype.
namespace HtmlTags
{
    public class HtmlDocument
    {
        private readonly HtmlTag root = new HtmlTag("html");

        public HtmlDocument()
        {
            Head = root.Add("head");
            Body = root.Add("body");
        }

        public HtmlTag Head { get; }

        public HtmlTag Body { get; }

        public string Title
        {
            get { return Head.Children.Find(c => c.TagName() == "title")?.Text(); }
            set { (Head.Children.Find(c => c.TagName() == "title") ?? Head.Add("title")).Text(value); }
        }

        public HtmlTag AddStyle(string css)
        {
            return Head.Add("style").AppendHtml(css);
        }

        public override string ToString()
        {
            return "<!DOCTYPE html>" + root;
        }
    }
}
