/*
 * Loads the single row of import parameters into the form, tracks edits with a dirty flag, and
 * writes them back through DataDesignManager. On load the texts are translated, a connection is
 * created for the manager, the stored values are shown and the change handlers are wired, in that
 * order. Every edit handler only sets modificado. Guardar and the accept path read that flag, so
 * nothing is written unless some control changed. Accepting also regenerates the import
 * definitions and closes the form, while cancelling either discards the edits or saves in place.
 * When CommonClasses.Globales.CS_1000 is set, only the time range is shown and saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonClasses;
using GeneralIntegration;

namespace DORROREL
{
    public partial class FrmConfiguracion : DORROREL.FrmBasicoSimple
    {
        #region miembros privados
        /// <summary>
        /// Dirty flag set by ControlModificado whenever a control is edited. Guardar does nothing
        /// while it is false, and only the accept path resets it after a save.
        /// </summary>
        bool modificado;
        /// <summary>
        /// Created on first use by Guardar or btnAceptar_Click from conexion, then reused, so both
        /// paths share one manager for the life of the form.
        /// </summary>
        DataDesignManager dsm;
        /// <summary>
        /// Created in the Load handler and only handed to DataDesignManager; CargarPantalla reads
        /// through AccesoDatosGenerico.Connection instead.
        /// </summary>
        System.Data.IDbConnection conexion;
        #endregion

        #region Constructor
        internal FrmConfiguracion()
        {
            InitializeComponent();
        }
        #endregion
        #region eventos
        /// <summary>
        /// Evento que se ejecuta cuando se pulsa close (cancel)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btnClose_Click(object sender, EventArgs e)
        {
            //Si se sale y la pantalla se ha modificado, se alerta de que se descartan los cambios y el salir de la pantalla va a suponer perder los datos
            if (modificado)
            {
                //Preguntarle si quiere salir igualmente
                DialogResult result = CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("SePerderanLosCambios"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                // Yes closes and drops the edits. No saves in place through Guardar, but
                // modificado stays true and the import definitions are not regenerated, so a later
                // close asks again.
                if (result == DialogResult.Yes)
                    this.Close();
                else
                {
                    //Guardamos los cambios sin cerrar la pantalla
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        Guardar();
                    }
                    catch (Exception ex)
                    {
                        CustomMessageBox.Show(ex.Message, CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            else//Si no se ha modificado la pantalla cerramos directamente
                this.Close();
        }
        /// <summary>
        /// Evento que se ejecuta al cargar la ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmConfiguracion_Load(object sender, EventArgs e)
        {
            // CargarEventos runs after CargarPantalla, so checking the option buttons while
            // loading does not reach the ControlModificado subscriptions added there. Any failure
            // is shown in a message and the form stays open with whatever was already loaded.
            try
            {
                TraducirPantalla();
                conexion = AccesoDatosGenerico.CreateConnection(AccesoDatosGenerico.Connection);
                CargarPantalla();
                CargarEventos();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Evento que saltará cuando se modifique alguno de los controles de la pantalla.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlModificado(object sender, EventArgs e)
        {
            // Shared by every edit handler, which are subscribed both from the designer and from
            // CargarEventos; setting the flag more than once has no further effect.
            modificado = true;
        }
        /// <summary>
        /// Botón que guardará las modificaciones en la pantalla.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                //Se guardará si algún cambio
                if (modificado)
                {
                    this.Cursor = Cursors.WaitCursor;
                    Guardar();
                    // The regenerate call with -1 and the running check run only after Guardar has
                    // returned without error. If any step throws, the catch shows the message and
                    // the form stays open with modificado still true.
                    if(dsm == null)
                        dsm = new DataDesignManager(conexion);
                    dsm.GenerarXMLImportaciones(-1);
                    dsm.AvisarSiRGIRunning();
                    
                    modificado = false;
                    this.Cursor = Cursors.Default;
                    CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("DatosInsertadosCorrectamente"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                    Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                CustomMessageBox.Show(ex.Message, CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both option buttons sit in gHoras, so checking one unchecks the other and both handlers
        /// fire. Each sets the pickers from its own state, which gives the same result: the pickers
        /// are enabled only for the time range.
        /// </summary>
        private void optTodoElDia_CheckedChanged(object sender, EventArgs e)
        {
            if (optTodoElDia.Checked)
                HabilitarRangoFechas(false);
            else
                HabilitarRangoFechas(true);
        }

        private void optRangoHoras_CheckedChanged(object sender, EventArgs e)
        {
            if (optRangoHoras.Checked)
                HabilitarRangoFechas(true);
            else
                HabilitarRangoFechas(false);
        }
        #endregion

        #region metodos privados
        /// <summary>
        /// Se traducen los textos de la pantalla
        /// </summary>
        private void TraducirPantalla()
        {
            lblTitulo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("ConfiguracionGeneralImportacion");
            lblHoras.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("TimesConfiguration");
            optTodoElDia.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("AllTime");
            optRangoHoras.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("TimesRange") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            // With CS_1000 the three checkboxes keep their designer texts; CargarPantalla hides
            // them in that case when a stored row exists.
            if (!CommonClasses.Globales.CS_1000)
            {
                chkCicloBorrarFichero.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("TodasImportacionesRenFichero");

                string msgTag = CommonClasses.AccesoMensajes.ObtenerTraduccion("ComunicarImportacionBalSel");
                // For Valrorex, the literal text DFS inside the translated message is replaced by
                // CommonClasses.Globales.DFS_Valrorex.
                if (CommonClasses.Globales.EsValrorex)
                    msgTag = msgTag.Replace("DFS", CommonClasses.Globales.DFS_Valrorex);
                chkComunicarBalSel.Text = msgTag;

                chkRegistrosPorMaestra.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("FrmConfiguracion_EnviarRegistrosPorMaestra");
            }
        }

        /// <summary>
        /// Cargará los datos de la última configuración almacenada.
        /// </summary>
        private void CargarPantalla()
        {
            try
            {
                // Only the first row of the parameters table is used. With no rows the controls
                // keep their designer defaults: all day checked, pickers disabled and checkboxes
                // visible.
                string sqlSentencia = "SELECT * FROM dat_importacion_parametros";                
                DataTable dtbConfig = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlSentencia).Tables[0];
                if (dtbConfig.Rows.Count > 0)
                {
                    #region Horas
                    // A DBNull or empty HoraInicio becomes an empty string and means imports may
                    // run all day. HoraFin is read only in the other branch, so it must hold a
                    // value there.
                    if (string.IsNullOrEmpty(Convert.ToString(dtbConfig.Rows[0]["HoraInicio"]))) //Todo el día
                        optTodoElDia.Checked = true;
                    else //Rango de horas
                    {
                        // Only the hour and minute of the stored times are kept, placed on today's
                        // date with seconds set to zero; for example, a stored 08:30:45 shows as
                        // today at 08:30:00.
                        DateTime dtime = DateTime.Now;
                        DateTime dtInicio = new DateTime(dtime.Year, dtime.Month, dtime.Day, Convert.ToDateTime(dtbConfig.Rows[0]["HoraInicio"]).TimeOfDay.Hours, Convert.ToDateTime(dtbConfig.Rows[0]["HoraInicio"]).TimeOfDay.Minutes, 0);
                        dtpHoraDesde.Value = dtInicio;
                        DateTime dtFin = new DateTime(dtime.Year, dtime.Month, dtime.Day, Convert.ToDateTime(dtbConfig.Rows[0]["HoraFin"]).TimeOfDay.Hours, Convert.ToDateTime(dtbConfig.Rows[0]["HoraFin"]).TimeOfDay.Minutes, 0);
                        dtpHoraHasta.Value = dtFin;
                        // Checking this after the pickers are set fires
                        // optRangoHoras_CheckedChanged, which enables them.
                        optRangoHoras.Checked = true;
                    }
                    #endregion

                    #region imports
                    if (!CommonClasses.Globales.CS_1000)
                    {
                        chkCicloBorrarFichero.Visible = true;
                        int value = 0;
                        // A value that does not parse as an integer, such as the empty string from
                        // DBNull or the text True, leaves value at 0, so the box is unchecked.
                        int.TryParse(Convert.ToString(dtbConfig.Rows[0]["CicloCompletoFichero"]), out value);

                        if (value == 1)
                            chkCicloBorrarFichero.Checked = true;
                        else
                            chkCicloBorrarFichero.Checked = false;

                        chkComunicarBalSel.Visible = true;
                        // An integer 1 matches the string check. Otherwise Convert.ToBoolean
                        // decides, giving true for a bit column holding true and false for an
                        // integer 0.
                        if (Convert.ToString(dtbConfig.Rows[0]["ImportarBalanzasSeleccionadas"]) == "1" || Convert.ToBoolean(dtbConfig.Rows[0]["ImportarBalanzasSeleccionadas"]))
                            chkComunicarBalSel.Checked = true;
                        else
                            chkComunicarBalSel.Checked = false;
                        
                        chkRegistrosPorMaestra.Visible = true;
                        if (Convert.ToString(dtbConfig.Rows[0]["EnviarRegistrosPorMaestra"]) == "1" || Convert.ToBoolean(dtbConfig.Rows[0]["EnviarRegistrosPorMaestra"]))
                            chkRegistrosPorMaestra.Checked = true;
                        else
                            chkRegistrosPorMaestra.Checked = false;
                    }
                    else
                    {
                        chkCicloBorrarFichero.Visible = false;
                        chkComunicarBalSel.Visible = false;
                        chkRegistrosPorMaestra.Visible = false;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Se inicializan los eventos entre controles.
        /// </summary>
        private void CargarEventos()
        {
            try
            {
                // The pickers and checkboxes are already wired to ControlModificado by the
                // designer, so these lines add second subscriptions; the option buttons get theirs
                // only here.
                dtpHoraDesde.ValueChanged += new EventHandler(ControlModificado);
                dtpHoraHasta.ValueChanged += new EventHandler(ControlModificado);
                optTodoElDia.CheckedChanged += new EventHandler(ControlModificado);
                optRangoHoras.CheckedChanged += new EventHandler(ControlModificado);
                if (!CommonClasses.Globales.CS_1000)
                {
                    chkCicloBorrarFichero.CheckedChanged += new EventHandler(ControlModificado);
                    chkComunicarBalSel.CheckedChanged += new EventHandler(ControlModificado);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Guardará la configuración de todos los parámetros
        /// </summary>
        private void Guardar()
        {
            try
            {
                //Primero todos los horarios
                if (modificado)
                {
                    // Both stay null when all day is chosen, and CargarPantalla reads an empty
                    // HoraInicio back as all day. For a range, the full picker values, today's
                    // date included, are passed to the manager.
                    object horaInicio = null;
                    object horaFin = null;

                    if (optRangoHoras.Checked)
                    {
                        horaInicio = dtpHoraDesde.Value;
                        horaFin = dtpHoraHasta.Value;
                    }

                    if (dsm == null)
                        dsm = new DataDesignManager(conexion);

                    // Checkbox states go to the manager as 0 or 1, the same values CargarPantalla
                    // reads back. With CS_1000, only the times are saved, through the two-argument
                    // overload.
                    if (!CommonClasses.Globales.CS_1000)
                    {
                        int cicloCompleto = 0;
                        if (chkCicloBorrarFichero.Checked)
                            cicloCompleto = 1;

                        int importarBalanzasVinculadas = 0;
                        if (chkComunicarBalSel.Checked)
                            importarBalanzasVinculadas = 1;

                        int registrosPorMaestra = 0;
                        if (chkRegistrosPorMaestra.Checked)
                            registrosPorMaestra = 1;

                        dsm.GuardaConfiguracionImportacion(horaInicio, horaFin, cicloCompleto, importarBalanzasVinculadas, registrosPorMaestra);
                    }
                    else
                        dsm.GuardaConfiguracionImportacion(horaInicio, horaFin);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cuando la opción de todo el día esté habilitada, el resto de fechas se deshabilitarán
        /// y se podrá seleccionar fechas sólo cuando la opción de rango de fechas esté habilitada
        /// </summary>
        private void HabilitarRangoFechas(bool habilita)
        {
            // Only the pickers change, so the option buttons stay usable and the user can switch
            // back.
            dtpHoraDesde.Enabled = habilita;
            dtpHoraHasta.Enabled = habilita;
        }
        #endregion
    }
}
