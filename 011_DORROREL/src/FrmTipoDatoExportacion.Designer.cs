namespace DORROREL
{
    partial class FrmTipoDatoExportacion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTipoDatoExportacion));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gDatos = new System.Windows.Forms.GroupBox();
            this.txtPlantilla = new System.Windows.Forms.TextBox();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.lblPlantilla = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.cboGrupoTipo = new System.Windows.Forms.ComboBox();
            this.lblGrupoTipo = new System.Windows.Forms.Label();
            this.lblBasico = new System.Windows.Forms.Label();
            this.lblGrupoNombre = new DevExpress.XtraEditors.LabelControl();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.gLetrasSustitutivas = new System.Windows.Forms.GroupBox();
            this.grdDatos = new System.Windows.Forms.DataGridView();
            this.lblNota = new System.Windows.Forms.Label();
            this.panelForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.gDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.gLetrasSustitutivas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(906, 46);
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.lblNota);
            this.panelForm.Controls.Add(this.gLetrasSustitutivas);
            this.panelForm.Controls.Add(this.gDatos);
            this.panelForm.Location = new System.Drawing.Point(0, 46);
            this.panelForm.Size = new System.Drawing.Size(907, 452);
            this.panelForm.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.panelForm.Controls.SetChildIndex(this.panelOperacion, 0);
            this.panelForm.Controls.SetChildIndex(this.btnDown, 0);
            this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
            this.panelForm.Controls.SetChildIndex(this.btnUp, 0);
            this.panelForm.Controls.SetChildIndex(this.btnAceptar, 0);
            this.panelForm.Controls.SetChildIndex(this.panelOcultar, 0);
            this.panelForm.Controls.SetChildIndex(this.gDatos, 0);
            this.panelForm.Controls.SetChildIndex(this.gLetrasSustitutivas, 0);
            this.panelForm.Controls.SetChildIndex(this.lblNota, 0);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(809, 403);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(529, 9);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(855, 403);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            this.btnDown.Location = new System.Drawing.Point(745, 403);
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
            this.btnUp.Location = new System.Drawing.Point(698, 403);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Location = new System.Drawing.Point(140, 9);
            // 
            // panelOcultar
            // 
            this.panelOcultar.Location = new System.Drawing.Point(129, 9);
            this.panelOcultar.Size = new System.Drawing.Size(122, 19);
            // 
            // gDatos
            // 
            this.gDatos.Controls.Add(this.txtPlantilla);
            this.gDatos.Controls.Add(this.txtCodigo);
            this.gDatos.Controls.Add(this.lblCodigo);
            this.gDatos.Controls.Add(this.lblPlantilla);
            this.gDatos.Controls.Add(this.txtNombre);
            this.gDatos.Controls.Add(this.lblNombre);
            this.gDatos.Controls.Add(this.cboGrupoTipo);
            this.gDatos.Controls.Add(this.lblGrupoTipo);
            this.gDatos.Controls.Add(this.lblBasico);
            this.gDatos.Controls.Add(this.lblGrupoNombre);
            this.gDatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gDatos.Location = new System.Drawing.Point(22, 31);
            this.gDatos.Name = "gDatos";
            this.gDatos.Size = new System.Drawing.Size(538, 260);
            this.gDatos.TabIndex = 245;
            this.gDatos.TabStop = false;
            // 
            // txtPlantilla
            // 
            this.txtPlantilla.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPlantilla.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtPlantilla.Location = new System.Drawing.Point(181, 190);
            this.txtPlantilla.MaxLength = 20;
            this.txtPlantilla.Name = "txtPlantilla";
            this.txtPlantilla.Size = new System.Drawing.Size(332, 32);
            this.txtPlantilla.TabIndex = 79;
            this.txtPlantilla.TextChanged += new System.EventHandler(this.txtPlantilla_TextChanged);
            this.txtPlantilla.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPlantilla_KeyPress);
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtCodigo.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtCodigo.Location = new System.Drawing.Point(181, 26);
            this.txtCodigo.MaxLength = 20;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(332, 32);
            this.txtCodigo.TabIndex = 76;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoEllipsis = true;
            this.lblCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblCodigo.Location = new System.Drawing.Point(17, 29);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(245, 24);
            this.lblCodigo.TabIndex = 255;
            this.lblCodigo.Text = "Código:";
            // 
            // lblPlantilla
            // 
            this.lblPlantilla.AutoEllipsis = true;
            this.lblPlantilla.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblPlantilla.Location = new System.Drawing.Point(17, 198);
            this.lblPlantilla.Name = "lblPlantilla";
            this.lblPlantilla.Size = new System.Drawing.Size(245, 24);
            this.lblPlantilla.TabIndex = 79;
            this.lblPlantilla.Text = "Plantilla:";
            // 
            // txtNombre
            // 
            this.txtNombre.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtNombre.Location = new System.Drawing.Point(181, 138);
            this.txtNombre.MaxLength = 20;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(332, 32);
            this.txtNombre.TabIndex = 78;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoEllipsis = true;
            this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblNombre.Location = new System.Drawing.Point(17, 141);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(245, 24);
            this.lblNombre.TabIndex = 77;
            this.lblNombre.Text = "Nombre:";
            // 
            // cboGrupoTipo
            // 
            this.cboGrupoTipo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGrupoTipo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboGrupoTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupoTipo.Font = new System.Drawing.Font("Arial", 15.75F);
            this.cboGrupoTipo.FormattingEnabled = true;
            this.cboGrupoTipo.Location = new System.Drawing.Point(181, 81);
            this.cboGrupoTipo.Name = "cboGrupoTipo";
            this.cboGrupoTipo.Size = new System.Drawing.Size(332, 32);
            this.cboGrupoTipo.TabIndex = 77;
            this.cboGrupoTipo.SelectedIndexChanged += new System.EventHandler(this.cboGrupoTipo_SelectedIndexChanged);
            // 
            // lblGrupoTipo
            // 
            this.lblGrupoTipo.AutoEllipsis = true;
            this.lblGrupoTipo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblGrupoTipo.Location = new System.Drawing.Point(17, 84);
            this.lblGrupoTipo.Name = "lblGrupoTipo";
            this.lblGrupoTipo.Size = new System.Drawing.Size(245, 24);
            this.lblGrupoTipo.TabIndex = 55;
            this.lblGrupoTipo.Text = "Tipo:";
            // 
            // lblBasico
            // 
            this.lblBasico.AutoSize = true;
            this.lblBasico.Location = new System.Drawing.Point(482, 198);
            this.lblBasico.Name = "lblBasico";
            this.lblBasico.Size = new System.Drawing.Size(22, 24);
            this.lblBasico.TabIndex = 258;
            this.lblBasico.Text = "0";
            // 
            // lblGrupoNombre
            // 
            this.lblGrupoNombre.Location = new System.Drawing.Point(297, 92);
            this.lblGrupoNombre.Name = "lblGrupoNombre";
            this.lblGrupoNombre.Size = new System.Drawing.Size(66, 13);
            this.lblGrupoNombre.TabIndex = 259;
            this.lblGrupoNombre.Text = "GrupoNombre";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 5;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // gLetrasSustitutivas
            // 
            this.gLetrasSustitutivas.Controls.Add(this.grdDatos);
            this.gLetrasSustitutivas.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.gLetrasSustitutivas.Location = new System.Drawing.Point(577, 45);
            this.gLetrasSustitutivas.Name = "gLetrasSustitutivas";
            this.gLetrasSustitutivas.Size = new System.Drawing.Size(300, 302);
            this.gLetrasSustitutivas.TabIndex = 332;
            this.gLetrasSustitutivas.TabStop = false;
            this.gLetrasSustitutivas.Tag = "F";
            this.gLetrasSustitutivas.Text = "Letras Sustitutivas";
            // 
            // grdDatos
            // 
            this.grdDatos.AllowUserToAddRows = false;
            this.grdDatos.AllowUserToDeleteRows = false;
            this.grdDatos.AllowUserToResizeColumns = false;
            this.grdDatos.AllowUserToResizeRows = false;
            this.grdDatos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdDatos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdDatos.BackgroundColor = System.Drawing.Color.LightGray;
            this.grdDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatos.EnableHeadersVisualStyles = false;
            this.grdDatos.Location = new System.Drawing.Point(6, 29);
            this.grdDatos.MultiSelect = false;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.ReadOnly = true;
            this.grdDatos.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.grdDatos.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdDatos.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.grdDatos.RowTemplate.Height = 20;
            this.grdDatos.RowTemplate.ReadOnly = true;
            this.grdDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDatos.Size = new System.Drawing.Size(288, 267);
            this.grdDatos.TabIndex = 13;
            this.grdDatos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDatos_CellDoubleClick);
            // 
            // lblNota
            // 
            this.lblNota.AutoEllipsis = true;
            this.lblNota.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblNota.ForeColor = System.Drawing.Color.Green;
            this.lblNota.Location = new System.Drawing.Point(571, 357);
            this.lblNota.Name = "lblNota";
            this.lblNota.Size = new System.Drawing.Size(319, 24);
            this.lblNota.TabIndex = 333;
            this.lblNota.Text = "* Vacío si va en el nombre del fichero";
            // 
            // FrmTipoDatoExportacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(906, 498);
            this.Name = "FrmTipoDatoExportacion";
            this.panelForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.panelOperacion.PerformLayout();
            this.gDatos.ResumeLayout(false);
            this.gDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.gLetrasSustitutivas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gDatos;
        private System.Windows.Forms.TextBox txtPlantilla;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.Label lblPlantilla;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.ComboBox cboGrupoTipo;
        private System.Windows.Forms.Label lblGrupoTipo;
        private System.Windows.Forms.Label lblBasico;
        private DevExpress.XtraEditors.LabelControl lblGrupoNombre;
        private Resizer.FormResizer formResizer;
        private System.Windows.Forms.GroupBox gLetrasSustitutivas;
        private System.Windows.Forms.DataGridView grdDatos;
        private System.Windows.Forms.Label lblNota;

    }
}
