/*
 * Fills a label design's fields with translated placeholder names, offers the printer fonts and
 * magnifications, picks the interface language, and stores the PC's IP and the chosen language in
 * the database. It also manages the grid of networked scales. CargarBalanzas merges two tables
 * into one DataTable bound to grdBalanzas, tagging each row's source as DFS or DLD in an App
 * column. The handlers that add, delete, edit, draw and lock rows all branch on that App value.
 * Only DLD rows are written back, each edit going straight to dat_balanzas_dld. Grid handlers
 * first check whether MainView is cardView or rowView, because the user can swap views at any
 * time, and dtTiendas lets them turn store ids into names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Globalization;
using System.Net;
using System.Threading;
using System.IO;
using System.Diagnostics;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.DXErrorProvider;
using JALNENOR.Traducciones;
using LN;
using LN.Designs;
using LN.Fonts;
using LN.Elementos;
using JALNENOR.Config;

namespace JALNENOR
{
    public partial class FrmPrincipal : RibbonForm
    {
        #region LP3xx

        /// <summary>
        /// Modifica todos los textos de la etiqueta con los valores del traductor
        /// </summary>
        private void MostrarSinDatosReales()
        {
            // Comprueba todos los elementos del Design
            foreach (LN.Elementos.Elemento item in this.panelDesign1.Design.Elementos)
            {
                // Field elements get the translated text of their field name as their
                // representation. Header and free-text fields keep their own text. The prefix
                // check ignores case, so both "Cabecera1" and "CABECERA" are kept.
                if (item is LN.Elementos.Campo || item is CampoTamVariable)
                {
                    // Comprueba que sean todos excepto las cabeceras y textoLibre
                    if (!item.NombreCampo.ToLower().StartsWith("cabecera") && !item.NombreCampo.ToLower().StartsWith("textolibre"))
                    {
                        // Modifica la descripción
                        ((LN.Elementos.Campo)item).Representacion = LN.Designs.Design.traductor.GetString(item.NombreCampo);
                    }
                }
                else if (item is LN.Elementos.Logo)
                {
                    // Logos without a field name are left untouched. A named logo shows its
                    // translated name and loses its picture, so the preview carries no real image.
                    if (item.NombreCampo != null)
                    {
                        // Carga la descripción
                        ((LN.Elementos.Logo)item).Nombre = LN.Designs.Design.traductor.GetString(item.NombreCampo);
                        // Elimina la imagen
                        ((LN.Elementos.Logo)item).Imagen = null;
                    }
                }
                else if (item is LN.Elementos.SerieLP.CampoCase3)
                {
                    ((LN.Elementos.SerieLP.CampoCase3)item).Representacion = LN.Designs.Design.traductor.GetString(item.NombreCampo);
                }
                else if (item is LN.Elementos.SerieLP.CampoCase5)
                {
                    ((LN.Elementos.SerieLP.CampoCase5)item).Representacion = LN.Designs.Design.traductor.GetString(item.NombreCampo);
                }
                else if (item is LN.Elementos.SerieLP.CampoCase6)
                {
                    ((LN.Elementos.SerieLP.CampoCase6)item).Representacion = LN.Designs.Design.traductor.GetString(item.NombreCampo);
                }
                else if (item is LN.Elementos.SerieLP.CampoCase7)
                {
                    ((LN.Elementos.SerieLP.CampoCase7)item).Representacion = LN.Designs.Design.traductor.GetString(item.NombreCampo);
                }
                else if (item is LN.Elementos.SerieLP.CampoLP)
                {
                    ((LN.Elementos.SerieLP.CampoLP)item).Representacion = LN.Designs.Design.traductor.GetString(item.NombreCampo);
                }
                else if (item is LN.Elementos.SerieLP.CampoTamVariableLP)
                {
                    ((LN.Elementos.SerieLP.CampoTamVariableLP)item).Representacion = LN.Designs.Design.traductor.GetString(item.NombreCampo);
                }
                else if (item is LN.Elementos.SerieLP.CampoCase8)
                {
                    ((LN.Elementos.SerieLP.CampoCase8)item).Representacion = LN.Designs.Design.traductor.GetString(item.NombreCampo);
                }
            }

            // Refresca la vista
            this.propertyGridControl1.Refresh();
        }
        #endregion LP3xx


        /// <summary>
        /// Indica si ha habido cambios, en otro caso false
        /// </summary>
        private bool ComprobarCambios()
        {
            // Stays false when no design is loaded, so there is nothing to report.
            bool cambios = false;

            if (this.panelDesign1.Design != null)
            {
                // Si ya había un diseño cargado comprueba si se ha modificado
                if (File.Exists(this.panelDesign1.Design.Path))
                {
                    // The current design is saved to a scratch file beside the executable and
                    // compared as text with the file it came from. Any difference in the saved
                    // form counts as a change.
                    string rutaOriginal = this.panelDesign1.Design.Path;
                    string rutaNueva = Application.StartupPath + @"\temp.dalbebex";
                    this.panelDesign1.Design.Save(rutaNueva, this.panelDesign1.ImgFondo);
                    // Path is set back right after saving because the reader below opens the
                    // original file through Design.Path, and later saves must target that file,
                    // not the scratch copy.
                    this.panelDesign1.Design.Path = rutaOriginal;

                    StreamReader orig = new StreamReader(this.panelDesign1.Design.Path);
                    StreamReader nuevo = new StreamReader(rutaNueva);
                    string strOrig = orig.ReadToEnd();
                    string strNuevo = nuevo.ReadToEnd();

                    // The comparison is exact, so any single character that differs in what Save
                    // writes is reported as a change.
                    if (!strOrig.Equals(strNuevo))
                    {
                        cambios = true;
                    }

                    orig.Close();
                    nuevo.Close();
                    // The scratch file is deleted only after both readers are closed, so it is no
                    // longer held open.
                    File.Delete(rutaNueva);
                }
                else
                {
                    // A design whose path has no file on disk, such as one never saved, always
                    // counts as changed.
                    cambios = true;
                }
            }

            return cambios;
        }

        /// <summary>
        /// Builds the display version from a file's FileVersion. isCplusplus selects between a
        /// comma-and-space separated format and a dotted one, and both branches need at least four
        /// parts.
        /// </summary>
        public static string ObtenerVersion(string sRutaDll, bool isCplusplus)
        {
            string sVersion = FileVersionInfo.GetVersionInfo(sRutaDll).FileVersion;
            string[] vsplit;
            if (isCplusplus)
            {
                sVersion = sVersion.Replace(", ", ",");
                vsplit = sVersion.Split(',');
            }
            else
            {
                vsplit = sVersion.Split('.');
            }

            if (isCplusplus)
            {
                sVersion = "V. " + vsplit[0] + "." + vsplit[1] + "." + vsplit[2] + "." + vsplit[3];
            }
            else
            {
                char[] abecedario = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
                int tamAbecedario = abecedario.Length;

                // The fourth part is turned into a letter: 1 gives A, 3 gives C, 26 gives Z. A 0
                // shows "?", and values above 26 stay as digits. Convert.ToInt16 throws on
                // non-numeric parts or values outside the short range.
                int ultimoDigitoVersion = Convert.ToInt16(vsplit[3]);
                string evolutivo = vsplit[3];
                if (ultimoDigitoVersion <= tamAbecedario)
                {
                    if (ultimoDigitoVersion == 0)
                    {
                        evolutivo = "?";
                    }
                    else
                    {
                        evolutivo = Convert.ToString(abecedario.GetValue(ultimoDigitoVersion - 1));
                    }
                }

                sVersion = "V. " + vsplit[0] + vsplit[1] + vsplit[2] + "-" + evolutivo;
            }

            return sVersion;
        }

        /// <summary>
        /// Devuelve el código del script para imprimir el EAN128, dependiendo de la configuración
        /// </summary>
        /// <param name="idArticulo">El identificador del artículo</param>
        /// <param name="tipo">1: UltimoEAN128Art, 2: UltimoEAN128Sec, 0: Por defecto (EAN128 1)</param>
        /// <returns></returns>
        private string ObtenerEAN128(int idArticulo, int tipo)
        {
            string query = string.Empty;
            // tipo chooses how the barcode template is found. With 1, the query goes from the
            // article to its section and takes the section's IdEAN128. With 2, it uses the
            // article's own IdEAN128. Any other value reads template row 1 directly. All three
            // keep only rows with IdFormatosBarras 2.
            switch (tipo)
            {
                case 1: // UltimoEAN128Art
                    query = "SELECT c.`Plantilla` FROM `dat_cod_barras` c INNER JOIN `dat_seccion` s ON c.`IdCodBarras`=s.`IdEAN128` INNER JOIN `dat_articulo` a ON a.`IdSeccion`=s.`IdSeccion` WHERE c.`IdFormatosBarras`=2 AND a.`IdArticulo`=" + idArticulo + ";";
                    break;
                case 2: // UltimoEAN128Sec
                    query = "SELECT c.`Plantilla` FROM `dat_cod_barras` c INNER JOIN `dat_articulo` a ON a.`IdEAN128`=c.`IdCodBarras` WHERE c.`IdFormatosBarras`=2 AND a.`IdArticulo`=" + idArticulo + ";";
                    break;
                case 0:
                default: // Opcion por defecto
                    query = "SELECT c.`Plantilla` FROM `dat_cod_barras` c WHERE c.`IdCodBarras`=1 AND c.`IdFormatosBarras`=2;";
                    break;
            }

            if (!string.IsNullOrEmpty(query))
            {
                // Only the first row's Plantilla is used. When no row matches, the method falls
                // through and returns an empty string.
                DataTable dt = BD.AccesoDatosGenerico.EjecutaQuery(query).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["Plantilla"].ToString();
                }
                
            }

            return string.Empty;
        }

        /// <summary>
        /// Rellena las fuentes con las fuentes propias de las LP
        /// </summary>
        private void cargarRepositorioFuentesPropiasLP()
        {
            //Si no se ha cargado aún lo cargamos
            if (this.riFuenteLP.Items.Count == 0)
            {
                // The empty-list guard above means the five fixed font names are added only on the
                // first call, so repeated calls add no duplicates.
                this.riFuenteLP.Items.Add("F_6x9");
                this.riFuenteLP.Items.Add("F_9x14");
                this.riFuenteLP.Items.Add("F_12x17");
                this.riFuenteLP.Items.Add("F_16x28");
                this.riFuenteLP.Items.Add("F_16x32");
            }
        }
        /// <summary>
        /// Rellena las fuentes con las Magnificaciones disponibles
        /// </summary>
        private void cargarRepositorioMagnificacionesPropiasLP()
        {
            //Si no se ha cargado aún lo cargamos
            if (this.riMagnificacionLP.Items.Count == 0)
            {
                // Items are added as enum members, so the editor's value is the MAGNIFICACION
                // member itself. Like the fonts, the list is filled only once.
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_1x1); //0
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x2); //1
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_3x3); //2
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_4x4); //3
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_5x5); //4
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_1x2); //5
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x1); //6
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x3); //7
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_3x2); //8
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_4x3); //9
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_3x4); //10
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_5x4); //11
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_4x5); //12
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x4); //13
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x5); //14
                // X16 to X18 are not offered. From here on, the trailing number no longer equals
                // the item's position in the list; X19 sits at position 15.
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_1X1N); //18
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_1X2N); //19
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2X2N); //20
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2X3N); //21
                riMagnificacionLP.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_3X3N); //22
            }
        }

        /// <summary>
        /// Carga los idiomas disponibles para el componente de multidioma
        /// </summary>
        private void CargarIdiomas()
        {            
            // Recupera el idioma del sistema
            CultureInfo sisInfo = CultureInfo.CurrentCulture;

            // Carga el idioma del usuario
            object idiomaUsuario = BD.AccesoDatosGenerico.EjecutaScalar("select IdiomaVendedor from sys_seg_usuario where IdUsuario=58");
            // The stored language comes from IdiomaVendedor of user 58. When it is null or empty,
            // the parent of the system culture is used instead, so es-ES gives "es".
            if (string.IsNullOrEmpty(Convert.ToString(idiomaUsuario)))
            {
                idiomaUsuario = sisInfo.Parent.Name;
            }

            // Carga los idiomas
            CultureInfoAdvanced engInfo = new CultureInfoAdvanced("en");
            // English is always listed first. It is also the fallback when no other listed
            // language matches the user's.
            this.riCboIdiomas.Items.Add(engInfo);

            // Busca los idiomas en los directorios de recursos de la aplicación
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            // A language is offered when a subfolder of the startup folder has exactly the name of
            // a known culture, such as "fr" or "pt-BR".
            string[] directorios = Directory.GetDirectories(Application.StartupPath);
            foreach (string directorio in directorios)
            {
                DirectoryInfo di = new DirectoryInfo(directorio);
                foreach (CultureInfo cuture in cultures)
                {
                    if (di.Name.Equals(cuture.Name))
                    {
                        // VALROREX sólo carga it-CH, Evlanix sólo pt-BR y el resto todos menos esos dos
                        if ((!JALNENOR.FrmPrincipal.EsValrorex || !"it-CH".Equals(di.Name))
                            && (!JALNENOR.FrmPrincipal.EsEvlanix || !"pt-BR".Equals(di.Name))
                            && (JALNENOR.FrmPrincipal.EsValrorex || JALNENOR.FrmPrincipal.EsEvlanix || "it-CH".Equals(di.Name) || "pt-BR".Equals(di.Name)))
                        {
                            // This skips the folder for the current edition. A Valrorex build skips
                            // every culture except it-CH, a Evlanix build every culture except
                            // pt-BR, and any other build skips only it-CH and pt-BR. break leaves
                            // the culture loop, so the next folder is checked.
                            break;
                        }

                        // Crea el idioma
                        CultureInfoAdvanced ci = new CultureInfoAdvanced(cuture.Name);
                        // Only the first file whose name starts with DLD is checked. The language
                        // is listed only when that file is larger than 3584 bytes, and a folder
                        // with no such file is not listed.
                        string[] files = Directory.GetFiles(directorio, "DLD*");
                        if (files.Length > 0)
                        {
                            byte[] fileBytes = File.ReadAllBytes(files[0]);
                            if (fileBytes.Length > 3584)
                            {
                                this.riCboIdiomas.Items.Add(ci);
                                // Si es el idioma del usuario lo selecciona
                                if (cuture.Name.Equals(idiomaUsuario))
                                {
                                    // A match with the user's language selects it in the combo and
                                    // switches the current thread's UI culture, so resources
                                    // loaded afterwards use it.
                                    this.cboIdioma.EditValue = ci;
                                    Thread.CurrentThread.CurrentUICulture = (CultureInfo)ci;
                                }
                            }
                        }

                        // A folder name matches at most one culture, so the search stops here
                        // whether or not the language was added.
                        break;
                    }
                }
            }

            // None of the listed folders matched the saved or system language, so English is
            // selected and applied.
            if (this.cboIdioma.EditValue == null)
            {
                this.cboIdioma.EditValue = engInfo;
                Thread.CurrentThread.CurrentUICulture = (CultureInfo)engInfo;
            }
        }

        /// <summary>
        /// Guarda en la BBDD el idioma escogido
        /// </summary>
        /// <param name="idUsuario"></param>
        /// <param name="idioma"></param>
        private void GrabarIdiomaUsuario(int idUsuario, string idioma)
        {
            // Only the language text goes through escaping; idUsuario is an int and is appended as
            // a number.
            BD.AccesoDatosGenerico.EjecutaNonQuery("update sys_seg_usuario set IdiomaVendedor = '" + EscaparValorSql(idioma) + "' where IdUsuario = " + idUsuario);
        }

        /// <summary>
        /// Escapa un valor para usarlo dentro de una cadena de texto SQL
        /// </summary>
        private static string EscaparValorSql(object valor)
        {
            // Convert.ToString turns null and DBNull into an empty string, so an empty value is
            // written as ''.
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(valor));
        }

        /// <summary>
        /// Carga las IP's del equipo en la configuración
        /// </summary>
        private void CargarIP()
        {
            // Establece el formato de la máscara
            this.riCboIp.Mask.EditMask = this.riIp.Mask.EditMask;
            // The combo copies riIp's mask and is set to a regex mask, so typed addresses follow
            // the same pattern as the plain IP editor.
            this.riCboIp.Mask.MaskType = MaskType.RegEx;

            // Carga las tarjetas de red
            IPAddress[] ipArray = Dns.GetHostAddresses(Dns.GetHostName());
            // Every address DNS returns for the host name is offered, IPv4 and IPv6 alike, in the
            // order returned.
            foreach (IPAddress ipAddress in ipArray)
            {
                this.riCboIp.Items.Add(ipAddress);
            }

            // Carga la IP
            if (string.IsNullOrEmpty(this.config.IP))
            {
                if (ipArray.Length > 0)
                {
                    // With no IP saved in the configuration, the first address found is chosen. A
                    // saved IP wins even when it is not among the host's current addresses.
                    this.txtIp.EditValue = this.riCboIp.Items[0];
                }
            }
            else
            {
                this.txtIp.EditValue = this.config.IP;
            }
        }
        /// <summary>
        /// Se guarda la ip del pc del usuario en la tabla local
        /// </summary>
        private void GrabarIP()
        {

            try
            {
                // The IP is written to the single company row IdEmpresa 1. Any database error is
                // swallowed, so the user sees nothing when the save fails.
                BD.AccesoDatosGenerico.EjecutaNonQuery("update dat_empresa set Dir_IP = '" + EscaparValorSql(this.txtIp.EditValue) + "' where IdEmpresa = 1");
 
            }
            catch
            {
            }
        }


        /// <summary>
        /// Rebuilds the model list and the scale grid from the database. It also runs after
        /// deletions, so each call binds the grid to a freshly merged table.
        /// </summary>
        private void CargarBalanzas()
        {
            // Configura la lista de balanzas
            this.riCboModelo.Items.Clear();
            // Valrorex and Evlanix editions offer only the 500 series, and other editions offer
            // four models. Items are model values as short integers, matching the
            // BalanzaTradicional column.
            if (FrmPrincipal.EsValrorex)
            {
                this.riCboModelo.Items.Add(Convert.ToInt16(Balanza.MODELO.SERIE_500));
            }
            else if (FrmPrincipal.EsEvlanix)
            {
                this.riCboModelo.Items.Add(Convert.ToInt16(Balanza.MODELO.SERIE_500));
            }
            else
            {
                this.riCboModelo.Items.Add(Convert.ToInt16(Balanza.MODELO.SERIE_500));
                this.riCboModelo.Items.Add(Convert.ToInt16(Balanza.MODELO.SERIE_L));
                this.riCboModelo.Items.Add(Convert.ToInt16(Balanza.MODELO.D900));
                this.riCboModelo.Items.Add(Convert.ToInt16(Balanza.MODELO.SERIE_LP));
            }

            // Carga las balanzas
            string query = "select b.IdEmpresa, b.IdTienda, b.IdBalanza, b.Nombre, b.Dir_IP_Publica, b.BalanzaTradicional, b.DireccionLogica, c.Grupo, b.PuertoRecepcion_Rx, b.PuertoEnvio_Tx, b.IdConfiguracion, 'DFS' as App from dat_balanza b left join dat_configuracion c on b.Idempresa=c.IdEmpresa and b.IdConfiguracion=c.IdConfiguracion where b.Operacion <> 'B'";
            // DFS scales come from dat_balanza, leaving out rows whose Operacion is 'B'. Their
            // group comes from a left join on dat_configuracion, so a scale without a matching
            // configuration still appears, with a null group. The literal App column records where
            // each row came from.
            DataTable dtDFS = BD.AccesoDatosGenerico.EjecutaQuery(query).Tables[0];
            query = "select IdEmpresa, IdTienda, IdBalanza, Nombre, Dir_IP_Publica, BalanzaTradicional, DireccionLogica, Grupo, PuertoRecepcion_Rx, PuertoEnvio_Tx, IdConfiguracion, 'DLD' as App from dat_balanzas_DLD";
            // DLD scales come from their own table with the same column names, which lets Merge
            // below line them up with the DFS columns.
            DataTable dtDLD = BD.AccesoDatosGenerico.EjecutaQuery(query).Tables[0];

            // Carga la tienda
            query = "select IdTienda, Nombre from dat_tienda";
            // Kept in a field because the display handlers look store names up in it by IdTienda.
            this.dtTiendas = BD.AccesoDatosGenerico.EjecutaQuery(query).Tables[0];
            // With one store the current view is left as it is.
            if (this.dtTiendas.Rows.Count > 1)
            {
                // Con más de una tienda se muestra la vista de filas
                this.grdBalanzas.MainView = this.rowView;
            }

            // Merge appends the DLD rows into dtDFS, so the grid works on one table whose rows
            // still carry App to tell the sources apart.
            dtDFS.Merge(dtDLD);
            this.grdBalanzas.DataSource = dtDFS;
        }
        /// <summary>
        /// Obtiene el siguiente número de balanza para las dld
        /// </summary>
        /// <returns></returns>
        private int ObtenerMaxIdBalanza()
        {
            // Numbers only the DLD scales of company 1, store 1, the fixed ids btnNuevaBalanza
            // uses. For example, a highest IdBalanza of 4 gives 5.
            object valor = BD.AccesoDatosGenerico.EjecutaScalar("select Max(IdBalanza) from dat_balanzas_DLD where IdEmpresa = 1 and IdTienda = 1");

            int maxIdBalanza = 0;
            if (int.TryParse(Convert.ToString(valor), out maxIdBalanza))
            {
                maxIdBalanza++;
            }
            else
            {
                // An empty table yields no maximum. Its string form is empty and fails to parse,
                // so the first scale is numbered 1.
                maxIdBalanza = 1;
            }

            return maxIdBalanza;
        }
        /// <summary>
        /// Obtiene un array con las filas de la tabla de balanzas seleccionadas
        /// </summary>
        /// <returns></returns>
        private int[] ObtenerFilasBalanzasSeleccionadas()
        {
            int[] selectedRows = null;

            // The selection is read from whichever view is active.
            if (this.grdBalanzas.MainView is DevExpress.XtraGrid.Views.Card.CardView)
            {
                selectedRows = this.cardView.GetSelectedRows();
            }
            else
            {
                selectedRows = this.rowView.GetSelectedRows();
            }

            ArrayList validRows = new ArrayList();
            foreach (int rowHandle in selectedRows)
            {
                // Negative handles belong to group rows, which have no data row, so they are
                // dropped.
                if (rowHandle >= 0)
                {
                    validRows.Add(rowHandle);
                }
            }

            // For example, a selection of {-1, 0, 3} returns {0, 3}. An empty result tells callers
            // that no data row is selected.
            selectedRows = new int[validRows.Count];
            validRows.CopyTo(selectedRows, 0);
            return selectedRows;
        }

        /// <summary>
        /// Cambia al texto de la columna Tienda el nombre de la tienda
        /// </summary>
        private void rowView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if ("IdTienda".Equals(e.Column.FieldName))
            {
                if (this.rowView.IsValidRowHandle(this.rowView.GetRowHandle(e.ListSourceRowIndex)))
                {
                    DataRow row = this.rowView.GetDataRow(this.rowView.GetRowHandle(e.ListSourceRowIndex));
                    // Only DFS rows show the store name, while DLD rows keep the raw store id. A
                    // store id missing from dtTiendas also keeps the default text.
                    if ("DFS".Equals(row["App"]))
                    {
                        DataRow[] dr = this.dtTiendas.Select("IdTienda = " + e.Value);
                        string name = string.Empty;
                        if (dr.Length > 0)
                        {
                            name = Convert.ToString(dr[0]["Nombre"]);
                        }

                        if (!string.IsNullOrEmpty(name))
                        {
                            e.DisplayText = name;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Cambia el texto del grupo por el nombre de la tienda o por el de las balanzas DLD
        /// </summary>
        private void rowView_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if ("IdTienda".Equals(info.Column.FieldName))
            {
                if (this.rowView.IsValidRowHandle(e.RowHandle))
                {
                    DataRow row = this.rowView.GetDataRow(e.RowHandle);
                    // The group label depends on the App of the row at this handle. DLD groups
                    // show the localized scales text, and DFS groups show "Tienda: " plus the name
                    // found in dtTiendas. An unknown store keeps the default text.
                    if ("DLD".Equals(row["App"]))
                    {
                        info.GroupText = MensajesDLD.Balanzas;
                    }
                    else
                    {
                        // Obtiene la tienda sobre la que cambiar el texto
                        DataRow[] dr = this.dtTiendas.Select("IdTienda = " + info.EditValue);
                        string name = string.Empty;
                        if (dr.Length > 0)
                        {
                            name = Convert.ToString(dr[0]["Nombre"]);
                        }

                        if (!string.IsNullOrEmpty(name))
                        {
                            info.GroupText = MensajesDLD.Tienda + ": " + name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cambia de vista de la tabla de balanzas configuradas.
        /// </summary>
        private void btnCambiarVista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Toggles between card and row views over the same data source. Handlers elsewhere
            // check MainView to decide which view to query.
            if (this.grdBalanzas.MainView is DevExpress.XtraGrid.Views.Card.CardView)
            {
                this.grdBalanzas.MainView = this.rowView;
            }
            else
            {
                this.grdBalanzas.MainView = this.cardView;
            }
        }

        #region SRV3xx

        /// <summary>
        /// Dibuja el nombre del modelo de balanza en la lista desplegable
        /// </summary>
        private void riCboModelo_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            if (e.Item != null)
            {
                string strModelo = string.Empty;
                // Each list item is a model number drawn with its localized series name. In the
                // Valrorex edition, the 500 series shows Modelo500Cliente instead. A number that
                // matches no model draws an empty caption.
                if (Convert.ToInt16(e.Item) == Convert.ToInt16(Balanza.MODELO.SERIE_500))
                {
                    if (FrmPrincipal.EsValrorex)
                    {
                        strModelo = FrmPrincipal.Modelo500Cliente;
                    }
                    else
                    {
                        strModelo = MensajesDLD.Serie500;
                    }
                }
                else if (Convert.ToInt16(e.Item) == Convert.ToInt16(Balanza.MODELO.SERIE_L))
                {
                    strModelo = MensajesDLD.SerieL;
                }
                else if (Convert.ToInt16(e.Item) == Convert.ToInt16(Balanza.MODELO.SERIE_LP))
                {
                    strModelo = MensajesDLD.SerieLP;
                }
                else if (Convert.ToInt16(e.Item) == Convert.ToInt16(Balanza.MODELO.D900))
                {
                    strModelo = MensajesDLD.D900;
                }

                if (e.State == DrawItemState.Selected)
                {
                    // The gradient has the same colour at both ends, so a selected item gets a
                    // solid highlight with white text.
                    LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0f);
                    e.Cache.Graphics.FillRectangle(brush, e.Bounds);
                    e.Cache.DrawString(strModelo, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
                }
                else
                {
                    e.Cache.DrawString(strModelo, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
                }

                // Handled stops the default drawing, so only the caption drawn here appears.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Muestra el literal del modelo de balanza
        /// </summary>
        private void riCboModelo_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Uses the same names as the drop-down drawing, so a cell shows the series name rather
            // than the stored number. Values that match no model keep their default text.
            if (Convert.ToInt16(e.Value) == Convert.ToInt16(Balanza.MODELO.SERIE_500))
            {
                if (FrmPrincipal.EsValrorex)
                {
                    e.DisplayText = FrmPrincipal.Modelo500Cliente;
                }
                else
                {
                    e.DisplayText = MensajesDLD.Serie500;
                }
            }
            else if (Convert.ToInt16(e.Value) == Convert.ToInt16(Balanza.MODELO.SERIE_L))
            {
                e.DisplayText = MensajesDLD.SerieL;
            }
            else if (Convert.ToInt16(e.Value) == Convert.ToInt16(Balanza.MODELO.D900))
            {
                e.DisplayText = MensajesDLD.D900;
            }
            else if (Convert.ToInt16(e.Value) == Convert.ToInt16(Balanza.MODELO.SERIE_LP))
            {
                e.DisplayText = MensajesDLD.SerieLP;
            }
        }

        /// <summary>
        /// Crea ua nueva balanza DLD
        /// </summary>
        private void btnNuevaBalanza_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The row is built from the bound table, so it has every merged column. A new scale is
            // always a DLD one in company 1, store 1, with configuration 1.
            DataRow dr = ((DataTable)this.grdBalanzas.DataSource).NewRow();

            dr["IdEmpresa"] = 1;
            dr["IdTienda"] = 1;

            // Crea la balanza
            int idBalanza = this.ObtenerMaxIdBalanza();
            // The id is one above the highest existing DLD id, and the name joins the localized
            // word to it, such as "Balanza 5".
            dr["IdBalanza"] = idBalanza;
            dr["IdConfiguracion"] = 1;
            dr["Nombre"] = MensajesDLD.Balanza + " " + idBalanza;
            int modelo = Convert.ToInt16(Balanza.MODELO.SERIE_500);
            if (this.panelDesign1.Design != null)
            {
                if (this.panelDesign1.Design.Balanza != null)
                {
                    // The model follows the scale of the open design when there is one; otherwise
                    // it defaults to the 500 series.
                    modelo = Convert.ToInt16(this.panelDesign1.Design.Balanza.Modelo);
                }
            }

            dr["BalanzaTradicional"] = modelo;
            // These are fixed starting values. The user edits them in the grid, and
            // view_CellValueChanging saves each edit.
            dr["Dir_IP_Publica"] = "192.168.1.1";
            dr["Grupo"] = "50";
            dr["DireccionLogica"] = "00";
            dr["PuertoRecepcion_Rx"] = 3000;
            dr["PuertoEnvio_Tx"] = 3001;
            dr["App"] = "DLD";
            // The database row is inserted before the grid row is added, so the grid shows only
            // stored scales. Operacion 'A' and user 'JALNENOR' mark the insert. Only Nombre is escaped,
            // since the other text values are the literals set above.
            BD.AccesoDatosGenerico.EjecutaNonQuery("insert into dat_balanzas_dld (IdEmpresa, IdTienda, IdBalanza, Nombre, IdConfiguracion, BalanzaTradicional, DireccionLogica, PuertoEnvio_Tx, PuertoRecepcion_RX, Grupo, Dir_IP_Publica, Modificado, Usuario, Operacion, TimeStamp) values (" + dr["IdEmpresa"] + ", " + dr["IdTienda"] + ", " + dr["IdBalanza"] + ", '" + EscaparValorSql(dr["Nombre"]) + "', " + dr["IdConfiguracion"] + ", " + dr["BalanzaTradicional"] + ", '" + dr["DireccionLogica"] + "', " + dr["PuertoEnvio_Tx"] + ", " + dr["PuertoRecepcion_Rx"] + ", '" + dr["Grupo"] + "', '" + dr["Dir_IP_Publica"] + "', 1, 'JALNENOR', 'A', CURRENT_TIMESTAMP())");

            ((DataTable)this.grdBalanzas.DataSource).Rows.Add(dr);
            // Both views are refreshed because either may be the active one.
            this.cardView.RefreshData();
            this.rowView.RefreshData();
        }

        /// <summary>
        /// Borra la balanza DLD seleccionada
        /// </summary>
        private void btnBorrarBalanza_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Handles are collected before any deletion, so they still point at the selected rows
            // throughout the loop.
            int[] selectedRows = this.ObtenerFilasBalanzasSeleccionadas();
            if (selectedRows.Length > 0)
            {
                bool sinCambiosDFS = false;
                bool cambiosDLD = false;
                foreach (int handle in selectedRows)
                {
                    DataRow dr = null;
                    if (this.grdBalanzas.MainView is DevExpress.XtraGrid.Views.Card.CardView)
                    {
                        dr = this.cardView.GetDataRow(handle);
                    }
                    else
                    {
                        dr = this.rowView.GetDataRow(handle);
                    }

                    // Only DLD rows are deleted from the database. A DFS row in the selection
                    // stays in place and sets the flag for the error message below.
                    if (dr != null && dr["App"].Equals("DLD"))
                    {
                        // Borra la balanza
                        BD.AccesoDatosGenerico.EjecutaNonQuery("DELETE FROM dat_balanzas_DLD WHERE IdEmpresa =" + dr["IdEmpresa"] + " AND IdTienda = " + dr["IdTienda"] + " AND IdBalanza = " + dr["IdBalanza"] + ";");
                        cambiosDLD = true;
                    }
                    else
                    {
                        sinCambiosDFS = true;
                    }
                }

                if (cambiosDLD)
                {
                    // The grid is reloaded once, after the loop, because reloading binds a new
                    // table and handles still to be processed would then point into it.
                    this.CargarBalanzas();
                }

                // A mixed selection deletes its DLD rows and also shows the error for the DFS
                // ones.
                if (sinCambiosDFS)
                {
                    // Informa de error al borrar
                    XtraMessageBox.Show(MensajesDLD.ErrorBorrar, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Informa de que se seleccione algún elemento
                XtraMessageBox.Show(MensajesDLD.SeleccioneBalanza, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Guarda en la BBDD el cambio realizado en una balanza DLD
        /// </summary>
        private void view_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Row validity and the data row are both taken from the view that is currently active.
            bool esElementoValido = false;
            if (this.grdBalanzas.MainView is DevExpress.XtraGrid.Views.Card.CardView)
            {
                esElementoValido = this.cardView.IsValidRowHandle(e.RowHandle);
            }
            else
            {
                esElementoValido = this.rowView.IsValidRowHandle(e.RowHandle);
            }

            if (esElementoValido)
            {
                DataRow dr = null;
                if (this.grdBalanzas.MainView is DevExpress.XtraGrid.Views.Card.CardView)
                {
                    dr = this.cardView.GetDataRow(e.RowHandle);
                }
                else
                {
                    dr = this.rowView.GetDataRow(e.RowHandle);
                }

                // DFS rows are never written here, and the focus handlers also make them
                // read-only.
                if (dr != null && dr["App"].Equals("DLD"))
                {
                    // Balanza DLD
                    string query = "update dat_balanzas_dld set ";
                    if ("Nombre".Equals(e.Column.FieldName))
                    {
                        query += "Nombre = '" + EscaparValorSql(e.Value) + "'";
                    }
                    else if ("Dir_IP_Publica".Equals(e.Column.FieldName))
                    {
                        query += "Dir_IP_Publica = '" + EscaparValorSql(e.Value) + "'";
                    }
                    else if ("BalanzaTradicional".Equals(e.Column.FieldName))
                    {
                        // The model number is written unquoted because the column is numeric.
                        query += "BalanzaTradicional = " + e.Value;
                    }
                    else if ("PuertoEnvio_Tx".Equals(e.Column.FieldName))
                    {
                        int puerto = 0;
                        // A port value that does not parse is saved as 0.
                        int.TryParse(Convert.ToString(e.Value), out puerto);
                        query += "PuertoEnvio_Tx = " + puerto;
                    }
                    else if ("PuertoRecepcion_Rx".Equals(e.Column.FieldName))
                    {
                        int puerto = 0;
                        int.TryParse(Convert.ToString(e.Value), out puerto);
                        query += "PuertoRecepcion_Rx = " + puerto;
                    }
                    else if ("DireccionLogica".Equals(e.Column.FieldName))
                    {
                        query += "DireccionLogica = '" + EscaparValorSql(e.Value) + "'";
                    }
                    else if ("Grupo".Equals(e.Column.FieldName))
                    {
                        query += "Grupo = '" + EscaparValorSql(e.Value) + "'";
                    }

                    // The three key columns identify the scale. Each edit writes only its own
                    // column in a separate UPDATE.
                    query += " where IdEmpresa = " + dr["IdEmpresa"] + " and IdTienda = " + dr["IdTienda"] + " and IdBalanza = " + dr["IdBalanza"];

                    // Actualiza la balanza DLD 
                    BD.AccesoDatosGenerico.EjecutaNonQuery(query);

                }
            }
        }

        /// <summary>
        /// Cierra el editor para confirmar el modelo seleccionado
        /// </summary>
        private void riCboModelo_EditValueChanged(object sender, EventArgs e)
        {
            // Closing the editor posts the chosen model into the cell at once, which raises the
            // cell change handler and saves it without waiting for the user to leave the cell.
            if (this.grdBalanzas.MainView is DevExpress.XtraGrid.Views.Card.CardView)
            {
                this.cardView.CloseEditor();
            }
            else
            {
                this.rowView.CloseEditor();
            }
        }

        /// <summary>
        /// Cuando cambia de fila activa comprueba si es una balanza dfs y no deja editar
        /// </summary>
        private void cardView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Editable applies to the whole view, so it is recomputed on every focus change: off
            // for DFS rows and on for DLD rows.
            if (this.cardView.IsValidRowHandle(e.FocusedRowHandle))
            {
                DataRow dr = this.cardView.GetDataRow(e.FocusedRowHandle);
                if (dr["App"].Equals("DFS"))
                {
                    this.cardView.OptionsBehavior.Editable = false;
                }
                else
                {
                    this.cardView.OptionsBehavior.Editable = true;
                }
            }
        }

        /// <summary>
        /// Cuando cambia de fila activa comprueba si es una balanza dfs y no deja editar
        /// </summary>
        private void rowView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Same rule as in the card view: the focused row's App decides whether the row view
            // can be edited.
            if (this.rowView.IsValidRowHandle(e.FocusedRowHandle))
            {
                DataRow dr = this.rowView.GetDataRow(e.FocusedRowHandle);
                if (dr["App"].Equals("DFS"))
                {
                    this.rowView.OptionsBehavior.Editable = false;
                }
                else
                {
                    this.rowView.OptionsBehavior.Editable = true;
                }
            }
        }

        /// <summary>
        /// Carga los iconos de las card de DLD y DFS
        /// </summary>
        private void cardView_CustomCardCaptionImage(object sender, DevExpress.XtraGrid.Views.Card.CardCaptionImageEventArgs e)
        {
            // Caption image 0 marks DFS scales and image 1 marks DLD scales.
            if (this.cardView.IsValidRowHandle(e.RowHandle))
            {
                DataRow dr = this.cardView.GetDataRow(e.RowHandle);
                if (dr["App"].Equals("DFS"))
                {
                    e.ImageIndex = 0;
                }
                else
                {
                    e.ImageIndex = 1;
                }
            }
        }

        /// <summary>
        /// In card view, a click outside any card clears the selection and takes focus off the
        /// grid, so a following delete reports that nothing is selected.
        /// </summary>
        private void grdBalanzas_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.grdBalanzas.MainView is DevExpress.XtraGrid.Views.Card.CardView)
            {
                DevExpress.XtraGrid.Views.Card.CardHitInfo hitInfo = this.cardView.CalcHitInfo(e.X, e.Y);
                if (!hitInfo.InCard)
                {
                    this.cardView.ClearSelection();
                    this.ActiveControl = null;
                }
            }
        }
        
        #endregion SRV3xx

        #region DialogEsperaBalanza

        /// <summary>
        /// EVENTO QUE ACTUALIZA EL NUMERO DE REGISTROS ENVIADOS/RECIBIDOS EN EL FORMULARIO DE ESPERA
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        static void Comunicador_RegistrosEnviadosChange(object sender, EventArgs e)
        {
            // The running count arrives boxed in sender rather than in the event arguments, and is
            // passed to the shared static wait dialog. frmEspera must exist while a transfer is
            // running.
            FrmPrincipal.frmEspera.ActualizarRegistros((int)sender);
        }

        /// <summary>
        /// EVENTO QUE ACTUALIZA EL NUMERO DE REGISTROS ENVIADOS/RECIBIDOS EN EL FORMULARIO DE ESPERA
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        static void Comunicador_RegistrosRecibidosChange(object sender, EventArgs e)
        {
            // Received records update the same counter on the wait dialog as sent ones.
            FrmPrincipal.frmEspera.ActualizarRegistros((int)sender);
        }

        #endregion DialogEsperaBalanza
    }
}
