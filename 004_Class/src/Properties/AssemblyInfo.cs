using System.Reflection;

[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
[assembly: System.Reflection.AssemblyTitle("Solvelio.TS")]
[assembly: System.Reflection.AssemblyDescription("Solvelio.TS")]
[assembly: System.Reflection.AssemblyConfiguration("")]
[assembly: System.Reflection.AssemblyCompany("")]
[assembly: System.Reflection.AssemblyProduct("Solvelio.TS")]
[assembly: System.Reflection.AssemblyCopyright("")]
[assembly: System.Reflection.AssemblyTrademark("")]
[assembly: System.Reflection.AssemblyCulture("")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Quanotra.Tests")]

// The following GUID is for the ID of the typelib if this project is exposed to COM.
[assembly: System.Runtime.InteropServices.Guid("C4A184BD-351B-40cc-953F-82FBD0B1C201")]
