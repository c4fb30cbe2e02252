/*
 * Registers sr and sp as ResourceResolve and AssemblyResolve handlers before loading the assembly
 * named by sq, so a lookup that fails during that load already reaches them; the loaded assembly
 * is kept in sn.
 */
using System;
using System.Reflection;
namespace A {
	internal partial class c {
		private static readonly System.Reflection.Assembly sn;
		static c() {
			System.AppDomain.CurrentDomain.ResourceResolve += new System.ResolveEventHandler(sr);
			System.AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler(sp);
			System.Reflection.Assembly x = System.Reflection.Assembly.GetExecutingAssembly();
			string y = sq(x);
			sn = System.Reflection.Assembly.Load(y);
		}
	}
}
