using System.Reflection;

[assembly: AssemblyTitle("Zebra6")]
[assembly: AssemblyProduct("Zebra6")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Zebra6.Tests")]
