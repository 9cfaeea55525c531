/*
 * Loads the export schedule rows and the single general settings row from the database, shows them
 * in a grid and a set of option controls, and writes them back when the user accepts. Load fills
 * the shared DataTable that the grid edits in place and that Guardar later walks row by row. Every
 * control event raises the modified flag. Load clears that flag at the end, and the flag gates
 * both saving and the close prompt. Accepting saves first, then asks DataDesignManager to
 * regenerate exports and notify, then closes.
 */
namespace DORROREL
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmConfiguracionExportacion
    {
        /// <summary>
        /// Set by every edit handler, cleared at the end of load and after a successful accept;
        /// Guardar does nothing while it is false.
        /// </summary>
        private bool modificado;
        /// <summary>
        /// Created on the first accept from the connection opened in load, then reused.
        /// </summary>
        private DataDesignManager dsm;
        private IDbConnection conexion;
        /// <summary>
        /// The same table instance is the grid's data source, so grid edits land here and Guardar
        /// reads them from it.
        /// </summary>
        private DataTable dtHorasExportacion;

        public bool Modificado
        {
            get { return modificado; }
            set { modificado = value; }
        }

        public FrmConfiguracionExportacion()
        {
            InitializeComponent();
        }

        private void FrmConfiguracionExportacion_Load(object sender, EventArgs e)
        {
            try
            {
                TraducirPantalla();
                dtHorasExportacion = CargarHorasExportacion();
                grdDatos.DataSource = dtHorasExportacion;

                // Any row with a time makes this true, but the value only survives when the
                // general table has no rows; otherwise the stored tipoExportacion replaces it.
                bool exportacionProgramada = false;
                foreach (DataRow fila in dtHorasExportacion.Rows)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(fila["Hora"])))
                    {
                        exportacionProgramada = true;
                        break;
                    }
                }

                conexion = GeneralIntegration.AccesoDatosGenerico.CreateConnection(GeneralIntegration.AccesoDatosGenerico.Connection);
                string consulta = "SELECT * FROM dat_exportacion_parametros_general";
                DataTable general = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(GeneralIntegration.AccesoDatosGenerico.Connection, consulta).Tables[0];

                if (general.Rows.Count > 0)
                {
                    DataRow parametros = general.Rows[0];

                    // Accepts the column as a number or a boolean: 1 or true means scheduled. A 2
                    // fails the first test, but Convert.ToBoolean(2) is true, so it also counts as
                    // scheduled. A 0 gives continuous.
                    if (Convert.ToInt32(parametros["tipoExportacion"]) == 1 || Convert.ToBoolean(parametros["tipoExportacion"]))
                    {
                        exportacionProgramada = true;
                    }
                    else
                    {
                        exportacionProgramada = false;
                    }

                    // When CS_1000 is set, the selected-scales checkbox is loaded but hidden,
                    // since Guardar still writes its Checked state.
                    if (!CommonClasses.Globales.CS_1000)
                    {
                        if (Convert.ToInt32(parametros["ExportarBalanzasSeleccionadas"]) == 1 || Convert.ToBoolean(parametros["ExportarBalanzasSeleccionadas"]))
                        {
                            chkComunicarBalSel.Checked = true;
                        }
                        else
                        {
                            chkComunicarBalSel.Checked = false;
                        }
                    }
                    else
                    {
                        chkComunicarBalSel.Checked = Convert.ToInt32(parametros["ExportarBalanzasSeleccionadas"]) == 1 || Convert.ToBoolean(parametros["ExportarBalanzasSeleccionadas"]);
                        chkComunicarBalSel.Visible = false;
                    }

                    // Only an exact 1 checks this; a boolean true also converts to 1.
                    if (Convert.ToInt32(parametros["FinDia"]) == 1)
                    {
                        chkFinDia.Checked = true;
                    }
                    else
                    {
                        chkFinDia.Checked = false;
                    }

                    DateTime ahora = DateTime.Now;
                    if (!string.IsNullOrEmpty(Convert.ToString(parametros["HoraFinDia"])))
                    {
                        // Only hours and minutes of the stored value are kept, placed on today's
                        // date: a stored 22:45:30 shows as today at 22:45:00.
                        TimeSpan horaFinDia = Convert.ToDateTime(parametros["HoraFinDia"]).TimeOfDay;
                        dtpHoraFinDia.Value = new DateTime(ahora.Year, ahora.Month, ahora.Day, horaFinDia.Hours, horaFinDia.Minutes, 0);
                    }
                    else
                    {
                        // With no stored time, the picker falls back to 23:00 today.
                        dtpHoraFinDia.Value = new DateTime(ahora.Year, ahora.Month, ahora.Day, 23, 0, 0);
                    }
                }
                else
                {
                    if (CommonClasses.Globales.CS_1000)
                    {
                        chkComunicarBalSel.Visible = false;
                    }
                    else
                    {
                        chkComunicarBalSel.Checked = false;
                    }
                    chkFinDia.Checked = false;
                }

                // These assignments, like the checkbox and picker ones above, can fire the change
                // handlers, so the flag is cleared afterwards to start the form unmodified.
                optExportacion.Checked = exportacionProgramada;
                optExportacionContinua.Checked = !exportacionProgramada;
                modificado = false;
            }
            catch (Exception ex)
            {
                // Errors from translation or queries are only shown; the form stays open with
                // whatever loaded before the failure.
                CustomMessageBox.Show(ex.Message, CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing changed, the button just closes, without touching the database or
                // the export file.
                if (modificado)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The database is written before export generation and the running-service
                    // notice are requested.
                    Guardar();
                    if (dsm == null)
                    {
                        dsm = new DataDesignManager(conexion);
                    }
                    dsm.GenerarXMLExportaciones(-1);
                    dsm.AvisarSiRGIRunning();
                    modificado = false;
                    this.Cursor = Cursors.Default;
                    CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("DatosInsertadosCorrectamente"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                CustomMessageBox.Show(ex.Message, CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void btnClose_Click(object sender, EventArgs e)
        {
            // Answering Yes to the lost-changes prompt closes without saving. Answering No saves
            // through Guardar and keeps the form open, leaving the modified flag set.
            if (modificado)
            {
                if (CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("SePerderanLosCambios"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    Close();
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    Guardar();
                }
                catch (Exception ex)
                {
                    CustomMessageBox.Show(ex.Message, CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.Cursor = Cursors.Default;
                return;
            }
            Close();
        }

        /// <summary>
        /// Fires for any cell edit in the schedule grid, before the value is committed.
        /// </summary>
        private void grvDatos_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            Modificado = true;
        }

        private void optExportacion_CheckedChanged(object sender, EventArgs e)
        {
            Modificado = true;
            // Runs for both the checked and unchecked transitions of this radio, so the grid is
            // editable only while scheduled export is selected.
            grdDatos.Enabled = ((RadioButton)sender).Checked;
        }

        private void optExportacionContinua_CheckedChanged(object sender, EventArgs e)
        {
            Modificado = true;
        }

        private void chkComunicarBalSel_CheckedChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void chkFinDia_CheckedChanged(object sender, EventArgs e)
        {
            modificado = true;
            // The designer starts the picker disabled; from then on it follows this checkbox.
            dtpHoraFinDia.Enabled = ((CheckBox)sender).Checked;
        }

        private void dtpHoraFinDia_ValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void TraducirPantalla()
        {
            lblTitulo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("ConfiguracionGeneralExportacion");
            lblExportacion.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("TimesConfiguration");
            optExportacion.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("ActivarExportacion");
            optExportacionContinua.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("ActivarExportacionContinua");
            gcIndice.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("Programacion");
            gcHora.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("Hora");

            string textoComunicar = CommonClasses.AccesoMensajes.ObtenerTraduccion("ComunicarExportacionBalSel");
            // For Valrorex, the literal DFS in the translated text is replaced by the configured
            // DFS_Valrorex value.
            if (CommonClasses.Globales.EsValrorex)
            {
                textoComunicar = textoComunicar.Replace("DFS", CommonClasses.Globales.DFS_Valrorex);
            }
            chkComunicarBalSel.Text = textoComunicar;
            chkFinDia.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("RealizarFinDia") + ":";
        }

        private DataTable CargarHorasExportacion()
        {
            // Returns all schedule rows; the grid shows them and Guardar updates each one by
            // IdParametro.
            string consulta = "SELECT * FROM dat_exportacion_parametros";
            return GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(GeneralIntegration.AccesoDatosGenerico.Connection, consulta).Tables[0];
        }

        private void Guardar()
        {
            // Repeats the callers' check, so an unmodified form never issues updates.
            if (modificado)
            {
                string consulta = string.Empty;
                IDbCommand comando = null;

                // Every row is updated whether or not it was edited, with a new command built for
                // each row.
                foreach (DataRow fila in dtHorasExportacion.Rows)
                {
                    consulta = "UPDATE dat_exportacion_parametros SET Hora = ?Hora WHERE IdParametro = ?IdParametro";
                    comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(GeneralIntegration.AccesoDatosGenerico.Connection, consulta);
                    GeneralIntegration.AccesoDatosGenerico.LimpiarParametros(comando);
                    int idParametro = Convert.ToInt32(fila["IdParametro"]);
                    // A DBNull Hora converts to an empty string and is stored as null, clearing
                    // that slot.
                    if (!string.IsNullOrEmpty(Convert.ToString(fila["Hora"])))
                    {
                        GeneralIntegration.AccesoDatosGenerico.AddParametro(comando, "Hora", Convert.ToDateTime(fila["Hora"]));
                    }
                    else
                    {
                        GeneralIntegration.AccesoDatosGenerico.AddParametro(comando, "Hora", null);
                    }
                    GeneralIntegration.AccesoDatosGenerico.AddParametro(comando, "IdParametro", idParametro);
                    comando.ExecuteNonQuery();
                    comando.Dispose();
                }

                // There is no WHERE clause, so every row of the general table gets these values,
                // while load only reads the first.
                consulta = "UPDATE dat_exportacion_parametros_general SET ExportarBalanzasSeleccionadas = ?ExportarBalanzasSeleccionadas, tipoExportacion = ?tipoExportacion, FinDia = ?FinDia, HoraFinDia = ?HoraFinDia";
                comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(GeneralIntegration.AccesoDatosGenerico.Connection, consulta);
                GeneralIntegration.AccesoDatosGenerico.LimpiarParametros(comando);

                // Checkbox and radio states map to 1 or 0. For example, selected scales on,
                // scheduled export and no end of day give 1, 1, 0.
                int exportarBalanzasSeleccionadas = chkComunicarBalSel.Checked ? 1 : 0;
                int tipoExportacion = optExportacion.Checked ? 1 : 0;
                int finDia = chkFinDia.Checked ? 1 : 0;

                GeneralIntegration.AccesoDatosGenerico.AddParametro(comando, "ExportarBalanzasSeleccionadas", exportarBalanzasSeleccionadas);
                GeneralIntegration.AccesoDatosGenerico.AddParametro(comando, "tipoExportacion", tipoExportacion);
                GeneralIntegration.AccesoDatosGenerico.AddParametro(comando, "FinDia", finDia);
                // The picker's full value, including today's date, is saved even when end of day
                // is off.
                GeneralIntegration.AccesoDatosGenerico.AddParametro(comando, "HoraFinDia", dtpHoraFinDia.Value);
                comando.ExecuteNonQuery();
            }
        }
    }
}
