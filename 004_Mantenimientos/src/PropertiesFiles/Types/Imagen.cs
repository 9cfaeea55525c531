/*
 * Property-grid editor for an image path. EditValue lets the user pick a file through a file
 * dialog, and PaintValue draws a thumbnail of the current path in the value cell. GetEditStyle
 * enables the edit button only for PropertiesShop objects.
 */
using System;
using System.ComponentModel;
using GarbeLor;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.IO;

namespace Mantenimientos.PropertiesFiles.Types
{
    public class Imagen : UITypeEditor
    {

        /// <summary>
        /// Edita el valor de la propiedad imagen de un área HTML
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string imageFile = string.Empty;
            // The filter is built as "label(patterns)|patterns": the description comes before the
            // bar and the patterns the dialog applies come after it.
            string tipoFormatos = "(*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico)";
            string startupPath = Application.StartupPath;
            string dirPic = "\\PicturesDalbebex";
            string picFolder = startupPath + dirPic;

            openFileDialog1.Filter = AccesoMensajes.ObtenerTraduccion("todosArchivosImagen") + tipoFormatos + "|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico";
            if (value != null)
            {
                imageFile = value.ToString();
            }

            // The current file is preselected only when it exists on disk. The dialog always opens
            // in the PicturesDalbebex folder under the application's startup path.
            if (File.Exists(imageFile))
            {
                openFileDialog1.FileName = imageFile;
            }
            openFileDialog1.InitialDirectory = picFolder;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                imageFile = openFileDialog1.FileName.ToString();
            }

            // On cancel, the previous value comes back as its string form, or as an empty string
            // when there was none. Either way, the property always receives a string.
            return imageFile;
        }

        /// <summary>
        /// Determina la forma en que se editará la propiedad de tipo imagen
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // None hides the edit button for any other object type. The thumbnail still paints,
            // because GetPaintValueSupported returns true everywhere.
            if (context.Instance.GetType() == typeof(PropertiesShop))
                return UITypeEditorEditStyle.Modal;
            else
                return UITypeEditorEditStyle.None;
        }

        /// <summary>
        /// Pinta el valor de la imagen dentro de la celda de valor del control
        /// </summary>
        /// <param name="e"></param>
        public override void PaintValue(PaintValueEventArgs e)
        {
            if (e.Value != null && e.Value.ToString() != String.Empty)
            {
                // The bitmap is scaled into e.Bounds. Any load or draw failure, such as a missing
                // file or a path that is not an image, is swallowed and leaves the cell blank.
                try
                {
                    Bitmap MyImage = new Bitmap(e.Value.ToString());
                    e.Graphics.DrawImage(MyImage, e.Bounds);
                    MyImage.Dispose();
                }
                catch
                {   
                }
            }
        }

        /// <summary>
        /// Indica si se muestra el valor de la propiedad imagen dentro del control
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

    }
}
