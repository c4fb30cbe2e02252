namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// What a dashboard part's bound key points at: a filter control, a caption, or a parameter
    /// control of a report part.
    /// </summary>
    public static class BindingUIType
    {
        public const string UIFilter = "UIFilter";
        public const string UICaption = "UICaption";
        public const string UIParameter = "UIParameter";
    }
}
