/*
 * Saves cell edits in the detail grid, sends the selected rows to the scales chosen in the tree,
 * and handles the grid's custom drawing. A cell edit is written straight to the MySQL table named
 * by the form's tabla field, after the bound DataSet has been accepted, so the SQL statements here
 * are what actually store the change. The send and secondary buttons turn each checked scale node
 * into a ComunicacionesL.Balanza and pass the list, with the selected rows, to the routine for
 * that table. Other grid events draw status codes, zero-padded ticket numbers, Persian dates and a
 * select-all checkbox in the Activo header. Clicking that header rewrites every row, and each
 * write goes back through the cell-changed handler. Helpers at the end insert, queue and delete
 * temporary offers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using ComunicacionesBalPC;
using ComunicacionesL = ComunicacionesBalPC.ComunicacionesL;
using DevExpress.XtraGrid.Columns;
using GarbeLor;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing.Drawing2D;
using GarbeLor.OtherControls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using MySql.Data.MySqlClient;

namespace SolmeZo
{
    public partial class frmDetalle : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Escapa un valor para poder incluirlo entre comillas en una sentencia SQL.
        /// </summary>
        private static string EscaparSql(object valor)
        {
            // Convert.ToString turns null into an empty string, and MySqlHelper.EscapeString
            // escapes quote and backslash characters; callers still supply the surrounding single
            // quotes themselves.
            return MySqlHelper.EscapeString(Convert.ToString(valor));
        }

        /// <summary>
        /// Evento del grid de datosque se dispara tras modificar algún dato.
        /// </summary>
        private void grvDatos_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Los posibles datos basura que introduzca el usuario en las celdas del grid se eliminan al
            // aceptar los cambios de forma global. También nos garantiza que el evento se lance una vez
            // aceptados los cambios.
            (grdDatos.DataSource as DataSet).AcceptChanges();
            // The tabla field picks the branch; a table with no case here gets no database write,
            // and the edit remains only in the accepted DataSet.
            switch (tabla)
            {
                #region Configurable: Aquí se actualizan los cambios realizados en las celdas (no de forma masiva)

                // Nutritional question edits store the changed column under its field name, then
                // mark the question as modified for the company's scales.
                case "dat_nutricionales_preguntas":

                    // The row comes from the view that raised the event; its IdEmpresa and
                    // IdPregunta keys are appended unquoted into both statements below.
                    DataRow drPregunta = (sender as GridView).GetDataRow(e.RowHandle);
                    //Actualizar los datos de las balanzas nuevas InfoNutricional
                    string strSQL = "UPDATE " + tabla + " SET " + e.Column.FieldName + "='" + EscaparSql(e.Value) +
                        "' WHERE IdEmpresa=" + drPregunta["IdEmpresa"] + " AND IdPregunta=" + drPregunta["IdPregunta"];
                    // The column name comes from e.Column.FieldName, so it must match a column of
                    // the table; only the value is escaped.
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strSQL);
                    
                    //Actualizar solo las balanzas que existen y son InfoNutricional
                    string strSQLInsert = "INSERT INTO dat_nutricionales_preguntas_t_b" +
                   "(IdEmpresa, IdTienda, IdBalanza, IdPregunta, Modificado, Operacion, Usuario) " +
                   "SELECT IdEmpresa, IdTienda, IdBalanza, " + drPregunta["IdPregunta"] + ", 1, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "' " +
                   "FROM dat_balanza WHERE IdEmpresa=" + drPregunta["IdEmpresa"] + " AND BalanzaTradicional=20 " +
                   "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), Usuario=VALUES(Usuario);";
                    // One row is inserted per dat_balanza row of the company with
                    // BalanzaTradicional 20, or, when the key already exists, its Operacion,
                    // Modificado and Usuario are overwritten with 'A', 1 and the current user.
                    // After both writes, selection and focus move one row down in the same column.
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strSQLInsert);

                    (sender as GridView).UnselectRow(e.RowHandle);
                    (sender as GridView).SelectRow(e.RowHandle + 1);
                    (sender as GridView).FocusedRowHandle = e.RowHandle + 1;
                    (sender as GridView).FocusedColumn = e.Column;
                    break;

                // Only the Activo column is stored for associated elements; edits to other columns
                // stay in the grid's DataSet.
                case "dat_elem_asociado":
                    if ("Activo".Equals(e.Column.FieldName))
                    {
                        DataRow drElemAsociado = (sender as GridView).GetDataRow(e.RowHandle);
                        string strActivar = "UPDATE dat_elem_asociado SET Activo = " + e.Value + " WHERE IdEmpresa = " + drElemAsociado["IdEmpresa"] + " AND IdElemAsociado = " + drElemAsociado["IdElemAsociado"];
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strActivar);
                    }

                    break;
                case "sys_seg_menu":
                    if ("Visible".Equals(e.Column.FieldName))
                    {
                        DataRow drMenu = (sender as GridView).GetDataRow(e.RowHandle);
                        // Menu visibility uses ?name placeholders filled through AddParametro
                        // instead of concatenation; the boolean becomes 1 or 0, and the four key
                        // columns are copied from the edited row.
                        IDbCommand cmdMenu = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, "UPDATE sys_seg_menu SET Visible = ?Visible WHERE IdEmpresa = ?IdEmpresa AND IdPerfilSeguridad = ?IdPerfilSeguridad AND IdMenu = ?IdMenu AND IdNombre = ?IdNombre");
                        AccesoDatosGenerico.AddParametro(cmdMenu, "Visible", Convert.ToBoolean(e.Value) ? 1 : 0);
                        foreach (string columna in new[] { "IdEmpresa", "IdPerfilSeguridad", "IdMenu", "IdNombre" })
                            AccesoDatosGenerico.AddParametro(cmdMenu, columna, drMenu[columna]);
                        cmdMenu.ExecuteNonQuery();
                    }
                    break;
                case "dat_cliente":
                    // As with dat_elem_asociado, only a change to Activo reaches the database.
                    if ("Activo".Equals(e.Column.FieldName))
                    {
                        DataRow drIdCliente = (sender as GridView).GetDataRow(e.RowHandle);
                        string strActivarCliente = "UPDATE dat_cliente SET Activo = " + e.Value + " WHERE IdEmpresa = " + drIdCliente["IdEmpresa"] + " AND IdCliente = " + drIdCliente["IdCliente"];
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strActivarCliente);
                    }
                    break;
                case "dat_ofertas_temporales":
                    // Only a valid row handle proceeds; otherwise nothing is saved and the
                    // selection is left as it is.
                    if (grvDatos.IsValidRowHandle(e.RowHandle))
                    {
                        DataRow drOfertaTemporal = (sender as GridView).GetDataRow(e.RowHandle);
                        // In Persian culture, date columns (matched on the column's Name, not its
                        // FieldName) hold Persian dates that must be converted to Gregorian before
                        // storing.
                        if (FuncionesGenerales.CulturaPersa && e.Column.Name.ToLower().Contains("fecha"))
                        {
                            DateTime dtPersa = DateTime.MinValue;
                            // An entry that does not parse as a date saves nothing and skips
                            // OtrasActualizaciones.
                            if (DateTime.TryParse(Convert.ToString(e.Value), out dtPersa))
                            {
                                // The parsed date is reformatted as yyyy/MM/dd before conversion,
                                // so any time part in the entry is dropped.
                                DateTime dtValueEditDate = FuncionesGenerales.PersianDateTime.ConvertToGregorian(dtPersa.ToString("yyyy/MM/dd"));
                                // The handler is detached while the converted date is written back
                                // into the focused cell; SetFocusedRowCellValue raises
                                // CellValueChanged again, and without the detach this method would
                                // re-enter and convert the already Gregorian date a second time.
                                grvDatos.CellValueChanged -= grvDatos_CellValueChanged;
                                grvDatos.SetFocusedRowCellValue(e.Column, dtValueEditDate);
                                grvDatos.CellValueChanged += grvDatos_CellValueChanged;
                                IDbCommand cmdFecha = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, "UPDATE dat_ofertas_temporales SET " + e.Column.FieldName + " = ?Fecha WHERE IdEmpresa = ?IdEmpresa AND IdOfertaTemporal = ?IdOfertaTemporal");
                                AccesoDatosGenerico.AddParametro(cmdFecha, "Fecha", dtValueEditDate);
                                // The company key comes from Globales.IdEmpresa, not from the
                                // edited row.
                                AccesoDatosGenerico.AddParametro(cmdFecha, "IdEmpresa", Globales.IdEmpresa);
                                AccesoDatosGenerico.AddParametro(cmdFecha, "IdOfertaTemporal", drOfertaTemporal["IdOfertaTemporal"]);
                                cmdFecha.ExecuteNonQuery();
                                OtrasActualizaciones(e.RowHandle);
                            }
                        }
                        else
                        {
                            string strActualizarOferta = null;
                            string valorCampoPromKG = Convert.ToString(e.Value);
                            string campoPromKG = e.Column.FieldName;
                            string idOfertaTemporal = Convert.ToString(grvDatos.GetRowCellValue(e.RowHandle, "IdOfertaTemporal"));

                            //Si lo que se va a modificar en BBDD es algun campo de FECHA
                            if (campoPromKG.Contains("Inicio") || campoPromKG.Contains("Fin"))
                            {
                                // Date fields are detected by Inicio or Fin in the field name; a
                                // cleared date is stored as SQL null.
                                if (string.IsNullOrEmpty(valorCampoPromKG))
                                {
                                    strActualizarOferta = "UPDATE dat_ofertas_temporales SET " + campoPromKG + "=null ";

                                    strActualizarOferta += "WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdOfertaTemporal=" + idOfertaTemporal;
                                }
                                else
                                {

                                    // A non-empty date is read again from the DataRow rather than
                                    // from e.Value and written as yyyy/MM/dd HH:mm:ss text, so the
                                    // stored string does not depend on the display format.
                                    valorCampoPromKG = Convert.ToDateTime(drOfertaTemporal[campoPromKG]).ToString("yyyy/MM/dd HH:mm:ss");
                                    strActualizarOferta = "UPDATE dat_ofertas_temporales SET " + campoPromKG + "='" + valorCampoPromKG + "' ";

                                    strActualizarOferta += "WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdOfertaTemporal=" + idOfertaTemporal;
                                }
                            }
                            else
                            {
                                // An empty Dias value becomes NULL, which riDias_CustomDisplayText
                                // shows as translated text; every other field is quoted and
                                // escaped, so an empty value there is stored as ''.
                                if ("Dias".Equals(campoPromKG) && string.IsNullOrEmpty(valorCampoPromKG))
                                {
                                    strActualizarOferta = "UPDATE dat_ofertas_temporales SET " + campoPromKG + "= NULL ";
                                }
                                else
                                {
                                    strActualizarOferta = "UPDATE dat_ofertas_temporales SET " + campoPromKG + "='" + EscaparSql(valorCampoPromKG) + "' ";
                                }
                                strActualizarOferta += "WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdOfertaTemporal=" + idOfertaTemporal;
                            }

                            // Every branch produces one statement keyed by the global company and
                            // the row's IdOfertaTemporal; OtrasActualizaciones then receives the
                            // same row handle.
                            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strActualizarOferta);
                            OtrasActualizaciones(e.RowHandle);
                        }
                        (sender as GridView).UnselectRow(e.RowHandle);
                        (sender as GridView).SelectRow(e.RowHandle);
                        (sender as GridView).FocusedRowHandle = e.RowHandle;
                        (sender as GridView).FocusedColumn = e.Column;
                        // Unlike the nutritional case, selection stays on the edited row, and any
                        // row errors left by the edit are cleared so the grid stops flagging it.
                        if (drOfertaTemporal.HasErrors)
                        {
                            drOfertaTemporal.ClearErrors();
                        }
                    }
                    break;

                #endregion
            }
        }
        /// <summary>
        /// Evento del tree que reacciona al checkear un nodo.
        /// </summary>
        private void treBalanzas_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Si marco el taller/tienda, que marque todas las balanzas
            if (e.Node.Level == 0)
            {
                // Only a top-level node cascades, and only to its direct children, copying both
                // checking and unchecking; checking a child never changes its parent.
                foreach (var nodo in e.Node.Nodes)
                {
                    ((DevExpress.XtraTreeList.Nodes.TreeListNode)nodo).Checked =
                        e.Node.Checked;
                }
            }
        }

        /// <summary>
        /// Evento de la pulsación del botón función secundaria Para la tabla es elem_asociado recopilará
        /// todas las ventas de la balanza elegida
        /// </summary>
        private void btnFuncionSec_Click(object sender, System.EventArgs e)
        {
            // Obtiene el array de balanzas
            List<ComunicacionesBalPC.ComunicacionesL.Balanza> arrBalanzas = new List<ComunicacionesBalPC.ComunicacionesL.Balanza>();
            // Checked scales are found by walking two levels: first-level nodes group the scales,
            // and each second-level node carries its dat_balanza DataRow in Tag.
            foreach (TreeNode nodoEmpresa in scalesTreeList.Nodes)
            {
                foreach (TreeNode nodoBalanza in nodoEmpresa.Nodes)
                {
                    if (nodoBalanza.Checked)
                    {
                        ComunicacionesBalPC.ComunicacionesL.Balanza objBalanza = new ComunicacionesBalPC.ComunicacionesL.Balanza();
                        objBalanza.IdEmpresa = Globales.IdEmpresa;
                        objBalanza.NombreEmpresa = Globales.NombreEmpresa;
                        DataRow dr = (nodoBalanza.Tag as DataRow);
                        // int.Parse throws when IdTienda or IdBalanza is empty or not numeric,
                        // while BalanzaTradicional falls back to 0 when it does not parse.
                        objBalanza.IdTienda = int.Parse(Convert.ToString(dr["IdTienda"]));
                        objBalanza.IdBalanzaMaestra = int.Parse(Convert.ToString(dr["IdBalanza"]));
                        objBalanza.NombreBalanzaMaestra = Convert.ToString(dr["Nombre"]);
                        objBalanza.DireccionLogica = Convert.ToString(dr["DireccionLogica"]);
                        objBalanza.DirIPBalanza = Convert.ToString(dr["Dir_Ip"]);
                        int intBalanzaTradicional = 0;
                        int.TryParse(Convert.ToString(dr["BalanzaTradicional"]), out intBalanzaTradicional);
                        // The stored number is tested against SERIE_H first, then SERIE_L, and the
                        // first threshold it reaches sets the type; a lower number leaves
                        // TipoBalanza as the Balanza constructor set it. D900 is not tested here,
                        // unlike in btnEnviar_Click.
                        if (intBalanzaTradicional >= (int)ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H)
                        {
                            objBalanza.TipoBalanza = ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H;
                        }
                        else if (intBalanzaTradicional >= (int)ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                        {
                            objBalanza.TipoBalanza = ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L;
                        }
                        arrBalanzas.Add(objBalanza);
                    }
                }
            }
            if (arrBalanzas.Count > 0)
            {
                // Only dat_elem_asociado has a secondary action, collecting sales through
                // RecogerVentas; for other tables a scale selection does nothing.
                switch (tabla)
                {
                    case "dat_elem_asociado":
                        RecogerVentas(arrBalanzas);
                        break;
                }
            }
            else
            {
                // Reached only when no scale node is checked.
                CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("SeleccioneBalanza"),
                    GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Evento de pulsación de botón enviar, para abrirl cual es el tipo de dato y mandarlo.
        /// </summary>
        private void btnEnviar_Click(object sender, System.EventArgs e)
        {
            // The shared list is emptied before ObtenerFilas receives the selected row handles, so
            // rows from an earlier send are not sent again; the rows are then read back from
            // arrDatosSeleccionados as a DataRow array.
            arrDatosSeleccionados.Clear();
            ObtenerFilas(grvDatos.GetSelectedRows());

            DataRow[] arrFilas = (DataRow[])this.arrDatosSeleccionados.ToArray(typeof(DataRow));
            // Rows are checked before scales: with no rows the seleccioneDatos message is shown
            // and the tree is never walked.
            if (arrFilas.Length > 0)
            {
                // Obtiene el array de balanzas
                List<ComunicacionesBalPC.ComunicacionesL.Balanza> arrBalanzas = new List<ComunicacionesBalPC.ComunicacionesL.Balanza>();
                foreach (TreeNode nodoEmpresa in scalesTreeList.Nodes)
                {
                    foreach (TreeNode nodoBalanza in nodoEmpresa.Nodes)
                    {
                        if (nodoBalanza.Checked)
                        {
                            ComunicacionesBalPC.ComunicacionesL.Balanza objBalanza = new ComunicacionesBalPC.ComunicacionesL.Balanza();
                            objBalanza.IdEmpresa = Globales.IdEmpresa;
                            objBalanza.NombreEmpresa = Globales.NombreEmpresa;
                            DataRow dr = (nodoBalanza.Tag as DataRow);
                            objBalanza.IdTienda = int.Parse(Convert.ToString(dr["IdTienda"]));
                            objBalanza.IdBalanzaMaestra = int.Parse(Convert.ToString(dr["IdBalanza"]));
                            objBalanza.NombreBalanzaMaestra = Convert.ToString(dr["Nombre"]);
                            objBalanza.DireccionLogica = Convert.ToString(dr["DireccionLogica"]);
                            objBalanza.DirIPBalanza = Convert.ToString(dr["Dir_Ip"]);
                            int intBalanzaTradicional = 0;
                            int.TryParse(Convert.ToString(dr["BalanzaTradicional"]), out intBalanzaTradicional);
                            // Here the test starts at D900, then SERIE_H, then SERIE_L, and the
                            // first threshold the stored number reaches wins.
                            if (intBalanzaTradicional >= (int)ComunicacionesL.Balanza.TIPO_BALANZA.D900)
                            {
                                objBalanza.TipoBalanza = ComunicacionesL.Balanza.TIPO_BALANZA.D900;
                            }
                            else if (intBalanzaTradicional >= (int)ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H)
                            {
                                objBalanza.TipoBalanza = ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H;
                            }
                            else if (intBalanzaTradicional >= (int)ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                            {
                                objBalanza.TipoBalanza = ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L;
                            }
                            arrBalanzas.Add(objBalanza);
                        }
                    }
                }
                if (arrBalanzas.Count > 0)
                {
                    // Each table has its own send routine taking the scales and rows; a tabla with
                    // no case sends nothing and shows no message.
                    switch (tabla)
                    {
                        case "dat_macro":
                            this.EnviarMacros(arrBalanzas, arrFilas);
                            break;
                        case "dat_publicidad_grafica_simple":
                            EnviarPublicidadAzulSimple(arrBalanzas, arrFilas);
                            break;
                        #region Configurable: Aquí se definen las opciones del enviar opción a opción.
                        case "dat_articulo":
                            EnviarArticulos(arrBalanzas, arrFilas);
                            break;
                        case "dat_elem_asociado":
                            this.EnviarLotes(arrBalanzas, arrFilas);
                            break;
                        case "dat_numero_ticket":
                            EnviarNumeroTicket(arrBalanzas, arrFilas);
                            break;
                        case "dat_cliente":
                            EnviarClientes(arrBalanzas, arrFilas);
                            break;
                        case "dat_pwd_balanza":
                            EnviarPasswordsBalanza(arrBalanzas, arrFilas);
                            break;
                        case "dat_seccion":
                            EnviarSeccion(arrBalanzas, arrFilas);
                            break;
                        case "dat_receta":
                            EnviarReceta(arrBalanzas, arrFilas);
                            break;
                        case "dat_nutricionales_preguntas":
                            EnviarPreguntasNutricionales(arrBalanzas, arrFilas);
                            break;
                        case "dat_iva":
                            EnviarIVA(arrBalanzas, arrFilas);
                            break;
                        case "dat_taras":
                            EnviarTaras(arrBalanzas, arrFilas);
                            break;
                        case "dat_divisas":
                            EnviarDivisas(arrBalanzas, arrFilas);
                            break;
                        case "dat_cod_barras":
                            EnviarCodBarras(arrBalanzas, arrFilas);
                            break;
                        case "dat_puntos_fidelidad":
                            EnviarPuntoFidelidad(arrBalanzas, arrFilas);
                            break;
                        case "dat_ofertas_temporales":
                            EnviarOfertasTemporales(arrBalanzas, arrFilas);
                            break;
                        case "dat_vendedor":
                            EnviarVendedor(arrBalanzas, arrFilas);
                            break;
                        case "dat_configuracion":
                            EnviarConfiguracion(arrBalanzas, arrFilas);
                            break;
                        case "dat_forma_pago":
                            EnviarModosPago(arrBalanzas, arrFilas);
                            break;
                        #endregion
                    }
                }
                else
                {
                    CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("SeleccioneBalanza"),
                   GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("seleccioneDatos"),
                    GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// TOdos los botones que tengan el it tag de descripción de traducción, al icarle mostrará su propio tooltip
        /// </summary>
        private void btn_MouseMove(object sender, MouseEventArgs e)
        {
            // Each button's Tag holds a translation key, and the hint is shown again at the cursor
            // on every mouse move over the button until btn_MouseLeave hides it.
            string message = GarbeLor.AccesoMensajes.ObtenerTraduccion(Convert.ToString((sender as Control).Tag));
            toolTipController.ShowHint(message, Control.MousePosition);
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            toolTipController.HideHint();
        }

        private void riCheck_CheckedChanged(object sender, EventArgs e)
        {
            // CloseEditor posts the checkbox value to the row at once, so CellValueChanged fires
            // on the click instead of when the cell loses focus.
            grvDatos.CloseEditor();
        }

        private void grvDatos_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // The footer is filled with a vertical gradient from white to a partly transparent
            // blue, and Handled = true stops the grid's own footer painting.
            using (LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, Color.White, Color.FromArgb(200, 1, 119, 191), 90f))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            e.Handled = true;
        }
        
        /// <summary>
        /// Empty hook that forms derived from frmDetalle can override.
        /// </summary>
        protected virtual void btnAltaTrazabilidad_Click(object sender, EventArgs e) { }

        private void grvDatos_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Any exception while computing the status is shown in a plain MessageBox, and e.Value
            // keeps whatever it held at that point.
            try
            {
                switch (tabla)
                {
                    case "dat_elem_asociado":
                        // The unbound column gets a status code: 2 normal, 1 warning, 0 error.
                        // Example: with PesoLote 50, a PesoVendidoTE of 45 is above 80 % of the
                        // lot (40) and gives 1, while 55 is above 50 and gives 0.
                        e.Value = 2; //Color Normal
                        //comprobar peso
                        double dblPesoLote = 0;
                        // If PesoLote does not parse, the weight test is skipped. PesoVendidoTE is
                        // unboxed straight to double, so a value of another type or DBNull throws
                        // into the catch below.
                        if (double.TryParse(Convert.ToString(grvDatos.GetListSourceRowCellValue(e.ListSourceRowIndex, "PesoLote")), out dblPesoLote))
                        {
                            double dblPesoVendido = (double)grvDatos.GetListSourceRowCellValue(e.ListSourceRowIndex, "PesoVendidoTE");
                            if (dblPesoVendido > dblPesoLote)
                            {
                                e.Value = 0;//Color Error Peso Sobrepasado
                            }
                            else if (dblPesoVendido > dblPesoLote * 0.8) // 0.80
                            {
                                e.Value = 1;//Color Advertencia
                            }
                        }
                        // comprobar caducidad
                        if (Convert.ToInt16(e.Value) != 0)
                        {
                            // The expiry test runs only when the weight test has not already given
                            // an error, and it can still lower normal to warning or error.
                            DateTime dblFechaCaducidad = DateTime.MinValue;
                            if (DateTime.TryParse(Convert.ToString(grvDatos.GetListSourceRowCellValue(e.ListSourceRowIndex, "FechaCaducidad")), out dblFechaCaducidad))
                            {
                                // Today is taken at midnight. An expiry before it gives 0, and one
                                // less than 3 days ahead gives 1: an expiry two days after today's
                                // midnight has TotalDays 2 and warns, and one at today's midnight
                                // is not past but has 0 days, so it also warns.
                                DateTime dtmHoy = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0);
                                if (dtmHoy > dblFechaCaducidad)
                                {
                                    e.Value = 0;//Color Error Caducidad Pasada
                                }
                                else if ((dblFechaCaducidad.Subtract(dtmHoy)).TotalDays < 3)
                                {
                                    e.Value = 1;//Color Advertencia
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception exc) { System.Windows.Forms.MessageBox.Show(exc.Message); }
        }

        private void toolTipEstado_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // info starts null and is assigned in finally, so the tooltip clears whenever the
            // pointer is not over an ESTADO cell, including the early return when no GridView is
            // under it.
            ToolTipControlInfo info = null;
            try
            {
                //Get the view at the current mouse position
                GridView view = grdDatos.GetViewAt(e.ControlMousePosition) as GridView;
                if (view == null) return;
                //Get the view's element information that resides at the current position
                GridHitInfo hi = view.CalcHitInfo(e.ControlMousePosition);
                if (hi.InRowCell && hi.Column.FieldName == "ESTADO")
                {
                    // CellToolTipInfo identifies the cell by row and column, so the hint is
                    // replaced when the pointer moves to another cell; its text comes from
                    // ObtenerEstado for that row.
                    info = new ToolTipControlInfo(new CellToolTipInfo(hi.RowHandle, hi.Column, "cell"), ObtenerEstado(hi.RowHandle));
                }
            }
            finally
            {
                //Assign ToolTipControlInfo to the "Info" property
                e.Info = info;
            }
        }

        private void grvDatos_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            switch (tabla)
            {
                // Ticket numbers are padded with zeros for display: NumeroFinDia 42 shows as 0042
                // and NumeroTicket 42 as 000042, and a value that does not parse shows as all
                // zeros.
                case "dat_numero_ticket":
                    if (grvDatos.IsValidRowHandle(e.ListSourceRowIndex) && e.ListSourceRowIndex != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                    {
                        if (e.Column.FieldName.Equals("NumeroFinDia"))
                        {
                            int intNumFinDia = 0;
                            int.TryParse(Convert.ToString(e.Value), out intNumFinDia);
                            e.DisplayText = intNumFinDia.ToString("0000");
                        }
                        else if (e.Column.FieldName.Equals("NumeroTicket"))
                        {
                            int intTicket = 0;
                            int.TryParse(Convert.ToString(e.Value), out intTicket);
                            e.DisplayText = intTicket.ToString("000000");
                        }
                    }
                    break;
                case "dat_ofertas_temporales":
                    // In Persian culture, date columns whose value is a valid dd/MM/yyyy Gregorian
                    // date are shown as Farsi yyyy/MM/dd text; only the display text changes, not
                    // the cell value.
                    if (FuncionesGenerales.CulturaPersa && e.Column.Name.ToLower().Contains("fecha") && e.Value != null
                        && FuncionesGenerales.PersianDateTime.IsValidGregorianDateTime(e.Value.ToString(), "dd/MM/yyyy"))
                    {
                        string dataPattern = "yyyy/MM/dd";
                        e.DisplayText = FuncionesGenerales.PersianDateTime.ConvertToFarsi((DateTime)e.Value, dataPattern);
                    }
                    break;
            }
        }

        /// <summary>
        /// Al marcar o desmarcar la casilla de una fila se repinta la cabecera, cuya casilla
        /// refleja si todas las filas están marcadas.
        /// </summary>
        private void check_EditValueChanged(object sender, EventArgs e)
        {
            // Repaints the Activo header so grvDatos_CustomDrawColumnHeader works out its
            // all-checked state again.
            grvDatos.InvalidateColumnHeader(grvDatos.Columns["Activo"]);
        }

        /// <summary>
        /// Dibuja una casilla centrada en el rectángulo, marcada cuando checkState es 1.
        /// </summary>
        protected void DrawCheckBox(Graphics g, Rectangle r, DevExpress.XtraEditors.Repository.RepositoryItem edit, int checkState)
        {
            // The box is 13 by 13 pixels, centred in r: for r at (0, 0) sized 100 by 21 it lands
            // at (43, 4). Any checkState other than 1 draws an unchecked box.
            Rectangle casilla = new Rectangle(r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(g, casilla, checkState == 1 ? ButtonState.Checked : ButtonState.Normal);
        }

        private void grvDatos_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null) return;
            if (e.Column.FieldName.Contains("Activo"))
            {
                // Inner elements such as the caption are cleared before the header background is
                // drawn, so only the checkbox appears on it.
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);
                int intCheckState = 0;
                // The header box is drawn checked only when the count GetNumeroRowsSeleccionado
                // returns for this field equals the view's RowCount.
                if (GetNumeroRowsSeleccionado((GridView)sender, e.Column.FieldName) == ((GridView)sender).RowCount)
                {
                    intCheckState = 1;
                }
                DrawCheckBox(e.Graphics, e.Bounds, e.Column.ColumnEdit, intCheckState);
                e.Handled = true;
            }
        }

        private void grvDatos_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click on a header whose field name contains Activo changes all
            // rows.
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                GridView view = (GridView)sender;
                GridHitInfo hit;
                Point pt = view.GridControl.PointToClient(Control.MousePosition);
                hit = view.CalcHitInfo(pt);
                if (hit.InColumn && hit.Column.FieldName.Contains("Activo"))
                {
                    // CloseEditor commits any open cell edit first, so the count below includes
                    // it.
                    view.CloseEditor();
                    // When every data row is already marked, the column is cleared to 0; otherwise
                    // it is set to 1. Only rows whose value differs are written, and each
                    // SetRowCellValue passes through grvDatos_CellValueChanged, which stores it
                    // for tables such as dat_elem_asociado and dat_cliente.
                    if (GetNumeroRowsSeleccionado(view, hit.Column.FieldName) == view.DataRowCount)
                    {
                        for (int i = 0; i < view.RowCount; i++)
                        {
                            if (Convert.ToString(view.GetRowCellValue(i, hit.Column)) != "0")
                            {
                                view.SetRowCellValue(i, hit.Column, 0);
                            }
                        }
                        // The form tooltip then shows the translated Baja or Alta text for the
                        // action just taken.
                        toolTip.SetToolTip(this.grdDatos, GarbeLor.AccesoMensajes.ObtenerTraduccion("Baja"));
                    }
                    else
                    {
                        for (int i = 0; i < view.RowCount; i++)
                        {
                            if (Convert.ToString(view.GetRowCellValue(i, hit.Column)) != "1")
                            {
                                view.SetRowCellValue(i, hit.Column, 1);
                            }
                        }
                        toolTip.SetToolTip(this.grdDatos, GarbeLor.AccesoMensajes.ObtenerTraduccion("Alta"));
                    }
                }
            }
        }

        private void riDias_EditValueChanged(object sender, EventArgs e)
        {
            // Commits the days editor value at once, so the edit is saved without leaving the
            // cell.
            grvDatos.CloseEditor();
        }

        private void riDias_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // A null or empty Dias value shows the translated dat_articulo_Ninguno text instead of
            // a blank cell.
            if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                e.DisplayText = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Ninguno");
            }
        }
        #region Inserciones y delete en de ofertas temporales
        /// <summary>
        /// Funcion que salva los cambios hechos a la oferta temporal en la tabla Dat_Ofertas_Temporales
        /// </summary>
        protected void AltaOfertaTemporal(DataRow drOfertaTemporal)
        {
            try
            {
                // Inserts a new offer with Modificado 1 and Operacion 'A', writing both dates as
                // yyyy/MM/dd HH:mm:ss text; Convert.ToInt32 and Convert.ToDateTime throw on empty
                // or invalid fields. The catch rethrows, so every failure reaches the caller.
                string strOfertaTemporal = "INSERT INTO dat_ofertas_temporales(IdOfertaTemporal, IdEmpresa, NombreOfertaTemporal, FechaInicio, FechaFin, Modificado, Operacion, Usuario) VALUES  (" + Convert.ToInt32(drOfertaTemporal["IdOfertaTemporal"]) + "," + Globales.IdEmpresa + ",'" + EscaparSql(drOfertaTemporal["NombreOfertaTemporal"]) + "', '" + Convert.ToDateTime(drOfertaTemporal["FechaInicio"]).ToString("yyyy/MM/dd HH:mm:ss") + "', '" + Convert.ToDateTime(drOfertaTemporal["FechaFin"]).ToString("yyyy/MM/dd HH:mm:ss") + "', 1, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "');";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strOfertaTemporal);
            }
            catch (GarbeLor.AbrirConexionException exAbrir) { throw exAbrir; }
        }

        /// <summary>
        /// Metodo que actualiza los campos en la tabla de dat_ofertas_temporales_t_b
        /// </summary>
        public void OtrasInserciones(DataRow drOfertaTemporal)
        {
            try
            {
                //Insercion en la tabla temporal de ofertas
                String strOtrasTemporales = string.Empty;
                // Queues the offer for each of the company's scales that is not marked deleted
                // (Modificado 0, or Modificado 1 with Operacion other than 'B') and whose
                // BalanzaTradicional is not exactly the SERIE_L value. On a duplicate key,
                // Operacion, Modificado and TimeStamp are refreshed while Usuario keeps its old
                // value.
                strOtrasTemporales = "INSERT INTO dat_ofertas_temporales_t_b (IdOfertaTemporal, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario, TimeStamp) " +
                   "SELECT '" + Convert.ToInt32(drOfertaTemporal["IdOfertaTemporal"]) + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() " +
                   "FROM dat_balanza WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                   "AND BalanzaTradicional != " + Convert.ToInt32(ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L) + " "+
                   "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strOtrasTemporales);

            }
            catch (GarbeLor.AbrirConexionException exAbrir) { throw exAbrir; }
        }

        protected void BorrarOfertaTemporal(DataRow drOfertaTemporal)
        {
            try
            {
                // Only the main offer row is deleted; rows in dat_ofertas_temporales_t_b are not
                // touched here.
                string sqlOferta = "DELETE FROM dat_ofertas_temporales WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdOfertaTemporal = " + Convert.ToString(drOfertaTemporal["IdOfertaTemporal"]);
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlOferta);
            }
            catch (GarbeLor.AbrirConexionException exAbrir) { throw exAbrir; }
        }
        #endregion

        private void formato_FormatEditValue(object sender, ConvertEditValueEventArgs e)
        {
            // In Persian culture only, a value that parses as a date is shown as Farsi date and
            // time (yyyy/MM/dd HH:mm), and Handled = true replaces the default formatting; any
            // other value keeps the editor's own formatting.
            if (FuncionesGenerales.CulturaPersa)
            {
                DateTime dt = DateTime.MinValue;
                if (DateTime.TryParse(Convert.ToString(e.Value), out dt))
                {
                    e.Value = FuncionesGenerales.PersianDateTime.ConvertToFarsi(dt, "yyyy/MM/dd HH:mm");
                    e.Handled = true;
                }
            }
        }
    }
}
