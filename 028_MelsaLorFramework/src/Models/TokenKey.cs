namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Keys of the marks that Token.TelteraInput gives, which the exporting logic strips from a
    /// report's name before it names the exported file.
    /// </summary>
    public enum TokenKey
    {
        FirstPoint,
        SecondPoint,
        Space20,
        Space21,
        Space30,
        Space40,
        Space41,
        Space90,
        InvalidCharacter
    }
}
