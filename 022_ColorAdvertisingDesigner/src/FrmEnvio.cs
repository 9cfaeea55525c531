/*
 * Envía a las balanzas elegidas las imágenes de publicidad marcadas (filas de
 * dat_logos_publicidad, que se dan de alta con Activo = 1 o de baja con Activo = 0) o el fichero de
 * la secuencia. Con filas, primero guarda Activo en la base de datos y después escribe los
 * registros DL/IM de las imágenes del visor de las balanzas (130 bytes y CR LF cada uno) en un fichero de envío. El envío corre
 * en un hilo del comunicador con la IP de la empresa y los reintentos dados; la ventana muestra los
 * registros enviados y, al acabar, cada balanza con su resultado, y entonces se puede cerrar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using ColorAdvertisingDesigner.Traducciones;

namespace ColorAdvertisingDesigner
{
    public class FrmEnvio : DevExpress.XtraEditors.XtraForm
    {
        private readonly List<Balanza> balanzas;
        private readonly string ipEmpresa;
        private readonly DataRow[] imagenes;
        private readonly string fichero;
        private readonly Comunicador comunicador;

        private readonly Label lblEstado = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ListBox lstResultado = new ListBox { Dock = DockStyle.Fill };
        private readonly Button btnCerrar = new Button { Dock = DockStyle.Bottom, Text = "OK", Enabled = false, DialogResult = DialogResult.OK };

        /// <summary>Envío de altas o bajas de imágenes (según el Activo de cada fila).</summary>
        public FrmEnvio(List<Balanza> balanzas, string ipEmpresa, int numeroReintentos, DataRow[] imagenes)
            : this(balanzas, ipEmpresa, numeroReintentos) { this.imagenes = imagenes; }

        /// <summary>Envío de un fichero ya escrito (la secuencia).</summary>
        public FrmEnvio(List<Balanza> balanzas, string ipEmpresa, int numeroReintentos, string fichero)
            : this(balanzas, ipEmpresa, numeroReintentos) { this.fichero = fichero; }

        private FrmEnvio(List<Balanza> balanzas, string ipEmpresa, int numeroReintentos)
        {
            this.balanzas = new List<Balanza>(balanzas);
            this.ipEmpresa = ipEmpresa;
            comunicador = new Comunicador(numeroReintentos, false);
            Text = MensajesCDA.TituloMensaje;
            ClientSize = new Size(360, 240);
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            lblEstado.Text = MensajesCDA.Enviando;
            Controls.Add(lstResultado);
            Controls.Add(lblEstado);
            Controls.Add(btnCerrar);
            Comunicador.RegistrosEnviadosChange += Comunicador_RegistrosEnviadosChange;
            comunicador.EnvioFicherosFinalizado += comunicador_EnvioFicherosFinalizado;
            FormClosed += (s, e) => Comunicador.RegistrosEnviadosChange -= Comunicador_RegistrosEnviadosChange;
            Shown += (s, e) => Enviar();
        }

        /// <summary>Resultado por balanza tras el envío ("ip nombre OK|ERROR").</summary>
        public List<string> Resultado { get; } = new List<string>();

        /// <summary>Fichero que se envía (el de la secuencia o el generado con las imágenes).</summary>
        public string FicheroEnvio { get; private set; }

        /// <summary>Prepara el fichero de envío y lanza el envío en otro hilo.</summary>
        public void Enviar()
        {
            FicheroEnvio = fichero ?? GenerarFicheroImagenes();
            Thread hilo = new Thread(() =>
            {
                try { comunicador.EnvioFicherosTX(balanzas, new List<string> { FicheroEnvio }, false, ipEmpresa); }
                catch (Exception ex) { Invoke(new Action(() => { lblEstado.Text = ex.Message; btnCerrar.Enabled = true; })); }
            });
            hilo.IsBackground = true;
            hilo.Start();
        }

        /// <summary>
        /// Guarda el Activo de cada imagen y escribe sus registros DL/IM para el visor de las
        /// balanzas en send_imagenes.txt, junto al programa.
        /// </summary>
        private string GenerarFicheroImagenes()
        {
            foreach (DataRow dr in imagenes)
            {
                IDbCommand cmd = BD.AccesoDatosGenerico.CreateCommand(BD.AccesoDatosGenerico.AdaptarSentenciaProveedor(
                    "UPDATE dat_logos_publicidad SET Activo = ?Activo, Modificado = 1, Operacion = 'M' WHERE IdEmpresa = ?IdEmpresa AND IdLogo = ?IdLogo"));
                BD.AccesoDatosGenerico.AddParametro(cmd, "Activo", dr["Activo"]);
                BD.AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", dr["IdEmpresa"]);
                BD.AccesoDatosGenerico.AddParametro(cmd, "IdLogo", dr["IdLogo"]);
                cmd.ExecuteNonQuery();
            }
            Balanza primera = balanzas[0];
            List<byte[]> registros = Registros.GenerarDL_IM_EnBytes(primera.TipoDisplay, primera.DireccionLogica, primera.Grupo, imagenes,
                new FuncionesCom.LogApp(Path.Combine(Application.StartupPath, "Logs")));
            string ruta = Path.Combine(Application.StartupPath, "send_imagenes.txt");
            using (FileStream fs = File.Create(ruta))
                foreach (byte[] registro in registros)
                {
                    fs.Write(registro, 0, registro.Length);
                    fs.Write(new byte[] { 13, 10 }, 0, 2);
                }
            return ruta;
        }

        private void Comunicador_RegistrosEnviadosChange(object sender, EventArgs e)
        {
            if (IsHandleCreated) BeginInvoke(new Action(() => lblEstado.Text = MensajesCDA.Enviado + ": " + sender));
        }

        private void comunicador_EnvioFicherosFinalizado(object sender, EventArgs e)
        {
            Comunicador.ResultEnvioFicheros r = (Comunicador.ResultEnvioFicheros)sender;
            foreach (Balanza b in r.ListaBalanzasCorrectos ?? new List<Balanza>()) Resultado.Add(b.DirIPBalanza + " " + b.NombreBalanzaMaestra + " OK");
            foreach (Balanza b in r.ListaBalanzasErrones ?? new List<Balanza>()) Resultado.Add(b.DirIPBalanza + " " + b.NombreBalanzaMaestra + " ERROR");
            foreach (Balanza b in r.ListaBalanzasSinConexion ?? new List<Balanza>()) Resultado.Add(b.DirIPBalanza + " " + b.NombreBalanzaMaestra + " ERROR");
            Finalizado?.Invoke(this, EventArgs.Empty);
            if (IsHandleCreated) BeginInvoke(new Action(() =>
            {
                lblEstado.Text = MensajesCDA.Enviado;
                lstResultado.Items.AddRange(Resultado.ToArray());
                btnCerrar.Enabled = true;
            }));
        }

        /// <summary>Se lanza (en el hilo del comunicador) cuando el envío ha terminado.</summary>
        public event EventHandler Finalizado;
    }
}
