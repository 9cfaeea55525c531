/*
 * Waiting dialog that shows a message and a status line above a Cancel button. The Cancel button
 * raises a static event, so code subscribed to frmEspera.Cancelar is notified whichever instance
 * was clicked.
 */
using System;
using System.Windows.Forms;

namespace ComunicacionesBalPC
{
    public partial class frmEspera : Form
    {
        public delegate void CancelarClick(Object sender, EventArgs e);

        public string Texto
        {
            set { lblTexto.Text = value; }
        }

        public string Registro
        {
            set { lblRegistro.Text = value; }
        }
        public frmEspera()
        {
            InitializeComponent();
            // Without a message, the large label starts hidden.
            this.lblTexto.Visible = false;
        }  

        public frmEspera(string sTexto)
        {
            InitializeComponent();
            if (string.IsNullOrEmpty(sTexto)) 
            { 
                lblTexto.Visible = false;
            } else { lblTexto.Text = sTexto; }

        }

        /// <summary>
        /// Static, so subscribers are shared by all instances and stay attached until they are
        /// removed.
        /// </summary>
        public static event CancelarClick Cancelar;
  

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // The null check covers the case where no code has subscribed.
            if (Cancelar != null) 
            {
                Cancelar(sender, e);
            }
        }
    }
}
