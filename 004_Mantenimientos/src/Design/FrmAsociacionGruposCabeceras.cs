/*
 * Lets the user pick a header group (from dat_grupo_cabeceras) for each of four formats, numbered
 * 0 to 3, and hands back only the formats actually changed. The caller passes a Hashtable of
 * format to group id. The constructor preselects those groups with the change handlers detached,
 * so only user choices set the modificado flags. On accept, the same Hashtable is cleared and
 * refilled with the changed formats. The caller reads it through ListaGrupos.
 */
using System;

namespace Mantenimientos.Design
{
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class FrmAsociacionGruposCabeceras : Form
    {
        /// <summary>
        /// Holds the caller's own Hashtable instance, so AsociarGrupos changes the caller's object
        /// in place.
        /// </summary>
        private Hashtable lstGrupos;
        /// <summary>
        /// Set by cboGrupo_SelectedValueChanged; they decide which formats AsociarGrupos writes
        /// back.
        /// </summary>
        private bool modificadoFormato0;
        private bool modificadoFormato1;
        private bool modificadoFormato2;
        private bool modificadoFormato3;
        private System.ComponentModel.IContainer components = null;
        protected Label lblTitulo;
        private Button btnSalir;
        private Button btnAceptar;
        private Label lblFormato0;
        private Panel panel1;
        private Label lblFormato3;
        private Label lblFormato2;
        private ComboBox cboGrupo3;
        private ComboBox cboGrupo2;
        private ComboBox cboGrupo0;
        private ComboBox cboGrupo1;
        private Label lblFormato1;

        public FrmAsociacionGruposCabeceras(Hashtable lstGrupos_)
        {
            InitializeComponent();
            this.lstGrupos = lstGrupos_;
            TraducirPantalla();

            // InitializeComponent already attached the handler. It is removed while binding and
            // preselecting, because those changes would fire SelectedValueChanged and mark every
            // format as modified.
            this.cboGrupo0.SelectedValueChanged -= new EventHandler(cboGrupo_SelectedValueChanged);
            this.cboGrupo1.SelectedValueChanged -= new EventHandler(cboGrupo_SelectedValueChanged);
            this.cboGrupo2.SelectedValueChanged -= new EventHandler(cboGrupo_SelectedValueChanged);
            this.cboGrupo3.SelectedValueChanged -= new EventHandler(cboGrupo_SelectedValueChanged);

            CargarCombos();
            SeleccionarValores();

            this.cboGrupo0.SelectedValueChanged += new EventHandler(cboGrupo_SelectedValueChanged);
            this.cboGrupo1.SelectedValueChanged += new EventHandler(cboGrupo_SelectedValueChanged);
            this.cboGrupo2.SelectedValueChanged += new EventHandler(cboGrupo_SelectedValueChanged);
            this.cboGrupo3.SelectedValueChanged += new EventHandler(cboGrupo_SelectedValueChanged);
        }

        /// <summary>
        /// After OK this returns the refilled table. After Cancel it returns the caller's entries
        /// unchanged.
        /// </summary>
        public Hashtable ListaGrupos
        {
            get
            {
                return lstGrupos;
            }
        }

        private void CargarCombos()
        {
            // Lists the company's groups that have Modificado 0, or Modificado 1 with an Operacion
            // other than 'B'.
            string sSQL = "select * from dat_grupo_cabeceras " +
                          " where IdEmpresa = " + GarbeLor.Globales.IdEmpresa +
                            " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";

            DataTable dt = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sSQL).Tables[0];
            // A leading "--" row with a null IdGrupo gives every combo a "no group" choice.
            DataRow drFila = dt.NewRow();
            drFila["IdGrupo"] = DBNull.Value;
            drFila["Descripcion"] = "--";
            dt.Rows.InsertAt(drFila, 0);

            this.cboGrupo0.DataSource = dt;
            this.cboGrupo0.ValueMember = "IdGrupo";
            this.cboGrupo0.DisplayMember = "Descripcion";
            // Each combo gets its own copy of the table. Combos bound to one shared DataTable
            // would share a currency position and move together.
            this.cboGrupo1.DataSource = dt.Copy();
            this.cboGrupo1.ValueMember = "IdGrupo";
            this.cboGrupo1.DisplayMember = "Descripcion";
            this.cboGrupo2.DataSource = dt.Copy();
            this.cboGrupo2.ValueMember = "IdGrupo";
            this.cboGrupo2.DisplayMember = "Descripcion";
            this.cboGrupo3.DataSource = dt.Copy();
            this.cboGrupo3.ValueMember = "IdGrupo";
            this.cboGrupo3.DisplayMember = "Descripcion";
        }

        /// <summary>
        /// Only entries whose key and value both parse as integers are applied. The combo is found
        /// by name, e.g. key 2 gives "cboGrupo2". Other entries leave the combo on its first item,
        /// "--".
        /// </summary>
        private void SeleccionarValores()
        {
            foreach (object oFormato in lstGrupos.Keys)
            {
                int iFormato = 0;
                if (Int32.TryParse(Convert.ToString(oFormato), out iFormato))
                {
                    int iGrupo = 0;
                    if (Int32.TryParse(Convert.ToString(lstGrupos[oFormato]), out iGrupo))
                    {
                        ComboBox cboCombo = (ComboBox)panel1.Controls["cboGrupo" + oFormato];
                        // Tag keeps the group that was loaded; SelectedValue shows it.
                        cboCombo.Tag = iGrupo;
                        cboCombo.SelectedValue = iGrupo;
                    }
                }
            }
        }

        private void TraducirPantalla()
        {
            lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AsociacionGrupos");
            this.lblFormato0.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Formato0");
            this.lblFormato1.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Formato1Nuevo");
            this.lblFormato2.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Formato2");
            this.lblFormato3.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Formato3");
            
        }

        private void AsociarGrupos()
        {
            // Only formats the user touched are returned. An untouched format is absent, and "--"
            // is returned as the row's null IdGrupo value, e.g. changing only format 2 to group 5
            // yields {2: 5}.
            this.lstGrupos.Clear();

            if (modificadoFormato0)
            {
                lstGrupos.Add(0, cboGrupo0.SelectedValue);
            }
            if (modificadoFormato1)
            {
                lstGrupos.Add(1, cboGrupo1.SelectedValue);
            }
            if (modificadoFormato2)
            {
                lstGrupos.Add(2, cboGrupo2.SelectedValue);
            }
            if (modificadoFormato3)
            {
                lstGrupos.Add(3, cboGrupo3.SelectedValue);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            AsociarGrupos();
            // Setting DialogResult closes a modally shown dialog; the list is filled first so the
            // caller sees the new entries.
            this.DialogResult = DialogResult.OK;
        }

        private void cboGrupo_SelectedValueChanged(object sender, EventArgs e)
        {
            // The sender is matched by control name, so all four combos share one handler.
            string name_ = ((Control)sender).Name;
            if (name_.Equals(this.cboGrupo0.Name))
            {
                this.modificadoFormato0 = true;
            }
            else if (name_.Equals(this.cboGrupo1.Name))
            {
                this.modificadoFormato1 = true;
            }
            else if (name_.Equals(this.cboGrupo2.Name))
            {
                this.modificadoFormato2 = true;
            }
            else if (name_.Equals(this.cboGrupo3.Name))
            {
                this.modificadoFormato3 = true;
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAsociacionGruposCabeceras));
            this.lblTitulo = new System.Windows.Forms.Label();
            this.btnSalir = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lblFormato0 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboGrupo1 = new System.Windows.Forms.ComboBox();
            this.lblFormato1 = new System.Windows.Forms.Label();
            this.cboGrupo3 = new System.Windows.Forms.ComboBox();
            this.cboGrupo2 = new System.Windows.Forms.ComboBox();
            this.cboGrupo0 = new System.Windows.Forms.ComboBox();
            this.lblFormato3 = new System.Windows.Forms.Label();
            this.lblFormato2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(518, 32);
            this.lblTitulo.TabIndex = 37;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Asociación grupos de cabeceras";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSalir.Image = global::Mantenimientos.Properties.Resources.delete2_32x32;
            this.btnSalir.Location = new System.Drawing.Point(376, 234);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(130, 38);
            this.btnSalir.TabIndex = 36;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.check2;
            this.btnAceptar.Location = new System.Drawing.Point(12, 234);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(130, 38);
            this.btnAceptar.TabIndex = 35;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblFormato0
            // 
            this.lblFormato0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormato0.Location = new System.Drawing.Point(27, 21);
            this.lblFormato0.Name = "lblFormato0";
            this.lblFormato0.Size = new System.Drawing.Size(184, 19);
            this.lblFormato0.TabIndex = 38;
            this.lblFormato0.Text = "Formato 0:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cboGrupo1);
            this.panel1.Controls.Add(this.lblFormato1);
            this.panel1.Controls.Add(this.cboGrupo3);
            this.panel1.Controls.Add(this.cboGrupo2);
            this.panel1.Controls.Add(this.cboGrupo0);
            this.panel1.Controls.Add(this.lblFormato3);
            this.panel1.Controls.Add(this.lblFormato2);
            this.panel1.Controls.Add(this.lblFormato0);
            this.panel1.Location = new System.Drawing.Point(12, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 165);
            this.panel1.TabIndex = 39;
            // 
            // cboGrupo1
            // 
            this.cboGrupo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupo1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cboGrupo1.FormattingEnabled = true;
            this.cboGrupo1.Location = new System.Drawing.Point(217, 51);
            this.cboGrupo1.Name = "cboGrupo1";
            this.cboGrupo1.Size = new System.Drawing.Size(263, 27);
            this.cboGrupo1.TabIndex = 47;
            this.cboGrupo1.SelectedValueChanged += new System.EventHandler(this.cboGrupo_SelectedValueChanged);
            // 
            // lblFormato1
            // 
            this.lblFormato1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormato1.Location = new System.Drawing.Point(27, 54);
            this.lblFormato1.Name = "lblFormato1";
            this.lblFormato1.Size = new System.Drawing.Size(184, 19);
            this.lblFormato1.TabIndex = 46;
            this.lblFormato1.Text = "Formato 1:";
            // 
            // cboGrupo3
            // 
            this.cboGrupo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupo3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cboGrupo3.FormattingEnabled = true;
            this.cboGrupo3.Location = new System.Drawing.Point(217, 117);
            this.cboGrupo3.Name = "cboGrupo3";
            this.cboGrupo3.Size = new System.Drawing.Size(263, 27);
            this.cboGrupo3.TabIndex = 45;
            this.cboGrupo3.SelectedValueChanged += new System.EventHandler(this.cboGrupo_SelectedValueChanged);
            // 
            // cboGrupo2
            // 
            this.cboGrupo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupo2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cboGrupo2.FormattingEnabled = true;
            this.cboGrupo2.Location = new System.Drawing.Point(217, 84);
            this.cboGrupo2.Name = "cboGrupo2";
            this.cboGrupo2.Size = new System.Drawing.Size(263, 27);
            this.cboGrupo2.TabIndex = 44;
            this.cboGrupo2.SelectedValueChanged += new System.EventHandler(this.cboGrupo_SelectedValueChanged);
            // 
            // cboGrupo0
            // 
            this.cboGrupo0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupo0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cboGrupo0.FormattingEnabled = true;
            this.cboGrupo0.Location = new System.Drawing.Point(217, 18);
            this.cboGrupo0.Name = "cboGrupo0";
            this.cboGrupo0.Size = new System.Drawing.Size(263, 27);
            this.cboGrupo0.TabIndex = 42;
            this.cboGrupo0.SelectedValueChanged += new System.EventHandler(this.cboGrupo_SelectedValueChanged);
            // 
            // lblFormato3
            // 
            this.lblFormato3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormato3.Location = new System.Drawing.Point(27, 120);
            this.lblFormato3.Name = "lblFormato3";
            this.lblFormato3.Size = new System.Drawing.Size(184, 19);
            this.lblFormato3.TabIndex = 41;
            this.lblFormato3.Text = "Formato 3:";
            // 
            // lblFormato2
            // 
            this.lblFormato2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormato2.Location = new System.Drawing.Point(27, 87);
            this.lblFormato2.Name = "lblFormato2";
            this.lblFormato2.Size = new System.Drawing.Size(184, 19);
            this.lblFormato2.TabIndex = 40;
            this.lblFormato2.Text = "Formato 2:";
            // 
            // FrmAsociacionGruposCabeceras
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.btnSalir;
            this.ClientSize = new System.Drawing.Size(518, 284);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAsociacionGruposCabeceras";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
