/*
 * Maps a name to ERPTransactionActionEnum ignoring case; Enum.Parse throws ArgumentException for
 * unknown names and ArgumentNullException for null.
 */
using System;

namespace Sage.MINOVIO.WebServices.Framework
{
    public abstract class ConvertToEnum
    {
        public static ERPTransactionActionEnum StringToActionType(string updatedType)
        {
            return (ERPTransactionActionEnum)Enum.Parse(typeof(ERPTransactionActionEnum), updatedType, true);
        }
    }
}
