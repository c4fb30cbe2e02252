using System;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Sage.MINOVIO.ApplicationAccessor")]
[assembly: AssemblyDescription("Sage RALTAZA Application Information")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Sage Software")]
[assembly: AssemblyProduct("Sage RALTAZA Application Information")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: CLSCompliant(true)]
[assembly: AssemblyVersion("20.3.0.0")]
