/*
 * Runs LBS against the scale process EscalaSimulada.exe, which each test instance starts in its
 * own temp folder and kills again in Dispose. The constructor seeds the scale's memoria.txt,
 * starts the process under mono, waits until it reports it is listening, and empties the global
 * backup folder. The backup test builds the scale table from a saved ComData file through
 * FrmBackgroundLBS and shows FrmComunicaciones modally. Mostrar closes that dialog once a
 * condition holds or 40 seconds pass. Other tests drive the main panel's restore, the connection
 * test, the login hash, recovery from an unreadable config and port validation.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LBS;
using LBS.Controls;
using Xunit;

namespace LBS.Tests
{
    /// <summary>
    /// LBS against the stand-in scale on 127.0.161.3 (rx 3400, tx 3401, PC 127.0.161.11), as FrmMenuDesign starts its
    /// backups and restores: the scale row of ComData.xml through FrmBackgroundLBS, then
    /// FrmComunicaciones shown as a dialog until the scale has answered.
    /// </summary>
    public partial class LBSTests : IDisposable
    {
        /// <summary>
        /// Used in the scale's folder name, its command line, the ComData row and the expected .bck
        /// file name.
        /// </summary>
        const string IP = "127.0.161.3";
        // One PC address and port for every test, as one LBS keeps it: an article backup leaves its
        // listener open at the scale's PB record and the next backup listens there again.
        const string IP_PC = "127.0.161.11";
        /// <summary>
        /// A fresh GUID per instance, and xUnit builds one instance per fact, so no two tests share
        /// scale files.
        /// </summary>
        readonly string carpeta = Path.Combine(Path.GetTempPath(), "lbs_" + Guid.NewGuid().ToString("N"));
        readonly Process escala;

        /// <summary>
        /// Runs before each fact, so every test gets a newly started scale with the same three
        /// records.
        /// </summary>
        public LBSTests()
        {
            Directory.CreateDirectory(carpeta);
            // The records the scale holds, kept from type on in its folder.
            Directory.CreateDirectory(Path.Combine(carpeta, IP + "_3400"));
            // The backup test expects "ARTICULO 42" from these lines to reach the .bck file.
            File.WriteAllLines(Path.Combine(carpeta, IP + "_3400", "memoria.txt"), new[] { "PL0000000001PLU 1", "L200A000042ARTICULO 42", "L200A000043ARTICULO 43" });
            File.WriteAllText(Path.Combine(carpeta, "ventas.txt"), "");
            // Paths are quoted so a temp folder with spaces stays one argument; the scale listens
            // on IP:3400 and sends to IP_PC:3401.
            escala = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EscalaSimulada.exe") + "\" " + IP +
                " 3400 " + IP_PC + " 3401 --carpeta \"" + carpeta + "\" --ventas \"" + Path.Combine(carpeta, "ventas.txt") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            // Blocks until the first output line, so no test connects before the scale listens; if
            // the process dies first, ReadLine gives null and the assertion fails.
            Assert.StartsWith("Escuchando", escala.StandardOutput.ReadLine());
            // Keeps reading the rest of the output so the child never stalls on a full pipe; as a
            // background thread it does not keep the test run alive.
            new Thread(() => { while (escala.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            // RutaBCKFILES is shared by all tests, so it is emptied here, and the backup test's
            // Single() sees only its own file.
            if (Directory.Exists(Globales.RutaBCKFILES)) Directory.Delete(Globales.RutaBCKFILES, true);
            Directory.CreateDirectory(Globales.RutaBCKFILES);
        }

        public void Dispose()
        {
            // Kill throws when the process has already exited; the exception is swallowed so the
            // folder is still deleted.
            try { escala.Kill(); } catch (InvalidOperationException) { }
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Writes one scale to a temp XML, loads it back with FileCommunicate.Cargar into
        /// FrmBackgroundLBS and returns its dtBalanzas, the table the communication dialog takes.
        /// </summary>
        DataTable Balanzas()
        {
            FileCommunicate datos = new FileCommunicate();
            datos.dataCom.ipPcAddress = IP_PC;
            datos.dataCom.scaleDat = new CommunicateData.ScaleData { masterAddress = "01", ipAddress = IP, rxPort = "3400", txPort = "3401", group = "50", modelScale = "20" };
            string ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            datos.Guardar(ruta);
            using (FrmBackgroundLBS fondo = new FrmBackgroundLBS(FileCommunicate.Cargar(ruta)))
            {
                File.Delete(ruta);
                return fondo.dtBalanzas;
            }
        }

        /// <summary>Shows the dialog until listo holds, then closes it (and the progress window it owns).</summary>
        static void Mostrar(Form dialogo, Func<bool> listo)
        {
            // A WinForms timer ticks on the UI thread, so it keeps running inside ShowDialog's
            // modal loop and checks listo every 200 ms.
            var reloj = new System.Windows.Forms.Timer { Interval = 200 };
            // Past the limit the dialog closes even if listo is still false, so a stuck test fails
            // on its assertions instead of hanging.
            DateTime limite = DateTime.Now.AddSeconds(40);
            reloj.Tick += (s, e) =>
            {
                if (!listo() && DateTime.Now < limite) return;
                reloj.Stop();
                dialogo.Close();
            };
            reloj.Start();
            // A form shown with ShowDialog is not disposed by Close, hence the using.
            using (dialogo)
                dialogo.ShowDialog();
        }

        [Fact]
        public void Backup_completo_guarda_los_registros_de_la_balanza_en_un_fichero_bck()
        {
            DataTable balanzas = Balanzas();
            Assert.Equal(IP, balanzas.Rows[0]["Dir_IP_Publica"]);
            Assert.Equal("3400", balanzas.Rows[0]["PuertoRecepcion_Rx"]);

            // Done when the file is added to the backup list.
            using (FrmBackgroundLBS fondo = new FrmBackgroundLBS(new FileCommunicate()))
                Mostrar(new FrmComunicaciones(FrmComunicaciones.Operacion.BACKUP, 0, balanzas, IP_PC, fondo), () => fondo.dtFicherosBackup.Rows.Count == 1);

            // Single fails if zero or several .bck files exist, which holds only because the
            // constructor cleared the folder.
            string bck = Directory.GetFiles(Globales.RutaBCKFILES, "*.bck").Single();
            // Eight digits, the master address 01, the scale IP and a number, ending in .bck.
            Assert.Matches(@"\d{8}_01_127\.0\.161\.3_\d+\.bck$", bck);
            Assert.Contains("ARTICULO 42", File.ReadAllText(bck));
        }

        /// <summary>
        /// The panel's restore button: the focused file of the backup list, confirmed in the question
        /// that names it, goes to the checked scale of ComData.xml.
        /// </summary>
        [Fact]
        public void Restore_envia_las_lineas_del_fichero_a_la_balanza()
        {
            // Named in the same pattern the backup produces, so the panel lists it as a backup of
            // this scale.
            string fichero = Path.Combine(Globales.RutaBCKFILES, "20260103_01_127.0.161.3_1.bck");
            File.WriteAllLines(fichero, new[] { "01PL0000000077ARTICULO 77".PadRight(130, '0') });
            string recibidos = Path.Combine(carpeta, IP + "_3400", "recibidos.txt");
            GuardarComData(IP);
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmMenuDesign panel = Panel(menu);
                DireccionPC(panel, IP_PC);
                string pregunta = null;
                // The handler answers only a visible CustomMessageBox: it keeps the question's
                // text and presses Accept; the wait ends when the scale's recibidos.txt holds the
                // restored article.
                Pulsar(menu, Clic(panel, "btnEnviarRestore_Click"), () => File.Exists(recibidos) && File.ReadAllText(recibidos).Contains("ARTICULO 77"), f =>
                {
                    // Once pregunta is set, later message boxes are left alone, so only the first
                    // confirmation is answered.
                    if (!(f is GarbeLor.CustomMessageBox) || !f.Visible || pregunta != null) return;
                    pregunta = Campo<Label>(f, "lblMensaje").Text;
                    Campo<Button>(f, "btnAceptar").PerformClick();
                });
                Assert.Contains(Path.GetFileName(fichero), pregunta);
            }
            finally { Cerrar(menu); }

            // Read after the menu is closed, from the file the scale wrote.
            string recibido = File.ReadAllText(recibidos);
            Assert.Contains("KB000201", recibido);
            Assert.Contains("ARTICULO 77", recibido);
        }

        [Fact]
        public void Una_balanza_que_no_responde_no_pasa_la_prueba_de_conexion()
        {
            Assert.True(FrmComunicaciones.TestearConexion(IP, 3400));
            Assert.False(FrmComunicaciones.TestearConexion("127.0.161.9", 3400));
        }

        [Fact]
        public void El_usuario_General_entra_con_la_clave_de_la_configuracion_y_ve_el_menu()
        {
            // ClaveGeneral in LBS.Tests.dll.config holds the hash of "balanza" (Base64 of its MD5).
            Globales.UsuarioActual = new Usuario();
            // The login check below works on the user loaded into Globales.UsuarioActual.
            Usuario.CargarDatosUsuario(Globales.UsuarioActual, "general");
            using (FrmAcceso acceso = new FrmAcceso())
            {
                Assert.True(acceso.ValidarUsuarioContrasenia("balanza"));
                Assert.False(acceso.ValidarUsuarioContrasenia("otra"));
            }

            // The menu that CargarFormulario builds after the login.
            using (VentanaPrincipal principal = new VentanaPrincipal())
            {
                // CargarFormulario is non-public, so it is called by reflection, with the process
                // arguments switched to LBS.exe for that call only.
                using (new ComoPrograma("LBS.exe"))
                    typeof(FrmPrincipal).GetMethod("CargarFormulario", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(principal, null);
                Assert.NotNull(principal.Menu["ConfiguracionLBS"]);
            }
        }

        [Fact]
        public void Una_configuracion_ilegible_no_deja_bloqueado_su_fichero()
        {
            string config = Path.Combine(Application.StartupPath, "Config", "design_config.xml");
            // Writes a valid config first, which is then replaced with cut-off XML.
            new DesignConfig().Guardar();
            File.WriteAllText(config, "<DesignConfig><user>");
            try
            {
                // ThrowsAny also accepts exceptions derived from InvalidOperationException.
                Assert.ThrowsAny<InvalidOperationException>(() => DesignConfig.Cargar());
                // The login saves its settings over the unreadable file.
                new DesignConfig { user = "GENERAL" }.Guardar();
                // Saving and reloading after the failed load shows the file could still be
                // written.
                Assert.Equal("GENERAL", DesignConfig.Cargar().user);
            }
            finally { File.Delete(config); }
        }

        [Fact]
        public void Un_puerto_mayor_que_65535_no_es_valido()
        {
            string aviso = null;
            var reloj = new System.Windows.Forms.Timer { Interval = 200 };
            reloj.Tick += (s, e) =>
            {
                // Copied with ToList because pressing Accept closes a form and would change
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is GarbeLor.CustomMessageBox && f.Visible)
                    {
                        aviso = ((Label)f.Controls.Find("lblMensaje", true)[0]).Text;
                        ((Button)f.Controls.Find("btnAceptar", true)[0]).PerformClick();
                    }
            };
            reloj.Start();
            // Stopping and disposing in finally keeps the timer from clicking boxes in later
            // tests.
            try { Assert.False(FuncionesComunes.IsValidPort("70000")); }
            finally { reloj.Stop(); reloj.Dispose(); }
            // A non-null aviso shows that a warning box was shown while the port was rejected.
            Assert.NotNull(aviso);
        }

        /// <summary>
        /// Reaches FrmPrincipal's ctlmenu from a subclass so tests can look up menu items by key.
        /// </summary>
        class VentanaPrincipal : FrmPrincipal
        {
            public ToolStripItemCollection Menu => ctlmenu.Items;
        }
    }
}
