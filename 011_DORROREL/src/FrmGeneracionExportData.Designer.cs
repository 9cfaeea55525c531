namespace DORROREL
{
	partial class FrmGeneracionExportData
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
			this.grdDatos = new DevExpress.XtraGrid.GridControl();
			this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcActivo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ricActive = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gcCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcNombre = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcFichero = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcIdFtp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnAceptar = new System.Windows.Forms.Button();
			this.formResizer = new Resizer.FormResizer(this.components);
			this.gcDirectorioFtp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelForm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
			this.SuspendLayout();
			// 
			// panelForm
			// 
			this.panelForm.Controls.Add(this.btnAceptar);
			this.panelForm.Controls.Add(this.grdDatos);
			this.panelForm.Location = new System.Drawing.Point(0, 46);
			this.panelForm.Size = new System.Drawing.Size(902, 400);
			this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
			this.panelForm.Controls.SetChildIndex(this.grdDatos, 0);
			this.panelForm.Controls.SetChildIndex(this.btnAceptar, 0);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(849, 348);
			// 
			// lblTitulo
			// 
			this.lblTitulo.Size = new System.Drawing.Size(901, 46);
			// 
			// grdDatos
			// 
			this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdDatos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdDatos.Location = new System.Drawing.Point(12, 17);
			this.grdDatos.LookAndFeel.SkinName = "Black";
			this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatos.MainView = this.grvDatos;
			this.grdDatos.Name = "grdDatos";
			this.grdDatos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricActive});
			this.grdDatos.Size = new System.Drawing.Size(877, 316);
			this.grdDatos.TabIndex = 267;
			this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
			// 
			// grvDatos
			// 
			this.grvDatos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcActivo,
            this.gcCodigo,
            this.gcNombre,
            this.gcFichero,
            this.gcIdFtp,
            this.gcDirectorioFtp});
			this.grvDatos.GridControl = this.grdDatos;
			this.grvDatos.Name = "grvDatos";
			this.grvDatos.OptionsCustomization.AllowFilter = false;
			this.grvDatos.OptionsSelection.MultiSelect = true;
			this.grvDatos.OptionsView.ShowDetailButtons = false;
			this.grvDatos.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.grvDatos.OptionsView.ShowGroupPanel = false;
			this.grvDatos.OptionsView.ShowIndicator = false;
			this.grvDatos.RowHeight = 25;
			this.grvDatos.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatos_CellValueChanged);
			// 
			// gcActivo
			// 
			this.gcActivo.Caption = "Active";
			this.gcActivo.ColumnEdit = this.ricActive;
			this.gcActivo.FieldName = "Activo";
			this.gcActivo.Name = "gcActivo";
			this.gcActivo.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
			this.gcActivo.Visible = true;
			this.gcActivo.VisibleIndex = 0;
			this.gcActivo.Width = 59;
			// 
			// ricActive
			// 
			this.ricActive.AutoHeight = false;
			this.ricActive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.ricActive.Name = "ricActive";
			this.ricActive.ValueChecked = 1;
			this.ricActive.ValueGrayed = true;
			this.ricActive.ValueUnchecked = 0;
			// 
			// gcCodigo
			// 
			this.gcCodigo.Caption = "Code";
			this.gcCodigo.FieldName = "IdExportacion";
			this.gcCodigo.Name = "gcCodigo";
			this.gcCodigo.OptionsColumn.AllowEdit = false;
			this.gcCodigo.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcCodigo.Visible = true;
			this.gcCodigo.VisibleIndex = 1;
			this.gcCodigo.Width = 81;
			// 
			// gcNombre
			// 
			this.gcNombre.Caption = "Name";
			this.gcNombre.FieldName = "NombreExportacion";
			this.gcNombre.Name = "gcNombre";
			this.gcNombre.OptionsColumn.AllowEdit = false;
			this.gcNombre.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcNombre.Visible = true;
			this.gcNombre.VisibleIndex = 2;
			this.gcNombre.Width = 179;
			// 
			// gcFichero
			// 
			this.gcFichero.Caption = "Filename";
			this.gcFichero.FieldName = "FicheroExportacion";
			this.gcFichero.Name = "gcFichero";
			this.gcFichero.OptionsColumn.AllowEdit = false;
			this.gcFichero.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcFichero.Visible = true;
			this.gcFichero.VisibleIndex = 3;
			this.gcFichero.Width = 252;
			// 
			// gcIdFtp
			// 
			this.gcIdFtp.Caption = "IdFtp";
			this.gcIdFtp.FieldName = "IdFtp";
			this.gcIdFtp.Name = "gcIdFtp";
			this.gcIdFtp.Visible = true;
			this.gcIdFtp.VisibleIndex = 4;
			this.gcIdFtp.Width = 97;
			// 
			// btnAceptar
			// 
			this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAceptar.BackgroundImage = global::DORROREL.Properties.Resources.AzulTecla80x40;
			this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAceptar.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAceptar.Image = global::DORROREL.Properties.Resources.OkBlanco;
			this.btnAceptar.Location = new System.Drawing.Point(803, 348);
			this.btnAceptar.Name = "btnAceptar";
			this.btnAceptar.Size = new System.Drawing.Size(40, 40);
			this.btnAceptar.TabIndex = 273;
			this.btnAceptar.UseVisualStyleBackColor = true;
			this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
			// 
			// formResizer
			// 
			this.formResizer.ControlExcluido = null;
			this.formResizer.FormRedimensionar = this;
			this.formResizer.RedondeoAltoFuente = false;
			this.formResizer.TamanioMinimoFuente = 5;
			this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
			// 
			// gcDirectorioFtp
			// 
			this.gcDirectorioFtp.Caption = "DirectorioFtp";
			this.gcDirectorioFtp.FieldName = "DirectorioFtp";
			this.gcDirectorioFtp.Name = "gcDirectorioFtp";
			this.gcDirectorioFtp.OptionsColumn.AllowEdit = false;
			this.gcDirectorioFtp.Visible = true;
			this.gcDirectorioFtp.VisibleIndex = 5;
			this.gcDirectorioFtp.Width = 205;
			// 
			// FrmGeneracionExportData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(901, 446);
			this.Name = "FrmGeneracionExportData";
			this.Load += new System.EventHandler(this.FrmGeneracionExportData_Load);
			this.panelForm.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
			this.ResumeLayout(false);

		}


		#endregion

		private DevExpress.XtraGrid.GridControl grdDatos;
		private DevExpress.XtraGrid.Views.Grid.GridView grvDatos;
		private DevExpress.XtraGrid.Columns.GridColumn gcActivo;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricActive;
		private DevExpress.XtraGrid.Columns.GridColumn gcCodigo;
		private DevExpress.XtraGrid.Columns.GridColumn gcNombre;
		private DevExpress.XtraGrid.Columns.GridColumn gcFichero;
		private System.Windows.Forms.Button btnAceptar;
		private Resizer.FormResizer formResizer;
		private DevExpress.XtraGrid.Columns.GridColumn gcIdFtp;
		private DevExpress.XtraGrid.Columns.GridColumn gcDirectorioFtp;
	}
}
