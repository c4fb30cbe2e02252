/*
 * Subclass of QuerySourceField that adds no members of its own.
 */
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportQuerySourceField : QuerySourceField
    {
    }
}
