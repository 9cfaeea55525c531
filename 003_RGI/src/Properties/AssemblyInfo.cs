// Versión del programa: Program.Main pasa sus tres primeras cifras (174) a ActualizarConfig y la
// ventana la escribe en el log; es la versión de base de datos a la que lleva UpgradeDB.
[assembly: System.Reflection.AssemblyTitle("RGI")]
[assembly: System.Reflection.AssemblyProduct("RGI")]
[assembly: System.Reflection.AssemblyVersion("1.7.4.0")]
[assembly: System.Reflection.AssemblyFileVersion("1.7.4.0")]
