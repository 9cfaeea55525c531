/*
 * Stacks one EstadoAccion per scheduled action and raises their mouse events as its own.
 */
using System.Windows.Forms;

namespace SchedulerComs
{
    public partial class Estados : UserControl
    {
        public Estados()
            : base()
        {
            InitializeComponent();
        }

        public void CargarEstado(Programacion programacion)
        {
            
            // Walking from the last action to the first puts the first action at the top, because
            // a Top-docked control added later is placed above those added before it.
            for(int i = programacion.Acciones.Count - 1; i >= 0; i--) 
            {
                Accion accion = programacion.Acciones[i];
                // A control is created only on the first call for each action, and later calls
                // just refresh it.
                if (accion.GetEstadoAccion() == null)
                {
                    accion.SetEstadoAccion(new EstadoAccion(accion));
                    accion.GetEstadoAccion().MouseEnter += this.ea_MouseEnter;
                    accion.GetEstadoAccion().MouseMove += this.ea_MouseMove;
                    accion.GetEstadoAccion().Dock = DockStyle.Top;
                     Controls.Add(accion.GetEstadoAccion());
                }
                else
                {
                    accion.GetEstadoAccion().CargarProgressBar(accion);
                }
            }
            
        }

        private void ea_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void ea_MouseEnter(object sender, System.EventArgs e)
        {
            this.OnMouseEnter(e);
        }

    }
}
