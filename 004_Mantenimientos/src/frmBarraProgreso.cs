/*
 * Shows a data transfer run as a DevExpress bar whose text carries the real record count, then
 * switches it to a finished state. The constructor sets up either a running bar (maximum 100) or a
 * finished one sized to the count. AumentarRegistro advances the count and the bar once per
 * record. ComunicacionFinalizada can be called from any thread: it moves to the UI thread, fills
 * the bar to the count, and then either closes the form or shows the exit button. The two buttons
 * close the form in different ways: Retry, or flgCerrarCom set to true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Mantenimientos 
{
    public partial class frmBarraProgreso : Form
    { 
        /// <summary>
        /// Real count shown in the bar text; it keeps growing while the bar position wraps back to
        /// zero.
        /// </summary>
        int contador; // contador de progreso
        private Boolean finalizado=false;

        /// <summary>
        /// Set to true only by btnSalirCom_Click, so after closing a caller can tell an exit apart
        /// from the Retry result.
        /// </summary>
        public Boolean flgCerrarCom;
 
        public frmBarraProgreso(int regPosicion_, Boolean finalizado_)
        {
            InitializeComponent();
            contador = regPosicion_;
            finalizado = finalizado_;
            btnSalirCom.Visible = false; 

            if (finalizado) 
            {
                // When already finished, the maximum equals the count, so the bar is drawn full.
                progressBarCom.Properties.Maximum = regPosicion_;
                btnSalirCom.Visible = true;
            }
            else 
            {
                progressBarCom.Properties.Maximum = 100; 
                btnSalirCom.Visible = false;           
            }
            progressBarCom.Position = regPosicion_;
            progressBarCom.Properties.Step = 1;
            progressBarCom.Properties.Minimum = 0;
            this.WindowState = FormWindowState.Normal;
            // Manual start position is needed so the Bounds set next are honoured.
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = SolmeZo.frmPrincipal.RecProgress;
            this.ShowInTaskbar = false; 
        }


        /// <summary>
        /// Aumenta en uno el progreso de la barra
        /// </summary>
        public void AumentarRegistro()
        {
            // Does not marshal like ComunicacionFinalizada, so it must be called on the UI thread.
            contador++;
            progressBarCom.PerformStep();
        }

        private delegate void SetTextCallback();

        public void ComunicacionFinalizada() 
        {
            //barra de progreso
            try
            {
                if (this.progressBarCom.InvokeRequired)
                {
                    // Re-enters this method on the UI thread, where the else branch does the work.
                    SetTextCallback d = new SetTextCallback(ComunicacionFinalizada);
                    this.Invoke(d, new object[] { });
                }
                else
                {
                    finalizado = true;
                    progressBarCom.Properties.Maximum = contador;
                    progressBarCom.Position = contador;
                    // With salirCom 0 the form closes itself through the exit handler, which also
                    // sets flgCerrarCom.
                    if (Saco.salirCom == 0)
                    {
                        this.btnSalirCom.Visible = false;
                        this.btnSalirCom_Click(btnSalirCom, new EventArgs());
                    }
                    else
                    {
                        this.btnSalirCom.Visible = true;
                        this.btnSalirCom.FlatAppearance.BorderColor = Color.White;
                    }
                }
            }
            catch (Exception r)
            {
                // Errors are logged and not rethrown.
                GarbeLor.Log.EscribirError(r.StackTrace, "Function: ComunicacionFinalizada --> " + r.Message);
            }
        }


        private void progressBarCom_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // While running, the bar wraps back to zero when it reaches the maximum. For example,
            // after 100 steps the bar restarts at 0 while the text shows (100).
            if (Convert.ToInt32(e.Value) == progressBarCom.Properties.Maximum && !finalizado)
            {
                progressBarCom.Position = 0;
            }
            if (finalizado)
            {
                e.DisplayText = GarbeLor.AccesoMensajes.ObtenerTraduccion("Finalizado") + "   (" + Convert.ToString(contador) + ")"; 
            }
            else
            {
                e.DisplayText = GarbeLor.AccesoMensajes.ObtenerTraduccion("enCurso_") + "   (" + Convert.ToString(contador) + ")"; 
            }
        }

        private void btnAlternar_Click(object sender, EventArgs e)
        {
            // Retry separates this close from the exit button's close.
            this.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Close();
        }

        private void btnSalirCom_Click(object sender, EventArgs e)
        {
            flgCerrarCom = true;
            this.Close();
        } 

        private void btnAlternar_MouseEnter(object sender, EventArgs e)
        {
            // Tooltip is shown 16 pixels above the hovered button for 2000 ms.
            toolTip.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("mostrarComunicaciones"), this, new Point(((Control)sender).Left, ((Control)sender).Top - 16), 2000);
        }

        private void btnSalirCom_MouseEnter(object sender, EventArgs e)
        {
            toolTip.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("salirComunicaciones"), this, new Point(((Control)sender).Left, ((Control)sender).Top - 16), 2000);
        }

        private void btnAlternar_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(this);
        }

        private void btnSalirCom_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(this);
        }

         
    }
}
