/*
 * Shows one database table, named by `tabla`, in a DevExpress grid and turns each toolbar button
 * into a call to `LlamarFormularioHijo` with a mode string ("Visualizar", "Alta", "Copiar",
 * "Modificacion", "Baja"), followed by a reload of secondary tables. The load handler must run
 * first: it builds `fileConfigGrid`, the XML path that the closing handler later writes the grid
 * layout to, then applies window permissions and loads and formats the data. Timed offers
 * (`dat_ofertas_temporales`) bypass the child form. New offers get a number from 1 to 99 here, and
 * several offers can be deleted at once. The `Enviar*` methods are empty virtual hooks that
 * receive the scale list and rows for derived forms to fill in.
 */
using GarbeLor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;
using Formato;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using ComunicacionesBalPC.ComunicacionesL;
using DevExpress.XtraPrinting;
using System.Diagnostics;
using DevExpress.Data;

namespace SolmeZo
{
  /// <summary>
  /// CLASE: frmDetalle. Formulario que genera un detalle de una tabla de datos.
  /// </summary>
    public partial class frmDetalle : GarbeLor.OtherControls.Form
    {
        #region   Funciones auxiliares.

        /// <summary>
        /// Builds the warning text for one grid row. Only `dat_elem_asociado` rows can produce
        /// warnings; every other table returns an empty string. Weight and expiry warnings are
        /// joined with a newline, so a row can carry two messages.
        /// </summary>
        private string ObtenerEstado(int rowHandle)
        {
            string sAviso = string.Empty;

            switch (tabla)
            {
                // Elementos asociados.
                case "dat_elem_asociado":                    

                    double dPeso;
                    // The weight check runs only when `PesoLote` parses as a number, so an empty
                    // lot weight gives no weight warning.
                    if (double.TryParse(Convert.ToString(grvDatos.GetRowCellValue(rowHandle, "PesoLote")), out dPeso))
                    {
                        double dPesoVendido = (double)grvDatos.GetRowCellValue(rowHandle, "PesoVendidoTE");
                        // With PesoLote 10: sold 11 exceeds the lot and gives
                        // "PesoVendidoPesoLote"; sold 8.5 is over 8 (80%) and gives
                        // "PesoVendido80"; sold 8 or less gives nothing. The two warnings exclude
                        // each other.
                        if (dPesoVendido > dPeso)
                        {
                            sAviso = AccesoMensajes.ObtenerTraduccion("PesoVendidoPesoLote");
                        }
                        else if (dPesoVendido > dPeso * 0.8)
                        {
                            if (!string.IsNullOrEmpty(sAviso)) sAviso += "\n";
                            sAviso += AccesoMensajes.ObtenerTraduccion("PesoVendido80");
                        }
                    }

                    DateTime dFechaCaducidad;
                    if (DateTime.TryParse(Convert.ToString(grvDatos.GetRowCellValue(rowHandle, "FechaCaducidad")), out dFechaCaducidad))
                    {
                        // Today at midnight, so the comparison goes by calendar day, not by the
                        // current time.
                        DateTime sHoy = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0);
                        // An expiry earlier than today's midnight counts as passed. An expiry
                        // falling today is not passed: its difference is 0 days, which is under 3,
                        // so it gives "FechaMenor3", as does an expiry one or two days ahead. An
                        // expiry three days ahead gives no warning.
                        if (sHoy > dFechaCaducidad)
                        {
                            if (!string.IsNullOrEmpty(sAviso)) sAviso += "\n";
                            sAviso += AccesoMensajes.ObtenerTraduccion("FechaSuperada");
                        }
                        else if (dFechaCaducidad.Subtract(sHoy).TotalDays < 3)
                        {
                            if (!string.IsNullOrEmpty(sAviso)) sAviso += "\n";
                            sAviso += AccesoMensajes.ObtenerTraduccion("FechaMenor3");
                        }
                    }
                    break;
            }           

            return sAviso;
        }

        /// <summary>
        /// Empty in this class, like every `Enviar*` method below. A derived form overrides the
        /// ones its table needs and gets the target scales, plus the rows to send where the method
        /// takes them.
        /// </summary>
        protected virtual void RecogerVentas(List<Balanza> lstBalanzas)
        {
        }

        protected virtual void EnviarLogos(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {

        }

        protected virtual void EnviarMacros(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {

        }

        protected virtual void EnviarPublicidadAzulSimple(List<Balanza> lstBalanzas, DataRow[] drFilas)
        { 
        
        }
        protected virtual void EnviarArticulos(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
        }

        protected virtual void EnviarLotes(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
        }

        protected virtual void EnviarNumeroTicket(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
        }

        protected virtual void EnviarClientes(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {

        }
        
        protected virtual void EnviarSeccion(List<Balanza> lstBalanzas, DataRow[] drFilas)
        { 
        
        }

        protected virtual void EnviarReceta(List<Balanza> lstBalanzas, DataRow[] drFilas)
        { 
        
        }

        protected virtual void EnviarPreguntasNutricionales(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
 
        }

        protected virtual void EnviarIVA(List<Balanza> lstBalanzas, DataRow[] drFilas)
        { 
        }

        protected virtual void EnviarTaras(List<Balanza> lstBalanzas, DataRow[] drFilas)
        { 
        }

        protected virtual void EnviarDivisas(List<Balanza> lstBalanzas, DataRow[] drFilas)
        { 
        }

        protected virtual void EnviarCodBarras(List<Balanza> lstBalanzas, DataRow[] drFilas)
        { 
        }

        protected virtual void EnviarPuntoFidelidad(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
        }

        protected virtual void EnviarOfertasTemporales(List<Balanza> lstBalanzas, DataRow[] drFilas)
        { 
        }

        protected virtual void EnviarVendedor(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {

        }

        protected virtual void EnviarConfiguracion(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {                
        }    
        
        protected virtual void EnviarModosPago(List<Balanza> lstBalanzas, DataRow[] drFilas)
        { 
        
        }

        /// <summary>
        /// Counts the view's rows whose `fieldName` column reads exactly "1". Rows with no data row
        /// behind them are skipped. For values 1, 0, 1 the result is 2; "true" or " 1" would not
        /// count.
        /// </summary>
        private int GetNumeroRowsSeleccionado(DevExpress.XtraGrid.Views.Grid.GridView view, string fieldName)
        {
            int iNumeroRows = 0;
            for (int i = 0; i < view.RowCount; i++)
            {
                DataRow dRow = view.GetDataRow(i); 
      
                if (dRow != null && Convert.ToString(dRow[fieldName]) == "1")
                {
                    iNumeroRows++; 
                }                   
            }
            return iNumeroRows;
        }     

        protected virtual void EnviarPasswordsBalanza(List<Balanza> lstBalanzas, DataRow[] drFilas)
        {
        }        

        #endregion

        #region Formularios.

        private void FrmDetalleExpress_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so that no database or global user state is touched at
            // design time.
            if (!DesignMode)
            {                
                // Obtenemos el path en donde se guarda la configuración del grid del detalle.
                fileConfigGrid = Globales.RUTA_DIRECTORIO_CONFIG + @"\" + ventana + ".xml";

                //--- Segurdiad ---//
                if (GarbeLor.Globales.UsuarioActual != null)
                {
                    // The window name goes to the current user before permissions are applied to
                    // this form for `tabla`.
                    GarbeLor.Globales.UsuarioActual.VentanaPermisos = ventana;
                    Formato.Estilos.Aplicar_Permisos_Ventana(this, tabla);
                }

                // Data is loaded before columns are formatted and translated, since these steps
                // act on the columns the loaded data produces.
                CargarDatos();
                CargarTextosIdiomas();                
                AniadirEfectoTachado(grvDatos);
                FormatearColumnas();
                AccesoMensajes.TraducirColumnasGridDevExpress(grvDatos, tabla);

                // Expands the group row at each visible index in turn, so grouped data opens expanded.
                for (int i = 0; i < grvDatos.RowCount; i++)
                    grvDatos.ExpandGroupRow(grvDatos.GetVisibleRowHandle(i));              

                // For the "CompatibleRGI" security profile the whole button panel is disabled,
                // which also disables every control inside it.
                if (Globales.UsuarioActual != null && "CompatibleRGI".Equals(Globales.UsuarioActual.IdPerfilSeguridad))
                {
                    tableLayoutPanel1.Enabled = false;
                }
            }
        }

        protected virtual  void frmDetalle_Deactivate(object sender, EventArgs e)
        {            
            // Closes the grid's column-customization window when the form loses focus, so it does
            // not stay open over other windows.
            grvDatos.DestroyCustomization();
        }

        private void FrmDetalleExpress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes the current grid layout to the path built on load.
            grvDatos.SaveLayoutToXml(fileConfigGrid);
        }

        #endregion

        #region Eventos de los controles.
        
        private void bCancelar_Click(object sender, EventArgs e)
        {
            // When beeps are on, each button plays an 80 ms tone at the configured frequency
            // before acting.
            if (GarbeLor.Globales.Config.PitidosAplicacion)
                Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);

            Form frmPadre = this.MdiParent;
            // Removes this form's entry, keyed by its Tag, from the main window's navigator combo.
            // The MDI parent is cast to `frmPrincipal`.
            if (frmPadre != null)
                ((frmPrincipal)frmPadre).BorrarElementoComboNavegador(this.Tag.ToString());            

            this.Close();
        }

        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            try
            {
                if (GarbeLor.Globales.Config.PitidosAplicacion)
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);

                // Acts only on a valid focused row whose `Operacion` column is not "B"; otherwise
                // the click does nothing.
                if (grvDatos.IsValidRowHandle(grvDatos.FocusedRowHandle) && grvDatos.FocusedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle && !grvDatos.GetDataRow(grvDatos.FocusedRowHandle)["Operacion"].Equals("B"))
                {
                    DataSet odsOrigen = grdDatos.DataSource as DataSet;
                    
                    LlamarFormularioHijo("Visualizar", odsOrigen, tabla, grvDatos);

                    // Reloads secondary tables after the child form returns, whatever the user did
                    // in it.
                    CargarTablasSecundarias();
                }
            }
            catch (Exception ex)
            {
                // Every handler here shows the exception message, then logs the stack trace with
                // the method name, line and column of the frame where it was thrown. Line and
                // column are read from debug info when it is available.
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                StackTrace objTrace = new StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Metodo: " + objTrace.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + objTrace.GetFrame(0).GetFileLineNumber() + " - Columna: " + objTrace.GetFrame(0).GetFileColumnNumber());
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                if (GarbeLor.Globales.Config.PitidosAplicacion)
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);

                DataSet odsOriginal = (grdDatos.DataSource as DataSet);

                // Timed offers are created directly in the grid without a child form. If the limit
                // is reached, control drops to the next condition, which calls `LimiteSuperado`
                // again.
                if (tabla == "dat_ofertas_temporales" && !LimiteSuperado(tabla, odsOriginal))
                {
                    DataRow nuevaFila = odsOriginal.Tables[0].NewRow();

                    try
                    {
                        // Highest offer number for the current company.
                        string Comando = "SELECT MAX(IdOfertaTemporal) FROM dat_ofertas_temporales WHERE IdEmpresa = " +
                                            GarbeLor.Globales.IdEmpresa;

                        int iCodigoOferta;
                        if (GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, Comando).ToString() == string.Empty)
                        {
                            //Si aun no existe ninguna oferta, cogemos el codigo de oferta 1
                            iCodigoOferta = 1;
                        }
                        else
                        {                            
                            // The next number is MAX + 1: a highest number of 41 gives 42.
                            iCodigoOferta = 
                                Convert.ToInt32(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, Comando).ToString());
                            iCodigoOferta++;
                            // Past 99, the first unused number from 1 to 99 is reused instead.
                            // With 1, 2 and 4–99 taken, the offer gets 3.
                            if (iCodigoOferta > 99)
                            {
                                // Reads every offer id without the company filter used above, so a
                                // number held in any company counts as taken.
                                DataTable dtOfertasUsadas = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT DISTINCT(IdOfertaTemporal) FROM dat_ofertas_temporales").Tables[0];
                                iCodigoOferta = -1;
                                for (int j = 1; j <= 99; j++)
                                {
                                    if (dtOfertasUsadas.Select("IdOfertaTemporal=" + j).Length == 0)
                                    {
                                        iCodigoOferta = j;
                                        break;
                                    }
                                }
                                // With all 99 numbers in use, this exception reaches the outer
                                // catch and is shown as an error, and no row is added.
                                if (iCodigoOferta == -1)
                                    throw new SinCodigosLibresException();
                            }
                        }
                        nuevaFila["IdOfertaTemporal"] = iCodigoOferta;

                        // The default name and dates can be changed in the inline editor opened at
                        // the end of this block.
                        nuevaFila["NombreOfertaTemporal"] = "Oferta " + iCodigoOferta;
                        nuevaFila["FechaInicio"] = DateTime.Today;
                        nuevaFila["FechaFin"] = DateTime.Today;

                        // The row is added to the grid's in-memory table before it is passed to
                        // `AltaOfertaTemporal` and `OtrasInserciones`.
                        odsOriginal.Tables[0].Rows.Add(nuevaFila);
                        grvDatos.RefreshData();

                        AltaOfertaTemporal(nuevaFila);
                        OtrasInserciones(nuevaFila);

                        // Reloads the grid after the insert, so the selection below applies to the
                        // reloaded rows.
                        CargarDatos();                        
            
                        //Unselect de las seleccionadas y select focus de la nueva fila                            
                        int[] selectedrows = grvDatos.GetSelectedRows();
                        foreach (int i in selectedrows)
                        {
                            grvDatos.UnselectRow(i);
                        }

                        // The position of the new number in this list is used as the grid row
                        // handle, which only matches when the grid shows offers in the same order
                        // as this query.
                        DataTable dtOfertasTrasAlta = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT DISTINCT(IdOfertaTemporal) FROM dat_ofertas_temporales").Tables[0];
                        int selectItem = 0;
                        // The loop ends at the last index, so a number not found earlier leaves
                        // `selectItem` on the last row.
                        for (; selectItem < dtOfertasTrasAlta.Rows.Count - 1; selectItem++)
                        {
                            if (Convert.ToInt32(dtOfertasTrasAlta.Rows[selectItem].ItemArray.GetValue(0)) == iCodigoOferta)
                                break;
                        }
                        grvDatos.SelectRow(selectItem);
                        grvDatos.FocusedRowHandle = selectItem;
                        // Opens the editor on the second visible column of the new row so its
                        // values can be typed straight away.
                        grvDatos.FocusedColumn = grvDatos.VisibleColumns[1];
                        grvDatos.ShowEditor();
                    }
                    catch (GarbeLor.AbrirConexionException ex)
                    {
                        throw ex;
                    }
                }
                else if (tabla == "dat_cod_barras" && this.AEnviarCodigosBarras == 0 || !LimiteSuperado(tabla, odsOriginal))
                {
                    LlamarFormularioHijo("Alta", odsOriginal, tabla, grvDatos);

                    CargarTablasSecundarias();
                }
                else
                {
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("LimiteAlcanzado"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                StackTrace objTrace = new StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Metodo: " + objTrace.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + objTrace.GetFrame(0).GetFileLineNumber() + " - Columna: " + objTrace.GetFrame(0).GetFileColumnNumber());
            }
        }      
        
        private void btnCopiar_Click(object sender, EventArgs e)
        {
            try
            {    
                if (GarbeLor.Globales.Config.PitidosAplicacion)
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);

                // Unlike view and modify, copy does not check the `Operacion` column of the
                // focused row.
                if (grvDatos.IsValidRowHandle(grvDatos.FocusedRowHandle) && grvDatos.FocusedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                {
                    DataSet odsOriginal = (grdDatos.DataSource as DataSet);

                    // Same limit rule as for new records: a zero `AEnviarCodigosBarras` on
                    // `dat_cod_barras` skips the limit.
                    if (tabla == "dat_cod_barras" && this.AEnviarCodigosBarras == 0 || !LimiteSuperado(tabla, odsOriginal))
                    {
                        LlamarFormularioHijo("Copiar", odsOriginal, tabla, grvDatos);

                        CargarTablasSecundarias();
                    }
                    else
                    {
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("LimiteAlcanzado"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                StackTrace objTrace = new StackTrace(ex, true);                
                Log.EscribirError(ex.StackTrace, "Metodo: " + objTrace.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + objTrace.GetFrame(0).GetFileLineNumber() + " - Columna: " + objTrace.GetFrame(0).GetFileColumnNumber());
            }
        } 
        
        private void btnModificar_Click(object sender, EventArgs e)
        {
            try
            {
                if (GarbeLor.Globales.Config.PitidosAplicacion)
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);

                if (grvDatos.IsValidRowHandle(grvDatos.FocusedRowHandle) && grvDatos.FocusedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle && !grvDatos.GetDataRow(grvDatos.FocusedRowHandle)["Operacion"].Equals("B"))
                {
                    DataSet odsOrigen = (grdDatos.DataSource as DataSet);
                    
                    LlamarFormularioHijo("Modificacion", odsOrigen, tabla, grvDatos);
                    
                    CargarTablasSecundarias();
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                StackTrace objTrace = new StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Metodo: " + objTrace.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + objTrace.GetFrame(0).GetFileLineNumber() + " - Columna: " + objTrace.GetFrame(0).GetFileColumnNumber());
            }
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            try
            {
                if (GarbeLor.Globales.Config.PitidosAplicacion)
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);

                DataSet odsOrigen = (grdDatos.DataSource as DataSet);

                // Holds the last handle deleted, which decides the focus after reload. It stays 0
                // when nothing is deleted.
                int focusRowHandle = 0;

                if (tabla == "dat_ofertas_temporales")
                {
                    int[] selectedrows = grvDatos.GetSelectedRows();
                    // Offers are deleted from the grid selection, and only when at least one row
                    // is selected and the user answers Yes.
                    if (selectedrows.Length != 0 && CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("BorrarOfertasTemporalesSeleccionadas"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Walks the selection from last to first, so when handles are ascending,
                        // deleting a row does not move the handles still waiting to be processed.
                        int[] invertido = new int[selectedrows.Length];
                        int iiiinvertido = 0;
                        for (int i = selectedrows.Length - 1; i >= 0; i--)
                        {
                            invertido[iiiinvertido] = selectedrows[i];
                            iiiinvertido++;
                        }

                        foreach (int rowHandle in invertido)
                        {
                            // The data row is fetched before the grid row is deleted, because the
                            // two delete hooks need it.
                            DataRow row = grvDatos.GetDataRow(rowHandle);
                            grvDatos.UnselectRow(rowHandle);
                            BorrarOfertaTemporal(row);
                            OtrosBorrados(row);
                            grvDatos.DeleteRow(rowHandle);
                            // The last handle processed is the first selected one. Selecting
                            // handles 4 and 7 deletes 7, then 4, and leaves 4 here.
                            focusRowHandle = rowHandle;
                        }
                    }
                }
                else if (grvDatos.IsValidRowHandle(grvDatos.FocusedRowHandle) && grvDatos.FocusedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                    LlamarFormularioHijo("Baja", odsOrigen, tabla, grvDatos);

                // Both paths reload and reformat, even when no offer was deleted.
                CargarDatos();
                FormatearColumnas();

                if (tabla == "dat_ofertas_temporales")
                {
                    // Focus moves to the row above the last deleted one: after deleting 4 and 7,
                    // row 3 is selected and focused on its first visible column.
                    grvDatos.UnselectRow(0);
                    grvDatos.SelectRow(Math.Max(focusRowHandle - 1, 0));
                    grvDatos.FocusedRowHandle = Math.Max(focusRowHandle - 1, 0);
                    grvDatos.FocusedColumn = grvDatos.VisibleColumns[0];
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                StackTrace objTrace = new StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Metodo: " + objTrace.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + objTrace.GetFrame(0).GetFileLineNumber() + " - Columna: " + objTrace.GetFrame(0).GetFileColumnNumber());
            }
        }

        protected void btnRefrescar_Click(object sender, EventArgs e)
        {
            try
            {
                if (GarbeLor.Globales.Config.PitidosAplicacion)
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);

                CargarDatos();
                FormatearColumnas();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                StackTrace objTrace = new StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Metodo: " + objTrace.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + objTrace.GetFrame(0).GetFileLineNumber() + " - Columna: " + objTrace.GetFrame(0).GetFileColumnNumber());
            }
        }
     
        private void btnExpandir_Click(object sender, EventArgs e)
        {
            // Expands groups first, then tries each visible row's master-detail, falling back to
            // relation index 1 when the default relation cannot expand.
            grvDatos.ExpandAllGroups();

            for (int i = 0; i < grvDatos.RowCount; i++)
            {
                if (grvDatos.CanExpandMasterRow(i))
                {
                    grvDatos.ExpandMasterRow(i);
                    continue;
                }
                else if (grvDatos.CanExpandMasterRowEx(i, 1))
                {
                    grvDatos.ExpandMasterRow(i, 1);
                }
            }
        }

        private void btnContraer_Click(object sender, EventArgs e)
        {
            grvDatos.CollapseAllGroups();

            // Collapses the master-detail of each visible row after closing all groups.
            for (int i = 0; i < grvDatos.RowCount; i++)
            {
                grvDatos.CollapseMasterRow(i);
            }
        }

        #endregion

        #region Eventos de la vista del grid.

        private void grvDatos_DoubleClick(object sender, EventArgs e)
        {
            // The hit test uses the mouse position at the time of the double-click, converted to
            // grid coordinates.
            Point pt = grdDatos.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grvDatos.CalcHitInfo(pt);
            // Only a double-click on a data cell acts. Headers, empty space and group rows are
            // ignored.
            if (info.InRowCell && info.RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                // Opens the record for editing when the modify button is enabled, and for viewing
                // otherwise, with the same checks as the buttons.
                if (btnModificar.Enabled)
                    btnModificar_Click(btnModificar, new EventArgs());
                else
                    btnVisualizar_Click(btnVisualizar, new EventArgs());
            }
        }

        #endregion       

    }
}
