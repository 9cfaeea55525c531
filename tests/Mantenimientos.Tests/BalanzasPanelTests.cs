using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mantenimientos;
using Mantenimientos.Controls;
using Xunit;

/// <summary>
/// The start panel's ping (its state pictures, and the ping stops after another screen opened) and the
/// lots list's EAN128 reading.
/// </summary>
[Collection("BD")]
public class BalanzasPanelTests
{
    public BalanzasPanelTests(BaseMantenimientos bd) => bd.Entrar();

    [Fact]
    public void Ping_muestra_estados_distintos_y_sigue_mientras_otra_pantalla_se_abre()
    {
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = EstructuraTests.AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
        {
            ImageList imagenes = (ImageList)Privado.Campo(multi, "imageList");
            Bitmap contesta = (Bitmap)imagenes.Images[2], noContesta = (Bitmap)imagenes.Images[3];
            Point centro = new Point(contesta.Width / 2, contesta.Height / 2);
            Assert.NotEqual(contesta.GetPixel(centro.X, centro.Y), noContesta.GetPixel(centro.X, centro.Y));
            Privado.Llamar(multi, "btnPing_Click", multi, EventArgs.Empty);
            System.Threading.Thread hilo = (System.Threading.Thread)Privado.Campo(multi, "oThreadPing");
            try
            {
                Programa.Menu(principal, "frmElemAsociado");
                for (DateTime fin = DateTime.Now.AddSeconds(3); DateTime.Now < fin; System.Threading.Thread.Sleep(50))
                    Application.DoEvents();
            }
            finally { Privado.Llamar(multi, "btnPing_Click", multi, EventArgs.Empty); }
            Assert.False(hilo.IsAlive);
        }
    }

    [Fact]
    public void Lista_de_lotes_abre_la_lectura_ean128()
    {
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.Show();
            Programa.Menu(principal, "frmElemAsociado");
            Application.DoEvents();
            SolmeZo.frmDetalle lista = principal.MdiChildren.OfType<SolmeZo.frmDetalle>().Single();
            bool abierta = false;
            dialogos.Responder<Mantenimientos.Trazabilidad.frmLecturaEAN128>(f => { abierta = true; f.Close(); });
            ((Button)Privado.Campo(lista, "btnAltaTrazabilidad")).PerformClick();
            Assert.True(abierta);
            Assert.Empty(dialogos.Mensajes);
        }
    }
}
