/*
 * Paints and guards the detail grid. Its behaviour branches on the table name held in the tabla
 * field. Drawing handlers read each row's DataRow to flag deleted rows (Operacion "B"), duplicated
 * shortcut keys or serial memories, bad offer dates and fixed records. The shortcut-key check also
 * reads sections from the database. On focus change, deleted and group rows lose their action
 * buttons, window permissions are reapplied, and per-table rules then lock protected rows.
 * Printing previews the grid and saves the edited margins and header and footer texts through
 * Listado. Mouse movement shows a shared image viewer or a status tooltip.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace SolmeZo
{
    public partial class frmDetalle : GarbeLor.OtherControls.Form
    {
        #region EVENTOS
        /// <summary>
        /// Fires for every painted cell and only changes appearance, apart from the row errors set
        /// on offers. The guard keeps the auto-filter row out, because it has no DataRow. For
        /// TeclaDirecta cells of dat_articulo, ComprobarTeclaDirecta queries dat_seccion on each
        /// call, so every repaint of such a cell runs a query.
        /// </summary>
        private void grvDatos_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (grvDatos.IsValidRowHandle(e.RowHandle) && e.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
            {
                #region COLOR PARA CELDAS
                // Empty cells skip only this colouring block. The offers block below still runs
                // for them, which is how missing dates get flagged.
                if (!string.IsNullOrEmpty(Convert.ToString(e.CellValue)))
                {
                    // COLOR PARA TECLA DIRECTA
                    if ("TeclaDirecta".Equals(e.Column.FieldName) && this.tabla.Equals("dat_articulo"))
                    {
                        DataRow drArticulo = grvDatos.GetDataRow(e.RowHandle);
                        // Deleted rows and the key values 0 and -1 are never checked, so those
                        // values may repeat without being highlighted.
                        if (!"B".Equals(Convert.ToString(drArticulo["Operacion"])) && e.DisplayText != "0" && e.DisplayText != "-1")
                        {
                            // The whole first table of the bound DataSet is searched, so a clash
                            // is found against every loaded article and not only the visible ones.
                            if (ComprobarTeclaDirecta(drArticulo, ((DataSet)grdDatos.DataSource).Tables[0]))
                            {
                                // The Ivory-to-Gold pair marks a clash. The serial memory check
                                // below uses the same pair, so both problems look alike.
                                e.Appearance.BackColor = Color.Ivory;
                                e.Appearance.BackColor2 = Color.Gold;
                            }
                        }
                    }

                    // COLOR PARA MEMORIA SERIE
                    if ("MemoriaSerieL".Equals(e.Column.FieldName))
                    {
                        DataRow drArticulo = grvDatos.GetDataRow(e.RowHandle);
                        if (!"B".Equals(Convert.ToString(drArticulo["Operacion"])) && e.DisplayText != "0" && e.DisplayText != "-1")
                        {
                            if (grvDatos.IsValidRowHandle(e.RowHandle) && !string.IsNullOrEmpty(e.DisplayText))
                            {
                                // For display text "3" and IdVendedor 12 the filter is
                                // "MemoriaSerieL = 3 and IdVendedor <> 12 and Operacion <> 'B'".
                                // Any other seller that is not deleted and has the same serial
                                // memory colours this cell. The text goes in unquoted, so it must
                                // be numeric for the expression to parse.
                                DataRow[] filas = ((DataSet)grdDatos.DataSource).Tables[0].Select("MemoriaSerieL = " + e.DisplayText + " and " +
                                    "IdVendedor" + " <> " + drArticulo["IdVendedor"]
                                    + " and " + "Operacion" + " <> " + "'B'");
                                if (filas.Length > 0)
                                {
                                    e.Appearance.BackColor = Color.Ivory;
                                    e.Appearance.BackColor2 = Color.Gold;
                                }
                            }
                        }
                    }

                    // COLOR PARA CAMPOS COLOR
                    if ("Color".Equals(e.Column.FieldName) && this.tabla.Equals("dat_articulo"))
                    {
                        DataRow drArticulo = grvDatos.GetDataRow(e.RowHandle);
                        // The text of the Color column is turned into a Color by FuncionesComunes,
                        // and the cell becomes a plain swatch.
                        Color colorGenerado = ObtenerColor(drArticulo);
                        e.Appearance.BackColor = colorGenerado;  // Característico de DevExpress permite dibujar el fondo
                        e.Appearance.ForeColor = colorGenerado;  // Para limpiar el texto
                    }
                    else if ("ESTADO".Equals(e.Column.FieldName) && this.tabla.Equals("dat_elem_asociado"))
                    {
                        // ESTADO "0" gives a pale red background and "1" gives NavajoWhite. Any
                        // other value keeps the default look.
                        if ("0".Equals(Convert.ToString(e.CellValue)))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
                        }
                        else if ("1".Equals(Convert.ToString(e.CellValue)))
                        {
                            e.Appearance.BackColor = Color.NavajoWhite;
                        }
                    }
                }
                #endregion COLOR PARA CELDAS

                // In the offers table the id column is always pale yellow. Every other cell is
                // checked for a missing date or a start that is not before the end.
                if ("dat_ofertas_temporales".Equals(this.tabla))
                {
                    if ("IdOfertaTemporal".Equals(e.Column.FieldName))
                    {
                        e.Appearance.ForeColor = Color.Black;
                        e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                    }
                    else
                    {
                        DataRow drOfertaTemporal = grvDatos.GetDataRow(e.RowHandle);
                        // An empty cell in a column whose name lacks "Oferta" counts as a missing
                        // date. The error goes on column 0 of the row, so the row shows one error
                        // whichever date is missing.
                        if (string.IsNullOrEmpty(Convert.ToString(e.CellValue)) && !e.Column.FieldName.Contains("Oferta"))
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.LightSalmon;
                            e.Appearance.GradientMode = LinearGradientMode.Vertical;
                            e.Appearance.ForeColor = Color.Black;
                            drOfertaTemporal.SetColumnError(0, AccesoMensajes.ObtenerTraduccion("_errFechaVacia"));
                        }
                        else if ((e.Column.FieldName.Contains("Inicio") || e.Column.FieldName.Contains("Fin")) && !string.IsNullOrEmpty(drOfertaTemporal["FechaInicio"].ToString()) && !string.IsNullOrEmpty(drOfertaTemporal["FechaFin"].ToString()))
                        {
                            // A start equal to or later than the end is invalid. Equal dates
                            // compare as 0 and are flagged, while an earlier start gives a
                            // negative result and passes.
                            if (Convert.ToDateTime(drOfertaTemporal["FechaInicio"]).CompareTo(Convert.ToDateTime(drOfertaTemporal["FechaFin"])) == 1 || Convert.ToDateTime(drOfertaTemporal["FechaInicio"]).CompareTo(Convert.ToDateTime(drOfertaTemporal["FechaFin"])) == 0)
                            {
                                e.Appearance.BackColor = Color.White;
                                e.Appearance.BackColor2 = Color.LightSalmon;
                                e.Appearance.ForeColor = Color.Black;
                                e.Appearance.GradientMode = LinearGradientMode.Vertical;
                                drOfertaTemporal.SetColumnError(0, AccesoMensajes.ObtenerTraduccion("_errFecha"));
                            }
                        }
                    }
                }
                else if ("dat_nutricionales_preguntas".Equals(this.tabla) && GarbeLor.Globales.EsEvlanix)
                {
                    // Para poder repartir en dos columnas, diferenciamos para dejar de color uniforme el área de la cabecera
                    // Será un color amarillo bebé
                    Color colorAmarilloBebe = Color.FromArgb(255, 255, 192);
                    // Row handles 0 to 8 of the Pregunta column get one flat colour.
                    // FocusedRowChanged makes the same nine rows read-only, so the look and the
                    // lock must change together.
                    if ("Pregunta".Equals(e.Column.FieldName) && e.RowHandle < 9)
                    {
                        e.Appearance.BackColor = colorAmarilloBebe;
                        e.Appearance.BackColor2 = colorAmarilloBebe;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when another article has the same shortcut key and either sits in the same
        /// section or sits in a section whose own TeclaDirecta equals that of this article's
        /// section. A key that does not parse returns false with no query. Example: article 5,
        /// section 2, key 10. Article 8 with key 10 in section 2 gives true. In section 3 it gives
        /// true only if dat_seccion gives sections 2 and 3 the same key.
        /// </summary>
        public static bool ComprobarTeclaDirecta(DataRow drArticulo, DataTable dtArticulos)
        {
            bool existe = false;
            int teclaDirectaNueva = 0;
            if (Int32.TryParse(Convert.ToString(drArticulo["TeclaDirecta"]), out teclaDirectaNueva))
            {
                // The filter also returns the row itself and rows marked deleted. The row itself
                // is skipped below by comparing IdArticulo.
                DataRow[] filas = dtArticulos.Select("TeclaDirecta" + " = " + teclaDirectaNueva);
                int idSeccion = 0;
                // Empty or non-numeric ids fall back to 0, so a row with a blank IdSeccion is
                // treated as section 0.
                Int32.TryParse(Convert.ToString(drArticulo["IdSeccion"]), out idSeccion);
                int idArticulo = 0;
                Int32.TryParse(Convert.ToString(drArticulo["IdArticulo"]), out idArticulo);

                // The section table is loaded on every call, even when no other row shares the
                // key.
                DataTable dtSecciones = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection,
                    "select TeclaDirecta, IdSeccion from dat_seccion").Tables[0];

                foreach (DataRow filaArticulo in filas)
                {
                    int idArticuloIterado = 0;
                    Int32.TryParse(Convert.ToString(filaArticulo["IdArticulo"]), out idArticuloIterado);

                    // Any row with the same IdArticulo is skipped, so two rows holding the same id
                    // never clash with each other.
                    if (idArticuloIterado != idArticulo)
                    {
                        int idSeccionSiguiente = 0;
                        Int32.TryParse(Convert.ToString(filaArticulo["IdSeccion"]), out idSeccionSiguiente);
                        if (idSeccionSiguiente == idSeccion)
                        {
                            existe = true;
                            break;
                        }
                        else
                        {  // hay que ver si ya existe la tecla directa en la sección dónde está
                            // When the other article is in a different section, both sections must
                            // be found in dat_seccion before their keys are compared. If either is
                            // missing, the pair is not a clash.
                            DataRow[] filaSeccionActual = dtSecciones.Select("IdSeccion"
                                + " = " + idSeccionSiguiente);
                            if (filaSeccionActual.Length > 0)
                            {
                                DataRow[] filaSeccionNueva = dtSecciones.Select("IdSeccion"
                                + " = " + idSeccion);
                                if (filaSeccionNueva.Length > 0)
                                {
                                    int teclaDirectaActual = 0; int teclaDirectaNuevaAux = 0;
                                    Int32.TryParse(Convert.ToString(filaSeccionActual[0]["TeclaDirecta"]),out teclaDirectaActual);
                                    Int32.TryParse(Convert.ToString(filaSeccionNueva[0]["TeclaDirecta"]),out teclaDirectaNuevaAux);
                                    if (teclaDirectaActual.Equals(teclaDirectaNuevaAux))
                                    { // hay una misma tecla directa en distinta sección
                                        existe = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return existe;
        }

        /// <summary>
        /// The caller supplies the candidate rows. The result is true when any row with a different
        /// IdArticulo has the same numeric key. There is no section check here, and the loop keeps
        /// going after a match without changing the result.
        /// </summary>
        protected static bool ComprobarTeclaDirectaGrupos(DataRow drArticulo, DataRow[] filas)
        {
            bool existe = false;
            int idArticulo = 0;
            Int32.TryParse(Convert.ToString(drArticulo["IdArticulo"]), out idArticulo);
            int teclaDirectaNueva = 0;
            if (int.TryParse(Convert.ToString(drArticulo["TeclaDirecta"]), out teclaDirectaNueva))
            {
                foreach (DataRow filaArticulo in filas)
                {
                    int idArticuloIterado = 0;
                    Int32.TryParse(Convert.ToString(filaArticulo["IdArticulo"]), out idArticuloIterado);
                    if (idArticuloIterado != idArticulo)
                    {
                        int teclaDirectaActual = 0;
                        // A key that does not parse reads as 0, so a new key of 0 matches rows
                        // whose key is blank.
                        Int32.TryParse(Convert.ToString(filaArticulo["TeclaDirecta"]), out teclaDirectaActual);
                        if (teclaDirectaNueva == teclaDirectaActual)
                        {
                            existe = true;
                        }
                    }
                }
            }
            return existe;
        }


        private Color ObtenerColor(DataRow drArticulo)
        {
            // Convert.ToString turns DBNull into an empty string, so a missing colour reaches
            // FuncionesComunes as empty text.
            return FuncionesComunes.ObtenerColor(Convert.ToString(drArticulo["Color"]));
        }

        /// <summary>
        /// Pinta cuando la fila está borrada, todas las filas del detalle que estén borradas.
        /// En las pantallas dónde haya colores, como el artículo, en los eventos pintar de los grids de esa pantalla que modifican, pero se debe llamar también a este método, Ejemplo: Artículo.cs
        /// Además en la ventana detalle si se llama al base se pintaría también.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void grvDatos_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Skipped in the designer, where the grid has no bound data rows to read.
            if (!DesignMode) 
            {
                GridView gridAux = sender as GridView;
                // The auto-filter row is tested first because GetDataRow has no row for it. It
                // gets a light green vertical gradient.
                if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    e.Appearance.BackColor2 = Color.Honeydew;
                    e.Appearance.GradientMode = LinearGradientMode.Vertical;
                }  // En los grupos no se hace nada porque entraría en la validación del else if y no se produce el pintado del grupo
                else if (!gridAux.IsGroupRow(e.RowHandle) && gridAux.IsValidRowHandle(e.RowHandle) &&  gridAux.GetDataRow(e.RowHandle)["Operacion"].Equals("B"))
                {
                    e.Appearance.BackColor = Color.White;
                    e.Appearance.BackColor2 = Color.LightSalmon;
                    e.Appearance.GradientMode = LinearGradientMode.Vertical;
                }

                // Per-table styling runs after the deleted-row gradient. It can therefore replace
                // BackColor and BackColor2 on fixed rows that are also deleted.
                switch (tabla)
                {   // PARA QUE NO SE PUEDAN MODIFICAR LAS DIVISAS QUE VIENEN POR DEFECTO
                    case "dat_divisa":
                        // Row handles 0 to 7 are painted as fixed currencies by position in the
                        // view, not by IdDivisa.
                        if (e.RowHandle != GridControl.AutoFilterRowHandle && e.RowHandle <= 7)
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.LightGoldenrodYellow;
                            e.Appearance.GradientMode = LinearGradientMode.Vertical;
                        }
                        break;
                    case "dat_grupo_articulos":
                        // Reads IdGrupo from row 0 and finds the dat_tienda rows of that group.
                        // The DecimalesPrecio of the first match sets the PrecioConIVA format for
                        // the whole column, and this repeats on every row style event.
                        if (gridAux.RowCount >= 0)
                        {
                            DataRow drArtGrup = gridAux.GetDataRow(0);
                            if (drArtGrup != null)
                            {
                                DataRow[] filasGrupo = (grdDatos.DataSource as DataSet).Tables["dat_tienda"]
                                    .Select("IdGrupoArticulos" + " = " + drArtGrup["IdGrupo"]);
                                if (filasGrupo.Length > 0)
                                {
                                    // Convert.ToInt16 throws when DecimalesPrecio is empty. The
                                    // next line drops the last two characters of the currency
                                    // format, so the result relies on FormatoMoneda ending with
                                    // the euro sign plus one more character.
                                    string formatMoneda = Formato.Estilos.FormatoMoneda(Convert.ToInt16(Convert.ToString(filasGrupo[0]["DecimalesPrecio"])), "€");
                                    // Se le quita el € y se pone como número
                                    string decimales = formatMoneda.Substring(0, formatMoneda.Length - 2);
                                    gridAux.Columns["PrecioConIVA"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                    gridAux.Columns["PrecioConIVA"].DisplayFormat.FormatString = decimales;
                                }
                            }
                        }
                        break;
                    case "dat_forma_pago":
                        // Row handles 0 to 4 are painted as fixed payment methods by position.
                        // FocusedRowChanged locks the rows whose ids are 1 to 5.
                        if (e.RowHandle != GridControl.AutoFilterRowHandle && e.RowHandle <= 4)
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.LightGoldenrodYellow;
                            e.Appearance.GradientMode = LinearGradientMode.Vertical;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        protected virtual void grvDatos_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
               
        }

        /// <summary>
        /// control de la tabla divisas para pertir activar editar o no botones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grvDatos_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Group rows and deleted rows first lose modify, delete and copy. Permissions are
            // reapplied next, and the per-table rules run last.
            if (grvDatos.IsValidRowHandle(e.FocusedRowHandle))
            {  //  NO se pude ni modificar, ni borrar  ni Copiar las filas que ya estén marcadas como boradas
                DataRow drFila = grvDatos.GetDataRow(e.FocusedRowHandle);
                // GetDataRow gives null for group rows, which is why drFila is null-checked before
                // each use.
                if (grvDatos.IsGroupRow(e.FocusedRowHandle) || (drFila != null && drFila["Operacion"].Equals("B")))
                {
                    btnModificar.Enabled = false;
                    btnBorrar.Enabled = false;
                    btnCopiar.Enabled = false;
                }

                // desabilitar los el borré y el guardar si la ventana no tiene esos permisos entre otros
                // Cambiada la ventana por posible diferencias en las ventanas de detalle
                GarbeLor.Globales.UsuarioActual.VentanaPermisos = ventana;
                // Runs on every focus change, after the current user's VentanaPermisos has been
                // set to this form's ventana.
                Formato.Estilos.Aplicar_Permisos_Ventana(this, this.tabla);

                if (drFila != null)
                {
                    switch (this.tabla)
                    {
                        case "dat_divisas":
                            // The ids are compared as text, so only the exact strings "0" to "7"
                            // lock deletion.
                            if (drFila["IdDivisa"].ToString() == "0"
                                || drFila["IdDivisa"].ToString() == "1"
                                || drFila["IdDivisa"].ToString() == "2"
                                || drFila["IdDivisa"].ToString() == "3"
                                || drFila["IdDivisa"].ToString() == "4"
                                || drFila["IdDivisa"].ToString() == "5"
                                || drFila["IdDivisa"].ToString() == "6"
                                || drFila["IdDivisa"].ToString() == "7")
                            {
                                DeshabilitarBotonBorrar();
                            }
                            break;
                        case "dat_logos":
                            // Logos with LogoFijo "1" cannot be deleted. Other values leave the
                            // button as the earlier steps set it.
                            if (drFila["LogoFijo"].ToString() == "1") // comprobación borrado de logos fijos que no se puedan quitar
                            {
                                DeshabilitarBotonBorrar();
                            }
                            break;
                        case "dat_seccion": // comprobación borrado de seccion que no se puedan quitar
                            // The section with id 0 is protected from deletion.
                            if (drFila["IdSeccion"].ToString() == "0")
                            {
                                DeshabilitarBotonBorrar();
                            }                           
                            break;
                        case "dat_grupo_vendedores":  // comprobación borrado de grupo de vendedores que no se puedan quitar
                            // Group 0 of sellers is protected from deletion.
                            if (drFila["IdGrupo"].ToString() == "0")
                            {
                                DeshabilitarBotonBorrar();
                            }                            
                            break;
                        case "dat_grupo_cabeceras":
                            if (drFila["IdGrupo"].ToString() == "0") // comprobación borrado de grupo de cabeceras que no se puedan quitar
                            {
                                DeshabilitarBotonBorrar();
                            }
                            break;
                        case "dat_grupo_publicidad_grafica":
                            if (drFila["IdGrupo"].ToString() == "0") // comprobación borrado de grupo de publicidad grafica que no se puedan quitar
                            {
                                DeshabilitarBotonBorrar();
                            }
                            break;
                        case "dat_configuracion":
                            int idConfiguracion = 0;
                            int.TryParse(drFila["IdConfiguracion"].ToString(), out idConfiguracion);
                            // Ids 1 to 100 inclusive are locked: 100 is locked and 101 is not. An
                            // id that does not parse becomes 0 and stays deletable.
                            if (1 <= idConfiguracion && idConfiguracion <= 100) // comprobación borrado de configuración que no se puedan quitar
                            {
                                DeshabilitarBotonBorrar();
                            }
                            break;
                        case "dat_publicidad_alfanumerica":
                            if (drFila["IdPublicidad"].ToString() == "0") // comprobación borrado de publicidad_alfanumerica que no se puedan quitar
                            {
                                DeshabilitarBotonBorrar();
                            }
                            break;
                        case "dat_publicidad_grafica_simple":
                            if (drFila["IdPublicidad"].ToString() == "0") // comprobación borrado de publicidad_grafica_simple que no se puedan quitar
                            {
                                DeshabilitarBotonBorrar();
                            }
                            break;
                        case "sys_seg_usuario": // el usuario actual no se puede borrar
                            // Unlike the other cases this one sets the button both ways, so moving
                            // off the current user's row turns deletion back on.
                            if (GarbeLor.Globales.UsuarioActual.NombreUsuario.Equals(drFila["NombreUsuario"].ToString()))
                            {
                                btnBorrar.Enabled = false;
                            }
                            else
                            {   // Habilitamos el botón cuando estemos en otros registros
                                btnBorrar.Enabled = true;
                            }
                            break;
                        case "dat_nutricionales_preguntas":
                            if (GarbeLor.Globales.EsEvlanix)
                            {
                                // Handles 0 to 8 are read-only, matching the flat colour painted
                                // in CustomDrawCell. Rows past them become editable again.
                                if (e.FocusedRowHandle < 9)
                                {
                                    grvDatos.OptionsBehavior.Editable = false; // Deshabilitamos la edición, se usará los botones superiores para hacer modificaciones.
                                }
                                else
                                {
                                    grvDatos.OptionsBehavior.Editable = true;
                                }
                            }
                            break;
                        case "dat_forma_pago":
                            // Payment methods 1 to 5 lock both deletion and modification.
                            if (drFila["IdFormaPago"].ToString() == "1" || drFila["IdFormaPago"].ToString() == "2" || drFila["IdFormaPago"].ToString() == "3"
                                || drFila["IdFormaPago"].ToString() == "4" || drFila["IdFormaPago"].ToString() == "5")
                            {
                                DeshabilitarBotonBorrar();
                                DeshabilitarBotonModificar();
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        } 

        #region IMPRIMIR
        /// <summary>
        /// abre el diálogo de imprimir.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // An optional beep at the configured frequency, lasting 80 ms.
            if (GarbeLor.Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
            }
            // The wait clock stays up while the document is built and is hidden before the modal
            // preview opens.
            GarbeLor.frmEspera.MostrarReloj(GarbeLor.AccesoMensajes.ObtenerTraduccion("Generando"));

            // A new printing system is built on each click: A4 paper, a preview that is not
            // topmost and not maximised, sized like this form and kept out of the taskbar.
            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            printingSystem.PageSettings.PaperKind = PaperKind.A4;
            printingSystem.PreviewFormEx.TopMost = false;

            // esto sirve para que el formulario de impresión no esté maximizado
            printingSystem.PreviewFormEx.WindowState = FormWindowState.Normal;
            printingSystem.PreviewFormEx.Size = this.Size;
            printingSystem.PreviewFormEx.ShowInTaskbar = false;

            DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink =
                new DevExpress.XtraPrinting.PrintableComponentLink(printingSystem);

            System.Drawing.Bitmap bmp = null;
            // The company logo is added to the link's images only when the configured file exists.
            if (System.IO.File.Exists(GarbeLor.Globales.Config.CompanyLogo))
            {
                bmp = new Bitmap(GarbeLor.Globales.Config.CompanyLogo);
                printableComponentLink.Images.Add(bmp);
            }

            // Listado.Cargar returns the saved print settings. Each text array must hold at least
            // three entries, because indexes 0 to 2 are read below.
            Listado listado = new Listado();
            listado.config = Listado.Cargar(listado);
            // The three header texts are drawn centred in bold 12-point Arial and the three footer
            // texts in regular 9-point Arial.
            printableComponentLink.PageHeaderFooter = new
                DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(
                new string[] {listado.config.textosSuperiores[0], listado.config.textosSuperiores[1],
                listado.config.textosSuperiores[2]}, new Font( "Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center),
                new DevExpress.XtraPrinting.PageFooterArea(new string[] {listado.config.textosInferiores[0], listado.config.textosInferiores[1],
                listado.config.textosInferiores[2]}, new Font( "Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center));

            // Margins takes left, right, top and bottom, in the same order as the saved fields.
            printableComponentLink.Margins = new Margins(listado.config.left, listado.config.right,
                listado.config.top, listado.config.bottom);
            // The grid control itself is the printed component, so the printout follows the grid
            // as it is laid out.
            printableComponentLink.Component = grdDatos;

            printableComponentLink.CreateDocument(true);
            GarbeLor.frmEspera.OcultarReloj();
            // The preview is modal. Margins and header or footer texts changed there are read back
            // only after it closes.
            printableComponentLink.PrintingSystem.PreviewFormEx.ShowDialog(grdDatos.LookAndFeel);

            // Copying the margins back lets the next print start with whatever the user left in
            // the preview.
            listado.config.left = printableComponentLink.Margins.Left;
            listado.config.right = printableComponentLink.Margins.Right;
            listado.config.top = printableComponentLink.Margins.Top;
            listado.config.bottom = printableComponentLink.Margins.Bottom;

            #region textos
            // The header and footer are read through PageHeaderFooter, so text edited in the
            // preview replaces the loaded texts.
            listado.config.textosSuperiores[0] = ((DevExpress.XtraPrinting.PageHeaderFooter)printableComponentLink.PageHeaderFooter).Header.Content[0];
            listado.config.textosSuperiores[1] = ((DevExpress.XtraPrinting.PageHeaderFooter)printableComponentLink.PageHeaderFooter).Header.Content[1];
            listado.config.textosSuperiores[2] = ((DevExpress.XtraPrinting.PageHeaderFooter)printableComponentLink.PageHeaderFooter).Header.Content[2];

            listado.config.textosInferiores[0] = ((DevExpress.XtraPrinting.PageHeaderFooter)printableComponentLink.PageHeaderFooter).Footer.Content[0];
            listado.config.textosInferiores[1] = ((DevExpress.XtraPrinting.PageHeaderFooter)printableComponentLink.PageHeaderFooter).Footer.Content[1];
            listado.config.textosInferiores[2] = ((DevExpress.XtraPrinting.PageHeaderFooter)printableComponentLink.PageHeaderFooter).Footer.Content[2];

            // The edited settings are saved for the next print.
            listado.Guardar();
            #endregion textos
            // Both printing objects are disposed once their settings have been copied out.
            printingSystem.Dispose();
            printableComponentLink.Dispose();
            if (bmp != null)
            {
                bmp.Dispose();
            }
        }

        #endregion
        private System.Drawing.Bitmap bmpVisorMostrado = null;

        /// <summary>
        /// For logos and payment methods, hovering a Bmp cell shows the stored image in a floating
        /// viewer. For clients and associated elements, hovering an Activo cell sets an active or
        /// inactive tooltip.
        /// </summary>
        private void grvDatos_MouseMove(object sender, MouseEventArgs e)
        {
            // Fotos de los logos y artículos  en PASERELA
            if ("dat_logos".Equals(this.tabla) || "dat_forma_pago".Equals(this.tabla))
            {
                GridHitInfo info = grvDatos.CalcHitInfo(e.X, e.Y);
                // The field name is upper-cased, so a column named Bmp or bmp matches.
                if (info.InRowCell && "BMP".Equals(info.Column.FieldName.ToUpper()) && info.RowHandle != GridControl.AutoFilterRowHandle && grvDatos.IsValidRowHandle(info.RowHandle))
                {
                    DataRow drLogo = grvDatos.GetDataRow(info.RowHandle);
                    if (drLogo != null)
                    {
                        if (drLogo["Bmp"] != null && drLogo["Bmp"] != System.DBNull.Value)
                        {
                            // The stored bytes are decoded into a new Bitmap on every mouse move
                            // over the cell.
                            System.Drawing.Bitmap bmp = new Bitmap(new MemoryStream((Byte[])drLogo["Bmp"]));
                            // The viewer is created once and reused across moves and rows.
                            if (this.frmVisor == null)
                            {
                                this.frmVisor = new FrmVisor();
                            }

                            this.frmVisor.Bmp = bmp;
                            if (this.bmpVisorMostrado != null && this.bmpVisorMostrado != bmp)
                            {
                                this.bmpVisorMostrado.Dispose();
                            }
                            this.bmpVisorMostrado = bmp;

                            // The viewer sits to the left of the cursor with a 5-pixel gap.
                            this.frmVisor.Left = Control.MousePosition.X - this.frmVisor.Width - 5;

                            // When the viewer would pass the bottom edge of the primary screen
                            // it is placed above the cursor. Otherwise it goes 5 pixels below.
                            if (Control.MousePosition.Y + this.frmVisor.Height + 5 >= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
                            {
                                this.frmVisor.Top = Control.MousePosition.Y - this.frmVisor.Height - 5;
                            }
                            else
                            {
                                this.frmVisor.Top = System.Windows.Forms.Control.MousePosition.Y + 5;
                            }

                            // An open viewer is refreshed with the new image instead of being
                            // shown again.
                            if (this.frmVisor.Visible)
                            {
                                this.frmVisor.Refresh();
                            }
                            else
                            {
                                this.frmVisor.Show();
                            }
                        }
                        else if (this.frmVisor != null)
                        {
                            // A logo row without an image hides the viewer.
                            this.frmVisor.Hide();
                        }
                    }
                    else if (this.frmVisor != null)
                    {
                        // No DataRow under the cursor hides the viewer.
                        this.frmVisor.Hide();
                    }
                }
                else if (this.frmVisor != null)
                {
                    // Leaving the image cell hides the viewer.
                    this.frmVisor.Hide();
                }
            }
            else if ("dat_cliente".Equals(this.tabla) || "dat_elem_asociado".Equals(this.tabla)) // Para mostrar el estado de alta o baja
            {
                // Any viewer left from an image table is hidden first.
                if (this.frmVisor != null)
                {
                    this.frmVisor.Hide();
                }

                GridHitInfo info = grvDatos.CalcHitInfo(e.X, e.Y);
                if (info.InRowCell && "Activo".Equals(info.Column.FieldName) && info.RowHandle != GridControl.AutoFilterRowHandle && grvDatos.IsValidRowHandle(info.RowHandle))
                {
                    DataRow drElemento = grvDatos.GetDataRow(info.RowHandle);
                    if (drElemento != null && drElemento[info.Column.FieldName] != null && drElemento[info.Column.FieldName] != System.DBNull.Value)
                    {
                        if ( info.Column.FieldName.Equals("Activo") )
                        {
                            // Any stored value other than "0" reads as active. The tooltip is set
                            // on the whole grid control, so it keeps its text until another Activo
                            // cell changes it.
                            if (Convert.ToString(drElemento[info.Column.FieldName]) != "0")
                            {
                                this.toolTip.SetToolTip(this.grdDatos, GarbeLor.AccesoMensajes.ObtenerTraduccion("Alta"));
                            }
                            else
                            {
                                this.toolTip.SetToolTip(this.grdDatos, GarbeLor.AccesoMensajes.ObtenerTraduccion("Baja"));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// oculta la foto que se muestre
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void control_MouseHover(object sender, EventArgs e)
        {
            // Hovering the control this handler is attached to hides any image still shown.
            if (this.frmVisor != null)
            {
                this.frmVisor.Hide();
            }
        }

        private void grvDatos_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }
        #endregion EVENTOS
    }
}
