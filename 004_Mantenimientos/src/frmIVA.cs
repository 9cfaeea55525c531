/*
 * Maintains one VAT code and its percentage as a detail form over a shared DataSet, filling in the
 * overrides that its base detail form calls. VincularDatos binds the two boxes to the table,
 * except in filter mode, where ObtenerSelect turns the typed values into a WHERE condition
 * instead. CalcularDatos proposes a code for new or copied rows, and ValidarDatos checks the
 * fields for each operation. The text of txtIdIVA is then read by validation and by the three
 * Otras methods. Those methods queue one dat_iva_t_b row per scale with operation 'A' or 'B', so
 * the box must hold the final code when they run.
 */
using System.Data;
using System.Windows.Forms;
using GarbeLor;
using DevExpress.XtraEditors.Repository;
using System.Linq;
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace Mantenimientos
{
    public class frmIVA : SolmeZo.frmHijoDetalle
    {
        #region Declaraciones

        #region controles
        /// <summary>
        /// Owns formResizer and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Numeric mask "#0.00", so the editor shows values such as 21.00 or 4,00 depending on the
        /// culture's decimal separator.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPorcentajeIVA;
        private System.Windows.Forms.Label lblPorcentajeIVA;
        /// <summary>
        /// Disabled in the designer, so for Alta and Copiar its text comes only from CalcularDatos.
        /// It allows at most 6 characters.
        /// </summary>
        private System.Windows.Forms.TextBox txtIdIVA;
        private System.Windows.Forms.Label lblIdIVA;
        /// <summary>
        /// Scales the controls relative to a 1024x768 design size and never shrinks fonts below 7.
        /// </summary>
        private Resizer.FormResizer formResizer;
        #endregion
        #endregion

        #region Constructoras

        /// <summary>
        /// Used by the designer and by callers that set the form up through the base class.
        /// </summary>
        public frmIVA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the operation, data, adapter, table name and current row index to the base form
        /// before the controls are built.
        /// </summary>
        public frmIVA(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the row-index overload, but the base form receives the grid view that the row
        /// was chosen from.
        /// </summary>
        public frmIVA(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        #endregion

        #region Funciones y métodos

        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            // Keys are the table name plus a suffix. The field labels also get the translated
            // colon appended.
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");            
            lblIdIVA.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdIVA") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPorcentajeIVA.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_PorcentajeIVA") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = this.dsPantalla;
            // Binding through this source keeps both boxes on the base form's current row.
            bmb.DataMember = tablaPantalla;

            // In Filtro mode the boxes stay unbound, so their text is free input read by
            // ObtenerSelect rather than row data.
            if (OperacionPantalla != "Filtro")
            {
                txtIdIVA.DataBindings.Add("Text", bmb, "IdIVA");
                // A row added through the binding starts with percentage 0 instead of DBNull.
                this.dsPantalla.Tables[tablaPantalla].Columns["PorcentajeIVA"].DefaultValue = "0";
                this.txtPorcentajeIVA.DataBindings.Add("Text", bmb, "PorcentajeIVA");
            }
        }

        public override string ObtenerSelect()
        {
            string query = string.Empty;

            // A field adds a condition only when it has text, and the AND branch also skips an
            // empty ConstruirLike result, so no dangling " AND " is produced.
            if (!string.IsNullOrEmpty(txtIdIVA.Text))
                if (string.IsNullOrEmpty(query))
                    query = ConstruirLike("IdIVA", txtIdIVA.Text, "Numero");
                else
                    if (ConstruirLike("IdIVA", txtIdIVA.Text, "Numero") != string.Empty)
                        query += " AND " + ConstruirLike("IdIVA", txtIdIVA.Text, "Numero");

            if (!string.IsNullOrEmpty(txtPorcentajeIVA.Text))
                if (string.IsNullOrEmpty(query))
                {
                    query = ConstruirLike("PorcentajeIVA", txtPorcentajeIVA.Text, "Numero");
                    // The masked editor may show a decimal comma, so "21,5" becomes "21.5". The
                    // Replace acts on the whole query built so far, including any IdIVA part.
                    query = query.Replace(",", ".");
                }
                else
                    if (ConstruirLike("PorcentajeIVA", txtPorcentajeIVA.Text, "Numero") != string.Empty)
                    {
                        query += " AND " + ConstruirLike("PorcentajeIVA", txtPorcentajeIVA.Text, "Numero");
                        query = query.Replace(",", ".");
                    }

            return query;
        }

        /// <summary>
        /// Returns false to stop the operation. Checks stop at the first failing field, so only one
        /// box gets an error mark and one message box is shown.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool blnValido = true;
            string sMensaje = string.Empty;

            try
            {
                // Vaciar errores
                error.SetError(txtIdIVA, string.Empty);
                error.SetError(txtPorcentajeIVA, string.Empty);

                // Doubles backslashes and single quotes so the code can sit inside a MySQL quoted
                // literal; for example O'1 becomes O''1.
                string idIVA = txtIdIVA.Text.Replace("\\", "\\\\").Replace("'", "''");

                switch (Operacion)
                {
                    // En Alta
                    case "Alta":
                    // Alta and Copiar share the same checks: the code is required, then it must
                    // not already exist for this company, then the percentage is required.
                    case "Copiar":
                        // Valida si tiene valor
                        if (string.IsNullOrEmpty(txtIdIVA.Text))
                        {
                            sMensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdIVA, sMensaje);
                            // The short text marks the box, while sMensaje is replaced by the
                            // longer text with the field name put in place of "[]". That longer
                            // text is what the message box shows.
                            sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_iva_IdIVA"));
                            txtIdIVA.Focus();
                            blnValido = false;
                        }
                        // Valida si ya existe otro registro con el mismo valor
                        else
                        {
                            // The duplicate count is limited to the current company.
                            var clave = "SELECT count(1) FROM dat_iva WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdIVA='" + idIVA + "'";

                            if (System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, clave).ToString()) > 0)
                            {
                                sMensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(txtIdIVA, sMensaje);
                                txtIdIVA.Focus();
                                blnValido = false;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(txtPorcentajeIVA.Text))
                                {
                                    sMensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                    error.SetError(txtPorcentajeIVA, sMensaje);
                                    sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_iva_PorcentajeIVA"));
                                    txtPorcentajeIVA.Focus();
                                    blnValido = false;
                                }
                            }
                        }
                        break;
                    // En Modificacion
                    case "Modificacion":
                        // Valida si tiene valor
                        if (string.IsNullOrEmpty(txtIdIVA.Text))
                        {
                            // Modification only checks that both fields are filled; there is no
                            // duplicate check.
                            sMensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdIVA, sMensaje);
                            sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_iva_IdIVA"));
                            txtIdIVA.Focus();
                            blnValido = false;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(txtPorcentajeIVA.Text))
                            {
                                sMensaje = AccesoMensajes.ObtenerTraduccion(
                                    "campoObligatorio");
                                error.SetError(txtPorcentajeIVA, sMensaje);
                                sMensaje =
                                    AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio")
                                        .Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_iva_PorcentajeIVA"));
                                txtPorcentajeIVA.Focus();
                                blnValido = false;
                            }
                        }                        
                        break;
                    // A deletion passes unless some article still uses this code, in which case
                    // the confirmation dialog decides.
                    case "Baja":
                        string sQuery = string.Empty;
                        TablasDependientes = ""; 
                        // Pedir confirmación si algún artículo tiene este IVA
                        sQuery = "SELECT count(1) FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdIVA='" + idIVA + "'";
                        if (System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sQuery).ToString()) > 0)
                        {
                            blnValido = false;
                            // The dialog gets the current row of the screen table, and its answer
                            // becomes the validation result.
                            blnValido = FrmConfirmacionBorrado.Borrar(this.tablaPantalla, this.dsPantalla.Tables[this.tablaPantalla].Rows[this.filaActualPantalla]);
                        }
                        break;

                }
                // Baja never sets sMensaje, so a deletion never shows this box.
                if (!string.IsNullOrEmpty(sMensaje))
                    CustomMessageBox.Show(sMensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                // Only connection-open failures are caught, and they are passed on to the caller;
                // other exceptions leave the method unhandled.
                throw ex;
            }
            return blnValido;
        }

        public override void vaciarErrores()
        {
            error.SetError(txtIdIVA, string.Empty);
            error.SetError(this.txtPorcentajeIVA, string.Empty);
        }
        
        /// <summary>
        /// For new or copied rows, proposes the lowest code from 1 to 5 that is not yet in dat_iva.
        /// For example, with codes 1, 2 and 4 in use it proposes 3. The query is limited to the
        /// current company, so only codes used by that company count as taken.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                switch (OperacionPantalla)
                {
                    // Alta y Copia
                    case ("Alta"):
                    case ("Copiar"):
                        DataTable tDatos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT DISTINCT(IdIVA) FROM dat_iva WHERE IdEmpresa = " + Globales.IdEmpresa).Tables[0];
                        int codigoLibre = -1;
                        for (int i = 1; i <= 5; i++)
                        {
                            // The DataTable filter compares numerically, for example "IdIVA=3".
                            if (tDatos.Select("IdIVA=" + i).Length == 0)
                            {
                                codigoLibre = i;
                                break;
                            }
                        }
                        // The text is written before the check, so when all five codes are taken
                        // the box shows -1 and then SinCodigosLibresException is thrown.
                        txtIdIVA.Text = Convert.ToString(codigoLibre);
                        if (codigoLibre < 0)
                            throw new SinCodigosLibresException();
                        break;
                }
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Queues the new code for every scale in dat_balanza that is not marked for deletion,
        /// using Modificado '1', operation 'A', the current user and the server time.
        /// </summary>
        public override void OtrasInserciones()
        {
            //si ponemos cualquier código de iva nos lo crea
            try
            {
                string sQuery = string.Empty;
                string idIVA = txtIdIVA.Text.Replace("\\", "\\\\").Replace("'", "''");
                // The user name is escaped the same way as the code because it also goes into a
                // quoted literal.
                string usuario = Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''");
                /************************************************** IVA */
                //datos IVA
                sQuery = "INSERT INTO dat_iva_t_b SELECT '" + idIVA + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '" + "1', 'A', '" + usuario + "', CURRENT_TIMESTAMP()" +
                    " FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') " +
                    " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                // When a row with the same key already exists, only Operacion, Modificado and
                // TimeStamp are replaced, so the entry is updated instead of added again.
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sQuery);
                /************************************************** FIN IVA */
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Queues a modification exactly like an insertion, as operation 'A' for each active scale.
        /// Exceptions here have no catch and reach the caller directly.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            string idIVA = txtIdIVA.Text.Replace("\\", "\\\\").Replace("'", "''");
            string usuario = Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''");
            string sQuery = "INSERT INTO dat_iva_t_b SELECT '" + idIVA + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '" + "1', 'A', '" + usuario + "', CURRENT_TIMESTAMP()" +
                " FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') " +
                " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sQuery);
        }

        /// <summary>
        /// Queues operation 'B' for each active scale. Through the duplicate-key update, an entry
        /// already pending as 'A' for the same key becomes 'B'.
        /// </summary>
        public override void OtrosBorrados()
        {
            try
            {
                string idIVA = txtIdIVA.Text.Replace("\\", "\\\\").Replace("'", "''");
                string usuario = Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''");
                //dat_iva
                string sQuery = "INSERT INTO dat_iva_t_b SELECT '" + idIVA + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '" + "1', 'B', '" + usuario + "', CURRENT_TIMESTAMP()" +
                    " FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') " +
                    " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sQuery);
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Either the '.' key or the ',' key produces separadorDecimal, so both keys type the same
        /// separator.
        /// </summary>
        private void frmNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = separadorDecimal;
            }
        }

        /// <summary>
        /// Handles key presses for both input boxes through the shared Saco routine.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// Handles pending value changes of the percentage editor through Saco.
        /// </summary>
        private void ctrlNumerico_EditValueChanging(object sender, ChangingEventArgs e)
        {
            Saco.ctrlNumerico_EditValueChanging(sender, e, true);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the component container, including formResizer, before the base form disposes
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Adds the code and percentage boxes with their labels and wires the Saco handlers.
        /// BeginInit/EndInit and Suspend/ResumeLayout are paired so that properties and layout are
        /// applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPorcentajeIVA = new DevExpress.XtraEditors.TextEdit();
            this.lblPorcentajeIVA = new System.Windows.Forms.Label();
            this.txtIdIVA = new System.Windows.Forms.TextBox();
            this.lblIdIVA = new System.Windows.Forms.Label();
            this.formResizer = new Resizer.FormResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Text = "I.V.A";
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(326, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(589, 52);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPorcentajeIVA);
            this.groupBox1.Controls.Add(this.lblPorcentajeIVA);
            this.groupBox1.Controls.Add(this.txtIdIVA);
            this.groupBox1.Controls.Add(this.lblIdIVA);
            this.groupBox1.Location = new System.Drawing.Point(12, 88);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(678, 137);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            // 
            // txtPorcentajeIVA
            // 
            this.txtPorcentajeIVA.EditValue = "";
            this.txtPorcentajeIVA.Location = new System.Drawing.Point(366, 78);
            this.txtPorcentajeIVA.Name = "txtPorcentajeIVA";
            this.txtPorcentajeIVA.Properties.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPorcentajeIVA.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtPorcentajeIVA.Properties.Appearance.Options.UseBackColor = true;
            this.txtPorcentajeIVA.Properties.Appearance.Options.UseFont = true;
            this.txtPorcentajeIVA.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPorcentajeIVA.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtPorcentajeIVA.Properties.Mask.EditMask = "#0.00";
            this.txtPorcentajeIVA.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPorcentajeIVA.Size = new System.Drawing.Size(275, 31);
            this.txtPorcentajeIVA.TabIndex = 53;
            this.txtPorcentajeIVA.EditValueChanging += new ChangingEventHandler(this.ctrlNumerico_EditValueChanging);
            this.txtPorcentajeIVA.KeyPress += new KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblPorcentajeIVA
            // 
            this.lblPorcentajeIVA.AutoEllipsis = true;
            this.lblPorcentajeIVA.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorcentajeIVA.Location = new System.Drawing.Point(17, 81);
            this.lblPorcentajeIVA.Name = "lblPorcentajeIVA";
            this.lblPorcentajeIVA.Size = new System.Drawing.Size(343, 24);
            this.lblPorcentajeIVA.TabIndex = 55;
            this.lblPorcentajeIVA.Text = "Porcentaje:";
            // 
            // txtIdIVA
            // 
            this.txtIdIVA.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdIVA.Enabled = false;
            this.txtIdIVA.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdIVA.Location = new System.Drawing.Point(366, 25);
            this.txtIdIVA.MaxLength = 6;
            this.txtIdIVA.Name = "txtIdIVA";
            this.txtIdIVA.Size = new System.Drawing.Size(275, 32);
            this.txtIdIVA.TabIndex = 52;
            this.txtIdIVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdIVA
            // 
            this.lblIdIVA.AutoEllipsis = true;
            this.lblIdIVA.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdIVA.Location = new System.Drawing.Point(17, 29);
            this.lblIdIVA.Name = "lblIdIVA";
            this.lblIdIVA.Size = new System.Drawing.Size(343, 24);
            this.lblIdIVA.TabIndex = 54;
            this.lblIdIVA.Text = "Código:";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // frmIVA
            // 
            this.ClientSize = new System.Drawing.Size(701, 283);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmIVA";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
