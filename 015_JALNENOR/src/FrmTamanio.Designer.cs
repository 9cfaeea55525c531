namespace JALNENOR
{
    partial class FrmTamanio
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblUnidad2 = new DevExpress.XtraEditors.LabelControl();
            this.lblUnidad1 = new DevExpress.XtraEditors.LabelControl();
            this.cboUnidad = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblAlto = new DevExpress.XtraEditors.LabelControl();
            this.txtAlto = new DevExpress.XtraEditors.TextEdit();
            this.lblUnidad = new DevExpress.XtraEditors.LabelControl();
            this.txtAncho = new DevExpress.XtraEditors.TextEdit();
            this.lblAncho = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnidad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAncho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUnidad2
            // 
            this.lblUnidad2.Location = new System.Drawing.Point(284, 94);
            this.lblUnidad2.Name = "lblUnidad2";
            this.lblUnidad2.Size = new System.Drawing.Size(0, 13);
            this.lblUnidad2.TabIndex = 38;
            // 
            // lblUnidad1
            // 
            this.lblUnidad1.Location = new System.Drawing.Point(284, 59);
            this.lblUnidad1.Name = "lblUnidad1";
            this.lblUnidad1.Size = new System.Drawing.Size(0, 13);
            this.lblUnidad1.TabIndex = 37;
            // 
            // cboUnidad
            // 
            this.cboUnidad.Location = new System.Drawing.Point(158, 19);
            this.cboUnidad.Name = "cboUnidad";
            this.cboUnidad.Properties.Appearance.Options.UseTextOptions = true;
            this.cboUnidad.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cboUnidad.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.cboUnidad.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cboUnidad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboUnidad.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cboUnidad.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboUnidad.Size = new System.Drawing.Size(120, 20);
            this.cboUnidad.TabIndex = 36;
            this.cboUnidad.SelectedValueChanged += new System.EventHandler(this.cboUnidad_SelectedValueChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new System.Drawing.Point(0, 129);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(383, 6);
            this.panelControl1.TabIndex = 35;
            // 
            // lblAlto
            // 
            this.lblAlto.Location = new System.Drawing.Point(98, 94);
            this.lblAlto.Name = "lblAlto";
            this.lblAlto.Size = new System.Drawing.Size(23, 13);
            this.lblAlto.TabIndex = 30;
            this.lblAlto.Text = "Alto:";
            // 
            // txtAlto
            // 
            this.txtAlto.Location = new System.Drawing.Point(158, 91);
            this.txtAlto.Name = "txtAlto";
            this.txtAlto.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAlto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAlto.Properties.Mask.EditMask = "[0-9]?[0-9]?[0-9]?[0-9]";
            this.txtAlto.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAlto.Properties.Mask.ShowPlaceHolders = false;
            this.txtAlto.Size = new System.Drawing.Size(120, 20);
            this.txtAlto.TabIndex = 31;
            // 
            // lblUnidad
            // 
            this.lblUnidad.Location = new System.Drawing.Point(98, 22);
            this.lblUnidad.Name = "lblUnidad";
            this.lblUnidad.Size = new System.Drawing.Size(37, 13);
            this.lblUnidad.TabIndex = 34;
            this.lblUnidad.Text = "Unidad:";
            // 
            // txtAncho
            // 
            this.txtAncho.Location = new System.Drawing.Point(158, 56);
            this.txtAncho.Name = "txtAncho";
            this.txtAncho.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAncho.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAncho.Properties.Mask.EditMask = "[0-9]?[0-9]?[0-9]";
            this.txtAncho.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAncho.Properties.Mask.ShowPlaceHolders = false;
            this.txtAncho.Size = new System.Drawing.Size(120, 20);
            this.txtAncho.TabIndex = 28;
            // 
            // lblAncho
            // 
            this.lblAncho.Location = new System.Drawing.Point(98, 59);
            this.lblAncho.Name = "lblAncho";
            this.lblAncho.Size = new System.Drawing.Size(34, 13);
            this.lblAncho.TabIndex = 29;
            this.lblAncho.Text = "Ancho:";
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Image = global::JALNENOR.Properties.Resources.check2;
            this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAceptar.Location = new System.Drawing.Point(12, 148);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(85, 44);
            this.btnAceptar.TabIndex = 33;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::JALNENOR.Properties.Resources.RibbonUserDesigner_HtmlStopLarge;
            this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCancelar.Location = new System.Drawing.Point(286, 148);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(85, 44);
            this.btnCancelar.TabIndex = 32;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmTamanio
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 204);
            this.ControlBox = false;
            this.Controls.Add(this.lblUnidad2);
            this.Controls.Add(this.lblUnidad1);
            this.Controls.Add(this.cboUnidad);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblAlto);
            this.Controls.Add(this.txtAlto);
            this.Controls.Add(this.lblUnidad);
            this.Controls.Add(this.txtAncho);
            this.Controls.Add(this.lblAncho);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmTamanio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmTamanio";
            ((System.ComponentModel.ISupportInitialize)(this.cboUnidad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAncho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl lblUnidad2;
        private DevExpress.XtraEditors.LabelControl lblUnidad1;
        private DevExpress.XtraEditors.ComboBoxEdit cboUnidad;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.LabelControl lblAlto;
        private DevExpress.XtraEditors.TextEdit txtAlto;
        private DevExpress.XtraEditors.LabelControl lblUnidad;
        private DevExpress.XtraEditors.TextEdit txtAncho;
        private DevExpress.XtraEditors.LabelControl lblAncho;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
    }
}
