// Test setup: a MySQL schema of its own (Esquema.sql) with the company (this PC at 127.0.0.1), a
// shop and two scales, the settings file ComunicacionesBalPCInterface.exe.config (which 007 reads
// from the program's folder: under the test runner that is the runner's folder) pointed at that
// schema, stand-in scales on 127.0.0.2 and 127.0.0.3 (stubs/scale) and a small SMTP sink.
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
        public const string Esquema = "com_balpc_tests";
        public static readonly string Servidor = Environment.GetEnvironmentVariable("DFS_CNN")
            ?? "server=127.0.0.1;user id=root;password=root";
        public const string Interceptor = "commandinterceptors=MariaDbCompat.Interceptor,MariaDbCompat";
        public readonly string Cadena;
        public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "com_balpc_" + Guid.NewGuid().ToString("N"));
        public readonly SumideroSmtp Smtp = new SumideroSmtp();
        readonly string rutaConfig = Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
        readonly List<Process> balanzas = new List<Process>();
        readonly List<string> arrancadas = new List<string>();

        public Entorno()
        {
            Directory.CreateDirectory(Carpeta);
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(Servidor);
            Ejecutar(Servidor + ";" + Interceptor, "DROP DATABASE IF EXISTS " + Esquema + "; CREATE DATABASE " + Esquema + ";");
            Cadena = Servidor + ";database=" + Esquema + ";" + Interceptor;
            Ejecutar(Cadena, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Esquema.sql")));
            Ejecutar(Cadena, "INSERT INTO dat_avisos_email (SMTP, PortSMTP, `SSL`, Email, Destinatarios, OpcionesEnvio, Inicializacion, RecogidaVentas, FinDia, EnvioModificaciones, EnvioFicheros) " +
                "VALUES ('127.0.0.1', " + Smtp.Puerto + ", 0, 'balanzas@localhost', 'tienda@localhost', 1, 1, 1, 1, 1, 1)");

            string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ComunicacionesBalPCInterface.exe.config"));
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

        /// <summary>Starts a stand-in scale at ip:3000 that sends to this PC at 127.0.0.1:puertoPC.</summary>
        public string ArrancarBalanza(string ip, int puertoPC, string ventas = null)
        {
            string carpeta = Path.Combine(Carpeta, "balanza_" + ip);
            if (arrancadas.Contains(ip))
                return Path.Combine(carpeta, ip + "_3000");
            arrancadas.Add(ip);
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "scale", "bin", "EscalaSimulada.exe"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" --ip " + ip + " --rx 3000 --pc 127.0.0.1 --tx " + puertoPC
                + " --carpeta \"" + carpeta + "\"" + (ventas == null ? "" : " --ventas \"" + ventas + "\""))
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            Process p = Process.Start(psi);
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

        public void Dispose()
        {
            foreach (Process p in balanzas)
            {
                try { p.Kill(); } catch { }
            }
            Smtp.Dispose();
            File.Delete(rutaConfig);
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
