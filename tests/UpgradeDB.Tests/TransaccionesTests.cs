/*
 * Loads the transactions script into a new schema and points the shared updates sender at it. It
 * then runs ActualizarBaseDatos from 100 to 104. The test expects a backup of the database as it
 * was at 100, version 104, and the index, default and column types the steps add. Finally it
 * restores the sender's database name and removes the schema and the work folder.
 */
using System;
using System.IO;
using FuncionesCom;
using MySql.Data.MySqlClient;
using Xunit;

public class TransaccionesTests
{
    [Fact]
    public void ActualizarBD_lleva_la_base_de_transacciones_del_guion_a_la_version_del_programa()
    {
        string bd = Servidor.NombreNuevo("upgradedb_trans");
        string carpeta = Path.Combine(Path.GetTempPath(), bd);
        Sender sender = ConfiguracionApp.UPDATES_SENDER_DB;
        string original = sender.Database;
        try
        {
            Servidor.Cargar(bd, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYS_TRANSACCIONES_DFS.SQL"));
            // the updates sender's database (USenderDB) is the test's
            var b = new MySqlConnectionStringBuilder(Servidor.Cadena(bd));
            sender.Server = b.Server;
            sender.Port = (int)b.Port;
            sender.UserID = b.UserID;
            sender.Password = b.Password;
            sender.Database = bd;
            Directory.CreateDirectory(carpeta);

            ActualizarBD.ActualizarBaseDatos(100, 104, carpeta);

            // the backup of the version-100 database was taken first
            Assert.Contains("INSERT INTO `sys_version` (`Id`, `Version`) VALUES (1,100)", File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(carpeta, "BackupBD"), "backup_*_1.sql"))));
            Assert.Equal(104, Convert.ToInt32(Servidor.Escalar(bd, "SELECT Version FROM sys_version WHERE Id=1")));
            // information_schema.statistics has one row per indexed column, so 3 means the
            // Transacciones index spans three columns.
            Assert.Equal(3, Convert.ToInt32(Servidor.Escalar(bd, "SELECT COUNT(*) FROM information_schema.statistics WHERE table_schema=DATABASE() AND table_name='dat_transacciones' AND index_name='Transacciones'")));
            // Some servers report column_default in quotes, so the quotes are trimmed before
            // comparing with 0.
            Assert.Equal("0", Convert.ToString(Servidor.Escalar(bd, "SELECT column_default FROM information_schema.columns WHERE table_schema=DATABASE() AND table_name='dat_tick_transacciones' AND column_name='NIntentos'")).Trim('\''));
            Assert.Equal(2, Convert.ToInt32(Servidor.Escalar(bd, "SELECT COUNT(*) FROM information_schema.columns WHERE table_schema=DATABASE() AND column_name='BalanzaTradicional' AND column_type='int(11)'")));
        }
        finally
        {
            sender.Database = original;
            Servidor.Borrar(bd);
            if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
        }
    }
}
