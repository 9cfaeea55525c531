using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("LBS.Tests")]

// The program version that its screens name ("V. 107-A": 1.0.7, patch 1 = A).
[assembly: System.Reflection.AssemblyFileVersion("1.0.7.1")]
