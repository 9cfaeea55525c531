/*
 * Holds one scheduled job: the scales and actions it covers, its repetition rule and its running
 * state, and carries it from start to completion. IsTheTime tells a caller whether the current
 * minute is a start time. Ejecutar resets the actions and calls EjecutarSiguienteAccion, which
 * launches exactly one pending action on a worker thread. Each finished listing or backup calls
 * listado_Finalizado to launch the next, so actions run one after another. When none remain, or
 * after a cancel, the state becomes TERMINADO or CANCELADO, the next run date is recomputed and
 * Finalizado is raised. Estado, accionActual and listado are shared between the UI thread and the
 * workers, windows are refreshed through Invoke, and programmes are loaded from the
 * dat_programacion tables or from an XML file written by Guardar.
 */
using System;
using System.Collections.Generic;
using ComunicacionesBalPC;
using GarbeLor;
using ComunicacionesBalPC.ComunicacionesL;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using SchedulerComs.Listados;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Globalization;
using System.Threading;
using System.Data;
using System.Windows.Forms;

namespace SchedulerComs
{
    public partial class Programacion
    {
        /// <summary>
        /// True when idProgramacion is 0. The parameterless and scale-list constructors always set
        /// 0. The database constructor also ends up with 0 when the id cannot be parsed, because
        /// int.TryParse writes 0 on failure. Manual programmes start at once in
        /// CalcularSiguienteEjecucion, are never restarted by IsTheTime once ended, and delete the
        /// saved file through the Estado setter when they end.
        /// </summary>
        public bool IsManual
        {
            get 
            {
                if (idProgramacion == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #region enum

        /// <summary>
        /// Kind of job. MANUAL is the default value of the field, so objects not built from a
        /// database row keep it; the database constructor picks one of the other three from the
        /// range of the repetition code.
        /// </summary>
        public enum TIPOPROGRAMACION
        {
            MANUAL = 0,
            COMUNICACIONES = 1,
            LISTADOS = 2,
            BACKUP = 3
        }

        /// <summary>
        /// Repetition codes for communications jobs, stored in the Repeticion column as 1 to 7.
        /// Listings use 11 to 17 and backups 21 to 27, and the database constructor tells the kinds
        /// apart by these ranges.
        /// </summary>
        public enum REPETICION
        {
            DIARIA = 1,
            LUNES_VIERNES = 2,
            LUNES_SABADO = 3,
            SEMANAL = 4,
            MENSUAL = 5,
            UNICA = 6,
            ESPECIFICA = 7
        }

        /// <summary>
        /// Only DIARIA, SEMANAL, MENSUAL, MESES3 and MESES6 have a case in
        /// CalcularSiguienteEjecucion; for ANUAL and ESPECIFICA the next run date is left as it
        /// was.
        /// </summary>
        public enum REPETICIONLISTADOS
        {
            DIARIA = 11,
            SEMANAL = 12,
            MENSUAL = 13,
            MESES3 = 14,
            MESES6 = 15,
            ANUAL = 16,
            ESPECIFICA = 17
        }

        /// <summary>
        /// As with listings, only DIARIA, SEMANAL, MENSUAL, MESES3 and MESES6 move the next run
        /// date; ANUAL and ESPECIFICA leave it unchanged.
        /// </summary>
        public enum REPETICIONBACKUP
        {
            DIARIA = 21,
            SEMANAL = 22,
            MENSUAL = 23,
            MESES3 = 24,
            MESES6 = 25,
            ANUAL = 26,
            ESPECIFICA = 27
        }

        /// <summary>
        /// Lifecycle: ESPERANDO until Ejecutar sets EJECUTANDO. Cancelar or a failed backup sets
        /// CANCELANDO, which listado_Finalizado turns into CANCELADO, and a normal finish sets
        /// TERMINADO. IsTheTime refuses to start while EJECUTANDO or CANCELANDO.
        /// </summary>
        public enum ESTADO
        {
            ESPERANDO = 0,
            EJECUTANDO = 1,
            CANCELANDO = 2,
            CANCELADO = 3,
            TERMINADO = 4
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Raised by listado_Finalizado once the whole programme has ended, normally or by
        /// cancellation; when called from a listing or backup worker, handlers run on that worker
        /// thread.
        /// </summary>
        public delegate void FinalizadoEventHandler(object sender, EventArgs e);
        public event FinalizadoEventHandler Finalizado;

        /// <summary>
        /// Parameterless signature used to re-enter MostrarAlerta and MostrarInforme through
        /// Control.Invoke on the window's own thread.
        /// </summary>
        public delegate void ActualizarVentanaEventHandler();

        #endregion

        #region Constructores

        /// <summary>
        /// Used for manual programmes and by XmlSerializer, which needs a public parameterless
        /// constructor when CargarProgramacion(String) reads a saved file. tipoProgramacion stays
        /// MANUAL, which has no case in CalcularSiguienteEjecucion, so fechaProxEjecucion keeps the
        /// construction time set by its field initializer.
        /// </summary>
        public Programacion()
        {
            idProgramacion = 0;
            frmAlerta = new FrmAlerta(idProgramacion);

            balanzas = new List<Balanza>();
            acciones = new ListActions();

            Estado = ESTADO.ESPERANDO;

            // Both alert buttons are handled by this instance: Cancel calls Cancelar and then
            // refreshes the window, and the report button opens FrmInforme.
            frmAlerta.BtnCancelar.Click += new EventHandler(BtnCancelar_Click);
            frmAlerta.BtnVerInforme.Click += new EventHandler(BtnVerInforme_Click);

            CalcularSiguienteEjecucion();
        }

        /// <summary>
        /// Builds a programme from one dat_programacion row. Values arrive as untyped column
        /// objects, and an id or date that cannot be parsed becomes 0 or DateTime.MinValue through
        /// TryParse. idEmpresa comes from the caller, not from the row.
        /// </summary>
        public Programacion(object idProgramacion_, object nombreProgramacion_, object fecha_, object repeticion_
            , object tiempoRepeticion_, object lunes_, object martes_, object miercoles_, object jueves_
            , object viernes_, object sabado_, object domingo_, int idEmpresa)
        {
            this.idEmpresa = idEmpresa;
            int.TryParse(Convert.ToString(idProgramacion_), out idProgramacion);
            frmAlerta = new FrmAlerta(idProgramacion);
            nombreProgramacion = Convert.ToString(nombreProgramacion_);
            DateTime.TryParse(Convert.ToString(fecha_), out fecha);

            // The repetition code chooses the kind. Above 20 except 27 is a backup, 11 to 20
            // except 17 is a listing, and anything else, 17 and 27 included, is a communications
            // job with the code cast to REPETICION. For example 23 gives BACKUP with MENSUAL, 14
            // gives LISTADOS with MESES3, and 2 gives COMUNICACIONES with LUNES_VIERNES.
            // Convert.ToInt16 throws on DBNull or non-numeric text.
            if (Convert.ToInt16(repeticion_) > 20 && Convert.ToInt16(repeticion_) != 27)
            {
                tipoProgramacion = TIPOPROGRAMACION.BACKUP;
                repeticionBackup = (REPETICIONBACKUP)Convert.ToInt16(repeticion_);
                // Weekday flags are read only for backups and listings, where EsDiaPermitido uses
                // them; communications jobs leave all seven false and rely on repeticion instead.
                lunes = Convert.ToBoolean(lunes_);
                martes = Convert.ToBoolean(martes_);
                miercoles = Convert.ToBoolean(miercoles_);
                jueves = Convert.ToBoolean(jueves_);
                viernes = Convert.ToBoolean(viernes_);
                sabado = Convert.ToBoolean(sabado_);
                domingo = Convert.ToBoolean(domingo_);
            }
            else if (Convert.ToInt16(repeticion_) > 10 && Convert.ToInt16(repeticion_) != 17 && Convert.ToInt16(repeticion_) != 27)
            {
                tipoProgramacion = TIPOPROGRAMACION.LISTADOS;
                repeticionListados = (REPETICIONLISTADOS)Convert.ToInt16(repeticion_);
                lunes = Convert.ToBoolean(lunes_);
                martes = Convert.ToBoolean(martes_);
                miercoles = Convert.ToBoolean(miercoles_);
                jueves = Convert.ToBoolean(jueves_);
                viernes = Convert.ToBoolean(viernes_);
                sabado = Convert.ToBoolean(sabado_);
                domingo = Convert.ToBoolean(domingo_);
            }
            else
            {
                tipoProgramacion = TIPOPROGRAMACION.COMUNICACIONES;
                repeticion = (REPETICION)Convert.ToInt16(repeticion_);
            }
            // Only the Hour and Minute of tiempoRepeticion are used, as the interval for
            // ESPECIFICA; a value of 01:30 means every hour and a half.
            DateTime.TryParse(Convert.ToString(tiempoRepeticion_), out tiempoRepeticion);

            balanzas = new List<Balanza>();
            acciones = new ListActions();

            Estado = ESTADO.ESPERANDO;

            frmAlerta.BtnCancelar.Click += new EventHandler(BtnCancelar_Click);
            frmAlerta.BtnVerInforme.Click += new EventHandler(BtnVerInforme_Click);

            CalcularSiguienteEjecucion();
        }

        /// <summary>
        /// Builds a one-off manual programme for the given scales and actions, with the translated
        /// default name. The lists are stored by reference as passed, so later changes made by the
        /// caller are seen here.
        /// </summary>
        public Programacion(List<Balanza> lstBalanzas_, ListActions arrAcciones_, DateTime fecha_)
        {
            idProgramacion = 0;
            frmAlerta = new FrmAlerta(idProgramacion);

            nombreProgramacion = AccesoMensajes.ObtenerTraduccion("ProgramacionManual");
            fecha = fecha_;
            balanzas = lstBalanzas_;
            acciones = arrAcciones_;

            Estado = ESTADO.ESPERANDO;

            frmAlerta.BtnCancelar.Click += new EventHandler(BtnCancelar_Click);
            frmAlerta.BtnVerInforme.Click += new EventHandler(BtnVerInforme_Click);

            CalcularSiguienteEjecucion();
        }
        #endregion

        #region Atributos

        /// <summary>
        /// Progress window for this programme. It is created in every constructor and updated from
        /// worker threads through MostrarAlerta.
        /// </summary>
        private FrmAlerta frmAlerta;

        private int idProgramacion;
        private string nombreProgramacion;
        private DateTime fecha;
        private TIPOPROGRAMACION tipoProgramacion;
        private REPETICION repeticion;
        private REPETICIONLISTADOS repeticionListados;
        private REPETICIONBACKUP repeticionBackup;
        /// <summary>
        /// Interval for ESPECIFICA schedules, held as a DateTime whose Hour and Minute are added to
        /// a run time.
        /// </summary>
        private DateTime tiempoRepeticion;
        private Boolean lunes;
        private Boolean martes;
        private Boolean miercoles;
        private Boolean jueves;
        private Boolean viernes;
        private Boolean sabado;
        private Boolean domingo;
        /// <summary>
        /// Scales and actions are kept as two independent lists. Every action started in
        /// EjecutarSiguienteAccion receives the whole balanzas list, so each action runs on every
        /// scale of the programme.
        /// </summary>
        private List<Balanza> balanzas;
        private ListActions acciones;
        /// <summary>
        /// Created on the first communications run and reused on later ones, so its event
        /// subscriptions are made only once.
        /// </summary>
        private Comunicador oComunicador;
        /// <summary>
        /// Listing object of the action currently or last run. Cancelar calls its
        /// CancelarOperacion, and it is only set once a listing has started.
        /// </summary>
        private Listados.Listados listado;

        /// <summary>
        /// Action currently running, or null when idle. It is set by EjecutarSiguienteAccion, read
        /// by the worker methods, Cancelar and the alert window, and cleared when the programme
        /// ends.
        /// </summary>
        private Accion accionActual;

        #endregion

        #region Atributos de acceso
        public int IdProgramacion
        {
            get { return idProgramacion; }
        }
        public string NombreProgramacion
        {
            get { return nombreProgramacion; }
            set { nombreProgramacion = value; }
        }
        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }
        public TIPOPROGRAMACION TipoProgramacion
        {
            get { return tipoProgramacion; }
        }
        public REPETICION Repeticion
        {
            get { return repeticion; }
        }
        public REPETICIONLISTADOS RepeticionListados
        {
            get { return repeticionListados; }
        }
        private ESTADO estado;
        public ESTADO Estado
        {
            get { return estado; }
            set 
            {
                // For manual programmes, reaching CANCELADO or TERMINADO deletes the file at
                // RUTA_PROGS, so a finished manual run is not found again by
                // CargarProgramacion(String), which returns null for a missing file.
                if (IsManual)
                {
                    if (value == ESTADO.CANCELADO || value == ESTADO.TERMINADO)
                    {
                        if (File.Exists(ServicioProgramaciones.RUTA_PROGS))
                        {
                            File.Delete(ServicioProgramaciones.RUTA_PROGS);
                        }
                    }
                }
                estado = value;
            }
        }
        public ListActions Acciones
        {
            get { return acciones; }
        }
        public List<Balanza> Balanzas
        {
            get { return balanzas; }
        }
        public FrmAlerta FrmAlerta
        {
            get { return frmAlerta; }
        }
        #endregion

        #region Métodos públicos

        /// <summary>
        /// Results window, created with the object and shown through MostrarInforme when the
        /// alert's report button is clicked.
        /// </summary>
        private FrmInforme frmInforme = new FrmInforme();
        public FrmInforme FrmInforme
        {
            get { return frmInforme; }
        }

        private int idEmpresa;

        /// <summary>
        /// Time the programme last started. It begins as the construction time, so IsTheTime's
        /// one-minute guard also holds back a programme that was just created or loaded.
        /// </summary>
        private DateTime fechaEjecucion = DateTime.Now;
        /// <summary>
        /// Next planned run, recomputed by CalcularSiguienteEjecucion at construction and after
        /// each run ends. IsTheTime compares against it only for listings and backups.
        /// </summary>
        private DateTime fechaProxEjecucion = DateTime.Now;

        public DateTime FechaProxEjecucion
        {
            get { return fechaProxEjecucion; }
        }

        public DateTime FechaEjecucion
        {
            get { return fechaEjecucion; }
        }

        /// <summary>
        /// Añade la balanza y la acción a la programación si todavía no estaban incluidas.
        /// </summary>
        /// <param name="balanza"></param>
        /// <param name="accion"></param>
        public void AddAction(Balanza balanza, Accion accion)
        {
            // The two checks are independent. A row that repeats a known scale with a new action
            // adds only the action, and the reverse also holds. For example, rows (scale 1, sales
            // collection) and (scale 2, sales collection) leave two scales and one action.
            Boolean existeBalanza = false;
            Boolean existeAccion = false;

            foreach (Balanza b in balanzas)
            {
                if (b.IdEmpresa == balanza.IdEmpresa && b.IdTienda == balanza.IdTienda && b.IdBalanzaMaestra == balanza.IdBalanzaMaestra)
                {
                    existeBalanza = true;
                    break;
                }
            }

            foreach (Accion ac in acciones)
            {
                if (ac.Equals(accion))
                {
                    existeAccion = true;
                    break;
                }
            }

            if (!existeBalanza)
            {
                balanzas.Add(balanza);
            }

            if (!existeAccion)
            {
                acciones.Add(accion);
            }
        }

        /// <summary>
        /// Indica si la programación debe ejecutarse en este momento.
        /// </summary>
        /// <returns></returns>
        public Boolean IsTheTime()
        {
            // Returns true only during the matching minute. Listings and backups compare the clock
            // with fechaProxEjecucion, communications jobs compare it with fecha under the rules
            // of their repetition, and MANUAL-type programmes are never started here.
            DateTime ahora = DateTime.Now;

            if (Estado == ESTADO.CANCELANDO || Estado == ESTADO.EJECUTANDO)
            {
                return false;
            }

            if (IsManual && (Estado == ESTADO.CANCELADO || Estado == ESTADO.TERMINADO))
            {
                return false;
            }

            //no se vuelve a lanzar si se ejecutó hace menos de un minuto
            if (fechaEjecucion != DateTime.MinValue)
            {
                // Matching works to the minute, so without this guard several calls within the
                // same minute would each start the job; 61 seconds covers the whole minute.
                // Math.Abs also blocks a start while fechaEjecucion lies less than a minute in the
                // future.
                TimeSpan transcurrido = ahora.Subtract(fechaEjecucion);
                if (Math.Abs(transcurrido.TotalSeconds) < 61)
                {
                    return false;
                }
            }

            // Listings and backups fire when year, month, day, hour and minute all match
            // fechaProxEjecucion; seconds are ignored.
            if (tipoProgramacion == TIPOPROGRAMACION.LISTADOS || tipoProgramacion == TIPOPROGRAMACION.BACKUP)
            {
                return ahora.Year == fechaProxEjecucion.Year
                    && ahora.Month == fechaProxEjecucion.Month
                    && ahora.Day == fechaProxEjecucion.Day
                    && ahora.Hour == fechaProxEjecucion.Hour
                    && ahora.Minute == fechaProxEjecucion.Minute;
            }

            if (tipoProgramacion != TIPOPROGRAMACION.COMUNICACIONES)
            {
                return false;
            }

            // Each flag says whether a part of the date must match fecha, or whether a weekday is
            // excluded; the switch clears the ones the repetition does not need.
            Boolean comprobarAnio = true;
            Boolean comprobarMes = true;
            Boolean comprobarDia = true;
            Boolean excluirSabado = true;
            Boolean excluirDomingo = true;
            Boolean comprobarDiaSemana = true;

            // DIARIA fires any day at fecha's hour and minute, and LUNES_VIERNES and LUNES_SABADO
            // do the same while skipping weekends or Sundays. SEMANAL needs fecha's weekday,
            // MENSUAL its day of month, and UNICA its exact date. A code outside these cases keeps
            // every flag true, so it needs fecha's exact date and also excludes weekends.
            switch (repeticion)
            {
                case REPETICION.DIARIA:
                    comprobarAnio = false;
                    comprobarMes = false;
                    comprobarDia = false;
                    excluirSabado = false;
                    excluirDomingo = false;
                    comprobarDiaSemana = false;
                    break;

                case REPETICION.LUNES_VIERNES:
                    comprobarAnio = false;
                    comprobarMes = false;
                    comprobarDia = false;
                    comprobarDiaSemana = false;
                    excluirSabado = true;
                    excluirDomingo = true;
                    break;

                case REPETICION.LUNES_SABADO:
                    comprobarAnio = false;
                    comprobarMes = false;
                    comprobarDia = false;
                    comprobarDiaSemana = false;
                    excluirSabado = false;
                    excluirDomingo = true;
                    break;

                case REPETICION.SEMANAL:
                    comprobarAnio = false;
                    comprobarMes = false;
                    comprobarDia = false;
                    excluirSabado = false;
                    excluirDomingo = false;
                    comprobarDiaSemana = true;
                    break;

                case REPETICION.MENSUAL:
                    comprobarAnio = false;
                    comprobarMes = false;
                    excluirSabado = false;
                    excluirDomingo = false;
                    comprobarDiaSemana = false;
                    comprobarDia = true;
                    break;

                case REPETICION.UNICA:
                    excluirSabado = false;
                    excluirDomingo = false;
                    comprobarDiaSemana = false;
                    comprobarAnio = true;
                    comprobarMes = true;
                    comprobarDia = true;
                    break;

                case REPETICION.ESPECIFICA:
                    excluirSabado = false;
                    excluirDomingo = false;
                    comprobarDiaSemana = false;
                    comprobarAnio = false;
                    comprobarMes = false;
                    comprobarDia = false;

                    //la siguiente ejecución es la última más el intervalo indicado
                    // (before the first run fecha keeps its start: fechaEjecucion is the load time)
                    if (Estado != ESTADO.ESPERANDO)
                    {
                        // The date checks are off for ESPECIFICA, so only hour and minute count: a
                        // last start at 10:15 with an interval of 01:30 gives 11:45. This
                        // overwrites fecha, which CalcularSiguienteEjecucion also reads.
                        fecha = fechaEjecucion;
                        fecha = fecha.AddHours(tiempoRepeticion.Hour);
                        fecha = fecha.AddMinutes(tiempoRepeticion.Minute);
                    }
                    break;
            }

            // Each clause passes either when that part matches or when its check is off; hour and
            // minute must always match. Example for LUNES_VIERNES with fecha at 07:30: Saturday
            // 07:30 fails the Saturday clause, while Monday 07:30 passes.
            return (ahora.Year == fecha.Year || !comprobarAnio)
                && (ahora.Month == fecha.Month || !comprobarMes)
                && (ahora.Day == fecha.Day || !comprobarDia)
                && (ahora.DayOfWeek == fecha.DayOfWeek || !comprobarDiaSemana)
                && (ahora.DayOfWeek != DayOfWeek.Saturday || !excluirSabado)
                && (ahora.DayOfWeek != DayOfWeek.Sunday || !excluirDomingo)
                && ahora.Hour == fecha.Hour
                && ahora.Minute == fecha.Minute;
        }

        /// <summary>
        /// Calcula la fecha de la próxima ejecución según el tipo de programación y su repetición.
        /// </summary>
        private void CalcularSiguienteEjecucion()
        {
            // MANUAL has no case, so fechaProxEjecucion is left unchanged for manual-type
            // programmes.
            switch (tipoProgramacion)
            {
                case TIPOPROGRAMACION.COMUNICACIONES:
                    DateTime ahora = DateTime.Now;

                    // Manual programmes are due immediately.
                    if (IsManual)
                    {
                        fechaProxEjecucion = ahora;
                        return;
                    }

                    // A start date still in the future is used as it is. Otherwise the candidate
                    // is today at fecha's hour and minute, advanced by the repetition if that time
                    // has already passed.
                    if (fecha >= ahora)
                    {
                        fechaProxEjecucion = fecha;
                        return;
                    }

                    fechaProxEjecucion = new DateTime(ahora.Year, ahora.Month, ahora.Day, fecha.Hour, fecha.Minute, 0, 0);
                    if (fechaProxEjecucion < ahora)
                    {
                        // Example: on a Friday at 18:00, with fecha at 07:30 and LUNES_VIERNES,
                        // today's 07:30 has passed and Friday adds 3 days, giving Monday 07:30.
                        // Saturday adds 2 days and Sunday 1. UNICA has no case and stays at
                        // today's time.
                        switch (repeticion)
                        {
                            case REPETICION.DIARIA:
                                fechaProxEjecucion = fechaProxEjecucion.AddDays(1);
                                break;

                            case REPETICION.LUNES_VIERNES:
                                if (fechaProxEjecucion.DayOfWeek == DayOfWeek.Friday)
                                {
                                    fechaProxEjecucion = fechaProxEjecucion.AddDays(3);
                                }
                                else if (fechaProxEjecucion.DayOfWeek == DayOfWeek.Saturday)
                                {
                                    fechaProxEjecucion = fechaProxEjecucion.AddDays(2);
                                }
                                else
                                {
                                    fechaProxEjecucion = fechaProxEjecucion.AddDays(1);
                                }
                                break;

                            case REPETICION.LUNES_SABADO:
                                if (fechaProxEjecucion.DayOfWeek == DayOfWeek.Saturday)
                                {
                                    fechaProxEjecucion = fechaProxEjecucion.AddDays(2);
                                }
                                else
                                {
                                    fechaProxEjecucion = fechaProxEjecucion.AddDays(1);
                                }
                                break;

                            case REPETICION.SEMANAL:
                                fechaProxEjecucion = fechaProxEjecucion.AddDays(7);
                                break;

                            case REPETICION.MENSUAL:
                                fechaProxEjecucion = fechaProxEjecucion.AddMonths(1);
                                break;

                            case REPETICION.ESPECIFICA:
                                // Steps forward from fecha by the interval until it reaches the
                                // present: fecha 08:00, interval 02:00 and a current time of 13:10
                                // give 10:00, 12:00 and then 14:00. The result is written back
                                // into fecha, so the next computation starts from it.
                                fechaProxEjecucion = fecha;
                                while (fechaProxEjecucion < DateTime.Now)
                                {
                                    fechaProxEjecucion = fechaProxEjecucion.AddMinutes(tiempoRepeticion.Minute);
                                    fechaProxEjecucion = fechaProxEjecucion.AddHours(tiempoRepeticion.Hour);
                                }
                                fecha = fechaProxEjecucion;
                                break;
                        }
                    }
                    break;

                // DIARIA and SEMANAL are handled alike: both take the next day whose weekday flag
                // is set, so how often a SEMANAL listing runs depends only on which flags are set.
                case TIPOPROGRAMACION.LISTADOS:
                    switch (repeticionListados)
                    {
                        case REPETICIONLISTADOS.DIARIA:
                        case REPETICIONLISTADOS.SEMANAL:
                            CalcularSiguienteDiaPermitido();
                            break;

                        case REPETICIONLISTADOS.MENSUAL:
                            CalcularSiguienteMesPermitido(1);
                            break;

                        case REPETICIONLISTADOS.MESES3:
                            CalcularSiguienteMesPermitido(3);
                            break;

                        case REPETICIONLISTADOS.MESES6:
                            CalcularSiguienteMesPermitido(6);
                            break;
                    }
                    break;

                // Backups use the same day and month searches as listings, driven by
                // repeticionBackup.
                case TIPOPROGRAMACION.BACKUP:
                    switch (repeticionBackup)
                    {
                        case REPETICIONBACKUP.DIARIA:
                        case REPETICIONBACKUP.SEMANAL:
                            CalcularSiguienteDiaPermitido();
                            break;

                        case REPETICIONBACKUP.MENSUAL:
                            CalcularSiguienteMesPermitido(1);
                            break;

                        case REPETICIONBACKUP.MESES3:
                            CalcularSiguienteMesPermitido(3);
                            break;

                        case REPETICIONBACKUP.MESES6:
                            CalcularSiguienteMesPermitido(6);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Busca el siguiente día marcado a partir de la fecha de la programación o de hoy.
        /// </summary>
        private void CalcularSiguienteDiaPermitido()
        {
            // The candidate is set one day early because the do-while always adds a day before
            // testing.
            if (fecha >= DateTime.Now)
            {
                fechaProxEjecucion = fecha;
                fechaProxEjecucion = fechaProxEjecucion.AddDays(-1);
            }
            else
            {
                // Once fecha has passed, today at fecha's time is the candidate only if that time
                // is still ahead. At 10:00 with fecha at 11:00, the start is yesterday 11:00 and
                // the loop's first step gives today 11:00. With fecha at 09:00, the first step
                // gives tomorrow 09:00.
                fechaProxEjecucion = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, fecha.Hour, fecha.Minute, 0, 0);
                if (fechaProxEjecucion > DateTime.Now)
                {
                    fechaProxEjecucion = fechaProxEjecucion.AddDays(-1);
                }
            }

            // The loop stops at the first day whose weekday flag is set, as read by
            // EsDiaPermitido.
            do
            {
                fechaProxEjecucion = fechaProxEjecucion.AddDays(1);
            } while (!EsDiaPermitido(fechaProxEjecucion.DayOfWeek));
        }

        /// <summary>
        /// Toma el día 1 del mes correspondiente, avanza el intervalo de meses si ya ha pasado
        /// y después busca el primer día marcado.
        /// </summary>
        /// <param name="meses"></param>
        private void CalcularSiguienteMesPermitido(int meses)
        {
            // The search always starts on day 1, of fecha's month when fecha is still ahead,
            // otherwise of the current month, at fecha's hour and minute.
            if (fecha >= DateTime.Now)
            {
                fechaProxEjecucion = new DateTime(fecha.Year, fecha.Month, 1, fecha.Hour, fecha.Minute, 0, 0);
            }
            else
            {
                fechaProxEjecucion = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, fecha.Hour, fecha.Minute, 0, 0);
            }

            // If that first day has passed, the whole interval is added: on 15 March with meses 3,
            // 1 March becomes 1 June. Days then advance to the first one with its weekday flag
            // set, for example the first Monday of June when only lunes is set.
            if (fechaProxEjecucion < DateTime.Now)
            {
                fechaProxEjecucion = fechaProxEjecucion.AddMonths(meses);
            }

            while (!EsDiaPermitido(fechaProxEjecucion.DayOfWeek))
            {
                fechaProxEjecucion = fechaProxEjecucion.AddDays(1);
            }
        }

        /// <summary>
        /// Maps a weekday to its flag. The final return true is reached only for a value outside
        /// the seven DayOfWeek members.
        /// </summary>
        private Boolean EsDiaPermitido(DayOfWeek dia)
        {
            switch (dia)
            {
                case DayOfWeek.Monday:
                    return lunes;
                case DayOfWeek.Tuesday:
                    return martes;
                case DayOfWeek.Wednesday:
                    return miercoles;
                case DayOfWeek.Thursday:
                    return jueves;
                case DayOfWeek.Friday:
                    return viernes;
                case DayOfWeek.Saturday:
                    return sabado;
                case DayOfWeek.Sunday:
                    return domingo;
            }
            return true;
        }

        /// <summary>
        /// Ejecución manual de una programación.
        /// La primera vez que se ejecuta crea todos los objetos necesarios.
        /// </summary>
        /// <param name="mostrarAlerta"></param>
        public void Ejecutar(bool mostrarAlerta)
        {
            // Entering EJECUTANDO makes IsTheTime return false until the run ends, and
            // fechaEjecucion starts the one-minute guard.
            Estado = ESTADO.EJECUTANDO;
            fechaEjecucion = DateTime.Now;

            // EjecutarSiguienteAccion picks only actions whose Ejecutada flag is false, so this
            // call on the action list precedes it on every run.
            acciones.Inicializar();

            if (mostrarAlerta)
            {
                MostrarAlerta();
            }

            // Programmes built without a database row have the default MANUAL type, which is why
            // it is grouped with COMUNICACIONES here.
            if (tipoProgramacion == TIPOPROGRAMACION.COMUNICACIONES || tipoProgramacion == TIPOPROGRAMACION.MANUAL)
            {
                if (oComunicador == null)
                {
                    // The communicator is created on the first run only, with the configured retry
                    // count. Subscriptions to comunicador_Finalizado are made only for the scale
                    // actions present at that moment.
                    oComunicador = new Comunicador(ServicioProgramaciones.ObtenerNumeroReintentos(), FuncionesGenerales.PC_Chino);

                    if (acciones.Contains(Accion.ACCIONES.ENVIO_MODIFICACIONES))
                        oComunicador.ComienzoDiaFinalizado += new Comunicador.ComienzoDiaFinalizadoEventHandler(comunicador_Finalizado);

                    if (acciones.Contains(Accion.ACCIONES.FIN_DE_DIA))
                        oComunicador.FinDiaFinalizado += new Comunicador.FinDiaFinalizadoEventHandler(comunicador_Finalizado);

                    if (acciones.Contains(Accion.ACCIONES.INICIALIZACION))
                        oComunicador.InicializacionFinalizada += new Comunicador.InicializacionFinalizadaEventHandler(comunicador_Finalizado);

                    if (acciones.Contains(Accion.ACCIONES.RECOGIDA_VENTAS))
                        oComunicador.RecogidaVentasFinalizada += new Comunicador.RecogidaVentasFinalizadaEventHandler(comunicador_Finalizado);
                }
                else
                {
                    // On later runs the same communicator is reused and InicializarResultados is
                    // called on it instead of subscribing again, so handlers are never attached
                    // twice.
                    oComunicador.InicializarResultados();
                }
            }

            // Starts only the first pending action; the rest follow one by one from the completion
            // callbacks.
            EjecutarSiguienteAccion();
        }
        /// <summary>
        /// Ejecuta la siguiente acción de la programación, si la siguiente acción era la última
        /// marcará la programación como finalizada.
        /// </summary>
        /// <returns></returns>
        private Boolean EjecutarSiguienteAccion()
        {
            // Returns true only when no pending action was found. Otherwise it starts exactly one,
            // marked Ejecutada before its thread starts so the next call skips it. With actions A
            // and B, the first call starts A and returns false, the call after A finishes starts B
            // and returns false, and the call after B finishes starts nothing and returns true.
            Boolean todasProcesadas = true;

            foreach (Accion ac in acciones)
            {
                if (ac.Ejecutada == false)
                {
                    todasProcesadas = false;
                    accionActual = ac;
                    accionActual.Ejecutada = true;

                    // Worker threads are given this culture as their UI culture, because new
                    // threads on .NET Framework 4.0 otherwise start with the system default.
                    CultureInfo culturaActual = FuncionesGenerales.FuncionesIdiomas.ObtenerCulturaIdiomaUsuario(62);

                    switch (ac.TipoAccion)
                    {
                        case Accion.TIPOACCIONES.MANUALES:
                        case Accion.TIPOACCIONES.ACCIONES:
                            //se laucnhan en thread qque no es el principal por que la comunicaciond e la balanza jode el hilo 
                            if (ac.Action == Accion.ACCIONES.ENVIO_MODIFICACIONES)
                            {
                                // Each scale action gets the full balanzas list as its thread
                                // argument, and the target method casts it back to List<Balanza>.
                                Thread t = new Thread(ComienzoDia);
                                t.CurrentUICulture = culturaActual;
                                t.Start(balanzas);
                            }
                            else if (ac.Action == Accion.ACCIONES.FIN_DE_DIA)
                            {
                                Thread t = new Thread(FinDia);
                                t.CurrentUICulture = culturaActual;
                                t.Start(balanzas);
                            }
                            else if (ac.Action == Accion.ACCIONES.INICIALIZACION)
                            {
                                Thread t = new Thread(Inicializar);
                                t.CurrentUICulture = culturaActual;
                                t.Start(balanzas);
                            }
                            else if (ac.Action == Accion.ACCIONES.RECOGIDA_VENTAS)
                            {
                                Thread t = new Thread(RecogerVentas);
                                t.CurrentUICulture = culturaActual;
                                t.Start(balanzas);
                            }
                            break;

                        // Each listing runs on its own thread and, when it completes, calls
                        // listado_Finalizado, which starts the next action.
                        case Accion.TIPOACCIONES.ACCIONESLISTADOS:

                            switch (ac.ActionList)
                            {
                                case Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS:
                                    Thread t = new Thread(ListadoDetalleTickets);
                                    t.CurrentUICulture = culturaActual;
                                    t.Start(balanzas);
                                    break;

                                case Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO:
                                    Thread t1 = new Thread(ListadoFormasPago);
                                    t1.CurrentUICulture = culturaActual;
                                    t1.Start(balanzas);
                                    break;

                                case Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA:
                                    Thread t2 = new Thread(ListadoArticulosPorBalanza);
                                    t2.CurrentUICulture = culturaActual;
                                    t2.Start(balanzas);
                                    break;

                                case Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO:
                                    Thread t3 = new Thread(ListadoVentasPorArticulo);
                                    t3.CurrentUICulture = culturaActual;
                                    t3.Start(balanzas);
                                    break;

                                case Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR:
                                    Thread t4 = new Thread(ListadoVentasPorVendedor);
                                    t4.CurrentUICulture = culturaActual;
                                    t4.Start(balanzas);
                                    break;

                                case Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA:
                                    Thread t5 = new Thread(ListadoArticulosPorBalanzaTalretia);
                                    t5.CurrentUICulture = culturaActual;
                                    t5.Start(balanzas);
                                    break;
                            }
                            break;

                        case Accion.TIPOACCIONES.BACKUP:
                            switch (ac.ActionBackUp)
                            {
                                case Accion.ACCIONESBACKUP.BACKUP:
                                    // The backup thread takes no argument; it reads the
                                    // destination file from accionActual.
                                    Thread t = new Thread(GenerarBackUp);
                                    t.CurrentUICulture = culturaActual;
                                    t.Start();
                                    break;

                            }
                            break;
                    }

                    // Leaves the loop after starting one action, so actions never run in parallel.
                    break;
                }
            }

            // Refreshes the alert window whether or not an action was started.
            MostrarAlerta();

            return todasProcesadas;
        }
        /// <summary>
        /// Muestra la ventana de alerta y le traspasa la programación.
        /// </summary>
        public void MostrarAlerta()
        {
            // When called from a worker thread, it re-enters itself on the alert window's thread
            // through Invoke and waits. On that thread it passes this programme and the current
            // action to the window and brings it forward. Any exception is swallowed, so a failed
            // refresh never stops the run.
            try
            {
                if (frmAlerta != null && frmAlerta.InvokeRequired)
                {
                    ActualizarVentanaEventHandler d = new ActualizarVentanaEventHandler(MostrarAlerta);
                    frmAlerta.Invoke(d);
                }
                else
                {
                    frmAlerta.MostrarAlerta(this, accionActual);
                    frmAlerta.Show();
                    frmAlerta.BringToFront();

                    //Esto es para que al lanzar los Threads les de tiempo a lanzarse y a cerrarse
                    //si no venía la llamada a MostrarAlerta, se quedaba el frmAlerta atascado.
                    Application.DoEvents();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Same thread handling as MostrarAlerta, for the results window, which receives the whole
        /// programme to show its results.
        /// </summary>
        public void MostrarInforme()
        {
            try
            {
                if (frmInforme.InvokeRequired)
                {
                    ActualizarVentanaEventHandler d = new ActualizarVentanaEventHandler(MostrarInforme);
                    frmInforme.Invoke(d);
                }
                else
                {
                    frmInforme.MostrarResultados(this);
                    frmInforme.Show();
                    frmInforme.BringToFront();
                }
            }
            catch
            { }
        }
        /// <summary>A scale job that threw ends the run as cancelled, as a failed backup does, so that its lock is freed.</summary>
        private void Fallido() { if (accionActual == null) return; Estado = ESTADO.CANCELANDO; listado_Finalizado(); }
        /// <summary>
        /// Worker for ENVIO_MODIFICACIONES, running on its own thread. Errors are logged, end the run
        /// (Fallido) and are shown from this thread; otherwise continuation relies on the
        /// ComienzoDiaFinalizado subscription made in Ejecutar.
        /// </summary>
        private void ComienzoDia(object lstBalanzas)
        {
            try
            {
                oComunicador.ComienzoDia((List<Balanza>)lstBalanzas, false, true, false);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace,ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Worker for INICIALIZACION, handled like ComienzoDia, with continuation through the
        /// InicializacionFinalizada subscription.
        /// </summary>
        private void Inicializar(object lstBalanzas)
        {
            try
            {
                List<String> productosPendientes = new List<String>();
                oComunicador.Inicializar((List<Balanza>)lstBalanzas, productosPendientes, false);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Worker for RECOGIDA_VENTAS, handled like ComienzoDia, with continuation through the
        /// RecogidaVentasFinalizada subscription.
        /// </summary>
        private void RecogerVentas(object lstBalanzas)
        {
            try
            {
                oComunicador.RecogidaVentas((List<Balanza>)lstBalanzas);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace,ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Worker for FIN_DE_DIA, handled like ComienzoDia, with continuation through the
        /// FinDiaFinalizado subscription.
        /// </summary>
        private void FinDia(object lstBalanzas)
        {
            try
            {
                oComunicador.FinDia((List<Balanza>)lstBalanzas, false);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace,ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Cancela la acción que estuviera ejecutando en ese momento.
        /// </summary>
        public void Cancelar()
        {
            try
            {
                // Acts only while running with a current action. Scale actions are cancelled
                // through the communicator by their matching operation, and listings through the
                // listing object. Backups have no branch here but are still marked. The action is
                // flagged Cancelada and the state set to CANCELANDO; listado_Finalizado later
                // turns that into CANCELADO and starts no further action.
                if (accionActual != null && Estado == ESTADO.EJECUTANDO)
                {
                    if (accionActual.Action == Accion.ACCIONES.ENVIO_MODIFICACIONES)
                    {
                        oComunicador.CancelarOperacion(Comunicador.Operacion.COMIENZO_DIA);
                    }
                    else if (accionActual.Action == Accion.ACCIONES.FIN_DE_DIA)
                    {
                        oComunicador.CancelarOperacion(Comunicador.Operacion.FIN_DIA);
                    }
                    else if (accionActual.Action == Accion.ACCIONES.INICIALIZACION)
                    {
                        oComunicador.CancelarOperacion(Comunicador.Operacion.INICIALIZACION);
                    }
                    else if (accionActual.Action == Accion.ACCIONES.RECOGIDA_VENTAS)
                    {
                        oComunicador.CancelarOperacion(Comunicador.Operacion.RECOGIDA_VENTAS);
                    }
                    else if (accionActual.ActionList == Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS
                        || accionActual.ActionList == Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO
                        || accionActual.ActionList == Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA
                        || accionActual.ActionList == Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO
                        || accionActual.ActionList == Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR
                        || accionActual.ActionList == Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA)
                    {
                        listado.CancelarOperacion();
                    }

                    accionActual.Cancelada = true;
                    Estado = ESTADO.CANCELANDO;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not logged, and the state stays as it was when the failing
                // call threw.
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }            
        }
        /// <summary>
        /// Guarda la programación actual en la ruta facilitada.
        /// </summary>
        /// <param name="ruta"></param>
        public void Guardar(string ruta)
        {
            // Creates the target folder if needed, then writes this object as XML. XmlSerializer
            // writes public read/write members such as NombreProgramacion, Fecha and Estado.
            // Get-only values like IdProgramacion and TipoProgramacion are not stored, so a
            // reloaded programme has idProgramacion 0 and counts as manual.
            if (!Directory.Exists(Path.GetDirectoryName(ruta)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ruta));
            }

            XmlSerializer serializer = new XmlSerializer(typeof(Programacion));
            TextWriter WriteFileStream = new StreamWriter(ruta);
            serializer.Serialize(WriteFileStream, this);
            WriteFileStream.Close();
        }

        #endregion

        #region SchedulerComs.Listados.Listados

        private void ListadoDetalleTickets(object lstBalanzas)
        {
            try
            {
                // Runs on a worker thread. The listing object built from the listings repetition
                // and the current action supplies the SQL. The result fills a DevExpress grid that
                // the listing configures, a report with a translated title is generated from it
                // and exported, and listado_Finalizado then starts the next action. When an
                // exception is caught, it is logged, ends the run (Fallido) and is shown. listado is assigned first so that Cancelar can reach it while the query
                // and export run.
                listado = new ListadoDetalleTicket(this.repeticionListados, this.accionActual);
                String sql = listado.ObtenerSql();
                DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
                // The Form is never shown; it only hosts the grid control.
                Form f = new Form();
                DevExpress.XtraGrid.GridControl grdControl = new DevExpress.XtraGrid.GridControl();
                DevExpress.XtraGrid.Views.Grid.GridView grdView = new DevExpress.XtraGrid.Views.Grid.GridView();
                DevExpress.XtraGrid.Views.Grid.GridView grdViewTot = null;
                listado.InicializaGRV(grdView);
                listado.InicializaGRD(grdControl);
                
                // The grid is wired to its view and bound to the first result table before the
                // listing loads paper settings, configures columns and loads data.
                grdControl.MainView = grdView;
                grdControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdView });
                grdView.GridControl = grdControl;
                grdControl.DataSource = ds.Tables[0];

                listado.CargarPapel();

                listado.ConfigurarGrid(ref grdControl, ref grdView, ref grdViewTot);
                listado.CargarListado(ds, ref grdControl, ref grdView, ref grdViewTot);

                f.Controls.Add(grdControl);

                // GenerarInforme builds a report from the grid, and its PrintingSystem is what
                // ExportarListado exports.
                listado.ExportarListado(listado.GenerarInforme(GarbeLor.AccesoMensajes.ObtenerTraduccion("frmLDetalleTicketslblTitulo"),
                    grdControl).PrintingSystem);

                listado_Finalizado();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ListadoFormasPago(object lstBalanzas)
        {
            try
            {
                // Same sequence as the ticket-detail listing, except that the grid is added to the
                // form before binding and CargarListado receives the first table rather than the
                // whole DataSet.
                listado = new ListadoFormasPago(this.repeticionListados, this.accionActual);
                String sql = listado.ObtenerSql();
                DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
                Form f = new Form();
                DevExpress.XtraGrid.GridControl grdControl = new DevExpress.XtraGrid.GridControl();
                DevExpress.XtraGrid.Views.Grid.GridView grdView = new DevExpress.XtraGrid.Views.Grid.GridView();
                DevExpress.XtraGrid.Views.Grid.GridView grdViewTot = null;
                listado.InicializaGRV(grdView);
                listado.InicializaGRD(grdControl);

                f.Controls.Add(grdControl);

                grdControl.MainView = grdView;
                grdControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdView });
                grdView.GridControl = grdControl;
                grdControl.DataSource = ds.Tables[0];

                listado.CargarPapel();

                listado.ConfigurarGrid(ref grdControl, ref grdView, ref grdViewTot);
                listado.CargarListado(ds.Tables[0], ref grdControl, ref grdView, ref grdViewTot);

                listado.ExportarListado(listado.GenerarInforme(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_forma_pago_Titulo"),
                    grdControl).PrintingSystem);

                listado_Finalizado();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ListadoArticulosPorBalanza(object lstBalanzas)
        {
            try
            {
                // Same sequence as the ticket-detail listing. Before the query, set sql_big_selects =
                // 1 is sent through the same connection object; this MySQL setting lets a SELECT run
                // even when it is estimated to exceed max_join_size.
                listado = new ListadoArticulosPorBalanza(this.repeticionListados, this.accionActual);
                String sql = listado.ObtenerSql();
                GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "set sql_big_selects = 1");
                DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
                Form f = new Form();
                DevExpress.XtraGrid.GridControl grdControl = new DevExpress.XtraGrid.GridControl();
                DevExpress.XtraGrid.Views.Grid.GridView grdView = new DevExpress.XtraGrid.Views.Grid.GridView();
                DevExpress.XtraGrid.Views.Grid.GridView grdViewTot = null;
                listado.InicializaGRV(grdView);
                listado.InicializaGRD(grdControl);

                f.Controls.Add(grdControl);

                grdControl.MainView = grdView;
                grdControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdView });
                grdView.GridControl = grdControl;
                grdControl.DataSource = ds.Tables[0];

                listado.CargarPapel();

                listado.ConfigurarGrid(ref grdControl, ref grdView, ref grdViewTot);
                listado.CargarListado(ds, ref grdControl, ref grdView, ref grdViewTot);

                listado.ExportarListado(listado.GenerarInforme(GarbeLor.AccesoMensajes.ObtenerTraduccion("ArticulosPorBalanza"),
                    grdControl).PrintingSystem);

                listado_Finalizado();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ListadoVentasPorArticulo(object lstBalanzas)
        {
            try
            {
                // Same sequence as the scale item listing, without the session setting and with its
                // own translated title.
                listado = new ListadoVentasPorArticulo(this.repeticionListados, this.accionActual);
                listado.idEmpresa = this.idEmpresa;
                String sql = listado.ObtenerSql();
                DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
                Form f = new Form();
                DevExpress.XtraGrid.GridControl grdControl = new DevExpress.XtraGrid.GridControl();
                DevExpress.XtraGrid.Views.Grid.GridView grdView = new DevExpress.XtraGrid.Views.Grid.GridView();
                DevExpress.XtraGrid.Views.Grid.GridView grdViewTot = null;
                listado.InicializaGRV(grdView);
                listado.InicializaGRD(grdControl);

                f.Controls.Add(grdControl);

                grdControl.MainView = grdView;
                grdControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdView });
                grdView.GridControl = grdControl;
                grdControl.DataSource = ds.Tables[0];

                listado.CargarPapel();

                listado.ConfigurarGrid(ref grdControl, ref grdView, ref grdViewTot);
                listado.CargarListado(ds, ref grdControl, ref grdView, ref grdViewTot);

                listado.ExportarListado(listado.GenerarInforme(GarbeLor.AccesoMensajes.ObtenerTraduccion("frmLBVentasArtlblTitulo"), 
                    grdControl).PrintingSystem);

                listado_Finalizado();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ListadoVentasPorVendedor(object lstBalanzas)
        {
            try
            {
                // Same sequence as the sales-by-item listing, with its own translated title.
                listado = new ListadoVentasPorVendedor(this.repeticionListados, this.accionActual);
                listado.idEmpresa = this.idEmpresa;
                String sql = listado.ObtenerSql();
                DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
                Form f = new Form();
                DevExpress.XtraGrid.GridControl grdControl = new DevExpress.XtraGrid.GridControl();
                DevExpress.XtraGrid.Views.Grid.GridView grdView = new DevExpress.XtraGrid.Views.Grid.GridView();
                DevExpress.XtraGrid.Views.Grid.GridView grdViewTot = null;
                listado.InicializaGRV(grdView);
                listado.InicializaGRD(grdControl);

                f.Controls.Add(grdControl);

                grdControl.MainView = grdView;
                grdControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdView });
                grdView.GridControl = grdControl;
                grdControl.DataSource = ds.Tables[0];

                listado.CargarPapel();

                listado.ConfigurarGrid(ref grdControl, ref grdView, ref grdViewTot);
                listado.CargarListado(ds, ref grdControl, ref grdView, ref grdViewTot);

                listado.ExportarListado(listado.GenerarInforme(GarbeLor.AccesoMensajes.ObtenerTraduccion("frmLBVentasEmplblTitulo"),
                    grdControl).PrintingSystem);

                listado_Finalizado();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ListadoArticulosPorBalanzaTalretia(object lstBalanzas)
        {
            try
            {
                // Skips the grid and report: after the same session setting, the query result is
                // exported directly by the listing object.
                listado = new ListadoArticulosPorBalanzaTalretia(this.repeticionListados, this.accionActual);
                String sql = listado.ObtenerSql();
                GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "set sql_big_selects = 1");
                DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);

                listado.ExportarListado(ds);

                listado_Finalizado();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                Fallido();
                CustomMessageBox.Show(ex.Message,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void listado_Finalizado()
        {
            // Called at the end of every listing and backup worker, on that worker's thread. When
            // not cancelling, it starts the next action and learns whether none was left; when
            // cancelling, it records CANCELADO without starting anything.
            accionActual.Finalizada = true;

            Boolean seEjecutoUltima = false;
            if (Estado != Programacion.ESTADO.CANCELANDO)
            {
                seEjecutoUltima = EjecutarSiguienteAccion();
            }
            else if (Estado == Programacion.ESTADO.CANCELANDO)
            {
                Estado = Programacion.ESTADO.CANCELADO;
            }

            //si se han procesado todas te termina, o si te cancelan marca como cancelada
            if (Estado == Programacion.ESTADO.CANCELADO || seEjecutoUltima)
            {
                // From here the programme has ended. A cancelled run stays CANCELADO, otherwise it
                // becomes TERMINADO, which for manual programmes also deletes the saved file
                // through the Estado setter.
                if (Estado != Programacion.ESTADO.CANCELADO)
                {
                    Estado = Programacion.ESTADO.TERMINADO;
                }

                // accionActual is cleared before the next date is computed and the alert is
                // refreshed, so the window shows no current action and Cancelar does nothing until
                // the next run.
                accionActual = null;
                CalcularSiguienteEjecucion();

                MostrarAlerta();

                // Finalizado is raised on this worker thread.
                if (Finalizado != null)
                {
                    Finalizado(this, new EventArgs());
                }
            }
        }
        #endregion

        #region SchedulerComs.BackUp.BackUp
        private void GenerarBackUp()
        {
            // Worker for the backup action, taking the destination path from the current action. A
            // false result sets CANCELANDO, so listado_Finalizado records CANCELADO and starts no
            // further action.
            SchedulerComs.BackUp.BackUp oBackUp = new BackUp.BackUp(this.idProgramacion, this.idEmpresa, this.accionActual.rutaFicheroGuardar);
            if (!oBackUp.GenerarBackUp())
            {
                Estado = ESTADO.CANCELANDO;
            }
            listado_Finalizado();
            //se le quita operacion D para que no lo tenga en cuenta al arrancar
            if ((int)this.Repeticion == (int)REPETICIONBACKUP.ESPECIFICA)
            {
                // When Repeticion holds the numeric value of REPETICIONBACKUP.ESPECIFICA, the row
                // is deactivated after the completion handling above has run. An empty file is
                // also created at RUTA_DELETES with each underscore followed by the id; for id 7,
                // 'a_b' becomes 'a_7b'.
                String sql = String.Format("UPDATE dat_programacion SET Activa = 0 WHERE IdProgramacion = {0} AND IdEmpresa = {1}", this.idProgramacion, this.idEmpresa);
                GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
                StreamWriter sr = new StreamWriter(ServicioProgramaciones.RUTA_DELETES.Replace("_", "_" + this.idProgramacion), false);
                sr.Close();
                sr.Dispose();
            }
        }
        #endregion

        #region Botones
        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            // Cancels first, then refreshes the alert so that the new state is shown.
            Cancelar();
            MostrarAlerta();
        }

        private void BtnVerInforme_Click(object sender, EventArgs e)
        {
            MostrarInforme();
        }
        #endregion

        #region Serialización

        /// <summary>
        /// Carga la programación que se encuentra en la ruta indicada .
        /// Si no la encuentra devuelve null.
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public static Programacion CargarProgramacion(String ruta)
        {
            // Returns null when the file is missing. Otherwise it reads through a reader with DTD
            // processing prohibited and no resolver, so a DOCTYPE in the file raises an error and
            // no external resource is fetched. Deserializing runs the parameterless constructor,
            // so the result is MANUAL with a new alert window. Setting a saved CANCELADO or
            // TERMINADO Estado goes through its setter and deletes the file at RUTA_PROGS.
            if (!File.Exists(ruta))
            {
                return null;
            }

            XmlSerializer serializer = new XmlSerializer(typeof(Programacion));
            TextReader ReadFileStream = new StreamReader(ruta);
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            XmlReader reader = XmlReader.Create(ReadFileStream, settings);
            Programacion prog = (Programacion)serializer.Deserialize(reader);
            ReadFileStream.Close();

            return prog;
        }

        /// <summary>
        /// Cargar la programación en base a la programación indicada sacada de la base de datos.
        /// </summary>
        /// <param name="idProgramacion_"></param>
        /// <returns></returns>
        public static Programacion CargarProgramacion(int idProgramacion_)
        {
            // Loads one programme by id whether or not it is active, with its scale and action
            // rows, and returns the first built programme, or null when the id has no row.
            String query = "select * from dat_programacion where IdProgramacion = " + idProgramacion_;
            DataTable dtProgramaciones = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

            //Cargar las acciones y balanzas
            query = "select a.*, b.Nombre, b.DireccionLogica, b.Dir_Ip, b.BalanzaTradicional, c.Nombre as NombreTienda from dat_programacion_balanzas a inner join dat_balanza b"
                + " on (a.IdEmpresa = b.IdEmpresa and a.IdTienda = b.IdTienda and a.IdBalanza = b.IdBalanza)"
                + " inner join dat_tienda c on (b.IdEmpresa = c.IdEmpresa and b.IdTienda = c.IdTienda)"
                + " where a.IdProgramacion = " + idProgramacion_;
            // Without the DFS_MTT licence, only scales of the first shop returned by dat_tienda
            // are included.
            if (!FuncionesGenerales.EstadoLicencia("DFS_MTT", false))
            {
                query += " and b.IdTienda = (select idtienda from dat_tienda limit 1) ";
            }
            query += " order by a.IdEmpresa, a.IdProgramacion, a.Orden";
            DataTable dtAccionesBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

            //cargar la programación
            List<Programacion> lstProgramaciones = CargarProgramaciones(dtProgramaciones, dtAccionesBalanzas);
            if (lstProgramaciones.Count > 0)
            {
                return lstProgramaciones[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Carga programaciones de la base de datos.
        /// </summary>
        /// <returns></returns>
        public static List<Programacion> CargarProgramaciones()
        {
            // Only active programmes whose Operacion is not 'B' are loaded. The scale rows for all
            // programmes are fetched at once and split per programme afterwards.
            String query = "select * from dat_programacion where Activa = 1 and Operacion <> 'B'";
            DataTable dtProgramaciones = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

            //Cargar las acciones y balanzas
            query = "select a.*, b.Nombre, b.DireccionLogica, b.Dir_Ip, b.BalanzaTradicional, c.Nombre as NombreTienda from dat_programacion_balanzas a inner join dat_balanza b"
                + " on (a.IdEmpresa = b.IdEmpresa and a.IdTienda = b.IdTienda and a.IdBalanza = b.IdBalanza)"
                + " inner join dat_tienda c on (b.IdEmpresa = c.IdEmpresa and b.IdTienda = c.IdTienda) ";
            // Same licence filter as in the single-programme load, added here as the WHERE clause
            // because this query has no other condition.
            if (!FuncionesGenerales.EstadoLicencia("DFS_MTT", false))
            {
                query += " where b.IdTienda = (select idtienda from dat_tienda limit 1) ";
            }
            query += "order by a.IdEmpresa, a.IdProgramacion, a.Orden";
            DataTable dtAccionesBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

            //cargar la programación
            return CargarProgramaciones(dtProgramaciones, dtAccionesBalanzas);
        }

        #region métodos agrupados

        private static List<Programacion> CargarProgramaciones(DataTable dtProgramaciones, DataTable dtAccionesBalanzas)
        {
            System.Data.DataTable dt;
            String consulta = @"select IdEmpresa, NombreEmpresa from dat_empresa where Operacion <> 'B' Limit 1;";
            dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
            // All programmes and scales get the first company whose Operacion is not 'B'; with no
            // such row the id stays 1 and the name empty. The IdEmpresa columns of the programme
            // and scale rows are not read.
            int idEmpresa = 1;
            string nombreEmpresa = string.Empty;
            if (dt.Rows.Count > 0)
            {
                int.TryParse(Convert.ToString(dt.Rows[0]["IdEmpresa"]), out idEmpresa);
                nombreEmpresa = Convert.ToString(dt.Rows[0]["NombreEmpresa"]);
            }

            Programacion prog = null;
            List<Programacion> lstProgramaciones = new List<Programacion>();
            foreach (DataRow drProg in dtProgramaciones.Rows)
            {
                prog = new Programacion(drProg["IdProgramacion"], drProg["NombreProgramacion"], drProg["Fecha"]
                    , drProg["Repeticion"], drProg["TiempoRepeticion"], drProg["Lunes"], drProg["Martes"], drProg["Miercoles"]
                    , drProg["Jueves"], drProg["Viernes"], drProg["Sabado"], drProg["Domingo"],idEmpresa);

                // DataTable.Select picks this programme's rows. Each row gives one scale and one
                // action, which AddAction merges with those already present.
                foreach (DataRow drAccBal in dtAccionesBalanzas.Select("IdProgramacion = " + drProg["IdProgramacion"]))
                {
                    Balanza b = new Balanza();
                    b.IdEmpresa = idEmpresa;
                    b.NombreEmpresa = nombreEmpresa;
                    b.IdTienda = int.Parse(Convert.ToString(drAccBal["IdTienda"]));
                    b.IdBalanzaMaestra = int.Parse(Convert.ToString(drAccBal["IdBalanza"]));
                    b.NombreBalanzaMaestra = Convert.ToString(drAccBal["Nombre"]);
                    b.NombreTienda = Convert.ToString(drAccBal["NombreTienda"]);
                    b.DireccionLogica = Convert.ToString(drAccBal["DireccionLogica"]);
                    b.DirIPBalanza = Convert.ToString(drAccBal["Dir_Ip"]);
                    Int32 tradicional = 0;
                    Int32.TryParse(Convert.ToString(drAccBal["BalanzaTradicional"]), out tradicional);
                    // BalanzaTradicional of 20 or more gives SERIE_H, 1 to 19 gives
                    // SERIE_L, and 0, negative or unparseable values leave the default
                    // type. For example, 25 gives SERIE_H and 3 gives SERIE_L.
                    if (tradicional >= 20)
                        b.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H;
                    else if (tradicional >= 1)
                        b.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L;

                    // The action row carries its order, action id, filter and export file.
                    // AddAction drops it if an equal action was already added for an earlier
                    // scale.
                    Accion a = new Accion(drAccBal["Orden"], drAccBal["IdAccion"], drAccBal["Filtro"]
                        , drAccBal["FicheroExportacion"]);

                    prog.AddAction(b, a);
                }

                // Programmes with no matching scale rows are still returned, with empty scale and
                // action lists.
                lstProgramaciones.Add(prog);
            }

            return lstProgramaciones;
        }

        #endregion métodos agrupados

        #endregion
    }
}
