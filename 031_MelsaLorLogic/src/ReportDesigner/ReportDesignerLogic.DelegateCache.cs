/*
 * Static delegate slots of ReportDesignerLogic's nested DelegateCache, plus one instance helper
 * that points a query source field at the source QuerySourceHolder currently holds. Being static,
 * each field is a single slot shared by every ReportDesignerLogic in the process rather than one
 * per logic instance, so a delegate stored there is seen by all of them.
 */
using System;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Contracts;
using App.Reporting;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        private sealed partial class DelegateCache
        {
            // The delegates the cache methods create on first use and reuse afterwards.
            public static Func<Category, bool> CategoryIdSetPredicate;
            public static Action<ReportQuerySource> QuerySourceAction47;
            public static Predicate<QuerySourceField> QuerySourceFieldTest51;
            public static Action<QuerySourceField> InitializeFieldAction;
            public static Action<Relationship, RelationshipKeyJoin> AssignRelationshipKeyJoinAction;
            public static Action<Subscription, SubscriptionFilterField> AssignSubscriptionFilterAction;
            public static Predicate<RelationshipKeyJoin> IsRemovedKeyJoin;
            public static Func<Relationship, bool> EmptyAliasMatch;
            public static Func<Relationship, bool> NullAliasMatch;

            /// <summary>
            /// A source's field loses its back reference to the source, as ClearSourceFieldQuerySource does.
            /// </summary>
            internal void InitializeField(QuerySourceField field)
            {
                // The value written is whatever QuerySourceHolder.CurrentQuerySource holds at the
                // moment of the call, so a caller wanting a particular source must set it before
                // running this over the fields.
                field.QuerySource = QuerySourceHolder.CurrentQuerySource;
            }
        }
    }
}
