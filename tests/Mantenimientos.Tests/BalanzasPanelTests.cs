using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mantenimientos;
using Mantenimientos.Controls;
using Xunit;

/// <summary>
/// The start panel's scale jobs on the script's scale as a new user has it (no configuration
/// profile stored yet), its address typed in the panel: a stand-in scale at
/// 127.0.215.2, this PC at 127.0.215.1. Also the ping's pictures and the lots reading.
/// </summary>
[Collection("BD")]
public class BalanzasPanelTests : IDisposable
{
    private readonly BaseMantenimientos bd;
    private readonly string configOriginal;

    public BalanzasPanelTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        bd.Entrar();
        configOriginal = ComunicacionesTests.Preparar(bd);
        bd.Escalar("UPDATE dat_empresa SET Dir_IP = '127.0.215.1' WHERE IdEmpresa = 1; DELETE FROM dat_configuracion; " +
            "UPDATE dat_balanza SET IdConfiguracion = NULL WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1");
    }

    public void Dispose() => File.WriteAllText(Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config"), configOriginal);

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
