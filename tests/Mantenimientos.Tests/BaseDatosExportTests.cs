using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mantenimientos;
using Mantenimientos.BaseDatos;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// Export and import of a database from the menu, with the MySQL folder an installer records in
/// the registry (HKLM\SOFTWARE\MySQL AB\MySQL Server 5.0\Location) in the test's own folder: its
/// bin\ holds this machine's client tools under the names the program runs.
/// </summary>
[Collection("BD")]
public class BaseDatosExportTests : IDisposable
{
    private readonly BaseMantenimientos bd;
    private readonly string carpeta = Programa.Carpeta();
    private readonly Type manejador = typeof(Registry).Assembly.GetType("Microsoft.Win32.KeyHandler");
    private readonly object almacen, raiz;

    public BaseDatosExportTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        Programa.Entrar();
        // Mono's registry reads MONO_REGISTRY_PATH once, at its first use (the program's start has
        // been through it): HKLM is pointed at the test's folder for this test, and back after it
        FieldInfo campo = manejador.GetField("machine_store", BindingFlags.Static | BindingFlags.NonPublic);
        Hashtable claves = (Hashtable)manejador.GetField("key_to_handler", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        almacen = campo.GetValue(null);
        raiz = claves[Registry.LocalMachine];
        campo.SetValue(null, Path.Combine(carpeta, "registro"));
        claves.Remove(Registry.LocalMachine);

        string mysql = Path.Combine(carpeta, "MySQL");
        Directory.CreateDirectory(Path.Combine(mysql, "bin"));
        Process.Start("ln", "-s /usr/bin/mysqldump \"" + Path.Combine(mysql, "bin", "mysqldump.exe") + "\"").WaitForExit();
        Process.Start("ln", "-s /usr/bin/mysql \"" + Path.Combine(mysql, "bin", "mysql.exe") + "\"").WaitForExit();
        using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MySQL AB\MySQL Server 5.0"))
            k.SetValue("Location", mysql + "\\");
    }

    public void Dispose()
    {
        manejador.GetField("machine_store", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, almacen);
        ((Hashtable)manejador.GetField("key_to_handler", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))[Registry.LocalMachine] = raiz;
    }

    [Fact]
    public void Base_de_datos_se_exporta_desde_el_menu_con_el_usuario_de_la_conexion()
    {
        string fichero = Path.Combine(carpeta, "copia.sql");
        bd.Escalar("DELETE FROM dat_seccion WHERE IdEmpresa = 1 AND IdSeccion = 77; INSERT INTO dat_seccion (IdEmpresa, IdSeccion, NombreSeccion) VALUES (1, 77, 'Exportada')");
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                dialogos.Con<FrmExportBD>((exportar, interno) =>
                {
                    // the current database is the one chosen
                    Assert.Equal(bd.Bd, Programa.Buscar(exportar, "cboBasesDeDatos").Text);
                    interno.ElegirFichero(fichero);
                    Programa.Pulsar(exportar, "btnDestino");
                    Programa.Pulsar(exportar, "btnExportar");
                });
                Programa.Menu(principal, "FrmExportBD");
                Assert.Equal(new[] { "ExportacionCorrecta" }, dialogos.Mensajes.Select(m => m.Split('\n').Last()));
            }
            Assert.Contains("INSERT INTO `dat_seccion` (", File.ReadAllText(fichero));
            Assert.Contains("'Exportada'", File.ReadAllText(fichero));
        }
        finally
        {
            bd.Escalar("DELETE FROM dat_seccion WHERE IdEmpresa = 1 AND IdSeccion = 77");
        }
    }

    /// <summary>
    /// Sets (null: removes) a setting of the program's configuration as read at run time (Mono
    /// re-reads no section once loaded, so the loaded copy is changed).
    /// </summary>
    private static void FijarAjuste(string clave, string valor)
    {
        object sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        var config = (Configuration)sistema.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sistema);
        config.AppSettings.Settings.Remove(clave);
        if (valor != null)
            config.AppSettings.Settings.Add(clave, valor);
    }

    [Fact]
    public void Copia_de_base_de_datos_se_importa_desde_el_menu_en_una_base_nueva()
    {
        string fichero = Path.Combine(carpeta, "copia.sql");
        string otra = Servidor.NombreNuevo("mantimp");
        File.WriteAllText(fichero, "CREATE TABLE dat_seccion (IdEmpresa INT, IdSeccion INT, NombreSeccion VARCHAR(50));\nINSERT INTO dat_seccion VALUES (1, 77, 'Importada');\n");
        // the server's password, which the import takes from its setting
        FijarAjuste("PasswordSql", new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Servidor.Cadena(bd.Bd)).Password);
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                dialogos.Con<FrmImportBD>((importar, interno) =>
                {
                    interno.ElegirFichero(fichero);
                    Programa.Pulsar(importar, "btnOrigen");
                    Programa.Buscar(importar, "cboBasesDeDatos").Text = otra;
                    Programa.Pulsar(importar, "btnImportar");
                });
                Programa.Menu(principal, "FrmImportBD");
                Assert.Equal(new[] { "ImportacionCorrecta" }, dialogos.Mensajes.Select(m => m.Split('\n').Last()));
            }
            Assert.Equal("Importada", Servidor.Escalar(otra, "SELECT NombreSeccion FROM dat_seccion WHERE IdSeccion = 77"));
        }
        finally
        {
            FijarAjuste("PasswordSql", null);
            Servidor.Borrar(otra);
        }
    }
}
