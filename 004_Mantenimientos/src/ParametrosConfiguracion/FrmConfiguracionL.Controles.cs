/*
 * Lays out a 30-character configuration name above eight option tabs, wiring numeric key filters
 * and change handlers.
 */
using System;
using System.Windows.Forms;

namespace Mantenimientos.ParametrosConfiguracion
{
	/// <summary>
	/// Summary description for frmConfiguracionL.
	/// </summary>
	public partial class FrmConfiguracionL : SolmeZo.frmHijoDetalle
	{
        /// <summary>
        /// Layout stays suspended until every child is added, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfiguracionL));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblNombreConfiguracion = new System.Windows.Forms.Label();
            this.txtNombreConfiguracion = new System.Windows.Forms.TextBox();
            this.tab8_Datos = new System.Windows.Forms.TabPage();
            this.grbSellos = new System.Windows.Forms.GroupBox();
            this.txtDiasSinActividad = new System.Windows.Forms.TextBox();
            this.lblDiasSinActividad = new System.Windows.Forms.Label();
            this.txtPuntosBonoRegalo = new System.Windows.Forms.TextBox();
            this.lblPuntosBonoRegalo = new System.Windows.Forms.Label();
            this.txtCodigoSello = new System.Windows.Forms.TextBox();
            this.lblCodigoSello = new System.Windows.Forms.Label();
            this.txtNombreSello = new System.Windows.Forms.TextBox();
            this.lblNombreSello = new System.Windows.Forms.Label();
            this.txtPrecioReferencia = new DevExpress.XtraEditors.TextEdit();
            this.txtPrecioSello = new DevExpress.XtraEditors.TextEdit();
            this.lblPrecioSello = new System.Windows.Forms.Label();
            this.lblPrecioReferencia = new System.Windows.Forms.Label();
            this.grbPuntosFidelidad = new System.Windows.Forms.GroupBox();
            this.btnTrazabilidad = new System.Windows.Forms.Button();
            this.txtTextosPuntosFidelid = new System.Windows.Forms.TextBox();
            this.txtCantidadPuntosFidelid = new System.Windows.Forms.TextBox();
            this.lblCantidadPuntosFidelid = new System.Windows.Forms.Label();
            this.lblTextosPuntosFidelid = new System.Windows.Forms.Label();
            this.grbGrupoMayoristas = new System.Windows.Forms.GroupBox();
            this.txeLimiteMayoristas = new DevExpress.XtraEditors.TextEdit();
            this.txtGrupo = new System.Windows.Forms.TextBox();
            this.lblGrupo = new System.Windows.Forms.Label();
            this.lblLimiteMayoristas = new System.Windows.Forms.Label();
            this.tab7_Varios = new System.Windows.Forms.TabPage();
            this.gConfiguracionVarios = new System.Windows.Forms.GroupBox();
            this.txtClaseDefecto = new System.Windows.Forms.TextBox();
            this.txtTrazabilidadGenerica = new System.Windows.Forms.TextBox();
            this.txtCifrasCodigo = new System.Windows.Forms.TextBox();
            this.lblClaseDefecto = new System.Windows.Forms.Label();
            this.lblTrazabilidadGenerica = new System.Windows.Forms.Label();
            this.cboTempCodigoArticulo = new System.Windows.Forms.ComboBox();
            this.cboModoAuto = new System.Windows.Forms.ComboBox();
            this.cboIncrementoPrecio = new System.Windows.Forms.ComboBox();
            this.lblTempCodigoArticulo = new System.Windows.Forms.Label();
            this.lblModoAuto = new System.Windows.Forms.Label();
            this.lblIncrementoPrecio = new System.Windows.Forms.Label();
            this.cboControlCajon = new System.Windows.Forms.ComboBox();
            this.cboPublicidad = new System.Windows.Forms.ComboBox();
            this.cboCaducidad = new System.Windows.Forms.ComboBox();
            this.cboUnidadesx1000 = new System.Windows.Forms.ComboBox();
            this.lblUnidadesx1000 = new System.Windows.Forms.Label();
            this.lblControlCajon = new System.Windows.Forms.Label();
            this.lblCifrasCodigo = new System.Windows.Forms.Label();
            this.lblPublicidad = new System.Windows.Forms.Label();
            this.lblCaducidad = new System.Windows.Forms.Label();
            this.tab6_EAN = new System.Windows.Forms.TabPage();
            this.gConfiguracionEAN = new System.Windows.Forms.GroupBox();
            this.cboCheksum = new System.Windows.Forms.ComboBox();
            this.gLetrasSustitutivas = new System.Windows.Forms.GroupBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.grdDatos = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCODE25 = new System.Windows.Forms.TextBox();
            this.txtEAN81 = new System.Windows.Forms.TextBox();
            this.txtEAN80 = new System.Windows.Forms.TextBox();
            this.lblChecksum = new System.Windows.Forms.Label();
            this.lblCode25 = new System.Windows.Forms.Label();
            this.lblEAN81 = new System.Windows.Forms.Label();
            this.cboFtoEAN13Ticket = new System.Windows.Forms.ComboBox();
            this.cboLineaInterpretacion = new System.Windows.Forms.ComboBox();
            this.cboCodBarras = new System.Windows.Forms.ComboBox();
            this.lblCodBarras = new System.Windows.Forms.Label();
            this.lblEAN80 = new System.Windows.Forms.Label();
            this.lblFtoEAN13 = new System.Windows.Forms.Label();
            this.lblLineaInterpretacion = new System.Windows.Forms.Label();
            this.tab5_Impresion = new System.Windows.Forms.TabPage();
            this.gConfiguracionImpresion = new System.Windows.Forms.GroupBox();
            this.txtTalonCaja2 = new System.Windows.Forms.TextBox();
            this.cboCodBarrasSeccTalon = new System.Windows.Forms.ComboBox();
            this.lblCodBarrasSeccTalon = new System.Windows.Forms.Label();
            this.cboDosModosPago = new System.Windows.Forms.ComboBox();
            this.cboReaperturaTicket = new System.Windows.Forms.ComboBox();
            this.cboCopiaTicket = new System.Windows.Forms.ComboBox();
            this.cboTalonCaja = new System.Windows.Forms.ComboBox();
            this.lblTalonCaja = new System.Windows.Forms.Label();
            this.lblDosModosPago = new System.Windows.Forms.Label();
            this.lblTalonCaja2 = new System.Windows.Forms.Label();
            this.lblReaperturaTicket = new System.Windows.Forms.Label();
            this.lblCopiaTicket = new System.Windows.Forms.Label();
            this.tab4_Etiqueta = new System.Windows.Forms.TabPage();
            this.gConfiguracionEtiqueta = new System.Windows.Forms.GroupBox();
            this.cboPapelAdhesivo = new System.Windows.Forms.ComboBox();
            this.lblPapelAdhesivo = new System.Windows.Forms.Label();
            this.cboTextoGeneral = new System.Windows.Forms.ComboBox();
            this.lblTextoGeneral = new System.Windows.Forms.Label();
            this.cboAcumularEtiquetaje = new System.Windows.Forms.ComboBox();
            this.cboCentrarTextos = new System.Windows.Forms.ComboBox();
            this.cboEtiquetaPorPesada = new System.Windows.Forms.ComboBox();
            this.cboPesajeAutomatico = new System.Windows.Forms.ComboBox();
            this.cboUnArticulo = new System.Windows.Forms.ComboBox();
            this.lblUnArticulo = new System.Windows.Forms.Label();
            this.lblAcumularEtiquetaje = new System.Windows.Forms.Label();
            this.lblPesajeAutomatico = new System.Windows.Forms.Label();
            this.lblCentrarTextos = new System.Windows.Forms.Label();
            this.lblEtiquetaPorPesada = new System.Windows.Forms.Label();
            this.tab3_Ticket = new System.Windows.Forms.TabPage();
            this.gConfiguracionTicket = new System.Windows.Forms.GroupBox();
            this.cboRedondeoTicket = new System.Windows.Forms.ComboBox();
            this.cboLineasAnuladas = new System.Windows.Forms.ComboBox();
            this.lblRedondeoTicket = new System.Windows.Forms.Label();
            this.lblLineasAnuladas = new System.Windows.Forms.Label();
            this.cboTipoTicketEtiqueta = new System.Windows.Forms.ComboBox();
            this.cboIVATicket = new System.Windows.Forms.ComboBox();
            this.cboDescuentoLinea = new System.Windows.Forms.ComboBox();
            this.lblTipoTicketEtiqueta = new System.Windows.Forms.Label();
            this.lblIVATicket = new System.Windows.Forms.Label();
            this.lblDescuentoLinea = new System.Windows.Forms.Label();
            this.cboDescuentoEnTotal = new System.Windows.Forms.ComboBox();
            this.cboTaraTicket = new System.Windows.Forms.ComboBox();
            this.cboCodigoTicket = new System.Windows.Forms.ComboBox();
            this.cboNumeroCliente = new System.Windows.Forms.ComboBox();
            this.cboCalculoCambio = new System.Windows.Forms.ComboBox();
            this.lblCalculoCambio = new System.Windows.Forms.Label();
            this.lblDescuentoEnTotal = new System.Windows.Forms.Label();
            this.lblNumeroCliente = new System.Windows.Forms.Label();
            this.lblTaraTicket = new System.Windows.Forms.Label();
            this.lblCodigoTicket = new System.Windows.Forms.Label();
            this.tab2_Teclado = new System.Windows.Forms.TabPage();
            this.gConfiguracionTeclado = new System.Windows.Forms.GroupBox();
            this.cboOperacionSubtotal = new System.Windows.Forms.ComboBox();
            this.cboResta = new System.Windows.Forms.ComboBox();
            this.cboSuma = new System.Windows.Forms.ComboBox();
            this.lblOperacionSubtotal = new System.Windows.Forms.Label();
            this.lblResta = new System.Windows.Forms.Label();
            this.cboMultiplicacion = new System.Windows.Forms.ComboBox();
            this.cboPrecioDirecto = new System.Windows.Forms.ComboBox();
            this.cboPermitirPrecioLibre = new System.Windows.Forms.ComboBox();
            this.cboFijarPrecio = new System.Windows.Forms.ComboBox();
            this.cboDevolucionPeso = new System.Windows.Forms.ComboBox();
            this.lblDevolucionPeso = new System.Windows.Forms.Label();
            this.lblMultiplicacion = new System.Windows.Forms.Label();
            this.lblFijarPrecio = new System.Windows.Forms.Label();
            this.lblPrecioDirecto = new System.Windows.Forms.Label();
            this.lblPermitirPrecioLibre = new System.Windows.Forms.Label();
            this.lblsuma = new System.Windows.Forms.Label();
            this.tab1_PC = new System.Windows.Forms.TabPage();
            this.gConfiguracionPC = new System.Windows.Forms.GroupBox();
            this.cboMovDia2 = new System.Windows.Forms.ComboBox();
            this.lblMovDia2 = new System.Windows.Forms.Label();
            this.cboInformeComPC = new System.Windows.Forms.ComboBox();
            this.cboRegTicketPC = new System.Windows.Forms.ComboBox();
            this.cboMarcarMsgEtiqueta = new System.Windows.Forms.ComboBox();
            this.cboFinDia = new System.Windows.Forms.ComboBox();
            this.cboMovDia = new System.Windows.Forms.ComboBox();
            this.lblMovDia = new System.Windows.Forms.Label();
            this.lblInformeComPC = new System.Windows.Forms.Label();
            this.lblFinDia = new System.Windows.Forms.Label();
            this.lblRegTicketPC = new System.Windows.Forms.Label();
            this.lblMarcarMsgEtiqueta = new System.Windows.Forms.Label();
            this.tabConfParametros = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.tab8_Datos.SuspendLayout();
            this.grbSellos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioReferencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioSello.Properties)).BeginInit();
            this.grbPuntosFidelidad.SuspendLayout();
            this.grbGrupoMayoristas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeLimiteMayoristas.Properties)).BeginInit();
            this.tab7_Varios.SuspendLayout();
            this.gConfiguracionVarios.SuspendLayout();
            this.tab6_EAN.SuspendLayout();
            this.gConfiguracionEAN.SuspendLayout();
            this.gLetrasSustitutivas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tab5_Impresion.SuspendLayout();
            this.gConfiguracionImpresion.SuspendLayout();
            this.tab4_Etiqueta.SuspendLayout();
            this.gConfiguracionEtiqueta.SuspendLayout();
            this.tab3_Ticket.SuspendLayout();
            this.gConfiguracionTicket.SuspendLayout();
            this.tab2_Teclado.SuspendLayout();
            this.gConfiguracionTeclado.SuspendLayout();
            this.tab1_PC.SuspendLayout();
            this.gConfiguracionPC.SuspendLayout();
            this.tabConfParametros.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(1075, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 706);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOperacionRegistro.Location = new System.Drawing.Point(845, 74);
            this.lblOperacionRegistro.Size = new System.Drawing.Size(207, 19);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnvioAutom.Location = new System.Drawing.Point(802, 71);
            // 
            // lblNombreConfiguracion
            // 
            this.lblNombreConfiguracion.AutoEllipsis = true;
            this.lblNombreConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreConfiguracion.Location = new System.Drawing.Point(22, 71);
            this.lblNombreConfiguracion.Name = "lblNombreConfiguracion";
            this.lblNombreConfiguracion.Size = new System.Drawing.Size(270, 24);
            this.lblNombreConfiguracion.TabIndex = 63;
            this.lblNombreConfiguracion.Text = "Nombre configuración:";
            // 
            // txtNombreConfiguracion
            // 
            this.txtNombreConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreConfiguracion.Location = new System.Drawing.Point(300, 67);
            this.txtNombreConfiguracion.MaxLength = 30;
            this.txtNombreConfiguracion.Name = "txtNombreConfiguracion";
            this.txtNombreConfiguracion.Size = new System.Drawing.Size(381, 32);
            this.txtNombreConfiguracion.TabIndex = 0;
            // 
            // tab8_Datos
            // 
            this.tab8_Datos.BackColor = System.Drawing.Color.LightGray;
            this.tab8_Datos.Controls.Add(this.grbSellos);
            this.tab8_Datos.Controls.Add(this.grbPuntosFidelidad);
            this.tab8_Datos.Controls.Add(this.grbGrupoMayoristas);
            this.tab8_Datos.Location = new System.Drawing.Point(4, 33);
            this.tab8_Datos.Name = "tab8_Datos";
            this.tab8_Datos.Padding = new System.Windows.Forms.Padding(3);
            this.tab8_Datos.Size = new System.Drawing.Size(1033, 524);
            this.tab8_Datos.TabIndex = 7;
            this.tab8_Datos.Text = "33. Datos";
            // 
            // grbSellos
            // 
            this.grbSellos.Controls.Add(this.txtDiasSinActividad);
            this.grbSellos.Controls.Add(this.lblDiasSinActividad);
            this.grbSellos.Controls.Add(this.txtPuntosBonoRegalo);
            this.grbSellos.Controls.Add(this.lblPuntosBonoRegalo);
            this.grbSellos.Controls.Add(this.txtCodigoSello);
            this.grbSellos.Controls.Add(this.lblCodigoSello);
            this.grbSellos.Controls.Add(this.txtNombreSello);
            this.grbSellos.Controls.Add(this.lblNombreSello);
            this.grbSellos.Controls.Add(this.txtPrecioReferencia);
            this.grbSellos.Controls.Add(this.txtPrecioSello);
            this.grbSellos.Controls.Add(this.lblPrecioSello);
            this.grbSellos.Controls.Add(this.lblPrecioReferencia);
            this.grbSellos.Location = new System.Drawing.Point(10, 229);
            this.grbSellos.Name = "grbSellos";
            this.grbSellos.Size = new System.Drawing.Size(998, 260);
            this.grbSellos.TabIndex = 5;
            this.grbSellos.TabStop = false;
            this.grbSellos.Text = "10- Sellos";
            // 
            // txtDiasSinActividad
            // 
            this.txtDiasSinActividad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiasSinActividad.Location = new System.Drawing.Point(493, 223);
            this.txtDiasSinActividad.MaxLength = 4;
            this.txtDiasSinActividad.Name = "txtDiasSinActividad";
            this.txtDiasSinActividad.Size = new System.Drawing.Size(311, 29);
            this.txtDiasSinActividad.TabIndex = 10;
            this.txtDiasSinActividad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblDiasSinActividad
            // 
            this.lblDiasSinActividad.AutoEllipsis = true;
            this.lblDiasSinActividad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiasSinActividad.Location = new System.Drawing.Point(34, 226);
            this.lblDiasSinActividad.Name = "lblDiasSinActividad";
            this.lblDiasSinActividad.Size = new System.Drawing.Size(453, 27);
            this.lblDiasSinActividad.TabIndex = 121;
            this.lblDiasSinActividad.Text = "Días sin actividad:";
            // 
            // txtPuntosBonoRegalo
            // 
            this.txtPuntosBonoRegalo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPuntosBonoRegalo.Location = new System.Drawing.Point(493, 185);
            this.txtPuntosBonoRegalo.MaxLength = 6;
            this.txtPuntosBonoRegalo.Name = "txtPuntosBonoRegalo";
            this.txtPuntosBonoRegalo.Size = new System.Drawing.Size(311, 29);
            this.txtPuntosBonoRegalo.TabIndex = 9;
            this.txtPuntosBonoRegalo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblPuntosBonoRegalo
            // 
            this.lblPuntosBonoRegalo.AutoEllipsis = true;
            this.lblPuntosBonoRegalo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuntosBonoRegalo.Location = new System.Drawing.Point(34, 188);
            this.lblPuntosBonoRegalo.Name = "lblPuntosBonoRegalo";
            this.lblPuntosBonoRegalo.Size = new System.Drawing.Size(453, 27);
            this.lblPuntosBonoRegalo.TabIndex = 119;
            this.lblPuntosBonoRegalo.Text = "Puntos bono regalo:";
            // 
            // txtCodigoSello
            // 
            this.txtCodigoSello.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoSello.Location = new System.Drawing.Point(493, 147);
            this.txtCodigoSello.MaxLength = 6;
            this.txtCodigoSello.Name = "txtCodigoSello";
            this.txtCodigoSello.Size = new System.Drawing.Size(311, 29);
            this.txtCodigoSello.TabIndex = 8;
            this.txtCodigoSello.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblCodigoSello
            // 
            this.lblCodigoSello.AutoEllipsis = true;
            this.lblCodigoSello.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoSello.Location = new System.Drawing.Point(34, 150);
            this.lblCodigoSello.Name = "lblCodigoSello";
            this.lblCodigoSello.Size = new System.Drawing.Size(453, 27);
            this.lblCodigoSello.TabIndex = 117;
            this.lblCodigoSello.Text = "Código del sello:";
            // 
            // txtNombreSello
            // 
            this.txtNombreSello.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreSello.Location = new System.Drawing.Point(493, 108);
            this.txtNombreSello.MaxLength = 20;
            this.txtNombreSello.Name = "txtNombreSello";
            this.txtNombreSello.Size = new System.Drawing.Size(487, 29);
            this.txtNombreSello.TabIndex = 7;
            this.txtNombreSello.TextChanged += new System.EventHandler(this.txtNombreSello_TextChanged);
            // 
            // lblNombreSello
            // 
            this.lblNombreSello.AutoEllipsis = true;
            this.lblNombreSello.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreSello.Location = new System.Drawing.Point(34, 111);
            this.lblNombreSello.Name = "lblNombreSello";
            this.lblNombreSello.Size = new System.Drawing.Size(453, 27);
            this.lblNombreSello.TabIndex = 115;
            this.lblNombreSello.Text = "Nombre del sello:";
            // 
            // txtPrecioReferencia
            // 
            this.txtPrecioReferencia.Location = new System.Drawing.Point(493, 69);
            this.txtPrecioReferencia.Name = "txtPrecioReferencia";
            this.txtPrecioReferencia.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrecioReferencia.Properties.Appearance.Options.UseFont = true;
            this.txtPrecioReferencia.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPrecioReferencia.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtPrecioReferencia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPrecioReferencia.Size = new System.Drawing.Size(311, 28);
            this.txtPrecioReferencia.TabIndex = 6;
            this.txtPrecioReferencia.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ctrlNumerico_EditValueChanging);
            this.txtPrecioReferencia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // txtPrecioSello
            // 
            this.txtPrecioSello.Location = new System.Drawing.Point(493, 29);
            this.txtPrecioSello.Name = "txtPrecioSello";
            this.txtPrecioSello.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrecioSello.Properties.Appearance.Options.UseFont = true;
            this.txtPrecioSello.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPrecioSello.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtPrecioSello.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPrecioSello.Size = new System.Drawing.Size(311, 28);
            this.txtPrecioSello.TabIndex = 5;
            this.txtPrecioSello.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ctrlNumerico_EditValueChanging);
            this.txtPrecioSello.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblPrecioSello
            // 
            this.lblPrecioSello.AutoEllipsis = true;
            this.lblPrecioSello.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrecioSello.Location = new System.Drawing.Point(34, 32);
            this.lblPrecioSello.Name = "lblPrecioSello";
            this.lblPrecioSello.Size = new System.Drawing.Size(453, 27);
            this.lblPrecioSello.TabIndex = 111;
            this.lblPrecioSello.Text = "Precio del sello:";
            // 
            // lblPrecioReferencia
            // 
            this.lblPrecioReferencia.AutoEllipsis = true;
            this.lblPrecioReferencia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrecioReferencia.Location = new System.Drawing.Point(34, 72);
            this.lblPrecioReferencia.Name = "lblPrecioReferencia";
            this.lblPrecioReferencia.Size = new System.Drawing.Size(453, 27);
            this.lblPrecioReferencia.TabIndex = 112;
            this.lblPrecioReferencia.Text = "Precio de referencia:";
            // 
            // grbPuntosFidelidad
            // 
            this.grbPuntosFidelidad.Controls.Add(this.btnTrazabilidad);
            this.grbPuntosFidelidad.Controls.Add(this.txtTextosPuntosFidelid);
            this.grbPuntosFidelidad.Controls.Add(this.txtCantidadPuntosFidelid);
            this.grbPuntosFidelidad.Controls.Add(this.lblCantidadPuntosFidelid);
            this.grbPuntosFidelidad.Controls.Add(this.lblTextosPuntosFidelid);
            this.grbPuntosFidelidad.Location = new System.Drawing.Point(10, 115);
            this.grbPuntosFidelidad.Name = "grbPuntosFidelidad";
            this.grbPuntosFidelidad.Size = new System.Drawing.Size(998, 111);
            this.grbPuntosFidelidad.TabIndex = 2;
            this.grbPuntosFidelidad.TabStop = false;
            this.grbPuntosFidelidad.Text = "8- Puntos de fidelidad";
            // 
            // btnTrazabilidad
            // 
            this.btnTrazabilidad.Image = ((System.Drawing.Image)(resources.GetObject("btnTrazabilidad.Image")));
            this.btnTrazabilidad.Location = new System.Drawing.Point(940, 29);
            this.btnTrazabilidad.Name = "btnTrazabilidad";
            this.btnTrazabilidad.Size = new System.Drawing.Size(40, 70);
            this.btnTrazabilidad.TabIndex = 4;
            this.btnTrazabilidad.Tag = "";
            this.btnTrazabilidad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTrazabilidad.UseVisualStyleBackColor = true;
            this.btnTrazabilidad.Click += new System.EventHandler(this.btnTrazabilidad_Click);
            // 
            // txtTextosPuntosFidelid
            // 
            this.txtTextosPuntosFidelid.Enabled = false;
            this.txtTextosPuntosFidelid.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTextosPuntosFidelid.Location = new System.Drawing.Point(493, 67);
            this.txtTextosPuntosFidelid.MaxLength = 20;
            this.txtTextosPuntosFidelid.Name = "txtTextosPuntosFidelid";
            this.txtTextosPuntosFidelid.Size = new System.Drawing.Size(432, 29);
            this.txtTextosPuntosFidelid.TabIndex = 3;
            // 
            // txtCantidadPuntosFidelid
            // 
            this.txtCantidadPuntosFidelid.Enabled = false;
            this.txtCantidadPuntosFidelid.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidadPuntosFidelid.Location = new System.Drawing.Point(493, 29);
            this.txtCantidadPuntosFidelid.MaxLength = 2;
            this.txtCantidadPuntosFidelid.Name = "txtCantidadPuntosFidelid";
            this.txtCantidadPuntosFidelid.Size = new System.Drawing.Size(311, 29);
            this.txtCantidadPuntosFidelid.TabIndex = 2;
            this.txtCantidadPuntosFidelid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblCantidadPuntosFidelid
            // 
            this.lblCantidadPuntosFidelid.AutoEllipsis = true;
            this.lblCantidadPuntosFidelid.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidadPuntosFidelid.Location = new System.Drawing.Point(34, 32);
            this.lblCantidadPuntosFidelid.Name = "lblCantidadPuntosFidelid";
            this.lblCantidadPuntosFidelid.Size = new System.Drawing.Size(453, 27);
            this.lblCantidadPuntosFidelid.TabIndex = 111;
            this.lblCantidadPuntosFidelid.Text = "Cantidad:";
            // 
            // lblTextosPuntosFidelid
            // 
            this.lblTextosPuntosFidelid.AutoEllipsis = true;
            this.lblTextosPuntosFidelid.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextosPuntosFidelid.Location = new System.Drawing.Point(34, 70);
            this.lblTextosPuntosFidelid.Name = "lblTextosPuntosFidelid";
            this.lblTextosPuntosFidelid.Size = new System.Drawing.Size(453, 27);
            this.lblTextosPuntosFidelid.TabIndex = 112;
            this.lblTextosPuntosFidelid.Text = "Texto:";
            // 
            // grbGrupoMayoristas
            // 
            this.grbGrupoMayoristas.Controls.Add(this.txeLimiteMayoristas);
            this.grbGrupoMayoristas.Controls.Add(this.txtGrupo);
            this.grbGrupoMayoristas.Controls.Add(this.lblGrupo);
            this.grbGrupoMayoristas.Controls.Add(this.lblLimiteMayoristas);
            this.grbGrupoMayoristas.Location = new System.Drawing.Point(10, 5);
            this.grbGrupoMayoristas.Name = "grbGrupoMayoristas";
            this.grbGrupoMayoristas.Size = new System.Drawing.Size(998, 112);
            this.grbGrupoMayoristas.TabIndex = 0;
            this.grbGrupoMayoristas.TabStop = false;
            this.grbGrupoMayoristas.Text = "1- Grupo / Mayoristas";
            // 
            // txeLimiteMayoristas
            // 
            this.txeLimiteMayoristas.Location = new System.Drawing.Point(493, 68);
            this.txeLimiteMayoristas.Name = "txeLimiteMayoristas";
            this.txeLimiteMayoristas.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeLimiteMayoristas.Properties.Appearance.Options.UseFont = true;
            this.txeLimiteMayoristas.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeLimiteMayoristas.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txeLimiteMayoristas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeLimiteMayoristas.Size = new System.Drawing.Size(311, 28);
            this.txeLimiteMayoristas.TabIndex = 1;
            this.txeLimiteMayoristas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // txtGrupo
            // 
            this.txtGrupo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrupo.Location = new System.Drawing.Point(493, 29);
            this.txtGrupo.MaxLength = 2;
            this.txtGrupo.Name = "txtGrupo";
            this.txtGrupo.Size = new System.Drawing.Size(311, 29);
            this.txtGrupo.TabIndex = 0;
            this.txtGrupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblGrupo
            // 
            this.lblGrupo.AutoEllipsis = true;
            this.lblGrupo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrupo.Location = new System.Drawing.Point(34, 32);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Size = new System.Drawing.Size(453, 27);
            this.lblGrupo.TabIndex = 111;
            this.lblGrupo.Text = "Grupo:";
            // 
            // lblLimiteMayoristas
            // 
            this.lblLimiteMayoristas.AutoEllipsis = true;
            this.lblLimiteMayoristas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimiteMayoristas.Location = new System.Drawing.Point(34, 70);
            this.lblLimiteMayoristas.Name = "lblLimiteMayoristas";
            this.lblLimiteMayoristas.Size = new System.Drawing.Size(453, 27);
            this.lblLimiteMayoristas.TabIndex = 112;
            this.lblLimiteMayoristas.Text = "Limite mayoristas:";
            // 
            // tab7_Varios
            // 
            this.tab7_Varios.BackColor = System.Drawing.Color.LightGray;
            this.tab7_Varios.Controls.Add(this.gConfiguracionVarios);
            this.tab7_Varios.Location = new System.Drawing.Point(4, 33);
            this.tab7_Varios.Name = "tab7_Varios";
            this.tab7_Varios.Size = new System.Drawing.Size(1033, 524);
            this.tab7_Varios.TabIndex = 6;
            this.tab7_Varios.Text = "317. Varios";
            // 
            // gConfiguracionVarios
            // 
            this.gConfiguracionVarios.Controls.Add(this.txtClaseDefecto);
            this.gConfiguracionVarios.Controls.Add(this.txtTrazabilidadGenerica);
            this.gConfiguracionVarios.Controls.Add(this.txtCifrasCodigo);
            this.gConfiguracionVarios.Controls.Add(this.lblClaseDefecto);
            this.gConfiguracionVarios.Controls.Add(this.lblTrazabilidadGenerica);
            this.gConfiguracionVarios.Controls.Add(this.cboTempCodigoArticulo);
            this.gConfiguracionVarios.Controls.Add(this.cboModoAuto);
            this.gConfiguracionVarios.Controls.Add(this.cboIncrementoPrecio);
            this.gConfiguracionVarios.Controls.Add(this.lblTempCodigoArticulo);
            this.gConfiguracionVarios.Controls.Add(this.lblModoAuto);
            this.gConfiguracionVarios.Controls.Add(this.lblIncrementoPrecio);
            this.gConfiguracionVarios.Controls.Add(this.cboControlCajon);
            this.gConfiguracionVarios.Controls.Add(this.cboPublicidad);
            this.gConfiguracionVarios.Controls.Add(this.cboCaducidad);
            this.gConfiguracionVarios.Controls.Add(this.cboUnidadesx1000);
            this.gConfiguracionVarios.Controls.Add(this.lblUnidadesx1000);
            this.gConfiguracionVarios.Controls.Add(this.lblControlCajon);
            this.gConfiguracionVarios.Controls.Add(this.lblCifrasCodigo);
            this.gConfiguracionVarios.Controls.Add(this.lblPublicidad);
            this.gConfiguracionVarios.Controls.Add(this.lblCaducidad);
            this.gConfiguracionVarios.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionVarios.Name = "gConfiguracionVarios";
            this.gConfiguracionVarios.Size = new System.Drawing.Size(998, 489);
            this.gConfiguracionVarios.TabIndex = 119;
            this.gConfiguracionVarios.TabStop = false;
            this.gConfiguracionVarios.Text = "Configuración Varios";
            // 
            // txtClaseDefecto
            // 
            this.txtClaseDefecto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaseDefecto.Location = new System.Drawing.Point(493, 428);
            this.txtClaseDefecto.MaxLength = 2;
            this.txtClaseDefecto.Name = "txtClaseDefecto";
            this.txtClaseDefecto.Size = new System.Drawing.Size(487, 29);
            this.txtClaseDefecto.TabIndex = 9;
            this.txtClaseDefecto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // txtTrazabilidadGenerica
            // 
            this.txtTrazabilidadGenerica.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrazabilidadGenerica.Location = new System.Drawing.Point(493, 385);
            this.txtTrazabilidadGenerica.MaxLength = 2;
            this.txtTrazabilidadGenerica.Name = "txtTrazabilidadGenerica";
            this.txtTrazabilidadGenerica.Size = new System.Drawing.Size(487, 29);
            this.txtTrazabilidadGenerica.TabIndex = 8;
            this.txtTrazabilidadGenerica.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // txtCifrasCodigo
            // 
            this.txtCifrasCodigo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCifrasCodigo.Location = new System.Drawing.Point(493, 84);
            this.txtCifrasCodigo.MaxLength = 2;
            this.txtCifrasCodigo.Name = "txtCifrasCodigo";
            this.txtCifrasCodigo.Size = new System.Drawing.Size(487, 29);
            this.txtCifrasCodigo.TabIndex = 1;
            this.txtCifrasCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblClaseDefecto
            // 
            this.lblClaseDefecto.AutoEllipsis = true;
            this.lblClaseDefecto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaseDefecto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblClaseDefecto.Location = new System.Drawing.Point(34, 431);
            this.lblClaseDefecto.Name = "lblClaseDefecto";
            this.lblClaseDefecto.Size = new System.Drawing.Size(453, 27);
            this.lblClaseDefecto.TabIndex = 129;
            this.lblClaseDefecto.Text = "10- Clase por defecto:";
            // 
            // lblTrazabilidadGenerica
            // 
            this.lblTrazabilidadGenerica.AutoEllipsis = true;
            this.lblTrazabilidadGenerica.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrazabilidadGenerica.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTrazabilidadGenerica.Location = new System.Drawing.Point(34, 388);
            this.lblTrazabilidadGenerica.Name = "lblTrazabilidadGenerica";
            this.lblTrazabilidadGenerica.Size = new System.Drawing.Size(453, 27);
            this.lblTrazabilidadGenerica.TabIndex = 127;
            this.lblTrazabilidadGenerica.Text = "9- Trazabilidad genérica:";
            // 
            // cboTempCodigoArticulo
            // 
            this.cboTempCodigoArticulo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTempCodigoArticulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTempCodigoArticulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTempCodigoArticulo.FormattingEnabled = true;
            this.cboTempCodigoArticulo.Location = new System.Drawing.Point(493, 342);
            this.cboTempCodigoArticulo.Name = "cboTempCodigoArticulo";
            this.cboTempCodigoArticulo.Size = new System.Drawing.Size(487, 30);
            this.cboTempCodigoArticulo.TabIndex = 7;
            // 
            // cboModoAuto
            // 
            this.cboModoAuto.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboModoAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModoAuto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboModoAuto.FormattingEnabled = true;
            this.cboModoAuto.Location = new System.Drawing.Point(493, 299);
            this.cboModoAuto.Name = "cboModoAuto";
            this.cboModoAuto.Size = new System.Drawing.Size(487, 30);
            this.cboModoAuto.TabIndex = 6;
            // 
            // cboIncrementoPrecio
            // 
            this.cboIncrementoPrecio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIncrementoPrecio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIncrementoPrecio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIncrementoPrecio.FormattingEnabled = true;
            this.cboIncrementoPrecio.Location = new System.Drawing.Point(493, 256);
            this.cboIncrementoPrecio.Name = "cboIncrementoPrecio";
            this.cboIncrementoPrecio.Size = new System.Drawing.Size(487, 30);
            this.cboIncrementoPrecio.TabIndex = 5;
            // 
            // lblTempCodigoArticulo
            // 
            this.lblTempCodigoArticulo.AutoEllipsis = true;
            this.lblTempCodigoArticulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempCodigoArticulo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTempCodigoArticulo.Location = new System.Drawing.Point(34, 345);
            this.lblTempCodigoArticulo.Name = "lblTempCodigoArticulo";
            this.lblTempCodigoArticulo.Size = new System.Drawing.Size(453, 27);
            this.lblTempCodigoArticulo.TabIndex = 123;
            this.lblTempCodigoArticulo.Text = "8- Temporización código artículo:";
            // 
            // lblModoAuto
            // 
            this.lblModoAuto.AutoEllipsis = true;
            this.lblModoAuto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModoAuto.Location = new System.Drawing.Point(34, 302);
            this.lblModoAuto.Name = "lblModoAuto";
            this.lblModoAuto.Size = new System.Drawing.Size(450, 27);
            this.lblModoAuto.TabIndex = 122;
            this.lblModoAuto.Text = "7- Modo automático:";
            // 
            // lblIncrementoPrecio
            // 
            this.lblIncrementoPrecio.AutoEllipsis = true;
            this.lblIncrementoPrecio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncrementoPrecio.Location = new System.Drawing.Point(34, 259);
            this.lblIncrementoPrecio.Name = "lblIncrementoPrecio";
            this.lblIncrementoPrecio.Size = new System.Drawing.Size(450, 27);
            this.lblIncrementoPrecio.TabIndex = 121;
            this.lblIncrementoPrecio.Text = "6- Incremento del precio:";
            // 
            // cboControlCajon
            // 
            this.cboControlCajon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboControlCajon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboControlCajon.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboControlCajon.FormattingEnabled = true;
            this.cboControlCajon.Location = new System.Drawing.Point(493, 213);
            this.cboControlCajon.Name = "cboControlCajon";
            this.cboControlCajon.Size = new System.Drawing.Size(487, 30);
            this.cboControlCajon.TabIndex = 4;
            // 
            // cboPublicidad
            // 
            this.cboPublicidad.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPublicidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad.FormattingEnabled = true;
            this.cboPublicidad.Location = new System.Drawing.Point(493, 170);
            this.cboPublicidad.Name = "cboPublicidad";
            this.cboPublicidad.Size = new System.Drawing.Size(487, 30);
            this.cboPublicidad.TabIndex = 3;
            // 
            // cboCaducidad
            // 
            this.cboCaducidad.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCaducidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCaducidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCaducidad.FormattingEnabled = true;
            this.cboCaducidad.Location = new System.Drawing.Point(493, 127);
            this.cboCaducidad.Name = "cboCaducidad";
            this.cboCaducidad.Size = new System.Drawing.Size(487, 30);
            this.cboCaducidad.TabIndex = 2;
            // 
            // cboUnidadesx1000
            // 
            this.cboUnidadesx1000.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnidadesx1000.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnidadesx1000.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUnidadesx1000.FormattingEnabled = true;
            this.cboUnidadesx1000.Location = new System.Drawing.Point(493, 41);
            this.cboUnidadesx1000.Name = "cboUnidadesx1000";
            this.cboUnidadesx1000.Size = new System.Drawing.Size(487, 30);
            this.cboUnidadesx1000.TabIndex = 0;
            // 
            // lblUnidadesx1000
            // 
            this.lblUnidadesx1000.AutoEllipsis = true;
            this.lblUnidadesx1000.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnidadesx1000.Location = new System.Drawing.Point(34, 44);
            this.lblUnidadesx1000.Name = "lblUnidadesx1000";
            this.lblUnidadesx1000.Size = new System.Drawing.Size(453, 27);
            this.lblUnidadesx1000.TabIndex = 111;
            this.lblUnidadesx1000.Text = "1- Unidades x 1000:";
            // 
            // lblControlCajon
            // 
            this.lblControlCajon.AutoEllipsis = true;
            this.lblControlCajon.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlCajon.Location = new System.Drawing.Point(34, 216);
            this.lblControlCajon.Name = "lblControlCajon";
            this.lblControlCajon.Size = new System.Drawing.Size(453, 27);
            this.lblControlCajon.TabIndex = 115;
            this.lblControlCajon.Text = "5- Control de cajón:";
            // 
            // lblCifrasCodigo
            // 
            this.lblCifrasCodigo.AutoEllipsis = true;
            this.lblCifrasCodigo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCifrasCodigo.Location = new System.Drawing.Point(34, 87);
            this.lblCifrasCodigo.Name = "lblCifrasCodigo";
            this.lblCifrasCodigo.Size = new System.Drawing.Size(453, 27);
            this.lblCifrasCodigo.TabIndex = 112;
            this.lblCifrasCodigo.Text = "2- Cifras código:";
            // 
            // lblPublicidad
            // 
            this.lblPublicidad.AutoEllipsis = true;
            this.lblPublicidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPublicidad.Location = new System.Drawing.Point(34, 173);
            this.lblPublicidad.Name = "lblPublicidad";
            this.lblPublicidad.Size = new System.Drawing.Size(453, 27);
            this.lblPublicidad.TabIndex = 114;
            this.lblPublicidad.Text = "4- Publicidad:";
            // 
            // lblCaducidad
            // 
            this.lblCaducidad.AutoEllipsis = true;
            this.lblCaducidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaducidad.Location = new System.Drawing.Point(34, 130);
            this.lblCaducidad.Name = "lblCaducidad";
            this.lblCaducidad.Size = new System.Drawing.Size(450, 27);
            this.lblCaducidad.TabIndex = 113;
            this.lblCaducidad.Text = "3- Caducidad:";
            // 
            // tab6_EAN
            // 
            this.tab6_EAN.BackColor = System.Drawing.Color.LightGray;
            this.tab6_EAN.Controls.Add(this.gConfiguracionEAN);
            this.tab6_EAN.Location = new System.Drawing.Point(4, 33);
            this.tab6_EAN.Name = "tab6_EAN";
            this.tab6_EAN.Size = new System.Drawing.Size(1033, 524);
            this.tab6_EAN.TabIndex = 5;
            this.tab6_EAN.Text = "316. EAN";
            // 
            // gConfiguracionEAN
            // 
            this.gConfiguracionEAN.Controls.Add(this.cboCheksum);
            this.gConfiguracionEAN.Controls.Add(this.gLetrasSustitutivas);
            this.gConfiguracionEAN.Controls.Add(this.txtCODE25);
            this.gConfiguracionEAN.Controls.Add(this.txtEAN81);
            this.gConfiguracionEAN.Controls.Add(this.txtEAN80);
            this.gConfiguracionEAN.Controls.Add(this.lblChecksum);
            this.gConfiguracionEAN.Controls.Add(this.lblCode25);
            this.gConfiguracionEAN.Controls.Add(this.lblEAN81);
            this.gConfiguracionEAN.Controls.Add(this.cboFtoEAN13Ticket);
            this.gConfiguracionEAN.Controls.Add(this.cboLineaInterpretacion);
            this.gConfiguracionEAN.Controls.Add(this.cboCodBarras);
            this.gConfiguracionEAN.Controls.Add(this.lblCodBarras);
            this.gConfiguracionEAN.Controls.Add(this.lblEAN80);
            this.gConfiguracionEAN.Controls.Add(this.lblFtoEAN13);
            this.gConfiguracionEAN.Controls.Add(this.lblLineaInterpretacion);
            this.gConfiguracionEAN.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionEAN.Name = "gConfiguracionEAN";
            this.gConfiguracionEAN.Size = new System.Drawing.Size(1006, 473);
            this.gConfiguracionEAN.TabIndex = 121;
            this.gConfiguracionEAN.TabStop = false;
            this.gConfiguracionEAN.Text = "Configuración EAN";
            // 
            // cboCheksum
            // 
            this.cboCheksum.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCheksum.BackColor = System.Drawing.Color.White;
            this.cboCheksum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCheksum.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCheksum.FormattingEnabled = true;
            this.cboCheksum.Location = new System.Drawing.Point(320, 399);
            this.cboCheksum.Name = "cboCheksum";
            this.cboCheksum.Size = new System.Drawing.Size(377, 30);
            this.cboCheksum.TabIndex = 6;
            // 
            // gLetrasSustitutivas
            // 
            this.gLetrasSustitutivas.Controls.Add(this.comboBox4);
            this.gLetrasSustitutivas.Controls.Add(this.grdDatos);
            this.gLetrasSustitutivas.Controls.Add(this.groupBox1);
            this.gLetrasSustitutivas.Controls.Add(this.label1);
            this.gLetrasSustitutivas.Controls.Add(this.textBox3);
            this.gLetrasSustitutivas.Controls.Add(this.label2);
            this.gLetrasSustitutivas.Controls.Add(this.label3);
            this.gLetrasSustitutivas.Controls.Add(this.textBox2);
            this.gLetrasSustitutivas.Controls.Add(this.label4);
            this.gLetrasSustitutivas.Controls.Add(this.comboBox1);
            this.gLetrasSustitutivas.Controls.Add(this.textBox1);
            this.gLetrasSustitutivas.Controls.Add(this.comboBox2);
            this.gLetrasSustitutivas.Controls.Add(this.comboBox3);
            this.gLetrasSustitutivas.Controls.Add(this.label7);
            this.gLetrasSustitutivas.Controls.Add(this.label5);
            this.gLetrasSustitutivas.Controls.Add(this.label6);
            this.gLetrasSustitutivas.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gLetrasSustitutivas.Location = new System.Drawing.Point(718, 21);
            this.gLetrasSustitutivas.Name = "gLetrasSustitutivas";
            this.gLetrasSustitutivas.Size = new System.Drawing.Size(282, 424);
            this.gLetrasSustitutivas.TabIndex = 225;
            this.gLetrasSustitutivas.TabStop = false;
            this.gLetrasSustitutivas.Tag = "F";
            this.gLetrasSustitutivas.Text = "Letras Sustitutivas";
            // 
            // comboBox4
            // 
            this.comboBox4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox4.BackColor = System.Drawing.Color.White;
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(-398, 387);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(377, 32);
            this.comboBox4.TabIndex = 6;
            // 
            // grdDatos
            // 
            this.grdDatos.AllowUserToAddRows = false;
            this.grdDatos.AllowUserToDeleteRows = false;
            this.grdDatos.AllowUserToResizeColumns = false;
            this.grdDatos.AllowUserToResizeRows = false;
            this.grdDatos.BackgroundColor = System.Drawing.Color.LightGray;
            this.grdDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatos.EnableHeadersVisualStyles = false;
            this.grdDatos.Location = new System.Drawing.Point(6, 28);
            this.grdDatos.MultiSelect = false;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.ReadOnly = true;
            this.grdDatos.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdDatos.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdDatos.RowTemplate.Height = 20;
            this.grdDatos.RowTemplate.ReadOnly = true;
            this.grdDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDatos.Size = new System.Drawing.Size(283, 390);
            this.grdDatos.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(282, 424);
            this.groupBox1.TabIndex = 225;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "F";
            this.groupBox1.Text = "Letras Sustitutivas";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.LightGray;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(6, 28);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(283, 390);
            this.dataGridView1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(-702, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(286, 27);
            this.label1.TabIndex = 113;
            this.label1.Text = "2- Línea de interpretación:";
            // 
            // textBox3
            // 
            this.textBox3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox3.Location = new System.Drawing.Point(-398, 344);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(377, 32);
            this.textBox3.TabIndex = 5;
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCODE25_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(-702, 182);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(286, 27);
            this.label2.TabIndex = 114;
            this.label2.Text = "3- Formato EAN 13:";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(-702, 257);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(286, 27);
            this.label3.TabIndex = 115;
            this.label3.Text = "4- EAN 80:";
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(-398, 301);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(377, 32);
            this.textBox2.TabIndex = 4;
            this.textBox2.TextChanged += new System.EventHandler(this.txtEAN81_TextChanged);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEAN81_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(-702, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(286, 27);
            this.label4.TabIndex = 111;
            this.label4.Text = "1- Código barras:";
            // 
            // comboBox1
            // 
            this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidth = 357;
            this.comboBox1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(-680, 58);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(659, 32);
            this.comboBox1.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(-398, 258);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(377, 32);
            this.textBox1.TabIndex = 3;
            this.textBox1.TextChanged += new System.EventHandler(this.txtEAN80_TextChanged);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEAN80_KeyPress);
            // 
            // comboBox2
            // 
            this.comboBox2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.DropDownWidth = 357;
            this.comboBox2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(-680, 136);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(659, 32);
            this.comboBox2.TabIndex = 1;
            // 
            // comboBox3
            // 
            this.comboBox3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.DropDownWidth = 357;
            this.comboBox3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(-680, 212);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(659, 32);
            this.comboBox3.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.label7.AutoEllipsis = true;
            this.label7.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(-702, 386);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(286, 27);
            this.label7.TabIndex = 130;
            this.label7.Text = "7- Checksum:";
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(-702, 300);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(286, 27);
            this.label5.TabIndex = 125;
            this.label5.Text = "5- EAN 81:";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(-702, 343);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(286, 27);
            this.label6.TabIndex = 129;
            this.label6.Text = "6- CODE 25:";
            // 
            // txtCODE25
            // 
            this.txtCODE25.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCODE25.Location = new System.Drawing.Point(320, 356);
            this.txtCODE25.Name = "txtCODE25";
            this.txtCODE25.Size = new System.Drawing.Size(377, 29);
            this.txtCODE25.TabIndex = 5;
            this.txtCODE25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCODE25_KeyPress);
            // 
            // txtEAN81
            // 
            this.txtEAN81.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEAN81.Location = new System.Drawing.Point(320, 313);
            this.txtEAN81.Name = "txtEAN81";
            this.txtEAN81.Size = new System.Drawing.Size(377, 29);
            this.txtEAN81.TabIndex = 4;
            this.txtEAN81.TextChanged += new System.EventHandler(this.txtEAN81_TextChanged);
            this.txtEAN81.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEAN81_KeyPress);
            // 
            // txtEAN80
            // 
            this.txtEAN80.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEAN80.Location = new System.Drawing.Point(320, 270);
            this.txtEAN80.Name = "txtEAN80";
            this.txtEAN80.Size = new System.Drawing.Size(377, 29);
            this.txtEAN80.TabIndex = 3;
            this.txtEAN80.TextChanged += new System.EventHandler(this.txtEAN80_TextChanged);
            this.txtEAN80.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEAN80_KeyPress);
            // 
            // lblChecksum
            // 
            this.lblChecksum.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblChecksum.AutoEllipsis = true;
            this.lblChecksum.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChecksum.Location = new System.Drawing.Point(16, 402);
            this.lblChecksum.Name = "lblChecksum";
            this.lblChecksum.Size = new System.Drawing.Size(286, 27);
            this.lblChecksum.TabIndex = 130;
            this.lblChecksum.Text = "7- Checksum:";
            // 
            // lblCode25
            // 
            this.lblCode25.AutoEllipsis = true;
            this.lblCode25.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode25.Location = new System.Drawing.Point(16, 359);
            this.lblCode25.Name = "lblCode25";
            this.lblCode25.Size = new System.Drawing.Size(286, 27);
            this.lblCode25.TabIndex = 129;
            this.lblCode25.Text = "6- CODE 25:";
            // 
            // lblEAN81
            // 
            this.lblEAN81.AutoEllipsis = true;
            this.lblEAN81.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEAN81.Location = new System.Drawing.Point(16, 316);
            this.lblEAN81.Name = "lblEAN81";
            this.lblEAN81.Size = new System.Drawing.Size(286, 27);
            this.lblEAN81.TabIndex = 125;
            this.lblEAN81.Text = "5- EAN 81:";
            // 
            // cboFtoEAN13Ticket
            // 
            this.cboFtoEAN13Ticket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFtoEAN13Ticket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFtoEAN13Ticket.DropDownWidth = 357;
            this.cboFtoEAN13Ticket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFtoEAN13Ticket.FormattingEnabled = true;
            this.cboFtoEAN13Ticket.Location = new System.Drawing.Point(38, 224);
            this.cboFtoEAN13Ticket.Name = "cboFtoEAN13Ticket";
            this.cboFtoEAN13Ticket.Size = new System.Drawing.Size(659, 30);
            this.cboFtoEAN13Ticket.TabIndex = 2;
            // 
            // cboLineaInterpretacion
            // 
            this.cboLineaInterpretacion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLineaInterpretacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineaInterpretacion.DropDownWidth = 357;
            this.cboLineaInterpretacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLineaInterpretacion.FormattingEnabled = true;
            this.cboLineaInterpretacion.Location = new System.Drawing.Point(38, 148);
            this.cboLineaInterpretacion.Name = "cboLineaInterpretacion";
            this.cboLineaInterpretacion.Size = new System.Drawing.Size(659, 30);
            this.cboLineaInterpretacion.TabIndex = 1;
            // 
            // cboCodBarras
            // 
            this.cboCodBarras.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCodBarras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodBarras.DropDownWidth = 357;
            this.cboCodBarras.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCodBarras.FormattingEnabled = true;
            this.cboCodBarras.Location = new System.Drawing.Point(38, 70);
            this.cboCodBarras.Name = "cboCodBarras";
            this.cboCodBarras.Size = new System.Drawing.Size(659, 30);
            this.cboCodBarras.TabIndex = 0;
            // 
            // lblCodBarras
            // 
            this.lblCodBarras.AutoEllipsis = true;
            this.lblCodBarras.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodBarras.Location = new System.Drawing.Point(16, 40);
            this.lblCodBarras.Name = "lblCodBarras";
            this.lblCodBarras.Size = new System.Drawing.Size(286, 27);
            this.lblCodBarras.TabIndex = 111;
            this.lblCodBarras.Text = "1- Código barras:";
            // 
            // lblEAN80
            // 
            this.lblEAN80.AutoEllipsis = true;
            this.lblEAN80.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEAN80.Location = new System.Drawing.Point(16, 273);
            this.lblEAN80.Name = "lblEAN80";
            this.lblEAN80.Size = new System.Drawing.Size(286, 27);
            this.lblEAN80.TabIndex = 115;
            this.lblEAN80.Text = "4- EAN 80:";
            // 
            // lblFtoEAN13
            // 
            this.lblFtoEAN13.AutoEllipsis = true;
            this.lblFtoEAN13.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtoEAN13.Location = new System.Drawing.Point(16, 194);
            this.lblFtoEAN13.Name = "lblFtoEAN13";
            this.lblFtoEAN13.Size = new System.Drawing.Size(286, 27);
            this.lblFtoEAN13.TabIndex = 114;
            this.lblFtoEAN13.Text = "3- Formato EAN 13:";
            // 
            // lblLineaInterpretacion
            // 
            this.lblLineaInterpretacion.AutoEllipsis = true;
            this.lblLineaInterpretacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineaInterpretacion.Location = new System.Drawing.Point(16, 118);
            this.lblLineaInterpretacion.Name = "lblLineaInterpretacion";
            this.lblLineaInterpretacion.Size = new System.Drawing.Size(286, 27);
            this.lblLineaInterpretacion.TabIndex = 113;
            this.lblLineaInterpretacion.Text = "2- Línea de interpretación:";
            // 
            // tab5_Impresion
            // 
            this.tab5_Impresion.BackColor = System.Drawing.Color.LightGray;
            this.tab5_Impresion.Controls.Add(this.gConfiguracionImpresion);
            this.tab5_Impresion.Location = new System.Drawing.Point(4, 33);
            this.tab5_Impresion.Name = "tab5_Impresion";
            this.tab5_Impresion.Size = new System.Drawing.Size(1033, 524);
            this.tab5_Impresion.TabIndex = 4;
            this.tab5_Impresion.Text = "315. Impresion";
            // 
            // gConfiguracionImpresion
            // 
            this.gConfiguracionImpresion.Controls.Add(this.txtTalonCaja2);
            this.gConfiguracionImpresion.Controls.Add(this.cboCodBarrasSeccTalon);
            this.gConfiguracionImpresion.Controls.Add(this.lblCodBarrasSeccTalon);
            this.gConfiguracionImpresion.Controls.Add(this.cboDosModosPago);
            this.gConfiguracionImpresion.Controls.Add(this.cboReaperturaTicket);
            this.gConfiguracionImpresion.Controls.Add(this.cboCopiaTicket);
            this.gConfiguracionImpresion.Controls.Add(this.cboTalonCaja);
            this.gConfiguracionImpresion.Controls.Add(this.lblTalonCaja);
            this.gConfiguracionImpresion.Controls.Add(this.lblDosModosPago);
            this.gConfiguracionImpresion.Controls.Add(this.lblTalonCaja2);
            this.gConfiguracionImpresion.Controls.Add(this.lblReaperturaTicket);
            this.gConfiguracionImpresion.Controls.Add(this.lblCopiaTicket);
            this.gConfiguracionImpresion.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionImpresion.Name = "gConfiguracionImpresion";
            this.gConfiguracionImpresion.Size = new System.Drawing.Size(998, 335);
            this.gConfiguracionImpresion.TabIndex = 120;
            this.gConfiguracionImpresion.TabStop = false;
            this.gConfiguracionImpresion.Text = "Configuración Impresión";
            // 
            // txtTalonCaja2
            // 
            this.txtTalonCaja2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTalonCaja2.Location = new System.Drawing.Point(493, 84);
            this.txtTalonCaja2.MaxLength = 1;
            this.txtTalonCaja2.Name = "txtTalonCaja2";
            this.txtTalonCaja2.Size = new System.Drawing.Size(487, 29);
            this.txtTalonCaja2.TabIndex = 1;
            this.txtTalonCaja2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // cboCodBarrasSeccTalon
            // 
            this.cboCodBarrasSeccTalon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCodBarrasSeccTalon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodBarrasSeccTalon.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCodBarrasSeccTalon.FormattingEnabled = true;
            this.cboCodBarrasSeccTalon.Location = new System.Drawing.Point(493, 259);
            this.cboCodBarrasSeccTalon.Name = "cboCodBarrasSeccTalon";
            this.cboCodBarrasSeccTalon.Size = new System.Drawing.Size(487, 30);
            this.cboCodBarrasSeccTalon.TabIndex = 5;
            // 
            // lblCodBarrasSeccTalon
            // 
            this.lblCodBarrasSeccTalon.AutoEllipsis = true;
            this.lblCodBarrasSeccTalon.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodBarrasSeccTalon.Location = new System.Drawing.Point(34, 260);
            this.lblCodBarrasSeccTalon.Name = "lblCodBarrasSeccTalon";
            this.lblCodBarrasSeccTalon.Size = new System.Drawing.Size(416, 55);
            this.lblCodBarrasSeccTalon.TabIndex = 121;
            this.lblCodBarrasSeccTalon.Text = "6- Código de barras por sección en el talón de caja:";
            // 
            // cboDosModosPago
            // 
            this.cboDosModosPago.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDosModosPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDosModosPago.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDosModosPago.FormattingEnabled = true;
            this.cboDosModosPago.Location = new System.Drawing.Point(493, 213);
            this.cboDosModosPago.Name = "cboDosModosPago";
            this.cboDosModosPago.Size = new System.Drawing.Size(487, 30);
            this.cboDosModosPago.TabIndex = 4;
            // 
            // cboReaperturaTicket
            // 
            this.cboReaperturaTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboReaperturaTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReaperturaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReaperturaTicket.FormattingEnabled = true;
            this.cboReaperturaTicket.Location = new System.Drawing.Point(493, 170);
            this.cboReaperturaTicket.Name = "cboReaperturaTicket";
            this.cboReaperturaTicket.Size = new System.Drawing.Size(487, 30);
            this.cboReaperturaTicket.TabIndex = 3;
            // 
            // cboCopiaTicket
            // 
            this.cboCopiaTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCopiaTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCopiaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCopiaTicket.FormattingEnabled = true;
            this.cboCopiaTicket.Location = new System.Drawing.Point(493, 127);
            this.cboCopiaTicket.Name = "cboCopiaTicket";
            this.cboCopiaTicket.Size = new System.Drawing.Size(487, 30);
            this.cboCopiaTicket.TabIndex = 2;
            // 
            // cboTalonCaja
            // 
            this.cboTalonCaja.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTalonCaja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTalonCaja.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTalonCaja.FormattingEnabled = true;
            this.cboTalonCaja.Location = new System.Drawing.Point(493, 41);
            this.cboTalonCaja.Name = "cboTalonCaja";
            this.cboTalonCaja.Size = new System.Drawing.Size(487, 30);
            this.cboTalonCaja.TabIndex = 0;
            // 
            // lblTalonCaja
            // 
            this.lblTalonCaja.AutoEllipsis = true;
            this.lblTalonCaja.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTalonCaja.Location = new System.Drawing.Point(34, 44);
            this.lblTalonCaja.Name = "lblTalonCaja";
            this.lblTalonCaja.Size = new System.Drawing.Size(450, 27);
            this.lblTalonCaja.TabIndex = 111;
            this.lblTalonCaja.Text = "1- Talón de caja:";
            // 
            // lblDosModosPago
            // 
            this.lblDosModosPago.AutoEllipsis = true;
            this.lblDosModosPago.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDosModosPago.Location = new System.Drawing.Point(34, 215);
            this.lblDosModosPago.Name = "lblDosModosPago";
            this.lblDosModosPago.Size = new System.Drawing.Size(450, 27);
            this.lblDosModosPago.TabIndex = 115;
            this.lblDosModosPago.Text = "5- Dos modos de pago:";
            // 
            // lblTalonCaja2
            // 
            this.lblTalonCaja2.AutoEllipsis = true;
            this.lblTalonCaja2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTalonCaja2.Location = new System.Drawing.Point(34, 87);
            this.lblTalonCaja2.Name = "lblTalonCaja2";
            this.lblTalonCaja2.Size = new System.Drawing.Size(450, 27);
            this.lblTalonCaja2.TabIndex = 112;
            this.lblTalonCaja2.Text = "2- Talón de caja (2):";
            // 
            // lblReaperturaTicket
            // 
            this.lblReaperturaTicket.AutoEllipsis = true;
            this.lblReaperturaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReaperturaTicket.Location = new System.Drawing.Point(34, 173);
            this.lblReaperturaTicket.Name = "lblReaperturaTicket";
            this.lblReaperturaTicket.Size = new System.Drawing.Size(450, 27);
            this.lblReaperturaTicket.TabIndex = 114;
            this.lblReaperturaTicket.Text = "4- Reapertura de ticket:";
            // 
            // lblCopiaTicket
            // 
            this.lblCopiaTicket.AutoEllipsis = true;
            this.lblCopiaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopiaTicket.Location = new System.Drawing.Point(34, 130);
            this.lblCopiaTicket.Name = "lblCopiaTicket";
            this.lblCopiaTicket.Size = new System.Drawing.Size(450, 27);
            this.lblCopiaTicket.TabIndex = 113;
            this.lblCopiaTicket.Text = "3- Copia de ticket:";
            // 
            // tab4_Etiqueta
            // 
            this.tab4_Etiqueta.BackColor = System.Drawing.Color.LightGray;
            this.tab4_Etiqueta.Controls.Add(this.gConfiguracionEtiqueta);
            this.tab4_Etiqueta.Location = new System.Drawing.Point(4, 33);
            this.tab4_Etiqueta.Name = "tab4_Etiqueta";
            this.tab4_Etiqueta.Size = new System.Drawing.Size(1033, 524);
            this.tab4_Etiqueta.TabIndex = 3;
            this.tab4_Etiqueta.Text = "314. Etiqueta";
            // 
            // gConfiguracionEtiqueta
            // 
            this.gConfiguracionEtiqueta.Controls.Add(this.cboPapelAdhesivo);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblPapelAdhesivo);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboTextoGeneral);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblTextoGeneral);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboAcumularEtiquetaje);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboCentrarTextos);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboEtiquetaPorPesada);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboPesajeAutomatico);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboUnArticulo);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblUnArticulo);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblAcumularEtiquetaje);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblPesajeAutomatico);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblCentrarTextos);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblEtiquetaPorPesada);
            this.gConfiguracionEtiqueta.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionEtiqueta.Name = "gConfiguracionEtiqueta";
            this.gConfiguracionEtiqueta.Size = new System.Drawing.Size(998, 369);
            this.gConfiguracionEtiqueta.TabIndex = 119;
            this.gConfiguracionEtiqueta.TabStop = false;
            this.gConfiguracionEtiqueta.Text = "Configuración Etiqueta";
            // 
            // cboPapelAdhesivo
            // 
            this.cboPapelAdhesivo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPapelAdhesivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPapelAdhesivo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPapelAdhesivo.FormattingEnabled = true;
            this.cboPapelAdhesivo.Location = new System.Drawing.Point(493, 84);
            this.cboPapelAdhesivo.Name = "cboPapelAdhesivo";
            this.cboPapelAdhesivo.Size = new System.Drawing.Size(487, 30);
            this.cboPapelAdhesivo.TabIndex = 1;
            // 
            // lblPapelAdhesivo
            // 
            this.lblPapelAdhesivo.AutoEllipsis = true;
            this.lblPapelAdhesivo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPapelAdhesivo.Location = new System.Drawing.Point(34, 87);
            this.lblPapelAdhesivo.Name = "lblPapelAdhesivo";
            this.lblPapelAdhesivo.Size = new System.Drawing.Size(450, 27);
            this.lblPapelAdhesivo.TabIndex = 125;
            this.lblPapelAdhesivo.Text = "2- Papel adhesivo:";
            // 
            // cboTextoGeneral
            // 
            this.cboTextoGeneral.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTextoGeneral.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextoGeneral.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTextoGeneral.FormattingEnabled = true;
            this.cboTextoGeneral.Location = new System.Drawing.Point(493, 300);
            this.cboTextoGeneral.Name = "cboTextoGeneral";
            this.cboTextoGeneral.Size = new System.Drawing.Size(487, 30);
            this.cboTextoGeneral.TabIndex = 6;
            // 
            // lblTextoGeneral
            // 
            this.lblTextoGeneral.AutoEllipsis = true;
            this.lblTextoGeneral.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextoGeneral.Location = new System.Drawing.Point(34, 303);
            this.lblTextoGeneral.Name = "lblTextoGeneral";
            this.lblTextoGeneral.Size = new System.Drawing.Size(450, 27);
            this.lblTextoGeneral.TabIndex = 121;
            this.lblTextoGeneral.Text = "7- Texto general:";
            // 
            // cboAcumularEtiquetaje
            // 
            this.cboAcumularEtiquetaje.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAcumularEtiquetaje.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcumularEtiquetaje.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAcumularEtiquetaje.FormattingEnabled = true;
            this.cboAcumularEtiquetaje.Location = new System.Drawing.Point(493, 257);
            this.cboAcumularEtiquetaje.Name = "cboAcumularEtiquetaje";
            this.cboAcumularEtiquetaje.Size = new System.Drawing.Size(487, 30);
            this.cboAcumularEtiquetaje.TabIndex = 5;
            // 
            // cboCentrarTextos
            // 
            this.cboCentrarTextos.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCentrarTextos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCentrarTextos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCentrarTextos.FormattingEnabled = true;
            this.cboCentrarTextos.Location = new System.Drawing.Point(493, 214);
            this.cboCentrarTextos.Name = "cboCentrarTextos";
            this.cboCentrarTextos.Size = new System.Drawing.Size(487, 30);
            this.cboCentrarTextos.TabIndex = 4;
            // 
            // cboEtiquetaPorPesada
            // 
            this.cboEtiquetaPorPesada.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEtiquetaPorPesada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEtiquetaPorPesada.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEtiquetaPorPesada.FormattingEnabled = true;
            this.cboEtiquetaPorPesada.Location = new System.Drawing.Point(493, 171);
            this.cboEtiquetaPorPesada.Name = "cboEtiquetaPorPesada";
            this.cboEtiquetaPorPesada.Size = new System.Drawing.Size(487, 30);
            this.cboEtiquetaPorPesada.TabIndex = 3;
            // 
            // cboPesajeAutomatico
            // 
            this.cboPesajeAutomatico.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPesajeAutomatico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPesajeAutomatico.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPesajeAutomatico.FormattingEnabled = true;
            this.cboPesajeAutomatico.Location = new System.Drawing.Point(493, 128);
            this.cboPesajeAutomatico.Name = "cboPesajeAutomatico";
            this.cboPesajeAutomatico.Size = new System.Drawing.Size(487, 30);
            this.cboPesajeAutomatico.TabIndex = 2;
            // 
            // cboUnArticulo
            // 
            this.cboUnArticulo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnArticulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnArticulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUnArticulo.FormattingEnabled = true;
            this.cboUnArticulo.Location = new System.Drawing.Point(493, 41);
            this.cboUnArticulo.Name = "cboUnArticulo";
            this.cboUnArticulo.Size = new System.Drawing.Size(487, 30);
            this.cboUnArticulo.TabIndex = 0;
            // 
            // lblUnArticulo
            // 
            this.lblUnArticulo.AutoEllipsis = true;
            this.lblUnArticulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnArticulo.Location = new System.Drawing.Point(34, 44);
            this.lblUnArticulo.Name = "lblUnArticulo";
            this.lblUnArticulo.Size = new System.Drawing.Size(450, 27);
            this.lblUnArticulo.TabIndex = 111;
            this.lblUnArticulo.Text = "1- Un artículo:";
            // 
            // lblAcumularEtiquetaje
            // 
            this.lblAcumularEtiquetaje.AutoEllipsis = true;
            this.lblAcumularEtiquetaje.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcumularEtiquetaje.Location = new System.Drawing.Point(34, 260);
            this.lblAcumularEtiquetaje.Name = "lblAcumularEtiquetaje";
            this.lblAcumularEtiquetaje.Size = new System.Drawing.Size(453, 27);
            this.lblAcumularEtiquetaje.TabIndex = 115;
            this.lblAcumularEtiquetaje.Text = "6- Acumular etiquetaje:";
            // 
            // lblPesajeAutomatico
            // 
            this.lblPesajeAutomatico.AutoEllipsis = true;
            this.lblPesajeAutomatico.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPesajeAutomatico.Location = new System.Drawing.Point(34, 131);
            this.lblPesajeAutomatico.Name = "lblPesajeAutomatico";
            this.lblPesajeAutomatico.Size = new System.Drawing.Size(453, 27);
            this.lblPesajeAutomatico.TabIndex = 112;
            this.lblPesajeAutomatico.Text = "3- Pesaje automático:";
            // 
            // lblCentrarTextos
            // 
            this.lblCentrarTextos.AutoEllipsis = true;
            this.lblCentrarTextos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCentrarTextos.Location = new System.Drawing.Point(34, 217);
            this.lblCentrarTextos.Name = "lblCentrarTextos";
            this.lblCentrarTextos.Size = new System.Drawing.Size(453, 27);
            this.lblCentrarTextos.TabIndex = 114;
            this.lblCentrarTextos.Text = "5- Centrar textos:";
            // 
            // lblEtiquetaPorPesada
            // 
            this.lblEtiquetaPorPesada.AutoEllipsis = true;
            this.lblEtiquetaPorPesada.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEtiquetaPorPesada.Location = new System.Drawing.Point(34, 174);
            this.lblEtiquetaPorPesada.Name = "lblEtiquetaPorPesada";
            this.lblEtiquetaPorPesada.Size = new System.Drawing.Size(453, 27);
            this.lblEtiquetaPorPesada.TabIndex = 113;
            this.lblEtiquetaPorPesada.Text = "4- Etiqueta por pesada:";
            // 
            // tab3_Ticket
            // 
            this.tab3_Ticket.BackColor = System.Drawing.Color.LightGray;
            this.tab3_Ticket.Controls.Add(this.gConfiguracionTicket);
            this.tab3_Ticket.Location = new System.Drawing.Point(4, 33);
            this.tab3_Ticket.Name = "tab3_Ticket";
            this.tab3_Ticket.Size = new System.Drawing.Size(1033, 524);
            this.tab3_Ticket.TabIndex = 2;
            this.tab3_Ticket.Text = "313. Ticket";
            // 
            // gConfiguracionTicket
            // 
            this.gConfiguracionTicket.Controls.Add(this.cboRedondeoTicket);
            this.gConfiguracionTicket.Controls.Add(this.cboLineasAnuladas);
            this.gConfiguracionTicket.Controls.Add(this.lblRedondeoTicket);
            this.gConfiguracionTicket.Controls.Add(this.lblLineasAnuladas);
            this.gConfiguracionTicket.Controls.Add(this.cboTipoTicketEtiqueta);
            this.gConfiguracionTicket.Controls.Add(this.cboIVATicket);
            this.gConfiguracionTicket.Controls.Add(this.cboDescuentoLinea);
            this.gConfiguracionTicket.Controls.Add(this.lblTipoTicketEtiqueta);
            this.gConfiguracionTicket.Controls.Add(this.lblIVATicket);
            this.gConfiguracionTicket.Controls.Add(this.lblDescuentoLinea);
            this.gConfiguracionTicket.Controls.Add(this.cboDescuentoEnTotal);
            this.gConfiguracionTicket.Controls.Add(this.cboTaraTicket);
            this.gConfiguracionTicket.Controls.Add(this.cboCodigoTicket);
            this.gConfiguracionTicket.Controls.Add(this.cboNumeroCliente);
            this.gConfiguracionTicket.Controls.Add(this.cboCalculoCambio);
            this.gConfiguracionTicket.Controls.Add(this.lblCalculoCambio);
            this.gConfiguracionTicket.Controls.Add(this.lblDescuentoEnTotal);
            this.gConfiguracionTicket.Controls.Add(this.lblNumeroCliente);
            this.gConfiguracionTicket.Controls.Add(this.lblTaraTicket);
            this.gConfiguracionTicket.Controls.Add(this.lblCodigoTicket);
            this.gConfiguracionTicket.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionTicket.Name = "gConfiguracionTicket";
            this.gConfiguracionTicket.Size = new System.Drawing.Size(998, 488);
            this.gConfiguracionTicket.TabIndex = 118;
            this.gConfiguracionTicket.TabStop = false;
            this.gConfiguracionTicket.Text = "Configuración Ticket";
            // 
            // cboRedondeoTicket
            // 
            this.cboRedondeoTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRedondeoTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRedondeoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRedondeoTicket.FormattingEnabled = true;
            this.cboRedondeoTicket.Location = new System.Drawing.Point(493, 428);
            this.cboRedondeoTicket.Name = "cboRedondeoTicket";
            this.cboRedondeoTicket.Size = new System.Drawing.Size(487, 30);
            this.cboRedondeoTicket.TabIndex = 9;
            // 
            // cboLineasAnuladas
            // 
            this.cboLineasAnuladas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLineasAnuladas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineasAnuladas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLineasAnuladas.FormattingEnabled = true;
            this.cboLineasAnuladas.Location = new System.Drawing.Point(493, 385);
            this.cboLineasAnuladas.Name = "cboLineasAnuladas";
            this.cboLineasAnuladas.Size = new System.Drawing.Size(487, 30);
            this.cboLineasAnuladas.TabIndex = 8;
            // 
            // lblRedondeoTicket
            // 
            this.lblRedondeoTicket.AutoEllipsis = true;
            this.lblRedondeoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRedondeoTicket.Location = new System.Drawing.Point(34, 431);
            this.lblRedondeoTicket.Name = "lblRedondeoTicket";
            this.lblRedondeoTicket.Size = new System.Drawing.Size(450, 27);
            this.lblRedondeoTicket.TabIndex = 128;
            this.lblRedondeoTicket.Text = "10- Redondeo ticket:";
            // 
            // lblLineasAnuladas
            // 
            this.lblLineasAnuladas.AutoEllipsis = true;
            this.lblLineasAnuladas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineasAnuladas.Location = new System.Drawing.Point(34, 388);
            this.lblLineasAnuladas.Name = "lblLineasAnuladas";
            this.lblLineasAnuladas.Size = new System.Drawing.Size(450, 27);
            this.lblLineasAnuladas.TabIndex = 127;
            this.lblLineasAnuladas.Text = "9- Líneas anuladas:";
            // 
            // cboTipoTicketEtiqueta
            // 
            this.cboTipoTicketEtiqueta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTipoTicketEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoTicketEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipoTicketEtiqueta.FormattingEnabled = true;
            this.cboTipoTicketEtiqueta.Location = new System.Drawing.Point(493, 342);
            this.cboTipoTicketEtiqueta.Name = "cboTipoTicketEtiqueta";
            this.cboTipoTicketEtiqueta.Size = new System.Drawing.Size(487, 30);
            this.cboTipoTicketEtiqueta.TabIndex = 7;
            // 
            // cboIVATicket
            // 
            this.cboIVATicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIVATicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIVATicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIVATicket.FormattingEnabled = true;
            this.cboIVATicket.Location = new System.Drawing.Point(493, 299);
            this.cboIVATicket.Name = "cboIVATicket";
            this.cboIVATicket.Size = new System.Drawing.Size(487, 30);
            this.cboIVATicket.TabIndex = 6;
            // 
            // cboDescuentoLinea
            // 
            this.cboDescuentoLinea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDescuentoLinea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescuentoLinea.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDescuentoLinea.FormattingEnabled = true;
            this.cboDescuentoLinea.Location = new System.Drawing.Point(493, 256);
            this.cboDescuentoLinea.Name = "cboDescuentoLinea";
            this.cboDescuentoLinea.Size = new System.Drawing.Size(487, 30);
            this.cboDescuentoLinea.TabIndex = 5;
            // 
            // lblTipoTicketEtiqueta
            // 
            this.lblTipoTicketEtiqueta.AutoEllipsis = true;
            this.lblTipoTicketEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoTicketEtiqueta.Location = new System.Drawing.Point(34, 345);
            this.lblTipoTicketEtiqueta.Name = "lblTipoTicketEtiqueta";
            this.lblTipoTicketEtiqueta.Size = new System.Drawing.Size(450, 27);
            this.lblTipoTicketEtiqueta.TabIndex = 123;
            this.lblTipoTicketEtiqueta.Text = "8- Tipo de ticket y etiqueta:";
            // 
            // lblIVATicket
            // 
            this.lblIVATicket.AutoEllipsis = true;
            this.lblIVATicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIVATicket.Location = new System.Drawing.Point(34, 302);
            this.lblIVATicket.Name = "lblIVATicket";
            this.lblIVATicket.Size = new System.Drawing.Size(450, 27);
            this.lblIVATicket.TabIndex = 122;
            this.lblIVATicket.Text = "7- IVA en ticket:";
            // 
            // lblDescuentoLinea
            // 
            this.lblDescuentoLinea.AutoEllipsis = true;
            this.lblDescuentoLinea.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescuentoLinea.Location = new System.Drawing.Point(34, 259);
            this.lblDescuentoLinea.Name = "lblDescuentoLinea";
            this.lblDescuentoLinea.Size = new System.Drawing.Size(450, 27);
            this.lblDescuentoLinea.TabIndex = 121;
            this.lblDescuentoLinea.Text = "6- Descuento en línea:";
            // 
            // cboDescuentoEnTotal
            // 
            this.cboDescuentoEnTotal.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDescuentoEnTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescuentoEnTotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDescuentoEnTotal.FormattingEnabled = true;
            this.cboDescuentoEnTotal.Location = new System.Drawing.Point(493, 213);
            this.cboDescuentoEnTotal.Name = "cboDescuentoEnTotal";
            this.cboDescuentoEnTotal.Size = new System.Drawing.Size(487, 30);
            this.cboDescuentoEnTotal.TabIndex = 4;
            // 
            // cboTaraTicket
            // 
            this.cboTaraTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTaraTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTaraTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTaraTicket.FormattingEnabled = true;
            this.cboTaraTicket.Location = new System.Drawing.Point(493, 170);
            this.cboTaraTicket.Name = "cboTaraTicket";
            this.cboTaraTicket.Size = new System.Drawing.Size(487, 30);
            this.cboTaraTicket.TabIndex = 3;
            // 
            // cboCodigoTicket
            // 
            this.cboCodigoTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCodigoTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodigoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCodigoTicket.FormattingEnabled = true;
            this.cboCodigoTicket.Location = new System.Drawing.Point(493, 127);
            this.cboCodigoTicket.Name = "cboCodigoTicket";
            this.cboCodigoTicket.Size = new System.Drawing.Size(487, 30);
            this.cboCodigoTicket.TabIndex = 2;
            // 
            // cboNumeroCliente
            // 
            this.cboNumeroCliente.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboNumeroCliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumeroCliente.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNumeroCliente.FormattingEnabled = true;
            this.cboNumeroCliente.Location = new System.Drawing.Point(493, 84);
            this.cboNumeroCliente.Name = "cboNumeroCliente";
            this.cboNumeroCliente.Size = new System.Drawing.Size(487, 30);
            this.cboNumeroCliente.TabIndex = 1;
            // 
            // cboCalculoCambio
            // 
            this.cboCalculoCambio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCalculoCambio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalculoCambio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCalculoCambio.FormattingEnabled = true;
            this.cboCalculoCambio.Location = new System.Drawing.Point(493, 41);
            this.cboCalculoCambio.Name = "cboCalculoCambio";
            this.cboCalculoCambio.Size = new System.Drawing.Size(487, 30);
            this.cboCalculoCambio.TabIndex = 0;
            // 
            // lblCalculoCambio
            // 
            this.lblCalculoCambio.AutoEllipsis = true;
            this.lblCalculoCambio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalculoCambio.Location = new System.Drawing.Point(34, 44);
            this.lblCalculoCambio.Name = "lblCalculoCambio";
            this.lblCalculoCambio.Size = new System.Drawing.Size(450, 27);
            this.lblCalculoCambio.TabIndex = 111;
            this.lblCalculoCambio.Text = "1- Cálculo de cambio:";
            // 
            // lblDescuentoEnTotal
            // 
            this.lblDescuentoEnTotal.AutoEllipsis = true;
            this.lblDescuentoEnTotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescuentoEnTotal.Location = new System.Drawing.Point(34, 216);
            this.lblDescuentoEnTotal.Name = "lblDescuentoEnTotal";
            this.lblDescuentoEnTotal.Size = new System.Drawing.Size(450, 27);
            this.lblDescuentoEnTotal.TabIndex = 115;
            this.lblDescuentoEnTotal.Text = "5- Descuento en total:";
            // 
            // lblNumeroCliente
            // 
            this.lblNumeroCliente.AutoEllipsis = true;
            this.lblNumeroCliente.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroCliente.Location = new System.Drawing.Point(34, 87);
            this.lblNumeroCliente.Name = "lblNumeroCliente";
            this.lblNumeroCliente.Size = new System.Drawing.Size(450, 27);
            this.lblNumeroCliente.TabIndex = 112;
            this.lblNumeroCliente.Text = "2- Número de cliente:";
            // 
            // lblTaraTicket
            // 
            this.lblTaraTicket.AutoEllipsis = true;
            this.lblTaraTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaraTicket.Location = new System.Drawing.Point(34, 173);
            this.lblTaraTicket.Name = "lblTaraTicket";
            this.lblTaraTicket.Size = new System.Drawing.Size(450, 27);
            this.lblTaraTicket.TabIndex = 114;
            this.lblTaraTicket.Text = "4- Tara en el ticket:";
            // 
            // lblCodigoTicket
            // 
            this.lblCodigoTicket.AutoEllipsis = true;
            this.lblCodigoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoTicket.Location = new System.Drawing.Point(34, 130);
            this.lblCodigoTicket.Name = "lblCodigoTicket";
            this.lblCodigoTicket.Size = new System.Drawing.Size(450, 27);
            this.lblCodigoTicket.TabIndex = 113;
            this.lblCodigoTicket.Text = "3- Código en ticket:";
            // 
            // tab2_Teclado
            // 
            this.tab2_Teclado.AutoScroll = true;
            this.tab2_Teclado.BackColor = System.Drawing.Color.LightGray;
            this.tab2_Teclado.Controls.Add(this.gConfiguracionTeclado);
            this.tab2_Teclado.Location = new System.Drawing.Point(4, 33);
            this.tab2_Teclado.Name = "tab2_Teclado";
            this.tab2_Teclado.Padding = new System.Windows.Forms.Padding(3);
            this.tab2_Teclado.Size = new System.Drawing.Size(1033, 524);
            this.tab2_Teclado.TabIndex = 1;
            this.tab2_Teclado.Text = "312. Teclado";
            // 
            // gConfiguracionTeclado
            // 
            this.gConfiguracionTeclado.Controls.Add(this.cboOperacionSubtotal);
            this.gConfiguracionTeclado.Controls.Add(this.cboResta);
            this.gConfiguracionTeclado.Controls.Add(this.cboSuma);
            this.gConfiguracionTeclado.Controls.Add(this.lblOperacionSubtotal);
            this.gConfiguracionTeclado.Controls.Add(this.lblResta);
            this.gConfiguracionTeclado.Controls.Add(this.cboMultiplicacion);
            this.gConfiguracionTeclado.Controls.Add(this.cboPrecioDirecto);
            this.gConfiguracionTeclado.Controls.Add(this.cboPermitirPrecioLibre);
            this.gConfiguracionTeclado.Controls.Add(this.cboFijarPrecio);
            this.gConfiguracionTeclado.Controls.Add(this.cboDevolucionPeso);
            this.gConfiguracionTeclado.Controls.Add(this.lblDevolucionPeso);
            this.gConfiguracionTeclado.Controls.Add(this.lblMultiplicacion);
            this.gConfiguracionTeclado.Controls.Add(this.lblFijarPrecio);
            this.gConfiguracionTeclado.Controls.Add(this.lblPrecioDirecto);
            this.gConfiguracionTeclado.Controls.Add(this.lblPermitirPrecioLibre);
            this.gConfiguracionTeclado.Controls.Add(this.lblsuma);
            this.gConfiguracionTeclado.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gConfiguracionTeclado.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionTeclado.Name = "gConfiguracionTeclado";
            this.gConfiguracionTeclado.Size = new System.Drawing.Size(998, 457);
            this.gConfiguracionTeclado.TabIndex = 117;
            this.gConfiguracionTeclado.TabStop = false;
            this.gConfiguracionTeclado.Text = "Configuración Teclado";
            // 
            // cboOperacionSubtotal
            // 
            this.cboOperacionSubtotal.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboOperacionSubtotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperacionSubtotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOperacionSubtotal.FormattingEnabled = true;
            this.cboOperacionSubtotal.Location = new System.Drawing.Point(493, 342);
            this.cboOperacionSubtotal.Name = "cboOperacionSubtotal";
            this.cboOperacionSubtotal.Size = new System.Drawing.Size(487, 30);
            this.cboOperacionSubtotal.TabIndex = 7;
            // 
            // cboResta
            // 
            this.cboResta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboResta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboResta.FormattingEnabled = true;
            this.cboResta.Location = new System.Drawing.Point(493, 299);
            this.cboResta.Name = "cboResta";
            this.cboResta.Size = new System.Drawing.Size(487, 30);
            this.cboResta.TabIndex = 6;
            // 
            // cboSuma
            // 
            this.cboSuma.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSuma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSuma.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSuma.FormattingEnabled = true;
            this.cboSuma.Location = new System.Drawing.Point(493, 256);
            this.cboSuma.Name = "cboSuma";
            this.cboSuma.Size = new System.Drawing.Size(487, 30);
            this.cboSuma.TabIndex = 5;
            // 
            // lblOperacionSubtotal
            // 
            this.lblOperacionSubtotal.AutoEllipsis = true;
            this.lblOperacionSubtotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperacionSubtotal.Location = new System.Drawing.Point(34, 345);
            this.lblOperacionSubtotal.Name = "lblOperacionSubtotal";
            this.lblOperacionSubtotal.Size = new System.Drawing.Size(450, 27);
            this.lblOperacionSubtotal.TabIndex = 123;
            this.lblOperacionSubtotal.Text = "8- Operación de subtotal:";
            // 
            // lblResta
            // 
            this.lblResta.AutoEllipsis = true;
            this.lblResta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResta.Location = new System.Drawing.Point(34, 302);
            this.lblResta.Name = "lblResta";
            this.lblResta.Size = new System.Drawing.Size(450, 27);
            this.lblResta.TabIndex = 121;
            this.lblResta.Text = "7- Resta:";
            // 
            // cboMultiplicacion
            // 
            this.cboMultiplicacion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMultiplicacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMultiplicacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMultiplicacion.FormattingEnabled = true;
            this.cboMultiplicacion.Location = new System.Drawing.Point(493, 213);
            this.cboMultiplicacion.Name = "cboMultiplicacion";
            this.cboMultiplicacion.Size = new System.Drawing.Size(487, 30);
            this.cboMultiplicacion.TabIndex = 4;
            // 
            // cboPrecioDirecto
            // 
            this.cboPrecioDirecto.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPrecioDirecto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrecioDirecto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPrecioDirecto.FormattingEnabled = true;
            this.cboPrecioDirecto.Location = new System.Drawing.Point(493, 170);
            this.cboPrecioDirecto.Name = "cboPrecioDirecto";
            this.cboPrecioDirecto.Size = new System.Drawing.Size(487, 30);
            this.cboPrecioDirecto.TabIndex = 3;
            // 
            // cboPermitirPrecioLibre
            // 
            this.cboPermitirPrecioLibre.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPermitirPrecioLibre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPermitirPrecioLibre.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPermitirPrecioLibre.FormattingEnabled = true;
            this.cboPermitirPrecioLibre.Location = new System.Drawing.Point(493, 127);
            this.cboPermitirPrecioLibre.Name = "cboPermitirPrecioLibre";
            this.cboPermitirPrecioLibre.Size = new System.Drawing.Size(487, 30);
            this.cboPermitirPrecioLibre.TabIndex = 2;
            // 
            // cboFijarPrecio
            // 
            this.cboFijarPrecio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFijarPrecio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFijarPrecio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFijarPrecio.FormattingEnabled = true;
            this.cboFijarPrecio.Location = new System.Drawing.Point(493, 84);
            this.cboFijarPrecio.Name = "cboFijarPrecio";
            this.cboFijarPrecio.Size = new System.Drawing.Size(487, 30);
            this.cboFijarPrecio.TabIndex = 1;
            // 
            // cboDevolucionPeso
            // 
            this.cboDevolucionPeso.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDevolucionPeso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDevolucionPeso.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDevolucionPeso.FormattingEnabled = true;
            this.cboDevolucionPeso.Location = new System.Drawing.Point(493, 41);
            this.cboDevolucionPeso.Name = "cboDevolucionPeso";
            this.cboDevolucionPeso.Size = new System.Drawing.Size(487, 30);
            this.cboDevolucionPeso.TabIndex = 0;
            // 
            // lblDevolucionPeso
            // 
            this.lblDevolucionPeso.AutoEllipsis = true;
            this.lblDevolucionPeso.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevolucionPeso.Location = new System.Drawing.Point(34, 44);
            this.lblDevolucionPeso.Name = "lblDevolucionPeso";
            this.lblDevolucionPeso.Size = new System.Drawing.Size(450, 27);
            this.lblDevolucionPeso.TabIndex = 111;
            this.lblDevolucionPeso.Text = "1- Devolución de peso:";
            // 
            // lblMultiplicacion
            // 
            this.lblMultiplicacion.AutoEllipsis = true;
            this.lblMultiplicacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiplicacion.Location = new System.Drawing.Point(34, 216);
            this.lblMultiplicacion.Name = "lblMultiplicacion";
            this.lblMultiplicacion.Size = new System.Drawing.Size(450, 27);
            this.lblMultiplicacion.TabIndex = 115;
            this.lblMultiplicacion.Text = "5- Multiplicación:";
            // 
            // lblFijarPrecio
            // 
            this.lblFijarPrecio.AutoEllipsis = true;
            this.lblFijarPrecio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFijarPrecio.Location = new System.Drawing.Point(34, 87);
            this.lblFijarPrecio.Name = "lblFijarPrecio";
            this.lblFijarPrecio.Size = new System.Drawing.Size(450, 27);
            this.lblFijarPrecio.TabIndex = 112;
            this.lblFijarPrecio.Text = "2- Fijar precio:";
            // 
            // lblPrecioDirecto
            // 
            this.lblPrecioDirecto.AutoEllipsis = true;
            this.lblPrecioDirecto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrecioDirecto.Location = new System.Drawing.Point(34, 173);
            this.lblPrecioDirecto.Name = "lblPrecioDirecto";
            this.lblPrecioDirecto.Size = new System.Drawing.Size(450, 27);
            this.lblPrecioDirecto.TabIndex = 114;
            this.lblPrecioDirecto.Text = "4- Precio directo:";
            // 
            // lblPermitirPrecioLibre
            // 
            this.lblPermitirPrecioLibre.AutoEllipsis = true;
            this.lblPermitirPrecioLibre.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPermitirPrecioLibre.Location = new System.Drawing.Point(34, 130);
            this.lblPermitirPrecioLibre.Name = "lblPermitirPrecioLibre";
            this.lblPermitirPrecioLibre.Size = new System.Drawing.Size(450, 27);
            this.lblPermitirPrecioLibre.TabIndex = 113;
            this.lblPermitirPrecioLibre.Text = "3- Permitir precio libre:";
            // 
            // lblsuma
            // 
            this.lblsuma.AutoEllipsis = true;
            this.lblsuma.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsuma.Location = new System.Drawing.Point(34, 259);
            this.lblsuma.Name = "lblsuma";
            this.lblsuma.Size = new System.Drawing.Size(450, 27);
            this.lblsuma.TabIndex = 122;
            this.lblsuma.Text = "6- Suma:";
            // 
            // tab1_PC
            // 
            this.tab1_PC.AutoScroll = true;
            this.tab1_PC.BackColor = System.Drawing.Color.LightGray;
            this.tab1_PC.Controls.Add(this.gConfiguracionPC);
            this.tab1_PC.Location = new System.Drawing.Point(4, 33);
            this.tab1_PC.Name = "tab1_PC";
            this.tab1_PC.Padding = new System.Windows.Forms.Padding(3);
            this.tab1_PC.Size = new System.Drawing.Size(1033, 524);
            this.tab1_PC.TabIndex = 0;
            this.tab1_PC.Text = "311. PC";
            // 
            // gConfiguracionPC
            // 
            this.gConfiguracionPC.Controls.Add(this.cboMovDia2);
            this.gConfiguracionPC.Controls.Add(this.lblMovDia2);
            this.gConfiguracionPC.Controls.Add(this.cboInformeComPC);
            this.gConfiguracionPC.Controls.Add(this.cboRegTicketPC);
            this.gConfiguracionPC.Controls.Add(this.cboMarcarMsgEtiqueta);
            this.gConfiguracionPC.Controls.Add(this.cboFinDia);
            this.gConfiguracionPC.Controls.Add(this.cboMovDia);
            this.gConfiguracionPC.Controls.Add(this.lblMovDia);
            this.gConfiguracionPC.Controls.Add(this.lblInformeComPC);
            this.gConfiguracionPC.Controls.Add(this.lblFinDia);
            this.gConfiguracionPC.Controls.Add(this.lblRegTicketPC);
            this.gConfiguracionPC.Controls.Add(this.lblMarcarMsgEtiqueta);
            this.gConfiguracionPC.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionPC.Name = "gConfiguracionPC";
            this.gConfiguracionPC.Size = new System.Drawing.Size(998, 375);
            this.gConfiguracionPC.TabIndex = 116;
            this.gConfiguracionPC.TabStop = false;
            this.gConfiguracionPC.Text = "Configuración con PC ";
            // 
            // cboMovDia2
            // 
            this.cboMovDia2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMovDia2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMovDia2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMovDia2.FormattingEnabled = true;
            this.cboMovDia2.Location = new System.Drawing.Point(493, 92);
            this.cboMovDia2.Name = "cboMovDia2";
            this.cboMovDia2.Size = new System.Drawing.Size(487, 30);
            this.cboMovDia2.TabIndex = 1;
            // 
            // lblMovDia2
            // 
            this.lblMovDia2.AutoEllipsis = true;
            this.lblMovDia2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMovDia2.Location = new System.Drawing.Point(34, 95);
            this.lblMovDia2.Name = "lblMovDia2";
            this.lblMovDia2.Size = new System.Drawing.Size(450, 27);
            this.lblMovDia2.TabIndex = 121;
            this.lblMovDia2.Text = "2- Movimiento de día (2):";
            // 
            // cboInformeComPC
            // 
            this.cboInformeComPC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboInformeComPC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInformeComPC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInformeComPC.FormattingEnabled = true;
            this.cboInformeComPC.Location = new System.Drawing.Point(493, 301);
            this.cboInformeComPC.Name = "cboInformeComPC";
            this.cboInformeComPC.Size = new System.Drawing.Size(487, 30);
            this.cboInformeComPC.TabIndex = 5;
            // 
            // cboRegTicketPC
            // 
            this.cboRegTicketPC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRegTicketPC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegTicketPC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRegTicketPC.FormattingEnabled = true;
            this.cboRegTicketPC.Location = new System.Drawing.Point(493, 249);
            this.cboRegTicketPC.Name = "cboRegTicketPC";
            this.cboRegTicketPC.Size = new System.Drawing.Size(487, 30);
            this.cboRegTicketPC.TabIndex = 4;
            // 
            // cboMarcarMsgEtiqueta
            // 
            this.cboMarcarMsgEtiqueta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMarcarMsgEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarcarMsgEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMarcarMsgEtiqueta.FormattingEnabled = true;
            this.cboMarcarMsgEtiqueta.Location = new System.Drawing.Point(493, 196);
            this.cboMarcarMsgEtiqueta.Name = "cboMarcarMsgEtiqueta";
            this.cboMarcarMsgEtiqueta.Size = new System.Drawing.Size(487, 30);
            this.cboMarcarMsgEtiqueta.TabIndex = 3;
            // 
            // cboFinDia
            // 
            this.cboFinDia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFinDia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFinDia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFinDia.FormattingEnabled = true;
            this.cboFinDia.Location = new System.Drawing.Point(493, 144);
            this.cboFinDia.Name = "cboFinDia";
            this.cboFinDia.Size = new System.Drawing.Size(487, 30);
            this.cboFinDia.TabIndex = 2;
            // 
            // cboMovDia
            // 
            this.cboMovDia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMovDia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMovDia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMovDia.FormattingEnabled = true;
            this.cboMovDia.Location = new System.Drawing.Point(493, 41);
            this.cboMovDia.Name = "cboMovDia";
            this.cboMovDia.Size = new System.Drawing.Size(487, 30);
            this.cboMovDia.TabIndex = 0;
            // 
            // lblMovDia
            // 
            this.lblMovDia.AutoEllipsis = true;
            this.lblMovDia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMovDia.Location = new System.Drawing.Point(34, 44);
            this.lblMovDia.Name = "lblMovDia";
            this.lblMovDia.Size = new System.Drawing.Size(450, 27);
            this.lblMovDia.TabIndex = 111;
            this.lblMovDia.Text = "1- Movimiento de día:";
            // 
            // lblInformeComPC
            // 
            this.lblInformeComPC.AutoEllipsis = true;
            this.lblInformeComPC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformeComPC.Location = new System.Drawing.Point(34, 304);
            this.lblInformeComPC.Name = "lblInformeComPC";
            this.lblInformeComPC.Size = new System.Drawing.Size(450, 27);
            this.lblInformeComPC.TabIndex = 115;
            this.lblInformeComPC.Text = "6- Informe comunicación con PC:";
            // 
            // lblFinDia
            // 
            this.lblFinDia.AutoEllipsis = true;
            this.lblFinDia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinDia.Location = new System.Drawing.Point(34, 147);
            this.lblFinDia.Name = "lblFinDia";
            this.lblFinDia.Size = new System.Drawing.Size(450, 27);
            this.lblFinDia.TabIndex = 112;
            this.lblFinDia.Text = "3- Fin de día:";
            // 
            // lblRegTicketPC
            // 
            this.lblRegTicketPC.AutoEllipsis = true;
            this.lblRegTicketPC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegTicketPC.Location = new System.Drawing.Point(34, 252);
            this.lblRegTicketPC.Name = "lblRegTicketPC";
            this.lblRegTicketPC.Size = new System.Drawing.Size(450, 27);
            this.lblRegTicketPC.TabIndex = 114;
            this.lblRegTicketPC.Text = "5- Registro envío tickets PC:";
            // 
            // lblMarcarMsgEtiqueta
            // 
            this.lblMarcarMsgEtiqueta.AutoEllipsis = true;
            this.lblMarcarMsgEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarcarMsgEtiqueta.Location = new System.Drawing.Point(34, 199);
            this.lblMarcarMsgEtiqueta.Name = "lblMarcarMsgEtiqueta";
            this.lblMarcarMsgEtiqueta.Size = new System.Drawing.Size(450, 27);
            this.lblMarcarMsgEtiqueta.TabIndex = 113;
            this.lblMarcarMsgEtiqueta.Text = "4- Marcar mensaje etiqueta PC:";
            // 
            // tabConfParametros
            // 
            this.tabConfParametros.Controls.Add(this.tab1_PC);
            this.tabConfParametros.Controls.Add(this.tab2_Teclado);
            this.tabConfParametros.Controls.Add(this.tab3_Ticket);
            this.tabConfParametros.Controls.Add(this.tab4_Etiqueta);
            this.tabConfParametros.Controls.Add(this.tab5_Impresion);
            this.tabConfParametros.Controls.Add(this.tab6_EAN);
            this.tabConfParametros.Controls.Add(this.tab7_Varios);
            this.tabConfParametros.Controls.Add(this.tab8_Datos);
            this.tabConfParametros.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabConfParametros.Location = new System.Drawing.Point(19, 111);
            this.tabConfParametros.Multiline = true;
            this.tabConfParametros.Name = "tabConfParametros";
            this.tabConfParametros.SelectedIndex = 0;
            this.tabConfParametros.Size = new System.Drawing.Size(1041, 561);
            this.tabConfParametros.TabIndex = 1;
            // 
            // FrmConfiguracionL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1075, 748);
            this.Controls.Add(this.txtNombreConfiguracion);
            this.Controls.Add(this.lblNombreConfiguracion);
            this.Controls.Add(this.tabConfParametros);
            this.Name = "FrmConfiguracionL";
            this.Controls.SetChildIndex(this.tabConfParametros, 0);
            this.Controls.SetChildIndex(this.lblNombreConfiguracion, 0);
            this.Controls.SetChildIndex(this.txtNombreConfiguracion, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.tab8_Datos.ResumeLayout(false);
            this.grbSellos.ResumeLayout(false);
            this.grbSellos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioReferencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioSello.Properties)).EndInit();
            this.grbPuntosFidelidad.ResumeLayout(false);
            this.grbPuntosFidelidad.PerformLayout();
            this.grbGrupoMayoristas.ResumeLayout(false);
            this.grbGrupoMayoristas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeLimiteMayoristas.Properties)).EndInit();
            this.tab7_Varios.ResumeLayout(false);
            this.gConfiguracionVarios.ResumeLayout(false);
            this.gConfiguracionVarios.PerformLayout();
            this.tab6_EAN.ResumeLayout(false);
            this.gConfiguracionEAN.ResumeLayout(false);
            this.gConfiguracionEAN.PerformLayout();
            this.gLetrasSustitutivas.ResumeLayout(false);
            this.gLetrasSustitutivas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tab5_Impresion.ResumeLayout(false);
            this.gConfiguracionImpresion.ResumeLayout(false);
            this.gConfiguracionImpresion.PerformLayout();
            this.tab4_Etiqueta.ResumeLayout(false);
            this.gConfiguracionEtiqueta.ResumeLayout(false);
            this.tab3_Ticket.ResumeLayout(false);
            this.gConfiguracionTicket.ResumeLayout(false);
            this.tab2_Teclado.ResumeLayout(false);
            this.gConfiguracionTeclado.ResumeLayout(false);
            this.tab1_PC.ResumeLayout(false);
            this.gConfiguracionPC.ResumeLayout(false);
            this.tabConfParametros.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
