/*
 * Declares an attribute whose string argument is accepted but not stored.
 */
using System;
using System.Runtime.CompilerServices;
namespace A {
	internal class AssemblyInfoAttribute : Attribute {
		public AssemblyInfoAttribute(string str) {
		}
	}
}
