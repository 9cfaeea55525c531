/*
 * Shows one action's state as a small icon beside a marquee bar that carries the action's caption.
 * CargarProgressBar reads the action's flags, sets the icon and the bar animation, and calls
 * MostrarBarra to colour the bar. It runs once from the constructor and again whenever Estados
 * refreshes. Mouse events from the icon and the bar are raised again on this control so the parent
 * list receives them.
 */
namespace SchedulerComs
{
    public partial class EstadoAccion : System.Windows.Forms.UserControl
    {
        public enum APARIENCIA { OK,KO,INICIO};

        public EstadoAccion(Accion accion)
            : base()
        {
            InitializeComponent();
            this.CargarProgressBar(accion);
        }

        public void CargarProgressBar(Accion accion)
        {
            // Cleared first so a task that has not started shows no icon.
            picEstado.Image = null;

            if (accion.Ejecutada)
            {
                if (accion.Finalizada)
                {
                    barra.Properties.Stopped = true;
                    // Cancelled is checked before errors, so a cancelled task with failed scales
                    // is shown as cancelled, not failed.
                    if (accion.Cancelada)
                    {
                        picEstado.Image = Images.cancelado16x16;
                        MostrarBarra(APARIENCIA.KO);
                    }
                    else if (accion.HayErrores)
                    {
                        picEstado.Image = Images.ko16x16;
                        MostrarBarra(APARIENCIA.KO);
                    }
                    else
                    {
                        picEstado.Image = Images.ok16x16;
                        MostrarBarra(APARIENCIA.OK);
                    }
                }
                else
                {
                    // Started but not ended: the bar animates and the running icon is shown.
                    MostrarBarra(APARIENCIA.INICIO);
                    barra.Properties.Stopped = false;
                    picEstado.Image = Images.run_16x16;
                }
            }
            else { MostrarBarra(APARIENCIA.INICIO);}
            barra.Text = accion.ToString();

        }

        /// <summary>
        /// Changes only colours and gradient. INICIO uses transparent backgrounds so the plain bar
        /// shows, OK uses a green gradient and KO a red one.
        /// </summary>
        private void MostrarBarra(APARIENCIA apariencia)
        {
            switch (apariencia)
            {
                case APARIENCIA.INICIO:

                    this.barra.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(1, 1, 1);
                    this.barra.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
                    this.barra.Properties.Appearance.BackColor2 = System.Drawing.Color.Transparent;
                    this.barra.Properties.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                    break;
                case APARIENCIA.OK:
                    this.barra.Properties.Appearance.ForeColor = System.Drawing.Color.White;
                    this.barra.Properties.Appearance.BackColor = System.Drawing.Color.DarkGreen;
                    this.barra.Properties.Appearance.BackColor2 = System.Drawing.Color.Green;
                    this.barra.Properties.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

                    break;
                case APARIENCIA.KO:
                    this.barra.Properties.Appearance.ForeColor = System.Drawing.Color.White;
                    this.barra.Properties.Appearance.BackColor = System.Drawing.Color.DarkRed;
                    this.barra.Properties.Appearance.BackColor2 = System.Drawing.Color.Red;
                    this.barra.Properties.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

                    break;

            }

        }

        #region EVENTOS
        /// <summary>
        /// The event arguments pass on unchanged, so their coordinates stay relative to the icon or
        /// bar, not to this control.
        /// </summary>
        private void control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void control_MouseEnter(object sender, System.EventArgs e)
        {
            this.OnMouseEnter(e);
        }
        #endregion EVENTOS
    }

}
