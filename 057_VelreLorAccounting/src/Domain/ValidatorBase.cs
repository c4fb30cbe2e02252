/*
 * Defines Rule, a predicate paired with its message, and ValidatorBase, which runs a list of rules
 * against an entity; subclasses fill _rules in their constructors. Each method re-runs the tests
 * on every call and follows list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
     
namespace VelreLor.Accounting.Domain
{
	public class Rule<T>
	{
		public Func<T, bool> Test { get; set; }
		public string Message { get; set; }
	}

	public class ValidatorBase<T>
	{
		[CLSCompliant(false)]
		protected List<Rule<T>> _rules;

		public List<Rule<T>> Rules
		{
			get { return _rules; }
			set { _rules = value; }
		}
		
		/// <summary>
		/// A null Rules list gives false, but an empty list gives true, because All over no items
		/// succeeds.
		/// </summary>
		public bool IsValid(T entity)
		{
			bool result = false;

			if (null != Rules)
			{
				result = Rules.All((r) => {return r.Test(entity); });
			}

			return result;
		}

		public string GetFirstError(T entity)
		{
			string result = string.Empty;

			if (null != Rules)
			{
				// Stops at the first failing rule, so list order decides which message is
				// returned; the result is an empty string when none fail.
				var firstIssue = Rules.FirstOrDefault((r) => { return !r.Test(entity); });

				if (null != firstIssue)
				{
					result = firstIssue.Message;
				}
			}

			return result;

		}

		public string GetAllErrors(T entity)
		{
			string result = string.Empty;

			if(null != Rules)
			{
				// Each failing message is followed by a line break, so two failures give both
				// messages on separate lines with a trailing newline; no failure gives an empty
				// string.
				result = Rules.Where((r) => { return !r.Test(entity); }).Aggregate(new StringBuilder(), (sb, r) => sb.AppendLine(r.Message), (sb) => sb.ToString());
			}

			return result;
		}

		public List<string> GetErrorList(T entity)
		{
			List<string> errors = new List<string>();

			if (null != Rules)
			{
				foreach (Rule<T> rule in Rules.Where(r => !r.Test(entity)))
				{
					errors.Add(rule.Message);
				}
			}

			return errors;
		}
	}
}
