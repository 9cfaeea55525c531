/*
 * Editable property-grid view of a shop. The constructor copies identity, name, background image,
 * layout, price decimals and currency from a MyFormShop, and the properties convert between stored
 * values and the texts the grid shows. The layout is stored as an ImageLayout and the price
 * decimals as an index, each translated to and from labels by helper converter instances. The name
 * and currency setters accept only text that passes the name format check. Virtual properties let
 * read-only subclasses redeclare them with other attributes.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using SolmeZo;
using Mantenimientos.PropertiesFiles.Types;
using Mantenimientos.Controls;
using System.Drawing.Design;
using Mantenimientos.Design;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos.PropertiesFiles
{
    class PropertiesShop : GlobalizedObject
    {
        private int _idTienda;
        private string _nombreTienda;
        private string _backgroundImage;
        /// <summary>
        /// Holds a boxed ImageLayout or null; the BackgroundImageLayout property converts it to and
        /// from its text.
        /// </summary>
        public object _backgroundImageLayout = null;
        private int _decimalesPrecio;
        private string _moneda;
        /// <summary>
        /// Raw decimal index 0 to 4 behind DecimalesPrecio, hidden from the grid so code can read
        /// the number directly.
        /// </summary>
        [Browsable(false)]
        public int nDecimalesPrecio
        {
            get { return this._decimalesPrecio; }
            set { this._decimalesPrecio = value; }
        }
        /// <summary>
        /// Field initializers run before the constructor body, so these helpers already exist when
        /// the constructor's setters use them.
        /// </summary>
        Types.ImgLayout imgLayout = new Mantenimientos.PropertiesFiles.Types.ImgLayout();
        Types.DecimalesPrecio decimalesPrecio = new Mantenimientos.PropertiesFiles.Types.DecimalesPrecio();
        public PropertiesShop(MyFormShop controlOrigen)
        {
            this.IdTienda = controlOrigen.IdTienda;
            this.NombreTienda = controlOrigen.NombreTienda;
            this.BackgroundImage = controlOrigen.RutaImagen;
            // The layout makes a round trip through text: it is turned into its label here, then
            // the setter parses it back into an ImageLayout.
            this.BackgroundImageLayout = imgLayout.DevolverString((ImageLayout)controlOrigen.ValorLayoutImagen);
            // Same round trip for decimals: index to label, then the setter maps the label back to
            // the index. controlOrigen.DecimalesPrecio must be 0 to 4, or DevolverStringDecimal
            // throws.
            this.DecimalesPrecio = decimalesPrecio.DevolverStringDecimal(controlOrigen.DecimalesPrecio);
            this.Moneda = controlOrigen.Moneda;
        }

        [ReadOnly(true), GlobalizedProperty("dat_tienda_IdTienda", Description = ""), MyCategory("DatosBasicos")]
        [TypeConverter(typeof(System.ComponentModel.Int32Converter))]
        public virtual int IdTienda
        {
            get { return _idTienda; }
            set { this._idTienda = value; }
        }

        [GlobalizedProperty("nombre", Description = "nombreIdentificativo"), MyCategory("DatosBasicos")]
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public virtual string NombreTienda
        {
            get { return _nombreTienda; }
            set
            {
                Mantenimientos.PropertiesFiles.Types.StringFormatConverter formatoconverte = new Mantenimientos.PropertiesFiles.Types.StringFormatConverter();
                // Text failing the name format check is dropped without error and the previous
                // name stays, which during construction means it remains null.
                if (formatoconverte.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.Nombre))
                {
                    _nombreTienda = value;
                }
            }
        }

        [GlobalizedProperty("imagen", Description = "imagenFondo"), MyCategory("DatosBasicos"), Editor(typeof(Imagen), typeof(UITypeEditor))]
        public virtual string BackgroundImage
        {
            get { return _backgroundImage; }
            set { _backgroundImage = value; }
        }

        [GlobalizedProperty("diseno", Description = "imagenFondoComponente"), MyCategory("DatosBasicos"), TypeConverter(typeof(ImgLayout))]
        public virtual string BackgroundImageLayout
        {
            get
            {
                // Null when no layout is stored; otherwise the label for the stored ImageLayout.
                return _backgroundImageLayout != null ? imgLayout.DevolverString((ImageLayout)_backgroundImageLayout) : null;
            }
            set
            {
                if (value != null)
                {
                    // ImgLayout turns the chosen label back into an ImageLayout, which is stored
                    // boxed.
                    _backgroundImageLayout = imgLayout.DevolverImageLayout(value.ToString());
                }
                else
                {
                    _backgroundImageLayout = null;
                }

            }
        }

        [GlobalizedProperty("decimales", Description = "decimalesPrecio"), MyCategory("moneda"), TypeConverter(typeof(DecimalesPrecio))]
        public virtual string DecimalesPrecio
        {
            // Getter and setter use the same DecimalesPrecio instance, so label and index stay
            // consistent; an unknown label is stored as 0.
            get { return decimalesPrecio.DevolverStringDecimal(_decimalesPrecio); }
            set { _decimalesPrecio = decimalesPrecio.DevolverIdDecimal(value); }
        }

        [GlobalizedProperty("moneda", Description = "moneda"), MyCategory("moneda")]
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public virtual string Moneda
        {
            get { return _moneda; }
            set
            {
                Mantenimientos.PropertiesFiles.Types.StringFormatConverter formatoconverte = new Mantenimientos.PropertiesFiles.Types.StringFormatConverter();
                // Same check as for the name: currency text that fails it is ignored and the old
                // value kept.
                if (formatoconverte.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.Nombre))
                {
                    _moneda = value;
                }
            }
        }
    }
}
