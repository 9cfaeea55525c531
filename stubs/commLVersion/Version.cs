// Stand-in for the version resource of commL.dll (native DLL, Windows only): the file version the programs show as "Core coms".
[assembly: System.Reflection.AssemblyFileVersion("1, 0, 0, 1")]
