/*
 * Tests the ModuleAccess licence checks in LicenseChecker against a Mono registry kept in a
 * temporary folder for each process. Online and offline activation go to a local Python licence
 * server. Entorno is the xUnit class fixture: its static constructor sets the environment
 * variables before any registry use, and its Dispose removes the folder after all tests of the
 * class. Each LicenciasTests instance first deletes the product registry keys, so a test sees no
 * install date or module state beyond what it writes itself, partly through private ModuleAccess
 * methods called by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using ManagementLicenses;
using LicenseChecker;
using Microsoft.Win32;
using Xunit;

namespace LicenseChecker.Tests
{
    /// <summary>
    /// Mono's registry (HKLM) is moved to a temporary folder (MONO_REGISTRY_PATH, read at the first
    /// registry use) and the licence client to the stand-in server on 127.0.0.7 (DFS_LICENCIAS).
    /// </summary>
    public sealed class Entorno : IDisposable
    {
        /// <summary>
        /// The process id in the name keeps separate test processes apart. The folder holds the
        /// registry, the server log and the program folders copied by the install tests.
        /// </summary>
        internal static readonly string Carpeta = Path.Combine(Path.GetTempPath(), "licencias-tests-" + Process.GetCurrentProcess().Id);
        internal const string IpServidor = "127.0.0.7";

        /// <summary>
        /// Runs when xUnit first touches Entorno to build the fixture, before any test constructor
        /// reaches Registry.LocalMachine, so both variables are in place for that first registry
        /// use.
        /// </summary>
        static Entorno()
        {
            Directory.CreateDirectory(Carpeta);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Carpeta, "registro"));
            Environment.SetEnvironmentVariable("DFS_LICENCIAS", IpServidor);
        }

        public void Dispose()
        {
            // Any deletion error is ignored, so cleanup never fails the run.
            try { Directory.Delete(Carpeta, true); } catch (Exception) { }
        }
    }

    public class LicenciasTests : IClassFixture<Entorno>
    {
        /// <summary>
        /// Three levels above the test output folder; the server script is looked up under its
        /// stubs folder.
        /// </summary>
        private static readonly string Raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));

        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test and removes
        /// whatever keys an earlier test wrote, such as the install date under Winplux.
        /// </summary>
        public LicenciasTests(Entorno entorno)
        {
            Borrar("Winplux");
            Borrar("DFS_DLD");
            Borrar("DFS_LST");
            Borrar("DFS_MTT");
            Borrar("DFS");
        }

        private static void Borrar(string clave)
        {
            // The false argument makes a missing key no error, so the first test of a run passes
            // through too.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\" + clave, false);
        }

        private static void Privado(string metodo, params object[] args)
        {
            // Reaches non-public static methods of ModuleAccess. A wrong name makes GetMethod
            // return null and the call throw, and an exception inside the method arrives wrapped
            // in TargetInvocationException.
            typeof(ModuleAccess).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        private static void FechaInstalacion(int diasAtras)
        {
            // Writes the install date as yyyy/MM/dd, that many days before today, encrypted under
            // Winplux value MX. For example, diasAtras 10 writes today minus ten days.
            Privado("EscribirRegistroEncriptado", "Winplux", "MX", DateTime.Now.AddDays(-diasAtras).ToString("yyyy/MM/dd"));
        }

        private static Process Ejecutar(string programa, string argumentos, string carpeta)
        {
            ProcessStartInfo psi = new ProcessStartInfo(programa, argumentos)
            {
                WorkingDirectory = carpeta,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // MONO_IOMAP=all makes Mono in the child process ignore case and path separator
            // differences in file paths.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        /// <summary>The stand-in licence server, started for one test.</summary>
        private sealed class Servidor : IDisposable
        {
            internal readonly string Registro = Path.Combine(Entorno.Carpeta, "servidor.log");
            private readonly Process proceso;

            internal Servidor()
            {
                // Starts the Python server on Entorno.IpServidor, logging to Registro, which tests
                // read afterwards to see what it decided.
                proceso = Ejecutar("python3", "\"" + Path.Combine(Raiz, "stubs", "licence-server", "servidor_licencias.py")
                    + "\" --ip " + Entorno.IpServidor + " --registro \"" + Registro + "\"", Entorno.Carpeta);
                // Tries up to 100 times, 100 ms apart (about 10 seconds), until a TCP connection
                // to port 20248 succeeds, and closes that connection at once. After the last
                // failed try the constructor simply returns.
                for (int i = 0; i < 100; i++)
                {
                    try { using (new TcpClient(Entorno.IpServidor, 20248)) return; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
            }

            public void Dispose()
            {
                // Waiting for exit makes sure the server process has ended before the next test
                // starts its own.
                proceso.Kill();
                proceso.WaitForExit();
            }
        }

        [Fact]
        public void TrasLaInstalacionElModuloEstaEnPrueba()
        {
            string programa = Path.Combine(Entorno.Carpeta, "programa");
            Directory.CreateDirectory(programa);
            // Fresh copies are taken from the test output folder, overwriting any left by an
            // earlier run.
            foreach (string fichero in new[] { "assemblydfs.exe", "gacutil.exe", "LicenseChecker.dll", "LicenseChecker.dll.config", "libdibalcrypt.so" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fichero), Path.Combine(programa, fichero), true);

            // The installer runs under Mono with argument 0 and must exit 0. The gacutil.exe
            // copied beside it writes gacutil.log, which must show the /if call for the library.
            Process p = Ejecutar("mono", "assemblydfs.exe 0", programa);
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            Assert.Contains("/if " + Path.Combine(programa, "LicenseChecker.dll"), File.ReadAllText(Path.Combine(programa, "gacutil.log")));

            ModuleAccess acceso = new ModuleAccess();
            ModuleAccess.ModuloInfo info = acceso.AccederModulo("DFS_DLD", false);
            Assert.Equal(0, info.codigoError);
            Assert.Equal(ModuleAccess.ESTADO.PRUEBA, info.estadoModulo);
            // The install wrote today's date, so the module is in trial with 90 uses left.
            // ElEstadoGratisPasaAPrueba shows 80 after 10 days, i.e. 90 minus the days since
            // installation.
            Assert.Equal(90, acceso.UsosRestantes);
        }

        [Fact]
        public void UnaLibreriaQueGacutilNoInstalaNoSeDaPorInstalada()
        {
            string programa = Path.Combine(Entorno.Carpeta, "programa2");
            Directory.CreateDirectory(programa);
            foreach (string fichero in new[] { "assemblydfs.exe", "gacutil.exe", "LicenseChecker.dll", "LicenseChecker.dll.config", "libdibalcrypt.so" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fichero), Path.Combine(programa, fichero), true);
            // a native library beside the programs, as the scales' commL.dll: gacutil can't install it
            File.Copy(Path.Combine(programa, "libdibalcrypt.so"), Path.Combine(programa, "commL.dll"), true);

            Process p = Ejecutar("mono", "assemblydfs.exe 0", programa);
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            // The registration failure is only logged in logAssemby.log; the installer still exits
            // 0.
            Assert.Contains("Failed to register " + Path.Combine(programa, "commL.dll"), File.ReadAllText(Path.Combine(programa, "logAssemby.log")));
            // no version is recorded, so the next run installs every library again
            Assert.False(File.Exists(Path.Combine(programa, "DevExpress.xml")));
        }

        [Fact]
        public void PasadosNoventaDiasNoEstaActivadoAunqueCambieLaFecha()
        {
            // At 91 days the module reads NO_ACTIVADO. Writing a date only 10 days back afterwards
            // still gives NO_ACTIVADO, so an earlier date alone does not bring the trial back.
            FechaInstalacion(91);
            Assert.Equal(ModuleAccess.ESTADO.NO_ACTIVADO, new ModuleAccess().AccederModulo("DFS_DLD", false).estadoModulo);

            FechaInstalacion(10);
            Assert.Equal(ModuleAccess.ESTADO.NO_ACTIVADO, new ModuleAccess().AccederModulo("DFS_DLD", false).estadoModulo);
        }

        [Fact]
        public void SinFechaDeInstalacionEsError()
        {
            // The constructor deleted every key and no date was written, so access fails with
            // WX_REGISTRY_KEY_NOT_FOUND instead of returning a state.
            ModuleAccess.ModuloInfo info = new ModuleAccess().AccederModulo("DFS_DLD", false);
            Assert.Equal(ModuleAccess.ESTADO.ERROR, info.estadoModulo);
            Assert.Equal((int)ModuleAccess.ERROR.WX_REGISTRY_KEY_NOT_FOUND, info.codigoError);
        }

        [Fact]
        public void ElEstadoGratisPasaAPrueba()
        {
            FechaInstalacion(10);
            // The private ModificarModulo stores GRATIS for the module. Every access afterwards
            // reports PRUEBA.
            Privado("ModificarModulo", "DFS_DLD", ModuleAccess.ESTADO.GRATIS);
            ModuleAccess acceso = new ModuleAccess();
            Assert.Equal(ModuleAccess.ESTADO.PRUEBA, acceso.AccederModulo("DFS_DLD", false).estadoModulo);
            Assert.Equal(ModuleAccess.ESTADO.PRUEBA, acceso.AccederModulo("DFS_DLD", false).estadoModulo);
            // Two accesses on one instance still leave 80 = 90 − 10, so an access does not use up
            // a day.
            Assert.Equal(80, acceso.UsosRestantes);
        }

        [Fact]
        public void LaClaveDeOtroEquipoEsError()
        {
            FechaInstalacion(10);
            // The keycode is written encrypted like the real ones but was not made for this
            // machine, so reading it gives MOD_READ_WRONG_ID_PC.
            Privado("EscribirRegistroEncriptado", "DFS_DLD", "keycode", "DFS_DLD102OTROEQUIPO");
            ModuleAccess.ModuloInfo info = new ModuleAccess().AccederModulo("DFS_DLD", false);
            Assert.Equal(ModuleAccess.ESTADO.ERROR, info.estadoModulo);
            Assert.Equal((int)ModuleAccess.ERROR.MOD_READ_WRONG_ID_PC, info.codigoError);
        }

        [Fact]
        public void ElServidorRechazaLaActivacionEnLinea()
        {
            FechaInstalacion(10);
            using (Servidor servidor = new Servidor())
            {
                // The server refuses the code: the result carries codigoError 1, and the server
                // log has a line for that code.
                ModuleAccess.LicenciaInfo li = ModuleAccess.ActivarLicencia("ABCDEFGHIJKLMNOPQRSTUVWXYZ", "127.0.0.1", "");
                Assert.Equal(1, li.codigoError);
                Assert.Contains("codigo=ABCDEFGHIJKLMNOPQRSTUVWXYZ -> rechazada", File.ReadAllText(servidor.Registro));
            }
            // After the refusal the module is still in trial.
            Assert.Equal(ModuleAccess.ESTADO.PRUEBA, new ModuleAccess().AccederModulo("DFS_DLD", false).estadoModulo);
        }

        [Fact]
        public void LaPeticionFueraDeLineaYSuRespuestaRechazada()
        {
            FechaInstalacion(10);
            string codigo = "ABCDEFGHIJKLMNOPQRSTUVWXYZ", vuelta = "0A1B2C3D4E5F6G7H8I9J0K1L2M";
            // The 52-character input is split by Licencia into the 26-character code and the
            // 26-character return value. The request itself is a 512-byte block.
            byte[] peticion = ModuleAccess.ActivarLicenciaOffLine(codigo + vuelta);
            Assert.Equal(512, peticion.Length);
            Licencia leida = new Licencia(peticion);
            Assert.Equal(codigo, leida.CodigoLicencia);
            Assert.Equal(vuelta, leida.Vuelta);

            byte[] respuesta;
            string[] resultado = null;
            using (new Servidor())
                respuesta = ModuleAccess.ActivarLicencia(peticion, "127.0.0.1", "", ref resultado);
            Assert.Equal(512, respuesta.Length);

            // ComprobarLicencia compares the answer with the License value under DFS. A different
            // value gives −1, the matching one gives 1, and the module is still PRUEBA after the
            // check.
            ModuleAccess.EscribirRegistroNoEncriptado("DFS", "License", "OTRAVUELTA");
            Assert.Equal(-1, ModuleAccess.ComprobarLicencia(respuesta, codigo, ModuleAccess.LeerCPU()).codigoError);

            ModuleAccess.EscribirRegistroNoEncriptado("DFS", "License", vuelta);
            ModuleAccess.LicenciaInfo li = ModuleAccess.ComprobarLicencia(respuesta, codigo, ModuleAccess.LeerCPU());
            Assert.Equal(1, li.codigoError);
            Assert.Equal(ModuleAccess.ESTADO.PRUEBA, new ModuleAccess().AccederModulo("DFS_DLD", false).estadoModulo);
        }
    }
}
