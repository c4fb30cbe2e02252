/*
 * Marker that makes the normal contract resolver skip writing a member.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    public class TelteraJsonIgnoreAttribute : Attribute
    {
    }
}
