/*
 * A picture element for the design. It starts with the DefaultImagen resource and sizes itself to
 * that picture. It also switches off the rounding, shadow and border settings inherited from
 * Objeto, so a new picture appears plain and at its natural size.
 */
using ColorAdvertisingDesigner.Designs;
using System.Windows.Forms;
using ColorAdvertisingDesigner.Properties;

namespace ColorAdvertisingDesigner.Controls
{
    class Imagen : Objeto
    {
        public Imagen() : base()
        {
            this.tipo = TIPO.IMAGEN;

            this.Image = Resources.DefaultImagen;
            this.BackgroundImageLayout = ImageLayout.Center;

            this.Size = Properties.Resources.DefaultImagen.Size;

            this.ConfigDesign.Rounded = false;
            this.ConfigDesign.Sombra = false;
            this.ConfigBorde.Borde = false;
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Varios")]
        [System.ComponentModel.TypeConverter(typeof(MyImageConverter))]
        public override System.Drawing.Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }

        [System.ComponentModel.Category("Varios")]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }
    }
}
