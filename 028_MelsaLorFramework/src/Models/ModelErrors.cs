/*
 * Collects errors keyed by string, at most one ModelError per key as long as entries are only
 * added through AddError, AddErrors or AddIf. Adding under a key that already exists merges the
 * new messages into that entry, removes duplicates and replaces its Detail. The expression
 * overloads take the key from a member name, with an optional prefix. HasError reports whether any
 * entry exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MelsaLor.Framework.Models
{
    public partial class ModelErrors
    {
        private List<ModelError> errors;
        public ModelErrors()
        {
            Errors = new List<ModelError>();
        }

        public List<ModelError> Errors
        {
            get { return errors; }
            set { errors = value; }
        }

        public bool HasError()
        {
            // Errors is filled by the constructor, so a new instance reports false until something
            // is added.
            return Errors.Any();
        }
        public void AddError(string key, string message, object detail = null)
        {
            // A single message is wrapped in a one-element list and then follows the same merge
            // rules as the list overload.
            var messages = new List<string> { message };
            AddError(key, messages, detail);
        }

        public void AddError(string key, List<string> messages, object detail = null)
        {
            // Keys compare with ordinal string equality, so "name" and "Name" make separate
            // entries.
            var modelError = Errors.FirstOrDefault(mr => mr.Key == key);
            if (modelError != null)
            {
                var error = Errors.FirstOrDefault(mr => mr.Key == key);
                // An existing entry with a null Messages list gets an empty one before merging.
                if (error.Messages == null)
                {
                    error.Messages = new List<string>();
                }
                // A null messages list adds nothing to an existing entry, but that entry's Detail
                // is still replaced below.
                if (messages != null)
                {
                    error.Messages.AddRange(messages);
                }
                // Distinct also removes duplicates that were already in the stored list. For
                // example, existing ["a"] merged with ["a","b"] gives ["a","b"].
                error.Messages = error.Messages.Distinct().ToList();
                // Detail is overwritten even when the caller passes null, so an earlier detail for
                // this key is lost.
                error.Detail = detail;
                return;
            }

            // A new key stores the caller's list itself, not a copy, so later changes to that list
            // show up in the entry; a null list stays null until a merge replaces it.
            Errors.Add(new ModelError { Key = key, Messages = messages, Detail = detail });
        }

        public void AddErrors(List<ModelError> modelErrors)
        {
            // A null or empty input is a no-op. Otherwise each entry goes through AddError, so
            // keys already present are merged rather than duplicated.
            if (modelErrors == null || modelErrors.Count == 0)
            {
                return;
            }

            foreach (var error in modelErrors)
            {
                AddError(error.Key, error.Messages, error.Detail);
            }
        }

        public void AddError<T>(Expression<Func<T>> keySelector, List<string> messages, string keyPrefix = "", object detail = null)
        {
            // The key is the member name, with keyPrefix added in front. For example, () =>
            // part.Title with prefix "Parts." gives "Parts.Title".
            var key = ExposeProperty(keySelector);
            AddError(keyPrefix + key, messages, detail);
        }

        public void AddError<T>(Expression<Func<T>> keySelector, string message, string keyPrefix = "", object detail = null)
        {
            var key = ExposeProperty(keySelector);
            AddError(keyPrefix + key, message, detail);
        }

        public static string ExposeProperty<T>(Expression<Func<T>> property)
        {
            // The selector must end in a field or property access. Any other body, such as a
            // method call, leaves memberExpression null, and reading Member then throws.
            var memberExpression = TryToGetMemberExpression(property.Body);
            return memberExpression.Member.Name;
        }

        // A value-typed member arrives wrapped in a conversion.
        private static MemberExpression TryToGetMemberExpression(Expression body)
        {
            var unary = body as UnaryExpression;
            return (unary != null ? unary.Operand : body) as MemberExpression;
        }
        public const string REPORT_PART_NAME = "ReportPartName";
        /// <summary>
        /// Messages added this way all share the empty key, so they merge into one entry.
        /// </summary>
        public void AddIf(bool condition, string message) { if (condition) AddError(string.Empty, message); }
    }
}
