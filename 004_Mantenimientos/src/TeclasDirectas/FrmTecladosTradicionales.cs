/*
 * Backs a maintenance form that edits one keyboard-layout record: its code, name, keyboard type,
 * four margins, key font and colour, background image path, key-text mode and the seller-name
 * flag. The base form drives it through its overrides: it binds the controls to the current row,
 * loads the combo sources, fills defaults, builds the search filter and validates before saving.
 * The keyboard type list comes from GeneradorTeclados, which the constructors load and the
 * FormClosed handler releases. Choosing a type copies that type's default image and margins into
 * the form, unless the user has picked an image. The preview button builds an unsaved row from the
 * screen and queries product and seller key tables for FrmPrevTeclado.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
using System.Drawing;
using Mantenimientos.Properties;
using System.Diagnostics;
using SolmeZo;
using System.IO;

namespace Mantenimientos.TeclasDirectas
{	public class FrmTecladosTradicionales : frmHijoDetalle
	{
        /// <summary>
        /// Key-text modes stored in the TextoPLU column through cboTextoPlu; CargarOtrosDatos lists
        /// them in the order 1, 2, 3, 4, 6, 7, 5, so FOTO appears last in the drop-down even though
        /// its value is 5.
        /// </summary>
        public enum TextoPlu : int
        {
            ID_ARTICULO_DESCRIPCION = 1,
            TECLA_DIRECTA_DESCRIPCION = 2,
            TECLA_DIRECTA_FOTO = 3,
            DESCRIPCION_FOTO = 4,
            FOTO = 5,
            DESCRIPCION = 6,
            TECLA_DIRECTA = 7
        };

        /// <summary>
        /// Set to true only after a successful image pick in btnAniadirImagen_Click, and back to
        /// false by CargarOtrosDatosEspeciales and btnQuitarImagen_Click; while true, changing the
        /// keyboard type keeps the current image, path and margins.
        /// </summary>
        bool imagenElegidaPorUsuario;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.TextBox txtIdTeclado;
        private System.Windows.Forms.Label lblIdTeclado;
        private System.Windows.Forms.Label lblTipoTeclado;
        private System.Windows.Forms.ComboBox cboTipoTeclado;
        private System.Windows.Forms.TextBox txtMargenSuperior;
        private System.Windows.Forms.Label lblMargenSuperior;
        private System.Windows.Forms.TextBox txtMargenInferior;
        private System.Windows.Forms.Label lblMargenInferior;
        private System.Windows.Forms.TextBox txtMargenDerecho;
        private System.Windows.Forms.Label lblMargenDerecho;
        private System.Windows.Forms.TextBox txtMargenIzquierdo;
        private System.Windows.Forms.Label lblMargenIzquierdo;
        private System.Windows.Forms.TextBox txtColorFuente;
        private System.Windows.Forms.Label lblColorFuente;
        private System.Windows.Forms.TextBox txtFuenteTecla;
        private System.Windows.Forms.Label lblFuenteTecla;
        private System.Windows.Forms.Button btnFuente;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.PictureBox picImagen;
        private System.Windows.Forms.Label lblRuta;
        private System.Windows.Forms.Button btnAniadirImagen;
        private System.Windows.Forms.Button btnQuitarImagen;
        private System.Windows.Forms.Button btnEditar;
        private System.Windows.Forms.Button btnAbrirCon;
        private System.Windows.Forms.Button btnSelectorTeclado;
        private System.Windows.Forms.CheckBox chkIncluirVendedores;
        private System.Windows.Forms.ComboBox cboTextoPlu;
        private System.Windows.Forms.Label lblTextoPlu;
        private System.Windows.Forms.Button btnImprimirTeclado;
        private System.Windows.Forms.ComboBox cboTablasTeclas;
        private System.Windows.Forms.Label lblPrevisualizar;
        private GarbeLor.OtherControls.Grouper grouper1;
        private System.Windows.Forms.ComboBox cboTablasTeclasVendedor;
        private System.Windows.Forms.Label lblPrevisualizarVendedores;
        private System.Windows.Forms.Label lblTablas;
        private GarbeLor.OtherControls.Grouper grouper2;
        private System.Windows.Forms.Label lblMargenes;
        /// <summary>
        /// One ToolTip shared by every MouseMove handler below; each call replaces the text for the
        /// control under the mouse.
        /// </summary>
        private ToolTip tooltip = new ToolTip();
        #region Windows Forms

        public FrmTecladosTradicionales()
        {
            InitializeComponent();
        }

        /// <summary>
        /// After the base has received the data context, the keyboard catalogue is loaded here so
        /// that GeneradorTeclados.ArrTeclados is filled before CargarOtrosDatos binds
        /// cboTipoTeclado to it.
        /// </summary>
        public FrmTecladosTradicionales(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual)
            :
            base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
            GeneradorTeclados.ExtraerTeclados();
        }

        /// <summary>
        /// Same set-up as the row-index constructor, but the base receives the grid view instead of
        /// a row number; the catalogue is loaded the same way.
        /// </summary>
        public FrmTecladosTradicionales(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
            :
            base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
            GeneradorTeclados.ExtraerTeclados();
        }
        #endregion

        #region Redefinidos
        /// <summary>
        /// Every label text is a translation looked up by the table name plus a field suffix, with
        /// the translated "dosPuntos" text appended; the two table-selector labels use global keys
        /// instead.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            this.lblIdTeclado.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdTeclado") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblNombre.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreTeclado") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTipoTeclado.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_TipoTeclado") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblMargenes.Text = AccesoMensajes.ObtenerTraduccion("Margen");
            this.lblMargenSuperior.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_MargenSuperior") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblMargenInferior.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_MargenInferior") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblMargenIzquierdo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_MargenIzquierdo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblMargenDerecho.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_MargenDerecho") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFuenteTecla.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_FuenteTecla") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblColorFuente.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_ColorFuente") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTextoPlu.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_TextoPLU") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.chkIncluirVendedores.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_PintarVendedores") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTablas.Text = AccesoMensajes.ObtenerTraduccion("TablaPrev");
            this.lblPrevisualizar.Text = AccesoMensajes.ObtenerTraduccion("TablaTeclasPrev") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblPrevisualizarVendedores.Text = AccesoMensajes.ObtenerTraduccion("TablaTeclasVendedorPrev") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // BringToFront raises the preview button to the top of the z-order within grouper1, so
            // it is drawn above any sibling that overlaps it.
            this.btnImprimirTeclado.BringToFront();
        }
        /// <summary>
        /// Pairs with AnadirEventos; while the handler is detached, the selected keyboard type can
        /// change without cboTipoTeclado_SelectedValueChanged overwriting the image path and the
        /// four margins.
        /// </summary>
        public override void QuitarEventos()
        {
            this.cboTipoTeclado.SelectedValueChanged -= new EventHandler(this.cboTipoTeclado_SelectedValueChanged);
        }
        public override void AnadirEventos()
        {
            cboTipoTeclado.SelectedValueChanged += new EventHandler(this.cboTipoTeclado_SelectedValueChanged);
        }
        /// <summary>
        /// All controls share one BindingSource over the screen table, so they follow the same
        /// current row; the margin bindings round the typed text through ParseNumericos before it
        /// reaches the column.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            this.txtIdTeclado.DataBindings.Add("Text", bmb, "IdTeclado");
            this.txtNombre.DataBindings.Add("Text", bmb, "NombreTeclado");
            this.cboTipoTeclado.DataBindings.Add("SelectedValue", bmb, "TipoTeclado");
            this.txtMargenSuperior.DataBindings.Add("Text", this.bmb, "MargenSuperior").Parse += new ConvertEventHandler(this.ParseNumericos);
            this.txtMargenInferior.DataBindings.Add("Text", this.bmb, "MargenInferior").Parse += new ConvertEventHandler(this.ParseNumericos);
            this.txtMargenIzquierdo.DataBindings.Add("Text", this.bmb, "MargenIzquierdo").Parse += new ConvertEventHandler(this.ParseNumericos);
            this.txtMargenDerecho.DataBindings.Add("Text", this.bmb, "MargenDerecho").Parse += new ConvertEventHandler(this.ParseNumericos);
            this.txtFuenteTecla.DataBindings.Add("Text", this.bmb, "FuenteTecla");
            this.txtColorFuente.DataBindings.Add("Text", this.bmb, "ColorFuente");
            this.lblRuta.DataBindings.Add("Text", this.bmb, "ImagenTeclado");
            this.cboTextoPlu.DataBindings.Add("SelectedValue", this.bmb, "TextoPLU");
            // The default is set before the check box is bound, so rows created later start with
            // PintarVendedores = 1 and the box shows as checked on a new record.
            dsPantalla.Tables[tablaPantalla].Columns["PintarVendedores"].DefaultValue = 1;
            this.chkIncluirVendedores.DataBindings.Add("Checked", this.bmb, "PintarVendedores");
            // The two preview-table combos are bound to IdTablaTeclas and IdTablaTeclasVendedor,
            // so the chosen preview tables are stored with the record and restored when it is
            // reopened.
            this.cboTablasTeclas.DataBindings.Add("SelectedValue", this.bmb, "IdTablaTeclas");
            this.cboTablasTeclasVendedor.DataBindings.Add("SelectedValue", this.bmb, "IdTablaTeclasVendedor");
        }
        /// <summary>
        /// Builds the search filter by joining one ConstruirLike clause per non-empty field with "
        /// AND ", numeric fields passing "Numero" and text fields "Texto"; for example, code "3"
        /// and name "Caja" give the IdTeclado clause, then " AND ", then the NombreTeclado clause.
        /// With every field empty the result is an empty string; the image path, seller flag and
        /// preview tables never take part.
        /// </summary>
        public override string ObtenerSelect()
        {
            string filtro = string.Empty;

            if (!string.IsNullOrEmpty(txtIdTeclado.Text))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("IdTeclado", txtIdTeclado.Text, "Numero");
                }
                else if (ConstruirLike("IdTeclado", txtIdTeclado.Text, "Numero") != "")
                {
                    filtro = filtro + " AND " + ConstruirLike("IdTeclado", txtIdTeclado.Text, "Numero");
                }
            }
            if (!string.IsNullOrEmpty(txtNombre.Text))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("NombreTeclado", txtNombre.Text, "Texto");
                }
                else
                {
                    filtro = filtro + " AND " + ConstruirLike("NombreTeclado", txtNombre.Text, "Texto");
                }
            }
            // SelectedValue is null when nothing is chosen, and Convert.ToString turns null into
            // an empty string, so an unselected combo adds no clause.
            if (!string.IsNullOrEmpty(Convert.ToString(cboTipoTeclado.SelectedValue)))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("TipoTeclado", Convert.ToString(cboTipoTeclado.SelectedValue), "Numero");
                }
                else
                {
                    filtro = filtro + " AND " + ConstruirLike("TipoTeclado", Convert.ToString(cboTipoTeclado.SelectedValue), "Numero");
                }
            }
            if (!string.IsNullOrEmpty(txtMargenSuperior.Text))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("MargenSuperior", txtMargenSuperior.Text, "Numero");
                }
                else
                {
                    filtro = filtro + " AND " + ConstruirLike("MargenSuperior", txtMargenSuperior.Text, "Numero");
                }
            }
            if (!string.IsNullOrEmpty(txtMargenInferior.Text))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("MargenInferior", txtMargenInferior.Text, "Numero");
                }
                else
                {
                    filtro = filtro + " AND " + ConstruirLike("MargenInferior", txtMargenInferior.Text, "Numero");
                }
            }
            if (!string.IsNullOrEmpty(txtMargenIzquierdo.Text))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("MargenIzquierdo", txtMargenIzquierdo.Text, "Numero");
                }
                else
                {
                    filtro = filtro + " AND " + ConstruirLike("MargenIzquierdo", txtMargenIzquierdo.Text, "Numero");
                }
            }
            if (!string.IsNullOrEmpty(txtMargenDerecho.Text))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("MargenDerecho", txtMargenDerecho.Text, "Numero");
                }
                else
                {
                    filtro = filtro + " AND " + ConstruirLike("MargenDerecho", txtMargenDerecho.Text, "Numero");
                }
            }
            if (!string.IsNullOrEmpty(txtFuenteTecla.Text))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("FuenteTecla", txtFuenteTecla.Text, "Texto");
                }
                else
                {
                    filtro = filtro + " AND " + ConstruirLike("FuenteTecla", txtFuenteTecla.Text, "Texto");
                }
            }
            if (!string.IsNullOrEmpty(txtColorFuente.Text))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("ColorFuente", txtColorFuente.Text, "Texto");
                }
                else
                {
                    filtro = filtro + " AND " + ConstruirLike("ColorFuente", txtColorFuente.Text, "Texto");
                }
            }
            if (!string.IsNullOrEmpty(Convert.ToString(cboTextoPlu.SelectedValue)))
            {
                if (string.IsNullOrEmpty(filtro))
                {
                    filtro = ConstruirLike("TextoPLU", Convert.ToString(cboTextoPlu.SelectedValue), "Numero");
                }
                else
                {
                    filtro = filtro + " AND " + ConstruirLike("TextoPLU", Convert.ToString(cboTextoPlu.SelectedValue), "Numero");
                }
            }
            return filtro;
        }
        /// <summary>
        /// Only new and copied records get a proposed code: the highest IdTeclado for the current
        /// company plus one, e.g. a maximum of 7 gives 8.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                if (OperacionPantalla == "Alta" || OperacionPantalla == "Copiar")
                {
                    int Codig;
                    string sql = "SELECT MAX(IdTeclado) FROM dat_teclado_tradicional WHERE IdEmpresa = " + Globales.IdEmpresa;
                    // With no rows for the company, MAX returns a database null, whose text is
                    // empty, so the first keyboard gets code 1; otherwise the same query is run
                    // again to read the number.
                    if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql).ToString() == string.Empty) Codig = 1;
                    else
                    {
                        Codig = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql).ToString());
                        Codig = Codig + 1;
                    }
                    txtIdTeclado.Text = Codig.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Checks fields in a fixed order (code, duplicate code on insert, name, type, then top,
        /// bottom, left and right margin) and stops at the first failure, marking that control with
        /// the error provider and giving it focus. Operations other than Alta, Copiar and
        /// Modificacion are not checked and return true.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool Valido = true;
            string Msg = string.Empty;
            // Clears any icons left by a previous call, so only the failure found now is marked.
            vaciarErrores();
            switch (Operacion)
            {
                case "Alta":
                case "Copiar":
                    if (string.IsNullOrEmpty(txtIdTeclado.Text))
                    {
                        Msg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        error.SetError(txtIdTeclado, Msg);
                        // The error icon keeps the short "campoObligatorio" text, while Msg is
                        // replaced by the longer message naming the field, and that longer text is
                        // what the message box at the end shows.
                        Msg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdTeclado"));
                        txtIdTeclado.Focus();
                        Valido = false;
                    }
                    else
                    {
                        long idTeclado;
                        // If the code does not parse, idTeclado stays 0 and the duplicate check
                        // runs against code 0.
                        long.TryParse(txtIdTeclado.Text, out idTeclado);
                        string sql = "SELECT count(1) FROM dat_teclado_tradicional WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdTeclado=" + idTeclado;
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql).ToString()) > 0)
                        {
                            Msg = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                            error.SetError(txtIdTeclado, Msg);
                            txtIdTeclado.Focus();
                            Valido = false;
                        }
                        else if (string.IsNullOrEmpty(txtNombre.Text))
                        {
                            Msg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtNombre, Msg);
                            Msg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreTeclado"));
                            txtNombre.Focus();
                            Valido = false;
                        }
                        else if (cboTipoTeclado.SelectedIndex == -1)
                        {
                            Msg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(cboTipoTeclado, Msg);
                            Msg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_TipoTeclado"));
                            cboTipoTeclado.Focus();
                            Valido = false;
                        }
                        else
                        {
                            decimal Aux = 0;
                            // A blank margin is written back as "0" before parsing, so it passes
                            // validation and saves as zero.
                            if (string.IsNullOrEmpty(txtMargenSuperior.Text.Trim()))
                            {
                                txtMargenSuperior.Text = "0";
                                Aux = 0;
                            }
                            // A margin fails when it is not a decimal or is above 200; for example
                            // "150,5" passes and "250" fails. Each later margin is checked only
                            // when the previous ones passed.
                            if (!decimal.TryParse(txtMargenSuperior.Text, out Aux) || Aux > 200)
                            {
                                Msg = AccesoMensajes.ObtenerTraduccion("LimiteMargenes");
                                error.SetError(txtMargenSuperior, Msg);
                                txtMargenSuperior.Focus();
                                Valido = false;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(txtMargenInferior.Text.Trim()))
                                {
                                    txtMargenInferior.Text = "0";
                                    Aux = 0;
                                }
                                if (!decimal.TryParse(txtMargenInferior.Text, out Aux) || Aux > 200)
                                {
                                    Msg = AccesoMensajes.ObtenerTraduccion("LimiteMargenes");
                                    error.SetError(txtMargenInferior, Msg);
                                    txtMargenInferior.Focus();
                                    Valido = false;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(txtMargenIzquierdo.Text.Trim()))
                                    {
                                        txtMargenIzquierdo.Text = "0";
                                        Aux = 0;
                                    }
                                    if (!decimal.TryParse(txtMargenIzquierdo.Text, out Aux) || Aux > 200)
                                    {
                                        Msg = AccesoMensajes.ObtenerTraduccion("LimiteMargenes");
                                        error.SetError(txtMargenIzquierdo, Msg);
                                        txtMargenIzquierdo.Focus();
                                        Valido = false;
                                    }
                                    else
                                    {
                                        if (string.IsNullOrEmpty(txtMargenDerecho.Text.Trim()))
                                        {
                                            txtMargenDerecho.Text = "0";
                                            Aux = 0;
                                        }
                                        if (!decimal.TryParse(txtMargenDerecho.Text, out Aux) || Aux > 200)
                                        {
                                            Msg = AccesoMensajes.ObtenerTraduccion("LimiteMargenes");
                                            error.SetError(txtMargenDerecho, Msg);
                                            txtMargenDerecho.Focus();
                                            Valido = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Editing skips the duplicate-code query because BloquearClaves disables the code
                // box in this mode; the name, type and margin checks match the insert case.
                case "Modificacion":
                    if (string.IsNullOrEmpty(txtIdTeclado.Text))
                    {
                        Msg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        error.SetError(txtIdTeclado, Msg);
                        Msg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdTeclado"));
                        txtIdTeclado.Focus();
                        Valido = false;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(txtNombre.Text))
                        {
                            Msg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtNombre, Msg);
                            Msg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreTeclado"));
                            txtNombre.Focus();
                            Valido = false;
                        }
                        else if (cboTipoTeclado.SelectedIndex == -1)
                        {
                            Msg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(cboTipoTeclado, Msg);
                            Msg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_TipoTeclado"));
                            cboTipoTeclado.Focus();
                            Valido = false;
                        }
                        else
                        {
                            decimal Aux = 0;
                            if (string.IsNullOrEmpty(txtMargenSuperior.Text.Trim()))
                            {
                                txtMargenSuperior.Text = "0";
                                Aux = 0;
                            }
                            if (!decimal.TryParse(txtMargenSuperior.Text, out Aux) || Aux > 200)
                            {
                                Msg = AccesoMensajes.ObtenerTraduccion("LimiteMargenes");
                                error.SetError(txtMargenSuperior, Msg);
                                txtMargenSuperior.Focus();
                                Valido = false;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(txtMargenInferior.Text.Trim()))
                                {
                                    txtMargenInferior.Text = "0";
                                    Aux = 0;
                                }
                                if (!decimal.TryParse(txtMargenInferior.Text, out Aux) || Aux > 200)
                                {
                                    Msg = AccesoMensajes.ObtenerTraduccion("LimiteMargenes");
                                    error.SetError(txtMargenInferior, Msg);
                                    txtMargenInferior.Focus();
                                    Valido = false;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(txtMargenIzquierdo.Text.Trim()))
                                    {
                                        txtMargenIzquierdo.Text = "0";
                                        Aux = 0;
                                    }
                                    if (!decimal.TryParse(txtMargenIzquierdo.Text, out Aux) || Aux > 200)
                                    {
                                        Msg = AccesoMensajes.ObtenerTraduccion("LimiteMargenes");
                                        error.SetError(txtMargenIzquierdo, Msg);
                                        txtMargenIzquierdo.Focus();
                                        Valido = false;
                                    }
                                    else
                                    {
                                        if (string.IsNullOrEmpty(txtMargenDerecho.Text.Trim()))
                                        {
                                            txtMargenDerecho.Text = "0";
                                            Aux = 0;
                                        }
                                        if (!decimal.TryParse(txtMargenDerecho.Text, out Aux) || Aux > 200)
                                        {
                                            Msg = AccesoMensajes.ObtenerTraduccion("LimiteMargenes");
                                            error.SetError(txtMargenDerecho, Msg);
                                            txtMargenDerecho.Focus();
                                            Valido = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            // At most one message box appears, showing the Msg of the failure that stopped the
            // checks.
            if (!string.IsNullOrEmpty(Msg)) CustomMessageBox.Show(Msg, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);

            return Valido;
        }
        public override void vaciarErrores()
        {
            error.SetError(this.txtIdTeclado, string.Empty);
            error.SetError(this.txtNombre, string.Empty);
            error.SetError(this.cboTipoTeclado, string.Empty);
            error.SetError(this.txtMargenSuperior, string.Empty);
            error.SetError(this.txtMargenInferior, string.Empty);
            error.SetError(this.txtMargenIzquierdo, string.Empty);
            error.SetError(this.txtMargenDerecho, string.Empty);
        }
        /// <summary>
        /// Fills the combo sources before the record is shown: the key-text modes, the product
        /// group and seller tables for preview, and the keyboard catalogue.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            // The key-text options are built in memory; Id holds the enum value that is stored in
            // TextoPLU, and Texto holds its translated caption.
            DataTable dtTextosPLU = new DataTable();
            dtTextosPLU.Columns.Add("Id", typeof(int));
            dtTextosPLU.Columns.Add("Texto", typeof(string));
            DataRow row = dtTextosPLU.NewRow();
            row["Id"] = Convert.ToInt16(TextoPlu.ID_ARTICULO_DESCRIPCION);
            row["Texto"] = AccesoMensajes.ObtenerTraduccion("IdArticuloNombre");
            dtTextosPLU.Rows.Add(row);
            row = dtTextosPLU.NewRow();
            row["Id"] = Convert.ToInt16(TextoPlu.TECLA_DIRECTA_DESCRIPCION);
            row["Texto"] = AccesoMensajes.ObtenerTraduccion("TeclaDirectaNombre");
            dtTextosPLU.Rows.Add(row);
            row = dtTextosPLU.NewRow();
            row["Id"] = Convert.ToInt16(TextoPlu.TECLA_DIRECTA_FOTO);
            row["Texto"] = AccesoMensajes.ObtenerTraduccion("TeclaDirectaLogo");
            dtTextosPLU.Rows.Add(row);
            row = dtTextosPLU.NewRow();
            row["Id"] = Convert.ToInt16(TextoPlu.DESCRIPCION_FOTO);
            row["Texto"] = AccesoMensajes.ObtenerTraduccion("NombreLogo");
            dtTextosPLU.Rows.Add(row);
            row = dtTextosPLU.NewRow();
            row["Id"] = Convert.ToInt16(TextoPlu.DESCRIPCION);
            row["Texto"] = AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion");
            dtTextosPLU.Rows.Add(row);
            row = dtTextosPLU.NewRow();
            row["Id"] = Convert.ToInt16(TextoPlu.TECLA_DIRECTA);
            row["Texto"] = AccesoMensajes.ObtenerTraduccion("dat_articulo_TeclaDirecta");
            dtTextosPLU.Rows.Add(row);
            row = dtTextosPLU.NewRow();
            row["Id"] = Convert.ToInt16(TextoPlu.FOTO);
            row["Texto"] = AccesoMensajes.ObtenerTraduccion("dat_logos_Logo");
            dtTextosPLU.Rows.Add(row);

            cboTextoPlu.DataSource = dtTextosPLU;
            cboTextoPlu.ValueMember = "Id";
            cboTextoPlu.DisplayMember = "Texto";
            // No option is preselected, so the bound TextoPLU value, or nothing on an empty row,
            // decides the selection.
            cboTextoPlu.SelectedIndex = -1;

            // Groups marked with Operacion 'B' are left out of the list.
            string sql = "SELECT * FROM dat_grupo_articulos WHERE IdEmpresa = " + Globales.IdEmpresa + " AND Operacion <> 'B'";
            DataTable dtGrupoItem = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql).Tables[0];
            // A row with IdGrupo -1 is inserted at the top; btnImprimirTeclado_Click treats -1, or
            // a missing selection read as 0, as "use the direct keys of all products".
            DataRow rowAux = dtGrupoItem.NewRow();
            rowAux["IdEmpresa"] = Globales.IdEmpresa;
            rowAux["IdGrupo"] = -1;
            rowAux["NombreGrupo"] = AccesoMensajes.ObtenerTraduccion("DatosArticulos");
            dtGrupoItem.Rows.InsertAt(rowAux, 0);

            this.cboTablasTeclas.DataSource = dtGrupoItem;
            this.cboTablasTeclas.DisplayMember = "NombreGrupo";
            this.cboTablasTeclas.ValueMember = "IdGrupo";

            sql = "SELECT * FROM dat_tabla_teclas_vendedor WHERE IdEmpresa = " + Globales.IdEmpresa + " AND Operacion <> 'B'";
            DataTable dtTablaVend = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql).Tables[0];
            // The seller list gets the same -1 sentinel row, meaning "use every seller with a
            // MemoriaSerieL value".
            rowAux = dtTablaVend.NewRow();
            rowAux["IdEmpresa"] = Globales.IdEmpresa;
            rowAux["IdTabla"] = -1;
            rowAux["NombreTabla"] = AccesoMensajes.ObtenerTraduccion("DatosVendedores");
            dtTablaVend.Rows.InsertAt(rowAux, 0);

            this.cboTablasTeclasVendedor.DataSource = dtTablaVend;
            this.cboTablasTeclasVendedor.DisplayMember = "NombreTabla";
            this.cboTablasTeclasVendedor.ValueMember = "IdTabla";

            // The combo items are the catalogue's Teclado objects, which is why SelectedItem is
            // cast to Teclado elsewhere; SelectedIndex -1 leaves the type unset until binding
            // supplies one.
            cboTipoTeclado.DataSource = GeneradorTeclados.ArrTeclados;
            cboTipoTeclado.ValueMember = "Id";
            cboTipoTeclado.DisplayMember = "Traduccion";
            cboTipoTeclado.SelectedIndex = -1;

            // When an existing record is shown, the image is loaded from the stored path; any
            // failure while loading it, such as a missing file, is swallowed, and the path text is
            // still shown.
            if (OperacionPantalla != "Filtro" && OperacionPantalla != "Alta")
            {
                string ruta = Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["ImagenTeclado"]);
                try
                {
                    this.lblRuta.Text = ruta;
                    this.picImagen.Image = FuncionesComunes.ObtenerDuplicadoImagen(ruta);
                }
                catch { }
            }
        }
        /// <summary>
        /// Resets the user-image flag for the record just shown, then shows the file at the current
        /// path if it exists, otherwise the selected keyboard type's own bitmap, or no image when
        /// no type is selected.
        /// </summary>
        public override void CargarOtrosDatosEspeciales()
        {
            imagenElegidaPorUsuario = false;
            try
            {
                if (File.Exists(lblRuta.Text))
                {
                    picImagen.Image = FuncionesComunes.ObtenerDuplicadoImagen(lblRuta.Text);
                }
                else
                {
                    Teclado tecladoSelec = cboTipoTeclado.SelectedItem as Teclado;
                    if (tecladoSelec != null) picImagen.Image = tecladoSelec.Bmp;
                    else picImagen.Image = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// Editing locks the code, because it identifies the record; searching disables the image
        /// buttons and the seller check box, since they do not take part in the filter.
        /// </summary>
        public override void BloquearClaves()
        {
            string Operacion = OperacionPantalla;
            switch (Operacion)
            {
                case "Modificacion":
                    txtIdTeclado.Enabled = false;
                    break;
                case "Filtro":
                    btnAniadirImagen.Enabled = false;
                    btnQuitarImagen.Enabled = false;
                    chkIncluirVendedores.Enabled = false;
                    break;

            }
        }
        #endregion

        #region propios
        /// <summary>
        /// Releases what GeneradorTeclados.ExtraerTeclados loaded in the constructors.
        /// </summary>
        private void FrmTecladosTradicionales_FormClosed(object sender, FormClosedEventArgs e)
        {
            GeneradorTeclados.Dispose();
        }

        

        /// <summary>
        /// Font text is stored in invariant form: the dialog opens with the font parsed from the
        /// text box, and its choice is written back, e.g. something like "Arial, 12pt".
        /// </summary>
        private void btnFuente_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();

            if (!string.IsNullOrEmpty(txtFuenteTecla.Text))
            {
                FontConverter converter = new FontConverter();
                dlg.Font = (Font)converter.ConvertFromInvariantString(this.txtFuenteTecla.Text);
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FontConverter converter = new FontConverter();
                string chain = converter.ConvertToInvariantString(dlg.Font);
                this.txtFuenteTecla.Text = chain;
            }
        }

        /// <summary>
        /// The colour is stored as invariant converter text: a known colour becomes its name, e.g.
        /// "Red", and any other colour becomes its components, e.g. "255, 128, 0".
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ColorConverter converter = new ColorConverter();
                string chain = converter.ConvertToInvariantString(dlg.Color);
                this.txtColorFuente.Text = chain;
            }
        }

        /// <summary>
        /// KeyPress filter for the margin boxes. Backspace passes unchanged; '.' and ',' both
        /// become the base form's separadorDecimal, or are dropped ('\0') when the text already
        /// holds one, so "12" then ',' then ',' gives one separator. Any other character that does
        /// not parse as a decimal digit is dropped.
        /// </summary>
        private void txtKeyPress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    if (((TextBox)sender).Text.Contains(separadorDecimal.ToString())) e.KeyChar = '\0';
                    else e.KeyChar = separadorDecimal;
                }
                else if (sender is TextBox)
                {
                    decimal valor = 0;
                    if (!decimal.TryParse(Convert.ToString(e.KeyChar), out valor)) e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Handling every key blocks typing in the font and colour boxes, so their text only
        /// changes through btnFuente_Click and btnColor_Click.
        /// </summary>
        private void txtFuente_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Clearing the flag as well means the next keyboard type change may fill in that type's
        /// default image again.
        /// </summary>
        private void btnQuitarImagen_Click(object sender, EventArgs e)
        {
            imagenElegidaPorUsuario = false;
            picImagen.Image = null;
            this.lblRuta.Text = string.Empty;
        }

        /// <summary>
        /// The image, its path and the flag change together only after the file loads; if loading
        /// throws, both image and path are cleared, so a half-set state is not kept.
        /// </summary>
        private void btnAniadirImagen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
            dlg.Multiselect = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.picImagen.Image = FuncionesComunes.ObtenerDuplicadoImagen(dlg.FileName);
                    this.lblRuta.Text = dlg.FileName;
                    imagenElegidaPorUsuario = true;
                }
                catch
                {
                    picImagen.Image = null;
                    this.lblRuta.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Only runs while attached by AnadirEventos. Unless the user picked an image, the selected
        /// type supplies the image, its path and all four margins, replacing any typed margins; a
        /// null selection clears the image and path but keeps the margins.
        /// </summary>
        private void cboTipoTeclado_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!imagenElegidaPorUsuario)
            {
                Teclado tecladoSelec = cboTipoTeclado.SelectedItem as Teclado;
                if (tecladoSelec != null)
                {
                    picImagen.Image = tecladoSelec.Bmp;
                    this.lblRuta.Text = tecladoSelec.Ruta;
                    this.txtMargenDerecho.Text = tecladoSelec.MargenDerecho.ToString();
                    this.txtMargenIzquierdo.Text = tecladoSelec.MargenIzquierdo.ToString();
                    this.txtMargenSuperior.Text = tecladoSelec.MargenSuperior.ToString();
                    this.txtMargenInferior.Text = tecladoSelec.MargenInferior.ToString();
                }
                else
                {
                    picImagen.Image = null;
                    this.lblRuta.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The editor works on a clone of the shown image and uses the font parsed from the font
        /// text box. Its result is saved as a BMP chosen by the user, then shown, and its path is
        /// stored; cancelling either dialog leaves the current image and path unchanged.
        /// </summary>
        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (this.picImagen.Image != null)
            {
                Bitmap imagenOriginal = this.picImagen.Image.Clone() as Bitmap;
                FontConverter converter = new FontConverter();
                Font fuente = (Font)converter.ConvertFromInvariantString(this.txtFuenteTecla.Text);

                FrmEditorTeclado frm = new FrmEditorTeclado(imagenOriginal, fuente);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "*.bmp|*.bmp";
                    dlg.DefaultExt = "*.bmp|*.bmp";
                    if (dlg.ShowDialog()==DialogResult.OK)
                    {
                        frm.BmpResul.Save(dlg.FileName);
                        this.picImagen.Image = frm.BmpResul;
                        this.lblRuta.Text = dlg.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the Windows "Open with" dialog for the stored image path through Rundll32; it does
        /// nothing when no image is shown, and any start failure is ignored.
        /// </summary>
        private void btnAbrirCon_Click(object sender, EventArgs e)
        {
            if (picImagen.Image != null)
            {
                try
                {
                    Process process = new Process();
                    process.StartInfo = new ProcessStartInfo(@"C:\Windows\system32\Rundll32.exe", "Shell32.dll,OpenAs_RunDLL " +lblRuta.Text);
                    process.StartInfo.UseShellExecute = true;
                    process.Start();
                }
                catch { }
            }
        }

        /// <summary>
        /// Parse handler for the margin bindings: the value is rounded to 3 decimals, away from
        /// zero, before reaching the column, e.g. 12.3455 becomes 12.346; text that cannot convert,
        /// such as an empty box, is stored as DBNull.
        /// </summary>
        public void ParseNumericos(Object sender, ConvertEventArgs e)
        {
            // redondeo is a base-form field, and it is set here on every call.
            redondeo = 3;
            try
            {
                e.Value = decimal.Round(Convert.ToDecimal(e.Value), this.redondeo, MidpointRounding.AwayFromZero);
            }
            catch { e.Value = DBNull.Value; }
        }

        /// <summary>
        /// The four flags passed to FrmSelectorTeclado come from Globales: the first branch enables
        /// two of them, the second enables all four, and with neither all stay false. Setting
        /// SelectedValue to the chosen Id raises the type change handler, so image and margins
        /// follow the selection.
        /// </summary>
        private void btnSelectorTeclado_Click(object sender, EventArgs e)
        {
            bool esTecladoDina = false;
            bool esTecladoValrorex = false;
            bool esTecladoEvlanix = false;
            bool esTecladoKitchen = false;

            if (Globales.EsDina || Globales.EsValrorex)
            {
                esTecladoValrorex = true;
                esTecladoDina = true;
            }
            else if (Globales.EsEvlanix)
            {
                esTecladoDina = true;
                esTecladoValrorex = true;
                esTecladoKitchen = true;
                esTecladoEvlanix = true;
            }

            FrmSelectorTeclado frm = new FrmSelectorTeclado(esTecladoValrorex, esTecladoDina, esTecladoKitchen, esTecladoEvlanix);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                if (frm.Teclado != null) cboTipoTeclado.SelectedValue = frm.Teclado.Id;
            }
            frm.Dispose();
        }

        private void btnAniadirImagen_MouseMove(object sender, MouseEventArgs e)
        {
            tooltip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("añadirImagen"));
        }

        private void btnEditar_MouseMove(object sender, MouseEventArgs e)
        {
            tooltip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("editarImagen"));
        }

        private void btnAbrirCon_MouseMove(object sender, MouseEventArgs e)
        {
            tooltip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("abrirImagenCon"));
        }

        private void btnQuitarImagen_MouseMove(object sender, MouseEventArgs e)
        {
            tooltip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("eliminarImagen"));
        }

        /// <summary>
        /// The type combo is OwnerDrawVariable; each measured item widens the drop-down to its text
        /// width plus 35 pixels when the text is wider, e.g. text 300 wide against a width of 292
        /// sets it to 335.
        /// </summary>
        private void cboTipoTeclado_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            Teclado teclado = combo.Items[e.Index] as Teclado;
            int width = (int)e.Graphics.MeasureString(teclado.Traduccion, combo.Font).Width;
            if (width > combo.DropDownWidth) combo.DropDownWidth = width + 35;
        }

        /// <summary>
        /// Index -1 (no item) only paints the background; items are drawn in dark grey when the
        /// screen is in Baja mode and in black otherwise.
        /// </summary>
        private void cboTipoTeclado_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                ComboBox combo = (ComboBox)sender;
                Teclado teclado = combo.Items[e.Index] as Teclado;

                Brush pincel = Brushes.Black;

                switch (this.OperacionPantalla)
                {
                    case "Baja": pincel = Brushes.DarkGray; break;
                    default: break;
                }
                e.Graphics.DrawString(teclado.Traduccion, combo.Font, pincel, e.Bounds);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// The code box uses the base form's numeric key filter instead of the margin filter, so it
        /// takes no decimal separator.
        /// </summary>
        private void txtIdTeclado_KeyPress(object sender, KeyPressEventArgs e)
        {
           this. ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// Preview works on the screen values, whether saved or not: it validates first, loads the
        /// product and seller key tables, and builds an unattached row for FrmPrevTeclado. Any
        /// exception is shown to the user in a message box.
        /// </summary>
        private void btnImprimirTeclado_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidarDatos(this.OperacionPantalla))
                {
                    int IdTabla = 0;
                    // TryParse leaves 0 when nothing is selected, so 0 and the -1 sentinel both
                    // mean all products that have a direct key.
                    int.TryParse(Convert.ToString(cboTablasTeclas.SelectedValue), out IdTabla);

                    DataTable dtAux;
                    if (IdTabla == -1 || IdTabla == 0)
                    {
                        string sqlArt = "SELECT IdArticulo, Descripcion, TeclaDirecta, LogoPantalla "+
                                        "FROM dat_articulo WHERE IdEmpresa=" + Globales.IdEmpresa + " AND Operacion!='B' " +
                                        "AND TeclaDirecta IS NOT NULL";
                        dtAux = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlArt).Tables[0];
                    }
                    else
                    {
                        // For a specific group, only members of that group flagged
                        // TeclaDirecta_Marcado = 1 are taken, with the key number read from the
                        // group table rather than from the product.
                        string sqlArt = "SELECT ag.TeclaDirecta, a.IdArticulo, a.Descripcion, a.LogoPantalla " +
                                        "FROM dat_articulo_grupos ag " +
                                        "INNER JOIN dat_articulo a " +
                                        "ON ag.IdEmpresa=a.IdEmpresa AND " +
                                        " ag.IdArticulo=a.IdArticulo " +
                                        "WHERE ag.IdEmpresa=" + Globales.IdEmpresa + " AND ag.IdGrupo=" + IdTabla + " " +
                                        "AND ag.TeclaDirecta_Marcado=1";
                        dtAux = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlArt).Tables[0];
                    }

                    int idTablaV = 0;
                    int.TryParse(Convert.ToString(cboTablasTeclasVendedor.SelectedValue), out idTablaV);

                    DataTable dtAuxV;
                    // Seller tables follow the same rule: the sentinel or no selection loads every
                    // active seller with a MemoriaSerieL, and a chosen table loads its members'
                    // keys.
                    if (idTablaV == -1 || idTablaV == 0)
                    {
                        string sqlVend = "SELECT MemoriaSerieL, IdVendedor, Nombre "+
                                         "FROM dat_vendedor WHERE IdEmpresa="+Globales.IdEmpresa+" AND Operacion!='B' "+
                                         "AND MemoriaSerieL IS NOT NULL";
                        dtAuxV = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlVend).Tables[0];
                    }
                    else
                    {
                        string sqlVend = "SELECT g.MemoriaSerieL, v.IdVendedor, v.Nombre "+
                                         "FROM dat_vendedor_tabla_teclas g "+
                                         "INNER JOIN dat_vendedor v "+
                                         "ON g.IdEmpresa=v.IdEmpresa AND "+
                                         "g.IdVendedor=v.IdVendedor "+
                                         "WHERE g.IdEmpresa="+Globales.IdEmpresa+" AND g.IdTabla="+idTablaV;
                        dtAuxV = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlVend).Tables[0];
                    }

                    
                    // NewRow only creates the row from the table schema; it is never added to the
                    // table, so the preview leaves the screen's data and its pending changes
                    // untouched.
                    DataRow row = dsPantalla.Tables[this.tablaPantalla].NewRow();
                    row["IdEmpresa"] = Globales.IdEmpresa;
                    row["IdTeclado"] = txtIdTeclado.Text;
                    row["NombreTeclado"] = txtNombre.Text;
                    row["TipoTeclado"] = cboTipoTeclado.SelectedValue;
                    row["MargenSuperior"] = txtMargenSuperior.Text;
                    row["MargenInferior"] = txtMargenInferior.Text;
                    row["MargenIzquierdo"] = txtMargenIzquierdo.Text;
                    row["MargenDerecho"] = txtMargenDerecho.Text;
                    row["FuenteTecla"] = txtFuenteTecla.Text;
                    row["ColorFuente"] = txtColorFuente.Text;
                    row["ImagenTeclado"] = lblRuta.Text;
                    // With no key-text mode selected, TextoPLU is passed as DBNull rather than
                    // null.
                    if (cboTextoPlu.SelectedValue == null)
                        row["TextoPLU"] = DBNull.Value;
                    else
                        row["TextoPLU"] = cboTextoPlu.SelectedValue;

                    // The check box becomes 1 or 0; the seller table is loaded either way, and the
                    // preview receives this flag in PintarVendedores.
                    row["PintarVendedores"] = Convert.ToInt16(chkIncluirVendedores.Checked);

                    FrmPrevTeclado frm = new FrmPrevTeclado(row, dtAux, dtAuxV);
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImprimirTeclado_MouseMove(object sender, MouseEventArgs e)
        {
            tooltip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("PrevisualizarTeclado"));
        }

        /// <summary>
        /// The seller table selector and its label are only usable while seller names are to be
        /// drawn.
        /// </summary>
        private void chkIncluirVendedores_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIncluirVendedores.Checked)
            {
                lblPrevisualizarVendedores.Enabled = true;
                cboTablasTeclasVendedor.Enabled = true;
            }
            else
            {
                lblPrevisualizarVendedores.Enabled = false;
                cboTablasTeclasVendedor.Enabled = false;
            }
        }
        #endregion
    #region componentes
        /// <summary>
        /// Disposes the designer components container when present, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null){
				components.Dispose();}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls and wires their events: the margin boxes use the decimal key filter,
		/// the font and colour boxes block typing, and the type combo is owner-drawn. The margins
		/// are grouped in grouper2 and the preview selectors in grouper1; the FormClosed handler
		/// releases the keyboard catalogue.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtIdTeclado = new System.Windows.Forms.TextBox();
			this.lblIdTeclado = new System.Windows.Forms.Label();
			this.lblTipoTeclado = new System.Windows.Forms.Label();
			this.cboTipoTeclado = new System.Windows.Forms.ComboBox();
			this.txtMargenSuperior = new System.Windows.Forms.TextBox();
			this.lblMargenSuperior = new System.Windows.Forms.Label();
			this.txtMargenInferior = new System.Windows.Forms.TextBox();
			this.lblMargenInferior = new System.Windows.Forms.Label();
			this.txtMargenDerecho = new System.Windows.Forms.TextBox();
			this.lblMargenDerecho = new System.Windows.Forms.Label();
			this.txtMargenIzquierdo = new System.Windows.Forms.TextBox();
			this.lblMargenIzquierdo = new System.Windows.Forms.Label();
			this.txtColorFuente = new System.Windows.Forms.TextBox();
			this.lblColorFuente = new System.Windows.Forms.Label();
			this.txtFuenteTecla = new System.Windows.Forms.TextBox();
			this.lblFuenteTecla = new System.Windows.Forms.Label();
			this.btnFuente = new System.Windows.Forms.Button();
			this.btnColor = new System.Windows.Forms.Button();
			this.picImagen = new System.Windows.Forms.PictureBox();
			this.lblRuta = new System.Windows.Forms.Label();
			this.btnAniadirImagen = new System.Windows.Forms.Button();
			this.btnQuitarImagen = new System.Windows.Forms.Button();
			this.btnEditar = new System.Windows.Forms.Button();
			this.btnAbrirCon = new System.Windows.Forms.Button();
			this.btnSelectorTeclado = new System.Windows.Forms.Button();
			this.chkIncluirVendedores = new System.Windows.Forms.CheckBox();
			this.cboTextoPlu = new System.Windows.Forms.ComboBox();
			this.lblTextoPlu = new System.Windows.Forms.Label();
			this.btnImprimirTeclado = new System.Windows.Forms.Button();
			this.cboTablasTeclas = new System.Windows.Forms.ComboBox();
			this.lblPrevisualizar = new System.Windows.Forms.Label();
			this.grouper1 = new GarbeLor.OtherControls.Grouper();
			this.lblTablas = new System.Windows.Forms.Label();
			this.cboTablasTeclasVendedor = new System.Windows.Forms.ComboBox();
			this.lblPrevisualizarVendedores = new System.Windows.Forms.Label();
			this.grouper2 = new GarbeLor.OtherControls.Grouper();
			this.lblMargenes = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.panelOperacion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImagen)).BeginInit();
			this.grouper1.SuspendLayout();
			this.grouper2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitulo
			// 
			this.lblTitulo.Size = new System.Drawing.Size(1008, 46);
			// 
			// panelOperacion
			// 
			this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.panelOperacion.Location = new System.Drawing.Point(307, 709);
			// 
			// lblOperacionRegistro
			// 
			this.lblOperacionRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOperacionRegistro.Location = new System.Drawing.Point(634, 59);
			// 
			// chkEnvioAutom
			// 
			this.chkEnvioAutom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkEnvioAutom.Location = new System.Drawing.Point(897, 52);
			// 
			// txtNombre
			// 
			this.txtNombre.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtNombre.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNombre.Location = new System.Drawing.Point(337, 131);
			this.txtNombre.MaxLength = 100;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(342, 32);
			this.txtNombre.TabIndex = 74;
			// 
			// lblNombre
			// 
			this.lblNombre.AutoEllipsis = true;
			this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(18, 134);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(314, 24);
			this.lblNombre.TabIndex = 76;
			this.lblNombre.Text = "Nombre:";
			// 
			// txtIdTeclado
			// 
			this.txtIdTeclado.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtIdTeclado.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtIdTeclado.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtIdTeclado.Location = new System.Drawing.Point(337, 93);
			this.txtIdTeclado.MaxLength = 10;
			this.txtIdTeclado.Name = "txtIdTeclado";
			this.txtIdTeclado.Size = new System.Drawing.Size(180, 32);
			this.txtIdTeclado.TabIndex = 73;
			this.txtIdTeclado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdTeclado_KeyPress);
			// 
			// lblIdTeclado
			// 
			this.lblIdTeclado.AutoEllipsis = true;
			this.lblIdTeclado.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIdTeclado.Location = new System.Drawing.Point(18, 96);
			this.lblIdTeclado.Name = "lblIdTeclado";
			this.lblIdTeclado.Size = new System.Drawing.Size(313, 24);
			this.lblIdTeclado.TabIndex = 75;
			this.lblIdTeclado.Text = "Código:";
			// 
			// lblTipoTeclado
			// 
			this.lblTipoTeclado.AutoEllipsis = true;
			this.lblTipoTeclado.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipoTeclado.Location = new System.Drawing.Point(18, 172);
			this.lblTipoTeclado.Name = "lblTipoTeclado";
			this.lblTipoTeclado.Size = new System.Drawing.Size(313, 24);
			this.lblTipoTeclado.TabIndex = 77;
			this.lblTipoTeclado.Text = "Tipo teclado:";
			// 
			// cboTipoTeclado
			// 
			this.cboTipoTeclado.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.cboTipoTeclado.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboTipoTeclado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTipoTeclado.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboTipoTeclado.FormattingEnabled = true;
			this.cboTipoTeclado.Location = new System.Drawing.Point(337, 169);
			this.cboTipoTeclado.Name = "cboTipoTeclado";
			this.cboTipoTeclado.Size = new System.Drawing.Size(292, 33);
			this.cboTipoTeclado.TabIndex = 178;
			this.cboTipoTeclado.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboTipoTeclado_DrawItem);
			this.cboTipoTeclado.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cboTipoTeclado_MeasureItem);
			// 
			// txtMargenSuperior
			// 
			this.txtMargenSuperior.BackColor = System.Drawing.Color.White;
			this.txtMargenSuperior.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtMargenSuperior.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMargenSuperior.Location = new System.Drawing.Point(325, 35);
			this.txtMargenSuperior.MaxLength = 7;
			this.txtMargenSuperior.Name = "txtMargenSuperior";
			this.txtMargenSuperior.Size = new System.Drawing.Size(180, 32);
			this.txtMargenSuperior.TabIndex = 179;
			this.txtMargenSuperior.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPress_KeyPress);
			// 
			// lblMargenSuperior
			// 
			this.lblMargenSuperior.AutoEllipsis = true;
			this.lblMargenSuperior.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMargenSuperior.Location = new System.Drawing.Point(10, 38);
			this.lblMargenSuperior.Name = "lblMargenSuperior";
			this.lblMargenSuperior.Size = new System.Drawing.Size(300, 24);
			this.lblMargenSuperior.TabIndex = 180;
			this.lblMargenSuperior.Text = "Superior:";
			// 
			// txtMargenInferior
			// 
			this.txtMargenInferior.BackColor = System.Drawing.Color.White;
			this.txtMargenInferior.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtMargenInferior.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMargenInferior.Location = new System.Drawing.Point(325, 73);
			this.txtMargenInferior.MaxLength = 7;
			this.txtMargenInferior.Name = "txtMargenInferior";
			this.txtMargenInferior.Size = new System.Drawing.Size(180, 32);
			this.txtMargenInferior.TabIndex = 181;
			this.txtMargenInferior.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPress_KeyPress);
			// 
			// lblMargenInferior
			// 
			this.lblMargenInferior.AutoEllipsis = true;
			this.lblMargenInferior.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMargenInferior.Location = new System.Drawing.Point(13, 76);
			this.lblMargenInferior.Name = "lblMargenInferior";
			this.lblMargenInferior.Size = new System.Drawing.Size(297, 24);
			this.lblMargenInferior.TabIndex = 182;
			this.lblMargenInferior.Text = "Inferior:";
			// 
			// txtMargenDerecho
			// 
			this.txtMargenDerecho.BackColor = System.Drawing.Color.White;
			this.txtMargenDerecho.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtMargenDerecho.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMargenDerecho.Location = new System.Drawing.Point(325, 149);
			this.txtMargenDerecho.MaxLength = 7;
			this.txtMargenDerecho.Name = "txtMargenDerecho";
			this.txtMargenDerecho.Size = new System.Drawing.Size(180, 32);
			this.txtMargenDerecho.TabIndex = 185;
			this.txtMargenDerecho.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPress_KeyPress);
			// 
			// lblMargenDerecho
			// 
			this.lblMargenDerecho.AutoEllipsis = true;
			this.lblMargenDerecho.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMargenDerecho.Location = new System.Drawing.Point(13, 152);
			this.lblMargenDerecho.Name = "lblMargenDerecho";
			this.lblMargenDerecho.Size = new System.Drawing.Size(296, 24);
			this.lblMargenDerecho.TabIndex = 186;
			this.lblMargenDerecho.Text = "Derecho:";
			// 
			// txtMargenIzquierdo
			// 
			this.txtMargenIzquierdo.BackColor = System.Drawing.Color.White;
			this.txtMargenIzquierdo.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtMargenIzquierdo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMargenIzquierdo.Location = new System.Drawing.Point(325, 111);
			this.txtMargenIzquierdo.MaxLength = 7;
			this.txtMargenIzquierdo.Name = "txtMargenIzquierdo";
			this.txtMargenIzquierdo.Size = new System.Drawing.Size(180, 32);
			this.txtMargenIzquierdo.TabIndex = 183;
			this.txtMargenIzquierdo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyPress_KeyPress);
			// 
			// lblMargenIzquierdo
			// 
			this.lblMargenIzquierdo.AutoEllipsis = true;
			this.lblMargenIzquierdo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMargenIzquierdo.Location = new System.Drawing.Point(13, 114);
			this.lblMargenIzquierdo.Name = "lblMargenIzquierdo";
			this.lblMargenIzquierdo.Size = new System.Drawing.Size(296, 24);
			this.lblMargenIzquierdo.TabIndex = 184;
			this.lblMargenIzquierdo.Text = "Izquierdo:";
			// 
			// txtColorFuente
			// 
			this.txtColorFuente.BackColor = System.Drawing.Color.White;
			this.txtColorFuente.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtColorFuente.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtColorFuente.Location = new System.Drawing.Point(337, 456);
			this.txtColorFuente.MaxLength = 100;
			this.txtColorFuente.Name = "txtColorFuente";
			this.txtColorFuente.Size = new System.Drawing.Size(303, 32);
			this.txtColorFuente.TabIndex = 189;
			this.txtColorFuente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFuente_KeyPress);
			// 
			// lblColorFuente
			// 
			this.lblColorFuente.AutoEllipsis = true;
			this.lblColorFuente.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblColorFuente.Location = new System.Drawing.Point(21, 458);
			this.lblColorFuente.Name = "lblColorFuente";
			this.lblColorFuente.Size = new System.Drawing.Size(313, 24);
			this.lblColorFuente.TabIndex = 190;
			this.lblColorFuente.Text = "Color fuente tecla:";
			// 
			// txtFuenteTecla
			// 
			this.txtFuenteTecla.BackColor = System.Drawing.Color.White;
			this.txtFuenteTecla.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtFuenteTecla.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFuenteTecla.Location = new System.Drawing.Point(337, 417);
			this.txtFuenteTecla.MaxLength = 100;
			this.txtFuenteTecla.Name = "txtFuenteTecla";
			this.txtFuenteTecla.Size = new System.Drawing.Size(303, 32);
			this.txtFuenteTecla.TabIndex = 187;
			this.txtFuenteTecla.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFuente_KeyPress);
			// 
			// lblFuenteTecla
			// 
			this.lblFuenteTecla.AutoEllipsis = true;
			this.lblFuenteTecla.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFuenteTecla.Location = new System.Drawing.Point(21, 420);
			this.lblFuenteTecla.Name = "lblFuenteTecla";
			this.lblFuenteTecla.Size = new System.Drawing.Size(313, 24);
			this.lblFuenteTecla.TabIndex = 188;
			this.lblFuenteTecla.Text = "Fuente tecla:";
			// 
			// btnFuente
			// 
			this.btnFuente.Image = ((System.Drawing.Image)(Mantenimientos.Properties.Resources.font));
			this.btnFuente.Location = new System.Drawing.Point(648, 418);
			this.btnFuente.Name = "btnFuente";
			this.btnFuente.Size = new System.Drawing.Size(31, 32);
			this.btnFuente.TabIndex = 191;
			this.btnFuente.UseVisualStyleBackColor = true;
			this.btnFuente.Click += new System.EventHandler(this.btnFuente_Click);
			// 
			// btnColor
			// 
			this.btnColor.Image = ((System.Drawing.Image)(Mantenimientos.Properties.Resources.colors));
			this.btnColor.Location = new System.Drawing.Point(648, 456);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(31, 32);
			this.btnColor.TabIndex = 192;
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// picImagen
			// 
			this.picImagen.BackColor = System.Drawing.Color.Gainsboro;
			this.picImagen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picImagen.Location = new System.Drawing.Point(702, 142);
			this.picImagen.Name = "picImagen";
			this.picImagen.Size = new System.Drawing.Size(281, 204);
			this.picImagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picImagen.TabIndex = 193;
			this.picImagen.TabStop = false;
			// 
			// lblRuta
			// 
			this.lblRuta.AutoEllipsis = true;
			this.lblRuta.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRuta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblRuta.Location = new System.Drawing.Point(698, 122);
			this.lblRuta.Name = "lblRuta";
			this.lblRuta.Size = new System.Drawing.Size(297, 18);
			this.lblRuta.TabIndex = 194;
			this.lblRuta.Text = "C:\\";
			this.lblRuta.UseMnemonic = false;
			// 
			// btnAniadirImagen
			// 
			this.btnAniadirImagen.Image = ((System.Drawing.Image)(Mantenimientos.Properties.Resources.aniadir_imagen));
			this.btnAniadirImagen.Location = new System.Drawing.Point(701, 352);
			this.btnAniadirImagen.Name = "btnAniadirImagen";
			this.btnAniadirImagen.Size = new System.Drawing.Size(92, 32);
			this.btnAniadirImagen.TabIndex = 195;
			this.btnAniadirImagen.UseVisualStyleBackColor = true;
			this.btnAniadirImagen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAniadirImagen_MouseMove);
			this.btnAniadirImagen.Click += new System.EventHandler(this.btnAniadirImagen_Click);
			// 
			// btnQuitarImagen
			// 
			this.btnQuitarImagen.Image = ((System.Drawing.Image)(Mantenimientos.Properties.Resources.quitar_imagen));
			this.btnQuitarImagen.Location = new System.Drawing.Point(892, 352);
			this.btnQuitarImagen.Name = "btnQuitarImagen";
			this.btnQuitarImagen.Size = new System.Drawing.Size(91, 32);
			this.btnQuitarImagen.TabIndex = 196;
			this.btnQuitarImagen.UseVisualStyleBackColor = true;
			this.btnQuitarImagen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnQuitarImagen_MouseMove);
			this.btnQuitarImagen.Click += new System.EventHandler(this.btnQuitarImagen_Click);
			// 
			// btnEditar
			// 
			this.btnEditar.Image = ((System.Drawing.Image)(Mantenimientos.Properties.Resources.editar_imagen));
			this.btnEditar.Location = new System.Drawing.Point(797, 352);
			this.btnEditar.Name = "btnEditar";
			this.btnEditar.Size = new System.Drawing.Size(91, 32);
			this.btnEditar.TabIndex = 197;
			this.btnEditar.UseVisualStyleBackColor = true;
			this.btnEditar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnEditar_MouseMove);
			this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
			// 
			// btnAbrirCon
			// 
			this.btnAbrirCon.Image = ((System.Drawing.Image)(Mantenimientos.Properties.Resources.abrir_imagen));
			this.btnAbrirCon.Location = new System.Drawing.Point(923, 390);
			this.btnAbrirCon.Name = "btnAbrirCon";
			this.btnAbrirCon.Size = new System.Drawing.Size(60, 32);
			this.btnAbrirCon.TabIndex = 198;
			this.btnAbrirCon.UseVisualStyleBackColor = true;
			this.btnAbrirCon.Visible = false;
			this.btnAbrirCon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAbrirCon_MouseMove);
			this.btnAbrirCon.Click += new System.EventHandler(this.btnAbrirCon_Click);
			// 
			// btnSelectorTeclado
			// 
			this.btnSelectorTeclado.Image = ((System.Drawing.Image)(Mantenimientos.Properties.Resources.find));
			this.btnSelectorTeclado.Location = new System.Drawing.Point(635, 169);
			this.btnSelectorTeclado.Name = "btnSelectorTeclado";
			this.btnSelectorTeclado.Size = new System.Drawing.Size(44, 33);
			this.btnSelectorTeclado.TabIndex = 199;
			this.btnSelectorTeclado.UseVisualStyleBackColor = true;
			this.btnSelectorTeclado.Click += new System.EventHandler(this.btnSelectorTeclado_Click);
			// 
			// chkIncluirVendedores
			// 
			this.chkIncluirVendedores.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkIncluirVendedores.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkIncluirVendedores.Location = new System.Drawing.Point(21, 533);
			this.chkIncluirVendedores.MinimumSize = new System.Drawing.Size(295, 28);
			this.chkIncluirVendedores.Name = "chkIncluirVendedores";
			this.chkIncluirVendedores.Size = new System.Drawing.Size(330, 28);
			this.chkIncluirVendedores.TabIndex = 200;
			this.chkIncluirVendedores.Text = "Pintar nombre vendedor:";
			this.chkIncluirVendedores.UseVisualStyleBackColor = true;
			this.chkIncluirVendedores.CheckedChanged += new System.EventHandler(this.chkIncluirVendedores_CheckedChanged);
			// 
			// cboTextoPlu
			// 
			this.cboTextoPlu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTextoPlu.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboTextoPlu.FormattingEnabled = true;
			this.cboTextoPlu.Location = new System.Drawing.Point(337, 494);
			this.cboTextoPlu.Name = "cboTextoPlu";
			this.cboTextoPlu.Size = new System.Drawing.Size(661, 32);
			this.cboTextoPlu.TabIndex = 202;
			// 
			// lblTextoPlu
			// 
			this.lblTextoPlu.AutoEllipsis = true;
			this.lblTextoPlu.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTextoPlu.Location = new System.Drawing.Point(21, 496);
			this.lblTextoPlu.Name = "lblTextoPlu";
			this.lblTextoPlu.Size = new System.Drawing.Size(314, 24);
			this.lblTextoPlu.TabIndex = 201;
			this.lblTextoPlu.Text = "Texto en botones PLU:";
			// 
			// btnImprimirTeclado
			// 
			this.btnImprimirTeclado.Image = ((System.Drawing.Image)(Mantenimientos.Properties.Resources.printer_view2));
			this.btnImprimirTeclado.Location = new System.Drawing.Point(927, 33);
			this.btnImprimirTeclado.Name = "btnImprimirTeclado";
			this.btnImprimirTeclado.Size = new System.Drawing.Size(44, 71);
			this.btnImprimirTeclado.TabIndex = 204;
			this.btnImprimirTeclado.UseVisualStyleBackColor = true;
			this.btnImprimirTeclado.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnImprimirTeclado_MouseMove);
			this.btnImprimirTeclado.Click += new System.EventHandler(this.btnImprimirTeclado_Click);
			// 
			// cboTablasTeclas
			// 
			this.cboTablasTeclas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTablasTeclas.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboTablasTeclas.FormattingEnabled = true;
			this.cboTablasTeclas.Location = new System.Drawing.Point(325, 33);
			this.cboTablasTeclas.Name = "cboTablasTeclas";
			this.cboTablasTeclas.Size = new System.Drawing.Size(596, 32);
			this.cboTablasTeclas.TabIndex = 206;
			// 
			// lblPrevisualizar
			// 
			this.lblPrevisualizar.AutoEllipsis = true;
			this.lblPrevisualizar.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPrevisualizar.Location = new System.Drawing.Point(10, 36);
			this.lblPrevisualizar.Name = "lblPrevisualizar";
			this.lblPrevisualizar.Size = new System.Drawing.Size(309, 24);
			this.lblPrevisualizar.TabIndex = 205;
			this.lblPrevisualizar.Text = "Tabla teclas directas:";
			// 
			// grouper1
			// 
			this.grouper1.BackgroundColor = System.Drawing.Color.Transparent;
			this.grouper1.BackgroundGradientColor = System.Drawing.Color.White;
			this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
			this.grouper1.BorderColor = System.Drawing.Color.White;
			this.grouper1.BorderThickness = 1F;
			this.grouper1.Controls.Add(this.cboTablasTeclasVendedor);
			this.grouper1.Controls.Add(this.cboTablasTeclas);
			this.grouper1.Controls.Add(this.lblTablas);
			this.grouper1.Controls.Add(this.lblPrevisualizarVendedores);
			this.grouper1.Controls.Add(this.lblPrevisualizar);
			this.grouper1.Controls.Add(this.btnImprimirTeclado);
			this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grouper1.GroupImage = null;
			this.grouper1.GroupTitle = "";
			this.grouper1.Location = new System.Drawing.Point(12, 578);
			this.grouper1.Name = "grouper1";
			this.grouper1.Padding = new System.Windows.Forms.Padding(20);
			this.grouper1.PaintGroupBox = false;
			this.grouper1.RoundCorners = 10;
			this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
			this.grouper1.ShadowControl = false;
			this.grouper1.ShadowThickness = 3;
			this.grouper1.Size = new System.Drawing.Size(986, 115);
			this.grouper1.TabIndex = 207;
			// 
			// lblTablas
			// 
			this.lblTablas.AutoEllipsis = true;
			this.lblTablas.AutoSize = true;
			this.lblTablas.BackColor = System.Drawing.Color.LightGray;
			this.lblTablas.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTablas.ForeColor = System.Drawing.Color.Blue;
			this.lblTablas.Location = new System.Drawing.Point(6, 0);
			this.lblTablas.Name = "lblTablas";
			this.lblTablas.Size = new System.Drawing.Size(298, 24);
			this.lblTablas.TabIndex = 209;
			this.lblTablas.Text = "Tablas para previsualización";
			// 
			// cboTablasTeclasVendedor
			// 
			this.cboTablasTeclasVendedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTablasTeclasVendedor.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboTablasTeclasVendedor.FormattingEnabled = true;
			this.cboTablasTeclasVendedor.Location = new System.Drawing.Point(325, 72);
			this.cboTablasTeclasVendedor.Name = "cboTablasTeclasVendedor";
			this.cboTablasTeclasVendedor.Size = new System.Drawing.Size(596, 32);
			this.cboTablasTeclasVendedor.TabIndex = 208;
			// 
			// lblPrevisualizarVendedores
			// 
			this.lblPrevisualizarVendedores.AutoEllipsis = true;
			this.lblPrevisualizarVendedores.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPrevisualizarVendedores.Location = new System.Drawing.Point(10, 75);
			this.lblPrevisualizarVendedores.Name = "lblPrevisualizarVendedores";
			this.lblPrevisualizarVendedores.Size = new System.Drawing.Size(309, 24);
			this.lblPrevisualizarVendedores.TabIndex = 207;
			this.lblPrevisualizarVendedores.Text = "Tabla teclas vendedor:";
			// 
			// grouper2
			// 
			this.grouper2.BackgroundColor = System.Drawing.Color.Transparent;
			this.grouper2.BackgroundGradientColor = System.Drawing.Color.White;
			this.grouper2.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
			this.grouper2.BorderColor = System.Drawing.Color.White;
			this.grouper2.BorderThickness = 1F;
			this.grouper2.Controls.Add(this.txtMargenSuperior);
			this.grouper2.Controls.Add(this.lblMargenes);
			this.grouper2.Controls.Add(this.lblMargenSuperior);
			this.grouper2.Controls.Add(this.lblMargenInferior);
			this.grouper2.Controls.Add(this.txtMargenDerecho);
			this.grouper2.Controls.Add(this.txtMargenInferior);
			this.grouper2.Controls.Add(this.lblMargenDerecho);
			this.grouper2.Controls.Add(this.lblMargenIzquierdo);
			this.grouper2.Controls.Add(this.txtMargenIzquierdo);
			this.grouper2.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grouper2.GroupImage = null;
			this.grouper2.GroupTitle = "";
			this.grouper2.Location = new System.Drawing.Point(12, 208);
			this.grouper2.Name = "grouper2";
			this.grouper2.Padding = new System.Windows.Forms.Padding(20);
			this.grouper2.PaintGroupBox = false;
			this.grouper2.RoundCorners = 10;
			this.grouper2.ShadowColor = System.Drawing.Color.DarkGray;
			this.grouper2.ShadowControl = false;
			this.grouper2.ShadowThickness = 3;
			this.grouper2.Size = new System.Drawing.Size(667, 193);
			this.grouper2.TabIndex = 208;
			// 
			// lblMargenes
			// 
			this.lblMargenes.AutoEllipsis = true;
			this.lblMargenes.AutoSize = true;
			this.lblMargenes.BackColor = System.Drawing.Color.LightGray;
			this.lblMargenes.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMargenes.ForeColor = System.Drawing.Color.Blue;
			this.lblMargenes.Location = new System.Drawing.Point(6, 0);
			this.lblMargenes.Name = "lblMargenes";
			this.lblMargenes.Size = new System.Drawing.Size(167, 24);
			this.lblMargenes.TabIndex = 209;
			this.lblMargenes.Text = "Margenes (mm)";
			// 
			// FrmTecladosTradicionales
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 753);
			this.Controls.Add(this.grouper2);
			this.Controls.Add(this.cboTextoPlu);
			this.Controls.Add(this.lblTextoPlu);
			this.Controls.Add(this.chkIncluirVendedores);
			this.Controls.Add(this.btnSelectorTeclado);
			this.Controls.Add(this.btnAbrirCon);
			this.Controls.Add(this.btnEditar);
			this.Controls.Add(this.btnQuitarImagen);
			this.Controls.Add(this.btnAniadirImagen);
			this.Controls.Add(this.lblRuta);
			this.Controls.Add(this.picImagen);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.btnFuente);
			this.Controls.Add(this.txtColorFuente);
			this.Controls.Add(this.lblColorFuente);
			this.Controls.Add(this.txtFuenteTecla);
			this.Controls.Add(this.lblFuenteTecla);
			this.Controls.Add(this.cboTipoTeclado);
			this.Controls.Add(this.lblTipoTeclado);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.txtIdTeclado);
			this.Controls.Add(this.lblIdTeclado);
			this.Controls.Add(this.grouper1);
			this.Name = "FrmTecladosTradicionales";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTecladosTradicionales_FormClosed);
			this.Controls.SetChildIndex(this.grouper1, 0);
			this.Controls.SetChildIndex(this.panelOperacion, 0);
			this.Controls.SetChildIndex(this.lblIdTeclado, 0);
			this.Controls.SetChildIndex(this.txtIdTeclado, 0);
			this.Controls.SetChildIndex(this.lblNombre, 0);
			this.Controls.SetChildIndex(this.txtNombre, 0);
			this.Controls.SetChildIndex(this.lblTipoTeclado, 0);
			this.Controls.SetChildIndex(this.cboTipoTeclado, 0);
			this.Controls.SetChildIndex(this.lblFuenteTecla, 0);
			this.Controls.SetChildIndex(this.txtFuenteTecla, 0);
			this.Controls.SetChildIndex(this.lblColorFuente, 0);
			this.Controls.SetChildIndex(this.txtColorFuente, 0);
			this.Controls.SetChildIndex(this.btnFuente, 0);
			this.Controls.SetChildIndex(this.btnColor, 0);
			this.Controls.SetChildIndex(this.picImagen, 0);
			this.Controls.SetChildIndex(this.lblRuta, 0);
			this.Controls.SetChildIndex(this.btnAniadirImagen, 0);
			this.Controls.SetChildIndex(this.btnQuitarImagen, 0);
			this.Controls.SetChildIndex(this.btnEditar, 0);
			this.Controls.SetChildIndex(this.btnAbrirCon, 0);
			this.Controls.SetChildIndex(this.lblTitulo, 0);
			this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
			this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
			this.Controls.SetChildIndex(this.btnSelectorTeclado, 0);
			this.Controls.SetChildIndex(this.chkIncluirVendedores, 0);
			this.Controls.SetChildIndex(this.lblTextoPlu, 0);
			this.Controls.SetChildIndex(this.cboTextoPlu, 0);
			this.Controls.SetChildIndex(this.grouper2, 0);
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.panelOperacion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImagen)).EndInit();
			this.grouper1.ResumeLayout(false);
			this.grouper1.PerformLayout();
			this.grouper2.ResumeLayout(false);
			this.grouper2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	#endregion
	}
}
