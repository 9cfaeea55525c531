namespace Mantenimientos.Programacion
{
	partial class FrmProgramacionComs
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProgramacionComs));
			this.lblCodigo = new System.Windows.Forms.Label();
			this.txtCodigo = new System.Windows.Forms.TextBox();
			this.lblFecha = new System.Windows.Forms.Label();
			this.lblRepeticion = new System.Windows.Forms.Label();
			this.cboRepeticion = new System.Windows.Forms.ComboBox();
			this.gbxAcciones = new System.Windows.Forms.GroupBox();
			this.lblCuarto = new System.Windows.Forms.Label();
			this.lblTercero = new System.Windows.Forms.Label();
			this.lblSegundo = new System.Windows.Forms.Label();
			this.lblPrimero = new System.Windows.Forms.Label();
			this.cboCuarto = new System.Windows.Forms.ComboBox();
			this.cboTercero = new System.Windows.Forms.ComboBox();
			this.cboSegundo = new System.Windows.Forms.ComboBox();
			this.cboPrimero = new System.Windows.Forms.ComboBox();
			this.scalesTreeList = new GarbeLor.OtherControls.ScalesTreeList();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblBalanzas = new System.Windows.Forms.Label();
			this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lblAcciones = new System.Windows.Forms.Label();
			this.teRepeticion = new DevExpress.XtraEditors.TimeEdit();
			this.dtpFecha = new Mantenimientos.Controls.CustomDate();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.panelOperacion.SuspendLayout();
			this.gbxAcciones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teRepeticion.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitulo
			// 
			this.lblTitulo.Size = new System.Drawing.Size(821, 46);
			// 
			// panelOperacion
			// 
			this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelOperacion.Location = new System.Drawing.Point(0, 478);
			this.panelOperacion.Size = new System.Drawing.Size(821, 41);
			// 
			// lblOperacionRegistro
			// 
			this.lblOperacionRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOperacionRegistro.Location = new System.Drawing.Point(457, 59);
			// 
			// chkEnvioAutom
			// 
			this.chkEnvioAutom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkEnvioAutom.Location = new System.Drawing.Point(717, 93);
			// 
			// lblCodigo
			// 
			this.lblCodigo.AutoEllipsis = true;
			this.lblCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCodigo.Location = new System.Drawing.Point(12, 113);
			this.lblCodigo.Name = "lblCodigo";
			this.lblCodigo.Size = new System.Drawing.Size(157, 24);
			this.lblCodigo.TabIndex = 61;
			this.lblCodigo.Text = "Código:";
			// 
			// txtCodigo
			// 
			this.txtCodigo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCodigo.Location = new System.Drawing.Point(175, 110);
			this.txtCodigo.MaxLength = 6;
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.Size = new System.Drawing.Size(242, 32);
			this.txtCodigo.TabIndex = 0;
			this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
			// 
			// lblFecha
			// 
			this.lblFecha.AutoEllipsis = true;
			this.lblFecha.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFecha.Location = new System.Drawing.Point(12, 189);
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Size = new System.Drawing.Size(157, 24);
			this.lblFecha.TabIndex = 64;
			this.lblFecha.Text = "Fecha:";
			// 
			// lblRepeticion
			// 
			this.lblRepeticion.AutoEllipsis = true;
			this.lblRepeticion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRepeticion.Location = new System.Drawing.Point(12, 226);
			this.lblRepeticion.Name = "lblRepeticion";
			this.lblRepeticion.Size = new System.Drawing.Size(157, 24);
			this.lblRepeticion.TabIndex = 65;
			this.lblRepeticion.Text = "Repeticion:";
			// 
			// cboRepeticion
			// 
			this.cboRepeticion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.cboRepeticion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRepeticion.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboRepeticion.FormattingEnabled = true;
			this.cboRepeticion.Location = new System.Drawing.Point(175, 223);
			this.cboRepeticion.Name = "cboRepeticion";
			this.cboRepeticion.Size = new System.Drawing.Size(252, 32);
			this.cboRepeticion.TabIndex = 4;
			this.cboRepeticion.SelectedIndexChanged += new System.EventHandler(this.cboRepeticion_SelectedIndexChanged);
			// 
			// gbxAcciones
			// 
			this.gbxAcciones.Controls.Add(this.lblCuarto);
			this.gbxAcciones.Controls.Add(this.lblTercero);
			this.gbxAcciones.Controls.Add(this.lblSegundo);
			this.gbxAcciones.Controls.Add(this.lblPrimero);
			this.gbxAcciones.Controls.Add(this.cboCuarto);
			this.gbxAcciones.Controls.Add(this.cboTercero);
			this.gbxAcciones.Controls.Add(this.cboSegundo);
			this.gbxAcciones.Controls.Add(this.cboPrimero);
			this.gbxAcciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.gbxAcciones.Location = new System.Drawing.Point(16, 269);
			this.gbxAcciones.Name = "gbxAcciones";
			this.gbxAcciones.Size = new System.Drawing.Size(536, 190);
			this.gbxAcciones.TabIndex = 67;
			this.gbxAcciones.TabStop = false;
			// 
			// lblCuarto
			// 
			this.lblCuarto.AutoEllipsis = true;
			this.lblCuarto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCuarto.Location = new System.Drawing.Point(6, 148);
			this.lblCuarto.Name = "lblCuarto";
			this.lblCuarto.Size = new System.Drawing.Size(60, 24);
			this.lblCuarto.TabIndex = 74;
			this.lblCuarto.Text = "4º:";
			// 
			// lblTercero
			// 
			this.lblTercero.AutoEllipsis = true;
			this.lblTercero.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTercero.Location = new System.Drawing.Point(6, 110);
			this.lblTercero.Name = "lblTercero";
			this.lblTercero.Size = new System.Drawing.Size(60, 24);
			this.lblTercero.TabIndex = 73;
			this.lblTercero.Text = "3º:";
			// 
			// lblSegundo
			// 
			this.lblSegundo.AutoEllipsis = true;
			this.lblSegundo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSegundo.Location = new System.Drawing.Point(6, 72);
			this.lblSegundo.Name = "lblSegundo";
			this.lblSegundo.Size = new System.Drawing.Size(60, 24);
			this.lblSegundo.TabIndex = 72;
			this.lblSegundo.Text = "2º:";
			// 
			// lblPrimero
			// 
			this.lblPrimero.AutoEllipsis = true;
			this.lblPrimero.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPrimero.Location = new System.Drawing.Point(6, 34);
			this.lblPrimero.Name = "lblPrimero";
			this.lblPrimero.Size = new System.Drawing.Size(60, 24);
			this.lblPrimero.TabIndex = 71;
			this.lblPrimero.Text = "1º:";
			// 
			// cboCuarto
			// 
			this.cboCuarto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cboCuarto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCuarto.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboCuarto.FormattingEnabled = true;
			this.cboCuarto.Location = new System.Drawing.Point(72, 145);
			this.cboCuarto.Name = "cboCuarto";
			this.cboCuarto.Size = new System.Drawing.Size(458, 32);
			this.cboCuarto.TabIndex = 8;
			this.cboCuarto.SelectedValueChanged += new System.EventHandler(this.cboPrimero_SelectedValueChanged);
			// 
			// cboTercero
			// 
			this.cboTercero.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cboTercero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTercero.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboTercero.FormattingEnabled = true;
			this.cboTercero.Location = new System.Drawing.Point(72, 107);
			this.cboTercero.Name = "cboTercero";
			this.cboTercero.Size = new System.Drawing.Size(458, 32);
			this.cboTercero.TabIndex = 7;
			this.cboTercero.SelectedValueChanged += new System.EventHandler(this.cboPrimero_SelectedValueChanged);
			// 
			// cboSegundo
			// 
			this.cboSegundo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cboSegundo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSegundo.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboSegundo.FormattingEnabled = true;
			this.cboSegundo.Location = new System.Drawing.Point(72, 69);
			this.cboSegundo.Name = "cboSegundo";
			this.cboSegundo.Size = new System.Drawing.Size(458, 32);
			this.cboSegundo.TabIndex = 6;
			this.cboSegundo.SelectedValueChanged += new System.EventHandler(this.cboPrimero_SelectedValueChanged);
			// 
			// cboPrimero
			// 
			this.cboPrimero.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cboPrimero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPrimero.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboPrimero.FormattingEnabled = true;
			this.cboPrimero.Location = new System.Drawing.Point(72, 31);
			this.cboPrimero.Name = "cboPrimero";
			this.cboPrimero.Size = new System.Drawing.Size(458, 32);
			this.cboPrimero.TabIndex = 5;
			this.cboPrimero.SelectedValueChanged += new System.EventHandler(this.cboPrimero_SelectedValueChanged);
			// 
			// scalesTreeList
			// 
			this.scalesTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.scalesTreeList.CheckBoxes = true;
			this.scalesTreeList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.scalesTreeList.ImageIndex = 0;
			this.scalesTreeList.ImageList = this.imageList1;
			this.scalesTreeList.Indent = 27;
			this.scalesTreeList.ItemHeight = 24;
			this.scalesTreeList.Location = new System.Drawing.Point(577, 148);
			this.scalesTreeList.Name = "scalesTreeList";
			this.scalesTreeList.SelectedImageIndex = 0;
			this.scalesTreeList.Size = new System.Drawing.Size(231, 298);
			this.scalesTreeList.TabIndex = 9;
			this.scalesTreeList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.scalesTreeList_AfterCheck);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "TIENDA2_24x24-32.png");
			this.imageList1.Images.SetKeyName(1, "BALANZA GIRADA_24x24-32.png");
			// 
			// lblBalanzas
			// 
			this.lblBalanzas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBalanzas.AutoEllipsis = true;
			this.lblBalanzas.AutoSize = true;
			this.lblBalanzas.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBalanzas.Location = new System.Drawing.Point(573, 121);
			this.lblBalanzas.Name = "lblBalanzas";
			this.lblBalanzas.Size = new System.Drawing.Size(109, 24);
			this.lblBalanzas.TabIndex = 69;
			this.lblBalanzas.Text = "Balanzas:";
			// 
			// timeEdit
			// 
			this.timeEdit.EditValue = new System.DateTime(2012, 1, 16, 0, 0, 0, 0);
			this.timeEdit.Location = new System.Drawing.Point(440, 186);
			this.timeEdit.Name = "timeEdit";
			this.timeEdit.Properties.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.timeEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
			this.timeEdit.Properties.Appearance.Options.UseBackColor = true;
			this.timeEdit.Properties.Appearance.Options.UseFont = true;
			this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.timeEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.timeEdit.Properties.Mask.EditMask = "t";
			this.timeEdit.Size = new System.Drawing.Size(112, 31);
			this.timeEdit.TabIndex = 3;
			this.timeEdit.EditValueChanged += new System.EventHandler(this.timeEdit_EditValueChanged);
			// 
			// lblNombre
			// 
			this.lblNombre.AutoEllipsis = true;
			this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(12, 151);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(157, 24);
			this.lblNombre.TabIndex = 71;
			this.lblNombre.Text = "Nombre:";
			// 
			// txtNombre
			// 
			this.txtNombre.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F);
			this.txtNombre.Location = new System.Drawing.Point(175, 148);
			this.txtNombre.MaxLength = 50;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(377, 32);
			this.txtNombre.TabIndex = 1;
			this.txtNombre.TextChanged += new System.EventHandler(this.txtNombre_TextChanged);
			// 
			// lblAcciones
			// 
			this.lblAcciones.AutoEllipsis = true;
			this.lblAcciones.AutoSize = true;
			this.lblAcciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAcciones.ForeColor = System.Drawing.Color.Black;
			this.lblAcciones.Location = new System.Drawing.Point(22, 269);
			this.lblAcciones.Name = "lblAcciones";
			this.lblAcciones.Size = new System.Drawing.Size(104, 24);
			this.lblAcciones.TabIndex = 72;
			this.lblAcciones.Text = "Acciones";
			// 
			// teRepeticion
			// 
			this.teRepeticion.EditValue = new System.DateTime(2012, 1, 16, 0, 0, 0, 0);
			this.teRepeticion.Location = new System.Drawing.Point(440, 223);
			this.teRepeticion.Name = "teRepeticion";
			this.teRepeticion.Properties.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.teRepeticion.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
			this.teRepeticion.Properties.Appearance.Options.UseBackColor = true;
			this.teRepeticion.Properties.Appearance.Options.UseFont = true;
			this.teRepeticion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.teRepeticion.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.teRepeticion.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.teRepeticion.Properties.Mask.EditMask = "HH:mm";
			this.teRepeticion.Size = new System.Drawing.Size(112, 31);
			this.teRepeticion.TabIndex = 226;
			// 
			// dtpFecha
			// 
			this.dtpFecha.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.dtpFecha.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFecha.Location = new System.Drawing.Point(175, 186);
			this.dtpFecha.Name = "dtpFecha";
			this.dtpFecha.Size = new System.Drawing.Size(252, 31);
			this.dtpFecha.TabIndex = 2;
			this.dtpFecha.Value = new System.DateTime(((long)(0)));
			this.dtpFecha.ValueChanged += new Mantenimientos.Controls.CustomDate.ValueChangedEventArgs(this.dtpFecha_ValueChanged);
			// 
			// FrmProgramacionComs
			// 
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(821, 519);
			this.Controls.Add(this.teRepeticion);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.timeEdit);
			this.Controls.Add(this.lblBalanzas);
			this.Controls.Add(this.scalesTreeList);
			this.Controls.Add(this.cboRepeticion);
			this.Controls.Add(this.lblRepeticion);
			this.Controls.Add(this.lblFecha);
			this.Controls.Add(this.txtCodigo);
			this.Controls.Add(this.lblCodigo);
			this.Controls.Add(this.lblAcciones);
			this.Controls.Add(this.gbxAcciones);
			this.Controls.Add(this.dtpFecha);
			this.Name = "FrmProgramacionComs";
			this.Controls.SetChildIndex(this.dtpFecha, 0);
			this.Controls.SetChildIndex(this.gbxAcciones, 0);
			this.Controls.SetChildIndex(this.lblAcciones, 0);
			this.Controls.SetChildIndex(this.panelOperacion, 0);
			this.Controls.SetChildIndex(this.lblTitulo, 0);
			this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
			this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
			this.Controls.SetChildIndex(this.lblCodigo, 0);
			this.Controls.SetChildIndex(this.txtCodigo, 0);
			this.Controls.SetChildIndex(this.lblFecha, 0);
			this.Controls.SetChildIndex(this.lblRepeticion, 0);
			this.Controls.SetChildIndex(this.cboRepeticion, 0);
			this.Controls.SetChildIndex(this.scalesTreeList, 0);
			this.Controls.SetChildIndex(this.lblBalanzas, 0);
			this.Controls.SetChildIndex(this.timeEdit, 0);
			this.Controls.SetChildIndex(this.lblNombre, 0);
			this.Controls.SetChildIndex(this.txtNombre, 0);
			this.Controls.SetChildIndex(this.teRepeticion, 0);
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.panelOperacion.ResumeLayout(false);
			this.gbxAcciones.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teRepeticion.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblCodigo;
		private System.Windows.Forms.TextBox txtCodigo;
		private Mantenimientos.Controls.CustomDate dtpFecha;
		private System.Windows.Forms.Label lblFecha;
		private System.Windows.Forms.Label lblRepeticion;
		private System.Windows.Forms.ComboBox cboRepeticion;
		private System.Windows.Forms.GroupBox gbxAcciones;
		private System.Windows.Forms.Label lblCuarto;
		private System.Windows.Forms.Label lblTercero;
		private System.Windows.Forms.Label lblSegundo;
		private System.Windows.Forms.Label lblPrimero;
		private System.Windows.Forms.ComboBox cboCuarto;
		private System.Windows.Forms.ComboBox cboTercero;
		private System.Windows.Forms.ComboBox cboSegundo;
		private System.Windows.Forms.ComboBox cboPrimero;
		private GarbeLor.OtherControls.ScalesTreeList scalesTreeList;
		private System.Windows.Forms.Label lblBalanzas;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraEditors.TimeEdit timeEdit;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Label lblAcciones;
		private DevExpress.XtraEditors.TimeEdit teRepeticion;
	}
}
