/*
 * Change kinds, with NotSet at -1, kept apart from None at 0.
 */
namespace MelsaLor.Framework.Constants
{
    public enum DetectedChange
    {
        NotSet = -1,
        None = 0,
        Added = 1,
        Modified = 2,
        Deleted = 3,
        Restored = 4
    }
}
