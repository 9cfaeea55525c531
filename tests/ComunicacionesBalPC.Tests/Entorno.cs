// Test setup: a MySQL schema of its own loaded from the suite's SYS_DATOS_DFS.SQL (version 101) and
// upgraded to 174 by UpgradeDB as each program's start does, with the company (this PC at
// Red + 1), its shop and three scales, the settings file ComunicacionesBalPCInterface.exe.config (which 007 reads
// from the program's folder: under the test runner that is the runner's folder) pointed at that
// schema, stand-in scales on Red + 2 to 4 (stubs/scale) and a small SMTP sink. The schema's name is
// new on each run, and so is the address range 127.x.y. (or DFS_RED_BALANZAS), so that runs side by
// side do not meet.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ComunicacionesBalPC.Tests
{
    public class Entorno : IDisposable
    {
        public static readonly string Esquema = "com_balpc_" + Guid.NewGuid().ToString("N");
        public static readonly string Red = Environment.GetEnvironmentVariable("DFS_RED_BALANZAS")
            ?? "127." + (64 + Guid.NewGuid().ToByteArray()[0] % 190) + "." + Guid.NewGuid().ToByteArray()[0] + ".";
        public static readonly string Servidor = Environment.GetEnvironmentVariable("DFS_CNN")
            ?? "server=127.0.0.1;user id=root;password=root";
        public readonly string Cadena;
        public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "com_balpc_" + Guid.NewGuid().ToString("N"));
        public readonly SumideroSmtp Smtp = new SumideroSmtp();
        // The settings file as the build shipped it, put back at the end (the runner's folder
        // is the test folder).
        readonly string original;
        readonly string rutaConfig = Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
        readonly List<Process> balanzas = new List<Process>();
        readonly List<string> arrancadas = new List<string>();

        public Entorno()
        {
            Directory.CreateDirectory(Carpeta);
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(Servidor);
            Ejecutar(Servidor, "DROP DATABASE IF EXISTS " + Esquema + "; CREATE DATABASE " + Esquema + " CHARACTER SET utf8;");
            Cadena = Servidor + ";database=" + Esquema;
            CargarGuion(b, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYS_DATOS_DFS.SQL"));
            Actualizar(Servidor + ";database=" + Esquema);
            Ejecutar(Cadena, "UPDATE dat_empresa SET Dir_IP = '" + Red + "1' WHERE IdEmpresa = 1; DELETE FROM dat_balanza; " +
                "INSERT INTO dat_configuracion (IdEmpresa, IdConfiguracion) VALUES (1, 1); " +
                "INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Dir_IP, DireccionLogica, PuertoEnvio_Tx, PuertoRecepcion_Rx, BalanzaTradicional, TipoDisplay, IdConfiguracion, Operacion) " +
                "VALUES (1, 1, 1, 'Balanza 1', '" + Red + "2', '01', 3001, 3000, 20, 1, 1, 'A'), (1, 1, 2, 'Balanza 2', '" + Red + "3', '02', 3002, 3000, 20, 1, 1, 'A'), " +
                "(1, 1, 3, 'Balanza 3', '" + Red + "4', '03', 3003, 3000, 20, 1, 1, 'A')");
            // A configuration as the maintenance program stores it: every setting with a value.
            Rellenar("dat_configuracion");
            Ejecutar(Cadena, "UPDATE dat_configuracion SET Grupo = '00'");
            // A printing logo with its own slot on LP scales (OrdenLP) besides the Serie L one, there
            // before the first send reads the logo table.
            Ejecutar(Cadena, "INSERT INTO sys_logos (IdEmpresa, IdLogo, TipoLogo, NombreLogo, OrdenL, OrdenLP, Operacion) VALUES (1, 13, 2, 'Logo LP', 14, 30, 'A')");
            Ejecutar(Cadena, "INSERT INTO dat_avisos_email (IdEmpresa, SMTP, PortSMTP, `SSL`, Email, Destinatarios, OpcionesEnvio, Inicializacion, RecogidaVentas, FinDia, EnvioModificaciones, EnvioFicheros) " +
                "VALUES (1, '127.0.0.1', " + Smtp.Puerto + ", 0, 'balanzas@localhost', 'tienda@localhost', 1, 1, 1, 1, 1, 1)");

            string config = original = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ComunicacionesBalPCInterface.exe.config"));
            config = config.Replace("\"sys_datos_dfs\"", "\"" + Esquema + "\"")
                .Replace("key=\"UPickerServer\" value=\"127.0.0.1\"", "key=\"UPickerServer\" value=\"" + b.Server + "\"")
                .Replace("key=\"TPickerServer\" value=\"127.0.0.1\"", "key=\"TPickerServer\" value=\"" + b.Server + "\"");
            File.WriteAllText(rutaConfig, config);
            Directory.SetCurrentDirectory(Carpeta);
            new Thread(CerrarDialogos) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Texts of the message boxes that the code opened during the tests: each is noted and
        /// closed, so that a dialog never blocks the run.
        /// </summary>
        public readonly List<string> Dialogos = new List<string>();

        void CerrarDialogos()
        {
            while (true)
            {
                Thread.Sleep(200);
                try
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (!f.Modal)
                            continue;
                        string texto = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
                        lock (Dialogos) Dialogos.Add(f.Text + ": " + texto);
                        f.BeginInvoke(new Action(f.Close));
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>Starts a stand-in scale at ip:3000 that sends to this PC at Red + 1:puertoPC.</summary>
        public string ArrancarBalanza(string ip, int puertoPC, string ventas = null)
        {
            string carpeta = Path.Combine(Carpeta, "balanza_" + ip);
            // What the scale holds besides articles: one label design and one lot.
            string datos = Path.Combine(Carpeta, "datos.txt");
            File.WriteAllText(datos, "4R000001DISENIO PRUEBA\r\nB7000000321\r\n");
            if (arrancadas.Contains(ip))
                return Path.Combine(carpeta, ip + "_3000");
            arrancadas.Add(ip);
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "scale", "bin", "EscalaSimulada.exe"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" --ip " + ip + " --rx 3000 --pc " + Red + "1 --tx " + puertoPC
                + " --carpeta \"" + carpeta + "\" --datos \"" + datos + "\"" + (ventas == null ? "" : " --ventas \"" + ventas + "\""))
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            Process p = Process.Start(psi);
            balanzas.Add(p);
            p.StandardOutput.ReadLine();
            return Path.Combine(carpeta, ip + "_3000");
        }

        /// <summary>Loads a script into the schema with the mysql client, as 013 does.</summary>
        static void CargarGuion(MySqlConnectionStringBuilder b, string guion)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mysql", "--protocol=tcp -h " + b.Server + " -P " + b.Port + " -u " + b.UserID + " " + Esquema)
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["MYSQL_PWD"] = b.Password;
            Process p = Process.Start(psi);
            p.StandardInput.Write(File.ReadAllText(guion));
            p.StandardInput.Close();
            string error = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception(error);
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
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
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

        /// <summary>Sets every empty numeric or text column of the table's rows to 0.</summary>
        public void Rellenar(string tabla)
        {
            List<string> columnas = new List<string>();
            using (MySqlConnection con = new MySqlConnection(Cadena))
            using (MySqlCommand cmd = new MySqlCommand("SELECT column_name FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = @t " +
                "AND data_type IN ('int', 'tinyint', 'smallint', 'bigint', 'decimal', 'double', 'float', 'varchar', 'char', 'text')", con))
            {
                cmd.Parameters.AddWithValue("@t", tabla);
                con.Open();
                using (MySqlDataReader r = cmd.ExecuteReader())
                    while (r.Read()) columnas.Add("`" + r.GetString(0) + "` = COALESCE(`" + r.GetString(0) + "`, '0')");
            }
            Ejecutar(Cadena, "UPDATE " + tabla + " SET " + string.Join(", ", columnas));
        }

        /// <summary>Runs the SQL with its values bound to @p0, @p1...</summary>
        public static void Ejecutar(string cadena, string sql, params object[] valores)
        {
            using (MySqlConnection con = new MySqlConnection(cadena))
            using (MySqlCommand cmd = new MySqlCommand(sql, con))
            {
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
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

        public void Dispose()
        {
            foreach (Process p in balanzas)
            {
                try { p.Kill(); } catch { }
            }
            Smtp.Dispose();
            File.WriteAllText(rutaConfig, original);
            Ejecutar(Servidor, "DROP DATABASE IF EXISTS " + Esquema);
        }
    }

    /// <summary>
    /// A local SMTP server that accepts every message and keeps its text (headers and body).
    /// </summary>
    public class SumideroSmtp : IDisposable
    {
        readonly TcpListener escucha = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Mensajes = new List<string>();
        public int Puerto { get { return ((IPEndPoint)escucha.LocalEndpoint).Port; } }

        public SumideroSmtp()
        {
            escucha.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                        Atender(escucha.AcceptTcpClient());
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        void Atender(TcpClient cliente)
        {
            using (cliente)
            {
                StreamReader r = new StreamReader(cliente.GetStream(), Encoding.ASCII);
                StreamWriter w = new StreamWriter(cliente.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                w.WriteLine("220 localhost");
                string linea;
                while ((linea = r.ReadLine()) != null)
                {
                    string orden = linea.ToUpperInvariant();
                    if (orden.StartsWith("EHLO") || orden.StartsWith("HELO")) w.WriteLine("250 localhost");
                    else if (orden.StartsWith("DATA"))
                    {
                        w.WriteLine("354 fin con .");
                        StringBuilder sb = new StringBuilder();
                        while ((linea = r.ReadLine()) != null && linea != ".")
                            sb.AppendLine(linea);
                        lock (Mensajes) Mensajes.Add(sb.ToString());
                        w.WriteLine("250 OK");
                    }
                    else if (orden.StartsWith("QUIT")) { w.WriteLine("221 adios"); return; }
                    else w.WriteLine("250 OK");
                }
            }
        }

        public void Dispose()
        {
            escucha.Stop();
        }
    }
}
