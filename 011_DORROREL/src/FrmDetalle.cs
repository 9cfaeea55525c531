/*
 * Shows the rows of a SQL query in a DevExpress grid and sends add, edit and delete requests to a
 * child-dialog hook that subclasses override. The constructor supplies the query, a table name
 * that picks the column formatting and the row limit, and a window name that picks the layout XML
 * file. On load the form builds the layout path, loads the data, formats the columns and expands
 * groups. The grid layout is saved before each reload and on close, and restored after formatting.
 * Rows whose Operacion field equals "B" count as marked for deletion: they get a salmon gradient
 * and disable the edit and delete buttons.
 */
using System;
using GeneralIntegration;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using CommonClasses;
using System.Data.Common;
using System.Diagnostics;

namespace DORROREL
{
    public partial class FrmDetalle : System.Windows.Forms.Form
    {
        #region Miembros privados

        /// <summary>
        /// Query run by CargarDatos and also used to build the data adapter. It is set only by the
        /// three-argument constructor, so it is null when the parameterless constructor is used.
        /// </summary>
        protected string sql;
        /// <summary>
        /// Name given to the loaded DataTable. It also selects the branch in FormatearColumnas and
        /// LimiteSuperado, so only "dat_ftp" gets visible columns and a row cap.
        /// </summary>
        protected string tabla;
        /// <summary>
        /// Base name of the layout file: FrmBuscar_Load builds it as the config directory plus "\"
        /// plus this value plus ".xml".
        /// </summary>
        protected string ventana;
        /// <summary>
        /// Replaced on every CargarDatos call with an adapter built from sql, so it always matches
        /// the latest load.
        /// </summary>
        protected DbDataAdapter da;
        /// <summary>
        /// Passed to CreateDataAdapter and read only there, so it must be assigned before the form
        /// loads for it to affect the adapter.
        /// </summary>
        bool commandBuilder;
        /// <summary>
        /// Ruta del xml de configuración de la presentación de la tabla principal del
        /// mantenimiento actual
        /// </summary>
        string fileConfigGrid = null;

        protected DataTable dtSitiosFtp;

        #endregion Miembros privados

        #region Propiedades

        /// <summary>
        /// Write-only. Setting it after Load has no effect until the next CargarDatos call.
        /// </summary>
        public bool CommandBuilder
        {
            set { commandBuilder = value; }
        }

        #endregion Propiedades

        #region Constructores

        public FrmDetalle()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist before the query,
        /// table and window names are stored.
        /// </summary>
        public FrmDetalle(string sql_,
                          string tabla_,
                          string ventana_)
            : this()
        {
            sql = sql_;
            tabla = tabla_;
            ventana = ventana_;
        }

        #endregion Constructores

        #region Métodos públicos

        /// <summary>
        /// Carga de datos de la tabla principal y de las relacionadas,
        /// en la base de datos 
        /// </summary>
        public virtual void CargarDatos()
        {
            // Almacenamos en el xml la configuración que tenía el grid
            // anteriormente
            if (grdDatos.DataSource != null)
                grvDatos.SaveLayoutToXml(fileConfigGrid);

            // Only the first table of the returned DataSet is used below.
            DataSet ds = AccesoDatosGenerico.EjecutaQuery
                (AccesoDatosGenerico.Connection, sql);

            // Se procede a cargar los datos de la tabla principal en 
            // el DataGrid correspondiente. Para ello, en primer lugar
            // se crea a dataadapter y commandBuilder asociados a la
            // sentencia sql por la que se han cargado los datos. El
            // dataAdapter se emplea para actualizar en la base de datos
            // los distintos movimientos que se hagan en el DataGrid. El
            // commandBuilder se emplea en las tablas a las que se le puede
            // aplicar; en las tablas que requieren la ejecución de un
            // store procedure para hacer las actualizaciones, no se puede
            // emplear).
            da = AccesoDatosGenerico.CreateDataAdapter(sql,
                AccesoDatosGenerico.Connection, commandBuilder);

            // Renaming the table lets DataMember below and the tabla argument passed to
            // LlamarFormularioHijo refer to the same table.
            ds.Tables[0].TableName = tabla;
            // Binding a new DataSet replaces the previous one, so any unsaved row changes in the
            // old DataSet are dropped.
            grdDatos.DataSource = ds;
            grdDatos.DataMember = ds.Tables[0].TableName;

            // Una vez que el grid se ha cargado con los datos, hay que
            // garantizar de nuevo que el botón de borrar está deshabilitado
            // (se ha podido iniciar con un registro seleccionado que ya
            // estaba borrado)
            grvDatos_FocusedRowChanged(grvDatos, new FocusedRowChangedEventArgs(Int32.MinValue,
                grvDatos.FocusedRowHandle));

            // Se cargan las tablas secundarias
            CargarTablasSecundarias();
        }

        /// <summary>
        /// Returns at once, so the calls after each child dialog have no effect in this class.
        /// </summary>
        protected void CargarTablasSecundarias()
        {
            return;
        }

        /// <summary>
        /// Dar formato a las columnas del Grid de datos
        /// </summary>
        public void FormatearColumnas()
        {
            // Se deshabilitan todos los controles de modificación de las columnas
            // en el Datagrid
            for (int i = 0; i < grvDatos.Columns.Count; i++)
            {
                // Every column is hidden and read-only first, so only the columns switched on
                // below, or restored from the layout file, end up visible.
                grvDatos.Columns[i].Visible = false;
                grvDatos.Columns[i].OptionsColumn.AllowEdit = false;
            }

            // Columns are looked up by field name, so for "dat_ftp" the query must return IdFtp,
            // NombreFtp, ServidorFtp and PuertoFtp. Any other table value leaves all columns
            // hidden unless a saved layout shows them.
            switch (tabla)
            {
                case "dat_ftp":
                    grvDatos.Columns["IdFtp"].Visible = true;
                    grvDatos.Columns["NombreFtp"].Visible = true;
                    grvDatos.Columns["ServidorFtp"].Visible = true;

                    grvDatos.Columns["IdFtp"].VisibleIndex = 0;
                    grvDatos.Columns["NombreFtp"].VisibleIndex = 1;
                    grvDatos.Columns["ServidorFtp"].VisibleIndex = 2;
                    // PuertoFtp stays hidden and is kept out of the customization form, so the
                    // user cannot bring it back.
                    grvDatos.Columns["PuertoFtp"].OptionsColumn.ShowInCustomizationForm = false;

                    break;
            }

            // De todas formas, siempre se ocultan los campos de auditoría
            grvDatos.Columns["IdEmpresa"].OptionsColumn.ShowInCustomizationForm = false;
            grvDatos.Columns["Modificado"].OptionsColumn.ShowInCustomizationForm = false;
            grvDatos.Columns["Operacion"].OptionsColumn.ShowInCustomizationForm = false;
            grvDatos.Columns["Usuario"].OptionsColumn.ShowInCustomizationForm = false;
            grvDatos.Columns["TimeStamp"].OptionsColumn.ShowInCustomizationForm = false;

            // Se selecciona el anchura del primer campo visible para que sólo presente
            // como ancho un carácter. De esta forma la anchura del primer campo visible
            // no presenta vacíos
            int indiceColumnaVisible = 0;
            // Finds the column at visible position 0 and narrows it to 30 pixels. For "dat_ftp"
            // this is IdFtp, which was given VisibleIndex 0 above.
            foreach (GridColumn gc in grvDatos.Columns)
            {
                if (gc.VisibleIndex == indiceColumnaVisible)
                {
                    gc.Width = 30;
                    break;
                }
            }

            // Sólo se carga la configuración del grid si el fichero xml
            // existe
            if (File.Exists(fileConfigGrid))
                grvDatos.RestoreLayoutFromXml(fileConfigGrid);
        }

        /// <summary>
        /// Metodo para realizar llamadas a Formularios Hijo de esta Ventana.
        /// Se definira en los formularios Hijo que hereden de esta clase.
        /// </summary>
        /// <param name="operacion"></param>
        public virtual void LlamarFormularioHijo(string operacion, DataSet dsDatos, string tabla, GridView grvDatos)
        {
            // In this class the method returns at once, so "Alta", "Modificacion" and "Baja" only
            // do something in a subclass that overrides it.
            return;
        }

        /// <summary>
        /// Método que comprueba si se ha superado el número máximo de registros
        /// que se pueden almacenar en la tabla (se hace en las tablas donde hay
        /// restricciones al respecto).
        /// </summary>
        /// <param name="sTabla"></param>
        /// <param name="dsDatos"></param>
        /// <returns></returns>
        #region LimiteSuperado
        public static bool LimiteSuperado(string sTabla, DataSet dsDatos)
        {
            // Only "dat_ftp" has a limit; every other table name returns false. The count covers
            // every row in the first table, including rows marked "B".
            try
            {
                bool bRetorno = false;
                switch (sTabla)
                {
                    case "dat_ftp":
                        // With 99 rows another entry can still be added; at 100 or more, btnNuevo
                        // shows the limit message instead.
                        if (dsDatos.Tables[0].Rows.Count >= 100)
                            bRetorno = true;
                        break;
                }

                return bRetorno;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #endregion Métodos públicos

        #region Métodos privados

        /// <summary>
        /// Metodo para deshabilitar el boton de borrar cuando el registro no esta en Alta.
        /// </summary>
        private void DeshabilitarBotonBorrar()
        {
            Estilos.HabilitarBoton(btnBorrar, "btnBorrar", false);
        }
        #endregion

        #region manejadoras de eventos

        private void grvDatos_FocusedRowChanged(object sender,
            FocusedRowChangedEventArgs e)
        {
            // An invalid handle, such as on an empty grid, leaves both buttons as they were.
            if (grvDatos.IsValidRowHandle(e.FocusedRowHandle))
            {
                DataRow dr = grvDatos.GetDataRow(e.FocusedRowHandle);

                // Si la fila está marcada para borrar o hay una fila agrupada
                // seleccionada, el botón de borrar estará deshabilitado

                if (grvDatos.IsGroupRow(e.FocusedRowHandle) ||
                   (dr != null && dr["Operacion"].Equals("B")))
                {
                    // Group rows have no data row and rows marked "B" are already flagged for
                    // deletion, so editing and deleting are both blocked. A DBNull in Operacion
                    // does not equal "B" and leaves the buttons enabled.
                    btnModificar.Enabled = false;
                    btnBorrar.Enabled = false;
                }
                else
                {
                    btnModificar.Enabled = true;
                    btnBorrar.Enabled = true;
                }
            }
        }

        private void FrmBuscar_Load(object sender, System.EventArgs e)
        {
            if (!DesignMode)
            {
                // The path must be set before CargarDatos and FormatearColumnas, which save and
                // restore the layout with it.
                fileConfigGrid = Globales.RUTA_DIRECTORIO_CONFIG + "\\" + ventana + ".xml";
                CargarDatos();
                FormatearColumnas();
                // Runs after formatting because a restored layout may group rows.
                grvDatos.ExpandAllGroups();
            }
        }

        private void FrmBuscar_Deactivate(object sender, System.EventArgs e)
        {
            // Closes the column customization window when this form loses activation, so that
            // window does not stay open over other windows.
            grvDatos.DestroyCustomization();
        }

        /// <summary>
        /// The save also runs when no changes were made, so the file always holds the layout last
        /// shown.
        /// </summary>
        private void FrmBuscar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Siempre se guarda la configuración actual del grid
            grvDatos.SaveLayoutToXml(fileConfigGrid);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region botonera

        /// <summary>
        /// Método manejador del evento click del control Nuevo
        /// que abrirá el formulario Hijo en Modo Alta (Insertar)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNuevo_Click(object sender, System.EventArgs e)
        {
            // Any exception from the limit check or the child dialog is shown to the user in a
            // message box and does not leave this handler.
            try
            {
                // Se comprueba si el número de registros seleccionados
                // es el máximo permitido; en ese caso no se puede
                // añadir un nuevo registro
                DataSet ds = grdDatos.DataSource as DataSet;
                // The limit is checked against the bound DataSet before the dialog opens, so the
                // dialog is never shown once the cap is reached.
                if (!LimiteSuperado(tabla, ds))
                {
                    LlamarFormularioHijo("Alta", ds, tabla, grvDatos);
                    CargarTablasSecundarias();
                }
                else
                    CustomMessageBox.Show
                        (AccesoMensajes.ObtenerTraduccion("LimiteAlcanzado"),
                        AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Se notifica el error
                CustomMessageBox.Show(ex.Message,AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                StackTrace stackTrace = new StackTrace(ex, true);
            }
        }

        /// <summary>
        /// Método manejador del evento click del control Modificar
        /// que abrirá el formulario Hijo con la fila en la que se
        /// haya hecho doble click o tenga seleccionada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModificar_Click(object sender, System.EventArgs e)
        {
            // The conditions are evaluated left to right, so the row is read only for a valid
            // handle that is not the auto-filter row. This repeats the "B" check because the
            // handler is also reached by double-click.
            try
            {
                // Sólo se realiza la operación si estamos posicionados en
                // alguna fila y si el registro no está marcado para borrar
                if (grvDatos.IsValidRowHandle(grvDatos.FocusedRowHandle) &&
                    grvDatos.FocusedRowHandle != GridControl.AutoFilterRowHandle &&
                    !grvDatos.GetDataRow(grvDatos.FocusedRowHandle)["Operacion"].Equals("B"))
                {
                    DataSet ds = grdDatos.DataSource as DataSet;
                    LlamarFormularioHijo("Modificacion", ds, tabla, grvDatos);
                    CargarTablasSecundarias();
                }
            }
            catch (Exception ex)
            {
                // Se notifica el error
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                StackTrace stackTrace = new StackTrace(ex, true);
            }
        }

        /// <summary>
        /// Método manejador del evento click del control Borrar
        /// que abrirá el formulario Hijo con la fila en la que se
        /// haya hecho doble click o tenga seleccionada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBorrar_Click(object sender, System.EventArgs e)
        {
            // Unlike Modificar, this path does not check Operacion. Protection against deleting a
            // row already marked "B" comes only from FocusedRowChanged disabling the button.
            try
            {
                // Sólo se realiza la operación si estamos posicionados en
                // alguna fila
                if (grvDatos.IsValidRowHandle(grvDatos.FocusedRowHandle) &&
                    grvDatos.FocusedRowHandle != GridControl.AutoFilterRowHandle)
                {
                    DataSet ds = grdDatos.DataSource as DataSet;
                    // After the dialog the whole grid is reloaded. CargarDatos saves the current
                    // layout first and FormatearColumnas restores it, so the user's column setup
                    // survives the reload.
                    LlamarFormularioHijo("Baja", ds, tabla, grvDatos);

                    // Se recargan los datos (en vez de esto, con el store procedure que marca
                    // el registro para borrar habría que hacer un "update" de la fila para que  
                    // el cambio salga en el grid
                    CargarDatos();
                    // Needed after CargarDatos because columns are regenerated from the newly
                    // bound table and lose their formatting.
                    FormatearColumnas();
                }
            }
            catch (Exception ex)
            {
                // Se notifica el error
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                StackTrace stackTrace = new StackTrace(ex, true);
            }
        }

        #endregion

        /// <summary>
        /// Manejador del evento DoubleClick del GridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// Si se hace doble click sobre una celda de datos, se abre el
        /// formulario de modificación del registro
        private void grvDatos_DoubleClick(object sender, System.EventArgs e)
        {
            // Hay que ver exactamente dónde se ha hecho click
            Point pt = grdDatos.PointToClient(Control.MousePosition);
            // DoubleClick carries no coordinates, so the cursor position is converted to grid
            // coordinates and hit-tested.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi =
                grvDatos.CalcHitInfo(pt);
            // Se comprueba que el el usuario ha pinchado en una zona de datos
            // (en vez de en los encabezados de las columnas, por ejemplo),
            // y que no ha pinchado sobre la fila del
            // autofilrow que pudiera estar puesta
            if (hi.InRowCell &&
                hi.RowHandle != GridControl.AutoFilterRowHandle)
            {
                // Reuses the Modificar handler so the same row checks and error handling apply.
                btnModificar_Click(btnModificar, new EventArgs());
            }
        }

        /// <summary> 
        /// Manejador del evento RowStyle del GridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// Con este método se consigue que determinados registros se muestren con un determinado
        /// formato. En concreto, si el registro se ha marcado para borrar, se resalta con un
        /// degradado en color salmón
        private void grvDatos_RowStyle(object sender, RowStyleEventArgs e)
        {
            // The auto-filter row gets its own gradient and returns early, so it never reaches the
            // GetDataRow lookup below.
            if (!DesignMode)
            {
                GridView view = sender as GridView;
                if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    e.Appearance.BackColor2 = System.Drawing.Color.Honeydew;
                    e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                    return;
                }

                // Group rows are excluded first because they have no data row to read Operacion
                // from.
                if (!view.IsGroupRow(e.RowHandle) &&
                    view.IsValidRowHandle(e.RowHandle) &&
                    view.GetDataRow(e.RowHandle)["Operacion"].Equals("B"))
                {
                    e.Appearance.BackColor = System.Drawing.Color.White;
                    e.Appearance.BackColor2 = System.Drawing.Color.LightSalmon;
                    e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                }
            }
        }

        /// <summary>
        /// After AcceptChanges every row in the DataSet reports no pending changes, so edits made
        /// in the grid are not treated as modified rows by the adapter.
        /// </summary>
        private void grvDatos_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Se aceptan los cambios del DataSet enlazado al grid
            DataSet ds = grdDatos.DataSource as DataSet;
            ds.AcceptChanges();
        }

        #endregion manejadoras de eventos
    }
}
