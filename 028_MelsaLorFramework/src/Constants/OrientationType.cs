/*
 * Page orientation: Portrait (0) or Landscape (1).
 */
namespace MelsaLor.Framework.Constants
{
    public enum OrientationType
    {
        Portrait = 0,
        Landscape = 1
    }
}
