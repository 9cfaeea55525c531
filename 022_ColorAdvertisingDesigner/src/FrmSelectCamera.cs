/*
 * Shows a fixed tool-window dialog that lists the capture devices it is given as radio options and
 * lets the user pick one. The constructor fills the radio group from the list. Accepting, by
 * button or double-click, copies the group's current value into SelectedDevice and closes the
 * form. Cancelling closes it and leaves SelectedDevice null, so callers read that property after
 * the dialog returns.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DShowNET.Device;

namespace ColorAdvertisingDesigner
{
	public class FrmSelectCamera : DevExpress.XtraEditors.XtraForm
	{
        private DsDevice selectedDevice;
		private System.ComponentModel.Container components = null;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.RadioGroup rgCameras;

        public DsDevice SelectedDevice
        {
            get { return selectedDevice; }
        }

		/// <summary>
		/// Every element of devs must be a DsDevice or the cast throws. The device itself is stored
		/// as the item value, its Name is the caption, and every item is enabled.
		/// </summary>
		public FrmSelectCamera( ArrayList devs)
		{
			InitializeComponent();

            this.Text = ColorAdvertisingDesigner.Traducciones.MensajesCDA.SeleccionarCamara;

			IEnumerator enumerator = devs.GetEnumerator();
			enumerator.Reset();
            DsDevice dev;
			while(enumerator.MoveNext())
			{
				dev = (DsDevice)enumerator.Current;
				this.rgCameras.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(dev, dev.Name, true));
			}
		}

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The "as" cast yields null when no item is selected, so accepting with no choice
            // leaves the same result as cancelling.
            this.selectedDevice = this.rgCameras.EditValue as DShowNET.Device.DsDevice;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rgCameras_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking reuses the accept path, so both routes set SelectedDevice in the
            // same way.
            this.btnAceptar_Click(null, null);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.rgCameras = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.rgCameras.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::ColorAdvertisingDesigner.Properties.Resources.cancel_32x32;
            this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(234, 132);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(97, 39);
            this.btnCancelar.TabIndex = 30;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAceptar.Image = global::ColorAdvertisingDesigner.Properties.Resources.ok_32x32;
            this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAceptar.Location = new System.Drawing.Point(12, 132);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(97, 39);
            this.btnAceptar.TabIndex = 29;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // rgCameras
            // 
            this.rgCameras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rgCameras.Location = new System.Drawing.Point(12, 12);
            this.rgCameras.Name = "rgCameras";
            this.rgCameras.Size = new System.Drawing.Size(319, 111);
            this.rgCameras.TabIndex = 31;
            this.rgCameras.DoubleClick += new System.EventHandler(this.rgCameras_DoubleClick);
            // 
            // FrmSelectCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 183);
            this.Controls.Add(this.rgCameras);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectCamera";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seleccione camara";
            ((System.ComponentModel.ISupportInitialize)(this.rgCameras.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
