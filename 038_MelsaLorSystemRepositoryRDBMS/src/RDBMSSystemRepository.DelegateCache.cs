/*
 * A nested singleton that collects small helpers over QuerySource, QuerySourceField,
 * QuerySourceCategory, Relationship and AdvancedSetting objects. The helpers cover id and
 * collection accessors, comparisons against integers resolved at run time through
 * EmbeddedKeyStore, and mutators that stamp UTC modification times, fill empty ids or set deleted
 * flags. Two methods turn an arbitrary object into an Item key/value pair through C#
 * dynamic-binder call sites. Each call site is built on first use into a static field of a
 * call-site cache class and reused on later calls. Apart from those cached sites, no state is kept
 * between calls; only the arguments passed in are changed.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Setting;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using EmbeddedKeyStore = MelsaLor.SystemRepository.RDBMS.QueryHelpers.EmbeddedKeyStore;
using MessageCatalog = MelsaLor.SystemRepository.RDBMS.QueryHelpers.MessageCatalog;
using StringCache = MelsaLor.SystemRepository.RDBMS.QueryHelpers.StringCache;
using ArgumentInfoFactory = MelsaLor.SystemRepository.RDBMS.QueryHelpers.ArgumentInfoFactory;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// The single shared instance is created when the type initializes. Callers use it
            /// instead of constructing their own.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Fills a format string fetched from MessageCatalog with the Guid's default ToString
            /// form, the hyphenated 32-hex-digit text.
            /// </summary>
            internal string FormatIdText(Guid c)
            {
                return string.Format(MessageCatalog.ResolveName(268521), c.ToString());
            }

            /// <summary>
            /// Returns the category's collection as is, with no copy or filtering.
            /// GetCategoryQuerySources below does the same.
            /// </summary>
            internal IEnumerable<QuerySource> GetQuerySources(QuerySourceCategory c)
            {
                return c.QuerySources;
            }

            internal IEnumerable<QuerySource> GetCategoryQuerySources(QuerySourceCategory c)
            {
                return c.QuerySources;
            }

            /// <summary>
            /// Overwrites any earlier Modified value with the current UTC time. MarkSourceModified
            /// and TouchSourceTimestamp behave the same way.
            /// </summary>
            internal void MarkQuerySourceModified(QuerySource c)
            {
                c.Modified = DateTime.UtcNow;
            }

            /// <summary>
            /// Pairs the source Id with an integer taken from EmbeddedKeyStore. Only the Id varies
            /// between calls.
            /// </summary>
            internal SourceChange<Guid, int> CreateSourceKey(QuerySource c)
            {
                return new SourceChange<Guid, int>(c.Id, EmbeddedKeyStore.ResolveFlag(29400));
            }

            internal void MarkSourceModified(QuerySource c)
            {
                c.Modified = DateTime.UtcNow;
            }

            /// <summary>
            /// Returns the Id unchanged, as GetSourceIdentity, GetSourceIdentifier and
            /// GetSourceGuid also do.
            /// </summary>
            internal Guid GetSourceId(QuerySource c)
            {
                return c.Id;
            }

            internal IEnumerable<QuerySourceField> GetSourceFields(QuerySource c)
            {
                return c.QuerySourceFields;
            }

            /// <summary>
            /// The bool is turned into 1 for true and 0 for false before the comparison. The result
            /// is true only when that number equals the resolved flag value.
            /// </summary>
            internal bool IsParameterField(QuerySourceField c)
            {
                return (c.IsParameter ? 1 : 0) == EmbeddedKeyStore.ResolveFlag(29404);
            }

            internal Guid GetSourceIdentity(QuerySource c)
            {
                return c.Id;
            }

            /// <summary>
            /// PhysicalChange is compared with a resolved integer, so the meaning of a match
            /// depends on what EmbeddedKeyStore returns.
            /// </summary>
            internal bool IsPhysicallyChangedField(QuerySourceField c)
            {
                return c.PhysicalChange == EmbeddedKeyStore.ResolveFlag(29408);
            }

            internal Guid GetFieldSourceId(QuerySourceField c)
            {
                return c.QuerySourceId;
            }

            /// <summary>
            /// Same comparison as for fields, applied to a source's PhysicalChange against a
            /// different resolved value.
            /// </summary>
            internal bool IsPhysicallyChangedSource(QuerySource c)
            {
                return c.PhysicalChange == EmbeddedKeyStore.ResolveFlag(29412);
            }

            internal Guid GetSourceIdentifier(QuerySource c)
            {
                return c.Id;
            }

            internal Guid GetSourceGuid(QuerySource c)
            {
                return c.Id;
            }

            internal bool IsCustomSource(QuerySource c)
            {
                return c.IsCustomQuerySource;
            }

            /// <summary>
            /// The result depends on the source only when PhysicalChange is nonzero. Otherwise
            /// every source gets the same fixed answer.
            /// </summary>
            internal bool ResolveApprovalState(QuerySource c)
            {
                if (c.PhysicalChange != 0)
                {
                    // A nonzero PhysicalChange makes the result depend on whether Approval equals
                    // the resolved value.
                    return c.Approval == EmbeddedKeyStore.ResolveFlag(29416);
                }
                // With PhysicalChange zero, Approval is ignored and the result is just whether the
                // resolved integer is nonzero.
                return EmbeddedKeyStore.ResolveFlag(29420) != 0;
            }

            /// <summary>
            /// Builds the Item in two parallel chains, one for Key and one for Value. Each chain
            /// reads a member from x, passes it to a method called on a statically resolved type,
            /// and converts the result to string. Any of these runtime bindings can throw
            /// RuntimeBinderException if x lacks the member or the conversion fails.
            /// </summary>
            internal Item ConvertToKeyItem(object x)
            {
                var item = new Item();

                // Creates the string-conversion site only once. Later calls reuse the cached site,
                // which keeps its binding rules.
                if (CallSiteCacheOne.StringSite1 == null)
                {
                    CallSiteCacheOne.StringSite1 = CallSite<Func<CallSite, object, string>>.Create(
                        Binder.Convert(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29424),
                            Type.GetTypeFromHandle(StringTypeHandles.GetStringType()),
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType())));
                }
                // This site takes a Type as its first argument, so the member is invoked on that
                // type rather than on an instance, with the value read from x as the argument.
                if (CallSiteCacheOne.TypeObjectSite1 == null)
                {
                    // The array size and the slot indexes both come from EmbeddedKeyStore. The two
                    // slots filled here must fall inside the array that is created.
                    var keyArguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedKeyStore.ResolveFlag(29432));
                    keyArguments[EmbeddedKeyStore.ResolveFlag(29436)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedKeyStore.ResolveFlag(29440), StringCache.Text);
                    keyArguments[EmbeddedKeyStore.ResolveFlag(29444)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedKeyStore.ResolveFlag(29448), StringCache.Text);
                    CallSiteCacheOne.TypeObjectSite1 = CallSite<Func<CallSite, Type, object, object>>.Create(
                        Binder.InvokeMember(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29428),
                            MessageCatalog.ResolveName(376600),
                            null,
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType()),
                            keyArguments));
                }
                // The member-read site fetches a named member from x. The name comes from
                // MessageCatalog.
                if (CallSiteCacheOne.ObjectSite1 == null)
                {
                    var keyMemberArguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedKeyStore.ResolveFlag(29456));
                    keyMemberArguments[EmbeddedKeyStore.ResolveFlag(29460)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedKeyStore.ResolveFlag(29464), StringCache.Text);
                    CallSiteCacheOne.ObjectSite1 = CallSite<Func<CallSite, object, object>>.Create(
                        Binder.GetMember(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29452),
                            MessageCatalog.ResolveName(309732),
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType()),
                            keyMemberArguments));
                }
                // The type obtained here is passed as the static receiver for the invoke site
                // below.
                var keyTargetType = Type.GetTypeFromHandle(BinderTypeHandles.GetTargetType());
                // The order matters: read the member first, then invoke on the target type with
                // it, then convert. Each step consumes the previous step's result.
                var keyMember = CallSiteCacheOne.ObjectSite1.Target(CallSiteCacheOne.ObjectSite1, x);
                var keyResult = CallSiteCacheOne.TypeObjectSite1.Target(CallSiteCacheOne.TypeObjectSite1, keyTargetType, keyMember);
                item.Key = CallSiteCacheOne.StringSite1.Target(CallSiteCacheOne.StringSite1, keyResult);

                // The value chain repeats the key chain with its own cached sites. It uses the
                // same invoked-member name but a different member read from x.
                if (CallSiteCacheOne.StringSite2 == null)
                {
                    CallSiteCacheOne.StringSite2 = CallSite<Func<CallSite, object, string>>.Create(
                        Binder.Convert(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29468),
                            Type.GetTypeFromHandle(StringTypeHandles.GetStringType()),
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType())));
                }
                if (CallSiteCacheOne.TypeObjectSite2 == null)
                {
                    var valueArguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedKeyStore.ResolveFlag(29476));
                    valueArguments[EmbeddedKeyStore.ResolveFlag(29480)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedKeyStore.ResolveFlag(29484), StringCache.Text);
                    valueArguments[EmbeddedKeyStore.ResolveFlag(29488)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedKeyStore.ResolveFlag(29492), StringCache.Text);
                    CallSiteCacheOne.TypeObjectSite2 = CallSite<Func<CallSite, Type, object, object>>.Create(
                        Binder.InvokeMember(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29472),
                            MessageCatalog.ResolveName(376600),
                            null,
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType()),
                            valueArguments));
                }
                if (CallSiteCacheOne.ObjectSite2 == null)
                {
                    var valueMemberArguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedKeyStore.ResolveFlag(29500));
                    valueMemberArguments[EmbeddedKeyStore.ResolveFlag(29504)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedKeyStore.ResolveFlag(29508), StringCache.Text);
                    CallSiteCacheOne.ObjectSite2 = CallSite<Func<CallSite, object, object>>.Create(
                        Binder.GetMember(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29496),
                            MessageCatalog.ResolveName(384662),
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType()),
                            valueMemberArguments));
                }
                // Resolved again rather than reused from the key chain, so each chain is
                // self-contained.
                var valueTargetType = Type.GetTypeFromHandle(BinderTypeHandles.GetTargetType());
                var valueMember = CallSiteCacheOne.ObjectSite2.Target(CallSiteCacheOne.ObjectSite2, x);
                var valueResult = CallSiteCacheOne.TypeObjectSite2.Target(CallSiteCacheOne.TypeObjectSite2, valueTargetType, valueMember);
                // Both Key and Value are set before return. A binding failure in either chain
                // stops the method before any Item is returned.
                item.Value = CallSiteCacheOne.StringSite2.Target(CallSiteCacheOne.StringSite2, valueResult);

                return item;
            }

            internal bool IsFieldChanged(QuerySourceField c)
            {
                return c.PhysicalChange == EmbeddedKeyStore.ResolveFlag(29512);
            }

            internal void TouchSourceTimestamp(QuerySource c)
            {
                c.Modified = DateTime.UtcNow;
            }

            /// <summary>
            /// Gives the field an id only when it lacks one, and stamps Modified on every call.
            /// </summary>
            internal void EnsureFieldId(QuerySourceField c)
            {
                // A Guid.Empty Id is replaced with a fresh Guid. Any other Id is kept, so repeated
                // calls do not change an id once it is assigned.
                c.Id = !c.Id.Equals(Guid.Empty) ? c.Id : Guid.NewGuid();
                c.Modified = DateTime.UtcNow;
            }

            /// <summary>
            /// Equality rests on Id alone, so two fields with different data but the same Id count
            /// as equal.
            /// </summary>
            internal bool AreFieldsSameId(QuerySourceField c, QuerySourceField q)
            {
                return c.Id.Equals(q.Id);
            }

            /// <summary>
            /// Consistent with AreFieldsSameId, since equal Ids give equal hashes. This pair can
            /// back an equality comparer keyed on Id.
            /// </summary>
            internal int GetFieldIdHash(QuerySourceField c)
            {
                return c.Id.GetHashCode();
            }

            /// <summary>
            /// Stamps the time before setting Deleted, so both changes land on the relationship
            /// together.
            /// </summary>
            internal void MarkRelationshipDeleted(Relationship c)
            {
                c.Modified = DateTime.UtcNow;
                // Deleted becomes true only when the resolved integer is nonzero.
                c.Deleted = EmbeddedKeyStore.ResolveFlag(29516) != 0;
            }

            /// <summary>
            /// Keeps an existing timestamp. Only a null value or DateTime.MinValue is replaced with
            /// the current UTC time.
            /// </summary>
            internal void StampModifiedIfUnset(QuerySourceField c)
            {
                if (!c.Modified.HasValue || c.Modified.Value == DateTime.MinValue)
                {
                    c.Modified = DateTime.UtcNow;
                }
            }

            internal Guid GetEntityId(QuerySourceField c)
            {
                return c.Id;
            }

            /// <summary>
            /// First throws on an empty sequence. Groups produced by GroupBy always hold at least
            /// one element, so it does not throw for them.
            /// </summary>
            internal QuerySourceField FirstOfGroup(IGrouping<Guid, QuerySourceField> c)
            {
                return c.First();
            }

            /// <summary>
            /// Returns IsCalculated directly, as IsComputedField below also does.
            /// </summary>
            internal bool IsCalculatedField(QuerySourceField c)
            {
                return c.IsCalculated;
            }

            internal bool IsComputedField(QuerySourceField c)
            {
                return c.IsCalculated;
            }

            /// <summary>
            /// Matches Type against one resolved integer. HasSecondFieldType does the same against
            /// another, and a field can match at most one of them when the two values differ.
            /// </summary>
            internal bool HasFirstFieldType(QuerySourceField c)
            {
                return c.Type == EmbeddedKeyStore.ResolveFlag(29520);
            }

            internal bool HasSecondFieldType(QuerySourceField c)
            {
                return c.Type == EmbeddedKeyStore.ResolveFlag(29524);
            }

            /// <summary>
            /// Unlike MarkRelationshipDeleted, this leaves the setting's Modified time unchanged.
            /// </summary>
            internal void MarkSettingDeleted(AdvancedSetting c)
            {
                c.Deleted = EmbeddedKeyStore.ResolveFlag(29528) != 0;
            }

            /// <summary>
            /// Works like ConvertToKeyItem, with two differences. The key chain invokes a method on
            /// the member value itself, not on a separate type. The value chain has no invocation,
            /// only a member read followed by a string conversion.
            /// </summary>
            internal Item ConvertToValueItem(object x)
            {
                var item = new Item();

                // These sites are cached in CallSiteCacheThree, separately from the sites in
                // ConvertToKeyItem, because the two methods bind to different members and
                // signatures.
                if (CallSiteCacheThree.StringSite1 == null)
                {
                    CallSiteCacheThree.StringSite1 = CallSite<Func<CallSite, object, string>>.Create(
                        Binder.Convert(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29532),
                            Type.GetTypeFromHandle(StringTypeHandles.GetStringType()),
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType())));
                }
                // The invoke site's delegate has no Type parameter, so the call is made on the
                // object passed to it, which is the member read from x.
                if (CallSiteCacheThree.ObjectSite2 == null)
                {
                    var keyArguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedKeyStore.ResolveFlag(29540));
                    keyArguments[EmbeddedKeyStore.ResolveFlag(29544)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedKeyStore.ResolveFlag(29548), StringCache.Text);
                    CallSiteCacheThree.ObjectSite2 = CallSite<Func<CallSite, object, object>>.Create(
                        Binder.InvokeMember(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29536),
                            MessageCatalog.ResolveName(376600),
                            null,
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType()),
                            keyArguments));
                }
                if (CallSiteCacheThree.ObjectSite1 == null)
                {
                    var keyMemberArguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedKeyStore.ResolveFlag(29556));
                    keyMemberArguments[EmbeddedKeyStore.ResolveFlag(29560)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedKeyStore.ResolveFlag(29564), StringCache.Text);
                    CallSiteCacheThree.ObjectSite1 = CallSite<Func<CallSite, object, object>>.Create(
                        Binder.GetMember(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29552),
                            MessageCatalog.ResolveName(25490),
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType()),
                            keyMemberArguments));
                }
                // The member read must run before the invocation that uses its result. ObjectSite1
                // is built after ObjectSite2 above, but it is used first here.
                var keyMember = CallSiteCacheThree.ObjectSite1.Target(CallSiteCacheThree.ObjectSite1, x);
                // Calls the resolved method on keyMember itself and passes no separate receiver
                // type.
                var keyResult = CallSiteCacheThree.ObjectSite2.Target(CallSiteCacheThree.ObjectSite2, keyMember);
                item.Key = CallSiteCacheThree.StringSite1.Target(CallSiteCacheThree.StringSite1, keyResult);

                if (CallSiteCacheThree.StringSite2 == null)
                {
                    CallSiteCacheThree.StringSite2 = CallSite<Func<CallSite, object, string>>.Create(
                        Binder.Convert(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29568),
                            Type.GetTypeFromHandle(StringTypeHandles.GetStringType()),
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType())));
                }
                // This site reads a different member from x for the value, with its name resolved
                // from MessageCatalog.
                if (CallSiteCacheThree.ObjectSite3 == null)
                {
                    var valueMemberArguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedKeyStore.ResolveFlag(29576));
                    valueMemberArguments[EmbeddedKeyStore.ResolveFlag(29580)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedKeyStore.ResolveFlag(29584), StringCache.Text);
                    CallSiteCacheThree.ObjectSite3 = CallSite<Func<CallSite, object, object>>.Create(
                        Binder.GetMember(
                            (CSharpBinderFlags)EmbeddedKeyStore.ResolveFlag(29572),
                            MessageCatalog.ResolveName(245351),
                            Type.GetTypeFromHandle(ObjectTypeHandles.GetObjectType()),
                            valueMemberArguments));
                }
                // The value member is converted to string directly, with no method call in
                // between.
                var valueMember = CallSiteCacheThree.ObjectSite3.Target(CallSiteCacheThree.ObjectSite3, x);
                item.Value = CallSiteCacheThree.StringSite2.Target(CallSiteCacheThree.StringSite2, valueMember);

                return item;
            }

            /// <summary>
            /// Builds the Item directly, without dynamic binding: Key is the Id's default Guid text
            /// and Value is Name as stored, which may be null.
            /// </summary>
            internal Item ToCategoryItem(QuerySourceCategory c)
            {
                return new Item { Key = c.Id.ToString(), Value = c.Name };
            }
        }
    }
}
