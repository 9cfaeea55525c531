/*
 * Lets the user pick a starting position for an imported field from a list of free slots, which
 * the caller passes in as integers. After the modal form closes, the caller reads the chosen value
 * from PosicionInicial. Accept stores the selection only when an item is selected; closing the
 * form leaves the previous value in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using CommonClasses;

namespace DORROREL
{
    public class frmPosicionInicial : FrmBase
    {
        private int posicionInicial;
        private IContainer components;
        private Label lblPosicion;
        private DevExpress.XtraEditors.ComboBoxEdit cbPosicionInicial;

        /// <summary>
        /// Stays 0 unless an item was accepted or the caller set a value first; the caller can
        /// preset it as a fallback.
        /// </summary>
        public int PosicionInicial
        {
            get { return posicionInicial; }
            set { posicionInicial = value; }
        }

        public frmPosicionInicial()
        {
            InitializeComponent();
            // This constructor hides the header controls itself, including lblIdEmpresa, which the
            // Load handler does not hide.
            lblTitulo.Visible = false;
            btnUp.Visible = false;
            btnDown.Visible = false;
            lblOperacionRegistro.Visible = false;
            lblIdEmpresa.Visible = false;
            lblPosicion.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_PosicionInicial") + ":";
        }

        public frmPosicionInicial(List<int> listaHuecos)
        {
            InitializeComponent();
            lblIdEmpresa.Visible = false;
            lblPosicion.Text = AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_PosicionInicial") + ":";
            // Slots are added in list order as strings; an empty list gives an empty drop-down, so
            // Accept changes nothing.
            this.CargarPosiciones(listaHuecos);
        }

        private void CargarPosiciones(List<int> lista)
        {
            foreach (int pos in lista)
            {
                cbPosicionInicial.Properties.Items.Add(pos.ToString());
            }
        }

        /// <summary>
        /// The items were built from ints, so Convert.ToInt32 on a selected item parses back to the
        /// original slot number, for example "12" becomes 12.
        /// </summary>
        public override void btnAceptar_Click(object sender, EventArgs e)
        {
            if (this.cbPosicionInicial.SelectedItem != null && !string.IsNullOrEmpty(this.cbPosicionInicial.SelectedItem.ToString()))
            {
                posicionInicial = Convert.ToInt32(this.cbPosicionInicial.SelectedItem);
            }            
            Close();
        }

        protected override void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only digits and Backspace reach the editor; every other key is marked handled and
        /// dropped.
        /// </summary>
        private void cbPosicionInicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs for both constructors, so the list-based one also hides these base-form controls.
        /// </summary>
        private void frmPosicionInicial_Load(object sender, EventArgs e)
        {
            lblTitulo.Visible = false;
            btnUp.Visible = false;
            btnDown.Visible = false;
            lblOperacionRegistro.Visible = false;            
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosicionInicial));
            this.lblPosicion = new System.Windows.Forms.Label();
            this.cbPosicionInicial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelOperacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPosicionInicial.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(531, 35);
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
            this.btnUp.Location = new System.Drawing.Point(420, 35);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(577, 35);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            this.btnDown.Location = new System.Drawing.Point(467, 35);
            // 
            // lblPosicion
            // 
            this.lblPosicion.AutoSize = true;
            this.lblPosicion.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblPosicion.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPosicion.Location = new System.Drawing.Point(42, 35);
            this.lblPosicion.Name = "lblPosicion";
            this.lblPosicion.Size = new System.Drawing.Size(110, 18);
            this.lblPosicion.TabIndex = 259;
            this.lblPosicion.Text = "PosicionInicial";
            // 
            // cbPosicionInicial
            // 
            this.cbPosicionInicial.Location = new System.Drawing.Point(230, 32);
            this.cbPosicionInicial.Name = "cbPosicionInicial";
            this.cbPosicionInicial.Properties.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbPosicionInicial.Properties.Appearance.Options.UseFont = true;
            this.cbPosicionInicial.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbPosicionInicial.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbPosicionInicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPosicionInicial.Size = new System.Drawing.Size(184, 24);
            this.cbPosicionInicial.TabIndex = 260;
            this.cbPosicionInicial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPosicionInicial_KeyPress);
            // 
            // frmPosicionInicial
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(630, 87);
            this.Controls.Add(this.cbPosicionInicial);
            this.Controls.Add(this.lblPosicion);
            this.Name = "frmPosicionInicial";
            this.Load += new System.EventHandler(this.frmPosicionInicial_Load);
            this.Controls.SetChildIndex(this.lblPosicion, 0);
            this.Controls.SetChildIndex(this.cbPosicionInicial, 0);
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
            this.panelOperacion.ResumeLayout(false);
            this.panelOperacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPosicionInicial.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
    }
}
