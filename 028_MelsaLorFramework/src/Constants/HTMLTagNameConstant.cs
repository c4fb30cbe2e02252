namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Tag names of the designer's HTML elements, as the browser reports them (upper case).
    /// </summary>
    public static class HTMLTagNameConstant
    {
        public const string DIV = "DIV";
    }
}
