/*
 * Marker that makes the export contract resolver skip writing a member.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    public class TelteraJsonExportIgnoreAttribute : Attribute
    {
    }
}
