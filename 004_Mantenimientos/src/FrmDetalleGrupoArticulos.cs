namespace Mantenimientos
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using GarbeLor;
    using SolmeZo;
    public partial class FrmDetalleGrupoArticulos : SolmeZo.frmDetalle
    {

        /// <summary>
        /// Scale list loaded by CargarBalanzas and bound to grdBalanzas. Its first table is also
        /// copied into the Asociacion table by both detail loaders, so CargarBalanzas must run
        /// before them, as CargarDatos does.
        /// </summary>
        private System.Data.DataSet dsBalanzas;
        /// <summary>
        /// Hit information recorded by grv_MouseDown on a plain left press inside a row.
        /// grv_MouseMove starts a drag only while this is set and clears it once the drag begins,
        /// so one press yields at most one drag.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = null;
        /// <summary>
        /// Container disposed by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Scale grid: the source for dragging scales onto groups, and the drop target for taking a
        /// scale out of its group.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdBalanzas;
        private DevExpress.XtraGrid.Views.Grid.GridView grvBalanzas;
        /// <summary>
        /// List of every article or seller of the company, depending on tabla. Rows are dragged
        /// from here onto groups, and member rows dragged back onto it are removed from their
        /// group.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdGrupo;
        private DevExpress.XtraGrid.Views.Grid.GridView grvGrupo;
        /// <summary>
        /// Id of the group (IdGrupo, IdTabla or the scale's group column) under the pointer during
        /// a drag; int.MinValue means there is no valid target. grdGrupo_DragOver sets it to 0 only
        /// as a marker that a removal drop is allowed. The drop and leave handlers reset it, and
        /// grv_CustomDrawCell tints the focused master row while it holds any other value.
        /// </summary>
        private int grupoDragOver = int.MinValue;

        #region Constructor
        public FrmDetalleGrupoArticulos(string sql, string nombreTabla, string ventana)
            : base(sql, nombreTabla, ventana)
        {
            InitializeComponent();

            // The copy button is hidden on this screen.
            this.btnCopiar.Visible = false;
            // grdDatos is narrowed so it ends 10 pixels left of grdBalanzas. For example, with
            // grdBalanzas at x = 363 and grdDatos at x = 12, the width becomes 363 - 12 - 10 =
            // 341.
            this.grdDatos.Width = this.grdBalanzas.Left - this.grdDatos.Left - 10;
            this.grvDatos.OptionsView.EnableAppearanceEvenRow = true;
            this.grvDatos.OptionsView.EnableAppearanceOddRow = true;
            // Alternating row colours for the master group grid; they only show because the
            // even/odd appearance options were switched on just above.
            this.grvDatos.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(0xCA, 0xCA, 0xFF);
            this.grvDatos.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(0xAC, 0xAC, 0xFF);
        }
        #endregion

        #region CargarDatos
        /// <summary>
        /// Carga las columnas de cada grid y los datos de las tablas para la Vista Detalle de Grupos de Articulos o de Teclas de Vendedores
        /// </summary>
        public override void CargarDatos()
        {
            // Scales are loaded first because CargarArticulosPorBalanza and
            // CargarVendedoresPorBalanza copy dsBalanzas into the Asociacion table.
            this.CargarBalanzas();

            this.grvDatos.OptionsView.ShowAutoFilterRow = false;
            this.grvDatos.OptionsView.ShowViewCaption = true;
            // The caption follows the mode. A tabla other than the two handled here gets no
            // caption and, further down, no detail levels.
            if (this.tabla == "dat_grupo_articulos")
            {
                this.grvDatos.ViewCaption = GarbeLor.AccesoMensajes.ObtenerTraduccion("ArticulosPorBalanza");
            }
            else if (this.tabla == "dat_tabla_teclas_vendedor")
            {
                this.grvDatos.ViewCaption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tabla_teclas_vendedor_Titulo");
            }
            // Master-detail mode lets each group row open tabs for its members and its scales.
            // SmartDetailExpand with CheckAllDetails shows the expand button only for rows that
            // have detail data, and printing expands every detail.
            this.grvDatos.OptionsDetail.EnableMasterViewMode = true;
            this.grvDatos.OptionsDetail.ShowDetailTabs = true;
            this.grvDatos.OptionsDetail.SmartDetailExpand = true;
            this.grvDatos.OptionsDetail.SmartDetailExpandButtonMode = DevExpress.XtraGrid.Views.Grid.DetailExpandButtonMode.CheckAllDetails;
            this.grvDatos.OptionsPrint.PrintDetails = true;
            // Group rows use an 11-point bold font on screen and in print, keeping the current
            // font family.
            this.grvDatos.Appearance.Row.Font = new System.Drawing.Font(this.grvDatos.Appearance.Row.Font.FontFamily, 11, System.Drawing.FontStyle.Bold);
            this.grvDatos.AppearancePrint.Row.Font = new System.Drawing.Font(this.grvDatos.AppearancePrint.Row.Font.FontFamily, 11, System.Drawing.FontStyle.Bold);
            this.grvDatos.OptionsPrint.ExpandAllDetails = true;
            this.grvDatos.OptionsPrint.UsePrintStyles = false;
            this.grvDatos.OptionsSelection.EnableAppearanceFocusedRow = false;

            // Without ModificarAsociaciones no grid accepts drops, so no add or remove method can
            // run. With it, grdDatos gets its drag handlers here, while grdBalanzas and grdGrupo
            // have theirs wired in InitializeComponent.
            if (!GarbeLor.Globales.UsuarioActual.ModificarAsociaciones)
            {
                this.grdDatos.AllowDrop = false;
                this.grdBalanzas.AllowDrop = false;
                this.grdGrupo.AllowDrop = false;

            }
            else
            {
                this.grdDatos.AllowDrop = true;
                this.grdDatos.DragOver += new System.Windows.Forms.DragEventHandler(this.grdDatos_DragOver);
                this.grdDatos.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdDatos_DragDrop);
                this.grdDatos.DragLeave += new System.EventHandler(this.grdDatos_DragLeave);
                // Custom drawing of grvDatos tints the focused group while a drag target exists.
                this.grvDatos.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(grv_CustomDrawCell);
            }

           

            // Runs the constructor's query for the groups. The first table is renamed to tabla so
            // that the relations built by the loaders, and the TableName checks in the style
            // handlers, find it.
            System.Data.DataSet dsDatos = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
            dsDatos.Tables[0].TableName = this.tabla;
            // Adapter over the same query, sharing the base commandBuilder; it is handed to the
            // child edit form in LlamarFormularioHijo.
            this.da = GarbeLor.AccesoDatosGenerico.CreateDataAdapter(sql, GarbeLor.AccesoDatosGenerico.Connection, this.commandBuilder);

            // The loaders add table 1 (members), table 2 (Asociacion) and, in article mode, table
            // 3 (dat_tienda), together with their relations. This has to happen before the DataSet
            // is bound below, so the grid sees the relations when it builds its levels.
            if (this.tabla == "dat_grupo_articulos")
            {
                CargarArticulosPorBalanza(dsDatos);


            }
            else if (this.tabla == "dat_tabla_teclas_vendedor")
            {
                CargarVendedoresPorBalanza(dsDatos);
            }

            // The detail loaders translate their own column copies; this call translates
            // grvBalanzas itself.
            GarbeLor.AccesoMensajes.TraducirColumnasGridDevExpress(this.grvBalanzas, "dat_balanza");

            // Binding after the relations exist lets grdDatos show the detail tabs whose
            // RelationName matches the translated relation names.
            this.grdDatos.DataSource = dsDatos;
            this.grdDatos.DataMember = dsDatos.Tables[0].TableName;

            // Calls the focused-row handler once by hand, with int.MinValue as the previous
            // handle, so the row focused after binding is processed as if focus had just moved to
            // it.
            this.grvDatos_FocusedRowChanged(this.grvDatos, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(int.MinValue, this.grvDatos.FocusedRowHandle));
            // The section check below reads section names from dtSecciones inside the
            // SeccionesNoBalanza methods, so that table has to be filled before it runs.
            CargarTablasSecundarias();

            // Only article groups are checked at load: every group is compared against its scales.
            // Each distinct "store - scale - IP ; section not linked: name" line is appended to
            // one message. For example, two missing links give the title text followed by two
            // indented lines.
            if (this.tabla == "dat_grupo_articulos")
            {
                List<string> strMsgErroresSeccionesBalanza = ComprobarSeccionesBalanzaPorGrupo(dsDatos);
                if (strMsgErroresSeccionesBalanza.Count > 0)
                {
                    string strMensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("SeccionBalanzaNoValida");
                    foreach (string msg in strMsgErroresSeccionesBalanza)
                    {
                        strMensaje += "\n "+msg;
                    }
                    GarbeLor.CustomMessageBox.Show(strMensaje, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // Each time a master row opens a detail, grvDatos_MasterRowExpanded expands all groups
            // inside it, so the scales grouped by store appear open.
            this.grvDatos.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(grvDatos_MasterRowExpanded);

        }

        /// <summary>
        /// Builds the article-mode detail levels: the article members of each group, the scales
        /// assigned to each group, a per-scale table of store price decimals and currency, and the
        /// full article list for grdGrupo. It also adds the tick columns that decide which member
        /// prices and direct keys can be edited.
        /// </summary>
        private void CargarArticulosPorBalanza(DataSet dsDatos)
        {
          
            // Display format for amounts, built from the configured number of amount decimals. It
            // is applied below to the price column of both grvGrupo and the member detail.
            string strFormatoImporte = null;
            SolmeZo.FuncionesComunes.DefineFormato(out strFormatoImporte, Formato.Estilos.ObtenerDecimalesImporte());

            // Members of every group of the current company, with the article's description and
            // section. A row is kept when Modificado is 0, or when Modificado is 1 and Operacion
            // is not 'B', so rows marked for deletion but not yet sent are hidden. Rows come out
            // in IdArticulo order, not grouped by section.
            string strSql = "select dat_articulo_grupos.*, dat_articulo.Descripcion, dat_articulo.IdSeccion from dat_articulo_grupos " +
                "inner join dat_articulo ON dat_articulo_grupos.IdEmpresa=dat_articulo.IdEmpresa AND dat_articulo_grupos.IdArticulo=dat_articulo.IdArticulo " +
                "where dat_articulo_grupos.IdEmpresa = " + GarbeLor.Globales.IdEmpresa +
                " and (dat_articulo_grupos.Modificado = 0 or (dat_articulo_grupos.Modificado = 1 and dat_articulo_grupos.Operacion <> 'B'))" +
                " order by IdArticulo";


            DataTable dtResultado = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSql).Tables[0];
            dtResultado.TableName = "dat_articulo_grupos";
            dsDatos.Tables.Add(dtResultado.Copy());
            // Added as Tables[1] and related to the groups by IdGrupo. Passing false creates no
            // constraints, so members whose group is missing from Tables[0] load without error.
            // The relation carries translated text that GridNode.RelationName below must repeat
            // exactly.
            dsDatos.Relations.Add(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo")
              , dsDatos.Tables[0].Columns["IdGrupo"],
              dsDatos.Tables[1].Columns["IdGrupo"], false);


            // CrearVista returns a read-only, multi-select view with drag support.
            // ColumnasEditables, at the end of this method, reopens only the price, key and tick
            // columns for editing.
            DevExpress.XtraGrid.Views.Grid.GridView gridViewDetalle = CrearVista("grvDetalle");

            // Members take grvGrupo's colours. The handlers below style selected rows and the
            // direct-key cell, validate and save edits, block editing of unticked values, draw the
            // header tick boxes and toggle a whole tick column on a header click.
            gridViewDetalle.Appearance.Assign(this.grvGrupo.Appearance);
            gridViewDetalle.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(base.grvDatos_RowStyle);
            gridViewDetalle.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grvDatos_RowCellStyle);
            gridViewDetalle.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(grv_CustomDrawCell);
            gridViewDetalle.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(grvArticulosGrupos_ValidatingEditor);
            gridViewDetalle.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(grvArticulosGrupos_CellValueChanged);
            gridViewDetalle.ShowingEditor += new CancelEventHandler(grvArticulosGrupos_ShowingEditor);
            gridViewDetalle.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(grvArticulosGrupos_CustomDrawColumnHeader);
            gridViewDetalle.MouseDown += new MouseEventHandler(grvArticulosGrupos_MouseDown);
            
            // The level node links the member view to the relation by name; it is added to both
            // ViewCollection and LevelTree for grdDatos to use it.
            DevExpress.XtraGrid.GridLevelNode GridNode = new DevExpress.XtraGrid.GridLevelNode();

            GridNode.RelationName = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo");
            GridNode.LevelTemplate = gridViewDetalle;
           
            this.grdDatos.ViewCollection.Add(gridViewDetalle);
            this.grdDatos.LevelTree.Nodes.Add(GridNode);

            // Asociacion is a copy of the scale list related through IdGrupoArticulos. Each group
            // therefore shows the scales currently assigned to it, and a scale with no group shows
            // under none. The Aniadir and Quitar scale methods keep this copy in step with the
            // database.
            DataTable tabla_asoc_aux = dsBalanzas.Tables[0].Copy();
            tabla_asoc_aux.TableName = "Asociacion";

            dsDatos.Tables.Add(tabla_asoc_aux.Copy()); // creamos relación con Balanzas
            dsDatos.Relations.Add(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo")
              , dsDatos.Tables[0].Columns["IdGrupo"],
              dsDatos.Tables[2].Columns["IdGrupoArticulos"], false);

            // Scale detail view, named grvAsociacion in Datos. grdBalanzas_DragOver only accepts
            // rows dragged from it, and grdDatos_DragDrop treats them like rows from grvBalanzas.
            DevExpress.XtraGrid.Views.Grid.GridView gridViewDetalle_Asoc = CrearVista("grvAsociacion");

            gridViewDetalle_Asoc.Appearance.Assign(this.grvBalanzas.Appearance);

            // Each grvBalanzas column is copied into a new column of the scale tab. The copy keeps
            // field name, order, visibility and the store grouping (FieldNameSortGroup and
            // GroupIndex) set by CargarCamposBalanzas, so the scale tab is grouped by store too.
            foreach (DevExpress.XtraGrid.Columns.GridColumn GC in this.grvBalanzas.Columns)
            {
                DevExpress.XtraGrid.Columns.GridColumn gcTemp = new DevExpress.XtraGrid.Columns.GridColumn();
                gcTemp.Name = GC.Name;
                gcTemp.FieldName = GC.FieldName;
                gcTemp.VisibleIndex = GC.VisibleIndex;
                gcTemp.Visible = GC.Visible;
                gcTemp.OptionsColumn.ShowInCustomizationForm = GC.OptionsColumn.ShowInCustomizationForm;
                gcTemp.FieldNameSortGroup = GC.FieldNameSortGroup;
                gcTemp.GroupIndex = GC.GroupIndex;
                gridViewDetalle_Asoc.Columns.Add(gcTemp);
            }



            GarbeLor.AccesoMensajes.TraducirColumnasGridDevExpress(gridViewDetalle_Asoc, "dat_balanza");

            DevExpress.XtraGrid.GridLevelNode grvBalanza = new DevExpress.XtraGrid.GridLevelNode();
            grvBalanza.RelationName = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo");
            grvBalanza.LevelTemplate = gridViewDetalle_Asoc;
          
            this.grdDatos.ViewCollection.Add(gridViewDetalle_Asoc);
            this.grdDatos.LevelTree.Nodes.Add(grvBalanza);

            // One row per scale of the company, with its store's price decimals and currency and
            // the scale's group. Stored as dat_tienda, it tells AniadirBalanzasAGrupoArticulos
            // which decimals a group's scales already use, and tells the section checks which
            // scales belong to a group.
            strSql = "Select t.IdTienda, t.IdEmpresa, t.DecimalesPrecio, t.Moneda, b.IdBalanza, b.IdGrupoArticulos from dat_tienda t inner join dat_balanza b on b.IdTienda=t.IdTienda where t.IdEmpresa = " + GarbeLor.Globales.IdEmpresa
                + " and b.Operacion <> 'b'";

            DataSet dsTiendas = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSql);

            dsTiendas.Tables[0].TableName = "dat_tienda";

            dsDatos.Tables.Add(dsTiendas.Tables["dat_tienda"].Copy());

            // All articles of the company, bound straight to grdGrupo as the drag source list.
            strSql = "select * from dat_articulo where idempresa=" + GarbeLor.Globales.IdEmpresa;
            DataSet dsGrupo = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSql);
            dsGrupo.Tables[0].TableName = "dat_articulo";
            this.grdGrupo.DataSource = dsGrupo.Tables["dat_articulo"];

            this.grvGrupo.ViewCaption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo");

            // Captions are translated before the loop below, so the member view copies the
            // translated captions.
            MostrarOcultarColumnasGridArticulos(this.grvGrupo);
            GarbeLor.AccesoMensajes.TraducirColumnasGridDevExpress(this.grvGrupo, "dat_articulo");

            // Copies the five member fields from grvGrupo. Price and direct key each get a
            // companion "<field>_Marcado" tick column, 20 pixels wide and unsortable. Its 1 or 0
            // decides whether that value can be edited in ShowingEditor, and where focus goes
            // after an edit.
            foreach (DevExpress.XtraGrid.Columns.GridColumn GC in this.grvGrupo.Columns)
            {
                if (GC.FieldName == "Descripcion" || GC.FieldName == "IdArticulo" || GC.FieldName == "PrecioConIVA" || GC.FieldName == "TeclaDirecta" || GC.FieldName == "IdSeccion")
                {
                    DevExpress.XtraGrid.Columns.GridColumn gcTemp = new DevExpress.XtraGrid.Columns.GridColumn();
                    gcTemp.Name = GC.Name;
                    gcTemp.FieldName = GC.FieldName;
                    gcTemp.Caption = GC.Caption;
                    gcTemp.Visible = GC.Visible;
                    gcTemp.OptionsColumn.ShowInCustomizationForm = GC.OptionsColumn.ShowInCustomizationForm;
                    gridViewDetalle.Columns.Add(gcTemp);

                    if (GC.FieldName == "PrecioConIVA" || GC.FieldName == "TeclaDirecta")
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gcTemp2 = new DevExpress.XtraGrid.Columns.GridColumn();
                        gcTemp2.Name = GC.FieldName + "_Marcado";
                        gcTemp2.FieldName = GC.FieldName + "_Marcado";
                        gcTemp2.Caption = " ";
                        gcTemp2.Visible = true;
                        gcTemp2.Width = 20;
                        gcTemp2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                        gridViewDetalle.Columns.Add(gcTemp2);

                        // Price cells in both grids show the amount format. ShowingEditor later
                        // reuses the member column's format string as the edit mask.
                        if (GC.FieldName == "PrecioConIVA")
                        {
                            //añado la mascara para personalizar los decimales en los grid.
                            ((DevExpress.XtraGrid.Columns.GridColumn)gcTemp).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            ((DevExpress.XtraGrid.Columns.GridColumn)gcTemp).DisplayFormat.FormatString = strFormatoImporte;

                            ((DevExpress.XtraGrid.Columns.GridColumn)GC).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            ((DevExpress.XtraGrid.Columns.GridColumn)GC).DisplayFormat.FormatString = strFormatoImporte;
                        }
                    }

                }
            }

            // Final member column order: article, description, section, price tick, price, key
            // tick, key.
            gridViewDetalle.Columns["IdArticulo"].VisibleIndex = 1;
            gridViewDetalle.Columns["Descripcion"].VisibleIndex = 2;
            gridViewDetalle.Columns["IdSeccion"].VisibleIndex = 3;
            gridViewDetalle.Columns["PrecioConIVA_Marcado"].VisibleIndex = 4;
            gridViewDetalle.Columns["PrecioConIVA"].VisibleIndex = 5;
            gridViewDetalle.Columns["TeclaDirecta_Marcado"].VisibleIndex = 6;
            gridViewDetalle.Columns["TeclaDirecta"].VisibleIndex = 7;


            // Runs last because it walks the columns just added to decide which stay editable.
            this.ColumnasEditables(gridViewDetalle);
        }

        /// <summary>
        /// Seller-mode counterpart of CargarArticulosPorBalanza. Members are sellers keyed by
        /// IdTabla, and the scale relation uses IdTablaTeclaVendedor. There is no dat_tienda table
        /// and there are no tick columns; only MemoriaSerieL is editable.
        /// </summary>
        private void CargarVendedoresPorBalanza(DataSet dsDatos)
        {
            // Seller members of every key table, with the seller's name and group, skipping rows
            // marked for deletion but not yet sent, in IdVendedor order.
            string strSql = "select dat_vendedor_tabla_teclas.*, dat_vendedor.Nombre, dat_vendedor.IdGrupo from dat_vendedor_tabla_teclas " +
                "inner join dat_vendedor ON dat_vendedor_tabla_teclas.IdEmpresa=dat_vendedor.IdEmpresa AND dat_vendedor_tabla_teclas.IdVendedor=dat_vendedor.IdVendedor " +
                "where dat_vendedor_tabla_teclas.IdEmpresa = " + GarbeLor.Globales.IdEmpresa +
                " and (dat_vendedor_tabla_teclas.Modificado = 0 or (dat_vendedor_tabla_teclas.Modificado = 1 and dat_vendedor_tabla_teclas.Operacion <> 'B'))" +
                " order by IdVendedor";


            DataTable dtResultado = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSql).Tables[0];

            dtResultado.TableName = "dat_vendedor_tabla_teclas";

            dsDatos.Tables.Add(dtResultado.Copy());
            // Relation from each key table to its sellers on IdTabla, created without constraints.
            dsDatos.Relations.Add(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_vendedor_Titulo"), dsDatos.Tables[0].Columns["IdTabla"], dsDatos.Tables[1].Columns["IdTabla"], false);



            DevExpress.XtraGrid.Views.Grid.GridView gridViewDetalle = CrearVista("grvDetalle");

            gridViewDetalle.Appearance.Assign(this.grvGrupo.Appearance);
            gridViewDetalle.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(base.grvDatos_RowStyle);
            gridViewDetalle.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(grv_CustomDrawCell);
            // Only CellValueChanged is wired, so seller edits get no validation and no editor
            // gating.
            gridViewDetalle.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(grvVendedoresGrupos_CellValueChanged);

            DevExpress.XtraGrid.GridLevelNode GridNode = new DevExpress.XtraGrid.GridLevelNode();

            GridNode.RelationName = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_vendedor_Titulo");
            GridNode.LevelTemplate = gridViewDetalle;
          
            this.grdDatos.ViewCollection.Add(gridViewDetalle);
            this.grdDatos.LevelTree.Nodes.Add(GridNode);

            // Same scale copy as in article mode, here related through IdTablaTeclaVendedor.
            DataTable tabla_asoc_aux = dsBalanzas.Tables[0].Copy();
            tabla_asoc_aux.TableName = "Asociacion";
            
            dsDatos.Tables.Add(tabla_asoc_aux.Copy()); // creamos relación con Balanzas
            dsDatos.Relations.Add(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo")
              , dsDatos.Tables[0].Columns["IdTabla"],
              dsDatos.Tables[2].Columns["IdTablaTeclaVendedor"], false);

            DevExpress.XtraGrid.Views.Grid.GridView gridViewDetalle_Asoc = CrearVista("grvAsociacion");
            
            gridViewDetalle_Asoc.Appearance.Assign(this.grvBalanzas.Appearance);

            foreach (DevExpress.XtraGrid.Columns.GridColumn GC in this.grvBalanzas.Columns)
            {
                DevExpress.XtraGrid.Columns.GridColumn gcTemp = new DevExpress.XtraGrid.Columns.GridColumn();
                gcTemp.Name = GC.Name;
                gcTemp.FieldName = GC.FieldName;
                gcTemp.VisibleIndex = GC.VisibleIndex;
                gcTemp.Visible = GC.Visible;
                gcTemp.OptionsColumn.ShowInCustomizationForm = GC.OptionsColumn.ShowInCustomizationForm;
                
                gcTemp.FieldNameSortGroup = GC.FieldNameSortGroup;
                gcTemp.GroupIndex = GC.GroupIndex;
                gridViewDetalle_Asoc.Columns.Add(gcTemp);
            }


            GarbeLor.AccesoMensajes.TraducirColumnasGridDevExpress(gridViewDetalle_Asoc, "dat_balanza");

            DevExpress.XtraGrid.GridLevelNode grvBalanza = new DevExpress.XtraGrid.GridLevelNode();
            grvBalanza.RelationName = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo");
            grvBalanza.LevelTemplate = gridViewDetalle_Asoc;
            
            this.grdDatos.ViewCollection.Add(gridViewDetalle_Asoc);
            this.grdDatos.LevelTree.Nodes.Add(grvBalanza);



            // All sellers of the company, bound to grdGrupo as the drag source list.
            strSql = "select * from dat_vendedor where idempresa=" + GarbeLor.Globales.IdEmpresa;
            DataSet dsGrupo = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSql);
            dsGrupo.Tables[0].TableName = "dat_vendedor";
            this.grdGrupo.DataSource = dsGrupo.Tables["dat_vendedor"];


            this.grvGrupo.ViewCaption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_vendedor_Titulo");

            MostrarOcultarColumnasGridVendedores(this.grvGrupo);
            GarbeLor.AccesoMensajes.TraducirColumnasGridDevExpress(this.grvGrupo, "dat_vendedor");

            foreach (DevExpress.XtraGrid.Columns.GridColumn GC in this.grvGrupo.Columns)
            {
                
                // Copies four seller fields into the member view; no tick columns are added in
                // this mode.
                if (GC.FieldName == "Nombre" || GC.FieldName == "IdVendedor" || GC.FieldName == "MemoriaSerieL"  || GC.FieldName == "IdGrupo")
                {
                    DevExpress.XtraGrid.Columns.GridColumn gcTemp = new DevExpress.XtraGrid.Columns.GridColumn();
                    gcTemp.Name = GC.Name;
                    gcTemp.FieldName = GC.FieldName;
                    gcTemp.Caption = GC.Caption;
                    gcTemp.Visible = GC.Visible;
                    gcTemp.OptionsColumn.ShowInCustomizationForm = GC.OptionsColumn.ShowInCustomizationForm;
                    gridViewDetalle.Columns.Add(gcTemp);

                }
            }

            gridViewDetalle.Columns["IdVendedor"].VisibleIndex = 1;
            gridViewDetalle.Columns["Nombre"].VisibleIndex = 2;
            gridViewDetalle.Columns["IdGrupo"].VisibleIndex = 3;
            gridViewDetalle.Columns["MemoriaSerieL"].VisibleIndex = 4;
            // ColumnasEditables keys its choices on tabla, so in this mode it leaves only
            // MemoriaSerieL editable.
            this.ColumnasEditables(gridViewDetalle);
        }

        private void CargarBalanzas()
        {
            // Loads the scale list into dsBalanzas, binds it to grdBalanzas, then sets up its
            // columns.
            this.grvBalanzas.ViewCaption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo");

            // LEFT JOIN debido a que pero a veces no existen para puesto de TPV
            string sentSql = "select t.nombre as NombreTienda, a.*, b.Modelo, b.Descripcion, t.DecimalesPrecio from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas b on (a.BalanzaTradicional = b.IdModeloBalanza) " +
                            "where a.IdEmpresa = " + Globales.IdEmpresa +
                            " and (a.Modificado = 0 or (a.Modificado = 1 and a.Operacion <> 'B')) and (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B'))";
            //Si no existe la licencia, sólo se mostrarán las balanzas de la primera tienda.
            if (!GarbeLor.FuncionesGenerales.EstadoLicencia("LANLAREL_MTT", false))
            {
                // The subquery picks the lowest IdTienda. For stores 3, 5 and 9, only the scales
                // of store 3 are listed.
                sentSql += " and (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
            }
            // Runs the assembled query. It returns the company's scales with their store name and
            // price decimals and, through the left join, their model data. Scales or stores with
            // Modificado 1 and Operacion 'B' are left out.
            this.dsBalanzas = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sentSql);
            this.grdBalanzas.DataSource = this.dsBalanzas;
            this.grdBalanzas.DataMember = this.dsBalanzas.Tables[0].TableName;
            // Column setup needs the bound columns, so it runs after DataSource and DataMember are
            // set.
            this.CargarCamposBalanzas();
        }
        #endregion

        #region CargarCamposBalanzas
        /// <summary>
        /// Hides every scale column and removes it from the customization form. It then shows
        /// address, IP, name and model description, grouped by store name; FieldNameSortGroup makes
        /// the store groups sort by IdTienda rather than by name.
        /// </summary>
        private void CargarCamposBalanzas()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in this.grvBalanzas.Columns)
            {
                gc.Visible = false;
                gc.OptionsColumn.ShowInCustomizationForm = false;
            }

            this.grvBalanzas.Columns["NombreTienda"].OptionsColumn.ShowInCustomizationForm = true;
            this.grvBalanzas.Columns["NombreTienda"].Visible = true;
            this.grvBalanzas.Columns["NombreTienda"].FieldNameSortGroup = "IdTienda";
            this.grvBalanzas.Columns["NombreTienda"].GroupIndex = 0;

       
            this.grvBalanzas.Columns["DireccionLogica"].OptionsColumn.ShowInCustomizationForm = true;
            this.grvBalanzas.Columns["DireccionLogica"].Visible = true;

            this.grvBalanzas.Columns["Dir_IP"].OptionsColumn.ShowInCustomizationForm = true;
            this.grvBalanzas.Columns["Dir_IP"].Visible = true;

            this.grvBalanzas.Columns["Nombre"].OptionsColumn.ShowInCustomizationForm = true;
            this.grvBalanzas.Columns["Nombre"].Visible = true;

            this.grvBalanzas.Columns["Descripcion"].OptionsColumn.ShowInCustomizationForm = true;
            this.grvBalanzas.Columns["Descripcion"].Visible = true;

            this.grvBalanzas.Columns["DireccionLogica"].VisibleIndex = 0;
            this.grvBalanzas.Columns["Dir_IP"].VisibleIndex = 1;
            this.grvBalanzas.Columns["Nombre"].VisibleIndex = 2;
            this.grvBalanzas.Columns["Descripcion"].VisibleIndex = 3;

            this.grvBalanzas.Columns["IdBalanza"].Width = 15;

            // These three stay hidden, but the user can show them from the customization form.
            this.grvBalanzas.Columns["PuertoEnvio_Tx"].OptionsColumn.ShowInCustomizationForm = true;
            this.grvBalanzas.Columns["PuertoRecepcion_Rx"].OptionsColumn.ShowInCustomizationForm = true;
            this.grvBalanzas.Columns["TipoDisplay"].OptionsColumn.ShowInCustomizationForm = true;

            // Groups are expanded so every scale is visible straight away.
            this.grvBalanzas.ExpandAllGroups();

            // The custom draw handler turns the numeric TipoDisplay value into text.
            this.grvBalanzas.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(grv_CustomDrawCell);
        }
        #endregion

        #region MostrarOcultarColumnasGridArticulos
        /// <summary>
        /// Metodo que oculta las columnas del grid de articulos para que solo se vean las importantes
        /// </summary>
        /// <param name="grv"></param>
        private void MostrarOcultarColumnasGridArticulos(DevExpress.XtraGrid.Views.Grid.GridView grv)
        {
            // Every column is hidden first, so only the six listed below show, in this order.
            foreach (object oGC in grv.Columns)
            {
                ((DevExpress.XtraGrid.Columns.GridColumn)oGC).Visible = false;
            }

            grv.Columns["IdArticulo"].Visible = true;
            grv.Columns["Descripcion"].Visible = true;
            grv.Columns["TeclaDirecta"].Visible = true;
            grv.Columns["IdTipo"].Visible = true;
            grv.Columns["PrecioConIVA"].Visible = true;
            grv.Columns["IdSeccion"].Visible = true;
            

            grv.Columns["IdArticulo"].VisibleIndex = 0;
            grv.Columns["Descripcion"].VisibleIndex = 1;
            grv.Columns["TeclaDirecta"].VisibleIndex = 2;
            grv.Columns["IdTipo"].VisibleIndex = 3;
            grv.Columns["PrecioConIVA"].VisibleIndex = 4;
            grv.Columns["IdSeccion"].VisibleIndex = 5;
            grv.Columns["IdArticulo"].Width = 55;

            // These columns are also dropped from the customization form, so the user cannot bring
            // them back.
            grv.Columns["DiaSemanaOferta"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["IdFamilia"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["IdSubFamilia"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["FechaCaducidadActivada"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["FechaEnvasadoActivada"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["FechaExtraActivada"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["LogoPantalla"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["ModificadoEAN"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["ModificadoTextoG"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["ModificadoTextos"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["ModificadoNutricionales"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["FechaEnvasado"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["DiasEnvasado"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["HorasEnvasado"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["IdEtiqueta"].OptionsColumn.ShowInCustomizationForm = false;

            grv.Columns["IdEmpresa"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Modificado"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Operacion"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Usuario"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["TimeStamp"].OptionsColumn.ShowInCustomizationForm = false;
        }
        #endregion

        #region MostrarOcultarColumnasGridVendedores
        /// <summary>
        /// Metodo que oculta las columnas del grid de vendedores para que solo se vean las importantes
        /// </summary>
        /// <param name="grv"></param>
        private void MostrarOcultarColumnasGridVendedores(DevExpress.XtraGrid.Views.Grid.GridView grv)
        {
            // Hides all columns, then shows seller id, name, MemoriaSerieL and group, in that
            // order.
            foreach (object oGC in grv.Columns)
            {
                ((DevExpress.XtraGrid.Columns.GridColumn)oGC).Visible = false;
            }

            grv.Columns["IdVendedor"].Visible = true;
            grv.Columns["Nombre"].Visible = true;
            grv.Columns["MemoriaSerieL"].Visible = true;
            grv.Columns["IdGrupo"].Visible = true;
       
            grv.Columns["IdVendedor"].VisibleIndex = 0;
            grv.Columns["Nombre"].VisibleIndex = 1;
            grv.Columns["MemoriaSerieL"].VisibleIndex = 2;
            grv.Columns["IdGrupo"].VisibleIndex = 3;
            grv.Columns["IdVendedor"].Width = 55;
           
            // Technical columns are kept out of the customization form.
            grv.Columns["IdEmpresa"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Modificado"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Operacion"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Usuario"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["TimeStamp"].OptionsColumn.ShowInCustomizationForm = false;
        }
        #endregion

        #region CrearVista
        private DevExpress.XtraGrid.Views.Grid.GridView CrearVista(string nombre)
        {
            // Creates a detail view template: not editable, multi-select, zebra rows, and no group
            // panel, footer menu or group menu.
            DevExpress.XtraGrid.Views.Grid.GridView gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView.Name = nombre;
         
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsView.EnableAppearanceEvenRow = true; /* Color en filas alternas, ie se ve  como un cebra*/
            gridView.OptionsView.EnableAppearanceOddRow = true;

            // Users without ModificarAsociaciones get the view's ReadOnly option set by name, so
            // the columns that ColumnasEditables enables later still cannot change values.
            if (!GarbeLor.Globales.UsuarioActual.ModificarAsociaciones)
                DevExpress.Utils.SetOptions.SetOptionValueByString("ReadOnly", gridView.OptionsBehavior, true);

            // These two handlers make the rows of every detail view draggable.
            gridView.MouseMove += new MouseEventHandler(this.grv_MouseMove);
            gridView.MouseDown += new MouseEventHandler(this.grv_MouseDown);

            return gridView;
        }
        #endregion

        #region ColumnasEditables
        /// <summary>
        /// Turns editing on for the whole view, then goes through each column. It either installs
        /// an editor (price, direct key, MemoriaSerieL, tick columns) or sets AllowEdit to false.
        /// Price and key editors are only set in article mode, MemoriaSerieL only in seller mode.
        /// </summary>
        private void ColumnasEditables(DevExpress.XtraGrid.Views.Grid.GridView grv)
        {

            grv.OptionsBehavior.Editable = true;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grv.Columns)
            {
                if ((this.tabla == "dat_grupo_articulos") && (col.FieldName == "PrecioConIVA"))
                {
                    col.AppearanceCell.BackColor = Color.White;
                    col.AppearanceCell.ForeColor = Color.Black;

                    // Calculator editor for prices. Without ModificarPrecios, the price column is
                    // passed to Aplicar_Permisos_Columna_Control with the flags true and false.
                    DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit rButtonEditPrecios = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
                    rButtonEditPrecios.EditMask = FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.Imagenes);
                    col.ColumnEdit = rButtonEditPrecios;

                    if (col.FieldName == "PrecioConIVA" && !GarbeLor.Globales.UsuarioActual.ModificarPrecios)
                    {
                        GarbeLor.Globales.UsuarioActual.Aplicar_Permisos_Columna_Control(this, grv.Columns["PrecioConIVA"], true, false);
                    }


                }
                else if ((this.tabla == "dat_grupo_articulos") && (col.FieldName == "TeclaDirecta"))
                {
                    col.AppearanceCell.BackColor = Color.White;
                    col.AppearanceCell.ForeColor = Color.Black;

                    // Spin editor with a numeric mask; the mask also formats the displayed value.
                    DevExpress.XtraEditors.Repository.RepositoryItemBaseSpinEdit rButtonEditTeclaDirecte = new DevExpress.XtraEditors.Repository.RepositoryItemBaseSpinEdit();
                    rButtonEditTeclaDirecte.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    rButtonEditTeclaDirecte.Mask.EditMask = FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.Importe);
                    rButtonEditTeclaDirecte.Mask.UseMaskAsDisplayFormat = true;
                    col.ColumnEdit = rButtonEditTeclaDirecte;
                }
                else if ((this.tabla == "dat_tabla_teclas_vendedor") && (col.FieldName == "MemoriaSerieL"))
                {
                    col.AppearanceCell.BackColor = Color.White;
                    col.AppearanceCell.ForeColor = Color.Black;
                    // Calculator editor for the seller memory value, masked with the Letras mask.
                    DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit rButtonEditMemoriaOperadorL = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
                    rButtonEditMemoriaOperadorL.EditMask = FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.Letras);
                    col.ColumnEdit = rButtonEditMemoriaOperadorL;
                }
                else if (col.FieldName.Contains("_Marcado"))
                {
                    // Tick columns edit integer 1 and 0, matching the string comparisons with "1"
                    // and "0" in GetNumeroRowsSeleccionado, ShowingEditor and the header toggle.
                    // Each change is pushed to the row at once by repository_EditValueChanged.
                    col.AppearanceCell.BackColor = Color.White;
                    DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                    repositoryCheck.ValueChecked =1;
                    repositoryCheck.ValueUnchecked =0;
                    repositoryCheck.EditValueChanged += new EventHandler(repository_EditValueChanged);
                    col.ColumnEdit = repositoryCheck;

                    // The price tick follows ModificarPrecios; any other tick column follows
                    // ModificarAsociaciones.
                    if (col.FieldName == "PrecioConIVA_Marcado" && !GarbeLor.Globales.UsuarioActual.ModificarPrecios)
                    {
                        GarbeLor.Globales.UsuarioActual.Aplicar_Permisos_Columna_Control(this, grv.Columns["PrecioConIVA_Marcado"], true, false);
                    }
                    else if (!GarbeLor.Globales.UsuarioActual.ModificarAsociaciones)
                    {
                        GarbeLor.Globales.UsuarioActual.Aplicar_Permisos_Columna_Control(this, grv.Columns[col.FieldName], true, false);
                    }
                }
                else
                {
                    // Every other column, ids and names included, stays read-only.
                    col.OptionsColumn.AllowEdit = false;
                }
            }
        }
        #endregion


        /// <summary>
        /// Writes a tick box's new value into the focused cell of whichever view has focus in
        /// grdDatos (the member detail while ticking). The change thus reaches CellValueChanged and
        /// the database without waiting for the editor to close. Invalidate repaints the header
        /// tick state.
        /// </summary>
        private void repository_EditValueChanged(object sender, EventArgs e)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.grdDatos.FocusedView).SetRowCellValue(((DevExpress.XtraGrid.Views.Grid.GridView)this.grdDatos.FocusedView).FocusedRowHandle, ((DevExpress.XtraGrid.Views.Grid.GridView)this.grdDatos.FocusedView).FocusedColumn, ((DevExpress.XtraEditors.CheckEdit)sender).EditValue);
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.grdDatos.FocusedView).Invalidate();
        }



        #region GetDragData
        /// <summary>
        /// Collects the DataRows behind the selected handles, expanding selected group rows into
        /// their data rows. The result is a DataRow[] typed as object[], which grv_MouseMove casts
        /// back with "as DataRow[]".
        /// </summary>
        private object[] GetDragData(DevExpress.XtraGrid.Views.Grid.GridView view)
        {

            int[] selRows = view.GetSelectedRows();
            Array objFilas = ObtnerFilas(selRows, view, null).ToArray(typeof(DataRow));

            object[] objFilasDrag = (DataRow[])objFilas;

            return objFilasDrag;
        }
        #endregion

        #region ObtnerFilas
        /// <summary>
        /// Turns row handles into DataRows, appending to array, which is created on the first call.
        /// Negative handles are group rows, whose children are walked recursively: selecting a
        /// store group of three scales in grvBalanzas yields those three scale rows. If a group and
        /// one of its rows are both selected, that row is added twice.
        /// </summary>
        private System.Collections.ArrayList ObtnerFilas(int[] filas, DevExpress.XtraGrid.Views.Grid.GridView vista, System.Collections.ArrayList array)
        {
            if (array == null)
                array = new System.Collections.ArrayList();

            foreach (int fila in filas)
            {
                if (fila < 0)
                {
                    int conteoFilas = vista.GetChildRowCount(fila);
                    for (int i = 0; i < conteoFilas; i++)
                    {
                        int indiceFila = vista.GetChildRowHandle(fila, i);
                        ObtnerFilas(new int[] { indiceFila }, vista, array);
                    }
                    continue;
                }

                DataRow row = vista.GetDataRow(fila);
                array.Add(row);
            }

            return array;
        }
        #endregion

        #region LlamarFormularioHijo
        /// <summary>
        /// Metodo para llamar al formulario dependiendo de la pantalla anterior
        /// </summary>
        /// <param name="operacion"></param>
        /// <param name="dsDatos"></param>
        /// <param name="tabla"></param>
        /// <param name="grvDatos"></param>
        public override void LlamarFormularioHijo(string operacion, System.Data.DataSet dsDatos, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
        {
            System.Windows.Forms.Form frm = null;
            // The child edit form is chosen by window name; any other name opens nothing.
            switch (this.ventana)
            {
                case "FrmArticulosPorBalanza":
                    frm = new FrmGrupoArticulos(operacion, dsDatos, da, tabla, grvDatos);
                    break;
                case "FrmTablaTeclasVendedor":
                    frm = new FrmTablaTeclasVendedor(operacion, dsDatos, da, tabla, grvDatos);
                    break;
            }

            if (frm != null)
                frm.ShowDialog(this);
        }
        #endregion

        #region CargarGruposArticulos
        protected override void CargarGruposArticulos()
        {
            // Group ids and names used by grv_CustomDrawCell to show group names in article mode.
            string strSql = "select IdGrupo, NombreGrupo from dat_grupo_articulos where IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
            this.dtGrupoArticulos = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSql).Tables[0];
        }
        #endregion

        #region CargarSecciones
        protected override void CargarSecciones()
        {
            // Section ids and names, used to show section names in the grids and in the section
            // warnings.
            string strSql = "select IdSeccion, NombreSeccion from dat_seccion where IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
            this.dtSecciones = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSql).Tables[0];
        }
        #endregion

        #region CargarGrupos
        /// <summary>
        /// Recupera la lista de grupos de vendedores y la guarda en this.dtGrupoVendedores
        /// </summary>
        protected override void CargarGrupos()
        {
            string strSql = "select IdGrupo, NombreGrupo from dat_grupo_vendedores where IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
            this.dtGrupoVendedores = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSql).Tables[0];
        }
        #endregion

        #region AgregarParametro
        /// <summary>
        /// Adds a named parameter to the command. A null value is sent as DBNull.Value, so it
        /// becomes SQL NULL.
        /// </summary>
        private static void AgregarParametro(System.Data.IDbCommand comm, string nombre, object valor)
        {
            System.Data.IDbDataParameter parametro = comm.CreateParameter();
            parametro.ParameterName = nombre;
            parametro.Value = valor ?? DBNull.Value;
            comm.Parameters.Add(parametro);
        }
        #endregion

        #region AniadirArticuloAGrupoArticulos
        /// <summary>
        /// Adds each dragged article to the group in grupoDragOver, skipping articles already in
        /// that group in memory. It first marks the article for resending on the group's scales. It
        /// then inserts the membership with both ticks set and the article's own price and key, and
        /// adds a matching row to dat_articulo_grupos in memory. All inserts share one transaction;
        /// after the commit, section warnings are shown and the group's article tab is opened.
        /// </summary>
        private void AniadirArticuloAGrupoArticulos(Datos datos)
        {
            System.Data.IDbTransaction trans = null;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string strSql;

                // Without a target group nothing is done. An empty drag also does nothing and
                // opens no transaction.
                if (this.grupoDragOver != int.MinValue)
                {
                    if (datos.Filas.Length != 0)
                    {
                        trans = GarbeLor.AccesoDatosGenerico.Connection.BeginTransaction();
                        DataSet dsDatos = (DataSet)this.grdDatos.DataSource;

                        // recorremos los Artículos para añadirlos
                        foreach (DataRow filaArticulo in datos.Filas)
                        {
                            System.Data.IDbCommand comm;
                            int idArticulo;
                            // Rows whose IdArticulo is not an integer are skipped.
                            if (int.TryParse(Convert.ToString(filaArticulo["IdArticulo"]), out idArticulo))
                            {
                                // miramos si ya lo hemos añadido a la asociación antes
                                if (dsDatos.Tables["dat_articulo_grupos"].Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdGrupo = " + this.grupoDragOver + " and IdArticulo = " + idArticulo).Length == 0)
                                {

                                    // Duplicates are checked only against the in-memory member
                                    // table, which holds what was loaded plus what was added on
                                    // this screen. The flag insert selects every scale of the
                                    // target group linked to the article's section, writing one
                                    // dat_articulo_t_b row per scale with Modificado 1 and
                                    // Operacion 'M'. When such a row already exists, ON DUPLICATE
                                    // KEY UPDATE only re-marks Modificado and TimeStamp.
                                    strSql = "INSERT INTO dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoEAN, ModificadoTextos, ModificadoTextoG, ModificadoNutricionales, Operacion, Usuario) " +
                                        "SELECT a.IdArticulo, b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 0, 0, 0, 0, 'M', @Usuario " +
                                        "FROM dat_articulo a " +
                                        "INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion " +
                                        "INNER JOIN dat_balanza b ON bs.IdEmpresa=b.IdEmpresa AND bs.IdTienda=b.IdTienda AND bs.IdBalanza=b.IdBalanza " +
                                        "WHERE a.IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND a.IdArticulo=" + idArticulo + " AND b.IdGrupoArticulos=" + this.grupoDragOver +
                                        " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";


                                    // The user name goes in as a parameter, and the command joins
                                    // the open transaction.
                                    comm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                                    AgregarParametro(comm, "@Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
                                    comm.Transaction = trans;
                                    comm.ExecuteNonQuery();


                                    object valorPrecioConIVA;
                                    // An empty price or direct key is stored as NULL rather than
                                    // as an empty string.
                                    if (string.IsNullOrEmpty(Convert.ToString(filaArticulo["PrecioConIVA"])))
                                    { 
                                        valorPrecioConIVA = DBNull.Value; 
                                    }
                                    else
                                    {
                                        valorPrecioConIVA = filaArticulo["PrecioConIVA"];
                                    }

                                    object valorTeclaDirecta;
                                    if (string.IsNullOrEmpty(Convert.ToString(filaArticulo["TeclaDirecta"])))
                                    {
                                        valorTeclaDirecta = DBNull.Value;
                                    }
                                    else
                                    {
                                        valorTeclaDirecta = filaArticulo["TeclaDirecta"];
                                    }

                                    // The membership row starts with both ticks at 1, Modificado 1
                                    // and Operacion 'A'. Group and company are written into the
                                    // text; price and key go in as parameters.
                                    strSql = "INSERT INTO dat_articulo_grupos (IdGrupo, IdEmpresa, IdArticulo, PrecioConIVA_Marcado, PrecioConIVA, TeclaDirecta_Marcado, TeclaDirecta, Modificado, Operacion, Usuario) VALUES(" + this.grupoDragOver + ", " + filaArticulo["IdEmpresa"] + ", " + idArticulo + ", 1, @PrecioConIVA, 1, @TeclaDirecta, 1, 'A', @Usuario);";
                                    
                                    comm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                                    AgregarParametro(comm, "@PrecioConIVA", valorPrecioConIVA);
                                    AgregarParametro(comm, "@TeclaDirecta", valorTeclaDirecta);
                                    AgregarParametro(comm, "@Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
                                    comm.Transaction = trans;
                                    comm.ExecuteNonQuery();

                                    // Mirror row, so the member tab shows the article without a
                                    // reload. IdSeccion is copied because the section check after
                                    // the commit reads it from this table.
                                    DataRow fila = dsDatos.Tables["dat_articulo_grupos"].NewRow();
                                    fila["IdEmpresa"] = GarbeLor.Globales.IdEmpresa;
                                    fila["IdGrupo"] = this.grupoDragOver;
                                    fila["IdArticulo"] = filaArticulo["IdArticulo"];
                                    fila["Descripcion"] = filaArticulo["Descripcion"];
                                    fila["PrecioConIVA_Marcado"] = 1;
                                    fila["PrecioConIVA"] = filaArticulo["PrecioConIVA"];
                                    fila["TeclaDirecta_Marcado"] = 1;
                                    fila["TeclaDirecta"] = filaArticulo["TeclaDirecta"];
                                    fila["IdSeccion"] = filaArticulo["IdSeccion"];
                                    dsDatos.Tables["dat_articulo_grupos"].Rows.Add(fila);
                                }
                            }
                        }

                        // The commit comes before the warnings, so a section warning never undoes
                        // the additions.
                        trans.Commit();

                        // Checks only the sections of the dropped rows, and only when they come
                        // from grvGrupo. Rows dragged from another group's member tab (grvDetalle)
                        // fall to the default case and raise no warning.
                        List<string> srtSecciones = ComprobarSeccionesBalanzaPorGrupo(datos, dsDatos);
                        if (srtSecciones.Count > 0)
                        {
                            string strMensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("SeccionBalanzaNoValida");
                            foreach (string msg in srtSecciones)
                            {
                                strMensaje += "\n " + msg;
                            }
                            GarbeLor.CustomMessageBox.Show(strMensaje, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }



                        // Opens the article tab of the focused group, which grdDatos_DragOver
                        // focused as the target, and expands its groups.
                        this.grvDatos.ExpandMasterRow(this.grvDatos.FocusedRowHandle, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo"));
                        if (this.grvDatos.GetVisibleDetailView(this.grvDatos.FocusedRowHandle) != null)
                            ((DevExpress.XtraGrid.Views.Grid.GridView)this.grvDatos.GetVisibleDetailView(this.grvDatos.FocusedRowHandle)).ExpandAllGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the database work is rolled back, logged with its stack trace and
                // rethrown to grdDatos_DragDrop.
                if (trans != null)
                    trans.Rollback();

                GarbeLor.Log.EscribirError(ex.StackTrace, "Function: AniadirArticuloAGrupoArticulos --> " + ex.Message);
                throw ex;
            }
            finally
            {
                // The wait cursor set at the start is always restored.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region QuitarArticulosGrupoArticulos
        /// <summary>
        /// Quitar Articulo de un Grupo de Articulos
        /// </summary>
        /// <param name="datos"></param>
        private void QuitarArticulosGrupoArticulos(Datos datos)
        {
            // Removes dragged member rows from their groups, all rows in one transaction. For each
            // row, the article is first marked for resending on the scales of its group linked to
            // its section; then the membership is deleted and the matching in-memory rows are
            // removed. grupoDragOver only gates the call here, since grdGrupo_DragOver sets it to
            // 0; the group comes from each row's own IdGrupo.
            System.Data.IDbTransaction trans = null;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string strSql;

                if (this.grupoDragOver != int.MinValue)
                {
                    if (datos.Filas.Length != 0)
                    {
                        trans = GarbeLor.AccesoDatosGenerico.Connection.BeginTransaction();

                        DataSet dsDatos = (DataSet)this.grdDatos.DataSource;

                        // recorremos las asociaciones para eliminarlas
                        foreach (DataRow fila in datos.Filas)
                        {
                            int idGrupo = 0;
                            int idArticulo = 0;
                            // Rows without an integer IdGrupo and IdArticulo are skipped.
                            if (int.TryParse(Convert.ToString(fila["IdGrupo"]), out idGrupo) &&
                                int.TryParse(Convert.ToString(fila["IdArticulo"]), out idArticulo))
                            {

                                // The marking statement does not read dat_articulo_grupos, so
                                // running it before the delete does not change which scales are
                                // flagged.
                                strSql = "INSERT INTO dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoEAN, ModificadoTextos, ModificadoTextoG, ModificadoNutricionales, Operacion, Usuario) " +
                                    "SELECT a.IdArticulo, b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 0, 0, 0, 0, 'M', @Usuario " +
                                    "FROM dat_articulo a " +
                                    "INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion " +
                                    "INNER JOIN dat_balanza b ON bs.IdEmpresa=b.IdEmpresa AND bs.IdTienda=b.IdTienda AND bs.IdBalanza=b.IdBalanza " +
                                    "WHERE a.IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND a.IdArticulo=" + idArticulo + " AND b.IdGrupoArticulos=" + idGrupo +
                                    " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                                System.Data.IDbCommand cmm1 = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                                AgregarParametro(cmm1, "@Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
                                cmm1.Transaction = trans;
                                cmm1.ExecuteNonQuery();

                                strSql = "DELETE FROM dat_articulo_grupos WHERE IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND IdGrupo=" + idGrupo + " AND IdArticulo=" + idArticulo + ";";
                                System.Data.IDbCommand com = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                                com.Transaction = trans;
                                com.ExecuteNonQuery();

                                DataRow[] assocs = dsDatos.Tables["dat_articulo_grupos"].Select("IdEmpresa = " + fila["IdEmpresa"] + " and IdGrupo = " + idGrupo + " and IdArticulo = " + idArticulo);

                                // BeginLoadData and EndLoadData suspend notifications and
                                // constraints while the matching rows are removed.
                                dsDatos.Tables["dat_articulo_grupos"].BeginLoadData();
                                foreach (DataRow assoc in assocs)
                                {
                                    dsDatos.Tables["dat_articulo_grupos"].Rows.RemoveAt(dsDatos.Tables["dat_articulo_grupos"].Rows.IndexOf(assoc));
                                }

                                dsDatos.Tables["dat_articulo_grupos"].EndLoadData();
                            }
                        }
                        // After the commit, pending changes of the scale list are accepted and the
                        // master editor is refreshed.
                        trans.Commit();
                        if (this.grdBalanzas.DataSource is DataTable)
                            ((DataTable)this.grdBalanzas.DataSource).AcceptChanges();
                        else
                            ((DataSet)this.grdBalanzas.DataSource).AcceptChanges();

                        this.grvDatos.RefreshEditor(true);
                    }
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();

                GarbeLor.Log.EscribirError(ex.StackTrace, "Function: QuitarArticulosGrupoArticulos --> " + ex.Message);
                throw ex;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region AniadirBalanzasAGrupoArticulos
        /// <summary>
        /// Metodo que da de alta una nueva asociacion Balanzas-Grupos Arts
        /// </summary>
        /// <param name="datos"></param>
        private void AniadirBalanzasAGrupoArticulos(Datos datos)
        {
            // Assigns dragged scales to the group in grupoDragOver, and skips a scale already in
            // that group. If the group already has scales, the new scale's price decimals must
            // equal the group's; otherwise the scale is skipped and named in a warning. Matching
            // scales, and any scale for a group with none yet, go through addBalanza in one
            // transaction. The mismatch warning, the section warning and the opening of the
            // group's scale tab follow.
            System.Data.IDbTransaction trans = null;
            // Stays true unless some scale is refused for its decimals; strMsgErrorPrecio collects
            // "store - scale - IP" for each refused scale.
            bool Copiado = true;
            List<string> strMsgErrorPrecio = new List<string>();

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                if (this.grupoDragOver != int.MinValue)
                {
                    if (datos.Filas.Length != 0)
                    {
                        trans = GarbeLor.AccesoDatosGenerico.Connection.BeginTransaction();

                        DataSet dsDatos = (DataSet)this.grdDatos.DataSource;

                        foreach (DataRow fila in datos.Filas)
                        {
                            int idBalanza = 0;
                            int idTienda = 0;
                            // Rows without an integer IdBalanza and IdTienda are skipped.
                            if (int.TryParse(Convert.ToString(fila["IdBalanza"]), out idBalanza) &&
                                int.TryParse(Convert.ToString(fila["IdTienda"]), out idTienda))
                            {
                                // miramos si ya lo hemos añadido a la asociación antes
                                if (dsDatos.Tables["Asociacion"].Select("IdTienda = " + idTienda + " and IdGrupoArticulos = " + this.grupoDragOver + " and IdBalanza = " + idBalanza).Length == 0)
                                {
                                    // dat_tienda rows already in the target group; the first of
                                    // them stands for the group's decimals.
                                    DataRow[] dtTienda = dsDatos.Tables["dat_tienda"].Select("IdGrupoArticulos = " + this.grupoDragOver);
                                    if (dtTienda.Length != 0)
                                    {
                                        // A stored DecimalesPrecio of 0 is replaced by the current
                                        // culture's currency decimals, and any other value n
                                        // becomes n - 1. So stored 3 gives 2, stored 1 gives 0,
                                        // and stored 0 under a two-decimal culture gives 2. An
                                        // empty value makes the conversion throw, which rolls the
                                        // drop back.
                                        int DecimalesPrecioNuevaBalanza = Convert.ToInt16(Convert.ToString(fila["DecimalesPrecio"]));

                                        if (DecimalesPrecioNuevaBalanza == 0)
                                        {
                                            DecimalesPrecioNuevaBalanza = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                                        }
                                        else
                                        {
                                            DecimalesPrecioNuevaBalanza = DecimalesPrecioNuevaBalanza - 1;
                                        }

                                        int DecimalesPrecioGrupoArticulos = Convert.ToInt16(Convert.ToString(dtTienda[0]["DecimalesPrecio"]));

                                        if (DecimalesPrecioGrupoArticulos == 0)
                                        {
                                            DecimalesPrecioGrupoArticulos = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                                        }
                                        else
                                        {
                                            DecimalesPrecioGrupoArticulos = DecimalesPrecioGrupoArticulos - 1;
                                        }

                                        

                                        // Example: group scales stored with 3 and a new scale
                                        // stored with 0 under a two-decimal culture both give 2,
                                        // so the scale is added. Stored 3 against stored 4 gives 2
                                        // against 3, and the scale is refused.
                                        if (DecimalesPrecioNuevaBalanza == DecimalesPrecioGrupoArticulos)
                                        {

                                            addBalanza(fila, dsDatos, idBalanza, idTienda, trans);
                                        }
                                        else
                                        {

                                            Copiado = false;

                                            strMsgErrorPrecio.Add(fila["NombreTienda"] + " - " + fila["Nombre"] + " - " + fila["Dir_IP"]);

                                        }
                                    }
                                    else
                                    {
                                       
                                        // A group with no scales yet accepts any scale without a
                                        // decimals check.
                                        addBalanza(fila, dsDatos, idBalanza, idTienda, trans);
                                    }

                                }
                            }
                        }

                        // The refused scales' message uses the Hand icon and the section message
                        // the Asterisk icon; both appear after the commit.
                        trans.Commit();

                        if (!Copiado)
                        {
                            string strMensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("BalanzaNoValida");
                            foreach (string msg in strMsgErrorPrecio)
                            {
                                strMensaje += "\n " + msg;
                            }
                            GarbeLor.CustomMessageBox.Show(strMensaje, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        // The section check runs per dropped scale only when the rows come from
                        // grvBalanzas. Scales dragged from another group's scale tab raise no
                        // section warning.
                        List<string> srtSecciones = ComprobarSeccionesBalanzaPorGrupo(datos, dsDatos);
                        if (srtSecciones.Count > 0)
                        {
                            string strMensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("SeccionBalanzaNoValida");
                            foreach (string msg in srtSecciones)
                            {
                                strMensaje += "\n " + msg;
                            }
                            GarbeLor.CustomMessageBox.Show(strMensaje, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }


                        //ahora expando la fila de balanzas y traduzco el titulo para que me salga
                        // fila de balanzas
                        this.grvDatos.ExpandMasterRow(this.grvDatos.FocusedRowHandle, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo"));
                        // After the target group's scale tab is opened, its store groups are
                        // expanded if a detail is visible.
                        if (this.grvDatos.GetVisibleDetailView(this.grvDatos.FocusedRowHandle) != null)
                            ((DevExpress.XtraGrid.Views.Grid.GridView)this.grvDatos.GetVisibleDetailView(this.grvDatos.FocusedRowHandle)).ExpandAllGroups();
                        
                    }
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();

                GarbeLor.Log.EscribirError(ex.StackTrace, "Function: AniadirBalanzasAGrupoArticulos --> " + ex.Message);
                throw ex;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Moves one scale into the group in grupoDragOver, inside the caller's transaction. In
        /// order, it marks the articles of the scale's current group for resending, sets the
        /// scale's group in dat_balanza, marks the articles of the new group, then replaces the
        /// scale's rows in the in-memory Asociacion and dat_tienda tables. The first marking has to
        /// precede the UPDATE, because its join reads the group from dat_balanza.
        /// </summary>
        private void addBalanza(DataRow dr, DataSet dsSource, int idBalanza, int idTienda, System.Data.IDbTransaction transaccion)
        {

            string Tienda, Nombre, Dir_IP, DireccionLogica, Descripcion, decimales, moneda;
            //recogemos los datos de las balanzas
            Tienda = Convert.ToString(dr["NombreTienda"]);
            Nombre = Convert.ToString(dr["Nombre"]);
            Dir_IP = Convert.ToString(dr["Dir_IP"]);
            DireccionLogica = Convert.ToString(dr["DireccionLogica"]);
            Descripcion = Convert.ToString(dr["Descripcion"]);

            decimales = "";
            moneda = "";

            // Flags every article of the scale's present group whose section is linked to this
            // scale, so the articles leaving the scale are resent.
            String strSql = "INSERT INTO dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoEAN, ModificadoTextos, ModificadoTextoG, ModificadoNutricionales, Operacion, Usuario) " +
                "SELECT a.IdArticulo, a.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 0, 0, 0, 0, 'M', @Usuario " +
                "FROM dat_articulo a " +
                "INNER JOIN dat_articulo_grupos ag ON a.IdEmpresa=ag.IdEmpresa AND a.IdArticulo=ag.IdArticulo " +
                "INNER JOIN dat_balanzas_secciones bs on a.IdEmpresa=bs.IdEmpresa and a.IdSeccion=bs.IdSeccion " +
                "INNER JOIN dat_balanza b ON bs.IdEmpresa=b.IdEmpresa AND bs.IdTienda=b.IdTienda AND bs.IdBalanza=b.IdBalanza AND ag.IdGrupo=b.IdGrupoArticulos " +
                "WHERE b.IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND b.IdTienda=" + idTienda + " AND b.IdBalanza=" + idBalanza +
                " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            System.Data.IDbCommand comm1 = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
            AgregarParametro(comm1, "@Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
            comm1.Transaction = transaccion;
            comm1.ExecuteNonQuery();

            // Price decimals for the new Asociacion row come from the scale's existing row, or
            // from any row of the same store when the scale has none.
            DataRow[] assocs = dsSource.Tables["Asociacion"].Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza);
            if (assocs.Length != 0)
            {
                decimales = Convert.ToString(assocs[0]["DecimalesPrecio"]);
            }
            else
            {
                decimales = Convert.ToString(dsSource.Tables["Asociacion"].Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTienda = " + idTienda)[0]["DecimalesPrecio"]);
            }
            // The scale's old rows are removed, whatever group they showed, so it appears only
            // under the new group.
            foreach (DataRow assoc in assocs)
            {
                dsSource.Tables["Asociacion"].Rows.RemoveAt(dsSource.Tables["Asociacion"].Rows.IndexOf(assoc));
            }
            //actualizamos
            strSql = "UPDATE dat_balanza SET IdGrupoArticulos=" + this.grupoDragOver + " WHERE IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza;
            System.Data.IDbCommand comm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
            comm.Transaction = transaccion;
            comm.ExecuteNonQuery();


            // The second marking joins dat_balanzas_secciones directly with the new group, so only
            // articles of that group in sections linked to this scale are flagged.
            strSql = "INSERT INTO dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoEAN, ModificadoTextos, ModificadoTextoG, ModificadoNutricionales, Operacion, Usuario) " +
                "SELECT a.IdArticulo, a.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', @Usuario " +
                "FROM dat_articulo a " +
                "INNER JOIN dat_articulo_grupos ag ON a.IdEmpresa=ag.IdEmpresa AND a.IdArticulo=ag.IdArticulo " +
                "INNER JOIN dat_balanzas_secciones bs on a.IdEmpresa=bs.IdEmpresa and a.IdSeccion=bs.IdSeccion " +
                "WHERE bs.IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND bs.IdTienda=" + idTienda + " AND bs.IdBalanza=" + idBalanza + " AND ag.IdGrupo=" + this.grupoDragOver +
                " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            System.Data.IDbCommand comm2 = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
            AgregarParametro(comm2, "@Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
            comm2.Transaction = transaccion;
            comm2.ExecuteNonQuery();

            // The new Asociacion row makes the scale appear in the target group's scale tab; its
            // display fields come from the dragged row.
            DataRow fila1 = dsSource.Tables["Asociacion"].NewRow();
            fila1["IdEmpresa"] = GarbeLor.Globales.IdEmpresa;
            fila1["IdTienda"] = idTienda;
            fila1["NombreTienda"] = Tienda;
            fila1["IdBalanza"] = idBalanza;
            fila1["IdGrupoArticulos"] = this.grupoDragOver;
            fila1["Nombre"] = Nombre;
            fila1["Dir_IP"] = Dir_IP;
            fila1["DireccionLogica"] = DireccionLogica;
            fila1["Descripcion"] = Descripcion;
            fila1["DecimalesPrecio"] = decimales;
            dsSource.Tables["Asociacion"].Rows.Add(fila1);

            // The dat_tienda row for this scale supplies decimals and currency. It is replaced by
            // a row carrying the new group, so later decimal comparisons and section checks see
            // the scale in that group.
            assocs = dsSource.Tables["dat_tienda"].Select("IdTienda=" + idTienda + " and IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " and IdBalanza=" + idBalanza);
            if (assocs.Length != 0)
            {
                decimales = Convert.ToString(assocs[0]["DecimalesPrecio"]);
                moneda = Convert.ToString(assocs[0]["Moneda"]);
            }
            else
            {
                decimales = Convert.ToString(dsSource.Tables["Asociacion"].Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTienda = " + idTienda)[0]["DecimalesPrecio"]);
            }

            foreach (DataRow assoc in assocs)
            {
                dsSource.Tables["dat_tienda"].Rows.RemoveAt(dsSource.Tables["dat_tienda"].Rows.IndexOf(assoc));
            }
            DataRow fila2 = dsSource.Tables["dat_tienda"].NewRow();
            fila2["IdTienda"] = idTienda;
            fila2["IdEmpresa"] = GarbeLor.Globales.IdEmpresa;
            fila2["DecimalesPrecio"] = decimales;
            if (moneda.Length != 0)
                fila2["Moneda"] = moneda;
            fila2["IdBalanza"] = idBalanza;
            fila2["IdGrupoArticulos"] = this.grupoDragOver;
            dsSource.Tables["dat_tienda"].Rows.Add(fila2);
        }
        #endregion AniadirBalanzasAGrupoArticulos

        #region QuitarBalanzasGrupoArticulos
        /// <summary>
        /// Quitar Balanza de un Grupo de Articulos
        /// </summary>
        /// <param name="datos"></param>
        private void QuitarBalanzasGrupoArticulos(Datos datos)
        {
            // Removes dragged scales from their article group, all in one transaction. For each
            // scale it marks the group's articles linked to the scale's sections for resending,
            // then clears IdGrupoArticulos in dat_balanza. It then replaces the scale's in-memory
            // Asociacion and dat_tienda rows with copies that have no group. Unlike the add
            // methods, it does not test grupoDragOver, which grdBalanzas_DragOver never sets.
            System.Data.IDbTransaction trans = null;
            string decimales="",moneda="";
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string strSql;

                if (datos.Filas.Length != 0)
                {
                    trans = GarbeLor.AccesoDatosGenerico.Connection.BeginTransaction();

                    DataSet dsDatos = (DataSet)this.grdDatos.DataSource;

                    // recorremos las asociaciones para eliminarlas
                    foreach (DataRow fila in datos.Filas)
                    {
                        int idBalanza = 0;
                        int idTienda = 0;
                        int idGrupoArticulos = 0;
                        // Rows lacking an integer IdBalanza, IdTienda or IdGrupoArticulos are
                        // skipped.
                        if (int.TryParse(Convert.ToString(fila["IdBalanza"]), out idBalanza) &&
                            int.TryParse(Convert.ToString(fila["IdTienda"]), out idTienda) &&
                            int.TryParse(Convert.ToString(fila["IdGrupoArticulos"]), out idGrupoArticulos))
                        {
                            // Marking runs before the group is cleared, since its join reads
                            // b.IdGrupoArticulos from dat_balanza.
                            strSql = "INSERT INTO dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoEAN, ModificadoTextos, ModificadoTextoG, ModificadoNutricionales, Operacion, Usuario) " +
                                "SELECT a.IdArticulo, a.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 0, 0, 0, 0, 'M', @Usuario " +
                                "FROM dat_articulo a " +
                                "INNER JOIN dat_articulo_grupos ag ON a.IdEmpresa=ag.IdEmpresa AND a.IdArticulo=ag.IdArticulo " +
                                "INNER JOIN dat_balanzas_secciones bs on a.IdEmpresa=bs.IdEmpresa and a.IdSeccion=bs.IdSeccion " +
                                "INNER JOIN dat_balanza b ON bs.IdEmpresa=b.IdEmpresa AND bs.IdTienda=b.IdTienda AND bs.IdBalanza=b.IdBalanza AND ag.IdGrupo=b.IdGrupoArticulos " +
                                "WHERE b.IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND b.IdTienda=" + idTienda + " AND b.IdBalanza=" + idBalanza + " AND ag.IdGrupo=" + idGrupoArticulos +
                                " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                            System.Data.IDbCommand comm3 = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                            AgregarParametro(comm3, "@Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
                            comm3.Transaction = trans;
                            comm3.ExecuteNonQuery();

                            strSql = "UPDATE dat_balanza SET IdGrupoArticulos=NULL WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza + ";";
                            System.Data.IDbCommand comm4 = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                            comm4.Transaction = trans;
                            comm4.ExecuteNonQuery();

                            // Each matching row is swapped for a copy without IdGrupoArticulos.
                            // The scale keeps its place in Asociacion, so addBalanza can still
                            // find its decimals when the scale is dragged into another group
                            // later.
                            DataRow[] assocs = dsDatos.Tables["Asociacion"].Select("IdEmpresa = " + fila["IdEmpresa"] + " and IdTienda = " + idTienda + " and IdGrupoArticulos = " + idGrupoArticulos + " and IdBalanza = " + idBalanza);

                            dsDatos.Tables["Asociacion"].BeginLoadData();
                            foreach (DataRow assoc in assocs)
                            {
                                DataRow fila1 = dsDatos.Tables["Asociacion"].NewRow();
                                fila1["IdEmpresa"] = GarbeLor.Globales.IdEmpresa;
                                fila1["IdTienda"] = assoc["IdTienda"];
                                fila1["NombreTienda"] = assoc["NombreTienda"];
                                fila1["IdBalanza"] = assoc["IdBalanza"];
                                fila1["Nombre"] = assoc["Nombre"];
                                fila1["Dir_IP"] = assoc["Dir_IP"];
                                fila1["DireccionLogica"] = assoc["DireccionLogica"];
                                fila1["Descripcion"] = assoc["Descripcion"];
                                fila1["DecimalesPrecio"] = assoc["DecimalesPrecio"];
                                dsDatos.Tables["Asociacion"].Rows.RemoveAt(dsDatos.Tables["Asociacion"].Rows.IndexOf(assoc));
                                dsDatos.Tables["Asociacion"].Rows.Add(fila1);
                            }

                            dsDatos.Tables["Asociacion"].EndLoadData();


                            // Same swap in dat_tienda: the new row keeps ids, decimals and
                            // currency but no group, so the decimals test and the section checks
                            // stop counting this scale for the group.
                            assocs = dsDatos.Tables["dat_tienda"].Select("IdTienda=" + idTienda + " and IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " and IdBalanza=" + idBalanza);
                            dsDatos.Tables["dat_tienda"].BeginLoadData();
                            foreach (DataRow assoc in assocs)
                            {
                                if (assocs.Length != 0)
                                {
                                    decimales = Convert.ToString(assocs[0]["DecimalesPrecio"]);
                                }
                                else
                                {
                                    decimales = Convert.ToString(dsDatos.Tables["Asociacion"].Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTienda = " + idTienda)[0]["DecimalesPrecio"]);
                                }
                                moneda = Convert.ToString(assocs[0]["Moneda"]);

                                DataRow fila2 = dsDatos.Tables["dat_tienda"].NewRow();
                                fila2["IdTienda"] = idTienda;
                                fila2["IdEmpresa"] = GarbeLor.Globales.IdEmpresa;
                                fila2["DecimalesPrecio"] = decimales;
                                fila2["Moneda"] = moneda;
                                fila2["IdBalanza"] = idBalanza;
                                dsDatos.Tables["dat_tienda"].Rows.RemoveAt(dsDatos.Tables["dat_tienda"].Rows.IndexOf(assoc));
                                dsDatos.Tables["dat_tienda"].Rows.Add(fila2);
                            }

                            dsDatos.Tables["dat_tienda"].EndLoadData();
                        }
                    }
                    // One commit covers every dropped scale; the scale list then accepts its
                    // pending changes.
                    trans.Commit();
                    if (this.grdBalanzas.DataSource is DataTable)
                        ((DataTable)this.grdBalanzas.DataSource).AcceptChanges();
                    else
                        ((DataSet)this.grdBalanzas.DataSource).AcceptChanges();

                    this.grvDatos.RefreshEditor(true);
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();

                GarbeLor.Log.EscribirError(ex.StackTrace, "Function: QuitarBalanzasGrupoArticulos --> " + ex.Message);
                throw ex;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region AniadirVendedoresATablaTeclasVendedor
        /// <summary>
        /// Metodo que da de alta un Vendedor en una Tabla de Teclas de Vendedor
        /// </summary>
        /// <param name="datos"></param>
        private void AniadirVendedoresATablaTeclasVendedor(Datos datos)
        {
            // Adds dragged sellers to the key table in grupoDragOver, in one transaction. Sellers
            // not yet in that table in memory get a dat_vendedor_tabla_teclas row with their
            // MemoriaSerieL and a mirror row in memory. Nothing is marked for resending and no
            // section check runs; afterwards the table's seller tab is opened.
            System.Data.IDbTransaction trans = null;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string strSql;

                if (this.grupoDragOver != int.MinValue)
                {
                    if (datos.Filas.Length != 0)
                    {
                        trans = GarbeLor.AccesoDatosGenerico.Connection.BeginTransaction();
                        DataSet dsDatos = (DataSet)this.grdDatos.DataSource;

                        // recorremos los vendedores para añadirlos
                        foreach (DataRow filaArticulo in datos.Filas)
                        {
                            System.Data.IDbCommand comm;
                            
                            int idVendedor;
                            
                            // Rows without an integer IdVendedor are skipped; the duplicate check
                            // looks only at the in-memory member table.
                            if (int.TryParse(Convert.ToString(filaArticulo["IdVendedor"]), out idVendedor))
                            {
                                // miramos si ya lo hemos añadido a la asociación antes
                                if (dsDatos.Tables["dat_vendedor_tabla_teclas"].Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTabla = " + this.grupoDragOver + " and IdVendedor = " + idVendedor).Length == 0)
                                {


                                    object valorMemoria;
                                    // An empty MemoriaSerieL is stored as NULL.
                                    if (string.IsNullOrEmpty(Convert.ToString(filaArticulo["MemoriaSerieL"])))
                                    {
                                        valorMemoria = DBNull.Value;
                                    }
                                    else
                                    {
                                        valorMemoria = filaArticulo["MemoriaSerieL"];
                                    }

                                    // The member row is written with Modificado 1 and Operacion
                                    // 'A'; only MemoriaSerieL goes in as a parameter.
                                    strSql = "INSERT INTO dat_vendedor_tabla_teclas (IdTabla, IdEmpresa, IdVendedor, MemoriaSerieL, Modificado, Operacion, Usuario) VALUES(" + this.grupoDragOver + ", " + filaArticulo["IdEmpresa"] + ", " + idVendedor + ", @MemoriaSerieL, 1, 'A', @Usuario);";
                                    
                                    comm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                                    AgregarParametro(comm, "@MemoriaSerieL", valorMemoria);
                                    AgregarParametro(comm, "@Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
                                    comm.Transaction = trans;
                                    comm.ExecuteNonQuery();

                                    // Mirror row, so the seller tab shows the new member without a
                                    // reload.
                                    DataRow fila = dsDatos.Tables["dat_vendedor_tabla_teclas"].NewRow();
                                    fila["IdEmpresa"] = GarbeLor.Globales.IdEmpresa;
                                    fila["IdTabla"] = this.grupoDragOver;
                                    fila["IdVendedor"] = filaArticulo["IdVendedor"];
                                    fila["Nombre"] = filaArticulo["Nombre"];
                                    fila["MemoriaSerieL"] = filaArticulo["MemoriaSerieL"];
                                    fila["IdGrupo"] = filaArticulo["IdGrupo"];
                                    dsDatos.Tables["dat_vendedor_tabla_teclas"].Rows.Add(fila);
                                }
                            }
                        }

                        trans.Commit();

                        this.grvDatos.ExpandMasterRow(this.grvDatos.FocusedRowHandle, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_vendedor_Titulo"));
                        if (this.grvDatos.GetVisibleDetailView(this.grvDatos.FocusedRowHandle) != null)
                            ((DevExpress.XtraGrid.Views.Grid.GridView)this.grvDatos.GetVisibleDetailView(this.grvDatos.FocusedRowHandle)).ExpandAllGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();

                GarbeLor.Log.EscribirError(ex.StackTrace, "Function: AniadirVendedoresATablaTeclasVendedor --> " + ex.Message);
                throw ex;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region QuitarVendedoresTablaTeclasVendedor
        /// <summary>
        /// Quitar Vendedor de una Tabla de Teclas de Vendedor
        /// </summary>
        /// <param name="datos"></param>
        private void QuitarVendedoresTablaTeclasVendedor(Datos datos)
        {
            // Removes dragged seller rows from their key tables, in one transaction, by deleting
            // each membership and its in-memory rows; each row's own IdTabla decides the table.
            System.Data.IDbTransaction trans = null;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string strSql;

                if (this.grupoDragOver != int.MinValue)
                {
                    if (datos.Filas.Length != 0)
                    {
                        trans = GarbeLor.AccesoDatosGenerico.Connection.BeginTransaction();

                        DataSet dsDatos = (DataSet)this.grdDatos.DataSource;

                        // recorremos las asociaciones para eliminarlas
                        foreach (DataRow fila in datos.Filas)
                        {
                            int idTabla = 0;
                            int idVendedor = 0;
                            if (int.TryParse(Convert.ToString(fila["IdTabla"]), out idTabla) &&
                                int.TryParse(Convert.ToString(fila["IdVendedor"]), out idVendedor))
                            {

                                // Deletes the membership outright; no resend marking is done in
                                // seller mode.
                                strSql = "DELETE FROM dat_vendedor_tabla_teclas WHERE IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND IdTabla=" + idTabla + " AND IdVendedor=" + idVendedor + ";";
                                System.Data.IDbCommand com = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                                com.Transaction = trans;
                                com.ExecuteNonQuery();

                                // The company in this filter comes from the dragged row, not from
                                // Globales.
                                DataRow[] assocs = dsDatos.Tables["dat_vendedor_tabla_teclas"].Select("IdEmpresa = " + fila["IdEmpresa"] + " and IdTabla = " + idTabla + " and IdVendedor = " + idVendedor);

                                dsDatos.Tables["dat_vendedor_tabla_teclas"].BeginLoadData();
                                foreach (DataRow assoc in assocs)
                                {
                                    dsDatos.Tables["dat_vendedor_tabla_teclas"].Rows.RemoveAt(dsDatos.Tables["dat_vendedor_tabla_teclas"].Rows.IndexOf(assoc));
                                }

                                dsDatos.Tables["dat_vendedor_tabla_teclas"].EndLoadData();
                            }
                        }
                        trans.Commit();
                        if (this.grdBalanzas.DataSource is DataTable)
                            ((DataTable)this.grdBalanzas.DataSource).AcceptChanges();
                        else
                            ((DataSet)this.grdBalanzas.DataSource).AcceptChanges();

                        this.grvDatos.RefreshEditor(true);
                    }
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();

                GarbeLor.Log.EscribirError(ex.StackTrace, "Function: QuitarVendedoresTablaTeclasVendedor --> " + ex.Message);
                throw ex;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region AniadirBalanzasATablasTeclasVendedor
        /// <summary>
        /// Metodo que da de alta una nueva asociacion Balanzas-Grupos Vendedores
        /// </summary>
        /// <param name="datos"></param>
        private void AniadirBalanzasATablasTeclasVendedor(Datos datos)
        {
            // Assigns dragged scales to the key table in grupoDragOver and skips a scale already
            // there. Otherwise it removes the scale's old Asociacion rows, sets
            // dat_balanza.IdTablaTeclaVendedor and adds a new Asociacion row. No decimals check
            // and no resend marking are done in this mode.
            System.Data.IDbTransaction trans = null;
           
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string strSql;

                if (this.grupoDragOver != int.MinValue)
                {
                    if (datos.Filas.Length != 0)
                    {
                        trans = GarbeLor.AccesoDatosGenerico.Connection.BeginTransaction();

                        DataSet dsDatos = (DataSet)this.grdDatos.DataSource;

                        foreach (DataRow fila in datos.Filas)
                        {
                            int idBalanza = 0;
                            int idTienda = 0;
                            if (int.TryParse(Convert.ToString(fila["IdBalanza"]), out idBalanza) &&
                                int.TryParse(Convert.ToString(fila["IdTienda"]), out idTienda))
                            {
                                // miramos si ya lo hemos añadido a la asociación antes
                                if (dsDatos.Tables["Asociacion"].Select("IdTienda = " + idTienda + " and IdTablaTeclaVendedor = " + this.grupoDragOver + " and IdBalanza = " + idBalanza).Length == 0)
                                {
                                    //recogemos los datos de las balanzas
                                    string Tienda = Convert.ToString(fila["NombreTienda"]);
                                    string Nombre = Convert.ToString(fila["Nombre"]);
                                    string Dir_IP = Convert.ToString(fila["Dir_IP"]);
                                    string DireccionLogica = Convert.ToString(fila["DireccionLogica"]);
                                    string Descripcion = Convert.ToString(fila["Descripcion"]);

                                    // The scale's rows under any other key table are removed, so
                                    // it shows only under the new one.
                                    foreach (DataRow assoc in dsDatos.Tables["Asociacion"].Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza))
                                    {
                                        dsDatos.Tables["Asociacion"].Rows.RemoveAt(dsDatos.Tables["Asociacion"].Rows.IndexOf(assoc));
                                    }

                                    // The scale's key table is overwritten, so a scale belongs to
                                    // one key table at a time.
                                    strSql = "UPDATE dat_balanza SET IdTablaTeclaVendedor=" + this.grupoDragOver + " WHERE IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza;
                                    System.Data.IDbCommand comm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                                    comm.Transaction = trans;
                                    comm.ExecuteNonQuery();

                                    // The new Asociacion row shows the scale in the target key
                                    // table's scale tab.
                                    DataRow fila1 = dsDatos.Tables["Asociacion"].NewRow();
                                    fila1["IdEmpresa"] = GarbeLor.Globales.IdEmpresa;
                                    fila1["IdTienda"] = idTienda;
                                    fila1["NombreTienda"] = Tienda;
                                    fila1["IdBalanza"] = idBalanza;
                                    fila1["IdTablaTeclaVendedor"] = this.grupoDragOver;
                                    fila1["Nombre"] = Nombre;
                                    fila1["Dir_IP"] = Dir_IP;
                                    fila1["DireccionLogica"] = DireccionLogica;
                                    fila1["Descripcion"] = Descripcion;
                                    dsDatos.Tables["Asociacion"].Rows.Add(fila1);

                                }
                            }
                        }

                        trans.Commit();

                        //ahora expando la fila de balanzas y traduzco el titulo para que me salga
                        // fila de balanzas
                        this.grvDatos.ExpandMasterRow(this.grvDatos.FocusedRowHandle, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo"));
                        if (this.grvDatos.GetVisibleDetailView(this.grvDatos.FocusedRowHandle) != null)
                            ((DevExpress.XtraGrid.Views.Grid.GridView)this.grvDatos.GetVisibleDetailView(this.grvDatos.FocusedRowHandle)).ExpandAllGroups();

                    }
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();

                GarbeLor.Log.EscribirError(ex.StackTrace, "Function: AniadirBalanzasATablasTeclasVendedor --> " + ex.Message);
                throw ex;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region QuitarBalanzasTablaTeclasVendedor
        /// <summary>
        /// Quitar Balanza de una Tabla de Teclas de Vendedor
        /// </summary>
        /// <param name="datos"></param>
        private void QuitarBalanzasTablaTeclasVendedor(Datos datos)
        {
            // Clears IdTablaTeclaVendedor for each dragged scale and removes its Asociacion rows
            // outright; unlike the article version, no copy without a group is kept.
            System.Data.IDbTransaction trans = null;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string strSql;

                if (datos.Filas.Length != 0)
                {
                    trans = GarbeLor.AccesoDatosGenerico.Connection.BeginTransaction();

                    DataSet dsDatos = (DataSet)this.grdDatos.DataSource;

                    // recorremos las asociaciones para eliminarlas
                    foreach (DataRow fila in datos.Filas)
                    {
                        int idBalanza = 0;
                        int idTienda = 0;
                        int idTablaTeclaVendedor = 0;
                        if (int.TryParse(Convert.ToString(fila["IdBalanza"]), out idBalanza) &&
                            int.TryParse(Convert.ToString(fila["IdTienda"]), out idTienda) &&
                            int.TryParse(Convert.ToString(fila["IdTablaTeclaVendedor"]), out idTablaTeclaVendedor))
                        {

                            // Rows lacking an integer IdBalanza, IdTienda or IdTablaTeclaVendedor
                            // never reach this update.
                            strSql = "UPDATE dat_balanza SET IdTablaTeclaVendedor=NULL WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza + ";";
                            System.Data.IDbCommand comm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                            comm.Transaction = trans;
                            comm.ExecuteNonQuery();


                            DataRow[] assocs = dsDatos.Tables["Asociacion"].Select("IdEmpresa = " + fila["IdEmpresa"] + " and IdTienda = " + idTienda + " and IdTablaTeclaVendedor = " + idTablaTeclaVendedor + " and IdBalanza = " + idBalanza);

                            dsDatos.Tables["Asociacion"].BeginLoadData();
                            foreach (DataRow assoc in assocs)
                            {
                                dsDatos.Tables["Asociacion"].Rows.RemoveAt(dsDatos.Tables["Asociacion"].Rows.IndexOf(assoc));
                            }
                            dsDatos.Tables["Asociacion"].EndLoadData();
                        }
                    }
                    trans.Commit();
                    if (this.grdBalanzas.DataSource is DataTable)
                        ((DataTable)this.grdBalanzas.DataSource).AcceptChanges();
                    else
                        ((DataSet)this.grdBalanzas.DataSource).AcceptChanges();

                    this.grvDatos.RefreshEditor(true);
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();

                GarbeLor.Log.EscribirError(ex.StackTrace, ex.Message);
                throw ex;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region GetNumeroRowsSeleccionado
        /// <summary>
        /// Counts the rows whose value in fieldName reads "1". It is used to draw a tick column's
        /// header box, and to decide whether a header click ticks or unticks everything.
        /// </summary>
        private int GetNumeroRowsSeleccionado(DevExpress.XtraGrid.Views.Grid.GridView view, string fieldName)
        {
            int cont = 0;
            for (int i = 0; i < view.RowCount; i++)
            {
                if (Convert.ToString(view.GetDataRow(i)[fieldName]) == "1")
                    cont++;
            }

            return cont;
        }
        #endregion

        #region ComprobarSeccionesBalanzaPorGrupo
        /// <summary>
        /// Metodo que carga las posibles secciones disponibles para no vinculadas para cada grupo de articulos.
        /// </summary>
        private List<string> ComprobarSeccionesBalanzaPorGrupo(DataSet dsDatos)
        {
            // creamos lista que almacenara los datos
            List<string> srtSecciones = new List<string>();

            // cargamos tablas para realizar la comprobación
            DataTable dtGrupoArticulos = dsDatos.Tables ["dat_grupo_articulos"]; ;
            DataTable dtArticulosGrupos = dsDatos.Tables["dat_articulo_grupos"]; ;
            // Every dat_balanzas_secciones row is loaded; company, store and scale are matched
            // later in the SeccionesNoBalanza filter.
            DataTable dtBalanzasSecciones = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT * FROM dat_balanzas_secciones order by idTienda and idBalanza").Tables[0];
            DataTable dtBalanzasGrupos = dsDatos.Tables["dat_tienda"];

            int idGrupo;

            // For each group, the scales in dat_tienda with that IdGrupoArticulos are checked
            // against all of the group's members, and the messages from all groups are collected
            // into one list.
            foreach (DataRow grupo in dtGrupoArticulos.Rows)
            {
                idGrupo = Convert.ToInt16(Convert.ToString(grupo["idGrupo"]));
                DataRow[] dtFilasArticulos = dtArticulosGrupos.Select(" IdGrupo = " + idGrupo);
                DataRow[] dtBalanzasGruposDR = null;
                dtBalanzasGruposDR = dtBalanzasGrupos.Select("IdGrupoArticulos = " + idGrupo);
                List<string> errores = SeccionesNoBalanza(idGrupo, dtBalanzasGruposDR, dtBalanzasSecciones, dtArticulosGrupos, dsDatos);

                foreach (var E in errores) srtSecciones.Add(E);
            }

            return srtSecciones;
        }

        /// <summary>
        /// Metodo que carga las posibles secciones disponibles para no vinculadas para el grupo de articulos.
        /// </summary>
        private List<string> ComprobarSeccionesBalanzaPorGrupo(Datos datos, DataSet dsDatos)
        {
            // creamos lista que almacenara los datos
            List<string> srtSecciones = new List<string>();

            // cargamos tablas para realizar la comprobación
            DataTable dtArticulosGrupos = dsDatos.Tables["dat_articulo_grupos"];
            DataTable dtBalanzasSecciones = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT * FROM dat_balanzas_secciones order by idTienda and idBalanza").Tables[0];
            DataTable dtBalanzasGrupos = dsDatos.Tables["dat_tienda"];

            int[] listaSecciones;
            int Totaldatos;
            
            
            // The rows' source view decides the check. Article rows from grvGrupo, or a view named
            // grvGrupos, test the dropped sections against the target group's scales. Scale rows
            // from grvBalanzas test each dropped scale against all of the group's members; any
            // other view returns an empty list.
            switch (datos.ViewName)
            {
                case "grvGrupos":
                case "grvGrupo":

                    DataRow[] dtBalanzasGruposDR = null;

                    dtBalanzasGruposDR = dtBalanzasGrupos.Select("IdGrupoArticulos = " + grupoDragOver);

                    listaSecciones = new int[datos.Filas.Length];
                    Totaldatos = 0;

                    // The do-while reads Filas[0] before testing the length, so it needs at least
                    // one row; both callers only get here after a non-empty drag.
                    do
                    {
                        listaSecciones[Totaldatos] = Convert.ToInt16(Convert.ToString(datos.Filas[Totaldatos]["IdSeccion"]));
                        Totaldatos++;
                    } while (Totaldatos < datos.Filas.Length);

                    srtSecciones = SeccionesNoBalanza(listaSecciones, dtBalanzasGruposDR, dtBalanzasSecciones, dtArticulosGrupos, dsDatos);

                    break;
                case "grvBalanzas":
                    List<string> errores = new List<string>();

                    foreach (DataRow fila in datos.Filas)
                    {
                        // Picks only the dropped scale's row among the target group's dat_tienda
                        // rows. grupoDragOver still holds the target, because the drop handler
                        // resets it only after the add method returns.
                        dtBalanzasGruposDR = dtBalanzasGrupos.Select("IdGrupoArticulos = " + grupoDragOver + " and idBalanza = " + Convert.ToInt16(Convert.ToString(fila["IdBalanza"])));

                        errores = SeccionesNoBalanza(grupoDragOver, dtBalanzasGruposDR, dtBalanzasSecciones, dtArticulosGrupos, dsDatos);

                        foreach (var E in errores) srtSecciones.Add(E);
                    }

                    break;
                default:
                    break;
            }

            return srtSecciones;
        }

        /// <summary>
        /// For each scale of the group, finds the members of grupoDragOver whose section is not
        /// linked to that scale. It reports those whose section is among listaSecciones, one
        /// message per distinct scale and section. The group comes from the grupoDragOver field,
        /// not from a parameter.
        /// </summary>
        private List<string> SeccionesNoBalanza(int[] listaSecciones, DataRow[] drBalanzasGrupo, DataTable tablaBalanzasSecciones, DataTable tablaArticulosGrupos, DataSet dsDatos)
        {
            List<string> srtSecciones = new List<string>();

            foreach (DataRow dataRow in drBalanzasGrupo)
            {
                int idBalanza = Convert.ToInt16(Convert.ToString(dataRow["IdBalanza"]));
                int idTienda = Convert.ToInt16(Convert.ToString(dataRow["IdTienda"]));
                int idEmpresa = Convert.ToInt16(Convert.ToString(dataRow["IdEmpresa"]));

                DataRow[] dtFilasArticulos;

                // The scale's section links. The filter chains one "IdSeccion <> n and " per
                // linked section: links to 4 and 7 give "IdSeccion <> 4 and IdSeccion <> 7 and
                // IdGrupo = 12". A scale with no links leaves only the group test, so every member
                // counts as unlinked.
                DataRow[] selectTemporal = tablaBalanzasSecciones.Select("IdBalanza = " + idBalanza + "and IdTienda = " + idTienda + "and IdEmpresa = " + idEmpresa);

                string Search = "";
                foreach (DataRow balanzaSeccion in selectTemporal)
                {
                    Search = Search + "IdSeccion <> " + balanzaSeccion["IdSeccion"] + " and ";
                }

                dtFilasArticulos = tablaArticulosGrupos.Select(Search + "IdGrupo = " + grupoDragOver);

                if (dtFilasArticulos.Length != 0)
                {
                    // Compares every dropped section with every unlinked member. Both do-while
                    // loops need at least one element, which holds here because listaSecciones is
                    // non-empty and the member array was checked.
                    int i = 0, j = 0;
                    bool yaRecogido = false;
                    do
                    {
                        int idSeccion = listaSecciones[j];
                        i = 0;
                        do
                        {

                            //Comprobamos si hay secciones de articulos en el grupo que no estan vinculadas a la balanza
                            if (idSeccion == Convert.ToInt16(Convert.ToString(dtFilasArticulos[i]["IdSeccion"])))
                            {
                                DataRow[] dtTienda = dsDatos.Tables["Asociacion"].Select("IdBalanza = " + idBalanza + "and IdTienda = " + idTienda + "and IdEmpresa = " + idEmpresa);
                                DataRow[] dtSeccion = dtSecciones.Select("IdSeccion = " + Convert.ToString(dtFilasArticulos[i]["IdSeccion"]));

                                // Identical lines are collapsed by comparing with every message
                                // already collected.
                                string msgError = creaError(dtTienda, dtSeccion);

                                if (srtSecciones.Count == 0)
                                {
                                    srtSecciones.Add(msgError);
                                }
                                else
                                {
                                    yaRecogido = false;
                                    foreach (string s in srtSecciones)
                                    {
                                        if (s.Equals(msgError))
                                        {
                                            yaRecogido = true;
                                        }
                                    }
                                    if (!yaRecogido)
                                    {
                                        srtSecciones.Add(msgError);
                                    }
                                }
                            }
                            i++;
                        } while (i < dtFilasArticulos.Length);
                        j++;
                    } while (j < listaSecciones.Length);
                }
            }
            return srtSecciones;
        }

        /// <summary>
        /// Same scan as the other overload, but for group Grupo and every section. It walks the
        /// unlinked members and builds a message on the first row or whenever the section differs
        /// from the previous row's. Members arrive in article order, so sections can repeat:
        /// sections 5, 5, 8, 5 produce messages at rows 0, 2 and 3, and the duplicate test drops
        /// the third.
        /// </summary>
        private List<string> SeccionesNoBalanza(int Grupo, DataRow[] drBalanzasGrupo, DataTable tablaBalanzasSecciones, DataTable tablaArticulosGrupos, DataSet dsDatos)
        {
            List<string> srtSecciones = new List<string>();

            foreach (DataRow dataRow in drBalanzasGrupo)
            {
                int idBalanza = Convert.ToInt16(Convert.ToString(dataRow["IdBalanza"]));
                int idTienda = Convert.ToInt16(Convert.ToString(dataRow["IdTienda"]));
                int idEmpresa = Convert.ToInt16(Convert.ToString(dataRow["IdEmpresa"]));

                DataRow[] dtFilasArticulos;

                DataRow[] dtBalanzaSeccion = tablaBalanzasSecciones.Select("IdBalanza = " + idBalanza + "and IdTienda = " + idTienda + "and IdEmpresa = " + idEmpresa);

                string Search = "";
                foreach (DataRow balanzaSeccion in dtBalanzaSeccion)
                {
                    Search = Search + "IdSeccion <> " + balanzaSeccion["IdSeccion"] + " and ";
                }

                dtFilasArticulos = tablaArticulosGrupos.Select(Search + "IdGrupo = " + Grupo);
                            
                if (dtFilasArticulos.Length != 0)
                {
                    int i=0;
                    bool yaRecogido = false;
                    
                    //Comprobamos si hay secciones de articulos en el grupo que no estan vinculadas a la balanza
                    int idSeccion = Convert.ToInt16(Convert.ToString(dtFilasArticulos[0]["IdSeccion"]));
                    do
                    {
                        if (idSeccion != Convert.ToInt16(Convert.ToString(dtFilasArticulos[i]["IdSeccion"])) || i == 0)
                        {
                        idSeccion = Convert.ToInt16(Convert.ToString(dtFilasArticulos[i]["IdSeccion"]));

                            DataRow[] dtTienda = dsDatos.Tables["Asociacion"].Select("IdBalanza = " + idBalanza + "and IdTienda = " + idTienda + "and IdEmpresa = " + idEmpresa);
                            DataRow[] dtSeccion = dtSecciones.Select("IdSeccion = " + Convert.ToString(dtFilasArticulos[i]["IdSeccion"]));

                            string msgError = creaError(dtTienda, dtSeccion);

                            if (srtSecciones.Count == 0)
                            {
                                srtSecciones.Add(msgError);
                            }
                            else
                            {
                                yaRecogido = false;
                                foreach (string s in srtSecciones)
                                {
                                    if (s.Equals(msgError))
                                    {
                                        yaRecogido = true;
                                    }
                                }
                                if (!yaRecogido)
                                {
                                    srtSecciones.Add(msgError);
                                }
                            }
                        }
                        i++;
                    } while (i < dtFilasArticulos.Length);
                }
            }
            return srtSecciones;
        }

        /// <summary>
        /// Formats "store - scale - IP ;  &lt;section word&gt; &lt;not linked word&gt;: section
        /// name" from the scale's first Asociacion row and the first section row; both arrays must
        /// hold at least one row.
        /// </summary>
        private string creaError(DataRow[] dtTienda,DataRow[] dtSeccion)
        {
            string msgError = dtTienda[0]["NombreTienda"] + " - " + dtTienda[0]["Nombre"] + " - " + dtTienda[0]["Dir_IP"];
            msgError = msgError + " ;  " + GarbeLor.AccesoMensajes.ObtenerTraduccion("seccion") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("NoVinculada") + ": ";
            msgError = msgError + dtSeccion[0]["NombreSeccion"];
            return msgError;
        }
        #endregion

        #region grv_ClearSelection
        /// <summary>
        /// Unselects every row of the sending view when it loses focus; wired to grvBalanzas and
        /// grvGrupo.
        /// </summary>
        private void grv_LostFocus(object sender, EventArgs e)
        {
            foreach (int i in ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetSelectedRows())
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)sender).UnselectRow(i);
            }
        }
        #endregion

        #region grv_CustomDrawCell

        /// <summary>
        /// Shared cell painter for the master grid, the scale list, the article or seller list and
        /// the detail views; it dispatches on the view's Name.
        /// </summary>
        private void grv_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            string auxDescripcion = "";
            string auxGrupoArtTitulo = "";
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            //si estamos haciendo drag de los articulos y precio, marcamos la fila seleccionada actual
            if ("grvDatos".Equals(view.Name) && view.IsValidRowHandle(e.RowHandle) && e.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle
                && grupoDragOver != int.MinValue && e.RowHandle == view.FocusedRowHandle)//Si existe algo en el arrastre y la fila es la seleccionada
            {
                // While a drag has a valid target, the focused master row gets a blue overlay with
                // alpha 64. grdDatos_DragOver moves that focus onto the target group, so the
                // highlight follows the pointer.
                System.Drawing.Color c = System.Drawing.Color.FromArgb(64, System.Drawing.Color.Blue);
                using (SolidBrush brush = new SolidBrush(c))
                    e.Graphics.FillRectangle(brush, e.Bounds);
            }
            else if (e.Column.FieldName.Equals("TipoDisplay"))
            {
                // TipoDisplay 1 is shown as the "alfanumerica" text, and every other value as
                // "grafica".
                if ((1).Equals(e.CellValue))
                {
                    e.DisplayText = GarbeLor.AccesoMensajes.ObtenerTraduccion("alfanumerica");
                }
                else
                {
                    e.DisplayText = GarbeLor.AccesoMensajes.ObtenerTraduccion("grafica");
                }
            }

            #region grvGrupo y grvDetalle (grvBalanzas es interna)
            // In the article or seller list and the member views, section and group ids are shown
            // as names from the lookup tables; an id with no match keeps its raw text. This block
            // runs whether or not the tint above was drawn.
            if ("grvGrupo".Equals(view.Name) || "grvDetalle".Equals(view.Name))
            {
                if (!string.IsNullOrEmpty(Convert.ToString(e.CellValue)))
                {
                    if (e.Column.FieldName.Equals("IdSeccion"))
                    {
                        DataRow[] drDescripcion = this.dtSecciones.Select("IdSeccion = " + e.CellValue);
                        if (drDescripcion.Length != 0)
                        {
                            auxDescripcion = Convert.ToString(drDescripcion[0]["NombreSeccion"]);
                            e.DisplayText = auxDescripcion;
                        }
                    }
                    else if ((this.tabla == "dat_grupo_articulos") && (e.Column.FieldName.Equals("IdGrupo")))
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(e.CellValue)))
                        {
                            DataRow[] drDescripcion = this.dtGrupoArticulos.Select("IdGrupo = " + e.CellValue);
                            if (drDescripcion.Length != 0)
                            {
                                auxGrupoArtTitulo = Convert.ToString(drDescripcion[0]["NombreGrupo"]);

                                e.DisplayText = auxGrupoArtTitulo;
                            }
                        }
                    }
                    else if ((this.tabla == "dat_tabla_teclas_vendedor") && (e.Column.FieldName.Equals("IdGrupo")))
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(e.CellValue)))
                        {
                            DataRow[] dtNombreTablaOGrupo = this.dtGrupoVendedores.Select("IdGrupo = " + e.CellValue);
                            if (dtNombreTablaOGrupo.Length != 0)
                            {
                                auxGrupoArtTitulo = Convert.ToString(dtNombreTablaOGrupo[0]["NombreGrupo"]);

                                e.DisplayText = auxGrupoArtTitulo;

                            }
                        }
                    }
                }
            }
            #endregion
           
        }

        /// <summary>
        /// After a master row opens, expands every group in its visible detail, such as the store
        /// groups of the scale tab.
        /// </summary>
        private void grvDatos_MasterRowExpanded(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
            if (((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetVisibleDetailView(e.RowHandle) != null)
                ((DevExpress.XtraGrid.Views.Grid.GridView)this.grvDatos.GetVisibleDetailView(e.RowHandle)).ExpandAllGroups();
        }
        #endregion

        #region grvDatos_RowStyle
        /// <summary>
        /// Row style for grvBalanzas, grvGrupo and the member views. While the grid has focus,
        /// selected rows get the active caption colour with white text, and selected data rows
        /// whose Operacion is "B" are also drawn bold and struck through. HighPriority lets this
        /// override the even/odd colours.
        /// </summary>
        protected override void grvDatos_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            int[] arrRows = view.GetSelectedRows();
            bool isSelected = false;
            foreach (int n in arrRows)
            {
                if (n.Equals(e.RowHandle))
                {
                    isSelected = true;
                    break;
                }
            }

            if (view.GridControl.Focused && isSelected)
            {
                e.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
                e.Appearance.ForeColor = System.Drawing.Color.White;

                //En vez de poner color se le pone Tachado
                if (!view.IsGroupRow(e.RowHandle) && view.IsValidRowHandle(e.RowHandle))
                {
                    if (view.GetDataRow(e.RowHandle)["Operacion"].Equals("B"))
                    {
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Strikeout);
                    }
                }

                e.HighPriority = true;
            }
        }
        #endregion

        #region grvDatos_RowCellStyle
        /// <summary>
        /// Highlights a member's direct-key cell with an ivory-to-gold gradient when
        /// ComprobarTeclaDirectaGrupos returns true for the row against all rows of its group. It
        /// acts only on the dat_articulo_grupos view, and only when the view has rows.
        /// </summary>
        protected override void grvDatos_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if ("dat_articulo_grupos".Equals(((DataView)view.DataSource).Table.TableName) && "TeclaDirecta".Equals(e.Column.FieldName) && view.RowCount > 0)
            {
                int idGrupo = Convert.ToInt16(Convert.ToString(view.GetDataRow(e.RowHandle)["IdGrupo"]));
                DataRow[] filasGrupo = ((DataView)view.DataSource).Table.Select("IdGrupo = " + idGrupo);

                if (ComprobarTeclaDirectaGrupos(view.GetDataRow(e.RowHandle), filasGrupo))
                {
                    e.Appearance.BackColor = System.Drawing.Color.Ivory;
                    e.Appearance.BackColor2 = System.Drawing.Color.Gold;
                }
            }
        }
        #endregion

        #region frmDetalle_Deactivate
        /// <summary>
        /// Besides the base handling, closes the customization forms of every view in grdDatos and
        /// of the two side grids when the form is deactivated.
        /// </summary>
        protected override void frmDetalle_Deactivate(object sender, EventArgs e)
        {
            base.frmDetalle_Deactivate(sender, e);
            foreach (DevExpress.XtraGrid.Views.Grid.GridView grv in this.grdDatos.ViewCollection)
            {
                grv.DestroyCustomization();
            }
            this.grvBalanzas.DestroyCustomization();
            this.grvGrupo.DestroyCustomization();
        }
        #endregion frmDetalle_Deactivate

        #region Eventos de grvArticulosGrupos's
        #region grvArticulosGrupos_ValidatingEditor
        /// <summary>
        /// Checks a member cell before it is accepted. A numeric price longer than eight
        /// characters, or below zero, is replaced by 0 rather than refused: "123456.78" has nine
        /// characters and becomes 0. A negative direct key is refused.
        /// </summary>
        private void grvArticulosGrupos_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            string campo = view.FocusedColumn.FieldName;

            switch (campo)
            {
                case "PrecioConIVA":
                    /* En Base de Datos: PrecioConIVA decimal(8,2) Solo admite 6 positivos*/
                    if (SolmeZo.FuncionesComunes.IsNumeric(e.Value) && (Convert.ToString(e.Value).Length > 8 || Convert.ToDecimal(e.Value) < 0))
                    {
                        e.Value = 0;
                    }
                    break;
                case "TeclaDirecta":
                    /* En Base de Datos: TeclaDirecta smallint no negativos. Solo admite 5 */
                    if (SolmeZo.FuncionesComunes.IsNumeric(e.Value))
                    {
                        if (Convert.ToInt32(e.Value) < 0)
                        {
                            e.Valid = false;
                        }
                    }

                    break;
                default:
                    break;
            }

           


        }
        #endregion Articulo Grupo ValidatingEditor
        #region grvArticulosGrupos_CellValueChanged
        /// <summary>
        /// Saves a member price, direct key or tick edit straight to dat_articulo_grupos, outside
        /// any transaction, then marks the article for resending on the group's scales linked to
        /// its section. A price of zero or less, or a non-empty key of zero or less, shows an error
        /// and skips the database work. After a price or key edit, focus moves down to the next row
        /// whose matching tick is 1.
        /// </summary>
        private void grvArticulosGrupos_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            bool modificar = true;
            string campo = e.Column.FieldName;
            if (campo.Equals("PrecioConIVA") || campo.Equals("TeclaDirecta"))
            {
                if ((campo.Equals("TeclaDirecta") || campo.Equals("PrecioConIVA")) && !string.IsNullOrEmpty(Convert.ToString(e.Value)))
                {
                    double d = 0;
                    // strange behavior using double.TryParse

                    d = Convert.ToDouble(Convert.ToString(e.Value));
                    if (d <= 0)
                    {
                        modificar = false;
                        GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("ValorNoValido"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // Writes only for users with ModificarAsociaciones, and only for the price, key and
            // tick columns, since the column name itself is put into the SQL.
            if (modificar && GarbeLor.Globales.UsuarioActual.ModificarAsociaciones)
            {
                if (((DevExpress.XtraGrid.Views.Grid.GridView)sender).IsValidRowHandle(e.RowHandle))
                {
                    if (campo.Equals("PrecioConIVA") || campo.Equals("TeclaDirecta") || campo.Contains("_Marcado"))
                    {

                        DataRow dr = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetDataRow(e.RowHandle);
                        string strSql = "update dat_articulo_grupos set " + e.Column.FieldName + " = @Valor";
                        object valor;
                        if ("PrecioConIVA".Equals(e.Column.FieldName))
                        {
                            string strPrecio = string.Empty;

                            if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
                            {
                                strPrecio = "0";
                            }
                            else
                            {
                                // Commas become dots, so the decimal text reaches the database
                                // with a dot separator; an empty price is sent as "0".
                                strPrecio = Convert.ToString(e.Value).Replace(",", ".");
                            }
                            valor = strPrecio;
                        }
                        else if (campo.Equals("TeclaDirecta"))
                        {
                            // An empty key is stored as NULL; tick values go in as their text "1"
                            // or "0".
                            if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
                            {
                                valor = DBNull.Value;
                            }
                            else
                            {
                                valor = Convert.ToString(e.Value);
                            }
                        }
                        else
                        {
                            valor = Convert.ToString(e.Value);
                        }

                        // The row is identified by company, group and article taken from the
                        // edited DataRow.
                        strSql += " where IdEmpresa = " + dr["IdEmpresa"] + " and IdGrupo = " + dr["IdGrupo"] + " and IdArticulo = " + dr["IdArticulo"];

                        System.Data.IDbCommand comm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                        AgregarParametro(comm, "@Valor", valor);
                        comm.ExecuteNonQuery();

                        // Same resend marking as when adding an article: one dat_articulo_t_b row
                        // per scale of this group linked to the article's section, re-marked if it
                        // already exists.
                        strSql = "INSERT INTO dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoEAN, ModificadoTextos, ModificadoTextoG, ModificadoNutricionales, Operacion, Usuario) " +
                            "SELECT a.IdArticulo, b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 0, 0, 0, 0, 'M', @Usuario " +
                            "FROM dat_articulo a " +
                            "INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion " +
                            "INNER JOIN dat_balanza b ON bs.IdEmpresa=b.IdEmpresa AND bs.IdTienda=b.IdTienda AND bs.IdBalanza=b.IdBalanza " +
                            "WHERE a.IdEmpresa=" + dr["IdEmpresa"] + " AND a.IdArticulo=" + dr["IdArticulo"] + " AND b.IdGrupoArticulos=" + dr["IdGrupo"] +
                            " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                        System.Data.IDbCommand comm2 = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                        AgregarParametro(comm2, "@Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
                        comm2.ExecuteNonQuery();


                        // Focus jumps to the next row below with the same tick at 1, or stays on
                        // the edited row if there is none. Editing row 2 when row 3 is unticked
                        // and row 4 is ticked moves focus to row 4.
                        if ("PrecioConIVA".Equals(e.Column.FieldName) || "TeclaDirecta".Equals(e.Column.FieldName))
                        {
                            int newRow = e.RowHandle;
                            for (int r = e.RowHandle + 1; r < ((DevExpress.XtraGrid.Views.Grid.GridView)sender).RowCount; r++)
                            {
                                if (Convert.ToString(((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetDataRow(r)[e.Column.FieldName + "_Marcado"]) == "1")
                                {
                                    newRow = r;
                                    break;
                                }
                            }
                            ((DevExpress.XtraGrid.Views.Grid.GridView)sender).UnselectRow(e.RowHandle);
                            ((DevExpress.XtraGrid.Views.Grid.GridView)sender).SelectRow(newRow);
                            ((DevExpress.XtraGrid.Views.Grid.GridView)sender).FocusedRowHandle = newRow;
                            ((DevExpress.XtraGrid.Views.Grid.GridView)sender).FocusedColumn = e.Column;

                        }

                        ((DataSet)this.grdDatos.DataSource).AcceptChanges();
                    }
                }
            }
        }
        #endregion

        #region grvVendedoresGrupos_CellValueChanged
        /// <summary>
        /// Saves an edited MemoriaSerieL of a seller member, then moves selection and focus to the
        /// next row handle; there is no value check and no resend marking.
        /// </summary>
        private void grvVendedoresGrupos_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (((DevExpress.XtraGrid.Views.Grid.GridView)sender).IsValidRowHandle(e.RowHandle))
            {
                if ("MemoriaSerieL".Equals(e.Column.FieldName))
                {
                    DataRow dr = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetDataRow(e.RowHandle);
                    string strSql = "update dat_vendedor_tabla_teclas set " + e.Column.FieldName + " = @Valor where IdEmpresa = " + dr["IdEmpresa"] + " and IdTabla = " + dr["IdTabla"] + " and IdVendedor = " + dr["IdVendedor"];
                    System.Data.IDbCommand comm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strSql);
                    AgregarParametro(comm, "@Valor", Convert.ToString(e.Value));
                    comm.ExecuteNonQuery();
                    ((DevExpress.XtraGrid.Views.Grid.GridView)sender).UnselectRow(e.RowHandle);
                    ((DevExpress.XtraGrid.Views.Grid.GridView)sender).SelectRow(e.RowHandle + 1);
                    ((DevExpress.XtraGrid.Views.Grid.GridView)sender).FocusedRowHandle = e.RowHandle + 1;
                    ((DevExpress.XtraGrid.Views.Grid.GridView)sender).FocusedColumn = e.Column;
                    ((DataSet)this.grdDatos.DataSource).AcceptChanges();
                }
            }
        }
        #endregion grv_CellValueChanged

        #region grvArticulosGrupos_ShowingEditor
        /// <summary>
        /// Before a member price or key editor opens, cancels it when the row's tick for that field
        /// is "0". For prices it then installs a calculator editor. The editor is masked with the
        /// column's display format when the group has scales in Asociacion, and with the Imagenes
        /// mask otherwise.
        /// </summary>
        private void grvArticulosGrupos_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender != null)
            {

                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                if (view != null)
                {
                    if (view.FocusedColumn.FieldName == "PrecioConIVA" || view.FocusedColumn.FieldName == "TeclaDirecta")
                    {
                        string strCheckVal = view.GetRowCellValue(view.FocusedRowHandle, view.FocusedColumn.FieldName + "_Marcado").ToString();
                        if (strCheckVal == "0")
                        {
                            e.Cancel = true;
                        }
                        string strIdGrupoActual = view.GetRowCellValue(view.FocusedRowHandle, "IdGrupo").ToString();

                        if (((DataSet)this.grdDatos.DataSource).Tables["Asociacion"].Select("IdGrupoArticulos = " + strIdGrupoActual).Length != 0)
                        {
                            if (view.FocusedColumn.FieldName == "PrecioConIVA")
                            {
                                DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit rButtonEditPrecios = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();

                                string EditMask = ((DevExpress.XtraGrid.Views.Grid.GridView)sender).FocusedColumn.DisplayFormat.FormatString;
                                rButtonEditPrecios.EditMask = EditMask;
                                view.FocusedColumn.ColumnEdit = rButtonEditPrecios;
                            }
                        }
                        else
                        {
                            if (view.FocusedColumn.FieldName == "PrecioConIVA")
                            {
                                DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit rButtonEditPrecios = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();

                                rButtonEditPrecios.EditMask = GarbeLor.FuncionesGenerales.GetMascara(GarbeLor.FuncionesGenerales.TipoMascara.Imagenes);
                                view.FocusedColumn.ColumnEdit = rButtonEditPrecios;
                            }

                        }
                    }
                }
            }
        }
        #endregion grvArticulosGrupos_ShowingEditor

        #region grvArticulosGrupos_CustomDrawColumnHeader
        /// <summary>
        /// For tick-column headers, and only for users with ModificarAsociaciones, paints the
        /// header background without its text and draws a tick box. The box is checked when every
        /// row holds 1; Handled stops the default header drawing.
        /// </summary>
        private void grvArticulosGrupos_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if ((e.Column != null) && (e.Column.FieldName.Contains("_Marcado")) && GarbeLor.Globales.UsuarioActual.ModificarAsociaciones)
            {
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);

                int checkState = 0; // Not All Check

                if (GetNumeroRowsSeleccionado((DevExpress.XtraGrid.Views.Grid.GridView)sender, e.Column.FieldName) == ((DevExpress.XtraGrid.Views.Grid.GridView)sender).RowCount)
                {
                    checkState = 1; // All Check
                }
                DrawCheckBox(e.Graphics, e.Bounds, e.Column.ColumnEdit, checkState);
                e.Handled = true;

            }
        }
        #endregion grvArticulosGrupos_CustomDrawColumnHeader

        #region grvArticulosGrupos_MouseDown
        /// <summary>
        /// A single left click on a tick-column header ticks every row, or unticks every row when
        /// all were ticked; the price tick also needs ModificarPrecios. Each value set fires
        /// CellValueChanged, which writes that row to the database and marks it for resending.
        /// </summary>
        private void grvArticulosGrupos_MouseDown(object sender, MouseEventArgs e)
        {   
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo;
                Point pt = view.GridControl.PointToClient(Control.MousePosition);
                hitInfo = view.CalcHitInfo(pt);

                if (hitInfo.InColumn && hitInfo.Column.FieldName.Contains("_Marcado"))
                {
                    bool aux = GarbeLor.Globales.UsuarioActual.ModificarAsociaciones;

                    if (hitInfo.Column.FieldName.Equals("PrecioConIVA_Marcado") && !GarbeLor.Globales.UsuarioActual.ModificarPrecios)
                    {
                        aux = false;
                    }
                    if (aux)
                    {
                        // Any open editor is closed first, so its pending value is committed
                        // before the column is rewritten.
                        view.CloseEditor();
                        if (GetNumeroRowsSeleccionado(view, hitInfo.Column.FieldName) == view.DataRowCount)
                        {
                            for (int i = 0; i < view.RowCount; i++)
                            {
                                if (Convert.ToString(view.GetRowCellValue(i, hitInfo.Column)) != "0")
                                    view.SetRowCellValue(i, hitInfo.Column, 0);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < view.RowCount; i++)
                            {
                                if (Convert.ToString(view.GetRowCellValue(i, hitInfo.Column)) != "1")
                                    view.SetRowCellValue(i, hitInfo.Column, 1);
                            }
                        }
                    }
                }
            }
        }
        #endregion grvArticulosGrupos_MouseDown
        #endregion Eventos de grvArticulosGrupos's

        #region Eventos de UserControl's
        #region grdGrupo_DragOver - UserControlGrupoArts
        /// <summary>
        /// The article or seller list only accepts rows dragged from a member tab (grvDetalle).
        /// grupoDragOver is set to 0 only so that the Quitar methods' target check passes; the
        /// master grid is then repainted.
        /// </summary>
        private void grdGrupo_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Datos datos = e.Data.GetData(typeof(Datos)) as Datos;
            if (!string.IsNullOrEmpty(datos.ViewName) && datos.ViewName.Equals("grvDetalle"))
            {
                this.grupoDragOver = 0;
                e.Effect = e.AllowedEffect;
            }
            else
            {
                this.grupoDragOver = int.MinValue;
                e.Effect = DragDropEffects.None;
            }
            this.grvDatos.Invalidate();
        }
        #endregion grdGrupo_DragOver

        #region grdGrupo_DragDrop - UserControlGrupoArts
        /// <summary>
        /// UserControlGrupoArts: Drag y drop para eliminar articulos de la lista cuando se arrasta desde UserControlGrupoArts a UserControlArticulos
        /// </summary>
        private void grdGrupo_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Removes the dropped member rows in the current mode and resets the target.
            // Exceptions end here after the Quitar method has rolled back and logged them.
            Datos datos = e.Data.GetData(typeof(Datos)) as Datos;
            if (datos.Filas != null)
            {
                try
                {
                    if (this.tabla == "dat_grupo_articulos")
                    {
                        this.QuitarArticulosGrupoArticulos(datos);
                    }
                    else if (this.tabla == "dat_tabla_teclas_vendedor")
                    {
                        this.QuitarVendedoresTablaTeclasVendedor(datos);
                    }
                    this.grupoDragOver = int.MinValue;
                }
                catch { }
            }
        }
        #endregion grdGrupo_DragDrop

        #region grdGrupo_DragLeave - UserControlGrupoArts
        private void grdGrupo_DragLeave(object sender, EventArgs e)
        {
            // Leaving the list clears the target and repaints grdDatos.
            this.grupoDragOver = int.MinValue;
            this.grdDatos.Invalidate();
        }
        #endregion grdGrupos_DragLeave

        #region grdBalanzas_DragOver - UserControlGrupoArts
        private void grdBalanzas_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The scale list only accepts rows dragged from a scale tab (grvAsociacion); other
            // sources leave the effect unchanged.
            Datos datos = e.Data.GetData(typeof(Datos)) as Datos;
            if (!string.IsNullOrEmpty(datos.ViewName) && datos.ViewName.Equals("grvAsociacion"))
            {
                e.Effect = e.AllowedEffect;
            }
        }
        #endregion grdBalanzas_DragOver

        #region grdBalanzas_DragDrop - UserControlGrupoArts
        private void grdBalanzas_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Removes the dropped scales from their group or key table in the current mode.
            Datos datos = e.Data.GetData(typeof(Datos)) as Datos;
            if (datos.Filas != null)
            {
                try
                {
                    if (this.tabla == "dat_grupo_articulos")
                    {
                        this.QuitarBalanzasGrupoArticulos(datos);
                    }
                    else if (this.tabla == "dat_tabla_teclas_vendedor")
                    {
                        this.QuitarBalanzasTablaTeclasVendedor(datos);
                    }
                   
                    
                }
                catch { }
            }
        }
        #endregion grdBalanzas_DragDrop
        #endregion Interfaz UserControl (DragDrop y DragOver de UserControlArticulos y UserControlTiendasBalanzaLogica)

        #region Eventos de UserControl's
        #region grdDatos_DragOver

        /// <summary>
        /// Tracks the drop target over the master grid. It finds the view under the pointer,
        /// converting the screen coordinates of the drag with PointToClient, reads the group id
        /// from the hovered row, focuses the owning master row and allows the drop. Anything else
        /// clears grupoDragOver and refuses the drop.
        /// </summary>
        private void grdDatos_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetData(typeof(Datos)) is Datos && !string.IsNullOrEmpty((e.Data.GetData(typeof(Datos)) as Datos).ViewName))
            {
                DevExpress.XtraGrid.GridControl grdDatos = sender as DevExpress.XtraGrid.GridControl;

                Point pt = grdDatos.PointToClient(new Point(e.X, e.Y));
                DevExpress.XtraGrid.Views.Grid.GridView localView = grdDatos.GetViewAt(pt) as DevExpress.XtraGrid.Views.Grid.GridView;

                if (localView != null)
                {

                    int rowHandle = ((DevExpress.XtraGrid.Views.Grid.GridView)localView).CalcHitInfo(pt).RowHandle;

                    if (((DevExpress.XtraGrid.Views.Base.ColumnView)localView).IsValidRowHandle(rowHandle) && rowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle && rowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                    {
                        DataRow dr = ((DevExpress.XtraGrid.Views.Base.ColumnView)localView).GetDataRow(rowHandle);

                        // Master and member rows carry the group as IdGrupo in article mode and as
                        // IdTabla in seller mode.
                        if ("grvDatos".Equals(((DevExpress.XtraGrid.Views.Base.BaseView)localView).Name) || "grvDetalle".Equals(((DevExpress.XtraGrid.Views.Base.BaseView)localView).Name))
                        {
                            if (this.tabla == "dat_grupo_articulos")
                            {
                                if (!int.TryParse(Convert.ToString(dr["IdGrupo"]), out grupoDragOver))
                                    grupoDragOver = int.MinValue;
                            }
                            else if (this.tabla == "dat_tabla_teclas_vendedor")
                            {
                                if (!int.TryParse(Convert.ToString(dr["IdTabla"]), out grupoDragOver))
                                    grupoDragOver = int.MinValue;
                            }

                        }
                        else if ("grvAsociacion".Equals(((DevExpress.XtraGrid.Views.Base.BaseView)localView).Name))
                        {
                            // Scale rows carry the group as IdGrupoArticulos or
                            // IdTablaTeclaVendedor. A scale with no group yields an empty string,
                            // TryParse fails and the target becomes int.MinValue.
                            if (this.tabla == "dat_grupo_articulos")
                            {
                                if (!int.TryParse(Convert.ToString(dr["IdGrupoArticulos"]), out grupoDragOver))
                                    grupoDragOver = int.MinValue;
                            }
                            else if (this.tabla == "dat_tabla_teclas_vendedor")
                            {
                                if (!int.TryParse(Convert.ToString(dr["IdTablaTeclaVendedor"]), out grupoDragOver))
                                    grupoDragOver = int.MinValue;
                            }
                            
                        }

                        // Over a detail view, the master row is found through SourceRowHandle and
                        // focused in grvDatos. The add methods work on grvDatos.FocusedRowHandle,
                        // so they open the right group.
                        if (!"grvDatos".Equals(((DevExpress.XtraGrid.Views.Base.BaseView)localView).Name))
                        {
                            rowHandle = ((DevExpress.XtraGrid.Views.Base.BaseView)localView).SourceRowHandle;
                            ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grvDatos).FocusedRowHandle = rowHandle;
                        }
                        else
                        {
                            ((DevExpress.XtraGrid.Views.Base.ColumnView)localView).FocusedRowHandle = rowHandle;
                        }

                        e.Effect = e.AllowedEffect;
                    }
                    else
                    {
                        this.grupoDragOver = int.MinValue;
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    this.grupoDragOver = int.MinValue;
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                this.grupoDragOver = int.MinValue;
                e.Effect = DragDropEffects.None;
            }
            // Refresh repaints the grid, so the target tint in grv_CustomDrawCell follows the
            // pointer.
            grdDatos.Refresh();
        }
        #endregion grdDatos_DragOver

        #region grdDatos_DragDrop
        /// <summary>
        /// Dispatches a drop on the master grid by source view. Scale rows from grvBalanzas or
        /// grvAsociacion are assigned to the target group, and article or seller rows from grvGrupo
        /// or grvDetalle are added to it. Afterwards the scale list accepts its pending changes,
        /// and the target is always cleared.
        /// </summary>
        private void grdDatos_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {

            if (this.grupoDragOver != int.MinValue)
            {
                Datos datos = e.Data.GetData(typeof(Datos)) as Datos;
                if (datos.Filas != null)
                {
                    DataSet dsCopia = ((DataSet)this.grdDatos.DataSource).Copy();
                    try
                    {
                        if (datos.ViewName.Equals("grvBalanzas") || datos.ViewName.Equals("grvAsociacion"))
                        {
                            if (this.tabla == "dat_grupo_articulos")
                            {
                                this.AniadirBalanzasAGrupoArticulos(datos);
                            }
                            else if (this.tabla == "dat_tabla_teclas_vendedor")
                            {
                                this.AniadirBalanzasATablasTeclasVendedor(datos);
                            }
                        }
                        else if (datos.ViewName.Equals("grvGrupo") || datos.ViewName.Equals("grvDetalle"))
                        {
                            if (this.tabla == "dat_grupo_articulos")
                            {
                                this.AniadirArticuloAGrupoArticulos(datos);
                            }
                            else if (this.tabla == "dat_tabla_teclas_vendedor")
                            {
                                this.AniadirVendedoresATablaTeclasVendedor(datos);
                            }
                        }

                        if (this.grdBalanzas.DataSource is DataTable)
                            ((DataTable)this.grdBalanzas.DataSource).AcceptChanges();
                        else
                            ((DataSet)this.grdBalanzas.DataSource).AcceptChanges();

                        this.grvDatos.RefreshEditor(true);
                    }
                    catch (Exception ex)
                    {
                        DataSet dsActual = (DataSet)this.grdDatos.DataSource;
                        foreach (DataTable dt in dsActual.Tables)
                        {
                            dt.Clear();
                            dt.Merge(dsCopia.Tables[dt.TableName]);
                        }
                        GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            this.grupoDragOver = int.MinValue;
            this.grdDatos.Invalidate();
        }
        #endregion grdDatos_DragDrop

        #region grdDatos_DragLeave
        private void grdDatos_DragLeave(object sender, EventArgs e)
        {
            // Leaving the master grid clears the target and removes the tint.
            this.grupoDragOver = int.MinValue;
            this.grdDatos.Invalidate();
        }
        #endregion grdDatos_DragLeave
        #endregion

        #region Eventos de grv_'s
        #region grv_MouseMove
        /// <summary>
        /// Starts a drag once the left button moves outside a SystemInformation.DragSize box
        /// centred on the press point. With a 4 x 4 box and a press at (100, 50), the box spans x
        /// 98 to 101 and y 48 to 51, so moving to (103, 50) starts the drag. The selected rows
        /// travel in a Datos object carrying the view's Name, which the drop handlers dispatch on.
        /// </summary>
        private void grv_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (e.Button == MouseButtons.Left && this.downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    DataRow[] selected_rows = this.GetDragData(view) as DataRow[];
                    if (selected_rows.Length != 0)
                    {
                        Datos datos = new Datos(((DevExpress.XtraGrid.Views.Base.BaseView)view).Name, selected_rows);

                        ((DevExpress.XtraGrid.Views.Base.BaseView)view).GridControl.DoDragDrop((object)datos, DragDropEffects.All);
                    }
                    // Cleared even when nothing was selected, so the next drag needs a new press.
                    this.downHitInfo = null;
                }
            }
        }
        #endregion grv_MouseMove

        #region grv_MouseDown
        /// <summary>
        /// Records a possible drag start on a plain left press inside a row. With any modifier key
        /// held nothing is recorded, so Ctrl- or Shift-clicks never start a drag.
        /// </summary>
        private void grv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            this.downHitInfo = null;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Left && hitInfo.InRow && hitInfo.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow)
                this.downHitInfo = hitInfo;
        }
        #endregion grv_MouseDown
        #endregion Eventos de grv_'s

        #region Dispose
        /// <summary>
        /// Disposes the components container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Creates the scale grid and the article or seller list with their views, colours and
        /// options, and wires their drag, mouse, draw, style and focus handlers. The master grid's
        /// drag handlers are added in CargarDatos instead, and only for users allowed to change
        /// associations.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdBalanzas = new DevExpress.XtraGrid.GridControl();
            this.grvBalanzas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdGrupo = new DevExpress.XtraGrid.GridControl();
            this.grvGrupo = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalanzas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvBalanzas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvGrupo)).BeginInit();
            this.SuspendLayout();
            // 
            // scalesTreeList
            // 
            this.scalesTreeList.LineColor = System.Drawing.Color.Black;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            // 
            // grdBalanzas
            // 
            this.grdBalanzas.AllowDrop = true;
            this.grdBalanzas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBalanzas.Location = new System.Drawing.Point(363, 63);
            this.grdBalanzas.MainView = this.grvBalanzas;
            this.grdBalanzas.Name = "grdBalanzas";
            this.grdBalanzas.Size = new System.Drawing.Size(422, 200);
            this.grdBalanzas.TabIndex = 31;
            this.grdBalanzas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvBalanzas});
            this.grdBalanzas.DragOver += new System.Windows.Forms.DragEventHandler(this.grdBalanzas_DragOver);
            this.grdBalanzas.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdBalanzas_DragDrop);
            // 
            // grvBalanzas
            // 
            this.grvBalanzas.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.grvBalanzas.Appearance.EvenRow.Options.UseBackColor = true;
            this.grvBalanzas.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.grvBalanzas.Appearance.OddRow.Options.UseBackColor = true;
            this.grvBalanzas.GridControl = this.grdBalanzas;
            this.grvBalanzas.Name = "grvBalanzas";
            this.grvBalanzas.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvBalanzas.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvBalanzas.OptionsBehavior.Editable = false;
            this.grvBalanzas.OptionsCustomization.AllowFilter = false;
            this.grvBalanzas.OptionsCustomization.AllowGroup = false;
            this.grvBalanzas.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvBalanzas.OptionsDetail.AllowZoomDetail = false;
            this.grvBalanzas.OptionsDetail.EnableMasterViewMode = false;
            this.grvBalanzas.OptionsDetail.ShowDetailTabs = false;
            this.grvBalanzas.OptionsDetail.SmartDetailExpand = false;
            this.grvBalanzas.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvBalanzas.OptionsFilter.AllowFilterEditor = false;
            this.grvBalanzas.OptionsFilter.AllowMRUFilterList = false;
            this.grvBalanzas.OptionsMenu.EnableFooterMenu = false;
            this.grvBalanzas.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvBalanzas.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grvBalanzas.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grvBalanzas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvBalanzas.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvBalanzas.OptionsSelection.MultiSelect = true;
            this.grvBalanzas.OptionsView.EnableAppearanceEvenRow = true;
            this.grvBalanzas.OptionsView.EnableAppearanceOddRow = true;
            this.grvBalanzas.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvBalanzas.OptionsView.ShowGroupPanel = false;
            this.grvBalanzas.OptionsView.ShowViewCaption = true;
            this.grvBalanzas.LostFocus += new System.EventHandler(this.grv_LostFocus);
            this.grvBalanzas.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grv_CustomDrawCell);
            this.grvBalanzas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grv_MouseMove);
            this.grvBalanzas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grv_MouseDown);
            this.grvBalanzas.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvDatos_RowStyle);
            // 
            // grdGrupo
            // 
            this.grdGrupo.AllowDrop = true;
            this.grdGrupo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdGrupo.Location = new System.Drawing.Point(363, 269);
            this.grdGrupo.MainView = this.grvGrupo;
            this.grdGrupo.Name = "grdGrupo";
            this.grdGrupo.Size = new System.Drawing.Size(422, 306);
            this.grdGrupo.TabIndex = 32;
            this.grdGrupo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvGrupo});
            this.grdGrupo.DragLeave += new System.EventHandler(this.grdGrupo_DragLeave);
            this.grdGrupo.DragOver += new System.Windows.Forms.DragEventHandler(this.grdGrupo_DragOver);
            this.grdGrupo.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdGrupo_DragDrop);
            // 
            // grvGrupo
            // 
            this.grvGrupo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(240)))), ((int)(((byte)(192)))));
            this.grvGrupo.Appearance.EvenRow.Options.UseBackColor = true;
            this.grvGrupo.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(210)))), ((int)(((byte)(192)))));
            this.grvGrupo.Appearance.OddRow.Options.UseBackColor = true;
            this.grvGrupo.GridControl = this.grdGrupo;
            this.grvGrupo.Name = "grvGrupo";
            this.grvGrupo.OptionsBehavior.Editable = false;
            this.grvGrupo.OptionsCustomization.AllowFilter = false;
            this.grvGrupo.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvGrupo.OptionsDetail.AllowZoomDetail = false;
            this.grvGrupo.OptionsDetail.EnableMasterViewMode = false;
            this.grvGrupo.OptionsDetail.ShowDetailTabs = false;
            this.grvGrupo.OptionsDetail.SmartDetailExpand = false;
            this.grvGrupo.OptionsMenu.EnableFooterMenu = false;
            this.grvGrupo.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvGrupo.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grvGrupo.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grvGrupo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvGrupo.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvGrupo.OptionsSelection.MultiSelect = true;
            this.grvGrupo.OptionsView.EnableAppearanceEvenRow = true;
            this.grvGrupo.OptionsView.EnableAppearanceOddRow = true;
            this.grvGrupo.OptionsView.ShowGroupPanel = false;
            this.grvGrupo.OptionsView.ShowViewCaption = true;
            this.grvGrupo.LostFocus += new System.EventHandler(this.grv_LostFocus);
            this.grvGrupo.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grv_CustomDrawCell);
            this.grvGrupo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grv_MouseMove);
            this.grvGrupo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grv_MouseDown);
            this.grvGrupo.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvDatos_RowStyle);
            // 
            // FrmDetalleGrupoArticulos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 587);
            this.Controls.Add(this.grdGrupo);
            this.Controls.Add(this.grdBalanzas);
            this.Name = "FrmDetalleGrupoArticulos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmDetalleGrupoArticulos";
            this.Controls.SetChildIndex(this.bCancelar, 0);
            this.Controls.SetChildIndex(this.grdBalanzas, 0);
            this.Controls.SetChildIndex(this.grdGrupo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdBalanzas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvBalanzas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvGrupo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
