using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CommonClasses;

namespace DORROREL {
	public partial class FrmImport : FrmBase {
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImport));
			this.chkActivo = new System.Windows.Forms.CheckBox();
			this.txtIdImportacion = new System.Windows.Forms.TextBox();
			this.lblIdImportacion = new System.Windows.Forms.Label();
			this.txtNombreImportacion = new System.Windows.Forms.TextBox();
			this.lblDescripcion = new System.Windows.Forms.Label();
			this.txtFicheroRegular = new System.Windows.Forms.TextBox();
			this.lblNombreFicheroComodin = new System.Windows.Forms.Label();
			this.btnCargarFichero = new System.Windows.Forms.Button();
			this.lblFichero = new System.Windows.Forms.Label();
			this.panelSeparador = new System.Windows.Forms.Panel();
			this.txtSeparator = new System.Windows.Forms.TextBox();
			this.lblSeparatorText = new System.Windows.Forms.Label();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.btnTab = new System.Windows.Forms.Button();
			this.cboTipoOperacion = new System.Windows.Forms.ComboBox();
			this.lblTipoOperacion = new System.Windows.Forms.Label();
			this.panelLineaInicial = new System.Windows.Forms.Panel();
			this.seLineaInicial = new DevExpress.XtraEditors.SpinEdit();
			this.lblLineaInicial = new System.Windows.Forms.Label();
			this.cboTipoFichero = new System.Windows.Forms.ComboBox();
			this.lblTipoFichero = new System.Windows.Forms.Label();
			this.panelCampos = new System.Windows.Forms.Panel();
			this.btnRecargar = new System.Windows.Forms.Button();
			this.txtCodePageFichero = new System.Windows.Forms.TextBox();
			this.lblCodePage = new System.Windows.Forms.Label();
			this.pnlBotones = new System.Windows.Forms.Panel();
			this.btnAddCampo = new System.Windows.Forms.Button();
			this.btnDeleteCampo = new System.Windows.Forms.Button();
			this.btnGenerarListaCampos = new System.Windows.Forms.Button();
			this.panelFile = new System.Windows.Forms.Panel();
			this.FileSeparator = new DORROREL.UcFileSeparator();
			this.FileField = new DORROREL.UcFileField();
			this.panelGrid = new System.Windows.Forms.Panel();
			this.gTransformaciones = new System.Windows.Forms.GroupBox();
			this.grdDatosTransformacion = new DevExpress.XtraGrid.GridControl();
			this.grvDatosTransformacion = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcCampo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcValorOriginal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ritValorOriginal = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gcValorTransformado = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ritValorTransformadoCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.btnBajaCampoTransformacion = new System.Windows.Forms.Button();
			this.btnAltaCampoTransformacion = new System.Windows.Forms.Button();
			this.lblCampoTransformacion = new System.Windows.Forms.Label();
			this.grdDatos = new DevExpress.XtraGrid.GridControl();
			this.grvDatos = new DevExpress.XtraGrid.Views.Layout.LayoutView();
			this.gcInitialLocation = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.risLocation = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.layoutViewField_gcInitialLocation = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.gcLenght = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.risLenght = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.layoutViewField_gcLenght = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.gcName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.ricName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.layoutViewField_gcName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.gcType = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.ricType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.layoutViewField_gcType = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.gcGroup = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.ricListaGrupos = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
			this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
			this.ricGroup = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
			this.ricLenghtCode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.panelXml = new System.Windows.Forms.Panel();
			this.gTransformacionesXml = new System.Windows.Forms.GroupBox();
			this.grdDatosTransformacionXml = new DevExpress.XtraGrid.GridControl();
			this.grvDatosTransformacionXml = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcCampoTransXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcValorOriginalXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ritValorOriginalXml = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gcValorTransformadoXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ritValorTransformadoComboXml = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.btnBajaCampoTransformacionXml = new System.Windows.Forms.Button();
			this.btnAltaCampoTransformacionXml = new System.Windows.Forms.Button();
			this.lblCampoTransformacionXml = new System.Windows.Forms.Label();
			this.grdDatosXml = new DevExpress.XtraGrid.GridControl();
			this.grvDatosXml = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcNameXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ricNameXml = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gcTypeXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ricTypeXml = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gcCampoXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcValorXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcGroupXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ricGroupNumberXml = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gcInitialLocationXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.risLocationXml = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.gcLenghtXml = new DevExpress.XtraGrid.Columns.GridColumn();
			this.risLenghtXml = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.ricGroupXml = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
			this.btnAddCampoXml = new System.Windows.Forms.Button();
			this.btnDeleteCampoXml = new System.Windows.Forms.Button();
			this.panelNivelNodo = new System.Windows.Forms.Panel();
			this.seNivelNodo = new DevExpress.XtraEditors.SpinEdit();
			this.lblNivelNodo = new System.Windows.Forms.Label();
			this.chkFtp = new System.Windows.Forms.CheckBox();
			this.txtFichero = new System.Windows.Forms.TextBox();
			this.txtSitioFtp = new System.Windows.Forms.TextBox();
			this.txtDirectorioFtp = new System.Windows.Forms.TextBox();
			this.txtFicheroFtp = new System.Windows.Forms.TextBox();
			this.txtFtp = new System.Windows.Forms.TextBox();
			this.formResizer = new Resizer.FormResizer(this.components);
			this.saveFileDialogImportacion = new System.Windows.Forms.SaveFileDialog();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblFicheroProcesado = new System.Windows.Forms.Label();
			this.txtCarpetaProcesado = new System.Windows.Forms.TextBox();
			this.txtFicheroProcesado = new System.Windows.Forms.TextBox();
			this.chkDefectoProcesado = new System.Windows.Forms.CheckBox();
			this.btnGuardarFichero = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.chkSeccionMasCodigo = new System.Windows.Forms.CheckBox();
			this.panelTipoOperacion = new System.Windows.Forms.Panel();
			this.panelImagen = new System.Windows.Forms.Panel();
			this.gbImagenBalanza = new System.Windows.Forms.GroupBox();
			this.btnDeleteBalanza = new System.Windows.Forms.Button();
			this.grdDatosImagen = new DevExpress.XtraGrid.GridControl();
			this.grvDatosImagen = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riBalanza = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.rivBalanza = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcNombreBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDirMaestraBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDirIPBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcPuertoTxBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcPuertoRxBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcModeloBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDisplayBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTiendaBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDirMaestra = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riReadOnly = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gcIdTienda = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcPath = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riPathImagen = new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
			this.gcTextoTipoImagen = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riTipoImagen = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gcIdTipoImagen = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnAddBalanza = new System.Windows.Forms.Button();
			this.panelImagenArticulo = new System.Windows.Forms.Panel();
			this.lvwImagenes = new System.Windows.Forms.ListView();
			this.lblCarpetaImagen = new System.Windows.Forms.Label();
			this.btnCargarCarpeta = new System.Windows.Forms.Button();
			this.txtCarpetaImagen = new System.Windows.Forms.TextBox();
			this.cboTipoImagen = new System.Windows.Forms.ComboBox();
			this.lblTipoImagen = new System.Windows.Forms.Label();
			this.panelOperacion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.panelSeparador.SuspendLayout();
			this.panelLineaInicial.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.seLineaInicial.Properties)).BeginInit();
			this.panelCampos.SuspendLayout();
			this.pnlBotones.SuspendLayout();
			this.panelFile.SuspendLayout();
			this.panelGrid.SuspendLayout();
			this.gTransformaciones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ritValorOriginal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ritValorTransformadoCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.risLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_gcInitialLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.risLenght)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_gcLenght)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_gcName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_gcType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricListaGrupos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricLenghtCode)).BeginInit();
			this.panelXml.SuspendLayout();
			this.gTransformacionesXml.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformacionXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformacionXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ritValorOriginalXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ritValorTransformadoComboXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDatosXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatosXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricNameXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricTypeXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricGroupNumberXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.risLocationXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.risLenghtXml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricGroupXml)).BeginInit();
			this.panelNivelNodo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.seNivelNodo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
			this.panelTipoOperacion.SuspendLayout();
			this.panelImagen.SuspendLayout();
			this.gbImagenBalanza.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDatosImagen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatosImagen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riBalanza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rivBalanza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riReadOnly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riPathImagen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riTipoImagen)).BeginInit();
			this.panelImagenArticulo.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitulo
			// 
			this.lblTitulo.Size = new System.Drawing.Size(1023, 46);
			// 
			// panelOcultar
			// 
			this.panelOcultar.Location = new System.Drawing.Point(435, 56);
			// 
			// lblOperacionRegistro
			// 
			this.lblOperacionRegistro.Location = new System.Drawing.Point(686, 60);
			this.lblOperacionRegistro.Size = new System.Drawing.Size(311, 19);
			// 
			// panelOperacion
			// 
			this.panelOperacion.Location = new System.Drawing.Point(435, 63);
			// 
			// btnAceptar
			// 
			this.btnAceptar.Location = new System.Drawing.Point(923, 749);
			this.btnAceptar.Size = new System.Drawing.Size(40, 41);
			// 
			// btnUp
			// 
			this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
			this.btnUp.Location = new System.Drawing.Point(812, 749);
			this.btnUp.Size = new System.Drawing.Size(41, 41);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(969, 749);
			this.btnClose.Size = new System.Drawing.Size(40, 41);
			// 
			// btnDown
			// 
			this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
			this.btnDown.Location = new System.Drawing.Point(859, 749);
			this.btnDown.Size = new System.Drawing.Size(40, 41);
			// 
			// chkActivo
			// 
			this.chkActivo.AutoSize = true;
			this.chkActivo.Checked = true;
			this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkActivo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkActivo.Location = new System.Drawing.Point(559, 56);
			this.chkActivo.Name = "chkActivo";
			this.chkActivo.Size = new System.Drawing.Size(86, 26);
			this.chkActivo.TabIndex = 285;
			this.chkActivo.Text = "Active";
			this.chkActivo.UseVisualStyleBackColor = true;
			this.chkActivo.CheckedChanged += new System.EventHandler(this.chkActivo_CheckedChanged);
			// 
			// txtIdImportacion
			// 
			this.txtIdImportacion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtIdImportacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtIdImportacion.Location = new System.Drawing.Point(271, 55);
			this.txtIdImportacion.MaxLength = 6;
			this.txtIdImportacion.Name = "txtIdImportacion";
			this.txtIdImportacion.Size = new System.Drawing.Size(86, 29);
			this.txtIdImportacion.TabIndex = 284;
			// 
			// lblIdImportacion
			// 
			this.lblIdImportacion.AutoEllipsis = true;
			this.lblIdImportacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIdImportacion.Location = new System.Drawing.Point(31, 56);
			this.lblIdImportacion.Name = "lblIdImportacion";
			this.lblIdImportacion.Size = new System.Drawing.Size(250, 27);
			this.lblIdImportacion.TabIndex = 283;
			this.lblIdImportacion.Text = "Code:";
			// 
			// txtNombreImportacion
			// 
			this.txtNombreImportacion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtNombreImportacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNombreImportacion.Location = new System.Drawing.Point(271, 88);
			this.txtNombreImportacion.MaxLength = 50;
			this.txtNombreImportacion.Name = "txtNombreImportacion";
			this.txtNombreImportacion.Size = new System.Drawing.Size(725, 29);
			this.txtNombreImportacion.TabIndex = 286;
			this.txtNombreImportacion.Text = "12312312301231231230123123123012312312301231231230";
			this.txtNombreImportacion.TextChanged += new System.EventHandler(this.txtNombreImportacion_TextChanged);
			// 
			// lblDescripcion
			// 
			this.lblDescripcion.AutoEllipsis = true;
			this.lblDescripcion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDescripcion.Location = new System.Drawing.Point(31, 89);
			this.lblDescripcion.Name = "lblDescripcion";
			this.lblDescripcion.Size = new System.Drawing.Size(250, 27);
			this.lblDescripcion.TabIndex = 287;
			this.lblDescripcion.Text = "Name:";
			// 
			// txtFicheroRegular
			// 
			this.txtFicheroRegular.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFicheroRegular.Location = new System.Drawing.Point(271, 225);
			this.txtFicheroRegular.MaxLength = 50;
			this.txtFicheroRegular.Name = "txtFicheroRegular";
			this.txtFicheroRegular.Size = new System.Drawing.Size(263, 29);
			this.txtFicheroRegular.TabIndex = 346;
			this.txtFicheroRegular.TextChanged += new System.EventHandler(this.txtFicheroRegular_TextChanged);
			// 
			// lblNombreFicheroComodin
			// 
			this.lblNombreFicheroComodin.AutoEllipsis = true;
			this.lblNombreFicheroComodin.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombreFicheroComodin.Location = new System.Drawing.Point(32, 226);
			this.lblNombreFicheroComodin.Name = "lblNombreFicheroComodin";
			this.lblNombreFicheroComodin.Size = new System.Drawing.Size(250, 27);
			this.lblNombreFicheroComodin.TabIndex = 347;
			this.lblNombreFicheroComodin.Text = "Fichero a importar:";
			// 
			// btnCargarFichero
			// 
			this.btnCargarFichero.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCargarFichero.Image = ((System.Drawing.Image)(resources.GetObject("btnCargarFichero.Image")));
			this.btnCargarFichero.Location = new System.Drawing.Point(965, 190);
			this.btnCargarFichero.Name = "btnCargarFichero";
			this.btnCargarFichero.Size = new System.Drawing.Size(32, 32);
			this.btnCargarFichero.TabIndex = 344;
			this.btnCargarFichero.UseVisualStyleBackColor = true;
			this.btnCargarFichero.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCargarFichero_MouseMove);
			this.btnCargarFichero.Click += new System.EventHandler(this.btnCargarFichero_Click);
			// 
			// lblFichero
			// 
			this.lblFichero.AutoEllipsis = true;
			this.lblFichero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFichero.Location = new System.Drawing.Point(31, 194);
			this.lblFichero.Name = "lblFichero";
			this.lblFichero.Size = new System.Drawing.Size(234, 24);
			this.lblFichero.TabIndex = 345;
			this.lblFichero.Text = "Cargar fichero:";
			// 
			// panelSeparador
			// 
			this.panelSeparador.Controls.Add(this.txtSeparator);
			this.panelSeparador.Controls.Add(this.lblSeparatorText);
			this.panelSeparador.Controls.Add(this.lblSeparator);
			this.panelSeparador.Controls.Add(this.btnTab);
			this.panelSeparador.Location = new System.Drawing.Point(13, 154);
			this.panelSeparador.Name = "panelSeparador";
			this.panelSeparador.Size = new System.Drawing.Size(529, 34);
			this.panelSeparador.TabIndex = 341;
			// 
			// txtSeparator
			// 
			this.txtSeparator.BackColor = System.Drawing.SystemColors.Window;
			this.txtSeparator.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSeparator.Location = new System.Drawing.Point(258, 4);
			this.txtSeparator.MaxLength = 1;
			this.txtSeparator.Name = "txtSeparator";
			this.txtSeparator.Size = new System.Drawing.Size(28, 29);
			this.txtSeparator.TabIndex = 3;
			this.txtSeparator.Text = ",";
			this.txtSeparator.TextChanged += new System.EventHandler(this.txtSeparator_TextChanged);
			// 
			// lblSeparatorText
			// 
			this.lblSeparatorText.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.lblSeparatorText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSeparatorText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblSeparatorText.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSeparatorText.ForeColor = System.Drawing.Color.ForestGreen;
			this.lblSeparatorText.Location = new System.Drawing.Point(284, 4);
			this.lblSeparatorText.Name = "lblSeparatorText";
			this.lblSeparatorText.Size = new System.Drawing.Size(130, 29);
			this.lblSeparatorText.TabIndex = 267;
			this.lblSeparatorText.Text = "Coma";
			this.lblSeparatorText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSeparator
			// 
			this.lblSeparator.AutoEllipsis = true;
			this.lblSeparator.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSeparator.Location = new System.Drawing.Point(18, 5);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(250, 27);
			this.lblSeparator.TabIndex = 244;
			this.lblSeparator.Text = "Separator:";
			// 
			// btnTab
			// 
			this.btnTab.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTab.ForeColor = System.Drawing.Color.Indigo;
			this.btnTab.Location = new System.Drawing.Point(418, 3);
			this.btnTab.Name = "btnTab";
			this.btnTab.Size = new System.Drawing.Size(103, 30);
			this.btnTab.TabIndex = 329;
			this.btnTab.Text = "Tabulador";
			this.btnTab.UseVisualStyleBackColor = true;
			this.btnTab.Click += new System.EventHandler(this.btnTab_Click);
			// 
			// cboTipoOperacion
			// 
			this.cboTipoOperacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTipoOperacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboTipoOperacion.FormattingEnabled = true;
			this.cboTipoOperacion.Location = new System.Drawing.Point(208, 3);
			this.cboTipoOperacion.Name = "cboTipoOperacion";
			this.cboTipoOperacion.Size = new System.Drawing.Size(244, 30);
			this.cboTipoOperacion.TabIndex = 5;
			this.cboTipoOperacion.SelectedIndexChanged += new System.EventHandler(this.cboTipoOperacion_SelectedIndexChanged);
			// 
			// lblTipoOperacion
			// 
			this.lblTipoOperacion.AutoEllipsis = true;
			this.lblTipoOperacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipoOperacion.Location = new System.Drawing.Point(55, 8);
			this.lblTipoOperacion.Name = "lblTipoOperacion";
			this.lblTipoOperacion.Size = new System.Drawing.Size(333, 20);
			this.lblTipoOperacion.TabIndex = 250;
			this.lblTipoOperacion.Text = "Operation type:";
			// 
			// panelLineaInicial
			// 
			this.panelLineaInicial.Controls.Add(this.seLineaInicial);
			this.panelLineaInicial.Controls.Add(this.lblLineaInicial);
			this.panelLineaInicial.Location = new System.Drawing.Point(603, 120);
			this.panelLineaInicial.Name = "panelLineaInicial";
			this.panelLineaInicial.Size = new System.Drawing.Size(397, 34);
			this.panelLineaInicial.TabIndex = 340;
			// 
			// seLineaInicial
			// 
			this.seLineaInicial.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.seLineaInicial.Location = new System.Drawing.Point(205, 2);
			this.seLineaInicial.Name = "seLineaInicial";
			this.seLineaInicial.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.seLineaInicial.Properties.Appearance.Options.UseFont = true;
			this.seLineaInicial.Properties.Appearance.Options.UseTextOptions = true;
			this.seLineaInicial.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.seLineaInicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seLineaInicial.Properties.IsFloatValue = false;
			this.seLineaInicial.Properties.LookAndFeel.SkinName = "Black";
			this.seLineaInicial.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.seLineaInicial.Properties.Mask.EditMask = "N00";
			this.seLineaInicial.Size = new System.Drawing.Size(81, 28);
			this.seLineaInicial.TabIndex = 2;
			this.seLineaInicial.EditValueChanged += new System.EventHandler(this.seLineaInicial_EditValueChanged);
			this.seLineaInicial.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seLineaInicial_EditValueChanging);
			// 
			// lblLineaInicial
			// 
			this.lblLineaInicial.AutoEllipsis = true;
			this.lblLineaInicial.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLineaInicial.Location = new System.Drawing.Point(5, 3);
			this.lblLineaInicial.Name = "lblLineaInicial";
			this.lblLineaInicial.Size = new System.Drawing.Size(250, 27);
			this.lblLineaInicial.TabIndex = 249;
			this.lblLineaInicial.Text = "Initial line:";
			// 
			// cboTipoFichero
			// 
			this.cboTipoFichero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTipoFichero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboTipoFichero.FormattingEnabled = true;
			this.cboTipoFichero.Location = new System.Drawing.Point(271, 121);
			this.cboTipoFichero.Name = "cboTipoFichero";
			this.cboTipoFichero.Size = new System.Drawing.Size(326, 30);
			this.cboTipoFichero.TabIndex = 338;
			this.cboTipoFichero.SelectedIndexChanged += new System.EventHandler(this.cboTipoFichero_SelectedIndexChanged);
			// 
			// lblTipoFichero
			// 
			this.lblTipoFichero.AutoEllipsis = true;
			this.lblTipoFichero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipoFichero.Location = new System.Drawing.Point(31, 125);
			this.lblTipoFichero.Name = "lblTipoFichero";
			this.lblTipoFichero.Size = new System.Drawing.Size(250, 23);
			this.lblTipoFichero.TabIndex = 339;
			this.lblTipoFichero.Text = "File type:";
			// 
			// panelCampos
			// 
			this.panelCampos.Controls.Add(this.btnRecargar);
			this.panelCampos.Controls.Add(this.txtCodePageFichero);
			this.panelCampos.Controls.Add(this.lblCodePage);
			this.panelCampos.Controls.Add(this.pnlBotones);
			this.panelCampos.Controls.Add(this.panelFile);
			this.panelCampos.Controls.Add(this.panelGrid);
			this.panelCampos.Location = new System.Drawing.Point(12, 256);
			this.panelCampos.Name = "panelCampos";
			this.panelCampos.Size = new System.Drawing.Size(1005, 449);
			this.panelCampos.TabIndex = 337;
			// 
			// btnRecargar
			// 
			this.btnRecargar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRecargar.Image = global::DORROREL.Properties.Resources.replace2;
			this.btnRecargar.Location = new System.Drawing.Point(528, 3);
			this.btnRecargar.Name = "btnRecargar";
			this.btnRecargar.Size = new System.Drawing.Size(32, 32);
			this.btnRecargar.TabIndex = 350;
			this.btnRecargar.UseVisualStyleBackColor = true;
			this.btnRecargar.Click += new System.EventHandler(this.btnRecargar_Click);
			// 
			// txtCodePageFichero
			// 
			this.txtCodePageFichero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCodePageFichero.Location = new System.Drawing.Point(259, 4);
			this.txtCodePageFichero.MaxLength = 50;
			this.txtCodePageFichero.Name = "txtCodePageFichero";
			this.txtCodePageFichero.Size = new System.Drawing.Size(263, 29);
			this.txtCodePageFichero.TabIndex = 349;
			this.txtCodePageFichero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodePageFichero_KeyPress);
			// 
			// lblCodePage
			// 
			this.lblCodePage.AutoEllipsis = true;
			this.lblCodePage.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCodePage.Location = new System.Drawing.Point(20, 5);
			this.lblCodePage.Name = "lblCodePage";
			this.lblCodePage.Size = new System.Drawing.Size(250, 27);
			this.lblCodePage.TabIndex = 348;
			this.lblCodePage.Text = "Code page fichero:";
			// 
			// pnlBotones
			// 
			this.pnlBotones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlBotones.Controls.Add(this.btnAddCampo);
			this.pnlBotones.Controls.Add(this.btnDeleteCampo);
			this.pnlBotones.Controls.Add(this.btnGenerarListaCampos);
			this.pnlBotones.Location = new System.Drawing.Point(6, 241);
			this.pnlBotones.Name = "pnlBotones";
			this.pnlBotones.Size = new System.Drawing.Size(103, 180);
			this.pnlBotones.TabIndex = 330;
			// 
			// btnAddCampo
			// 
			this.btnAddCampo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddCampo.Image = global::DORROREL.Properties.Resources.table_sql_column_add1;
			this.btnAddCampo.Location = new System.Drawing.Point(0, 0);
			this.btnAddCampo.Name = "btnAddCampo";
			this.btnAddCampo.Size = new System.Drawing.Size(50, 40);
			this.btnAddCampo.TabIndex = 10;
			this.btnAddCampo.UseVisualStyleBackColor = true;
			this.btnAddCampo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAddCampo_MouseMove);
			this.btnAddCampo.Click += new System.EventHandler(this.btnAddCampo_Click);
			// 
			// btnDeleteCampo
			// 
			this.btnDeleteCampo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteCampo.Image = global::DORROREL.Properties.Resources.table_sql_column_delete1;
			this.btnDeleteCampo.Location = new System.Drawing.Point(50, 0);
			this.btnDeleteCampo.Name = "btnDeleteCampo";
			this.btnDeleteCampo.Size = new System.Drawing.Size(50, 40);
			this.btnDeleteCampo.TabIndex = 11;
			this.btnDeleteCampo.UseVisualStyleBackColor = true;
			this.btnDeleteCampo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDeleteCampo_MouseMove);
			this.btnDeleteCampo.Click += new System.EventHandler(this.btnDeleteCampo_Click);
			// 
			// btnGenerarListaCampos
			// 
			this.btnGenerarListaCampos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGenerarListaCampos.Image = global::DORROREL.Properties.Resources.table_sql_run2;
			this.btnGenerarListaCampos.Location = new System.Drawing.Point(0, 0);
			this.btnGenerarListaCampos.Name = "btnGenerarListaCampos";
			this.btnGenerarListaCampos.Size = new System.Drawing.Size(50, 40);
			this.btnGenerarListaCampos.TabIndex = 9;
			this.btnGenerarListaCampos.UseVisualStyleBackColor = true;
			this.btnGenerarListaCampos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnGenerarListaCampos_MouseMove);
			this.btnGenerarListaCampos.Click += new System.EventHandler(this.btnGenerarListaCampos_Click);
			// 
			// panelFile
			// 
			this.panelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.panelFile.Controls.Add(this.FileSeparator);
			this.panelFile.Controls.Add(this.FileField);
			this.panelFile.Location = new System.Drawing.Point(112, 241);
			this.panelFile.Name = "panelFile";
			this.panelFile.Size = new System.Drawing.Size(884, 206);
			this.panelFile.TabIndex = 332;
			// 
			// FileSeparator
			// 
			this.FileSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.FileSeparator.BackColor = System.Drawing.Color.Cornsilk;
			this.FileSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FileSeparator.Location = new System.Drawing.Point(0, 0);
			this.FileSeparator.ModificadoPosicionCamposImportacion = false;
			this.FileSeparator.Name = "FileSeparator";
			this.FileSeparator.RangePosicionFin = 0;
			this.FileSeparator.RangePosicionInicio = 0;
			this.FileSeparator.Size = new System.Drawing.Size(878, 205);
			this.FileSeparator.TabIndex = 279;
			// 
			// FileField
			// 
			this.FileField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.FileField.BackColor = System.Drawing.Color.Cornsilk;
			this.FileField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.FileField.Location = new System.Drawing.Point(0, 0);
			this.FileField.ModificadoPosicionCamposImportacion = false;
			this.FileField.Name = "FileField";
			this.FileField.Size = new System.Drawing.Size(878, 205);
			this.FileField.TabIndex = 0;
			// 
			// panelGrid
			// 
			this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.panelGrid.BackColor = System.Drawing.Color.LightGray;
			this.panelGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGrid.Controls.Add(this.gTransformaciones);
			this.panelGrid.Controls.Add(this.grdDatos);
			this.panelGrid.Location = new System.Drawing.Point(112, 37);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(877, 202);
			this.panelGrid.TabIndex = 275;
			// 
			// gTransformaciones
			// 
			this.gTransformaciones.BackColor = System.Drawing.Color.LightGray;
			this.gTransformaciones.Controls.Add(this.grdDatosTransformacion);
			this.gTransformaciones.Controls.Add(this.btnBajaCampoTransformacion);
			this.gTransformaciones.Controls.Add(this.btnAltaCampoTransformacion);
			this.gTransformaciones.Controls.Add(this.lblCampoTransformacion);
			this.gTransformaciones.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gTransformaciones.Location = new System.Drawing.Point(535, 3);
			this.gTransformaciones.Name = "gTransformaciones";
			this.gTransformaciones.Size = new System.Drawing.Size(334, 195);
			this.gTransformaciones.TabIndex = 281;
			this.gTransformaciones.TabStop = false;
			this.gTransformaciones.Tag = "";
			this.gTransformaciones.Text = "Transformations";
			// 
			// grdDatosTransformacion
			// 
			this.grdDatosTransformacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdDatosTransformacion.Location = new System.Drawing.Point(6, 64);
			this.grdDatosTransformacion.LookAndFeel.SkinName = "Black";
			this.grdDatosTransformacion.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatosTransformacion.MainView = this.grvDatosTransformacion;
			this.grdDatosTransformacion.Name = "grdDatosTransformacion";
			this.grdDatosTransformacion.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ritValorOriginal,
            this.ritValorTransformadoCombo});
			this.grdDatosTransformacion.Size = new System.Drawing.Size(321, 124);
			this.grdDatosTransformacion.TabIndex = 278;
			this.grdDatosTransformacion.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatosTransformacion});
			// 
			// grvDatosTransformacion
			// 
			this.grvDatosTransformacion.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grvDatosTransformacion.Appearance.HeaderPanel.Options.UseFont = true;
			this.grvDatosTransformacion.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grvDatosTransformacion.Appearance.ViewCaption.Options.UseFont = true;
			this.grvDatosTransformacion.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCampo,
            this.gcValorOriginal,
            this.gcValorTransformado});
			this.grvDatosTransformacion.GridControl = this.grdDatosTransformacion;
			this.grvDatosTransformacion.Name = "grvDatosTransformacion";
			this.grvDatosTransformacion.OptionsFilter.AllowColumnMRUFilterList = false;
			this.grvDatosTransformacion.OptionsFilter.AllowFilterEditor = false;
			this.grvDatosTransformacion.OptionsSelection.MultiSelect = true;
			this.grvDatosTransformacion.OptionsView.ShowDetailButtons = false;
			this.grvDatosTransformacion.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.grvDatosTransformacion.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.grvDatosTransformacion.OptionsView.ShowGroupPanel = false;
			this.grvDatosTransformacion.OptionsView.ShowIndicator = false;
			this.grvDatosTransformacion.RowHeight = 20;
			this.grvDatosTransformacion.ViewCaption = "Transformaciones del campo";
			this.grvDatosTransformacion.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grvDatosTransformacion_ValidatingEditor);
			this.grvDatosTransformacion.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatosTransformacion_CellValueChanged);
			// 
			// gcCampo
			// 
			this.gcCampo.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcCampo.AppearanceCell.Options.UseFont = true;
			this.gcCampo.Caption = "IdCampo";
			this.gcCampo.FieldName = "IdCampo";
			this.gcCampo.Name = "gcCampo";
			this.gcCampo.OptionsColumn.AllowEdit = false;
			this.gcCampo.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
			this.gcCampo.OptionsFilter.AllowFilter = false;
			// 
			// gcValorOriginal
			// 
			this.gcValorOriginal.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorOriginal.AppearanceCell.Options.UseFont = true;
			this.gcValorOriginal.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorOriginal.AppearanceHeader.Options.UseFont = true;
			this.gcValorOriginal.Caption = "Original value";
			this.gcValorOriginal.ColumnEdit = this.ritValorOriginal;
			this.gcValorOriginal.FieldName = "ValorOriginal";
			this.gcValorOriginal.Name = "gcValorOriginal";
			this.gcValorOriginal.OptionsFilter.AllowFilter = false;
			this.gcValorOriginal.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcValorOriginal.Visible = true;
			this.gcValorOriginal.VisibleIndex = 0;
			this.gcValorOriginal.Width = 157;
			// 
			// ritValorOriginal
			// 
			this.ritValorOriginal.AutoHeight = false;
			this.ritValorOriginal.MaxLength = 20;
			this.ritValorOriginal.Name = "ritValorOriginal";
			// 
			// gcValorTransformado
			// 
			this.gcValorTransformado.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorTransformado.AppearanceCell.Options.UseFont = true;
			this.gcValorTransformado.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorTransformado.AppearanceHeader.Options.UseFont = true;
			this.gcValorTransformado.Caption = "Transformed value";
			this.gcValorTransformado.ColumnEdit = this.ritValorTransformadoCombo;
			this.gcValorTransformado.FieldName = "ValorTransformado";
			this.gcValorTransformado.Name = "gcValorTransformado";
			this.gcValorTransformado.OptionsFilter.AllowFilter = false;
			this.gcValorTransformado.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcValorTransformado.Visible = true;
			this.gcValorTransformado.VisibleIndex = 1;
			this.gcValorTransformado.Width = 143;
			// 
			// ritValorTransformadoCombo
			// 
			this.ritValorTransformadoCombo.AutoHeight = false;
			this.ritValorTransformadoCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ritValorTransformadoCombo.MaxLength = 48;
			this.ritValorTransformadoCombo.Name = "ritValorTransformadoCombo";
			this.ritValorTransformadoCombo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ritValorTransformado_EditValueChanging);
			// 
			// btnBajaCampoTransformacion
			// 
			this.btnBajaCampoTransformacion.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBajaCampoTransformacion.Enabled = false;
			this.btnBajaCampoTransformacion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBajaCampoTransformacion.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoTransformacion.Image")));
			this.btnBajaCampoTransformacion.Location = new System.Drawing.Point(282, 22);
			this.btnBajaCampoTransformacion.Name = "btnBajaCampoTransformacion";
			this.btnBajaCampoTransformacion.Size = new System.Drawing.Size(45, 36);
			this.btnBajaCampoTransformacion.TabIndex = 280;
			this.btnBajaCampoTransformacion.UseVisualStyleBackColor = true;
			this.btnBajaCampoTransformacion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnBajaCampoTransformacion_MouseMove);
			this.btnBajaCampoTransformacion.Click += new System.EventHandler(this.btnBajaCampoTransformacion_Click);
			// 
			// btnAltaCampoTransformacion
			// 
			this.btnAltaCampoTransformacion.Enabled = false;
			this.btnAltaCampoTransformacion.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTransformacion.Image")));
			this.btnAltaCampoTransformacion.Location = new System.Drawing.Point(232, 22);
			this.btnAltaCampoTransformacion.Name = "btnAltaCampoTransformacion";
			this.btnAltaCampoTransformacion.Size = new System.Drawing.Size(45, 36);
			this.btnAltaCampoTransformacion.TabIndex = 279;
			this.btnAltaCampoTransformacion.UseVisualStyleBackColor = true;
			this.btnAltaCampoTransformacion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAltaCampoTransformacion_MouseMove);
			this.btnAltaCampoTransformacion.Click += new System.EventHandler(this.btnAltaCampoTransformacion_Click);
			// 
			// lblCampoTransformacion
			// 
			this.lblCampoTransformacion.AutoEllipsis = true;
			this.lblCampoTransformacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCampoTransformacion.ForeColor = System.Drawing.Color.DarkViolet;
			this.lblCampoTransformacion.Location = new System.Drawing.Point(6, 30);
			this.lblCampoTransformacion.Name = "lblCampoTransformacion";
			this.lblCampoTransformacion.Size = new System.Drawing.Size(222, 22);
			this.lblCampoTransformacion.TabIndex = 275;
			this.lblCampoTransformacion.Text = "Field";
			// 
			// grdDatos
			// 
			this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdDatos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdDatos.Location = new System.Drawing.Point(5, 2);
			this.grdDatos.LookAndFeel.SkinName = "Black";
			this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatos.MainView = this.grvDatos;
			this.grdDatos.Name = "grdDatos";
			this.grdDatos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricName,
            this.ricType,
            this.risLocation,
            this.risLenght,
            this.ricGroup,
            this.ricListaGrupos,
            this.ricLenghtCode});
			this.grdDatos.Size = new System.Drawing.Size(524, 195);
			this.grdDatos.TabIndex = 266;
			this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
			// 
			// grvDatos
			// 
			this.grvDatos.ActiveFilterEnabled = false;
			this.grvDatos.Appearance.Card.Font = new System.Drawing.Font("Arial", 12F);
			this.grvDatos.Appearance.Card.Options.UseFont = true;
			this.grvDatos.Appearance.CardCaption.Font = new System.Drawing.Font("Arial", 12F);
			this.grvDatos.Appearance.CardCaption.Options.UseFont = true;
			this.grvDatos.Appearance.CardCaption.Options.UseTextOptions = true;
			this.grvDatos.Appearance.CardCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.grvDatos.Appearance.FieldCaption.Font = new System.Drawing.Font("Arial", 12F);
			this.grvDatos.Appearance.FieldCaption.Options.UseFont = true;
			this.grvDatos.Appearance.FieldEditingValue.Font = new System.Drawing.Font("Arial", 12F);
			this.grvDatos.Appearance.FieldEditingValue.Options.UseFont = true;
			this.grvDatos.Appearance.FieldValue.Font = new System.Drawing.Font("Arial", 12F);
			this.grvDatos.Appearance.FieldValue.Options.UseFont = true;
			this.grvDatos.Appearance.FocusedCardCaption.Font = new System.Drawing.Font("Arial", 12F);
			this.grvDatos.Appearance.FocusedCardCaption.Options.UseFont = true;
			this.grvDatos.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Black;
			this.grvDatos.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.grvDatos.Appearance.ViewCaption.BackColor = System.Drawing.Color.DarkCyan;
			this.grvDatos.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.grvDatos.Appearance.ViewCaption.Options.UseBackColor = true;
			this.grvDatos.Appearance.ViewCaption.Options.UseFont = true;
			this.grvDatos.CardMinSize = new System.Drawing.Size(330, 20);
			this.grvDatos.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.gcInitialLocation,
            this.gcLenght,
            this.gcName,
            this.gcType,
            this.gcGroup});
			this.grvDatos.GridControl = this.grdDatos;
			this.grvDatos.Name = "grvDatos";
			this.grvDatos.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.grvDatos.OptionsBehavior.AllowExpandCollapse = false;
			this.grvDatos.OptionsBehavior.AllowRuntimeCustomization = false;
			this.grvDatos.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
			this.grvDatos.OptionsCarouselMode.BottomCardScale = 0.9F;
			this.grvDatos.OptionsCustomization.AllowFilter = false;
			this.grvDatos.OptionsCustomization.AllowSort = false;
			this.grvDatos.OptionsCustomization.ShowGroupCardCaptions = false;
			this.grvDatos.OptionsCustomization.ShowGroupCardIndents = false;
			this.grvDatos.OptionsCustomization.ShowGroupCards = false;
			this.grvDatos.OptionsCustomization.ShowGroupFields = false;
			this.grvDatos.OptionsCustomization.ShowGroupHiddenItems = false;
			this.grvDatos.OptionsCustomization.ShowGroupLayout = false;
			this.grvDatos.OptionsCustomization.ShowGroupLayoutTreeView = false;
			this.grvDatos.OptionsCustomization.ShowGroupView = false;
			this.grvDatos.OptionsCustomization.ShowResetShrinkButtons = false;
			this.grvDatos.OptionsCustomization.ShowSaveLoadLayoutButtons = false;
			this.grvDatos.OptionsFilter.AllowColumnMRUFilterList = false;
			this.grvDatos.OptionsFilter.AllowFilterEditor = false;
			this.grvDatos.OptionsFilter.AllowMRUFilterList = false;
			this.grvDatos.OptionsHeaderPanel.EnableCustomizeButton = false;
			this.grvDatos.OptionsHeaderPanel.EnableMultiColumnModeButton = false;
			this.grvDatos.OptionsHeaderPanel.ShowCustomizeButton = false;
			this.grvDatos.OptionsItemText.TextToControlDistance = 7;
			this.grvDatos.OptionsPrint.PrintCardCaption = false;
			this.grvDatos.OptionsView.ShowCardExpandButton = false;
			this.grvDatos.OptionsView.ShowHeaderPanel = false;
			this.grvDatos.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
			this.grvDatos.TemplateCard = this.layoutViewCard1;
			this.grvDatos.VisibleRecordIndexChanged += new DevExpress.XtraGrid.Views.Layout.Events.LayoutViewVisibleRecordIndexChangedEventHandler(this.grvDatos_VisibleRecordIndexChanged);
			this.grvDatos.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvDatos_FocusedRowChanged);
			this.grvDatos.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvDatos_CustomColumnDisplayText);
			this.grvDatos.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grvDatos_ValidatingEditor);
			this.grvDatos.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatos_CellValueChanging);
			// 
			// gcInitialLocation
			// 
			this.gcInitialLocation.AppearanceCell.BackColor = System.Drawing.Color.Gainsboro;
			this.gcInitialLocation.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcInitialLocation.AppearanceCell.ForeColor = System.Drawing.Color.RoyalBlue;
			this.gcInitialLocation.AppearanceCell.Options.UseBackColor = true;
			this.gcInitialLocation.AppearanceCell.Options.UseFont = true;
			this.gcInitialLocation.AppearanceCell.Options.UseForeColor = true;
			this.gcInitialLocation.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcInitialLocation.AppearanceHeader.ForeColor = System.Drawing.Color.RoyalBlue;
			this.gcInitialLocation.AppearanceHeader.Options.UseFont = true;
			this.gcInitialLocation.AppearanceHeader.Options.UseForeColor = true;
			this.gcInitialLocation.Caption = "InitialLocation";
			this.gcInitialLocation.ColumnEdit = this.risLocation;
			this.gcInitialLocation.FieldName = "PosicionInicial";
			this.gcInitialLocation.LayoutViewField = this.layoutViewField_gcInitialLocation;
			this.gcInitialLocation.Name = "gcInitialLocation";
			// 
			// risLocation
			// 
			this.risLocation.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.risLocation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.risLocation.IsFloatValue = false;
			this.risLocation.Mask.EditMask = "N00";
			this.risLocation.Name = "risLocation";
			this.risLocation.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.risLocation_EditValueChanging);
			// 
			// layoutViewField_gcInitialLocation
			// 
			this.layoutViewField_gcInitialLocation.EditorPreferredWidth = 123;
			this.layoutViewField_gcInitialLocation.Location = new System.Drawing.Point(0, 0);
			this.layoutViewField_gcInitialLocation.Name = "layoutViewField_gcInitialLocation";
			this.layoutViewField_gcInitialLocation.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			this.layoutViewField_gcInitialLocation.Size = new System.Drawing.Size(239, 28);
			this.layoutViewField_gcInitialLocation.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutViewField_gcInitialLocation.TextSize = new System.Drawing.Size(70, 13);
			// 
			// gcLenght
			// 
			this.gcLenght.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
			this.gcLenght.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcLenght.AppearanceCell.ForeColor = System.Drawing.Color.RoyalBlue;
			this.gcLenght.AppearanceCell.Options.UseBackColor = true;
			this.gcLenght.AppearanceCell.Options.UseFont = true;
			this.gcLenght.AppearanceCell.Options.UseForeColor = true;
			this.gcLenght.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcLenght.AppearanceHeader.ForeColor = System.Drawing.Color.RoyalBlue;
			this.gcLenght.AppearanceHeader.Options.UseFont = true;
			this.gcLenght.AppearanceHeader.Options.UseForeColor = true;
			this.gcLenght.Caption = "Lenght";
			this.gcLenght.ColumnEdit = this.risLenght;
			this.gcLenght.FieldName = "Longitud";
			this.gcLenght.LayoutViewField = this.layoutViewField_gcLenght;
			this.gcLenght.Name = "gcLenght";
			// 
			// risLenght
			// 
			this.risLenght.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.risLenght.IsFloatValue = false;
			this.risLenght.Mask.EditMask = "N00";
			this.risLenght.Name = "risLenght";
			this.risLenght.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.risLenght_EditValueChanging);
			// 
			// layoutViewField_gcLenght
			// 
			this.layoutViewField_gcLenght.EditorPreferredWidth = 123;
			this.layoutViewField_gcLenght.Location = new System.Drawing.Point(0, 28);
			this.layoutViewField_gcLenght.Name = "layoutViewField_gcLenght";
			this.layoutViewField_gcLenght.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			this.layoutViewField_gcLenght.Size = new System.Drawing.Size(239, 28);
			this.layoutViewField_gcLenght.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutViewField_gcLenght.TextSize = new System.Drawing.Size(70, 13);
			// 
			// gcName
			// 
			this.gcName.AppearanceCell.BackColor = System.Drawing.Color.DarkViolet;
			this.gcName.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcName.AppearanceCell.ForeColor = System.Drawing.Color.Gainsboro;
			this.gcName.AppearanceCell.Options.UseBackColor = true;
			this.gcName.AppearanceCell.Options.UseFont = true;
			this.gcName.AppearanceCell.Options.UseForeColor = true;
			this.gcName.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcName.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
			this.gcName.AppearanceHeader.Options.UseFont = true;
			this.gcName.AppearanceHeader.Options.UseForeColor = true;
			this.gcName.Caption = "Name";
			this.gcName.ColumnEdit = this.ricName;
			this.gcName.FieldName = "CampoTraducido";
			this.gcName.LayoutViewField = this.layoutViewField_gcName;
			this.gcName.Name = "gcName";
			this.gcName.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.gcName.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// ricName
			// 
			this.ricName.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ricName.Appearance.ForeColor = System.Drawing.Color.Black;
			this.ricName.Appearance.Options.UseFont = true;
			this.ricName.Appearance.Options.UseForeColor = true;
			this.ricName.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ricName.AppearanceDropDown.ForeColor = System.Drawing.Color.Black;
			this.ricName.AppearanceDropDown.Options.UseFont = true;
			this.ricName.AppearanceDropDown.Options.UseForeColor = true;
			this.ricName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ricName.Name = "ricName";
			this.ricName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// layoutViewField_gcName
			// 
			this.layoutViewField_gcName.EditorPreferredWidth = 123;
			this.layoutViewField_gcName.Location = new System.Drawing.Point(0, 56);
			this.layoutViewField_gcName.Name = "layoutViewField_gcName";
			this.layoutViewField_gcName.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			this.layoutViewField_gcName.Size = new System.Drawing.Size(239, 28);
			this.layoutViewField_gcName.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutViewField_gcName.TextSize = new System.Drawing.Size(70, 13);
			// 
			// gcType
			// 
			this.gcType.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcType.AppearanceCell.ForeColor = System.Drawing.Color.Black;
			this.gcType.AppearanceCell.Options.UseFont = true;
			this.gcType.AppearanceCell.Options.UseForeColor = true;
			this.gcType.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcType.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
			this.gcType.AppearanceHeader.Options.UseFont = true;
			this.gcType.AppearanceHeader.Options.UseForeColor = true;
			this.gcType.Caption = "Type";
			this.gcType.ColumnEdit = this.ricType;
			this.gcType.FieldName = "TipoTraducido";
			this.gcType.LayoutViewField = this.layoutViewField_gcType;
			this.gcType.Name = "gcType";
			this.gcType.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.gcType.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// ricType
			// 
			this.ricType.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ricType.Appearance.ForeColor = System.Drawing.Color.Black;
			this.ricType.Appearance.Options.UseFont = true;
			this.ricType.Appearance.Options.UseForeColor = true;
			this.ricType.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ricType.AppearanceDropDown.ForeColor = System.Drawing.Color.Black;
			this.ricType.AppearanceDropDown.Options.UseFont = true;
			this.ricType.AppearanceDropDown.Options.UseForeColor = true;
			this.ricType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ricType.Name = "ricType";
			this.ricType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// layoutViewField_gcType
			// 
			this.layoutViewField_gcType.EditorPreferredWidth = 123;
			this.layoutViewField_gcType.Location = new System.Drawing.Point(0, 84);
			this.layoutViewField_gcType.Name = "layoutViewField_gcType";
			this.layoutViewField_gcType.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			this.layoutViewField_gcType.Size = new System.Drawing.Size(239, 28);
			this.layoutViewField_gcType.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutViewField_gcType.TextSize = new System.Drawing.Size(70, 13);
			// 
			// gcGroup
			// 
			this.gcGroup.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcGroup.AppearanceCell.Options.UseFont = true;
			this.gcGroup.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcGroup.AppearanceHeader.Options.UseFont = true;
			this.gcGroup.Caption = "Group";
			this.gcGroup.ColumnEdit = this.ricListaGrupos;
			this.gcGroup.FieldName = "GrupoTraducido";
			this.gcGroup.LayoutViewField = this.layoutViewField_layoutViewColumn1;
			this.gcGroup.Name = "gcGroup";
			this.gcGroup.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.gcGroup.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// ricListaGrupos
			// 
			this.ricListaGrupos.AutoHeight = false;
			this.ricListaGrupos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ricListaGrupos.Name = "ricListaGrupos";
			// 
			// layoutViewField_layoutViewColumn1
			// 
			this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 123;
			this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 112);
			this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
			this.layoutViewField_layoutViewColumn1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(239, 73);
			this.layoutViewField_layoutViewColumn1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(70, 13);
			this.layoutViewField_layoutViewColumn1.TextToControlDistance = 7;
			// 
			// layoutViewCard1
			// 
			this.layoutViewCard1.CustomizationFormText = "aaa";
			this.layoutViewCard1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
			this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_gcInitialLocation,
            this.layoutViewField_gcLenght,
            this.layoutViewField_gcName,
            this.layoutViewField_gcType,
            this.layoutViewField_layoutViewColumn1});
			this.layoutViewCard1.Name = "layoutViewTemplateCard";
			this.layoutViewCard1.OptionsItemText.TextToControlDistance = 7;
			this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			this.layoutViewCard1.Text = "TemplateCard";
			// 
			// ricGroup
			// 
			this.ricGroup.AutoHeight = false;
			this.ricGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ricGroup.Name = "ricGroup";
			// 
			// ricLenghtCode
			// 
			this.ricLenghtCode.Appearance.Font = new System.Drawing.Font("Arial", 11.25F);
			this.ricLenghtCode.Appearance.Options.UseFont = true;
			this.ricLenghtCode.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 11.25F);
			this.ricLenghtCode.AppearanceDropDown.Options.UseFont = true;
			this.ricLenghtCode.AutoHeight = false;
			this.ricLenghtCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ricLenghtCode.Name = "ricLenghtCode";
			this.ricLenghtCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// panelXml
			// 
			this.panelXml.Controls.Add(this.gTransformacionesXml);
			this.panelXml.Controls.Add(this.grdDatosXml);
			this.panelXml.Controls.Add(this.btnAddCampoXml);
			this.panelXml.Controls.Add(this.btnDeleteCampoXml);
			this.panelXml.Location = new System.Drawing.Point(13, 258);
			this.panelXml.Name = "panelXml";
			this.panelXml.Size = new System.Drawing.Size(1005, 414);
			this.panelXml.TabIndex = 333;
			// 
			// gTransformacionesXml
			// 
			this.gTransformacionesXml.BackColor = System.Drawing.Color.LightGray;
			this.gTransformacionesXml.Controls.Add(this.grdDatosTransformacionXml);
			this.gTransformacionesXml.Controls.Add(this.btnBajaCampoTransformacionXml);
			this.gTransformacionesXml.Controls.Add(this.btnAltaCampoTransformacionXml);
			this.gTransformacionesXml.Controls.Add(this.lblCampoTransformacionXml);
			this.gTransformacionesXml.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gTransformacionesXml.Location = new System.Drawing.Point(739, 20);
			this.gTransformacionesXml.Name = "gTransformacionesXml";
			this.gTransformacionesXml.Size = new System.Drawing.Size(254, 385);
			this.gTransformacionesXml.TabIndex = 332;
			this.gTransformacionesXml.TabStop = false;
			this.gTransformacionesXml.Tag = "";
			this.gTransformacionesXml.Text = "Transformations";
			// 
			// grdDatosTransformacionXml
			// 
			this.grdDatosTransformacionXml.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdDatosTransformacionXml.Location = new System.Drawing.Point(10, 99);
			this.grdDatosTransformacionXml.LookAndFeel.SkinName = "Black";
			this.grdDatosTransformacionXml.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatosTransformacionXml.MainView = this.grvDatosTransformacionXml;
			this.grdDatosTransformacionXml.Name = "grdDatosTransformacionXml";
			this.grdDatosTransformacionXml.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ritValorOriginalXml,
            this.ritValorTransformadoComboXml});
			this.grdDatosTransformacionXml.Size = new System.Drawing.Size(235, 280);
			this.grdDatosTransformacionXml.TabIndex = 278;
			this.grdDatosTransformacionXml.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatosTransformacionXml});
			// 
			// grvDatosTransformacionXml
			// 
			this.grvDatosTransformacionXml.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grvDatosTransformacionXml.Appearance.HeaderPanel.Options.UseFont = true;
			this.grvDatosTransformacionXml.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grvDatosTransformacionXml.Appearance.ViewCaption.Options.UseFont = true;
			this.grvDatosTransformacionXml.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCampoTransXml,
            this.gcValorOriginalXml,
            this.gcValorTransformadoXml});
			this.grvDatosTransformacionXml.GridControl = this.grdDatosTransformacionXml;
			this.grvDatosTransformacionXml.Name = "grvDatosTransformacionXml";
			this.grvDatosTransformacionXml.OptionsCustomization.AllowColumnMoving = false;
			this.grvDatosTransformacionXml.OptionsCustomization.AllowFilter = false;
			this.grvDatosTransformacionXml.OptionsCustomization.AllowGroup = false;
			this.grvDatosTransformacionXml.OptionsCustomization.AllowQuickHideColumns = false;
			this.grvDatosTransformacionXml.OptionsFilter.AllowColumnMRUFilterList = false;
			this.grvDatosTransformacionXml.OptionsFilter.AllowFilterEditor = false;
			this.grvDatosTransformacionXml.OptionsMenu.EnableColumnMenu = false;
			this.grvDatosTransformacionXml.OptionsMenu.EnableFooterMenu = false;
			this.grvDatosTransformacionXml.OptionsMenu.EnableGroupPanelMenu = false;
			this.grvDatosTransformacionXml.OptionsSelection.MultiSelect = true;
			this.grvDatosTransformacionXml.OptionsView.ShowDetailButtons = false;
			this.grvDatosTransformacionXml.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.grvDatosTransformacionXml.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.grvDatosTransformacionXml.OptionsView.ShowGroupPanel = false;
			this.grvDatosTransformacionXml.OptionsView.ShowIndicator = false;
			this.grvDatosTransformacionXml.RowHeight = 20;
			this.grvDatosTransformacionXml.ViewCaption = "Transformaciones del campo";
			this.grvDatosTransformacionXml.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grvDatosTransformacion_ValidatingEditor);
			this.grvDatosTransformacionXml.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatosTransformacion_CellValueChanged);
			// 
			// gcCampoTransXml
			// 
			this.gcCampoTransXml.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcCampoTransXml.AppearanceCell.Options.UseFont = true;
			this.gcCampoTransXml.Caption = "IdCampo";
			this.gcCampoTransXml.FieldName = "IdCampo";
			this.gcCampoTransXml.Name = "gcCampoTransXml";
			this.gcCampoTransXml.OptionsColumn.AllowEdit = false;
			this.gcCampoTransXml.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
			this.gcCampoTransXml.OptionsFilter.AllowFilter = false;
			// 
			// gcValorOriginalXml
			// 
			this.gcValorOriginalXml.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorOriginalXml.AppearanceCell.Options.UseFont = true;
			this.gcValorOriginalXml.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorOriginalXml.AppearanceHeader.Options.UseFont = true;
			this.gcValorOriginalXml.Caption = "Original value";
			this.gcValorOriginalXml.ColumnEdit = this.ritValorOriginalXml;
			this.gcValorOriginalXml.FieldName = "ValorOriginal";
			this.gcValorOriginalXml.Name = "gcValorOriginalXml";
			this.gcValorOriginalXml.OptionsFilter.AllowFilter = false;
			this.gcValorOriginalXml.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcValorOriginalXml.Visible = true;
			this.gcValorOriginalXml.VisibleIndex = 0;
			this.gcValorOriginalXml.Width = 110;
			// 
			// ritValorOriginalXml
			// 
			this.ritValorOriginalXml.AutoHeight = false;
			this.ritValorOriginalXml.MaxLength = 20;
			this.ritValorOriginalXml.Name = "ritValorOriginalXml";
			// 
			// gcValorTransformadoXml
			// 
			this.gcValorTransformadoXml.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorTransformadoXml.AppearanceCell.Options.UseFont = true;
			this.gcValorTransformadoXml.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorTransformadoXml.AppearanceHeader.Options.UseFont = true;
			this.gcValorTransformadoXml.Caption = "Transformed value";
			this.gcValorTransformadoXml.ColumnEdit = this.ritValorTransformadoComboXml;
			this.gcValorTransformadoXml.FieldName = "ValorTransformado";
			this.gcValorTransformadoXml.Name = "gcValorTransformadoXml";
			this.gcValorTransformadoXml.OptionsFilter.AllowFilter = false;
			this.gcValorTransformadoXml.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcValorTransformadoXml.Visible = true;
			this.gcValorTransformadoXml.VisibleIndex = 1;
			this.gcValorTransformadoXml.Width = 121;
			// 
			// ritValorTransformadoComboXml
			// 
			this.ritValorTransformadoComboXml.AutoHeight = false;
			this.ritValorTransformadoComboXml.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ritValorTransformadoComboXml.MaxLength = 20;
			this.ritValorTransformadoComboXml.Name = "ritValorTransformadoComboXml";
			this.ritValorTransformadoComboXml.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ritValorTransformado_EditValueChanging);
			// 
			// btnBajaCampoTransformacionXml
			// 
			this.btnBajaCampoTransformacionXml.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBajaCampoTransformacionXml.Enabled = false;
			this.btnBajaCampoTransformacionXml.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBajaCampoTransformacionXml.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoTransformacionXml.Image")));
			this.btnBajaCampoTransformacionXml.Location = new System.Drawing.Point(200, 57);
			this.btnBajaCampoTransformacionXml.Name = "btnBajaCampoTransformacionXml";
			this.btnBajaCampoTransformacionXml.Size = new System.Drawing.Size(45, 36);
			this.btnBajaCampoTransformacionXml.TabIndex = 280;
			this.btnBajaCampoTransformacionXml.UseVisualStyleBackColor = true;
			this.btnBajaCampoTransformacionXml.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnBajaCampoTransformacion_MouseMove);
			this.btnBajaCampoTransformacionXml.Click += new System.EventHandler(this.btnBajaCampoTransformacion_Click);
			// 
			// btnAltaCampoTransformacionXml
			// 
			this.btnAltaCampoTransformacionXml.Enabled = false;
			this.btnAltaCampoTransformacionXml.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTransformacionXml.Image")));
			this.btnAltaCampoTransformacionXml.Location = new System.Drawing.Point(151, 57);
			this.btnAltaCampoTransformacionXml.Name = "btnAltaCampoTransformacionXml";
			this.btnAltaCampoTransformacionXml.Size = new System.Drawing.Size(45, 36);
			this.btnAltaCampoTransformacionXml.TabIndex = 279;
			this.btnAltaCampoTransformacionXml.UseVisualStyleBackColor = true;
			this.btnAltaCampoTransformacionXml.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAltaCampoTransformacion_MouseMove);
			this.btnAltaCampoTransformacionXml.Click += new System.EventHandler(this.btnAltaCampoTransformacion_Click);
			// 
			// lblCampoTransformacionXml
			// 
			this.lblCampoTransformacionXml.AutoEllipsis = true;
			this.lblCampoTransformacionXml.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCampoTransformacionXml.ForeColor = System.Drawing.Color.DarkViolet;
			this.lblCampoTransformacionXml.Location = new System.Drawing.Point(11, 27);
			this.lblCampoTransformacionXml.Name = "lblCampoTransformacionXml";
			this.lblCampoTransformacionXml.Size = new System.Drawing.Size(236, 22);
			this.lblCampoTransformacionXml.TabIndex = 275;
			this.lblCampoTransformacionXml.Text = "Field";
			// 
			// grdDatosXml
			// 
			this.grdDatosXml.Location = new System.Drawing.Point(22, 52);
			this.grdDatosXml.LookAndFeel.SkinName = "Black";
			this.grdDatosXml.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatosXml.MainView = this.grvDatosXml;
			this.grdDatosXml.Name = "grdDatosXml";
			this.grdDatosXml.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricNameXml,
            this.ricTypeXml,
            this.ricGroupNumberXml,
            this.ricGroupXml,
            this.risLocationXml,
            this.risLenghtXml});
			this.grdDatosXml.Size = new System.Drawing.Size(711, 353);
			this.grdDatosXml.TabIndex = 331;
			this.grdDatosXml.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatosXml});
			// 
			// grvDatosXml
			// 
			this.grvDatosXml.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcNameXml,
            this.gcTypeXml,
            this.gcCampoXml,
            this.gcValorXml,
            this.gcGroupXml,
            this.gcInitialLocationXml,
            this.gcLenghtXml});
			this.grvDatosXml.GridControl = this.grdDatosXml;
			this.grvDatosXml.Name = "grvDatosXml";
			this.grvDatosXml.OptionsCustomization.AllowColumnMoving = false;
			this.grvDatosXml.OptionsCustomization.AllowFilter = false;
			this.grvDatosXml.OptionsCustomization.AllowGroup = false;
			this.grvDatosXml.OptionsCustomization.AllowQuickHideColumns = false;
			this.grvDatosXml.OptionsCustomization.AllowSort = false;
			this.grvDatosXml.OptionsMenu.EnableColumnMenu = false;
			this.grvDatosXml.OptionsMenu.EnableFooterMenu = false;
			this.grvDatosXml.OptionsMenu.EnableGroupPanelMenu = false;
			this.grvDatosXml.OptionsView.ShowGroupPanel = false;
			this.grvDatosXml.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvDatos_FocusedRowChanged);
			this.grvDatosXml.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grvDatos_ValidatingEditor);
			this.grvDatosXml.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatos_CellValueChanging);
			this.grvDatosXml.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvDatosXml_CustomDrawCell);
			this.grvDatosXml.GotFocus += new System.EventHandler(this.grvDatosXml_GotFocus);
			// 
			// gcNameXml
			// 
			this.gcNameXml.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
			this.gcNameXml.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcNameXml.AppearanceCell.Options.UseBackColor = true;
			this.gcNameXml.AppearanceCell.Options.UseFont = true;
			this.gcNameXml.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcNameXml.AppearanceHeader.Options.UseFont = true;
			this.gcNameXml.Caption = "Campo";
			this.gcNameXml.ColumnEdit = this.ricNameXml;
			this.gcNameXml.FieldName = "CampoTraducido";
			this.gcNameXml.Name = "gcNameXml";
			this.gcNameXml.Visible = true;
			this.gcNameXml.VisibleIndex = 4;
			this.gcNameXml.Width = 152;
			// 
			// ricNameXml
			// 
			this.ricNameXml.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ricNameXml.AppearanceDropDown.Options.UseFont = true;
			this.ricNameXml.AutoHeight = false;
			this.ricNameXml.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ricNameXml.Name = "ricNameXml";
			this.ricNameXml.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// gcTypeXml
			// 
			this.gcTypeXml.AppearanceCell.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.gcTypeXml.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcTypeXml.AppearanceCell.Options.UseBackColor = true;
			this.gcTypeXml.AppearanceCell.Options.UseFont = true;
			this.gcTypeXml.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcTypeXml.AppearanceHeader.Options.UseFont = true;
			this.gcTypeXml.Caption = "Tipo";
			this.gcTypeXml.ColumnEdit = this.ricTypeXml;
			this.gcTypeXml.FieldName = "TipoTraducido";
			this.gcTypeXml.Name = "gcTypeXml";
			this.gcTypeXml.Visible = true;
			this.gcTypeXml.VisibleIndex = 5;
			this.gcTypeXml.Width = 53;
			// 
			// ricTypeXml
			// 
			this.ricTypeXml.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ricTypeXml.AppearanceDropDown.Options.UseFont = true;
			this.ricTypeXml.AutoHeight = false;
			this.ricTypeXml.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ricTypeXml.Name = "ricTypeXml";
			this.ricTypeXml.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// gcCampoXml
			// 
			this.gcCampoXml.AppearanceCell.BackColor = System.Drawing.Color.DarkKhaki;
			this.gcCampoXml.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcCampoXml.AppearanceCell.Options.UseBackColor = true;
			this.gcCampoXml.AppearanceCell.Options.UseFont = true;
			this.gcCampoXml.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcCampoXml.AppearanceHeader.Options.UseFont = true;
			this.gcCampoXml.Caption = "Campo XML";
			this.gcCampoXml.FieldName = "CampoInicial";
			this.gcCampoXml.Name = "gcCampoXml";
			this.gcCampoXml.OptionsColumn.AllowEdit = false;
			this.gcCampoXml.Visible = true;
			this.gcCampoXml.VisibleIndex = 0;
			this.gcCampoXml.Width = 128;
			// 
			// gcValorXml
			// 
			this.gcValorXml.AppearanceCell.BackColor = System.Drawing.Color.DarkKhaki;
			this.gcValorXml.AppearanceCell.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorXml.AppearanceCell.Options.UseBackColor = true;
			this.gcValorXml.AppearanceCell.Options.UseFont = true;
			this.gcValorXml.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcValorXml.AppearanceHeader.Options.UseFont = true;
			this.gcValorXml.Caption = "Valor XML";
			this.gcValorXml.FieldName = "ValorXML";
			this.gcValorXml.Name = "gcValorXml";
			this.gcValorXml.OptionsColumn.AllowEdit = false;
			this.gcValorXml.Visible = true;
			this.gcValorXml.VisibleIndex = 1;
			this.gcValorXml.Width = 159;
			// 
			// gcGroupXml
			// 
			this.gcGroupXml.AppearanceCell.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.gcGroupXml.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcGroupXml.AppearanceCell.Options.UseBackColor = true;
			this.gcGroupXml.AppearanceCell.Options.UseFont = true;
			this.gcGroupXml.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcGroupXml.AppearanceHeader.Options.UseFont = true;
			this.gcGroupXml.Caption = "Group";
			this.gcGroupXml.ColumnEdit = this.ricGroupNumberXml;
			this.gcGroupXml.FieldName = "GrupoTraducido";
			this.gcGroupXml.Name = "gcGroupXml";
			this.gcGroupXml.Visible = true;
			this.gcGroupXml.VisibleIndex = 6;
			this.gcGroupXml.Width = 101;
			// 
			// ricGroupNumberXml
			// 
			this.ricGroupNumberXml.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ricGroupNumberXml.AppearanceDropDown.Options.UseFont = true;
			this.ricGroupNumberXml.AutoHeight = false;
			this.ricGroupNumberXml.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ricGroupNumberXml.Name = "ricGroupNumberXml";
			this.ricGroupNumberXml.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ricGroupNumberXml.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ricGroupNumber_EditValueChanging);
			// 
			// gcInitialLocationXml
			// 
			this.gcInitialLocationXml.AppearanceCell.BackColor = System.Drawing.Color.Gainsboro;
			this.gcInitialLocationXml.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcInitialLocationXml.AppearanceCell.Options.UseBackColor = true;
			this.gcInitialLocationXml.AppearanceCell.Options.UseFont = true;
			this.gcInitialLocationXml.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcInitialLocationXml.AppearanceHeader.Options.UseFont = true;
			this.gcInitialLocationXml.Caption = "Posición inicial";
			this.gcInitialLocationXml.ColumnEdit = this.risLocationXml;
			this.gcInitialLocationXml.FieldName = "PosicionInicialReal";
			this.gcInitialLocationXml.Name = "gcInitialLocationXml";
			this.gcInitialLocationXml.OptionsColumn.AllowEdit = false;
			this.gcInitialLocationXml.OptionsFilter.AllowFilter = false;
			this.gcInitialLocationXml.Visible = true;
			this.gcInitialLocationXml.VisibleIndex = 2;
			this.gcInitialLocationXml.Width = 50;
			// 
			// risLocationXml
			// 
			this.risLocationXml.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.risLocationXml.AutoHeight = false;
			this.risLocationXml.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.risLocationXml.IsFloatValue = false;
			this.risLocationXml.Mask.EditMask = "N00";
			this.risLocationXml.Name = "risLocationXml";
			this.risLocationXml.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.risLocation_EditValueChanging);
			// 
			// gcLenghtXml
			// 
			this.gcLenghtXml.AppearanceCell.BackColor = System.Drawing.Color.Gainsboro;
			this.gcLenghtXml.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcLenghtXml.AppearanceCell.Options.UseBackColor = true;
			this.gcLenghtXml.AppearanceCell.Options.UseFont = true;
			this.gcLenghtXml.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcLenghtXml.AppearanceHeader.Options.UseFont = true;
			this.gcLenghtXml.Caption = "Longitud";
			this.gcLenghtXml.ColumnEdit = this.risLenghtXml;
			this.gcLenghtXml.FieldName = "Longitud";
			this.gcLenghtXml.Name = "gcLenghtXml";
			this.gcLenghtXml.OptionsColumn.AllowEdit = false;
			this.gcLenghtXml.OptionsFilter.AllowFilter = false;
			this.gcLenghtXml.Visible = true;
			this.gcLenghtXml.VisibleIndex = 3;
			this.gcLenghtXml.Width = 47;
			// 
			// risLenghtXml
			// 
			this.risLenghtXml.AutoHeight = false;
			this.risLenghtXml.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.risLenghtXml.IsFloatValue = false;
			this.risLenghtXml.Mask.EditMask = "N00";
			this.risLenghtXml.Name = "risLenghtXml";
			this.risLenghtXml.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.risLenght_EditValueChanging);
			// 
			// ricGroupXml
			// 
			this.ricGroupXml.AutoHeight = false;
			this.ricGroupXml.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ricGroupXml.Name = "ricGroupXml";
			// 
			// btnAddCampoXml
			// 
			this.btnAddCampoXml.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddCampoXml.Image = global::DORROREL.Properties.Resources.table_sql_column_add1;
			this.btnAddCampoXml.Location = new System.Drawing.Point(22, 6);
			this.btnAddCampoXml.Name = "btnAddCampoXml";
			this.btnAddCampoXml.Size = new System.Drawing.Size(107, 40);
			this.btnAddCampoXml.TabIndex = 12;
			this.btnAddCampoXml.UseVisualStyleBackColor = true;
			this.btnAddCampoXml.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAddCampo_MouseMove);
			this.btnAddCampoXml.Click += new System.EventHandler(this.btnAddCampo_Click);
			// 
			// btnDeleteCampoXml
			// 
			this.btnDeleteCampoXml.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteCampoXml.Image = global::DORROREL.Properties.Resources.table_sql_column_delete1;
			this.btnDeleteCampoXml.Location = new System.Drawing.Point(134, 6);
			this.btnDeleteCampoXml.Name = "btnDeleteCampoXml";
			this.btnDeleteCampoXml.Size = new System.Drawing.Size(107, 40);
			this.btnDeleteCampoXml.TabIndex = 13;
			this.btnDeleteCampoXml.UseVisualStyleBackColor = true;
			this.btnDeleteCampoXml.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDeleteCampo_MouseMove);
			this.btnDeleteCampoXml.Click += new System.EventHandler(this.btnDeleteCampo_Click);
			// 
			// panelNivelNodo
			// 
			this.panelNivelNodo.Controls.Add(this.seNivelNodo);
			this.panelNivelNodo.Controls.Add(this.lblNivelNodo);
			this.panelNivelNodo.Location = new System.Drawing.Point(24, 154);
			this.panelNivelNodo.Name = "panelNivelNodo";
			this.panelNivelNodo.Size = new System.Drawing.Size(518, 36);
			this.panelNivelNodo.TabIndex = 362;
			// 
			// seNivelNodo
			// 
			this.seNivelNodo.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.seNivelNodo.Location = new System.Drawing.Point(247, 3);
			this.seNivelNodo.Name = "seNivelNodo";
			this.seNivelNodo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.seNivelNodo.Properties.Appearance.Options.UseFont = true;
			this.seNivelNodo.Properties.Appearance.Options.UseTextOptions = true;
			this.seNivelNodo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.seNivelNodo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seNivelNodo.Properties.IsFloatValue = false;
			this.seNivelNodo.Properties.LookAndFeel.SkinName = "Black";
			this.seNivelNodo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.seNivelNodo.Properties.Mask.EditMask = "N00";
			this.seNivelNodo.Size = new System.Drawing.Size(86, 28);
			this.seNivelNodo.TabIndex = 250;
			this.seNivelNodo.EditValueChanged += new System.EventHandler(this.seNivelNodo_EditValueChanged);
			this.seNivelNodo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seNivelNodo_EditValueChanging);
			// 
			// lblNivelNodo
			// 
			this.lblNivelNodo.AutoEllipsis = true;
			this.lblNivelNodo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNivelNodo.Location = new System.Drawing.Point(7, 6);
			this.lblNivelNodo.Name = "lblNivelNodo";
			this.lblNivelNodo.Size = new System.Drawing.Size(286, 21);
			this.lblNivelNodo.TabIndex = 251;
			this.lblNivelNodo.Text = "Nivel nodos a importar:";
			// 
			// chkFtp
			// 
			this.chkFtp.AutoSize = true;
			this.chkFtp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkFtp.Location = new System.Drawing.Point(899, 193);
			this.chkFtp.Name = "chkFtp";
			this.chkFtp.Size = new System.Drawing.Size(66, 26);
			this.chkFtp.TabIndex = 343;
			this.chkFtp.Text = "FTP";
			this.chkFtp.UseVisualStyleBackColor = true;
			this.chkFtp.CheckedChanged += new System.EventHandler(this.chkFtp_CheckedChanged);
			// 
			// txtFichero
			// 
			this.txtFichero.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtFichero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFichero.Location = new System.Drawing.Point(271, 192);
			this.txtFichero.MaxLength = 1000;
			this.txtFichero.Name = "txtFichero";
			this.txtFichero.ReadOnly = true;
			this.txtFichero.Size = new System.Drawing.Size(613, 29);
			this.txtFichero.TabIndex = 342;
			this.txtFichero.TextChanged += new System.EventHandler(this.txtFichero_TextChanged);
			// 
			// txtSitioFtp
			// 
			this.txtSitioFtp.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtSitioFtp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSitioFtp.Location = new System.Drawing.Point(443, 192);
			this.txtSitioFtp.MaxLength = 1000;
			this.txtSitioFtp.Name = "txtSitioFtp";
			this.txtSitioFtp.ReadOnly = true;
			this.txtSitioFtp.Size = new System.Drawing.Size(59, 29);
			this.txtSitioFtp.TabIndex = 353;
			this.txtSitioFtp.TextChanged += new System.EventHandler(this.txtSitioFtp_TextChanged);
			// 
			// txtDirectorioFtp
			// 
			this.txtDirectorioFtp.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtDirectorioFtp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDirectorioFtp.Location = new System.Drawing.Point(508, 192);
			this.txtDirectorioFtp.MaxLength = 1000;
			this.txtDirectorioFtp.Name = "txtDirectorioFtp";
			this.txtDirectorioFtp.ReadOnly = true;
			this.txtDirectorioFtp.Size = new System.Drawing.Size(56, 29);
			this.txtDirectorioFtp.TabIndex = 351;
			this.txtDirectorioFtp.TextChanged += new System.EventHandler(this.txtDirectorioFtp_TextChanged);
			// 
			// txtFicheroFtp
			// 
			this.txtFicheroFtp.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtFicheroFtp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFicheroFtp.Location = new System.Drawing.Point(570, 192);
			this.txtFicheroFtp.MaxLength = 1000;
			this.txtFicheroFtp.Name = "txtFicheroFtp";
			this.txtFicheroFtp.ReadOnly = true;
			this.txtFicheroFtp.Size = new System.Drawing.Size(52, 29);
			this.txtFicheroFtp.TabIndex = 350;
			this.txtFicheroFtp.TextChanged += new System.EventHandler(this.txtFicheroFtp_TextChanged);
			// 
			// txtFtp
			// 
			this.txtFtp.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtFtp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFtp.Location = new System.Drawing.Point(271, 192);
			this.txtFtp.MaxLength = 1000;
			this.txtFtp.Name = "txtFtp";
			this.txtFtp.ReadOnly = true;
			this.txtFtp.Size = new System.Drawing.Size(613, 29);
			this.txtFtp.TabIndex = 352;
			// 
			// formResizer
			// 
			this.formResizer.ControlExcluido = null;
			this.formResizer.FormRedimensionar = this;
			this.formResizer.RedondeoAltoFuente = false;
			this.formResizer.TamanioMinimoFuente = 5;
			this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "TIENDA2_24x24-32.png");
			this.imageList1.Images.SetKeyName(1, "BALANZA GIRADA_24x24-32.png");
			// 
			// lblFicheroProcesado
			// 
			this.lblFicheroProcesado.AutoEllipsis = true;
			this.lblFicheroProcesado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFicheroProcesado.Location = new System.Drawing.Point(31, 710);
			this.lblFicheroProcesado.Name = "lblFicheroProcesado";
			this.lblFicheroProcesado.Size = new System.Drawing.Size(234, 24);
			this.lblFicheroProcesado.TabIndex = 355;
			this.lblFicheroProcesado.Text = "Fichero procesado:";
			// 
			// txtCarpetaProcesado
			// 
			this.txtCarpetaProcesado.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtCarpetaProcesado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCarpetaProcesado.Location = new System.Drawing.Point(271, 708);
			this.txtCarpetaProcesado.MaxLength = 1000;
			this.txtCarpetaProcesado.Name = "txtCarpetaProcesado";
			this.txtCarpetaProcesado.ReadOnly = true;
			this.txtCarpetaProcesado.Size = new System.Drawing.Size(690, 29);
			this.txtCarpetaProcesado.TabIndex = 354;
			this.txtCarpetaProcesado.TextChanged += new System.EventHandler(this.txtCarpetaProcesado_TextChanged);
			// 
			// txtFicheroProcesado
			// 
			this.txtFicheroProcesado.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtFicheroProcesado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFicheroProcesado.Location = new System.Drawing.Point(271, 740);
			this.txtFicheroProcesado.MaxLength = 50;
			this.txtFicheroProcesado.Name = "txtFicheroProcesado";
			this.txtFicheroProcesado.ReadOnly = true;
			this.txtFicheroProcesado.Size = new System.Drawing.Size(263, 29);
			this.txtFicheroProcesado.TabIndex = 357;
			this.txtFicheroProcesado.TextChanged += new System.EventHandler(this.txtFicheroProcesado_TextChanged);
			// 
			// chkDefectoProcesado
			// 
			this.chkDefectoProcesado.AutoSize = true;
			this.chkDefectoProcesado.Checked = true;
			this.chkDefectoProcesado.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDefectoProcesado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkDefectoProcesado.Location = new System.Drawing.Point(559, 740);
			this.chkDefectoProcesado.Name = "chkDefectoProcesado";
			this.chkDefectoProcesado.Size = new System.Drawing.Size(100, 26);
			this.chkDefectoProcesado.TabIndex = 358;
			this.chkDefectoProcesado.Text = "Defecto";
			this.chkDefectoProcesado.UseVisualStyleBackColor = true;
			this.chkDefectoProcesado.CheckedChanged += new System.EventHandler(this.chkDefectoProcesado_CheckedChanged);
			// 
			// btnGuardarFichero
			// 
			this.btnGuardarFichero.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGuardarFichero.Image = global::DORROREL.Properties.Resources.Open;
			this.btnGuardarFichero.Location = new System.Drawing.Point(965, 706);
			this.btnGuardarFichero.Name = "btnGuardarFichero";
			this.btnGuardarFichero.Size = new System.Drawing.Size(32, 32);
			this.btnGuardarFichero.TabIndex = 359;
			this.btnGuardarFichero.UseVisualStyleBackColor = true;
			this.btnGuardarFichero.Click += new System.EventHandler(this.btnGuardarFichero_Click);
			// 
			// chkSeccionMasCodigo
			// 
			this.chkSeccionMasCodigo.AutoSize = true;
			this.chkSeccionMasCodigo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkSeccionMasCodigo.Location = new System.Drawing.Point(559, 228);
			this.chkSeccionMasCodigo.Name = "chkSeccionMasCodigo";
			this.chkSeccionMasCodigo.Size = new System.Drawing.Size(424, 26);
			this.chkSeccionMasCodigo.TabIndex = 360;
			this.chkSeccionMasCodigo.Text = "Código compuesto de sección más código";
			this.chkSeccionMasCodigo.UseVisualStyleBackColor = true;
			this.chkSeccionMasCodigo.CheckedChanged += new System.EventHandler(this.chkSeccionMasCodigo_CheckedChanged);
			// 
			// panelTipoOperacion
			// 
			this.panelTipoOperacion.Controls.Add(this.cboTipoOperacion);
			this.panelTipoOperacion.Controls.Add(this.lblTipoOperacion);
			this.panelTipoOperacion.Location = new System.Drawing.Point(547, 153);
			this.panelTipoOperacion.Name = "panelTipoOperacion";
			this.panelTipoOperacion.Size = new System.Drawing.Size(453, 36);
			this.panelTipoOperacion.TabIndex = 361;
			// 
			// panelImagen
			// 
			this.panelImagen.Controls.Add(this.gbImagenBalanza);
			this.panelImagen.Location = new System.Drawing.Point(7, 156);
			this.panelImagen.Name = "panelImagen";
			this.panelImagen.Size = new System.Drawing.Size(859, 517);
			this.panelImagen.TabIndex = 363;
			this.panelImagen.Visible = false;
			// 
			// gbImagenBalanza
			// 
			this.gbImagenBalanza.Controls.Add(this.btnDeleteBalanza);
			this.gbImagenBalanza.Controls.Add(this.grdDatosImagen);
			this.gbImagenBalanza.Controls.Add(this.btnAddBalanza);
			this.gbImagenBalanza.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbImagenBalanza.Location = new System.Drawing.Point(18, 11);
			this.gbImagenBalanza.Name = "gbImagenBalanza";
			this.gbImagenBalanza.Size = new System.Drawing.Size(828, 496);
			this.gbImagenBalanza.TabIndex = 341;
			this.gbImagenBalanza.TabStop = false;
			this.gbImagenBalanza.Text = "Imágenes por balanza";
			// 
			// btnDeleteBalanza
			// 
			this.btnDeleteBalanza.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteBalanza.Image = global::DORROREL.Properties.Resources.table_sql_column_delete1;
			this.btnDeleteBalanza.Location = new System.Drawing.Point(123, 34);
			this.btnDeleteBalanza.Name = "btnDeleteBalanza";
			this.btnDeleteBalanza.Size = new System.Drawing.Size(107, 40);
			this.btnDeleteBalanza.TabIndex = 336;
			this.btnDeleteBalanza.UseVisualStyleBackColor = true;
			this.btnDeleteBalanza.Click += new System.EventHandler(this.btnDeleteBalanza_Click);
			// 
			// grdDatosImagen
			// 
			this.grdDatosImagen.Location = new System.Drawing.Point(10, 80);
			this.grdDatosImagen.LookAndFeel.SkinName = "Black";
			this.grdDatosImagen.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatosImagen.MainView = this.grvDatosImagen;
			this.grdDatosImagen.Name = "grdDatosImagen";
			this.grdDatosImagen.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riBalanza,
            this.riTipoImagen,
            this.riPathImagen,
            this.riReadOnly});
			this.grdDatosImagen.Size = new System.Drawing.Size(818, 401);
			this.grdDatosImagen.TabIndex = 334;
			this.grdDatosImagen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatosImagen});
			// 
			// grvDatosImagen
			// 
			this.grvDatosImagen.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcBalanza,
            this.gcDirMaestra,
            this.gcIdTienda,
            this.gcPath,
            this.gcTextoTipoImagen,
            this.gcIdTipoImagen});
			this.grvDatosImagen.GridControl = this.grdDatosImagen;
			this.grvDatosImagen.Name = "grvDatosImagen";
			this.grvDatosImagen.OptionsCustomization.AllowColumnMoving = false;
			this.grvDatosImagen.OptionsCustomization.AllowFilter = false;
			this.grvDatosImagen.OptionsCustomization.AllowGroup = false;
			this.grvDatosImagen.OptionsCustomization.AllowQuickHideColumns = false;
			this.grvDatosImagen.OptionsView.ShowGroupPanel = false;
			this.grvDatosImagen.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatosImagen_CellValueChanging);
			// 
			// gcBalanza
			// 
			this.gcBalanza.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcBalanza.AppearanceCell.Options.UseFont = true;
			this.gcBalanza.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcBalanza.AppearanceHeader.Options.UseFont = true;
			this.gcBalanza.Caption = "Balanza";
			this.gcBalanza.ColumnEdit = this.riBalanza;
			this.gcBalanza.FieldName = "NombreBalanza";
			this.gcBalanza.Name = "gcBalanza";
			this.gcBalanza.Visible = true;
			this.gcBalanza.VisibleIndex = 0;
			this.gcBalanza.Width = 188;
			// 
			// riBalanza
			// 
			this.riBalanza.AutoHeight = false;
			this.riBalanza.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.riBalanza.Name = "riBalanza";
			this.riBalanza.PopupFormMinSize = new System.Drawing.Size(700, 0);
			this.riBalanza.View = this.rivBalanza;
			// 
			// rivBalanza
			// 
			this.rivBalanza.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcNombreBalanza,
            this.gcDirMaestraBalanza,
            this.gcDirIPBalanza,
            this.gcPuertoTxBalanza,
            this.gcPuertoRxBalanza,
            this.gcModeloBalanza,
            this.gcDisplayBalanza,
            this.gcTiendaBalanza});
			this.rivBalanza.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.rivBalanza.Name = "rivBalanza";
			this.rivBalanza.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.rivBalanza.OptionsCustomization.AllowColumnMoving = false;
			this.rivBalanza.OptionsCustomization.AllowGroup = false;
			this.rivBalanza.OptionsCustomization.AllowQuickHideColumns = false;
			this.rivBalanza.OptionsMenu.EnableColumnMenu = false;
			this.rivBalanza.OptionsMenu.EnableGroupPanelMenu = false;
			this.rivBalanza.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.rivBalanza.OptionsView.ShowGroupPanel = false;
			// 
			// gcNombreBalanza
			// 
			this.gcNombreBalanza.AppearanceCell.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcNombreBalanza.AppearanceCell.Options.UseFont = true;
			this.gcNombreBalanza.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcNombreBalanza.AppearanceHeader.Options.UseFont = true;
			this.gcNombreBalanza.Caption = "Nombre";
			this.gcNombreBalanza.FieldName = "Nombre";
			this.gcNombreBalanza.Name = "gcNombreBalanza";
			this.gcNombreBalanza.Visible = true;
			this.gcNombreBalanza.VisibleIndex = 0;
			this.gcNombreBalanza.Width = 1000;
			// 
			// gcDirMaestraBalanza
			// 
			this.gcDirMaestraBalanza.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcDirMaestraBalanza.AppearanceCell.Options.UseFont = true;
			this.gcDirMaestraBalanza.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcDirMaestraBalanza.AppearanceHeader.Options.UseFont = true;
			this.gcDirMaestraBalanza.Caption = "Dir. maestra";
			this.gcDirMaestraBalanza.FieldName = "DireccionLogica";
			this.gcDirMaestraBalanza.Name = "gcDirMaestraBalanza";
			this.gcDirMaestraBalanza.Visible = true;
			this.gcDirMaestraBalanza.VisibleIndex = 1;
			this.gcDirMaestraBalanza.Width = 1000;
			// 
			// gcDirIPBalanza
			// 
			this.gcDirIPBalanza.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcDirIPBalanza.AppearanceCell.Options.UseFont = true;
			this.gcDirIPBalanza.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcDirIPBalanza.AppearanceHeader.Options.UseFont = true;
			this.gcDirIPBalanza.Caption = "Dir. IP";
			this.gcDirIPBalanza.FieldName = "Dir_IP_Publica";
			this.gcDirIPBalanza.Name = "gcDirIPBalanza";
			this.gcDirIPBalanza.Visible = true;
			this.gcDirIPBalanza.VisibleIndex = 2;
			this.gcDirIPBalanza.Width = 1000;
			// 
			// gcPuertoTxBalanza
			// 
			this.gcPuertoTxBalanza.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcPuertoTxBalanza.AppearanceCell.Options.UseFont = true;
			this.gcPuertoTxBalanza.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcPuertoTxBalanza.AppearanceHeader.Options.UseFont = true;
			this.gcPuertoTxBalanza.Caption = "Puerto Tx";
			this.gcPuertoTxBalanza.FieldName = "PuertoEnvio_Tx";
			this.gcPuertoTxBalanza.Name = "gcPuertoTxBalanza";
			this.gcPuertoTxBalanza.Visible = true;
			this.gcPuertoTxBalanza.VisibleIndex = 3;
			this.gcPuertoTxBalanza.Width = 1000;
			// 
			// gcPuertoRxBalanza
			// 
			this.gcPuertoRxBalanza.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcPuertoRxBalanza.AppearanceCell.Options.UseFont = true;
			this.gcPuertoRxBalanza.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcPuertoRxBalanza.AppearanceHeader.Options.UseFont = true;
			this.gcPuertoRxBalanza.Caption = "Puerto Rx";
			this.gcPuertoRxBalanza.FieldName = "PuertoRecepcion_Rx";
			this.gcPuertoRxBalanza.Name = "gcPuertoRxBalanza";
			this.gcPuertoRxBalanza.Visible = true;
			this.gcPuertoRxBalanza.VisibleIndex = 4;
			this.gcPuertoRxBalanza.Width = 1000;
			// 
			// gcModeloBalanza
			// 
			this.gcModeloBalanza.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcModeloBalanza.AppearanceCell.Options.UseFont = true;
			this.gcModeloBalanza.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcModeloBalanza.AppearanceHeader.Options.UseFont = true;
			this.gcModeloBalanza.Caption = "Modelo";
			this.gcModeloBalanza.FieldName = "BalanzaTradicional";
			this.gcModeloBalanza.Name = "gcModeloBalanza";
			this.gcModeloBalanza.Visible = true;
			this.gcModeloBalanza.VisibleIndex = 5;
			this.gcModeloBalanza.Width = 1000;
			// 
			// gcDisplayBalanza
			// 
			this.gcDisplayBalanza.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcDisplayBalanza.AppearanceCell.Options.UseFont = true;
			this.gcDisplayBalanza.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcDisplayBalanza.AppearanceHeader.Options.UseFont = true;
			this.gcDisplayBalanza.Caption = "Display";
			this.gcDisplayBalanza.FieldName = "TipoDisplay";
			this.gcDisplayBalanza.Name = "gcDisplayBalanza";
			this.gcDisplayBalanza.Visible = true;
			this.gcDisplayBalanza.VisibleIndex = 6;
			this.gcDisplayBalanza.Width = 1000;
			// 
			// gcTiendaBalanza
			// 
			this.gcTiendaBalanza.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcTiendaBalanza.AppearanceCell.Options.UseFont = true;
			this.gcTiendaBalanza.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcTiendaBalanza.AppearanceHeader.Options.UseFont = true;
			this.gcTiendaBalanza.Caption = "Tienda";
			this.gcTiendaBalanza.FieldName = "IdTienda";
			this.gcTiendaBalanza.Name = "gcTiendaBalanza";
			this.gcTiendaBalanza.Visible = true;
			this.gcTiendaBalanza.VisibleIndex = 7;
			this.gcTiendaBalanza.Width = 1000;
			// 
			// gcDirMaestra
			// 
			this.gcDirMaestra.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.gcDirMaestra.AppearanceCell.Options.UseFont = true;
			this.gcDirMaestra.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcDirMaestra.AppearanceHeader.Options.UseFont = true;
			this.gcDirMaestra.Caption = "Dir. Maestra";
			this.gcDirMaestra.ColumnEdit = this.riReadOnly;
			this.gcDirMaestra.FieldName = "DireccionLogica";
			this.gcDirMaestra.Name = "gcDirMaestra";
			this.gcDirMaestra.Visible = true;
			this.gcDirMaestra.VisibleIndex = 1;
			this.gcDirMaestra.Width = 86;
			// 
			// riReadOnly
			// 
			this.riReadOnly.AutoHeight = false;
			this.riReadOnly.Name = "riReadOnly";
			this.riReadOnly.ReadOnly = true;
			// 
			// gcIdTienda
			// 
			this.gcIdTienda.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.gcIdTienda.AppearanceCell.Options.UseFont = true;
			this.gcIdTienda.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcIdTienda.AppearanceHeader.Options.UseFont = true;
			this.gcIdTienda.Caption = "Tienda";
			this.gcIdTienda.ColumnEdit = this.riReadOnly;
			this.gcIdTienda.FieldName = "IdTienda";
			this.gcIdTienda.Name = "gcIdTienda";
			this.gcIdTienda.Visible = true;
			this.gcIdTienda.VisibleIndex = 2;
			this.gcIdTienda.Width = 71;
			// 
			// gcPath
			// 
			this.gcPath.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcPath.AppearanceCell.Options.UseFont = true;
			this.gcPath.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcPath.AppearanceHeader.Options.UseFont = true;
			this.gcPath.Caption = "Path";
			this.gcPath.ColumnEdit = this.riPathImagen;
			this.gcPath.FieldName = "PathImagen";
			this.gcPath.Name = "gcPath";
			this.gcPath.Visible = true;
			this.gcPath.VisibleIndex = 3;
			this.gcPath.Width = 404;
			// 
			// riPathImagen
			// 
			this.riPathImagen.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.riPathImagen.AppearanceDropDown.Options.UseFont = true;
			this.riPathImagen.AppearanceFocused.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.riPathImagen.AppearanceFocused.Options.UseFont = true;
			this.riPathImagen.AutoHeight = false;
			this.riPathImagen.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.riPathImagen.Name = "riPathImagen";
			this.riPathImagen.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riPathImagen_ButtonClick);
			// 
			// gcTextoTipoImagen
			// 
			this.gcTextoTipoImagen.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcTextoTipoImagen.AppearanceCell.Options.UseFont = true;
			this.gcTextoTipoImagen.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcTextoTipoImagen.AppearanceHeader.Options.UseFont = true;
			this.gcTextoTipoImagen.Caption = "Tipo imagen";
			this.gcTextoTipoImagen.ColumnEdit = this.riTipoImagen;
			this.gcTextoTipoImagen.FieldName = "TextoTipoImagen";
			this.gcTextoTipoImagen.Name = "gcTextoTipoImagen";
			this.gcTextoTipoImagen.Visible = true;
			this.gcTextoTipoImagen.VisibleIndex = 4;
			this.gcTextoTipoImagen.Width = 191;
			// 
			// riTipoImagen
			// 
			this.riTipoImagen.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.riTipoImagen.Appearance.Options.UseFont = true;
			this.riTipoImagen.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.riTipoImagen.AppearanceDropDown.Options.UseFont = true;
			this.riTipoImagen.AutoHeight = false;
			this.riTipoImagen.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.riTipoImagen.Name = "riTipoImagen";
			this.riTipoImagen.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// gcIdTipoImagen
			// 
			this.gcIdTipoImagen.Caption = "IdTipoImagen";
			this.gcIdTipoImagen.FieldName = "TipoImagen";
			this.gcIdTipoImagen.Name = "gcIdTipoImagen";
			// 
			// btnAddBalanza
			// 
			this.btnAddBalanza.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddBalanza.Image = global::DORROREL.Properties.Resources.table_sql_column_add1;
			this.btnAddBalanza.Location = new System.Drawing.Point(10, 34);
			this.btnAddBalanza.Name = "btnAddBalanza";
			this.btnAddBalanza.Size = new System.Drawing.Size(107, 40);
			this.btnAddBalanza.TabIndex = 335;
			this.btnAddBalanza.UseVisualStyleBackColor = true;
			this.btnAddBalanza.Click += new System.EventHandler(this.btnAddBalanza_Click);
			// 
			// panelImagenArticulo
			// 
			this.panelImagenArticulo.Controls.Add(this.lvwImagenes);
			this.panelImagenArticulo.Controls.Add(this.lblCarpetaImagen);
			this.panelImagenArticulo.Controls.Add(this.btnCargarCarpeta);
			this.panelImagenArticulo.Controls.Add(this.txtCarpetaImagen);
			this.panelImagenArticulo.Controls.Add(this.cboTipoImagen);
			this.panelImagenArticulo.Controls.Add(this.lblTipoImagen);
			this.panelImagenArticulo.Location = new System.Drawing.Point(6, 153);
			this.panelImagenArticulo.Name = "panelImagenArticulo";
			this.panelImagenArticulo.Size = new System.Drawing.Size(1009, 515);
			this.panelImagenArticulo.TabIndex = 364;
			// 
			// lvwImagenes
			// 
			this.lvwImagenes.Location = new System.Drawing.Point(30, 73);
			this.lvwImagenes.Name = "lvwImagenes";
			this.lvwImagenes.Size = new System.Drawing.Size(961, 442);
			this.lvwImagenes.TabIndex = 349;
			this.lvwImagenes.UseCompatibleStateImageBehavior = false;
			// 
			// lblCarpetaImagen
			// 
			this.lblCarpetaImagen.AutoEllipsis = true;
			this.lblCarpetaImagen.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCarpetaImagen.Location = new System.Drawing.Point(25, 41);
			this.lblCarpetaImagen.Name = "lblCarpetaImagen";
			this.lblCarpetaImagen.Size = new System.Drawing.Size(234, 24);
			this.lblCarpetaImagen.TabIndex = 348;
			this.lblCarpetaImagen.Text = "Carpeta importación:";
			// 
			// btnCargarCarpeta
			// 
			this.btnCargarCarpeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCargarCarpeta.Image = ((System.Drawing.Image)(resources.GetObject("btnCargarCarpeta.Image")));
			this.btnCargarCarpeta.Location = new System.Drawing.Point(958, 37);
			this.btnCargarCarpeta.Name = "btnCargarCarpeta";
			this.btnCargarCarpeta.Size = new System.Drawing.Size(32, 32);
			this.btnCargarCarpeta.TabIndex = 347;
			this.btnCargarCarpeta.UseVisualStyleBackColor = true;
			this.btnCargarCarpeta.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCargarCarpeta_MouseMove);
			this.btnCargarCarpeta.Click += new System.EventHandler(this.btnCargarCarpeta_Click);
			// 
			// txtCarpetaImagen
			// 
			this.txtCarpetaImagen.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtCarpetaImagen.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCarpetaImagen.Location = new System.Drawing.Point(265, 39);
			this.txtCarpetaImagen.MaxLength = 1000;
			this.txtCarpetaImagen.Name = "txtCarpetaImagen";
			this.txtCarpetaImagen.ReadOnly = true;
			this.txtCarpetaImagen.Size = new System.Drawing.Size(685, 29);
			this.txtCarpetaImagen.TabIndex = 346;
			// 
			// cboTipoImagen
			// 
			this.cboTipoImagen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTipoImagen.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboTipoImagen.FormattingEnabled = true;
			this.cboTipoImagen.Location = new System.Drawing.Point(265, 3);
			this.cboTipoImagen.Name = "cboTipoImagen";
			this.cboTipoImagen.Size = new System.Drawing.Size(685, 30);
			this.cboTipoImagen.TabIndex = 340;
			this.cboTipoImagen.SelectedIndexChanged += new System.EventHandler(this.cboTipoImagen_SelectedIndexChanged);
			// 
			// lblTipoImagen
			// 
			this.lblTipoImagen.AutoEllipsis = true;
			this.lblTipoImagen.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipoImagen.Location = new System.Drawing.Point(25, 7);
			this.lblTipoImagen.Name = "lblTipoImagen";
			this.lblTipoImagen.Size = new System.Drawing.Size(250, 23);
			this.lblTipoImagen.TabIndex = 341;
			this.lblTipoImagen.Text = "Nombre imagen:";
			// 
			// FrmImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(1022, 798);
			this.Controls.Add(this.txtFicheroRegular);
			this.Controls.Add(this.lblNombreFicheroComodin);
			this.Controls.Add(this.chkSeccionMasCodigo);
			this.Controls.Add(this.btnGuardarFichero);
			this.Controls.Add(this.chkDefectoProcesado);
			this.Controls.Add(this.txtFicheroProcesado);
			this.Controls.Add(this.lblFicheroProcesado);
			this.Controls.Add(this.txtCarpetaProcesado);
			this.Controls.Add(this.chkActivo);
			this.Controls.Add(this.panelTipoOperacion);
			this.Controls.Add(this.lblFichero);
			this.Controls.Add(this.panelLineaInicial);
			this.Controls.Add(this.cboTipoFichero);
			this.Controls.Add(this.lblTipoFichero);
			this.Controls.Add(this.chkFtp);
			this.Controls.Add(this.txtNombreImportacion);
			this.Controls.Add(this.lblDescripcion);
			this.Controls.Add(this.btnCargarFichero);
			this.Controls.Add(this.txtIdImportacion);
			this.Controls.Add(this.lblIdImportacion);
			this.Controls.Add(this.txtFichero);
			this.Controls.Add(this.txtSitioFtp);
			this.Controls.Add(this.txtDirectorioFtp);
			this.Controls.Add(this.txtFicheroFtp);
			this.Controls.Add(this.txtFtp);
			this.Controls.Add(this.panelSeparador);
			this.Controls.Add(this.panelNivelNodo);
			this.Controls.Add(this.panelCampos);
			this.Controls.Add(this.panelImagenArticulo);
			this.Controls.Add(this.panelImagen);
			this.Controls.Add(this.panelXml);
			this.Name = "FrmImport";
			this.Shown += new System.EventHandler(this.FrmImport_Shown);
			this.Controls.SetChildIndex(this.panelXml, 0);
			this.Controls.SetChildIndex(this.panelImagen, 0);
			this.Controls.SetChildIndex(this.panelImagenArticulo, 0);
			this.Controls.SetChildIndex(this.panelCampos, 0);
			this.Controls.SetChildIndex(this.panelNivelNodo, 0);
			this.Controls.SetChildIndex(this.panelSeparador, 0);
			this.Controls.SetChildIndex(this.txtFtp, 0);
			this.Controls.SetChildIndex(this.txtFicheroFtp, 0);
			this.Controls.SetChildIndex(this.txtDirectorioFtp, 0);
			this.Controls.SetChildIndex(this.txtSitioFtp, 0);
			this.Controls.SetChildIndex(this.txtFichero, 0);
			this.Controls.SetChildIndex(this.lblIdImportacion, 0);
			this.Controls.SetChildIndex(this.txtIdImportacion, 0);
			this.Controls.SetChildIndex(this.btnCargarFichero, 0);
			this.Controls.SetChildIndex(this.lblDescripcion, 0);
			this.Controls.SetChildIndex(this.txtNombreImportacion, 0);
			this.Controls.SetChildIndex(this.chkFtp, 0);
			this.Controls.SetChildIndex(this.lblTipoFichero, 0);
			this.Controls.SetChildIndex(this.cboTipoFichero, 0);
			this.Controls.SetChildIndex(this.panelLineaInicial, 0);
			this.Controls.SetChildIndex(this.lblFichero, 0);
			this.Controls.SetChildIndex(this.panelTipoOperacion, 0);
			this.Controls.SetChildIndex(this.chkActivo, 0);
			this.Controls.SetChildIndex(this.txtCarpetaProcesado, 0);
			this.Controls.SetChildIndex(this.lblFicheroProcesado, 0);
			this.Controls.SetChildIndex(this.txtFicheroProcesado, 0);
			this.Controls.SetChildIndex(this.chkDefectoProcesado, 0);
			this.Controls.SetChildIndex(this.btnGuardarFichero, 0);
			this.Controls.SetChildIndex(this.chkSeccionMasCodigo, 0);
			// This form places the base buttons on itself, not on panelForm.
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.panelOperacion, this.lblOperacionRegistro, this.btnDown, this.btnClose, this.btnUp, this.btnAceptar, this.panelOcultar });
			this.panelForm.Visible = false;
			this.Controls.SetChildIndex(this.panelOperacion, 0);
			this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
			this.Controls.SetChildIndex(this.btnDown, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnUp, 0);
			this.Controls.SetChildIndex(this.btnAceptar, 0);
			this.Controls.SetChildIndex(this.lblTitulo, 0);
			this.Controls.SetChildIndex(this.panelOcultar, 0);
			this.Controls.SetChildIndex(this.lblNombreFicheroComodin, 0);
			this.Controls.SetChildIndex(this.txtFicheroRegular, 0);
			this.panelOperacion.ResumeLayout(false);
			this.panelOperacion.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.panelSeparador.ResumeLayout(false);
			this.panelSeparador.PerformLayout();
			this.panelLineaInicial.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.seLineaInicial.Properties)).EndInit();
			this.panelCampos.ResumeLayout(false);
			this.panelCampos.PerformLayout();
			this.pnlBotones.ResumeLayout(false);
			this.panelFile.ResumeLayout(false);
			this.panelGrid.ResumeLayout(false);
			this.gTransformaciones.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ritValorOriginal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ritValorTransformadoCombo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.risLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_gcInitialLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.risLenght)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_gcLenght)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_gcName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_gcType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricListaGrupos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricLenghtCode)).EndInit();
			this.panelXml.ResumeLayout(false);
			this.gTransformacionesXml.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformacionXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformacionXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ritValorOriginalXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ritValorTransformadoComboXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDatosXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatosXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricNameXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricTypeXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricGroupNumberXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.risLocationXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.risLenghtXml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricGroupXml)).EndInit();
			this.panelNivelNodo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.seNivelNodo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
			this.panelTipoOperacion.ResumeLayout(false);
			this.panelImagen.ResumeLayout(false);
			this.gbImagenBalanza.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdDatosImagen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatosImagen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riBalanza)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rivBalanza)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riReadOnly)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riPathImagen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riTipoImagen)).EndInit();
			this.panelImagenArticulo.ResumeLayout(false);
			this.panelImagenArticulo.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
