/*
 * Evaluates operators on calculated-field values whose types are known only at run time, by
 * routing them through the C# runtime binder. Three visitor methods each take two operands and a
 * cached bool-returning comparer delegate from DelegateCache. They then dynamically invoke a
 * visitor member, named by a resource string, with the operands and that comparer. DelegateCache
 * holds the shared instance whose methods back those delegates, plus helpers that apply a binary
 * operator, a unary-test-then-binary pattern, or a binary operator followed by a bool conversion.
 * Each call site and delegate is built on first use and kept in a static field for reuse, and
 * binder flags, operator kinds and argument layouts are all read from resource constants.
 */
using MelsaLor.Core.Helpers;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Utility;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using App.Tuples;

namespace MelsaLor.Core.CalculatedFields
{
	public partial class CalculatedFieldExpressionVisitor : MelsaLor.Framework.Components.ExpressionEvaluations.ExpressionVisitor
	{
		/// <summary>
		/// Produces its result by dynamically invoking a member of this visitor with both operands
		/// and the comparer delegate, and returns whatever that member returns, typed as object.
		/// </summary>
		private object CompareEquality(object left, object right)
		{
			// The comparer is created from the shared DelegateCache instance's EvaluateEquality on
			// the first call and stored, so later calls reuse the same delegate rather than
			// allocating a new one each time.
			Func<object, object, bool> comparer = DelegateCache.EqualityTest ?? (DelegateCache.EqualityTest = DelegateCache.Instance.EvaluateEquality);
			// The call site is bound once and cached in a static field. No lock is taken, so
			// concurrent first calls can each build a site, and the last assignment is the one
			// kept.
			if (DynamicEqualitySites.InvokeDelegateSite == null)
			{
				// The binder flags and the invoked member's name both come from resources. The
				// same string resource supplies the member name in all three comparison methods,
				// so they target the same member and differ only in the comparer passed.
				int flags = EmbeddedResourceHolder.GetConstant(12916);
				string memberName = ResourceLoader.GetString2(6445);
				// This is the context type that the binder uses when deciding which members it may
				// access.
				Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
				// The array length and each slot index are resource constants. The four slots
				// describe the receiver and the three passed values, matching the four arguments
				// after the CallSite in the site's delegate type.
				CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(12920));
				arguments[EmbeddedResourceHolder.GetConstant(12924)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(12928), StringHolder.CachedString);
				arguments[EmbeddedResourceHolder.GetConstant(12932)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(12936), StringHolder.CachedString);
				arguments[EmbeddedResourceHolder.GetConstant(12940)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(12944), StringHolder.CachedString);
				arguments[EmbeddedResourceHolder.GetConstant(12948)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(12952), StringHolder.CachedString);
				// The site's delegate signature fixes the runtime argument order: the visitor, the
				// left operand, the right operand, then the comparer.
				DynamicEqualitySites.InvokeDelegateSite = CallSite<Func<CallSite, CalculatedFieldExpressionVisitor, object, object, Func<object, object, bool>, object>>.Create(Binder.InvokeMember((CSharpBinderFlags)flags, memberName, null, context, arguments));
			}
			// DLR convention requires the site to be passed to its own Target. If no member
			// matches the runtime argument types, the binder throws RuntimeBinderException here.
			return DynamicEqualitySites.InvokeDelegateSite.Target(DynamicEqualitySites.InvokeDelegateSite, this, left, right, comparer);
		}

		/// <summary>
		/// Follows the same route as CompareEquality but supplies the comparer built from
		/// EvaluateRelation and uses its own cached call site in DynamicRelationSites.
		/// </summary>
		private object CompareRelation(object left, object right)
		{
			// Built lazily from EvaluateRelation and stored in DelegateCache.RelationTest. This is
			// a different slot from RelationTestB, which is not touched here.
			Func<object, object, bool> comparer = DelegateCache.RelationTest ?? (DelegateCache.RelationTest = DelegateCache.Instance.EvaluateRelation);
			if (DynamicRelationSites.LogicalDelegateSite == null)
			{
				int flags = EmbeddedResourceHolder.GetConstant(12956);
				string memberName = ResourceLoader.GetString2(6445);
				Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
				CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(12960));
				arguments[EmbeddedResourceHolder.GetConstant(12964)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(12968), StringHolder.CachedString);
				arguments[EmbeddedResourceHolder.GetConstant(12972)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(12976), StringHolder.CachedString);
				arguments[EmbeddedResourceHolder.GetConstant(12980)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(12984), StringHolder.CachedString);
				arguments[EmbeddedResourceHolder.GetConstant(12988)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(12992), StringHolder.CachedString);
				// This site is separate from the LogicalBoolSite and LogicalObjectSite fields that
				// EvaluateRelation fills, even though they share the same holder class.
				DynamicRelationSites.LogicalDelegateSite = CallSite<Func<CallSite, CalculatedFieldExpressionVisitor, object, object, Func<object, object, bool>, object>>.Create(Binder.InvokeMember((CSharpBinderFlags)flags, memberName, null, context, arguments));
			}
			return DynamicRelationSites.LogicalDelegateSite.Target(DynamicRelationSites.LogicalDelegateSite, this, left, right, comparer);
		}

		/// <summary>
		/// Follows the same route as CompareEquality, but with the comparer from EvaluateOrdering
		/// and the call site cached in DynamicOrderingSites.MixedDelegateSite.
		/// </summary>
		private object CompareOrdering(object left, object right)
		{
			// Cached in DelegateCache.OrderingTest. The delegate's target is the shared Instance,
			// so every visitor uses the same comparer object.
			Func<object, object, bool> comparer = DelegateCache.OrderingTest ?? (DelegateCache.OrderingTest = DelegateCache.Instance.EvaluateOrdering);
			if (DynamicOrderingSites.MixedDelegateSite == null)
			{
				int flags = EmbeddedResourceHolder.GetConstant(13036);
				string memberName = ResourceLoader.GetString2(6445);
				Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
				CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(13040));
				arguments[EmbeddedResourceHolder.GetConstant(13044)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(13048), StringHolder.CachedString);
				arguments[EmbeddedResourceHolder.GetConstant(13052)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(13056), StringHolder.CachedString);
				arguments[EmbeddedResourceHolder.GetConstant(13060)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(13064), StringHolder.CachedString);
				arguments[EmbeddedResourceHolder.GetConstant(13068)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(13072), StringHolder.CachedString);
				DynamicOrderingSites.MixedDelegateSite = CallSite<Func<CallSite, CalculatedFieldExpressionVisitor, object, object, Func<object, object, bool>, object>>.Create(Binder.InvokeMember((CSharpBinderFlags)flags, memberName, null, context, arguments));
			}
			// The member invoked receives the comparer, so it can apply the ordering test to the
			// two operands itself.
			return DynamicOrderingSites.MixedDelegateSite.Target(DynamicOrderingSites.MixedDelegateSite, this, left, right, comparer);
		}

		[Serializable]
		private sealed partial class DelegateCache
		{
			/// <summary>
			/// Single shared instance whose instance methods back the cached delegates. The
			/// comparison methods above bind their delegates to this object rather than creating a
			/// new DelegateCache.
			/// </summary>
			public static readonly DelegateCache Instance = new DelegateCache();

			/// <summary>
			/// Static delegate slots, each null until first assigned. The visitor methods above
			/// fill EqualityTest, RelationTest and OrderingTest with the null-coalescing pattern,
			/// so each is created at most once per race-free first use.
			/// </summary>
			public static Func<ReportField, string> FieldAliasSelector;
			public static Func<object, object, object> ObjectBinaryFuncB;
			public static Func<object, object, object> ObjectBinaryFuncC;
			public static Func<object, object, object> ObjectBinaryFuncD;
			public static Func<object, object, object> ObjectBinaryFuncE;
			public static Func<object, object, object> ObjectBinaryFuncF;
			public static Func<object, object, object> ObjectBinaryFuncG;
			/// <summary>
			/// Paired with EvaluateEquality by CompareEquality.
			/// </summary>
			public static Func<object, object, bool> EqualityTest;
			public static Func<object, object, bool> RelationTest;
			public static Func<object, object, bool> RelationTestB;
			/// <summary>
			/// Paired with EvaluateOrdering by CompareOrdering.
			/// </summary>
			public static Func<object, object, bool> OrderingTest;
			public static Func<object, object, object> ObjectBinaryFuncH;
			public static Func<object, object, object> ObjectBinaryFuncI;
			public static Func<object, bool> ObjectTruthTest;
			public static Func<object, decimal> ObjectToDecimal;
			public static Func<object, bool> ObjectFlagTest;
			public static Func<object, bool> ObjectFlagTestB;
			public static Func<object, decimal> ObjectToDecimalB;
			public static Func<decimal, decimal> DecimalUnaryFunc;
			public static Func<object, object, bool> ObjectPairTest;
			public static Func<object, object, bool> ObjectPairTestB;
			public static Func<object, object, bool> ObjectPairTestC;
			public static Func<decimal, decimal> DecimalUnaryFuncB;
			public static Func<decimal, decimal> DecimalUnaryFuncC;

			/// <summary>
			/// Picks the third argument for alias generation and always passes empty strings for
			/// the last two. A calculated field uses its own FieldNameAlias; otherwise a non-empty
			/// SourceAlias is used; otherwise an empty string.
			/// </summary>
			internal string GetFieldAlias(ReportField field)
			{
				// This check comes first, so a calculated field ignores SourceAlias even when
				// SourceAlias is set. A null field throws NullReferenceException here.
				if (field.IsCalculated)
				{
					return FieldUtil.GenerateFieldAlias(field.FieldName, field.FieldId, field.FieldNameAlias, "", "");
				}
				// Both null and "" count as absent. For example, a non-calculated field with
				// SourceAlias "t1" passes "t1", while one with SourceAlias null falls through to
				// the last call.
				if (!string.IsNullOrEmpty(field.SourceAlias))
				{
					return FieldUtil.GenerateFieldAlias(field.FieldName, field.FieldId, field.SourceAlias, "", "");
				}
				// Fallback: only the name and id distinguish the alias.
				return FieldUtil.GenerateFieldAlias(field.FieldName, field.FieldId, "", "", "");
			}

			/// <summary>
			/// Applies a single binary operator, chosen by a resource constant, to two values whose
			/// types are resolved at run time. The result type depends on which operator overload
			/// the binder selects.
			/// </summary>
			internal object ApplyBinaryOperation(object left, object right)
			{
				// The site is bound once and reused. Its operator kind and flags cannot change
				// after the first call, because they are read only while the field is null.
				if (DynamicBinaryOps.ObjectBinarySite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(17768);
					int operation = EmbeddedResourceHolder.GetConstant(17772);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					// Two argument infos are set, one for each operand, matching the two object
					// parameters of the site's delegate.
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(17776));
					arguments[EmbeddedResourceHolder.GetConstant(17780)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17784), StringHolder.CachedString);
					arguments[EmbeddedResourceHolder.GetConstant(17788)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17792), StringHolder.CachedString);
					DynamicBinaryOps.ObjectBinarySite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				// Throws RuntimeBinderException if the operand runtime types have no applicable
				// operator.
				return DynamicBinaryOps.ObjectBinarySite.Target(DynamicBinaryOps.ObjectBinarySite, left, right);
			}

			/// <summary>
			/// Same shape as ApplyBinaryOperation, but its site lives in DynamicTypedBinaryOps and
			/// its operator kind and flags come from different constants, so it may bind a
			/// different operator.
			/// </summary>
			internal object ApplyTypedBinaryOperation(object left, object right)
			{
				if (DynamicTypedBinaryOps.ThirdObjectBinarySite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(17824);
					int operation = EmbeddedResourceHolder.GetConstant(17828);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(17832));
					arguments[EmbeddedResourceHolder.GetConstant(17836)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17840), StringHolder.CachedString);
					arguments[EmbeddedResourceHolder.GetConstant(17844)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17848), StringHolder.CachedString);
					DynamicTypedBinaryOps.ThirdObjectBinarySite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				return DynamicTypedBinaryOps.ThirdObjectBinarySite.Target(DynamicTypedBinaryOps.ThirdObjectBinarySite, left, right);
			}

			/// <summary>
			/// Same shape again, with its site in DynamicCountedBinaryOps and its own constants for
			/// flags, operator kind and argument infos.
			/// </summary>
			internal object ApplyCountedBinaryOperation(object left, object right)
			{
				if (DynamicCountedBinaryOps.FourthObjectBinarySite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(17852);
					int operation = EmbeddedResourceHolder.GetConstant(17856);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(17860));
					arguments[EmbeddedResourceHolder.GetConstant(17864)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17868), StringHolder.CachedString);
					arguments[EmbeddedResourceHolder.GetConstant(17872)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17876), StringHolder.CachedString);
					DynamicCountedBinaryOps.FourthObjectBinarySite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				return DynamicCountedBinaryOps.FourthObjectBinarySite.Target(DynamicCountedBinaryOps.FourthObjectBinarySite, left, right);
			}

			/// <summary>
			/// First applies a unary test that returns bool to the left operand alone. If the test
			/// is true, it returns left unchanged; otherwise it applies a binary operator to both
			/// operands. The right operand has already been evaluated by the caller either way, so
			/// this step only skips the binary operation.
			/// </summary>
			internal object ApplyShortCircuitAnd(object left, object right)
			{
				// The unary site has one argument info, for the left operand, and its delegate
				// returns bool directly, so no separate conversion site is needed.
				if (DynamicShortCircuitAndSites.ObjectBoolSite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(17880);
					int operation = EmbeddedResourceHolder.GetConstant(17884);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(17888));
					arguments[EmbeddedResourceHolder.GetConstant(17892)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17896), StringHolder.CachedString);
					DynamicShortCircuitAndSites.ObjectBoolSite = CallSite<Func<CallSite, object, bool>>.Create(Binder.UnaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				// Branches on the unary test's result.
				if (DynamicShortCircuitAndSites.ObjectBoolSite.Target(DynamicShortCircuitAndSites.ObjectBoolSite, left))
				{
					// Returns the original left object, not a bool, so the caller gets the
					// operand's own type back.
					return left;
				}
				// Bound only after the first time the unary test is false. If every call returns
				// early, this site is never created.
				if (DynamicShortCircuitAndSites.ObjectBinaryOperatorSite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(17900);
					int operation = EmbeddedResourceHolder.GetConstant(17904);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(17908));
					arguments[EmbeddedResourceHolder.GetConstant(17912)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17916), StringHolder.CachedString);
					arguments[EmbeddedResourceHolder.GetConstant(17920)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17924), StringHolder.CachedString);
					DynamicShortCircuitAndSites.ObjectBinaryOperatorSite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				// Result of the binary operator on both operands, typed as object.
				return DynamicShortCircuitAndSites.ObjectBinaryOperatorSite.Target(DynamicShortCircuitAndSites.ObjectBinaryOperatorSite, left, right);
			}

			/// <summary>
			/// Same two-step shape as ApplyShortCircuitAnd, with its own two sites in CompareSites
			/// and different constants for the unary test and the binary operator.
			/// </summary>
			internal object ApplyShortCircuitOr(object left, object right)
			{
				if (CompareSites.CompareBoolSite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(17928);
					int operation = EmbeddedResourceHolder.GetConstant(17932);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(17936));
					arguments[EmbeddedResourceHolder.GetConstant(17940)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17944), StringHolder.CachedString);
					CompareSites.CompareBoolSite = CallSite<Func<CallSite, object, bool>>.Create(Binder.UnaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				// A true result returns left without binding or running the binary site below.
				if (CompareSites.CompareBoolSite.Target(CompareSites.CompareBoolSite, left))
				{
					return left;
				}
				if (CompareSites.CompareObjectSite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(17948);
					int operation = EmbeddedResourceHolder.GetConstant(17952);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(17956));
					arguments[EmbeddedResourceHolder.GetConstant(17960)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17964), StringHolder.CachedString);
					arguments[EmbeddedResourceHolder.GetConstant(17968)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17972), StringHolder.CachedString);
					CompareSites.CompareObjectSite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				return CompareSites.CompareObjectSite.Target(CompareSites.CompareObjectSite, left, right);
			}

			/// <summary>
			/// Applies a binary operator, selected by constant, to x and y, then converts the
			/// result to bool through a second call site. This is the method behind the
			/// EqualityTest delegate that CompareEquality hands to the dynamically invoked member.
			/// </summary>
			internal bool EvaluateEquality(object x, object y)
			{
				// A conversion site that turns a dynamic value into bool. If the operator's result
				// cannot be converted, the binder throws RuntimeBinderException.
				if (DynamicEqualitySites.ExtendedBoolSite == null)
				{
					DynamicEqualitySites.ExtendedBoolSite = CallSite<Func<CallSite, object, bool>>.Create(Binder.Convert((CSharpBinderFlags)EmbeddedResourceHolder.GetConstant(17976), Type.GetTypeFromHandle(BoolTypeHandles.GetTypeHandle()), Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle())));
				}
				// Reads the conversion site into a local before the other site is built, so the
				// local reference is what gets used in the final call.
				CallSite<Func<CallSite, object, bool>> convertSite = DynamicEqualitySites.ExtendedBoolSite;
				if (DynamicEqualitySites.ExtendedObjectSite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(17980);
					int operation = EmbeddedResourceHolder.GetConstant(17984);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(17988));
					arguments[EmbeddedResourceHolder.GetConstant(17992)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(17996), StringHolder.CachedString);
					arguments[EmbeddedResourceHolder.GetConstant(18000)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(18004), StringHolder.CachedString);
					DynamicEqualitySites.ExtendedObjectSite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				// The operator runs first, and its object result is then converted. For example,
				// if the bound operator yields a boxed true, the conversion returns true.
				return convertSite.Target(convertSite, DynamicEqualitySites.ExtendedObjectSite.Target(DynamicEqualitySites.ExtendedObjectSite, x, y));
			}

			/// <summary>
			/// Same operator-then-convert pattern as EvaluateEquality, using the LogicalObjectSite
			/// and LogicalBoolSite sites in DynamicRelationSites. It backs the RelationTest
			/// delegate used by CompareRelation.
			/// </summary>
			internal bool EvaluateRelation(object x, object y)
			{
				if (DynamicRelationSites.LogicalBoolSite == null)
				{
					DynamicRelationSites.LogicalBoolSite = CallSite<Func<CallSite, object, bool>>.Create(Binder.Convert((CSharpBinderFlags)EmbeddedResourceHolder.GetConstant(18008), Type.GetTypeFromHandle(BoolTypeHandles.GetTypeHandle()), Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle())));
				}
				CallSite<Func<CallSite, object, bool>> convertSite = DynamicRelationSites.LogicalBoolSite;
				if (DynamicRelationSites.LogicalObjectSite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(18012);
					int operation = EmbeddedResourceHolder.GetConstant(18016);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(18020));
					arguments[EmbeddedResourceHolder.GetConstant(18024)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(18028), StringHolder.CachedString);
					arguments[EmbeddedResourceHolder.GetConstant(18032)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(18036), StringHolder.CachedString);
					DynamicRelationSites.LogicalObjectSite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				return convertSite.Target(convertSite, DynamicRelationSites.LogicalObjectSite.Target(DynamicRelationSites.LogicalObjectSite, x, y));
			}

			/// <summary>
			/// Same operator-then-convert pattern, with both sites held in DynamicLessRelationSites
			/// and its own constants for flags and operator kind.
			/// </summary>
			internal bool EvaluateLessRelation(object x, object y)
			{
				if (DynamicLessRelationSites.RelationalBoolSite == null)
				{
					DynamicLessRelationSites.RelationalBoolSite = CallSite<Func<CallSite, object, bool>>.Create(Binder.Convert((CSharpBinderFlags)EmbeddedResourceHolder.GetConstant(18040), Type.GetTypeFromHandle(BoolTypeHandles.GetTypeHandle()), Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle())));
				}
				CallSite<Func<CallSite, object, bool>> convertSite = DynamicLessRelationSites.RelationalBoolSite;
				if (DynamicLessRelationSites.RelationalObjectSite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(18044);
					int operation = EmbeddedResourceHolder.GetConstant(18048);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(18052));
					arguments[EmbeddedResourceHolder.GetConstant(18056)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(18060), StringHolder.CachedString);
					arguments[EmbeddedResourceHolder.GetConstant(18064)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(18068), StringHolder.CachedString);
					DynamicLessRelationSites.RelationalObjectSite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				return convertSite.Target(convertSite, DynamicLessRelationSites.RelationalObjectSite.Target(DynamicLessRelationSites.RelationalObjectSite, x, y));
			}

			/// <summary>
			/// Same operator-then-convert pattern, using the MixedBoolSite and MixedObjectSite
			/// fields in DynamicOrderingSites, which also holds the MixedDelegateSite that
			/// CompareOrdering uses. It backs the OrderingTest delegate.
			/// </summary>
			internal bool EvaluateOrdering(object x, object y)
			{
				if (DynamicOrderingSites.MixedBoolSite == null)
				{
					DynamicOrderingSites.MixedBoolSite = CallSite<Func<CallSite, object, bool>>.Create(Binder.Convert((CSharpBinderFlags)EmbeddedResourceHolder.GetConstant(18072), Type.GetTypeFromHandle(BoolTypeHandles.GetTypeHandle()), Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle())));
				}
				CallSite<Func<CallSite, object, bool>> convertSite = DynamicOrderingSites.MixedBoolSite;
				if (DynamicOrderingSites.MixedObjectSite == null)
				{
					int flags = EmbeddedResourceHolder.GetConstant(18076);
					int operation = EmbeddedResourceHolder.GetConstant(18080);
					Type context = Type.GetTypeFromHandle(ObjectTypeHandles.GetTypeHandle());
					CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArgumentInfoArray(EmbeddedResourceHolder.GetConstant(18084));
					arguments[EmbeddedResourceHolder.GetConstant(18088)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(18092), StringHolder.CachedString);
					arguments[EmbeddedResourceHolder.GetConstant(18096)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)EmbeddedResourceHolder.GetConstant(18100), StringHolder.CachedString);
					DynamicOrderingSites.MixedObjectSite = CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation((CSharpBinderFlags)flags, (ExpressionType)operation, context, arguments));
				}
				// Returns the bound operator's result converted to bool. An operand pair without
				// an applicable operator fails inside the inner Target, before the conversion
				// runs.
				return convertSite.Target(convertSite, DynamicOrderingSites.MixedObjectSite.Target(DynamicOrderingSites.MixedObjectSite, x, y));
			}
		}
	}
}
