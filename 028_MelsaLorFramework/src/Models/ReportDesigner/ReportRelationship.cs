/*
 * Subclass of Relationship that adds no members of its own.
 */
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportRelationship : Relationship
    {
    }
}
