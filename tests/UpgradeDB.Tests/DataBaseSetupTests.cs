/*
 * Runs the setup program's non-public install routine by reflection twice, against freshly named
 * schemas. Before the first call, the schema names go into private static fields of UpgradeComun
 * and the MySQL folder into the test's app settings. Captured console output and queries on the
 * schemas show that the first pass loads two databases and the second finds both existing. The
 * finally block restores the console and drops the schemas.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using Xunit;

public class DataBaseSetupTests
{
    [Fact]
    public void Crea_las_dos_bases_desde_los_guiones_y_en_otra_pasada_dice_que_existen()
    {
        string datos = Servidor.NombreNuevo("upgradedb_datos"), facturacion = Servidor.NombreNuevo("upgradedb_fact"), transacciones = Servidor.NombreNuevo("upgradedb_trans");
        var setup = Assembly.Load("DataBaseSetup");
        var comun = setup.GetType("Mantenimientos.UpgradeComun");
        // Sets a non-public static field. If the field name is wrong, GetField returns null and
        // the call throws.
        var fijar = new Action<string, string>((campo, valor) => comun.GetField(campo, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, valor));
        var instalar = setup.GetType("Mantenimientos.Program").GetMethod("InstalarBaseDatosVersion", BindingFlags.Static | BindingFlags.NonPublic);
        string carpeta = AppDomain.CurrentDomain.BaseDirectory;
        var salida = Console.Out;
        try
        {
            // the test's own schema names in place of sys_datos_dfs / sys_datos_facturacion
            fijar("dbDatos", datos);
            fijar("dbFacturacion", facturacion);
            fijar("dbTransacciones", transacciones);
            // the MySQL folder (my.ini, bin\) that the setting names, beside the test's binaries
            FijarAjuste("RutaMySQL", Path.Combine(carpeta, "MySQL") + "/");

            var consola = new StringWriter();
            Console.SetOut(consola);
            // The routine is called with true and the base folder with a trailing backslash.
            instalar.Invoke(null, new object[] { true, carpeta + "\\" });
            string primera = consola.ToString();
            // Clearing the writer's buffer lets the second pass's output be read on its own.
            consola.GetStringBuilder().Clear();
            instalar.Invoke(null, new object[] { true, carpeta + "\\" });
            string segunda = consola.ToString();
            Console.SetOut(salida);

            // Two loads are expected even though three schema names are set.
            Assert.Equal(2, Veces(primera, "DATABASE LOADED CORRECTLY"));
            Assert.DoesNotContain("ERROR", primera);
            Assert.Equal(101, Convert.ToInt32(Servidor.Escalar(datos, "SELECT Version FROM sys_version WHERE Id=1")));
            Assert.Equal("AdminDFS", Convert.ToString(Servidor.Escalar(datos, "SELECT IdPerfilSeguridad FROM sys_seg_usuario WHERE NombreUsuario='admindfs'")));
            Assert.Equal(1, Convert.ToInt32(Servidor.Escalar(facturacion, "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema=DATABASE() AND table_name='dat_factura_cabecera'")));
            Assert.Equal(2, Veces(segunda, "SCHEMA DATABASE ALREADY EXISTS"));
            Assert.Equal(0, Veces(segunda, "LOADING DATABASE"));
        }
        finally
        {
            Console.SetOut(salida);
            Servidor.Borrar(datos, facturacion, transacciones);
        }
    }

    /// <summary>
    /// Counts non-overlapping occurrences from how much the text shrinks when they are removed. For
    /// example, "abab" loses 4 characters without "ab", and 4 / 2 = 2.
    /// </summary>
    private static int Veces(string texto, string buscado) => (texto.Length - texto.Replace(buscado, "").Length) / buscado.Length;

    /// <summary>Changes a setting of the test's configuration file, as editing DataBaseSetup.exe.config does.</summary>
    private static void FijarAjuste(string clave, string valor)
    {
        // Opens the config file this AppDomain runs with, sets an existing key and saves.
        // RefreshSection makes the next AppSettings read see the new value; a missing key makes
        // the indexer return null and the assignment throw.
        var mapa = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
        var config = ConfigurationManager.OpenMappedExeConfiguration(mapa, ConfigurationUserLevel.None);
        config.AppSettings.Settings[clave].Value = valor;
        config.Save();
        ConfigurationManager.RefreshSection("appSettings");
    }
}
