/*
 * Alert window of one running schedule: its name, its state and one status line per action
 * (Estados), with buttons to cancel the run, show the results report and close. Open alerts are
 * kept in LstAlertas and stacked upwards from the bottom-right corner of the screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace SchedulerComs
{
    public class FrmAlerta : Form
    {
        /// <summary>Alertas abiertas, en el orden en que se apilan.</summary>
        public static List<FrmAlerta> LstAlertas = new List<FrmAlerta>();

        private readonly int idProgramacion;
        private Label lblNombre;
        private Label lblEstado;
        private Estados estados;
        public Button BtnCancelar;
        public Button BtnVerInforme;
        public Button BtnCerrar;

        public FrmAlerta(int idProgramacion_)
        {
            idProgramacion = idProgramacion_;
            InitializeComponent();
        }

        public int IdProgramacion
        {
            get { return idProgramacion; }
        }

        private void InitializeComponent()
        {
            lblNombre = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font("Tahoma", 9f, FontStyle.Bold), Name = "lblNombre" };
            lblEstado = new Label { Dock = DockStyle.Top, Height = 20, Name = "lblEstado" };
            estados = new Estados { Dock = DockStyle.Fill, Name = "estados" };
            FlowLayoutPanel botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            BtnCerrar = new Button { Size = new Size(80, 26), Text = AccesoMensajes.ObtenerTraduccion("Cerrar"), Name = "BtnCerrar" };
            BtnVerInforme = new Button { Size = new Size(80, 26), Text = AccesoMensajes.ObtenerTraduccion("Informe"), Name = "BtnVerInforme" };
            BtnCancelar = new Button { Size = new Size(80, 26), Text = AccesoMensajes.ObtenerTraduccion("Cancelar"), Name = "BtnCancelar" };
            botones.Controls.AddRange(new Control[] { BtnCerrar, BtnVerInforme, BtnCancelar });
            Controls.Add(estados);
            Controls.Add(botones);
            Controls.Add(lblEstado);
            Controls.Add(lblNombre);
            ClientSize = new Size(300, 170);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmAlerta";
        }

        /// <summary>Muestra el estado de la programación y de su acción en curso.</summary>
        public void MostrarAlerta(Programacion programacion, Accion accion)
        {
            if (!LstAlertas.Contains(this))
                LstAlertas.Add(this);
            lblNombre.Text = programacion.NombreProgramacion;
            lblEstado.Text = AccesoMensajes.ObtenerTraduccion(programacion.Estado.ToString()) + (accion != null ? ": " + accion.ToString() : string.Empty);
            estados.CargarEstado(programacion);
            BtnCancelar.Enabled = programacion.Estado == Programacion.ESTADO.EJECUTANDO;
            BtnCerrar.Enabled = programacion.Estado != Programacion.ESTADO.EJECUTANDO && programacion.Estado != Programacion.ESTADO.CANCELANDO;
            Colocar();
        }

        /// <summary>Apila la alerta sobre las anteriores desde la esquina inferior derecha.</summary>
        private void Colocar()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int indice = Math.Max(0, LstAlertas.IndexOf(this));
            Location = new Point(area.Right - Width, area.Bottom - Height * (indice + 1));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            LstAlertas.Remove(this);
            base.OnFormClosed(e);
        }
    }
}
