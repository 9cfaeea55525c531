/*
 * Edits one row of dat_seccion by supplying the screen-specific steps of the frmHijoDetalle base:
 * labels, bindings, lookup lists, validation, the next free number, and the adapter's insert,
 * update and delete commands. The id and name text boxes are bound to the row through bmb, but
 * several values are read directly from the controls: the direct key, prefix, logo, barcode
 * formats and sale permission. InicializarVariables reads those values from the database, and the
 * Carga*Command methods copy them from the controls into fixed command parameters. The three
 * lblModificado labels are hidden state shared by these steps: they are loaded with the stored
 * change flags, set to "1" when a combo changes, and then written both to dat_seccion and to the
 * dat_seccion_t_b send queue. GuardarOtros adds one queue row for each store and scale linked to
 * the section in dat_balanzas_secciones.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GarbeLor;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor.OtherControls;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Data.Common;
using System.ComponentModel;
using SolmeZo;
using MySql.Data.MySqlClient;

namespace Mantenimientos
{
    public partial class frmSeccion : frmHijoDetalle
    {
        #region Constructor
        /// <summary>
        /// Parameterless constructor that only builds the controls; it passes no dataset or
        /// operation to the base.
        /// </summary>
        public frmSeccion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the screen on row filaActual of the named table, for the given operation.
        /// </summary>
        public frmSeccion(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the previous constructor, except that the current row is given by the grid view
        /// instead of an index.
        /// </summary>
        public frmSeccion(string Operacion, DataSet ds, DbDataAdapter da, string tabla, GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
        }
        #endregion
        #region Metodos Abstractos

        /// <summary>
        /// Fills every caption from AccesoMensajes after the base has done its own. The keys are
        /// built from the table name plus a suffix, followed by the "dosPuntos" text. For example,
        /// if tablaPantalla were dat_seccion, lblPrefijo would show the text for
        /// dat_seccion_Prefijo followed by that separator.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            lblIdSeccion.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdSeccion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNombreSeccion.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreSeccion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblTeclaDirecta.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_TeclaDirecta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPrefijo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Prefijo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblLogo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdLogo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblTipoCodigoBarras.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdCodBarras") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblEAN128.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdEAN128_48") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPermitirVenta.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_PermitirVenta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // Band captions of the logo drop-down grid, which has one band for the name and one
            // for each kind of scale image.
            gbNombreBN.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_NombreBmp");
            // When Globales.EsValrorex is true, the translated caption of the 500 band is replaced
            // with a fixed caption held in Globales.
            String caption = AccesoMensajes.ObtenerTraduccion("Gama500");
            if (Globales.EsValrorex)
                caption = Globales.modelo500_Valrorex;

            gb500BN.Caption = caption;
            gbLBN.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpL");
            gbStar.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpStar");

            // A custom format puts the cell value into the {0} slot, so an Orden500 value of 3 is
            // shown as the translated "order" word, the separator, and then 3.
            gcOrden500.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + @" {0}";
            gcOrden500.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gcOrdenL.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + @" {0}";
            gcOrdenL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gcOrdenStar.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + @" {0}";
            gcOrdenStar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        }

        //Cargar los datos del registro de la tabla en los controles correspondientes
        public override void VincularDatos()
        {
            //Crear la fuente de datos a partir del nombre de la tabla
            bmb = new BindingSource();
            // The BindingSource tracks the current position of the screen table, so each bound
            // control always shows the row being edited.
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;
            // In Filtro mode the id and name boxes stay unbound, so typed text is never written to
            // a row and is only read by ObtenerSelect to build the filter.
            if (OperacionPantalla != "Filtro")
            {
                //Vincular cada control del fomulario con el campo correspondiente de la tabla
                txtIdSeccion.DataBindings.Add("Text", bmb, "IdSeccion");
                txtNombreSeccion.DataBindings.Add("Text", bmb, "NombreSeccion");
            }
            // New rows start with PermitirVenta 0, which is the first entry of the combo built in
            // CargarOtrosDatos.
            dsPantalla.Tables[tablaPantalla].Columns["PermitirVenta"].DefaultValue = 0;
            cboPermitirVenta.DataBindings.Add("SelectedValue", bmb, "PermitirVenta");
        }


        //Cargar datos adicionales a la carga general de datos
        public override void CargarOtrosDatos()
        {
            //Tablas auxiliares
            CargarLogos();
            // Code 1 loads the EAN-13 combo with formats 1 and 3, and code 2 loads the EAN-128
            // combo with formats 2 and 4. CargarEANs ignores any other code.
            CargarEANs(IdEAN13, cboTipoCodigoBarras);
            CargarEANs(IdEAN128, cboEAN128);

            // Fixed two-row list where Id "0" is shown as "0-" plus the yes text and Id "1" as
            // "1-" plus the no text. A stored 0 therefore means sale is allowed. The Ids are
            // integers, like the PermitirVenta column they are bound to.
            DataTable dtPermitirVenta = new DataTable();
            dtPermitirVenta.Columns.Add("Id", typeof(int));
            dtPermitirVenta.Columns.Add("Valor");

            DataRow row = dtPermitirVenta.NewRow();
            row["Id"] = "0";
            row["Valor"] = "0-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si");
            dtPermitirVenta.Rows.Add(row);
            row = dtPermitirVenta.NewRow();
            row["Id"] = "1";
            row["Valor"] = "1-" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_No");
            dtPermitirVenta.Rows.Add(row);

            // The member names are set before DataSource, so the combo already knows them when it
            // loads the list.
            cboPermitirVenta.ValueMember = dtPermitirVenta.Columns["Id"].ToString();
            cboPermitirVenta.DisplayMember = dtPermitirVenta.Columns["Valor"].ToString();
            cboPermitirVenta.DataSource = dtPermitirVenta;
        }

        //Devolver Select para obtener los datos de pantalla
        public override string ObtenerSelect()
        {
            //Hacer un select que solo se queden los datos en los campos relevantes a WHERE
            string SelectDePantalla = string.Empty;
            // The condition string is passed into each ObtenerSelectCampo call and replaced by its
            // return value, building up one field at a time. Each field is tagged as a number or
            // as text.
            SelectDePantalla = ObtenerSelectCampo(SelectDePantalla, "IdSeccion", txtIdSeccion.Text, "Numero");
            SelectDePantalla = ObtenerSelectCampo(SelectDePantalla, "NombreSeccion", txtNombreSeccion.Text, "Texto");

            // Convert.ToString turns a null EditValue or SelectedValue into an empty string, so an
            // empty lookup or combo is passed as empty text rather than null.
            SelectDePantalla = ObtenerSelectCampo(SelectDePantalla, "IdLogo", Convert.ToString(cboLogos.EditValue), "Numero");
            SelectDePantalla = ObtenerSelectCampo(SelectDePantalla, "IdCodBarras", Convert.ToString(cboTipoCodigoBarras.SelectedValue), "Numero");
            SelectDePantalla = ObtenerSelectCampo(SelectDePantalla, "IdEAN128", Convert.ToString(cboEAN128.SelectedValue), "Numero");
            SelectDePantalla = ObtenerSelectCampo(SelectDePantalla, "PermitirVenta", Convert.ToString(cboPermitirVenta.SelectedValue), "Numero");
            return SelectDePantalla;
        }

        /// <summary>
        /// Returns false when the data for the given operation must not be saved. Error icons mark
        /// the bad field, and at most one message box is shown at the end.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool devolver = true;
            try
            {
                String Mensaje = string.Empty;
                //Vaciar errores
                error.SetError(txtIdSeccion, string.Empty);
                error.SetError(txtNombreSeccion, string.Empty);

                switch (Operacion)
                {
                    case "Alta":
                        //Validar campo clave IdSeccion
                        if (String.IsNullOrEmpty(txtIdSeccion.Text))
                        {
                            // The short text goes on the error icon. Mensaje is then replaced by
                            // the long text, in which [] becomes the field's caption, and that
                            // long text is the one shown in the message box.
                            Mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdSeccion, Mensaje);
                            Mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_seccion_IdSeccion"));

                            txtIdSeccion.Focus();
                            devolver = false;
                        }
                        else
                        {
                            //Comprobar si existe el registro en la tabla
                            String Filtro = "IdSeccion =" + txtIdSeccion.Text;
                            if (dsPantalla.Tables[tablaPantalla].Select(Filtro).Length > 0)
                            {
                                Mensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(txtIdSeccion, Mensaje);
                                txtIdSeccion.Focus();
                                devolver = false;
                            }
                            else if (String.IsNullOrEmpty(txtNombreSeccion.Text))
                            {
                                Mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(txtNombreSeccion, Mensaje);
                                Mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_seccion_NombreSeccion"));

                                txtNombreSeccion.Focus();
                                devolver = false;
                            }
                        }
                        break;

                    // No duplicate check is made here, because BloquearClaves disables the id box
                    // when modifying and the key cannot change.
                    case "Modificacion":
                        //Validar campo clave IdSeccion
                        if (String.IsNullOrEmpty(txtIdSeccion.Text))
                        {

                            Mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdSeccion, Mensaje);
                            Mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_seccion_IdSeccion"));

                            txtIdSeccion.Focus();
                            devolver = false;
                        }
                        else if (String.IsNullOrEmpty(txtNombreSeccion.Text))
                        {
                            Mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtNombreSeccion, Mensaje);
                            Mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_seccion_NombreSeccion"));

                            txtNombreSeccion.Focus();
                            devolver = false;
                        }
                        break;
                    // Counts the articles of this company that use the section. If there are none,
                    // devolver stays true and the delete goes ahead without asking. Otherwise the
                    // result of FrmConfirmacionBorrado.Borrar for the current row decides. An id
                    // that does not parse is counted as section 0.
                    case "Baja":
                        String sSQL = string.Empty;
                        TablasDependientes = string.Empty;
                        int IdSeccionBaja = 0;
                        Int32.TryParse(txtIdSeccion.Text, out IdSeccionBaja);
                        sSQL = "SELECT count(1) FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdSeccion=" + IdSeccionBaja;
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sSQL).ToString()) > 0)
                            {
                                devolver = false;
                                devolver = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
                            }
                        break;
                }


                // Mensaje is set only by the Alta and Modificacion branches, so Baja never shows a
                // message box from here.
                if (!String.IsNullOrEmpty(Mensaje))
                {
                    CustomMessageBox.Show(Mensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (AbrirConexionException ex)
            {
                // Connection-open failures go back to the caller. Other exceptions are not caught
                // here either.
                throw ex;
            }
            return devolver;
        }

        /// <summary>
        /// Clears the same two error marks as the start of ValidarDatos.
        /// </summary>
        public override void vaciarErrores()
        {
            error.SetError(txtIdSeccion, string.Empty);
            error.SetError(txtNombreSeccion, string.Empty);
        }

        //Rellenar campos calculados tras validar(validar rellena estos campos y calcularDatos los usa para calcular otros)
        public override void CalcularDatos()
        {
            //Buscar el primer codigo de seccion libre para el nuevo registro.
            try
            {
                // Only new or copied records get a number. The id of an existing record is left as
                // it is.
                if (OperacionPantalla == "Alta" || OperacionPantalla == "Copiar")
                {

                    //Comprobar codigos ocupados de secciones
                    String sSQL = "SELECT DISTINCT(IdSeccion) FROM dat_seccion";
                    // Reads the ids in use from every row of dat_seccion, with no company filter.
                    // The search below is limited to 1 through 99, which matches the two-character
                    // limit on txtIdSeccion.
                    DataTable dtSecInfo = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sSQL).Tables[0];
                    //Buscar un codigo libre
                    int NuevoCodigoSeccion = -1;
                    // Takes the lowest free number. For example, if ids 1, 2 and 4 exist, 3 is
                    // chosen.
                    for (int CodigoLibre = 1; CodigoLibre <= 99; CodigoLibre++)
                    {
                        if (dtSecInfo.Select("IdSeccion=" + CodigoLibre).Length == 0)
                        {
                            NuevoCodigoSeccion = CodigoLibre;
                            break;
                        }
                    }
                    // The box is filled before the check, so when all 99 ids are taken it shows -1
                    // and SinCodigosLibresException is then thrown.
                    txtIdSeccion.Text = Convert.ToString(NuevoCodigoSeccion);
                    if (NuevoCodigoSeccion < 0)
                    {
                        throw new SinCodigosLibresException();
                    }
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        public override void BloquearClaves()
        {
            int miId;

            // Only Modificacion disables the id, because the id is the key that the update and
            // delete commands use in their WHERE clause.
            switch (OperacionPantalla)
            {
                case "Modificacion":
                    txtIdSeccion.Enabled = false;
                    break;
            }
            miId = 0;
            if (filaActualPantalla < dsPantalla.Tables[tablaPantalla].Rows.Count && Int32.TryParse(Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdSeccion"]), out miId))
            {
            }
        }


        /// <summary>
        /// Reads the unbound fields of the current section directly from dat_seccion, by company
        /// and id. Convert.ToInt32 throws if lblIdEmpresa or txtIdSeccion does not hold an integer.
        /// </summary>
        public override void InicializarVariables()
        {
            int IdCodBarras = 0, IdEAN128 = 0, PermitirVenta = 0;
            string miSelect = "SELECT TeclaDirecta, Prefijo, IdLogo, IdCodBarras, IdEAN128, PermitirVenta, ModificadoCodBarras, ModificadoEAN128, ModificadoPermitirVenta from dat_seccion WHERE IdEmpresa = " + Convert.ToInt32(lblIdEmpresa.Text) + " AND IdSeccion = " + Convert.ToInt32(txtIdSeccion.Text);
            DataTable dtSeccion = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, miSelect).Tables[0];
            if (dtSeccion.Rows.Count > 0)
            {
                DataRow drSeccion = dtSeccion.Rows[0];
                txtTeclaDirecta.Text = Convert.ToString(drSeccion["TeclaDirecta"]);
                txtPrefijo.Text = Convert.ToString(drSeccion["Prefijo"]);
                cboLogos.Text = Convert.ToString(drSeccion["IdLogo"]);
                Int32.TryParse(Convert.ToString(drSeccion["IdCodBarras"]), out IdCodBarras);
                Int32.TryParse(Convert.ToString(drSeccion["IdEAN128"]), out IdEAN128);
                Int32.TryParse(Convert.ToString(drSeccion["PermitirVenta"]), out PermitirVenta);
                // The change labels receive the stored Modificado columns read in the same query, as 0 or 1.
                lblModificadoCodBarras.Text = Convert.ToString(Convert.ToInt32(drSeccion["ModificadoCodBarras"] is DBNull ? 0 : drSeccion["ModificadoCodBarras"]));
                lblModificadoEAN128.Text = Convert.ToString(Convert.ToInt32(drSeccion["ModificadoEAN128"] is DBNull ? 0 : drSeccion["ModificadoEAN128"]));
                lblModificadoPermitirVenta.Text = Convert.ToString(Convert.ToInt32(drSeccion["ModificadoPermitirVenta"] is DBNull ? 0 : drSeccion["ModificadoPermitirVenta"]));
            }

            // These run even when no row was found, so a new section starts with 0 in all three
            // combos. If the SelectedIndexChanged handlers are attached at this point, these
            // assignments also set the lblModificado labels to "1". QuitarEventos detaches those
            // handlers.
            cboTipoCodigoBarras.SelectedValue = IdCodBarras;
            cboEAN128.SelectedValue = IdEAN128;
            cboPermitirVenta.SelectedValue = PermitirVenta;
        }

        /// <summary>
        /// Actualizar tabla. 
        /// </summary>
        public override void CargaUpdateCommand(DbDataAdapter daPantalla)
        {
            // The trailing SELECT returns the saved row, so the adapter can refresh the DataRow
            // after the update. The WHERE clause uses the same IdEmpresa and IdSeccion values that
            // the SET clause writes.
            String sSQL = "UPDATE dat_seccion SET IdEmpresa = ?IdEmpresa, IdSeccion=?IdSeccion, NombreSeccion = ?NombreSeccion, "
                            + " TeclaDirecta=?TeclaDirecta, Prefijo=?Prefijo, IdLogo=?IdLogo, IdCodBarras=?IdCodBarras, "
                            + " IdEAN128=?IdEAN128, PermitirVenta=?PermitirVenta, ModificadoCodBarras=?ModificadoCodBarras, "
                            + " ModificadoEAN128=?ModificadoEAN128, ModificadoPermitirVenta=?ModificadoPermitirVenta, "
                            + " Modificado = ?Modificado,"
                            + "Operacion = ?Operacion, Usuario = ?Usuario, TimeStamp = ?TimeStamp "
                            + " WHERE IdEmpresa= ?IdEmpresa AND IdSeccion=?IdSeccion" + ";" +
                            "SELECT * FROM dat_seccion WHERE IdEmpresa= ?IdEmpresa AND IdSeccion=?IdSeccion";

            sSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(sSQL);
            IDbCommand cmdUpd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sSQL);
            AccesoDatosGenerico.LimpiarParametros(cmdUpd);
            // Parameter values are copied from the controls now, not read per row at update time.
            // This method must therefore run after the user's edits are final, and the command
            // applies only to the row on screen.
            AccesoDatosGenerico.AddParametro(cmdUpd, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmdUpd, "IdSeccion", txtIdSeccion.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(cmdUpd, "NombreSeccion", txtNombreSeccion.Text);
            AccesoDatosGenerico.AddParametro(cmdUpd, "TeclaDirecta", txtTeclaDirecta.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(cmdUpd, "Prefijo", txtPrefijo.Text, DbType.Int32);
            //Controlar los cboIdLogo porque son obligatorios
            Object IdLogo = null;
            if (cboLogos.EditValue != (object)string.Empty)
                IdLogo = cboLogos.EditValue;
            AccesoDatosGenerico.AddParametro(cmdUpd, "IdLogo", IdLogo);
            AccesoDatosGenerico.AddParametro(cmdUpd, "IdCodBarras", cboTipoCodigoBarras.SelectedValue);
            AccesoDatosGenerico.AddParametro(cmdUpd, "IdEAN128", cboEAN128.SelectedValue);
            AccesoDatosGenerico.AddParametro(cmdUpd, "PermitirVenta", cboPermitirVenta.SelectedValue);
            AccesoDatosGenerico.AddParametro(cmdUpd, "ModificadoCodBarras", lblModificadoCodBarras.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmdUpd, "ModificadoEAN128", lblModificadoEAN128.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmdUpd, "ModificadoPermitirVenta", lblModificadoPermitirVenta.Text, DbType.String);
            //Generales
            AccesoDatosGenerico.AddParametro(cmdUpd, "Modificado", "1", DbType.String);                                                                                                                                                               
            AccesoDatosGenerico.AddParametro(cmdUpd, "Operacion", lblOperacion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmdUpd, "Usuario", lblNombreUsuario.Text, DbType.String);
            string fechaTimestamp;
            // Uses the screen's timestamp if it parses as a date. If it is empty or does not
            // parse, the database's current date is used instead. Either way it is sent as text in
            // yyyy/MM/dd HH:mm:ss form.
            if (lblTimeStamp.Text != string.Empty)
            {
                try
                {
                    DateTime prueba = Convert.ToDateTime(lblTimeStamp.Text);
                    fechaTimestamp = prueba.ToString("yyyy/MM/dd HH:mm:ss");
                }
                catch (Exception)
                {
                    DateTime prueba = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                    fechaTimestamp = prueba.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
            else
            {
                DateTime prueba = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                fechaTimestamp = prueba.ToString("yyyy/MM/dd HH:mm:ss");
            }

            AccesoDatosGenerico.AddParametro(cmdUpd, "TimeStamp", fechaTimestamp, DbType.String);
            AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, cmdUpd);
        }

        /// <summary>
        /// Builds the insert with the same fields and the same trailing SELECT as the update. Here
        /// PermitirVenta is passed as text typed Int32, and an empty logo is sent as null, as in
        /// the update.
        /// </summary>
        public override void CargaInsertCommand(DbDataAdapter daPantalla)
        {
            String sSQL = "INSERT INTO dat_seccion(IdEmpresa, IdSeccion, NombreSeccion, TeclaDirecta, Prefijo, IdLogo, IdCodBarras, "
                                + "IdEAN128, PermitirVenta, "
                            + " ModificadoCodBarras, ModificadoEAN128, ModificadoPermitirVenta, "
                            + " Modificado, Operacion, Usuario, TimeStamp)"
                            + " VALUES (?IdEmpresa, ?IdSeccion, ?NombreSeccion, ?TeclaDirecta, ?Prefijo, ?IdLogo, ?IdCodBarras, "
                            + "?IdEAN128, ?PermitirVenta, "
                            + " ?ModificadoCodBarras, ?ModificadoEAN128, ?ModificadoPermitirVenta, "
                            + " ?Modificado, ?Operacion, ?Usuario, ?TimeStamp);" +
                            "SELECT * FROM dat_seccion "
                            + " WHERE IdEmpresa= ?IdEmpresa AND IdSeccion=?IdSeccion";
            sSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(sSQL);
            IDbCommand cmdIns = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sSQL);
            AccesoDatosGenerico.LimpiarParametros(cmdIns);
            AccesoDatosGenerico.AddParametro(cmdIns, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmdIns, "IdSeccion", txtIdSeccion.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(cmdIns, "NombreSeccion", txtNombreSeccion.Text);
            AccesoDatosGenerico.AddParametro(cmdIns, "TeclaDirecta", txtTeclaDirecta.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(cmdIns, "Prefijo", txtPrefijo.Text, DbType.Int32);
            //Controlar la variable IdLogo porque es obligatoria
            Object IdLogo = null;
            if (Convert.ToString(cboLogos.EditValue) != string.Empty)
                IdLogo = cboLogos.EditValue;
            AccesoDatosGenerico.AddParametro(cmdIns, "IdLogo", IdLogo);
            AccesoDatosGenerico.AddParametro(cmdIns, "IdCodBarras", cboTipoCodigoBarras.SelectedValue);
            AccesoDatosGenerico.AddParametro(cmdIns, "IdEAN128", cboEAN128.SelectedValue);
            AccesoDatosGenerico.AddParametro(cmdIns, "PermitirVenta", cboPermitirVenta.SelectedValue.ToString(), DbType.Int32);
            AccesoDatosGenerico.AddParametro(cmdIns, "ModificadoCodBarras", lblModificadoCodBarras.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmdIns, "ModificadoEAN128", lblModificadoEAN128.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmdIns, "ModificadoPermitirVenta", lblModificadoPermitirVenta.Text, DbType.String);
            //Generales
            AccesoDatosGenerico.AddParametro(cmdIns, "Modificado", "1", DbType.String);
            AccesoDatosGenerico.AddParametro(cmdIns, "Operacion", lblOperacion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmdIns, "Usuario", lblNombreUsuario.Text, DbType.String);
            string fechaTimestamp;
            if (lblTimeStamp.Text != string.Empty)
            {
                try
                {
                    DateTime prueba = Convert.ToDateTime(lblTimeStamp.Text);
                    fechaTimestamp = prueba.ToString("yyyy/MM/dd HH:mm:ss");
                }
                catch (Exception)
                {
                    DateTime prueba = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                    fechaTimestamp = prueba.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
            else
            {
                DateTime prueba = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                fechaTimestamp = prueba.ToString("yyyy/MM/dd HH:mm:ss");
            }

            AccesoDatosGenerico.AddParametro(cmdIns, "TimeStamp", fechaTimestamp, DbType.String);
            AccesoDatosGenerico.AsignarInsertCommand(daPantalla, cmdIns);
        }

        public override void CargaDeleteCommand(DbDataAdapter daPantalla)
        {
            // The delete is keyed on company and id. Both are taken from the controls when this
            // method runs.
            String sSQL = "DELETE FROM dat_seccion WHERE IdEmpresa = ?IdEmpresa AND IdSeccion = ?IdSeccion";
            sSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(sSQL);
            IDbCommand cmdDelete = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sSQL);
            AccesoDatosGenerico.AddParametro(cmdDelete, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmdDelete, "IdSeccion", txtIdSeccion.Text);
            AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, cmdDelete);
        }

        /// <summary>
        /// After a save, queues the section with operation "M" for every scale it is linked to.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            GuardarOtros("M");
        }

        /// <summary>
        /// Parses the three change labels and the section id; any text that does not parse becomes
        /// 0.
        /// </summary>
        private void GuardarOtros(string operacion)
        {
            int IdCodBarras = 0;
            Int32.TryParse(lblModificadoCodBarras.Text, out IdCodBarras);
            int IdEAN128 = 0;
            Int32.TryParse(lblModificadoEAN128.Text, out IdEAN128);
            int PermitirVenta = 0;
            Int32.TryParse(lblModificadoPermitirVenta.Text, out PermitirVenta);
            int IdSeccion = 0;
            Int32.TryParse(txtIdSeccion.Text, out IdSeccion);

            //Indicar en la tabla de envio a TyBs que debe enviar los cambios de esta seccion
            String Seleccion = "INSERT INTO dat_seccion_t_b " +
                " SELECT " + IdSeccion + ", " + Globales.IdEmpresa + ", IdTienda, IdBalanza, 1, " + IdCodBarras + ", " +
                                    IdEAN128 + ", " + PermitirVenta + ",  '" + operacion + "', " +
                                    "'" + MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() " +
                                " FROM dat_balanzas_secciones WHERE IdSeccion= " + IdSeccion +
                                " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp), " +
                                "ModificadoCodBarras=VALUES(ModificadoCodBarras), ModificadoEAN128=VALUES(ModificadoEAN128), " +
                                "ModificadoPermitirVenta=VALUES(ModificadoPermitirVenta)";
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, Seleccion);
        }

        //Actualizaciones posteriores a la eliminacion
        public override void OtrosBorrados()
        {
            // The "B" rows must be queued before the links are deleted, because GuardarOtros reads
            // its scale list from dat_balanzas_secciones. In the other order, nothing would be
            // queued.
            GuardarOtros("B");
            int IdSeccion = 0;
            Int32.TryParse(txtIdSeccion.Text, out IdSeccion);
            String Borrar = "DELETE FROM dat_balanzas_secciones WHERE IdSeccion=" + IdSeccion;
            AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, Borrar);
        }

        /// <summary>
        /// Detaches the three change-flag handlers, so setting a combo from code does not mark it
        /// as changed.
        /// </summary>
        public override void QuitarEventos()
        {
            cboTipoCodigoBarras.SelectedIndexChanged -= new EventHandler(cboTipoCodigoBarras_SelectedIndexChanged);
            cboEAN128.SelectedIndexChanged -= new EventHandler(cboEAN128_SelectedIndexChanged);
            cboPermitirVenta.SelectedIndexChanged -= new EventHandler(cboPermitirVenta_SelectedIndexChanged);
        }

        /// <summary>
        /// Re-attaches the change-flag handlers. Each handler only writes "1" to a label, so a
        /// second subscription leaves the same result.
        /// </summary>
        public override void AnadirEventos()
        {
            cboTipoCodigoBarras.SelectedIndexChanged += new EventHandler(cboTipoCodigoBarras_SelectedIndexChanged);
            cboEAN128.SelectedIndexChanged += new EventHandler(cboEAN128_SelectedIndexChanged);
            cboPermitirVenta.SelectedIndexChanged += new EventHandler(cboPermitirVenta_SelectedIndexChanged);
        }
        #endregion
        #region Eventos

        /// <summary>
        /// Shared key filter for the numeric id, direct key and prefix boxes.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// Opens the logo search screen. The current logo is kept unless the user confirms a new
        /// one. If the search changed the logo table, the list is reloaded first and the chosen
        /// value assigned afterwards, so the selection is not lost when the lookup's DataSource is
        /// replaced.
        /// </summary>
        private void btnLogo_Click(object sender, EventArgs e)
        {
            Logos.FrmBuscarLogo EditForm = new Logos.FrmBuscarLogo(true, false, false);
            Object IdLogo = cboLogos.EditValue;
            if (EditForm.ShowDialog(this) == DialogResult.OK)
            {
                //user pressed Save, retrieve values here...
                IdLogo = EditForm.IdLogo;
            }
            if (EditForm.CambiadoDataTable)
            {
               CargarLogos();
            }
            cboLogos.EditValue = IdLogo;
        }

        private void txtNombreSeccion_TextChanged(object sender, EventArgs e)
        {
            Saco.AsignarMaxLegth(sender, e, 20);
        }

        /// <summary>
        /// Keeps the list returned by the search screen in dsTiposCodigoBarras.
        /// </summary>
        private void btnTipoCodigoBarras_Click(object sender, EventArgs e)
        {
            dsTiposCodigoBarras = AsociarEAN(IdEAN13, cboTipoCodigoBarras);
        }

        private void btnEAN128_Click(object sender, EventArgs e)
        {
            dsEAN128 = AsociarEAN(IdEAN128, cboEAN128);
        }

        /// <summary>
        /// Marks the EAN-13 format as changed. GuardarOtros sends this flag to the scales.
        /// </summary>
        private void cboTipoCodigoBarras_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblModificadoCodBarras.Text="1";
		}


        /// <summary>
        /// Marks the EAN-128 format as changed.
        /// </summary>
        private void cboEAN128_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblModificadoEAN128.Text = "1";
        }

        /// <summary>
        /// Marks the sale permission as changed.
        /// </summary>
        private void cboPermitirVenta_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblModificadoPermitirVenta.Text = "1";
        }

        /// <summary>
        /// Shows a floating preview when the pointer is over an image cell of the logo drop-down.
        /// Only columns whose FieldName starts with "Bmp" count, which are Bmp500, BmpL and
        /// BmpStar. Every other position, or an empty image, hides the preview.
        /// </summary>
        private void cboLogoView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(e.X, e.Y);
            if (info.InRowCell && info.Column.FieldName.StartsWith("Bmp") && info.RowHandle != GridControl.InvalidRowHandle && view.IsValidRowHandle(info.RowHandle))
            {
                DataRow row = view.GetDataRow(info.RowHandle);
                if (row != null)
                {
                    if (row[info.Column.FieldName] != null && row[info.Column.FieldName] != DBNull.Value)
                    {
                        // The cell holds the image as a byte array, which is read into a Bitmap
                        // through a memory stream.
                        System.Drawing.Bitmap imagen = new Bitmap(new MemoryStream((byte[])row[info.Column.FieldName]));
                        // A single viewer is created the first time it is needed and reused after
                        // that.
                        if (frmVisor == null)
                        {
                            frmVisor = new SolmeZo.FrmVisor();
                        }
                        frmVisor.Bmp = imagen;
                        if (bmpVisor != null)
                            bmpVisor.Dispose();
                        bmpVisor = imagen;
                        // The preview is placed 5 px to the left of the pointer. It goes above the
                        // pointer only when it would not fit below it on the pointer's screen, and
                        // below it otherwise.
                        frmVisor.Left = MousePosition.X - frmVisor.Width - 5;
                        if (MousePosition.Y + 5 + frmVisor.Height > Screen.FromPoint(MousePosition).WorkingArea.Bottom)
                            frmVisor.Top = MousePosition.Y - frmVisor.Height - 5;
                        else
                            frmVisor.Top = MousePosition.Y + 5;
                        if (frmVisor.Visible)
                        {
                            frmVisor.Refresh();
                        }
                        else
                        {
                            frmVisor.Show();
                        }
                    }
                    else
                    {
                        if (frmVisor != null)
                            frmVisor.Hide();
                    }
                }
                else
                {
                    if (frmVisor != null)
                        frmVisor.Hide();
                }
            }
            else
            {
                if (frmVisor != null)
                    frmVisor.Hide();
            }
        }

        /// <summary>
        /// Preview window shared by the MouseMove and MouseDown handlers. It stays null until the
        /// first image hover.
        /// </summary>
        private SolmeZo.FrmVisor frmVisor;
        /// <summary>
        /// Image currently given to the preview window.
        /// </summary>
        private Bitmap bmpVisor;
        /// <summary>
        /// Any click in the drop-down hides the preview, so it does not stay on screen after a logo
        /// is picked.
        /// </summary>
        private void cboLogoView_MouseDown(object sender, MouseEventArgs e)
        {
            if (frmVisor != null)
                frmVisor.Hide();
        }

        /// <summary>
        /// Detaches the lookup from the logo table before the dataset is cleared and disposed, so
        /// the control no longer points at the discarded table.
        /// </summary>
        private void frmSeccion_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frmVisor != null)
            {
                frmVisor.Close();
                frmVisor.Dispose();
                frmVisor = null;
            }
            if (bmpVisor != null)
            {
                bmpVisor.Dispose();
                bmpVisor = null;
            }
            if (cboLogos != null)
                cboLogos.Properties.DataSource = null;
            if (dsLogos != null)
            {
                dsLogos.Clear();
                dsLogos.Dispose();
                dsLogos = null;
            }
            GC.Collect();
        }

        /// <summary>
        /// Lists the article logos together with the system logos of the section type. UNION drops
        /// rows that are identical in both tables.
        /// </summary>
        private void CargarLogos()
        {
            String Seleccion = "select IdLogo, NombreLogo, OrdenL, BmpL, Orden500, Bmp500, OrdenStar, BmpStar from dat_logos_articulo";
            Seleccion += " union select IdLogo, NombreLogo, OrdenL, BmpL, Orden500, Bmp500, OrdenStar, BmpStar from sys_logos where TipoLogo = " + Convert.ToInt16(Saco.TipoLogo.Seccion) + ";";
            dsLogos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, Seleccion);
            // A blank first row with a null IdLogo lets the user choose no logo.
            DataRow dr = dsLogos.Tables[0].NewRow();
            dr["IdLogo"] = DBNull.Value;
            dr["NombreLogo"] = string.Empty;
            dsLogos.Tables[0].Rows.InsertAt(dr, 0);
            cboLogos.Properties.DataSource = dsLogos.Tables[0];
            // When Globales.EsValrorex is true, only the name and 500 bands stay visible.
            if (Globales.EsValrorex)
            {
                gbLBN.Visible = false;
                gbStar.Visible = false;
            }
        }

        /// <summary>
        /// Replaced by every call to CargarLogos and released when the form closes.
        /// </summary>
        private DataSet dsLogos;
        private DataSet dsTiposCodigoBarras;
        private DataSet dsEAN128;
        /// <summary>
        /// Names for the IdFormatosBarras values 1 to 4, which the queries below write as literal
        /// numbers.
        /// </summary>
        private const int IdEAN13 = 1;
        private const int IdEAN128 = 2;
        private const int IdGS1DB = 3;
        private const int IdGS1DBEXP = 4;
        #endregion
        #region codigobarras

        /// <summary>
        /// Fills a format combo with the company's barcode definitions, skipping rows that are
        /// waiting to be sent as deleted (Modificado 1 with Operacion 'B').
        /// </summary>
        private void CargarEANs(int IdFormatosBarras, ComboBox cboEAN)
        {
            //EAN-13 = 1, EAN-128 = 2
            if (IdFormatosBarras == IdEAN13 || IdFormatosBarras == IdEAN128)
            {
                String sSQL;
                if (IdFormatosBarras == IdEAN128)
                    sSQL = "SELECT IdCodBarras, NombreCodBarras FROM dat_cod_barras WHERE IdEmpresa = " + Globales.IdEmpresa +
                        " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND (IdFormatosBarras= 2 or IdFormatosBarras=4) ORDER BY IdCodBarras;";
                else
                    sSQL = "SELECT IdCodBarras, NombreCodBarras FROM dat_cod_barras WHERE IdEmpresa = " + Globales.IdEmpresa +
                        " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND (IdFormatosBarras= 1 or IdFormatosBarras=3) ORDER BY IdCodBarras;";
                DataSet dsCodigosBarras = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sSQL);
                cboEAN.ValueMember = dsCodigosBarras.Tables[0].Columns["IdCodBarras"].ToString();
                cboEAN.DisplayMember = dsCodigosBarras.Tables[0].Columns["NombreCodBarras"].ToString();
                cboEAN.DataSource = dsCodigosBarras.Tables[0];
            }
        }

        /// <summary>
        /// Opens the barcode maintenance search for one format family and then reloads the combo
        /// from the dataset that search returns. The combo is rebound whether or not the user
        /// confirmed.
        /// </summary>
        private DataSet AsociarEAN(int TipoEAN, ComboBox cboCodigoBarras)
        {
            if (Globales.Config.PitidosAplicacion)
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            DataSet DsRetorno;
            FrmBuscarManten EditForm;
            if (TipoEAN == IdEAN128)
                EditForm = new FrmBuscarManten("Select * from dat_cod_barras WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " +
                    "(IdFormatosBarras=2 or IdFormatosBarras=4) ORDER BY IdCodBarras",
                    "dat_cod_barras", "frmCodBarras");
            else
                EditForm = new FrmBuscarManten("Select * from dat_cod_barras WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " +
                    "((IdFormatosBarras=1 AND IdCodBarras <> 20) or IdFormatosBarras=3) ORDER BY IdCodBarras",
                    "dat_cod_barras", "frmCodBarras");
            EditForm.CommandBuilder = true;
            EditForm.Titulo = AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Titulo");
            EditForm.Seleccionado = cboCodigoBarras.SelectedValue;
            EditForm.IdTipoEAN = TipoEAN;
            EditForm.AEnviarCodigosBarras = 0;
            //Excluir el ean de si mismo
            if (!string.IsNullOrEmpty(txtIdSeccion.Text))
            {
                EditForm.IndicesExcluidos = new Hashtable();
                EditForm.IndicesExcluidos.Add("dat_seccion", Convert.ToInt32(txtIdSeccion.Text));
            }

            DialogResult resultado = EditForm.ShowDialog();
            //Cargar ComboBox
            if (cboCodigoBarras.DataBindings["SelectedValue"] != null)
                cboCodigoBarras.DataBindings.Remove(cboCodigoBarras.DataBindings["SelectedValue"]);
            DsRetorno = EditForm.DsRetorno;
            cboCodigoBarras.ValueMember = DsRetorno.Tables["dat_cod_barras"].Columns["IdCodBarras"].ToString();
            cboCodigoBarras.DisplayMember = DsRetorno.Tables["dat_cod_barras"].Columns["NombreCodBarras"].ToString();
            cboCodigoBarras.DataSource = DsRetorno.Tables["dat_cod_barras"];
            if (cboCodigoBarras.DataBindings["SelectedValue"] == null)
            {
                if (TipoEAN == 2)
                    cboCodigoBarras.DataBindings.Add("SelectedValue", bmb, "IdEAN128");
                else
                    cboCodigoBarras.DataBindings.Add("SelectedValue", bmb, "IdCodBarras");
            }
            // The search's choice is applied only after a confirmed, non-empty selection.
            // Otherwise the rebound combo keeps whatever value its binding gives it.
            if (resultado == DialogResult.OK && !string.IsNullOrEmpty(Convert.ToString(EditForm.Seleccionado)))
            {
                    cboCodigoBarras.SelectedValue = EditForm.Seleccionado;
            }
            return DsRetorno;
        }
        #endregion
    }
}
