/*
 * Holds the small state objects that ExportHelper's predicates and builders close over, plus the
 * static call-site caches they use to read members, apply operators and convert to bool on rows
 * typed only as object. Each Matches method takes one row and takes one of two paths. It either
 * drives a chain of runtime-binder call sites (read a member, apply an operator against a stored
 * field, convert to bool), or it flattens the row into a key/value dictionary and compares entries
 * by text. Every site field starts null, is built on first use, and is then shared by all later
 * calls from any instance. Binder flags, operator kinds, argument-array sizes and member names all
 * come from PercentResourceLoader and DollarResourceLoader, so those entries must stay in step
 * with each site's delegate signature.
 */
using Bootstrap;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
		private sealed partial class PositionPair
		{
			/// <summary>
			/// Reads one member of x and combines it with this.Row through a binary operator. A
			/// unary test is then applied to that first result, and only when the test returns
			/// false does the method read a second member of x, combine it with this.Column and
			/// merge both results with a third operator. Whichever value is reached is converted to
			/// bool. All operands stay dynamic, so a row whose members or operators can't be bound
			/// throws a binder exception at run time instead of returning false.
			/// </summary>
			internal bool Matches(object x)
			{
				// Each site below is created by the first call that finds its static field null
				// and is reused by every later call; this conversion site is built first but
				// invoked last, on the final result.
				if (DynamicOperators.IsZeroValue == null)
				{
					DynamicOperators.IsZeroValue = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)PercentResourceLoader.GetNumber(11144), typeof(bool), typeof(ExportHelper)));
				}
				// The Target delegate and its site are copied into locals, and each Target is
				// always invoked with its own site as first argument, which lets the site update
				// its cached binding rules.
				Func<System.Runtime.CompilerServices.CallSite, object, bool> toBool = DynamicOperators.IsZeroValue.Target;
				System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, bool>> toBoolSite = DynamicOperators.IsZeroValue;
				// ReadSlot takes the member value and an int, so this.Row reaches the operator as
				// an int; the operator kind and flags come from loader entries, and the
				// argument-info array needs an entry for each operand.
				if (DynamicOperators.ReadSlot == null)
				{
					int rowFlags = PercentResourceLoader.GetNumber(11148);
					int rowOperation = PercentResourceLoader.GetNumber(11152);
					Type rowContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] rowArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11156));
					rowArguments[PercentResourceLoader.GetNumber(11160)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11164), StringHolder.Value);
					rowArguments[PercentResourceLoader.GetNumber(11168)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11172), StringHolder.Value);
					DynamicOperators.ReadSlot = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, int, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.BinaryOperation((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)rowFlags, (System.Linq.Expressions.ExpressionType)rowOperation, rowContext, rowArguments));
				}
				Func<System.Runtime.CompilerServices.CallSite, object, int, object> compareRow = DynamicOperators.ReadSlot.Target;
				System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, int, object>> compareRowSite = DynamicOperators.ReadSlot;
				// Member read on x whose name is DollarResourceLoader entry 3000; its result
				// becomes the left operand of the row operator.
				if (DynamicOperators.ConvertToNumber == null)
				{
					int rowMemberFlags = PercentResourceLoader.GetNumber(11176);
					string rowMemberName = DollarResourceLoader.GetString(3000);
					Type rowMemberContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] rowMemberArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11180));
					rowMemberArguments[PercentResourceLoader.GetNumber(11184)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11188), StringHolder.Value);
					DynamicOperators.ConvertToNumber = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)rowMemberFlags, rowMemberName, rowMemberContext, rowMemberArguments));
				}
				// Order within this line: the member of x is read first, then the row operator is
				// applied with this.Row; the result stays an object so it can be tested below and
				// reused as the left operand.
				object rowMatch = compareRow.Invoke(compareRowSite, DynamicOperators.ConvertToNumber.Target.Invoke(DynamicOperators.ConvertToNumber, x), this.Row);
				// This unary operation decides short-circuiting: its bool answer on rowMatch alone
				// chooses whether the column side is evaluated at all.
				if (DynamicOperators.IsNullOrDefault == null)
				{
					int falseFlags = PercentResourceLoader.GetNumber(11192);
					int falseOperation = PercentResourceLoader.GetNumber(11196);
					Type falseContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] falseArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11200));
					falseArguments[PercentResourceLoader.GetNumber(11204)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11208), StringHolder.Value);
					DynamicOperators.IsNullOrDefault = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.UnaryOperation((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)falseFlags, (System.Linq.Expressions.ExpressionType)falseOperation, falseContext, falseArguments));
				}
				object result;
				// When the unary test returns true, the second member read and both remaining
				// operators are skipped and rowMatch becomes the result, so a row whose second
				// member can't be bound still returns normally here.
				if (!DynamicOperators.IsNullOrDefault.Target.Invoke(DynamicOperators.IsNullOrDefault, rowMatch))
				{
					// ConcatValues merges the row result (left) with the column result (right);
					// both operands are object, so what it does depends on the runtime types the
					// earlier operators returned.
					if (DynamicOperators.ConcatValues == null)
					{
						int andFlags = PercentResourceLoader.GetNumber(11212);
						int andOperation = PercentResourceLoader.GetNumber(11216);
						Type andContext = typeof(ExportHelper);
						Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] andArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11220));
						andArguments[PercentResourceLoader.GetNumber(11224)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11228), StringHolder.Value);
						andArguments[PercentResourceLoader.GetNumber(11232)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11236), StringHolder.Value);
						DynamicOperators.ConcatValues = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.BinaryOperation((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)andFlags, (System.Linq.Expressions.ExpressionType)andOperation, andContext, andArguments));
					}
					Func<System.Runtime.CompilerServices.CallSite, object, object, object> combine = DynamicOperators.ConcatValues.Target;
					System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object, object>> combineSite = DynamicOperators.ConcatValues;
					// left is fixed before the right-hand side is computed, keeping the row side
					// evaluated before the column side.
					object left = rowMatch;
					Func<System.Runtime.CompilerServices.CallSite, object, int, object> compareColumnTarget;
					// This site reads Target in both branches instead of after the null check, but
					// the effect is the same create-once-then-reuse pattern.
					if (DynamicOperators.ReadIndexedSlot != null)
					{
						compareColumnTarget = DynamicOperators.ReadIndexedSlot.Target;
					}
					else
					{
						int columnFlags = PercentResourceLoader.GetNumber(11240);
						int columnOperation = PercentResourceLoader.GetNumber(11244);
						Type columnContext = typeof(ExportHelper);
						Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] columnArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11248));
						columnArguments[PercentResourceLoader.GetNumber(11252)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11256), StringHolder.Value);
						columnArguments[PercentResourceLoader.GetNumber(11260)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11264), StringHolder.Value);
						DynamicOperators.ReadIndexedSlot = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, int, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.BinaryOperation((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)columnFlags, (System.Linq.Expressions.ExpressionType)columnOperation, columnContext, columnArguments));
						compareColumnTarget = DynamicOperators.ReadIndexedSlot.Target;
					}
					Func<System.Runtime.CompilerServices.CallSite, object, int, object> compareColumn = compareColumnTarget;
					System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, int, object>> compareColumnSite = DynamicOperators.ReadIndexedSlot;
					// Second member read, named by DollarResourceLoader entry 3023, whose value
					// feeds the column operator.
					if (DynamicOperators.ReadFirstItem == null)
					{
						int columnMemberFlags = PercentResourceLoader.GetNumber(11268);
						string columnMemberName = DollarResourceLoader.GetString(3023);
						Type columnMemberContext = typeof(ExportHelper);
						Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] columnMemberArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11272));
						columnMemberArguments[PercentResourceLoader.GetNumber(11276)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11280), StringHolder.Value);
						DynamicOperators.ReadFirstItem = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)columnMemberFlags, columnMemberName, columnMemberContext, columnMemberArguments));
					}
					// Order for one call: read member 3023 of x, apply the column operator with
					// this.Column, then apply ConcatValues to rowMatch and that value.
					result = combine.Invoke(combineSite, left, compareColumn.Invoke(compareColumnSite, DynamicOperators.ReadFirstItem.Target.Invoke(DynamicOperators.ReadFirstItem, x), this.Column));
				}
				else
				{
					result = rowMatch;
				}
				// Final dynamic conversion; if the result's runtime type has no conversion to bool
				// the binder throws rather than yielding false.
				return toBool.Invoke(toBoolSite, result);
			}
		}

		/// <summary>
		/// Predicate state built around one pattern string, tested against a value derived from
		/// each row through dynamic calls.
		/// </summary>
		private sealed class TextPatternFilter
		{
			/// <summary>
			/// Right operand of the binary operator in Matches; it is passed as given, including
			/// null.
			/// </summary>
			public string Pattern;

			/// <summary>
			/// Runs four steps on every call with no short-circuit: read member 4598 of x, invoke
			/// method 593 on that value, apply the binary operator with Pattern, convert to bool. A
			/// null member value makes the invoke step throw, because a member call can't be bound
			/// on a null receiver.
			/// </summary>
			internal bool Matches(object x)
			{
				// These sites live in DictionarySites, separate from the ones PositionPair uses,
				// so each keeps its own cached rules.
				if (DictionarySites.HasKey == null)
				{
					DictionarySites.HasKey = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)PercentResourceLoader.GetNumber(11284), typeof(bool), typeof(ExportHelper)));
				}
				Func<System.Runtime.CompilerServices.CallSite, object, bool> toBool = DictionarySites.HasKey.Target;
				System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, bool>> toBoolSite = DictionarySites.HasKey;
				if (DictionarySites.ReadNamedValue == null)
				{
					int compareFlags = PercentResourceLoader.GetNumber(11288);
					int compareOperation = PercentResourceLoader.GetNumber(11292);
					Type compareContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] compareArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11296));
					compareArguments[PercentResourceLoader.GetNumber(11300)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11304), StringHolder.Value);
					compareArguments[PercentResourceLoader.GetNumber(11308)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11312), StringHolder.Value);
					DictionarySites.ReadNamedValue = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, string, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.BinaryOperation((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)compareFlags, (System.Linq.Expressions.ExpressionType)compareOperation, compareContext, compareArguments));
				}
				Func<System.Runtime.CompilerServices.CallSite, object, string, object> compare = DictionarySites.ReadNamedValue.Target;
				System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, string, object>> compareSite = DictionarySites.ReadNamedValue;
				// The delegate shape takes only the receiver, so the method named by entry 593 is
				// called with no arguments besides it.
				if (DictionarySites.ReadValue == null)
				{
					int invokeFlags = PercentResourceLoader.GetNumber(11316);
					string invokeName = DollarResourceLoader.GetString(593);
					Type invokeContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] invokeArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11320));
					invokeArguments[PercentResourceLoader.GetNumber(11324)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11328), StringHolder.Value);
					// Passing null for type arguments binds the call without explicit generic type
					// arguments.
					DictionarySites.ReadValue = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.InvokeMember((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)invokeFlags, invokeName, null, invokeContext, invokeArguments));
				}
				Func<System.Runtime.CompilerServices.CallSite, object, object> invoke = DictionarySites.ReadValue.Target;
				System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object>> invokeSite = DictionarySites.ReadValue;
				// Uses the same name entry, 4598, as ColumnAliasMatcher, AliasFilter and the
				// dictionary key in FieldValueFilter, so one loader entry names the member all of
				// them read.
				if (DictionarySites.ReadKey == null)
				{
					int memberFlags = PercentResourceLoader.GetNumber(11332);
					string memberName = DollarResourceLoader.GetString(4598);
					Type memberContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] memberArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11336));
					memberArguments[PercentResourceLoader.GetNumber(11340)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11344), StringHolder.Value);
					DictionarySites.ReadKey = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)memberFlags, memberName, memberContext, memberArguments));
				}
				// Read from the inside out: ReadKey on x runs first, then ReadValue on its result,
				// then the compare with Pattern, then toBool.
				return toBool.Invoke(toBoolSite, compare.Invoke(compareSite, invoke.Invoke(invokeSite, DictionarySites.ReadKey.Target.Invoke(DictionarySites.ReadKey, x)), this.Pattern));
			}
		}

		/// <summary>
		/// Same shape as TextPatternFilter without the method call: member 4598 of x is compared
		/// against Needle through a binary operator.
		/// </summary>
		private sealed class ColumnAliasMatcher
		{
			public string Needle;

			internal bool Matches(object x)
			{
				// Sites come from ColumnNameSites, so they are cached apart from DictionarySites
				// even though the member name is the same.
				if (ColumnNameSites.IsText == null)
				{
					ColumnNameSites.IsText = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)PercentResourceLoader.GetNumber(11348), typeof(bool), typeof(ExportHelper)));
				}
				Func<System.Runtime.CompilerServices.CallSite, object, bool> toBool = ColumnNameSites.IsText.Target;
				System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, bool>> toBoolSite = ColumnNameSites.IsText;
				if (ColumnNameSites.ReadNamedText == null)
				{
					int compareFlags = PercentResourceLoader.GetNumber(11352);
					int compareOperation = PercentResourceLoader.GetNumber(11356);
					Type compareContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] compareArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11360));
					compareArguments[PercentResourceLoader.GetNumber(11364)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11368), StringHolder.Value);
					compareArguments[PercentResourceLoader.GetNumber(11372)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11376), StringHolder.Value);
					ColumnNameSites.ReadNamedText = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, string, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.BinaryOperation((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)compareFlags, (System.Linq.Expressions.ExpressionType)compareOperation, compareContext, compareArguments));
				}
				Func<System.Runtime.CompilerServices.CallSite, object, string, object> compare = ColumnNameSites.ReadNamedText.Target;
				System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, string, object>> compareSite = ColumnNameSites.ReadNamedText;
				if (ColumnNameSites.ReadText == null)
				{
					int memberFlags = PercentResourceLoader.GetNumber(11380);
					string memberName = DollarResourceLoader.GetString(4598);
					Type memberContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] memberArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11384));
					memberArguments[PercentResourceLoader.GetNumber(11388)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11392), StringHolder.Value);
					ColumnNameSites.ReadText = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)memberFlags, memberName, memberContext, memberArguments));
				}
				// Evaluation runs from the inside out: member read on x, then the operator with
				// Needle, then the bool conversion, which throws if the operator's result can't
				// convert.
				return toBool.Invoke(toBoolSite, compare.Invoke(compareSite, ColumnNameSites.ReadText.Target.Invoke(ColumnNameSites.ReadText, x), this.Needle));
			}
		}

		/// <summary>
		/// Carries a sequence of row objects for a closure; it is typed IEnumerable&lt;object&gt;,
		/// so readers can't assume it is a materialized list.
		/// </summary>
		private sealed class ColumnNameMapper
		{
			public IEnumerable<object> Items;
		}

		private sealed class FieldValueFilter
		{
			public string FieldName;

			public string FieldValue;

			/// <summary>
			/// Works on a plain dictionary view of x rather than dynamic binding, so rows need only
			/// the named entries. Without entry 4461, a row whose 4598 entry equals FieldName
			/// matches only when FieldValue is empty. With it, the row matches when that entry's
			/// text equals FieldValue. Example: FieldName "Status", FieldValue "", and a row whose
			/// 4598 entry is "Status" with no 4461 entry returns true; the same row with FieldValue
			/// "Open" returns false.
			/// </summary>
			internal bool Matches(object x)
			{
				IDictionary<string, object> dictionary = CommonHelper.AnonymousObjectToKeyValues(x);
				// The 4598 entry is read with the indexer, so a row without it throws
				// KeyNotFoundException, and a null value there throws on ToString.
				if (!dictionary.ContainsKey(DollarResourceLoader.GetString(4461)))
				{
					if (dictionary[DollarResourceLoader.GetString(4598)].ToString() == this.FieldName)
					{
						// An empty FieldValue is the only match for a row lacking entry 4461; a
						// null FieldValue never matches it, since null is not equal to
						// string.Empty.
						return this.FieldValue == string.Empty;
					}
					// Rows whose name differs get a fixed answer taken from loader entry 11396,
					// the same for every such row.
					return PercentResourceLoader.GetNumber(11396) != 0;
				}
				else
				{
					if (dictionary[DollarResourceLoader.GetString(4598)].ToString() == this.FieldName)
					{
						// String equality here is ordinal and case-sensitive, so "open" does not
						// match "Open".
						return dictionary[DollarResourceLoader.GetString(4461)].ToString() == this.FieldValue;
					}
					// Non-matching names in this branch get their answer from loader entry 11400,
					// which is read separately from the branch above.
					return PercentResourceLoader.GetNumber(11400) != 0;
				}
			}
		}

		/// <summary>
		/// Holds one FormField so a closure can reach it.
		/// </summary>
		private sealed class FormFieldHolder
		{
			public FormField Field;
		}

		/// <summary>
		/// State for a row filter that matches entry 4461 of a row against the name of a target
		/// element.
		/// </summary>
		private sealed class BuildRowsState
		{
			public Element TargetElement;

			public Func<object, bool> Predicate;

			/// <summary>
			/// Rows lacking entry 4461 get the loader flag from 11404 whatever the element. Rows
			/// that have it match only when StringConverter.ToText of its value equals
			/// TargetElement.Name exactly. TargetElement is touched only in the second case, so a
			/// null element throws only for rows that have the entry.
			/// </summary>
			internal bool Matches(object x)
			{
				IDictionary<string, object> dictionary = CommonHelper.AnonymousObjectToKeyValues(x);
				if (dictionary.ContainsKey(DollarResourceLoader.GetString(4461)))
				{
					return StringConverter.ToText(dictionary[DollarResourceLoader.GetString(4461)]) == this.TargetElement.Name;
				}
				return PercentResourceLoader.GetNumber(11404) != 0;
			}
		}

		/// <summary>
		/// Same test as BuildRowsState but against a plain string.
		/// </summary>
		private sealed class NameFilter
		{
			public string Name;

			/// <summary>
			/// A null Name matches only when ToText returns null; rows without entry 4461 get the
			/// flag from loader entry 11408.
			/// </summary>
			internal bool Matches(object x)
			{
				IDictionary<string, object> dictionary = CommonHelper.AnonymousObjectToKeyValues(x);
				if (dictionary.ContainsKey(DollarResourceLoader.GetString(4461)))
				{
					return StringConverter.ToText(dictionary[DollarResourceLoader.GetString(4461)]) == this.Name;
				}
				return PercentResourceLoader.GetNumber(11408) != 0;
			}
		}

		/// <summary>
		/// Holds one untyped value for a closure.
		/// </summary>
		private sealed class GrandTotalState
		{
			public object Value;
		}

		/// <summary>
		/// Holds one string pair for a closure.
		/// </summary>
		private sealed class GrandTotalState2
		{
			public KeyValuePair<string, string> Pair;
		}

		/// <summary>
		/// Groups a row list with the report part content it belongs to.
		/// </summary>
		private sealed class ExportFieldContext
		{
			public List<object> Rows;

			public ReportPartContent Content;
		}

		/// <summary>
		/// Links a grid to an ExportFieldContext, so a closure over it reaches Rows and Content
		/// through Part.
		/// </summary>
		private sealed class FieldDataBuilder
		{
			public ReportPartGrid Grid;

			public ExportHelper.ExportFieldContext Part;
		}

		private sealed class AliasFilter
		{
			public Element TargetElement;

			/// <summary>
			/// Reads member 4598 of y and compares it with TargetElement.Field.FieldNameAlias
			/// through a binary operator, then converts to bool. TargetElement and its Field must
			/// be non-null on every call, and the alias is read afresh each time, so changing it
			/// affects later matches.
			/// </summary>
			internal bool MatchesAlias(object y)
			{
				// AliasSites keeps these sites apart from the other matchers' caches.
				if (AliasSites.IsFieldSet == null)
				{
					AliasSites.IsFieldSet = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)PercentResourceLoader.GetNumber(11544), typeof(bool), typeof(ExportHelper)));
				}
				Func<System.Runtime.CompilerServices.CallSite, object, bool> toBool = AliasSites.IsFieldSet.Target;
				System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, bool>> toBoolSite = AliasSites.IsFieldSet;
				if (AliasSites.ReadFieldName == null)
				{
					int compareFlags = PercentResourceLoader.GetNumber(11548);
					int compareOperation = PercentResourceLoader.GetNumber(11552);
					Type compareContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] compareArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11556));
					compareArguments[PercentResourceLoader.GetNumber(11560)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11564), StringHolder.Value);
					compareArguments[PercentResourceLoader.GetNumber(11568)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11572), StringHolder.Value);
					AliasSites.ReadFieldName = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, string, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.BinaryOperation((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)compareFlags, (System.Linq.Expressions.ExpressionType)compareOperation, compareContext, compareArguments));
				}
				Func<System.Runtime.CompilerServices.CallSite, object, string, object> compare = AliasSites.ReadFieldName.Target;
				System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, string, object>> compareSite = AliasSites.ReadFieldName;
				if (AliasSites.ReadFieldValue == null)
				{
					int memberFlags = PercentResourceLoader.GetNumber(11576);
					string memberName = DollarResourceLoader.GetString(4598);
					Type memberContext = typeof(ExportHelper);
					Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] memberArguments = ArgumentInfoFactory.CreateArray(PercentResourceLoader.GetNumber(11580));
					memberArguments[PercentResourceLoader.GetNumber(11584)] = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create((Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags)PercentResourceLoader.GetNumber(11588), StringHolder.Value);
					AliasSites.ReadFieldValue = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)memberFlags, memberName, memberContext, memberArguments));
				}
				return toBool.Invoke(toBoolSite, compare.Invoke(compareSite, AliasSites.ReadFieldValue.Target.Invoke(AliasSites.ReadFieldValue, y), this.TargetElement.Field.FieldNameAlias));
			}
		}

		/// <summary>
		/// Holds one label string for a closure.
		/// </summary>
		private sealed class DateFormatMatcher
		{
			public string Label;
		}

		/// <summary>
		/// Holds one caption string for a closure.
		/// </summary>
		private sealed class CaptionHolder
		{
			public string Caption;
		}

		/// <summary>
		/// Shared static cache of call sites; each field stays null until assigned and, once set,
		/// its delegate type fixes the argument and result types of every call through it.
		/// </summary>
		private static class BinderSites
		{
			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object>> GetNameSite;

			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, int, object>> GetIndexSite;

			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, bool>> IsTrueSite;

			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object>> GetPropertySite;

			/// <summary>
			/// SetIndexSite and AssignSite share one Action signature (a Type, a list, ints, an
			/// object, a bool and a list of lists) that returns nothing; a site stored here must be
			/// created with exactly that delegate type.
			/// </summary>
			public static System.Runtime.CompilerServices.CallSite<Action<System.Runtime.CompilerServices.CallSite, System.Type, List<object>, int, object, int, int, bool, List<List<object>>, int>> SetIndexSite;

			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object>> GetValueSite;

			/// <summary>
			/// ConvertIndexSite takes an int before the object, the reverse of the operand order
			/// used by GetIndexSite and ItemAtSite.
			/// </summary>
			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, int, object, object>> ConvertIndexSite;

			/// <summary>
			/// ToIntSite returns int directly, so a value the binder can't convert throws instead
			/// of producing a default.
			/// </summary>
			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, int>> ToIntSite;

			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object>> GetCountSite;

			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, int, object>> ItemAtSite;

			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, bool>> IsNullSite;

			public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object>> GetKeySite;

			public static System.Runtime.CompilerServices.CallSite<Action<System.Runtime.CompilerServices.CallSite, System.Type, List<object>, int, object, int, int, bool, List<List<object>>, int>> AssignSite;
		}

		/// <summary>
		/// Holds the one cached site for adding an object to a List&lt;object&gt;; it returns
		/// nothing, so callers get no result back from the add.
		/// </summary>
		private static class ListSites
		{
			public static System.Runtime.CompilerServices.CallSite<Action<System.Runtime.CompilerServices.CallSite, List<object>, object>> AddItemSite;
		}
	}
}
