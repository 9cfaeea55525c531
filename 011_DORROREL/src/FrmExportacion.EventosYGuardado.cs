/*
 * Edits which sales fields go into each part of an export (file name, extension, ticket header,
 * lines, payments, daily totals and traceability) and the value transformations tied to those
 * fields. Mouse handlers start drags of selected field rows, and they set translated tooltips on
 * the add and remove buttons. Other handlers toggle between a local path and an FTP destination,
 * keep the register option's tab lock, and send each transformation button to shared helpers with
 * that section's grids. Edits set modification flags that GuardaExportacion reads, so only changed
 * sections are written, and definitions are regenerated only when the export was or is active.
 * CargarCampos loads one location's stored fields, turns type ids back into display format names
 * and enables that location's remove button.
 */
using CommonClasses;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GeneralIntegration;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DORROREL
{
    public partial class FrmExportacion : FrmBase
    {
        #region Form Methods

        /// <summary>
        /// Starts a drag only while the left button is held, after a press has recorded downHitInfo
        /// and once the pointer leaves a drag-size box around that press point. For example, with a
        /// 4x4 DragSize and a press at (100,50), the box covers x 98 to 101 and y 48 to 51, so a
        /// move to (103,50) starts the drag.
        /// </summary>
        private void grvCampo_MouseMove(object sender, MouseEventArgs e)
        {
            // The handler expects to be attached to a GridView, because grid is dereferenced
            // below.
            GridView grid = sender as GridView;
            Rectangle dragRect;

            // Drag drop: en row
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // The box is centred on the press point by shifting its corner back by half the
                // drag size in each direction.
                dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // GetDragData returns an object[] whose runtime type is DataRow[], so this
                    // cast succeeds, and any selected group rows have already been expanded into
                    // their data rows.
                    DataRow[] dragRows = GetDragData(grid) as DataRow[];
                    if (dragRows.Length > 0)
                    {
                        // The payload pairs the source grid's Name with the rows, and DoDragDrop
                        // does not return until the drop completes or is cancelled.
                        Datos d = new Datos(grid.Name, dragRows);
                        grid.GridControl.DoDragDrop(d, DragDropEffects.All);
                    }
                    // Cleared even when no rows were collected, so one press gives at most one
                    // drag attempt, and later moves do nothing until a new press sets it again.
                    downHitInfo = null;
                }
            }
        }

        /// <summary>
        /// Picks the tooltip text from the button's Name and sets it again on every mouse move; a
        /// button whose name is not listed gets an empty tooltip.
        /// </summary>
        private void btnCampo_MouseMove(object sender, MouseEventArgs e)
        {
            string toolTipMessage = string.Empty;
            switch (((Button)sender).Name)
            {
                case "btnAltaCampoNombre":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("AltaCampoNombre");
                    break;
                case "btnAltaCampoExtension":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("AltaCampoExtension");
                    break;
                case "btnAltaCampoCabecera":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("AltaCampoCabecera");
                    break;
                case "btnAltaCampoLinea":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("AltaCampoLinea");
                    break;
                case "btnAltaCampoFormaPago":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("AltaCampoFormaPago");
                    break;
                case "btnAltaCampoFinDia":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("AltaCampoFinDia");
                    break;
                case "btnAltaCampoFinDiaArticulo":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("AltaCampoFinDiaArticulo");
                    break;
                case "btnAltaCampoFinDiaArticuloVenta":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("AltaCampoFinDiaArticuloVenta");
                    break;
                case "btnAltaCampoTrazabilidad":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("AltaCampoTrazabilidad");
                    break;
                case "btnBajaCampoNombre":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("BajaCampoNombre");
                    break;
                case "btnBajaCampoExtension":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("BajaCampoExtension");
                    break;
                case "btnBajaCampoCabecera":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("BajaCampoCabecera");
                    break;
                case "btnBajaCampoLinea":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("BajaCampoLinea");
                    break;
                case "btnBajaCampoFormaPago":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("BajaCampoFormaPago");
                    break;
                case "btnBajaCampoFinDia":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("BajaCampoFinDia");
                    break;
                case "btnBajaCampoFinDiaArticulo":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("BajaCampoFinDiaArticulo");
                    break;
                case "btnBajaCampoFinDiaArticuloVenta":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("BajaCampoFinDiaArticuloVenta");
                    break;
                case "btnBajaCampoTrazabilidad":
                    toolTipMessage = AccesoMensajes.ObtenerTraduccion("BajaCampoTrazabilidad");
                    break;
            }
            // sender must be a Button, because the cast throws for any other control.
            toolTip.SetToolTip(((Button)sender), toolTipMessage);
        }

        /// <summary>
        /// Setting SuppressKeyPress stops both the character and the key itself from reaching the
        /// rich text box, so keyboard typing, deleting and Ctrl+V pasting all leave its text
        /// unchanged.
        /// </summary>
        private void rtbRepresentacion_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// The local path box and the FTP box share one place on the form, and BringToFront decides
        /// which one shows. Unchecking resets the FTP site text to "0" and clears the FTP folder
        /// fields. Checking clears the local path and shows the chosen FTP folder.
        /// </summary>
        private void chkFtp_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFtp.Checked == false)
            {
                this.txtSitioFtp.Text = "0";
                this.txtDirectorioFtp.Text = string.Empty;
                this.txtFtp.Text = string.Empty;
                txtPathFichero.BringToFront();
            }
            else
            {
                this.txtPathFichero.Text = string.Empty;
                MostrarCarpetaFtpSeleccionada();
                txtFtp.BringToFront();
            }
        }

        private void cboSitioFtp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Flags the linked export settings as changed, which is one of the conditions
            // GuardaExportacion checks before it regenerates definitions.
            ModificadoVinculadoExportacion = true;
        }

        private void btnGuardarFichero_MouseMove(object sender, MouseEventArgs e)
        {
            this.toolTip.SetToolTip(((Button)sender), AccesoMensajes.ObtenerTraduccion("SeleccionarCarpeta"));
        }

        private void seNumeroConsecutivo_EditValueChanged(object sender, EventArgs e)
        {
            // Flags the linked export settings as changed, just as a new FTP site choice does.
            ModificadoVinculadoExportacion = true;
        }

        /// <summary>
        /// Rejects any value that parses as a decimal outside 0 to 999999, so 1000000 or -1 is
        /// cancelled while 999999 is kept. A value that does not parse, such as null (which becomes
        /// an empty string), is not cancelled here.
        /// </summary>
        private void seNumeroConsecutivo_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            decimal d = 0;
            if (decimal.TryParse(Convert.ToString(e.NewValue), out d))
            {
                if (d < 0 || d > 999999)
                {
                    e.Cancel = true;
                }
            }
        }

        private void cboRegistros_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index above 0 locks the inner tabs on tabRegistros through tabVenta_Selecting and
            // tabExport_Selecting; the first option, or -1 when nothing is selected, leaves every
            // tab free.
            iOpcionRegistro = this.cboRegistros.SelectedIndex;

            ModificadoVinculadoExportacion = true;
        }

        private void tabVenta_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // While the lock is on, every inner tab except tabRegistros is refused, so the user
            // cannot leave the registers tab.
            if (iOpcionRegistro > 0 && e.TabPage != tabRegistros)
            {
                e.Cancel = true;
            }
        }

        private void tabExport_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // On entering tabCampos under the lock, tabRegistros is preselected on the inner tab
            // control btnAltaCampoFinDiaArticuloVentas, so the inner page shown is the one
            // tabVenta_Selecting allows.
            if (e.TabPage == tabCampos && iOpcionRegistro > 0 )
            {
                btnAltaCampoFinDiaArticuloVentas.SelectedTab = tabRegistros;
            }
        }

        /// <summary>
        /// Each section's add button sends AltaCampoTransformacion that section's remove button,
        /// field grid view, transformation grid view and original-value column. A name with no case
        /// does nothing, and an AbrirConexionException is thrown on to the caller.
        /// </summary>
        private void btnAltaCampoTransform_Click(object sender, EventArgs e)
        {
            try
            {
                switch (((Button)sender).Name)
                {
                    case "btnAltaCampoTransformNombre":
                        AltaCampoTransformacion(btnBajaCampoTransformNombre, grvNombre, grvDatosTransformNombre, gcValorOriginalNombre);
                        break;
                    case "btnAltaCampoTransformCabecera":
                        AltaCampoTransformacion(btnBajaCampoTransformCabecera, grvCabecera, grvDatosTransformCabecera, gcValorOriginalCabecera);
                        break;
                    case "btnAltaCampoTransformLinea":
                        AltaCampoTransformacion(btnBajaCampoTransformLinea, grvLinea, grvDatosTransformLinea, gcValorOriginalLinea);
                        break;
                    case "btnAltaCampoTransformFormaPago":
                        AltaCampoTransformacion(btnBajaCampoTransformFormaPago, grvFormaPago, grvDatosTransformFormaPago, gcValorOriginalFormaPago);
                        break;
                    case "btnAltaCampoTransformFinDia":
                        AltaCampoTransformacion(btnBajaCampoTransformFinDia, grvFinDia, grvDatosTransformFinDia, gcValorOriginalFinDia);
                        break;
                    case "btnAltaCampoTransformFinDiaArticulo":
                        AltaCampoTransformacion(btnBajaCampoTransformFinDiaArticulo, grvFinDiaArticulo, grvDatosTransformFinDiaArticulo, gcValorOriginalFinDiaArticulo);
                        break;
                    case "btnAltaCampoTransformFinDiaArticuloVenta":
                        AltaCampoTransformacion(btnBajaCampoTransformFinDiaArticuloVenta, grvFinDiaArticuloVenta, grvDatosTransformFinDiaArticuloVentas, gcValorOriginalFinDiaArticuloVenta);
                        break;
                    case "btnAltaCampoTransformTrazabilidad":
                        AltaCampoTransformacion(btnBajaCampoTransformTrazabilidad, grvTrazabilidad, grvDatosTransformTrazabilidad, gcValorOriginalTrazabilidad);
                        break;
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each section's remove button sends BajaCamposTransformacion that section's
        /// transformation grid control, its view and the same button. A name with no case does
        /// nothing.
        /// </summary>
        private void btnBajaCampoTransformacion_Click(object sender, EventArgs e)
        {
            try
            {
                switch (((Button)sender).Name)
                {
                    case "btnBajaCampoTransformNombre":
                        BajaCamposTransformacion(grdDatosTransformNombre, grvDatosTransformNombre, btnBajaCampoTransformNombre);
                        break;
                    case "btnBajaCampoTransformCabecera":
                        BajaCamposTransformacion(grdDatosTransformCabecera, grvDatosTransformCabecera, btnBajaCampoTransformCabecera);
                        break;
                    case "btnBajaCampoTransformLinea":
                        BajaCamposTransformacion(grdDatosTransformLinea, grvDatosTransformLinea, btnBajaCampoTransformLinea);
                        break;
                    case "btnBajaCampoTransformFormaPago":
                        BajaCamposTransformacion(grdDatosTransformFormaPago, grvDatosTransformFormaPago, btnBajaCampoTransformFormaPago);
                        break;
                    case "btnBajaCampoTransformFinDia":
                        BajaCamposTransformacion(grdDatosTransformFinDia, grvDatosTransformFinDia, btnBajaCampoTransformFinDia);
                        break;
                    case "btnBajaCampoTransformFinDiaArticulo":
                        BajaCamposTransformacion(grdDatosTransformFinDiaArticulo, grvDatosTransformFinDiaArticulo, btnBajaCampoTransformFinDiaArticulo);
                        break;
                    case "btnBajaCampoTransformFinDiaArticuloVenta":
                        BajaCamposTransformacion(grdDatosTransformFinDiaArticuloVenta, grvDatosTransformFinDiaArticuloVentas, btnBajaCampoTransformFinDiaArticuloVenta);
                        break;
                    case "btnBajaCampoTransformTrazabilidad":
                        BajaCamposTransformacion(grdDatosTransformTrazabilidad, grvDatosTransformTrazabilidad, btnBajaCampoTransformTrazabilidad);
                        break;
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// When the newly selected inner tab's field grid has no rows, that section's
        /// transformation label, grid and buttons are filtered with an empty field name. Tabs that
        /// have rows, and tabs with no case such as tabRegistros, are left unchanged.
        /// </summary>
        private void tabVenta_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.btnAltaCampoFinDiaArticuloVentas.SelectedTab.Name)
            {
                case "tabCabecera":
                    if (grvCabecera.RowCount == 0) FiltrarTransformacionesCampo(string.Empty, dtMaestroCamposCabecera, lblCampoTransformCabecera, grvDatosTransformCabecera, btnAltaCampoTransformCabecera, btnBajaCampoTransformCabecera);
                    break;
                case "tabLine":
                    if (grvLinea.RowCount == 0) FiltrarTransformacionesCampo(string.Empty, dtMaestroCamposLinea, lblCampoTransformLinea, grvDatosTransformLinea, btnAltaCampoTransformLinea, btnBajaCampoTransformLinea);
                    break;
                case "tabFormaPago":
                    if (grvFormaPago.RowCount == 0) FiltrarTransformacionesCampo(string.Empty, dtMaestroCamposFormaPago, lblCampoTransformFormaPago, grvDatosTransformFormaPago, btnAltaCampoTransformFormaPago, btnBajaCampoTransformFormaPago);
                    break;
                case "tabAcumuladoTotal":
                    if (grvFinDia.RowCount == 0) FiltrarTransformacionesCampo(string.Empty, dtMaestroCamposFinDia, lblCampoTransformFinDia, grvDatosTransformFinDia, btnAltaCampoTransformFinDia, btnBajaCampoTransformFinDia);
                    break;
                case "tabAcumuladoArticulo":
                    if (grvFinDiaArticulo.RowCount == 0) FiltrarTransformacionesCampo(string.Empty, dtMaestroCamposFinDiaArticulo, lblCampoTransformFinDiaArticulo, grvDatosTransformFinDiaArticulo, btnAltaCampoTransformFinDiaArticulo, btnBajaCampoTransformFinDiaArticulo);
                    break;
                case "tabAcumuladoArticuloVenta":
                    if (grvFinDiaArticuloVenta.RowCount == 0) FiltrarTransformacionesCampo(string.Empty, dtMaestroCamposFinDiaArticuloVenta, lblCampoTransformFinDiaArticuloVenta, grvDatosTransformFinDiaArticuloVentas, btnAltaCampoTransformFinDiaArticuloVenta, btnBajaCampoTransformFinDiaArticuloVenta);
                    break;
            }
        }

        private void tabExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTab is null when no page is selected, so it is checked before its Name is
            // read.
            if (tabExport.SelectedTab != null)
            {
                if (tabExport.SelectedTab.Name == "tabFichero")
                {
                    // Transformaciones
                    if (grvNombre.RowCount == 0) FiltrarTransformacionesCampo(string.Empty, dtMaestroCamposNombre, lblCampoTransformNombre, grvDatosTransformNombre, btnAltaCampoTransformNombre, btnBajaCampoTransformNombre);
                }
            }
        }

        private void grvDatosTransform_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Any cell edit in any transformation grid flags the shared transformation table to be
            // saved by GuardaExportacion.
            ModificadoCamposTransformacion = true;
        }

        #endregion Form Methods

        #region Funciones Privadas

        /// <summary>
        ///     Guardar todas las configuraciones relacionadas con la exportación.
        /// </summary>
        private void GuardaExportacion()
        {
            // Becomes true once any section has been written, and, together with the
            // linked-settings flag, decides whether definitions are regenerated.
            bool bGuardado = false;
            // An empty or non-numeric id parses to 0, and nothing at all is saved; for example, ""
            // gives 0 and the whole method is skipped.
            int.TryParse(this.txtIdExportacion.Text, out int iExportacion);
            if (iExportacion > 0)
            {
                if (modificadoCamposNombre)
                {
                    bGuardado = true;
                    // The same name-field table is written twice, first under FICHERO with false
                    // and then under FICHERO_CABECERA with true.
                    GuardaCampos(dtCamposNombre, iExportacion, Venta.enuLugar.NombreFichero, false);
                    GuardaCampos(dtCamposNombre, iExportacion, Venta.enuLugar.NombreFicheroFinDia, true);
                }

                if (modificadoCamposExtension)
                {
                    bGuardado = true;
                    // The same extension-field table is written twice, first under its plain
                    // location with false and then under its header location with true.
                    GuardaCampos(dtCamposExtension, iExportacion, Venta.enuLugar.ExtensionFichero, false);
                    GuardaCampos(dtCamposExtension, iExportacion, Venta.enuLugar.ExtensionFicheroFinDia, true);
                }

                if (modificadoCamposCabecera)
                {
                    bGuardado = true;
                    // Header, line and payment sections are each saved once, under their own
                    // location, with false.
                    GuardaCampos(dtCamposCabecera, iExportacion, Venta.enuLugar.Cabecera, false);
                }

                if (modificadoCamposLinea)
                {
                    bGuardado = true;
                    GuardaCampos(dtCamposLinea, iExportacion, Venta.enuLugar.Linea, false);
                }

                if (modificadoCamposFormaPago)
                {
                    bGuardado = true;
                    GuardaCampos(dtCamposFormaPago, iExportacion, Venta.enuLugar.FormaPago, false);
                }

                if (this.ModificadoCamposFinDia)
                {
                    bGuardado = true;
                    // The daily-total, per-item total and traceability sections are each saved
                    // once, with true.
                    GuardaCampos(dtCamposFinDia, iExportacion, Venta.enuLugar.FinDia, true);
                }

                if (this.ModificadoCamposFinDiaArticulo)
                {
                    bGuardado = true;
                    GuardaCampos(dtCamposFinDiaArticulo, iExportacion, Venta.enuLugar.FinDiaArticulo, true);
                }

                if (this.ModificadoCamposTrazabilidad)
                {
                    bGuardado = true;
                    GuardaCampos(dtCamposTrazabilidad, iExportacion, Venta.enuLugar.Trazabilidad, true);
                }

                if (modificadoCamposTransformacion)
                {
                    bGuardado = true;
                    // The transformations of every section live in one table, dtCamposTrans, which
                    // is saved through dsm rather than through GuardaCampos.
                    dsm.GuardaCamposTransformacion(dtCamposTrans, iExportacion, false);
                }

                // Regeneration also runs when only linked settings changed, such as the FTP site
                // or the consecutive number, even if no field list was saved.
                if (bGuardado || modificadoVinculadoExportacion)
                {
                    bGuardado = true;
                    //this.chkActivo.Checked tiene el valor actual que ha seleccionado el usuario
                    if (activoOriginal != 0 || Convert.ToInt32(this.chkActivo.Checked) != 0)
                    {
                        if (dsm == null)
                        {
                            dsm = new DataDesignManager(conExport);
                        }
                        // The definitions are regenerated before the running service is notified.
                        dsm.GenerarXMLExportaciones(-1);
                        dsm.AvisarSiRGIRunning();
                    }
                }
            }
        }

        /// <summary>
        /// Does a linear search for the first row whose NombreFormato exactly equals the translated
        /// type name (the match is case-sensitive) and returns its IdTipo as text. With a row
        /// (IdTipo 3, "Fecha"), passing "Fecha" returns "3"; with no match it returns an empty
        /// string.
        /// </summary>
        private string ObtenerIdTipoGeneral(string tipoTraducido, DataTable dtTipoCampo)
        {
            string idTipo = string.Empty;
            foreach (DataRow row in dtTipoCampo.Rows)
            {
                if (tipoTraducido.Equals(Convert.ToString(row["NombreFormato"])))
                {
                    idTipo = Convert.ToString(row["IdTipo"]);
                    break;
                }
            }

            return idTipo;
        }

        /// <summary>
        /// Copies row filaOrigen's values into a new array in column order, ready for Rows.Add or
        /// ItemArray. filaOrigen must be a valid row index, or the row lookup throws.
        /// </summary>
        private object[] ObtenerArrayCopiaColumnasFila(DataTable dtCampos, int filaOrigen)
        {
            dtCampos.NewRow();
            object[] arraydr = new object[dtCampos.Columns.Count];
            for (int i = 0; i < dtCampos.Columns.Count; i++)
            {
                arraydr[i] = dtCampos.Rows[filaOrigen][i];
            }

            return arraydr;
        }

        /// <summary>
        /// Gathers the selected rows, with groups expanded into their data rows, and returns them
        /// as a DataRow[] typed as object[], which grvCampo_MouseMove casts back.
        /// </summary>
        private object[] GetDragData(GridView view)
        {
            int[] selection = view.GetSelectedRows();
            var selectedRows = ObtenerFilas(selection, view, null);
            return (DataRow[])selectedRows.ToArray(typeof(DataRow));
        }

        /// <summary>
        /// Negative handles are group rows, and each child handle goes back through this method, so
        /// nested groups flatten into their data rows in display order, all collected into one
        /// shared list. For example, selecting group -1 with children 0 and 2 gives [row 0, row 2].
        /// Selecting both a group and one of its rows adds that row twice, because duplicates are
        /// not removed.
        /// </summary>
        private ArrayList ObtenerFilas(int[] filas, GridView vista, ArrayList array)
        {
            if (array == null)
                array = new ArrayList();

            foreach (var handle in filas)
            {
                if (handle < 0)
                {
                    var childRowCount = vista.GetChildRowCount(handle);
                    for (int i = 0; i < childRowCount; i++)
                    {
                        int childHandle = vista.GetChildRowHandle(handle, i);
                        int[] childRows = new[] { childHandle };
                        ObtenerFilas(childRows, vista, array);
                    }
                }
                else
                {
                    DataRow selectRow = vista.GetDataRow(handle);
                    array.Add(selectRow);
                }
            }

            return array;
        }

        /// <summary>
        ///     Cargar los campos de exportación ya seleccionados
        /// </summary>
        /// <param name="idExportacion">Id Exportación</param>
        /// <param name="idLugar">Cabecera, línea, formas de pago, nombre o extensión fichero</param>
        private DataTable CargarCampos(int idExportacion, Venta.enuLugar idLugar)
        {
            // CampoTraducido starts as a copy of IdCampo and is overwritten below. Because of the
            // left join, fields with no matching type row still load, with GrupoTipo and
            // NombreFormato null. idLugar goes into the query as its integer value.
            DataTable dtCampoExportacion = new DataTable();
            string sQuery = "SELECT distinct dat_exportacion_campos.*, " +
                            " dat_exportacion_campos.IdCampo AS CampoTraducido, " +
                            " dat_exportacion_tipo_campo.GrupoTipo, " +
                            " dat_exportacion_tipo_campo.Nombre as NombreFormato " +
                           " FROM dat_exportacion_campos " +
                                " LEFT JOIN dat_exportacion_tipo_campo ON " +
                                " (dat_exportacion_campos.IdTipo = dat_exportacion_tipo_campo.IdTipo " +
                                    " AND dat_exportacion_campos.IdEmpresa = dat_exportacion_tipo_campo.IdEmpresa)" +
                            " WHERE dat_exportacion_campos.IdEmpresa = " + Globales.IdEmpresa +
                                 " AND IdExportacion = " + idExportacion +
                                 " AND IdLugar = " + Convert.ToInt32(idLugar);
            dtCampoExportacion = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0];

            foreach (DataRow row in dtCampoExportacion.Rows)
            {
                // Each row's field id is replaced with the text translated for this location.
                string idCampo = row["IdCampo"].ToString();
                string traduccion = ObtenerTraduccionCampo(idLugar, idCampo);
                row["CampoTraducido"] = traduccion;
                // se guarda en BD como un tipo, hay que reconvertir a formato
                int idTipo = Convert.ToInt32(row["IdTipo"].ToString());
                string groupTipo = row["GrupoTipo"].ToString();
                string nombreFormato = Convert.ToString(row["NombreFormato"]);
                // NombreFormato is overwritten with the display text built from the stored name,
                // the type group and the type id.
                row["NombreFormato"] = GetNombreFormatoMostrar(nombreFormato, groupTipo, idTipo);
            }

            // Only enables buttons and never disables them, so an empty result leaves each remove
            // button as it was. Locations with no branch, such as FICHERO_CABECERA, change no
            // button.
            if (dtCampoExportacion.Rows.Count > 0)
            {
                if (idLugar == Venta.enuLugar.Cabecera)
                {
                    btnBajaCampoCabecera.Enabled = true;
                }
                else if (idLugar == Venta.enuLugar.Linea)
                {
                    btnBajaCampoLinea.Enabled = true;
                }
                else if (idLugar == Venta.enuLugar.FormaPago)
                {
                    btnBajaCampoFormaPago.Enabled = true;
                }
                else if (idLugar == Venta.enuLugar.NombreFichero)
                {
                    btnBajaCampoNombre.Enabled = true;
                }
                else if (idLugar == Venta.enuLugar.ExtensionFichero)
                {
                    btnBajaCampoExtension.Enabled = true;
                }
                else if (idLugar == Venta.enuLugar.FinDia)
                {
                    this.btnBajaCampoFinDia.Enabled = true;
                }
                else if (idLugar == Venta.enuLugar.FinDiaArticulo)
                {
                    this.btnBajaCampoFinDiaArticulo.Enabled = true;
                }
                else if (idLugar == Venta.enuLugar.Trazabilidad)
                {
                    this.btnBajaCampoTrazabilidad.Enabled = true;
                }
            }

            return dtCampoExportacion;
        }


        #endregion
    }
}
