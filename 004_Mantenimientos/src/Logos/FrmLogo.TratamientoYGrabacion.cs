/*
 * Turns one uploaded picture into up to five device bitmaps (L, 500, Star, D900_12, D900_15). It
 * checks the form before an add, change or delete, and inserts the finished logo into a table
 * chosen by its type. TratarImagen resizes a clone of BmpOriginal, using the sizes and adjustment
 * values currently in the numeric and trackbar controls. It then publishes the results through the
 * Bmp* properties that GrabarLogo reads later. Which versions exist depends on tipoLogo, and
 * ValidarDatos requires order fields only for some types. GrabarLogo writes the database row first
 * and only then appends the same values to dtDatos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ImagePalletized = Indexando.ImagePalettized;

namespace Mantenimientos.Logos
{
    public partial class FrmLogo : Form
    {
        #region Funciones

        /// <summary>
        /// Builds every device version that the current tipoLogo needs and sets the rest to null.
        /// Inicio gets L and 500 only. Publicidad gets 500, Star, D900_12 and D900_15 but no L.
        /// Seccion and Impresion get all five. For those two, the D900 versions are copies of the
        /// Star bitmap. Any wait labels that MostrarEspera showed are hidden before the results are
        /// stored.
        /// </summary>
        private void TratarImagen()
        {
            // All conversions read from this clone, so BmpOriginal itself is only ever cloned
            // here.
            var bmpAux = BmpOriginal.Clone() as Bitmap;
            Bitmap bmpSerieL = null, bmpSerie500 = null, bmpSerieStar = null, bmpD900_12 = null, bmpD900_15 = null;
            // Every type except Publicidad gets the L version, sized from the L numeric controls
            // and adjusted by the L trackbar value.
            if (tipoLogo != Saco.TipoLogo.Publicidad)
            {
                /*Necesito la Imagen del logo de color negro (L) para la generación de recetas y etiquetas.**/
                bmpSerieL = ImagePalletized.AjustarTamanioSerieL(bmpAux, (int) nudAnchoSerieL.Value,
                    (int) nudAltoSerieL.Value, tbcAjusteSerieL.Value);
            }

            // The 500 version is built for every logo type, so BmpSerie500 is never left null by
            // this method.
            bmpSerie500 = ImagePalletized.AjustarTamanioSerie500(bmpAux, (int) nudAnchoSerie500.Value,
                (int) nudAltoSerie500.Value, tbcAjusteSerie500.Value);
            // For Impresion, the Star slot is built with the 500-series routine but with the Star
            // sizes and the Star trackbar value. For Seccion and Publicidad, the else branch uses
            // AjustarTamanioStar with no adjustment value. For Inicio, neither branch runs and
            // BmpSerieStar stays null.
            if (tipoLogo == Saco.TipoLogo.Impresion)
            {
                bmpSerieStar = ImagePalletized.AjustarTamanioSerie500(bmpAux, (int) nudAnchoSerieStar.Value,
                    (int) nudAltoSerieStar.Value, tbcAjusteStar.Value);
            }
            else if (tipoLogo != Saco.TipoLogo.Inicio)
            {
                // Reached for every type other than Impresion and Inicio, that is Seccion and
                // Publicidad.
                bmpSerieStar = ImagePalletized.AjustarTamanioStar(bmpAux, (int) nudAnchoSerieStar.Value,
                    (int) nudAltoSerieStar.Value);
            }

            // Seccion and Impresion always have a Star bitmap from the block above, so the clone
            // has a source. Publicidad builds its own D900_12 from the D900_12 sizes. Inicio
            // leaves it null.
            if ((tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Impresion))
            {
                /*Al ser una receta no se crea, pero rellenamos los datos para podrlo guardar**/
                bmpD900_12 = bmpSerieStar.Clone() as Bitmap;
            }
            else if (tipoLogo == Saco.TipoLogo.Publicidad)
            {
                // Publicidad is the only type that takes the D900_12 width and height from their
                // own controls instead of reusing the Star version.
                bmpD900_12 = ImagePalletized.AjustarTamanioStar(bmpAux, (int) nudAnchoD900_12.Value,
                    (int) nudAltoD900_12.Value);
            }

            if ((tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Impresion))
            {
                /*Al ser una receta no se crea, pero rellenamos los datos para podrlo guardar**/
                bmpD900_15 = bmpSerieStar.Clone() as Bitmap;
            }
            else if (tipoLogo == Saco.TipoLogo.Publicidad)
            {
                bmpD900_15 = ImagePalletized.AjustarTamanioStar(bmpAux, (int) nudAnchoD900_15.Value,
                    (int) nudAltoD900_15.Value);
            }

            bmpAux.Dispose();
            // The labels are hidden before the properties are assigned, and OcultarEspera hides
            // all five regardless of which ones were shown.
            OcultarEspera();
            // All five properties are set only after every conversion above has finished. If a
            // conversion throws, the previous Bmp* values are kept unchanged. A null here tells
            // GrabarLogo to write NULL into that version's columns.
            BmpSerieL = bmpSerieL;
            BmpSerie500 = bmpSerie500;
            BmpSerieStar = bmpSerieStar;
            BmpD900_12 = bmpD900_12;
            BmpD900_15 = bmpD900_15;
        }

        /// <summary>
        /// Returns true when the current operation may go ahead. For Alta and Modificacion, it
        /// marks each missing required field through errorProvider. For Baja, it counts live
        /// references to idLogo in other tables and, when it finds any, passes the decision to
        /// FrmConfirmacionBorrado. Any other value of operacionPantalla passes with every mark
        /// cleared.
        /// </summary>
        private bool ValidarDatos()
        {
            // Clears the marks from any earlier attempt first, so only the problems found in this
            // pass stay visible.
            errorProvider.SetError(btnCargar, string.Empty);
            errorProvider.SetError(cboOrden500, string.Empty);
            errorProvider.SetError(cboOrdenSerieL, string.Empty);
            errorProvider.SetError(nudOrdenStar, string.Empty);
            errorProvider.SetError(nudOrdenD900_12, string.Empty);
            errorProvider.SetError(nudOrdenD900_15, string.Empty);
            // Each check below sets valido to false without returning early. That way one call
            // marks every missing field at once.
            bool valido = true;
            // Only these two operation strings run the field checks. The comparison is exact and
            // case-sensitive.
            if (operacionPantalla == "Alta" || operacionPantalla == "Modificacion")
            {
                // Impresion and Inicio must have an order for the 500 and L versions. The next
                // check repeats the same rule for cboOrdenSerieL.
                if ((tipoLogo == Saco.TipoLogo.Impresion || tipoLogo == Saco.TipoLogo.Inicio) &&
                    string.IsNullOrEmpty(cboOrden500.Text))
                {
                    valido = false;
                    errorProvider.SetError(cboOrden500,
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                }

                if ((tipoLogo == Saco.TipoLogo.Impresion || tipoLogo == Saco.TipoLogo.Inicio) &&
                    string.IsNullOrEmpty(cboOrdenSerieL.Text))
                {
                    valido = false;
                    errorProvider.SetError(cboOrdenSerieL,
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                }

                // Seccion and Impresion must have an order for Star, D900_12 and D900_15.
                // Publicidad has no required order field in this method.
                if ((tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Impresion) &&
                    string.IsNullOrEmpty(nudOrdenStar.Text))
                {
                    valido = false;
                    errorProvider.SetError(nudOrdenStar,
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                }

                if ((tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Impresion) &&
                    string.IsNullOrEmpty(nudOrdenD900_12.Text))
                {
                    valido = false;
                    errorProvider.SetError(nudOrdenD900_12,
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                }

                if ((tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Impresion) &&
                    string.IsNullOrEmpty(nudOrdenD900_15.Text))
                {
                    valido = false;
                    errorProvider.SetError(nudOrdenD900_15,
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                }

                // The image check fails only when all five loaded bitmaps are null. Any single one
                // of them is enough to pass.
                if (bmpOriginal500 == null && bmpOriginalL == null && bmpOriginalStar == null &&
                    bmpOriginalD900_12 == null && bmpOriginalD900_15 == null)
                {
                    valido = false;
                    errorProvider.SetError(btnCargar, GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                }
            }
            else if (operacionPantalla == "Baja")
            {
                // sql is reused for each count query in turn. lstTablas collects the names of the
                // tables that still reference this logo, in the order they are checked.
                string sql = string.Empty;
                List<string> lstTablas = new List<string>();
                if (tipoLogo == Saco.TipoLogo.Seccion)
                {
                    // A row counts as a live reference when it is unchanged (Modificado = 0), or
                    // changed but not marked for deletion (Operacion <> 'B'). Items match on
                    // either IdLogo or IdLogoColor.
                    sql =
                        $"SELECT count(1) FROM dat_articulo WHERE IdEmpresa = {GarbeLor.Globales.IdEmpresa} AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND (IdLogo = {idLogo} OR IdLogoColor = {idLogo})";
                    // The scalar is converted through its string form. Any count above zero adds
                    // the table name and makes the result invalid.
                    if (Convert.ToInt32(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, sql).ToString()) > 0)
                    {
                        lstTablas.Add("dat_articulo");
                        valido = false;
                    }

                    sql =
                        $"SELECT count(1) FROM dat_seccion WHERE IdEmpresa = {GarbeLor.Globales.IdEmpresa} AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdLogo = {idLogo}";
                    if (Convert.ToInt32(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, sql).ToString()) > 0)
                    {
                        lstTablas.Add("dat_seccion");
                        valido = false;
                    }
                }

                // Graphic adverts are checked for both Seccion and Inicio logos. For example, a
                // Seccion logo used by three items and one advert ends with lstTablas holding
                // dat_articulo and dat_publicidad_grafica.
                if (tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Inicio)
                {
                    sql =
                        $"SELECT count(1) FROM dat_publicidad_grafica WHERE IdEmpresa = {GarbeLor.Globales.IdEmpresa} AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdLogo = {idLogo}";
                    if (Convert.ToInt32(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, sql).ToString()) > 0)
                    {
                        lstTablas.Add("dat_publicidad_grafica");
                        valido = false;
                    }
                }

                // Only Impresion logos are checked against recipes. A Publicidad logo runs no
                // query at all, so deleting it always validates.
                if (tipoLogo == Saco.TipoLogo.Impresion)
                {
                    sql =
                        $"SELECT count(1) FROM dat_receta WHERE IdEmpresa = {GarbeLor.Globales.IdEmpresa} AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdLogo = {idLogo}";
                    if (Convert.ToInt16(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, sql).ToString()) > 0)
                    {
                        lstTablas.Add("dat_receta");
                        valido = false;
                    }
                }

                // With no references, valido stays true and no dialog is shown. With references,
                // the result becomes whatever FrmConfirmacionBorrado.Borrar returns for the
                // current row and the list of referencing tables.
                if (!valido)
                {
                    valido = FrmConfirmacionBorrado.Borrar("dat_logos", dtDatos.Rows[filaAct], lstTablas);
                }
            }

            // The same flag serves all three paths, so a false here means either a missing field
            // or a refused deletion.
            return valido;
        }

        /// <summary>
        /// Shows wait labels only for images larger than 150 by 150 pixels (22500 pixels). For
        /// example, 200 by 120 is 24000 pixels and shows them, while exactly 150 by 150 does not. A
        /// null control shows all five labels, and any other control shows just that label.
        /// </summary>
        private void MostrarEspera(Bitmap bmp, Label control)
        {
            /*Si la imagen tiene mas de 150x150 necesitará algo de tiempo*/
            if (bmp.Width * bmp.Height > 150 * 150)
            {
                // The form is repainted before any label becomes visible.
                this.Refresh();
                if (control == null)
                {
                    lblLoadL.Visible = true;
                    lblLoad500.Visible = true;
                    lblLoadStar.Visible = true;
                    lblLoadD900_12.Visible = true;
                    lblLoadD900_15.Visible = true;
                }
                else
                {
                    control.Visible = true;
                }
            }
        }

        /// <summary>
        /// Hides all five wait labels unconditionally, so calling it when none are shown does no
        /// harm.
        /// </summary>
        private void OcultarEspera()
        {
            lblLoadL.Visible = false;
            lblLoad500.Visible = false;
            lblLoadStar.Visible = false;
            lblLoadD900_12.Visible = false;
            lblLoadD900_15.Visible = false;
        }

        /// <summary>
        /// Scales the picture to the L width and height, then pads each side up to the next
        /// multiple of 8. For example, 100 by 61 becomes 104 by 64. It then shrinks both sides by
        /// one pixel at a time until the area fits AREA_MAXIMA_LOGO_L. Finally it dithers with the
        /// L trackbar value and passes the result to FaqCopyTo1bpp.
        /// </summary>
        private Bitmap AjustarTamanioSerieL(Bitmap bmpOriginal)
        {
            var bmpArea = ImagePalletized.ConvertirA32ARGB(bmpOriginal, (int) nudAnchoSerieL.Value,
                (int) nudAltoSerieL.Value);
            // The padding adds 8 minus the remainder, so a width of 100 (remainder 4) becomes 104.
            // A width that is already a multiple of 8 is left as it is.
            if (bmpArea.Width % 8 != 0)
            {
                bmpArea = ImagePalletized.CambiarTamanioBmp(bmpArea,
                    new Size(bmpArea.Width + (8 - (bmpArea.Width % 8)), bmpArea.Height), false);
            }

            if (bmpArea.Height % 8 != 0)
            {
                bmpArea = ImagePalletized.CambiarTamanioBmp(bmpArea,
                    new Size(bmpArea.Width, bmpArea.Height + (8 - (bmpArea.Height % 8))), false);
            }

            // Each pass reduces width and height by one together, so the aspect ratio drifts
            // slightly. The loop ends at the first size whose area is no greater than the
            // constant.
            while (bmpArea.Width * bmpArea.Height > AREA_MAXIMA_LOGO_L)
            {
                bmpArea = ImagePalletized.ConvertirA32ARGB(bmpArea, bmpArea.Width - 1,
                    bmpArea.Height - 1);
            }

            // The dithering step receives the trackbar value through VALOR. The resized 32-bit
            // ARGB bitmap is what it filters.
            bmpArea = (new Imaging.Filters.StuckiDithering() { VALOR = tbcAjusteSerieL.Value }).Apply(
                (Bitmap) bmpArea);
            bmpArea = LN.Canvas.FaqCopyTo1bpp(bmpArea);
            return bmpArea;
        }

        /// <summary>
        /// Same sequence as the L routine but with the 500 controls. It pads only the width to a
        /// multiple of 8, leaves the height as scaled, and has no area limit.
        /// </summary>
        private Bitmap AjustarTamanioSerie500(Bitmap bmpOriginal)
        {
            var bmpSerie500 = ImagePalletized.ConvertirA32ARGB(bmpOriginal, (int) nudAnchoSerie500.Value,
                (int) nudAltoSerie500.Value);
            // For example, a width of 203 has remainder 3 and is padded by 5 to 208.
            if (bmpSerie500.Width % 8 != 0)
            {
                bmpSerie500 = ImagePalletized.CambiarTamanioBmp(bmpSerie500,
                    new Size(bmpSerie500.Width + (8 - (bmpSerie500.Width % 8)), bmpSerie500.Height), false); // Ancho de la impresora multiplo de 8
            }

            // The dithered bitmap is converted by FaqCopyTo1bpp last, and that result is what the
            // caller receives.
            bmpSerie500 = (new Imaging.Filters.StuckiDithering() { VALOR = tbcAjusteSerie500.Value }).Apply(
                (Bitmap) bmpSerie500);
            bmpSerie500 = LN.Canvas.FaqCopyTo1bpp(bmpSerie500);
            return bmpSerie500;
        }

        /// <summary>
        /// Repeats the 500-series steps with the Star width, height and trackbar. Only the width is
        /// padded to a multiple of 8 before dithering.
        /// </summary>
        private Bitmap AjustarTamanioStarBlancoYNegro(Bitmap bmpOriginal)
        {
            var bmpSerieStar = ImagePalletized.ConvertirA32ARGB(bmpOriginal, (int) nudAnchoSerieStar.Value,
                (int) nudAltoSerieStar.Value);
            if (bmpSerieStar.Width % 8 != 0)
            {
                bmpSerieStar = ImagePalletized.CambiarTamanioBmp(bmpSerieStar,
                    new Size(bmpSerieStar.Width + (8 - (bmpSerieStar.Width % 8)), bmpSerieStar.Height),
                    false); // Ancho de la impresora multiplo de 8
            }

            bmpSerieStar = (new Imaging.Filters.StuckiDithering() { VALOR = tbcAjusteStar.Value }).Apply(
                (Bitmap) bmpSerieStar);
            bmpSerieStar = LN.Canvas.FaqCopyTo1bpp(bmpSerieStar);

            return bmpSerieStar;
        }

        /// <summary>
        /// Produces an indexed-colour Star version through an ImagePalletized instance at the Star
        /// size. No trackbar value is involved, so the adjustment controls have no effect on it.
        /// </summary>
        private Bitmap AjustarTamanioStar(Bitmap bmpOriginal)
        {
            ImagePalletized ip = new ImagePalletized(bmpOriginal);
            ip.ConvertToIndexedImage((int) nudAnchoSerieStar.Value, (int) nudAltoSerieStar.Value);
            return ip.BmpPaletizado;
        }

        /// <summary>
        /// Same indexed conversion as the Star routine, sized from the D900_12 controls. The
        /// D900_15 routine below differs only in using the D900_15 controls.
        /// </summary>
        private Bitmap AjustarTamanioD900_12(Bitmap bmpOriginal)
        {
            ImagePalletized ip = new ImagePalletized(bmpOriginal);
            ip.ConvertToIndexedImage((int) nudAnchoD900_12.Value, (int) nudAltoD900_12.Value);
            return ip.BmpPaletizado;
        }

        private Bitmap AjustarTamanioD900_15(Bitmap bmpOriginal)
        {
            ImagePalletized ip = new ImagePalletized(bmpOriginal);
            ip.ConvertToIndexedImage((int) nudAnchoD900_15.Value, (int) nudAltoD900_15.Value);
            return ip.BmpPaletizado;
        }

        /// <summary>
        /// Maps tipoLogo to the table that holds that kind of logo. Seccion, and any value not
        /// listed, falls through to dat_logos_articulo.
        /// </summary>
        private string ObtenerNombreTabla()
        {
            string tabla = "dat_logos_articulo";
            if (tipoLogo == Saco.TipoLogo.Impresion)
            {
                tabla = "dat_logos_impresion";
            }
            else if (tipoLogo == Saco.TipoLogo.Inicio)
            {
                tabla = "dat_logos_inicio";
            }
            else if (tipoLogo == Saco.TipoLogo.Publicidad)
            {
                tabla = "dat_logos_publicidad";
            }

            return tabla;
        }
        #endregion Funciones

        #region Metodos
        /// <summary>
        /// Inserts the logo, with every version held in the Bmp* properties, into the table for its
        /// type, then appends an identical row to dtDatos. Any exception is logged and reported to
        /// the user, and the method returns normally either way. dtDatos gains a row only when
        /// ExecuteNonQuery has succeeded.
        /// </summary>
        private void GrabarLogo()
        {
            try
            {
                // Sets the server-wide packet limit to 52428800 bytes (50 × 1024 × 1024) before
                // the insert, so the long blobs below can be sent in one statement. If the packet
                // is still too large, the catch block shows the LogoDemasiadoGrande message.
                GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, "set global max_allowed_packet=52428800");

                // Every column is listed whether or not its version exists. Missing versions
                // receive DBNull, so each parameter must be added exactly once on one branch or
                // the other.
                string tabla = ObtenerNombreTabla();
                string sql = string.Format("insert into " + tabla +
                    " (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Bmp, Orden500, Bmp500, AjusteBmp500, Ancho500, Alto500, OrdenL, BmpL, AjusteBmpL, AnchoL, AltoL, OrdenStar, BmpStar, AnchoStar, AltoStar, OrdenD900_12, " +
                    "BmpD900_12, AnchoD900_12, AltoD900_12, OrdenD900_15, BmpD900_15, AnchoD900_15, AltoD900_15, Modificado, Operacion, Usuario, Timestamp) values " +
                    "(?IdEmpresa, ?IdLogo, ?TipoLogo, ?NombreLogo, ?Bmp, ?Orden500, ?Bmp500, ?AjusteBmp500, ?Ancho500, ?Alto500, ?OrdenL, ?BmpL, ?AjusteBmpL, ?AnchoL, ?AltoL, ?OrdenStar, ?BmpStar, ?AnchoStar, ?AltoStar, ?OrdenD900_12, " +
                    "?BmpD900_12, ?AnchoD900_12, ?AltoD900_12, ?OrdenD900_15, ?BmpD900_15, ?AnchoD900_15, ?AltoD900_15, ?Modificado, ?Operacion, ?Usuario, ?Timestamp);");

                // The statement uses ?name placeholders and is passed through
                // AdaptarSentenciaProveedor before the command is created from it.
                sql = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

                //PARAMETROS

                IDbCommand cmdSave = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, sql);
                // IdLogo, TipoLogo and NombreLogo come from form state, and TipoLogo is stored as
                // its Int16 value.
                GarbeLor.AccesoDatosGenerico.LimpiarParametros(cmdSave);
                GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "IdEmpresa", GarbeLor.Globales.IdEmpresa);
                GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "IdLogo", idLogo);
                GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "TipoLogo", Convert.ToInt16(tipoLogo));
                GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "NombreLogo", lblNombre.Text);

                // The stream is declared outside the if so that the same bytes can be copied into
                // the dtDatos row after the insert.
                System.IO.MemoryStream msBmpOriginal = new System.IO.MemoryStream();
                if (BmpOriginal != null)
                {
                    MySql.Data.MySqlClient.MySqlParameter pBmp = new MySql.Data.MySqlClient.MySqlParameter("Bmp", MySql.Data.MySqlClient.MySqlDbType.LongBlob);
                    // The original image is stored as PNG, while every device version below is
                    // stored as BMP.
                    BmpOriginal.Save(msBmpOriginal, System.Drawing.Imaging.ImageFormat.Png);
                    pBmp.Value = msBmpOriginal.ToArray();
                    cmdSave.Parameters.Add(pBmp);
                }
                else
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Bmp", DBNull.Value);
                }

                // Each version follows the same pattern. When its bitmap exists, the order, the
                // BMP bytes, the adjustment value (500 and L only) and the size come from the form
                // controls. Otherwise every one of its columns is set to DBNull.
                System.IO.MemoryStream msBmp500 = new System.IO.MemoryStream();
                if (BmpSerie500 != null)
                {
                    // The order is taken from the combo's text. The Star and D900 orders below are
                    // taken from the Text of their numeric controls.
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Orden500", cboOrden500.Text);
                    MySql.Data.MySqlClient.MySqlParameter pBmp500 = new MySql.Data.MySqlClient.MySqlParameter("Bmp500", MySql.Data.MySqlClient.MySqlDbType.LongBlob);
                    BmpSerie500.Save(msBmp500, System.Drawing.Imaging.ImageFormat.Bmp);
                    pBmp500.Value = msBmp500.ToArray();
                    cmdSave.Parameters.Add(pBmp500);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AjusteBmp500", tbcAjusteSerie500.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Ancho500", nudAnchoSerie500.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Alto500", nudAltoSerie500.Value);
                }
                else
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Orden500", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Bmp500", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AjusteBmp500", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Ancho500", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Alto500", DBNull.Value);
                }

                System.IO.MemoryStream msBmpL = new System.IO.MemoryStream();
                if (BmpSerieL != null)
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "OrdenL", cboOrdenSerieL.Text);
                    MySql.Data.MySqlClient.MySqlParameter pBmpL = new MySql.Data.MySqlClient.MySqlParameter("BmpL", MySql.Data.MySqlClient.MySqlDbType.LongBlob);
                    BmpSerieL.Save(msBmpL, System.Drawing.Imaging.ImageFormat.Bmp);
                    pBmpL.Value = msBmpL.ToArray();
                    cmdSave.Parameters.Add(pBmpL);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AjusteBmpL", tbcAjusteSerieL.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AnchoL", nudAnchoSerieL.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AltoL", nudAltoSerieL.Value);
                }
                else
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "OrdenL", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "BmpL", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AjusteBmpL", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AnchoL", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AltoL", DBNull.Value);
                }

                System.IO.MemoryStream msBmpStar = new System.IO.MemoryStream();
                if (BmpSerieStar != null)
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "OrdenStar", nudOrdenStar.Text);
                    MySql.Data.MySqlClient.MySqlParameter pBmpStar = new MySql.Data.MySqlClient.MySqlParameter("BmpStar", MySql.Data.MySqlClient.MySqlDbType.LongBlob);
                    BmpSerieStar.Save(msBmpStar, System.Drawing.Imaging.ImageFormat.Bmp);
                    pBmpStar.Value = msBmpStar.ToArray();
                    cmdSave.Parameters.Add(pBmpStar);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AnchoStar", nudAnchoSerieStar.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AltoStar", nudAltoSerieStar.Value);
                }
                else
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "OrdenStar", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "BmpStar", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AnchoStar", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AltoStar", DBNull.Value);
                }

                System.IO.MemoryStream msBmpD900_12 = new System.IO.MemoryStream();
                if (BmpD900_12 != null)
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "OrdenD900_12", nudOrdenD900_12.Text);
                    MySql.Data.MySqlClient.MySqlParameter pBmpD900_12 = new MySql.Data.MySqlClient.MySqlParameter("BmpD900_12", MySql.Data.MySqlClient.MySqlDbType.LongBlob);
                    BmpD900_12.Save(msBmpD900_12, System.Drawing.Imaging.ImageFormat.Bmp);
                    pBmpD900_12.Value = msBmpD900_12.ToArray();
                    cmdSave.Parameters.Add(pBmpD900_12);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AnchoD900_12", nudAnchoD900_12.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AltoD900_12", nudAltoD900_12.Value);
                }
                else
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "OrdenD900_12", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "BmpD900_12", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AnchoD900_12", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AltoD900_12", DBNull.Value);
                }

                System.IO.MemoryStream msBmpD900_15 = new System.IO.MemoryStream();
                if (BmpD900_15 != null)
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "OrdenD900_15", nudOrdenD900_15.Text);
                    MySql.Data.MySqlClient.MySqlParameter pBmpD900_15 = new MySql.Data.MySqlClient.MySqlParameter("BmpD900_15", MySql.Data.MySqlClient.MySqlDbType.LongBlob);
                    BmpD900_15.Save(msBmpD900_15, System.Drawing.Imaging.ImageFormat.Bmp);
                    pBmpD900_15.Value = msBmpD900_15.ToArray();
                    cmdSave.Parameters.Add(pBmpD900_15);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AnchoD900_15", nudAnchoD900_15.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AltoD900_15", nudAltoD900_15.Value);
                }
                else
                {
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "OrdenD900_15", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "BmpD900_15", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AnchoD900_15", DBNull.Value);
                    GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "AltoD900_15", DBNull.Value);
                }

                // Modificado 1 with Operacion A marks the row as a pending addition. ValidarDatos
                // counts such rows as live references, since only Operacion B is excluded.
                GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Modificado", "1");
                GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Operacion", "A");
                GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
                // One captured time feeds both the string parameter and the dtDatos row, so the
                // two always carry the same moment. The parameter is formatted as yyyy/MM/dd
                // HH:mm:ss.
                DateTime time = DateTime.Now;
                GarbeLor.AccesoDatosGenerico.AddParametro(cmdSave, "TimeStamp", time.ToString("yyyy/MM/dd HH:mm:ss"));

                // If this throws, control jumps to the catch and the dtDatos row below is never
                // built.
                cmdSave.ExecuteNonQuery();

                // The new row repeats every parameter value, reusing the same stream buffers. The
                // grid therefore reflects what was sent to the database without reading it back.
                DataRow drow = dtDatos.NewRow();
                drow["IdEmpresa"] = GarbeLor.Globales.IdEmpresa;
                drow["IdLogo"] = idLogo;
                drow["TipoLogo"] = Convert.ToInt16(tipoLogo);
                drow["NombreLogo"] = lblNombre.Text;
                // Activo is set only on the in-memory row. It is not one of the inserted columns.
                drow["Activo"] = 1;
                if (BmpOriginal != null)
                {
                    drow["Bmp"] = msBmpOriginal.ToArray();
                }
                else
                {
                    drow["Bmp"] = DBNull.Value;
                }
                if (BmpSerie500 != null)
                {
                    drow["Orden500"] = cboOrden500.Text;
                    drow["Bmp500"] = msBmp500.ToArray();
                    drow["AjusteBmp500"] = tbcAjusteSerie500.Value;
                    drow["Ancho500"] = nudAnchoSerie500.Value;
                    drow["Alto500"] = nudAltoSerie500.Value;
                }
                else
                {
                    drow["Orden500"] = DBNull.Value;
                    drow["Bmp500"] = DBNull.Value;
                    drow["AjusteBmp500"] = DBNull.Value;
                    drow["Ancho500"] =  DBNull.Value;
                    drow["Alto500"] = DBNull.Value;
                }
                if (BmpSerieL != null)
                {
                    drow["OrdenL"] = cboOrdenSerieL.Text;
                    drow["BmpL"] = msBmpL.ToArray();
                    drow["AjusteBmpL"] = tbcAjusteSerieL.Value;
                    drow["AnchoL"] = nudAnchoSerieL.Value;
                    drow["AltoL"] = nudAltoSerieL.Value;
                }
                else
                {
                    drow["OrdenL"] = DBNull.Value;
                    drow["BmpL"] = DBNull.Value;
                    drow["AjusteBmpL"] = DBNull.Value;
                    drow["AnchoL"] = DBNull.Value;
                    drow["AltoL"] = DBNull.Value;
                }
                if (BmpSerieStar != null)
                {
                    drow["OrdenStar"] = nudOrdenStar.Text;
                    drow["BmpStar"] = msBmpStar.ToArray();
                    drow["AnchoStar"] = nudAnchoSerieStar.Value;
                    drow["AltoStar"] = nudAltoSerieStar.Value;
                }
                else
                {
                    drow["OrdenStar"] = DBNull.Value;
                    drow["BmpStar"] = DBNull.Value;
                    drow["AnchoStar"] = DBNull.Value;
                    drow["AltoStar"] = DBNull.Value;
                }
                if (BmpD900_12 != null)
                {
                    drow["OrdenD900_12"] = nudOrdenD900_12.Text;
                    drow["BmpD900_12"] = msBmpD900_12.ToArray();
                    drow["AnchoD900_12"] = nudAnchoD900_12.Value;
                    drow["AltoD900_12"] = nudAltoD900_12.Value;
                }
                else
                {
                    drow["OrdenD900_12"] = DBNull.Value;
                    drow["BmpD900_12"] = DBNull.Value;
                    drow["AnchoD900_12"] = DBNull.Value;
                    drow["AltoD900_12"] = DBNull.Value;
                }
                if (BmpD900_15 != null)
                {
                    drow["OrdenD900_15"] = nudOrdenD900_15.Text;
                    drow["BmpD900_15"] = msBmpD900_15.ToArray();
                    drow["AnchoD900_15"] = nudAnchoD900_15.Value;
                    drow["AltoD900_15"] = nudAltoD900_15.Value;
                }
                else
                {
                    drow["OrdenD900_15"] = DBNull.Value;
                    drow["BmpD900_15"] = DBNull.Value;
                    drow["AnchoD900_15"] = DBNull.Value;
                    drow["AltoD900_15"] = DBNull.Value;
                }
                drow["Modificado"] = "1";
                drow["Operacion"] = "A";
                drow["Usuario"] = GarbeLor.Globales.UsuarioActual.NombreUsuario;
                // The row stores the DateTime itself, while the database received the formatted
                // string.
                drow["TimeStamp"] = time;
                // Added only after a successful insert, so a failed save leaves dtDatos untouched.
                dtDatos.Rows.Add(drow);
            }
            catch (Exception ex)
            {
                // The stack trace and message are logged before any dialog, so the log entry
                // exists even if the user dismisses the message.
                GarbeLor.Log.EscribirError(ex.StackTrace, ex.Message);
                // Packet-size and stream-write failures get the translated LogoDemasiadoGrande
                // text. Every other error shows its raw exception message under the application
                // title.
                if (ex.Message.Contains("max_allowed_packet") || ex.Message.Contains("Unable to write to stream"))
                {
                    GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("LogoDemasiadoGrande"),
                    GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    GarbeLor.CustomMessageBox.Show(ex.Message,
                    GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion Metodos
    }
}
