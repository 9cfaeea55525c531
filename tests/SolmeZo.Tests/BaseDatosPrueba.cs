/*
 * Builds, once for every test in the BD collection, a fresh MySQL schema and a logged-in user, and
 * removes the schema at the end. The constructor first points the global connection at
 * solmezo_test, then drops and recreates the schema through Servidor, creates each table in
 * TABLAS, and loads one user. Servidor opens its own connection with no database selected, which
 * DROP and CREATE need since the schema may not exist. Ejecutar and Escalar go through the
 * program's global connection instead. Saved grid layouts are deleted at both start and end, and
 * parallel test execution is turned off for the whole assembly because every test shares this
 * schema and the Globales state.
 */
using System;
using GarbeLor;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Creates the tests' schema (solmezo_test) with the tables the list and editor forms read, a user
/// and company 1, and drops it at the end. The connection comes from the test config (cnnString)
/// or DFS_CNN.
/// </summary>
public class BaseDatosPrueba : IDisposable
{
    /// <summary>
    /// The constructor forces this name as the database even when DFS_CNN names another.
    /// </summary>
    public const string BD = "solmezo_test";

    /// <summary>
    /// Run in order right after CREATE DATABASE. None has IF NOT EXISTS, which works because the
    /// schema was just dropped and recreated.
    /// </summary>
    private static readonly string[] TABLAS =
    {
        "CREATE TABLE sys_seg_usuario (IdUsuario INT PRIMARY KEY, NombreUsuario VARCHAR(50), Password VARCHAR(100), IdPerfilSeguridad VARCHAR(50), IdMenuArranque VARCHAR(50), IdiomaVendedor VARCHAR(10), ModificarPrecios TINYINT, ModificarTiendaBalanza TINYINT, ModificarAsociaciones TINYINT, EnviarModificaciones TINYINT, PedirVentas TINYINT, FinDeDia TINYINT, Inicializacion TINYINT, EnviarFicheros TINYINT, Administrador TINYINT)",
        "CREATE TABLE sys_seg_controles (IdEmpresa INT, IdPerfilSeguridad VARCHAR(50), IdVentana VARCHAR(100), IdControl VARCHAR(100), Visible TINYINT, Modificable TINYINT, Texto VARCHAR(100), Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A')",
        "CREATE TABLE sys_seg_ventana (IdEmpresa INT, IdPerfilSeguridad VARCHAR(50), IdVentana VARCHAR(100), Visualizar TINYINT, Insertar TINYINT, Modificar TINYINT, Borrar TINYINT, Filtrar TINYINT, Imprimir TINYINT, Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A')",
        "CREATE TABLE sys_seg_menu (IdPerfilSeguridad VARCHAR(50), IdMenu VARCHAR(50), IdNombre VARCHAR(50), IdPadre VARCHAR(50), IdClaveTraduccion VARCHAR(100), Icono VARCHAR(50), Orden INT, Visible TINYINT, Accion VARCHAR(100), IdEmpresa INT, Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A', Usuario VARCHAR(50))",
        "CREATE TABLE dat_tienda (IdEmpresa INT, IdTienda INT, Nombre VARCHAR(50), DecimalesPrecio INT, Moneda VARCHAR(5), Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A')",
        "CREATE TABLE dat_balanza (IdEmpresa INT, IdTienda INT, IdBalanza INT, Nombre VARCHAR(50), DireccionLogica INT, Dir_Ip VARCHAR(20), BalanzaTradicional INT, Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A')",
        "CREATE TABLE dat_iva (IdIVA INT, IdEmpresa INT, PorcentajeIVA DOUBLE, Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A', Usuario VARCHAR(50), TimeStamp DATETIME, PRIMARY KEY (IdIVA, IdEmpresa))",
        "CREATE TABLE dat_iva_t_b (IdIVA INT, IdEmpresa INT, IdTienda INT, IdBalanza INT, Modificado TINYINT, Operacion CHAR(1))",
        "CREATE TABLE dat_ofertas_temporales (IdOfertaTemporal INT, IdEmpresa INT, NombreOfertaTemporal VARCHAR(50), FechaInicio DATETIME, FechaFin DATETIME, Dias VARCHAR(20), Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A', Usuario VARCHAR(50), TimeStamp DATETIME, PRIMARY KEY (IdOfertaTemporal, IdEmpresa))",
        "CREATE TABLE dat_divisas (IdEmpresa INT, IdDivisa INT, DivisaActiva INT, Simbolo VARCHAR(255), Nombre VARCHAR(255), Cambio DECIMAL(15,4), Modificado TINYINT DEFAULT 0, Operacion CHAR(1) DEFAULT 'A', Usuario VARCHAR(50), TimeStamp DATETIME, PRIMARY KEY (IdEmpresa, IdDivisa))",
        "CREATE TABLE dat_ticket_cabecera (IdEmpresa INT, IdTienda INT, IdBalanzaMaestra INT, IdBalanzaEsclava INT, IdTicket INT, Fecha DATETIME)",
        "CREATE TABLE dat_ticket_linea (IdEmpresa INT, IdTienda INT, IdBalanzaMaestra INT, IdBalanzaEsclava INT, IdTicket INT)",
        "CREATE TABLE dat_ticket_forma_pago (IdEmpresa INT, IdTienda INT, IdBalanzaMaestra INT, IdBalanzaEsclava INT, IdTicket INT)",
        "CREATE TABLE dat_ofertas_temporales_t_b (IdOfertaTemporal INT, IdEmpresa INT, IdTienda INT, IdBalanza INT, Modificado TINYINT, Operacion CHAR(1), Usuario VARCHAR(50), TimeStamp DATETIME, PRIMARY KEY (IdOfertaTemporal, IdEmpresa, IdTienda, IdBalanza))",
    };

    public BaseDatosPrueba()
    {
        string env = Environment.GetEnvironmentVariable("DFS_CNN");
        // When DFS_CNN is set it replaces the configured connection, with its database and
        // provider overwritten. When it is empty or missing, the config's cnnString is used
        // unchanged.
        if (!string.IsNullOrEmpty(env))
        {
            GarbeLor.MySqlConnectionStringBuilder cadena = new GarbeLor.MySqlConnectionStringBuilder(env);
            cadena.Database = BD;
            cadena.Provider = AccesoDatosGenerico.PROVIDER_MYSQL;
            Globales.Config.CadenaConexion = cadena;
        }
        AccesoDatosGenerico.MostrarReloj = false;
        Globales.IdEmpresa = 1;
        // Dropping first discards whatever an earlier, aborted run left behind.
        Servidor("DROP DATABASE IF EXISTS " + BD, "CREATE DATABASE " + BD);
        foreach (string tabla in TABLAS)
            Ejecutar(tabla);
        // The password is stored in the form EncriptarPassword produces, and the nine trailing 1s
        // fill all nine permission columns after IdiomaVendedor.
        Ejecutar("INSERT INTO sys_seg_usuario VALUES (7, 'ana', '" + AccesoDatosGenerico.EncriptarPassword("secreto") + "', 'AdminDFS', 'Mantenimiento', 'es', 1, 1, 1, 1, 1, 1, 1, 1, 1)");
        Usuario usuario = new Usuario();
        // The user is read back from the table, so its fields go through CargarDatosUsuario just
        // as for a real login.
        usuario.CargarDatosUsuario(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT * FROM sys_seg_usuario WHERE NombreUsuario = 'ana'"));
        Globales.UsuarioActual = usuario;
        // RUTA_DIRECTORIO_CONFIG is written with backslashes, which are swapped for the platform
        // separator so the directory can also be created on Unix.
        System.IO.Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        BorrarDisenios();
    }

    /// <summary>
    /// Deletes the grid layouts the lists save on closing, so each run starts from the default.
    /// </summary>
    private static void BorrarDisenios()
    {
        // File.Delete does nothing for a file that does not exist, so a run without saved layouts
        // passes.
        foreach (string ventana in new[] { "frmIVA", "FrmOfertasTemporales", "frmDivisas" })
            System.IO.File.Delete(Globales.RUTA_DIRECTORIO_CONFIG + "\\" + ventana + ".xml");
    }

    /// <summary>
    /// Runs statements on the server without a database.
    /// </summary>
    public static void Servidor(params string[] sentencias)
    {
        GarbeLor.MySqlConnectionStringBuilder cadena = new GarbeLor.MySqlConnectionStringBuilder(Globales.Config.CadenaConexion.ToString());
        // Both keys are removed: provider is not a MySqlConnection option, and database may name a
        // schema that does not exist yet.
        cadena.Remove("provider");
        cadena.Remove("database");
        using (MySqlConnection con = new MySqlConnection(cadena.ToString()))
        {
            con.Open();
            // Statements run in the given order on one connection; an exception stops the rest.
            foreach (string s in sentencias)
                new MySqlCommand(s, con).ExecuteNonQuery();
        }
    }

    public static void Ejecutar(string sql)
    {
        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
    }

    public static object Escalar(string sql)
    {
        return AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql);
    }

    public void Dispose()
    {
        BorrarDisenios();
        // Dropping the schema last leaves nothing of the tests on the server.
        Servidor("DROP DATABASE IF EXISTS " + BD);
    }
}

/// <summary>
/// Every test marked [Collection("BD")] shares one BaseDatosPrueba, so its constructor and Dispose
/// run once for the whole collection.
/// </summary>
[CollectionDefinition("BD")]
public class ColeccionBD : ICollectionFixture<BaseDatosPrueba> { }
