[assembly: System.Reflection.AssemblyVersion("1.0.3.14")]
