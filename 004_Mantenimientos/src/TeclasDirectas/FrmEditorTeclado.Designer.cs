namespace Mantenimientos.TeclasDirectas
{
    partial class FrmEditorTeclado : System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditorTeclado));
            this.pnlBotonesHijoDetalle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lblSeparacion2 = new System.Windows.Forms.Label();
            this.lblSeparacion1 = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.picTeclado = new System.Windows.Forms.PictureBox();
            this.colorEditCubo = new DevExpress.XtraEditors.ColorEdit();
            this.colorEditFuente = new DevExpress.XtraEditors.ColorEdit();
            this.fontEdit = new DevExpress.XtraEditors.FontEdit();
            this.spiFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.chkBold = new DevExpress.XtraEditors.CheckButton();
            this.chkItalic = new DevExpress.XtraEditors.CheckButton();
            this.chkUnderline = new DevExpress.XtraEditors.CheckButton();
            this.btnDeshacer = new DevExpress.XtraEditors.SimpleButton();
            this.btnRehacer = new DevExpress.XtraEditors.SimpleButton();
            this.rbtCubo = new System.Windows.Forms.RadioButton();
            this.rbtSelectorColor = new System.Windows.Forms.RadioButton();
            this.rbtTexto = new System.Windows.Forms.RadioButton();
            this.pnlCubo = new DevExpress.XtraEditors.GroupControl();
            this.pnlTexto = new DevExpress.XtraEditors.GroupControl();
            this.txtTexto = new System.Windows.Forms.TextBox();
            this.btnEliminar = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.pnlBotonesHijoDetalle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTeclado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditCubo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFuente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spiFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCubo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTexto)).BeginInit();
            this.pnlTexto.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBotonesHijoDetalle
            // 
            this.pnlBotonesHijoDetalle.AutoSize = true;
            this.pnlBotonesHijoDetalle.Controls.Add(this.btnCancelar);
            this.pnlBotonesHijoDetalle.Controls.Add(this.btnAceptar);
            this.pnlBotonesHijoDetalle.Controls.Add(this.lblSeparacion2);
            this.pnlBotonesHijoDetalle.Controls.Add(this.lblSeparacion1);
            this.pnlBotonesHijoDetalle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotonesHijoDetalle.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlBotonesHijoDetalle.Location = new System.Drawing.Point(0, 688);
            this.pnlBotonesHijoDetalle.Name = "pnlBotonesHijoDetalle";
            this.pnlBotonesHijoDetalle.Size = new System.Drawing.Size(994, 46);
            this.pnlBotonesHijoDetalle.TabIndex = 61;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(951, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 0;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x401;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.OkBlanco;
            this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAceptar.Location = new System.Drawing.Point(905, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblSeparacion2
            // 
            this.lblSeparacion2.ForeColor = System.Drawing.Color.LightGray;
            this.lblSeparacion2.Location = new System.Drawing.Point(872, 0);
            this.lblSeparacion2.Name = "lblSeparacion2";
            this.lblSeparacion2.Size = new System.Drawing.Size(27, 13);
            this.lblSeparacion2.TabIndex = 62;
            // 
            // lblSeparacion1
            // 
            this.lblSeparacion1.ForeColor = System.Drawing.Color.LightGray;
            this.lblSeparacion1.Location = new System.Drawing.Point(839, 0);
            this.lblSeparacion1.Name = "lblSeparacion1";
            this.lblSeparacion1.Size = new System.Drawing.Size(27, 13);
            this.lblSeparacion1.TabIndex = 61;
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(994, 46);
            this.lblTitulo.TabIndex = 62;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Editor de teclado";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picTeclado
            // 
            this.picTeclado.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picTeclado.BackColor = System.Drawing.Color.DimGray;
            this.picTeclado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picTeclado.Location = new System.Drawing.Point(7, 160);
            this.picTeclado.Name = "picTeclado";
            this.picTeclado.Size = new System.Drawing.Size(975, 519);
            this.picTeclado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTeclado.TabIndex = 63;
            this.picTeclado.TabStop = false;
            this.picTeclado.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picTeclado_OnMouseMove);
            this.picTeclado.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTeclado_MouseDown);
            this.picTeclado.Paint += new System.Windows.Forms.PaintEventHandler(this.picTeclado_OnPaint);
            this.picTeclado.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picTeclado_OnMouseUp);
            // 
            // colorEditCubo
            // 
            this.colorEditCubo.EditValue = System.Drawing.Color.Blue;
            this.colorEditCubo.Location = new System.Drawing.Point(109, 76);
            this.colorEditCubo.Name = "colorEditCubo";
            this.colorEditCubo.Properties.AllowFocused = false;
            this.colorEditCubo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.colorEditCubo.Properties.AutoHeight = false;
            this.colorEditCubo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditCubo.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colorEditCubo.Properties.LookAndFeel.SkinName = "Black";
            this.colorEditCubo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.colorEditCubo.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.colorEditCubo.Size = new System.Drawing.Size(85, 37);
            this.colorEditCubo.TabIndex = 66;
            this.colorEditCubo.TabStop = false;
            // 
            // colorEditFuente
            // 
            this.colorEditFuente.EditValue = System.Drawing.Color.White;
            this.colorEditFuente.Location = new System.Drawing.Point(531, 82);
            this.colorEditFuente.Name = "colorEditFuente";
            this.colorEditFuente.Properties.AllowFocused = false;
            this.colorEditFuente.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.colorEditFuente.Properties.AutoHeight = false;
            this.colorEditFuente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditFuente.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colorEditFuente.Properties.LookAndFeel.SkinName = "Black";
            this.colorEditFuente.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.colorEditFuente.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.colorEditFuente.Size = new System.Drawing.Size(85, 20);
            this.colorEditFuente.TabIndex = 69;
            this.colorEditFuente.TabStop = false;
            this.colorEditFuente.EditValueChanged += new System.EventHandler(this.font_EditValueChanged);
            // 
            // fontEdit
            // 
            this.fontEdit.Location = new System.Drawing.Point(303, 82);
            this.fontEdit.Name = "fontEdit";
            this.fontEdit.Properties.AllowFocused = false;
            this.fontEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEdit.Properties.LookAndFeel.SkinName = "Black";
            this.fontEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.fontEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.fontEdit.Properties.Sorted = true;
            this.fontEdit.Size = new System.Drawing.Size(85, 20);
            this.fontEdit.TabIndex = 70;
            this.fontEdit.TabStop = false;
            this.fontEdit.EditValueChanged += new System.EventHandler(this.font_EditValueChanged);
            // 
            // spiFontSize
            // 
            this.spiFontSize.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spiFontSize.Location = new System.Drawing.Point(394, 82);
            this.spiFontSize.Name = "spiFontSize";
            this.spiFontSize.Properties.AllowFocused = false;
            this.spiFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spiFontSize.Properties.LookAndFeel.SkinName = "Black";
            this.spiFontSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.spiFontSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.spiFontSize.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spiFontSize.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.spiFontSize.Size = new System.Drawing.Size(40, 20);
            this.spiFontSize.TabIndex = 71;
            this.spiFontSize.TabStop = false;
            this.spiFontSize.EditValueChanged += new System.EventHandler(this.font_EditValueChanged);
            // 
            // chkBold
            // 
            this.chkBold.AllowAllUnchecked = true;
            this.chkBold.Image = global::Mantenimientos.Properties.Resources.RibbonUserDesigner_FontBold;
            this.chkBold.Location = new System.Drawing.Point(440, 80);
            this.chkBold.LookAndFeel.SkinName = "Black";
            this.chkBold.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkBold.LookAndFeel.UseWindowsXPTheme = true;
            this.chkBold.Name = "chkBold";
            this.chkBold.Size = new System.Drawing.Size(26, 23);
            this.chkBold.TabIndex = 75;
            this.chkBold.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkItalic
            // 
            this.chkItalic.AllowAllUnchecked = true;
            this.chkItalic.Image = global::Mantenimientos.Properties.Resources.RibbonUserDesigner_FontItalic;
            this.chkItalic.Location = new System.Drawing.Point(469, 80);
            this.chkItalic.LookAndFeel.SkinName = "Black";
            this.chkItalic.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkItalic.LookAndFeel.UseWindowsXPTheme = true;
            this.chkItalic.Name = "chkItalic";
            this.chkItalic.Size = new System.Drawing.Size(26, 23);
            this.chkItalic.TabIndex = 76;
            this.chkItalic.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkUnderline
            // 
            this.chkUnderline.AllowAllUnchecked = true;
            this.chkUnderline.Image = global::Mantenimientos.Properties.Resources.RibbonUserDesigner_FontUnderline;
            this.chkUnderline.Location = new System.Drawing.Point(499, 80);
            this.chkUnderline.LookAndFeel.SkinName = "Black";
            this.chkUnderline.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkUnderline.LookAndFeel.UseWindowsXPTheme = true;
            this.chkUnderline.Name = "chkUnderline";
            this.chkUnderline.Size = new System.Drawing.Size(26, 23);
            this.chkUnderline.TabIndex = 77;
            this.chkUnderline.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // btnDeshacer
            // 
            this.btnDeshacer.Image = global::Mantenimientos.Properties.Resources.undo;
            this.btnDeshacer.Location = new System.Drawing.Point(628, 115);
            this.btnDeshacer.LookAndFeel.SkinName = "Black";
            this.btnDeshacer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDeshacer.LookAndFeel.UseWindowsXPTheme = true;
            this.btnDeshacer.Name = "btnDeshacer";
            this.btnDeshacer.Size = new System.Drawing.Size(40, 40);
            this.btnDeshacer.TabIndex = 83;
            this.btnDeshacer.Click += new System.EventHandler(this.btnDeshacer_Click);
            // 
            // btnRehacer
            // 
            this.btnRehacer.Image = global::Mantenimientos.Properties.Resources.redo;
            this.btnRehacer.Location = new System.Drawing.Point(673, 115);
            this.btnRehacer.LookAndFeel.SkinName = "Black";
            this.btnRehacer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnRehacer.LookAndFeel.UseWindowsXPTheme = true;
            this.btnRehacer.Name = "btnRehacer";
            this.btnRehacer.Size = new System.Drawing.Size(40, 40);
            this.btnRehacer.TabIndex = 84;
            this.btnRehacer.Click += new System.EventHandler(this.btnRehacer_Click);
            // 
            // rbtCubo
            // 
            this.rbtCubo.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtCubo.Image = global::Mantenimientos.Properties.Resources.cubo_boton;
            this.rbtCubo.Location = new System.Drawing.Point(13, 76);
            this.rbtCubo.Name = "rbtCubo";
            this.rbtCubo.Size = new System.Drawing.Size(85, 37);
            this.rbtCubo.TabIndex = 86;
            this.rbtCubo.TabStop = true;
            this.rbtCubo.UseVisualStyleBackColor = true;
            this.rbtCubo.CheckedChanged += new System.EventHandler(this.chkCubo_CheckedChanged);
            // 
            // rbtSelectorColor
            // 
            this.rbtSelectorColor.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtSelectorColor.Image = global::Mantenimientos.Properties.Resources.selector_color;
            this.rbtSelectorColor.Location = new System.Drawing.Point(13, 115);
            this.rbtSelectorColor.Name = "rbtSelectorColor";
            this.rbtSelectorColor.Size = new System.Drawing.Size(85, 37);
            this.rbtSelectorColor.TabIndex = 87;
            this.rbtSelectorColor.TabStop = true;
            this.rbtSelectorColor.UseVisualStyleBackColor = true;
            this.rbtSelectorColor.CheckedChanged += new System.EventHandler(this.chkSelectorColor_CheckedChanged);
            // 
            // rbtTexto
            // 
            this.rbtTexto.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtTexto.Image = global::Mantenimientos.Properties.Resources.texto;
            this.rbtTexto.Location = new System.Drawing.Point(212, 76);
            this.rbtTexto.Name = "rbtTexto";
            this.rbtTexto.Size = new System.Drawing.Size(85, 37);
            this.rbtTexto.TabIndex = 88;
            this.rbtTexto.TabStop = true;
            this.rbtTexto.UseVisualStyleBackColor = true;
            this.rbtTexto.CheckedChanged += new System.EventHandler(this.chkTexto_CheckedChanged);
            // 
            // pnlCubo
            // 
            this.pnlCubo.Location = new System.Drawing.Point(7, 51);
            this.pnlCubo.LookAndFeel.SkinName = "Black";
            this.pnlCubo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlCubo.Name = "pnlCubo";
            this.pnlCubo.Size = new System.Drawing.Size(194, 104);
            this.pnlCubo.TabIndex = 90;
            this.pnlCubo.Text = "Cubo de pintura";
            // 
            // pnlTexto
            // 
            this.pnlTexto.Controls.Add(this.txtTexto);
            this.pnlTexto.Location = new System.Drawing.Point(207, 51);
            this.pnlTexto.LookAndFeel.SkinName = "Black";
            this.pnlTexto.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlTexto.Name = "pnlTexto";
            this.pnlTexto.Size = new System.Drawing.Size(415, 104);
            this.pnlTexto.TabIndex = 91;
            this.pnlTexto.Text = "Texto";
            // 
            // txtTexto
            // 
            this.txtTexto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTexto.Location = new System.Drawing.Point(96, 64);
            this.txtTexto.Multiline = true;
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTexto.Size = new System.Drawing.Size(313, 35);
            this.txtTexto.TabIndex = 0;
            this.txtTexto.TextChanged += new System.EventHandler(this.txtTexto_TextChanged);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Image = global::Mantenimientos.Properties.Resources.delete24X24;
            this.btnEliminar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnEliminar.Location = new System.Drawing.Point(212, 115);
            this.btnEliminar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnEliminar.LookAndFeel.UseWindowsXPTheme = true;
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(85, 37);
            this.btnEliminar.TabIndex = 92;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // toolTipController
            // 
            this.toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            this.toolTipController.Rounded = true;
            this.toolTipController.RoundRadius = 5;
            // 
            // FrmEditorTeclado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(994, 734);
            this.ControlBox = false;
            this.Controls.Add(this.fontEdit);
            this.Controls.Add(this.colorEditCubo);
            this.Controls.Add(this.pnlBotonesHijoDetalle);
            this.Controls.Add(this.rbtTexto);
            this.Controls.Add(this.btnDeshacer);
            this.Controls.Add(this.picTeclado);
            this.Controls.Add(this.spiFontSize);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnRehacer);
            this.Controls.Add(this.chkBold);
            this.Controls.Add(this.chkUnderline);
            this.Controls.Add(this.chkItalic);
            this.Controls.Add(this.rbtCubo);
            this.Controls.Add(this.colorEditFuente);
            this.Controls.Add(this.rbtSelectorColor);
            this.Controls.Add(this.pnlCubo);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.pnlTexto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditorTeclado";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlBotonesHijoDetalle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTeclado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditCubo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFuente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spiFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCubo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTexto)).EndInit();
            this.pnlTexto.ResumeLayout(false);
            this.pnlTexto.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        protected System.Windows.Forms.FlowLayoutPanel pnlBotonesHijoDetalle;
        protected System.Windows.Forms.Button btnCancelar;
        protected System.Windows.Forms.Button btnAceptar;
        protected System.Windows.Forms.Label lblSeparacion2;
        protected System.Windows.Forms.Label lblSeparacion1;
        protected System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.PictureBox picTeclado;
        private DevExpress.XtraEditors.ColorEdit colorEditCubo;
        private DevExpress.XtraEditors.ColorEdit colorEditFuente;
        private DevExpress.XtraEditors.FontEdit fontEdit;
        private DevExpress.XtraEditors.SpinEdit spiFontSize;
        private DevExpress.XtraEditors.CheckButton chkBold;
        private DevExpress.XtraEditors.CheckButton chkItalic;
        private DevExpress.XtraEditors.CheckButton chkUnderline;
        private DevExpress.XtraEditors.SimpleButton btnDeshacer;
        private DevExpress.XtraEditors.SimpleButton btnRehacer;
        private System.Windows.Forms.RadioButton rbtCubo;
        private System.Windows.Forms.RadioButton rbtSelectorColor;
        private System.Windows.Forms.RadioButton rbtTexto;
        private DevExpress.XtraEditors.GroupControl pnlCubo;
        private DevExpress.XtraEditors.GroupControl pnlTexto;
        private DevExpress.XtraEditors.SimpleButton btnEliminar;
        private System.Windows.Forms.TextBox txtTexto;
        private DevExpress.Utils.ToolTipController toolTipController;
    }
}
