// Test setup: a MySQL schema of its own loaded with the suite's schema (013's SYS_DATOS_DFS.SQL, upgraded to 174) plus the
// rows the designer reads (the scale models' catalogue fields, the company and its PC address, a
// networked scale in dat_balanzas_DLD), a dot-matrix font, the LP scale's Access store, the settings
// file of the scale communications (ComunicacionesBalPCInterface.exe.config, read from the program's
// folder) and, when a test asks, a stand-in scale (stubs/scale).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using MySql.Data.MySqlClient;

namespace JALNENOR.Tests
{
    public class Entorno : IDisposable
    {
        public static readonly string Esquema = "jalnenor_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public static readonly string Servidor = (Environment.GetEnvironmentVariable("DFS_CNN") ?? "server=127.0.0.1;user id=root;password=root").TrimEnd(';');
        public readonly string Cadena;
        public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "jalnenor_" + Guid.NewGuid().ToString("N"));
        readonly string rutaConfig = Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
        readonly List<Process> balanzas = new List<Process>();
        /// <summary>The main windows the tests open: each stays subscribed to Design's static events, so all are disposed at the end.</summary>
        public readonly List<Form> Ventanas = new List<Form>();

        public Entorno()
        {
            Directory.CreateDirectory(Path.Combine(Carpeta, "Fonts"));
            Ejecutar(Servidor, "DROP DATABASE IF EXISTS " + Esquema + "; CREATE DATABASE " + Esquema + ";");
            Cadena = Servidor + ";database=" + Esquema;
            Ejecutar(Cadena, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYS_DATOS_DFS.SQL")));
            // Upgraded to 174 as the designer's start does; the test's own font and catalogue fields
            // in place of those the upgrade fills.
            Actualizar(Cadena);
            Ejecutar(Cadena, @"
DELETE FROM sys_tipo_fuente; DELETE FROM sys_campos_etiqueta;
INSERT INTO sys_tipo_fuente (IdEmpresa, IdFuente, Representacion, Monoespaciada) VALUES (1, 0, '12x17', 1);
UPDATE dat_empresa SET Dir_IP = '127.0.0.1', NumReintentosComunicaciones = 1 WHERE IdEmpresa = 1;
INSERT INTO dat_balanzas_dld (IdEmpresa, IdBalanza, BalanzaTradicional, Dir_IP_Publica, DireccionLogica, Grupo, IdTienda, Nombre, PuertoEnvio_Tx, PuertoRecepcion_RX, Modificado, Operacion)
  VALUES (1, 1, 20, '127.0.0.4', '01', '0', 1, 'Balanza DLD', 3004, 3000, 1, 'A');");
            // The catalogue fields of each series (SERIE_L 1, SERIE_500 20, BALANZA_PC 60, SERIE_LP 80).
            foreach (int modelo in new int[] { 1, 20 })
                Ejecutar(Cadena, "INSERT INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos) VALUES " +
                    "(1, " + modelo + ", 10, 'Precio', 'PrecioConIVA', 'Articulos', 1, 1), (1, " + modelo + ", 11, 'NombreArticulo', 'Descripcion', 'Articulos', 1, 2)," +
                    "(1, " + modelo + ", 20, 'Linea', '', 'Formas', 0, 1), (1, " + modelo + ", 21, 'Rectangulo', '', 'Formas', 0, 2), (1, " + modelo + ", 1, 'CodigoBarrasEAN13', '', 'Formas', 0, 3);");
            Ejecutar(Cadena, "INSERT INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos) VALUES " +
                "(1, 60, 10, 'Precio', 'PrecioConIVA', 'Articulos', 1, 1), (1, 60, 11, 'TextoLibre', '', 'Formas', 0, 1), (1, 60, 20, 'Linea', '', 'Formas', 0, 2)," +
                "(1, 80, 10, 'PesoNeto', 'Peso', 'Peso', 1, 1), (1, 80, 30, 'EAN13', '', 'CodigoBarras', 0, 1);");

            EscribirFuente(Path.Combine(Carpeta, "Fonts", "F_12x17.fnt"));
            LN.Fonts.Fuente.PATH_FUENTES = Path.Combine(Carpeta, "Fonts") + Path.DirectorySeparatorChar;
            BD.AccesoDatosGenerico.ConnectionString = Cadena;
            // The designer's own translations, as FrmPrincipal gives them to LN.
            LN.Designs.Design.traductor = JALNENOR.Traducciones.MensajesNORVOVIK.ResourceManager;
            string mdb = Path.Combine(Carpeta, "Dalbebex.mdb");
            using (SqliteConnection con = new SqliteConnection("Data Source=" + mdb))
            using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE DAT_FontsVariablesBalanza (Cod_Font INTEGER, Descripcion TEXT, Size REAL, Estilo INTEGER);" +
                "INSERT INTO DAT_FontsVariablesBalanza VALUES (0, 'DejaVu Sans', 10, 0);", con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            BD.AccesoDatosGenerico.ConnectionStringAccess = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdb;
            // The same two in the settings that FrmPrincipal's constructor hands to BD.AccesoDatosGenerico.
            System.Configuration.ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString = Cadena;
            System.Configuration.ConfigurationManager.ConnectionStrings["cnnStringAccess"].ConnectionString = BD.AccesoDatosGenerico.ConnectionStringAccess;

            string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ComunicacionesBalPCInterface.exe.config"));
            // The file read is the one written (the program's folder is the tests' folder): an earlier run's schema is replaced too.
            File.WriteAllText(rutaConfig, System.Text.RegularExpressions.Regex.Replace(config, "\"(sys_datos_dfs|jalnenor_[0-9a-f]{8})\"", "\"" + Esquema + "\""));
        }

        /// <summary>
        /// Runs UpgradeDB.Upgrade.UpgradeDatabase as a program's start does, on a UI thread,
        /// answering Yes to its two questions.
        /// </summary>
        static void Actualizar(string cadena)
        {
            UpgradeDB.Upgrade.RESULT r = UpgradeDB.Upgrade.RESULT.INCORRECT;
            Thread hilo = new Thread(() =>
            {
                using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    t.Tick += (s, e) =>
                    {
                        foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                            if (f is UpgradeDB.CustomMessageBox)
                                ((Button)f.GetType().GetField("btnAceptar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f)).PerformClick();
                    };
                    t.Start();
                    bool marca = false;
                    r = UpgradeDB.Upgrade.UpgradeDatabase(cadena, null, ref marca);
                }
            });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            hilo.Join(TimeSpan.FromMinutes(5));
            if (r != UpgradeDB.Upgrade.RESULT.CORRECT) throw new Exception("UpgradeDatabase: " + r);
        }

        /// <summary>Starts a stand-in scale at ip:3000 that sends to this PC at 127.0.0.1:puertoPC (holding the records of the data file, if given); returns its record folder.</summary>
        public string ArrancarBalanza(string ip, int puertoPC, string datos = null)
        {
            string carpeta = Path.Combine(Carpeta, "balanza_" + ip);
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "scale", "bin", "EscalaSimulada.exe"));
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --ip " + ip + " --rx 3000 --pc 127.0.0.1 --tx " + puertoPC + " --carpeta \"" + carpeta + "\""
                + (datos == null ? "" : " --datos \"" + datos + "\""))
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            balanzas.Add(p);
            p.StandardOutput.ReadLine();
            return Path.Combine(carpeta, ip + "_3000");
        }

        public static void Ejecutar(string cadena, string sql)
        {
            using (MySqlConnection con = new MySqlConnection(cadena))
            using (MySqlCommand cmd = new MySqlCommand(sql, con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public object Valor(string sql)
        {
            using (MySqlConnection con = new MySqlConnection(Cadena))
            using (MySqlCommand cmd = new MySqlCommand(sql, con))
            {
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A dot-matrix font in the .fnt layout LN reads: five header rows, then each character's rows of dots (ASCII and the euro sign, 0x80).</summary>
        private static void EscribirFuente(string ruta)
        {
            using (StreamWriter sw = new StreamWriter(ruta))
            {
                sw.NewLine = "\r\n";
                foreach (string l in new[] { "Alto = 17", "Ancho = 12", "Primero = 32", "EspaciadoX = 1", "EspaciadoY = 1" })
                    sw.WriteLine(l);
                for (int c = 0x20; c <= 0x80; c++)
                {
                    sw.WriteLine(";\"" + (char)c + "\" 0x" + c.ToString("X2"));
                    for (int fila = 0; fila < 17; fila++)
                        sw.WriteLine(c == 0x20 ? new string(' ', 12) : (fila % 4 == 0 ? "xxxxxxxxxxx " : "x         x "));
                }
            }
        }

        public void Dispose()
        {
            foreach (Form f in Ventanas)
                f.Dispose();
            foreach (Process p in balanzas)
                try { p.Kill(); } catch { }
            Ejecutar(Servidor, "DROP DATABASE IF EXISTS " + Esquema);
            try { Directory.Delete(Carpeta, true); } catch (IOException) { }
        }
    }
}
