/*
 * A text control bound to one column of the article row held in FrmImagen.DrArticulo, with the
 * column chosen by TipoCampo. ObetenerCampoArticulo turns that column into the displayed text and,
 * for FOTO, decodes the article's stored picture into Image. It runs whenever TipoCampo is set and
 * on every background paint, so the control shows whichever article row FrmImagen holds at paint
 * time.
 */
using ColorAdvertisingDesigner.Designs;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorAdvertisingDesigner.Controls
{
    class Campo : Texto
    {
        public enum TIPO_CAMPO
        {
            CODIGO,
            DESCRIPCION,
            DESCRIPCION_1,
            DESCRIPCION_2,
            PRECIO_CON_IVA,
            PRECIO_OFERTA,
            FOTO
        }

        private TIPO_CAMPO tipoCampo = TIPO_CAMPO.DESCRIPCION;
        /// <summary>
        /// Id of the logo whose bitmap is currently in Image. int.MinValue means none is loaded, so
        /// the first real id always differs from it and causes decoding.
        /// </summary>
        private int idLogo = int.MinValue;

        public Campo() : base()
        {
            this.tipo = TIPO.CAMPO;
            // Goes through the property setter rather than the field, so Text is filled straight
            // away.
            this.TipoCampo = TIPO_CAMPO.DESCRIPCION;
            this.BackgroundImageLayout = ImageLayout.Center;
        }

        [System.ComponentModel.Category("Varios")]
        public TIPO_CAMPO TipoCampo
        {
            get
            {
                return tipoCampo;
            }
            set
            {
                tipoCampo = value;
                this.Text = this.ObetenerCampoArticulo();
            }
        }

        /// <summary>
        /// Hidden from the property grid because the text always comes from the article field, not
        /// from typing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            
            string textoAux = this.ObetenerCampoArticulo();
            // Compared first so that Text is reassigned only when the article's value has changed
            // since the last paint.
            if (!textoAux.Equals(this.Text))
            {
                Text = textoAux;
            }
        }

        private string ObetenerCampoArticulo()
        {
            // With no article row, the text stays as the enum name, for example "PRECIO_CON_IVA",
            // which acts as a placeholder in the layout.
            string valor = this.tipoCampo.ToString();
            if (FrmImagen.DrArticulo != null)
            {
                switch (tipoCampo)
                {
                    case TIPO_CAMPO.CODIGO:
                        valor = Convert.ToString(FrmImagen.DrArticulo["IdArticulo"]);
                        break;
                    case TIPO_CAMPO.DESCRIPCION:
                        valor = Convert.ToString(FrmImagen.DrArticulo["Descripcion"]);
                        break;
                    case TIPO_CAMPO.DESCRIPCION_1:
                        valor = Convert.ToString(FrmImagen.DrArticulo["Descripcion1"]);
                        break;
                    case TIPO_CAMPO.DESCRIPCION_2:
                        valor = Convert.ToString(FrmImagen.DrArticulo["Descripcion2"]);
                        break;
                    case TIPO_CAMPO.PRECIO_CON_IVA:
                        valor = Convert.ToString(FrmImagen.DrArticulo["PrecioConIVA"]);
                        break;
                    case TIPO_CAMPO.PRECIO_OFERTA:
                        valor = Convert.ToString(FrmImagen.DrArticulo["PrecioOferta"]);
                        break;
                    case TIPO_CAMPO.FOTO:
                        valor = string.Empty;
                        break;
                }
            }
            if (tipoCampo == TIPO_CAMPO.FOTO && FrmImagen.DrArticulo != null)
            {
                int id = 0;
                // A DBNull IdLogo converts to an empty string, which fails to parse and so clears
                // any loaded picture.
                if (int.TryParse(Convert.ToString(FrmImagen.DrArticulo["IdLogo"]), out id))
                {
                    // BmpStar is decoded only when the id changes. A first paint with IdLogo 7
                    // loads the picture, and later paints with 7 reuse that bitmap.
                    if (id != idLogo)
                    {
                        idLogo = id;
                        Bitmap bmpAux = new Bitmap(new System.IO.MemoryStream((byte[])FrmImagen.DrArticulo["BmpStar"]));
                        this.Image = bmpAux;
                    }
                }
                else if (idLogo != int.MinValue)
                {
                    idLogo = int.MinValue;
                    this.Image = null;
                }
            }
            else
            {
                // Any field other than FOTO, or FOTO with no article row, ends with no image.
                idLogo = int.MinValue;
                this.Image = null;
            }
            return valor;
        }
    }
}
