using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Mantenimientos.Design
{
	public partial class FrmAsociacionSecciones : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private CheckedListBoxControl checkedListBoxControl1;
        private Button btnAceptar;
        private Button btnSalir;
        protected Label lblTitulo;
        private Button button1;
        private Button btnDesmarcar;
        private Button btnSeccion;
        private Label lblAvisoDesasociacion;
        private Label lblAvisoAsociacion;
        private Button btnGruposArticulos;
        private System.Windows.Forms2.ComboBox cboGruposArticulos;
        private Label lblGrupo;
        private GroupBox grpSecciones;
        private GroupBox grpArticulosPorBalanza;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDesmarcar = new System.Windows.Forms.Button();
            this.btnSeccion = new System.Windows.Forms.Button();
            this.lblAvisoDesasociacion = new System.Windows.Forms.Label();
            this.lblAvisoAsociacion = new System.Windows.Forms.Label();
            this.btnGruposArticulos = new System.Windows.Forms.Button();
            this.lblGrupo = new System.Windows.Forms.Label();
            this.grpSecciones = new System.Windows.Forms.GroupBox();
            this.grpArticulosPorBalanza = new System.Windows.Forms.GroupBox();
            this.cboGruposArticulos = new System.Windows.Forms2.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).BeginInit();
            this.grpSecciones.SuspendLayout();
            this.grpArticulosPorBalanza.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBoxControl1
            // 
            this.checkedListBoxControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.checkedListBoxControl1.CheckOnClick = true;
            this.checkedListBoxControl1.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.ThinRect;
            this.checkedListBoxControl1.HorizontalScrollbar = true;
            this.checkedListBoxControl1.HotTrackItems = true;
            this.checkedListBoxControl1.IncrementalSearch = true;
            this.checkedListBoxControl1.Location = new System.Drawing.Point(14, 21);
            this.checkedListBoxControl1.MultiColumn = true;
            this.checkedListBoxControl1.Name = "checkedListBoxControl1";
            this.checkedListBoxControl1.Size = new System.Drawing.Size(405, 224);
            this.checkedListBoxControl1.TabIndex = 0;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.check2;
            this.btnAceptar.Location = new System.Drawing.Point(15, 442);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(130, 38);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSalir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSalir.Image = global::Mantenimientos.Properties.Resources.delete2_32x32;
            this.btnSalir.Location = new System.Drawing.Point(324, 442);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(130, 38);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(490, 32);
            this.lblTitulo.TabIndex = 34;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Asociación artículos";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Image = global::Mantenimientos.Properties.Resources.Todos;
            this.button1.Location = new System.Drawing.Point(425, 22);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 31);
            this.button1.TabIndex = 35;
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button1_MouseMove);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnDesmarcar
            // 
            this.btnDesmarcar.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesmarcar.Image = global::Mantenimientos.Properties.Resources.Ninguno;
            this.btnDesmarcar.Location = new System.Drawing.Point(425, 54);
            this.btnDesmarcar.Name = "btnDesmarcar";
            this.btnDesmarcar.Size = new System.Drawing.Size(34, 31);
            this.btnDesmarcar.TabIndex = 36;
            this.btnDesmarcar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDesmarcar.UseVisualStyleBackColor = true;
            this.btnDesmarcar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDesmarcar_MouseMove);
            this.btnDesmarcar.Click += new System.EventHandler(this.btnDesmarcar_Click);
            // 
            // btnSeccion
            // 
            this.btnSeccion.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnSeccion.Location = new System.Drawing.Point(425, 86);
            this.btnSeccion.Name = "btnSeccion";
            this.btnSeccion.Size = new System.Drawing.Size(34, 31);
            this.btnSeccion.TabIndex = 222;
            this.btnSeccion.Tag = "";
            this.btnSeccion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSeccion.UseVisualStyleBackColor = true;
            this.btnSeccion.Click += new System.EventHandler(this.btnSeccion_Click);
            // 
            // lblAvisoDesasociacion
            // 
            this.lblAvisoDesasociacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvisoDesasociacion.ForeColor = System.Drawing.Color.Brown;
            this.lblAvisoDesasociacion.Location = new System.Drawing.Point(12, 402);
            this.lblAvisoDesasociacion.Name = "lblAvisoDesasociacion";
            this.lblAvisoDesasociacion.Size = new System.Drawing.Size(430, 30);
            this.lblAvisoDesasociacion.TabIndex = 230;
            this.lblAvisoDesasociacion.Text = "* Al desasociar secciones se enviarán a la balanza la baja de todos los artículos" +
    " de esa sección.";
            // 
            // lblAvisoAsociacion
            // 
            this.lblAvisoAsociacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvisoAsociacion.ForeColor = System.Drawing.Color.Brown;
            this.lblAvisoAsociacion.Location = new System.Drawing.Point(12, 363);
            this.lblAvisoAsociacion.Name = "lblAvisoAsociacion";
            this.lblAvisoAsociacion.Size = new System.Drawing.Size(430, 29);
            this.lblAvisoAsociacion.TabIndex = 229;
            this.lblAvisoAsociacion.Text = "* Al asociar secciones se enviarán a la balanza el alta de todos los artículos de" +
    " esa sección.";
            // 
            // btnGruposArticulos
            // 
            this.btnGruposArticulos.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnGruposArticulos.Location = new System.Drawing.Point(422, 19);
            this.btnGruposArticulos.Name = "btnGruposArticulos";
            this.btnGruposArticulos.Size = new System.Drawing.Size(34, 31);
            this.btnGruposArticulos.TabIndex = 233;
            this.btnGruposArticulos.Tag = "";
            this.btnGruposArticulos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGruposArticulos.UseVisualStyleBackColor = true;
            this.btnGruposArticulos.Click += new System.EventHandler(this.btnGruposArticulos_Click);
            // 
            // lblGrupo
            // 
            this.lblGrupo.AutoEllipsis = true;
            this.lblGrupo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrupo.Location = new System.Drawing.Point(10, 20);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Size = new System.Drawing.Size(201, 27);
            this.lblGrupo.TabIndex = 231;
            this.lblGrupo.Text = "Grupo:";
            this.lblGrupo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpSecciones
            // 
            this.grpSecciones.Controls.Add(this.checkedListBoxControl1);
            this.grpSecciones.Controls.Add(this.btnSeccion);
            this.grpSecciones.Controls.Add(this.button1);
            this.grpSecciones.Controls.Add(this.btnDesmarcar);
            this.grpSecciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSecciones.Location = new System.Drawing.Point(5, 35);
            this.grpSecciones.Name = "grpSecciones";
            this.grpSecciones.Size = new System.Drawing.Size(477, 254);
            this.grpSecciones.TabIndex = 234;
            this.grpSecciones.TabStop = false;
            this.grpSecciones.Text = "Secciones";
            // 
            // grpArticulosPorBalanza
            // 
            this.grpArticulosPorBalanza.Controls.Add(this.lblGrupo);
            this.grpArticulosPorBalanza.Controls.Add(this.cboGruposArticulos);
            this.grpArticulosPorBalanza.Controls.Add(this.btnGruposArticulos);
            this.grpArticulosPorBalanza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.grpArticulosPorBalanza.Location = new System.Drawing.Point(5, 300);
            this.grpArticulosPorBalanza.Name = "grpArticulosPorBalanza";
            this.grpArticulosPorBalanza.Size = new System.Drawing.Size(477, 50);
            this.grpArticulosPorBalanza.TabIndex = 236;
            this.grpArticulosPorBalanza.TabStop = false;
            this.grpArticulosPorBalanza.Text = "Artículos por balanza";
            // 
            // cboGruposArticulos
            // 
            this.cboGruposArticulos.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGruposArticulos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGruposArticulos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGruposArticulos.FormattingEnabled = true;
            this.cboGruposArticulos.Location = new System.Drawing.Point(217, 21);
            this.cboGruposArticulos.Name = "cboGruposArticulos";
            this.cboGruposArticulos.Size = new System.Drawing.Size(199, 26);
            this.cboGruposArticulos.TabIndex = 232;
            // 
            // FrmAsociacionSecciones
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.btnSalir;
            this.ClientSize = new System.Drawing.Size(490, 492);
            this.ControlBox = false;
            this.Controls.Add(this.grpArticulosPorBalanza);
            this.Controls.Add(this.grpSecciones);
            this.Controls.Add(this.lblAvisoDesasociacion);
            this.Controls.Add(this.lblAvisoAsociacion);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmAsociacionSecciones";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmAsociacionSecciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).EndInit();
            this.grpSecciones.ResumeLayout(false);
            this.grpArticulosPorBalanza.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

    }
}
