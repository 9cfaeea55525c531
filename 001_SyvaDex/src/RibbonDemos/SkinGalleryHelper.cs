/*
 * Llena la galería de máscaras de la cinta con las máscaras registradas (una por elemento, con su
 * nombre) y, al pulsar una, la aplica a toda la aplicación; la máscara en uso queda marcada.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace RibbonDemos
{
    public class SkinGalleryHelper
    {
        private readonly RibbonGalleryBarItem galeria;

        public SkinGalleryHelper(RibbonGalleryBarItem galeria)
        {
            this.galeria = galeria;
            GalleryItemGroup grupo = new GalleryItemGroup { Caption = "Skins" };
            foreach (string nombre in SkinManager.Default.Skins)
                grupo.Items.Add(new GalleryItem { Caption = nombre, Tag = nombre, Checked = nombre == UserLookAndFeel.Default.SkinName });
            galeria.Gallery.Groups.Add(grupo);
            galeria.Gallery.ItemClick += (s, e) => AplicarMascara((string)e.Item.Tag);
        }

        /// <summary>Aplica la máscara y la marca en la galería.</summary>
        private void AplicarMascara(string nombre)
        {
            UserLookAndFeel.Default.SetSkinStyle(nombre);
            foreach (GalleryItemGroup g in galeria.Gallery.Groups)
                foreach (GalleryItem i in g.Items)
                    i.Checked = (string)i.Tag == nombre;
        }
    }
}
