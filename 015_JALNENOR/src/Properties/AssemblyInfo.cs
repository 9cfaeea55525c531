// The program version that its screens name ("V. 100-A": 1.0.0, patch 1 = A).
[assembly: System.Reflection.AssemblyFileVersion("1.0.0.1")]
