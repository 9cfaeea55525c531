// Sending saved designs to the networked scales kept in dat_balanzas_DLD, through the designer's
// ComunicationManager (as FrmPrincipal's send button does), to a stand-in scale.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using LN.Designs;
using LN.Elementos;
using Xunit;

namespace JALNENOR.Tests
{
    [Collection("BD")]
    public class EnvioTests
    {
        private readonly Entorno entorno;

        public EnvioTests(Entorno entorno)
        {
            this.entorno = entorno;
            Elemento.EscalaUnidades = 1;
            Elemento.Factor = 1;
            Design.ElementosSeleccionados.Clear();
        }

        [Fact]
        public void EnviarDisenio_LlegaALaBalanzaDeLaLista()
        {
            string carpetaBalanza = entorno.ArrancarBalanza("127.0.0.4", 3004);
            PanelDesign panel = new PanelDesign();
            panel.NewLabel(400, 300);
            panel.Design.Balanza = new Serie500();
            panel.Design.IdFormato = 30;
            Elemento.RecLimites = new Rectangle(0, 0, 400, 300);
            Elemento precio = (Elemento)((Elemento)System.Array.Find(panel.Design.Balanza.Elementos, e => ((Elemento)e).NombreCampo == "Precio")).Clone();
            precio.Location = new Point(20, 20);
            panel.AddElemento(precio);
            string envio = Path.Combine(entorno.Carpeta, "send.txt");
            Assert.True(panel.Guardar(envio));

            // The scale list: the rows of dat_balanzas_DLD.
            DataTable balanzas = BD.AccesoDatosGenerico.EjecutaQuery("select * from dat_balanzas_DLD where IdEmpresa = 1").Tables[0];
            ComunicationManager manager = new ComunicationManager();
            ManualResetEvent fin = new ManualResetEvent(false);
            ComunicacionesBalPC.Comunicador.ResultEnvioFicheros resultado = default(ComunicacionesBalPC.Comunicador.ResultEnvioFicheros);
            manager.Comunicador.EnvioFicherosFinalizado += (s, e) => { resultado = (ComunicacionesBalPC.Comunicador.ResultEnvioFicheros)s; fin.Set(); };
            manager.EnviarFichero(new ArrayList { balanzas.Rows[0] }, new List<string> { envio }, "127.0.0.1");

            Assert.True(fin.WaitOne(60000));
            Assert.Single(resultado.ListaBalanzasCorrectos);
            Thread.Sleep(500);
            string recibido = File.ReadAllText(Path.Combine(carpetaBalanza, "recibidos.txt"));
            foreach (string registro in File.ReadAllLines(envio, System.Text.Encoding.Default))
                Assert.Contains(registro.Substring(2).TrimEnd(), recibido);
        }
    }
}
