namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Area of the web API a WebApi link points into.
    /// </summary>
    public enum WebApiArea
    {
        Image = 0,
    }
}
