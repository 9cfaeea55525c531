/*
 * Maintains article groups in a detail form derived from frmHijoDetalle, whose overridden hooks
 * bind two text boxes to the current row of the shared dataset, build filter text, validate,
 * propose the next group number and clean up related tables on deletion. The operation string
 * (Alta, Copiar, Modificacion, Baja, Filtro) picks the branch each hook takes. ValidarDatos
 * decides whether a deletion may proceed, asking for confirmation when scales still reference the
 * group. OtrosBorrados queues the affected articles for resending and then unlinks them. Database
 * work goes through AccesoDatosGenerico on its shared connection, always scoped to
 * Globales.IdEmpresa.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using System.Data.Common;

namespace Mantenimientos
{
    public class FrmGrupoArticulos : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Container for designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblIdGrupo;
        private System.Windows.Forms.TextBox txtIdGrupo;
        private System.Windows.Forms.Label lblNombreGrupo;
        private System.Windows.Forms.TextBox txtNombreGrupo;

        public FrmGrupoArticulos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the operation, dataset, adapter, table name and current row index to the base
        /// form; the overload below takes a grid view in place of the row index.
        /// </summary>
        public FrmGrupoArticulos(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }
        
        public FrmGrupoArticulos(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each label text is looked up under the table name plus a suffix, followed by the
        /// translated "dosPuntos" entry.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            this.lblIdGrupo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_IdGrupo") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblNombreGrupo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_NombreGrupo") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        /// <summary>
        /// Rebuilds the binding source over the table named by tablaPantalla in dsPantalla.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            // In Filtro mode the boxes stay unbound, so typed criteria are read back by
            // ObtenerSelect and never written into a data row.
            if (OperacionPantalla != "Filtro")
            {
                this.txtIdGrupo.DataBindings.Add("Text", bmb, "IdGrupo");
                this.txtNombreGrupo.DataBindings.Add("Text", bmb, "NombreGrupo");
            }
        }

        /// <summary>
        /// Returns one ConstructLike-style condition per non-empty box, joined with " AND ", or an
        /// empty string when both boxes are empty. The group number is passed with the "Numero" tag
        /// and the name with "Texto".
        /// </summary>
        public override string ObtenerSelect()
        {
            string Filtro = string.Empty;
            if (!string.IsNullOrEmpty(this.txtIdGrupo.Text))
            {
                if (string.IsNullOrEmpty(Filtro))
                    Filtro = ConstruirLike("IdGrupo", this.txtIdGrupo.Text, "Numero");
                else if(ConstruirLike("IdGrupo", this.txtIdGrupo.Text, "Numero") != string.Empty)
                    Filtro += " AND " + ConstruirLike("IdGrupo", this.txtIdGrupo.Text, "Numero");
            }

            if (!string.IsNullOrEmpty(this.txtNombreGrupo.Text))
            {
                if (string.IsNullOrEmpty(Filtro))
                    Filtro = ConstruirLike("NombreGrupo", this.txtNombreGrupo.Text, "Texto");
                else
                    Filtro += " AND " + ConstruirLike("NombreGrupo", this.txtNombreGrupo.Text, "Texto");
            }

            return Filtro;
        }

        /// <summary>
        /// Returns false to stop the operation. Errors are flagged on the boxes through the error
        /// provider, and a message box appears only when ErrorMsg ends up non-empty.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool retorno = true;

            try
            {
                string ErrorMsg = string.Empty;
                // Clears markers from any earlier attempt before checking again.
                error.SetError(txtIdGrupo, string.Empty);
                error.SetError(txtNombreGrupo, string.Empty);

                switch (Operacion)
                {
                    case "Alta":
                        if (string.IsNullOrEmpty(txtIdGrupo.Text))
                        {
                            // The short text becomes the field marker; ErrorMsg is then
                            // overwritten with the longer dialog message, in which "[]" is
                            // replaced by the field's translated label.
                            ErrorMsg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdGrupo, ErrorMsg);
                            ErrorMsg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo"));
                            txtIdGrupo.Focus();
                            retorno = false;
                        }
                        break;

                    case "Modificacion":
                        if (string.IsNullOrEmpty(txtIdGrupo.Text))
                        {
                            ErrorMsg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdGrupo, ErrorMsg);
                            ErrorMsg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo"));
                            txtIdGrupo.Focus();
                            retorno = false;
                        }
                        break;
                    case "Baja":
                         break;
                }

                // Second pass: runs only once the required key is present.
                if (retorno)
                {
                    switch (Operacion)
                    {
                        case "Alta":
                            // The duplicate check only searches rows already loaded in the local
                            // table; for example, a number of 12 gives the filter "IdGrupo =12".
                            string sel = "IdGrupo =" + txtIdGrupo.Text;
                            if (dsPantalla.Tables[tablaPantalla].Select(sel).Length > 0)
                            {
                                ErrorMsg = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(txtIdGrupo, ErrorMsg);
                                txtIdGrupo.Focus();
                                retorno = false;
                            }
                            else if (string.IsNullOrEmpty(txtNombreGrupo.Text))
                            {
                                ErrorMsg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(txtNombreGrupo, ErrorMsg);
                                ErrorMsg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreGrupo"));
                                txtNombreGrupo.Focus();
                                retorno = false;
                            }
                            break;
                        case "Modificacion":
                            if (string.IsNullOrEmpty(txtNombreGrupo.Text))
                            {
                                ErrorMsg = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(txtNombreGrupo, ErrorMsg);
                                ErrorMsg = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreGrupo"));
                                txtNombreGrupo.Focus();
                                retorno = false;
                            }
                            break;
                        case "Baja":
                            string ComprobarClaves = string.Empty;
                            this.TablasDependientes = string.Empty;

                            // Counts scales of the current company assigned to this group that are
                            // not pending removal, meaning either unmodified or modified with an
                            // operation other than 'B'.
                            ComprobarClaves = "SELECT count(1) FROM dat_balanza WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdGrupoArticulos =" + Convert.ToInt32(this.txtIdGrupo.Text) + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))";
                            if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, ComprobarClaves).ToString()) > 0)
                            {
                                retorno = false;
                                // When such scales exist, the deletion goes ahead only if the
                                // confirmation dialog returns true. When none exist, retorno stays
                                // true, and ErrorMsg stays empty, so no error box is shown.
                                retorno = FrmConfirmacionBorrado.Borrar(this.tablaPantalla, this.dsPantalla.Tables[this.tablaPantalla].Rows[this.filaActualPantalla]);
                            }
                            break;
                    }
                }
                                
                if (ErrorMsg.CompareTo(string.Empty) != 0)
                {
                    CustomMessageBox.Show(ErrorMsg, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            return retorno;
        }

        public override void vaciarErrores()
        {
            error.SetError(txtIdGrupo, string.Empty);
            error.SetError(txtNombreGrupo, string.Empty);
        }

        /// <summary>
        /// Proposes the next group number as the company's highest IdGrupo plus one. For example, a
        /// maximum of 7 gives 8, and an empty scalar result gives 1.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                String SQL = String.Empty;
                int MaxId = 0;
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        SQL = "SELECT MAX(IdGrupo) FROM dat_grupo_articulos WHERE IdEmpresa = " + Globales.IdEmpresa;

                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL).ToString() == string.Empty)
                            MaxId = 1;
                        else
                        {
                            // Runs the same query a second time to get the value to convert.
                            MaxId = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL).ToString());
                            MaxId++;
                        }

                        txtIdGrupo.Text = MaxId.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Disables the key box while editing so the group number of an existing row cannot be
        /// changed.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (OperacionPantalla)
            {
                case "Modificacion":
                    txtIdGrupo.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// For every article in this group, paired with each scale that serves the article's
        /// section and uses this group, writes or refreshes a row in dat_articulo_t_b. The row is
        /// marked Modificado=1 with operation 'A' and the escaped current user name.
        /// </summary>
        public override void OtrosBorrados()
        {
            string SQL = "INSERT INTO dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoEAN, ModificadoTextos, ModificadoTextoG, ModificadoNutricionales, Operacion, Usuario) " +
                         "SELECT ag.IdArticulo, ag.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 0, 0, 0, 0, 'A', '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario ?? string.Empty) + "' " +
                         "FROM dat_articulo a " +
                         "INNER JOIN dat_articulo_grupos ag ON a.IdEmpresa=ag.IdEmpresa AND a.IdArticulo=ag.IdArticulo " +
                         "INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion " +
                         "INNER JOIN dat_balanza b ON bs.IdEmpresa=b.IdEmpresa AND bs.IdTienda=b.IdTienda AND bs.IdBalanza=b.IdBalanza AND ag.IdGrupo=b.IdGrupoArticulos " +
                         "WHERE ag.IdEmpresa=" + Globales.IdEmpresa + " AND ag.IdGrupo=" + Convert.ToInt32(this.txtIdGrupo.Text) + " " +
                         "ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, SQL);

            // Must run after the insert, because the insert reads the same dat_articulo_grupos
            // links that this statement removes.
            SQL = "DELETE FROM dat_articulo_grupos WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdGrupo=" + Convert.ToInt32(this.txtIdGrupo.Text);
            AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, SQL);
        }

        /// <summary>
        /// Passes key presses in the number box to Saco.ctrlNumerico_KeyPress.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        #region Dispose
        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#endregion

        #region Designer

        /// <summary>
        /// The number box is limited to 4 characters and has the numeric key handler attached. The
        /// name box is limited to 50 characters. SetChildIndex moves each control to the front of
        /// the z-order in turn.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIdGrupo = new System.Windows.Forms.Label();
            this.txtIdGrupo = new System.Windows.Forms.TextBox();
            this.lblNombreGrupo = new System.Windows.Forms.Label();
            this.txtNombreGrupo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(597, 62);
            // 
            // lblIdGrupo
            // 
            this.lblIdGrupo.AutoEllipsis = true;
            this.lblIdGrupo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdGrupo.Location = new System.Drawing.Point(25, 118);
            this.lblIdGrupo.Name = "lblIdGrupo";
            this.lblIdGrupo.Size = new System.Drawing.Size(281, 24);
            this.lblIdGrupo.TabIndex = 64;
            this.lblIdGrupo.Text = "Id. Grupo:";
            // 
            // txtIdGrupo
            // 
            this.txtIdGrupo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdGrupo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdGrupo.Location = new System.Drawing.Point(313, 115);
            this.txtIdGrupo.MaxLength = 4;
            this.txtIdGrupo.Name = "txtIdGrupo";
            this.txtIdGrupo.Size = new System.Drawing.Size(349, 32);
            this.txtIdGrupo.TabIndex = 65;
            this.txtIdGrupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblNombreGrupo
            // 
            this.lblNombreGrupo.AutoEllipsis = true;
            this.lblNombreGrupo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreGrupo.Location = new System.Drawing.Point(25, 173);
            this.lblNombreGrupo.Name = "lblNombreGrupo";
            this.lblNombreGrupo.Size = new System.Drawing.Size(281, 24);
            this.lblNombreGrupo.TabIndex = 66;
            this.lblNombreGrupo.Text = "Nombre Grupo:";
            // 
            // txtNombreGrupo
            // 
            this.txtNombreGrupo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombreGrupo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreGrupo.Location = new System.Drawing.Point(313, 170);
            this.txtNombreGrupo.MaxLength = 50;
            this.txtNombreGrupo.Name = "txtNombreGrupo";
            this.txtNombreGrupo.Size = new System.Drawing.Size(349, 32);
            this.txtNombreGrupo.TabIndex = 67;
            // 
            // FrmGrupoArticulos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 283);
            this.Controls.Add(this.txtNombreGrupo);
            this.Controls.Add(this.lblNombreGrupo);
            this.Controls.Add(this.txtIdGrupo);
            this.Controls.Add(this.lblIdGrupo);
            this.Name = "FrmGrupoArticulos";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.lblIdGrupo, 0);
            this.Controls.SetChildIndex(this.txtIdGrupo, 0);
            this.Controls.SetChildIndex(this.lblNombreGrupo, 0);
            this.Controls.SetChildIndex(this.txtNombreGrupo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
