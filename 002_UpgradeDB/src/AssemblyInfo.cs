// Versión de la instalación: sus tres primeras cifras (174) son la versión de base de datos a la
// que Upgrade.UpgradeDatabase lleva el esquema.
[assembly: System.Reflection.AssemblyVersion("1.7.4.0")]
