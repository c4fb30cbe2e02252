/*
 * Builds a seven-part category key from one object by running it through chains of late-bound C#
 * dynamic member reads and method calls. Each step is a call site held in a static field of
 * CallSiteCache, created on first use by EnsureSite and reused afterwards. EnsureSite builds each
 * site's binder from integer keys resolved through ResourceBundle and ResourceLoader. RunChain
 * wires the sites into nested chains and packs their seven results into a CategoryItemKey.
 */
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Logging;
using MelsaLor.Logic.Contracts;
using System;
using System.IO;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using App.Reporting;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace MelsaLor.Logic.ImportManagement
{
    public partial class ImportManagementLogic : BusinessLogicBase, IImportManagementLogic
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Each component feeds r to an inner site, then optionally a middle site, then an
            /// outer site, each taking the previous result. All seven inner sites pass the same
            /// member name key, so every chain starts from the same member of r.
            /// </summary>
            internal CategoryItemKey<object, object, object, object, object, object, object> RunChain(object r)
            {
                // All three sites are fetched before any of them is called. The first fetch
                // creates and stores the site, and later runs reuse it. This outer site is built
                // as a method call rather than a member read.
                var firstOuter = EnsureSite(ref CallSiteCache.UnarySite013, true, 34488, 30364, 34492, 34496, 34500);
                var firstMiddle = EnsureSite(ref CallSiteCache.UnarySite012, false, 34504, 9434, 34508, 34512, 34516);
                var firstInner = EnsureSite(ref CallSiteCache.UnarySite011, false, 34520, 20714, 34524, 34528, 34532);
                object first = firstOuter.Target(firstOuter, firstMiddle.Target(firstMiddle, firstInner.Target(firstInner, r)));

                var secondOuter = EnsureSite(ref CallSiteCache.UnarySite015, false, 34536, 15345, 34540, 34544, 34548);
                var secondInner = EnsureSite(ref CallSiteCache.UnarySite014, false, 34552, 20714, 34556, 34560, 34564);
                object second = secondOuter.Target(secondOuter, secondInner.Target(secondInner, r));

                var thirdOuter = EnsureSite(ref CallSiteCache.UnarySite018, true, 34568, 30364, 34572, 34576, 34580);
                var thirdMiddle = EnsureSite(ref CallSiteCache.UnarySite017, false, 34584, 30299, 34588, 34592, 34596);
                var thirdInner = EnsureSite(ref CallSiteCache.UnarySite016, false, 34600, 20714, 34604, 34608, 34612);
                // When the middle result is null, an empty string goes to the outer call instead,
                // so that call never receives null. The first chain has no such substitution.
                object third = thirdOuter.Target(thirdOuter, thirdMiddle.Target(thirdMiddle, thirdInner.Target(thirdInner, r)) ?? string.Empty);

                var fourthOuter = EnsureSite(ref CallSiteCache.UnarySite020, false, 34616, 30379, 34620, 34624, 34628);
                var fourthInner = EnsureSite(ref CallSiteCache.UnarySite019, false, 34632, 20714, 34636, 34640, 34644);
                object fourth = fourthOuter.Target(fourthOuter, fourthInner.Target(fourthInner, r));

                var fifthOuter = EnsureSite(ref CallSiteCache.UnarySite023, true, 34648, 30364, 34652, 34656, 34660);
                var fifthMiddle = EnsureSite(ref CallSiteCache.UnarySite022, false, 34664, 30333, 34668, 34672, 34676);
                var fifthInner = EnsureSite(ref CallSiteCache.UnarySite021, false, 34680, 20714, 34684, 34688, 34692);
                // The same null-to-empty-string substitution as the third component applies before
                // the outer call here.
                object fifth = fifthOuter.Target(fifthOuter, fifthMiddle.Target(fifthMiddle, fifthInner.Target(fifthInner, r)) ?? string.Empty);

                var sixthOuter = EnsureSite(ref CallSiteCache.UnarySite025, false, 34696, 30406, 34700, 34704, 34708);
                var sixthInner = EnsureSite(ref CallSiteCache.UnarySite024, false, 34712, 20714, 34716, 34720, 34724);
                object sixth = sixthOuter.Target(sixthOuter, sixthInner.Target(sixthInner, r));

                // This chain is only evaluated inside the constructor's argument list. Because
                // arguments run left to right, it is computed last.
                var seventhOuter = EnsureSite(ref CallSiteCache.UnarySite027, false, 34728, 20983, 34732, 34736, 34740);
                var seventhInner = EnsureSite(ref CallSiteCache.UnarySite026, false, 34744, 20714, 34748, 34752, 34756);

                return new CategoryItemKey<object, object, object, object, object, object, object>(
                    first, second, third, fourth, fifth, sixth,
                    seventhOuter.Target(seventhOuter, seventhInner.Target(seventhInner, r)));
            }

            /// <summary>
            /// Returns the cached site, creating it on first use. The binder kind, member name,
            /// flags and argument layout all come from keyed lookups, not literals.
            /// </summary>
            private static CallSite<Func<CallSite, object, object>> EnsureSite(
                ref CallSite<Func<CallSite, object, object>> site,
                bool invokeMember,
                int binderFlagsKey,
                int memberNameKey,
                int argumentCountKey,
                int argumentIndexKey,
                int argumentFlagsKey)
            {
                // The lookups below run only when the field is still null, so each site pays this
                // cost once.
                if (site == null)
                {
                    var binderFlags = (CSharpBinderFlags)ResourceBundle.GetDataSourceName(binderFlagsKey);
                    string memberName = ResourceLoader.GetSqlText(memberNameKey);
                    Type context = Type.GetTypeFromHandle(TypeHandles5.GetContextHandle());
                    // The array length comes from a lookup, and only the one slot at the looked-up
                    // index is assigned here.
                    CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArray(ResourceBundle.GetDataSourceName(argumentCountKey));
                    arguments[ResourceBundle.GetDataSourceName(argumentIndexKey)] = CSharpArgumentInfo.Create(
                        (CSharpArgumentInfoFlags)ResourceBundle.GetDataSourceName(argumentFlagsKey), StringHolder.CurrentText);

                    // The method-call binder receives null for type arguments, so the call is
                    // bound without explicit generic arguments.
                    CallSiteBinder binder = invokeMember
                        ? Binder.InvokeMember(binderFlags, memberName, null, context, arguments)
                        : Binder.GetMember(binderFlags, memberName, context, arguments);
                    // Writing through the ref parameter stores the site in the caller's static
                    // field, which lets later calls skip creation.
                    site = CallSite<Func<CallSite, object, object>>.Create(binder);
                }
                return site;
            }
        }
    }
}
