/*
 * Maintains one row of the date-format field type table through the FrmBasico hooks it overrides:
 * labels, the group combo, data binding, key locking, the next code for new rows, validation, and
 * the adapter's insert and update commands, plus the deletion itself. The template text box only
 * accepts characters allowed by CaracteresValidos, which reads both the current template and the
 * substitute-letter grid that CalcularDatos fills. Loading the update command also pushes the new
 * template length into the linked export fields, and regenerates exports when an active one is
 * affected. The lazily created dsm field is shared by the grid loader, the combo handler and that
 * length check. lblBasico, bound to Basico, decides whether the data group is editable.
 */
#region Using y Namespace
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using CommonClasses;
using GeneralIntegration;

namespace DORROREL
{
#endregion
    public partial class FrmTipoDatoExportacion : FrmBase
    {
        #region Constructor
        /// <summary>
        /// Parameterless constructor: it only builds the controls, so no dataset, adapter or
        /// operation reaches the base form.
        /// </summary>
        public FrmTipoDatoExportacion()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The operation text, dataset, adapter, table name and row index go straight to FrmBasico.
        /// The operation is later compared with "Alta", "Modificacion" and "Baja", and the table
        /// name is the prefix for translation keys and the binding member.
        /// </summary>
        public FrmTipoDatoExportacion(string Operacion, System.Data.DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }
        #endregion 
        #region Traducción
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            // Más etiquetas de los controles
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            // Keys are the table name plus a suffix. For a table "t" this gives "t_IdCodigo".
            // Labels that sit before an input also get Globales.DosPuntos appended.
            lblCodigo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdCodigo");
            lblGrupoTipo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_GrupoTipoTraducido") + Globales.DosPuntos;
            lblNombre.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Nombre") + Globales.DosPuntos;
            lblPlantilla.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Plantilla") + Globales.DosPuntos;
            gLetrasSustitutivas.Text= AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Parametrizaciones");

            // The note uses a global key, not one prefixed by the table name, so every screen that
            // uses "NotaFechas" shows the same text.
            lblNota.Text = AccesoMensajes.ObtenerTraduccion("NotaFechas");
        }
        #endregion
        #region OtrosDatos
        /// <summary>
        /// Fills the group combo from an in-memory table with a single row, so "date_format" is the
        /// only value on offer, shown by its translated name.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("GrupoTipo");
                dt.Columns.Add("GrupoTipoTraducido");

                dt.Rows.Add("date_format", AccesoMensajes.ObtenerTraduccion("GrupoTipo_date_format"));

                // The value and display columns are set before DataSource, so the combo binds
                // straight to these columns rather than rebinding afterwards.
                cboGrupoTipo.ValueMember = dt.Columns["GrupoTipo"].ToString();
                cboGrupoTipo.DisplayMember = dt.Columns["GrupoTipoTraducido"].ToString();
                cboGrupoTipo.DataSource = dt;
            }
            catch (CommonClasses.AbrirConexionException e)
            {
                throw (e);
            }
        }
        #endregion

        #region Vincular Datos
        /// <summary>
        /// Binds the controls to the current row of the screen table through a new BindingSource.
        /// The column defaults give newly added rows a group of "date_format", a group name of
        /// "DATE" and a Basico of 0.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            txtCodigo.DataBindings.Add("Text", bmb, "IdTipo");
            // The default is set before the combo is bound, so a new row starts with the one value
            // the combo can show.
            dsPantalla.Tables[tablaPantalla].Columns["GrupoTipo"].DefaultValue = "date_format";
            cboGrupoTipo.DataBindings.Add("SelectedValue", bmb, "GrupoTipo");
            dsPantalla.Tables[tablaPantalla].Columns["GrupoNombre"].DefaultValue = "DATE";
            lblGrupoNombre.DataBindings.Add("Text", bmb, "GrupoNombre");

            txtNombre.DataBindings.Add("Text", bmb, "Nombre");
            txtPlantilla.DataBindings.Add("Text", bmb, "Formato");
            dsPantalla.Tables[tablaPantalla].Columns["Basico"].DefaultValue = 0;
            // The bound label holds Basico as text. BloquearClaves and InicializarVariables only
            // compare it with "0", so any other value locks the record.
            lblBasico.DataBindings.Add("Text", bmb, "Basico");
        }
        #endregion

        #region Bloquear Campos Clave
        /// <summary>
        /// Applies operation-specific locks. "Alta" and any other operation leave the controls as
        /// they are.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (OperacionPantalla)
            {
                case "Modificacion":
                    // The code is the key used by the update and delete statements, so it stays
                    // fixed while editing.
                    txtCodigo.Enabled = false;
                    if (lblBasico.Text != "0") { gDatos.Enabled = false; }
                    else { gDatos.Enabled = true; }
                    break;
                case "Baja":
                    // Disabling the grid stops double-clicks from appending letters to the
                    // template of a record being removed.
                    grdDatos.Enabled = false;
                    break;
            }
        }
        #endregion

        #region Calcular Datos
        /// <summary>
        /// For "Alta", proposes the next code as the company's highest IdTipo plus one. For
        /// example, a maximum of 7 gives 8. For every operation it then loads the substitute-letter
        /// grid.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                switch (OperacionPantalla)
                {
                    case "Alta":
                        string sqlSelect = "SELECT MAX(IdTipo) FROM dat_exportacion_tipo_campo WHERE IdEmpresa = " + Globales.IdEmpresa;
                        int iCodigo;
                        // A company with no types yields a value whose text is empty, such as
                        // DBNull, and the code then starts at 1. Otherwise the same query is run a
                        // second time and parsed.
                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlSelect).ToString() == string.Empty)
                        {
                            iCodigo = 1;
                        }
                        else
                        {
                            iCodigo = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlSelect).ToString());
                            iCodigo = iCodigo +1;
                        }
                        txtCodigo.Text = iCodigo.ToString();
 
                        break;
                }
                // dsm may already exist if the combo's selection handler ran first. Either way it
                // is created here before the grid is loaded.
                if (dsm == null) dsm = new DataDesignManager();
                dsm.CargarGridLetrasSustitutivasFecha(grdDatos);
            }
            catch (CommonClasses.AbrirConexionException e)
            {
                throw (e);
            }
        }
        #endregion

        #region InicializarControles
        /// <summary>
        /// Repeats the Basico check regardless of the operation, so a basic record also stays
        /// read-only when the screen is only being shown.
        /// </summary>
        public override void InicializarVariables()
        {
            try
            {
                // Se observa si el registro actual estaba "basico", en cuyo caso se impide la modificación del mismo
                if (lblBasico.Text != "0")
                {
                    gDatos.Enabled = false;
                   
                }
                else
                {
                    gDatos.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region ValidarDatos
        /// <summary>
        /// Returns false on the first problem found and reports it. Messages are built in
        /// sErrorTexto and shown once, at the end.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool blnret = true;
            try
            {
                string sErrorTexto = string.Empty;
                // Quitamos los errorProvider que esten visibles
                error.SetError(txtCodigo, string.Empty);
                error.SetError(cboGrupoTipo, string.Empty);
                error.SetError(txtNombre, string.Empty);
                error.SetError(txtPlantilla, string.Empty);
                //Ahora analizamos cuales de los controles tienen campos obligatorios sin rellenar. En primer lugar
                // dependiendo de la operacion en curso haremos una validacion o otra
                switch (Operacion)
                {
                    case "Alta":
                        // Fields are checked in the order code, group, name, template, and the
                        // else-if chain stops at the first empty one. The error provider gets the
                        // short "CampoObligatorio" text, while sErrorTexto is replaced by the
                        // longer message whose "[]" placeholder receives the translated field
                        // name.
                        if (string.IsNullOrEmpty(txtCodigo.Text))
                        {
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtCodigo, sErrorTexto);
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_IdCodigo"));
                            txtCodigo.Focus();
                            blnret = false;
                        }
                        else if (cboGrupoTipo.SelectedValue == null || string.IsNullOrEmpty(cboGrupoTipo.SelectedValue.ToString()))
                        {
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(cboGrupoTipo, sErrorTexto);
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_GrupoTipoTraducido"));
                            cboGrupoTipo.Focus();
                            blnret = false;
                        }
                        else if (string.IsNullOrEmpty(txtNombre.Text))
                        {
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtNombre, sErrorTexto);
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_Nombre"));
                            txtNombre.Focus();
                            blnret = false;
                        }
                        else if (string.IsNullOrEmpty(txtPlantilla.Text))
                        {
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtPlantilla, sErrorTexto);
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_Plantilla"));
                            txtPlantilla.Focus();
                            blnret = false;
                        }
                        else
                        {
                            // Runs only when all fields are filled. It counts existing rows with
                            // the same company and code, and any count above zero rejects the new
                            // record with "YaExisteElRegistro".
                            string sqlSelect = "SELECT count(1) FROM dat_exportacion_tipo_campo WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdTipo = ?IdTipo";
                            sqlSelect = AccesoDatosGenerico.AdaptarSentenciaProveedor(sqlSelect);
                            var cmdSelect = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlSelect);
                            AccesoDatosGenerico.LimpiarParametros(cmdSelect);
                            AccesoDatosGenerico.AddParametro(cmdSelect, "IdTipo", txtCodigo.Text);
                            if (Convert.ToInt32(cmdSelect.ExecuteScalar().ToString()) > 0)
                            {
                                sErrorTexto = AccesoMensajes.ObtenerTraduccion("YaExisteElRegistro");
                                error.SetError(txtCodigo, sErrorTexto);
                                txtCodigo.Focus();
                                blnret = false;
                            }
                        }
                        break;
                    case "Modificacion":
                        // Editing repeats the required-field checks but skips the duplicate
                        // lookup, since the code box is disabled during "Modificacion".
                        if (string.IsNullOrEmpty(txtCodigo.Text))
                        {
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtCodigo, sErrorTexto);
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_IdCodigo"));
                            txtCodigo.Focus();
                            blnret = false;
                        }
                        else if (cboGrupoTipo.SelectedValue == null || string.IsNullOrEmpty(cboGrupoTipo.SelectedValue.ToString()))
                        {
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(cboGrupoTipo, sErrorTexto);
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_GrupoTipoTraducido"));
                            cboGrupoTipo.Focus();
                            blnret = false;
                        }
                        else if (string.IsNullOrEmpty(txtNombre.Text))
                        {
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtNombre, sErrorTexto);
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_Nombre"));
                            txtNombre.Focus();
                            blnret = false;
                        }
                        else if (string.IsNullOrEmpty(txtPlantilla.Text))
                        {
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtPlantilla, sErrorTexto);
                            sErrorTexto = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_Plantilla"));
                            txtPlantilla.Focus();
                            blnret = false;
                        }
                        break;
                    case "Baja":
                        string sqlDatosAsociados = string.Empty;

                        // Deletion is refused while any export field of this company still
                        // references the code. The warning box is shown here and sErrorTexto stays
                        // empty, so only one message appears.
                        sqlDatosAsociados = "SELECT count(1) FROM dat_exportacion_campos WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdTipo = ?IdTipo";
                        sqlDatosAsociados = AccesoDatosGenerico.AdaptarSentenciaProveedor(sqlDatosAsociados);
                        var cmdDatosAsociados = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlDatosAsociados);
                        AccesoDatosGenerico.LimpiarParametros(cmdDatosAsociados);
                        AccesoDatosGenerico.AddParametro(cmdDatosAsociados, "IdTipo", txtCodigo.Text);
                        if (Convert.ToInt32(cmdDatosAsociados.ExecuteScalar().ToString()) > 0) blnret = false;
                        if (!blnret) CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ExistenDatosAsociados") + ". ", AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        break;
                }
                // A message box appears only when a branch has set sErrorTexto, which means a
                // missing field or a duplicate code.
                if (!string.IsNullOrEmpty(sErrorTexto)) CustomMessageBox.Show(sErrorTexto, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (CommonClasses.AbrirConexionException e)
            {
                throw (e);
            }
            return blnret;
        }
        #endregion

        #region OperacionesDataAdapter
        /// <summary>
        /// Builds the adapter's update command from the values the controls hold when this method
        /// runs, keyed on company and code.
        /// </summary>
        public override void CargaUpdateCommand(DbDataAdapter daPantalla)
        {
            var strUpdateCommand = "UPDATE dat_exportacion_tipo_campo SET IdEmpresa = ?IdEmpresa, IdTipo=?IdTipo, GrupoTipo = ?GrupoTipo, " +
                                        "Formato = ?Formato,  Nombre = ?Nombre " +
                                        "WHERE IdEmpresa= ?IdEmpresa AND IdTipo = ?IdTipo";
                                        
            strUpdateCommand = AccesoDatosGenerico.AdaptarSentenciaProveedor(strUpdateCommand);
            var cmdUpdateCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strUpdateCommand);
            AccesoDatosGenerico.LimpiarParametros(cmdUpdateCommand);
            AccesoDatosGenerico.AddParametro(cmdUpdateCommand, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmdUpdateCommand, "IdTipo", txtCodigo.Text);
            AccesoDatosGenerico.AddParametro(cmdUpdateCommand, "GrupoTipo", cboGrupoTipo.SelectedValue);
            AccesoDatosGenerico.AddParametro(cmdUpdateCommand, "Formato", txtPlantilla.Text);
            AccesoDatosGenerico.AddParametro(cmdUpdateCommand, "Nombre", txtNombre.Text);

            AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, cmdUpdateCommand);

            // The length check runs as soon as the command is loaded, not when the adapter
            // executes it. Linked export fields are therefore updated by their own statements, and
            // the boolean result is not used here.
            ChequeaCodigoAsignadoExportacion(txtCodigo.Text, false);
        }
        // CHEQUEAR SI YA ESTA ASIGNADO ALGÚN CAMPO DE EXPORTACIÓN A ESTE TIPO
        private bool ChequeaCodigoAsignadoExportacion(string IdCodigo, bool borrado)
        {
            bool bDatosAsociados=false;
            int iActivo=0;
            int IdTipo = 0;
            int.TryParse(IdCodigo, out IdTipo);
            // The left join adds each field's export Activo flag. A field with no matching export
            // gets a null Activo, which TryParse turns into 0.
            string sqlSelectutil = "SELECT dat_exportacion_campos.*, dat_exportacion.Activo FROM dat_exportacion_campos left join dat_exportacion on (dat_exportacion_campos.IdExportacion = dat_exportacion.IdExportacion AND dat_exportacion_campos.IdEmpresa = dat_exportacion.IdEmpresa) WHERE dat_exportacion_campos.IdEmpresa = " + Globales.IdEmpresa + " AND IdTipo = " +IdTipo;
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlSelectutil).Tables[0];
            //Caso Baja
            if (borrado)
            {
                if (dt.Rows.Count > 0)
                {
                    bDatosAsociados = true;
                }
            }
            //Caso Edición
            else
            {
                if (!borrado && dt.Rows.Count > 0)
                {
                    // Example: with an 8-character template and linked fields of lengths 6 and 8,
                    // the first row differs. Its UPDATE sets every field of this type in the
                    // company to 8. The second row was already 8 and is skipped, so only the first
                    // row's Activo is added.
                    int iLongitudPlantilla = txtPlantilla.Text.Length;
                    //Caso Modificación
                    foreach (DataRow dr in dt.Rows)
                    {
                        int iLongitudCampo = 0;
                        int.TryParse(dr["Longitud"].ToString(), out iLongitudCampo);
                        //Comprobamos si la longitud del tipo ha cambiado (Comprobar si la longitud de su plantilla se ha modificado)
                        if (!iLongitudPlantilla.Equals(iLongitudCampo))
                        {
                            bDatosAsociados = true;
                            //Modificamos la longitud del tipo de cada campo
                            var sqlInsert = "UPDATE dat_exportacion_campos SET Longitud = ?Longitud WHERE IdTipo = ?IdTipo and IdEmpresa = " + Globales.IdEmpresa;
                            sqlInsert = AccesoDatosGenerico.AdaptarSentenciaProveedor(sqlInsert);
                            var cmdInsert = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlInsert);
                            AccesoDatosGenerico.LimpiarParametros(cmdInsert);
                            AccesoDatosGenerico.AddParametro(cmdInsert, "Longitud",iLongitudPlantilla);
                            AccesoDatosGenerico.AddParametro(cmdInsert, "IdTipo", dr["IdTipo"]);
                            cmdInsert.ExecuteNonQuery();
                            int iActivoFila;
                            int.TryParse(Convert.ToString(dr["Activo"]), out iActivoFila);
                            iActivo += iActivoFila;
                        }
                    }
                    // The sum exceeds zero only when a changed field belongs to an active export.
                    // dsm must already exist here, and CalcularDatos creates it.
                    if (iActivo > 0)
                    {
                        dsm.GenerarXMLExportaciones(-1);
                        dsm.AvisarSiRGIRunning();
                    }
                }
            }
            return bDatosAsociados;
        }

        /// <summary>
        /// Builds the adapter's insert command with the same five values as the update. Unlike the
        /// update path, it does not touch any linked export field.
        /// </summary>
        public override void CargaInsertCommand(DbDataAdapter daPantalla)
        {
            var strInsertCommand = "INSERT INTO dat_exportacion_tipo_campo(IdEmpresa, IdTipo, GrupoTipo, Formato, Nombre) " +
                " VALUES (?IdEmpresa, ?IdTipo, ?GrupoTipo, ?Formato, ?Nombre)";
            strInsertCommand = AccesoDatosGenerico.AdaptarSentenciaProveedor(strInsertCommand);
            var cmdInsertCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strInsertCommand);
            AccesoDatosGenerico.LimpiarParametros(cmdInsertCommand);
            AccesoDatosGenerico.AddParametro(cmdInsertCommand, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmdInsertCommand, "IdTipo", txtCodigo.Text);
            AccesoDatosGenerico.AddParametro(cmdInsertCommand, "GrupoTipo", cboGrupoTipo.SelectedValue);
            AccesoDatosGenerico.AddParametro(cmdInsertCommand, "Formato", txtPlantilla.Text);
            AccesoDatosGenerico.AddParametro(cmdInsertCommand, "Nombre", txtNombre.Text);

            AccesoDatosGenerico.AsignarInsertCommand(daPantalla, cmdInsertCommand);
        }

        //En Delete hay comprobación de código asignado
        public override void OtrosBorrados()
        {
            try
            {
                // The type is deleted directly on the connection, filtered by company and code,
                // only when no export field references it. Otherwise a fixed warning is shown and
                // nothing is removed.
                if (!ChequeaCodigoAsignadoExportacion(txtCodigo.Text, true))
                {
                    string sqlDelete = "DELETE FROM dat_exportacion_tipo_campo WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdTipo = ?IdTipo";
                    sqlDelete = AccesoDatosGenerico.AdaptarSentenciaProveedor(sqlDelete);
                    var cmdDelete = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlDelete);
                    AccesoDatosGenerico.LimpiarParametros(cmdDelete);
                    AccesoDatosGenerico.AddParametro(cmdDelete, "IdTipo", txtCodigo.Text);
                    cmdDelete.ExecuteNonQuery();
                }
                else
                {
                    CustomMessageBox.Show("The type is assigned to an export. You can't delete it", AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            catch (CommonClasses.AbrirConexionException e)
            {
                throw (e);
            }
        }

        #endregion

        #region Codigo Añadido

        /// <summary>
        /// Introduce el valor de la fila seleccionada en el grid en el texto activo siempre que no se exceda de la longitud del mismo
        /// </summary>
        private void grdDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header and is ignored. Nothing is appended once the
            // template length equals MaxLength. The letter in column 0 is added only if
            // CaracteresValidos currently allows it.
            if (e.RowIndex >= 0 && txtPlantilla.MaxLength != txtPlantilla.Text.Length)
            {
                if (CaracteresValidos().Contains(grdDatos[0, e.RowIndex].Value.ToString()))
                {
                    txtPlantilla.Text = txtPlantilla.Text + grdDatos[0, e.RowIndex].Value.ToString();
                }
            }
            
        }
        /// <summary>
        /// Para bloquear la entrada de caracteres que no vengan
        /// </summary>
        private void txtPlantilla_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key outside the allowed set is replaced with the null character, so the typed
            // key is not inserted as itself. Backspace is always in the set, so deleting still
            // works.
            if (!CaracteresValidos().Contains(Convert.ToString(e.KeyChar)))
            {
                e.KeyChar = (char)0;
            }
        }
        /// <summary>
        /// Builds the allowed characters from the template's current text, before the new key is
        /// added. Backspace is always allowed. Once J or R is present, only more of that same
        /// letter may follow. Otherwise a space and every IdLetra in the grid are allowed, but J
        /// and R only while the template is empty.
        /// </summary>
        private string CaracteresValidos()
        {
            string sCaracteresValidos= "\b";
            // Si contiene J (numero juliano), no podrá haber ningún otro caracter en la plantilla
            if (txtPlantilla.Text.Contains("J"))
            {
                // Example: in an empty template, typing J is allowed. After that the set is
                // backspace plus "J", so no other letter can follow until the J is deleted.
                sCaracteresValidos += "J";
            }
            else if (txtPlantilla.Text.Contains("R"))
            {
                sCaracteresValidos += "R";
            }
            else
            {
                sCaracteresValidos += " ";
                // Every grid row contributes its IdLetra value, so the allowed set changes with
                // whatever CalcularDatos loaded into the grid.
                for (int i = 0; i < grdDatos.Rows.Count; i++)
                {
                    sCaracteresValidos += grdDatos["IdLetra", i].Value.ToString();
                }
                // Si no estoy vacío no podrá escribir "J" o "R"
                if (txtPlantilla.Text != string.Empty)
                {
                    sCaracteresValidos = sCaracteresValidos.Replace("J", "");
                    sCaracteresValidos = sCaracteresValidos.Replace("R", "");
                }
            }
            
            return sCaracteresValidos;
        }

        // Limitar la longitud del campo al necesario.
        private void txtPlantilla_TextChanged(object sender, EventArgs e)
        {
            // An empty template is skipped, and only a non-empty one is handed to
            // Globales.AsignarMaxLegth with 16.
            if (txtPlantilla.Text.Length > 0)
            {
                Globales.AsignarMaxLegth(sender, e, 16);
            }
        }
        #region Combobox

        /// <summary>
        /// Shows the group name that dsm returns for the selected value. A null selection leaves
        /// the label unchanged. dsm is created here if this handler fires before CalcularDatos.
        /// </summary>
        private void cboGrupoTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedValue != null)
            {
                var igrupoTipo = Convert.ToString(((ComboBox)sender).SelectedValue);
                if (dsm == null) { dsm = new DataDesignManager(); }
                
                lblGrupoNombre.Text = dsm.GetGrupoNombre(igrupoTipo);
            }
        }
        #endregion

        #region DataDesignManager

        /// <summary>
        /// Shared DataDesignManager, created on first use by CalcularDatos or the combo handler.
        /// ChequeaCodigoAsignadoExportacion uses it without creating it.
        /// </summary>
        private DataDesignManager dsm;

        #endregion
        #endregion

    }
}
