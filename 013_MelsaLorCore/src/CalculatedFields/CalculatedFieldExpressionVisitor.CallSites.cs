// Call-site holders of CalculatedFieldExpressionVisitor.DynamicComparisons.cs's dynamic binders: plain static fields the hidden code fills on first use.
using System;
using System.Runtime.CompilerServices;

namespace MelsaLor.Core.CalculatedFields
{
	public partial class CalculatedFieldExpressionVisitor
	{
		/// <summary>
		/// Sites of the equality comparisons. InvokeDelegateSite is called with the visitor, two
		/// operand values and a Func&lt;object, object, bool&gt; comparer, and gives back an
		/// object. ExtendedBoolSite turns one dynamic result into a bool. ExtendedObjectSite binds
		/// an operation on two objects.
		/// </summary>
		private static class DynamicEqualitySites
		{
			public static CallSite<Func<CallSite, CalculatedFieldExpressionVisitor, object, object, Func<object, object, bool>, object>> InvokeDelegateSite;
			public static CallSite<Func<CallSite, object, bool>> ExtendedBoolSite;
			public static CallSite<Func<CallSite, object, object, object>> ExtendedObjectSite;
		}

		/// <summary>
		/// Same three shapes as DynamicEqualitySites; as separate CallSite fields, each group
		/// caches its own bindings.
		/// </summary>
		private static class DynamicRelationSites
		{
			public static CallSite<Func<CallSite, CalculatedFieldExpressionVisitor, object, object, Func<object, object, bool>, object>> LogicalDelegateSite;
			public static CallSite<Func<CallSite, object, bool>> LogicalBoolSite;
			public static CallSite<Func<CallSite, object, object, object>> LogicalObjectSite;
		}

		private static class DynamicOrderingSites
		{
			public static CallSite<Func<CallSite, CalculatedFieldExpressionVisitor, object, object, Func<object, object, bool>, object>> MixedDelegateSite;
			public static CallSite<Func<CallSite, object, bool>> MixedBoolSite;
			public static CallSite<Func<CallSite, object, object, object>> MixedObjectSite;
		}

		/// <summary>
		/// This group and the next two have no delegate site, only the bool conversion and the
		/// two-operand operation.
		/// </summary>
		private static class DynamicLessRelationSites
		{
			public static CallSite<Func<CallSite, object, bool>> RelationalBoolSite;
			public static CallSite<Func<CallSite, object, object, object>> RelationalObjectSite;
		}

		private static class DynamicShortCircuitAndSites
		{
			public static CallSite<Func<CallSite, object, bool>> ObjectBoolSite;
			public static CallSite<Func<CallSite, object, object, object>> ObjectBinaryOperatorSite;
		}

		private static class CompareSites
		{
			public static CallSite<Func<CallSite, object, bool>> CompareBoolSite;
			public static CallSite<Func<CallSite, object, object, object>> CompareObjectSite;
		}

		/// <summary>
		/// Each of these three holds a single two-object site. Like every field here, it starts
		/// null and must be created before its Target is invoked.
		/// </summary>
		private static class DynamicBinaryOps
		{
			public static CallSite<Func<CallSite, object, object, object>> ObjectBinarySite;
		}

		private static class DynamicTypedBinaryOps
		{
			public static CallSite<Func<CallSite, object, object, object>> ThirdObjectBinarySite;
		}

		private static class DynamicCountedBinaryOps
		{
			public static CallSite<Func<CallSite, object, object, object>> FourthObjectBinarySite;
		}
	}
}
