/*
 * Builds a one-entry ModelErrors with an error-level message and throws it as a
 * TelteraModelException. The key is either the given string or the member named in a lambda, and
 * the extended object is never read.
 */
using System;
using System.Linq.Expressions;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Utility
{
    public static class ExceptionUtil
    {
        /// <summary>Word a message names in place of a value it doesn't know (a missing category's name).</summary>
        public const string KeywordString = "keyword";

        public static void ThrowException(this object obj, string key, string message)
        {
            var modelErrors = new ModelErrors();
            modelErrors.AddError(key, message, MessageType.Error);
            throw new TelteraModelException(modelErrors);
        }

        public static void ThrowException<T>(this object obj, Expression<Func<T>> expression, string message)
        {
            // The lambda body must be a member access: () => model.Name gives the key "Name", and
            // any other body makes this cast throw InvalidCastException.
            var key = ((MemberExpression)expression.Body).Member.Name;
            var modelErrors = new ModelErrors();
            modelErrors.AddError(key, message, MessageType.Error);
            throw new TelteraModelException(modelErrors);
        }
    }
}
