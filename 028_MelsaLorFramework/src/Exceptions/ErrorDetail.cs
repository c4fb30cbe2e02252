namespace MelsaLor.Framework.Exceptions
{
    /// <summary>
    /// One problem of an external API request: the field, where it was sent, what is wrong and the
    /// value given.
    /// </summary>
    public class ErrorDetail
    {
        public string Field { get; set; }

        public string Location { get; set; }

        public string Issue { get; set; }

        public string Value { get; set; }
    }
}
