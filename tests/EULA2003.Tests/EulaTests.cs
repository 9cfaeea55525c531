/*
 * RegistroTemporal, the class fixture, points MONO_REGISTRY_PATH at a per-process temporary
 * folder. It does this in its static constructor, before xUnit creates the test class, and on
 * dispose it deletes SOFTWARE\EULA and the folder. The test constructor resets SOFTWARE\EULA
 * before each test. Pulsando runs an action while a timer presses a named button on every open
 * FrmLicense and counts the forms in formulariosMostrados, so the tests can check how many license
 * forms appeared and which value was written to the registry.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EULA2003;
using Microsoft.Win32;
using Xunit;

namespace EULA2003.Tests
{
    /// <summary>Mono's registry (HKLM) in a temporary folder, read at the first registry use.</summary>
    public sealed class RegistroTemporal : IDisposable
    {
        /// <summary>
        /// The process id in the name keeps concurrent test runs in separate registry folders.
        /// </summary>
        private static readonly string Carpeta = Path.Combine(Path.GetTempPath(), "eula-tests-" + Process.GetCurrentProcess().Id);

        static RegistroTemporal()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Carpeta);
        }

        public void Dispose()
        {
            // false means a missing key raises no exception.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\EULA", false);
            // A failure to delete the folder is ignored, so cleanup never fails the run.
            try { Directory.Delete(Carpeta, true); } catch (Exception) { }
        }
    }

    public class EulaTests : IClassFixture<RegistroTemporal>
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test starts counting from 0.
        /// </summary>
        private int formulariosMostrados;

        public EulaTests(RegistroTemporal registro)
        {
            // Each test starts without the EULA key, and SOFTWARE is created so that keys below it
            // can be opened or created.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\EULA", false);
            Registry.LocalMachine.CreateSubKey("SOFTWARE").Close();
        }

        /// <summary>Runs accion and presses the button of every FrmLicense it shows.</summary>
        private void Pulsando(string boton, Action accion)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (FrmLicense frm in Application.OpenForms.OfType<FrmLicense>().ToList())
                {
                    // The count goes up each time a tick finds an open form.
                    formulariosMostrados++;
                    ((Button)frm.Controls[boton]).PerformClick();
                }
            };
            timer.Start();
            try { accion(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void AceptarGrabaTrueYNoVuelveAMostrarse()
        {
            EulaSecurity eula = new EulaSecurity();
            // The first check finds no value, so the form is shown and accepting it writes "True".
            Pulsando("btnAceptar", () => eula.ComprobarLicenciaEula("Prueba"));
            Assert.Equal(1, formulariosMostrados);
            // The bool is stored as its string form, so it reads back as "True".
            Assert.Equal("True", Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EULA").GetValue("Prueba"));

            // With "True" stored, no form may appear. DoEvents and the 400 ms sleep give the timer
            // time to find one if it did, and the count must still be 1.
            Pulsando("btnAceptar", () => { eula.ComprobarLicenciaEula("Prueba"); Application.DoEvents(); System.Threading.Thread.Sleep(400); Application.DoEvents(); });
            Assert.Equal(1, formulariosMostrados);
        }

        [Fact]
        public void NoAceptarDevuelveCancel()
        {
            RegistryKey eula = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\EULA");
            // false is stored and read back as the string "False".
            eula.SetValue("Prueba", false);
            DialogResult resultado = DialogResult.None;
            // The form is shown directly with ShowDialog, and the timer presses its cancel button.
            Pulsando("btnCancelar", () => { using (FrmLicense frm = new FrmLicense(eula, "Prueba")) resultado = frm.ShowDialog(); });
            Assert.Equal(DialogResult.Cancel, resultado);
            // Cancelling leaves the stored value at "False".
            Assert.Equal("False", eula.GetValue("Prueba"));
        }
    }
}
