using System.Reflection;

// Program version read by GetVersionPrograma (three digits: 110 = the last step, Changes_109_to_110).
[assembly: AssemblyTitle("assemblydfs")]
[assembly: AssemblyVersion("1.1.0.0")]
