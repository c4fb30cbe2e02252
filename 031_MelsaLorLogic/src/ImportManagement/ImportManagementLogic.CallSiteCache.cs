// Stand-in for the call-site cache of the hidden dynamic member accesses of ImportManagementLogic.DelegateBodies/.DelegateCategoryKeyChain: one field per site, filled on first use; the member names stay hidden (see README).
using System;
using System.Runtime.CompilerServices;

namespace MelsaLor.Logic.ImportManagement
{
    public partial class ImportManagementLogic
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Each dynamic call site lives in its own static field, so one binding object per site
            /// is shared process-wide. Being private and nested, it is reachable only from
            /// DelegateCache code. The generic shape fixes how a site's Target is invoked:
            /// Func&lt;CallSite, object, object&gt; takes the site and one operand,
            /// Func&lt;CallSite, object, object, object&gt; the site and two, and both return
            /// object.
            /// </summary>
            private static class CallSiteCache
            {
                /// <summary>
                /// A CallSite is created with one binder and keeps it, so each field must serve a
                /// single operation; sharing a field between two different dynamic accesses would
                /// apply the first one's binding to the second.
                /// </summary>
                public static CallSite<Func<CallSite, object, object>> UnarySite001;
                public static CallSite<Func<CallSite, object, object>> UnarySite002;
                public static CallSite<Func<CallSite, object, object>> UnarySite003;
                public static CallSite<Func<CallSite, object, object>> UnarySite004;
                /// <summary>
                /// BinarySite005 and BinarySite010 are the only sites here with two operands, so
                /// their Target takes an extra object argument.
                /// </summary>
                public static CallSite<Func<CallSite, object, object, object>> BinarySite005;
                public static CallSite<Func<CallSite, object, object>> UnarySite006;
                public static CallSite<Func<CallSite, object, object>> UnarySite007;
                public static CallSite<Func<CallSite, object, object>> UnarySite008;
                public static CallSite<Func<CallSite, object, object>> UnarySite009;
                public static CallSite<Func<CallSite, object, object, object>> BinarySite010;
                public static CallSite<Func<CallSite, object, object>> UnarySite011;
                public static CallSite<Func<CallSite, object, object>> UnarySite012;
                public static CallSite<Func<CallSite, object, object>> UnarySite013;
                public static CallSite<Func<CallSite, object, object>> UnarySite014;
                public static CallSite<Func<CallSite, object, object>> UnarySite015;
                public static CallSite<Func<CallSite, object, object>> UnarySite016;
                public static CallSite<Func<CallSite, object, object>> UnarySite017;
                public static CallSite<Func<CallSite, object, object>> UnarySite018;
                public static CallSite<Func<CallSite, object, object>> UnarySite019;
                public static CallSite<Func<CallSite, object, object>> UnarySite020;
                public static CallSite<Func<CallSite, object, object>> UnarySite021;
                public static CallSite<Func<CallSite, object, object>> UnarySite022;
                public static CallSite<Func<CallSite, object, object>> UnarySite023;
                public static CallSite<Func<CallSite, object, object>> UnarySite024;
                public static CallSite<Func<CallSite, object, object>> UnarySite025;
                public static CallSite<Func<CallSite, object, object>> UnarySite026;
                public static CallSite<Func<CallSite, object, object>> UnarySite027;
            }
        }
    }
}
