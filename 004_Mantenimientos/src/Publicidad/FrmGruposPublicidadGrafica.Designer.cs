namespace Mantenimientos.Publicidad
{
    public partial class FrmGruposPublicidadGrafica
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.txtIdGrupo = new System.Windows.Forms.TextBox();
            this.lblIdGrupo = new System.Windows.Forms.Label();
            this.lblNombreGrupo = new System.Windows.Forms.Label();
            this.txtNombreGrupo = new System.Windows.Forms.TextBox();
            this.lblPublicidad = new System.Windows.Forms.Label();
            this.cboPublicidad1 = new System.Windows.Forms2.ComboBox();
            this.lblPantalla1 = new System.Windows.Forms.Label();
            this.lblPantalla2 = new System.Windows.Forms.Label();
            this.cboPublicidad2 = new System.Windows.Forms2.ComboBox();
            this.lblPantalla4 = new System.Windows.Forms.Label();
            this.cboPublicidad4 = new System.Windows.Forms2.ComboBox();
            this.lblPantalla3 = new System.Windows.Forms.Label();
            this.cboPublicidad3 = new System.Windows.Forms2.ComboBox();
            this.lblPantalla8 = new System.Windows.Forms.Label();
            this.cboPublicidad8 = new System.Windows.Forms2.ComboBox();
            this.lblPantalla7 = new System.Windows.Forms.Label();
            this.cboPublicidad7 = new System.Windows.Forms2.ComboBox();
            this.lblPantalla6 = new System.Windows.Forms.Label();
            this.cboPublicidad6 = new System.Windows.Forms2.ComboBox();
            this.lblPantalla5 = new System.Windows.Forms.Label();
            this.cboPublicidad5 = new System.Windows.Forms2.ComboBox();
            this.lblPantalla10 = new System.Windows.Forms.Label();
            this.cboPublicidad10 = new System.Windows.Forms2.ComboBox();
            this.lblPantalla9 = new System.Windows.Forms.Label();
            this.cboPublicidad9 = new System.Windows.Forms2.ComboBox();
            this.btnPublicidad1 = new System.Windows.Forms.Button();
            this.btnPublicidad2 = new System.Windows.Forms.Button();
            this.btnPublicidad3 = new System.Windows.Forms.Button();
            this.btnPublicidad4 = new System.Windows.Forms.Button();
            this.btnPublicidad5 = new System.Windows.Forms.Button();
            this.btnPublicidad6 = new System.Windows.Forms.Button();
            this.btnPublicidad7 = new System.Windows.Forms.Button();
            this.btnPublicidad8 = new System.Windows.Forms.Button();
            this.btnPublicidad9 = new System.Windows.Forms.Button();
            this.btnPublicidad10 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.None;
            this.lblTitulo.Size = new System.Drawing.Size(706, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.panelOperacion.Location = new System.Drawing.Point(0, 622);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOperacionRegistro.Location = new System.Drawing.Point(334, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnvioAutom.Location = new System.Drawing.Point(594, 58);
            // 
            // txtIdGrupo
            // 
            this.txtIdGrupo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdGrupo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdGrupo.Location = new System.Drawing.Point(241, 100);
            this.txtIdGrupo.MaxLength = 4;
            this.txtIdGrupo.Name = "txtIdGrupo";
            this.txtIdGrupo.Size = new System.Drawing.Size(421, 30);
            this.txtIdGrupo.TabIndex = 0;
            this.txtIdGrupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdGrupo
            // 
            this.lblIdGrupo.AutoEllipsis = true;
            this.lblIdGrupo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdGrupo.Location = new System.Drawing.Point(22, 103);
            this.lblIdGrupo.Name = "lblIdGrupo";
            this.lblIdGrupo.Size = new System.Drawing.Size(213, 24);
            this.lblIdGrupo.TabIndex = 67;
            this.lblIdGrupo.Text = "Id. Grupo:";
            // 
            // lblNombreGrupo
            // 
            this.lblNombreGrupo.AutoEllipsis = true;
            this.lblNombreGrupo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreGrupo.Location = new System.Drawing.Point(22, 148);
            this.lblNombreGrupo.Name = "lblNombreGrupo";
            this.lblNombreGrupo.Size = new System.Drawing.Size(213, 24);
            this.lblNombreGrupo.TabIndex = 68;
            this.lblNombreGrupo.Text = "Nombre Grupo:";
            // 
            // txtNombreGrupo
            // 
            this.txtNombreGrupo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombreGrupo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreGrupo.Location = new System.Drawing.Point(241, 145);
            this.txtNombreGrupo.MaxLength = 50;
            this.txtNombreGrupo.Name = "txtNombreGrupo";
            this.txtNombreGrupo.Size = new System.Drawing.Size(421, 30);
            this.txtNombreGrupo.TabIndex = 1;
            // 
            // lblPublicidad
            // 
            this.lblPublicidad.AutoSize = true;
            this.lblPublicidad.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPublicidad.ForeColor = System.Drawing.Color.Black;
            this.lblPublicidad.Location = new System.Drawing.Point(237, 203);
            this.lblPublicidad.Name = "lblPublicidad";
            this.lblPublicidad.Size = new System.Drawing.Size(108, 24);
            this.lblPublicidad.TabIndex = 98;
            this.lblPublicidad.Text = "Publicidad";
            // 
            // cboPublicidad1
            // 
            this.cboPublicidad1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad1.FormattingEnabled = true;
            this.cboPublicidad1.Location = new System.Drawing.Point(241, 230);
            this.cboPublicidad1.Name = "cboPublicidad1";
            this.cboPublicidad1.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad1.TabIndex = 2;
            // 
            // lblPantalla1
            // 
            this.lblPantalla1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla1.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla1.Location = new System.Drawing.Point(22, 233);
            this.lblPantalla1.Name = "lblPantalla1";
            this.lblPantalla1.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla1.TabIndex = 99;
            this.lblPantalla1.Text = "Pantalla 1:";
            // 
            // lblPantalla2
            // 
            this.lblPantalla2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla2.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla2.Location = new System.Drawing.Point(22, 270);
            this.lblPantalla2.Name = "lblPantalla2";
            this.lblPantalla2.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla2.TabIndex = 101;
            this.lblPantalla2.Text = "Pantalla 2:";
            // 
            // cboPublicidad2
            // 
            this.cboPublicidad2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad2.FormattingEnabled = true;
            this.cboPublicidad2.Location = new System.Drawing.Point(241, 267);
            this.cboPublicidad2.Name = "cboPublicidad2";
            this.cboPublicidad2.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad2.TabIndex = 3;
            // 
            // lblPantalla4
            // 
            this.lblPantalla4.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla4.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla4.Location = new System.Drawing.Point(22, 344);
            this.lblPantalla4.Name = "lblPantalla4";
            this.lblPantalla4.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla4.TabIndex = 105;
            this.lblPantalla4.Text = "Pantalla 4:";
            // 
            // cboPublicidad4
            // 
            this.cboPublicidad4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad4.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad4.FormattingEnabled = true;
            this.cboPublicidad4.Location = new System.Drawing.Point(241, 341);
            this.cboPublicidad4.Name = "cboPublicidad4";
            this.cboPublicidad4.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad4.TabIndex = 5;
            // 
            // lblPantalla3
            // 
            this.lblPantalla3.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla3.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla3.Location = new System.Drawing.Point(22, 307);
            this.lblPantalla3.Name = "lblPantalla3";
            this.lblPantalla3.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla3.TabIndex = 103;
            this.lblPantalla3.Text = "Pantalla 3:";
            // 
            // cboPublicidad3
            // 
            this.cboPublicidad3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad3.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad3.FormattingEnabled = true;
            this.cboPublicidad3.Location = new System.Drawing.Point(241, 304);
            this.cboPublicidad3.Name = "cboPublicidad3";
            this.cboPublicidad3.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad3.TabIndex = 4;
            // 
            // lblPantalla8
            // 
            this.lblPantalla8.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla8.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla8.Location = new System.Drawing.Point(22, 492);
            this.lblPantalla8.Name = "lblPantalla8";
            this.lblPantalla8.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla8.TabIndex = 113;
            this.lblPantalla8.Text = "Pantalla 8:";
            // 
            // cboPublicidad8
            // 
            this.cboPublicidad8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad8.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad8.FormattingEnabled = true;
            this.cboPublicidad8.Location = new System.Drawing.Point(241, 489);
            this.cboPublicidad8.Name = "cboPublicidad8";
            this.cboPublicidad8.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad8.TabIndex = 9;
            // 
            // lblPantalla7
            // 
            this.lblPantalla7.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla7.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla7.Location = new System.Drawing.Point(22, 455);
            this.lblPantalla7.Name = "lblPantalla7";
            this.lblPantalla7.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla7.TabIndex = 111;
            this.lblPantalla7.Text = "Pantalla 7:";
            // 
            // cboPublicidad7
            // 
            this.cboPublicidad7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad7.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad7.FormattingEnabled = true;
            this.cboPublicidad7.Location = new System.Drawing.Point(241, 452);
            this.cboPublicidad7.Name = "cboPublicidad7";
            this.cboPublicidad7.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad7.TabIndex = 8;
            // 
            // lblPantalla6
            // 
            this.lblPantalla6.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla6.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla6.Location = new System.Drawing.Point(22, 418);
            this.lblPantalla6.Name = "lblPantalla6";
            this.lblPantalla6.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla6.TabIndex = 109;
            this.lblPantalla6.Text = "Pantalla 6:";
            // 
            // cboPublicidad6
            // 
            this.cboPublicidad6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad6.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad6.FormattingEnabled = true;
            this.cboPublicidad6.Location = new System.Drawing.Point(241, 415);
            this.cboPublicidad6.Name = "cboPublicidad6";
            this.cboPublicidad6.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad6.TabIndex = 7;
            // 
            // lblPantalla5
            // 
            this.lblPantalla5.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla5.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla5.Location = new System.Drawing.Point(22, 381);
            this.lblPantalla5.Name = "lblPantalla5";
            this.lblPantalla5.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla5.TabIndex = 107;
            this.lblPantalla5.Text = "Pantalla 5:";
            // 
            // cboPublicidad5
            // 
            this.cboPublicidad5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad5.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad5.FormattingEnabled = true;
            this.cboPublicidad5.Location = new System.Drawing.Point(241, 378);
            this.cboPublicidad5.Name = "cboPublicidad5";
            this.cboPublicidad5.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad5.TabIndex = 6;
            // 
            // lblPantalla10
            // 
            this.lblPantalla10.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla10.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla10.Location = new System.Drawing.Point(22, 566);
            this.lblPantalla10.Name = "lblPantalla10";
            this.lblPantalla10.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla10.TabIndex = 117;
            this.lblPantalla10.Text = "Pantalla 10:";
            // 
            // cboPublicidad10
            // 
            this.cboPublicidad10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad10.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad10.FormattingEnabled = true;
            this.cboPublicidad10.Location = new System.Drawing.Point(241, 563);
            this.cboPublicidad10.Name = "cboPublicidad10";
            this.cboPublicidad10.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad10.TabIndex = 11;
            // 
            // lblPantalla9
            // 
            this.lblPantalla9.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPantalla9.ForeColor = System.Drawing.Color.Black;
            this.lblPantalla9.Location = new System.Drawing.Point(22, 529);
            this.lblPantalla9.Name = "lblPantalla9";
            this.lblPantalla9.Size = new System.Drawing.Size(213, 24);
            this.lblPantalla9.TabIndex = 115;
            this.lblPantalla9.Text = "Pantalla 9:";
            // 
            // cboPublicidad9
            // 
            this.cboPublicidad9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad9.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad9.FormattingEnabled = true;
            this.cboPublicidad9.Location = new System.Drawing.Point(241, 526);
            this.cboPublicidad9.Name = "cboPublicidad9";
            this.cboPublicidad9.Size = new System.Drawing.Size(381, 31);
            this.cboPublicidad9.TabIndex = 10;
            // 
            // btnPublicidad1
            // 
            this.btnPublicidad1.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad1.Location = new System.Drawing.Point(628, 230);
            this.btnPublicidad1.Name = "btnPublicidad1";
            this.btnPublicidad1.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad1.TabIndex = 227;
            this.btnPublicidad1.Tag = "";
            this.btnPublicidad1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad1.UseVisualStyleBackColor = true;
            this.btnPublicidad1.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // btnPublicidad2
            // 
            this.btnPublicidad2.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad2.Location = new System.Drawing.Point(628, 267);
            this.btnPublicidad2.Name = "btnPublicidad2";
            this.btnPublicidad2.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad2.TabIndex = 228;
            this.btnPublicidad2.Tag = "";
            this.btnPublicidad2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad2.UseVisualStyleBackColor = true;
            this.btnPublicidad2.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // btnPublicidad3
            // 
            this.btnPublicidad3.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad3.Location = new System.Drawing.Point(628, 304);
            this.btnPublicidad3.Name = "btnPublicidad3";
            this.btnPublicidad3.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad3.TabIndex = 229;
            this.btnPublicidad3.Tag = "";
            this.btnPublicidad3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad3.UseVisualStyleBackColor = true;
            this.btnPublicidad3.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // btnPublicidad4
            // 
            this.btnPublicidad4.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad4.Location = new System.Drawing.Point(628, 341);
            this.btnPublicidad4.Name = "btnPublicidad4";
            this.btnPublicidad4.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad4.TabIndex = 230;
            this.btnPublicidad4.Tag = "";
            this.btnPublicidad4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad4.UseVisualStyleBackColor = true;
            this.btnPublicidad4.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // btnPublicidad5
            // 
            this.btnPublicidad5.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad5.Location = new System.Drawing.Point(628, 378);
            this.btnPublicidad5.Name = "btnPublicidad5";
            this.btnPublicidad5.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad5.TabIndex = 231;
            this.btnPublicidad5.Tag = "";
            this.btnPublicidad5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad5.UseVisualStyleBackColor = true;
            this.btnPublicidad5.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // btnPublicidad6
            // 
            this.btnPublicidad6.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad6.Location = new System.Drawing.Point(628, 415);
            this.btnPublicidad6.Name = "btnPublicidad6";
            this.btnPublicidad6.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad6.TabIndex = 232;
            this.btnPublicidad6.Tag = "";
            this.btnPublicidad6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad6.UseVisualStyleBackColor = true;
            this.btnPublicidad6.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // btnPublicidad7
            // 
            this.btnPublicidad7.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad7.Location = new System.Drawing.Point(628, 452);
            this.btnPublicidad7.Name = "btnPublicidad7";
            this.btnPublicidad7.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad7.TabIndex = 233;
            this.btnPublicidad7.Tag = "";
            this.btnPublicidad7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad7.UseVisualStyleBackColor = true;
            this.btnPublicidad7.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // btnPublicidad8
            // 
            this.btnPublicidad8.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad8.Location = new System.Drawing.Point(628, 489);
            this.btnPublicidad8.Name = "btnPublicidad8";
            this.btnPublicidad8.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad8.TabIndex = 234;
            this.btnPublicidad8.Tag = "";
            this.btnPublicidad8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad8.UseVisualStyleBackColor = true;
            this.btnPublicidad8.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // btnPublicidad9
            // 
            this.btnPublicidad9.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad9.Location = new System.Drawing.Point(628, 526);
            this.btnPublicidad9.Name = "btnPublicidad9";
            this.btnPublicidad9.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad9.TabIndex = 235;
            this.btnPublicidad9.Tag = "";
            this.btnPublicidad9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad9.UseVisualStyleBackColor = true;
            this.btnPublicidad9.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // btnPublicidad10
            // 
            this.btnPublicidad10.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnPublicidad10.Location = new System.Drawing.Point(628, 563);
            this.btnPublicidad10.Name = "btnPublicidad10";
            this.btnPublicidad10.Size = new System.Drawing.Size(34, 31);
            this.btnPublicidad10.TabIndex = 236;
            this.btnPublicidad10.Tag = "";
            this.btnPublicidad10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPublicidad10.UseVisualStyleBackColor = true;
            this.btnPublicidad10.Click += new System.EventHandler(this.btnPublicidad1_Click);
            // 
            // FrmGruposPublicidadGrafica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 666);
            this.Controls.Add(this.btnPublicidad10);
            this.Controls.Add(this.btnPublicidad9);
            this.Controls.Add(this.btnPublicidad8);
            this.Controls.Add(this.btnPublicidad7);
            this.Controls.Add(this.btnPublicidad6);
            this.Controls.Add(this.btnPublicidad5);
            this.Controls.Add(this.btnPublicidad4);
            this.Controls.Add(this.btnPublicidad3);
            this.Controls.Add(this.btnPublicidad2);
            this.Controls.Add(this.btnPublicidad1);
            this.Controls.Add(this.lblPantalla10);
            this.Controls.Add(this.cboPublicidad10);
            this.Controls.Add(this.lblPantalla9);
            this.Controls.Add(this.cboPublicidad9);
            this.Controls.Add(this.lblPantalla8);
            this.Controls.Add(this.cboPublicidad8);
            this.Controls.Add(this.lblPantalla7);
            this.Controls.Add(this.cboPublicidad7);
            this.Controls.Add(this.lblPantalla6);
            this.Controls.Add(this.cboPublicidad6);
            this.Controls.Add(this.lblPantalla5);
            this.Controls.Add(this.cboPublicidad5);
            this.Controls.Add(this.lblPantalla4);
            this.Controls.Add(this.cboPublicidad4);
            this.Controls.Add(this.lblPantalla3);
            this.Controls.Add(this.cboPublicidad3);
            this.Controls.Add(this.lblPantalla2);
            this.Controls.Add(this.cboPublicidad2);
            this.Controls.Add(this.lblPantalla1);
            this.Controls.Add(this.lblPublicidad);
            this.Controls.Add(this.cboPublicidad1);
            this.Controls.Add(this.txtIdGrupo);
            this.Controls.Add(this.lblIdGrupo);
            this.Controls.Add(this.lblNombreGrupo);
            this.Controls.Add(this.txtNombreGrupo);
            this.Name = "FrmGruposPublicidadGrafica";
            this.Controls.SetChildIndex(this.txtNombreGrupo, 0);
            this.Controls.SetChildIndex(this.lblNombreGrupo, 0);
            this.Controls.SetChildIndex(this.lblIdGrupo, 0);
            this.Controls.SetChildIndex(this.txtIdGrupo, 0);
            this.Controls.SetChildIndex(this.cboPublicidad1, 0);
            this.Controls.SetChildIndex(this.lblPublicidad, 0);
            this.Controls.SetChildIndex(this.lblPantalla1, 0);
            this.Controls.SetChildIndex(this.cboPublicidad2, 0);
            this.Controls.SetChildIndex(this.lblPantalla2, 0);
            this.Controls.SetChildIndex(this.cboPublicidad3, 0);
            this.Controls.SetChildIndex(this.lblPantalla3, 0);
            this.Controls.SetChildIndex(this.cboPublicidad4, 0);
            this.Controls.SetChildIndex(this.lblPantalla4, 0);
            this.Controls.SetChildIndex(this.cboPublicidad5, 0);
            this.Controls.SetChildIndex(this.lblPantalla5, 0);
            this.Controls.SetChildIndex(this.cboPublicidad6, 0);
            this.Controls.SetChildIndex(this.lblPantalla6, 0);
            this.Controls.SetChildIndex(this.cboPublicidad7, 0);
            this.Controls.SetChildIndex(this.lblPantalla7, 0);
            this.Controls.SetChildIndex(this.cboPublicidad8, 0);
            this.Controls.SetChildIndex(this.lblPantalla8, 0);
            this.Controls.SetChildIndex(this.cboPublicidad9, 0);
            this.Controls.SetChildIndex(this.lblPantalla9, 0);
            this.Controls.SetChildIndex(this.cboPublicidad10, 0);
            this.Controls.SetChildIndex(this.lblPantalla10, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.btnPublicidad1, 0);
            this.Controls.SetChildIndex(this.btnPublicidad2, 0);
            this.Controls.SetChildIndex(this.btnPublicidad3, 0);
            this.Controls.SetChildIndex(this.btnPublicidad4, 0);
            this.Controls.SetChildIndex(this.btnPublicidad5, 0);
            this.Controls.SetChildIndex(this.btnPublicidad6, 0);
            this.Controls.SetChildIndex(this.btnPublicidad7, 0);
            this.Controls.SetChildIndex(this.btnPublicidad8, 0);
            this.Controls.SetChildIndex(this.btnPublicidad9, 0);
            this.Controls.SetChildIndex(this.btnPublicidad10, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtIdGrupo;
        private System.Windows.Forms.Label lblIdGrupo;
        private System.Windows.Forms.Label lblNombreGrupo;
        private System.Windows.Forms.TextBox txtNombreGrupo;
        private System.Windows.Forms.Label lblPublicidad;
        private System.Windows.Forms2.ComboBox cboPublicidad1;
        private System.Windows.Forms.Label lblPantalla1;
        private System.Windows.Forms.Label lblPantalla2;
        private System.Windows.Forms2.ComboBox cboPublicidad2;
        private System.Windows.Forms.Label lblPantalla4;
        private System.Windows.Forms2.ComboBox cboPublicidad4;
        private System.Windows.Forms.Label lblPantalla3;
        private System.Windows.Forms2.ComboBox cboPublicidad3;
        private System.Windows.Forms.Label lblPantalla8;
        private System.Windows.Forms2.ComboBox cboPublicidad8;
        private System.Windows.Forms.Label lblPantalla7;
        private System.Windows.Forms2.ComboBox cboPublicidad7;
        private System.Windows.Forms.Label lblPantalla6;
        private System.Windows.Forms2.ComboBox cboPublicidad6;
        private System.Windows.Forms.Label lblPantalla5;
        private System.Windows.Forms2.ComboBox cboPublicidad5;
        private System.Windows.Forms.Label lblPantalla10;
        private System.Windows.Forms2.ComboBox cboPublicidad10;
        private System.Windows.Forms.Label lblPantalla9;
        private System.Windows.Forms2.ComboBox cboPublicidad9;
        private System.Windows.Forms.Button btnPublicidad1;
        private System.Windows.Forms.Button btnPublicidad2;
        private System.Windows.Forms.Button btnPublicidad3;
        private System.Windows.Forms.Button btnPublicidad4;
        private System.Windows.Forms.Button btnPublicidad5;
        private System.Windows.Forms.Button btnPublicidad6;
        private System.Windows.Forms.Button btnPublicidad7;
        private System.Windows.Forms.Button btnPublicidad8;
        private System.Windows.Forms.Button btnPublicidad9;
        private System.Windows.Forms.Button btnPublicidad10;
    }
}
