/*
 * Exercises the startup upgrade of the main database through Usuario.ArrancarPrograma. Each test
 * uses a freshly named schema that is dropped in finally, along with backup files named after it
 * under the startup path's BackupBD folder. The result's Valor, Marca, Mensajes and ErrorVentana
 * are checked against the schema's state afterwards. The cases cover a full 101-to-174 run with a
 * backup first and a no-op second start, a step that must leave other profiles' control rows, a
 * rejected database left untouched, a failing step and a connection lost during the upgrade.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UpgradeDB;
using Xunit;

public class UpgradeTests
{
    /// <summary>
    /// The script builds a version-101 database, as the backup check below confirms.
    /// </summary>
    private static readonly string Guion = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYS_DATOS_DFS.SQL");

    [Fact]
    public void El_arranque_lleva_la_base_de_la_version_101_a_la_174_con_copia_previa_y_despues_la_deja_igual()
    {
        string bd = Servidor.NombreNuevo("upgradedb_upg");
        string copias = Path.Combine(Application.StartupPath, "BackupBD");
        try
        {
            Servidor.Cargar(bd, Guion);

            var r = Usuario.ArrancarPrograma(bd);

            Assert.Equal(Upgrade.RESULT.CORRECT, r.Valor);
            Assert.True(r.Marca);
            Assert.Equal(2, r.Mensajes.Count);        // the two questions, both answered Yes
            Assert.Null(r.ErrorVentana);
            Assert.Equal(174, Convert.ToInt32(Servidor.Escalar(bd, "SELECT Version FROM sys_version WHERE Id=1")));
            // Actualizando back at 0 means the upgrade released its flag after succeeding.
            Assert.Equal(0, Convert.ToInt32(Servidor.Escalar(bd, "SELECT Actualizando FROM sys_version WHERE Id=1")));
            // One record per run, with Ok 1 for the finished 101-to-174 upgrade.
            Assert.Equal(1, Convert.ToInt32(Servidor.Escalar(bd, "SELECT Ok FROM sys_registra_version WHERE Descripcion='VERSION 101 TO 174'")));
            // what the last step creates, and the trigger of the price steps
            Assert.Equal(1, Convert.ToInt32(Servidor.Escalar(bd, "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema=DATABASE() AND table_name='dat_programacion_backup'")));
            Assert.Equal(1, Convert.ToInt32(Servidor.Escalar(bd, "SELECT COUNT(*) FROM information_schema.triggers WHERE trigger_schema=DATABASE() AND trigger_name='ChangePrice'")));
            // the backup of the version-101 database was taken first
            var copia = Directory.GetFiles(copias, bd + "_*.sql").Single();
            Assert.Matches(@"INSERT INTO `sys_version` VALUES\s*\(1,101,", File.ReadAllText(copia));

            // A second start on a version-174 database must ask nothing, take no new backup and
            // add no new record.
            var otra = Usuario.ArrancarPrograma(bd);

            Assert.Equal(Upgrade.RESULT.CORRECT, otra.Valor);
            Assert.Empty(otra.Mensajes);
            Assert.Single(Directory.GetFiles(copias, bd + "_*.sql"));
            Assert.Equal(1, Convert.ToInt32(Servidor.Escalar(bd, "SELECT COUNT(*) FROM sys_registra_version")));
        }
        finally
        {
            Servidor.Borrar(bd);
            if (Directory.Exists(copias))
                foreach (var f in Directory.GetFiles(copias, bd + "_*.sql")) File.Delete(f);
        }
    }

    [Fact]
    public void El_paso_del_perfil_NoPrice_deja_los_controles_de_los_otros_perfiles()
    {
        string bd = Servidor.NombreNuevo("upgradedb_ctl");
        try
        {
            Servidor.Cargar(bd, Guion);
            // One AdminDFS control row exists before the upgrade. It must stay the only AdminDFS
            // row, while NoPrice ends with 31 rows.
            Servidor.Escalar(bd, "INSERT INTO sys_seg_controles (IdVentana, IdControl, IdPerfilSeguridad, Visible, Modificable, IdEmpresa) VALUES ('frmArticulo', 'txtPEstandar', 'AdminDFS', 1, 0, 1)");

            Assert.Equal(Upgrade.RESULT.CORRECT, Usuario.ArrancarPrograma(bd).Valor);

            Assert.Equal(1, Convert.ToInt32(Servidor.Escalar(bd, "SELECT COUNT(*) FROM sys_seg_controles WHERE IdPerfilSeguridad='AdminDFS'")));
            Assert.Equal(31, Convert.ToInt32(Servidor.Escalar(bd, "SELECT COUNT(*) FROM sys_seg_controles WHERE IdPerfilSeguridad='NoPrice'")));
        }
        finally
        {
            Servidor.Borrar(bd);
            var copias = Path.Combine(Application.StartupPath, "BackupBD");
            if (Directory.Exists(copias))
                foreach (var f in Directory.GetFiles(copias, bd + "_*.sql")) File.Delete(f);
        }
    }

    [Fact]
    public void Una_base_sin_las_columnas_marca_se_rechaza_sin_tocarla()
    {
        string bd = Servidor.NombreNuevo("upgradedb_marca");
        try
        {
            Servidor.Ejecutar("CREATE DATABASE `" + bd + "`");
            // Only sys_version and a bare dat_articulo exist. The test expects one message,
            // INCORRECT, Marca false and the version still 101.
            Servidor.Escalar(bd, "CREATE TABLE sys_version (Id int PRIMARY KEY, Version int); INSERT INTO sys_version VALUES (1, 101); CREATE TABLE dat_articulo (IdArticulo int)");

            var r = Usuario.ArrancarPrograma(bd);

            Assert.Equal(Upgrade.RESULT.INCORRECT, r.Valor);
            Assert.False(r.Marca);
            Assert.Contains("not a LANLAREL database", Assert.Single(r.Mensajes));
            Assert.Equal(101, Convert.ToInt32(Servidor.Escalar(bd, "SELECT Version FROM sys_version WHERE Id=1")));
        }
        finally { Servidor.Borrar(bd); }
    }

    [Fact]
    public void Un_paso_que_falla_se_informa_y_la_version_no_cambia()
    {
        string bd = Servidor.NombreNuevo("upgradedb_fallo");
        try
        {
            // at 173 but without the security tables that step 173 to 174 fills
            Servidor.Ejecutar("CREATE DATABASE `" + bd + "`");
            // sys_registra_version exists so the failing step can record Ok 0 under its
            // description.
            Servidor.Escalar(bd, "CREATE TABLE sys_version (Id int PRIMARY KEY, Version int); INSERT INTO sys_version VALUES (1, 173); " +
                                 "CREATE TABLE sys_registra_version (Id int AUTO_INCREMENT PRIMARY KEY, Descripcion varchar(255), Ok tinyint(1)); " +
                                 "CREATE TABLE dat_articulo (IdArticulo int, MinutosCaducidad int)");

            var r = Usuario.ArrancarPrograma(bd);

            Assert.Equal(Upgrade.RESULT.INCORRECT, r.Valor);
            Assert.Contains("sys_seg_perfil", r.ErrorVentana);
            Assert.Equal(173, Convert.ToInt32(Servidor.Escalar(bd, "SELECT Version FROM sys_version WHERE Id=1")));
            Assert.Equal(0, Convert.ToInt32(Servidor.Escalar(bd, "SELECT Ok FROM sys_registra_version WHERE Descripcion='VERSION 173 TO 174'")));
            // The flag must be released even though the step failed.
            Assert.Equal(0, Convert.ToInt32(Servidor.Escalar(bd, "SELECT Actualizando FROM sys_version WHERE Id=1")));
        }
        finally
        {
            Servidor.Borrar(bd);
            var copias = Path.Combine(Application.StartupPath, "BackupBD");
            if (Directory.Exists(copias))
                foreach (var f in Directory.GetFiles(copias, bd + "_*.sql")) File.Delete(f);
        }
    }

    [Fact]
    public void Una_conexion_perdida_en_la_actualizacion_se_informa_y_libera_la_marca()
    {
        string bd = Servidor.NombreNuevo("upgradedb_conex");
        try
        {
            Servidor.Cargar(bd, Guion);
            // The column is added up front so the watcher below can poll it from the start.
            Servidor.Escalar(bd, "ALTER TABLE sys_version ADD Actualizando tinyint(1) default '0'");
            // once the upgrade holds its flag, another client holds row 1 of sys_version, so the
            // version write waits; the upgrade's connection is then cut and the row let go
            var corte = System.Threading.Tasks.Task.Run(() =>
            {
                while (Convert.ToInt32(Servidor.Escalar(bd, "SELECT Actualizando FROM sys_version WHERE Id=1")) != 1) System.Threading.Thread.Sleep(50);
                // The FOR UPDATE lock on row 1 makes the upgrade's version UPDATE wait. The loop
                // finds that waiting statement in the process list by its text, kills its
                // connection and then rolls back to free the row.
                using (var otro = new MySql.Data.MySqlClient.MySqlConnection(Servidor.Cadena(bd)))
                {
                    otro.Open();
                    var tr = otro.BeginTransaction();
                    new MySql.Data.MySqlClient.MySqlCommand("SELECT Id FROM sys_version WHERE Id=1 FOR UPDATE", otro, tr).ExecuteScalar();
                    object id;
                    while ((id = Servidor.Escalar(bd, "SELECT id FROM information_schema.processlist WHERE db=DATABASE() AND info LIKE 'UPDATE sys_version SET Version%'")) == null)
                        System.Threading.Thread.Sleep(50);
                    Servidor.Ejecutar("KILL " + id);
                    tr.Rollback();
                }
            });

            var r = Usuario.ArrancarPrograma(bd);

            // Waiting on the task rethrows any failure in it and makes sure the kill has happened
            // before the checks.
            corte.Wait();
            Assert.Equal(Upgrade.RESULT.INCORRECT, r.Valor);
            Assert.NotNull(r.ErrorVentana);
            Assert.Equal(0, Convert.ToInt32(Servidor.Escalar(bd, "SELECT Actualizando FROM sys_version WHERE Id=1")));
        }
        finally
        {
            Servidor.Borrar(bd);
            var copias = Path.Combine(Application.StartupPath, "BackupBD");
            if (Directory.Exists(copias))
                foreach (var f in Directory.GetFiles(copias, bd + "_*.sql")) File.Delete(f);
        }
    }
}
