/*
 * Tests for sending a design from the main designer window. Both share the collection's Entorno
 * fixture (schema, working folder, scale process launcher), open the window through Programa and
 * drive it by reflection. The first runs a simulated scale, points scale row 1 at it, sends a
 * text, then checks the wait window's result line and the scale's recibidos.txt. The second sends
 * with nothing checked.
 */
using System.IO;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SyvaDex;
using Xunit;

[Collection("PRISAVIA")]
public class EnvioTests
{
    readonly Entorno entorno;
    public EnvioTests(Entorno e)
    {
        entorno = e;
        // Set before any window opens, so the designer reads the F_*.fnt files the fixture wrote.
        BRALATRA.Fonts.Fuente.PATH_FUENTES = Path.Combine(e.Carpeta, "Fonts") + Path.DirectorySeparatorChar;
    }

    [Fact]
    public void Enviar_manda_el_disenio_a_las_balanzas_marcadas_y_la_espera_muestra_el_resultado()
    {
        string carpeta = entorno.ArrancarBalanza("127.0.18.18", 3118);
        // PuertoEnvio_Tx is 3118, the same port passed to ArrancarBalanza, so the scale's answers
        // reach the port the program uses for this row.
        entorno.Ejecutar(entorno.Esquema, "UPDATE dat_balanza SET BalanzaTradicional=20, TipoDisplay=2, DireccionLogica='01', Dir_IP='127.0.18.18', " +
                                          "PuertoRecepcion_Rx=3000, PuertoEnvio_Tx=3118 WHERE IdBalanza=1");
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            Programa.Pulsar(f, "btnAddTexto");
            ((SyvaDex.Objetos.Texto)Programa.Campo<Publicidad>(f, "publicidad1").EscenaActual.LstObjetos.Single()).Letras = "PROMO";
            TreeList arbol = Programa.Campo<TreeList>(f, "treeBalanzas");
            ((TreeListNode)arbol.Nodes[0]).Nodes[0].Checked = true;

            Programa.Llamar(f, "btnEnviar_Click", null, null);

            // frmEspera is null until the send creates it, hence the ?. and the == true. Esperar
            // pumps messages so the window can run.
            Assert.True(Programa.Esperar(() => Programa.Campo<FrmEspera>(f, "frmEspera")?.Resultado.Any() == true, 60));
            Assert.Equal("127.0.18.18 Balanza 1  OK", Programa.Campo<FrmEspera>(f, "frmEspera").Resultado.Single());
        }
        string recibidos = File.ReadAllText(Path.Combine(carpeta, "recibidos.txt"));
        Assert.Contains("PG", recibidos);
        Assert.Contains("PROMO", recibidos);
    }

    [Fact]
    public void Enviar_sin_balanza_marcada_lo_avisa_y_no_envia()
    {
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            // Mensajes is static and shared by every test, so only the texts added after this
            // count are compared.
            int mensajes = Programa.Mensajes.Count;
            Programa.Llamar(f, "btnEnviar_Click", null, null);
            Assert.Equal(new[] { SyvaDex.Traducciones.MensajesPRISAVIA.SeleccioneBalanza }, Programa.Mensajes.Skip(mensajes).ToArray());
            Assert.Null(Programa.Campo<FrmEspera>(f, "frmEspera"));
            Assert.True(f.Enabled);
        }
    }
}
