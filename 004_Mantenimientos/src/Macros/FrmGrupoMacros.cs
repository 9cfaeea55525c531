/*
 * Edits one macro-group row (a numeric id plus a name) inside a generic detail form whose base
 * class drives the operation and calls the overrides below. The two text boxes are bound to the
 * shared dataset table, and CalcularDatos proposes the next id for new or copied rows.
 * ValidarDatos checks input per operation and stops at the first error. For a delete, it asks for
 * confirmation only when scales still reference the group. OtrosBorrados then clears that group's
 * dat_macro_inter rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarbeLor;

namespace Mantenimientos.Macros
{
    public class FrmGrupoMacros : SolmeZo.frmHijoDetalle
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtIdGrupo;
        private System.Windows.Forms.Label lblIdGrupo;
        private System.Windows.Forms.Label lblNombreGrupo;
        private System.Windows.Forms.TextBox txtNombreGrupo;

        public FrmGrupoMacros()
        {
            InitializeComponent();
        }

        #region Constructor(es)

        /// <summary>
        /// Passes the operation, dataset, adapter, table name and grid to the base form; the
        /// overrides below read back dsPantalla, tablaPantalla and OperacionPantalla from it.
        /// </summary>
        public FrmGrupoMacros(string Operacion,
                             DataSet ds,
                             System.Data.Common.DbDataAdapter da,
                             string tabla,
                             DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
        }

        #endregion Constructor(es)

        #region Implementación de métodos abstractos

        public override void TraducirPantalla()
        {
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("dat_grupo_macros_Titulo");
            // Each caption is the translated field label with the translated "dosPuntos" text
            // appended.
            lblIdGrupo.Text = AccesoMensajes.ObtenerTraduccion("dat_grupo_macros_IdGrupo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNombreGrupo.Text = AccesoMensajes.ObtenerTraduccion("dat_grupo_macros_NombreGrupo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        /// <summary>
        /// A new BindingSource over the shared table ties both text boxes to its current row, so
        /// typed values go straight into the dataset columns IdGrupo and NombreGrupo.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            txtIdGrupo.DataBindings.Add("Text", bmb, "IdGrupo");
            txtNombreGrupo.DataBindings.Add("Text", bmb, "NombreGrupo");
        }

        /// <summary>
        /// Returns false on the first failed check: goto finValidar skips the remaining checks, and
        /// that single message is both set on the control's error marker and shown in a message
        /// box.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool Valido = true;
            try
            {
                string sCadenaError = string.Empty;

                // Clears markers left by a previous attempt so only the current failure is
                // flagged.
                vaciarErrores();

                switch (Operacion)
                {
                    case "Alta":
                        {
                            if (string.IsNullOrEmpty(txtIdGrupo.Text))
                            {
                                sCadenaError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio")
                                                              .Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo"));
                                error.SetError(txtIdGrupo, sCadenaError);
                                txtIdGrupo.Focus();
                                Valido = false;
                                goto finValidar;
                            }

                            int iIdGrupo;
                            if (!int.TryParse(txtIdGrupo.Text, out iIdGrupo))
                            {
                                sCadenaError = AccesoMensajes.ObtenerTraduccion("ValorNoValido");
                                error.SetError(txtIdGrupo, sCadenaError);
                                txtIdGrupo.Focus();
                                Valido = false;
                                goto finValidar;
                            }

                            // Builds a DataTable filter from the parsed id, e.g. "12" gives
                            // "IdGrupo =12". It is checked only against the rows already loaded in
                            // dsPantalla.
                            string sFiltro = "IdGrupo =" + iIdGrupo;

                            if (dsPantalla.Tables[tablaPantalla].Select(sFiltro).Length > 0)
                            {
                                sCadenaError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro"); // Ya existe el registro.
                                error.SetError(txtIdGrupo, sCadenaError);
                                txtIdGrupo.Focus();
                                Valido = false;
                                goto finValidar;
                            }

                            if (string.IsNullOrEmpty(txtNombreGrupo.Text))
                            {
                                sCadenaError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio")
                                                              .Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreGrupo"));
                                error.SetError(txtNombreGrupo, sCadenaError);
                                txtNombreGrupo.Focus();
                                Valido = false;
                                goto finValidar;
                            }
                        }
                        break;

                    case "Modificacion":
                        {
                            if (string.IsNullOrEmpty(txtIdGrupo.Text))
                            {
                                sCadenaError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio")
                                                              .Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo"));
                                error.SetError(txtIdGrupo, sCadenaError);
                                txtIdGrupo.Focus();
                                Valido = false;
                                goto finValidar;
                            }

                            if (string.IsNullOrEmpty(txtNombreGrupo.Text))
                            {
                                sCadenaError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio")
                                                              .Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreGrupo"));
                                error.SetError(txtNombreGrupo, sCadenaError);
                                txtNombreGrupo.Focus();
                                Valido = false;
                                goto finValidar;
                            }
                        }

                        break;

                    // Deleting is allowed outright when no dat_balanza row uses the group.
                    // Otherwise the result of FrmConfirmacionBorrado.Borrar decides it, receiving
                    // the table name and the current row.
                    case "Baja":
                        {
                            string sSql = string.Empty;
                            TablasDependientes = String.Empty;

                            int iIdGrupo;
                            // Text that does not parse leaves iIdGrupo at 0, so the count runs for
                            // group 0.
                            int.TryParse(txtIdGrupo.Text, out iIdGrupo);

                            sSql = "SELECT count(1) FROM dat_balanza WHERE IdGrupoMacros = " + iIdGrupo;
                            if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sSql).ToString()) > 0)
                            {
                                Valido = false;
                                // The false assignment just above is replaced by the confirmation
                                // result.
                                Valido = Mantenimientos.FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
                            }
                        }
                        break;
                }

            // sCadenaError stays empty on success and in the delete branch, so no box appears in
            // those cases.
            finValidar:
                if (!string.IsNullOrEmpty(sCadenaError))
                {
                    // Existe algún error, se le muestra al usuario.
                    CustomMessageBox.Show(sCadenaError,
                                          AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                }
            }
            catch (AbrirConexionException Ex)
            {
                throw Ex;
            }

            return Valido;
        }

        public override void vaciarErrores()
        {
            error.SetError(txtIdGrupo, string.Empty);
            error.SetError(txtNombreGrupo, string.Empty);
        }

        /// <summary>
        /// Only Alta and Copiar get a generated id; other operations keep the bound value.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        {
                            int Vendedor;

                            // The highest id is taken per company (Globales.IdEmpresa), so
                            // numbering restarts for each company.
                            string sSql = "SELECT MAX(IdGrupo) FROM dat_grupo_macros WHERE IdEmpresa = " + Globales.IdEmpresa;
                            // With no rows, MAX returns a database null whose ToString() is empty,
                            // which selects id 1. Otherwise the maximum is read again and
                            // incremented, e.g. a maximum of 7 gives 8.
                            if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sSql).ToString() == string.Empty)
                            {
                                Vendedor = 1;
                            }
                            else
                            {
                                Vendedor = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sSql).ToString());
                                Vendedor++;
                            }

                            // The id is written into the text box, and the binding carries it into
                            // the row.
                            txtIdGrupo.Text = Vendedor.ToString();
                        }
                        break;
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// The id is the key of the row, so it is locked while editing; Alta and Copiar leave it
        /// enabled.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (OperacionPantalla)
            {
                case "Modificacion":
                    {
                        // En Modificacion no se pueden modificar los códigos.
                        txtIdGrupo.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Removes the group's dat_macro_inter rows for the current company. A non-numeric id text
        /// becomes 0, as in the delete check.
        /// </summary>
        public override void OtrosBorrados()
        {
            int iIdGrupo;
            int.TryParse(txtIdGrupo.Text, out iIdGrupo);

            string sSql = "delete from dat_macro_inter where IdEmpresa = " + Globales.IdEmpresa +
                            " and IdGrupo = " + iIdGrupo;

            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sSql);
        }
        #endregion Implementación de métodos abstractos

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the id box is limited to 4 characters and the name to 50. The
        /// SetChildIndex calls to 0 bring each listed control to the front in order, with the id
        /// box ending on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtIdGrupo = new System.Windows.Forms.TextBox();
            this.lblIdGrupo = new System.Windows.Forms.Label();
            this.lblNombreGrupo = new System.Windows.Forms.Label();
            this.txtNombreGrupo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // txtIdGrupo
            // 
            this.txtIdGrupo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdGrupo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdGrupo.Location = new System.Drawing.Point(271, 129);
            this.txtIdGrupo.MaxLength = 4;
            this.txtIdGrupo.Name = "txtIdGrupo";
            this.txtIdGrupo.Size = new System.Drawing.Size(381, 30);
            this.txtIdGrupo.TabIndex = 69;
            // 
            // lblIdGrupo
            // 
            this.lblIdGrupo.AutoEllipsis = true;
            this.lblIdGrupo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdGrupo.Location = new System.Drawing.Point(22, 132);
            this.lblIdGrupo.Name = "lblIdGrupo";
            this.lblIdGrupo.Size = new System.Drawing.Size(243, 24);
            this.lblIdGrupo.TabIndex = 71;
            this.lblIdGrupo.Text = "Id. Grupo:";
            // 
            // lblNombreGrupo
            // 
            this.lblNombreGrupo.AutoEllipsis = true;
            this.lblNombreGrupo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreGrupo.Location = new System.Drawing.Point(22, 185);
            this.lblNombreGrupo.Name = "lblNombreGrupo";
            this.lblNombreGrupo.Size = new System.Drawing.Size(243, 24);
            this.lblNombreGrupo.TabIndex = 72;
            this.lblNombreGrupo.Text = "Nombre Grupo:";
            // 
            // txtNombreGrupo
            // 
            this.txtNombreGrupo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombreGrupo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreGrupo.Location = new System.Drawing.Point(271, 182);
            this.txtNombreGrupo.MaxLength = 50;
            this.txtNombreGrupo.Name = "txtNombreGrupo";
            this.txtNombreGrupo.Size = new System.Drawing.Size(381, 30);
            this.txtNombreGrupo.TabIndex = 70;
            // 
            // FrmGrupoMacros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 283);
            this.Controls.Add(this.txtIdGrupo);
            this.Controls.Add(this.lblIdGrupo);
            this.Controls.Add(this.lblNombreGrupo);
            this.Controls.Add(this.txtNombreGrupo);
            this.Name = "FrmGrupoMacros";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.txtNombreGrupo, 0);
            this.Controls.SetChildIndex(this.lblNombreGrupo, 0);
            this.Controls.SetChildIndex(this.lblIdGrupo, 0);
            this.Controls.SetChildIndex(this.txtIdGrupo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
