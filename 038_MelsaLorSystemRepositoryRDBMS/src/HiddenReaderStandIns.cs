// Stand-ins for the repository's hidden readers (flags and names kept in the assembly's encrypted store) and the call-site caches of files 43, 48 and 40. Nothing here decodes anything: each reader refuses, so what depends on these values (see README) fails.
using System;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Helpers the repository's members call for flag numbers, names and text. As written, every
    /// lookup here throws NotSupportedException, so any code path that reaches one fails at that
    /// call.
    /// </summary>
    internal static class QueryHelpers
    {
        internal static class EmbeddedKeyStore
        {
            /// <summary>
            /// Takes an index and is typed to give an int flag, but it throws for every index, zero
            /// included.
            /// </summary>
            internal static int ResolveFlag(int index)
            {
                throw new NotSupportedException("The encrypted number resources of this assembly cannot be read.");
            }
        }

        internal static class MessageCatalog
        {
            /// <summary>
            /// Throws for every index instead of returning a name.
            /// </summary>
            internal static string ResolveName(int index)
            {
                throw new NotSupportedException("The encrypted string resources of this assembly cannot be read.");
            }
        }

        internal static class StringCache
        {
            /// <summary>
            /// Reading the property throws; it has no value behind it.
            /// </summary>
            internal static string Text
            {
                get { throw new NotSupportedException("The encrypted string resources of this assembly cannot be read."); }
            }
        }

        internal static class ArgumentInfoFactory
        {
            /// <summary>
            /// Returns an array of the requested length whose entries are all null; a negative
            /// length throws OverflowException.
            /// </summary>
            internal static CSharpArgumentInfo[] CreateArgumentInfoArray(int length)
            {
                return new CSharpArgumentInfo[length];
            }
        }
    }

    public abstract partial class RDBMSSystemRepository
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Static call-site slots for dynamic binding. They start as null, so code that uses a
            /// site must first create it, for example with CallSite&lt;T&gt;.Create.
            /// </summary>
            private static class CallSiteCacheOne
            {
                public static CallSite<Func<CallSite, object, string>> StringSite1;
                public static CallSite<Func<CallSite, object, string>> StringSite2;
                public static CallSite<Func<CallSite, Type, object, object>> TypeObjectSite1;
                public static CallSite<Func<CallSite, Type, object, object>> TypeObjectSite2;
                public static CallSite<Func<CallSite, object, object>> ObjectSite1;
                public static CallSite<Func<CallSite, object, object>> ObjectSite2;
            }

            /// <summary>
            /// Same pattern, with two string-returning sites and three object-returning sites.
            /// </summary>
            private static class CallSiteCacheThree
            {
                public static CallSite<Func<CallSite, object, string>> StringSite1;
                public static CallSite<Func<CallSite, object, string>> StringSite2;
                public static CallSite<Func<CallSite, object, object>> ObjectSite1;
                public static CallSite<Func<CallSite, object, object>> ObjectSite2;
                public static CallSite<Func<CallSite, object, object>> ObjectSite3;
            }

            private static class StringTypeHandles
            {
                /// <summary>
                /// Returns the handle of typeof(string) and does not throw.
                /// </summary>
                public static RuntimeTypeHandle GetStringType()
                {
                    return typeof(string).TypeHandle;
                }
            }

            private static class ObjectTypeHandles
            {
                /// <summary>
                /// Returns the handle of typeof(object) and does not throw.
                /// </summary>
                public static RuntimeTypeHandle GetObjectType()
                {
                    return typeof(object).TypeHandle;
                }
            }

            private static class BinderTypeHandles
            {
                /// <summary>
                /// Unlike the two handle getters above, this one throws, so any caller asking for
                /// the target type fails.
                /// </summary>
                public static RuntimeTypeHandle GetTargetType()
                {
                    throw new NotSupportedException("The encrypted type resources of this assembly cannot be read.");
                }
            }
        }
    }
}
