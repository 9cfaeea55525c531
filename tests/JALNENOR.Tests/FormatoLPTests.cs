// The LP label printer's settings (ribbon button Formato: FrmConfiguracionEtiqueta), kept in the LP
// design's printer message.
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LN.Designs;
using Xunit;

namespace JALNENOR.Tests
{
    /// <summary>
    /// Checks that the LP printer settings accepted in FrmConfiguracionEtiqueta reach the LP
    /// design's file and come back when it is opened. It also checks that an offset out of range
    /// blocks acceptance and leaves the settings unchanged. The settings are static fields of
    /// SerieLP shared by all tests, so each test first sets them to known values with Ajustes. The
    /// form's controls are private, so they are reached by field name through reflection.
    /// </summary>
    [Collection("BD")]
    public class FormatoLPTests
    {
        private readonly Entorno entorno;
        public FormatoLPTests(Entorno entorno) { this.entorno = entorno; }

        /// <summary>
        /// This reads a private instance field by name, and a wrong name makes GetField return
        /// null, which fails on GetValue.
        /// </summary>
        private static T Control<T>(Form f, string nombre) => (T)f.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// These are the known starting values, with contrast "05", which the first test checks the
        /// form shows.
        /// </summary>
        private static void Ajustes()
        {
            SerieLP.CONTRASTE = "05"; SerieLP.FRONTERA = "1"; SerieLP.DISTANCIA_SALIDA = "10"; SerieLP.ENCABEZAMIENTO = "3";
            SerieLP.CENTRADO_ETIQUETA = "0"; SerieLP.MODO = "0"; SerieLP.MODO_OPTO = "0"; SerieLP.RECOGEDOR_PAPEL = "0";
            SerieLP.RECOGEDOR_RIBBON = "0"; SerieLP.VELOCIDAD = "0"; SerieLP.CENTRAR_ETIQUETA = "0";
            SerieLP.OFFSET_DERECHA = "0"; SerieLP.OFFSET_IZQUIERDA = "0"; SerieLP.OFFSET_ARRIBA = "0"; SerieLP.OFFSET_ABAJO = "0";
        }

        [Fact]
        public void Aceptar_LosAjustesVanAlDisenioLP()
        {
            Ajustes();
            using (FrmConfiguracionEtiqueta frm = new FrmConfiguracionEtiqueta())
            {
                // Once shown, the form displays the current settings, as the "05" check right
                // after proves.
                frm.Show();
                Assert.Equal("05", Control<TextEdit>(frm, "txtContraste").Text);
                Control<TextEdit>(frm, "txtContraste").Text = "9";
                Control<ComboBoxEdit>(frm, "cboVelocidad").SelectedIndex = 3;
                Control<TextEdit>(frm, "txtOffsetAbajo").Text = "12";
                Control<SimpleButton>(frm, "btnAceptar").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }

            // Saved with an LP design and read back from it.
            PanelDesign panel = new PanelDesign();
            panel.NewLabel(400, 300);
            panel.Design.Balanza = new SerieLP();
            panel.Design.IdFormato = 125;
            string ruta = Path.Combine(entorno.Carpeta, "formato_lp.dld");
            Assert.True(panel.Guardar(ruta));
            // The settings are reset before reopening, so "09", "3" and "012" can only come from
            // the saved file; "9" and "12" come back padded.
            Ajustes();
            Assert.True(new PanelDesign().Abir(ruta));
            Assert.Equal("09", SerieLP.CONTRASTE);
            Assert.Equal("3", SerieLP.VELOCIDAD);
            Assert.Equal("012", SerieLP.OFFSET_ABAJO);
        }

        [Fact]
        public void Aceptar_ConUnDesplazamientoFueraDeRango_NoCambiaNada()
        {
            Ajustes();
            using (FrmConfiguracionEtiqueta frm = new FrmConfiguracionEtiqueta())
            {
                frm.Show();
                Control<TextEdit>(frm, "txtContraste").Text = "9";
                // With an upper offset of 300 the form does not return OK, and the contrast "9"
                // typed with it is not applied either.
                Control<TextEdit>(frm, "txtOffsetArriba").Text = "300";
                Control<SimpleButton>(frm, "btnAceptar").PerformClick();
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            }
            Assert.Equal("05", SerieLP.CONTRASTE);
        }
    }
}
