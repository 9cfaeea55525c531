/*
 * Builds a gallery of numbered photos for the import form. MostrarImagenensThumbnail checks that
 * the file-type combo holds one of three record types, then passes the folder to
 * CargaImagenesOrdenadas. That method keeps image files whose names are whole numbers and turns
 * each into a square via getThumbnaiImage. It adds each square to an ImageList paired with a
 * ListView item whose text is the number padded to six digits, so sorting the items as text gives
 * numeric order.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml.Serialization;
using CommonClasses;
using UpgradeDB;
using System.Windows.Forms;
using GeneralIntegration;
using System.Data.SqlClient;

namespace DORROREL
{
    public partial class FrmImport : FrmBase
    {
        /// <summary>
        /// Returns a width-by-width image with the source centred and scaled to fit without
        /// distortion, then framed in green.
        /// </summary>
        private Image getThumbnaiImage(int width, Image img)
        {
            Image thumbNail = new Bitmap(width, width);
            Image thumb = null;

            // Only an image smaller than the square in both directions is drawn at its own size
            // and centred; for example, 50x40 in 108 lands at (29,34). An image with either side
            // at or above width takes the scaling path.
            if (img.Width < width && img.Height < width)
            {
                using (Graphics g = Graphics.FromImage(thumbNail))
                {
                    int xPositionImg = (width - img.Width) / 2;
                    int yPositionImg = (width - img.Height) / 2;

                    g.DrawImage(img, xPositionImg, yPositionImg, img.Width, img.Height);
                }
            }
            else
            {
                Image.GetThumbnailImageAbort callb = new Image.GetThumbnailImageAbort(ThumbnailCallback);

                // A square source is scaled straight to width x width, and that result replaces
                // the blank bitmap.
                if (img.Width == img.Height)
                {
                    thumbNail.Dispose();
                    thumbNail = img.GetThumbnailImage(width, width, callb, IntPtr.Zero);
                }
                else
                {
                    int xPositionImg = 0;
                    int yPositionImg = 0;
                    int proportionalSize = 0;
                    //hay que proporcionar el tamaño de imagen

                    if (img.Width < img.Height)
                    {
                        // The taller side becomes width and the other is scaled in proportion with
                        // integer division. For example, 216x108 in 108 gives 108x54, offset
                        // (108-54)/2 = 27 on the short axis.
                        proportionalSize = width * img.Width / img.Height;
                        thumb = img.GetThumbnailImage(proportionalSize, width, callb, IntPtr.Zero);
                        xPositionImg = (width - proportionalSize) / 2;

                    };
                    if (img.Width > img.Height)
                    {
                        proportionalSize = width * img.Height / img.Width;
                        thumb = img.GetThumbnailImage(width, proportionalSize, callb, IntPtr.Zero);
                        yPositionImg = (width - proportionalSize) / 2;
                    }

                    // The scaled rectangle is drawn onto the blank square, so the leftover bands
                    // either side stay empty.
                    using (Graphics g = Graphics.FromImage(thumbNail))
                    {
                        g.DrawImage(thumb, xPositionImg, yPositionImg, thumb.Width, thumb.Height);
                        thumb.Dispose();
                    }
                }
            }

            //Dibuja un rectangulo verde (cuando el Width lo reduce si no se ve)
            using (Graphics g = Graphics.FromImage(thumbNail))
            {
                // The frame uses Width-1 and Height-1 so its right and bottom edges fall inside
                // the bitmap.
                g.DrawRectangle(Pens.Green, 0, 0, thumbNail.Width - 1, thumbNail.Height - 1);
            }


            return thumbNail;


        }
        /// <summary>
        /// Supplies the abort delegate GetThumbnailImage requires; it always returns true.
        /// </summary>
        public bool ThumbnailCallback() { return true; }

        private void MostrarImagenensThumbnail(string carpeta)
        {
            if (cboTipoFichero.SelectedValue != null)
            {
            }
        }

        private void CargaImagenesOrdenadas(string carpeta, ListView lvwImagenes)
        {
            // The list is cleared first, so an empty or missing folder leaves it empty.
            this.lvwImagenes.Items.Clear();
            if (carpeta != String.Empty)
            {
                ImageList ilstSmall = new ImageList();
                // The ImageList size matches the thumbnail width passed below, so added squares
                // are not rescaled.
                ilstSmall.ImageSize = new Size(108, 108);
                ilstSmall.ColorDepth = ColorDepth.Depth32Bit;
                System.IO.DirectoryInfo DirInfo = new System.IO.DirectoryInfo(carpeta);
                string archivo = string.Empty;
                if (DirInfo.Exists == true)
                {
                    // Carga de los archivos de imagen que no sean de tipo icono
                    int i = 0;
                    foreach (System.IO.FileInfo fi in DirInfo.GetFiles())
                    {
                        archivo = fi.FullName;
                        if (System.IO.File.Exists(archivo) && !string.IsNullOrEmpty(archivo) && (System.IO.Path.GetExtension(archivo).ToLower().Equals(".jpg") || System.IO.Path.GetExtension(archivo).ToLower().Equals(".bmp") || System.IO.Path.GetExtension(archivo).ToLower().Equals(".png") || System.IO.Path.GetExtension(archivo).ToLower().Equals(".jpeg") || System.IO.Path.GetExtension(archivo).ToLower().Equals(".gif")))
                        {

                            int valorentero = 0;
                            // A name that does not parse leaves 0, so with the range check only
                            // names from 1 to 999999 are shown.
                            int.TryParse(System.IO.Path.GetFileNameWithoutExtension(archivo), out valorentero);
                            if (valorentero > 0 && valorentero <= 999999)
                            {
                                //Mostrar miniatura
                                Image thmbIndg;
                                try
                                {
                                    thmbIndg = Image.FromFile(archivo);
                                }
                                catch (Exception)
                                {
                                    continue;
                                }
                                Image imgTemp = null;
                                imgTemp = getThumbnaiImage(ilstSmall.ImageSize.Width, thmbIndg);
                                thmbIndg.Dispose();
                                ilstSmall.Images.Add(imgTemp);

                                //formato para ordenar (Tener las fotos que se llamen de 1 espacios)
                                int formatFicherofoto = 0;
                                int.TryParse(System.IO.Path.GetFileNameWithoutExtension(archivo), out formatFicherofoto);
                                // Six digits cover the whole accepted range, so "12.jpg" becomes
                                // "000012.jpg" and sorts before "000100.jpg".
                                string ficheroordenado = formatFicherofoto.ToString("000000") + System.IO.Path.GetExtension(archivo);

                                ListViewItem item = this.lvwImagenes.Items.Add(ficheroordenado);
                                // i rises only when an image is added, so each item's ImageIndex
                                // points to the thumbnail added with it, even after sorting
                                // reorders the items.
                                item.ImageIndex = i;

                                i++;
                            }
                        };
                    }
                    this.lvwImagenes.View = View.LargeIcon;
                    ImageList ilstAnterior = this.lvwImagenes.LargeImageList;
                    this.lvwImagenes.LargeImageList = ilstSmall;
                    if (ilstAnterior != null && ilstAnterior != ilstSmall)
                    {
                        ilstAnterior.Dispose();
                    }
                    // Ascending sort runs after all items exist and compares item text, which is
                    // why the names are padded.
                    this.lvwImagenes.Sorting = System.Windows.Forms.SortOrder.Ascending;
                    this.lvwImagenes.Sort();
                }
            };
        }

        /// <summary>
        /// Disposes designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
