/*
 * Panel base de las casillas de la biblioteca de imágenes (PanelImagen) y de la secuencia
 * (PanelSecuencia). Su tamaño es el del visor elegido (EstablecerEscala: 800x480 el de 7",
 * 800x600 el de 12" y 1024x768 el de 15") reducido a la escala actual, en tanto por ciento: una
 * casilla de 12" a la escala inicial del 15 % mide 120x90. AumentarTamanio y DisminuirTamanio
 * cambian la escala de la casilla en pasos de 5 entre tamMinimo y tamMaximo; escalaActual guarda
 * la última escala aplicada, que también toman las casillas nuevas.
 */
using System.Drawing;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;

namespace ColorAdvertisingDesigner
{
    public class CustomPanel : Panel
    {
        public static readonly int tamMinimo = 10;
        public static readonly int tamMaximo = 30;
        private const int PASO = 5;

        /// <summary>Escala (%) de la última casilla que cambió de tamaño; la toman las nuevas.</summary>
        public static int escalaActual = 15;
        private static Size tamDisplay = new Size(800, 480);

        /// <summary>Número del logo (Orden) que muestra la casilla; int.MinValue si no muestra ninguno.</summary>
        protected int numeroLogo = int.MinValue;
        private int escala;

        public CustomPanel()
        {
            DoubleBuffered = true;
            escala = escalaActual;
            Size = TamanioEscalado(escala);
        }

        /// <summary>Toma las medidas del visor para el que se diseña.</summary>
        public static void EstablecerEscala(Balanza.TIPO_DISPLAY tipoDisplay)
        {
            if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
                tamDisplay = new Size(800, 600);
            else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
                tamDisplay = new Size(1024, 768);
            else
                tamDisplay = new Size(800, 480);
        }

        private static Size TamanioEscalado(int porcentaje) => new Size(tamDisplay.Width * porcentaje / 100, tamDisplay.Height * porcentaje / 100);

        public void AumentarTamanio() => CambiarEscala(System.Math.Min(escala + PASO, tamMaximo));

        public void DisminuirTamanio() => CambiarEscala(System.Math.Max(escala - PASO, tamMinimo));

        private void CambiarEscala(int nueva)
        {
            escala = nueva;
            escalaActual = nueva;
            Size = TamanioEscalado(nueva);
            Invalidate();
        }
    }
}
