/*
 * Shows one group table (sections, seller groups, seller key tables, advertising, configurations
 * or macro groups) as a master grid, with detail levels for the group's items and its linked
 * scales, next to a scale list (grdBalanzas) and an item list (grdGrupo). CargarDatos runs
 * CargarBalanzas first, then loads the master query, builds the DataSet relations and detail views
 * for the current table, and binds everything. Rows are dragged between the grids as a Datos
 * payload that carries the source view name. DragOver handlers resolve the target group into the
 * shared field grupoDragOver, and DragDrop handlers read it. Each drop writes directly to the
 * database, queues per-scale rows in the *_t_b tables or through FrmMacro, and mirrors the change
 * in the bound DataTables.
 */
using System;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GarbeLor;
using System.Windows.Forms;
using SolmeZo;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.XtraGrid;
using Mantenimientos.ParametrosConfiguracion;
using ComunicacionesBalPC.ComunicacionesL;
using Mantenimientos.Publicidad;
using Mantenimientos.Macros;
using System.Data.Common;
using System.Collections;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Text;
using System.Diagnostics;
using FuncionesComunes = SolmeZo.FuncionesComunes;

namespace Mantenimientos
{
    public class FrmDetalleGrupo : frmDetalle
    {
        /// <summary>
        /// Result of CargarBalanzas. For sections and seller groups it stays bound to grdBalanzas.
        /// For the other tables CargarDatos moves its only table into the master DataSet, which
        /// leaves this DataSet empty.
        /// </summary>
        private DataSet dsBalanzas;
        /// <summary>
        /// Hit info of the last plain left-button press on a row, set by grv_MouseDown.
        /// grv_MouseMove starts a drag only while it is not null, and clears it once the drag
        /// starts.
        /// </summary>
        private GridHitInfo downHitInfo;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Scale list on the right. Its rows can be dragged onto the master grid to link scales,
        /// and dropping link rows onto it unlinks them in grdBalanzas_DragDrop.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdBalanzas;
        private DevExpress.XtraGrid.Views.Grid.GridView grvBalanzas;
        /// <summary>
        /// Item list on the right (articles, sellers or macros). CargarDatos hides it for tables
        /// whose only detail level is the scale link.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdGrupo;
        private DevExpress.XtraGrid.Views.Grid.GridView grvGrupo;
        /// <summary>
        /// Master key column read in grdDatos_DragOver, chosen again from tabla on every drag-over.
        /// </summary>
        private string nombreCampo = string.Empty;
        /// <summary>
        /// Translated caption of the scale list. It is also the DataSet relation name of the scale
        /// detail level, so grvDatos.ExpandMasterRow can open that level by this name after a drop.
        /// </summary>
        private string nombreAsociacion = string.Empty;
        /// <summary>
        /// Translated relation name of the item detail level (articles, sellers or macros). It
        /// stays empty for tables that only have the scale level.
        /// </summary>
        private string nombreDetalle = string.Empty;
        /// <summary>
        /// Key of the group under the cursor during a drag, or int.MinValue when there is no valid
        /// target. grdDatos_DragOver sets it to the hovered row's key, and grdGrupo_DragOver sets
        /// it to 0, or to -1 for macro groups. Drops and DragLeave reset it. grv_CustomDrawCell
        /// highlights the focused master row only while it is not int.MinValue.
        /// </summary>
        private int grupoDragOver = int.MinValue;

        #region constructores
        /// <summary>
        /// Hands the master query, the table name and the window name to frmDetalle, which keeps
        /// them as sql, tabla and ventana. Data is loaded later through CargarDatos.
        /// </summary>
        public FrmDetalleGrupo(string sql, string nombreTabla, string ventana) : base(sql, nombreTabla, ventana)
        {
            // Must run first, because the lines below read grdBalanzas.Left.
            InitializeComponent();

            btnCopiar.Visible = false;

            // Shrinks the master grid so it ends 10 pixels left of the scale list. With
            // grdBalanzas at x = 363 from InitializeComponent and grdDatos starting at, say, x =
            // 12, the width becomes 363 - 12 - 10 = 341.
            grdDatos.Width = grdBalanzas.Left - grdDatos.Left - 10;
            // Turns on alternating row colours for the master grid, like the even/odd colouring
            // given to grvBalanzas and grvGrupo in InitializeComponent.
            grvDatos.OptionsView.EnableAppearanceEvenRow = true;
            grvDatos.OptionsView.EnableAppearanceOddRow = true;
            grvDatos.Appearance.EvenRow.BackColor = Color.FromArgb(202, 202, 255);
            grvDatos.Appearance.OddRow.BackColor = Color.FromArgb(172, 172, 255);
        }
        #endregion

        /// <summary>
        /// Nombre del usuario actual escapado para incluirlo en sentencias SQL.
        /// </summary>
        private string UsuarioSql
        {
            // Current user name escaped with MySqlHelper.EscapeString, with null turned into an
            // empty string. Every statement in this class places it inside single quotes for the
            // Usuario column.
            get { return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario ?? string.Empty); }
        }

        #region Carga datos generales
        /// <summary>
        /// Método para cargar todo lo que hay que mostrar en la ventana.
        /// </summary>
        private void CargarBalanzas()
        {
            // Builds and runs the scale query for tabla. The translated title stored in
            // nombreAsociacion is also the relation name that CargarDatos creates later, so this
            // method must run before the relations are built.
            nombreAsociacion = AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo");
            this.grvBalanzas.ViewCaption = nombreAsociacion;

            // Every query returns dat_balanza rows plus the store name. Rows are limited to the
            // current company, and scales or stores whose pending Operacion is 'B' are skipped.
            // Each case adds the columns of the scale's current link so the scale list can show
            // it.
            switch (this.tabla)
            {
                case "dat_seccion":
                case "dat_grupo_vendedores":
                    // Sections and seller groups keep their links in separate tables, so the scale
                    // list is the plain scale table and is bound here straight away.
                    string sql = $"select t.nombre as NombreTienda, a.*, b.Modelo, b.Descripcion from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas b on (a.BalanzaTradicional = b.IdModeloBalanza) where a.IdEmpresa = " + Globales.IdEmpresa + " and (a.Modificado = 0 or (a.Modificado = 1 and a.Operacion <> 'B')) and (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B'))";

                    // When EstadoLicencia returns false for "DFS_MTT", the list is cut down to one
                    // store: the IdTienda that the subquery returns first in ascending order. The
                    // same clause is appended in every case below.
                    if (!FuncionesGenerales.EstadoLicencia("DFS_MTT"))
                    {
                        sql += " and (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
                    }

                    // EjecutaQuery returns a DataSet, and its first table becomes the DataMember.
                    dsBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
                    this.grdBalanzas.DataSource = dsBalanzas;
                    this.grdBalanzas.DataMember = dsBalanzas.Tables[0].TableName;

                    // Column setup needs the grid to have generated its columns, so it runs after
                    // binding. For the other tables, CargarDatos calls it after rebinding.
                    this.CargarCamposBalanzas();
                    break;
                case "dat_tabla_teclas_vendedor":
                    // Seller key tables link one table per scale through
                    // dat_balanza.IdTablaTeclaVendedor. The left join adds IdTabla and
                    // NombreTabla, which are empty for unlinked scales. The result is not bound
                    // here; CargarDatos moves the table into the master DataSet and binds it.
                    sql = $"select t.nombre as NombreTienda, a.*, b.IdTabla, b.NombreTabla, c.Modelo, c.Descripcion from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas c on (a.BalanzaTradicional = c.IdModeloBalanza) left join dat_tabla_teclas_vendedor b on (a.IdEmpresa = b.IdEmpresa and a.IdTablaTeclaVendedor = b.IdTabla) where a.IdEmpresa = " + Globales.IdEmpresa + " and (a.Modificado = 0 or (a.Modificado = 1 and a.Operacion <> 'B')) and (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B'))";

                    if (!FuncionesGenerales.EstadoLicencia("DFS_MTT"))
                    {
                        sql += " and (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
                    }

                    dsBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);

                    break;
                case "dat_grupo_publicidad_grafica":
                    // Graphic advertising groups list only scales with TipoDisplay 2 and
                    // BalanzaTradicional 1. The scale's IdPublicidad holds the linked group, which
                    // the join resolves to IdGrupo and NombreGrupo.
                    sql = $"select t.nombre as NombreTienda, a.*, b.IdGrupo, b.NombreGrupo, c.Modelo, c.Descripcion from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas c on (a.BalanzaTradicional = c.IdModeloBalanza) left join dat_grupo_publicidad_grafica b on (a.IdEmpresa = b.IdEmpresa and a.IdPublicidad = b.IdGrupo) where a.IdEmpresa = " + Globales.IdEmpresa + " and (a.Modificado = 0 or (a.Modificado = 1 and a.Operacion <> 'B')) and a.TipoDisplay=2 and a.BalanzaTradicional=1 and (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B'))";

                    if (!FuncionesGenerales.EstadoLicencia("DFS_MTT"))
                    {
                        sql += " and (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
                    }

                    dsBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
                    break;
                case "dat_publicidad_alfanumerica":
                    // Alphanumeric advertising lists only scales with TipoDisplay 1, the value
                    // that grv_CustomDrawCell shows as the "alfanumerica" text. IdPublicidad holds
                    // the linked advert.
                    sql = $"select t.nombre as NombreTienda, a.*, b.NombrePublicidad, c.Modelo, c.Descripcion from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas c on (a.BalanzaTradicional = c.IdModeloBalanza) left join dat_publicidad_alfanumerica b on (a.IdEmpresa = b.IdEmpresa and a.IdPublicidad = b.IdPublicidad) where a.IdEmpresa = " + Globales.IdEmpresa + " and (a.Modificado = 0 or (a.Modificado = 1 and a.Operacion <> 'B')) and a.TipoDisplay = 1 and (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B'))";

                    if (!FuncionesGenerales.EstadoLicencia("DFS_MTT"))
                    {
                        sql += " and (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
                    }

                    dsBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
                    break;
                case "dat_publicidad_grafica_simple":
                    // Simple graphic advertising lists only TipoDisplay 2 and BalanzaTradicional
                    // 20. Here IdPublicidad points to dat_publicidad_grafica_simple rather than to
                    // a group.
                    sql = $"select t.nombre as NombreTienda, a.*, b.IdPublicidad, b.NombrePublicidad, c.Modelo, c.Descripcion from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas c on (a.BalanzaTradicional = c.IdModeloBalanza) left join dat_publicidad_grafica_simple b on (a.IdEmpresa = b.IdEmpresa and a.IdPublicidad = b.IdPublicidad) where a.IdEmpresa = " + Globales.IdEmpresa + " and (a.Modificado = 0 or (a.Modificado = 1 and a.Operacion <> 'B')) and a.TipoDisplay=2 and a.BalanzaTradicional=20 and (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B'))";

                    if (!FuncionesGenerales.EstadoLicencia("DFS_MTT"))
                    {
                        sql += " and (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
                    }

                    dsBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
                    break;
                case "dat_configuracion":
                    // Configurations list every scale, and the join adds NombreConfiguracion for
                    // the linked IdConfiguracion. Whether a scale's model fits a configuration is
                    // checked only at drop time.
                    sql = $"select t.nombre as NombreTienda, a.*, b.NombreConfiguracion, c.Modelo, c.Descripcion from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas c on (a.BalanzaTradicional = c.IdModeloBalanza) left join dat_configuracion b on (a.IdEmpresa = b.IdEmpresa and a.IdConfiguracion = b.IdConfiguracion) where a.IdEmpresa = " + Globales.IdEmpresa + " and (a.Modificado = 0 or (a.Modificado = 1 and a.Operacion <> 'B')) and (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B'))";

                    if (!FuncionesGenerales.EstadoLicencia("DFS_MTT"))
                    {
                        sql += " and (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
                    }

                    dsBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
                    break;
                case "dat_grupo_macros":
                    // Macro groups list only scales with BalanzaTradicional from 2 to 39. The
                    // group name is aliased to NombreGrupoMacros, which is the column name that
                    // CargarDatos and the drop handlers use.
                    sql = $"select t.nombre as NombreTienda, a.*, b.IdGrupo, b.NombreGrupo as NombreGrupoMacros, c.Modelo, c.Descripcion from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas c on (a.BalanzaTradicional = c.IdModeloBalanza) left join dat_grupo_macros b on (a.IdEmpresa = b.IdEmpresa and a.IdGrupoMacros = b.IdGrupo) where a.BalanzaTradicional>1 and a.BalanzaTradicional < 40 and a.IdEmpresa = " + Globales.IdEmpresa + " and (a.Modificado = 0 or (a.Modificado = 1 and a.Operacion <> 'B')) and (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B'))";

                    if (!FuncionesGenerales.EstadoLicencia("DFS_MTT"))
                    {
                        sql += " and (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
                    }

                    // There is no default case, so for any other tabla dsBalanzas keeps whatever
                    // it held before.
                    dsBalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
                    break;
            }
        }

        /// <summary>
        /// Shows only the store name (as a group row), logical address, IP, name and model
        /// description on grvBalanzas, grouped by store. It is called again after every rebinding,
        /// because the grid regenerates its columns from the new source.
        /// </summary>
        private void CargarCamposBalanzas()
        {
            // Starts with every column hidden and left out of the customization form, so columns
            // added by the query joins appear only when a caller turns them on.
            foreach (GridColumn col in grvBalanzas.Columns)
            {
                col.Visible = false;
                col.OptionsColumn.ShowInCustomizationForm = false;
            }

            // Agrupa por tienda
            grvBalanzas.Columns["NombreTienda"].OptionsColumn.ShowInCustomizationForm = true;
            // Grouping by NombreTienda while sorting groups by IdTienda keeps stores in id order,
            // even when their names would sort differently.
            grvBalanzas.Columns["NombreTienda"].Visible = true;
            grvBalanzas.Columns["NombreTienda"].FieldNameSortGroup = "IdTienda";
            grvBalanzas.Columns["NombreTienda"].GroupIndex = 0;

            grvBalanzas.Columns["DireccionLogica"].OptionsColumn.ShowInCustomizationForm = true;
            grvBalanzas.Columns["DireccionLogica"].Visible = true;
            grvBalanzas.Columns["Dir_IP"].OptionsColumn.ShowInCustomizationForm = true;
            grvBalanzas.Columns["Dir_IP"].Visible = true;
            grvBalanzas.Columns["Nombre"].OptionsColumn.ShowInCustomizationForm = true;
            grvBalanzas.Columns["Nombre"].Visible = true;
            grvBalanzas.Columns["Descripcion"].OptionsColumn.ShowInCustomizationForm = true;
            grvBalanzas.Columns["Descripcion"].Visible = true;

            grvBalanzas.Columns["DireccionLogica"].VisibleIndex = 0;
            grvBalanzas.Columns["Dir_IP"].VisibleIndex = 1;
            grvBalanzas.Columns["Nombre"].VisibleIndex = 2;
            grvBalanzas.Columns["Descripcion"].VisibleIndex = 3;

            grvBalanzas.Columns["IdBalanza"].Width = 15;

            // These three columns stay hidden but can be turned on from the column customization
            // form.
            grvBalanzas.Columns["PuertoEnvio_Tx"].OptionsColumn.ShowInCustomizationForm = true;
            grvBalanzas.Columns["PuertoRecepcion_Rx"].OptionsColumn.ShowInCustomizationForm = true;
            grvBalanzas.Columns["TipoDisplay"].OptionsColumn.ShowInCustomizationForm = true;

            // Opens every store group so all scales are visible without clicking.
            grvBalanzas.ExpandAllGroups();

            // grv_CustomDrawCell replaces TipoDisplay values with translated text on this list.
            grvBalanzas.CustomDrawCell += grv_CustomDrawCell;
        }
        #endregion

        #region carga de datos
        /// <summary>
        /// Loads the screen in a fixed order: the scale list, then the master query, then the extra
        /// tables, relations and detail views for the current table, and finally the grdDatos
        /// binding. The detail views copy grvBalanzas' columns, so grvBalanzas must already be set
        /// up when each case copies them.
        /// </summary>
        public override void CargarDatos()
        {
            CargarBalanzas();

            // formato receives a number format with the number of decimals configured for amounts.
            // Only the sections case uses it, for PrecioConIVA.
            string formato = null;
            FuncionesComunes.DefineFormato(out formato, Formato.Estilos.ObtenerDecimalesImporte());
            grvDatos.OptionsView.ShowAutoFilterRow = false;
            grvDatos.OptionsView.ShowViewCaption = true;
            // The caption key is the table name plus "_Titulo", e.g. "dat_seccion_Titulo".
            grvDatos.ViewCaption = AccesoMensajes.ObtenerTraduccion(tabla + "_Titulo");
            // Master-detail mode with tabs lets each master row show both its item level and its
            // scale level.
            grvDatos.OptionsDetail.EnableMasterViewMode = true;
            grvDatos.OptionsDetail.ShowDetailTabs = true;
            grvDatos.OptionsDetail.SmartDetailExpand = true;
            grvDatos.OptionsDetail.SmartDetailExpandButtonMode = DetailExpandButtonMode.CheckAllDetails;

            grvDatos.OptionsPrint.PrintDetails = true;
            // Rows use an 11-point bold font both on screen and in print.
            grvDatos.Appearance.Row.Font = new Font(grvDatos.Appearance.Row.Font.FontFamily, 11, FontStyle.Bold);
            grvDatos.AppearancePrint.Row.Font = new Font(grvDatos.AppearancePrint.Row.Font.FontFamily, 11, FontStyle.Bold);
            grvDatos.OptionsPrint.ExpandAllDetails = true;
            grvDatos.OptionsPrint.UsePrintStyles = false;
            grvDatos.OptionsSelection.EnableAppearanceFocusedRow = false;

            // Without ModificarAsociaciones every grid refuses drops and grvDatos becomes
            // read-only. The drop handlers wired to grdBalanzas and grdGrupo in
            // InitializeComponent then never fire, because WinForms raises drag events only when
            // AllowDrop is true.
            if (!Globales.UsuarioActual.ModificarAsociaciones)
            {
                grdDatos.AllowDrop = false;
                grdBalanzas.AllowDrop = false;
                grdGrupo.AllowDrop = false;
                DevExpress.Utils.SetOptions.SetOptionValueByString("ReadOnly", grvDatos.OptionsBehavior, true);
            }
            else
            {
                // Only grdDatos gets its drop handlers here; the other two grids get theirs in
                // InitializeComponent.
                grdDatos.AllowDrop = true;
                grdDatos.DragOver += grdDatos_DragOver;
                grdDatos.DragDrop += grdDatos_DragDrop;
                grdDatos.DragLeave += grdDatos_DragLeave;

                // Draws the drop-target highlight on grvDatos, which is only needed when drops are
                // allowed.
                grvDatos.CustomDrawCell += grv_CustomDrawCell;
            }

            // Runs the master query passed to the constructor. Renaming the table to tabla lets
            // later code reach it by name, e.g. Tables["dat_grupo_macros"], and makes it the
            // DataMember of grdDatos.
            DataSet dsDatos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
            dsDatos.Tables[0].TableName = tabla;
            // da is the adapter that LlamarFormularioHijo passes to the child edit forms.
            da = AccesoDatosGenerico.CreateDataAdapter(sql, AccesoDatosGenerico.Connection, commandBuilder);

            // Each case adds an item level (articles, sellers or macros), a scale level, or both.
            // For sections and seller groups the relation child tables are copies of fresh
            // queries. For the other tables the scale table from CargarBalanzas itself is moved
            // in, so grdBalanzas and the detail level share the same rows.
            switch (tabla)
            {
                case "dat_seccion":
                    // All articles of the company except those with Operacion 'B'. The same table
                    // later feeds both the article detail level and grdGrupo.
                    string sqlArticulos = $"select * from dat_articulo where IdEmpresa = {Globales.IdEmpresa} and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) order by IdArticulo";
                    DataTable dtArticulo = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlArticulos).Tables[0];
                    dtArticulo.TableName = "dat_articulo";

                    // Copy is needed because a DataTable can belong to only one DataSet, and the
                    // original still belongs to the DataSet that EjecutaQuery returned.
                    dsDatos.Tables.Add(dtArticulo.Copy());
                    nombreDetalle = AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo");

                    // createConstraints is false, so an article whose IdSeccion matches no master
                    // row raises no constraint error; it simply appears under no section.
                    dsDatos.Relations.Add(nombreDetalle, dsDatos.Tables[0].Columns["IdSeccion"], dsDatos.Tables[1].Columns["IdSeccion"], false);
                    // The drag handlers test for the view name "grvDetalle" in Datos.ViewName, so
                    // rows dragged from this level are treated as items.
                    GridView grvDetalle = CrearVista("grvDetalle");
                    // Takes the item list's appearance so article rows look the same in both
                    // places.
                    grvDetalle.Appearance.Assign(this.grvGrupo.Appearance);
                    grvDetalle.RowStyle += base.grvDatos_RowStyle;
                    grvDetalle.CustomDrawCell += grv_CustomDrawCell;

                    // The level node ties the relation to this view template, so the article level
                    // uses the configured view.
                    GridLevelNode detalle = new GridLevelNode();
                    detalle.RelationName = nombreDetalle;
                    detalle.LevelTemplate = grvDetalle;
                    this.grdDatos.ViewCollection.Add(grvDetalle);
                    this.grdDatos.LevelTree.Nodes.Add(detalle);

                    // Se mete la asociacion
                    sqlArticulos = @"select t.Nombre as NombreTienda, a.IdEmpresa, a.IdTienda, a.IdBalanza, a.Nombre, a.DireccionLogica, a.Dir_IP, a.BalanzaTradicional, c.Modelo, c.Descripcion, b.IdSeccion from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas c on (a.BalanzaTradicional = c.IdModeloBalanza) right join dat_balanzas_secciones b on (a.IdEmpresa = b.IdEmpresa and a.IdTienda = b.IdTienda and a.IdBalanza = b.IdBalanza)";

                    // The link query right-joins dat_balanzas_secciones, giving one row per
                    // section-scale link with the scale's name and address. Because the query has
                    // no WHERE of its own, the license filter starts one here.
                    if (!FuncionesGenerales.EstadoLicencia("DFS_MTT"))
                    {
                        sqlArticulos += " where (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
                    }

                    DataTable dtAsociacion = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlArticulos).Tables[0];
                    // Named "Asociacion" because grdBalanzas_DragDrop and grdDatos_DragDrop look
                    // it up by that name to add or remove link rows.
                    dtAsociacion.TableName = "Asociacion";

                    dsDatos.Tables.Add(dtAsociacion.Copy());
                    // The relation is named after the scale-list title and points at table index
                    // 2, the link copy just added.
                    dsDatos.Relations.Add(nombreAsociacion, dsDatos.Tables[0].Columns["IdSeccion"], dsDatos.Tables[2].Columns["IdSeccion"], false);
                    // The name "grvAsociacion" marks rows dragged from this level as existing
                    // links; dropping them on grdBalanzas unlinks the scale.
                    GridView grvAsociacion = CrearVista("grvAsociacion");
                    grvAsociacion.Appearance.Assign(grvBalanzas.Appearance);

                    // Copies grvBalanzas' columns, including the NombreTienda grouping, so the
                    // link level shows the same fields in the same order as the scale list.
                    foreach (GridColumn col in grvBalanzas.Columns)
                    {
                        GridColumn colAsoc = new GridColumn();
                        colAsoc.Name = col.Name;
                        colAsoc.FieldName = col.FieldName;
                        colAsoc.VisibleIndex = col.VisibleIndex;
                        colAsoc.Visible = col.Visible;
                        colAsoc.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        colAsoc.FieldNameSortGroup = col.FieldNameSortGroup;
                        colAsoc.GroupIndex = col.GroupIndex;
                        grvAsociacion.Columns.Add(colAsoc);
                    }

                    AccesoMensajes.TraducirColumnasGridDevExpress(grvAsociacion, "dat_balanza");

                    GridLevelNode balanzas = new GridLevelNode();
                    balanzas.RelationName = nombreAsociacion;
                    balanzas.LevelTemplate = grvAsociacion;
                    this.grdDatos.ViewCollection.Add(grvAsociacion);
                    this.grdDatos.LevelTree.Nodes.Add(balanzas);

                    // Se cargan los artículos
                    this.grdGrupo.DataSource = dsDatos.Tables["dat_articulo"];
                    // grdGrupo is bound to the same dat_articulo table that is the child of the
                    // article relation. Changing a row's IdSeccion in CambiarSeccionArticulo
                    // therefore moves the article between sections in the detail level at once.
                    grvGrupo.ViewCaption = AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo");
                    // Column visibility is set before the copy loop below, which clones these
                    // settings into the article detail view.
                    this.MostrarOcultarColumnasGridArticulos(grvGrupo);
                    AccesoMensajes.TraducirColumnasGridDevExpress(grvGrupo, "dat_articulo");
                    // Double-click opens the article form, and only the sections case wires it.
                    grvGrupo.DoubleClick += grvGrupo_DoubleClick;

                    // Clones grvGrupo's columns, with captions already translated, into the
                    // article detail view.
                    foreach (GridColumn col in grvGrupo.Columns)
                    {
                        GridColumn colAux = new GridColumn();
                        colAux.Name = col.Name;
                        colAux.FieldName = col.FieldName;
                        colAux.Caption = col.Caption;
                        colAux.VisibleIndex = col.VisibleIndex;
                        colAux.Visible = col.Visible;
                        colAux.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        grvDetalle.Columns.Add(colAux);

                        //Se pintarán los valores con el formato de importe
                        if ("PrecioConIVA".Equals(col.FieldName))
                        {
                            // PrecioConIVA gets the amount format in both the detail level and the
                            // item list.
                            colAux.DisplayFormat.FormatType = FormatType.Numeric;
                            colAux.DisplayFormat.FormatString = formato;
                            col.DisplayFormat.FormatType = FormatType.Numeric;
                            col.DisplayFormat.FormatString = formato;
                        }
                    }
                    break;
                case "dat_grupo_vendedores":
                    // Sellers of the company except those with Operacion 'B'. The table is named
                    // "Vendedores" and, as with articles, is shared by the seller level and
                    // grdGrupo.
                    string sqlVendedores = $"select * from dat_vendedor where IdEmpresa = {Globales.IdEmpresa} and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) order by IdVendedor";
                    DataTable dtVendedores = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlVendedores).Tables[0];
                    dtVendedores.TableName = "Vendedores";

                    dsDatos.Tables.Add(dtVendedores.Copy());
                    nombreDetalle = AccesoMensajes.ObtenerTraduccion("dat_vendedor_Titulo");

                    // Sellers belong to their group through IdGrupo. Constraints are off here, as
                    // for sections.
                    dsDatos.Relations.Add(nombreDetalle, dsDatos.Tables[0].Columns["IdGrupo"], dsDatos.Tables[1].Columns["IdGrupo"], false);
                    GridView grvVendedores = CrearVista("grvDetalle");
                    grvVendedores.Appearance.Assign(this.grvGrupo.Appearance);
                    grvVendedores.RowStyle += base.grvDatos_RowStyle;
                    grvVendedores.CustomDrawCell += grv_CustomDrawCell;

                    GridLevelNode vendedores = new GridLevelNode();
                    vendedores.RelationName = nombreDetalle;
                    vendedores.LevelTemplate = grvVendedores;
                    this.grdDatos.ViewCollection.Add(grvVendedores);
                    this.grdDatos.LevelTree.Nodes.Add(vendedores);

                    // Se mete la asociacion
                    sqlVendedores = @"select t.nombre as NombreTienda, a.IdEmpresa, a.IdTienda, a.IdBalanza, a.Nombre, a.DireccionLogica, a.Dir_IP, c.Modelo, c.Descripcion, b.IdGrupo from dat_balanza a inner join dat_tienda t on a.idempresa=t.idempresa and a.idtienda=t.idtienda left join sys_balanzas c on (a.BalanzaTradicional = c.IdModeloBalanza) right join dat_balanzas_grupos_vendedores b on (a.IdEmpresa = b.IdEmpresa and a.IdTienda = b.IdTienda and a.IdBalanza = b.IdBalanza)";

                    // The seller link query (unnumbered line above) gives one row per link in
                    // dat_balanzas_grupos_vendedores and is built like the section links. The
                    // license filter is again appended as a WHERE clause.
                    if (!FuncionesGenerales.EstadoLicencia("DFS_MTT"))
                    {
                        sqlVendedores += " where (t.IdTienda = (select IdTienda from dat_tienda where (t.Modificado = 0 or (t.Modificado = 1 and t.Operacion <> 'B')) order by IdTienda ASC Limit 1))";
                    }

                    dtAsociacion = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlVendedores).Tables[0];
                    dtAsociacion.TableName = "Asociacion";

                    dsDatos.Tables.Add(dtAsociacion.Copy());
                    // Index 2 is the seller link table. It reuses the name "Asociacion" so the
                    // shared drop code finds it.
                    dsDatos.Relations.Add(nombreAsociacion, dsDatos.Tables[0].Columns["IdGrupo"], dsDatos.Tables[2].Columns["IdGrupo"], false);
                    GridView grvAsocBalanzas = CrearVista("grvAsociacion");
                    grvAsocBalanzas.Appearance.Assign(grvBalanzas.Appearance);

                    foreach (GridColumn col in grvBalanzas.Columns)
                    {
                        GridColumn colAsoc = new GridColumn();
                        colAsoc.Name = col.Name;
                        colAsoc.FieldName = col.FieldName;
                        colAsoc.VisibleIndex = col.VisibleIndex;
                        colAsoc.Visible = col.Visible;
                        colAsoc.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        colAsoc.FieldNameSortGroup = col.FieldNameSortGroup;
                        colAsoc.GroupIndex = col.GroupIndex;
                        grvAsocBalanzas.Columns.Add(colAsoc);
                    }

                    AccesoMensajes.TraducirColumnasGridDevExpress(grvAsocBalanzas, "dat_balanza");

                    GridLevelNode balanzasVen = new GridLevelNode();
                    balanzasVen.RelationName = nombreAsociacion;
                    balanzasVen.LevelTemplate = grvAsocBalanzas;
                    this.grdDatos.ViewCollection.Add(grvAsocBalanzas);
                    this.grdDatos.LevelTree.Nodes.Add(balanzasVen);

                    // Se cargan vendedores
                    this.grdGrupo.DataSource = dsDatos.Tables["Vendedores"];
                    grvGrupo.ViewCaption = AccesoMensajes.ObtenerTraduccion("dat_vendedor_Titulo");
                    // Visible columns are set first, then copied to the seller detail view below.
                    this.MostrarOcultarColumnasGridVendedores(grvGrupo);
                    AccesoMensajes.TraducirColumnasGridDevExpress(grvGrupo, "dat_vendedor");

                    foreach (GridColumn col in grvGrupo.Columns)
                    {
                        GridColumn colAux = new GridColumn();
                        colAux.Name = col.Name;
                        colAux.FieldName = col.FieldName;
                        colAux.Caption = col.Caption;
                        colAux.VisibleIndex = col.VisibleIndex;
                        colAux.Visible = col.Visible;
                        colAux.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        grvVendedores.Columns.Add(colAux);
                    }
                    break;
                case "dat_tabla_teclas_vendedor":
                    // Tables with only a scale level hide the item list and stretch the scale list
                    // down to its bottom. With the designer values, grdGrupo ends at 269 + 306 =
                    // 575, so grdBalanzas grows from 200 to 575 - 63 = 512 pixels high.
                    this.grdGrupo.Visible = false;
                    this.grdBalanzas.Height = this.grdGrupo.Bottom - this.grdBalanzas.Top;

                    // Se pasa el dataset con los datos de la asociacion a dat_tabla_teclas_vendedor
                    dtAsociacion = dsBalanzas.Tables[0];
                    // The scale table is taken out of dsBalanzas before being added to dsDatos,
                    // because a DataTable cannot belong to two DataSets.
                    dsBalanzas.Tables.RemoveAt(0);
                    dsDatos.Tables.Add(dtAsociacion);

                    // Each scale row becomes a child of the key table named in its
                    // IdTablaTeclaVendedor. Scales with a null value appear under no master row
                    // but stay in the scale list.
                    dsDatos.Relations.Add(nombreAsociacion, dsDatos.Tables[0].Columns["IdTabla"], dsDatos.Tables[1].Columns["IdTablaTeclaVendedor"], false);
                    // grdBalanzas now shows the same DataTable as the detail level. Setting
                    // IdTablaTeclaVendedor on a row therefore moves the scale in both grids
                    // without reloading.
                    this.grdBalanzas.DataSource = dsDatos.Tables[1];
                    // Called again because rebinding gave grvBalanzas a new set of columns.
                    // NombreTabla is then shown as the fifth column, so each scale's current table
                    // is visible.
                    CargarCamposBalanzas();
                    grvBalanzas.Columns["NombreTabla"].OptionsColumn.ShowInCustomizationForm = true;
                    grvBalanzas.Columns["NombreTabla"].VisibleIndex = 4;
                    grvBalanzas.Columns["NombreTabla"].Visible = true;

                    GridView grvAsocTablas = CrearVista("grvAsociacion");
                    grvAsocTablas.Appearance.Assign(grvBalanzas.Appearance);

                    GridLevelNode balanzasTablas = new GridLevelNode();
                    balanzasTablas.RelationName = nombreAsociacion;
                    balanzasTablas.LevelTemplate = grvAsocTablas;
                    this.grdDatos.ViewCollection.Add(grvAsocTablas);
                    this.grdDatos.LevelTree.Nodes.Add(balanzasTablas);

                    // Copied after NombreTabla was made visible, so the detail level shows that
                    // column too.
                    foreach (GridColumn col in grvBalanzas.Columns)
                    {
                        GridColumn colAsoc = new GridColumn();
                        colAsoc.Name = col.Name;
                        colAsoc.FieldName = col.FieldName;
                        colAsoc.VisibleIndex = col.VisibleIndex;
                        colAsoc.Visible = col.Visible;
                        colAsoc.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        colAsoc.FieldNameSortGroup = col.FieldNameSortGroup;
                        colAsoc.GroupIndex = col.GroupIndex;
                        grvAsocTablas.Columns.Add(colAsoc);
                    }

                    AccesoMensajes.TraducirColumnasGridDevExpress(grvAsocTablas, "dat_balanza");
                    break;
                case "dat_grupo_publicidad_grafica":
                    // Same layout as for key tables: no item list and a taller scale list.
                    this.grdGrupo.Visible = false;
                    this.grdBalanzas.Height = this.grdGrupo.Bottom - this.grdBalanzas.Top;

                    // Se pasa el dataset con los datos de la asociacion a dat_grupo_publicidad_grafica
                    dtAsociacion = dsBalanzas.Tables[0];
                    dsBalanzas.Tables.RemoveAt(0);
                    dsDatos.Tables.Add(dtAsociacion);

                    // Scales link to a graphic advertising group through dat_balanza.IdPublicidad,
                    // matched against the master IdGrupo.
                    dsDatos.Relations.Add(nombreAsociacion, dsDatos.Tables[0].Columns["IdGrupo"], dsDatos.Tables[1].Columns["IdPublicidad"], false);
                    this.grdBalanzas.DataSource = dsDatos.Tables[1];
                    CargarCamposBalanzas();
                    grvBalanzas.Columns["NombreGrupo"].OptionsColumn.ShowInCustomizationForm = true;
                    grvBalanzas.Columns["NombreGrupo"].VisibleIndex = 4;
                    grvBalanzas.Columns["NombreGrupo"].Visible = true;

                    GridView grvAsocGrupoGrafica = CrearVista("grvAsociacion");
                    grvAsocGrupoGrafica.Appearance.Assign(grvBalanzas.Appearance);

                    foreach (GridColumn col in grvBalanzas.Columns)
                    {
                        GridColumn colAsoc = new GridColumn();
                        colAsoc.Name = col.Name;
                        colAsoc.FieldName = col.FieldName;
                        colAsoc.VisibleIndex = col.VisibleIndex;
                        colAsoc.Visible = col.Visible;
                        colAsoc.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        colAsoc.FieldNameSortGroup = col.FieldNameSortGroup;
                        colAsoc.GroupIndex = col.GroupIndex;
                        grvAsocGrupoGrafica.Columns.Add(colAsoc);
                    }

                    AccesoMensajes.TraducirColumnasGridDevExpress(grvAsocGrupoGrafica, "dat_balanza");
                    // Only this level and the two other advertising levels get grv_CustomDrawCell,
                    // which shows TipoDisplay as translated text.
                    grvAsocGrupoGrafica.CustomDrawCell += grv_CustomDrawCell;

                    GridLevelNode balanzasGrupoGrafica = new GridLevelNode();
                    balanzasGrupoGrafica.RelationName = nombreAsociacion;
                    balanzasGrupoGrafica.LevelTemplate = grvAsocGrupoGrafica;
                    this.grdDatos.ViewCollection.Add(grvAsocGrupoGrafica);
                    this.grdDatos.LevelTree.Nodes.Add(balanzasGrupoGrafica);
                    break;
                case "dat_publicidad_alfanumerica":
                    this.grdGrupo.Visible = false;
                    this.grdBalanzas.Height = this.grdGrupo.Bottom - this.grdBalanzas.Top;

                    // Se pasa el dataset con los datos de la asociacion a dat_publicidad_alfanumerica
                    dtAsociacion = dsBalanzas.Tables[0];
                    dsBalanzas.Tables.RemoveAt(0);
                    dsDatos.Tables.Add(dtAsociacion);

                    // Here IdPublicidad links the scale directly to a single alphanumeric advert.
                    dsDatos.Relations.Add(nombreAsociacion, dsDatos.Tables[0].Columns["IdPublicidad"], dsDatos.Tables[1].Columns["IdPublicidad"], false);
                    this.grdBalanzas.DataSource = dsDatos.Tables[1];
                    CargarCamposBalanzas();
                    grvBalanzas.Columns["NombrePublicidad"].OptionsColumn.ShowInCustomizationForm = true;
                    grvBalanzas.Columns["NombrePublicidad"].VisibleIndex = 4;
                    grvBalanzas.Columns["NombrePublicidad"].Visible = true;

                    GridView grvAsocPubliAlfa = CrearVista("grvAsociacion");
                    grvAsocPubliAlfa.Appearance.Assign(grvBalanzas.Appearance);

                    foreach (GridColumn col in grvBalanzas.Columns)
                    {
                        GridColumn colAsoc = new GridColumn();
                        colAsoc.Name = col.Name;
                        colAsoc.FieldName = col.FieldName;
                        colAsoc.VisibleIndex = col.VisibleIndex;
                        colAsoc.Visible = col.Visible;
                        colAsoc.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        colAsoc.FieldNameSortGroup = col.FieldNameSortGroup;
                        colAsoc.GroupIndex = col.GroupIndex;
                        grvAsocPubliAlfa.Columns.Add(colAsoc);
                    }

                    AccesoMensajes.TraducirColumnasGridDevExpress(grvAsocPubliAlfa, "dat_balanza");
                    grvAsocPubliAlfa.CustomDrawCell += grv_CustomDrawCell;

                    GridLevelNode balanzasPubliAlfa = new GridLevelNode();
                    balanzasPubliAlfa.RelationName = nombreAsociacion;
                    balanzasPubliAlfa.LevelTemplate = grvAsocPubliAlfa;
                    this.grdDatos.ViewCollection.Add(grvAsocPubliAlfa);
                    this.grdDatos.LevelTree.Nodes.Add(balanzasPubliAlfa);
                    break;
                case "dat_publicidad_grafica_simple":
                    this.grdGrupo.Visible = false;
                    this.grdBalanzas.Height = this.grdGrupo.Bottom - this.grdBalanzas.Top;

                    // Se pasa el dataset con los datos de la asociacion a dat_publicidad_grafica_simple
                    dtAsociacion = dsBalanzas.Tables[0];
                    dsBalanzas.Tables.RemoveAt(0);
                    dsDatos.Tables.Add(dtAsociacion);

                    // Uses the same link column as alphanumeric advertising, but matched against
                    // dat_publicidad_grafica_simple.
                    dsDatos.Relations.Add(nombreAsociacion, dsDatos.Tables[0].Columns["IdPublicidad"], dsDatos.Tables[1].Columns["IdPublicidad"], false);
                    this.grdBalanzas.DataSource = dsDatos.Tables[1];
                    CargarCamposBalanzas();
                    grvBalanzas.Columns["NombrePublicidad"].OptionsColumn.ShowInCustomizationForm = true;
                    grvBalanzas.Columns["NombrePublicidad"].VisibleIndex = 4;
                    grvBalanzas.Columns["NombrePublicidad"].Visible = true;

                    GridView grvAsocPubliSerie500 = CrearVista("grvAsociacion");
                    grvAsocPubliSerie500.Appearance.Assign(grvBalanzas.Appearance);

                    foreach (GridColumn col in grvBalanzas.Columns)
                    {
                        GridColumn colAsoc = new GridColumn();
                        colAsoc.Name = col.Name;
                        colAsoc.FieldName = col.FieldName;
                        colAsoc.VisibleIndex = col.VisibleIndex;
                        colAsoc.Visible = col.Visible;
                        colAsoc.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        colAsoc.FieldNameSortGroup = col.FieldNameSortGroup;
                        colAsoc.GroupIndex = col.GroupIndex;
                        grvAsocPubliSerie500.Columns.Add(colAsoc);
                    }

                    AccesoMensajes.TraducirColumnasGridDevExpress(grvAsocPubliSerie500, "dat_balanza");
                    grvAsocPubliSerie500.CustomDrawCell += grv_CustomDrawCell;

                    GridLevelNode balanzasPubliGrafica = new GridLevelNode();
                    balanzasPubliGrafica.RelationName = nombreAsociacion;
                    balanzasPubliGrafica.LevelTemplate = grvAsocPubliSerie500;
                    this.grdDatos.ViewCollection.Add(grvAsocPubliSerie500);
                    this.grdDatos.LevelTree.Nodes.Add(balanzasPubliGrafica);
                    break;
                case "dat_configuracion":
                    this.grdGrupo.Visible = false;
                    this.grdBalanzas.Height = this.grdGrupo.Bottom - this.grdBalanzas.Top;

                    // Se pasa el dataset con los datos de la asociacion a dat_configuracion
                    dtAsociacion = dsBalanzas.Tables[0];
                    dsBalanzas.Tables.RemoveAt(0);
                    dsDatos.Tables.Add(dtAsociacion);

                    // Scales link to a configuration through IdConfiguracion. Which configuration
                    // may go on which scale model is checked when dropping.
                    dsDatos.Relations.Add(nombreAsociacion, dsDatos.Tables[0].Columns["IdConfiguracion"], dsDatos.Tables[1].Columns["IdConfiguracion"], false);
                    this.grdBalanzas.DataSource = dsDatos.Tables[1];
                    CargarCamposBalanzas();
                    grvBalanzas.Columns["NombreConfiguracion"].OptionsColumn.ShowInCustomizationForm = true;
                    grvBalanzas.Columns["NombreConfiguracion"].VisibleIndex = 4;
                    grvBalanzas.Columns["NombreConfiguracion"].Visible = true;

                    GridView grvAsocConfiguracion = CrearVista("grvAsociacion");
                    grvAsocConfiguracion.Appearance.Assign(grvBalanzas.Appearance);

                    foreach (GridColumn col in grvBalanzas.Columns)
                    {
                        GridColumn colAsoc = new GridColumn();
                        colAsoc.Name = col.Name;
                        colAsoc.FieldName = col.FieldName;
                        colAsoc.VisibleIndex = col.VisibleIndex;
                        colAsoc.Visible = col.Visible;
                        colAsoc.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        colAsoc.FieldNameSortGroup = col.FieldNameSortGroup;
                        colAsoc.GroupIndex = col.GroupIndex;
                        grvAsocConfiguracion.Columns.Add(colAsoc);
                    }

                    AccesoMensajes.TraducirColumnasGridDevExpress(grvAsocConfiguracion, "dat_balanza");

                    GridLevelNode balanzasConfiguracion = new GridLevelNode();
                    balanzasConfiguracion.RelationName = nombreAsociacion;
                    balanzasConfiguracion.LevelTemplate = grvAsocConfiguracion;
                    this.grdDatos.ViewCollection.Add(grvAsocConfiguracion);
                    this.grdDatos.LevelTree.Nodes.Add(balanzasConfiguracion);
                    break;
                case "dat_grupo_macros":
                    // One row per macro in a group: the right join from dat_macro_inter adds
                    // IdGrupo and NumeroMacro to each macro's data. The WHERE on a.IdEmpresa also
                    // drops links whose macro has no dat_macro row.
                    string sqlMacros = $"select a.*, b.IdGrupo, b.NumeroMacro from dat_macro a right join dat_macro_inter b on (a.IdEmpresa = b.IdEmpresa and a.IdMacro = b.IdMacro) where a.IdEmpresa = {Globales.IdEmpresa} and (a.Modificado = 0 or (a.Modificado = 1 and a.Operacion <> 'B'))";
                    DataTable dtMacro = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlMacros).Tables[0];
                    // CambiarGrupoMacro and grvMacros_ValidatingEditor look this table up by the
                    // name "dat_macro_inter".
                    dtMacro.TableName = "dat_macro_inter";

                    dsDatos.Tables.Add(dtMacro.Copy());
                    nombreDetalle = AccesoMensajes.ObtenerTraduccion("dat_grupo_macros_Titulo");

                    // Relations here are built from table names. The master table was renamed to
                    // tabla, which is "dat_grupo_macros" in this case.
                    dsDatos.Relations.Add(nombreDetalle, dsDatos.Tables["dat_grupo_macros"].Columns["IdGrupo"], dsDatos.Tables["dat_macro_inter"].Columns["IdGrupo"], false);
                    GridView grvMacroInter = CrearVista("grvDetalle");
                    // Overrides the read-only default from CrearVista so NumeroMacro can be typed
                    // in. The other columns are locked one by one below.
                    grvMacroInter.OptionsBehavior.Editable = true;
                    grvMacroInter.Appearance.Assign(this.grvGrupo.Appearance);
                    grvMacroInter.RowStyle += base.grvDatos_RowStyle;
                    grvMacroInter.CustomDrawCell += grv_CustomDrawCell;
                    // grvMacros_RowCellStyle paints the editable NumeroMacro cells in a different
                    // colour.
                    grvMacroInter.RowCellStyle += grvMacros_RowCellStyle;

                    GridLevelNode macrointer = new GridLevelNode();
                    macrointer.RelationName = nombreDetalle;
                    macrointer.LevelTemplate = grvMacroInter;
                    this.grdDatos.ViewCollection.Add(grvMacroInter);
                    this.grdDatos.LevelTree.Nodes.Add(macrointer);

                    // Se carga la asociacion con las macros
                    sqlMacros = @"select * from dat_macro where IdEmpresa = " + Globales.IdEmpresa + " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
                    // All macros, grouped or not, feed grdGrupo. Unlike articles and sellers, this
                    // is a different table from the relation child, so CambiarGrupoMacro inserts
                    // and removes rows in dat_macro_inter itself.
                    DataTable dtMacros = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlMacros).Tables[0];
                    dtMacros.TableName = "dat_macro";

                    dsDatos.Tables.Add(dtMacros.Copy());
                    this.grdGrupo.DataSource = dsDatos.Tables["dat_macro"];
                    grvGrupo.ViewCaption = AccesoMensajes.ObtenerTraduccion("dat_macro_Titulo");
                    this.MostrarOcultarColumnasGridMacros(grvGrupo);
                    AccesoMensajes.TraducirColumnasGridDevExpress(grvGrupo, "dat_macro");

                    foreach (GridColumn col in grvGrupo.Columns)
                    {
                        GridColumn colAux = new GridColumn();
                        colAux.Name = col.Name;
                        colAux.FieldName = col.FieldName;
                        colAux.Caption = col.Caption;
                        // Each copied column moves one place to the right so NumeroMacro can take
                        // index 0; e.g. IdMacro, at 0 in grdGrupo, becomes 1 here.
                        colAux.VisibleIndex = col.VisibleIndex + 1;
                        colAux.Visible = col.Visible;
                        colAux.Width = col.Width;
                        colAux.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        colAux.OptionsColumn.AllowEdit = false;
                        grvMacroInter.Columns.Add(colAux);
                    }

                    // Se pinta el número de macro y se deja editable
                    GridColumn colNumeroMacro = new GridColumn();
                    // NumeroMacro comes from dat_macro_inter and has no counterpart in grvGrupo,
                    // so it is added by hand as the first, editable column.
                    colNumeroMacro.FieldName = "NumeroMacro";
                    colNumeroMacro.Caption = AccesoMensajes.ObtenerTraduccion("NumeroMacro");
                    colNumeroMacro.Visible = true;
                    colNumeroMacro.VisibleIndex = 0;
                    colNumeroMacro.Width = 20;
                    colNumeroMacro.OptionsColumn.AllowEdit = true;
                    grvMacroInter.Columns.Add(colNumeroMacro);

                    // ValidatingEditor rejects a number already used in the same group before
                    // CellValueChanged writes the value to the database.
                    grvMacroInter.CellValueChanged += grvMacros_CellValueChanged;
                    grvMacroInter.ValidatingEditor += grvMacros_ValidatingEditor;

                    RepositoryItemTextEdit rdTexto = new RepositoryItemTextEdit();
                    // Limits typed numbers to three characters, so the largest is 999.
                    rdTexto.MaxLength = 3;
                    grvMacroInter.Columns["NumeroMacro"].ColumnEdit = rdTexto;

                    // Se carga la asociación con las balanzas
                    dtAsociacion = dsBalanzas.Tables[0];
                    // Renamed to "dat_balanza" before the move, so the relation and grdBalanzas
                    // can refer to it by name.
                    dtAsociacion.TableName = "dat_balanza";
                    dsBalanzas.Tables.RemoveAt(0);
                    dsDatos.Tables.Add(dtAsociacion);

                    // Scales link to a macro group through dat_balanza.IdGrupoMacros.
                    dsDatos.Relations.Add(nombreAsociacion, dsDatos.Tables["dat_grupo_macros"].Columns["IdGrupo"], dsDatos.Tables["dat_balanza"].Columns["IdGrupoMacros"], false);
                    this.grdBalanzas.DataSource = dsDatos.Tables["dat_balanza"];
                    CargarCamposBalanzas();
                    // NombreGrupoMacros is the alias given in CargarBalanzas.
                    grvBalanzas.Columns["NombreGrupoMacros"].OptionsColumn.ShowInCustomizationForm = true;
                    grvBalanzas.Columns["NombreGrupoMacros"].VisibleIndex = 4;
                    grvBalanzas.Columns["NombreGrupoMacros"].Visible = true;

                    GridView grvAsocMacros = CrearVista("grvAsociacion");
                    grvAsocMacros.Appearance.Assign(grvBalanzas.Appearance);

                    foreach (GridColumn col in grvBalanzas.Columns)
                    {
                        GridColumn colAsoc = new GridColumn();
                        colAsoc.Name = col.Name;
                        colAsoc.FieldName = col.FieldName;
                        colAsoc.VisibleIndex = col.VisibleIndex;
                        colAsoc.Visible = col.Visible;
                        colAsoc.OptionsColumn.ShowInCustomizationForm = col.OptionsColumn.ShowInCustomizationForm;
                        colAsoc.FieldNameSortGroup = col.FieldNameSortGroup;
                        colAsoc.GroupIndex = col.GroupIndex;
                        grvAsocMacros.Columns.Add(colAsoc);
                    }

                    AccesoMensajes.TraducirColumnasGridDevExpress(grvAsocMacros, "dat_balanza");

                    GridLevelNode balanzasMacros = new GridLevelNode();
                    balanzasMacros.RelationName = nombreAsociacion;
                    balanzasMacros.LevelTemplate = grvAsocMacros;
                    this.grdDatos.ViewCollection.Add(grvAsocMacros);
                    this.grdDatos.LevelTree.Nodes.Add(balanzasMacros);

                    break;
            }

            // Runs after the switch so that columns added in individual cases, such as
            // NombreTabla, get translated captions.
            AccesoMensajes.TraducirColumnasGridDevExpress(grvBalanzas, "dat_balanza");

            // Se cargan los datos
            grdDatos.DataSource = dsDatos;
            // Binding to the renamed master table makes it the top level, with the relations above
            // as its detail levels.
            grdDatos.DataMember = dsDatos.Tables[0].TableName;
            // Calls the inherited focus handler by hand, with int.MinValue as the previous row, so
            // whatever it does for the first focused row also happens right after loading.
            grvDatos_FocusedRowChanged(grvDatos, new FocusedRowChangedEventArgs(int.MinValue, grvDatos.FocusedRowHandle));
            // Reloads the base lookup tables. grv_CustomDrawCell reads dtSecciones and
            // dtGrupoVendedores, which the CargarSecciones and CargarGrupos overrides below fill.
            CargarTablasSecundarias();

            // Subscribed after binding. grvDatos_MasterRowExpanded opens the store groups of every
            // detail that gets expanded.
            grvDatos.MasterRowExpanded += new CustomMasterRowEventHandler(grvDatos_MasterRowExpanded);
        }

        /// <summary>
        /// Método para mostrar u ocultar las columnas del grid.
        /// </summary>
        private void MostrarOcultarColumnasGridMacros(GridView grv)
        {
            // Hides every macro column, then shows IdMacro and NombreMacro in that order. The
            // columns listed at the end are also kept out of the customization form. The indexers
            // name dat_macro columns, so this method only fits a view bound to dat_macro.
            foreach (object col in grv.Columns)
            {
                ((GridColumn)col).Visible = false;
            }

            grv.Columns["IdMacro"].Visible = true;
            grv.Columns["NombreMacro"].Visible = true;

            grv.Columns["IdMacro"].VisibleIndex = 0;
            grv.Columns["NombreMacro"].VisibleIndex = 1;

            grv.Columns["IdMacro"].Width = 20;

            grv.Columns["Password"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Tecla"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Combinacion"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["IdEmpresa"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Modificado"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Operacion"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Usuario"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["TimeStamp"].OptionsColumn.ShowInCustomizationForm = false;
        }

        /// <summary>
        /// Método para mostrar u ocultar las columnas del grid.
        /// </summary>
        private void MostrarOcultarColumnasGridVendedores(GridView grv)
        {
            // Same pattern for sellers: id, name, MemoriaSerieL and group are shown in that order.
            // grv_CustomDrawCell replaces the IdGrupo number with the group name.
            foreach (object col in grv.Columns)
            {
                ((GridColumn)col).Visible = false;
            }

            grv.Columns["IdVendedor"].Visible = true;
            grv.Columns["Nombre"].Visible = true;
            grv.Columns["MemoriaSerieL"].Visible = true;
            grv.Columns["IdGrupo"].Visible = true;

            grv.Columns["IdVendedor"].VisibleIndex = 0;
            grv.Columns["Nombre"].VisibleIndex = 1;
            grv.Columns["MemoriaSerieL"].VisibleIndex = 2;
            grv.Columns["IdGrupo"].VisibleIndex = 3;

            grv.Columns["Foto"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["IdEmpresa"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Modificado"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Operacion"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["Usuario"].OptionsColumn.ShowInCustomizationForm = false;
            grv.Columns["TimeStamp"].OptionsColumn.ShowInCustomizationForm = false;
        }

        /// <summary>
        /// Método para mostrar u ocultar las columnas del grid.
        /// </summary>
        private void MostrarOcultarColumnasGridArticulos(GridView grv)
        {
            // Same pattern for articles: six columns are shown, ending with IdSeccion, which
            // grv_CustomDrawCell draws as the section name. The remaining columns stay out of the
            // customization form.
            foreach (object col in grv.Columns)
            {
                ((GridColumn)col).Visible = false;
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

        #region Métodos auxiliares

        /// <summary>
        /// Método para abrir el formulario de detalle de un artículo.
        /// </summary>
        private void grvGrupo_DoubleClick(object sender, EventArgs e)
        {
            // Opens frmArticulo in modification mode for the focused article, then reloads the
            // lookup tables. Errors are shown in a message box and written to the log rather than
            // propagated.
            try
            {
                // Optional click beep at the configured frequency, lasting 80 ms.
                if (Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
                }

                // Ignores double-clicks that hit no data row. Handle -2147483646 is excluded as
                // well.
                if (grvGrupo.IsValidRowHandle(grvGrupo.FocusedRowHandle) && grvGrupo.FocusedRowHandle != -2147483646)
                {
                    // The master DataSet also holds the dat_articulo table that grdGrupo shows, so
                    // frmArticulo edits the same rows.
                    DataSet dsArticulos = grdDatos.DataSource as DataSet;

                    DbDataAdapter dapArticulos = AccesoDatosGenerico.CreateDataAdapter("Select * from dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + " order by IdArticulo", AccesoDatosGenerico.Connection, false);

                    frmArticulo frm = new frmArticulo("Modificacion", dsArticulos, dapArticulos, "dat_articulo", grvGrupo);
                    frm.ShowDialog(this);

                    // Reloads the section and group lookups so the names drawn by
                    // grv_CustomDrawCell reflect edits made in the form.
                    CargarTablasSecundarias();
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                // With file info requested, frame 0 is the frame where the exception was thrown.
                // Its line and column are 0 when no symbol file is present.
                StackTrace stackTrace = new StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Metodo: " + stackTrace.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + stackTrace.GetFrame(0).GetFileLineNumber() + " - Columna: " + stackTrace.GetFrame(0).GetFileColumnNumber());
            }
        }

        /// <summary>
        /// Método para crear una columna de forma manual.
        /// </summary>
        private GridColumn CrearColumna(string fieldName, bool visible)
        {
            // Builds a plain column whose caption and name equal the field name. A visible column
            // goes to index 0 and cannot be hidden; a hidden column can be shown only through the
            // customization form.
            GridColumn col = new GridColumn();
            col.FieldName = fieldName;
            col.Caption = fieldName;
            col.Name = fieldName;
            col.OptionsColumn.AllowShowHide = !visible;
            col.OptionsColumn.ShowInCustomizationForm = !visible;
            col.Visible = visible;

            if (visible)
            {
                col.VisibleIndex = 0;
            }

            // Id columns are made narrow: "IdSeccion" lowercases to "idseccion", which starts with
            // "id", so it gets width 15.
            if (fieldName.ToLower().StartsWith("id"))
            {
                col.Width = 15;
            }

            return col;
        }

        /// <summary>
        /// Método para crear una vista en la linea de detalle.
        /// </summary>
        private GridView CrearVista(string nombre)
        {
            // Creates a read-only detail view with multi-select and the drag mouse handlers. The
            // name passed in, "grvDetalle" or "grvAsociacion", travels in Datos.ViewName and
            // decides how each drop target treats the dragged rows.
            GridView vistaDetalle = new GridView();
            vistaDetalle.Name = nombre;
            vistaDetalle.OptionsBehavior.Editable = false;
            // Multi-select lets several items or scales be dragged at once, since GetDragData
            // collects every selected row.
            vistaDetalle.OptionsSelection.MultiSelect = true;
            vistaDetalle.OptionsSelection.EnableAppearanceFocusedCell = false;
            vistaDetalle.OptionsView.ShowGroupPanel = false;
            vistaDetalle.OptionsMenu.EnableFooterMenu = false;
            vistaDetalle.OptionsMenu.EnableGroupPanelMenu = false;
            vistaDetalle.OptionsView.EnableAppearanceEvenRow = true;
            vistaDetalle.OptionsView.EnableAppearanceOddRow = true;

            vistaDetalle.MouseMove += new MouseEventHandler(this.grv_MouseMove);
            vistaDetalle.MouseDown += new MouseEventHandler(this.grv_MouseDown);

            return vistaDetalle;
        }

        /// <summary>
        /// Método para crear el formulario hijo de un detalle.
        /// </summary>
        public override void LlamarFormularioHijo(string operacion, DataSet dsDatos, string tabla, GridView grvDatos)
        {
            // Opens the edit form that matches ventana, passing the adapter da built in
            // CargarDatos. When no form matches, nothing is shown.
            System.Windows.Forms.Form frm = null;

            switch (ventana)
            {
                case "FrmGrupoArticulos":
                    frm = new frmSeccion(operacion, dsDatos, da, tabla, grvDatos);
                    break;

                case "FrmGrupoVendedores":
                    frm = new FrmGrupoVendedores(operacion, dsDatos, da, tabla, grvDatos);
                    break;

                case "FrmTablaTeclasVendedor":
                    frm = new FrmTablaTeclasVendedor(operacion, dsDatos, da, tabla, grvDatos);
                    break;

                case "FrmGruposPublicidadGrafica":
                    frm = new FrmGruposPublicidadGrafica(operacion, dsDatos, da, tabla, grvDatos);
                    break;
                // New configurations always open FrmAltaConfiguracion. Existing ones pick the form
                // by the focused row's IdModeloBalanza, compared as text with the numeric values
                // of Balanza.TIPO_BALANZA. A model with no matching case leaves frm null.
                case "FrmAsocConfiguracionParametros":
                    if (operacion == "Alta")
                    {
                        frm = new FrmAltaConfiguracion(operacion, dsDatos, da, tabla, grvDatos);
                    }
                    else
                    {
                        DataRow drBalanza = grvDatos.GetDataRow(grvDatos.FocusedRowHandle);
                        if (Convert.ToString(drBalanza["IdModeloBalanza"]) == Convert.ToInt32(Balanza.TIPO_BALANZA.SERIE_L).ToString())
                        {
                            frm = new FrmConfiguracionL(operacion, dsDatos, da, tabla, grvDatos);
                        }
                        else if (Convert.ToString(drBalanza["IdModeloBalanza"]) == Convert.ToInt32(Balanza.TIPO_BALANZA.SERIE_H).ToString())
                        {
                            frm = new FrmConfiguracionParametrosH(operacion, dsDatos, da, tabla, grvDatos);
                        }
                        else if (Convert.ToString(drBalanza["IdModeloBalanza"]) == Convert.ToInt32(Balanza.TIPO_BALANZA.D900).ToString())
                        {
                            frm = new FrmConfiguracionParametrosD900(operacion, dsDatos, da, tabla, grvDatos);
                        }
                    }

                    break;

                case "FrmAsocPublicidadAlfanumerica":
                    frm = new FrmPublicidadAlfanumerica(operacion, dsDatos, da, tabla, grvDatos);
                    break;

                case "FrmGrupoMacros":
                    frm = new FrmGrupoMacros(operacion, dsDatos, da, tabla, grvDatos);
                    break;

                case "FrmAsocPublicidadGraficaSimple":
                    frm = new FrmPublicidadAzulSimple(operacion, dsDatos, da, tabla, grvDatos);
                    break;
            }

            // Si el formulario no es nulo es que está dado de alta su hijo
            if (frm != null)
            {
                // Shown modally, so the caller continues only after the form is closed.
                frm.ShowDialog(this);
            }
        }
        #endregion

        #region Métodos para cambiar la asociación
        /// <summary>
        /// Método para cambiar la sección en la que está un artículo (drag&drop)
        /// </summary>
        private void CambiarSeccionArticulo(Datos datos)
        {
            // Moves the dragged articles into section grupoDragOver and queues the article changes
            // for the affected scales. Three statements are built in one pass: sqlBorrar queues
            // Operacion 'B' for each article on every scale of its old section, sqlUpdArt moves
            // the articles, and sqlCrear queues Operacion 'A' on every scale of the new section.
            // Exceptions are rethrown after the cursor is restored.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                
                StringBuilder sqlBorrar = new StringBuilder();
                StringBuilder sqlCrear = new StringBuilder();
                StringBuilder sqlUpdArt = new StringBuilder();

                // grupoDragOver is the target section key set by the drag handlers. For a drop on
                // grdGrupo it is 0.
                sqlUpdArt.Append("update dat_articulo set IdSeccion = " + grupoDragOver);
                sqlUpdArt.Append(", Modificado = 1, Operacion = 'M', Usuario = '" + UsuarioSql);
                sqlUpdArt.Append("', TimeStamp = CURRENT_TIMESTAMP() where ");
                sqlUpdArt.Append("IdEmpresa = " + Globales.IdEmpresa + " and (");

                // Both queue inserts select from dat_articulo joined to dat_balanzas_secciones on
                // the article's current IdSeccion. That is why their order relative to the UPDATE
                // matters.
                sqlBorrar.Append("INSERT INTO dat_articulo_t_b ");
                sqlBorrar.Append("SELECT dat_articulo.IdArticulo, " + Globales.IdEmpresa + ", ");
                sqlBorrar.Append("dat_balanzas_secciones.IdTienda, dat_balanzas_secciones.IdBalanza, 1, 0, 0, 0, 0, 'B', '"+ UsuarioSql + "', CURRENT_TIMESTAMP() ");
                sqlBorrar.Append("FROM dat_articulo inner join dat_balanzas_secciones on (dat_articulo.IdSeccion = dat_balanzas_secciones.IdSeccion) ");
                sqlBorrar.Append("WHERE ");

                sqlCrear.Append("INSERT INTO dat_articulo_t_b ");
                sqlCrear.Append("SELECT dat_articulo.IdArticulo, " + Globales.IdEmpresa + ", ");
                sqlCrear.Append("dat_balanzas_secciones.IdTienda, dat_balanzas_secciones.IdBalanza, 1, 1, 1, 1, 1, 'A', '" + UsuarioSql + "', CURRENT_TIMESTAMP() ");
                sqlCrear.Append("FROM dat_articulo inner join dat_balanzas_secciones on (dat_articulo.IdSeccion = dat_balanzas_secciones.IdSeccion) ");
                sqlCrear.Append("WHERE ");

                bool asociacionModificada = false;

                // Each qualifying article appends one OR term to each statement. E.g. article 7
                // moving from section 2 to section 5 adds "(dat_balanzas_secciones.IdSeccion = 2
                // AND dat_articulo.IdArticulo = 7) or " to sqlBorrar and "IdArticulo = 7 or " to
                // sqlUpdArt.
                foreach (DataRow row in datos.Filas)
                {
                    int idArt = 0;
                    // Rows whose IdArticulo is not a number are skipped.
                    if(int.TryParse(Convert.ToString(row["IdArticulo"]), out idArt))
                    {
                        int idSec = 0;
                        // A null or non-numeric IdSeccion fails TryParse, and an article already
                        // in the target section is skipped; neither case produces SQL.
                        if(int.TryParse(Convert.ToString(row["IdSeccion"]), out idSec) && idSec != grupoDragOver)
                        {
                            asociacionModificada = true;

                            sqlBorrar.Append("(dat_balanzas_secciones.IdSeccion = " + idSec + " AND dat_articulo.IdArticulo = " + idArt + ") or ");
                            sqlCrear.Append("(dat_balanzas_secciones.IdSeccion = " + grupoDragOver + " AND dat_articulo.IdArticulo = " + idArt + ") or ");
                            sqlUpdArt.Append("IdArticulo = " + idArt + " or ");

                            // Updates the bound row, which grdGrupo and the article level share,
                            // so the article shows under its new section without reloading.
                            row["IdSeccion"] = grupoDragOver;
                        }
                    }
                }

                // Runs only when at least one term was added. Otherwise every statement would
                // still end in "WHERE " or "and (".
                if (asociacionModificada)
                {
                    // Remove(Length - 3, 3) drops the trailing "or " of the last term, leaving
                    // "(...) " before the ON DUPLICATE clause.
                    sqlBorrar.Remove(sqlBorrar.Length - 3, 3);
                    sqlBorrar.Append(" ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);");

                    // Runs while the articles still carry their old IdSeccion, so the join finds
                    // the old section's scales.
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlBorrar.ToString());

                    // Closes the parenthesis opened after IdEmpresa, giving e.g. "... and
                    // (IdArticulo = 7 );".
                    sqlUpdArt.Remove(sqlUpdArt.Length - 3, 3);
                    sqlUpdArt.Append(");");
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlUpdArt.ToString());
                    
                    sqlCrear.Remove(sqlCrear.Length - 3, 3);
                    sqlCrear.Append(" ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp);");
                    // Runs after the update, so the join now matches the scales of the new
                    // section. On an existing queue row, only Operacion and TimeStamp are
                    // replaced.
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlCrear.ToString());
                }

                // Redraws the master grid and reopens the article level of the focused section.
                this.grvDatos.RefreshEditor(true);
                grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreDetalle);
                grvDatos.Invalidate();
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                throw ex;
            }
        }

        /// <summary>
        /// Método para cambiar el grupo de vendedores en el que está un vendedor (drag&drop).
        /// </summary>
        private void CambiarSeccionVendedor(Datos datos)
        {
            // Moves each dragged seller to group grupoDragOver with one UPDATE per seller; unlike
            // articles, nothing is queued per scale. Sellers already in the target group, and rows
            // with a non-numeric id or group, are skipped.
            DataSet ds = this.grdDatos.DataSource as DataSet;
            DataRow seccionNueva = grvDatos.GetDataRow(grupoDragOver);

            foreach (DataRow row in datos.Filas)
            {
                int idVendedor = 0;
                if (int.TryParse(Convert.ToString(row["IdVendedor"]), out idVendedor))
                {
                    int idGrupo = 0;
                    if (int.TryParse(Convert.ToString(row["IdGrupo"]), out idGrupo) && idGrupo != grupoDragOver)
                    {
                        string sql = "update dat_vendedor set IdGrupo = "+ grupoDragOver+ ", Modificado = 1, Operacion = 'M', Usuario = '"+ UsuarioSql + "', TimeStamp = CURRENT_TIMESTAMP() where IdEmpresa = "+ Globales.IdEmpresa + " and IdVendedor = "+ idVendedor +";";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
                        // Se mete sólo en la tabla que se ve en pantalla, la otra se cargará cuando se cierre el formulario
                        row["IdGrupo"] = grupoDragOver;
                    }
                }
            }

            // Refreshes the grid and reopens the seller level of the focused group.
            this.grvDatos.RefreshEditor(true);
            grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreDetalle);
            grvDatos.Invalidate();
        }

        /// <summary>
        /// Método para cambiar el grupo de vendedores de una balanza en (drag&drop).
        /// </summary>
        private void CambiarTablaTeclaVendedor(int idTienda, int idBalanza, object grupoNuevo)
        {
            // DBNull becomes the SQL literal null, giving "IdTablaTeclaVendedor = null", while a
            // number such as 4 gives "IdTablaTeclaVendedor = 4". Only the dat_balanza row is
            // marked with Modificado 1 and Operacion 'M'; no queue table is written.
            if (grupoNuevo == DBNull.Value)
            {
                grupoNuevo = "null";
            }

            string sql = "update dat_balanza set IdTablaTeclaVendedor = " + grupoNuevo + ", Operacion = 'M', Modificado = 1, Usuario = '" + UsuarioSql + "', TimeStamp = CURRENT_TIMESTAMP() where IdEmpresa = " + Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza;
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
        }

        /// <summary>
        /// Método para asociar un grupo de publicidad gráfica a una serie L.
        /// </summary>
        private void CambiarGrupoPublicidadGraficaSerieL(int idTienda, int idBalanza, object grupoAct, int grupoAnt)
        {
            // Sets or clears the scale's graphic group and queues its adverts in a single batch:
            // 'B' for each advert in the old group's dat_grupo_pantallas rows, then 'A' for each
            // advert of the new group. GROUP BY IdPublicidad yields one queue row per advert, even
            // when an advert appears on several screens.
            if (grupoAct == DBNull.Value)
            {
                grupoAct = "null";
            }

            string sql = "update dat_balanza set IdPublicidad = " + grupoAct + ", Operacion = 'M', Modificado = 1, Usuario = '" + UsuarioSql + "', TimeStamp = CURRENT_TIMESTAMP() " +
                         "where IdEmpresa = " + Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza + ";";

            // grupoAnt is 0 when the scale had no group, so this insert then selects from IdGrupo
            // = 0.
            sql += "INSERT INTO dat_publicidad_grafica_t_b " +
                   "SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 'B', '" + UsuarioSql + "', CURRENT_TIMESTAMP() FROM dat_grupo_pantallas " +
                   "WHERE IdGrupo = " + grupoAnt + " GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            // Compares against the string "null" set above; a boxed number never equals it, so the
            // 'A' insert runs only when a group is given. Because it runs after the 'B' insert, an
            // advert present in both groups ends up as 'A' through the duplicate-key update.
            if (!"null".Equals(grupoAct))
            {
                sql += "INSERT INTO dat_publicidad_grafica_t_b " +
                       "SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 'A', '" + UsuarioSql + "', CURRENT_TIMESTAMP() FROM dat_grupo_pantallas " +
                       "WHERE IdGrupo = " + grupoAct + " GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            }

            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
        }

        /// <summary>
        /// Método para asociar publicidad alfanumérica.
        /// </summary>
        private void CambiarPublicidadAlfanumerica(int idTienda, int idBalanza, object idPubli, int idPubliAnt)
        {
            // Same pattern as the graphic group method, but the queue rows come from
            // dat_publicidad_alfanumerica itself, so each side queues at most the one advert whose
            // id is given.
            if (idPubli == DBNull.Value)
            {
                idPubli = "null";
            }

            string sql = "update dat_balanza set IdPublicidad = " + idPubli + ", Operacion = 'M', Modificado = 1, Usuario = '" + UsuarioSql + "', TimeStamp = CURRENT_TIMESTAMP() " +
                         "where IdEmpresa = " + Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza + ";";

            sql += "INSERT INTO dat_publicidad_alfanumerica_t_b " +
                   "SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 'B', '" + UsuarioSql + "', CURRENT_TIMESTAMP() FROM dat_publicidad_alfanumerica " +
                   "WHERE IdPublicidad = " + idPubliAnt + " GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            if (!"null".Equals(idPubli))
            {
                sql += "INSERT INTO dat_publicidad_alfanumerica_t_b " +
                       "SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 'A', '" + UsuarioSql + "', CURRENT_TIMESTAMP() FROM dat_publicidad_alfanumerica " +
                       "WHERE IdPublicidad = " + idPubli + " GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            }

            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
        }

        /// <summary>
        /// Simple graphic advertising version of the same pattern: sets or clears IdPublicidad on
        /// the scale, then queues 'B' for the previous advert and 'A' for the new one in
        /// dat_publicidad_grafica_simple_t_b.
        /// </summary>
        private void CambiarPublicidadGraficaSerie500(int idTienda, int idBalanza, object idPubli, int idPubliAnt)
        {
            if (idPubli == DBNull.Value)
            {
                idPubli = "null";
            }

            string sql = "update dat_balanza set IdPublicidad = " + idPubli + ", Operacion = 'M', Modificado = 1, Usuario = '" + UsuarioSql + "', TimeStamp = CURRENT_TIMESTAMP() " +
                        "where IdEmpresa = " + Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza + ";";

            sql += "INSERT INTO dat_publicidad_grafica_simple_t_b " +
                   "SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 'B', '" + UsuarioSql + "', CURRENT_TIMESTAMP() FROM dat_publicidad_grafica_simple " +
                   "WHERE IdPublicidad = " + idPubliAnt + " GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            if (!"null".Equals(idPubli))
            {
                sql += "INSERT INTO dat_publicidad_grafica_simple_t_b " +
                       "SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 'A', '" + UsuarioSql + "', CURRENT_TIMESTAMP() FROM dat_publicidad_grafica_simple " +
                       "WHERE IdPublicidad = " + idPubli + " GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            }

            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
        }

        /// <summary>
        /// Método para asociar una configuración a una balanza.
        /// </summary>
        private void CambiarConfiguracion(int idTienda, int idBalanza, object idConfig)
        {
            // Sets or clears IdConfiguracion on the scale and marks the scale modified, writing
            // DBNull as null. The drop handlers check the scale model before calling.
            if (idConfig == DBNull.Value)
            {
                idConfig = "null";
            }

            string sql = "update dat_balanza set IdConfiguracion = " + idConfig + ", Operacion = 'M', Modificado = 1, Usuario = '" + UsuarioSql + "', TimeStamp = CURRENT_TIMESTAMP() where IdEmpresa = " + Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza + ";";
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
        }

        /// <summary>
        /// Método para asociar el grupo de macros en el que está una macro (drag&drop).
        /// </summary>
        private void CambiarGrupoMacro(Datos datos)
        {
            // Adds macros to a group or removes them, depending on grupoDragOver. A key of 0 or
            // more means the rows were dropped on that group; -1, set by grdGrupo_DragOver, means
            // they were dragged out of a group onto the macro list.
            DataSet ds = this.grdDatos.DataSource as DataSet;
            DataTable dtMacroInter = ds.Tables["dat_macro_inter"];

            foreach (DataRow row in datos.Filas)
            {
                int idEmpresa = 0;
                int.TryParse(Convert.ToString(row["IdEmpresa"]), out idEmpresa);
                int idMacro = 0;
                int.TryParse(Convert.ToString(row["IdMacro"]), out idMacro);

                if (grupoDragOver >= 0)
                {
                    // A macro already in the target group is skipped.
                    DataRow[] rows = dtMacroInter.Select("IdEmpresa = " + idEmpresa + " and IdGrupo = " + grupoDragOver + " and IdMacro = " + idMacro);
                    if (rows.Length <= 0)
                    {
                        DataRow newRow = dtMacroInter.NewRow();
                        newRow["IdEmpresa"] = Globales.IdEmpresa;
                        newRow["IdGrupo"] = grupoDragOver;
                        newRow["IdMacro"] = idMacro;
                        // The new NumeroMacro is the group's current macro count plus one, so a
                        // group holding 3 macros gives 4.
                        newRow["NumeroMacro"] = dtMacroInter.Select("IdEmpresa = " + idEmpresa + " and IdGrupo = " + grupoDragOver).Length + 1; // + 1 porque es el próximo id
                        newRow["NombreMacro"] = Convert.ToString(row["NombreMacro"]);

                        string sql = "insert into dat_macro_inter (IdEmpresa, IdGrupo, IdMacro, NumeroMacro) values (" + newRow["IdEmpresa"] + ", " + newRow["IdGrupo"] + ", " + newRow["IdMacro"] + ", " + newRow["NumeroMacro"] + ");";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);

                        // Queues the new membership through FrmMacro, then adds the row so the
                        // macro level shows it.
                        FrmMacro.MarcarMacroEnGrupoModificada(idMacro, grupoDragOver, 'A');

                        dtMacroInter.Rows.Add(newRow);
                    }
                }
                else
                {
                    // Rows dragged out come from the macro level as dat_macro_inter rows, so their
                    // own IdGrupo names the group being left.
                    int idGrupo = 0;
                    int.TryParse(Convert.ToString(row["IdGrupo"]), out idGrupo);

                    // The removal is marked before the link row is deleted.
                    FrmMacro.MarcarMacroEnGrupoModificada(idMacro, idGrupo, 'B');
                    string sql = "delete from dat_macro_inter where IdEmpresa = " + idEmpresa + " and IdGrupo = " + idGrupo + " and IdMacro = " + idMacro + ";";
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);

                    // Removes the dragged DataRow itself from dat_macro_inter, so the level
                    // updates without reloading.
                    ds.Tables["dat_macro_inter"].Rows.Remove(row);
                }
            }

            this.grvDatos.RefreshEditor(true);
            grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreDetalle);
            grvDatos.Invalidate();
        }

        /// <summary>
        /// Links a scale to a macro group or clears the link. It marks the old group 'B' and the
        /// new one 'A' through FrmMacro, then stores the new group id, or the text "null" when
        /// grupoActual is DBNull.
        /// </summary>
        private void CambiarGrupoMacrosDeBalanza(int idTienda, int idBalanza, object grupoActual, object idGrupoAnt)
        {
            if (idGrupoAnt != DBNull.Value)
            {
                FrmMacro.MacarGrupoMacroModificado(Globales.IdEmpresa, idTienda, idBalanza, Int32.Parse(Convert.ToString(idGrupoAnt)), 'B');
            }
            if (grupoActual != DBNull.Value)
            {
                FrmMacro.MacarGrupoMacroModificado(Globales.IdEmpresa, idTienda, idBalanza, Int32.Parse(Convert.ToString(grupoActual)), 'A');
            }

            string dgv = "null";
            if (grupoActual != DBNull.Value)
                dgv = Convert.ToString(grupoActual);
            FrmMacro.CambiarGrupoMacroBalanza(Globales.IdEmpresa, idTienda, idBalanza, dgv);
        }
        #endregion

        #region Control del drag and drop
        /// <summary>
        /// Método para buscar los datarows de las filas del grid.
        /// </summary>
        private object[] GetDragData(GridView view)
        {
            // Collects the DataRows behind the view's selected rows. ObtnerFilas expands any
            // selected group rows into their data rows.
            int[] rowHandles = view.GetSelectedRows();
            // The ArrayList becomes a DataRow[], returned as object[] through array covariance;
            // grv_MouseMove casts it back to DataRow[].
            return (DataRow[])ObtnerFilas(rowHandles, view, null).ToArray(typeof(DataRow));
        }

        /// <summary>
        /// Método recursivo para obtener las filas seleccionadas en el grid
        /// </summary>
        private ArrayList ObtnerFilas(int[] filas, GridView vista, ArrayList array)
        {
            // Recursively maps row handles to DataRows, appending to one shared list. Negative
            // handles are group rows and are replaced by their children. E.g. a selected store
            // group holding three scales adds those three rows, and nested groups recurse the same
            // way.
            if (array == null)
            {
                array = new ArrayList();
            }

            foreach (int row in filas)
            {
                if (row < 0)
                {
                    int childCount = vista.GetChildRowCount(row);
                    for (int childIndex = 0; childIndex < childCount; childIndex++)
                    {
                        int childRowHandle = vista.GetChildRowHandle(row, childIndex);
                        ObtnerFilas(new int[] { childRowHandle }, vista, array);
                    }
                }
                else
                {
                    DataRow filaSel = vista.GetDataRow(row);
                    array.Add(filaSel);
                }
            }

            return array;
        }
        #endregion

        #region Funciones para las tablas auxiliares
        /// <summary>
        /// Loads every section of the company with no Operacion filter, so grv_CustomDrawCell can
        /// show names even for sections marked 'B'.
        /// </summary>
        protected override void CargarSecciones()
        {

            string sql = "select IdSeccion, NombreSeccion from dat_seccion where IdEmpresa = " + Globales.IdEmpresa;
            dtSecciones = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql).Tables[0];
        }

        /// <summary>
        /// Same for seller groups, which grv_CustomDrawCell uses to draw IdGrupo as the group name.
        /// </summary>
        protected override void CargarGrupos()
        {
            string sql = "select IdGrupo, NombreGrupo from dat_grupo_vendedores where IdEmpresa = " + Globales.IdEmpresa;
            dtGrupoVendedores = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql).Tables[0];
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Accepts only rows dragged from an item detail level ("grvDetalle"), i.e. items being
        /// taken out of their group. For macro groups the target is -1, which makes
        /// CambiarGrupoMacro remove the macro from its group. For other tables it is 0, which moves
        /// articles or sellers to key 0.
        /// </summary>
        private void grdGrupo_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Datos datos = (e.Data.GetData(typeof(Datos))) as Datos;

            if (!string.IsNullOrEmpty(datos.ViewName) && datos.ViewName.Equals("grvDetalle"))
            {
                if (tabla.Equals("dat_grupo_macros"))
                    grupoDragOver = -1;
                else
                    grupoDragOver = 0;
                e.Effect = e.AllowedEffect;
            }
            else
            {
                grupoDragOver = Int32.MinValue;
                e.Effect = DragDropEffects.None;
            }

            // Redraws the master grid so the focused-row highlight follows grupoDragOver.
            grvDatos.Invalidate();
        }

        /// <summary>
        /// Drop on the item list. Sections, seller groups and macro groups call their move method
        /// with the target chosen in grdGrupo_DragOver, then reset it. Any exception is caught and
        /// discarded without a message.
        /// </summary>
        private void grdGrupo_DragDrop(object sender, DragEventArgs e)
        {
            Datos datos = (e.Data.GetData(typeof(Datos))) as Datos;
            if (datos.Filas != null)
            {
                try
                {
                    switch (tabla)
                    {
                        case "dat_seccion":
                            this.CambiarSeccionArticulo(datos);
                            grupoDragOver = Int32.MinValue;
                            break;

                        case "dat_grupo_vendedores":
                            this.CambiarSeccionVendedor(datos);
                            grupoDragOver = Int32.MinValue;
                            break;
                        case "dat_grupo_macros":
                            this.CambiarGrupoMacro(datos);
                            grupoDragOver = Int32.MinValue;
                            break;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Leaving the list clears the target and removes the highlight.
        /// </summary>
        private void grdGrupo_DragLeave(object sender, EventArgs e)
        {
            grupoDragOver = Int32.MinValue;
            grdDatos.Invalidate();
        }

        /// <summary>
        /// Only existing links ("grvAsociacion" rows) are accepted on the scale list.
        /// </summary>
        private void grdBalanzas_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Datos datos = (e.Data.GetData(typeof(Datos))) as Datos;

            if (!string.IsNullOrEmpty(datos.ViewName) && datos.ViewName.Equals("grvAsociacion"))
            {
                e.Effect = e.AllowedEffect;
            }
        }

        /// <summary>
        /// Unlinks the dragged scales from their group, separately for each table. Each branch
        /// writes SQL for every row whose keys parse, updates the in-memory rows, and finally
        /// accepts the changes on the scale source.
        /// </summary>
        private void grdBalanzas_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Datos datos = (e.Data.GetData(typeof(Datos))) as Datos;
            if (datos.Filas != null)
            {
                try
                {
                    switch (tabla)
                    {
                        case "dat_seccion":
                            DataSet ds = this.grdDatos.DataSource as DataSet;

                            foreach (DataRow row in datos.Filas)
                            {
                                int idBalanza = 0;
                                if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                {
                                    int idSeccion = 0;
                                    if (int.TryParse(Convert.ToString(row["IdSeccion"]), out idSeccion))
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            // One batch per link: queue 'B' for every article of
                                            // the section on that scale, delete the link row, and
                                            // queue the section itself as 'B' in dat_seccion_t_b.
                                            string sql = "INSERT INTO dat_articulo_t_b SELECT dat_articulo.IdArticulo, " + Globales.IdEmpresa + ", " + idTienda + ", "+ idBalanza + ", 1, 0, 0, 0, 0, 'B', '"+ UsuarioSql + "', CURRENT_TIMESTAMP() FROM dat_articulo WHERE dat_articulo.IdSeccion = "+ idSeccion + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                                            sql += "delete from dat_balanzas_secciones where IdEmpresa = "+ Globales.IdEmpresa + " and IdTienda = "+ idTienda + " and IdBalanza = "+ idBalanza + " and IdSeccion = "+ idSeccion + ";";
                                            sql += "insert into dat_seccion_t_b (IdSeccion, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoCodBarras, ModificadoEAN128, Operacion, Usuario, TimeStamp) values (" + idSeccion + ", " + Globales.IdEmpresa + "," + idTienda + ", " + idBalanza + ", 1, 0,0,'B', '" + UsuarioSql + "', CURRENT_TIMESTAMP()) on duplicate key update Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                                            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
                                            // Finds the in-memory link rows for the same company,
                                            // store, section and scale, so the link level drops
                                            // them.
                                            DataRow[] rowsAsoc = ds.Tables["Asociacion"].Select("IdEmpresa = " + row["IdEmpresa"] + " and IdTienda = " + idTienda + " and IdSeccion = " + idSeccion + " and IdBalanza = " + idBalanza);

                                            // BeginLoadData/EndLoadData suspend notifications and
                                            // constraint checks while rows are removed by index.
                                            ds.Tables["Asociacion"].BeginLoadData();
                                            foreach (DataRow r in rowsAsoc)
                                            {
                                                int index = ds.Tables["Asociacion"].Rows.IndexOf(r);
                                                ds.Tables["Asociacion"].Rows.RemoveAt(index);
                                            }
                                            ds.Tables["Asociacion"].EndLoadData();
                                        }
                                    }
                                }
                            }
                            break;

                        case "dat_grupo_vendedores":
                            DataSet dsVendedores = this.grdDatos.DataSource as DataSet;

                            foreach (DataRow row in datos.Filas)
                            {
                                int idBalanza = 0;
                                if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                {
                                    int idGrupo = 0;
                                    if (int.TryParse(Convert.ToString(row["IdGrupo"]), out idGrupo))
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            // Seller group links are only deleted; nothing is
                                            // queued for the scale.
                                            string sql = "delete from dat_balanzas_grupos_vendedores where IdEmpresa = " + Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza + " and IdGrupo = " + idGrupo + ";";
                                            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
                                            DataRow[] rowsAsoc = dsVendedores.Tables["Asociacion"].Select("IdEmpresa = " + row["IdEmpresa"] + " and IdTienda = " + idTienda + " and IdGrupo = " + idGrupo + " and IdBalanza = " + idBalanza);

                                            dsVendedores.Tables["Asociacion"].BeginLoadData();
                                            foreach (DataRow r in rowsAsoc)
                                            {
                                                int index = dsVendedores.Tables["Asociacion"].Rows.IndexOf(r);
                                                dsVendedores.Tables["Asociacion"].Rows.RemoveAt(index);
                                            }
                                            dsVendedores.Tables["Asociacion"].EndLoadData();
                                        }
                                    }
                                }
                            }

                            break;

                        case "dat_tabla_teclas_vendedor":
                            DataTable dtAsociacionTablas = this.grdBalanzas.DataSource as DataTable;

                            foreach (DataRow row in datos.Filas)
                            {
                                int idTienda = 0;
                                if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                {
                                    int idBalanza = 0;
                                    if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                    {
                                        int idTabla = 0;
                                        // Only scales that currently have a table are changed. The
                                        // cleared row falls out of the relation, so it leaves the
                                        // detail level while staying in the scale list.
                                        if (int.TryParse(Convert.ToString(row["IdTablaTeclaVendedor"]), out idTabla))
                                        {
                                            row["IdTablaTeclaVendedor"] = DBNull.Value;
                                            row["NombreTabla"] = string.Empty;

                                            CambiarTablaTeclaVendedor(idTienda, idBalanza, DBNull.Value);
                                        }
                                    }
                                }
                            }

                            break;

                        case "dat_grupo_publicidad_grafica":
                            DataTable dtPubliGrafica = (this.grdDatos.DataSource as DataSet).Tables[0];

                            foreach (DataRow row in datos.Filas)
                            {
                                int idTienda = 0;
                                if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                {
                                    int idBalanza = 0;
                                    if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                    {
                                        int idPubli = 0;
                                        if (int.TryParse(Convert.ToString(row["IdPublicidad"]), out idPubli))
                                        {

                                            // The condition holds whenever the master table has
                                            // any row; the sort order does not affect the count.
                                            if (dtPubliGrafica.Select("", "IdGrupo asc").Length > 0)
                                            {
                                                int grpAnt = 0;
                                                // grpAnt is re-read from the same column, so it
                                                // equals idPubli, the group being removed.
                                                int.TryParse(Convert.ToString(row["IdPublicidad"]), out grpAnt);

                                                row["IdPublicidad"] = DBNull.Value;
                                                row["NombreGrupo"] = DBNull.Value;

                                                CambiarGrupoPublicidadGraficaSerieL(idTienda, idBalanza, DBNull.Value, grpAnt);
                                            }
                                        }
                                    }
                                }
                            }

                            break;

                        case "dat_publicidad_alfanumerica":
                            DataTable dtPubliAlfa = (this.grdDatos.DataSource as DataSet).Tables[0];

                            foreach (DataRow row in datos.Filas)
                            {
                                int idTienda = 0;
                                if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                {
                                    int idBalanza = 0;
                                    if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                    {
                                        int idPubli = 0;
                                        if (int.TryParse(Convert.ToString(row["IdPublicidad"]), out idPubli))
                                        {

                                            // Same condition as above, applied to the alphanumeric
                                            // master table.
                                            if (dtPubliAlfa.Select("", "IdPublicidad ASC").Length > 0)
                                            {
                                                int grpAnt = 0;
                                                int.TryParse(Convert.ToString(row["IdPublicidad"]), out grpAnt);

                                                row["IdPublicidad"] = DBNull.Value;
                                                row["NombrePublicidad"] = DBNull.Value;

                                                CambiarPublicidadAlfanumerica(idTienda, idBalanza, DBNull.Value, grpAnt);
                                            }
                                        }
                                    }
                                }
                            }

                            break;

                        case "dat_publicidad_grafica_simple":
                            DataTable dtPubliSerie500 = (this.grdDatos.DataSource as DataSet).Tables[0];

                            foreach (DataRow row in datos.Filas)
                            {
                                int idTienda = 0;
                                if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                {
                                    int idBalanza = 0;
                                    if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                    {
                                        int idPubli = 0;
                                        if (int.TryParse(Convert.ToString(row["IdPublicidad"]), out idPubli))
                                        {

                                            if (dtPubliSerie500.Select("", "IdPublicidad ASC").Length > 0)
                                            {
                                                int grpAnt = 0;
                                                int.TryParse(Convert.ToString(row["IdPublicidad"]), out grpAnt);

                                                row["IdPublicidad"] = DBNull.Value;
                                                row["NombrePublicidad"] = DBNull.Value;

                                                CambiarPublicidadGraficaSerie500(idTienda, idBalanza, DBNull.Value, grpAnt);
                                            }
                                        }
                                    }
                                }
                            }

                            break;

                        case "dat_configuracion":
                            DataTable dtConfiguraciones = (this.grdDatos.DataSource as DataSet).Tables[0];

                            foreach (DataRow row in datos.Filas)
                            {
                                int idTienda = 0;
                                if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                {
                                    int idBalanza = 0;
                                    if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                    {
                                        int idConfig = 0;
                                        if (int.TryParse(Convert.ToString(row["IdConfiguracion"]), out idConfig))
                                        {
                                            // The link is cleared only if some master
                                            // configuration exists for the scale's model, matched
                                            // as IdModeloBalanza = BalanzaTradicional.
                                            if (dtConfiguraciones.Select("IdModeloBalanza = " + row["BalanzaTradicional"], "IdConfiguracion ASC").Length > 0)
                                            {
                                                row["IdConfiguracion"] = DBNull.Value;
                                                row["NombreConfiguracion"] = DBNull.Value;

                                                CambiarConfiguracion(idTienda, idBalanza, DBNull.Value);
                                            }
                                        }
                                    }
                                }
                            }

                            break;

                        case "dat_grupo_macros":
                            foreach (DataRow row in datos.Filas)
                            {
                                int idTienda = 0;
                                if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                {
                                    int idBalanza = 0;
                                    if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                    {
                                        int idGrupo = 0;
                                        // Only scales that have a group are changed. The old id is
                                        // passed so its membership is marked 'B'.
                                        if (int.TryParse(Convert.ToString(row["IdGrupoMacros"]), out idGrupo))
                                        {
                                            row["IdGrupoMacros"] = DBNull.Value;
                                            row["NombreGrupoMacros"] = string.Empty;

                                            CambiarGrupoMacrosDeBalanza(idTienda, idBalanza, DBNull.Value, idGrupo);
                                        }
                                    }
                                }
                            }
                            break;
                    }

                    // The database was already written above, so AcceptChanges resets the edited
                    // rows to Unchanged. For sections and seller groups the source is dsBalanzas;
                    // for the other tables it is the scale table inside the master DataSet.
                    if(grdBalanzas.DataSource is DataTable)
                    {
                        ((DataTable)grdBalanzas.DataSource).AcceptChanges();
                    }
                    else
                    {
                        ((DataSet)grdBalanzas.DataSource).AcceptChanges();
                    }
                    
                    // Redraws the master grid so the unlinked scales disappear from their former
                    // master row.
                    grvDatos.RefreshEditor(true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Resolves the drop target under the cursor: first the view at that point, then the row,
        /// then its key. Rows with Operacion 'B', and points outside a data row, reset
        /// grupoDragOver and refuse the drop.
        /// </summary>
        private void grdDatos_DragOver(object sender, DragEventArgs e)
        {
            Datos datos = (e.Data.GetData(typeof(Datos))) as Datos;

            if (!string.IsNullOrEmpty(datos.ViewName))
            {
                GridControl grd = sender as GridControl;
                // DragEventArgs gives screen coordinates, but the grid needs client coordinates.
                Point p = grd.PointToClient(new Point(e.X, e.Y));
                // GetViewAt returns either the master view or an expanded detail clone, so a drop
                // on a detail row is accepted too.
                GridView view = grd.GetViewAt(p) as GridView;

                if (view != null)
                {
                    int rowHandle = view.CalcHitInfo(p).RowHandle;
                    // Besides invalid handles, int.MinValue and -2147483646 are excluded.
                    if (view.IsValidRowHandle(rowHandle) && rowHandle != int.MinValue && rowHandle != -2147483646)
                    {
                        DataRow row = view.GetDataRow(rowHandle);

                        if (!row["Operacion"].Equals("B"))
                        {
                            nombreCampo = string.Empty;

                            // Picks the master key column. Every detail query above also carries
                            // that column (IdSeccion for articles and links, IdGrupo for sellers
                            // and macro links, and so on), so the same lookup works whether the
                            // cursor is on a master or a detail row.
                            switch (tabla)
                            {
                                case "dat_seccion":
                                    nombreCampo = "IdSeccion";
                                    break;

                                case "dat_grupo_macros":
                                case "dat_grupo_publicidad_grafica":
                                case "dat_grupo_vendedores":
                                    nombreCampo = "IdGrupo";
                                    break;

                                case "dat_tabla_teclas_vendedor":
                                    nombreCampo = "IdTabla";
                                    break;

                                case "dat_publicidad_alfanumerica":
                                case "dat_publicidad_grafica_simple":
                                    nombreCampo = "IdPublicidad";
                                    break;

                                case "dat_configuracion":
                                    nombreCampo = "IdConfiguracion";
                                    break;
                            }

                            // A null or non-numeric key leaves no target.
                            if (!int.TryParse(Convert.ToString(row[nombreCampo]), out grupoDragOver))
                            {
                                grupoDragOver = Int32.MinValue;
                            }

                            // Over a detail row, SourceRowHandle is the handle of the master row
                            // that owns it. Focusing that master row lets the drop handler read
                            // its name columns and lets grv_CustomDrawCell highlight it.
                            if (view.Name != "grvDatos")
                            {
                                rowHandle = view.SourceRowHandle;
                                grvDatos.FocusedRowHandle = rowHandle;
                            }
                            else
                            {
                                view.FocusedRowHandle = rowHandle;
                            }

                            e.Effect = e.AllowedEffect;
                        }
                        else
                        {
                            grupoDragOver = Int32.MinValue;
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    else
                    {
                        grupoDragOver = Int32.MinValue;
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    grupoDragOver = Int32.MinValue;
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                grupoDragOver = Int32.MinValue;
                e.Effect = DragDropEffects.None;
            }

            // Refresh repaints immediately, so the highlight moves with the cursor.
            grdDatos.Refresh();
        }

        /// <summary>
        /// Applies a drop on the master grid to the group in grupoDragOver. Rows from the scale
        /// list or a link level link those scales to the group; rows from the item list or an item
        /// level move the items. The target is reset at the end whatever happened, and exceptions
        /// are caught without a message.
        /// </summary>
        private void grdDatos_DragDrop(object sender, DragEventArgs e)
        {
            if (grupoDragOver != Int32.MinValue)
            {
                Datos datos = (e.Data.GetData(typeof(Datos))) as Datos;
                if (datos.Filas != null)
                {
                    try
                    {
                        switch (tabla)
                        {
                            case "dat_seccion":
                                if (datos.ViewName.Equals("grvBalanzas") || datos.ViewName.Equals("grvAsociacion"))
                                {
                                    DataSet ds = this.grdDatos.DataSource as DataSet;

                                    foreach (DataRow row in datos.Filas)
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            int idBalanza = 0;
                                            if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                            {
                                                // A scale already linked to the section is skipped,
                                                // so dropping it twice adds no second link.
                                                DataRow[] rows = ds.Tables["Asociacion"].Select("IdTienda = " + idTienda + " and IdSeccion = " + grupoDragOver + " and IdBalanza = " + idBalanza);
                                                if (rows.Length == 0)
                                                {
                                                    // One batch: queue 'A' for every article of the
                                                    // section on the new scale, insert the link, and
                                                    // queue the section as 'A' in dat_seccion_t_b. The
                                                    // duplicate-key clauses overwrite any queue rows
                                                    // left by an earlier unlink.
                                                    string sql = "INSERT INTO dat_articulo_t_b SELECT dat_articulo.IdArticulo, "+ row["IdEmpresa"] + ", " + idTienda + ", " + idBalanza + ", 1, 1, 1, 1, 1, 'A', '" + UsuarioSql + "', CURRENT_TIMESTAMP() FROM dat_articulo WHERE dat_articulo.IdSeccion = " + grupoDragOver + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                                                    sql += "insert into dat_balanzas_secciones (IdEmpresa, IdTienda, IdBalanza, IdSeccion) values (" + row["IdEmpresa"] + "," + idTienda + ", " + idBalanza + ", " + grupoDragOver + ");";
                                                    sql += "insert into dat_seccion_t_b (IdSeccion, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoCodBarras, ModificadoEAN128, Operacion, Usuario, TimeStamp) values (" + grupoDragOver + ", " + row["IdEmpresa"] + "," + idTienda + ", " + idBalanza + ", 1, 0, 0, 'A', '" + UsuarioSql + "', CURRENT_TIMESTAMP()) on duplicate key update Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), ModificadoCodBarras=VALUES(ModificadoCodBarras), ModificadoEAN128=VALUES(ModificadoEAN128), TimeStamp=VALUES(TimeStamp);";
                                                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
                                                    // Adds a matching row to the in-memory link table so
                                                    // the link level shows the scale at once. Only the
                                                    // columns needed for display are filled.
                                                    DataRow rAsoc = ds.Tables["Asociacion"].NewRow();

                                                    rAsoc["IdEmpresa"] = Globales.IdEmpresa;
                                                    rAsoc["IdTienda"] = idTienda;
                                                    rAsoc["NombreTienda"] = row["NombreTienda"];
                                                    rAsoc["IdBalanza"] = idBalanza;
                                                    rAsoc["IdSeccion"] = grupoDragOver;
                                                    rAsoc["Nombre"] = row["Nombre"];
                                                    rAsoc["Dir_IP"] = row["Dir_IP"];
                                                    rAsoc["DireccionLogica"] = row["DireccionLogica"];
                                                    rAsoc["Descripcion"] = row["Descripcion"];

                                                    ds.Tables["Asociacion"].Rows.Add(rAsoc);
                                                }
                                            }
                                        }
                                    }

                                    // Opens the scale level of the target section and expands its
                                    // store groups.
                                    grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreAsociacion);
                                    if (grvDatos.GetVisibleDetailView(grvDatos.FocusedRowHandle) is GridView detalle)
                                    {
                                        detalle.ExpandAllGroups();
                                    }
                                }
                                else if ((datos.ViewName.Equals("grvGrupo") || datos.ViewName.Equals("grvDetalle")))
                                {
                                    // Item rows dropped on the master move to the hovered section.
                                    this.CambiarSeccionArticulo(datos);
                                }
                                break;

                            case "dat_grupo_vendedores":
                                if (datos.ViewName.Equals("grvBalanzas") || datos.ViewName.Equals("grvAsociacion"))
                                {
                                    DataSet dsVendedores = this.grdDatos.DataSource as DataSet;

                                    foreach (DataRow row in datos.Filas)
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            int idBalanza = 0;
                                            if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                            {
                                                DataRow[] rows = dsVendedores.Tables["Asociacion"].Select("IdTienda = " + idTienda + " and IdGrupo = " + grupoDragOver + " and IdBalanza = " + idBalanza);
                                                if (rows.Length == 0)
                                                {
                                                    // Seller group links are only inserted; nothing is
                                                    // queued.
                                                    string sql = "insert into dat_balanzas_grupos_vendedores (IdEmpresa, IdTienda, IdBalanza, IdGrupo) values (" + Globales.IdEmpresa + "," + idTienda + ", " + idBalanza + ", " + grupoDragOver + ");";
                                                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
                                                    DataRow rAsoc = dsVendedores.Tables["Asociacion"].NewRow();

                                                    rAsoc["IdEmpresa"] = Globales.IdEmpresa;
                                                    rAsoc["IdTienda"] = idTienda;
                                                    rAsoc["NombreTienda"] = row["NombreTienda"];
                                                    rAsoc["IdBalanza"] = idBalanza;
                                                    rAsoc["IdGrupo"] = grupoDragOver;
                                                    rAsoc["Nombre"] = row["Nombre"];
                                                    rAsoc["Dir_IP"] = row["Dir_IP"];
                                                    rAsoc["DireccionLogica"] = row["DireccionLogica"];
                                                    rAsoc["Descripcion"] = row["Descripcion"];

                                                    dsVendedores.Tables["Asociacion"].Rows.Add(rAsoc);
                                                }
                                            }
                                        }
                                    }

                                    grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreAsociacion);
                                    if (grvDatos.GetVisibleDetailView(grvDatos.FocusedRowHandle) is GridView detalle)
                                    {
                                        detalle.ExpandAllGroups();
                                    }
                                }
                                else if ((datos.ViewName.Equals("grvGrupo") || datos.ViewName.Equals("grvDetalle")))
                                {
                                    this.CambiarSeccionVendedor(datos);
                                }

                                break;

                            case "dat_tabla_teclas_vendedor":
                                if (datos.ViewName.Equals("grvBalanzas") || datos.ViewName.Equals("grvAsociacion"))
                                {
                                    DataTable dtVendedores = this.grdBalanzas.DataSource as DataTable;

                                    foreach (DataRow row in datos.Filas)
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            int idBalanza = 0;
                                            if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                            {
                                                // Setting the link column on the shared row moves
                                                // the scale under the target table in the detail
                                                // level. NombreTabla is read from the focused master
                                                // row, which grdDatos_DragOver focused.
                                                row["IdTablaTeclaVendedor"] = grupoDragOver;
                                                string tab = Convert.ToString(grvDatos.GetRowCellValue(grvDatos.FocusedRowHandle, "NombreTabla"));
                                                row["NombreTabla"] = tab;

                                                CambiarTablaTeclaVendedor(idTienda, idBalanza, grupoDragOver);
                                            }
                                        }
                                    }

                                    grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreAsociacion);
                                    if (grvDatos.GetVisibleDetailView(grvDatos.FocusedRowHandle) is GridView detalle)
                                    {
                                        detalle.ExpandAllGroups();
                                    }
                                }

                                break;

                            case "dat_grupo_publicidad_grafica":
                                if (datos.ViewName.Equals("grvBalanzas") || datos.ViewName.Equals("grvAsociacion"))
                                {
                                    DataTable dtPubliGrafica = this.grdBalanzas.DataSource as DataTable;

                                    foreach (DataRow row in datos.Filas)
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            int idBalanza = 0;
                                            if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                            {
                                                int grpAnt = 0;
                                                // grpAnt is the group being replaced, or 0 when the
                                                // scale had none.
                                                int.TryParse(Convert.ToString(row["IdPublicidad"]), out grpAnt);

                                                row["IdPublicidad"] = grupoDragOver;
                                                string dgv = Convert.ToString(grvDatos.GetRowCellValue(grvDatos.FocusedRowHandle, "NombreGrupo"));
                                                row["NombreGrupo"] = dgv;

                                                // Dropping on the group already linked still runs
                                                // the batch: its adverts are queued as 'B' and then
                                                // set back to 'A' by the duplicate-key update.
                                                CambiarGrupoPublicidadGraficaSerieL(idTienda, idBalanza, grupoDragOver, grpAnt);
                                            }
                                        }
                                    }

                                    grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreAsociacion);
                                    if (grvDatos.GetVisibleDetailView(grvDatos.FocusedRowHandle) is GridView detalle)
                                    {
                                        detalle.ExpandAllGroups();
                                    }
                                }

                                break;

                            case "dat_publicidad_alfanumerica":
                                if (datos.ViewName.Equals("grvBalanzas") || datos.ViewName.Equals("grvAsociacion"))
                                {
                                    DataTable grvAsociacion = this.grdBalanzas.DataSource as DataTable;

                                    foreach (DataRow row in datos.Filas)
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            int idBalanza = 0;
                                            if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                            {
                                                int grpAnt = 0;
                                                // The previous advert id, or 0 when there was none,
                                                // is passed so its queue row becomes 'B'.
                                                int.TryParse(Convert.ToString(row["IdPublicidad"]), out grpAnt);
                                                row["IdPublicidad"] = grupoDragOver;

                                                string publi = Convert.ToString(grvDatos.GetRowCellValue(grvDatos.FocusedRowHandle, "NombrePublicidad"));
                                                row["NombrePublicidad"] = publi;

                                                CambiarPublicidadAlfanumerica(idTienda, idBalanza, grupoDragOver, grpAnt);
                                            }
                                        }
                                    }

                                    grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreAsociacion);
                                    if (grvDatos.GetVisibleDetailView(grvDatos.FocusedRowHandle) is GridView detalle)
                                    {
                                        detalle.ExpandAllGroups();
                                    }
                                }

                                break;

                            case "dat_publicidad_grafica_simple":
                                if (datos.ViewName.Equals("grvBalanzas") || datos.ViewName.Equals("grvAsociacion"))
                                {
                                    DataTable grvAsociacion = this.grdBalanzas.DataSource as DataTable;

                                    foreach (DataRow row in datos.Filas)
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            int idBalanza = 0;
                                            if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                            {
                                                int grpAnt = 0;
                                                int.TryParse(Convert.ToString(row["IdPublicidad"]), out grpAnt);
                                                row["IdPublicidad"] = grupoDragOver;

                                                string publi = Convert.ToString(grvDatos.GetRowCellValue(grvDatos.FocusedRowHandle, "NombrePublicidad"));
                                                row["NombrePublicidad"] = publi;
                                                CambiarPublicidadGraficaSerie500(idTienda, idBalanza, grupoDragOver, grpAnt);
                                            }
                                        }
                                    }

                                    grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreAsociacion);
                                    if (grvDatos.GetVisibleDetailView(grvDatos.FocusedRowHandle) is GridView detalle)
                                    {
                                        detalle.ExpandAllGroups();
                                    }
                                }

                                break;

                            case "dat_configuracion":
                                // Collects the names of scales whose model does not match the
                                // target configuration, so they can be reported together.
                                string balanza = string.Empty;

                                if (datos.ViewName.Equals("grvBalanzas") || datos.ViewName.Equals("grvAsociacion"))
                                {
                                    DataTable grvAsociacion = this.grdBalanzas.DataSource as DataTable;

                                    foreach (DataRow row in datos.Filas)
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            int idBalanza = 0;
                                            if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                            {
                                                // The configuration's model comes from the focused
                                                // master row, and the scale's model from its
                                                // BalanzaTradicional. E.g. a configuration for model
                                                // 3 accepts only scales with BalanzaTradicional 3;
                                                // the others are listed by name.
                                                short idModelo = Convert.ToInt16((grvDatos.GetRowCellValue(grvDatos.FocusedRowHandle, "IdModeloBalanza")));
                                                short idModeloBalanza = Convert.ToInt16(row["BalanzaTradicional"]);

                                                if (idModelo == idModeloBalanza)
                                                {
                                                    string config = Convert.ToString(grvDatos.GetRowCellValue(grvDatos.FocusedRowHandle, "NombreConfiguracion"));
                                                    row["IdConfiguracion"] = grupoDragOver;
                                                    row["NombreConfiguracion"] = config;

                                                    CambiarConfiguracion(idTienda, idBalanza, grupoDragOver);
                                                }
                                                else
                                                {
                                                    balanza += row["Nombre"] + "\n";
                                                }
                                            }
                                        }
                                    }

                                    // A single message lists all skipped scales, one per line.
                                    if (!String.IsNullOrEmpty(balanza))
                                    {
                                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ErrorConfiguracion") + "\n" + balanza, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }

                                    grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreAsociacion);
                                    if (grvDatos.GetVisibleDetailView(grvDatos.FocusedRowHandle) is GridView detalle)
                                    {
                                        detalle.ExpandAllGroups();
                                    }
                                }

                                break;
                            case "dat_grupo_macros":
                                if (datos.ViewName.Equals("grvBalanzas") || datos.ViewName.Equals("grvAsociacion"))
                                {
                                    foreach (DataRow row in datos.Filas)
                                    {
                                        int idTienda = 0;
                                        if (int.TryParse(Convert.ToString(row["IdTienda"]), out idTienda))
                                        {
                                            int idBalanza = 0;
                                            if (int.TryParse(Convert.ToString(row["IdBalanza"]), out idBalanza))
                                            {
                                                int idGrupo = 0;
                                                object idAnterior = 0;

                                                // For a scale with no group, idAnterior is DBNull
                                                // and idGrupo is 0, so CambiarGrupoMacrosDeBalanza
                                                // marks no old group.
                                                if (!int.TryParse(Convert.ToString(row["IdGrupoMacros"]), out idGrupo))
                                                {
                                                    idAnterior = DBNull.Value;
                                                }
                                                else
                                                {
                                                    idAnterior = idGrupo;
                                                }
                                                // Dropping a scale on its current group changes
                                                // nothing.
                                                if (idGrupo != grupoDragOver)
                                                {
                                                    row["IdGrupoMacros"] = grupoDragOver;
                                                    // The group name shown in the scale list comes from
                                                    // the master's NombreGrupo column.
                                                    string dgv = Convert.ToString(grvDatos.GetRowCellValue(grvDatos.FocusedRowHandle, "NombreGrupo"));
                                                    row["NombreGrupoMacros"] = dgv;

                                                    CambiarGrupoMacrosDeBalanza(idTienda, idBalanza, grupoDragOver, idAnterior);
                                                }
                                            }
                                        }
                                    }


                                    grvDatos.ExpandMasterRow(grvDatos.FocusedRowHandle, nombreAsociacion);
                                    if (grvDatos.GetVisibleDetailView(grvDatos.FocusedRowHandle) is GridView detalle)
                                    {
                                        detalle.ExpandAllGroups();
                                    }
                                }
                                else if ((datos.ViewName.Equals("grvGrupo") || datos.ViewName.Equals("grvDetalle")))
                                {
                                    // Macros dropped on a group are added to it; grupoDragOver is
                                    // 0 or more here.
                                    this.CambiarGrupoMacro(datos);
                                }


                                break;
                        }

                        // Marks the edited scale rows as Unchanged, since the SQL above already
                        // wrote the changes.
                        if (grdBalanzas.DataSource is DataTable)
                        {
                            ((DataTable)grdBalanzas.DataSource).AcceptChanges();
                        }
                        else
                        {
                            ((DataSet)grdBalanzas.DataSource).AcceptChanges();
                        }
                        
                        grvDatos.RefreshEditor(true);
                    }
                    catch
                    {
                    }
                }
            }

            // Runs even when no drop was applied, so the highlight is always cleared.
            grupoDragOver = Int32.MinValue;
            grdDatos.Invalidate();
        }

        private void grdDatos_DragLeave(object sender, EventArgs e)
        {
            grupoDragOver = Int32.MinValue;
            grdDatos.Invalidate();
        }

        /// <summary>
        /// Método para mover filas del gridview.
        /// </summary>
        private void grv_MouseMove(object sender, MouseEventArgs e)
        {
            // Starts a drag once the left button moves outside a drag-size rectangle centred on
            // the press point. With a 4×4 drag size and a press at (100, 50), the rectangle starts
            // at (98, 48), so the drag begins once the pointer reaches x = 102.
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = System.Windows.Forms.SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2,
                    downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    object[] data = GetDragData(view) as object[];

                    if (data.Length > 0)
                    {
                        // The payload carries the view name, which every drop handler checks to
                        // decide what the rows mean.
                        Datos datos = new Datos(view.Name, (DataRow[])data);
                        // DoDragDrop blocks until the drag ends, and the target's DragOver and
                        // DragDrop handlers run meanwhile.
                        view.GridControl.DoDragDrop(datos, DragDropEffects.All);
                    }

                    // Cleared so the same press cannot start a second drag.
                    downHitInfo = null;
                }
            }
        }

        /// <summary>
        /// Método para guardar la posición de la fila en la que se clica.
        /// </summary>
        private void grv_MouseDown(object sender, MouseEventArgs e)
        {
            // Records where a drag may start. A press with Ctrl, Shift or Alt held records
            // nothing, so those clicks only change the selection.
            GridView view = sender as GridView;
            downHitInfo = null;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (ModifierKeys != Keys.None)
            {
                return;
            }

            // Only left presses on a row, not on the row indicator, can start a drag.
            if (e.Button == MouseButtons.Left && hitInfo.InRow && hitInfo.HitTest != GridHitTest.RowIndicator)
            {
                downHitInfo = hitInfo;
            }
        }

        /// <summary>
        /// Rejects a NumeroMacro already used by another macro in the same group. E.g. if macro 10
        /// in group 2 has number 1, typing 1 for macro 11 in group 2 finds that row and shows the
        /// ErrorNumeroMacro text.
        /// </summary>
        private void grvMacros_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            GridView general = sender as GridView;

            if (general != null)
            {
                if (general.FocusedColumn != null && "NumeroMacro".Equals(general.FocusedColumn.FieldName) && general.IsValidRowHandle(general.FocusedRowHandle))
                {
                    //Compruebo que no haya dos macros iguales en el mismo grupo
                    DataRow row = general.GetDataRow(general.FocusedRowHandle);
                    DataTable tbl = (grdDatos.DataSource as DataSet).Tables["dat_macro_inter"];

                    int idMacro = 0;
                    int.TryParse(Convert.ToString(row["IdMacro"]), out idMacro);
                    int idGrupo = 0;
                    int.TryParse(Convert.ToString(row["IdGrupo"]), out idGrupo);

                    if (tbl.Select("IdGrupo = " + idGrupo + " and IdMacro <> " + idMacro + " and NumeroMacro = " + e.Value).Length > 0)
                    {
                        e.Valid = false;
                        e.ErrorText = AccesoMensajes.ObtenerTraduccion("ErrorNumeroMacro");
                    }
                }
            }
        }

        /// <summary>
        /// Writes an edited NumeroMacro straight to dat_macro_inter, marking the macro in its group
        /// with 'B' before the update and 'A' after it. Values that are not whole numbers are
        /// ignored.
        /// </summary>
        private void grvMacros_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if ("NumeroMacro".Equals(e.Column.FieldName) && ((GridView)sender).IsValidRowHandle(e.RowHandle))
            {
                int numeroMacro = 0;
                if (!int.TryParse(Convert.ToString(e.Value), out numeroMacro))
                {
                    return;
                }

                DataRow row = ((GridView)sender).GetDataRow(e.RowHandle);

                int idMacro = 0;
                int.TryParse(Convert.ToString(row["IdMacro"]), out idMacro);
                int idGrupo = 0;
                int.TryParse(Convert.ToString(row["IdGrupo"]), out idGrupo);

                FrmMacro.MarcarMacroEnGrupoModificada(idMacro, idGrupo, 'B');

                string sql = "update dat_macro_inter set NumeroMacro = " + numeroMacro + " where IdEmpresa = " + row["IdEmpresa"] + " and IdGrupo = " + row["IdGrupo"] + " and IdMacro = " + idMacro;
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);

                FrmMacro.MarcarMacroEnGrupoModificada(idMacro, idGrupo, 'A');
            }
        }

        /// <summary>
        /// Gives the editable NumeroMacro column the system info background with black text.
        /// </summary>
        private void grvMacros_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName.Equals("NumeroMacro"))
            {
                e.Appearance.BackColor = System.Drawing.SystemColors.Info;
                e.Appearance.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Draws cells for several views. The focused master row gets a translucent blue overlay
        /// while a drag has a target. TipoDisplay 1 shows the "alfanumerica" text and any other
        /// value shows "grafica". In the item views, section and seller group ids are replaced by
        /// their names.
        /// </summary>
        private void grv_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;

            // The overlay is drawn only on grvDatos, only for a valid focused row other than
            // -2147483646, and only while grupoDragOver holds a target.
            if ("grvDatos".Equals(view.Name) && view.IsValidRowHandle(e.RowHandle) && e.RowHandle != -2147483646 && grupoDragOver != Int32.MinValue && e.RowHandle == view.FocusedRowHandle)
            {
                // An alpha of 64 out of 255 keeps the cell text readable under the blue.
                Color color = Color.FromArgb(64, Color.Blue);
                e.Graphics.FillRectangle(new SolidBrush(color), e.Bounds);
            }
            else
            {
                if (e.Column.FieldName.Equals("TipoDisplay"))
                {
                    if (1.Equals(e.CellValue))
                    {
                        e.DisplayText = AccesoMensajes.ObtenerTraduccion("alfanumerica");
                    }
                    else
                    {
                        e.DisplayText = AccesoMensajes.ObtenerTraduccion("grafica");
                    }
                }
            }
            if ("grvGrupo".Equals(view.Name) || "grvDetalle".Equals(view.Name))
            {
                if (!String.IsNullOrEmpty(Convert.ToString(e.CellValue)))
                {
                    if (e.Column.FieldName.Equals("IdSeccion"))
                    {
                        // Looks the id up in dtSecciones; when nothing matches, the number is
                        // shown unchanged.
                        DataRow[] res = dtSecciones.Select("IdSeccion = " + e.CellValue);

                        if (res.Length > 0)
                        {
                            e.DisplayText = Convert.ToString(res[0]["NombreSeccion"]);
                        }
                    }
                    else if (e.Column.FieldName.Equals("IdGrupo"))
                    {
                        if (!String.IsNullOrEmpty(Convert.ToString(e.CellValue)))
                        {
                            DataRow[] res = dtGrupoVendedores.Select("IdGrupo = " + e.CellValue);

                            if (res.Length > 0)
                            {
                                e.DisplayText = Convert.ToString(res[0]["NombreGrupo"]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Highlights selected rows only while their grid has focus, and strikes through those
        /// whose Operacion is 'B'. HighPriority makes this style win over the even/odd row colours.
        /// </summary>
        protected override void grvDatos_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            int[] filas = view.GetSelectedRows();
            bool sel = false;
            foreach (int fila in filas)
            {
                if (fila.Equals(e.RowHandle))
                {
                    sel = true;
                    break;
                }
            }

            if (view.GridControl.Focused & sel)
            {
                e.Appearance.BackColor = SystemColors.ActiveCaption;
                e.Appearance.ForeColor = Color.White;

                // Group rows are excluded because they have no DataRow.
                if (!view.IsGroupRow(e.RowHandle) && view.IsValidRowHandle(e.RowHandle) && view.GetDataRow(e.RowHandle)["Operacion"].Equals("B"))
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout | FontStyle.Bold);
                }

                e.HighPriority = true;
            }
        }

        /// <summary>
        /// Método para deseleccionar las filas seleccionadas.
        /// </summary>
        private void grv_LostFocus(object sender, EventArgs e)
        {
            // Clears the selection when the view loses focus, so only the active grid shows
            // selected rows.
            foreach (int fila in ((GridView)sender).GetSelectedRows())
            {
                ((GridView)sender).UnselectRow(fila);
            }
        }

        /// <summary>
        /// After the base handling, closes any open column customization window of the master,
        /// detail, scale and item views when the form loses activation.
        /// </summary>
        protected override void frmDetalle_Deactivate(object sender, EventArgs e)
        {
            base.frmDetalle_Deactivate(sender, e);

            foreach (object vista in this.grdDatos.ViewCollection)
            {
                ((GridView)vista).DestroyCustomization();
            }

            this.grvBalanzas.DestroyCustomization();
            this.grvGrupo.DestroyCustomization();
        }

        /// <summary>
        /// Whenever a master row opens a detail, its store groups are expanded so the scales show
        /// without extra clicks.
        /// </summary>
        private void grvDatos_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            if (grvDatos.GetVisibleDetailView(e.RowHandle) is GridView detalle)
            {
                detalle.ExpandAllGroups();
            }
        }

        private void grdBalanzas_LocationChanged(object sender, EventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. grdBalanzas sits at (363, 63) with size 422×200, and grdGrupo at (363,
        /// 269) with size 422×306; the constructor and CargarDatos compute sizes from these bounds.
        /// The drag handlers of both grids are wired here, and CargarDatos may switch AllowDrop
        /// off.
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
            this.grdBalanzas.TabIndex = 28;
            this.grdBalanzas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvBalanzas});
            this.grdBalanzas.LocationChanged += new System.EventHandler(this.grdBalanzas_LocationChanged);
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
            this.grdGrupo.TabIndex = 29;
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
            // FrmDetalleGrupo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 587);
            this.Controls.Add(this.grdGrupo);
            this.Controls.Add(this.grdBalanzas);
            this.Name = "FrmDetalleGrupo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmDetalleGrupo";
            this.Controls.SetChildIndex(this.bCancelar, 0);
            this.Controls.SetChildIndex(this.grdBalanzas, 0);
            this.Controls.SetChildIndex(this.grdGrupo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdBalanzas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvBalanzas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvGrupo)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
