using System;

namespace Sage.ExtensionMethods
{
	/// <summary>
	/// Kept inside this part: elsewhere it would collide with System.Diagnostics.DebuggerDisplay.
	/// Marks generated members (such as the WhereTerm constructors of the ORM classes) whose
	/// objects show their SQL text, from ToString, in the debugger.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	internal sealed class DebuggerDisplayAttribute : Attribute
	{
	}
}
