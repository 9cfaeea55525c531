/*
 * Modeless wait window shown while designs or logos are sent to, or designs received from, the
 * scales, or while a licence is requested. The communicator's record counters update it through
 * ActualizarRegistros, and Parar lists the scales that succeeded and failed, then lets the user
 * close it; closing it ends the transfer in FrmPrincipal (frmEspera_FormClosed). The licence
 * request closes it from the code.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;

namespace JALNENOR
{
    public partial class FrmEspera : DevExpress.XtraEditors.XtraForm
    {
        public enum OPERACION { ENVIAR, RECIBIR, SOLICITAR_LICENCIA }

        private readonly OPERACION operacion;
        private readonly Label lblOperacion = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private readonly Label lblRegistros = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private readonly ListBox lstResultado = new ListBox { Dock = DockStyle.Fill, Visible = false };
        private readonly Button btnAceptar = new Button { Dock = DockStyle.Bottom, Text = "OK", Enabled = false, DialogResult = DialogResult.OK };
        private bool parado;

        public FrmEspera(OPERACION operacion)
        {
            this.operacion = operacion;
            Text = FrmPrincipal.APP_NAME;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 200);
            lblOperacion.Text = operacion == OPERACION.ENVIAR ? Traducciones.MensajesDLD.Enviar : operacion == OPERACION.RECIBIR ? Traducciones.MensajesDLD.Recibir : Traducciones.MensajesDLD.Licencias;
            Controls.Add(lstResultado);
            Controls.Add(lblRegistros);
            Controls.Add(lblOperacion);
            Controls.Add(btnAceptar);
            btnAceptar.Click += (s, e) => Close();
            FormClosing += (s, e) => { if (operacion != OPERACION.SOLICITAR_LICENCIA && !parado && e.CloseReason == CloseReason.UserClosing) e.Cancel = true; };
        }

        public OPERACION Operacion => operacion;

        /// <summary>Shows the number of records sent or received so far (called from the communicator's thread).</summary>
        public void ActualizarRegistros(int registros)
        {
            if (InvokeRequired) { BeginInvoke(new System.Action<int>(ActualizarRegistros), registros); return; }
            lblRegistros.Text = registros.ToString();
        }

        /// <summary>Ends the wait: lists each scale with its outcome and lets the user close the window.</summary>
        public void Parar(List<Balanza> correctas, List<Balanza> erroneas)
        {
            if (InvokeRequired) { BeginInvoke(new System.Action<List<Balanza>, List<Balanza>>(Parar), correctas, erroneas); return; }
            parado = true;
            lstResultado.Items.Clear();
            foreach (Balanza b in correctas ?? new List<Balanza>()) lstResultado.Items.Add(b.NombreBalanzaMaestra + " (" + b.DirIPBalanza + ")  OK");
            foreach (Balanza b in erroneas ?? new List<Balanza>()) lstResultado.Items.Add(b.NombreBalanzaMaestra + " (" + b.DirIPBalanza + ")  ERROR");
            lstResultado.Visible = true;
            btnAceptar.Enabled = true;
        }
    }
}
