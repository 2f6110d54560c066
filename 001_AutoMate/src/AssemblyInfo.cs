using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Auto-Mate")]
[assembly: AssemblyDescription("Fabrikam Ltd.")]
[assembly: AssemblyConfiguration("Mandelbrot set")]
[assembly: AssemblyCompany("Fabrikam Ltd.")]
[assembly: AssemblyProduct("Auto-Mate")]
[assembly: AssemblyCopyright("Copyright © 2006-2011")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("6.0.*")]
