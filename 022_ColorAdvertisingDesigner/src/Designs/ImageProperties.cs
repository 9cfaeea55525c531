/*
 * Holds the order number and pixel size of one advertising image, and keeps width and height
 * inside the limits of the display model currently chosen in FrmPrincipal. Each setter first calls
 * ObtenerLimites, which reads FrmPrincipal.tipoDisplay at that moment. The bounds therefore follow
 * the display selected when a value is written, not when the object was created. A static list,
 * shared by all instances, exposes the images currently selected.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using ComunicacionesBalPC.ComunicacionesL;

namespace ColorAdvertisingDesigner.Designs
{
    public class ImageProperties
    {
        private int numeroLogo;
        private int ancho;
        private int alto;
        /// <summary>
        /// These starting bounds match the TFT7 case in ObtenerLimites. If
        /// tipoDisplay is none of the three handled models, whatever limits were set last stay in
        /// force.
        /// </summary>
        private int anchoMin = 50;
        private int altoMin = 30;
        private int anchoMax = FrmPrincipal.anchoMaxStar;
        private int altoMax = FrmPrincipal.altoMaxStar;

        /// <summary>
        /// Static, so every instance and every caller of ImagenesSeleccionadas shares one list.
        /// </summary>
        private static List<ImageProperties> imagenesSeleccionadas = new List<ImageProperties>();
        public static ResourceManager traductor;

        public static List<ImageProperties> ImagenesSeleccionadas
        {
            get { return imagenesSeleccionadas; }
        }

        /// <summary>
        /// Shown as "Orden" but hidden from the property grid by Browsable(false), so only code
        /// sets it.
        /// </summary>
        [DisplayName("Orden")]
        [Browsable(false)]
        public int NumeroLogo
        {
            get { return numeroLogo; }
            set { numeroLogo = value; }
        }

        [DisplayName("Ancho")]
        [Browsable(true)]
        public int Ancho
        {
            get
            {
                return ancho;
            }
            set
            {
                int anchoAux = value;

                ObtenerLimites();

                // Clamps into the range anchoMin to anchoMax. On a D900_12 display a value of 20
                // becomes 40, and anything above anchoMaxD900_12 becomes that maximum.
                if (anchoAux < anchoMin)
                {
                    anchoAux = anchoMin;
                }
                else if (anchoAux > anchoMax)
                {
                    anchoAux = anchoMax;
                }
                if (ancho != anchoAux)
                {
                    ancho = anchoAux;
                }
            }
        }

        [DisplayName("Alto")]
        [Browsable(true)]
        public int Alto
        {
            get
            {
                return alto;
            }
            set
            {
                int altoAux = value;

                ObtenerLimites();

                if (altoAux < altoMin)
                {
                    altoAux = altoMin;
                }
                else if (altoAux > altoMax)
                {
                    altoAux = altoMax;
                }
                if (alto != altoAux)
                {
                    alto = altoAux;
                }
            }
        }

        /// <summary>
        /// Values already stored are not clamped again when the display type changes; only the next
        /// write to Ancho or Alto is checked against the new bounds.
        /// </summary>
        private void ObtenerLimites()
        {
            if (FrmPrincipal.tipoDisplay == Balanza.TIPO_DISPLAY.TFT7)
            {
                this.anchoMin = 50;
                this.altoMin = 30;
                this.anchoMax = FrmPrincipal.anchoMaxStar;
                this.altoMax = FrmPrincipal.altoMaxStar;
            }
            else if (FrmPrincipal.tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
            {
                this.anchoMin = 40;
                this.altoMin = 30;
                this.anchoMax = FrmPrincipal.anchoMaxD900_12;
                this.altoMax = FrmPrincipal.altoMaxD900_12;
            }
            else if (FrmPrincipal.tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
            {
                this.anchoMin = 40;
                this.altoMin = 30;
                this.anchoMax = FrmPrincipal.anchoMaxD900_15;
                this.altoMax = FrmPrincipal.altoMaxD900_15;
            }
        }
    }
}
