/*
 * Field validity: None (0), or Removed (1).
 */
namespace MelsaLor.Framework.Constants
{
    public enum InvalidFieldType
    {
        None = 0,
        Removed = 1
    }
}
