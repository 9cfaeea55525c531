/*
 * Runs an invisible tray form that controls the scheduled tasks held by one ServicioProgramaciones
 * instance. On load it waits for the mysqld-nt process and runs the schema upgrade. It exits if
 * the upgrade fails or is pending; otherwise it loads the tasks and shows their alerts. The
 * service's BeforeExecute and ProgramacionFinalizada events start and stop a timer that cycles ten
 * clock icons, and ManualCloseButton triggers the same shutdown as the Cerrar item. Reload and
 * close both deactivate the service and pump messages until no task is running before they touch
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using static GarbeLor.FuncionesGenerales;
using System.Diagnostics;

namespace SchedulerComs
{
	public partial class FrmPrincipal : Form
	{
        /// <summary>
        /// Replaced on every reload by CargarProgramacionesAutomaticas, which also moves the event
        /// handlers to the new instance; it stays null until Load reaches that call.
        /// </summary>
        ServicioProgramaciones sp;
        /// <summary>
        /// Animation frame number, kept between 1 and 10 by timerNotify_Tick and reset to 1 when an
        /// animation starts.
        /// </summary>
        int indiceImagen;

        public FrmPrincipal()
        {
            InitializeComponent();
            // Passes 55 instead of 56 to ObtenerIdiomaUsuario when Globales.EsValrorex is set; the
            // culture is applied before the menu texts are translated so they use it.
            int test = 56;
            if (Globales.EsValrorex)
            {
                test = 55;
            }
            FuncionesIdiomas.SetUICulture(new System.Globalization.CultureInfo(Convert.ToString(FuncionesIdiomas.ObtenerIdiomaUsuario(test))));
            this.actualizar.Text = AccesoMensajes.ObtenerTraduccion("Actualizar");
            this.mostrarProgs.Text = AccesoMensajes.ObtenerTraduccion("MostrarProgs");
            this.cerrar.Text = AccesoMensajes.ObtenerTraduccion("Cerrar");
            // The designer assigns no icon to notifyIcon, so this gives the tray icon its idle
            // image and tooltip from the start.
            PararAnimarNotify();
        }

        private void FrmPrincipal_Load(object sender, EventArgs e)
        {
            // MySQLArrancado blocks the UI thread for up to about 59 seconds while it waits for
            // the server process.
            if (MySQLArrancado())
            {
                bool actualizado = false;
                System.Resources.ResourceManager rm = AccesoMensajes.GetResource();
                UpgradeDB.Upgrade.RESULT resUpdTipo = UpgradeDB.Upgrade.UpgradeDatabase(Globales.Config.CadenaConexion.ToString(), rm, ref actualizado);
                if (resUpdTipo == UpgradeDB.Upgrade.RESULT.INCORRECT)
                {
                    // The tray icon is hidden before Application.Exit, and the return skips the
                    // task loading below.
                    this.notifyIcon.Visible = false;
                    Application.Exit();
                    return;
                }
                else if (resUpdTipo == UpgradeDB.Upgrade.RESULT.UPGRADING)
                {
                    CustomMessageBox.Show(
                        AccesoMensajes.ObtenerTraduccion("Actualizando"),
                        AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    this.notifyIcon.Visible = false;
                    Application.Exit();
                    return;
                }

                // Same language selection as in the constructor, applied again after the upgrade
                // and before the tasks and their forms are loaded.
                int test = 56;
                if (Globales.EsValrorex)
                {
                    test = 55;
                }
                FuncionesIdiomas.SetUICulture(new System.Globalization.CultureInfo(Convert.ToString(FuncionesIdiomas.ObtenerIdiomaUsuario(test))));
                this.CargarProgramacionesAutomaticas();
                if (sp.Programaciones.Count > 0)
                {
                    this.VerProgramaciones();
                }
                else
                {
                    // With no tasks, the app closes unless the RUTA_PROGS file exists; with the
                    // file present it stays in the tray with nothing scheduled.
                    if (!System.IO.File.Exists(ServicioProgramaciones.RUTA_PROGS))
                    {
                        this.cerrar_Click(this.cerrar, new EventArgs());
                    }
                }

            }
            else
            {
                CustomMessageBox.Show(
                    AccesoMensajes.ObtenerTraduccion("MySQLNoArrancado"),
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
                this.notifyIcon.Visible = false;
                Application.Exit();
            }
        }

        private void actualizar_Click(object sender, EventArgs e)
        {
            // The menu is disabled and hidden so it cannot be used again while the service stops
            // and reloads.
            menu.Enabled = false;
            menu.Hide();

            if (sp.ProgrmacionesEnEjecucion)
            {
                sp.Desactivar();
                // Application.DoEvents keeps the UI message loop running while this loop polls the
                // flag on the UI thread, sleeping 1 ms per pass.
                while (sp.ProgrmacionesEnEjecucion)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
            }
            this.CargarProgramacionesAutomaticas();
            this.VerProgramaciones();
            menu.Enabled = true;
        }

        private void sp_BeforeExecute(object sender, EventArgs e)
        {
            this.ComenzarAnimarNotity();
        }

        private void sp_ProgramacionFinalizada(object sender, EventArgs e)
        {
            // The animation stops only when no other task is still running, so overlapping tasks
            // keep it going until the last one ends.
            if (!sp.ProgrmacionesEnEjecucion)
            {
                this.PararAnimarNotify();
            }
        }

        private void mostrarProgs_Click(object sender, EventArgs e)
        {
            this.VerProgramaciones();
        }

        private void cerrar_Click(object sender, EventArgs e)
        {
            menu.Enabled = false;
            menu.Hide();

            if (sp.ProgrmacionesEnEjecucion)
            {
                sp.Desactivar();
                while (sp.ProgrmacionesEnEjecucion)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
            }
            
            // Deleting RUTA_PROGS means a later start that finds no tasks will exit at once in
            // FrmPrincipal_Load.
            if (System.IO.File.Exists(ServicioProgramaciones.RUTA_PROGS))
            {
                System.IO.File.Delete(ServicioProgramaciones.RUTA_PROGS);
            }
            // Detaches the handlers attached in CargarProgramacionesAutomaticas before the
            // application exits.
            sp.ProgramacionFinalizada -= new Programacion.FinalizadoEventHandler(this.sp_ProgramacionFinalizada);
            sp.BeforeExecute -= new ServicioProgramaciones.BeforeExecuteEventHandler(this.sp_BeforeExecute);
            sp.ManualCloseButton -= new ServicioProgramaciones.ManualCloseButtonEventHandler(this.sp_ManualCloseButton);
            this.notifyIcon.Visible = false;
            Application.Exit();
        }

        private void timerNotify_Tick(object sender, EventArgs e)
        {
            System.Drawing.Icon ico = Images.clock_24x24_1;
            // Frames 2 to 10 map to their own icons; any other index falls back to frame 1. With
            // the designer's 250 ms interval, one cycle of ten frames takes 2.5 seconds.
            if (this.indiceImagen == 2)
            {
                ico = Images.clock_24x24_2;
            }
            else if (this.indiceImagen == 3)
            {
                ico = Images.clock_24x24_3;
            }
            else if (this.indiceImagen == 4)
            {
                ico = Images.clock_24x24_4;
            }
            else if (this.indiceImagen == 5)
            {
                ico = Images.clock_24x24_5;
            }
            else if (this.indiceImagen == 6)
            {
                ico = Images.clock_24x24_6;
            }
            else if (this.indiceImagen == 7)
            {
                ico = Images.clock_24x24_7;
            }
            else if (this.indiceImagen == 8)
            {
                ico = Images.clock_24x24_8;
            }
            else if (this.indiceImagen == 9)
            {
                ico = Images.clock_24x24_9;
            }
            else if (this.indiceImagen == 10)
            {
                ico = Images.clock_24x24_10;
            }

            notifyIcon.Icon = ico;

            // After frame 10 the index wraps to 1, so the sequence runs 1, 2, …, 10, 1.
            if (this.indiceImagen == 10)
            {
                this.indiceImagen = 1;
            }
            else
            {
                this.indiceImagen = this.indiceImagen + 1;
            }
        }

        void sp_ManualCloseButton(object sender, EventArgs e)
        {
            // Routed through cerrar_Click so a close requested by the service stops tasks, deletes
            // RUTA_PROGS and exits in the same way as the menu item.
            this.cerrar_Click(this.cerrar, new EventArgs());
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.VerProgramaciones();
        }

        private void PararAnimarNotify()
        {
            timerNotify.Stop();
            notifyIcon.Icon = Images.clock;
            notifyIcon.Text = AccesoMensajes.ObtenerTraduccion("esperando");    
        }

        private void ComenzarAnimarNotity()
        {
            // Restarting at 1 makes every animation begin on the first frame.
            this.indiceImagen = 1;
            timerNotify.Start();
            notifyIcon.Text = AccesoMensajes.ObtenerTraduccion("ejecutando");
        }

        private void CargarProgramacionesAutomaticas()
        {
            // Before replacing the service, the old instance is detached, its tasks' alert and
            // report forms are closed and the static alert list is emptied.
            if (sp != null)
            {
                sp.BeforeExecute -= new ServicioProgramaciones.BeforeExecuteEventHandler(sp_BeforeExecute);
                sp.ManualCloseButton -= new ServicioProgramaciones.ManualCloseButtonEventHandler(sp_ManualCloseButton);
                sp.ProgramacionFinalizada -= new Programacion.FinalizadoEventHandler(sp_ProgramacionFinalizada);
                foreach (Programacion progTemp in sp.Programaciones)
                {
                    progTemp.FrmAlerta.Close();
                    progTemp.FrmInforme.Close();
                }
                sp.Programaciones.Clear();
                sp.Desactivar();
                FrmAlerta.LstAlertas.Clear();
            }
            sp = new ServicioProgramaciones();
            // Tasks are loaded before the handlers below are attached, so events raised during
            // loading do not reach this form.
            sp.CargarProgramacionesAutomaticas();

            sp.ProgramacionFinalizada += new Programacion.FinalizadoEventHandler(sp_ProgramacionFinalizada);
            sp.BeforeExecute += new ServicioProgramaciones.BeforeExecuteEventHandler(sp_BeforeExecute);
            sp.ManualCloseButton += new ServicioProgramaciones.ManualCloseButtonEventHandler(sp_ManualCloseButton);
        }

        private void VerProgramaciones()
        {
            if (sp != null && sp.Programaciones != null)
            {
                // The count is read once and null entries are skipped; each remaining task shows
                // its own alert form.
                int total = sp.Programaciones.Count;
                for (int i = 0; i < total; i++)
                {
                    if (sp.Programaciones[i] != null)
                    {
                        sp.Programaciones[i].MostrarAlerta();
                    }
                }
            }
        }

        private bool MySQLArrancado()
        {
            bool arrancado = false;
            int contador = 1;
            // contador starts at 1 and grows after each failed check with a 1 s sleep, so the loop
            // gives up after 59 misses, about 59 seconds. The check matches the process name only.
            while (!arrancado && contador < 60)
            {
                if (Process.GetProcessesByName("mysqld-nt").Length != 0)
                {
                    arrancado = true;
                }
                else
                {
                    System.Threading.Thread.Sleep(1000);
                    contador++;
                }
            }
            return arrancado;
        }
	}
}
