/*
 * Shows a progress bar while a communication runs, driven by the calling code through public
 * methods. The caller builds it with a starting count and state flags, then calls one of the
 * AumentarRegistro variants for each step. Each variant clears the waiting and reading-file states
 * and advances contador and the bar. ComunicacionFinalizada fixes the bar at the final count. The
 * caller watches flgCancel and flgCerrarCom, and the bar caption is rebuilt in CustomDisplayText
 * from contador and the flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace LBS
{
    /// <summary>
    /// Formulario para mostrar la barra de progreso con color provisional mientras dura la comunicación.
    /// </summary>
    public partial class FrmBarraProgreso : Form
    {
        #region Variables Privadas
        /// <summary>
        /// Records counted so far; it starts at the constructor's position and is what the caption
        /// shows, even when the bar itself has stopped or wrapped.
        /// </summary>
        private int contador;
        /// <summary>
        /// Once true, the caption shows the finished text with the count, and the bar is no longer
        /// wrapped back to zero.
        /// </summary>
        private bool finalizado;
        /// <summary>
        /// These two flags each select their own caption until the first counting call clears both.
        /// </summary>
        private bool esperando;
        private bool leyendoFichero;

        /// <summary>
        /// True only after the exit button handler has run, which also closes the form.
        /// </summary>
        public bool flgCerrarCom;
        /// <summary>
        /// Set by the cancel button and also by the form's own Click event; nothing here resets it.
        /// </summary>
        public bool flgCancel;

        private ToolTip toolTip = new System.Windows.Forms.ToolTip();
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor del formulario de la barra de progreso
        /// </summary>
        public FrmBarraProgreso(int regPosicion_, bool finalizado_, bool opcionCancelar_, bool esperando_, bool leyendoFichero_)
        {
            InitializeComponent();
            TraducirPantalla();
            this.contador = regPosicion_;
            this.finalizado = finalizado_;
            this.esperando = esperando_;
            this.leyendoFichero = leyendoFichero_;

            btnSalirCom.Visible = false;

            // A form built already finished uses the starting count as Maximum, so the bar is full
            // and the exit button shows. Otherwise the bar runs on a 0 to 100 scale.
            if (finalizado)
            {
                this.progressBarCom.Properties.Maximum = regPosicion_;
                btnSalirCom.Visible = true;
            }
            else
            {
                this.progressBarCom.Properties.Maximum = 100;
                btnSalirCom.Visible = false;
            }
            btnCancelar.Enabled = opcionCancelar_;
            if (!opcionCancelar_)
                btnCancelar.ForeColor = Color.SlateGray;
            else
                btnCancelar.ForeColor = Color.Blue;

            // Example: a finished form built with 250 gets Maximum 250 and Position 250, a full
            // bar captioned with 250.
            this.progressBarCom.Position = regPosicion_;
            progressBarCom.Properties.Step = 1;
            progressBarCom.Properties.Minimum = 0;
            //-------------------------------------------
            //                  Ventana
            //-------------------------------------------
            this.WindowState = FormWindowState.Normal;
            this.StartPosition = FormStartPosition.Manual;
            // StartPosition must be Manual for these bounds to be used when the form is shown.
            this.Bounds = FrmPrincipal.RecProgress;     // Para situar la ventana en la posicion deseada dependiendo de la contigurable
            this.ShowInTaskbar = false;
        }

        private void TraducirPantalla()
        {
            btnCancelar.Text = AccesoMensajes.ObtenerTraduccion("Cancelar");
        }
        #endregion

        #region Publicos Métodos
        // Métodos

        /// <summary>
        /// Método que actualiza la posición de la barra y la muestra con el valor de el registro.
        /// </summary>
        public void AumentarRegistro()
        {
            if (this.esperando == true) this.esperando = false;
            if (this.leyendoFichero == true) this.leyendoFichero = false;
            this.contador++;
            // PerformStep adds Step, which is 1, to Position with no limit checked here. In the
            // running state, the display handler wraps the bar to zero at Maximum while contador
            // keeps growing.
            this.progressBarCom.PerformStep();
        }

        /// <summary>
        /// Método que actualiza la posición de la barra y la muestra con el valor del contador.
        /// </summary>
        public void AumentarRegistro(int limiteContador)
        {
            if (this.esperando == true) this.esperando = false;
            if (this.leyendoFichero == true) this.leyendoFichero = false;
            this.contador++;
            // The bar moves only while contador is within the limit, but the count still grows and
            // appears in the caption. With a limit of 5, the sixth call makes contador 6 and
            // leaves the bar still.
            if (this.contador <= limiteContador)
            {
                this.progressBarCom.PerformStep();
            }
        }

        /// <summary>
        /// Método que actualiza la posición de la barra de 10 en 10 y la muestra con el valor del contador.
        /// </summary>
        public void AumentarRegistroPorDiez(int limiteContador)
        {
            if (this.esperando == true) this.esperando = false;
            if (this.leyendoFichero == true) this.leyendoFichero = false;
            // The count grows by ten but the bar still moves by one Step. With contador starting
            // at 0 and a limit of 30, three calls step the bar and the fourth, at 40, does not.
            this.contador += 10;
            if (this.contador <= limiteContador)
            {
                this.progressBarCom.PerformStep();
            }
        }
        /// <summary>
        /// Método que marca la comunicación como finalizada y muestra el total del contador.
        /// </summary>
        public void ComunicacionFinalizada()
        {
            // This can be called from another thread. It calls itself again through Invoke on the
            // UI thread, and the caller waits until that finishes.
            if (progressBarCom.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(ComunicacionFinalizada);
                this.Invoke(d);
                return;
            }
            else
            {
                this.finalizado = true;
                // Maximum is set to contador before Position, so the bar is drawn full at exactly
                // the counted total.
                this.progressBarCom.Properties.Maximum = this.contador;
                this.progressBarCom.Position = this.contador;
                // When Globales.salirCom is 0, the form closes itself at once through the exit
                // handler, which sets flgCerrarCom. Any other value leaves the exit button shown
                // for the user.
                if (Globales.salirCom == 0)
                {
                    btnSalirCom.Visible = false;
                    btnSalirCom_Click(btnSalirCom, new EventArgs());
                }
                else
                {
                    btnSalirCom.Visible = true;
                    btnSalirCom.FlatAppearance.BorderColor = Color.White;
                }
            }
        }
        /// <summary>
        /// Habilitar o deshabilitar el boton cancelar
        /// </summary>
        /// <param name="bEstado">
        /// El estado del boton
        /// </param>
        public void SetBotonCancelar(bool bEstado)
        {
            if (btnCancelar.InvokeRequired)
            {
                //SetEnable = Delegado, es un tipo referencia que contiene un metodo void y que coge un bool
                SetEnable d = new SetEnable(SetBotonCancelar);
                //this.Invoke ejecuta el metodo en el thread de la ui
                this.Invoke(d, new object[] { bEstado });
            }
            else
            {
                //modico propiedad de habilitado a verdadero o falso
                btnCancelar.Enabled = bEstado;
                // The text colour follows the enabled state, as in the constructor: grey when
                // disabled, blue when enabled.
                if (!bEstado)
                    btnCancelar.ForeColor = Color.SlateGray;
                else
                    btnCancelar.ForeColor = Color.Blue;
            }
        }

        private delegate void SetTextCallback();
        private delegate void SetEnable(bool bEstado);
        #endregion

        #region Eventos

        private void progressBarCom_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            string strVisual = string.Empty;
            // This runs on each redraw. While running, reaching Maximum resets Position to 0, so
            // the bar cycles through 0 to 100 while the caption keeps the true count.
            if (Convert.ToInt32(e.Value) == progressBarCom.Properties.Maximum)
            {
                if(!finalizado)
                    progressBarCom.Position = 0;
            }
            // The finished caption takes priority over the waiting and reading-file captions, and
            // the running caption is the fallback.
            if(finalizado)
                strVisual = AccesoMensajes.ObtenerTraduccion("Finalizado") + "   (" + Convert.ToString(contador) + ")";
            else if (esperando == true)
                strVisual = AccesoMensajes.ObtenerTraduccion("Esperando");
            else if (leyendoFichero == true)
                strVisual = AccesoMensajes.ObtenerTraduccion("LeyendoFichero");
            else
                strVisual = AccesoMensajes.ObtenerTraduccion("EnCurso") + "   (" + Convert.ToString(contador) + ")";

            e.DisplayText = strVisual;
        }        

        private void btnAlternar_Click(object sender, EventArgs e)
        {
            // Closing with Retry lets a caller that shows this form as a dialog tell this exit
            // apart from the others.
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        private void btnAlternar_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip appears 16 pixels above the button for 2000 ms. One ToolTip instance
            // serves both buttons, and MouseLeave hides it early.
            this.toolTip.Show(AccesoMensajes.ObtenerTraduccion("mostrarComunicaciones"), this, new Point(((Control)sender).Left, ((Control)sender).Top - 16), 2000);
        }

        private void btnAlternar_MouseLeave(object sender, EventArgs e)
        {
            this.toolTip.Hide(this);
        }

        private void btnSalirCom_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so it is already true when the caller sees the form
            // closed.
            flgCerrarCom = true;
            this.Close();
        }


        private void btnSalirCom_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip.Show(AccesoMensajes.ObtenerTraduccion("salirComunicaciones"), this, new Point(((Control)sender).Left, ((Control)sender).Top - 16), 2000);
        }

        private void btnSalirCom_MouseLeave(object sender, EventArgs e)
        {
            this.toolTip.Hide(this);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // This only raises the flag; the form stays open and the caller decides when to stop.
            this.flgCancel = true;
        }
        #endregion
    }
}
