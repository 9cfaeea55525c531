/*
 * A modal dialog that edits a GruposVendedores value: which sales groups are checked, and which
 * salesperson key table is chosen. On Load it translates the labels, builds the check list from
 * the active groups, and binds the key-table combo to a query result. The two editor buttons open
 * a FrmBuscarManten and rebuild the list or combo once it closes. Aceptar writes the checks and
 * the combo value back to the form's copy of the struct and returns OK. The caller must then read
 * AsociacionVendedores to see the key-table choice.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Mantenimientos.Design
{
    /// <summary>
    /// The caller passes a GruposVendedores into the constructor and reads AsociacionVendedores
    /// after ShowDialog returns.
    /// </summary>
    public class FrmAsociacionGruposVendedores : Form
    {
        #region Miembros

        /// <summary>
        /// Holds the last key-table query result, which is the combo's data source;
        /// CargarDatasetTablasTeclas replaces it on every reload.
        /// </summary>
        private DataSet dsTablasTeclasVendedor;
        /// <summary>
        /// This is a copy of the caller's struct, but ListaGrupos is a List and so stays shared
        /// with the caller, while IdTablaTeclaVendedor changes only this copy.
        /// </summary>
        private GruposVendedores gruposVendedores;
        private IContainer components = null;
        /// <summary>
        /// Returns a fresh copy of the struct, so it must be read after the dialog closes to see
        /// the IdTablaTeclaVendedor set in btnAceptar_Click.
        /// </summary>
        public GruposVendedores AsociacionVendedores
        {
            get { return gruposVendedores; }
        }
        /// <summary>
        /// One ToolTip serves both check buttons; each MouseMove handler resets its text for the
        /// button under the mouse.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
        private Button btnAceptar;
        private Button btnSalir;
        protected Label lblTitulo;
        private Button btnMarcarTodo;
        private Button btnDesmarcar;
        private Button btnGrupoVendedores;
        private Button btnTablaTeclasVendedor;
        private System.Windows.Forms2.ComboBox cboTablaTeclasVendedor;
        private Label lblTablaTeclasVendedor;
        #endregion

        #region Constructor y métodos privados 

        /// <summary>
        /// ListaGrupos must not be null, or CargarGrupos throws during Load and the error shows in
        /// a message box.
        /// </summary>
        public FrmAsociacionGruposVendedores(GruposVendedores gruposVendedores_)
        {
            this.InitializeComponent();
            gruposVendedores = gruposVendedores_;
        }

        private void TraducirPantalla()
        {
            try
            {
                // Modificaciones del título
                this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("asociacionGruposVendedores");

                // Traducciones que faltan
                lblTablaTeclasVendedor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tabla_teclas_vendedor_Titulo") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            }
            catch (Exception ex)
            {
                throw ex;
            };
        }

        private void CargarGrupos()
        {
            try
            {
                // Rows whose Operacion is 'B' are left out; only the current company's groups
                // are listed.
                string sSQLCarga = "SELECT IdGrupo, NombreGrupo, IdEmpresa FROM dat_grupo_vendedores WHERE Operacion!='B'";
                DataTable dtClientes = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sSQLCarga).Tables[0];

                // Items are appended, never cleared first, so a caller that reloads must clear
                // Items before calling this.
                foreach (DataRow dr in dtClientes.Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa))
                {
                    // The IdGrupo text is parsed to int to test membership; a group already in
                    // ListaGrupos starts checked. For example IdGrupo 3, NombreGrupo Norte and a
                    // list holding 3 gives a checked "3- Norte" whose stored value is the string
                    // "3".
                    if (gruposVendedores.ListaGrupos.Contains(int.Parse(Convert.ToString(dr["IdGrupo"]))))
                    {
                        checkedListBoxControl1.Items.Add(Convert.ToString(dr["IdGrupo"]), Convert.ToString(dr["IdGrupo"]) + "- " + Convert.ToString(dr["NombreGrupo"]), System.Windows.Forms.CheckState.Checked, true);
                    }
                    else
                    {
                        checkedListBoxControl1.Items.Add(Convert.ToString(dr["IdGrupo"]), Convert.ToString(dr["IdGrupo"]) + "- " + Convert.ToString(dr["NombreGrupo"]), System.Windows.Forms.CheckState.Unchecked, true);
                    }
                }


            }
            catch (Exception ex)
            {
                throw ex;
            };

        }

        private void CargarTablasTeclasVendedor()
        {
            try
            {
                // Primero cargamos el DataSet
                CargarDatasetTablasTeclas();

                // Ahora cargamos su DataSource con el DataSet
                cboTablaTeclasVendedor.ValueMember = dsTablasTeclasVendedor.Tables[0].Columns["IdTabla"].ToString();
                // ValueMember and DisplayMember are set before DataSource so the binding uses
                // IdTabla as value and Texto as caption from the start; Columns[...].ToString()
                // yields the column name.
                cboTablaTeclasVendedor.DisplayMember = dsTablasTeclasVendedor.Tables[0].Columns["Texto"].ToString();
                cboTablaTeclasVendedor.DataSource = dsTablasTeclasVendedor.Tables[0];

                // Ponemos por defecto el seleccionado
                if (gruposVendedores.IdTablaTeclaVendedor == null)
                {
                    // A null key table means no selection, so the combo is forced to show none
                    // instead of the first row.
                    cboTablaTeclasVendedor.SelectedIndex = -1;
                }
                else
                {
                    cboTablaTeclasVendedor.SelectedValue = gruposVendedores.IdTablaTeclaVendedor;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            };
        }

        private void CargarDatasetTablasTeclas()
        {
            // Cargamos al inicio el dataset de las tablas
            string sSQLCarga = "select *, CONCAT(CAST(IdTabla AS CHAR CHARACTER SET utf8), ' - ', NombreTabla) as Texto from dat_tabla_teclas_vendedor where Operacion != 'B' order by IdTabla";
            // Texto joins the id, cast to text so CONCAT takes it, with the name: IdTabla 2 and
            // NombreTabla Caja give "2 - Caja". Rows come sorted by IdTabla.
            dsTablasTeclasVendedor = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sSQLCarga);
        }

        #endregion

        #region Eventos



        private void FrmAsociacionGruposVendedores_Load(object sender, EventArgs e)
        {
            // Translation, groups and key tables load in that order; the first exception skips the
            // remaining steps and is shown in a message box.
            try
            {
                // Traducimos la pantalla
                this.TraducirPantalla();

                //Cargamos los grupos
                this.CargarGrupos();

                // Cargamos las tablas de teclas del vendedor
                CargarTablasTeclasVendedor();
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            try
            {
                // btnSalir's DialogResult is Cancel, so closing here returns Cancel. A ListaGrupos
                // already refilled by btnGrupoVendedores_Click stays refilled.
                this.Close();
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // The shared list is emptied and rebuilt from the checked items, so unchecked
                // groups drop out and the caller's list changes at once.
                gruposVendedores.ListaGrupos.Clear();
                for (int i = 0; i < this.checkedListBoxControl1.CheckedItems.Count; i++)
                {
                    // Each checked item's stored value, the IdGrupo text given in CargarGrupos, is
                    // converted back to int.
                    gruposVendedores.ListaGrupos.Add(Convert.ToInt32(this.checkedListBoxControl1.CheckedItems[i]));
                }

                // Guardamos la tabla de teclas seleccionada
                if (!string.IsNullOrEmpty(Convert.ToString(cboTablaTeclasVendedor.SelectedValue)))
                {
                    gruposVendedores.IdTablaTeclaVendedor = cboTablaTeclasVendedor.SelectedValue;
                }
                else
                {
                    gruposVendedores.IdTablaTeclaVendedor = null;
                }

                // DialogResult is set before Close so the caller gets OK instead of the default.
                DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
        }

        private void btnMarcarTodo_MouseMove(object sender, MouseEventArgs e)
        {
            //Mensaje de ayuda asociado al boton
            toolTip.SetToolTip((Button)sender, GarbeLor.AccesoMensajes.ObtenerTraduccion("marcarTodos"));
        }

        private void btnDesmarcar_MouseMove(object sender, MouseEventArgs e)
        {
            // Mensaje de ayuda asociado al boton
            toolTip.SetToolTip((Button)sender, GarbeLor.AccesoMensajes.ObtenerTraduccion("desmarcarTodos"));
        }



        private void btnMarcarTodo_Click(object sender, EventArgs e)
        {
            this.checkedListBoxControl1.CheckAll();
        }

        private void btnDesmarcar_Click(object sender, EventArgs e)
        {
            this.checkedListBoxControl1.UnCheckAll();
        }

        //Abrimos la pantalla de los grupos de vendedores
        private void btnGrupoVendedores_Click(object sender, EventArgs e)
        {
            // When the configured setting is on, the button beeps for 80 ms at the configured
            // frequency.
            if (GarbeLor.Globales.Config.PitidosAplicacion)
                System.Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);

            // The editor is modal, so the reload below runs only after it closes, whatever the
            // user did there.
            FrmBuscarManten frmGrupoVendedores = new FrmBuscarManten("Select * from dat_grupo_vendedores WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " ORDER BY IdGrupo", "dat_grupo_vendedores", "FrmGrupoVendedores");
            frmGrupoVendedores.CommandBuilder = true;
            frmGrupoVendedores.Titulo = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_grupo_vendedores_Titulo");
            frmGrupoVendedores.ShowDialog();

            // The current checks are saved into ListaGrupos first, because clearing and reloading
            // the items would lose them.
            gruposVendedores.ListaGrupos.Clear();
            for (int i = 0; i < this.checkedListBoxControl1.CheckedItems.Count; i++)
            {
                gruposVendedores.ListaGrupos.Add(Convert.ToInt32(this.checkedListBoxControl1.CheckedItems[i]));
            }

            // Eliminamos todos los Items pues los vamos a crear de nuevo
            this.checkedListBoxControl1.Items.Clear();

            //Volvemos a cargar los grupos
            this.CargarGrupos();

            // Desmarcamos todos los items
            this.checkedListBoxControl1.UnCheckAll();


            //Recorremos todos los grupos guardados
            for (int j = 0; j < gruposVendedores.ListaGrupos.Count; j++)
            {
                int grupoActual = Convert.ToInt32(gruposVendedores.ListaGrupos[j]);

                //Recorremos todos los elementos del checklistbox
                for (int i = 0; i < this.checkedListBoxControl1.Items.Count; i++)
                {
                    int valorActual = Convert.ToInt32(((ListBoxItem)this.checkedListBoxControl1.Items[i]).Value);

                    //Si el grupo actual pertenece al grupo que estamos comprobando
                    if (grupoActual == valorActual)
                    {
                        this.checkedListBoxControl1.Items[i].CheckState = CheckState.Checked;
                        // Only the first item whose value matches is checked for each saved group.
                        break;
                    }
                }

            }
        }

        private void btnTablaTeclasVendedor_Click(object sender, EventArgs e)
        {
            if (GarbeLor.Globales.Config.PitidosAplicacion)
                System.Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);

            FrmBuscarManten frmTabla = new FrmBuscarManten("Select * from dat_tabla_teclas_vendedor WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa, "dat_tabla_teclas_vendedor", "FrmTablaTeclasVendedor");
            frmTabla.CommandBuilder = true;
            frmTabla.Titulo = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tabla_teclas_vendedor_Titulo");
            // The current key table is passed in so the editor can start on it; the editor may
            // change Seleccionado.
            frmTabla.Seleccionado = cboTablaTeclasVendedor.SelectedValue;
            DialogResult resultado = frmTabla.ShowDialog();

            // Recargamos siempre el DataSet
            CargarDatasetTablasTeclas();
            // Ahora cargamos su DataSource con el DataSet
            cboTablaTeclasVendedor.ValueMember = dsTablasTeclasVendedor.Tables[0].Columns["IdTabla"].ToString();
            cboTablaTeclasVendedor.DisplayMember = dsTablasTeclasVendedor.Tables[0].Columns["Texto"].ToString();
            cboTablaTeclasVendedor.DataSource = dsTablasTeclasVendedor.Tables[0];

            // Tomamos por defecto el valor creado, si han creado y aceptado
            if (resultado == DialogResult.OK && (!string.IsNullOrEmpty(Convert.ToString(frmTabla.Seleccionado))))
            {
                cboTablaTeclasVendedor.SelectedValue = frmTabla.Seleccionado;
            }
        }
        #endregion

        #region Estructuras

        /// <summary>
        /// A value type: assigning or returning it copies IdTablaTeclaVendedor, but the copies
        /// share one ListaGrupos list.
        /// </summary>
        public struct GruposVendedores
        {
            public List<int> ListaGrupos;
            /// <summary>
            /// Holds the combo's SelectedValue as an object, or null when no table is chosen.
            /// </summary>
            public object IdTablaTeclaVendedor;

        }

        #endregion

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si se deben desechar los recursos administrados; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Builds the layout. Enter fires btnAceptar and Esc fires btnSalir, and with ControlBox
        /// off those buttons are the only close path shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.btnMarcarTodo = new System.Windows.Forms.Button();
            this.btnDesmarcar = new System.Windows.Forms.Button();
            this.btnGrupoVendedores = new System.Windows.Forms.Button();
            this.btnTablaTeclasVendedor = new System.Windows.Forms.Button();
            this.lblTablaTeclasVendedor = new System.Windows.Forms.Label();
            this.cboTablaTeclasVendedor = new System.Windows.Forms2.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedListBoxControl1
            // 
            this.checkedListBoxControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.checkedListBoxControl1.CheckOnClick = true;
            this.checkedListBoxControl1.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.checkedListBoxControl1.HorizontalScrollbar = true;
            this.checkedListBoxControl1.HotTrackItems = true;
            this.checkedListBoxControl1.IncrementalSearch = true;
            this.checkedListBoxControl1.Location = new System.Drawing.Point(12, 43);
            this.checkedListBoxControl1.MultiColumn = true;
            this.checkedListBoxControl1.Name = "checkedListBoxControl1";
            this.checkedListBoxControl1.Size = new System.Drawing.Size(430, 225);
            this.checkedListBoxControl1.TabIndex = 0;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.check2;
            this.btnAceptar.Location = new System.Drawing.Point(12, 324);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(130, 38);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSalir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSalir.Image = global::Mantenimientos.Properties.Resources.delete2_32x32;
            this.btnSalir.Location = new System.Drawing.Point(352, 324);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(130, 38);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(492, 32);
            this.lblTitulo.TabIndex = 34;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Asociación grupos vendedores";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMarcarTodo
            // 
            this.btnMarcarTodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMarcarTodo.Image = global::Mantenimientos.Properties.Resources.Todos;
            this.btnMarcarTodo.Location = new System.Drawing.Point(448, 43);
            this.btnMarcarTodo.Name = "btnMarcarTodo";
            this.btnMarcarTodo.Size = new System.Drawing.Size(34, 31);
            this.btnMarcarTodo.TabIndex = 35;
            this.btnMarcarTodo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMarcarTodo.UseVisualStyleBackColor = true;
            this.btnMarcarTodo.Click += new System.EventHandler(this.btnMarcarTodo_Click);
            this.btnMarcarTodo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMarcarTodo_MouseMove);
            // 
            // btnDesmarcar
            // 
            this.btnDesmarcar.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesmarcar.Image = global::Mantenimientos.Properties.Resources.Ninguno;
            this.btnDesmarcar.Location = new System.Drawing.Point(448, 75);
            this.btnDesmarcar.Name = "btnDesmarcar";
            this.btnDesmarcar.Size = new System.Drawing.Size(34, 31);
            this.btnDesmarcar.TabIndex = 36;
            this.btnDesmarcar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDesmarcar.UseVisualStyleBackColor = true;
            this.btnDesmarcar.Click += new System.EventHandler(this.btnDesmarcar_Click);
            this.btnDesmarcar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDesmarcar_MouseMove);
            // 
            // btnGrupoVendedores
            // 
            this.btnGrupoVendedores.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnGrupoVendedores.Location = new System.Drawing.Point(448, 107);
            this.btnGrupoVendedores.Name = "btnGrupoVendedores";
            this.btnGrupoVendedores.Size = new System.Drawing.Size(34, 31);
            this.btnGrupoVendedores.TabIndex = 222;
            this.btnGrupoVendedores.Tag = "";
            this.btnGrupoVendedores.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGrupoVendedores.UseVisualStyleBackColor = true;
            this.btnGrupoVendedores.Click += new System.EventHandler(this.btnGrupoVendedores_Click);
            // 
            // btnTablaTeclasVendedor
            // 
            this.btnTablaTeclasVendedor.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnTablaTeclasVendedor.Location = new System.Drawing.Point(448, 278);
            this.btnTablaTeclasVendedor.Name = "btnTablaTeclasVendedor";
            this.btnTablaTeclasVendedor.Size = new System.Drawing.Size(34, 31);
            this.btnTablaTeclasVendedor.TabIndex = 225;
            this.btnTablaTeclasVendedor.Tag = "";
            this.btnTablaTeclasVendedor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTablaTeclasVendedor.UseVisualStyleBackColor = true;
            this.btnTablaTeclasVendedor.Click += new System.EventHandler(this.btnTablaTeclasVendedor_Click);
            // 
            // lblTablaTeclasVendedor
            // 
            this.lblTablaTeclasVendedor.AutoEllipsis = true;
            this.lblTablaTeclasVendedor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTablaTeclasVendedor.Location = new System.Drawing.Point(8, 280);
            this.lblTablaTeclasVendedor.Name = "lblTablaTeclasVendedor";
            this.lblTablaTeclasVendedor.Size = new System.Drawing.Size(222, 27);
            this.lblTablaTeclasVendedor.TabIndex = 223;
            this.lblTablaTeclasVendedor.Text = "Tabla teclas vendedor:";
            this.lblTablaTeclasVendedor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTablaTeclasVendedor
            // 
            this.cboTablaTeclasVendedor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTablaTeclasVendedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTablaTeclasVendedor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTablaTeclasVendedor.FormattingEnabled = true;
            this.cboTablaTeclasVendedor.Location = new System.Drawing.Point(236, 281);
            this.cboTablaTeclasVendedor.Name = "cboTablaTeclasVendedor";
            this.cboTablaTeclasVendedor.Size = new System.Drawing.Size(206, 26);
            this.cboTablaTeclasVendedor.TabIndex = 224;
            // 
            // FrmAsociacionGruposVendedores
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.btnSalir;
            this.ClientSize = new System.Drawing.Size(492, 374);
            this.ControlBox = false;
            this.Controls.Add(this.btnTablaTeclasVendedor);
            this.Controls.Add(this.cboTablaTeclasVendedor);
            this.Controls.Add(this.lblTablaTeclasVendedor);
            this.Controls.Add(this.btnGrupoVendedores);
            this.Controls.Add(this.btnDesmarcar);
            this.Controls.Add(this.btnMarcarTodo);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.checkedListBoxControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmAsociacionGruposVendedores";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmAsociacionGruposVendedores_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
