using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using UpgradeDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A schema of its own from 013's script (version 101), brought up to date by the upgrade the
/// program's start runs, and the settings FrmAcceso sets after a login of user GENERAL: the
/// connection, the company and the user. The designs are written to ..\RGI beside the tests.
/// </summary>
public class BaseDorrorel : IDisposable
{
    public readonly string Bd = Servidor.NombreNuevo("dorrorel");
    public static readonly string CarpetaRgi = Path.Combine(Path.GetDirectoryName(Application.StartupPath), "RGI");
    public static string LineData => Path.Combine(CarpetaRgi, "LineData.xml");
    public static string ExportData => Path.Combine(CarpetaRgi, "ExportData.xml");

    public BaseDorrorel()
    {
        Servidor.Cargar(Bd, "SYS_DATOS_DFS.SQL");
        var r = Usuario.ArrancarPrograma(Bd);
        if (r.Valor != Upgrade.RESULT.CORRECT && r.ErrorVentana != null && r.ErrorVentana.Contains("Collection was modified"))
        {
            // 002's upgrade thread writes its window's text from outside the UI thread, which Mono
            // sometimes reports this way: the start is run again on a fresh schema.
            Servidor.Borrar(Bd);
            Servidor.Cargar(Bd, "SYS_DATOS_DFS.SQL");
            r = Usuario.ArrancarPrograma(Bd);
        }
        if (r.Valor != Upgrade.RESULT.CORRECT) throw new Exception("upgrade: " + r.Valor + " " + r.ErrorVentana);
        GeneralIntegration.AccesoDatosGenerico.ConnectionString = Servidor.Cadena(Bd);
        DORROREL.Globales.Config.CadenaConexion = new GarbeLor.MySqlConnectionStringBuilder(Servidor.Cadena(Bd));
        DORROREL.Globales.IdEmpresa = 1;
        var u = new DORROREL.Usuario();
        DORROREL.Usuario.CargarDatosUsuario(u, "GENERAL");
        DORROREL.Globales.UsuarioActual = u;
        if (Directory.Exists(CarpetaRgi)) Directory.Delete(CarpetaRgi, true);
        Directory.CreateDirectory(CarpetaRgi);
    }

    public object Escalar(string sql) => Servidor.Escalar(Bd, sql);

    public DataTable Tabla(string sql)
    {
        using (var c = new MySqlConnection(Servidor.Cadena(Bd)))
        {
            var t = new DataTable();
            new MySqlDataAdapter(sql, c).Fill(t);
            return t;
        }
    }

    public void Dispose() => Servidor.Borrar(Bd);
}

/// <summary>One schema for the whole run: the program keeps its connection in static members.</summary>
[CollectionDefinition("Dorrorel")]
public class ColeccionDorrorel : ICollectionFixture<BaseDorrorel> { }
