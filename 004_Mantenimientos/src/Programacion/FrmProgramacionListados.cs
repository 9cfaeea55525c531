/*
 * Edits one scheduled report export as a detail screen over the base form's dataset, table and
 * grid. The dat_programacion columns (code, name, run time, repetition, weekday flags) are written
 * through adapter commands built here. The chosen report, the export path and a text filter are
 * stored in a separate dat_programacion_balanzas row that OtrasInserciones writes and
 * OtrosBorrados removes. That filter is built from the checked scales, the optional date range and
 * the per-report combos, and CargarOtrosDatosEspeciales parses the same text back into the
 * controls, so the builder and the parser must keep the same format. The modificado flag, raised
 * by the editing handlers and cleared after loading, decides whether cancelling asks for
 * confirmation. rutaFicheroOriginal, chkDefectoProcesado and lblformatoNombreFichero work together
 * to add or strip a file-name prefix, and a successful accept reports the schedule to
 * FrmProgramacionComs.GrabarActualizacionScheduler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SchedulerComs;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using DevExpress.XtraEditors.DXErrorProvider;
using Mantenimientos.Listados;
using System.Data.SqlClient;
using SolmeZo;
using GarbeLor;

namespace Mantenimientos.Programacion
{
    using Programacion = SchedulerComs.Programacion;

    /// <summary>
    /// Detail form that overrides the frmHijoDetalle hooks. Only code, name and repetition are
    /// bound to the table; time, weekdays, path, report and filter are copied into the controls and
    /// written back by hand.
    /// </summary>
    public class FrmProgramacionListados : frmHijoDetalle
    {
        /// <summary>
        /// Set to true by every editing event handler in this form and cleared at the end of
        /// CargarOtrosDatosEspeciales. bCancelar_Click reads it to decide whether the user may have
        /// unsaved work.
        /// </summary>
        private bool modificado;
        /// <summary>
        /// Copy of the base AceptarCorrecto result, taken right after the base accept handler runs.
        /// The public property lets the caller check whether the last accept succeeded.
        /// </summary>
        private bool aceptarCorrectoListados = false;

        // Cambio nombre fichero.
        private string rutaFicheroOriginal = string.Empty;

        #region Campos públicos

        /// <summary>
        /// Returns the raw text of the code box, so before validation it may be empty or not
        /// numeric.
        /// </summary>
        public string IdProgramacion
        {
            get { return txtCodigo.Text; }
        }
        public bool AceptarCorrectoListados
        {
            get { return aceptarCorrectoListados; }
            set { aceptarCorrectoListados = value; }
        }

        #endregion

        /// <summary>
        /// Parameterless constructor that only builds the controls. The filter groups and weekday
        /// panels keep their designer visibility.
        /// </summary>
        public FrmProgramacionListados()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor. Operacion is the mode string the rest of the form compares against
        /// ("Alta", "Modificacion", "Baja", "Copiar", "Duplicar"). Both weekday panels and all five
        /// filter groups start hidden; cboRepeticion_SelectedIndexChanged and
        /// cboListado_SelectedIndexChanged show the ones that apply.
        /// </summary>
        public FrmProgramacionListados(string Operacion, DataSet ds, DbDataAdapter da, string tabla, GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();

            pnlCheckSemana.Visible = false;
            pnlComboSemana.Visible = false;


            gbFiltroDetalleTickets.Visible = false;
            gbFiltroFormaPago.Visible = false;
            gbFiltroArticuloBalanza.Visible = false;
            gbFiltroVentaArticulo.Visible = false;
            gbFiltroVentaVendedor.Visible = false;
        }

        #region Implementación clase base

        /// <summary>
        /// Sets every caption from translation keys, adding the "dosPuntos" translation to field
        /// labels. The checkbox and radio button for each weekday use the same key, so the daily
        /// panel and the weekly panel read alike.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            // The title joins the schedule title and the word for listings with " - ".
            lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_programacion_Titulo") + " - " + GarbeLor.AccesoMensajes.ObtenerTraduccion("listados");

            // Labels
            lblCodigo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_programacion_IdProgramacion") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNombre.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("nombre") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPath.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("rutaExportacion") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");

            chkDefectoProcesado.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("defecto"); // Cambio nombre fichero.

            lblHora.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("horaExportacion") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFecha.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("fechaExportacion") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblRepeticion.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblAcciones.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Acciones");
            lblBalanzas.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // GroupBox Detalle Tickets
            gbFiltroDetalleTickets.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Filtros");
            lblVendedores.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ListaGruposVendedores");

            // GroupBox detalle formas pago
            gbFiltroFormaPago.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Filtros");
            lblFormaPago.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuFormaPago");

            // GroupBox artículos por balanza
            gbFiltroArticuloBalanza.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Filtros");
            cbFiltroSoloGrupos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("soloGrupos");

            // GroupBox venta artículos
            gbFiltroVentaArticulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Filtros");
            lblSecciones.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ListaSecciones");
            lblArticulos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Articulos");

            // GroupBox Venta vendedores
            gbFiltroVentaVendedor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Filtros");
            lblSeccionesVendedor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ListaSecciones");
            lblVendedoresVentasVendedor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ListaGruposVendedores");

            //Check Semana
            cbL.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Lunes");
            rbL.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Lunes");

            cbM.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Martes");
            rbM.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Martes");

            cbX.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Miercoles");
            rbX.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Miercoles");

            cbJ.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Jueves");
            rbJ.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Jueves");

            cbV.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Viernes");
            rbV.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Viernes");

            cbS.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Sabado");
            rbS.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Sabado");

            cbD.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Domingo");
            rbD.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Domingo");

            // GroupBox Raiting
            lblFechaIni.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaInicio");
            lblFechaFin.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaFin");
        }
        /// <summary>
        /// Creates the BindingSource over the screen table. Only three columns are bound; the
        /// remaining fields are filled and saved by hand because they need conversion or live in
        /// another table.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            txtCodigo.DataBindings.Add("Text", bmb, "IdProgramacion");
            txtNombre.DataBindings.Add("Text", bmb, "NombreProgramacion");
            
            // SelectedValue binding depends on ValueMember "IdRepeticion", which CargarOtrosDatos
            // sets when it fills the combo.
            cboRepeticion.DataBindings.Add("SelectedValue", bmb, "Repeticion");
        }

        /// <summary>
        /// Fills every lookup control. Each checked combo ends with CheckAll, so a new schedule
        /// starts with every item selected, and CargarOtrosDatosEspeciales later unchecks and
        /// rechecks items from a saved filter.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            // The date picker shows dates in the current culture's short date pattern.
            dtpFecha.CustomFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;

            // Loads the scale tree. The rest of the form expects top-level nodes whose child nodes
            // carry a DataRow in Tag with IdEmpresa, IdTienda and IdBalanza columns.
            scalesTreeList.CargarArbolBalanzas(true, true, string.Empty);

            // In-memory table for the repetition combo, with an Int32 id column and a translated
            // description. Four options are offered: daily, weekly, monthly and a specific date.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("IdRepeticion", typeof(Int32)));
            dt.Columns.Add(new DataColumn("Descripcion", typeof(string)));

            DataRow dr = dt.NewRow();
            // The enum value is converted to a number so it can be stored in the Int32 column and
            // later compared with the stored Repeticion value.
            dr["IdRepeticion"] = Convert.ToInt16(Programacion.REPETICIONLISTADOS.DIARIA);
            dr["Descripcion"] = GarbeLor.AccesoMensajes.ObtenerTraduccion("Diaria");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdRepeticion"] = Convert.ToInt16(Programacion.REPETICIONLISTADOS.SEMANAL);
            dr["Descripcion"] = GarbeLor.AccesoMensajes.ObtenerTraduccion("Semanal");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdRepeticion"] = Convert.ToInt16(Programacion.REPETICIONLISTADOS.MENSUAL);
            dr["Descripcion"] = GarbeLor.AccesoMensajes.ObtenerTraduccion("Mensual");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdRepeticion"] = Convert.ToInt16(Programacion.REPETICIONLISTADOS.ESPECIFICA);
            dr["Descripcion"] = GarbeLor.AccesoMensajes.ObtenerTraduccion("Especifica");
            dt.Rows.Add(dr);

            cboRepeticion.DataSource = dt;
            cboRepeticion.ValueMember = "IdRepeticion";
            cboRepeticion.DisplayMember = "Descripcion";

            // First row of this list is a placeholder with a DBNull IdAccion; ValidarDatos rejects
            // it and cboListado_SelectedIndexChanged ignores index 0.
            cboListado.DataSource = GenerarTablaListados();
            cboListado.ValueMember = "IdAccion";
            cboListado.DisplayMember = "Descripcion";

            // ObtenerVendedores runs again for the second vendor combo below, so each combo has
            // its own DataTable.
            cboFiltroVendedor.Properties.DataSource = ObtenerVendedores();
            cboFiltroVendedor.Properties.DisplayMember = "Nombre";
            cboFiltroVendedor.Properties.ValueMember = "IdVendedor";
            cboFiltroVendedor.CheckAll();

            // Payment methods come from a fixed in-memory list, not the database.
            cboFormaPago.Properties.DataSource = ObtenerFormasPago();
            cboFormaPago.Properties.DisplayMember = "Descripcion";
            cboFormaPago.Properties.ValueMember = "IdFormaPago";
            cboFormaPago.CheckAll();
            
            // Foarmulario venta por articulos
            cboFiltroSeccionesVentaArticulo.Properties.DataSource = ObtenerSecciones();
            cboFiltroSeccionesVentaArticulo.Properties.DisplayMember = "Nombre";
            cboFiltroSeccionesVentaArticulo.Properties.ValueMember = "IdSeccion";
            cboFiltroSeccionesVentaArticulo.CheckAll();

            cboFiltroArticulos.Properties.DataSource = ObtenerArticulos();
            cboFiltroArticulos.Properties.DisplayMember = "Descripcion";
            cboFiltroArticulos.Properties.ValueMember = "IdArticulo";
            cboFiltroArticulos.CheckAll();

            //Formulario venta Articulos por vendedor
            cboVendedoresVentasVendedor.Properties.DataSource = ObtenerVendedores();
            cboVendedoresVentasVendedor.Properties.DisplayMember = "Nombre";
            cboVendedoresVentasVendedor.Properties.ValueMember = "IdVendedor";
            cboVendedoresVentasVendedor.CheckAll();

            cboSeccionesVendedor.Properties.DataSource = ObtenerSecciones();
            cboSeccionesVendedor.Properties.DisplayMember = "Nombre";
            cboSeccionesVendedor.Properties.ValueMember = "IdSeccion";
            cboSeccionesVendedor.CheckAll();
        }
        /// <summary>
        /// Loads the unbound fields for any mode other than "Alta" when a current row exists. The
        /// screen table row must carry FicheroExportacion, IdAccion and Filtro besides the
        /// dat_programacion columns.
        /// </summary>
        public override void CargarOtrosDatosEspeciales()
        {
            if (OperacionPantalla != "Alta" && filaActualPantalla >= 0)
            {
                // The stored path is kept in rutaFicheroOriginal too, because RutaFichero rebuilds
                // the path from that field. A stored name that already contains the prefix is
                // therefore not prefixed twice.
                txtPath.Text = dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["FicheroExportacion"].ToString();
                rutaFicheroOriginal = txtPath.Text;

                // The export button's image marks the chosen file type. btnAbrirRuta_Click later
                // compares image references to pick the dialog filter, so the image has to be the
                // same object as the one on the matching menu button.
                if (txtPath.Text.EndsWith(".pdf"))
                {
                    btnExportar.Image = btnPdf.Image;
                }
                else if (txtPath.Text.EndsWith(".xls"))
                {
                    btnExportar.Image = btnXls.Image;
                }
                else if (txtPath.Text.EndsWith(".rtf"))
                {
                    btnExportar.Image = btnRtf.Image;
                }
                else if (txtPath.Text.EndsWith(".txt"))
                {
                    btnExportar.Image = btnTxt.Image;
                }


                // If Fecha cannot be parsed, the time editor keeps its value and dtProgramacion
                // stays DateTime.MinValue, which is what the specific-date branch would then put
                // in the date picker.
                DateTime dtProgramacion = DateTime.MinValue;

                if (DateTime.TryParse(Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Fecha"]), out dtProgramacion))
                {
                    timeEdit.Time = dtProgramacion;
                }

                //Cargo las opciones de repetición
                int repeticion = 0;

                // A value that cannot be parsed becomes 0. Any value other than the daily and
                // specific ids goes to the radio-button branch.
                int.TryParse(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Repeticion"].ToString(), out repeticion);

                if (repeticion == Convert.ToInt16(Programacion.REPETICIONLISTADOS.DIARIA))
                {
                    // Convert.ToBoolean on a DBNull cell throws InvalidCastException, so the
                    // weekday columns must hold values for stored schedules.
                    cbL.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Lunes"]);
                    cbM.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Martes"]);
                    cbX.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Miercoles"]);
                    cbJ.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Jueves"]);
                    cbV.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Viernes"]);
                    cbS.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Sabado"]);
                    cbD.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Domingo"]);
                }
                else if (repeticion == Convert.ToInt16(Programacion.REPETICIONLISTADOS.ESPECIFICA))
                {
                    // A specific schedule keeps its whole date in Fecha, so the date picker takes
                    // it as well as the time editor.
                    dtpFecha.Value = dtProgramacion;
                }
                else
                {
                    // The radio buttons share a panel, so checking one unchecks the others and
                    // setting false never unchecks an earlier one. With Lunes and Jueves both
                    // true, rbL is checked first and rbJ then replaces it; the last true day in
                    // Monday-to-Sunday order wins.
                    rbL.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Lunes"]);
                    rbM.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Martes"]);
                    rbX.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Miercoles"]);
                    rbJ.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Jueves"]);
                    rbV.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Viernes"]);
                    rbS.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Sabado"]);
                    rbD.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Domingo"]);
                }

                //Cargo el listado
                int idAccion = 0;
                int.TryParse(Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdAccion"]), out idAccion);
                // Setting SelectedValue changes the index and raises
                // cboListado_SelectedIndexChanged, which shows the matching filter group and sets
                // the file-name prefix label before the filter is parsed below.
                cboListado.SelectedValue = idAccion;

                // Filters without a date range start with " AND (", which OtrasInserciones writes;
                // one with a date range starts with "(start - end)" and then " AND (". The report
                // flagged as FRMLISTADOARTICULOSPORBALANZABAARIA is stored with an empty filter
                // and is excluded here.
                string filtro = Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Filtro"]);
                if (idAccion != (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA && !filtro.StartsWith(" AND"))
                {
                    // For "(Y/M/D - Y/M/D) AND (...)": fin is the index of the first ')', fecha is
                    // the text between the parentheses and filtro keeps what follows. "/" in the
                    // format string becomes the culture's date separator, so the split accepts '/'
                    // or '-'. It gives six parts such as "D " and " Y"; int.TryParse accepts the
                    // surrounding spaces. The code reads all six parts.
                    int fin = filtro.IndexOf(')');
                    string fecha = filtro.Substring(1, fin - 1);
                    filtro = filtro.Substring(fin + 1);

                    string[] parts = fecha.Split('/', '-');

                    int year = 0;

                    int month = 0;

                    int day = 0;

                    int.TryParse(parts[0], out year);
                    int.TryParse(parts[1], out month);
                    int.TryParse(parts[2], out day);

                    // Parts hold year, month and day in that order because OtrasInserciones
                    // formats with yyyy/MM/dd.
                    dtpFechaIni.Value = new DateTime(year, month, day);

                    int.TryParse(parts[3], out year);
                    int.TryParse(parts[4], out month);
                    int.TryParse(parts[5], out day);

                    dtpFechaFin.Value = new DateTime(year, month, day);
                }
                // That report is saved with an empty filter, so there are no scales to restore;
                // every top-level node is checked instead.
                if (idAccion == (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA)
                {
                    //Seleccionamos todas las balanzas
                    foreach (TreeNode node in scalesTreeList.Nodes)
                    {
                        if (!node.Checked)
                        {
                            node.Checked = true;
                        }
                    }
                }
                else
                {
                    //Primer legación después de la 2.1
                    //Obtener los balanzas seleccionadas para versiones posteriores.
                    scalesTreeList.DeschequearTodas();
                    // The case-sensitive split on lowercase " and " / " or " leaves the uppercase
                    // " AND" prefix attached. For " AND ((x.IdTienda = 2 and x.IdBalanzaMaestra =
                    // 5) or (x.IdTienda = 3 and x.IdBalanzaMaestra = 7)) " the pieces are "...
                    // IdTienda = 2", "... = 5)", "(... IdTienda = 3", "... = 7)) ". Stepping by
                    // two reads them as store/scale pairs.
                    string[] separators = { " and ", " or " };
                    string[] substrings = filtro.Split(separators, StringSplitOptions.None);
                    for (int i = 0; i < substrings.Length; i += 2)
                    {
                        int idTienda = 0;
                        int idBalanza = 0;

                        if (substrings[i].ToUpper().Contains("IdTienda".ToUpper()))
                        {
                            // Text after '=' is the store id, for example " 2"; surrounding spaces
                            // do not stop the parse.
                            int.TryParse(substrings[i].Split('=')[1], out idTienda);
                            // "IdBalanzaMaestra" and "dat_balanza.IdBalanza" both contain
                            // IdBalanza, so this matches every scale condition OtrasInserciones
                            // writes. Splitting on ')' too drops the closing parenthesis, so "...
                            // = 5)" gives " 5".
                            if (substrings[i + 1].ToUpper().Contains("IdBalanza".ToUpper()))
                            {
                                int.TryParse(substrings[i + 1].Split('=', ')')[1], out idBalanza);
                            }
                        }

                        // Only pairs with both ids above zero select a scale. Pieces that belong
                        // to the report filters appended later match neither name and are skipped.
                        if (idTienda > 0 && idBalanza > 0)
                        {
                            foreach (TreeNode node in scalesTreeList.Nodes)
                            {
                                foreach (TreeNode scale in node.Nodes)
                                {
                                    DataRow drBalanza = scale.Tag as DataRow;
                                    // int.Equals(object) is true only when the boxed cell is also
                                    // an Int32 with the same value, so the tree rows must hold
                                    // IdTienda and IdBalanza as Int32.
                                    if (Globales.IdEmpresa.Equals(drBalanza["IdEmpresa"]) && idTienda.Equals(drBalanza["IdTienda"]) && idBalanza.Equals(drBalanza["IdBalanza"]))
                                    {
                                        scale.Checked = true;
                                    }
                                }
                            }
                        }
                    }
                    

                    //Obtener los datos de los filtros por cada listado
                    switch (idAccion)
                    {
                        // Restores the vendor selection. When the filter names IdVendedor, all
                        // items are unchecked first and then only the vendors found in the
                        // conditions are checked; otherwise the CheckAll from CargarOtrosDatos
                        // stays.
                        case (int)Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS:
                            if (filtro.ToUpper().Contains("IdVendedor".ToUpper()))
                            {
                                foreach (CheckedListBoxItem item in cboFiltroVendedor.Properties.Items)
                                {
                                    item.CheckState = CheckState.Unchecked;
                                }
                                string[] separadoresCondicion = { " and ", " or " };
                                string[] condiciones = filtro.Split(separadoresCondicion, StringSplitOptions.None); ;

                                foreach (string s in condiciones)
                                {
                                    if (s.ToUpper().Contains("IdVendedor".ToUpper()))
                                    {
                                        string idVendedor = string.Empty;
                                        string[] sepVendedores = { "=" };
                                        string[] subtringVendedores = s.Split(sepVendedores, StringSplitOptions.None); ;
                                        // Takes the text after '=' and drops its last character,
                                        // so a condition such as "c.IdVendedor = 12)" yields "12".
                                        // The result is compared as a string with the item value.
                                        idVendedor = subtringVendedores[1].Substring(0, subtringVendedores[1].Length - 1).Trim();
                                        foreach (CheckedListBoxItem item in cboFiltroVendedor.Properties.Items)
                                        {
                                            if (item.Value.ToString().Equals(idVendedor))
                                            {
                                                item.CheckState = CheckState.Checked;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Same restore for payment methods, but the closing ')' is removed only
                        // when present, so both "= 3" and "= 3)" yield "3".
                        case (int)Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO:
                            if (filtro.ToUpper().Contains("IdFormaPago".ToUpper()))
                            {
                                foreach (CheckedListBoxItem item in cboFormaPago.Properties.Items)
                                {
                                    item.CheckState = CheckState.Unchecked;
                                }
                                string[] separadoresCondicion = { " and ", " or " };
                                string[] condiciones = filtro.Split(separadoresCondicion, StringSplitOptions.None); ;

                                foreach (string s in condiciones)
                                {
                                    if (s.ToUpper().Contains("IdFormaPago".ToUpper()))
                                    {
                                        string idFormaPago = string.Empty;
                                        idFormaPago = s.Split('=')[1].Trim();

                                        if (idFormaPago.EndsWith(")"))
                                        {
                                            idFormaPago = idFormaPago.Substring(0, idFormaPago.Length - 1);
                                        }

                                        foreach (CheckedListBoxItem item in cboFormaPago.Properties.Items)
                                        {
                                            if (item.Value.ToString().Equals(idFormaPago))
                                            {
                                                item.CheckState = CheckState.Checked;
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA:
                            // The saved filter holds " INNER JOIN" when only groups were wanted
                            // and " LEFT JOIN" otherwise; only the INNER case changes the
                            // checkbox.
                            if (filtro.ToUpper().Contains("INNER JOIN".ToUpper()))
                            {
                                cbFiltroSoloGrupos.Checked = true;
                            }
                            break;

                        case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO:
                            // Sections and articles are reset separately, so a filter naming only
                            // one of them leaves the other combo fully checked.
                            if (filtro.ToUpper().Contains("IdSeccion".ToUpper()) || filtro.ToUpper().Contains("IdArticulo".ToUpper()))
                            {
                                if (filtro.ToUpper().Contains("IdSeccion".ToUpper()))
                                {
                                    foreach (CheckedListBoxItem item in cboFiltroSeccionesVentaArticulo.Properties.Items)
                                    {
                                        item.CheckState = CheckState.Unchecked;
                                    }
                                }
                                if (filtro.ToUpper().Contains("IdArticulo".ToUpper()))
                                {
                                    foreach (CheckedListBoxItem item in cboFiltroArticulos.Properties.Items)
                                    {
                                        item.CheckState = CheckState.Unchecked;
                                    }
                                }

                                string[] separadoresCondicion = { " and ", " or " };
                                string[] condiciones = filtro.Split(separadoresCondicion, StringSplitOptions.None); ;

                                foreach (string s in condiciones)
                                {
                                    if (s.ToUpper().Contains("IdSeccion".ToUpper()))
                                    {
                                        string idSeccion = string.Empty;
                                        string[] separadorValor = { "=" };
                                        string[] partesCondicion = s.Split(separadorValor, StringSplitOptions.None);
                                        idSeccion = partesCondicion[1].Substring(0, partesCondicion[1].Length - 1).Trim();
                                        foreach (CheckedListBoxItem item in cboFiltroSeccionesVentaArticulo.Properties.Items)
                                        {
                                            if (item.Value.ToString().Equals(idSeccion))
                                            {
                                                item.CheckState = CheckState.Checked;
                                            }
                                        }
                                    }

                                    if (s.ToUpper().Contains("IdArticulo".ToUpper()))
                                    {
                                        string idArticulo = string.Empty;
                                        string[] separadorValor = { "=" };
                                        string[] partesCondicion = s.Split(separadorValor, StringSplitOptions.None);
                                        idArticulo = partesCondicion[1].Substring(0, partesCondicion[1].Length - 1).Trim();
                                        foreach (CheckedListBoxItem item in cboFiltroArticulos.Properties.Items)
                                        {
                                            if (item.Value.ToString().Equals(idArticulo))
                                            {
                                                item.CheckState = CheckState.Checked;
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        // Same two-list restore for the vendor-sales report, over its vendor and
                        // section combos.
                        case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR:
                            if (filtro.ToUpper().Contains("IdVendedor".ToUpper()) || filtro.ToUpper().Contains("IdSeccion".ToUpper()))
                            {
                                if (filtro.ToUpper().Contains("IdVendedor".ToUpper()))
                                {
                                    foreach (CheckedListBoxItem item in cboVendedoresVentasVendedor.Properties.Items)
                                    {
                                        item.CheckState = CheckState.Unchecked;
                                    }
                                }
                                if (filtro.ToUpper().Contains("IdSeccion".ToUpper()))
                                {
                                    foreach (CheckedListBoxItem item in cboSeccionesVendedor.Properties.Items)
                                    {
                                        item.CheckState = CheckState.Unchecked;
                                    }
                                }

                                string[] separadoresCondicion = { " and ", " or " };
                                string[] condiciones = filtro.Split(separadoresCondicion, StringSplitOptions.None); ;

                                foreach (string s in condiciones)
                                {
                                    if (s.ToUpper().Contains("IdVendedor".ToUpper()))
                                    {
                                        string idVendedor = string.Empty;
                                        string[] separadorValor = { "=" };
                                        string[] partesCondicion = s.Split(separadorValor, StringSplitOptions.None);
                                        idVendedor = partesCondicion[1].Substring(0, partesCondicion[1].Length - 1).Trim();
                                        foreach (CheckedListBoxItem item in cboVendedoresVentasVendedor.Properties.Items)
                                        {
                                            if (item.Value.ToString().Equals(idVendedor))
                                            {
                                                item.CheckState = CheckState.Checked;
                                            }
                                        }
                                    }

                                    if (s.ToUpper().Contains("IdSeccion".ToUpper()))
                                    {
                                        string idSeccion = string.Empty;
                                        string[] separadorValor = { "=" };
                                        string[] partesCondicion = s.Split(separadorValor, StringSplitOptions.None);
                                        idSeccion = partesCondicion[1].Substring(0, partesCondicion[1].Length - 1).Trim();
                                        foreach (CheckedListBoxItem item in cboSeccionesVendedor.Properties.Items)
                                        {
                                            if (item.Value.ToString().Equals(idSeccion))
                                            {
                                                item.CheckState = CheckState.Checked;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
                // The assignments above raise the change handlers, which set modificado to true;
                // clearing it here means loading a record does not count as an edit.
                modificado = false;
            }
        }
        /// <summary>
        /// In "Alta" mode, proposes the next code as the company's highest IdProgramacion plus one.
        /// With no rows the scalar converts to an empty string, the parse fails and the code is 1;
        /// a maximum of 7 gives 8. Other modes leave the code as loaded.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                switch (OperacionPantalla)
                {
                    case "Alta":

                        string ssqlCodigoSiguiente = "select max(IdProgramacion) from dat_programacion where IdEmpresa = " + Globales.IdEmpresa;                

                        object oCodigo = GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, ssqlCodigoSiguiente);

                        int iCodigo = 0;

                        if (!int.TryParse(Convert.ToString(oCodigo), out iCodigo))
                            iCodigo = 1;
                        else
                            iCodigo = iCodigo + 1;

                        txtCodigo.Text = Convert.ToString(iCodigo);

                        break;

                    default:
                        break;
                }
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Locks the key while modifying. When deleting, the time editor and the scale tree are
        /// disabled.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (OperacionPantalla)
            {
                case "Modificacion":
                    txtCodigo.Enabled = false;
                    break;

                case "Baja":
                    timeEdit.Enabled = false;
                    scalesTreeList.Enabled = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the error icons on the fields ValidarDatos can flag, so each validation starts
        /// clean.
        /// </summary>
        public override void vaciarErrores()
        {
            error.SetError(txtCodigo, string.Empty);
            error.SetError(txtNombre, string.Empty);
            error.SetError(txtPath, string.Empty);
            error.SetError(btnExportar, string.Empty);
            error.SetError(cboRepeticion, string.Empty);
            error.SetError(lblAcciones, string.Empty);
            error.SetError(dtpFecha, string.Empty);
            error.SetError(lblBalanzas, string.Empty);
            error.SetError(cboListado, string.Empty);
        }

        /// <summary>
        /// Checks the code first and returns at once if it is not an integer. The remaining checks
        /// set correcto to false without returning, but each else-if chain reports only its first
        /// failing field. The duplicate check runs on the rows already loaded in the dataset, not
        /// on the database.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool correcto = true;
            try
            {
                string smensaje = "";
                vaciarErrores();

                int codigoNumerico = 0;
                if (!int.TryParse(txtCodigo.Text, out codigoNumerico))
                {
                    smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_programacion_IdProgramacion"));
                    error.SetError(txtCodigo, smensaje);
                    txtCodigo.Focus();
                    return false;
                }

                if (Operacion == "Alta")
                {
                    // The code was parsed as an integer above, so it can be inserted into the
                    // Select expression as a number.
                    DataRow[] selection = dsPantalla.Tables[tablaPantalla].Select("IdEmpresa = " + Globales.IdEmpresa + " and IdProgramacion = " + txtCodigo.Text);
                    if (selection.Length != 0)
                    {
                        smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                        error.SetError(txtCodigo, smensaje);
                        txtCodigo.Focus();
                        correcto = false;
                    }
                }

                // All four editing modes, including copy and duplicate, need name, path, file
                // type, repetition, weekdays or date, scales and report.
                if (Operacion == "Alta" || Operacion == "Modificacion" || Operacion == "Copiar" || Operacion == "Duplicar")
                {

                    if (string.IsNullOrEmpty(txtNombre.Text))
                    {
                        smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion("nombre"));
                        error.SetError(txtNombre, smensaje);
                        txtNombre.Focus();
                        correcto = false;
                    }
                    else if (string.IsNullOrEmpty(txtPath.Text))
                    {
                        smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion("rutaFichero"));
                        error.SetError(txtPath, smensaje);
                        txtPath.Focus();
                        correcto = false;
                    }
                    else if (!txtPath.Text.EndsWith(".pdf") && !txtPath.Text.EndsWith(".xls") && !txtPath.Text.EndsWith(".rtf") && !txtPath.Text.EndsWith(".txt"))
                    {
                        smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion("tipo_fichero"));
                        error.SetError(btnExportar, smensaje);
                        btnExportar.Focus();
                        correcto = false;
                    }
                    else if (cboRepeticion.SelectedValue == null)
                    {
                        smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
                        error.SetError(cboRepeticion, smensaje);
                        cboRepeticion.Focus();
                        correcto = false;
                    }
                    else
                    {
                        bool repeticionCorrecta = true;

                        // The combo row's first column is the Int32 IdRepeticion, so the cast
                        // unboxes directly. Daily needs at least one weekday checkbox.
                        if ((int)((DataRowView)cboRepeticion.SelectedItem).Row.ItemArray[0] == Convert.ToInt16(Programacion.REPETICIONLISTADOS.DIARIA))
                        {
                            bool ok = false;
                            if (cbL.Checked)
                            {
                                ok = true;
                            }
                            if (cbM.Checked)
                            {
                                ok = true;
                            }
                            if (cbX.Checked)
                            {
                                ok = true;
                            }
                            if (cbJ.Checked)
                            {
                                ok = true;
                            }
                            if (cbV.Checked)
                            {
                                ok = true;
                            }
                            if (cbS.Checked)
                            {
                                ok = true;
                            }
                            if (cbD.Checked)
                            {
                                ok = true;
                            }

                            if (!ok)
                            {
                                smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
                                error.SetError(pnlCheckSemana, smensaje);
                                cboRepeticion.Focus();
                                correcto = false;
                                repeticionCorrecta = false;
                            }
                        }
                        else if ((int)((DataRowView)cboRepeticion.SelectedItem).Row.ItemArray[0] == Convert.ToInt16(Programacion.REPETICIONLISTADOS.SEMANAL) || (int)((DataRowView)cboRepeticion.SelectedItem).Row.ItemArray[0] == Convert.ToInt16(Programacion.REPETICIONLISTADOS.MENSUAL))
                        {
                            bool ok = false;
                            if (rbL.Checked)
                            {
                                ok = true;
                            }
                            if (rbM.Checked)
                            {
                                ok = true;
                            }
                            if (rbX.Checked)
                            {
                                ok = true;
                            }
                            if (rbJ.Checked)
                            {
                                ok = true;
                            }
                            if (rbV.Checked)
                            {
                                ok = true;
                            }
                            if (rbS.Checked)
                            {
                                ok = true;
                            }
                            if (rbD.Checked)
                            {
                                ok = true;
                            }
                            if (!ok)
                            {
                                smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
                                error.SetError(pnlComboSemana, smensaje);
                                cboRepeticion.Focus();
                                correcto = false;
                                repeticionCorrecta = false;
                            }
                        }
                        else if ((int)((DataRowView)cboRepeticion.SelectedItem).Row.ItemArray[0] == Convert.ToInt16(Programacion.REPETICIONLISTADOS.ESPECIFICA))
                        {
                            // A specific run is date plus hour and minute with zero seconds, so it
                            // must not be in the past. At 10:30:40, choosing 10:30 today gives
                            // 10:30:00, which is earlier than now and is rejected.
                            DateTime dtFechaProgramacion = new DateTime(dtpFecha.Value.Year, dtpFecha.Value.Month, dtpFecha.Value.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, 0, 0);
                            if (dtFechaProgramacion < DateTime.Now)
                            {
                                smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("ErrorFecha");
                                error.SetError(dtpFecha, smensaje);
                                cboRepeticion.Focus();
                                correcto = false;
                                repeticionCorrecta = false;
                            }
                        }

                        // The scale and report checks run only when the repetition part passed, so
                        // one click shows at most one of these errors.
                        if (repeticionCorrecta)
                        {
                            if (!scalesTreeList.CheckeadasBalanzas)
                            {
                                smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("SeleccioneBalanza");
                                error.SetError(lblBalanzas, smensaje);
                                scalesTreeList.Focus();
                                correcto = false;
                            }
                            else if (cboListado.SelectedValue == System.DBNull.Value)
                            {
                                smensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("ErrorAcciones");
                                error.SetError(lblAcciones, smensaje);
                                cboListado.Focus();
                                correcto = false;
                            }
                        }
                    }
                }
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return correcto;
        }

        /// <summary>
        /// Builds the insert for dat_programacion and assigns it to the base form's daPantalla
        /// adapter. Activa is written as 1, and the trailing SELECT returns the stored row for the
        /// adapter to refresh.
        /// </summary>
        public override void CargaInsertCommand(DbDataAdapter daPantallaa)
        {
            string sql = "INSERT INTO dat_programacion(IdEmpresa, IdProgramacion, NombreProgramacion, Fecha, Repeticion, TiempoRepeticion, Lunes, Martes, Miercoles, Jueves, Viernes, Sabado, Domingo, Activa, Operacion, Modificado, Usuario, TimeStamp) VALUES (?IdEmpresa, ?IdProgramacion, ?NombreProgramacion, ?Fecha, ?Repeticion, ?TiempoRepeticion, ?Lunes, ?Martes, ?Miercoles, ?Jueves, ?Viernes, ?Sabado, ?Domingo, 1, ?Operacion, ?Modificado, ?Usuario, ?TimeStamp); SELECT * FROM dat_programacion WHERE IdEmpresa = ?IdEmpresa AND IdProgramacion = ?IdProgramacion";

            //Adaptar la SQL al proveedor de datos seleccionado.
            sql = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

            IDbCommand dbCommand = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, sql);
            GarbeLor.AccesoDatosGenerico.LimpiarParametros(dbCommand);

            //Los parámetros deben crearse en el mismo orden que están en la SQL.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdEmpresa", Globales.IdEmpresa);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdProgramacion", txtCodigo.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "NombreProgramacion", txtNombre.Text);

            // CalculaFecha turns the repetition, weekday and time choices into the next run; it is
            // sent as text in yyyy/MM/dd HH:mm:ss.
            DateTime dt = CalculaFecha();
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Fecha", dt.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Repeticion", cboRepeticion.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TiempoRepeticion", "00:00:00");
            // The weekday flags come from the visible panel, which follows the repetition combo:
            // checkboxes for daily, radio buttons for weekly or monthly, and all false for a
            // specific date.
            if (pnlCheckSemana.Visible)
            {
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Lunes", cbL.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Martes", cbM.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Miercoles", cbX.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Jueves", cbJ.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Viernes", cbV.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Sabado", cbS.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Domingo", cbD.Checked);
            }
            else if (pnlComboSemana.Visible)
            {
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Lunes", rbL.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Martes", rbM.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Miercoles", rbX.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Jueves", rbJ.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Viernes", rbV.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Sabado", rbS.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Domingo", rbD.Checked);
            }
            else
            {
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Lunes", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Martes", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Miercoles", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Jueves", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Viernes", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Sabado", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Domingo", false);
            }

            // "A" marks the row as added; the update command writes "M". Modificado is set to 1 on
            // both.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Operacion", "A");
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Modificado", 1);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Usuario", Globales.UsuarioActual.NombreUsuario);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TimeStamp", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);

            GarbeLor.AccesoDatosGenerico.AsignarInsertCommand(daPantalla, dbCommand);
        }
        /// <summary>
        /// Builds the update of the editable dat_programacion columns by company and code, plus a
        /// SELECT of the updated row, using the same field rules as the insert.
        /// </summary>
        public override void CargaUpdateCommand(DbDataAdapter daPantallaa)
        {
            string sql = "UPDATE dat_programacion SET NombreProgramacion = ?NombreProgramacion, Fecha = ?Fecha, Repeticion = ?Repeticion, TiempoRepeticion = ?TiempoRepeticion, Lunes=?Lunes, Martes=?Martes, Miercoles=?Miercoles, Jueves=?Jueves, Viernes=?Viernes, Sabado=?Sabado, Domingo=?Domingo, Operacion = ?Operacion, Modificado = ?Modificado, Usuario = ?Usuario, TimeStamp = ?TimeStamp WHERE IdEmpresa = ?IdEmpresa and IdProgramacion = ?IdProgramacion;SELECT * FROM dat_programacion WHERE IdEmpresa = ?IdEmpresa AND IdProgramacion = ?IdProgramacion";
            //Adaptar la SQL al proveedor de datos seleccionado.
            sql = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

            IDbCommand dbCommand = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, sql);
            GarbeLor.AccesoDatosGenerico.LimpiarParametros(dbCommand);

            //Los parámetros deben crearse en el mismo orden que están en la SQL.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdEmpresa", Globales.IdEmpresa);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdProgramacion", txtCodigo.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "NombreProgramacion", txtNombre.Text);

            DateTime dt = CalculaFecha();
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Fecha", dt.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Repeticion", cboRepeticion.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TiempoRepeticion", "00:00:00");

            if (pnlCheckSemana.Visible)
            {
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Lunes", cbL.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Martes", cbM.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Miercoles", cbX.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Jueves", cbJ.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Viernes", cbV.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Sabado", cbS.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Domingo", cbD.Checked);
            }
            else if (pnlComboSemana.Visible)
            {
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Lunes", rbL.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Martes", rbM.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Miercoles", rbX.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Jueves", rbJ.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Viernes", rbV.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Sabado", rbS.Checked);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Domingo", rbD.Checked);
            }
            else
            {
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Lunes", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Martes", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Miercoles", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Jueves", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Viernes", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Sabado", false);
                GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Domingo", false);
            }

            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Operacion", "M");
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Modificado", 1);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Usuario", Globales.UsuarioActual.NombreUsuario);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TimeStamp", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);

            GarbeLor.AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, dbCommand);
        }
        /// <summary>
        /// Removes the dat_programacion row by company and code; OtrosBorrados removes the
        /// dat_programacion_balanzas rows.
        /// </summary>
        public override void CargaDeleteCommand(DbDataAdapter daPantallaa)
        {
            string sql = "DELETE FROM dat_programacion WHERE IdEmpresa = ?IdEmpresa and IdProgramacion = ?IdProgramacion";
            //Adaptar la SQL al proveedor de datos seleccionado.
            sql = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

            IDbCommand dbCommand = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, sql);
            GarbeLor.AccesoDatosGenerico.LimpiarParametros(dbCommand);

            //Los parámetros deben crearse en el mismo orden que están en la SQL.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdEmpresa", Globales.IdEmpresa);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdProgramacion", txtCodigo.Text);

            GarbeLor.AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, dbCommand);
        }

        /// <summary>
        /// Builds the filter text and inserts one dat_programacion_balanzas row. IdTienda and
        /// IdBalanza are fixed at 1 and Orden at 1; the chosen scales are recorded only as
        /// conditions inside Filtro.
        /// </summary>
        public override void OtrasInserciones()
        {
            string filtro = string.Empty;

            // The selected value is the Int32 id from the repetition table, so it unboxes to int.
            if((int)cboRepeticion.SelectedValue == (int)Programacion.REPETICIONLISTADOS.ESPECIFICA)
            {
                // Only specific-date schedules get a "(start - end)" prefix, with both dates in
                // yyyy/MM/dd.
                filtro = "(" + dtpFechaIni.Value.ToString("yyyy/MM/dd") + " - " + dtpFechaFin.Value.ToString("yyyy/MM/dd") + ")";
            }

            // This " AND (" marker is what CargarOtrosDatosEspeciales uses to tell whether a date
            // range precedes the scale conditions.
            filtro += " AND (";

            // Each checked child scale adds "(store = x and scale = y)" followed by " or ", with
            // table prefixes that depend on the report.
            foreach (TreeNode node in scalesTreeList.Nodes)
            {
                foreach (TreeNode scale in node.Nodes)
                {
                    if (scale.Checked)
                    {
                        DataRow drBalanza = scale.Tag as DataRow;
                        switch((int)cboListado.SelectedValue)
                        {
                            case (int)Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS:
                                filtro += "(dat_ticket_cabecera.IdTienda = " + drBalanza["IdTienda"] + " and dat_ticket_cabecera.IdBalanzaMaestra = " + drBalanza["IdBalanza"] + ")";
                                break;
                            case (int)Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO:
                                filtro += "(dat_ticket_forma_pago.IdTienda = " + drBalanza["IdTienda"] + " and dat_ticket_forma_pago.IdBalanzaMaestra = " + drBalanza["IdBalanza"] + ")";
                                break;
                            case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA:
                                filtro += "(dat_tienda.IdTienda = " + drBalanza["IdTienda"] + " and dat_balanza.IdBalanza = " + drBalanza["IdBalanza"] + ")";
                                break;
                            case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO:
                                filtro += "(dat_ticket_cabecera.IdTienda = " + drBalanza["IdTienda"] + " and dat_ticket_cabecera.IdBalanzaMaestra = " + drBalanza["IdBalanza"] + ")";
                                break;
                            case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR:
                                filtro += "(dat_ticket_cabecera.IdTienda = " + drBalanza["IdTienda"] + " and dat_ticket_cabecera.IdBalanzaMaestra = " + drBalanza["IdBalanza"] + ")";
                                break;
                            case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA:
                                // For that report the text is emptied, yet " or " is still
                                // appended below; the second switch clears it again.
                                filtro = string.Empty;
                                break;
                            default:
                                break;
                        }
                        filtro += " or ";
                    }
                }
            }
            // Cuts the trailing "or " of the last " or ", keeping its space, and closes the group:
            // "... AND ((a and b) or " becomes "... AND ((a and b) ) ". With no child scale
            // checked, " AND (" is cut to " AN".
            filtro = filtro.Substring(0, filtro.Length - 3);
            filtro += ") ";

            // Appends the report-specific conditions returned by FrmDetalleListado.ObtenerFiltro.
            // The parser in CargarOtrosDatosEspeciales expects them to split on " and " or " or "
            // and to read "column = value" followed by one trailing character.
            switch ((int)cboListado.SelectedValue)
            {
                case (int)Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS:
                    filtro += FrmDetalleListado.ObtenerFiltro("dat_ticket_cabecera.IdVendedor", cboFiltroVendedor);
                    break;
                case (int)Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO:
                    filtro += FrmDetalleListado.ObtenerFiltro("dat_ticket_forma_pago.IdFormaPago", cboFormaPago);
                    break;
                case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA:
                   //Formulario Artículos por balanza
                    string cadenaSelect = " LEFT JOIN";
                    if (cbFiltroSoloGrupos.Checked == true)
                    {
                         cadenaSelect = " INNER JOIN";
                    }
                    filtro += cadenaSelect;
                    break;
                case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO:
                    filtro += FrmDetalleListado.ObtenerFiltro("dat_ticket_linea.IdSeccion", cboFiltroSeccionesVentaArticulo);
                    filtro += FrmDetalleListado.ObtenerFiltro("dat_ticket_linea.IdArticulo", cboFiltroArticulos);
                    break;

               case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR:
                    filtro += FrmDetalleListado.ObtenerFiltro("dat_ticket_cabecera.IdVendedor", cboVendedoresVentasVendedor);
                    filtro += FrmDetalleListado.ObtenerFiltro("dat_ticket_linea.IdSeccion", cboSeccionesVendedor);
                    break;
               case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA:
                    filtro = string.Empty;
                    break;
                default:
                    break;
            }

            // Backslashes and single quotes are doubled so the path and filter keep their text
            // inside the quoted literals of the insert below.
            string sRutaFichero = txtPath.Text.Replace("\\", "\\\\").Replace("'", "''");
            string sFiltro = filtro.Replace("\\", "\\\\").Replace("'", "''");
            // int.Parse throws on a non-numeric code; ValidarDatos has rejected that case before
            // saving.
            int idProgramacion = int.Parse(txtCodigo.Text);
            int idAccionListado = Convert.ToInt32(cboListado.SelectedValue);
            int orden = 1;

            string sentencia = "insert into dat_programacion_balanzas (IdEmpresa, IdTienda, IdBalanza, IdProgramacion, IdAccion, Filtro, Orden, FicheroExportacion) values ( " +
                                   Globales.IdEmpresa.ToString() + ", 1, 1, " +
                                   idProgramacion.ToString() + ", " + idAccionListado.ToString() + ", '" + sFiltro + "', " + orden.ToString() + ", '" + sRutaFichero + "');";

            GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, sentencia);
        }

        /// <summary>
        /// Deletes then reinserts, so editing replaces the single dat_programacion_balanzas row
        /// instead of adding another one.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            OtrosBorrados();
            OtrasInserciones();
        }

        /// <summary>
        /// Deletes every dat_programacion_balanzas row of this company and code.
        /// </summary>
        public override void OtrosBorrados()
        {
            int idProgramacion = int.Parse(txtCodigo.Text);
            string sentencia = "delete from dat_programacion_balanzas where idEmpresa = " + Globales.IdEmpresa + " and IdProgramacion = " + idProgramacion.ToString();
            GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, sentencia);
        }

        #endregion

        #region Implementación clase frmBase
        /// <summary>
        /// Moves grid focus and selection to the previous row the helper accepts, then maps the row
        /// handle to a data-source index for the base form.
        /// </summary>
        protected override int ObtenerFilaPrevia()
        {   
            int codigo = 0;
            int.TryParse(txtCodigo.Text, out codigo);
            int rowHandlePrevio = ObtenerFilaPrevia(grvDatos.FocusedRowHandle);

            grvDatos.ClearSelection();
            grvDatos.FocusedRowHandle = rowHandlePrevio;
            grvDatos.SelectRow(rowHandlePrevio);
            filaActualPantalla = grvDatos.GetDataSourceRowIndex(rowHandlePrevio);

            return filaActualPantalla;
        }
        /// <summary>
        /// Same as ObtenerFilaPrevia, moving forward.
        /// </summary>
        protected override int ObtenerFilaSiguiente()
        {
            int codigo = 0;
            int.TryParse(txtCodigo.Text, out codigo);
            int rowHandleSiguiente = ObtenerFilaSiguiente(grvDatos.FocusedRowHandle);

            grvDatos.ClearSelection();
            grvDatos.FocusedRowHandle = rowHandleSiguiente;
            grvDatos.SelectRow(rowHandleSiguiente);
            filaActualPantalla = grvDatos.GetDataSourceRowIndex(rowHandleSiguiente);

            return filaActualPantalla;
        }
        /// <summary>
        /// Skips rows whose IdAccion is below 10. From handle 2, if row 3 has IdAccion 12 it is
        /// returned at once; if it has 4, idFila is incremented and the next row is tried. When an
        /// IdAccion cell cannot be parsed, for example past the last row, it returns idFila + 1.
        /// </summary>
        private int ObtenerFilaSiguiente(int idFila)
        {
            int filaSiguiente = grvDatos.GetNextVisibleRow(idFila);
            object idListado = grvDatos.GetRowCellValue(filaSiguiente, "IdAccion");
            int accion = 0;
            int.TryParse(Convert.ToString(idListado), out accion);
            while(accion < 10)
            {
                idFila++;
                filaSiguiente = grvDatos.GetNextVisibleRow(idFila);
                if (!int.TryParse(Convert.ToString(grvDatos.GetRowCellValue(filaSiguiente, "IdAccion")), out accion))
                {
                    filaSiguiente = idFila + 1;
                    break;
                }
            }
            return filaSiguiente;
        }

        /// <summary>
        /// Backward version of the skip above, stepping idFila down; on an unparsable cell it also
        /// returns idFila + 1.
        /// </summary>
        private int ObtenerFilaPrevia(int idFila)
        {
            int filaAnterior = grvDatos.GetPrevVisibleRow(idFila);
            object idListado = grvDatos.GetRowCellValue(filaAnterior, "IdAccion");
            int accion = 0;
            int.TryParse(Convert.ToString(idListado), out accion);
            while (accion < 10)
            {
                idFila--;
                filaAnterior = grvDatos.GetPrevVisibleRow(idFila);
                if (!int.TryParse(Convert.ToString(grvDatos.GetRowCellValue(filaAnterior, "IdAccion")), out accion))
                {
                    filaAnterior = idFila+1;
                    break;
                }
            }
            return filaAnterior;
        }
        #endregion

        /// <summary>
        /// The active flag is read before the base handler runs, while the focused row still holds
        /// its loaded values. Equals("1") is true only when the Activa cell holds the string "1".
        /// </summary>
        protected override void btnAceptar_Click(object sender, EventArgs e)
        {
            int codigo = 0;
            bool codigoValido = int.TryParse(txtCodigo.Text, out codigo);
            bool activa = codigoValido && OperacionPantalla == "Modificacion" && grvDatos.GetFocusedDataRow()["Activa"].Equals("1");
            base.btnAceptar_Click(sender, e);

            AceptarCorrectoListados = AceptarCorrecto;
            if (codigoValido && AceptarCorrecto)
            {
                // After a successful accept, adding registers the schedule with the scheduler,
                // modifying re-registers it only if it was active, and deleting sends false for
                // the same code.
                if(OperacionPantalla == "Alta")
                {
                    FrmProgramacionComs.GrabarActualizacionScheduler(true, codigo);
                }
                else if (OperacionPantalla == "Modificacion")
                {
                    if (activa)
                    {
                        FrmProgramacionComs.GrabarActualizacionScheduler(true, codigo);
                    }
                }
                else if (OperacionPantalla == "Baja")
                {
                    FrmProgramacionComs.GrabarActualizacionScheduler(false, codigo);
                }         
            }
        }
        /// <summary>
        /// For edits of an existing record, EndEdit pushes the bound fields into the row. If the
        /// row is Modified, the base cancel handles it; otherwise only unbound controls changed, so
        /// the user confirms losing changes first. New records and untouched forms go straight to
        /// the base cancel.
        /// </summary>
        protected override void bCancelar_Click(object sender, EventArgs e)
        {
            if (modificado && OperacionPantalla != "Alta")
            {
                bmb.EndEdit();
                if (((DataRowView)(bmb.Current)).Row.RowState == DataRowState.Modified)
                {
                    base.bCancelar_Click(sender, e);
                }
                else
                {
                    if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        base.bCancelar_Click(sender, e);
                    }
                }
            }
            else
            {
                base.bCancelar_Click(sender, e);
            }
        }

        //Controles
        private void scalesTreeList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            modificado = true;
        }
        /// <summary>
        /// Shows the controls for the chosen repetition: weekday checkboxes for daily, weekday
        /// radio buttons for weekly, monthly, MESES3 and MESES6, and the run date plus report date
        /// range for a specific date. Anything else, or no selection, hides them all.
        /// </summary>
        private void cboRepeticion_SelectedIndexChanged(object sender, EventArgs e)
        {
            modificado = true;
            if (cboRepeticion.SelectedIndex >= 0)
            {
                int idRepeticion = Convert.ToInt16(((DataRowView)(cboRepeticion.SelectedItem)).Row.ItemArray[0]);
                switch (idRepeticion)
                {
                    case (int)Programacion.REPETICIONLISTADOS.DIARIA:
                        pnlCheckSemana.Visible = true;
                        pnlComboSemana.Visible = false;
                        lblFecha.Visible = false;
                        dtpFecha.Visible = false;

                        lblFechaIni.Visible = false;
                        dtpFechaIni.Visible = false;
                        lblFechaFin.Visible = false;
                        dtpFechaFin.Visible = false;
                        break;
                    case (int) Programacion.REPETICIONLISTADOS.SEMANAL:
                    case (int) Programacion.REPETICIONLISTADOS.MENSUAL:
                    case (int)Programacion.REPETICIONLISTADOS.MESES3:
                    case (int)Programacion.REPETICIONLISTADOS.MESES6:
                        pnlCheckSemana.Visible = false;
                        pnlComboSemana.Visible = true;
                        lblFecha.Visible = false;
                        dtpFecha.Visible = false;

                        lblFechaIni.Visible = false;
                        dtpFechaIni.Visible = false;
                        lblFechaFin.Visible = false;
                        dtpFechaFin.Visible = false;

                        break;
                    case (int)Programacion.REPETICIONLISTADOS.ESPECIFICA:
                        pnlCheckSemana.Visible = false;
                        pnlComboSemana.Visible = false;
                        lblFecha.Visible = true;
                        dtpFecha.Visible = true;

                        lblFechaIni.Visible = true;
                        dtpFechaIni.Visible = true;
                        lblFechaFin.Visible = true;
                        dtpFechaFin.Visible = true;
                        break;
                    default:
                        pnlCheckSemana.Visible = false;
                        pnlComboSemana.Visible = false;
                        lblFecha.Visible = false;
                        dtpFecha.Visible = false;

                        lblFechaIni.Visible = false;
                        dtpFechaIni.Visible = false;
                        lblFechaFin.Visible = false;
                        dtpFechaFin.Visible = false;
                        break;
                }
            }
            else
            {
                pnlCheckSemana.Visible = false;
                pnlComboSemana.Visible = false;
                lblFecha.Visible = false;
                dtpFecha.Visible = false;

                lblFechaIni.Visible = false;
                dtpFechaIni.Visible = false;
                lblFechaFin.Visible = false;
                dtpFechaFin.Visible = false;
            }
        }
        /// <summary>
        /// Index 0 is the placeholder, so only a real report shows a filter group. Groups fed from
        /// database lists are shown only when their list has rows.
        /// </summary>
        private void cboListado_SelectedIndexChanged(object sender, EventArgs e)
        {
            modificado = true;
            if (cboListado.SelectedIndex > 0)
            {
                int idListado = Convert.ToInt16(((DataRowView)(cboListado.SelectedItem)).Row.ItemArray[0]);
                switch (idListado)
                {
                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS:
                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADOPERSONALIZADO:
                        if (((DataTable)cboFiltroVendedor.Properties.DataSource).Rows.Count <= 0)
                        {
                            gbFiltroDetalleTickets.Visible = false;
                        }
                        else
                        {
                            gbFiltroDetalleTickets.Visible = true;
                        }

                        gbFiltroFormaPago.Visible = false;
                        gbFiltroArticuloBalanza.Visible = false;
                        gbFiltroVentaArticulo.Visible = false;
                        gbFiltroVentaVendedor.Visible = false;
                        break;

                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO:
                        gbFiltroDetalleTickets.Visible = false;
                        gbFiltroFormaPago.Visible = true;
                        gbFiltroArticuloBalanza.Visible = false;
                        gbFiltroVentaArticulo.Visible = false;
                        gbFiltroVentaVendedor.Visible = false;
                        break;

                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA:
                        gbFiltroDetalleTickets.Visible = false;
                        gbFiltroFormaPago.Visible = false;
                        gbFiltroArticuloBalanza.Visible = true;
                        gbFiltroVentaArticulo.Visible = false;
                        gbFiltroVentaVendedor.Visible = false;
                        break;

                    case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO:
                        gbFiltroDetalleTickets.Visible = false;
                        gbFiltroFormaPago.Visible = false;
                        gbFiltroArticuloBalanza.Visible = false;

                        if (((DataTable)cboFiltroSeccionesVentaArticulo.Properties.DataSource).Rows.Count <= 0)
                        {
                            lblSecciones.Visible = false;
                            cboFiltroSeccionesVentaArticulo.Visible = false;
                        }
                        else
                        {
                            lblSecciones.Visible = true;
                            cboFiltroSeccionesVentaArticulo.Visible = true;
                        }

                        gbFiltroVentaArticulo.Visible = true;
                        gbFiltroVentaVendedor.Visible = false;
                        break;

                    case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR:
                        gbFiltroDetalleTickets.Visible = false;
                        gbFiltroFormaPago.Visible = false;
                        gbFiltroArticuloBalanza.Visible = false;
                        gbFiltroVentaArticulo.Visible = false;

                        if (((DataTable)cboVendedoresVentasVendedor.Properties.DataSource).Rows.Count <= 0)
                        {
                            lblVendedoresVentasVendedor.Visible = false;
                            cboVendedoresVentasVendedor.Visible = false;
                        }
                        else
                        {
                            lblVendedoresVentasVendedor.Visible = true;
                            cboVendedoresVentasVendedor.Visible = true;
                        }

                        if (((DataTable)cboSeccionesVendedor.Properties.DataSource).Rows.Count <= 0)
                        {
                            lblSeccionesVendedor.Visible = true;
                            cboSeccionesVendedor.Visible = false;
                        }
                        else
                        {
                            lblSeccionesVendedor.Visible = true;
                            cboSeccionesVendedor.Visible = true;
                        }
                        
                        // The vendor-sales group is shown only when both lists have rows;
                        // otherwise its visibility is left as it was.
                        if (((DataTable)cboVendedoresVentasVendedor.Properties.DataSource).Rows.Count > 0 && ((DataTable)cboSeccionesVendedor.Properties.DataSource).Rows.Count > 0)
                        {
                            gbFiltroVentaVendedor.Visible = true;
                        }

                        break;
                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA:
                        gbFiltroDetalleTickets.Visible = false;
                        gbFiltroFormaPago.Visible = false;
                        gbFiltroArticuloBalanza.Visible = false;
                        gbFiltroVentaArticulo.Visible = false;
                        gbFiltroVentaVendedor.Visible = false;
                        break;

                    default:
                        gbFiltroDetalleTickets.Visible = false;
                        gbFiltroFormaPago.Visible = false;
                        gbFiltroArticuloBalanza.Visible = false;
                        gbFiltroVentaArticulo.Visible = false;
                        gbFiltroVentaVendedor.Visible = false;
                        break;
                }

                // Modificado porque en el nombre de fichero del importador ponen un sufijo distinto por las extensiones (parece el nobmbre de la tabla) con lo que cuando compara el nombre, no
                //procesa el fichero. Para evitar problemas en el nombre ponemos un sufijo único.
                switch (idListado)
                {
                    // Sets the file-name prefix pattern RutaFichero adds. Removing the handler
                    // before adding it keeps one subscription however often the report changes.
                    // For the FRMLISTADOARTICULOSPORBALANZABAARIA report the handler is only
                    // removed, so the file-type menu cannot be opened.
                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS:
                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADOPERSONALIZADO:
                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO:
                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA:
                    case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO:
                    case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR:
                        lblformatoNombreFichero.Text = "yyyyMMddHHmmss_*.*"; // Cambio nombre fichero.
                        btnExportar.Click -= new EventHandler(btnExportar_Click);
                        btnExportar.Click += new EventHandler(btnExportar_Click);
                        break;
                    case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA:
                        lblformatoNombreFichero.Text = "yyyyMMdd_Tienda_HHmm_*.*";
                        btnExportar.Click -= new EventHandler(btnExportar_Click);
                        break;
                    default:
                        break;
                }

                // Re-applies the new prefix pattern to the current path.
                if (!string.IsNullOrEmpty(txtPath.Text))
                {
                    RutaFichero();
                }
            }
            else
            {
                gbFiltroDetalleTickets.Visible = false;
                gbFiltroFormaPago.Visible = false;
                gbFiltroArticuloBalanza.Visible = false;
                gbFiltroVentaArticulo.Visible = false;
                gbFiltroVentaVendedor.Visible = false;
            }
        }
        /// <summary>
        /// Toggles the file-type menu panel next to the export button.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (pnlMenuExportar.Visible)
            {
                pnlMenuExportar.Hide();
            }
            else
            {
                pnlMenuExportar.Show();
            }
        }
        /// <summary>
        /// Picks the save-dialog filter from the current export icon, or lists all types while the
        /// icon is still the default. On OK the chosen file becomes rutaFicheroOriginal and
        /// RutaFichero writes the prefixed path. The icon is then synced to the final extension,
        /// and a cancelled dialog leaves the path as it was.
        /// </summary>
        private void btnAbrirRuta_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            if (btnExportar.Image == btnPdf.Image)
            {
                sfd.Filter = "PDF (*.pdf)|*.pdf";
            }
            else if (btnExportar.Image == btnXls.Image)
            {
                sfd.Filter = "Libro de excel (*.xls)|*.xls";
            }
            else if (btnExportar.Image == btnRtf.Image)
            {
                sfd.Filter = "Formato RTF (*.rtf)|*.rtf";
            }
            else if (btnExportar.Image == btnTxt.Image)
            {
                sfd.Filter = "Texto sin formato (*.txt)|*.txt";
            }
            else
            {
            sfd.Filter = "PDF (*.pdf)|*.pdf"
                   + "|Libro de excel (*.xls)|*.xls"
                   + "|Formato RTF (*.rtf)|*.rtf" // Exportación a txt.
                   + "|Texto sin formato (*.txt)|*.txt"
                   + "| Todos los archivos (*.*)|*.*";
            }
            
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                rutaFicheroOriginal = sfd.FileName; // Cambio nombre fichero.
                RutaFichero();
            }
            if (txtPath.Text.EndsWith(".pdf"))
            {
                btnExportar.Image = btnPdf.Image;
            }
            else if (txtPath.Text.EndsWith(".xls"))
            {
                btnExportar.Image = btnXls.Image;
            }
            else if (txtPath.Text.EndsWith(".rtf"))
            {
                btnExportar.Image = btnRtf.Image;
            }
            else if (txtPath.Text.EndsWith(".txt"))
            {
                btnExportar.Image = btnTxt.Image;
            }
        }
        /// <summary>
        /// Swaps the path's extension for .pdf, or warns when no path exists yet; the icon changes
        /// in either case. The three handlers below do the same for .xls, .rtf and .txt.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPath.Text))
            {
                GarbeLor.CustomMessageBox.Show("Seleccione ruta");
            }
            else
            {
                txtPath.Text = QuitaExtension(txtPath.Text);
                txtPath.Text += ".pdf";
            }
            pnlMenuExportar.Hide();
            btnExportar.Image = btnPdf.Image;
        }
        private void btnXls_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPath.Text))
            {
                GarbeLor.CustomMessageBox.Show("Seleccione ruta");
            }
            else
            {
                txtPath.Text = QuitaExtension(txtPath.Text);
                txtPath.Text += ".xls";
            }
            pnlMenuExportar.Hide();
            btnExportar.Image = btnXls.Image;
        }
        private void btnRtf_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPath.Text))
            {
                GarbeLor.CustomMessageBox.Show("Seleccione ruta");
            }
            else
            {
                txtPath.Text = QuitaExtension(txtPath.Text);
                txtPath.Text += ".rtf";
            }
            pnlMenuExportar.Hide();
            btnExportar.Image = btnRtf.Image;
        }
        private void btnTxt_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPath.Text))
            {
                GarbeLor.CustomMessageBox.Show("Seleccione ruta");
            }
            else
            {
                txtPath.Text = QuitaExtension(txtPath.Text);
                txtPath.Text += ".txt";
            }
            pnlMenuExportar.Hide();
            btnExportar.Image = btnTxt.Image;
        }
        /// <summary>
        /// The path box is read-only and can be narrower than the path, so the tooltip shows the
        /// full text.
        /// </summary>
        private void txtPath_MouseEnter(object sender, EventArgs e)
        {
            ttMensajes.SetToolTip(txtPath, txtPath.Text);
        }
        /// <summary>
        /// This and the following handlers only mark the form as edited for bCancelar_Click.
        /// </summary>
        private void txtNombre_TextChanged(object sender, EventArgs e)
        {
            modificado = true;
        }
        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            modificado = true;
        }
        private void timeEdit_EditValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            modificado = true;
        }
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            modificado = true;
        }
        private void dtpFecha_ValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }
        private void cbo_EditValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }
        // Ctrl. para números positivos en el código.
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// Toggling the default-name option rebuilds the path with or without the prefix.
        /// </summary>
        private void chkDefectoProcesado_CheckedChanged(object sender, EventArgs e)
        {
            // Cambio nombre fichero.
            if (!string.IsNullOrEmpty(txtPath.Text))
            {
                RutaFichero();
            }
        }
        /// <summary>
        /// Strips one of the four known four-character extensions, so "informe.pdf" becomes
        /// "informe". Other or uppercase extensions are returned unchanged.
        /// </summary>
        private string QuitaExtension(string ruta)
        {
            if (ruta.EndsWith(".pdf") || ruta.EndsWith(".xls") || ruta.EndsWith(".rtf") || ruta.EndsWith(".txt"))
            {
                return ruta.Substring(0, ruta.Length - 4);
            }
            return ruta;
        }

        //Acceso a datos
        private DataTable GenerarTablaListados()
        {
            // The profile id is placed inside quotes in the SQL text rather than passed as a
            // parameter.
            string sentencia = "SELECT Accion, IdClaveTraduccion FROM sys_seg_menu WHERE IdPadre = 'Listados' AND IdPerfilSeguridad = '" + Globales.UsuarioActual.IdPerfilSeguridad + "' ORDER BY Orden ASC;";
            DataTable dt = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sentencia).Tables[0];
            DataTable dthijo = new DataTable();
            dthijo.Columns.Add(new DataColumn("IdAccion", typeof(Int32)));
            dthijo.Columns.Add(new DataColumn("Descripcion", typeof(string)));

            DataRow rowhijo = dthijo.NewRow();
            rowhijo["IdAccion"] = DBNull.Value;
            rowhijo["Descripcion"] = "----------";
            dthijo.Rows.Add(rowhijo);
            foreach (DataRow row in dt.Rows)
            {
                rowhijo = dthijo.NewRow();
                int idAccion = IdAccion(row["Accion"].ToString());
                if (idAccion > 0)
                {
                    rowhijo["IdAccion"] = idAccion;
                    rowhijo["Descripcion"] = GarbeLor.AccesoMensajes.ObtenerTraduccion(row["IdClaveTraduccion"].ToString());
                    dthijo.Rows.Add(rowhijo);
                }           
            }

            return dthijo;
        }
        /// <summary>
        /// Maps a menu action name to its report enum value; any other name gives 0, which
        /// GenerarTablaListados skips.
        /// </summary>
        private int IdAccion(string accion)
        {
            int id = 0;
            switch(accion)
            {
                case "FrmListadoDetalleTickets":
                    id = Convert.ToInt16(Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS);
                    break;
                case "FrmListadoFormasPago":
                    id = Convert.ToInt16(Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO);
                    break;
                case "FrmListadoArticulosPorBalanza":
                    id = Convert.ToInt16(Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA);
                    break;
                case "FrmVentasPorArticulo":
                    id = Convert.ToInt16(Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO);
                    break;
                case "FrmVentasPorVendedor":
                    id = Convert.ToInt16(Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR);
                    break;
                case "FrmListadoArticulosTalretia":
                    id = Convert.ToInt16(Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA);
                    break;
                default:
                    break;
            }
            return id;
        }

        /// <summary>
        /// Display text is the id, a dash and the name, for example "12-" followed by the vendor's
        /// name; the CAST is needed because CONCAT works on text.
        /// </summary>
        private DataTable ObtenerVendedores()
        {
            string sentencia = "select IdVendedor, CONCAT(CAST(IdVendedor  AS CHAR CHARACTER SET utf8), '-', Nombre) as Nombre from dat_vendedor where IdEmpresa = " + Globales.IdEmpresa;
            return GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sentencia).Tables[0];
        }
        /// <summary>
        /// Nine fixed payment methods with ids 1 to 9, each shown as the id, a dash and its
        /// translated name.
        /// </summary>
        private DataTable ObtenerFormasPago()
        {
            DataTable dt = new DataTable()
            {
                Columns = 
                {
                    {"IdFormaPago", typeof(Int16)},
                    {"Descripcion", typeof(string)},
                }
            };
            DataRow dr = dt.NewRow();
            dr["IdFormaPago"] = 1;
            dr["Descripcion"] = "1-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("contado");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdFormaPago"] = 2;
            dr["Descripcion"] = "2-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Tarjeta");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdFormaPago"] = 3;
            dr["Descripcion"] = "3-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Credito");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdFormaPago"] = 4;
            dr["Descripcion"] = "4-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("aCuenta");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdFormaPago"] = 5;
            dr["Descripcion"] = "5-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Otros");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdFormaPago"] = 6;
            dr["Descripcion"] = "6-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Prog1");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdFormaPago"] = 7;
            dr["Descripcion"] = "7-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Prog2");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdFormaPago"] = 8;
            dr["Descripcion"] = "8-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Prog3");
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["IdFormaPago"] = 9;
            dr["Descripcion"] = "9-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("Prog4");
            dt.Rows.Add(dr);

            return dt;
        }
        /// <summary>
        /// Sections of the current company, shown as "id-name".
        /// </summary>
        private DataTable ObtenerSecciones()
        {
            string sentencia = "select IdSeccion, CONCAT(CAST(IdSeccion AS CHAR CHARACTER SET utf8),'-',NombreSeccion) as Nombre from dat_seccion where IdEmpresa = " + Globales.IdEmpresa;
            return GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sentencia).Tables[0];
        }
        /// <summary>
        /// Articles of the current company, shown as "id-description".
        /// </summary>
        private DataTable ObtenerArticulos()
        {
            string sentencia = "select IdArticulo, CONCAT(CAST(IdArticulo AS CHAR CHARACTER SET utf8), '-', Descripcion) as Descripcion from dat_articulo where IdEmpresa = " + Globales.IdEmpresa;
            return GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sentencia).Tables[0];
        }

        //Métodos privados
        private DateTime CalculaFecha()
        {
            DateTime fecha = DateTime.Now;
            if (cboRepeticion.SelectedValue != null)
            {
                int idRepeticion = int.MinValue;
                int.TryParse(cboRepeticion.SelectedValue.ToString(), out idRepeticion);

                switch (idRepeticion)
                {
                    case (int)Programacion.REPETICIONLISTADOS.DIARIA:
                        fecha = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, 0, 0);
                        break;
                    case (int)Programacion.REPETICIONLISTADOS.SEMANAL:
                    case (int)Programacion.REPETICIONLISTADOS.MENSUAL:
                    case (int)Programacion.REPETICIONLISTADOS.MESES3:
                    case (int)Programacion.REPETICIONLISTADOS.MESES6:
                        DateTime d = ObtenerDia(CalculaDiaSemana());
                        fecha = new DateTime(d.Year, d.Month, d.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, 0, 0);
                        break;
                    case (int)Programacion.REPETICIONLISTADOS.ESPECIFICA:
                        DateTime fechaActual = dtpFecha.Value;
                        DateTime horaActual = timeEdit.Time;
                        fecha = new DateTime(fechaActual.Year, fechaActual.Month, fechaActual.Day, horaActual.Hour, horaActual.Minute, 0, 0);
                        break;
                }
            }
            return fecha;
        }
        /// <summary>
        /// Returns the first checked radio in Monday-to-Saturday order and falls back to Sunday, so
        /// no checked radio also means Sunday.
        /// </summary>
        private DayOfWeek CalculaDiaSemana()
        {
            if (rbL.Checked)
            {
                return DayOfWeek.Monday;
            }
            if (rbM.Checked)
            {
                return DayOfWeek.Tuesday;
            }
            if (rbX.Checked)
            {
                return DayOfWeek.Wednesday;
            }
            if (rbJ.Checked)
            {
                return DayOfWeek.Thursday;
            }
            if (rbV.Checked)
            {
                return DayOfWeek.Friday;
            }
            if (rbS.Checked)
            {
                return DayOfWeek.Saturday;
            }
            return DayOfWeek.Sunday;
        }
        /// <summary>
        /// Steps forward from today until the weekday matches, at most six days. On a Wednesday
        /// asking for Monday adds five days; asking for Wednesday returns today.
        /// </summary>
        private DateTime ObtenerDia(DayOfWeek diaSemana)
        {
            DateTime fecha = DateTime.Today;
            while (fecha.DayOfWeek != diaSemana)
            {
                fecha = fecha.AddDays(1);
            }
            return fecha;
        }

        /// <summary>
        /// Cambio nombre fichero.
        /// </summary>
        private void RutaFichero()
        {
            // The prefix is the pattern label minus its last three characters, so
            // "yyyyMMddHHmmss_*.*" gives "yyyyMMddHHmmss_". When checked, the prefix is prepended
            // to the file name unless the name already contains it; when unchecked, that many
            // characters are removed from the start of a name that contains it. The path is
            // rebuilt from rutaFicheroOriginal, not from the text box, so an extension changed
            // through the file-type menu afterwards is replaced by the stored one.
            if (chkDefectoProcesado.Checked)
            {
                string[] trozos = rutaFicheroOriginal.Split('\\', '/');
                if (!trozos[trozos.Length - 1].Contains(lblformatoNombreFichero.Text.Substring(0, lblformatoNombreFichero.Text.Length - 3)))
                {
                    trozos[trozos.Length - 1] = lblformatoNombreFichero.Text.Substring(0, lblformatoNombreFichero.Text.Length - 3) + trozos[trozos.Length - 1];
                }
                
                string ruta = string.Empty;

                for (int i = 0; i < trozos.Length; i++)
                {
                    // Parts are rejoined with backslashes, so forward slashes in the source path
                    // come back as backslashes; the extra trailing one is cut below.
                    ruta += trozos[i] + "\\";
                }

                txtPath.Text = ruta.Substring(0, ruta.Length - 1);
            }
            else
            {
                string[] trozos = rutaFicheroOriginal.Split('\\', '/');
                if (trozos[trozos.Length - 1].Contains(lblformatoNombreFichero.Text.Substring(0, lblformatoNombreFichero.Text.Length - 3)))
                {
                    trozos[trozos.Length - 1] = trozos[trozos.Length - 1].Remove(0, lblformatoNombreFichero.Text.Length-3);
                }
                
                string ruta = string.Empty;

                for (int i = 0; i < trozos.Length; i++)
                {
                    ruta += trozos[i] + "\\";
                }

                txtPath.Text = ruta.Substring(0, ruta.Length - 1);
            }
        }

        #region Designer
        ToolTip ttMensajes;
        TextBox txtNombre;
        TextBox txtCodigo;
        /// <summary>
        /// Its Int32 values drive the visibility, validation and date rules for the schedule.
        /// </summary>
        ComboBox cboRepeticion;
        Mantenimientos.Controls.CustomDate dtpFecha;
        Label lblNombre;
        Label lblRepeticion;
        Label lblFecha;
        Label lblCodigo;
        GroupBox gbxAcciones;
        ComboBox cboListado;
        Label lblAcciones;
        Label lblBalanzas;
        /// <summary>
        /// Scale tree whose checked child nodes become the store and scale conditions of the saved
        /// filter.
        /// </summary>
        GarbeLor.OtherControls.ScalesTreeList scalesTreeList;
        /// <summary>
        /// Read-only, so only the save dialog and the file-type buttons change it. MaxLength limits
        /// typing only, not text set from code.
        /// </summary>
        TextBox txtPath;
        Label lblPath;
        GarbeLor.OtherControls.ImageButton btnAbrirRuta;
        DevExpress.XtraEditors.TimeEdit timeEdit;
        GroupBox gbFiltroDetalleTickets;
        Label lblVendedores;
        protected DevExpress.XtraEditors.CheckedComboBoxEdit cboFiltroVendedor;
        GroupBox gbFiltroFormaPago;
        protected DevExpress.XtraEditors.CheckedComboBoxEdit cboFormaPago;
        Label lblFormaPago;
        GroupBox gbFiltroArticuloBalanza;
        CheckBox cbFiltroSoloGrupos;
        GroupBox gbFiltroVentaVendedor;
        protected DevExpress.XtraEditors.CheckedComboBoxEdit cboSeccionesVendedor;
        Label lblSeccionesVendedor;
        protected DevExpress.XtraEditors.CheckedComboBoxEdit cboVendedoresVentasVendedor;
        Label lblVendedoresVentasVendedor;
        GroupBox gbFiltroVentaArticulo;
        protected DevExpress.XtraEditors.CheckedComboBoxEdit cboFiltroArticulos;
        Label lblArticulos;
        protected DevExpress.XtraEditors.CheckedComboBoxEdit cboFiltroSeccionesVentaArticulo;
        Label lblSecciones;
        /// <summary>
        /// Its Image doubles as the selected file type that btnAbrirRuta_Click reads.
        /// </summary>
        protected Button btnExportar;
        Panel pnlMenuExportar;
        Button btnTxt;
        Button btnRtf;
        Button btnXls;
        Button btnPdf;
        Label lblHora;
        Mantenimientos.Controls.CustomDate dtpFechaFin;
        Label lblFechaFin;
        Mantenimientos.Controls.CustomDate dtpFechaIni;
        Label lblFechaIni;
        /// <summary>
        /// The checkbox panel for daily schedules and the radio panel for weekly or monthly ones
        /// sit at the same position; only the repetition handler decides which one shows.
        /// </summary>
        Panel pnlCheckSemana;
        CheckBox cbS;
        CheckBox cbV;
        CheckBox cbJ;
        CheckBox cbX;
        CheckBox cbM;
        CheckBox cbL;
        CheckBox cbD;
        Panel pnlComboSemana;
        RadioButton rbD;
        RadioButton rbS;
        RadioButton rbV;
        RadioButton rbJ;
        RadioButton rbX;
        RadioButton rbM;
        RadioButton rbL;
        /// <summary>
        /// Cambio nombre fichero.
        /// </summary>
        private Label lblformatoNombreFichero;

        /// <summary>
        /// Variable necesaria del Diseñador.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Checked at start, so chosen paths get the name prefix unless the user clears it.
        /// </summary>
        private CheckBox chkDefectoProcesado;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds the tooltip, then lets the base form
            // dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProgramacionListados));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lblNombre = new System.Windows.Forms.Label();
            this.lblRepeticion = new System.Windows.Forms.Label();
            this.lblFecha = new System.Windows.Forms.Label();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.gbxAcciones = new System.Windows.Forms.GroupBox();
            this.dtpFechaFin = new Mantenimientos.Controls.CustomDate();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.dtpFechaIni = new Mantenimientos.Controls.CustomDate();
            this.lblFechaIni = new System.Windows.Forms.Label();
            this.pnlMenuExportar = new System.Windows.Forms.Panel();
            this.btnTxt = new System.Windows.Forms.Button();
            this.btnRtf = new System.Windows.Forms.Button();
            this.btnXls = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.cboListado = new System.Windows.Forms.ComboBox();
            this.gbFiltroVentaVendedor = new System.Windows.Forms.GroupBox();
            this.cboSeccionesVendedor = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblSeccionesVendedor = new System.Windows.Forms.Label();
            this.cboVendedoresVentasVendedor = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblVendedoresVentasVendedor = new System.Windows.Forms.Label();
            this.gbFiltroDetalleTickets = new System.Windows.Forms.GroupBox();
            this.cboFiltroVendedor = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblVendedores = new System.Windows.Forms.Label();
            this.gbFiltroArticuloBalanza = new System.Windows.Forms.GroupBox();
            this.cbFiltroSoloGrupos = new System.Windows.Forms.CheckBox();
            this.gbFiltroVentaArticulo = new System.Windows.Forms.GroupBox();
            this.cboFiltroArticulos = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblArticulos = new System.Windows.Forms.Label();
            this.cboFiltroSeccionesVentaArticulo = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblSecciones = new System.Windows.Forms.Label();
            this.gbFiltroFormaPago = new System.Windows.Forms.GroupBox();
            this.cboFormaPago = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblFormaPago = new System.Windows.Forms.Label();
            this.lblAcciones = new System.Windows.Forms.Label();
            this.lblBalanzas = new System.Windows.Forms.Label();
            this.scalesTreeList = new GarbeLor.OtherControls.ScalesTreeList();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.cboRepeticion = new System.Windows.Forms.ComboBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnAbrirRuta = new GarbeLor.OtherControls.ImageButton();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.lblHora = new System.Windows.Forms.Label();
            this.pnlCheckSemana = new System.Windows.Forms.Panel();
            this.cbD = new System.Windows.Forms.CheckBox();
            this.cbS = new System.Windows.Forms.CheckBox();
            this.cbV = new System.Windows.Forms.CheckBox();
            this.cbJ = new System.Windows.Forms.CheckBox();
            this.cbX = new System.Windows.Forms.CheckBox();
            this.cbM = new System.Windows.Forms.CheckBox();
            this.cbL = new System.Windows.Forms.CheckBox();
            this.pnlComboSemana = new System.Windows.Forms.Panel();
            this.rbD = new System.Windows.Forms.RadioButton();
            this.rbS = new System.Windows.Forms.RadioButton();
            this.rbV = new System.Windows.Forms.RadioButton();
            this.rbJ = new System.Windows.Forms.RadioButton();
            this.rbX = new System.Windows.Forms.RadioButton();
            this.rbM = new System.Windows.Forms.RadioButton();
            this.rbL = new System.Windows.Forms.RadioButton();
            this.ttMensajes = new System.Windows.Forms.ToolTip(this.components);
            this.dtpFecha = new Mantenimientos.Controls.CustomDate();
            this.lblformatoNombreFichero = new System.Windows.Forms.Label();
            this.chkDefectoProcesado = new CheckBox(); // Cambio nombre fichero.
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.gbxAcciones.SuspendLayout();
            this.pnlMenuExportar.SuspendLayout();
            this.gbFiltroVentaVendedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSeccionesVendedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVendedoresVentasVendedor.Properties)).BeginInit();
            this.gbFiltroDetalleTickets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltroVendedor.Properties)).BeginInit();
            this.gbFiltroArticuloBalanza.SuspendLayout();
            this.gbFiltroVentaArticulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltroArticulos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltroSeccionesVentaArticulo.Properties)).BeginInit();
            this.gbFiltroFormaPago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFormaPago.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.pnlCheckSemana.SuspendLayout();
            this.pnlComboSemana.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(821, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Location = new System.Drawing.Point(0, 575);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(577, 59);
            this.lblOperacionRegistro.Size = new System.Drawing.Size(231, 19);
            // 
            // lblNombre
            // 
            this.lblNombre.AutoEllipsis = true;
            this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(12, 119);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(157, 24);
            this.lblNombre.TabIndex = 75;
            this.lblNombre.Text = "Nombre:";
            // 
            // lblRepeticion
            // 
            this.lblRepeticion.AutoEllipsis = true;
            this.lblRepeticion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepeticion.Location = new System.Drawing.Point(12, 267);
            this.lblRepeticion.Name = "lblRepeticion";
            this.lblRepeticion.Size = new System.Drawing.Size(198, 24);
            this.lblRepeticion.TabIndex = 74;
            this.lblRepeticion.Text = "Repeticion:";
            // 
            // lblFecha
            // 
            this.lblFecha.AutoEllipsis = true;
            this.lblFecha.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFecha.Location = new System.Drawing.Point(12, 302);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(212, 24);
            this.lblFecha.TabIndex = 73;
            this.lblFecha.Text = "Fecha:";
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoEllipsis = true;
            this.lblCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigo.Location = new System.Drawing.Point(12, 84);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(157, 24);
            this.lblCodigo.TabIndex = 72;
            this.lblCodigo.Text = "Código:";
            // 
            // gbxAcciones
            // 
            this.gbxAcciones.Controls.Add(this.dtpFechaFin);
            this.gbxAcciones.Controls.Add(this.lblFechaFin);
            this.gbxAcciones.Controls.Add(this.dtpFechaIni);
            this.gbxAcciones.Controls.Add(this.lblFechaIni);
            this.gbxAcciones.Controls.Add(this.pnlMenuExportar);
            this.gbxAcciones.Controls.Add(this.btnExportar);
            this.gbxAcciones.Controls.Add(this.cboListado);
            this.gbxAcciones.Controls.Add(this.gbFiltroVentaVendedor);
            this.gbxAcciones.Controls.Add(this.gbFiltroDetalleTickets);
            this.gbxAcciones.Controls.Add(this.gbFiltroArticuloBalanza);
            this.gbxAcciones.Controls.Add(this.gbFiltroVentaArticulo);
            this.gbxAcciones.Controls.Add(this.gbFiltroFormaPago);
            this.gbxAcciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gbxAcciones.Location = new System.Drawing.Point(16, 342);
            this.gbxAcciones.Name = "gbxAcciones";
            this.gbxAcciones.Size = new System.Drawing.Size(536, 227);
            this.gbxAcciones.TabIndex = 8;
            this.gbxAcciones.TabStop = false;
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.dtpFechaFin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaFin.Location = new System.Drawing.Point(139, 183);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.PosicionaArriba = true;
            this.dtpFechaFin.Size = new System.Drawing.Size(252, 20);
            this.dtpFechaFin.TabIndex = 5;
            this.dtpFechaFin.Value = new System.DateTime(((long)(0)));
            this.dtpFechaFin.ValueChanged += new Mantenimientos.Controls.CustomDate.ValueChangedEventArgs(this.dtpFecha_ValueChanged);
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoEllipsis = true;
            this.lblFechaFin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new System.Drawing.Point(11, 185);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(122, 17);
            this.lblFechaFin.TabIndex = 132;
            this.lblFechaFin.Text = "Fecha fin:";
            // 
            // dtpFechaIni
            // 
            this.dtpFechaIni.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.dtpFechaIni.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaIni.Location = new System.Drawing.Point(139, 156);
            this.dtpFechaIni.Name = "dtpFechaIni";
            this.dtpFechaIni.PosicionaArriba = true;
            this.dtpFechaIni.Size = new System.Drawing.Size(252, 21);
            this.dtpFechaIni.TabIndex = 4;
            this.dtpFechaIni.Value = new System.DateTime(((long)(0)));
            this.dtpFechaIni.ValueChanged += new Mantenimientos.Controls.CustomDate.ValueChangedEventArgs(this.dtpFecha_ValueChanged);
            // 
            // lblFechaIni
            // 
            this.lblFechaIni.AutoEllipsis = true;
            this.lblFechaIni.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaIni.Location = new System.Drawing.Point(11, 157);
            this.lblFechaIni.Name = "lblFechaIni";
            this.lblFechaIni.Size = new System.Drawing.Size(122, 18);
            this.lblFechaIni.TabIndex = 130;
            this.lblFechaIni.Text = "Fecha ini:";
            // 
            // pnlMenuExportar
            // 
            this.pnlMenuExportar.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlMenuExportar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMenuExportar.Controls.Add(this.btnTxt);
            this.pnlMenuExportar.Controls.Add(this.btnRtf);
            this.pnlMenuExportar.Controls.Add(this.btnXls);
            this.pnlMenuExportar.Controls.Add(this.btnPdf);
            this.pnlMenuExportar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMenuExportar.Location = new System.Drawing.Point(403, 27);
            this.pnlMenuExportar.Name = "pnlMenuExportar";
            this.pnlMenuExportar.Size = new System.Drawing.Size(120, 200);
            this.pnlMenuExportar.TabIndex = 2;
            this.pnlMenuExportar.Visible = false;
            // 
            // btnTxt
            // 
            this.btnTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTxt.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnTxt.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnTxt.FlatAppearance.BorderSize = 0;
            this.btnTxt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.btnTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTxt.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTxt.Image = global::Mantenimientos.Properties.Resources.file_txt;
            this.btnTxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTxt.Location = new System.Drawing.Point(0, 147);
            this.btnTxt.Name = "btnTxt";
            this.btnTxt.Size = new System.Drawing.Size(118, 49);
            this.btnTxt.TabIndex = 3;
            this.btnTxt.Text = "TXT    ";
            this.btnTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTxt.UseVisualStyleBackColor = true;
            this.btnTxt.Click += new System.EventHandler(this.btnTxt_Click);
            // 
            // btnRtf
            // 
            this.btnRtf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRtf.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRtf.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnRtf.FlatAppearance.BorderSize = 0;
            this.btnRtf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.btnRtf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRtf.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRtf.Image = global::Mantenimientos.Properties.Resources.file_rtf;
            this.btnRtf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRtf.Location = new System.Drawing.Point(0, 98);
            this.btnRtf.Name = "btnRtf";
            this.btnRtf.Size = new System.Drawing.Size(118, 49);
            this.btnRtf.TabIndex = 2;
            this.btnRtf.Text = "RTF    ";
            this.btnRtf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRtf.UseVisualStyleBackColor = true;
            this.btnRtf.Click += new System.EventHandler(this.btnRtf_Click);
            // 
            // btnXls
            // 
            this.btnXls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnXls.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnXls.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnXls.FlatAppearance.BorderSize = 0;
            this.btnXls.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.btnXls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXls.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXls.Image = global::Mantenimientos.Properties.Resources.file_xls;
            this.btnXls.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXls.Location = new System.Drawing.Point(0, 49);
            this.btnXls.Name = "btnXls";
            this.btnXls.Size = new System.Drawing.Size(118, 49);
            this.btnXls.TabIndex = 1;
            this.btnXls.Text = "XLS    ";
            this.btnXls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnXls.UseVisualStyleBackColor = true;
            this.btnXls.Click += new System.EventHandler(this.btnXls_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPdf.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPdf.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPdf.FlatAppearance.BorderSize = 0;
            this.btnPdf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.btnPdf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPdf.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPdf.Image = global::Mantenimientos.Properties.Resources.file_pdf;
            this.btnPdf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPdf.Location = new System.Drawing.Point(0, 0);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(118, 49);
            this.btnPdf.TabIndex = 0;
            this.btnPdf.Text = "PDF    ";
            this.btnPdf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Image = global::Mantenimientos.Properties.Resources.document_into;
            this.btnExportar.Location = new System.Drawing.Point(354, 27);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(49, 49);
            this.btnExportar.TabIndex = 1;
            this.btnExportar.Tag = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // cboListado
            // 
            this.cboListado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboListado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboListado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboListado.FormattingEnabled = true;
            this.cboListado.Location = new System.Drawing.Point(6, 31);
            this.cboListado.Name = "cboListado";
            this.cboListado.Size = new System.Drawing.Size(329, 26);
            this.cboListado.TabIndex = 0;
            this.cboListado.SelectedIndexChanged += new System.EventHandler(this.cboListado_SelectedIndexChanged);
            // 
            // gbFiltroVentaVendedor
            // 
            this.gbFiltroVentaVendedor.Controls.Add(this.cboSeccionesVendedor);
            this.gbFiltroVentaVendedor.Controls.Add(this.lblSeccionesVendedor);
            this.gbFiltroVentaVendedor.Controls.Add(this.cboVendedoresVentasVendedor);
            this.gbFiltroVentaVendedor.Controls.Add(this.lblVendedoresVentasVendedor);
            this.gbFiltroVentaVendedor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFiltroVentaVendedor.Location = new System.Drawing.Point(10, 69);
            this.gbFiltroVentaVendedor.Name = "gbFiltroVentaVendedor";
            this.gbFiltroVentaVendedor.Size = new System.Drawing.Size(325, 78);
            this.gbFiltroVentaVendedor.TabIndex = 94;
            this.gbFiltroVentaVendedor.TabStop = false;
            this.gbFiltroVentaVendedor.Text = "Filtro";
            // 
            // cboSeccionesVendedor
            // 
            this.cboSeccionesVendedor.EditValue = "";
            this.cboSeccionesVendedor.Location = new System.Drawing.Point(129, 44);
            this.cboSeccionesVendedor.Name = "cboSeccionesVendedor";
            this.cboSeccionesVendedor.Properties.AllowFocused = false;
            this.cboSeccionesVendedor.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboSeccionesVendedor.Properties.Appearance.Options.UseFont = true;
            this.cboSeccionesVendedor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboSeccionesVendedor.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.cboSeccionesVendedor.Properties.LookAndFeel.SkinName = "Black";
            this.cboSeccionesVendedor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboSeccionesVendedor.Size = new System.Drawing.Size(180, 22);
            this.cboSeccionesVendedor.TabIndex = 9;
            this.cboSeccionesVendedor.EditValueChanged += new System.EventHandler(this.cbo_EditValueChanged);
            // 
            // lblSeccionesVendedor
            // 
            this.lblSeccionesVendedor.AutoSize = true;
            this.lblSeccionesVendedor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeccionesVendedor.Location = new System.Drawing.Point(11, 47);
            this.lblSeccionesVendedor.Name = "lblSeccionesVendedor";
            this.lblSeccionesVendedor.Size = new System.Drawing.Size(73, 16);
            this.lblSeccionesVendedor.TabIndex = 8;
            this.lblSeccionesVendedor.Text = "Secciones";
            // 
            // cboVendedoresVentasVendedor
            // 
            this.cboVendedoresVentasVendedor.EditValue = "";
            this.cboVendedoresVentasVendedor.Location = new System.Drawing.Point(129, 13);
            this.cboVendedoresVentasVendedor.Name = "cboVendedoresVentasVendedor";
            this.cboVendedoresVentasVendedor.Properties.AllowFocused = false;
            this.cboVendedoresVentasVendedor.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cboVendedoresVentasVendedor.Properties.Appearance.Options.UseFont = true;
            this.cboVendedoresVentasVendedor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboVendedoresVentasVendedor.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.cboVendedoresVentasVendedor.Properties.LookAndFeel.SkinName = "Black";
            this.cboVendedoresVentasVendedor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboVendedoresVentasVendedor.Size = new System.Drawing.Size(180, 22);
            this.cboVendedoresVentasVendedor.TabIndex = 7;
            this.cboVendedoresVentasVendedor.EditValueChanged += new System.EventHandler(this.cbo_EditValueChanged);
            // 
            // lblVendedoresVentasVendedor
            // 
            this.lblVendedoresVentasVendedor.AutoSize = true;
            this.lblVendedoresVentasVendedor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVendedoresVentasVendedor.Location = new System.Drawing.Point(11, 16);
            this.lblVendedoresVentasVendedor.Name = "lblVendedoresVentasVendedor";
            this.lblVendedoresVentasVendedor.Size = new System.Drawing.Size(83, 16);
            this.lblVendedoresVentasVendedor.TabIndex = 0;
            this.lblVendedoresVentasVendedor.Text = "Vendedores";
            // 
            // gbFiltroDetalleTickets
            // 
            this.gbFiltroDetalleTickets.Controls.Add(this.cboFiltroVendedor);
            this.gbFiltroDetalleTickets.Controls.Add(this.lblVendedores);
            this.gbFiltroDetalleTickets.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFiltroDetalleTickets.Location = new System.Drawing.Point(10, 69);
            this.gbFiltroDetalleTickets.Name = "gbFiltroDetalleTickets";
            this.gbFiltroDetalleTickets.Size = new System.Drawing.Size(325, 78);
            this.gbFiltroDetalleTickets.TabIndex = 90;
            this.gbFiltroDetalleTickets.TabStop = false;
            this.gbFiltroDetalleTickets.Text = "Filtro";
            // 
            // cboFiltroVendedor
            // 
            this.cboFiltroVendedor.EditValue = "";
            this.cboFiltroVendedor.Location = new System.Drawing.Point(133, 26);
            this.cboFiltroVendedor.Name = "cboFiltroVendedor";
            this.cboFiltroVendedor.Properties.AllowFocused = false;
            this.cboFiltroVendedor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltroVendedor.Properties.Appearance.Options.UseFont = true;
            this.cboFiltroVendedor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboFiltroVendedor.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.cboFiltroVendedor.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltroVendedor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFiltroVendedor.Size = new System.Drawing.Size(180, 22);
            this.cboFiltroVendedor.TabIndex = 7;
            this.cboFiltroVendedor.EditValueChanged += new System.EventHandler(this.cbo_EditValueChanged);
            // 
            // lblVendedores
            // 
            this.lblVendedores.AutoSize = true;
            this.lblVendedores.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVendedores.Location = new System.Drawing.Point(15, 28);
            this.lblVendedores.Name = "lblVendedores";
            this.lblVendedores.Size = new System.Drawing.Size(83, 16);
            this.lblVendedores.TabIndex = 0;
            this.lblVendedores.Text = "Vendedores";
            // 
            // gbFiltroArticuloBalanza
            // 
            this.gbFiltroArticuloBalanza.Controls.Add(this.cbFiltroSoloGrupos);
            this.gbFiltroArticuloBalanza.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFiltroArticuloBalanza.Location = new System.Drawing.Point(10, 69);
            this.gbFiltroArticuloBalanza.Name = "gbFiltroArticuloBalanza";
            this.gbFiltroArticuloBalanza.Size = new System.Drawing.Size(325, 78);
            this.gbFiltroArticuloBalanza.TabIndex = 92;
            this.gbFiltroArticuloBalanza.TabStop = false;
            this.gbFiltroArticuloBalanza.Text = "Filtro";
            // 
            // cbFiltroSoloGrupos
            // 
            this.cbFiltroSoloGrupos.AutoSize = true;
            this.cbFiltroSoloGrupos.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFiltroSoloGrupos.Location = new System.Drawing.Point(36, 32);
            this.cbFiltroSoloGrupos.Name = "cbFiltroSoloGrupos";
            this.cbFiltroSoloGrupos.Size = new System.Drawing.Size(103, 20);
            this.cbFiltroSoloGrupos.TabIndex = 0;
            this.cbFiltroSoloGrupos.Text = "Solo grupos";
            this.cbFiltroSoloGrupos.UseVisualStyleBackColor = true;
            this.cbFiltroSoloGrupos.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // gbFiltroVentaArticulo
            // 
            this.gbFiltroVentaArticulo.Controls.Add(this.cboFiltroArticulos);
            this.gbFiltroVentaArticulo.Controls.Add(this.lblArticulos);
            this.gbFiltroVentaArticulo.Controls.Add(this.cboFiltroSeccionesVentaArticulo);
            this.gbFiltroVentaArticulo.Controls.Add(this.lblSecciones);
            this.gbFiltroVentaArticulo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFiltroVentaArticulo.Location = new System.Drawing.Point(10, 69);
            this.gbFiltroVentaArticulo.Name = "gbFiltroVentaArticulo";
            this.gbFiltroVentaArticulo.Size = new System.Drawing.Size(325, 78);
            this.gbFiltroVentaArticulo.TabIndex = 3;
            this.gbFiltroVentaArticulo.TabStop = false;
            this.gbFiltroVentaArticulo.Text = "Filtro";
            // 
            // cboFiltroArticulos
            // 
            this.cboFiltroArticulos.EditValue = "";
            this.cboFiltroArticulos.Location = new System.Drawing.Point(129, 44);
            this.cboFiltroArticulos.Name = "cboFiltroArticulos";
            this.cboFiltroArticulos.Properties.AllowFocused = false;
            this.cboFiltroArticulos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltroArticulos.Properties.Appearance.Options.UseFont = true;
            this.cboFiltroArticulos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboFiltroArticulos.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.cboFiltroArticulos.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltroArticulos.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFiltroArticulos.Size = new System.Drawing.Size(180, 22);
            this.cboFiltroArticulos.TabIndex = 1;
            this.cboFiltroArticulos.EditValueChanged += new System.EventHandler(this.cbo_EditValueChanged);
            // 
            // lblArticulos
            // 
            this.lblArticulos.AutoSize = true;
            this.lblArticulos.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArticulos.Location = new System.Drawing.Point(11, 47);
            this.lblArticulos.Name = "lblArticulos";
            this.lblArticulos.Size = new System.Drawing.Size(63, 16);
            this.lblArticulos.TabIndex = 8;
            this.lblArticulos.Text = "Artículos";
            // 
            // cboFiltroSeccionesVentaArticulo
            // 
            this.cboFiltroSeccionesVentaArticulo.EditValue = "";
            this.cboFiltroSeccionesVentaArticulo.Location = new System.Drawing.Point(129, 13);
            this.cboFiltroSeccionesVentaArticulo.Name = "cboFiltroSeccionesVentaArticulo";
            this.cboFiltroSeccionesVentaArticulo.Properties.AllowFocused = false;
            this.cboFiltroSeccionesVentaArticulo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltroSeccionesVentaArticulo.Properties.Appearance.Options.UseFont = true;
            this.cboFiltroSeccionesVentaArticulo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboFiltroSeccionesVentaArticulo.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, true)});
            this.cboFiltroSeccionesVentaArticulo.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltroSeccionesVentaArticulo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFiltroSeccionesVentaArticulo.Size = new System.Drawing.Size(180, 22);
            this.cboFiltroSeccionesVentaArticulo.TabIndex = 0;
            this.cboFiltroSeccionesVentaArticulo.EditValueChanged += new System.EventHandler(this.cbo_EditValueChanged);
            // 
            // lblSecciones
            // 
            this.lblSecciones.AutoSize = true;
            this.lblSecciones.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecciones.Location = new System.Drawing.Point(11, 16);
            this.lblSecciones.Name = "lblSecciones";
            this.lblSecciones.Size = new System.Drawing.Size(73, 16);
            this.lblSecciones.TabIndex = 0;
            this.lblSecciones.Text = "Secciones";
            // 
            // gbFiltroFormaPago
            // 
            this.gbFiltroFormaPago.Controls.Add(this.cboFormaPago);
            this.gbFiltroFormaPago.Controls.Add(this.lblFormaPago);
            this.gbFiltroFormaPago.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFiltroFormaPago.Location = new System.Drawing.Point(10, 69);
            this.gbFiltroFormaPago.Name = "gbFiltroFormaPago";
            this.gbFiltroFormaPago.Size = new System.Drawing.Size(325, 78);
            this.gbFiltroFormaPago.TabIndex = 3;
            this.gbFiltroFormaPago.TabStop = false;
            this.gbFiltroFormaPago.Text = "Filtro";
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.EditValue = "";
            this.cboFormaPago.Location = new System.Drawing.Point(145, 26);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Properties.AllowFocused = false;
            this.cboFormaPago.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFormaPago.Properties.Appearance.Options.UseFont = true;
            this.cboFormaPago.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboFormaPago.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "", null, null, true)});
            this.cboFormaPago.Properties.LookAndFeel.SkinName = "Black";
            this.cboFormaPago.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFormaPago.Size = new System.Drawing.Size(168, 22);
            this.cboFormaPago.TabIndex = 7;
            this.cboFormaPago.EditValueChanged += new System.EventHandler(this.cbo_EditValueChanged);
            // 
            // lblFormaPago
            // 
            this.lblFormaPago.AutoSize = true;
            this.lblFormaPago.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormaPago.Location = new System.Drawing.Point(15, 28);
            this.lblFormaPago.Name = "lblFormaPago";
            this.lblFormaPago.Size = new System.Drawing.Size(105, 16);
            this.lblFormaPago.TabIndex = 0;
            this.lblFormaPago.Text = "Forma de pago";
            // 
            // lblAcciones
            // 
            this.lblAcciones.AutoEllipsis = true;
            this.lblAcciones.AutoSize = true;
            this.lblAcciones.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcciones.ForeColor = System.Drawing.Color.Black;
            this.lblAcciones.Location = new System.Drawing.Point(22, 342);
            this.lblAcciones.Name = "lblAcciones";
            this.lblAcciones.Size = new System.Drawing.Size(80, 19);
            this.lblAcciones.TabIndex = 10;
            this.lblAcciones.Text = "Acciones";
            // 
            // lblBalanzas
            // 
            this.lblBalanzas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalanzas.AutoEllipsis = true;
            this.lblBalanzas.AutoSize = true;
            this.lblBalanzas.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanzas.Location = new System.Drawing.Point(573, 121);
            this.lblBalanzas.Name = "lblBalanzas";
            this.lblBalanzas.Size = new System.Drawing.Size(109, 24);
            this.lblBalanzas.TabIndex = 78;
            this.lblBalanzas.Text = "Balanzas:";
            // 
            // scalesTreeList
            // 
            this.scalesTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.scalesTreeList.CheckBoxes = true;
            this.scalesTreeList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.scalesTreeList.Indent = 27;
            this.scalesTreeList.ItemHeight = 24;
            this.scalesTreeList.Location = new System.Drawing.Point(577, 148);
            this.scalesTreeList.Name = "scalesTreeList";
            this.scalesTreeList.Size = new System.Drawing.Size(231, 298);
            this.scalesTreeList.TabIndex = 79;
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(216, 80);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(201, 32);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress); // Ctrl. para números positivos en el código.
            // 
            // txtNombre
            // 
            this.txtNombre.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtNombre.Location = new System.Drawing.Point(216, 115);
            this.txtNombre.MaxLength = 50;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(336, 32);
            this.txtNombre.TabIndex = 1;
            this.txtNombre.TextChanged += new System.EventHandler(this.txtNombre_TextChanged);
            // 
            // cboRepeticion
            // 
            this.cboRepeticion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboRepeticion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRepeticion.Font = new System.Drawing.Font("Arial", 15.75F);
            this.cboRepeticion.FormattingEnabled = true;
            this.cboRepeticion.Location = new System.Drawing.Point(216, 263);
            this.cboRepeticion.Name = "cboRepeticion";
            this.cboRepeticion.Size = new System.Drawing.Size(211, 32);
            this.cboRepeticion.TabIndex = 6;
            this.cboRepeticion.SelectedIndexChanged += new System.EventHandler(this.cboRepeticion_SelectedIndexChanged);
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPath.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtPath.Location = new System.Drawing.Point(16, 189);
            this.txtPath.MaxLength = 50;
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(498, 32);
            this.txtPath.TabIndex = 2;
            this.txtPath.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
            this.txtPath.MouseEnter += new System.EventHandler(this.txtPath_MouseEnter);
            // 
            // lblPath
            // 
            this.lblPath.AutoEllipsis = true;
            this.lblPath.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPath.Location = new System.Drawing.Point(12, 154);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(255, 24);
            this.lblPath.TabIndex = 84;
            this.lblPath.Text = "Fichero exportación:";
            // 
            // btnAbrirRuta
            // 
            this.btnAbrirRuta.BackColor = System.Drawing.Color.Transparent;
            this.btnAbrirRuta.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Verde;
            this.btnAbrirRuta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbrirRuta.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.AVISO;
            this.btnAbrirRuta.FlatAppearance.BorderSize = 0;
            this.btnAbrirRuta.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnAbrirRuta.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAbrirRuta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAbrirRuta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbrirRuta.Image = global::Mantenimientos.Properties.Resources.folder_out;
            this.btnAbrirRuta.Led = false;
            this.btnAbrirRuta.Location = new System.Drawing.Point(520, 189);
            this.btnAbrirRuta.Name = "btnAbrirRuta";
            this.btnAbrirRuta.Selectable = false;
            this.btnAbrirRuta.Size = new System.Drawing.Size(32, 32);
            this.btnAbrirRuta.TabIndex = 3;
            this.btnAbrirRuta.UseVisualStyleBackColor = true;
            this.btnAbrirRuta.Click += new System.EventHandler(this.btnAbrirRuta_Click);
            // 
            // timeEdit
            // 
            this.timeEdit.EditValue = new System.DateTime(2012, 1, 16, 0, 0, 0, 0);
            this.timeEdit.Location = new System.Drawing.Point(216, 229);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Properties.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.timeEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
            this.timeEdit.Properties.Appearance.Options.UseBackColor = true;
            this.timeEdit.Properties.Appearance.Options.UseFont = true;
            this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.timeEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.timeEdit.Properties.Mask.EditMask = "t";
            this.timeEdit.Size = new System.Drawing.Size(112, 31);
            this.timeEdit.TabIndex = 4;
            this.timeEdit.EditValueChanged += new System.EventHandler(this.timeEdit_EditValueChanged);
            // 
            // lblHora
            // 
            this.lblHora.AutoEllipsis = true;
            this.lblHora.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHora.Location = new System.Drawing.Point(12, 232);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new System.Drawing.Size(198, 24);
            this.lblHora.TabIndex = 89;
            this.lblHora.Text = "Hora:";
            // 
            // pnlCheckSemana
            // 
            this.pnlCheckSemana.Controls.Add(this.cbD);
            this.pnlCheckSemana.Controls.Add(this.cbS);
            this.pnlCheckSemana.Controls.Add(this.cbV);
            this.pnlCheckSemana.Controls.Add(this.cbJ);
            this.pnlCheckSemana.Controls.Add(this.cbX);
            this.pnlCheckSemana.Controls.Add(this.cbM);
            this.pnlCheckSemana.Controls.Add(this.cbL);
            this.pnlCheckSemana.Location = new System.Drawing.Point(436, 227);
            this.pnlCheckSemana.Name = "pnlCheckSemana";
            this.pnlCheckSemana.Size = new System.Drawing.Size(115, 126);
            this.pnlCheckSemana.TabIndex = 90;
            // 
            // cbD
            // 
            this.cbD.AutoSize = true;
            this.cbD.Location = new System.Drawing.Point(3, 105);
            this.cbD.Name = "cbD";
            this.cbD.Size = new System.Drawing.Size(32, 17);
            this.cbD.TabIndex = 6;
            this.cbD.Text = "7";
            this.cbD.UseVisualStyleBackColor = true;
            this.cbD.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // cbS
            // 
            this.cbS.AutoSize = true;
            this.cbS.Location = new System.Drawing.Point(3, 88);
            this.cbS.Name = "cbS";
            this.cbS.Size = new System.Drawing.Size(32, 17);
            this.cbS.TabIndex = 5;
            this.cbS.Text = "6";
            this.cbS.UseVisualStyleBackColor = true;
            this.cbS.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // cbV
            // 
            this.cbV.AutoSize = true;
            this.cbV.Location = new System.Drawing.Point(3, 71);
            this.cbV.Name = "cbV";
            this.cbV.Size = new System.Drawing.Size(32, 17);
            this.cbV.TabIndex = 4;
            this.cbV.Text = "5";
            this.cbV.UseVisualStyleBackColor = true;
            this.cbV.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // cbJ
            // 
            this.cbJ.AutoSize = true;
            this.cbJ.Location = new System.Drawing.Point(3, 54);
            this.cbJ.Name = "cbJ";
            this.cbJ.Size = new System.Drawing.Size(32, 17);
            this.cbJ.TabIndex = 3;
            this.cbJ.Text = "4";
            this.cbJ.UseVisualStyleBackColor = true;
            this.cbJ.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // cbX
            // 
            this.cbX.AutoSize = true;
            this.cbX.Location = new System.Drawing.Point(3, 37);
            this.cbX.Name = "cbX";
            this.cbX.Size = new System.Drawing.Size(32, 17);
            this.cbX.TabIndex = 2;
            this.cbX.Text = "3";
            this.cbX.UseVisualStyleBackColor = true;
            this.cbX.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // cbM
            // 
            this.cbM.AutoSize = true;
            this.cbM.Location = new System.Drawing.Point(3, 20);
            this.cbM.Name = "cbM";
            this.cbM.Size = new System.Drawing.Size(32, 17);
            this.cbM.TabIndex = 1;
            this.cbM.Text = "2";
            this.cbM.UseVisualStyleBackColor = true;
            this.cbM.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // cbL
            // 
            this.cbL.AutoSize = true;
            this.cbL.Location = new System.Drawing.Point(3, 3);
            this.cbL.Name = "cbL";
            this.cbL.Size = new System.Drawing.Size(32, 17);
            this.cbL.TabIndex = 0;
            this.cbL.Text = "1";
            this.cbL.UseVisualStyleBackColor = true;
            this.cbL.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // pnlComboSemana
            // 
            this.pnlComboSemana.Controls.Add(this.rbD);
            this.pnlComboSemana.Controls.Add(this.rbS);
            this.pnlComboSemana.Controls.Add(this.rbV);
            this.pnlComboSemana.Controls.Add(this.rbJ);
            this.pnlComboSemana.Controls.Add(this.rbX);
            this.pnlComboSemana.Controls.Add(this.rbM);
            this.pnlComboSemana.Controls.Add(this.rbL);
            this.pnlComboSemana.Location = new System.Drawing.Point(436, 227);
            this.pnlComboSemana.Name = "pnlComboSemana";
            this.pnlComboSemana.Size = new System.Drawing.Size(115, 126);
            this.pnlComboSemana.TabIndex = 91;
            // 
            // rbD
            // 
            this.rbD.AutoSize = true;
            this.rbD.Location = new System.Drawing.Point(3, 104);
            this.rbD.Name = "rbD";
            this.rbD.Size = new System.Drawing.Size(31, 17);
            this.rbD.TabIndex = 13;
            this.rbD.TabStop = true;
            this.rbD.Text = "7";
            this.rbD.UseVisualStyleBackColor = true;
            this.rbD.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbS
            // 
            this.rbS.AutoSize = true;
            this.rbS.Location = new System.Drawing.Point(3, 87);
            this.rbS.Name = "rbS";
            this.rbS.Size = new System.Drawing.Size(31, 17);
            this.rbS.TabIndex = 12;
            this.rbS.TabStop = true;
            this.rbS.Text = "6";
            this.rbS.UseVisualStyleBackColor = true;
            this.rbS.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbV
            // 
            this.rbV.AutoSize = true;
            this.rbV.Location = new System.Drawing.Point(3, 70);
            this.rbV.Name = "rbV";
            this.rbV.Size = new System.Drawing.Size(31, 17);
            this.rbV.TabIndex = 11;
            this.rbV.TabStop = true;
            this.rbV.Text = "5";
            this.rbV.UseVisualStyleBackColor = true;
            this.rbV.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbJ
            // 
            this.rbJ.AutoSize = true;
            this.rbJ.Location = new System.Drawing.Point(3, 53);
            this.rbJ.Name = "rbJ";
            this.rbJ.Size = new System.Drawing.Size(31, 17);
            this.rbJ.TabIndex = 10;
            this.rbJ.TabStop = true;
            this.rbJ.Text = "4";
            this.rbJ.UseVisualStyleBackColor = true;
            this.rbJ.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbX
            // 
            this.rbX.AutoSize = true;
            this.rbX.Location = new System.Drawing.Point(3, 36);
            this.rbX.Name = "rbX";
            this.rbX.Size = new System.Drawing.Size(31, 17);
            this.rbX.TabIndex = 9;
            this.rbX.TabStop = true;
            this.rbX.Text = "3";
            this.rbX.UseVisualStyleBackColor = true;
            this.rbX.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbM
            // 
            this.rbM.AutoSize = true;
            this.rbM.Location = new System.Drawing.Point(3, 19);
            this.rbM.Name = "rbM";
            this.rbM.Size = new System.Drawing.Size(31, 17);
            this.rbM.TabIndex = 8;
            this.rbM.TabStop = true;
            this.rbM.Text = "2";
            this.rbM.UseVisualStyleBackColor = true;
            this.rbM.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbL
            // 
            this.rbL.AutoSize = true;
            this.rbL.Location = new System.Drawing.Point(3, 2);
            this.rbL.Name = "rbL";
            this.rbL.Size = new System.Drawing.Size(31, 17);
            this.rbL.TabIndex = 7;
            this.rbL.TabStop = true;
            this.rbL.Text = "1";
            this.rbL.UseVisualStyleBackColor = true;
            this.rbL.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // dtpFecha
            // 
            this.dtpFecha.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.dtpFecha.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFecha.Location = new System.Drawing.Point(230, 299);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.PosicionaArriba = false;
            this.dtpFecha.Size = new System.Drawing.Size(197, 31);
            this.dtpFecha.TabIndex = 7;
            this.dtpFecha.Value = new System.DateTime(((long)(0)));
            this.dtpFecha.ValueChanged += new Mantenimientos.Controls.CustomDate.ValueChangedEventArgs(this.dtpFecha_ValueChanged);
            // 
            // lblformatoNombreFichero
            // 
            this.lblformatoNombreFichero.AutoEllipsis = true;
            this.lblformatoNombreFichero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblformatoNombreFichero.Location = new System.Drawing.Point(273, 158);
            this.lblformatoNombreFichero.Name = "lblformatoNombreFichero";
            this.lblformatoNombreFichero.Size = new System.Drawing.Size(181, 24);
            this.lblformatoNombreFichero.TabIndex = 92;  
            this.lblformatoNombreFichero.Text = "yyyyMMddHHmmss_*.*";
            // 
            // chkDefectoProcesado
            // 
            this.chkDefectoProcesado.AutoSize = true;
            this.chkDefectoProcesado.Checked = true;
            this.chkDefectoProcesado.CheckState = CheckState.Checked;
            this.chkDefectoProcesado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDefectoProcesado.Location = new System.Drawing.Point(473, 159);
            this.chkDefectoProcesado.Name = "chkDefectoProcesado";
            this.chkDefectoProcesado.Size = new System.Drawing.Size(79, 22);
            this.chkDefectoProcesado.TabIndex = 93;    
            this.chkDefectoProcesado.Text = "defecto";
            this.chkDefectoProcesado.UseVisualStyleBackColor = true;
            this.chkDefectoProcesado.CheckedChanged += new System.EventHandler(this.chkDefectoProcesado_CheckedChanged);
            // 
            // FrmProgramacionListados
            // 
            this.ClientSize = new System.Drawing.Size(821, 616);
            this.Controls.Add(this.chkDefectoProcesado);
            this.Controls.Add(this.lblformatoNombreFichero);
            this.Controls.Add(this.pnlComboSemana);
            this.Controls.Add(this.pnlCheckSemana);
            this.Controls.Add(this.lblHora);
            this.Controls.Add(this.timeEdit);
            this.Controls.Add(this.btnAbrirRuta);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.cboRepeticion);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.scalesTreeList);
            this.Controls.Add(this.lblBalanzas);
            this.Controls.Add(this.lblAcciones);
            this.Controls.Add(this.gbxAcciones);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.lblRepeticion);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.lblCodigo);
            this.Name = "FrmProgramacionListados";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.lblCodigo, 0);
            this.Controls.SetChildIndex(this.lblFecha, 0);
            this.Controls.SetChildIndex(this.lblRepeticion, 0);
            this.Controls.SetChildIndex(this.lblNombre, 0);
            this.Controls.SetChildIndex(this.gbxAcciones, 0);
            this.Controls.SetChildIndex(this.lblAcciones, 0);
            this.Controls.SetChildIndex(this.lblBalanzas, 0);
            this.Controls.SetChildIndex(this.scalesTreeList, 0);
            this.Controls.SetChildIndex(this.txtCodigo, 0);
            this.Controls.SetChildIndex(this.txtNombre, 0);
            this.Controls.SetChildIndex(this.dtpFecha, 0);
            this.Controls.SetChildIndex(this.cboRepeticion, 0);
            this.Controls.SetChildIndex(this.lblPath, 0);
            this.Controls.SetChildIndex(this.txtPath, 0);
            this.Controls.SetChildIndex(this.btnAbrirRuta, 0);
            this.Controls.SetChildIndex(this.timeEdit, 0);
            this.Controls.SetChildIndex(this.lblHora, 0);
            this.Controls.SetChildIndex(this.pnlCheckSemana, 0);
            this.Controls.SetChildIndex(this.pnlComboSemana, 0);
            this.Controls.SetChildIndex(this.lblformatoNombreFichero, 0);
            this.Controls.SetChildIndex(this.chkDefectoProcesado, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.gbxAcciones.ResumeLayout(false);
            this.pnlMenuExportar.ResumeLayout(false);
            this.gbFiltroVentaVendedor.ResumeLayout(false);
            this.gbFiltroVentaVendedor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSeccionesVendedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVendedoresVentasVendedor.Properties)).EndInit();
            this.gbFiltroDetalleTickets.ResumeLayout(false);
            this.gbFiltroDetalleTickets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltroVendedor.Properties)).EndInit();
            this.gbFiltroArticuloBalanza.ResumeLayout(false);
            this.gbFiltroArticuloBalanza.PerformLayout();
            this.gbFiltroVentaArticulo.ResumeLayout(false);
            this.gbFiltroVentaArticulo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltroArticulos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltroSeccionesVentaArticulo.Properties)).EndInit();
            this.gbFiltroFormaPago.ResumeLayout(false);
            this.gbFiltroFormaPago.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFormaPago.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.pnlCheckSemana.ResumeLayout(false);
            this.pnlCheckSemana.PerformLayout();
            this.pnlComboSemana.ResumeLayout(false);
            this.pnlComboSemana.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
