/*
 * Edits a group that assigns graphic advertisements to up to ten numbered screen slots, and keeps
 * the scales that use the group informed of those assignments. The overridden hooks from the
 * inherited detail form work in sequence. CargarOtrosDatos fills the ten combos, and
 * InicializarVariables then selects each slot's saved ad, so the combos must have their data
 * sources before selection. On save, the slot rows in dat_grupo_pantallas are rewritten, and 'A'
 * or 'B' rows are queued in dat_publicidad_grafica_t_b for every scale with TipoDisplay=2 and
 * BalanzaTradicional=1 whose IdPublicidad holds this group's id. The shared flag combosmodificado
 * tracks combo edits, which the bound data row cannot see, so cancel and navigation can warn
 * before losing them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
using System.Linq;

namespace Mantenimientos.Publicidad
{
    public partial class FrmGruposPublicidadGrafica : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Becomes true when any slot combo changes selection after InicializarVariables has
        /// subscribed to it, and starts true in Copiar mode. Cancel and navigation read it because
        /// combo choices are not bound to the edited row.
        /// </summary>
        private bool combosmodificado;
        /// <summary>
        /// Holds the most recently loaded advertisement list. Each combo receives its own Copy of
        /// the table, so the combos do not share one currency position and change selection
        /// together.
        /// </summary>
        private DataSet dsPublicidadGrafica;

        #region Constructores
        public FrmGruposPublicidadGrafica() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Operacion carries the mode string that this form compares against ("Alta",
        /// "Modificacion", "Baja", "Copiar", "Filtro"), and filaActual selects the row being
        /// edited. Both are passed straight to the base form.
        /// </summary>
        public FrmGruposPublicidadGrafica(string Operacion, DataSet ds, DbDataAdapter da, string tabla,
            int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }
        public FrmGruposPublicidadGrafica(string Operacion, DataSet ds, DbDataAdapter da, string tabla,
            GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos Heredados
        /// <summary>
        /// Label texts are looked up by the key tablaPantalla plus a suffix, and the translated
        /// "dosPuntos" separator is appended to field labels. The name label uses the generic
        /// "nombre" key instead of a table-specific one.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            lblIdGrupo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNombreGrupo.Text = AccesoMensajes.ObtenerTraduccion("nombre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPublicidad.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Publicidad");
            lblPantalla1.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla1") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPantalla2.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla2") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPantalla3.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla3") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPantalla4.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla4") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPantalla5.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla5") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPantalla6.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla6") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPantalla7.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla7") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPantalla8.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla8") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPantalla9.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla9") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPantalla10.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Pantalla10") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }
        /// <summary>
        /// In Filtro mode the textboxes stay unbound, so their text acts as search criteria for
        /// ObtenerSelect instead of overwriting the current row.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;
            if (OperacionPantalla != "Filtro")
            {
                // These two-way bindings are what bmb.EndEdit commits later, and the resulting
                // RowState is checked in the cancel and navigation handlers.
                txtIdGrupo.DataBindings.Add("Text", bmb, "IdGrupo");
                txtNombreGrupo.DataBindings.Add("Text", bmb, "NombreGrupo");
            }
        }
        /// <summary>
        /// Builds a WHERE fragment from whichever textboxes are filled and joins the parts with "
        /// AND ". It returns an empty string when both are blank. For example, id "3" and name
        /// "Caja" give the IdGrupo criterion built as "Numero", followed by " AND ", followed by
        /// the NombreGrupo criterion built as "Texto".
        /// </summary>
        public override string ObtenerSelect()
        {
            string Where = string.Empty;
            if (!string.IsNullOrEmpty(txtIdGrupo.Text))
            {
                if (string.IsNullOrEmpty(Where))
                {
                    Where = ConstruirLike("IdGrupo", txtIdGrupo.Text, "Numero");
                }
                else if (ConstruirLike("IdGrupo", txtIdGrupo.Text, "Numero") != string.Empty)
                {
                    Where = Where + " AND " + ConstruirLike("IdGrupo", txtIdGrupo.Text, "Numero");
                }
            }
            if (!string.IsNullOrEmpty(txtNombreGrupo.Text))
            {
                if (string.IsNullOrEmpty(Where))
                {
                    Where = ConstruirLike("NombreGrupo", txtNombreGrupo.Text, "Texto");
                }
                else
                {
                    Where = Where + " AND " + ConstruirLike("NombreGrupo", txtNombreGrupo.Text, "Texto");
                }
            }
            return Where;
        }
        /// <summary>
        /// Runs the checks for the given operation and returns false to stop it. The error provider
        /// gets a short "campoObligatorio" text, while sError is then replaced by a longer message
        /// that is shown once in a message box at the end. Only the first failing field is
        /// reported, because the checks are nested.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool isValid = true;
            try
            {
                string sError = String.Empty;
                //vaciar errores
                error.SetError(txtIdGrupo, String.Empty);
                error.SetError(txtNombreGrupo, String.Empty);
                switch (Operacion)
                {
                    case "Alta":
                        if (string.IsNullOrEmpty(txtIdGrupo.Text))
                        {
                            sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdGrupo, sError);
                            // The "[]" placeholder in the generic message is replaced with the
                            // translated field name.
                            sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", 
                                AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo"));
                            txtIdGrupo.Focus();
                            isValid = false;
                        }
                        else
                        {
                            // ObtenerIdGrupo throws on text that is not an integer, and only
                            // AbrirConexionException is caught below, so any other exception
                            // leaves this method.
                            string sWhere = "IdGrupo =" + ObtenerIdGrupo();
                            // The duplicate check searches only the rows loaded in the screen's
                            // table, not the database.
                            DataRow[] drs = dsPantalla.Tables[tablaPantalla].Select(sWhere);
                            if (drs.Length > 0)
                            {
                                sError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(txtIdGrupo, sError);
                                txtIdGrupo.Focus();
                                isValid = false;
                            }
                            else
                            {

                                if (string.IsNullOrEmpty(txtNombreGrupo.Text))
                                {
                                    sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                    error.SetError(txtNombreGrupo, sError);
                                    sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                        AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreGrupo"));
                                    txtNombreGrupo.Focus();
                                    isValid = false;
                                }
                            }
                        }
                        break;
                    case "Modificacion":
                        if (string.IsNullOrEmpty(txtIdGrupo.Text))
                        {
                            sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdGrupo, sError);
                            sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo"));
                            txtIdGrupo.Focus();
                            isValid = false;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(txtNombreGrupo.Text))
                            {
                                sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(txtNombreGrupo, sError);
                                sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                    AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreGrupo"));
                                txtNombreGrupo.Focus();
                                isValid = false;
                            }
                        }
                        break;
                    case "Baja":
                        string sQuery = string.Empty;
                        TablasDependientes = string.Empty;

                        // Counts scales of the graphic-display kind that currently point at this
                        // group through IdPublicidad.
                        sQuery = "SELECT count(1) FROM dat_balanza WHERE TipoDisplay=2 AND BalanzaTradicional=1 AND IdPublicidad=" + ObtenerIdGrupo();
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sQuery).ToString()) > 0)
                        {
                            isValid = false;
                            // When scales reference the group, the confirmation form's answer
                            // decides whether deletion goes ahead. With no referencing scales,
                            // isValid stays true and no confirmation is asked here.
                            isValid = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
                        }
                        break;
                    default:
                        break;
                }
                if (!string.IsNullOrEmpty(sError))
                {
                    //mostrar mensaje de error
                    CustomMessageBox.Show(sError, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (AbrirConexionException ace)
            {
                // Connection failures are passed on to the caller.
                throw ace;
            }
            return isValid;
        }
        public override void vaciarErrores()
        {
            error.SetError(txtIdGrupo, string.Empty);
            error.SetError(txtNombreGrupo, string.Empty);
        }
        /// <summary>
        /// For Alta and Copiar, proposes the company's highest IdGrupo plus one, so a copied group
        /// gets its own id. For example, a MAX of 7 yields 8.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                string op = OperacionPantalla;
                if (op == "Alta" || op == "Copiar")
                {
                    int idNuevo = 0;
                    string sql = "SELECT MAX(IdGrupo) FROM dat_grupo_publicidad_grafica WHERE IdEmpresa = " + Globales.IdEmpresa;
                    // MAX over no rows returns NULL, and DBNull converts to an empty string, so
                    // the first group of a company gets id 1. The query then runs a second time to
                    // read the value.
                    if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql).ToString() == string.Empty)
                    {
                        idNuevo = 1;
                    }
                    else
                    {
                        idNuevo = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql).ToString());
                        idNuevo = idNuevo + 1;
                    }
                    txtIdGrupo.Text = idNuevo.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// In Modificacion the key is locked, so the group id whose slot rows OtrasActualizaciones
        /// reads and rewrites cannot change during the edit. In other modes the field stays
        /// editable.
        /// </summary>
        public override void BloquearClaves()
        {
            string op = OperacionPantalla;
            if (op == "Modificacion")
            {
                txtIdGrupo.Enabled = false;
            }
        }
        /// <summary>
        /// Loads the company's advertisements that are not marked 'B'. Texto is built as
        /// "IdNumeroPantalla - NombrePublicidad"; for example, 12 and "Ofertas" give "12 -
        /// Ofertas". IFNULL keeps a missing name from turning the whole MySQL CONCAT into NULL,
        /// which would leave the item blank.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            string strQuery = "SELECT *, CONCAT(CAST(IdNumeroPantalla AS CHAR CHARACTER SET utf8), ' - ', IFNULL(NombrePublicidad, '')) as Texto FROM dat_publicidad_grafica WHERE IdEmpresa=" + Globales.IdEmpresa + " AND Operacion!='B'";
            dsPublicidadGrafica = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strQuery);

            // IdNumeroPantalla is the value each combo yields, and it is stored as IdPublicidad in
            // dat_grupo_pantallas.
            cboPublicidad1.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad1.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad1.DataSource = dsPublicidadGrafica.Tables[0].Copy();

            cboPublicidad2.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad2.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad2.DataSource = dsPublicidadGrafica.Tables[0].Copy();

            cboPublicidad3.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad3.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad3.DataSource = dsPublicidadGrafica.Tables[0].Copy();

            cboPublicidad4.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad4.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad4.DataSource = dsPublicidadGrafica.Tables[0].Copy();

            cboPublicidad5.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad5.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad5.DataSource = dsPublicidadGrafica.Tables[0].Copy();

            cboPublicidad6.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad6.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad6.DataSource = dsPublicidadGrafica.Tables[0].Copy();

            cboPublicidad7.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad7.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad7.DataSource = dsPublicidadGrafica.Tables[0].Copy();

            cboPublicidad8.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad8.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad8.DataSource = dsPublicidadGrafica.Tables[0].Copy();

            cboPublicidad9.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad9.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad9.DataSource = dsPublicidadGrafica.Tables[0].Copy();

            cboPublicidad10.ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
            cboPublicidad10.DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
            cboPublicidad10.DataSource = dsPublicidadGrafica.Tables[0].Copy();
        }
        /// <summary>
        /// Selects each combo's saved advertisement from dat_grupo_pantallas. In Copiar mode the
        /// group id is taken from the row being copied rather than from txtIdGrupo, so the copy
        /// starts with the source group's assignments.
        /// </summary>
        public override void InicializarVariables()
        {
            string idGrupo = txtIdGrupo.Text;
            if (OperacionPantalla == "Copiar")
                idGrupo = Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdGrupo"]);
            string strQuery = "select * from dat_grupo_pantallas where IdEmpresa=" + Globales.IdEmpresa + " and IdGrupo=" + Convert.ToInt32(idGrupo.Trim());
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strQuery).Tables[0];
            // Slot i maps to control cboPublicidad{i} and to IdPantalla=i. A slot with no saved
            // row is cleared with SelectedIndex -1. The change handler is attached only after the
            // selection is made, so loading the saved values does not set combosmodificado.
            for (int i = 1; i <= 10; i++)
            {
                // Passing false searches only the form's direct children, which is where the
                // designer adds the combos.
                Control[] cbo = this.Controls.Find("cboPublicidad" + i, false);
                DataRow[] drs = dt.Select("IdPantalla=" + i);
                if (drs.Length == 0)
                    (cbo[0] as ComboBox).SelectedIndex = -1;
                else
                    (cbo[0] as ComboBox).SelectedValue = drs[0]["IdPublicidad"];
                (cbo[0] as ComboBox).SelectedIndexChanged += cboPublicidad_SelectedIndexChanged;
            }
            // A copy counts as changed from the start, because its slots have not been saved under
            // the new id yet.
            if (OperacionPantalla == "Copiar")
                combosmodificado = true;
            else
                combosmodificado = false;
        }
        /// <summary>
        /// Saves a new group's slots. The method builds one multi-row INSERT of the filled slots
        /// and, for each filled slot, one INSERT...SELECT that queues an 'A' row per matching
        /// scale. For example, group 4 with slot 1 = 12 and slot 3 = 15 gives VALUES (emp, 4, 1,
        /// 12), (emp, 4, 3, 15) plus two queue statements. The statements run in order: delete,
        /// insert slots, queue.
        /// </summary>
        public override void OtrasInserciones()
        {
            StringBuilder updatePubliGrafTB = new StringBuilder();
            StringBuilder insertPantallasGrupo = new StringBuilder();
            int idGrupo = ObtenerIdGrupo();
            for (int i = 1; i <= 10; i++)
            {
                // Convert.ToString turns a null or DBNull SelectedValue into an empty string,
                // which is how an unselected slot is detected.
                string idPublicidad = Convert.ToString(((ComboBox)this.Controls.Find("cboPublicidad" + i, false)[0]).SelectedValue);
                if (!string.IsNullOrEmpty(idPublicidad))
                {
                    // The first filled slot opens the INSERT statement, and each later slot
                    // appends ", (...)" to the same statement.
                    if (string.IsNullOrEmpty(insertPantallasGrupo.ToString()))
                    {
                        insertPantallasGrupo.Append("INSERT INTO dat_grupo_pantallas(IdEmpresa, IdGrupo, IdPantalla, IdPublicidad) VALUES ");
                        insertPantallasGrupo.Append("(" + Globales.IdEmpresa + ", " + idGrupo + ", " + i + ", " + idPublicidad + ")");
                    }
                    else
                    {
                        insertPantallasGrupo.Append(", (" + Globales.IdEmpresa + ", " + idGrupo + ", " + i + ", " + idPublicidad + ")");
                    }


                    // Copies every non-deleted scale of the graphic-display kind that points at
                    // this group into the queue with Operacion 'A', stamped with the current user
                    // and time. ON DUPLICATE KEY makes an existing queue row for the same key take
                    // the new Operacion, Modificado and TimeStamp instead of failing.
                    updatePubliGrafTB.Append("INSERT INTO dat_publicidad_grafica_t_b ");
                    updatePubliGrafTB.Append("SELECT '" + idPublicidad + "', '" + Globales.IdEmpresa + "', ");
                    // The user name is embedded as a quoted literal, so its quotes and backslashes
                    // are doubled by EscaparSql.
                    updatePubliGrafTB.Append("IdTienda, IdBalanza, '1', 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() ");
                    updatePubliGrafTB.Append("FROM dat_balanza WHERE IdEmpresa=" + Globales.IdEmpresa + " AND TipoDisplay=2 AND BalanzaTradicional=1 AND IdPublicidad=" + idGrupo + " AND Operacion != 'B' ");
                    updatePubliGrafTB.Append("ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);");
                }
            }
            // Existing slot rows for the group are removed first, so the insert replaces them
            // instead of adding to them.
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, "DELETE FROM dat_grupo_pantallas WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdGrupo=" + idGrupo + ";");
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, insertPantallasGrupo.ToString());
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, updatePubliGrafTB.ToString());
        }
        /// <summary>
        /// Saves an edited group. It compares each combo with the slot row stored before this edit,
        /// rewrites all slot rows, and queues only the differences. For example, if slot 2 changes
        /// from 12 to 15, 'A' is queued for 15 and 'B' for 12. If slot 5 changes from 9 to empty,
        /// only 'B' is queued for 9. Unchanged slots queue nothing.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            StringBuilder updatePubliGrafTB = new StringBuilder();
            StringBuilder insertPantallasGrupo = new StringBuilder();
            int idGrupo = ObtenerIdGrupo();
            // The old slot rows must be read here, before the delete at the end of the method
            // removes them.
            string sQuery = "select * from dat_grupo_pantallas where IdEmpresa=" + Globales.IdEmpresa + " and IdGrupo=" + idGrupo;
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0];
            for (int i = 1; i <= 10; i++)
            {
                string idPublicidad = Convert.ToString(((ComboBox)this.Controls.Find("cboPublicidad" + i, false)[0]).SelectedValue);
                if (!string.IsNullOrEmpty(idPublicidad))
                {
                    if (string.IsNullOrEmpty(insertPantallasGrupo.ToString()))
                    {
                        insertPantallasGrupo.Append("INSERT INTO dat_grupo_pantallas(IdEmpresa, IdGrupo, IdPantalla, IdPublicidad) VALUES ");
                        insertPantallasGrupo.Append("(" + Globales.IdEmpresa + ", " + idGrupo + ", " + i + ", " + idPublicidad + ")");
                    }
                    else
                    {
                        insertPantallasGrupo.Append(", (" + Globales.IdEmpresa + ", " + idGrupo + ", " + i + ", " + idPublicidad + ")");
                    }
                }

                // Slots that are empty both before and after the edit are skipped by the test
                // below.
                DataRow[] drs = dt.Select("IdPantalla=" + i);
                if (drs.Length != 0 || !string.IsNullOrEmpty(idPublicidad))
                {
                    if (drs.Length == 0 && !string.IsNullOrEmpty(idPublicidad))
                    {
                        // A previously empty slot that now has an ad queues only an addition.
                        updatePubliGrafTB.Append("INSERT INTO dat_publicidad_grafica_t_b ");
                        updatePubliGrafTB.Append("SELECT '" + idPublicidad + "', '" + Globales.IdEmpresa + "', ");
                        updatePubliGrafTB.Append("IdTienda, IdBalanza, '1', 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() ");
                        updatePubliGrafTB.Append("FROM dat_balanza WHERE IdEmpresa=" + Globales.IdEmpresa + " AND TipoDisplay=2 AND BalanzaTradicional=1 AND IdPublicidad=" + idGrupo + " AND Operacion != 'B' ");
                        updatePubliGrafTB.Append("ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);");
                    }
                    else if(drs.Length != 0 && Convert.ToString(drs[0]["IdPublicidad"]) != idPublicidad)
                    {
                        // A slot that was cleared queues only the removal of its old ad. The
                        // comparison is made on the string forms of the stored and selected
                        // values.
                        if (!string.IsNullOrEmpty(idPublicidad))
                        {
                            updatePubliGrafTB.Append("INSERT INTO dat_publicidad_grafica_t_b ");
                            updatePubliGrafTB.Append("SELECT '" + idPublicidad + "', '" + Globales.IdEmpresa + "', ");
                            updatePubliGrafTB.Append("IdTienda, IdBalanza, '1', 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() ");
                            updatePubliGrafTB.Append("FROM dat_balanza WHERE IdEmpresa=" + Globales.IdEmpresa + " AND TipoDisplay=2 AND BalanzaTradicional=1 AND IdPublicidad=" + idGrupo + " AND Operacion != 'B' ");
                            updatePubliGrafTB.Append("ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);");
                        }

                        // The old advertisement gets a 'B' row for the same set of scales, so they
                        // drop it.
                        updatePubliGrafTB.Append("INSERT INTO dat_publicidad_grafica_t_b ");
                        updatePubliGrafTB.Append("SELECT '" + Convert.ToString(drs[0]["IdPublicidad"]) + "', '" + Globales.IdEmpresa + "', ");
                        updatePubliGrafTB.Append("IdTienda, IdBalanza, '1', 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() ");
                        updatePubliGrafTB.Append("FROM dat_balanza WHERE IdEmpresa=" + Globales.IdEmpresa + " AND TipoDisplay=2 AND BalanzaTradicional=1 AND IdPublicidad=" + idGrupo + " AND Operacion != 'B' ");
                        updatePubliGrafTB.Append("ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);");
                    }
                }
            }
            // The delete runs only after the differences have been computed from the old rows read
            // above.
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, "DELETE FROM dat_grupo_pantallas WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdGrupo=" + idGrupo + ";");
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, insertPantallasGrupo.ToString());
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, updatePubliGrafTB.ToString());
        }
        /// <summary>
        /// On deletion, only the group's slot rows are removed; no queue rows are written here.
        /// </summary>
        public override void OtrosBorrados()
        {
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, "DELETE FROM dat_grupo_pantallas WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdGrupo=" + ObtenerIdGrupo() + ";");
        }
        
        #endregion

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a quoted SQL literal.
        /// For example, ab'c\d becomes ab''c\\d. A null value is returned unchanged.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? valor : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Parses the trimmed id text, so "0012" gives 12. Empty or non-numeric text throws. The
        /// designer limits the field to 4 characters.
        /// </summary>
        private int ObtenerIdGrupo()
        {
            return Convert.ToInt32(txtIdGrupo.Text.Trim());
        }

        /// <summary>
        /// Attached to each slot combo in InicializarVariables. It also fires on later programmatic
        /// changes, such as the DataSource reset in btnPublicidad1_Click.
        /// </summary>
        private void cboPublicidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            combosmodificado = true;
        }

        /// <summary>
        /// Combo changes do not mark the bound row as changed. After EndEdit commits the textboxes,
        /// a row in the Modified state is left to the base handler. When only combos changed, the
        /// user is asked here whether to discard the changes, and the base runs only on Yes.
        /// </summary>
        protected override void btnNavegador_Click(object sender, EventArgs e)
        {
            if (combosmodificado)
            {
                bmb.EndEdit();
                if (((DataRowView)bmb.Current).Row.RowState == DataRowState.Modified)
                {
                    base.btnNavegador_Click(sender, e);
                }
                else if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"),
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    base.btnNavegador_Click(sender, e);
                }
            }
            else
            {
                base.btnNavegador_Click(sender, e);
            }
        }

        #region botones Navegador Barra
        /// <summary>
        /// Barra botones
        /// </summary>
        protected override void bCancelar_Click(object sender, EventArgs e)
        {
            // Same decision as for navigation. A Modified row goes straight to the base cancel,
            // and changes made only in the combos need a Yes before they are discarded.
            if (combosmodificado)
            {
                bmb.EndEdit();
                if (((DataRowView)bmb.Current).Row.RowState == DataRowState.Modified)
                {
                    base.bCancelar_Click(sender, e);
                }
                else if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"),
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    base.bCancelar_Click(sender, e);
                }
            }
            else
            {
                base.bCancelar_Click(sender, e);
            }
        }

        /// <summary>
        /// Shared by all ten slot buttons. The slot is taken from the name suffix: "btnPublicidad7"
        /// gives "7". Because "btnPublicidad10" ends in "0", the last two characters are used
        /// instead, giving "10". The handler opens the advertisement maintenance search, then
        /// reloads that one combo's list from what the dialog returns.
        /// </summary>
        private void btnPublicidad1_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globales.Config.PitidosAplicacion)
                {
                    // Beeps for 80 ms at the configured frequency when application beeps are
                    // enabled.
                    Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
                }
                string numPlano = ((Button)sender).Name.Substring(((Button)sender).Name.Length - 1, 1);
                if ("0".Equals(numPlano))
                {
                    numPlano = ((Button)sender).Name.Substring(((Button)sender).Name.Length - 2, 2);
                }
                Control combo = Controls["cboPublicidad" + numPlano];
                if (combo != null && combo is ComboBox)
                {
                    FrmBuscarManten f = new FrmBuscarManten("Select * from dat_publicidad_grafica WHERE IdEmpresa = " + Globales.IdEmpresa,
                        "dat_publicidad_grafica", "FrmPublicidadGrafica");
                    ((SolmeZo.frmDetalle)f).CommandBuilder = true;
                    f.Titulo = AccesoMensajes.ObtenerTraduccion("mnuPlantillasPubliGrafica");
                    // Passes the slot's current value so the search form can start on it.
                    object seleccionAnterior = ((ComboBox)combo).SelectedValue;
                    f.Seleccionado = seleccionAnterior;
                    DialogResult dr = f.ShowDialog();
                    // The returned data replaces the shared field. Its Texto column is computed in
                    // code in the same "id - name" format that CargarOtrosDatos builds in SQL, and
                    // only this combo is rebound.
                    dsPublicidadGrafica = f.DsRetorno;
                    dsPublicidadGrafica.Tables[0].Columns.Add("Texto");
                    foreach (DataRow item in dsPublicidadGrafica.Tables[0].Rows)
                    {
                        item["Texto"] = Convert.ToString(item["IdNumeroPantalla"]) + " - " + Convert.ToString(item["NombrePublicidad"]);
                    }
                    ((ComboBox)combo).ValueMember = dsPublicidadGrafica.Tables[0].Columns["IdNumeroPantalla"].ToString();
                    ((ComboBox)combo).DisplayMember = dsPublicidadGrafica.Tables[0].Columns["Texto"].ToString();
                    ((ComboBox)combo).DataSource = dsPublicidadGrafica.Tables[0].Copy();
                    // Only an OK result with a non-empty choice selects the returned
                    // advertisement. An OK result with an empty choice sets the combo's value to
                    // DBNull, and any other result restores the earlier selection.
                    if (dr == DialogResult.OK && !string.IsNullOrEmpty(Convert.ToString(f.Seleccionado)))
                    {
                        ((ComboBox)combo).SelectedValue = f.Seleccionado;
                    }
                    else
                    {
                        ((ComboBox)combo).SelectedValue = dr == DialogResult.OK ? DBNull.Value : (seleccionAnterior ?? DBNull.Value);
                    }
                    f.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any failure while picking an ad is shown to the user and not rethrown, so the
                // form stays open.
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// The designer wires this to txtIdGrupo's KeyPress, and it passes the event on to
        /// Saco.ctrlNumerico_KeyPress unchanged.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }
    }
}
