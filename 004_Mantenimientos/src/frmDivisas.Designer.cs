using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mantenimientos
{
    partial class frmDivisas
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txeCambio = new DevExpress.XtraEditors.TextEdit();
            this.cboDivisaActiva = new System.Windows.Forms.ComboBox();
            this.lblDivisaActiva = new System.Windows.Forms.Label();
            this.txtSimbolo = new System.Windows.Forms.TextBox();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblCambio = new System.Windows.Forms.Label();
            this.lblSimbolo = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtIdDivisa = new System.Windows.Forms.TextBox();
            this.lblIdDivisa = new System.Windows.Forms.Label();
            this.formResizer = new Resizer.FormResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeCambio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(656, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 383);
            this.panelOperacion.Size = new System.Drawing.Size(656, 41);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOperacionRegistro.Location = new System.Drawing.Point(280, 58);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnvioAutom.Location = new System.Drawing.Point(543, 51);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txeCambio);
            this.groupBox1.Controls.Add(this.cboDivisaActiva);
            this.groupBox1.Controls.Add(this.lblDivisaActiva);
            this.groupBox1.Controls.Add(this.txtSimbolo);
            this.groupBox1.Controls.Add(this.txtNombre);
            this.groupBox1.Controls.Add(this.lblCambio);
            this.groupBox1.Controls.Add(this.lblSimbolo);
            this.groupBox1.Controls.Add(this.lblNombre);
            this.groupBox1.Controls.Add(this.txtIdDivisa);
            this.groupBox1.Controls.Add(this.lblIdDivisa);
            this.groupBox1.Location = new System.Drawing.Point(11, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(633, 293);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "F";
            // 
            // txeCambio
            // 
            this.txeCambio.Location = new System.Drawing.Point(255, 179);
            this.txeCambio.Name = "txeCambio";
            this.txeCambio.Properties.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txeCambio.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeCambio.Properties.Appearance.Options.UseBackColor = true;
            this.txeCambio.Properties.Appearance.Options.UseFont = true;
            this.txeCambio.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeCambio.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txeCambio.Properties.Mask.EditMask = "##0.000";
            this.txeCambio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeCambio.Size = new System.Drawing.Size(356, 31);
            this.txeCambio.TabIndex = 2;
            this.txeCambio.EditValueChanging += ctrlNumerico_EditValueChanging;
            this.txeCambio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // cboDivisaActiva
            // 
            this.cboDivisaActiva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDivisaActiva.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.cboDivisaActiva.FormattingEnabled = true;
            this.cboDivisaActiva.Location = new System.Drawing.Point(255, 232);
            this.cboDivisaActiva.Name = "cboDivisaActiva";
            this.cboDivisaActiva.Size = new System.Drawing.Size(196, 32);
            this.cboDivisaActiva.TabIndex = 3;
            // 
            // lblDivisaActiva
            // 
            this.lblDivisaActiva.AutoEllipsis = true;
            this.lblDivisaActiva.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDivisaActiva.Location = new System.Drawing.Point(11, 235);
            this.lblDivisaActiva.Name = "lblDivisaActiva";
            this.lblDivisaActiva.Size = new System.Drawing.Size(238, 24);
            this.lblDivisaActiva.TabIndex = 86;
            this.lblDivisaActiva.Text = "Divisa activa";
            // 
            // txtSimbolo
            // 
            this.txtSimbolo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtSimbolo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSimbolo.Location = new System.Drawing.Point(255, 128);
            this.txtSimbolo.MaxLength = 7;
            this.txtSimbolo.Name = "txtSimbolo";
            this.txtSimbolo.Size = new System.Drawing.Size(356, 32);
            this.txtSimbolo.TabIndex = 1;
            this.txtSimbolo.TextChanged += new System.EventHandler(this.txtSimbolo_TextChanged);
            // 
            // txtNombre
            // 
            this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombre.Location = new System.Drawing.Point(255, 76);
            this.txtNombre.MaxLength = 20;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(356, 32);
            this.txtNombre.TabIndex = 0;
            this.txtNombre.TextChanged += new System.EventHandler(this.txtNombre_TextChanged);
            // 
            // lblCambio
            // 
            this.lblCambio.AutoEllipsis = true;
            this.lblCambio.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCambio.Location = new System.Drawing.Point(11, 182);
            this.lblCambio.Name = "lblCambio";
            this.lblCambio.Size = new System.Drawing.Size(238, 24);
            this.lblCambio.TabIndex = 59;
            this.lblCambio.Text = "Cambio:";
            // 
            // lblSimbolo
            // 
            this.lblSimbolo.AutoEllipsis = true;
            this.lblSimbolo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSimbolo.Location = new System.Drawing.Point(11, 131);
            this.lblSimbolo.Name = "lblSimbolo";
            this.lblSimbolo.Size = new System.Drawing.Size(238, 24);
            this.lblSimbolo.TabIndex = 56;
            this.lblSimbolo.Text = "Símbolo:";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoEllipsis = true;
            this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(11, 79);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(238, 24);
            this.lblNombre.TabIndex = 55;
            this.lblNombre.Text = "Nombre:";
            // 
            // txtIdDivisa
            // 
            this.txtIdDivisa.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdDivisa.Enabled = false;
            this.txtIdDivisa.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdDivisa.Location = new System.Drawing.Point(255, 23);
            this.txtIdDivisa.MaxLength = 11;
            this.txtIdDivisa.Name = "txtIdDivisa";
            this.txtIdDivisa.Size = new System.Drawing.Size(356, 32);
            this.txtIdDivisa.TabIndex = 0;
            this.txtIdDivisa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdDivisa
            // 
            this.lblIdDivisa.AutoEllipsis = true;
            this.lblIdDivisa.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdDivisa.Location = new System.Drawing.Point(11, 26);
            this.lblIdDivisa.Name = "lblIdDivisa";
            this.lblIdDivisa.Size = new System.Drawing.Size(238, 24);
            this.lblIdDivisa.TabIndex = 54;
            this.lblIdDivisa.Text = "Id. Divisa";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // frmDivisas
            // 
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(656, 428);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmDivisas";
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeCambio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
