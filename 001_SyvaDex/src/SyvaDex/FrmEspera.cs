/*
 * Ventana de espera sin modo que se muestra mientras dura una operación larga: el envío a las
 * balanzas (con el número de registros enviados, que el comunicador va notificando, y al final la
 * lista de balanzas correctas y erróneas), la carga de las imágenes o la solicitud de una licencia.
 * Mientras la operación no ha terminado el usuario no puede cerrarla; al terminar el envío
 * (Parar) la cierra con Aceptar, y las demás operaciones la cierran desde el código.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;
using SyvaDex.Traducciones;

namespace SyvaDex
{
    public class FrmEspera : DevExpress.XtraEditors.XtraForm
    {
        public enum OPERACION { ENVIAR, CARGAR_IMAGENES, SOLICITAR_LICENCIA }

        private readonly Label lblOperacion = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label lblTexto = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ListBox lstResultado = new ListBox { Dock = DockStyle.Fill, Visible = false };
        private readonly Button btnAceptar = new Button { Dock = DockStyle.Bottom, Text = "OK", Visible = false };
        private bool terminado;

        public FrmEspera(OPERACION operacion)
        {
            Operacion = operacion;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, operacion == OPERACION.ENVIAR ? 200 : 60);
            Text = MensajesPRISAVIA.TituloMensaje;
            lblOperacion.Text = operacion == OPERACION.ENVIAR ? MensajesPRISAVIA.Enviando
                : operacion == OPERACION.SOLICITAR_LICENCIA ? MensajesPRISAVIA.SolicitandoLicencia : string.Empty;
            Controls.Add(lstResultado);
            Controls.Add(lblTexto);
            Controls.Add(lblOperacion);
            Controls.Add(btnAceptar);
            btnAceptar.Click += (s, e) => Close();
            // Solo el envío espera al usuario; mientras dura no se cierra con la X.
            FormClosing += (s, e) => { if (Operacion == OPERACION.ENVIAR && !terminado && e.CloseReason == CloseReason.UserClosing) e.Cancel = true; };
        }

        public OPERACION Operacion { get; }

        /// <summary>Texto que se ve bajo la operación (el registro o la imagen en curso).</summary>
        public string Texto => lblTexto.Text;

        /// <summary>Muestra un texto de progreso; se puede llamar desde otro hilo.</summary>
        public void MostrarTexto(string texto)
        {
            if (InvokeRequired) { BeginInvoke(new Action<string>(MostrarTexto), texto); return; }
            lblTexto.Text = texto;
            lblTexto.Refresh();
        }

        /// <summary>Muestra el número de registros enviados hasta ahora (lo llama el hilo del comunicador).</summary>
        public void ActualizarRegistros(int registros)
        {
            MostrarTexto(MensajesPRISAVIA.Enviado + ": " + registros);
        }

        /// <summary>Fin del envío: lista cada balanza con su resultado y deja cerrar la ventana.</summary>
        public void Parar(List<Balanza> correctas, List<Balanza> erroneas)
        {
            if (InvokeRequired) { BeginInvoke(new Action<List<Balanza>, List<Balanza>>(Parar), correctas, erroneas); return; }
            terminado = true;
            lstResultado.Items.Clear();
            foreach (Balanza b in correctas ?? new List<Balanza>()) lstResultado.Items.Add(b.DirIPBalanza + " " + b.NombreBalanzaMaestra + "  OK");
            foreach (Balanza b in erroneas ?? new List<Balanza>()) lstResultado.Items.Add(b.DirIPBalanza + " " + b.NombreBalanzaMaestra + "  ERROR");
            lstResultado.Visible = true;
            btnAceptar.Visible = true;
        }

        /// <summary>Resultado que se ve en la lista al acabar el envío.</summary>
        public IEnumerable<string> Resultado { get { foreach (object o in lstResultado.Items) yield return Convert.ToString(o); } }
    }
}
