/*
 * Sets up the grid of a master-data screen according to the table name held in tabla.
 * CargarTablasSecundarias picks which lookup loaders run. Each loader either queries a table
 * filtered by Globales.IdEmpresa or builds fixed rows in memory, then attaches a
 * RepositoryItemLookUpEdit to the matching grid column so stored ids show as names or translated
 * text. Other helpers add a selection Check column drawn with custom images, an Activo checkbox, a
 * row count in the footer, a strikeout style for rows whose Operacion is "B" and a picture editor
 * for Bmp. LimiteSuperado compares the current row count with a per-table cap, and ObtenerFilas
 * gathers the selected DataRows. Every helper reaches columns by field name, so grdDatos must
 * already be bound and its columns created before these helpers run.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;

using GarbeLor;
using Formato;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Imaging;
using System.Linq;

namespace SolmeZo
{
    public partial class frmDetalle : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Para todas las tablas que lleven checkeo dentro de &apos;Activo&apos;
        /// </summary>
        private void AniadirEventosColumnaCheck()
        {
            // Only dat_cliente and dat_elem_asociado get the Activo checkbox; for every other
            // table the Activo column keeps whatever editor it already had.
            if (tabla == "dat_cliente" || tabla == "dat_elem_asociado")
            {
                // With no columns there is nothing to set up yet; once any column exists, the code
                // expects one named Activo to be among them.
                if (grvDatos.Columns.Count > 0)
                {
                    RepositoryItemCheckEdit riCheck = new RepositoryItemCheckEdit();
                    // The Activo field holds the strings "1" and "0" rather than booleans, so the
                    // editor maps those strings to the checked and unchecked states and writes
                    // them back.
                    riCheck.ValueChecked = "1";
                    riCheck.ValueUnchecked = "0";
                    riCheck.GlyphAlignment = HorzAlignment.Center;
                    riCheck.Caption = string.Empty;
                    // Each toggle of a cell raises check_EditValueChanged with the new value.
                    riCheck.EditValueChanged += check_EditValueChanged;

                    // The method runs again at each refresh, so each handler is taken off before it
                    // is added, and fires once per event.
                    grvDatos.CustomDrawColumnHeader -= grvDatos_CustomDrawColumnHeader;
                    grvDatos.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(grvDatos_CustomDrawColumnHeader);
                    grvDatos.MouseDown -= this.grvDatos_MouseDown;
                    grvDatos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvDatos_MouseDown);

                    grvDatos.Columns["Activo"].Caption = "    " + AccesoMensajes.ObtenerTraduccion("AltaBaja");
                    grvDatos.Columns["Activo"].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    grvDatos.Columns["Activo"].AppearanceHeader.TextOptions.VAlignment = VertAlignment.Top;
                    // Bound keeps the column tied to the Activo field of the data source, so edits
                    // go straight into the DataRow.
                    grvDatos.Columns["Activo"].UnboundType = DevExpress.Data.UnboundColumnType.Bound;
                    // Sorting is switched off, so a click on this header does not reorder the
                    // rows; header clicks are handled through the MouseDown handler attached
                    // above.
                    grvDatos.Columns["Activo"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    grvDatos.Columns["Activo"].OptionsColumn.AllowEdit = true;
                    grvDatos.Columns["Activo"].ColumnEdit = riCheck;
                }
            }
        }//AniadirEventosColumnaCheck

        /// <summary>
        /// Carga una tabla secundaria llamando a la consulta que corresponda
        /// </summary>
        protected void CargarTablasSecundarias()
        {
            // Tables not listed here get no lookup editors, and their id columns show raw values.
            switch (tabla)
            {
                case "dat_articulo":
                    CargarTipos();
                    CargarSecciones();
                    break;
                case "dat_seccion":
                    CargarLogos();
                    // Sections are loaded for dat_seccion only when the screen belongs to the
                    // FrmGrupoArticulos window; calling Equals on the literal keeps a null ventana
                    // from throwing.
                    if ("FrmGrupoArticulos".Equals(ventana))
                        CargarSecciones();
                    break;
                case "dat_grupo_vendedores":
                case "dat_vendedor":
                case "dat_tabla_teclas_vendedor":
                    CargarGrupos();
                    break;
                // dat_configuracion and dat_logos share the same scale-model lookup, and dat_logos
                // also gets the logo-type list.
                case "dat_configuracion":
                    CargarModelosBalanzas();
                    break;
                case "dat_divisas":
                    CargarDivisaActiva();
                    break;
                case "dat_logos":
                    CargarModelosBalanzas();
                    CargarTipoLogo();
                    break;
                case "dat_cod_barras":      //Tabla de codigos de barras
                    CargarFormatos();
                    break;
                case "dat_grupo_articulos":      //Tabla de grupos de articulos
                    // CargarGruposArticulos fills the same IdGrupo column that CargarGrupos uses
                    // for the seller tables; only one of the two runs for a given table.
                    CargarGruposArticulos();
                    CargarSecciones();
                    break;
            }
        }//CargarTablasSecundarias

        /// <summary>
        /// Llama a un formulario que permite crear registros con algún campo NOT NULL al que deb<br />
        /// e corresponder un dato existente en otra tablaErrorEtiqueta
        /// </summary>
        /// <param name="operacion"></param>
        /// <param name="dsDatos"></param>
        /// <param name="tabla"></param>
        /// <param name="grvDatos"></param>
        public virtual void LlamarFormularioHijo(string operacion, DataSet dsDatos, string tabla, GridView grvDatos)
        { }//LlamarFormularioHijo

        /// <summary>
        /// Carga la tabla de tipos
        /// </summary>
        private void CargarTipos()
        {
            // The company id is appended as text, so only types belonging to the current company
            // are offered.
            string qry = "select IdTipo, NombreTipo from sys_tipo where IdEmpresa = " + Globales.IdEmpresa;
            dtTipos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, qry).Tables[0];

            // An extra Traduccion column holds each type's translated name, so the dropdown shows
            // localized text while the cell still stores IdTipo.
            DataColumn colTrad = new DataColumn("Traduccion", System.Type.GetType("System.String"));
            dtTipos.Columns.Add(colTrad);

            foreach (DataRow drTipo in dtTipos.Rows)
                drTipo["Traduccion"] = AccesoMensajes.ObtenerTraduccion(Convert.ToString(drTipo["NombreTipo"]));

            RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
            edit.DataSource = dtTipos;
            edit.DisplayMember = "Traduccion";
            edit.ValueMember = "IdTipo";
            // DisplayText makes column filters work on the shown name instead of the numeric id.
            grvDatos.Columns["IdTipo"].FilterMode = ColumnFilterMode.DisplayText;
            // The dropdown shows only the translated name, with no header or footer row.
            edit.Columns.Add(new LookUpColumnInfo("Traduccion", "Tipo"));
            edit.ShowFooter = false;
            edit.ShowHeader = false;
            grvDatos.Columns["IdTipo"].ColumnEdit = edit;
        }//CargarTipos

        /// <summary>
        /// Carga la tabla de secciones
        /// </summary>
        /// virtual pues sobreescriben 
        protected virtual void CargarSecciones()
        {
            // Each call runs the query again, replaces dtSecciones and attaches a new editor to
            // IdSeccion; derived forms may override this step.
            string qry = "select IdSeccion, NombreSeccion from dat_seccion where IdEmpresa = " + Globales.IdEmpresa;
            dtSecciones = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, qry).Tables[0];
            RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
            edit.AutoHeight = false;
            edit.DataSource = dtSecciones;
            edit.DisplayMember = "NombreSeccion";
            edit.ValueMember = "IdSeccion";
            grvDatos.Columns["IdSeccion"].FilterMode = ColumnFilterMode.DisplayText;
            grvDatos.Columns["IdSeccion"].ColumnEdit = edit;
        }//CargarSecciones

        private void CargarFormatos()
        {
            // The four barcode formats are built in memory, and nothing is read from the database.
            // Columns added by name alone are string columns, so ids 1 to 4 are stored as "1" to
            // "4".
            dtFormatos = new DataTable();
            dtFormatos.Columns.Add("IdFormatosBarras");
            dtFormatos.Columns.Add("NombreFormatosBarras");
            dtFormatos.Rows.Add(1, AccesoMensajes.ObtenerTraduccion("EAN13"));		//id en la tabla aqplus
            dtFormatos.Rows.Add(2, AccesoMensajes.ObtenerTraduccion("EAN128"));
            dtFormatos.Rows.Add(3, AccesoMensajes.ObtenerTraduccion("GS1_DB14"));
            dtFormatos.Rows.Add(4, AccesoMensajes.ObtenerTraduccion("GS1_DBEXP"));

            // The editor maps each stored format id to its translated name in the IdFormatosBarras
            // column.
            RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
            edit.AutoHeight = false;
            edit.DataSource = dtFormatos;
            edit.DisplayMember = "NombreFormatosBarras";
            edit.ValueMember = "IdFormatosBarras";
            grvDatos.Columns["IdFormatosBarras"].FilterMode = ColumnFilterMode.DisplayText;
            grvDatos.Columns["IdFormatosBarras"].ColumnEdit = edit;

        }//CargarFormatos

        /// <summary>
        /// Carga la tabla de logos
        /// </summary>
        private void CargarLogos()
        {
            // Article logos and section-type sys_logos (TipoLogo = 1) are merged into one list.
            // Both halves leave out rows that have Modificado = 1 with Operacion 'B'. UNION also
            // drops any duplicate id and name pairs that appear in both tables.
            string qry = "SELECT IdLogo, NombreLogo FROM dat_logos_articulo " +
                " WHERE IdEmpresa=" + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                "UNION SELECT IdLogo, NombreLogo FROM sys_logos " +
                " WHERE IdEmpresa=" + Globales.IdEmpresa + " AND TipoLogo=1 AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ";
            dtLogos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, qry).Tables[0];

            RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
            edit.AutoHeight = false;
            // An empty NullText leaves rows without a logo blank instead of showing the editor's
            // default text.
            edit.NullText = string.Empty;
            edit.DataSource = dtLogos;
            edit.DisplayMember = "NombreLogo";
            edit.ValueMember = "IdLogo";
            grvDatos.Columns["IdLogo"].FilterMode = ColumnFilterMode.DisplayText;
            grvDatos.Columns["IdLogo"].ColumnEdit = edit;
        }//CargarLogos

        /// <summary>
        /// Carga la tabla de grupos de vendedores, o cualquier otra que necesite de esta<br />
        /// como la de usuarios o las teclas de los usuarios
        /// </summary>
        protected virtual void CargarGrupos()
        {
            // The same seller-group list serves groups, sellers and seller key tables, all of
            // which store IdGrupo.
            string qry = "select IdGrupo, NombreGrupo from dat_grupo_vendedores where IdEmpresa = " + Globales.IdEmpresa;
            dtGrupoVendedores = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, qry).Tables[0];
            RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
            edit.AutoHeight = false;
            edit.DataSource = dtGrupoVendedores;
            edit.DisplayMember = "NombreGrupo";
            edit.ValueMember = "IdGrupo";
            grvDatos.Columns["IdGrupo"].FilterMode = ColumnFilterMode.DisplayText;
            grvDatos.Columns["IdGrupo"].ColumnEdit = edit;
        }//CargarGrupos

        /// <summary>
        /// Carga la tabla de grupos de articulos
        /// </summary>
        protected virtual void CargarGruposArticulos()
        {
            string qry = "select IdGrupo, NombreGrupo from dat_grupo_articulos where IdEmpresa = " + Globales.IdEmpresa;
            dtGrupoArticulos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, qry).Tables[0];
            RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
            edit.AutoHeight = false;
            edit.DataSource = dtGrupoArticulos;
            edit.DisplayMember = "NombreGrupo";
            edit.ValueMember = "IdGrupo";
            grvDatos.Columns["IdGrupo"].FilterMode = ColumnFilterMode.DisplayText;
            grvDatos.Columns["IdGrupo"].ColumnEdit = edit;
        }//CargarGruposArticulos

        /// <summary>
        /// Carga un combobox con los modelos de balanzas
        /// </summary>
        private void CargarModelosBalanzas()
        {
            // Scale models are not filtered by company, so every row of sys_balanzas is offered.
            string qry = "select IdModeloBalanza, Descripcion from sys_balanzas";
            dtBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, qry).Tables[0];

            RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
            edit.AutoHeight = false;
            edit.DataSource = dtBalanzas;
            edit.DisplayMember = "Descripcion";
            edit.ValueMember = "IdModeloBalanza";
            grvDatos.Columns["IdModeloBalanza"].FilterMode = ColumnFilterMode.DisplayText;
            grvDatos.Columns["IdModeloBalanza"].ColumnEdit = edit;
        } //CargarModelosBalanzas

        /// <summary>
        /// Carga el unico combobox de la tabla dat_divisas
        /// </summary>
        private void CargarDivisaActiva()
        {
            // The table and its editor are built only once; later calls find dtDivisaActiva
            // already set and change nothing.
            if (dtDivisaActiva == null)
            {
                dtDivisaActiva = new DataTable();
                dtDivisaActiva.Columns.Add("Value", typeof(string));
                dtDivisaActiva.Columns.Add("Traduccion", typeof(string));

                DataRow row = dtDivisaActiva.NewRow();
                // Value is a string column, so the values are stored as "0", "1" and "2". Only 0
                // gets a translated caption ("No"); 1 and 2 display as their digits.
                row["Value"] = 0;
                row["Traduccion"] = AccesoMensajes.ObtenerTraduccion("No");
                dtDivisaActiva.Rows.Add(row);

                row = dtDivisaActiva.NewRow();
                row["Value"] = 1;
                row["Traduccion"] = "1";
                dtDivisaActiva.Rows.Add(row);

                row = dtDivisaActiva.NewRow();
                row["Value"] = 2;
                row["Traduccion"] = "2";
                dtDivisaActiva.Rows.Add(row);

                RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
                edit.AutoHeight = false;
                edit.DataSource = dtDivisaActiva;
                edit.DisplayMember = "Traduccion";
                edit.ValueMember = "Value";
                grvDatos.Columns["DivisaActiva"].FilterMode = ColumnFilterMode.DisplayText;
                grvDatos.Columns["DivisaActiva"].ColumnEdit = edit;
            }
        }

        /// <summary>
        /// Carga el unico combobox de la tabla dat_logos
        /// </summary>
        private void CargarTipoLogo()
        {
            // Built only once, like the currency list. The stored values are the strings "1" to
            // "4", each shown with the translated name of its logo type.
            if (dtTipoLogo == null)
            {
                dtTipoLogo = new DataTable();
                dtTipoLogo.Columns.Add(new DataColumn("TipoLogo"));
                dtTipoLogo.Columns.Add(new DataColumn("NombreTipoLogo"));

                DataRow dr = dtTipoLogo.NewRow();
                dr[0] = "1";
                dr[1] = AccesoMensajes.ObtenerTraduccion("logotipoSeccion");
                dtTipoLogo.Rows.Add(dr);
                dr = dtTipoLogo.NewRow();
                dr[0] = "2";
                dr[1] = AccesoMensajes.ObtenerTraduccion("logotipoImpresion");
                dtTipoLogo.Rows.Add(dr);
                dr = dtTipoLogo.NewRow();
                dr[0] = "3";
                dr[1] = AccesoMensajes.ObtenerTraduccion("logotipoInicioPublicidad");
                dtTipoLogo.Rows.Add(dr);
                dr = dtTipoLogo.NewRow();
                dr[0] = "4";
                dr[1] = AccesoMensajes.ObtenerTraduccion("LogotipoArticulo");
                dtTipoLogo.Rows.Add(dr);

                RepositoryItemLookUpEdit edit = new RepositoryItemLookUpEdit();
                edit.AutoHeight = false;
                edit.DataSource = dtTipoLogo;
                edit.DisplayMember = "NombreTipoLogo";
                edit.ValueMember = "TipoLogo";
                grvDatos.Columns["TipoLogo"].FilterMode = ColumnFilterMode.DisplayText;
                grvDatos.Columns["TipoLogo"].ColumnEdit = edit;
            }
        }

        /// <summary>
        /// Carga la columna &lsquo;Check&rsquo; en todas las tablas.
        /// </summary>
        private void CargarColumnaCheck()
        {
            string text = "Todos";
            Size Dimensiones = TextRenderer.MeasureText(text, grvDatos.Appearance.FocusedCell.Font);

            Bitmap base0 = new Bitmap(Dimensiones.Width, Dimensiones.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(base0))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.Clear(Color.White);
                // The rectangle starts 2 pixels down, which moves the centred text 2 pixels lower
                // in the bitmap.
                Rectangle boundingRectangle = new Rectangle(0, 2, Dimensiones.Width, Dimensiones.Height);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString(text, grvDatos.Appearance.FocusedCell.Font, Brushes.Black, boundingRectangle, sf);
            }

            // These bitmaps use the default ARGB format, so the cleared background stays
            // transparent. The check image is centred horizontally at the top; for example, a
            // 40-pixel-wide base with a 16-pixel image places it at x = 12.
            Bitmap baseChecked = new Bitmap(Dimensiones.Width, Dimensiones.Height);
            using (Graphics g2 = Graphics.FromImage(baseChecked))
            {
                g2.Clear(Color.Transparent);
                g2.DrawImageUnscaled(Properties.Resources.Cheked, new Point((baseChecked.Width - Properties.Resources.Cheked.Width) / 2, 0));
            }

            Bitmap baseUnchecked = new Bitmap(Dimensiones.Width, Dimensiones.Height);
            using (Graphics g3 = Graphics.FromImage(baseUnchecked))
            {
                g3.Clear(Color.Transparent);
                g3.DrawImageUnscaled(Properties.Resources.Uncheked, new Point((baseUnchecked.Width - Properties.Resources.Uncheked.Width) / 2, 0));
            }

            RepositoryItemCheckEdit riCheck = new RepositoryItemCheckEdit();
            riCheck.CheckStyle = CheckStyles.UserDefined;

            ImageList images = new ImageList();
            images.ImageSize = new Size(Dimensiones.Width, Dimensiones.Height);
            images.Images.Add("0", baseChecked);
            images.Images.Add("1", base0);
            images.Images.Add("2", baseUnchecked);
            riCheck.Images = images;
            riCheck.ImageIndexChecked = 0;
            riCheck.ImageIndexGrayed = 1;
            riCheck.ImageIndexUnchecked = 2;
            // CheckedChanged is handled by riCheck_CheckedChanged each time a row's selection box
            // is toggled.
            riCheck.CheckedChanged += riCheck_CheckedChanged;

            // The grid source must be a DataSet. The "as" cast gives null for anything else, and
            // the next step would then throw.
            DataSet ds = grdDatos.DataSource as DataSet;

            //Crear y Añadir columna nueva sin datos
            DataColumn colNew = new DataColumn("Check", typeof(bool));
            // The DefaultValue of false makes existing and new rows start unselected. Adding a
            // second column named Check to the same table throws, so this must run once per loaded
            // DataSet.
            colNew.DefaultValue = false;
            ds.Tables[0].Columns.Add(colNew);

            if (grvDatos.Columns.ColumnByFieldName("Check") == null)
            {
                GridColumn c = new GridColumn();
                c.FieldName = "Check";
                c.ColumnEdit = riCheck;
                c.Caption = AccesoMensajes.ObtenerTraduccion("Seleccionado");
                grvDatos.Columns.Add(c);
                // Width is set after the column is added to the grid; 20 pixels keeps the
                // selection column narrow.
                c.Width = 20;
            }
        }//CargarColumnaCheck

        /// <summary>
        /// Carga el sumatorio que se muestra en la parte derecha del footer de la grid
        /// </summary>
        private void CargarSumatorio()
        {
            // Counts the rows on the first column and shows the total in the footer, with an empty
            // display format. The grid must have at least one column.
            GridSummaryItem si = new GridSummaryItem(DevExpress.Data.SummaryItemType.Count, grvDatos.Columns[0].FieldName, string.Empty);
            grvDatos.Columns[0].SummaryItem.Assign(si);
            grvDatos.OptionsView.ShowFooter = true;
        }//CargarSumatorio

        /// <summary>
        /// Carga el bitmap en la tabla de logos para que cuando pongamos en nuestra notas que queremos <br />
        /// utilizar el logo se vea cual estamos utilizando y a quited de esta manera no es necesario desplegar<br />
        /// y sabes cual es el logo al que te refieres
        /// </summary>
        private void CargarBitmapLogos()
        {
            // Logo images are shown read-only, stretched vertically, with no context menu and a
            // custom height of 500.
            RepositoryItemPictureEdit ri = new RepositoryItemPictureEdit();
            ri.SizeMode = PictureSizeMode.StretchVertical;
            ri.ShowMenu = false;
            ri.ReadOnly = true;
            ri.CustomHeight = 500;
            grvDatos.Columns["Bmp"].ColumnEdit = ri;
            // Filtering and the auto-filter row are turned off for Bmp, because the cells hold
            // images rather than comparable values.
            grvDatos.Columns["Bmp"].OptionsFilter.AllowFilter = false;
            grvDatos.Columns["Bmp"].OptionsFilter.AllowAutoFilter = false;
        }//CargarBitmapLogos
        
        /// <summary>
        /// Controla que no se cree ningún registro en tablas que tendrían que tener otras tablas asociadas a<br />
        /// ellas pero no puede ser porque esas tablas no tienen un limite de filas como ahora <br />
        /// (sonidos, cuentas puert, cabez ticket, teclas usuario)
        /// </summary>
        /// <param name="sTabla"></param>
        /// <param name="dsDatos"></param>
        /// <returns></returns>
        static public bool LimiteSuperado(string sTabla, DataSet dsDatos)
        {
            try
            {
                bool limSuperado = false;
                // Returns true once the current row count has already reached the cap for the
                // table, so no further row fits. For example, dat_iva with 5 rows gives true and
                // with 4 rows gives false. Every row in Tables[0] counts, whatever its Operacion
                // value, and tables not listed here never reach a limit.
                switch (sTabla)
                {
                    case "dat_puntos_fidelidad"://puntos fidelidad
                        if (dsDatos.Tables[0].Rows.Count >= 1)
                            limSuperado = true;
                        break;
                    case "dat_divisas":
                        if (dsDatos.Tables[0].Rows.Count >= 10)
                            limSuperado = true;
                        break;
                    case "dat_clase":
                        if (dsDatos.Tables[0].Rows.Count >= 10)
                            limSuperado = true;
                        break;
                    case "dat_iva":
                        if (dsDatos.Tables[0].Rows.Count >= 5)
                            limSuperado = true;
                        break;
                    case "dat_forma_pago":
                        if (dsDatos.Tables[0].Rows.Count >= 9)
                            limSuperado = true;
                        break;
                    // Sections, store logos and temporary offers share a cap of 100 rows.
                    case "dat_seccion":
                    case "dat_logos":	//tienda
                    case "dat_ofertas_temporales":	//promocion
                        if (dsDatos.Tables[0].Rows.Count >= 100)
                            limSuperado = true;
                        break;
                    // The break sits on the same line as the assignment but runs whether or not
                    // the condition holds.
                    case "dat_pwd_balanza":
                        if (dsDatos.Tables[0].Rows.Count >= 5)
                            limSuperado = true; break;
                    case "dat_taras":
                        if (dsDatos.Tables[0].Rows.Count >= 99)
                            limSuperado = true; break;
                    case "dat_cod_barras":  //Codigos de barras 
                        // Barcode formats are capped at 21 rows, so a 21st existing row already
                        // blocks a new one.
                        if (dsDatos.Tables[0].Rows.Count >= 21)
                            limSuperado = true; break;
                    case "dat_txtextendido":
                        if (dsDatos.Tables[0].Rows.Count >= 3000)
                            limSuperado = true; break;
                    case "dat_articulo": //dat_articulo
                        if (dsDatos.Tables[0].Rows.Count >= 10000)
                            limSuperado = true; break;
                    case "dat_cliente": //dat_cliente
                        if (dsDatos.Tables[0].Rows.Count >= 50000)
                            limSuperado = true; break;
                    case "dat_elem_asociado": //dat_elem_asociado
                        if (dsDatos.Tables[0].Rows.Count >= 100000)
                            limSuperado = true; break;
                    case "dat_receta":
                        if (dsDatos.Tables[0].Rows.Count >= 50)
                            limSuperado = true; break;


                }//switch
                // False is returned for any table name without a case, including null.
                return limSuperado;
            }
            catch (Exception e)
            { throw e; }
        }//LimiteSuperado

        /// <summary>
        /// The three button helpers differ only in the control, its name string and the enabled
        /// flag they pass to Estilos.HabilitarBoton.
        /// </summary>
        private void DeshabilitarBotonBorrar()
        {
            Estilos.HabilitarBoton(btnBorrar, "btnBorrar", false);
        }//DeshabilitarBotonBorrar

        private void habilitarBotonBorrar()
        {
            Estilos.HabilitarBoton(btnBorrar, "btnBorrar", true);
        }

        private void DeshabilitarBotonModificar()
        {
            Estilos.HabilitarBoton(btnModificar, "btnModificar", false);
        }

        /// <summary>
        /// Añade efecto tachado en las filas que están marcadas para ser borradas
        /// </summary>
        /// <param name="vista"></param>
        private void AniadirEfectoTachado(DevExpress.XtraGrid.Views.Grid.GridView vista)
        {
            // Rows whose Operacion equals "B" are drawn in dark gray with strikeout across the
            // whole row.
            StyleFormatCondition condEliminando = new StyleFormatCondition();
            // The font size and existing style come from grvDatos's row font, with Strikeout
            // added, so bold rows stay bold. The vista parameter only supplies the Operacion
            // column and receives the condition.
            condEliminando.Appearance.Font = new Font("Tahoma", grvDatos.Appearance.Row.Font.SizeInPoints,
                FontStyle.Strikeout | grvDatos.Appearance.Row.Font.Style, GraphicsUnit.Point, 0);
            condEliminando.Appearance.ForeColor = Color.DarkGray;
            condEliminando.Appearance.Options.UseFont = true;
            condEliminando.Appearance.Options.UseForeColor = true;
            condEliminando.ApplyToRow = true;
            condEliminando.Column = vista.Columns["Operacion"];
            condEliminando.Condition = FormatConditionEnum.Equal;
            condEliminando.Value1 = "B";
            vista.FormatConditions.Add(condEliminando);
        }

        /// <summary>
        /// Obtiene los dataRow de las filas que están selecccionadas para aplicar los cambios
        /// a estos.
        /// </summary>
        /// <param name="filas"></param>
        private void ObtenerFilas(int[] filas)
        {
            // In the grid, negative handles belong to group rows and non-negative handles to data
            // rows. Group rows are expanded into their children, recursing through nested groups.
            foreach (int fila in filas)
            {
                if (fila < 0)
                {
                    //obtiene el número de filas hijas de cada padre
                    int hijos = grvDatos.GetChildRowCount(fila);

                    //por cada fila hija
                    for (int j = 0; j < hijos; j++)
                    {
                        //obtiene el número de fila
                        int indicefHija = grvDatos.GetChildRowHandle(fila, j);

                        // Each child handle is passed back in as a one-element array, so a child
                        // that is itself a group gets expanded the same way.
                        ObtenerFilas(new int[] { indicefHija });
                    }
                }
                else
                {
                    // Only data rows reach this point, so GetDataRow returns the underlying
                    // DataRow.
                    DataRow dr = grvDatos.GetDataRow(fila);

                    // The Contains check keeps a row from being added twice when both it and its
                    // group are selected. The list is not cleared here, so rows from earlier calls
                    // remain in it.
                    if (!arrDatosSeleccionados.Contains(dr))
                        arrDatosSeleccionados.Add(dr);
                }
            }
        } //ObtenerFilas
    }//frmDetalle
}//SolmeZo
