/*
 * Read-only view of a shop's settings for the property grid. Each editable property of
 * PropertiesShop is redeclared with ReadOnly(true) and its original converter or editor. The
 * accessors pass straight to the base class, which still validates and converts the values. The
 * shop form given to the constructor fills the base once, and this class stores nothing itself.
 */
using SolmeZo;
using System.ComponentModel;
using Mantenimientos.PropertiesFiles.Types;
using Mantenimientos.Controls;
using System.Drawing.Design;
using Mantenimientos.Design;
using GarbeLor;

namespace Mantenimientos.PropertiesFiles
{
    class PropertiesShopReadOnly : PropertiesShop
    {
        public PropertiesShopReadOnly(MyFormShop controlOrigen)
            : base(controlOrigen)
        {

        }

        [ReadOnly(true), GlobalizedProperty("nombre", Description = "nombreIdentificativo"), MyCategory("DatosBasicos")]
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public override string NombreTienda
        {
            get { return base.NombreTienda; }
            set { base.NombreTienda = value; }
        }

        /// <summary>
        /// Keeps the Imagen editor attribute so the field looks the same as in the editable view;
        /// the stored value is the image path text.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("imagen", Description = "imagenFondo"), MyCategory("DatosBasicos"), Editor(typeof(Imagen), typeof(UITypeEditor))]
        public override string BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        [ReadOnly(true), GlobalizedProperty("diseno", Description = "imagenFondoComponente"), MyCategory("DatosBasicos"), TypeConverter(typeof(ImgLayout))]
        public override string BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// Still goes through PropertiesShop's index mapping, so the cell shows the translated
        /// label for the stored decimal index.
        /// </summary>
        [ReadOnly(true), GlobalizedProperty("decimales", Description = "decimalesPrecio"), MyCategory("moneda"), TypeConverter(typeof(DecimalesPrecio))]
        public override string DecimalesPrecio
        {
            get { return base.DecimalesPrecio; }
            set { base.DecimalesPrecio = value; }
        }

        [ReadOnly(true), GlobalizedProperty("moneda", Description = "moneda"), MyCategory("moneda")]
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public override string Moneda
        {
            get { return base.Moneda; }
            set { base.Moneda = value; }
        }
    }
}
