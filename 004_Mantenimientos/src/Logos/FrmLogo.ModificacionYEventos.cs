/*
 * Maintains one printer logo from a modal form: the user loads an image, and for each printer
 * series (500, L, Star, D900_12, D900_15) an adjusted bitmap is built from an untouched copy of
 * that series' source image. The load buttons read a file, keep a clone as the series source and
 * build the adjusted bitmap. The size editors and the adjustment sliders rebuild the adjusted
 * bitmap from that stored clone every time they change. For the Seccion and Impresion logo types,
 * the Star image also serves both D900 series, and for Impresion the 500 order is copied to the
 * other order editors. On accept, operacionPantalla selects GrabarLogo, ModificarLogo or
 * BorrarLogo, and the latter two write to the database before mirroring the change into dtDatos at
 * filaAct.
 */
namespace Mantenimientos.Logos
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using GarbeLor;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using ImagePalletized = Indexando.ImagePalettized;

    /// <summary>
    /// Mantenimiento de logotipos.
    /// </summary>
    public partial class FrmLogo : Form
    {
        #region Metodos
        /// <summary>
        /// Set when ModificarLogo or BorrarLogo could not save, so the form is not closed as accepted.
        /// </summary>
        bool errorAlModificar;

        /// <summary>
        /// Overwrites every logo column of the row selected by company and idLogo with the form's
        /// current state, then copies the same values into dtDatos.Rows[filaAct] so the grid
        /// matches without reloading. Each series is written as a whole: if its adjusted bitmap
        /// exists, its order, image and sizes are stored, otherwise all of its columns become null.
        /// filaAct must be the index of the row whose key is idLogo.
        /// </summary>
        void ModificarLogo()
        {
            try
            {
                // The table name is resolved at run time by ObtenerNombreTabla, which BorrarLogo
                // also uses, so update and delete act on the same table.
                string nombreTabla = this.ObtenerNombreTabla();

                string sql = "update " + nombreTabla + " set NombreLogo = ?NombreLogo, Bmp = ?Bmp, Orden500 = ?Orden500, Bmp500 = ?Bmp500, AjusteBmp500 = ?AjusteBmp500, Ancho500 = ?Ancho500, Alto500 = ?Alto500, OrdenL = ?OrdenL, BmpL = ?BmpL, AjusteBmpL = ?AjusteBmpL, AnchoL = ?AnchoL, AltoL = ?AltoL, OrdenStar = ?OrdenStar, BmpStar = ?BmpStar, AnchoStar = ?AnchoStar, AltoStar = ?AltoStar, OrdenD900_12 = ?OrdenD900_12, BmpD900_12 = ?BmpD900_12, AnchoD900_12 = ?AnchoD900_12, AltoD900_12 = ?AltoD900_12, OrdenD900_15 = ?OrdenD900_15, BmpD900_15 = ?BmpD900_15, AnchoD900_15 = ?AnchoD900_15, AltoD900_15 = ?AltoD900_15, Modificado = ?Modificado, Operacion = ?Operacion, Usuario = ?Usuario, Timestamp = ?TimeStamp where IdEmpresa = ?IdEmpresa and IdLogo = ?IdLogo";
                // The statement is passed through AdaptarSentenciaProveedor before the command is
                // built, and the ?Name placeholders are the names that the parameters below fill.
                sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);
                IDbCommand dbCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sql);
                AccesoDatosGenerico.LimpiarParametros(dbCommand);
                // IdEmpresa and IdLogo together pick the row, so only a logo of the current
                // company in Globales.IdEmpresa is changed.
                AccesoDatosGenerico.AddParametro(dbCommand, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(dbCommand, "IdLogo", this.idLogo);
                AccesoDatosGenerico.AddParametro(dbCommand, "NombreLogo", this.lblNombre.Text);

                // The stream stays in scope after the save because its contents are reused for the
                // DataRow below, so the database and the in-memory row get the same bytes.
                MemoryStream msBmp = new MemoryStream();
                if (BmpOriginal != null)
                {
                    // Image blobs are built directly as MySqlParameter objects with the Blob type
                    // and added to the command's collection, not through AddParametro.
                    MySql.Data.MySqlClient.MySqlParameter parameter = new MySql.Data.MySqlClient.MySqlParameter("Bmp", MySql.Data.MySqlClient.MySqlDbType.Blob);
                    // The source image is stored as PNG, while every series image below is stored
                    // as BMP.
                    BmpOriginal.Save(msBmp, ImageFormat.Png);
                    parameter.Value = msBmp.ToArray();
                    dbCommand.Parameters.Add(parameter);
                }
                else
                {
                    // With no source image loaded, the Bmp column is cleared.
                    AccesoDatosGenerico.AddParametro(dbCommand, "Bmp", DBNull.Value);
                }

                MemoryStream ms500 = new MemoryStream();
                // Whether the 500 bitmap exists decides all five 500 columns: the order comes from
                // the combo text, the adjustment from the slider, and width and height from the
                // numeric editors.
                if (this.BmpSerie500 != null)
                {
                    AccesoDatosGenerico.AddParametro(dbCommand, "Orden500", this.cboOrden500.Text);
                    MySql.Data.MySqlClient.MySqlParameter parameter = new MySql.Data.MySqlClient.MySqlParameter("Bmp500", MySql.Data.MySqlClient.MySqlDbType.Blob);
                    BmpSerie500.Save(ms500, ImageFormat.Bmp);
                    parameter.Value = ms500.ToArray();
                    dbCommand.Parameters.Add(parameter);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AjusteBmp500", this.tbcAjusteSerie500.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "Ancho500", this.nudAnchoSerie500.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "Alto500", this.nudAltoSerie500.Value);
                }
                else
                {
                    // Without a 500 image, order, adjustment and sizes are cleared too, so a saved
                    // row never holds sizes for a series that has no bitmap.
                    AccesoDatosGenerico.AddParametro(dbCommand, "Orden500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "Bmp500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AjusteBmp500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "Ancho500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "Alto500", DBNull.Value);
                }

                MemoryStream msL = new MemoryStream();
                // Series L follows the same pattern as 500, with cboOrdenSerieL for the order and
                // tbcAjusteSerieL for the adjustment.
                if (BmpSerieL != null)
                {
                    AccesoDatosGenerico.AddParametro(dbCommand, "OrdenL", this.cboOrdenSerieL.Text);
                    MySql.Data.MySqlClient.MySqlParameter parameter = new MySql.Data.MySqlClient.MySqlParameter("BmpL", MySql.Data.MySqlClient.MySqlDbType.Blob);
                    BmpSerieL.Save(msL, ImageFormat.Bmp);
                    parameter.Value = msL.ToArray();
                    dbCommand.Parameters.Add(parameter);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AjusteBmpL", this.tbcAjusteSerieL.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AnchoL", this.nudAnchoSerieL.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AltoL", this.nudAltoSerieL.Value);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(dbCommand, "OrdenL", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "BmpL", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AjusteBmpL", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AnchoL", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AltoL", DBNull.Value);
                }

                MemoryStream msStar = new MemoryStream();
                // Star, D900_12 and D900_15 have no adjustment column, so only order, bitmap,
                // width and height are written. The order is taken from the editor's Text, so it
                // is sent as a string.
                if (BmpSerieStar != null)
                {
                    AccesoDatosGenerico.AddParametro(dbCommand, "OrdenStar", this.nudOrdenStar.Text);
                    MySql.Data.MySqlClient.MySqlParameter parameter = new MySql.Data.MySqlClient.MySqlParameter("BmpStar", MySql.Data.MySqlClient.MySqlDbType.Blob);
                    BmpSerieStar.Save(msStar, ImageFormat.Bmp);
                    parameter.Value = msStar.ToArray();
                    dbCommand.Parameters.Add(parameter);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AnchoStar", this.nudAnchoSerieStar.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AltoStar", this.nudAltoSerieStar.Value);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(dbCommand, "OrdenStar", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "BmpStar", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AnchoStar", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AltoStar", DBNull.Value);
                }

                MemoryStream msD900_12 = new MemoryStream();
                // For Seccion and Impresion logos BmpD900_12 and BmpD900_15 can be the same object
                // as BmpSerieStar, and the same image bytes are then saved in three columns.
                if (BmpD900_12 != null)
                {
                    AccesoDatosGenerico.AddParametro(dbCommand, "OrdenD900_12", this.nudOrdenD900_12.Text);
                    MySql.Data.MySqlClient.MySqlParameter parameter = new MySql.Data.MySqlClient.MySqlParameter("BmpD900_12", MySql.Data.MySqlClient.MySqlDbType.Blob);
                    BmpD900_12.Save(msD900_12, ImageFormat.Bmp);
                    parameter.Value = msD900_12.ToArray();
                    dbCommand.Parameters.Add(parameter);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AnchoD900_12", this.nudAnchoD900_12.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AltoD900_12", this.nudAltoD900_12.Value);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(dbCommand, "OrdenD900_12", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "BmpD900_12", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AnchoD900_12", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AltoD900_12", DBNull.Value);
                }

                MemoryStream msD900_15 = new MemoryStream();
                if (BmpD900_15 != null)
                {
                    AccesoDatosGenerico.AddParametro(dbCommand, "OrdenD900_15", this.nudOrdenD900_15.Text);
                    MySql.Data.MySqlClient.MySqlParameter parameter = new MySql.Data.MySqlClient.MySqlParameter("BmpD900_15", MySql.Data.MySqlClient.MySqlDbType.Blob);
                    BmpD900_15.Save(msD900_15, ImageFormat.Bmp);
                    parameter.Value = msD900_15.ToArray();
                    dbCommand.Parameters.Add(parameter);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AnchoD900_15", this.nudAnchoD900_15.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AltoD900_15", this.nudAltoD900_15.Value);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(dbCommand, "OrdenD900_15", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "BmpD900_15", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AnchoD900_15", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(dbCommand, "AltoD900_15", DBNull.Value);
                }

                // Audit columns: the row is flagged with Modificado "1" and Operacion "M" and
                // stamped with the current user's name.
                AccesoDatosGenerico.AddParametro(dbCommand, "Modificado", "1");
                AccesoDatosGenerico.AddParametro(dbCommand, "Operacion", "M");
                AccesoDatosGenerico.AddParametro(dbCommand, "Usuario", Globales.UsuarioActual.NombreUsuario);
                // One DateTime is captured and used for both the database and the in-memory row,
                // so they agree to the second.
                DateTime myDateTime = DateTime.Now;
                // The database receives formatted text on a 24-hour clock, so 2:05:09 pm becomes
                // 14:05:09 in the time part, while the DataRow below gets the DateTime value
                // itself.
                AccesoDatosGenerico.AddParametro(dbCommand, "TimeStamp", myDateTime.ToString("yyyy/MM/dd HH:mm:ss"));

                // The in-memory row is changed only after this call returns. If the statement
                // throws, control jumps to the catch and dtDatos keeps its old values.
                dbCommand.ExecuteNonQuery();

                // If filaAct is out of range, indexing throws here after the database statement
                // has already run, and the catch below reports it.
                DataRow row = dtDatos.Rows[filaAct];
                row["NombreLogo"] = this.lblNombre.Text;
                if (BmpOriginal != null)
                {
                    // These are the same bytes that were sent in the Bmp parameter.
                    row["Bmp"] = msBmp.ToArray();
                }
                else
                {
                    row["Bmp"] = DBNull.Value;
                }

                // Each series below mirrors its database branch: values when its bitmap exists,
                // DBNull for every column when it does not.
                if (this.BmpSerie500 != null)
                {
                    row["Orden500"] = this.cboOrden500.Text;
                    row["Bmp500"] = ms500.ToArray();
                    row["AjusteBmp500"] = this.tbcAjusteSerie500.Value;
                    row["Ancho500"] = this.nudAnchoSerie500.Value;
                    row["Alto500"] = this.nudAltoSerie500.Value;
                }
                else
                {
                    row["Orden500"] = DBNull.Value;
                    row["Bmp500"] = DBNull.Value;
                    row["AjusteBmp500"] = DBNull.Value;
                    row["Ancho500"] = DBNull.Value;
                    row["Alto500"] = DBNull.Value;
                }

                if (BmpSerieL != null)
                {
                    row["OrdenL"] = this.cboOrdenSerieL.Text;
                    row["BmpL"] = msL.ToArray();
                    row["AjusteBmpL"] = this.tbcAjusteSerieL.Value;
                    row["AnchoL"] = this.nudAnchoSerieL.Value;
                    row["AltoL"] = this.nudAltoSerieL.Value;
                }
                else
                {
                    row["OrdenL"] = DBNull.Value;
                    row["BmpL"] = DBNull.Value;
                    row["AjusteBmpL"] = DBNull.Value;
                    row["AnchoL"] = DBNull.Value;
                    row["AltoL"] = DBNull.Value;
                }

                if (BmpSerieStar != null)
                {
                    row["OrdenStar"] = this.nudOrdenStar.Text;
                    row["BmpStar"] = msStar.ToArray();
                    row["AnchoStar"] = this.nudAnchoSerieStar.Value;
                    row["AltoStar"] = this.nudAltoSerieStar.Value;
                }
                else
                {
                    row["OrdenStar"] = DBNull.Value;
                    row["BmpStar"] = DBNull.Value;
                    row["AnchoStar"] = DBNull.Value;
                    row["AltoStar"] = DBNull.Value;
                }

                if (BmpD900_12 != null)
                {
                    row["OrdenD900_12"] = this.nudOrdenD900_12.Text;
                    row["BmpD900_12"] = msD900_12.ToArray();
                    row["AnchoD900_12"] = this.nudAnchoD900_12.Value;
                    row["AltoD900_12"] = this.nudAltoD900_12.Value;
                }
                else
                {
                    row["OrdenD900_12"] = DBNull.Value;
                    row["BmpD900_12"] = DBNull.Value;
                    row["AnchoD900_12"] = DBNull.Value;
                    row["AltoD900_12"] = DBNull.Value;
                }

                if (BmpD900_15 != null)
                {
                    row["OrdenD900_15"] = this.nudOrdenD900_15.Text;
                    row["BmpD900_15"] = msD900_15.ToArray();
                    row["AnchoD900_15"] = this.nudAnchoD900_15.Value;
                    row["AltoD900_15"] = this.nudAltoD900_15.Value;
                }
                else
                {
                    row["OrdenD900_15"] = DBNull.Value;
                    row["BmpD900_15"] = DBNull.Value;
                    row["AnchoD900_15"] = DBNull.Value;
                    row["AltoD900_15"] = DBNull.Value;
                }

                // The audit values match those sent to the database, except TimeStamp, which is
                // stored here as a DateTime.
                row["Modificado"] = "1";
                row["Operacion"] = "M";
                row["Usuario"] = Globales.UsuarioActual.NombreUsuario;
                row["TimeStamp"] = myDateTime;
            }
            catch (Exception excepcion)
            {
                // The error is logged with its stack trace and shown to the user, and the method
                // then returns normally.
                this.errorAlModificar = true;
                Log.EscribirError(excepcion.StackTrace, excepcion.Message);
                CustomMessageBox.Show(excepcion.Message);
            }
        }

        /// <summary>
        /// Deletes the logo row selected by company and idLogo, then removes the row at filaAct
        /// from dtDatos. The in-memory removal happens only if the delete statement did not throw.
        /// </summary>
        void BorrarLogo()
        {
            try
            {
                string nombreTabla = this.ObtenerNombreTabla();
                string sqlStatement = "delete from " + nombreTabla + " where IdEmpresa = ?IdEmpresa and IdLogo = ?IdLogo";
                sqlStatement = AccesoDatosGenerico.AdaptarSentenciaProveedor(sqlStatement);
                IDbCommand dbCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlStatement);
                AccesoDatosGenerico.LimpiarParametros(dbCommand);
                AccesoDatosGenerico.AddParametro(dbCommand, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(dbCommand, "IdLogo", this.idLogo);
                dbCommand.ExecuteNonQuery();
                // RemoveAt shifts later rows up by one. With rows 0 to 4 and filaAct 2, the row
                // that was at 3 is now at 2.
                this.dtDatos.Rows.RemoveAt(this.filaAct);
            }
            catch (Exception excepcion)
            {
                this.errorAlModificar = true;
                Log.EscribirError(excepcion.StackTrace, excepcion.Message);
                CustomMessageBox.Show(excepcion.Message);
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Saving is gated by ValidarDatos. If it fails, the form stays open and nothing is
        /// written.
        /// </summary>
        void btnAceptar_Click(object sender, EventArgs e)
        {
            if (ValidarDatos())
            {
                this.errorAlModificar = false;
                // The comparisons are exact, case-sensitive string matches. A value other than
                // "Alta", "Modificacion" or "Baja" saves nothing.
                if (this.operacionPantalla == "Alta")
                {
                    GrabarLogo();
                }
                else if (this.operacionPantalla == "Modificacion")
                {
                    ModificarLogo();
                }
                else if (this.operacionPantalla == "Baja")
                {
                    BorrarLogo();
                }

                // On a form shown with ShowDialog, setting DialogResult closes it. It is not set
                // when ModificarLogo or BorrarLogo failed, so the form stays open.
                if (!this.errorAlModificar)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel, and nothing is written to the database.
            this.DialogResult = DialogResult.Cancel;
        }

        #region btnCargar
        /// <summary>
        /// Loads the main image, converts it, runs TratarImagen and names the logo after the file.
        /// Only then are the per-series panels enabled.
        /// </summary>
        void btnCargar_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofdBmp = new OpenFileDialog();
                ofdBmp.Multiselect = false;
                // A single filter entry whose description and pattern both list bmp, png, jpg,
                // jpeg and gif.
                ofdBmp.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
                ofdBmp.Title = AccesoMensajes.ObtenerTraduccion("seleccionarArchivoImagen");
                if (ofdBmp.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // CargarLimites runs before any image processing in every load handler of this
                    // form.
                    CargarLimites();
                    // The file is read into memory, so it is not kept locked. A missing or
                    // unreadable image throws and is shown by the catch below.
                    Bitmap bmpOriginal = new Bitmap(new MemoryStream(File.ReadAllBytes(ofdBmp.FileName)));

                    // The loaded bitmap goes through ImagePalletized.ConvertirA32ARGB with 1280
                    // and 1280, and the result replaces the local reference, so everything after
                    // works on the converted image.
                    bmpOriginal = ImagePalletized.ConvertirA32ARGB(bmpOriginal, 1280, 1280);

                    // No load label is passed here, unlike the per-series handlers, which pass
                    // their own lblLoad control.
                    this.MostrarEspera(bmpOriginal, null);

                    // BmpOriginal is assigned before TratarImagen runs, and Refresh repaints the
                    // form in between, so the new image is on screen during the processing.
                    this.BmpOriginal = bmpOriginal;
                    this.Refresh();
                    TratarImagen();
                    // The logo name is the file name without its folder or extension, so
                    // "logo_tienda.png" becomes "logo_tienda".
                    lblNombre.Text = Path.GetFileNameWithoutExtension(ofdBmp.FileName);
                    // Clears any error mark on the load button now that an image is present.
                    errorProvider.SetError(this.btnCargar, string.Empty);

                    // The series panels are enabled only after a load succeeds, so their change
                    // buttons and editors stay unavailable until the first image exists.
                    this.pnlSerie500.Enabled = true;
                    this.pnlSerieL.Enabled = true;
                    this.pnlStar.Enabled = true;
                    this.pnlD900_12.Enabled = true;
                    this.pnlD900_15.Enabled = true;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                OcultarEspera();
                this.Cursor = Cursors.Default;
                CustomMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Campañia 500
        /// <summary>
        /// Replaces only the 500 image with a separately chosen file, leaving the main image and
        /// the other series untouched.
        /// </summary>
        void btnCambiar500_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofdBmp = new OpenFileDialog();
                ofdBmp.Multiselect = false;
                ofdBmp.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
                ofdBmp.Title = AccesoMensajes.ObtenerTraduccion("seleccionarArchivoImagen");
                if (ofdBmp.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    CargarLimites();

                    Bitmap bmpOriginal;
                    using (Bitmap bmpArchivo = new Bitmap(ofdBmp.FileName))
                    {
                        bmpOriginal = new Bitmap(bmpArchivo);
                    }
                    MostrarEspera(bmpOriginal, this.lblLoad500);
                    this.Refresh();
                    // The unadjusted clone is stored as bmpOriginal500 before the adjustment. The
                    // size and slider handlers later restart from this copy, so repeated edits do
                    // not resize an already resized image.
                    this.bmpOriginal500 = bmpOriginal.Clone() as Bitmap;
                    Bitmap bmpAjustado = AjustarTamanioSerie500(bmpOriginal);
                    // The wait indicator is hidden once the adjustment finishes, before the new
                    // bitmap is assigned.
                    OcultarEspera();
                    this.BmpSerie500 = bmpAjustado;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                OcultarEspera();
                this.Cursor = Cursors.Default;
                CustomMessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region Campañia *
        /// <summary>
        /// Replaces the Star image from a chosen file and, depending on tipoLogo, the two D900
        /// images as well.
        /// </summary>
        void btnCambiarStar_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofdBmp = new OpenFileDialog();
                ofdBmp.Multiselect = false;
                ofdBmp.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
                ofdBmp.Title = AccesoMensajes.ObtenerTraduccion("seleccionarArchivoImagen");
                if (ofdBmp.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    CargarLimites();

                    Bitmap bmpOriginal = new Bitmap(new MemoryStream(File.ReadAllBytes(ofdBmp.FileName)));
                    MostrarEspera(bmpOriginal, this.lblLoadStar);
                    this.Refresh();
                    this.bmpOriginalStar = bmpOriginal.Clone() as Bitmap;
                    Bitmap bmpAjustado = null;
                    // Impresion logos use the black-and-white Star adjustment, and every other
                    // type uses AjustarTamanioStar.
                    if (tipoLogo == Saco.TipoLogo.Impresion)
                    {
                        bmpAjustado = AjustarTamanioStarBlancoYNegro(bmpOriginal);
                    }
                    else
                    {
                        bmpAjustado = AjustarTamanioStar(bmpOriginal);
                    }
                    OcultarEspera();
                    this.BmpSerieStar = bmpAjustado;
                    // For Seccion and Impresion the same adjusted object is assigned to Star and
                    // both D900 series, so one Star change replaces all three.
                    if (tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Impresion)
                    {
                        this.BmpD900_12 = bmpAjustado;
                        this.BmpD900_15 = bmpAjustado;
                    }

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                OcultarEspera();
                this.Cursor = Cursors.Default;
                CustomMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region CampañiaD900_12
        /// <summary>
        /// Replaces only the D900_12 image, keeping its unadjusted clone in bmpOriginalD900_12 for
        /// later resizing.
        /// </summary>
        void btnCambiarD900_12_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofdBmp = new OpenFileDialog();
                ofdBmp.Multiselect = false;
                ofdBmp.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
                ofdBmp.Title = AccesoMensajes.ObtenerTraduccion("seleccionarArchivoImagen");
                if (ofdBmp.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    CargarLimites();

                    Bitmap bmpOriginal = new Bitmap(new MemoryStream(File.ReadAllBytes(ofdBmp.FileName)));
                    MostrarEspera(bmpOriginal, this.lblLoadD900_12);
                    this.Refresh();
                    this.bmpOriginalD900_12 = bmpOriginal.Clone() as Bitmap;
                    Bitmap bmpAjustado = AjustarTamanioD900_12(bmpOriginal);
                    OcultarEspera();
                    this.BmpD900_12 = bmpAjustado;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                OcultarEspera();
                this.Cursor = Cursors.Default;
                CustomMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region CampañiaD900_15
        /// <summary>
        /// Replaces only the D900_15 image, keeping its unadjusted clone in bmpOriginalD900_15 for
        /// later resizing.
        /// </summary>
        void btnCambiarD900_15_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofdBmp = new OpenFileDialog();
                ofdBmp.Multiselect = false;
                ofdBmp.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
                ofdBmp.Title = AccesoMensajes.ObtenerTraduccion("seleccionarArchivoImagen");
                if (ofdBmp.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    CargarLimites();
                    Bitmap bmpOriginal = new Bitmap(new MemoryStream(File.ReadAllBytes(ofdBmp.FileName)));
                    MostrarEspera(bmpOriginal, this.lblLoadD900_15);
                    this.Refresh();
                    this.bmpOriginalD900_15 = bmpOriginal.Clone() as Bitmap;
                    Bitmap bmpAjustado = AjustarTamanioD900_15(bmpOriginal);
                    OcultarEspera();
                    this.BmpD900_15 = bmpAjustado;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                OcultarEspera();
                this.Cursor = Cursors.Default;
                CustomMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Campaña lado
        /// <summary>
        /// Replaces only the side (L) image, keeping its unadjusted clone in bmpOriginalL for later
        /// resizing.
        /// </summary>
        void btnCambiarL_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofdBmp = new OpenFileDialog();
                ofdBmp.Multiselect = false;
                ofdBmp.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
                ofdBmp.Title = AccesoMensajes.ObtenerTraduccion("seleccionarArchivoImagen");
                if (ofdBmp.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    CargarLimites();
                    Bitmap bmpOriginal = new Bitmap(new MemoryStream(File.ReadAllBytes(ofdBmp.FileName)));
                    MostrarEspera(bmpOriginal, this.lblLoadL);
                    this.Refresh();
                    this.bmpOriginalL = bmpOriginal.Clone() as Bitmap;
                    Bitmap bmpAjustado = AjustarTamanioSerieL(bmpOriginal);
                    OcultarEspera();
                    this.BmpSerieL = bmpAjustado;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                OcultarEspera();
                this.Cursor = Cursors.Default;
                CustomMessageBox.Show(ex.Message);
            }
        }
        #endregion
        #endregion

        #region Cambio en slideBar
        /// <summary>
        /// Rebuilds the L image when its slider moves. The slider value is not read here, and the
        /// handler follows the same path as the size editors. It does nothing until BmpOriginal is
        /// set.
        /// </summary>
        void tbcAjusteSerieL_EditValueChanged(object sender, EventArgs e)
        {
            if (BmpOriginal != null)
            {
                // Working on a clone leaves bmpOriginalL untouched for the next change.
                Bitmap bmpOriginalTratado = this.bmpOriginalL.Clone() as Bitmap;
                // The decimal editor values are truncated by the int cast, so 120.9 becomes 120
                // pixels, and the result is passed to CambiarTamanioBmp with true.
                bmpOriginalTratado = ImagePalletized.CambiarTamanioBmp(bmpOriginalTratado, new Size((int)this.nudAnchoSerieL.Value, (int)this.nudAltoSerieL.Value), true);
                Bitmap bmpAjustado = AjustarTamanioSerieL(bmpOriginalTratado);
                this.BmpSerieL = bmpAjustado;
            }
        }

        /// <summary>
        /// Rebuilds the 500 image from bmpOriginal500 at the editor sizes, then applies the 500
        /// adjustment.
        /// </summary>
        void tbcAjusteSerie500_EditValueChanged(object sender, EventArgs e)
        {
            if (BmpOriginal != null)
            {
                Bitmap bmpOriginalTratado = bmpOriginal500.Clone() as Bitmap;
                bmpOriginalTratado = ImagePalletized.CambiarTamanioBmp(bmpOriginalTratado, new Size((int)this.nudAnchoSerie500.Value, (int)this.nudAltoSerie500.Value), true);
                bmpOriginalTratado = AjustarTamanioSerie500(bmpOriginalTratado);
                this.BmpSerie500 = bmpOriginalTratado;
            }
        }

        /// <summary>
        /// Rebuilds the Star image as the Star load does: black-and-white adjustment for Impresion,
        /// and sharing with both D900 series for Seccion and Impresion.
        /// </summary>
        void tbcAjusteStar_EditValueChanged(object sender, EventArgs e)
        {
            if (BmpOriginal != null)
            {
                Bitmap bmpOriginalTratado = bmpOriginalStar.Clone() as Bitmap;
                bmpOriginalTratado = ImagePalletized.CambiarTamanioBmp(bmpOriginalTratado, new Size((int)this.nudAnchoSerieStar.Value, (int)this.nudAltoSerieStar.Value), true);
                if (tipoLogo == Saco.TipoLogo.Impresion)
                {
                    bmpOriginalTratado = AjustarTamanioStarBlancoYNegro(bmpOriginalTratado);
                }
                else
                {
                    bmpOriginalTratado = AjustarTamanioStar(bmpOriginalTratado);
                }
                this.BmpSerieStar = bmpOriginalTratado;
                if (tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Impresion)
                {
                    this.BmpD900_12 = bmpOriginalTratado;
                    this.BmpD900_15 = bmpOriginalTratado;
                }
            }
        }
        #endregion

        #region Cambio en campos numericos
        /// <summary>
        /// The size editors rebuild the L image from its stored source, with the same steps as the
        /// L slider handler.
        /// </summary>
        void nudSerieL_EditValueChanged(object sender, EventArgs e)
        {
            if (BmpOriginal != null)
            {
                Bitmap bmpOriginalTratado = bmpOriginalL.Clone() as Bitmap;
                bmpOriginalTratado = ImagePalletized.CambiarTamanioBmp(bmpOriginalTratado, new Size((int)this.nudAnchoSerieL.Value, (int)this.nudAltoSerieL.Value), true);
                Bitmap bmpAjustado = AjustarTamanioSerieL(bmpOriginalTratado);
                this.BmpSerieL = bmpAjustado;
            }
        }

        /// <summary>
        /// Rebuilds the 500 image from bmpOriginal500 at the new width and height.
        /// </summary>
        void nudSerie500_EditValueChanged(object sender, EventArgs e)
        {
            if (BmpOriginal != null)
            {
                Bitmap bmpOriginalTratado = bmpOriginal500.Clone() as Bitmap;
                bmpOriginalTratado = ImagePalletized.CambiarTamanioBmp(bmpOriginalTratado, new Size((int)this.nudAnchoSerie500.Value, (int)this.nudAltoSerie500.Value), true);
                bmpOriginalTratado = AjustarTamanioSerie500(bmpOriginalTratado);
                this.BmpSerie500 = bmpOriginalTratado;
            }
        }

        /// <summary>
        /// Repeats the Star load logic for a size change: black-and-white adjustment for Impresion,
        /// and sharing with both D900 series for Seccion and Impresion.
        /// </summary>
        void nudSerieStar_EditValueChanged(object sender, EventArgs e)
        {
            if (BmpOriginal != null)
            {
                Bitmap bmpOriginalTratado = bmpOriginalStar.Clone() as Bitmap;
                bmpOriginalTratado = ImagePalletized.CambiarTamanioBmp(bmpOriginalTratado, new Size((int)this.nudAnchoSerieStar.Value, (int)this.nudAltoSerieStar.Value), true);
                Bitmap bmpAjustado = null;
                if (tipoLogo == Saco.TipoLogo.Impresion)
                {
                    bmpAjustado = AjustarTamanioStarBlancoYNegro(bmpOriginalTratado);
                }
                else
                {
                    bmpAjustado = AjustarTamanioStar(bmpOriginalTratado);
                }
                this.BmpSerieStar = bmpAjustado;
                if (tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Impresion)
                {
                    this.BmpD900_12 = bmpAjustado;
                    this.BmpD900_15 = bmpAjustado;
                }
            }
        }

        /// <summary>
        /// Rebuilds D900_12 alone from bmpOriginalD900_12 at the new size.
        /// </summary>
        void nudD900_12_EditValueChanged(object sender, EventArgs e)
        {
            if (BmpOriginal != null)
            {
                Bitmap bmpOriginalTratado = bmpOriginalD900_12.Clone() as Bitmap;
                bmpOriginalTratado = ImagePalletized.CambiarTamanioBmp(bmpOriginalTratado, new Size((int)this.nudAnchoD900_12.Value, (int)this.nudAltoD900_12.Value), true);
                Bitmap bmpAjustado = AjustarTamanioD900_12(bmpOriginalTratado);
                this.BmpD900_12 = bmpAjustado;
            }
        }

        /// <summary>
        /// Rebuilds D900_15 alone from bmpOriginalD900_15 at the new size.
        /// </summary>
        void nudD900_15_EditValueChanged(object sender, EventArgs e)
        {
            if (this.BmpOriginal != null)
            {
                Bitmap bmpOriginalTratado = this.bmpOriginalD900_15.Clone() as Bitmap;
                bmpOriginalTratado = ImagePalletized.CambiarTamanioBmp(bmpOriginalTratado, new Size((int)this.nudAnchoD900_15.Value, (int)this.nudAltoD900_15.Value), true);
                Bitmap bmpAjustado = AjustarTamanioD900_15(bmpOriginalTratado);
                this.BmpD900_15 = bmpAjustado;
            }
        }

        /// <summary>
        /// For Impresion logos the 500 order is copied to the Star and both D900 order editors, so
        /// all series print in the same position.
        /// </summary>
        void cboOrden500_EditValueChanged(object sender, EventArgs e)
        {
            if (tipoLogo == Saco.TipoLogo.Impresion)
            {
                this.nudOrdenStar.EditValue = this.cboOrden500.EditValue;
                this.nudOrdenD900_12.EditValue = this.cboOrden500.EditValue;
                this.nudOrdenD900_15.EditValue = this.cboOrden500.EditValue;
            }
        }
        #endregion
    }
}
