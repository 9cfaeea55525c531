/*
 * Acts as the collection fixture for "BD". The constructor points Globales.Config at garbelor_test
 * when DFS_CNN is set, sets company 1, drops and recreates the schema on the server, and then
 * creates each table in TABLAS through the library's connection. Dispose drops the schema again.
 * The assembly attribute turns off test parallelization, so tests sharing these static globals run
 * one at a time.
 */
using System;
using GarbeLor;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Creates the tests' schema (garbelor_test) with the tables the library reads, and drops it at
/// the end. The connection comes from the test config (cnnString) or DFS_CNN.
/// </summary>
public class BaseDatosPrueba : IDisposable
{
    public const string BD = "garbelor_test";

    /// <summary>
    /// Only the columns the library reads are created. Modificado and Operacion default to 0 and
    /// 'A', so inserts that omit them still get values.
    /// </summary>
    private static readonly string[] TABLAS =
    {
        "CREATE TABLE sys_seg_usuario (IdUsuario INT PRIMARY KEY, NombreUsuario VARCHAR(50), Password VARCHAR(100), IdPerfilSeguridad VARCHAR(50), IdMenuArranque VARCHAR(50), IdiomaVendedor VARCHAR(10), ModificarPrecios TINYINT, ModificarTiendaBalanza TINYINT, ModificarAsociaciones TINYINT, EnviarModificaciones TINYINT, PedirVentas TINYINT, FinDeDia TINYINT, Inicializacion TINYINT, EnviarFicheros TINYINT, Administrador TINYINT)",
        "CREATE TABLE sys_seg_controles (IdEmpresa INT, IdPerfilSeguridad VARCHAR(50), IdVentana VARCHAR(100), IdControl VARCHAR(100), Visible TINYINT, Modificable TINYINT, Texto VARCHAR(100), Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A')",
        "CREATE TABLE dat_tienda (IdEmpresa INT, IdTienda INT, Nombre VARCHAR(50), DecimalesPrecio INT, Moneda VARCHAR(5), Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A')",
        "CREATE TABLE dat_balanza (IdEmpresa INT, IdTienda INT, IdBalanza INT, Nombre VARCHAR(50), DireccionLogica INT, BalanzaTradicional INT, Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A')",
        "CREATE TABLE dat_forma_pago (IdEmpresa INT, IdFormaPago INT, Descripcion VARCHAR(50))",
        "CREATE TABLE dat_ticket_cabecera (IdEmpresa INT, IdTienda INT, IdBalanzaMaestra INT, IdTicket INT, NombreBalanzaMaestra VARCHAR(50), Fecha DATETIME)",
        "CREATE TABLE dat_ticket_forma_pago (IdEmpresa INT, IdTienda INT, IdBalanzaMaestra INT, IdTicket INT, NumTicket INT, IdFormaPago INT, ImporteFormaPago DOUBLE)",
        "CREATE TABLE dat_almacen_articulos (IdEmpresa INT, IdTienda INT, IdArticulo INT, StockActual DOUBLE, FechaUltimaCompra DATETIME)",
        "CREATE TABLE dat_movimientos_almacen (CodEmpresa INT, CodTienda INT, IdArticulo INT, Descripcion VARCHAR(50))",
    };

    public BaseDatosPrueba()
    {
        // Without DFS_CNN, Globales.Config keeps its connection string as it is.
        string env = Environment.GetEnvironmentVariable("DFS_CNN");
        if (!string.IsNullOrEmpty(env))
        {
            GarbeLor.MySqlConnectionStringBuilder cadena = new GarbeLor.MySqlConnectionStringBuilder(env);
            // The database and provider are set on the library's builder before it becomes the
            // global connection string.
            cadena.Database = BD;
            cadena.Provider = AccesoDatosGenerico.PROVIDER_MYSQL;
            Globales.Config.CadenaConexion = cadena;
        }
        AccesoDatosGenerico.MostrarReloj = false;
        Globales.IdEmpresa = 1;
        // Runs without a database, because garbelor_test may not exist yet.
        Servidor("DROP DATABASE IF EXISTS " + BD, "CREATE DATABASE " + BD);
        foreach (string tabla in TABLAS)
            Ejecutar(tabla);
    }

    /// <summary>
    /// Runs statements on the server without a database.
    /// </summary>
    public static void Servidor(params string[] sentencias)
    {
        GarbeLor.MySqlConnectionStringBuilder cadena = new GarbeLor.MySqlConnectionStringBuilder(Globales.Config.CadenaConexion.ToString());
        // The provider and database keys are removed before a plain MySqlConnection is opened, so
        // the connection works whether or not the schema exists.
        cadena.Remove("provider");
        cadena.Remove("database");
        using (MySqlConnection con = new MySqlConnection(cadena.ToString()))
        {
            con.Open();
            // The statements run in order on one connection, and one that fails throws and skips
            // the rest.
            foreach (string s in sentencias)
                new MySqlCommand(s, con).ExecuteNonQuery();
        }
    }

    public static void Ejecutar(string sql)
    {
        // Unlike Servidor, this goes through AccesoDatosGenerico.Connection.
        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
    }

    public void Dispose()
    {
        // Dropping the database removes every table the constructor created.
        Servidor("DROP DATABASE IF EXISTS " + BD);
    }
}

/// <summary>
/// All tests in the "BD" collection share one BaseDatosPrueba for the whole collection.
/// </summary>
[CollectionDefinition("BD")]
public class ColeccionBD : ICollectionFixture<BaseDatosPrueba> { }
