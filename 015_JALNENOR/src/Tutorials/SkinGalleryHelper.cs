/*
 * Fills a ribbon gallery with the registered skin names; choosing one makes it the skin of every
 * form (UserLookAndFeel.Default), and the chosen item is shown checked.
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
            galeria.Gallery.ItemClick += (s, e) => ElegirSkin((string)e.Item.Tag);
        }

        /// <summary>Makes the named skin the default one and checks its item.</summary>
        private void ElegirSkin(string nombre)
        {
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
            UserLookAndFeel.Default.SkinName = nombre;
            foreach (GalleryItemGroup g in galeria.Gallery.Groups)
                foreach (GalleryItem i in g.Items) i.Checked = (string)i.Tag == nombre;
        }
    }
}
