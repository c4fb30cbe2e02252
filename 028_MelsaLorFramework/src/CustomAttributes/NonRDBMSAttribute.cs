/*
 * Marker attribute with no data and no usage restriction.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    public class NonRDBMSAttribute : Attribute
    {
    }
}
