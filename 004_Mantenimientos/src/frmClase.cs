/*
 * Maintains one class record (a numeric code from 1 to 10, a name and two IA codes chosen for lots
 * and for weights) together with a grid of its parameters, by overriding the hooks of
 * frmHijoDetalle for the modes Alta, Copiar, Modificacion, Baja and Filtro. VincularDatos binds
 * the header fields, CargarOtrosDatos fills the IA combos, and CargarGridParametros loads
 * dat_param_clase rows into dsParametrosClase, which the grid edits in memory. On save,
 * MantenerParametros turns each row's RowState into SQL, spreads changes to
 * dat_detalle_elem_asociado and queues rows in the *_t_b tables per dat_balanza row, while
 * OtrosBorrados cascades a class deletion.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo;
using Formato;


namespace Mantenimientos
{   
    public partial class frmClase : SolmeZo.frmHijoDetalle
    {
        #region Variables privadas
        /// <summary>
        /// Parameter rows of the class as loaded by CargarGridParametros; the grid edits its first
        /// table in place, and MantenerParametros reads each row's RowState from it and calls
        /// AcceptChanges once every row has been written.
        /// </summary>
        System.Data.DataSet dsParametrosClase;
        /// <summary>
        /// Last IdParametro handed out to a grid row. int.MinValue means not read yet:
        /// grdDatos_UserAddedRow then asks the database for MAX(IdParametro) and adds 1, or starts
        /// at 1, and after that only increments. In Copiar, CargarGridParametros seeds it with the
        /// source class's maximum, so with a source maximum of 5 the first added row gets 6.
        /// </summary>
        int IdMaxParametro = int.MinValue;
        /// <summary>
        /// Same sentinel scheme for the Orden value of added rows; grdDatos_CellParsing also falls
        /// back to it when a typed Orden is not numeric, using 0 while it still holds int.MinValue.
        /// </summary>
        int IdMaxOrden = int.MinValue;
        /// <summary>
        /// First column value of the current row, captured by VincularDatos; only the Copiar branch
        /// of CargarGridParametros reads it, to choose the class whose parameters are loaded into
        /// the grid.
        /// </summary>
        string sCodigoClase;
        #endregion

        #region constructores
        /// <summary>
        /// Row-index overload: the base constructor receives the data set, adapter, table name and
        /// current row, then the designer controls are built and the grid font is applied.
        /// InitializeComponent must run before Estilos touches grdDatos, because it is what creates
        /// the grid.
        /// </summary>
        public frmClase(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
            Estilos.EstablecerFuenteDataGrid(grdDatos);
        }
        /// <summary>
        /// Overload for callers that pass a DevExpress GridView instead of a row index; the body is
        /// the same as the other constructor.
        /// </summary>
        public frmClase(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
            Estilos.EstablecerFuenteDataGrid(grdDatos);
        }
        #endregion

        /// <summary>
        /// Base translations run first, then each label is overwritten with the text for a key made
        /// of tablaPantalla plus a suffix, followed by the translated colon; if tablaPantalla is
        /// dat_clase, the code label uses the key dat_clase_IdClase.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            this.lblIdClase.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdClase") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblNombreClase.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreClase") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCodigoIALote.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_CodigoIALote") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCodigoIAPeso.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_CodigoIAPeso") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // These two buttons use fixed keys that do not depend on the table name.
            this.btnDatosAdicionales.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_datadicional_Titulo");
            this.btnBorrarParametro.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("borraFila");
            this.gDatos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_gDatos");
            this.gParametrizaciones.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Parametros");
        }
        #region Enlace de objetos con el bindingsource

        public override void VincularDatos()
        {
            // sCodigoClase is read only when the first table has rows, so with no rows it stays
            // null and CargarGridParametros loads by the code in txtIdClase instead of the Copiar
            // source.
            if (dsPantalla.Tables[0].Rows.Count > 0)
            {
                sCodigoClase = dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla].ItemArray[0].ToString();
            }
            // The header controls bind through bmb to the table named tablaPantalla, at the
            // position the BindingSource holds.
            bmb = new System.Windows.Forms.BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;
            // In Filtro the text boxes stay unbound, so the user can type criteria that
            // ObtenerSelect reads without writing them into the current row. The combos bind
            // SelectedValue, which is matched against the Codigo values set as ValueMember in
            // CargarOtrosDatos.
            if (OperacionPantalla != "Filtro")
            {
                txtIdClase.DataBindings.Add("Text", bmb, "IdClase");
                txtNombreClase.DataBindings.Add("Text", bmb, "NombreClase");
                cboCodigoIALote.DataBindings.Add("SelectedValue", bmb, "CodigoIALote");
                cboCodigoIAPeso.DataBindings.Add("SelectedValue", bmb, "CodigoIAPeso");
            }
        }

        #endregion

        #region Visualizacion del filtro
        /// <summary>
        /// Builds the WHERE fragment for the filter from whichever of the two text boxes are
        /// filled, joining them with AND; with both empty it returns an empty string. For code 3
        /// and name Fru the result is the IdClase condition, then " AND ", then the NombreClase
        /// condition, each made by ConstruirLike with the Numero or Texto kind.
        /// </summary>
        public override string ObtenerSelect()
        {
            string SelectSQL = string.Empty;

            if (!String.IsNullOrEmpty(txtIdClase.Text))
            {
                if (String.IsNullOrEmpty(SelectSQL))
                    SelectSQL = ConstruirLike("IdClase", txtIdClase.Text, "Numero");
                else
                    if (ConstruirLike("IdClase", txtIdClase.Text, "Numero") != string.Empty)
                        SelectSQL = SelectSQL + " AND " + ConstruirLike("IdClase", txtIdClase.Text, "Numero");
            }
            if (!String.IsNullOrEmpty(txtNombreClase.Text))
            {
                if (String.IsNullOrEmpty(SelectSQL))
                    SelectSQL = ConstruirLike("NombreClase", txtNombreClase.Text, "Texto");
                else
                    SelectSQL = SelectSQL + " AND " + ConstruirLike("NombreClase", txtNombreClase.Text, "Texto");
            }
            return SelectSQL;
        }

        #endregion

        #region CargarOtrosDatos en el control picker, filtro, etc...
        /// <summary>
        /// Fills both IA combos from sys_tabla_ias for the current company. The recurring filter
        /// (Modificado = 0 or (Modificado = 1 and Operacion &lt;&gt; 'B')) keeps rows that are not
        /// marked for deletion, and it appears in most queries of this form.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            string consulta = "select Codigo from sys_tabla_ias where IdEmpresa = " + Globales.IdEmpresa +
                              " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
            // Traduccion is added as a display column so each item shows the code followed by its
            // translated name, while the bound value stays the raw code.
            dt.Columns.Add("Traduccion", typeof(string));
            
            foreach (DataRow row in dt.Rows)
            {
                string codigo = Convert.ToString(row["Codigo"]);
                // The translation key is the code with '(' and '-' turned into '_' and ')'
                // dropped: code AB(1)-2 becomes AB_1_2, the key is IA_AB_1_2, and the item text is
                // AB(1)-2- followed by that translation.
                string aux = codigo.Replace('(', '_').Replace(")", String.Empty).Replace('-', '_');
                row["Traduccion"] = codigo + "-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("IA_" + aux);
            }

            cboCodigoIALote.DataSource = dt;
            cboCodigoIALote.DisplayMember = "Traduccion";
            cboCodigoIALote.ValueMember = "Codigo";

            // The weight combo gets its own copy of the table: two controls bound to one DataTable
            // in the same BindingContext share a CurrencyManager, so choosing a lot code would
            // also move the weight selection.
            DataTable dt2 = dt.Copy();

            cboCodigoIAPeso.DataSource = dt2;
            cboCodigoIAPeso.DisplayMember = "Traduccion";
            cboCodigoIAPeso.ValueMember = "Codigo";
        }
        #endregion

        #region ValidarDatos
        /// <summary>
        /// Checks run per operation and stop at the first failure through break, which leaves the
        /// switch; the failing control gets an ErrorProvider mark and focus, and mensaje, when set,
        /// is shown in one message box after the switch. Returns false when any check fails or the
        /// user declines a Baja.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool ok = true;
            try
            {
                string mensaje = string.Empty;

                //Limpiamos todos los mensajes de error
                error.SetError(txtIdClase, string.Empty);
                error.SetError(txtNombreClase, string.Empty);

                // validaciones generales
                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        if (string.IsNullOrEmpty(txtIdClase.Text))
                        {
                            // mensaje first holds the short text for the ErrorProvider, then is
                            // replaced by the long text with the field name put in place of [],
                            // which is what the message box shows.
                            mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdClase, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_clase_IdClase"));
                            txtIdClase.Focus();
                            ok = false;
                            break;
                        }

                        int IdClase;

                        // A TryParse failure leaves IdClase at 0, so non-numeric text fails the
                        // same range check as values outside 1 to 10, such as 11 or 99, which the
                        // two-character MaxLength still allows.
                        int.TryParse(txtIdClase.Text, out IdClase);
                        if (IdClase < 1 || IdClase > 10)
                        {
                            mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValorNoValido");
                            error.SetError(txtIdClase, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("ValorNoValido").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_clase_IdClase"));
                            txtIdClase.Focus();
                            ok = false;
                            break;
                        }

                        // The duplicate count has no Modificado filter, so any stored dat_clase
                        // row with this code for the company, even one marked with Operacion 'B',
                        // reports that the record already exists.
                        string consulta1 = "SELECT count(1) FROM dat_clase WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdClase='" + IdClase + "'";
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta1).ToString()) > 0)
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                            error.SetError(txtIdClase, mensaje);
                            txtIdClase.Focus();
                            ok = false;
                            break;
                        }
                        if (string.IsNullOrEmpty(txtNombreClase.Text))
                        {
                            mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtNombreClase, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_clase_NombreClase"));
                            txtNombreClase.Focus();
                            ok = false;
                        }
                        break;
                    // For Modificacion the code box is disabled by BloquearClaves, so only the
                    // presence of code and name is checked, without the range or duplicate tests.
                    case "Modificacion":
                        if (string.IsNullOrEmpty(txtIdClase.Text))
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdClase, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_clase_IdClase"));
                            txtIdClase.Focus();
                            ok = false;
                            break;
                        }
                        if (string.IsNullOrEmpty(txtNombreClase.Text))
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtNombreClase, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_clase_NombreClase"));
                            txtNombreClase.Focus();
                            ok = false;
                        }
                        break;
                    case "Baja":
                        //comprobar si existe en una tabla auxiliar
                        string consulta = string.Empty;
                        // TablasDependientes is reset before the dependency checks of Baja.
                        TablasDependientes = string.Empty;
                        consulta = "SELECT count(1) FROM dat_elem_asociado WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdClase=" + ObtenerIdClase();
                        int contador = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                        if (contador > 0)
                        {
                            // The count replaces * in the translated warning; answering No cancels
                            // the deletion, Yes continues to the article check. OtrosBorrados
                            // later removes those associated elements and their details.
                            if (GarbeLor.CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ErrorLotesAsociados").Replace("*", contador.ToString()), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                               ok = false;
                               break;
                            }
                        }

                        //Comprobar si existe algún articulo que utilice esta clase
                        consulta = "SELECT count(1) FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdClase=" + ObtenerIdClase();
                        contador = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                        if (contador > 0)
                        {
                            // When articles use the class, the outcome is whatever
                            // FrmConfirmacionBorrado.Borrar returns for the current row; with no
                            // articles, ok stays as the associated element check left it.
                            ok = false;
                            ok = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
                        }
                        break;
                }

                // Only the Alta, Copiar and Modificacion branches fill mensaje, so Baja never
                // shows a box here; its questions are asked inside the branch.
                if (mensaje != string.Empty)
                {
                    GarbeLor.CustomMessageBox.Show(mensaje, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (AbrirConexionException excp)
            {
                throw excp;
            }

            return ok;
        }
        #endregion

        #region VaciarErrores
        /// <summary>
        /// Clears the same two error marks that ValidarDatos resets before checking.
        /// </summary>
        public override void vaciarErrores()
        {
            error.SetError(txtIdClase, string.Empty);
            error.SetError(txtNombreClase, string.Empty);
        }
        #endregion

        #region CalcularDatos
        /// <summary>
        /// In Alta and Copiar, proposes the lowest unused code from 1 to 10 in txtIdClase; then the
        /// parameter grid is loaded for every mode.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                string consulta = string.Empty;
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        //Obtener el primer código de clase libre
                        consulta = "SELECT DISTINCT(IdClase) FROM dat_clase where IdEmpresa = " + Globales.IdEmpresa;
                        DataTable data = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                        int id = -1;
                        string Clase;
                        // Each candidate is looked up in the in-memory list with DataTable.Select.
                        // With codes 1, 2 and 4 stored, j = 1 and j = 2 find rows and j = 3 is
                        // taken.
                        for (Int32 j = 1; j <= 10; j++)
                        {
                            Clase = j.ToString();
                            consulta = "IdClase=" + Clase;
                            DataRow[] Filas = data.Select(consulta);
                            if (Filas.Length == 0)
                            {
                                id = j;
                                break;
                            }
                        }
                        // The text box is written before the check, so when all ten codes are used
                        // it shows -1 at the moment SinCodigosLibresException is thrown, and the
                        // grid is not loaded.
                        this.txtIdClase.Text = Convert.ToString(id);
                        if (id < 0)
                        {
                            throw new SinCodigosLibresException();
                        }
                        break;
                    case "Modificacion":
                        break;
                }

                // Runs after txtIdClase holds the proposed code, since CargarGridParametros loads
                // nothing while that box is empty.
                CargarGridParametros();
            }
            catch (AbrirConexionException excp)
            {
                throw excp;
            }
        }
        #endregion

        #region CargarOtrosDatosEspeciales
        /// <summary>
        /// Reloads the parameter grid; any exception goes back to the caller.
        /// </summary>
        public  override void CargarOtrosDatosEspeciales()
        {
            try
            {
                CargarGridParametros();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Bloquear Claves
        /// <summary>
        /// Alta and Baja disable the grid and Modificacion locks the code, which is the key used by
        /// every UPDATE and DELETE; Copiar locks nothing here. HabilitarControles enables the grid
        /// for Alta, so for Alta the final state follows whichever of the two runs last.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (OperacionPantalla)
            {
                case "Alta":
                case "Baja":
                    grdDatos.Enabled = false;
                    break;
                case "Modificacion":
                    txtIdClase.Enabled = false;
                    break;

            }
            // Estilos.PintarFilasBorradas is applied to the grid after the enabled state changes.
            Estilos.PintarFilasBorradas(grdDatos);
        }
        #endregion

        #region HabilitarControles
        /// <summary>
        /// Filtro hides the whole parameter group because ObtenerSelect filters only by code and
        /// name.
        /// </summary>
        public override void HabilitarControles()
        {
            base.HabilitarControles();
            switch (OperacionPantalla)
            {
                case "Alta":
                case "Copiar":
                case "Modificacion":
                    grdDatos.Enabled = true;
                    break;
                case "Filtro":
                    gParametrizaciones.Visible = false;
                    break;
            }
        }
        #endregion

        #region OtrasInserciones
        /// <summary>
        /// Writes the grid changes first, then queues the class as 'A' in dat_clase_t_b for every
        /// dat_balanza row with BalanzaTradicional different from 1 that is not marked for
        /// deletion; parameter rows for dat_balanza rows with BalanzaTradicional = 1 are queued
        /// inside MantenerParametros. ON DUPLICATE KEY UPDATE refreshes Operacion, Modificado and
        /// TimeStamp of a row already queued.
        /// </summary>
        public override void OtrasInserciones()
        {
            try
            {
                MantenerParametros();
                string consulta = string.Empty;
                // The user name is written inside a quoted literal, so each backslash and each
                // single quote is doubled before concatenation; the same escaping appears in every
                // statement of this form that embeds it.
                consulta = "INSERT INTO dat_clase_t_b SELECT '" + ObtenerIdClase() + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE BalanzaTradicional!=1 AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                           "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
            }
            catch (AbrirConexionException excp)
            {
                throw excp;
            }
        }
        #endregion

        #region OtrasActualizaciones
        /// <summary>
        /// Same sequence as OtrasInserciones: grid changes first, then the class queued for
        /// dat_balanza rows with BalanzaTradicional different from 1, also with Operacion 'A'.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            try
            {
                MantenerParametros();

                string consulta = string.Empty;
                consulta = "INSERT INTO dat_clase_t_b SELECT '" + ObtenerIdClase() + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE BalanzaTradicional!=1 AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                           "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
            }
            catch (AbrirConexionException excp)
            {
                throw excp;
            }
        }
        #endregion

        #region OtrosBorrados
        /// <summary>
        /// Cascades a class deletion. The ids of its associated elements are read first, because
        /// the per-element steps need them and the element rows themselves are deleted afterwards.
        /// </summary>
        public override void OtrosBorrados()
        {
            try
            {
                DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection,"select IdElemAsociado FROM dat_elem_asociado WHERE IdClase="+ObtenerIdClase() + " AND IdEmpresa=" + Globales.IdEmpresa);
                string consulta;
                foreach(DataRow Fila in ds.Tables[0].Rows)
                {
                    // The details of each element are deleted, and the element is queued as 'B' in
                    // dat_elem_asociado_t_b for every dat_balanza row not marked for deletion,
                    // without the BalanzaTradicional filter used when saving.
                    consulta = "DELETE FROM dat_detalle_elem_asociado WHERE IdElemAsociado = "+Fila["IdElemAsociado"] +" AND IdEmpresa ="+GarbeLor.Globales.IdEmpresa;
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta); 

                    consulta = "INSERT INTO dat_elem_asociado_t_b SELECT " + Fila["IdElemAsociado"] + ", " + Globales.IdEmpresa + ", IdTienda, IdBalanza, 1, 'B', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') " +
                               "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
                }
                // After the loop the class parameters are removed, then the associated elements
                // themselves.
                consulta = "DELETE FROM dat_param_clase  WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdClase = " + ObtenerIdClase();
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);                
                consulta = "DELETE FROM dat_elem_asociado WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdClase = " + ObtenerIdClase();
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);                

                // The class deletion is queued as 'B' for all dat_balanza rows not marked for
                // deletion, whatever their BalanzaTradicional value.
                consulta = "INSERT INTO dat_clase_t_b SELECT '" + ObtenerIdClase() + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'B', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                               "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);            
            }
            catch (AbrirConexionException exc)
            {
                throw exc;
            }
        }
        #endregion

        #region Cargar la parametrizacion de la clase
        /// <summary>
        /// Loads parameter rows into dsParametrosClase and rebuilds the grid columns. Nothing is
        /// loaded while txtIdClase is empty, which leaves the grid as it was. Adding is switched
        /// off first so that Rows and RowCount later count only the loaded rows.
        /// </summary>
        private void CargarGridParametros()
        {
            try
            {
                grdDatos.AllowUserToAddRows = false;

                string consulta = string.Empty;
                if (txtIdClase.Text != string.Empty)
                {
                    // Copiar reads the rows of the source class sCodigoClase; these arrive
                    // Unchanged, which is the state MantenerParametros uses to insert them under
                    // the new code.
                    if (OperacionPantalla == "Copiar" && !string.IsNullOrEmpty(sCodigoClase))
                    {
                        consulta = "SELECT * FROM dat_param_clase WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdClase = " + sCodigoClase + " ORDER BY Orden";

                        string consulta2 = "SELECT MAX(IdParametro) FROM dat_param_clase WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdClase =" + sCodigoClase;
                        // MAX over no rows gives a null that ToString turns into an empty string,
                        // which keeps the sentinel; otherwise the maximum itself, not the maximum
                        // plus 1, is stored, because grdDatos_UserAddedRow increments before use.
                        string MaxParametroCL = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta2).ToString();
                        if (MaxParametroCL == string.Empty)
                        {
                            IdMaxParametro = int.MinValue;
                        }
                        else
                        {
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "select max(IdParametro) from dat_param_clase where IdEmpresa=" + Globales.IdEmpresa + " and (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdClase = " + sCodigoClase)), out IdMaxParametro);
                        }
                    }
                    else
                    {
                        // Every other mode, and Copiar without a source code, loads the rows of
                        // the code in txtIdClase; ObtenerIdClase throws if that text is not an
                        // integer.
                        consulta = "SELECT * FROM dat_param_clase WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdClase = " + ObtenerIdClase() + " ORDER BY Orden";
                    }
                    dsParametrosClase = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta);
                    grdDatos.DataSource = dsParametrosClase;
                    // DataMember takes the first table's TableName, since DataTable.ToString
                    // returns it.
                    grdDatos.DataMember = dsParametrosClase.Tables[0].ToString();

                    // All generated columns are hidden first and only Parametro and IdDatAdicional
                    // are shown again, so the generated CodigoIA text column stays hidden behind
                    // the combo column added below. Orden gets a width and centring though it
                    // stays hidden.
                    for (Int32 s = 0; s < grdDatos.Columns.Count; s++)
                    {
                        grdDatos.Columns[s].Visible = false;
                    }
                    grdDatos.Columns["IdParametro"].Visible = false;
                    //parametro
                    grdDatos.Columns["Parametro"].Visible = true; 
                    ((DataGridViewTextBoxColumn)grdDatos.Columns["Parametro"]).MaxInputLength = 30;
                    //IdDatacional
                    grdDatos.Columns["IdDatAdicional"].Visible = true;
                    
                    //Orden
                    grdDatos.Columns["Orden"].Visible = false;
                    grdDatos.Columns["Orden"].Width = 100;
                    grdDatos.Columns["Orden"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    
                    

                    // The generated IdDatAdicional text column is swapped for a combo column bound
                    // to the same field, listing the ids in dat_datadicional; the row inserted at
                    // position 0 with DBNull lets the user choose no value. The new column goes in
                    // at collection index 3.
                    DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
                    string consultas = "Select distinct(IdDatAdicional) from dat_datadicional WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdEmpresa = " + Globales.IdEmpresa;
                    DataSet Datos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consultas);
                    DataRow Fila = Datos.Tables[0].NewRow();
                    Fila[0] = DBNull.Value;
                    Datos.Tables[0].Rows.InsertAt(Fila, 0);
                    column.DataSource = Datos.Tables[0];
                    column.DisplayMember = "IdDatAdicional";
                    column.ValueMember = "IdDatAdicional";
                    column.DataPropertyName = dsParametrosClase.Tables[0].Columns["IdDatAdicional"].ToString();
                    column.Name = "IdDatAdicional";
                    grdDatos.Columns.Remove("IdDatAdicional");
                    grdDatos.Columns.Insert(3, column);

                    #region Codigo IA            
                    // CodigoIA gets a combo column of sys_tabla_ias codes, again with an empty
                    // first item, bound to the CodigoIA field and appended after all other
                    // columns.
                    consulta = "select Codigo from sys_tabla_ias where IdEmpresa = " + Globales.IdEmpresa +
                              " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
                    DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                    DataRow Fila2 = dt.NewRow();
                    Fila2[0] = DBNull.Value;
                    dt.Rows.InsertAt(Fila2, 0);

                    DataGridViewComboBoxColumn column2 = new DataGridViewComboBoxColumn();
                    column2.DataSource = dt;
                    column2.DataPropertyName = "CodigoIA";
                    column2.DisplayMember = "Codigo";
                    column2.ValueMember = "Codigo";

                    grdDatos.Columns.Add(column2);
                    column2.HeaderText = AccesoMensajes.ObtenerTraduccion("CodigoIA");
                    column2.Width = 110;
                    column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    #endregion

                    // Header texts are translated once all columns exist, including the two combo
                    // columns.
                    AccesoMensajes.TraducirColumnasGrid(grdDatos, "dat_param_clase");                    
                }                
                // The first row's Parametro cell becomes current so editing starts there.
                if (grdDatos.Rows.Count > 0)
                {
                    grdDatos.CurrentCell = grdDatos.Rows[0].Cells["Parametro"];
                }
                // Caps the grid at 20 rows: with 20 or more loaded, no new-row placeholder is
                // offered; with 19, adding is enabled and the placeholder appears.
                if (grdDatos.RowCount >= 20)
                {
                    grdDatos.AllowUserToAddRows = false;
                }
                else
                {
                    grdDatos.AllowUserToAddRows = true;
                }
                Estilos.PintarFilasBorradas(grdDatos);
            }
            catch (AbrirConexionException exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Rebuilds only the IdDatAdicional combo column so ids created in the additional data
        /// dialog become selectable; it repeats the column setup of CargarGridParametros and needs
        /// dsParametrosClase already loaded by it.
        /// </summary>
        private void ActualizarComboGrid()
        {
            try
            {
                DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
                string consulta = "Select distinct(IdDatAdicional) from dat_datadicional WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdEmpresa = " + Globales.IdEmpresa;
                DataSet Datos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta);
                DataRow Fila = Datos.Tables[0].NewRow();
                Fila[0] = DBNull.Value;
                Datos.Tables[0].Rows.InsertAt(Fila, 0);

                column.DataSource = Datos.Tables[0];
                column.DisplayMember = "IdDatAdicional";
                column.ValueMember = "IdDatAdicional";
                column.DataPropertyName = dsParametrosClase.Tables[0].Columns["IdDatAdicional"].ToString();
                column.Name = "IdDatAdicional";
                grdDatos.Columns.Remove("IdDatAdicional");
                grdDatos.Columns.Insert(3, column);
                AccesoMensajes.TraducirColumnasGrid(grdDatos, "dat_param_clase");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Mantener Parametros

        /// <summary>
        /// Writes every pending change of dsParametrosClase to the database, row by row according
        /// to RowState. Each row's dat_param_clase statement is prepared in cmd and run at the end
        /// of that row, after the row's dat_detalle_elem_asociado statement has already run. Ids,
        /// company and user for cmd come from txtIdClase, lblIdEmpresa and lblNombreUsuario, while
        /// the concatenated statements use ObtenerIdClase and Globales.
        /// </summary>
        private void MantenerParametros()
        {
            try
            {
                string consulta = string.Empty;
                string Operacion;
                // cmd starts with an empty statement; it is executed only when a branch sets
                // Operacion, and each such branch replaces it first.
                System.Data.IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                // IdBalanzaTradicionalModificado marks that the current row must be queued for
                // dat_balanza rows with BalanzaTradicional = 1 and is cleared after each queue
                // insert; Articulo stays set once any row was added, changed or deleted.
                bool IdBalanzaTradicionalModificado = false;
                bool Articulo = false;

                foreach (DataRow Fila in dsParametrosClase.Tables[dsParametrosClase.Tables[0].ToString()].Rows)
                {
                    Operacion = string.Empty;
                    if (Fila.RowState == DataRowState.Added)
                    {
                        Operacion = "A";
                        // A new row may reuse the IdParametro of a row still stored with Operacion
                        // 'B', because grdDatos_UserAddedRow takes MAX only over rows not marked
                        // for deletion; in that case the stored row is updated with Operacion 'M'
                        // instead of inserting a second row with the same key.
                        string consultaComp = "SELECT count(1) FROM dat_param_clase WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdClase='" + ObtenerIdClase() + "' and IdParametro = '" + Fila["IdParametro"].ToString() + "' and Operacion = 'B'";
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consultaComp).ToString()) > 0)
                        {
                            consulta = @"UPDATE dat_param_clase set Parametro=?Parametro, IdDatAdicional= ?IdDatAdicional, Orden=?Orden, CodigoIA = ?CodigoIA, Modificado=?Modificado, Operacion=?Operacion, Usuario=?Usuario,TimeStamp=?TimeStamp WHERE IdClase=?IdClase AND IdParametro= ?IdParametro AND IdEmpresa=?IdEmpresa";
                            consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                            cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                            AccesoDatosGenerico.LimpiarParametros(cmd);

                            AccesoDatosGenerico.AddParametro(cmd, "Parametro", Convert.ToString(Fila["Parametro"]), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdDatAdicional", Fila["IdDatAdicional"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Orden", Fila["Orden"].ToString(), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "CodigoIA", Fila["CodigoIA"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Operacion", "M", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Usuario", lblNombreUsuario.Text, DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdClase", txtIdClase.Text, DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "IdParametro", Fila["IdParametro"].ToString(), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", lblIdEmpresa.Text, DbType.String);
                            string TimeStamp;
                            // TimeStamp comes from lblTimeStamp when it parses as a date,
                            // otherwise from the database clock, and is always formatted as
                            // yyyy/MM/dd HH:mm:ss; the same choice is repeated in each branch
                            // below.
                            if (lblTimeStamp.Text != string.Empty)
                            {
                                try
                                {
                                    TimeStamp = Convert.ToDateTime(lblTimeStamp.Text).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                                catch (Exception)
                                {
                                    TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                            }
                            else
                            {
                                TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                            }
                            AccesoDatosGenerico.AddParametro(cmd, "TimeStamp", TimeStamp, DbType.String);
                        }
                        else
                        {
                            // The INSERT names no columns, so the values must follow the table's
                            // column order: IdClase, IdParametro, Parametro, IdDatAdicional,
                            // Orden, CodigoIA, IdEmpresa, Modificado, Operacion, Usuario,
                            // TimeStamp.
                            consulta = @"INSERT INTO dat_param_clase  VALUES (?IdClase,?IdParametro, ?Parametro, ?IdDatAdicional, ?Orden, ?CodigoIA, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";
                            consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                            cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                            AccesoDatosGenerico.LimpiarParametros(cmd);

                            AccesoDatosGenerico.AddParametro(cmd, "IdClase", txtIdClase.Text, DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "IdParametro", Convert.ToString(Fila["IdParametro"]), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "Parametro", Convert.ToString(Fila["Parametro"]), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdDatAdicional", Fila["IdDatAdicional"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Orden", Fila["Orden"].ToString(), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "CodigoIA", Fila["CodigoIA"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", lblIdEmpresa.Text, DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Operacion", "A", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Usuario", lblNombreUsuario.Text, DbType.String);
                            string TimeStamp;
                            if (lblTimeStamp.Text != string.Empty)
                            {
                                try
                                {
                                    TimeStamp = Convert.ToDateTime(lblTimeStamp.Text).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                                catch (Exception)
                                {
                                    TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                            }
                            else
                            {
                                TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                            }

                            AccesoDatosGenerico.AddParametro(cmd, "TimeStamp", TimeStamp, DbType.String);
                        }
                        

                        //Incorporamos ese parámetro a todos los artículos con la clase
                        consulta = "INSERT INTO dat_detalle_elem_asociado SELECT dat_elem_asociado.IdElemAsociado, " + ObtenerIdClase() + ", " + Convert.ToString(Fila["IdParametro"]) + ", '" + Convert.ToString(Fila["Parametro"]).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(Fila["IdDatAdicional"]).Replace("\\", "\\\\").Replace("'", "''") + "', '', '', " + Globales.IdEmpresa + ", 1, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_elem_asociado WHERE dat_elem_asociado.Operacion!='B' AND dat_elem_asociado.IdClase=" + ObtenerIdClase() + " AND dat_elem_asociado.IdEmpresa=" + Globales.IdEmpresa + " " +
                                  "ON DUPLICATE KEY UPDATE IdClase=VALUES(IdClase), Parametro=VALUES(Parametro), IdDatAdicional=VALUES(IdDatAdicional), Valor=VALUES(Valor), Valor1=VALUES(Valor1), Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";  
                        // The new parameter is copied to every associated element of the class not
                        // marked 'B', with empty Valor and Valor1; on a duplicate key those values
                        // are overwritten with the empty ones as well.
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
                        
                        IdBalanzaTradicionalModificado = true;
                        Articulo = true;
                    }
                    else if (Fila.RowState == DataRowState.Modified)
                    {
                        // Modified rows are checked against the stored row, read without the
                        // Modificado filter: an existing row is updated with 'M', a missing one is
                        // inserted as 'A'. dt1 is kept to compare the stored IdDatAdicional below.
                        Operacion = "M";
                        string consultaComp = "SELECT * FROM dat_param_clase WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdClase='" + ObtenerIdClase() + "' and IdParametro = '" + Fila["IdParametro"].ToString() + "' LIMIT 1";
                        DataTable dt1 = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consultaComp).Tables[0];
                        if (dt1.Rows.Count > 0)
                        {
                            consulta = @"UPDATE dat_param_clase set Parametro=?Parametro, IdDatAdicional= ?IdDatAdicional, Orden=?Orden, CodigoIA=?CodigoIA, Modificado=?Modificado, Operacion=?Operacion, Usuario=?Usuario,TimeStamp=?TimeStamp WHERE IdClase=?IdClase AND IdParametro= ?IdParametro AND IdEmpresa=?IdEmpresa";
                            consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                            cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                            AccesoDatosGenerico.LimpiarParametros(cmd);

                            AccesoDatosGenerico.AddParametro(cmd, "Parametro", Fila["Parametro"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdDatAdicional", Fila["IdDatAdicional"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Orden", Fila["Orden"].ToString(), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "CodigoIA", Fila["CodigoIA"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Operacion", "M", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Usuario", lblNombreUsuario.Text, DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdClase", txtIdClase.Text, DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "IdParametro", Fila["IdParametro"].ToString(), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", lblIdEmpresa.Text, DbType.String);
                            string TimeStamp;
                            if (lblTimeStamp.Text != string.Empty)
                            {
                                try
                                {
                                    TimeStamp = Convert.ToDateTime(lblTimeStamp.Text).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                                catch (Exception)
                                {
                                    TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                            }
                            else
                            {
                                TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                            }

                            AccesoDatosGenerico.AddParametro(cmd, "TimeStamp", TimeStamp, DbType.String);
                        }
                        else
                        {
                            consulta = @"INSERT INTO dat_param_clase  VALUES (?IdClase,?IdParametro, ?Parametro, ?IdDatAdicional, ?Orden, ?CodigoIA, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";
                            consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                            cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                            AccesoDatosGenerico.LimpiarParametros(cmd);

                            AccesoDatosGenerico.AddParametro(cmd, "IdClase", txtIdClase.Text, DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "IdParametro", Fila["IdParametro"].ToString(), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "Parametro", Fila["Parametro"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdDatAdicional", Fila["IdDatAdicional"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Orden", Fila["Orden"].ToString(), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "CodigoIA", Fila["CodigoIA"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", lblIdEmpresa.Text, DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Operacion", "A", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Usuario", lblNombreUsuario.Text, DbType.String);
                            string TimeStamp;
                            if (lblTimeStamp.Text != string.Empty)
                            {
                                try
                                {
                                    TimeStamp = Convert.ToDateTime(lblTimeStamp.Text).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                                catch (Exception)
                                {
                                    TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                            }
                            else
                            {
                                TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                            }

                            AccesoDatosGenerico.AddParametro(cmd, "TimeStamp", TimeStamp, DbType.String);
                        }

                        consulta = "INSERT INTO dat_detalle_elem_asociado SELECT dat_elem_asociado.IdElemAsociado, " + ObtenerIdClase() + ", " + Convert.ToString(Fila["IdParametro"]) + ", '" + Convert.ToString(Fila["Parametro"]).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(Fila["IdDatAdicional"]).Replace("\\", "\\\\").Replace("'", "''") + "', '', '', " + Globales.IdEmpresa + ", 1, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_elem_asociado WHERE dat_elem_asociado.Operacion!='B' AND dat_elem_asociado.IdClase=" + ObtenerIdClase() + " AND dat_elem_asociado.IdEmpresa=" + Globales.IdEmpresa + " " +
                                  "ON DUPLICATE KEY UPDATE IdClase=VALUES(IdClase), Parametro=VALUES(Parametro), IdDatAdicional=VALUES(IdDatAdicional), ";
                        // The detail values are reset only when the stored parameter did not exist
                        // or its IdDatAdicional changed; renaming a parameter while keeping its
                        // IdDatAdicional keeps the Valor and Valor1 already entered for each
                        // element.
                        if (dt1.Rows.Count == 0)
                        {
                            consulta += "Valor=VALUES(Valor), Valor1=VALUES(Valor1), ";
                        }
                        else if (dt1.Rows.Count > 0 && Convert.ToString(dt1.Rows[0]["IdDatAdicional"]) != Convert.ToString(Fila["IdDatAdicional"]))
                        {
                            consulta += "Valor=VALUES(Valor), Valor1=VALUES(Valor1), ";
                        }
                        consulta += "Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);

                        IdBalanzaTradicionalModificado = true;
                        Articulo = true;
                    }
                    else if (Fila.RowState == DataRowState.Deleted)
                    {
                        // Deleted rows only expose their Original version and reading the current
                        // one throws, so the key comes from DataRowVersion.Original. The details
                        // of every element for this parameter are deleted at once; the
                        // dat_param_clase DELETE runs afterwards through cmd.
                        Operacion = "B";
                        consulta = @"DELETE FROM dat_param_clase WHERE IdClase=?IdClase AND IdParametro=?IdParametro AND IdEmpresa=?IdEmpresa";
                        consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                        cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                        AccesoDatosGenerico.LimpiarParametros(cmd);

                        AccesoDatosGenerico.AddParametro(cmd, "IdClase", txtIdClase.Text, DbType.Int32);
                        AccesoDatosGenerico.AddParametro(cmd, "IdParametro", Fila["IdParametro", DataRowVersion.Original].ToString(), DbType.String);
                        AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", lblIdEmpresa.Text, DbType.String);

                        consulta = "DELETE FROM dat_detalle_elem_asociado WHERE IdClase=" + ObtenerIdClase() + " AND IdParametro=" + Convert.ToString(Fila["IdParametro", DataRowVersion.Original]) + " AND IdEmpresa=" + Globales.IdEmpresa;
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);

                        IdBalanzaTradicionalModificado = true;
                        Articulo = true;
                    }
                    else if (Fila.RowState == DataRowState.Unchanged)
                    {
                        // Unchanged rows are written only in Copiar, where they are the source
                        // class's rows inserted under the new code; they are queued for
                        // dat_balanza but, unlike the other branches, neither set Articulo nor
                        // create element details.
                        if (OperacionPantalla == "Copiar")
                        {
                            Operacion = "A";
                            consulta = @"INSERT INTO dat_param_clase  VALUES (?IdClase,?IdParametro, ?Parametro, ?IdDatAdicional, ?Orden, ?CodigoIA, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";
                            consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                            cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                            AccesoDatosGenerico.LimpiarParametros(cmd);

                            AccesoDatosGenerico.AddParametro(cmd, "IdClase", txtIdClase.Text, DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "IdParametro", Fila["IdParametro"].ToString(), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "Parametro", Fila["Parametro"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdDatAdicional", Fila["IdDatAdicional"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Orden", Fila["Orden"].ToString(), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(cmd, "CodigoIA", Fila["CodigoIA"].ToString(), DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", lblIdEmpresa.Text, DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Operacion", "A", DbType.String);
                            AccesoDatosGenerico.AddParametro(cmd, "Usuario", lblNombreUsuario.Text, DbType.String);
                            string TimeStamp;
                            if (lblTimeStamp.Text != string.Empty)
                            {
                                try
                                {
                                    TimeStamp = Convert.ToDateTime(lblTimeStamp.Text).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                                catch (Exception)
                                {
                                    TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                                }
                            }
                            else
                            {
                                TimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                            }

                            AccesoDatosGenerico.AddParametro(cmd, "TimeStamp", TimeStamp, DbType.String);

                            IdBalanzaTradicionalModificado = true;
                        }
                    }
                    // Operacion stays empty for Unchanged rows outside Copiar, so no statement
                    // runs for them.
                    if (Operacion != string.Empty)
                    {
                        cmd.Connection = AccesoDatosGenerico.Connection;
                        cmd.ExecuteNonQuery();
                    }

                    // The queued Operacion is this local letter, so an Added row that took the
                    // update path is queued as 'A' even though its stored Operacion becomes 'M';
                    // for Deleted rows the id again comes from the Original version.
                    if (IdBalanzaTradicionalModificado)
                    {
                        //incorporarlo a dat balanza
                        consulta = "INSERT INTO dat_param_clase_t_b SELECT " + ObtenerIdClase() + ", ";
                        if (Operacion == "B")
                        {
                            consulta += Fila["IdParametro", DataRowVersion.Original].ToString();
                        }
                        else
                        {
                            consulta += Fila["IdParametro"];
                        }
                        consulta += ", " + Globales.IdEmpresa + ", IdTienda, IdBalanza, '1', '" + Operacion + "', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE BalanzaTradicional=1 AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                               "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
                        
                        IdBalanzaTradicionalModificado = false;
                    }
                }

                // Once any row was added, changed or deleted, each associated element of the class
                // is queued as 'A' for each dat_balanza row not marked 'B'; the join has no ON
                // clause, so every element pairs with every dat_balanza row that passes the WHERE.
                if (Articulo)
                {
                    //Incorporamos a dat elem asociado t b
                    consulta = "INSERT INTO dat_elem_asociado_t_b SELECT dat_elem_asociado.IdElemAsociado, '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_balanza inner join dat_elem_asociado WHERE dat_balanza.Operacion!='B' AND dat_elem_asociado.Operacion!='B' AND dat_elem_asociado.IdClase=" + ObtenerIdClase() + " AND dat_elem_asociado.IdEmpresa=" + Globales.IdEmpresa + " " +
                               "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
                }
                // AcceptChanges turns added and modified rows into Unchanged and drops deleted
                // ones, so a second save does not repeat the statements; an exception in any row
                // skips it and leaves all states as they were.
                dsParametrosClase.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region grdDatos_CellParsing

        /// <summary>
        /// For the Orden column, sets the parsed value itself, and ParsingApplied tells the grid
        /// not to parse again. Non-numeric text becomes IdMaxOrden, or 0 while IdMaxOrden is still
        /// int.MinValue; a value Convert.ToInt32 cannot take, such as one beyond int range, becomes
        /// 0. Typing 12 gives 12; typing x with IdMaxOrden 7 gives 7.
        /// </summary>
        private void grdDatos_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == grdDatos.Columns["Orden"].Index)
            {
                e.ParsingApplied = true;
                if (!FuncionesComunes.IsNumeric(e.Value.ToString()))
                {
                    if (IdMaxOrden == int.MinValue)
                    {
                        e.Value = 0;
                    }
                    else
                    {
                        e.Value = IdMaxOrden;
                    }
                }
                try
                {
                    e.Value = Convert.ToInt32(e.Value);
                }
                catch
                {
                    e.Value = 0;
                }
            }
        }

        #endregion

        #region btnBorrarParametro

        /// <summary>
        /// Removes the current parameter row if no element detail uses it. Rows with an empty
        /// IdClase cell were added in the grid and never stored, so they are removed without a
        /// query; in Copiar the loaded rows carry the source class code, so the check runs against
        /// that class.
        /// </summary>
        private void btnBorrarParametro_Click(object sender, EventArgs e)
        {
            if (GarbeLor.Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
            }
            // Rows.Count includes the new-row placeholder while adding is allowed, so in that
            // state this needs at least one real row.
            if (grdDatos.Rows.Count > 1 && grdDatos.CurrentRow != null)
            {
                if (grdDatos.CurrentCell == null)
                    grdDatos.CurrentCell = grdDatos.Rows[0].Cells["Parametro"];
                string Clase = Convert.ToString(grdDatos.CurrentRow.Cells["IdClase"].Value);
                string Parametro = Convert.ToString(grdDatos.CurrentRow.Cells["IdParametro"].Value);
                if (!string.IsNullOrEmpty(Clase))
                {
                    string consulta = "select count(*) from dat_detalle_elem_asociado where idempresa=" + GarbeLor.Globales.IdEmpresa + " and idclase=" + Clase + " and IdParametro=" + Parametro;
                    int Cantidad;
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta)), out Cantidad);
                    if (Cantidad == 0)
                    {
                        // Removing a bound row deletes its DataRow: a stored row becomes Deleted,
                        // for MantenerParametros to delete on save, while an Added row disappears
                        // from the table.
                        grdDatos.Rows.Remove(grdDatos.CurrentRow);
                    }
                    else
                    {
                        GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("existenDatosDependientes") + "\r - " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_elem_asociado_Titulo"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    grdDatos.Rows.Remove(grdDatos.CurrentRow);
                }
            }
            // Adding is re-enabled after a removal unless more than 20 rows remain.
            if (grdDatos.RowCount > 20)
            {
                grdDatos.AllowUserToAddRows = false;
            }
            else
            {
                grdDatos.AllowUserToAddRows = true;
            }
        }
        #endregion

        #region btnAceptar
        /// <summary>
        /// Runs the base save and, when it reports success, reloads the grid so it shows the stored
        /// rows with fresh row states; connection errors are logged and shown instead of
        /// propagated.
        /// </summary>
        protected override void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                base.btnAceptar_Click(sender, e);
                if(AceptarCorrecto)
                    CargarGridParametros();
            }
            catch (AbrirConexionException excp)
            {
                Log.EscribirError(excp.StackTrace, excp.Message);
                CustomMessageBox.Show(excp.Message);
            }
        }
        #endregion
        #region grdDatos_UserAddedRow
        /// <summary>
        /// Fires when the user starts a new row; e.Row is the fresh placeholder, so the row being
        /// typed is at e.Row.Index - 1, and it gets the next IdParametro and Orden. With no stored
        /// parameters the first gets 1; with a stored maximum of 4 it gets 5 and the next added row
        /// 6, without another query. Nothing is assigned while txtIdClase is empty.
        /// </summary>
        private void grdDatos_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                if (txtIdClase.Text != string.Empty)
                {
                    string consulta = string.Empty;
                    if (IdMaxParametro == int.MinValue)
                    {
                        consulta = "SELECT MAX(IdParametro) FROM dat_param_clase WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdClase =" + ObtenerIdClase();
                        // The MAX query is run twice, once to test for null and once to read the
                        // value.
                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString() == string.Empty)
                        {
                            IdMaxParametro = 1;
                        }
                        else
                        {
                            IdMaxParametro = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                            IdMaxParametro++;
                        }
                    }
                    else
                    {
                        IdMaxParametro++;
                    }

                    if (IdMaxOrden == int.MinValue)
                    {
                        consulta = "SELECT MAX(Orden) FROM dat_param_clase WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdClase =" + ObtenerIdClase();
                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString() == string.Empty)
                        {
                            IdMaxOrden = 1;
                        }
                        else
                        {
                            IdMaxOrden = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                            IdMaxOrden++;
                        }
                    }
                    else
                    {
                        IdMaxOrden++;
                    }

                    grdDatos.Rows[e.Row.Index - 1].Cells["IdParametro"].Value = IdMaxParametro;
                    grdDatos.Rows[e.Row.Index - 1].Cells["Orden"].Value = IdMaxOrden;
                }
                // RowCount includes the placeholder, so 20 real rows plus it give 21 and stop
                // further adding.
                if (((DataGridView)sender).RowCount > 20)
                {
                    ((DataGridView)sender).AllowUserToAddRows = false;
                }
            }
            catch (AbrirConexionException excp)
            {
                Log.EscribirError(excp.StackTrace, excp.Message);
                CustomMessageBox.Show(excp.Message);
            }
        }
        #endregion

        #region grdDatos_DataError
        private void grdDatos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Opens the additional data maintenance as a modal dialog over dat_datadicional for the
        /// current company, then rebuilds the IdDatAdicional combo so its list matches what the
        /// dialog saved. Errors are shown in a message box, not rethrown.
        /// </summary>
        private void btnDatosAdicionales_Click(object sender, EventArgs e)
        {
            try
            {
                if (GarbeLor.Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
                }
                FrmBuscarManten frmBuscarManten = new FrmBuscarManten("Select * from dat_datadicional WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdEmpresa = " + Globales.IdEmpresa, "dat_datadicional", "frmDatosAdicionales");
                frmBuscarManten.CommandBuilder = true;
                frmBuscarManten.Titulo = AccesoMensajes.ObtenerTraduccion("dat_datadicional_Titulo");
                frmBuscarManten.ShowDialog();

                ActualizarComboGrid();
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Only beeps, when beeps are enabled in the configuration.
        /// </summary>
        private void grdDatos_Click(object sender, EventArgs e)
        {
            if (GarbeLor.Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
            }
        }

        /// <summary>
        /// Delegates the KeyPress event of txtIdClase to Saco.ctrlNumerico_KeyPress.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// Used in every concatenated statement; int.Parse throws FormatException on empty or
        /// non-numeric text, so callers rely on txtIdClase holding a number.
        /// </summary>
        private int ObtenerIdClase()
        {
            return int.Parse(txtIdClase.Text);
        }

        /// <summary>
        /// Passes 25, the same limit as txtNombreClase.MaxLength.
        /// </summary>
        private void txtNombreClase_TextChanged(object sender, EventArgs e)
        {
            Saco.AsignarMaxLegth(sender, e, 25);
        }

        /// <summary>
        /// Runs for every cell and trims its text from the end until the count returned by
        /// Saco.StringToBytes is at most 30, the Parametro limit. A count of exactly 30 enters the
        /// branch but the loop does not run, so the value is written back unchanged; a count of 33
        /// removes characters one at a time until it falls to 30 or less.
        /// </summary>
        private void grdDatos_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            int NumeroChar = 0;
            int NumeroCharDepuracion = 0;
            int MaxLength = 30;
            string Nombre = "";
            Nombre = Convert.ToString(grdDatos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

            NumeroChar = Saco.StringToBytes(Nombre);
            if (NumeroChar >= MaxLength)
            {
                NumeroCharDepuracion = MaxLength;
                while (MaxLength < NumeroChar)
                {
                    Nombre = Nombre.Substring(0, Nombre.Length - 1);
                    NumeroChar = Saco.StringToBytes(Nombre);
                    NumeroCharDepuracion++;
                }
                grdDatos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Nombre;
            }
        }
    }
}
