namespace SolmeZo
{
    partial class frmHijoDetalle
    {
        /// <summary>
        /// Variable del designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

          /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los controls administrados se deben eliminar; false en caso contrario.</param>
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
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHijoDetalle));
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.fLPBotoneraPrincipal = new System.Windows.Forms.FlowLayoutPanel();
            this.btnVisualizar = new System.Windows.Forms.Button();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnCopiar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btn8 = new System.Windows.Forms.Button();
            this.btn9 = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panelOperacion = new System.Windows.Forms.Panel();
            this.lblIdEmpresa = new System.Windows.Forms.Label();
            this.lblTimeStamp = new System.Windows.Forms.Label();
            this.lblNombreUsuario = new System.Windows.Forms.Label();
            this.lblOperacion = new System.Windows.Forms.Label();
            this.lblModificado = new System.Windows.Forms.Label();
            this.chkEnvioAutom = new System.Windows.Forms.CheckBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblOperacionRegistro = new System.Windows.Forms.Label();
            this.btnTeclado = new System.Windows.Forms.Button();
            this.pnlBotonesHijoDetalle = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSeparacion2 = new System.Windows.Forms.Label();
            this.lblSeparacion1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.fLPBotoneraPrincipal.SuspendLayout();
            this.panelOperacion.SuspendLayout();
            this.pnlBotonesHijoDetalle.SuspendLayout();
            this.SuspendLayout();
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // fLPBotoneraPrincipal
            // 
            this.fLPBotoneraPrincipal.BackColor = System.Drawing.Color.Transparent;
            this.fLPBotoneraPrincipal.Controls.Add(this.btnVisualizar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnNuevo);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnModificar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnBorrar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnBuscar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnCopiar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnImprimir);
            this.fLPBotoneraPrincipal.Controls.Add(this.btn8);
            this.fLPBotoneraPrincipal.Controls.Add(this.btn9);
            this.fLPBotoneraPrincipal.Location = new System.Drawing.Point(7, 6);
            this.fLPBotoneraPrincipal.Name = "fLPBotoneraPrincipal";
            this.fLPBotoneraPrincipal.Size = new System.Drawing.Size(596, 40);
            this.fLPBotoneraPrincipal.TabIndex = 32;
            this.fLPBotoneraPrincipal.Visible = false;
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.BackgroundImage")));
            this.btnVisualizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnVisualizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVisualizar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnVisualizar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnVisualizar.Location = new System.Drawing.Point(5, 0);
            this.btnVisualizar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnVisualizar.Name = "btnVisualizar";
            this.btnVisualizar.Size = new System.Drawing.Size(60, 40);
            this.btnVisualizar.TabIndex = 6;
            this.btnVisualizar.Text = "Ver";
            this.btnVisualizar.UseVisualStyleBackColor = true;
            // 
            // btnNuevo
            // 
            this.btnNuevo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNuevo.BackgroundImage")));
            this.btnNuevo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNuevo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnNuevo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNuevo.Location = new System.Drawing.Point(70, 0);
            this.btnNuevo.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(60, 40);
            this.btnNuevo.TabIndex = 2;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.UseVisualStyleBackColor = true;
            // 
            // btnModificar
            // 
            this.btnModificar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnModificar.BackgroundImage")));
            this.btnModificar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModificar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnModificar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnModificar.Location = new System.Drawing.Point(135, 0);
            this.btnModificar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(60, 40);
            this.btnModificar.TabIndex = 3;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.UseVisualStyleBackColor = true;
            // 
            // btnBorrar
            // 
            this.btnBorrar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBorrar.BackgroundImage")));
            this.btnBorrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBorrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorrar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBorrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBorrar.Location = new System.Drawing.Point(200, 0);
            this.btnBorrar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(60, 40);
            this.btnBorrar.TabIndex = 4;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.UseVisualStyleBackColor = true;
            // 
            // btnBuscar
            // 
            this.btnBuscar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBuscar.BackgroundImage")));
            this.btnBuscar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBuscar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBuscar.Location = new System.Drawing.Point(265, 0);
            this.btnBuscar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(60, 40);
            this.btnBuscar.TabIndex = 5;
            this.btnBuscar.Text = "Filtrar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            // 
            // btnCopiar
            // 
            this.btnCopiar.BackColor = System.Drawing.Color.Transparent;
            this.btnCopiar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCopiar.BackgroundImage")));
            this.btnCopiar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCopiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopiar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCopiar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCopiar.Location = new System.Drawing.Point(330, 0);
            this.btnCopiar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Size = new System.Drawing.Size(60, 40);
            this.btnCopiar.TabIndex = 7;
            this.btnCopiar.Text = "Copiar";
            this.btnCopiar.UseVisualStyleBackColor = false;
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackgroundImage = global::SolmeZo.Properties.Resources.ATeclaBasica60x40;
            this.btnImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.Image = global::SolmeZo.Properties.Resources.AImprimir1;
            this.btnImprimir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImprimir.Location = new System.Drawing.Point(395, 0);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(60, 40);
            this.btnImprimir.TabIndex = 1;
            this.btnImprimir.UseVisualStyleBackColor = true;
            // 
            // btn8
            // 
            this.btn8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn8.BackgroundImage")));
            this.btn8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn8.Location = new System.Drawing.Point(460, 0);
            this.btn8.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(60, 40);
            this.btn8.TabIndex = 8;
            this.btn8.UseVisualStyleBackColor = true;
            this.btn8.Visible = false;
            // 
            // btn9
            // 
            this.btn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn9.BackgroundImage")));
            this.btn9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn9.Location = new System.Drawing.Point(525, 0);
            this.btn9.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(60, 40);
            this.btn9.TabIndex = 9;
            this.btn9.UseVisualStyleBackColor = true;
            this.btn9.Visible = false;
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(701, 46);
            this.lblTitulo.TabIndex = 33;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Título";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Controls.Add(this.lblIdEmpresa);
            this.panelOperacion.Controls.Add(this.lblTimeStamp);
            this.panelOperacion.Controls.Add(this.lblNombreUsuario);
            this.panelOperacion.Controls.Add(this.lblOperacion);
            this.panelOperacion.Controls.Add(this.lblModificado);
            this.panelOperacion.Location = new System.Drawing.Point(0, 242);
            this.panelOperacion.Name = "panelOperacion";
            this.panelOperacion.Size = new System.Drawing.Size(701, 41);
            this.panelOperacion.TabIndex = 53;
            // 
            // lblIdEmpresa
            // 
            this.lblIdEmpresa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIdEmpresa.Location = new System.Drawing.Point(26, 12);
            this.lblIdEmpresa.Name = "lblIdEmpresa";
            this.lblIdEmpresa.Size = new System.Drawing.Size(69, 20);
            this.lblIdEmpresa.TabIndex = 56;
            this.lblIdEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimeStamp
            // 
            this.lblTimeStamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTimeStamp.Location = new System.Drawing.Point(291, 12);
            this.lblTimeStamp.Name = "lblTimeStamp";
            this.lblTimeStamp.Size = new System.Drawing.Size(176, 20);
            this.lblTimeStamp.TabIndex = 55;
            this.lblTimeStamp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNombreUsuario
            // 
            this.lblNombreUsuario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNombreUsuario.Location = new System.Drawing.Point(159, 12);
            this.lblNombreUsuario.Name = "lblNombreUsuario";
            this.lblNombreUsuario.Size = new System.Drawing.Size(126, 20);
            this.lblNombreUsuario.TabIndex = 54;
            this.lblNombreUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOperacion
            // 
            this.lblOperacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOperacion.Location = new System.Drawing.Point(131, 12);
            this.lblOperacion.Name = "lblOperacion";
            this.lblOperacion.Size = new System.Drawing.Size(22, 20);
            this.lblOperacion.TabIndex = 53;
            this.lblOperacion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModificado
            // 
            this.lblModificado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblModificado.Location = new System.Drawing.Point(103, 12);
            this.lblModificado.Name = "lblModificado";
            this.lblModificado.Size = new System.Drawing.Size(22, 20);
            this.lblModificado.TabIndex = 52;
            this.lblModificado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEnvioAutom.AutoSize = true;
            this.chkEnvioAutom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnvioAutom.Location = new System.Drawing.Point(597, 93);
            this.chkEnvioAutom.MaximumSize = new System.Drawing.Size(101, 26);
            this.chkEnvioAutom.Name = "chkEnvioAutom";
            this.chkEnvioAutom.Size = new System.Drawing.Size(101, 26);
            this.chkEnvioAutom.TabIndex = 54;
            this.chkEnvioAutom.TabStop = false;
            this.chkEnvioAutom.Text = "Envío on-line";
            this.chkEnvioAutom.UseVisualStyleBackColor = true;
            this.chkEnvioAutom.Visible = false;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.BackgroundImage = global::SolmeZo.Properties.Resources.VerdeTecla80x40;
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnDown.Image = global::SolmeZo.Properties.Resources.AFlechaBlancaAbajo1;
            this.btnDown.Location = new System.Drawing.Point(533, 3);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(40, 40);
            this.btnDown.TabIndex = 3;
            this.btnDown.TabStop = false;
            this.btnDown.Tag = "F";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnNavegador_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.BackgroundImage = global::SolmeZo.Properties.Resources.VerdeTecla80x40;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnUp.Image = global::SolmeZo.Properties.Resources.AFlechaBlancaArriba1;
            this.btnUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUp.Location = new System.Drawing.Point(487, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(40, 40);
            this.btnUp.TabIndex = 4;
            this.btnUp.TabStop = false;
            this.btnUp.Tag = "F";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnNavegador_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::SolmeZo.Properties.Resources.AzulTecla80x40;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = global::SolmeZo.Properties.Resources.OkBlanco;
            this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAceptar.Location = new System.Drawing.Point(612, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.TabStop = false;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(658, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperacionRegistro.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOperacionRegistro.Location = new System.Drawing.Point(337, 59);
            this.lblOperacionRegistro.Name = "lblOperacionRegistro";
            this.lblOperacionRegistro.Size = new System.Drawing.Size(361, 19);
            this.lblOperacionRegistro.TabIndex = 57;
            this.lblOperacionRegistro.Tag = "0";
            this.lblOperacionRegistro.Text = "ALTA";
            this.lblOperacionRegistro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTeclado
            // 
            this.btnTeclado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTeclado.BackgroundImage = global::SolmeZo.Properties.Resources.AzulTecla80x40;
            this.btnTeclado.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTeclado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTeclado.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnTeclado.Image = global::SolmeZo.Properties.Resources.keyboard_key1;
            this.btnTeclado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnTeclado.Location = new System.Drawing.Point(408, 3);
            this.btnTeclado.Name = "btnTeclado";
            this.btnTeclado.Size = new System.Drawing.Size(40, 40);
            this.btnTeclado.TabIndex = 5;
            this.btnTeclado.TabStop = false;
            this.btnTeclado.Tag = "F";
            this.btnTeclado.UseVisualStyleBackColor = true;
            this.btnTeclado.Visible = false;
            this.btnTeclado.Click += new System.EventHandler(this.btnTeclado_Click);
            // 
            // pnlBotonesHijoDetalle
            // 
            this.pnlBotonesHijoDetalle.AutoSize = true;
            this.pnlBotonesHijoDetalle.Controls.Add(this.btnCancelar);
            this.pnlBotonesHijoDetalle.Controls.Add(this.btnAceptar);
            this.pnlBotonesHijoDetalle.Controls.Add(this.lblSeparacion2);
            this.pnlBotonesHijoDetalle.Controls.Add(this.btnDown);
            this.pnlBotonesHijoDetalle.Controls.Add(this.btnUp);
            this.pnlBotonesHijoDetalle.Controls.Add(this.lblSeparacion1);
            this.pnlBotonesHijoDetalle.Controls.Add(this.btnTeclado);
            this.pnlBotonesHijoDetalle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotonesHijoDetalle.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlBotonesHijoDetalle.Location = new System.Drawing.Point(0, 237);
            this.pnlBotonesHijoDetalle.Name = "pnlBotonesHijoDetalle";
            this.pnlBotonesHijoDetalle.Size = new System.Drawing.Size(701, 46);
            this.pnlBotonesHijoDetalle.TabIndex = 60;
            // 
            // lblSeparacion2
            // 
            this.lblSeparacion2.ForeColor = System.Drawing.Color.LightGray;
            this.lblSeparacion2.Location = new System.Drawing.Point(579, 0);
            this.lblSeparacion2.Name = "lblSeparacion2";
            this.lblSeparacion2.Size = new System.Drawing.Size(27, 13);
            this.lblSeparacion2.TabIndex = 62;
            // 
            // lblSeparacion1
            // 
            this.lblSeparacion1.ForeColor = System.Drawing.Color.LightGray;
            this.lblSeparacion1.Location = new System.Drawing.Point(454, 0);
            this.lblSeparacion1.Name = "lblSeparacion1";
            this.lblSeparacion1.Size = new System.Drawing.Size(27, 13);
            this.lblSeparacion1.TabIndex = 61;
            // 
            // frmHijoDetalle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(701, 283);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBotonesHijoDetalle);
            this.Controls.Add(this.lblOperacionRegistro);
            this.Controls.Add(this.chkEnvioAutom);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.panelOperacion);
            this.Controls.Add(this.fLPBotoneraPrincipal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHijoDetalle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmHijoDetalle_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmHijoDetalle_KeyUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmHijoDetalle_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.fLPBotoneraPrincipal.ResumeLayout(false);
            this.panelOperacion.ResumeLayout(false);
            this.pnlBotonesHijoDetalle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        protected System.Windows.Forms.ErrorProvider error;
        protected System.Windows.Forms.Label lblTitulo;
        protected System.Windows.Forms.Panel panelOperacion;
        protected System.Windows.Forms.Label lblTimeStamp;
        protected System.Windows.Forms.Label lblNombreUsuario;
        protected System.Windows.Forms.Label lblOperacion;
        protected System.Windows.Forms.Label lblModificado;
        protected System.Windows.Forms.Label lblIdEmpresa;
        protected System.Windows.Forms.Label lblOperacionRegistro;
        protected System.Windows.Forms.CheckBox chkEnvioAutom;
        protected System.Windows.Forms.Button btnAceptar;
        protected System.Windows.Forms.Button btnCancelar;
        protected System.Windows.Forms.Button btnDown;
        protected System.Windows.Forms.Button btnUp;
        protected System.Windows.Forms.Button btnTeclado;
        private System.Windows.Forms.Button btnVisualizar;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnModificar;
        private System.Windows.Forms.Button btnBorrar;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.FlowLayoutPanel fLPBotoneraPrincipal;
        private System.Windows.Forms.Button btnCopiar;
        protected System.Windows.Forms.FlowLayoutPanel pnlBotonesHijoDetalle;
        private System.Windows.Forms.Button btn8;
        private System.Windows.Forms.Button btn9;
        protected System.Windows.Forms.Label lblSeparacion2;
        protected System.Windows.Forms.Label lblSeparacion1;
    }
}
