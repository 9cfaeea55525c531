/*
 * Runs scheduled jobs (programaciones) on a 2.5-second Windows Forms timer and keeps their alert
 * forms in step with the job list. CargarProgramacionesAutomaticas must run first: it fills the
 * list, hooks each job's Finalizado event and alert close button, and only then starts the timer.
 * Each tick loads a manual job file, applies numbered update and delete marker files, queues jobs
 * whose time has come, and starts the head of the queue only when no job is running.
 * Communications jobs also need a MySQL named lock, taken just before they start and released in
 * the Finalizado handler on the same shared connection.
 */
using GarbeLor;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace SchedulerComs
{
    public class ServicioProgramaciones
    {
        public delegate void BeforeExecuteEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised just before a queued job's Ejecutar call, with that job as sender, on the UI
        /// thread that runs the timer.
        /// </summary>
        public event BeforeExecuteEventHandler BeforeExecute;

        public delegate void AfterExecuteEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised right after Ejecutar returns, with the same job as sender and before the job
        /// leaves the queue.
        /// </summary>
        public event AfterExecuteEventHandler AfterExecute;

        /// <summary>
        /// Re-raised from prog_Finalizado, after the communications lock has been released.
        /// </summary>
        public event Programacion.FinalizadoEventHandler ProgramacionFinalizada;

        public delegate void ManualCloseButtonEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised only by BtnCerrar_Click, when the sole loaded job is manual and already cancelled
        /// or terminated.
        /// </summary>
        public event ManualCloseButtonEventHandler ManualCloseButton;

        /// <summary>
        /// Paths polled by timer_Tick: the manual job file, plus the folder and name prefix used to
        /// find update and delete marker files; any MySQL session asking for NOMBRE_SEMAFORO
        /// competes for the same lock.
        /// </summary>
        public static string RUTA_PROGS = RutaEnEsteEquipo(@"c:\schedule.xml");
        public static string RUTA_UPDATES = RutaEnEsteEquipo(@"c:\update_.txt");
        public static string RUTA_DELETES = RutaEnEsteEquipo(@"c:\delete_.txt");
        public static string NOMBRE_SEMAFORO = @"semaforo_scheduler";

        /// <summary>
        /// On Windows the path stays as written. Elsewhere Mono (MONO_IOMAP=all) maps the
        /// backslashes but not the drive, so "c:\x" would name a folder "c:" under each process's
        /// working folder; the root of the drive becomes the root of the file system instead
        /// (/schedule.xml), the same file for 004, which writes it, and for this program.
        /// </summary>
        private static string RutaEnEsteEquipo(string ruta)
        {
            return Path.DirectorySeparatorChar == '\\' ? ruta : Path.DirectorySeparatorChar + ruta.Substring(3);
        }

        /// <summary>
        /// FIFO queue of jobs waiting to start; index 0 runs next, and a manual job is inserted
        /// there to jump ahead of scheduled ones.
        /// </summary>
        private List<Programacion> lstProgsPendientes = new List<Programacion>();
        /// <summary>
        /// Every job the service has hooked; it stays null until CargarProgramacionesAutomaticas
        /// runs, which is why the timer is enabled only there.
        /// </summary>
        private List<Programacion> programaciones;
        public List<Programacion> Programaciones
        {
            get { return this.programaciones; }
        }

        /// <summary>
        /// True while any loaded job is in EJECUTANDO; timer_Tick uses it to start at most one job
        /// at a time.
        /// </summary>
        public bool ProgrmacionesEnEjecucion
        {
            get
            {
                bool ejecutando = false;

                foreach (Programacion p in this.programaciones)
                {
                    if (p.Estado == Programacion.ESTADO.EJECUTANDO)
                    {
                        ejecutando = true;
                        break;
                    }
                }

                return ejecutando;
            }
        }

        // determina si existe alguna programacion de tipo manual q no haya terminado de ejecutarse correctamente
        private bool ExistenProgramacionesManualesSinTerminar
        {
            get
            {
                bool exprogmanual = false;
                foreach (Programacion prog in programaciones)
                {
                    if (prog.IsManual &&
                        prog.Estado != Programacion.ESTADO.TERMINADO &&
                        prog.Estado != Programacion.ESTADO.CANCELADO)
                    {
                        exprogmanual = true;
                        break;
                    }
                }
                return exprogmanual;
            }
        }
        /// <summary>
        /// A Windows Forms timer, so every tick and every job start it triggers runs on the UI
        /// thread.
        /// </summary>
        private Timer timer = new Timer();

        public ServicioProgramaciones()
        {
            // The timer is not started here; CargarProgramacionesAutomaticas enables it once the
            // job list exists.
            this.timer.Interval = 2500;
            this.timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Linear search by IdProgramacion; returns the first match, or null when no loaded job has
        /// that id.
        /// </summary>
        private Programacion GetProgramacion(int idProg)
        {
            Programacion prog = null;

            foreach (Programacion p in programaciones)
            {
                if (p.IdProgramacion == idProg)
                {
                    prog = p;
                    break;
                }
            }
            return prog;
        }

        /// <summary>
        /// Detaches a job completely, since a job left hooked could still release the lock through
        /// prog_Finalizado or reach BtnCerrar_Click; a job not in the list is left untouched.
        /// </summary>
        private void QuitarProgramacion(Programacion prog)
        {
            if (programaciones.Contains(prog))
            {
                // desengancha eventos
                prog.Finalizado -= new Programacion.FinalizadoEventHandler(prog_Finalizado);
                prog.FrmAlerta.BtnCerrar.Click -= new EventHandler(BtnCerrar_Click);

                // desengancha form de alerta
                prog.FrmAlerta.Opacity = 0;
                FrmAlerta.LstAlertas.Remove(prog.FrmAlerta);

                // desengancha la programacion del servicio
                programaciones.Remove(prog);
                lstProgsPendientes.Remove(prog);
            }
        }

        /// <summary>
        /// Clears all alerts and replaces the job list with a fresh load, so repeated calls start
        /// from an empty alert list; the timer is enabled last so no tick runs against a null list.
        /// </summary>
        public void CargarProgramacionesAutomaticas()
        {
            FrmAlerta.LstAlertas.Clear();
            programaciones = Programacion.CargarProgramaciones();

            // engancha eventos
            foreach (Programacion p in programaciones)
            {
                p.Finalizado += new Programacion.FinalizadoEventHandler(prog_Finalizado);
                p.FrmAlerta.BtnCerrar.Click += new EventHandler(BtnCerrar_Click);
            }
            // activa el time y el servicio de ejecucion
            timer.Enabled = true;
        }

        /// <summary>
        /// Stops polling and empties the queue; loaded jobs, including one already running, are
        /// left as they are.
        /// </summary>
        public void Desactivar()
        {
            timer.Stop();   // detiene el timer
            lstProgsPendientes.Clear(); // vacia la lista de progs pendientes
        }

        /// <summary>
        /// Reads the company's retry count: a missing row or a non-numeric value fails TryParse and
        /// gives 0, while a negative value becomes 2, so -1 gives 2 and 3 gives 3.
        /// </summary>
        public static int ObtenerNumeroReintentos()
        {
            try
            {
                int retries;
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection,
                    @"SELECT NumReintentosComunicaciones FROM dat_empresa WHERE Operacion!='B' LIMIT 1")), out retries);
                if (retries < 0) { retries = 2; }

                return retries;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a quoted MySQL
        /// literal, e.g. O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscaparLiteral(string valor)
        {
            return valor == null ? null : valor.Replace(@"\", @"\\").Replace("'", "''");
        }

        /// <summary>
        /// Uses MySQL IS_FREE_LOCK; only a result of 1 counts as free, so 0 (held) and NULL (error,
        /// which converts to an empty string and fails TryParse) both give false.
        /// </summary>
        public static bool ComunicacionesLibres(IDbConnection conexion, string nombreSemaforo)
        {
            int comslibres = 0;
            bool comlibres = false;

            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, @"select is_free_lock('" + EscaparLiteral(nombreSemaforo) + @"')")), out comslibres);
            if (comslibres == 1)
            {
                comlibres = true;
            }

            return comlibres;
        }

        /// <summary>
        /// Uses MySQL GET_LOCK with a 2-second wait and returns true only for 1, so a timeout (0)
        /// or an error gives false; MySQL ties the lock to this connection's session, so it must be
        /// released on the same connection.
        /// </summary>
        public static bool BloquearComunicaciones(IDbConnection conexion, string nombreSemaforo)
        {
            int comslibres = 0;
            bool bloqueado = false;

            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, @"select get_lock('" + EscaparLiteral(nombreSemaforo) + @"', 2)")), out comslibres);
            if (comslibres == 1)
            {
                bloqueado = true;
            }

            return bloqueado;
        }

        /// <summary>
        /// Frees the lock with RELEASE_LOCK; the result is not read.
        /// </summary>
        public static void DesbloquearComunicaciones(IDbConnection conexion, string nombreSemaforo)
        {
            AccesoDatosGenerico.EjecutaScalar(conexion, @"select release_lock('" + EscaparLiteral(nombreSemaforo) + @"')");
        }

        /// <summary>
        /// Handles Finalizado from any hooked job; the lock is released before subscribers are
        /// told, so a later tick can start another communications job.
        /// </summary>
        private void prog_Finalizado(object sender, EventArgs e)
        {
            // libera las comunicaciones
            DesbloquearComunicaciones(GarbeLor.AccesoDatosGenerico.Connection, NOMBRE_SEMAFORO);

            if (ProgramacionFinalizada != null)
            {
                ProgramacionFinalizada(sender, e);
            }
        }

        /// <summary>
        /// One pass every 2.5 seconds, in order: manual job file, update markers, delete markers,
        /// time checks, then at most one job start.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // si no existe ningun fichero de ejecucion y no existe la alerta de programacionesmanuales, lee fichero de programaciones
            if (File.Exists(RUTA_PROGS) && !ExistenProgramacionesManualesSinTerminar)
            {
                // The file is not deleted here; while any manual job is unfinished the guard above
                // stops it from being read again.
                Programacion prog = Programacion.CargarProgramacion(RUTA_PROGS);
                prog.Finalizado += new Programacion.FinalizadoEventHandler(prog_Finalizado);
                prog.FrmAlerta.BtnCerrar.Click += new EventHandler(BtnCerrar_Click);
                this.lstProgsPendientes.Insert(0, prog);
                this.programaciones.Add(prog);
                prog.MostrarAlerta();
                // si ya existe una programacion en ejecucion, vuelve a mostrar el form de alerta encima
                if (ProgrmacionesEnEjecucion)
                {
                    foreach (Programacion p in programaciones)
                    {
                        if (p.Estado == Programacion.ESTADO.EJECUTANDO)
                        {
                            p.MostrarAlerta();
                            break;
                        }
                    }
                }
            }

            string[] ficherosUpdate = Directory.GetFiles(Path.GetDirectoryName(RUTA_UPDATES), Path.GetFileNameWithoutExtension(RUTA_UPDATES) + @"*", SearchOption.TopDirectoryOnly);
            foreach (string ficheroAct in ficherosUpdate)
            {
                if (File.Exists(ficheroAct))
                {
                    // carga la programacion y quita la existente si lo hay
                    string[] splitIdProg = ficheroAct.Split('_', '.');
                    int idprog = 0;
                    // A name without a valid number, such as update_.txt, is skipped, but its file
                    // is still deleted below, so it is not retried.
                    if (splitIdProg.Length > 1 && int.TryParse(splitIdProg[1], out idprog))
                    {
                        Programacion p = GetProgramacion(idprog);
                        if (p != null)
                        {
                            QuitarProgramacion(p);
                        }

                        // If the reload returns null the job simply stays removed; a reloaded job
                        // is not queued here but goes through the time check further down.
                        p = Programacion.CargarProgramacion(idprog);
                        if (p != null)
                        {
                            // engancha eventos y añadelo
                            p.Finalizado += new Programacion.FinalizadoEventHandler(prog_Finalizado);
                            p.FrmAlerta.BtnCerrar.Click += new EventHandler(BtnCerrar_Click);
                            programaciones.Add(p);
                            p.MostrarAlerta();
                        }
                    }
                    // Each matched file is deleted once handled, so a marker takes effect on one
                    // tick only.
                    File.Delete(ficheroAct);
                }
            }

            // Same naming as the update markers: c:\delete_7.txt removes job 7 without reloading
            // it.
            string[] ficherosDelete = Directory.GetFiles(Path.GetDirectoryName(RUTA_DELETES), Path.GetFileNameWithoutExtension(RUTA_DELETES) + @"*", SearchOption.TopDirectoryOnly);
            foreach (string ficheroAct in ficherosDelete)
            {
                if (File.Exists(ficheroAct))
                {
                    // quitar la programacion existente si lo hay
                    string[] splitIdProg = ficheroAct.Split('_', '.');
                    int idprog = 0;
                    if (splitIdProg.Length > 1 && int.TryParse(splitIdProg[1], out idprog))
                    {
                        Programacion p = GetProgramacion(idprog);
                        if (p != null)
                        {
                            QuitarProgramacion(p);
                        }
                    }
                    File.Delete(ficheroAct);
                }
            }

            // recorre y comprueba si hay alguna programacion que cumpla
            foreach (Programacion prog in this.programaciones)
            {
                // Jobs already in the queue are skipped, so a job whose time check holds over
                // several ticks is queued only once.
                if (!lstProgsPendientes.Contains(prog) && prog.IsTheTime())
                {
                    // si es su momento de ser ejecutada, la mete en la lista de pendientes
                    this.lstProgsPendientes.Add(prog);
                }
            }

            // si no hay ninguna prog ejecutando y alguna en cola para ejecutarse, la ejecuta
            if (!ProgrmacionesEnEjecucion && this.lstProgsPendientes.Count > 0)
            {
                // Only the head is tried; a communications job facing a held lock stays at index
                // 0, and every job behind it waits for a later tick.
                if (lstProgsPendientes[0].TipoProgramacion == Programacion.TIPOPROGRAMACION.COMUNICACIONES)
                {
                    if (ComunicacionesLibres(GarbeLor.AccesoDatosGenerico.Connection, NOMBRE_SEMAFORO))
                    {
                        // The lock is taken before Ejecutar and released in prog_Finalizado, not
                        // when Ejecutar returns.
                        if (!BloquearComunicaciones(GarbeLor.AccesoDatosGenerico.Connection, NOMBRE_SEMAFORO))
                        {
                            return;
                        }

                        if (this.BeforeExecute != null)
                        {
                            this.BeforeExecute(this.lstProgsPendientes[0], new EventArgs());
                        }
                        this.lstProgsPendientes[0].Ejecutar(true);
                        if (this.AfterExecute != null)
                        {
                            this.AfterExecute(this.lstProgsPendientes[0], new EventArgs());
                        }
                        // The job is dequeued after AfterExecute, and the return ends the tick.
                        this.lstProgsPendientes.RemoveAt(0);
                        return;
                    }
                }
                else
                {
                    // Other job types start without the lock.
                    if (this.BeforeExecute != null)
                    {
                        this.BeforeExecute(this.lstProgsPendientes[0], new EventArgs());
                    }
                    this.lstProgsPendientes[0].Ejecutar(true);
                    if (this.AfterExecute != null)
                    {
                        this.AfterExecute(this.lstProgsPendientes[0], new EventArgs());
                    }
                    this.lstProgsPendientes.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Shared by the close buttons of all alerts; it raises ManualCloseButton only when the
        /// single loaded job is manual and cancelled or terminated, and otherwise does nothing.
        /// </summary>
        private void BtnCerrar_Click(object sender, EventArgs e)
        {
            if (programaciones.Count == 1 && programaciones[0].IsManual)
            {
                if (programaciones[0].Estado == Programacion.ESTADO.CANCELADO ||
                        programaciones[0].Estado == Programacion.ESTADO.TERMINADO)
                {
                    if (ManualCloseButton != null)
                    {
                        ManualCloseButton(sender, e);
                    }
                }
            }
        }
    }
}
