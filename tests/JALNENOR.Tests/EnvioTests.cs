// Receiving designs from the networked scales kept in dat_balanzas_DLD, through the designer's
// ComunicationManager (as FrmPrincipal's receive button does), from a stand-in scale.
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

        /// <summary>A saved 500-series label with a price field.</summary>
        private string DisenioGuardado(string nombre)
        {
            PanelDesign panel = new PanelDesign();
            panel.NewLabel(400, 300);
            panel.Design.Balanza = new Serie500();
            panel.Design.IdFormato = 30;
            // The limits are set to the label's 400 x 300 before the price element is placed at
            // (20, 20) inside them.
            Elemento.RecLimites = new Rectangle(0, 0, 400, 300);
            // The Precio element found among the series' elements is cloned, and the clone is what
            // gets placed and saved.
            Elemento precio = (Elemento)((Elemento)System.Array.Find(panel.Design.Balanza.Elementos, e => ((Elemento)e).NombreCampo == "Precio")).Clone();
            precio.Location = new Point(20, 20);
            panel.AddElemento(precio);
            string ruta = Path.Combine(entorno.Carpeta, nombre);
            Assert.True(panel.Guardar(ruta));
            return ruta;
        }

        [Fact]
        public void RecibirDisenios_SeAbrenEnElPanel()
        {
            // A scale that holds the records of a design.
            string disenio = DisenioGuardado("en_balanza.dld");
            string datos = Path.Combine(entorno.Carpeta, "datos_balanza.txt");
            List<string> registros = new List<string>();
            foreach (string registro in File.ReadAllLines(disenio, System.Text.Encoding.Default))
                registros.Add(registro.Substring(2));
            File.WriteAllLines(datos, registros);
            entorno.ArrancarBalanza("127.0.0.5", 3005, datos);
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_balanzas_DLD (IdEmpresa, IdBalanza, BalanzaTradicional, Dir_IP_Publica, DireccionLogica, Grupo, IdTienda, Nombre, PuertoEnvio_Tx, PuertoRecepcion_RX, Modificado, Operacion) " +
                "VALUES (1, 2, 20, '127.0.0.5', '02', '0', 1, 'Balanza DLD 2', 3005, 3000, 1, 'A')");
            // The row is read back as a DataRow because RecibirDisenios takes the scale as one.
            DataRow balanza = BD.AccesoDatosGenerico.EjecutaQuery("select * from dat_balanzas_DLD where IdEmpresa = 1 and IdBalanza = 2").Tables[0].Rows[0];

            ComunicationManager manager = new ComunicationManager();
            ManualResetEvent fin = new ManualResetEvent(false);
            // The handler is attached before the call so that a quick finish still sets the event.
            manager.Comunicador.GetDesignFinalized += (s, e) => fin.Set();
            manager.RecibirDisenios(true, 30, "127.0.0.1", balanza);
            // The wait is at most 60 seconds.
            Assert.True(fin.WaitOne(60000));
            // Disenios can still be empty when the event fires, so the test polls 50 times at 100
            // ms, about 5 seconds in all.
            for (int i = 0; i < 50 && string.IsNullOrEmpty(manager.Disenios); i++)
                Thread.Sleep(100);

            string recibido = Path.Combine(entorno.Carpeta, "recibido.dld");
            // It is written with Encoding.Default, the encoding the saved design was read with.
            File.WriteAllText(recibido, manager.Disenios, System.Text.Encoding.Default);
            PanelDesign panel = new PanelDesign();
            Assert.True(panel.Abir(recibido));
            Assert.Equal(Balanza.MODELO.SERIE_500, panel.Design.Balanza.Modelo);
            Assert.NotNull(panel.Design.ObtenerElemento("Precio"));
        }
    }
}
