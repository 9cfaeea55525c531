/*
 * Edits one export definition for the current company, identified by a numeric id and a unique
 * name, and its lists of fields for each place in the output file. The base form drives the flow:
 * CalcularDatos picks the id and reads the record format, InicializarVariables loads each
 * section's grids, ValidarDatos checks the entries before a save, and the insert, update and
 * unbound-data hooks all call the same save routine. OtrosBorrados removes the record with its
 * field and transformation rows. After a delete it rebuilds the export XML only when the
 * definition was or is active. Text and combo handlers set ModificadoVinculadoExportacion whenever
 * a bound setting changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CommonClasses;
using GeneralIntegration;

namespace DORROREL
{
    public partial class FrmExportacion : DORROREL.FrmBase
    {      
        //------------------------------------------------------------------------------
        public override void CalcularDatos()
        {
            // Prepares the key and the record-format option before the screen loads. For a new
            // record the next id is taken from the database. In both modes the record with the id
            // in txtIdExportacion is then read to set iOpcionRegistro.
            try
            {
                string strSQL = string.Empty;
                int iNuevaClave = 0;

                // Only a new record gets a generated id; in other modes the id already in the text
                // box is kept.
                if (OperacionPantalla == "Alta")
                {
                    // The maximum is limited to the current company, so ids are numbered per
                    // company rather than across the whole table.
                    strSQL = "SELECT MAX(IdExportacion) FROM dat_exportacion WHERE IdEmpresa = " + Globales.IdEmpresa;
                    object obj = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strSQL);
                    // When the company has no rows, MAX returns NULL, which comes back as DBNull
                    // and turns into an empty string here.
                    string strUltimaClave = obj.ToString();

                    // Example: no rows gives an empty string and the new id is 1; a maximum of 7
                    // gives 8.
                    if (strUltimaClave == string.Empty)
                        iNuevaClave = 1;
                    else
                    {
                        iNuevaClave = Convert.ToInt32(strUltimaClave);
                        iNuevaClave++;
                    }

                    txtIdExportacion.Text = iNuevaClave.ToString();
                }

                // If the text is not a number, TryParse leaves the id at 0 and the query below
                // finds no row.
                int iIdExportacion;
                Int32.TryParse(txtIdExportacion.Text, out iIdExportacion);

                // For a new id this query matches no record, so iOpcionRegistro keeps whatever
                // value it had before.
                strSQL = "Select * FROM dat_exportacion "
                       + "where IdExportacion = " + iIdExportacion + " and IdEmpresa = " + Globales.IdEmpresa;
                DataTable dtExportacion = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strSQL).Tables[0];
                // The option is changed only when the row exists and FormatoRegistro is neither
                // NULL nor empty.
                if (dtExportacion.Rows.Count > 0 && dtExportacion.Rows[0]["FormatoRegistro"] != DBNull.Value && dtExportacion.Rows[0]["FormatoRegistro"].ToString() != string.Empty)
                {
                    string strFormatoRegistro = dtExportacion.Rows[0]["FormatoRegistro"].ToString();
                    // "LA" sets option 1 and "LY" sets option 2; any other format leaves
                    // iOpcionRegistro unchanged.
                    if (strFormatoRegistro == "LA")
                        iOpcionRegistro = 1;
                    else if (strFormatoRegistro == "LY")
                        iOpcionRegistro = 2;
                }
            }
            catch (AbrirConexionException thrown)
            {
                // Connection failures are rethrown to the caller; other exceptions are not caught
                // here and also propagate.
                throw thrown;
            }
        }

        //------------------------------------------------------------------------------
        public override void InicializarVariables()
        {
            // Loads every section's grids for an existing export, then clears the changed flag and
            // records the starting Activo state. When the id is 0 or not numeric, nothing is
            // loaded and only the two closing assignments run.
            try
            {
                int iIdExportacion = 0;
                if (!string.IsNullOrEmpty(txtIdExportacion.Text))
                    Int32.TryParse(txtIdExportacion.Text, out iIdExportacion);

                // A new record has no saved fields yet, so the whole loading block is skipped when
                // the id parsed as 0.
                if (iIdExportacion != 0) 
                {  
                    // In CS_1000 mode the accumulated-article tab is removed from the children of
                    // btnAltaCampoFinDiaArticuloVentas, and rtbFinDiaArticulo and chkFTPBL0 are
                    // hidden.
                    if (CommonClasses.Globales.CS_1000)
                    {
                        btnAltaCampoFinDiaArticuloVentas.Controls.Remove(this.tabAcumuladoArticulo);
                        rtbFinDiaArticulo.Visible = false;
                        chkFTPBL0.Visible = false;
                    }
                    #region Nombre
                    // Each section follows the same pattern: the master list for its place enum
                    // fills the grid's repository editor, and the saved fields for this id and
                    // place are kept in a field and bound to the grid. Later handlers edit these
                    // same tables.
                    dtMaestroCamposNombre = CargarMaestroCampos(riCampoNombre, Venta.enuLugar.NombreFichero);
                    dtCamposNombre = CargarCampos(iIdExportacion, Venta.enuLugar.NombreFichero);
                    grdNombre.DataSource = dtCamposNombre;

                    // The same call, with an empty first argument and the section's own repository
                    // item, is repeated for every section except the extension section.
                    CargarComboTransformados("", ritValorOriginComboNombre);
                    #endregion

                    #region Extension
                    dtMaestroCamposExtension = CargarMaestroCampos(riCampoExtension, Venta.enuLugar.ExtensionFichero);
                    dtCamposExtension = CargarCampos(iIdExportacion, Venta.enuLugar.ExtensionFichero);
                    grdExtension.DataSource = dtCamposExtension;
                    #endregion

                    #region Cabecera
                    dtMaestroCamposCabecera = CargarMaestroCampos(riCampo, Venta.enuLugar.Cabecera);
                    dtCamposCabecera = CargarCampos(iIdExportacion, Venta.enuLugar.Cabecera);
                    grdCabecera.DataSource = dtCamposCabecera;

                    CargarComboTransformados("", ritValorOriginComboCabecera);
                    #endregion

                    #region Línea
                    dtMaestroCamposLinea = CargarMaestroCampos(riCampoLinea, Venta.enuLugar.Linea);
                    dtCamposLinea = CargarCampos(iIdExportacion, Venta.enuLugar.Linea);
                    grdLinea.DataSource = dtCamposLinea;

                    CargarComboTransformados("", ritValorOriginComboLinea);
                    #endregion

                    #region FormaPago
                    dtMaestroCamposFormaPago = CargarMaestroCampos(riCampoFormaPago, Venta.enuLugar.FormaPago);
                    dtCamposFormaPago = CargarCampos(iIdExportacion, Venta.enuLugar.FormaPago);
                    grdFormaPago.DataSource = dtCamposFormaPago;

                    CargarComboTransformados("", ritValorOriginComboFormaPago);
                    #endregion

                    #region FinDia
                    dtMaestroCamposFinDia = CargarMaestroCampos(riCampoFinDia, Venta.enuLugar.FinDia);
                    dtCamposFinDia = CargarCampos(iIdExportacion, Venta.enuLugar.FinDia);
                    grdFinDia.DataSource = dtCamposFinDia;

                    CargarComboTransformados("", ritValorOriginComboFinDia);
                    #endregion

                    #region Aux no utilizo articulos finde
                    // Exactly one of the two last sections is loaded: the end-of-day article
                    // fields outside CS_1000 mode, or the traceability fields in CS_1000 mode. The
                    // other table stays unloaded.
                    if (!CommonClasses.Globales.CS_1000)
                    {
                        #region FinDiaArticulo
                        dtMaestroCamposFinDiaArticulo = CargarMaestroCampos(riCampoFinDiaArticulo, Venta.enuLugar.FinDiaArticulo);
                        dtCamposFinDiaArticulo = CargarCampos(iIdExportacion, Venta.enuLugar.FinDiaArticulo);
                        grdFinDiaArticulo.DataSource = dtCamposFinDiaArticulo;

                        CargarComboTransformados("", ritValorOriginComboFinDiaArticulo);
                        #endregion
                    }
                    else
                    {
                        #region Trazabilidad
                        dtMaestroCamposTrazabilidad = CargarMaestroCampos(riCampoTrazabilidad, Venta.enuLugar.Trazabilidad);
                        dtCamposTrazabilidad = CargarCampos(iIdExportacion, Venta.enuLugar.Trazabilidad);
                        grdTrazabilidad.DataSource = dtCamposTrazabilidad;

                        CargarComboTransformados("", ritValorOriginComboTrazabilidad);
                        #endregion
                    }
                    #endregion

                    #region Transformados
                    // One DataTable instance is bound to every transformation grid, so a row added
                    // or edited in one of them appears in all of them.
                    dtCamposTrans = dsm.CargarCamposFicheroTransformacion(iIdExportacion, false);
                    grdDatosTransformNombre.DataSource = dtCamposTrans;
                    grdDatosTransformCabecera.DataSource = dtCamposTrans;
                    grdDatosTransformLinea.DataSource = dtCamposTrans;
                    grdDatosTransformFormaPago.DataSource = dtCamposTrans;
                    grdDatosTransformFinDia.DataSource = dtCamposTrans;
                    // Only the transformation grid of the section loaded above is bound, matching
                    // the CS_1000 choice.
                    if (!CommonClasses.Globales.CS_1000)
                        grdDatosTransformFinDiaArticulo.DataSource = dtCamposTrans;
                    else
                        grdDatosTransformTrazabilidad.DataSource = dtCamposTrans;
                    #endregion

                    // A stored remote site id above zero marks the definition as remote, so the
                    // FTP checkbox is checked to match.
                    int iFtp = 0;
                    Int32.TryParse(txtSitioFtp.Text, out iFtp);
                    if (iFtp > 0)
                        chkFtp.Checked = true;

                    // The sample drawing for each grid is done after all tables are bound, so it
                    // reflects the loaded fields.
                    DibujaEjemploGrid(grvNombre);
                    DibujaEjemploGrid(grvCabecera);
                    DibujaEjemploGrid(grvLinea);
                    DibujaEjemploGrid(grvFormaPago);
                    DibujaEjemploGrid(grvFinDia);
                    if (!CommonClasses.Globales.CS_1000)
                    {
                        DibujaEjemploGrid(grvFinDiaArticulo);
                        DibujaEjemploGrid(grvFinDiaArticuloVenta);
                    }
                    else
                        DibujaEjemploGrid(grvTrazabilidad);

                    // The substitution letters are loaded only for the Generico and Trazabilidad
                    // export types, each with its own loader; other types load neither.
                    if (Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.CUSTOM)
                        CargarLetrasSustitutivas();
                    if (Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.TRACEABILITY)
                        CargarLetrasSustitutivasTrazabilidad();

                }

                // Loading fires the change handlers, which set the flag; it is reset here so only
                // later user edits count as changes.
                ModificadoVinculadoExportacion = false;
                // Convert.ToInt32 on a bool gives 1 or 0. OtrosBorrados compares this starting
                // value with the current one to decide whether to rebuild the export XML.
                activoOriginal = Convert.ToInt32(chkActivo.Checked);
            }
            catch (Exception thrown)
            {
                throw thrown;
            }
        }

        //------------------------------------------------------------------------------
        public override void LimpiarPantalla()
        {
            // Resets the entry controls to empty text, unchecked boxes, zero counter and the first
            // item of each combo.
            try
            {
                // Limpiar controles.
                txtPathFichero.Text = string.Empty;
                txtPathFicheroBL0.Text = string.Empty;
                txtPathFicheroBV.Text = string.Empty;
                // The catch below ignores every exception, so if one control throws (for example a
                // combo with no items) the controls after it keep their old values.
                cboTipoExportacion.SelectedIndex = 0;
                txtNombreExportacion.Text = string.Empty;
                txtDirectorioFtp.Text = string.Empty;
                txtFtp.Text = string.Empty;
                chkFTPBL0.Checked = false;
                chkFtp.Checked = false;
                chkConcatenarLineaATotal.Checked = false;
                txtSitioFtp.Text = string.Empty;
                seNumeroConsecutivo.Value = 0;
                cboOpcionesExportacion.SelectedIndex = 0;
                cboCamposFicheroSalida.SelectedIndex = 0;
                cboTipoLineaExportacion.SelectedIndex = 0;
                cboRegistros.SelectedIndex = 0;
            }
            catch
            {}
        }

        //------------------------------------------------------------------------------
        public override bool ValidarDatos(string Operacion)
        {
            // Runs the checks for the given operation in order and stops at the first failure that
            // breaks out of the switch. It returns false on any failure and shows one message box
            // when a message was set.
            bool bCorrecto = true;
            string strMensaje = string.Empty;
            string strFiltro;

            // Error markers from an earlier attempt are cleared first, so only the failures from
            // this run are shown.
            vaciarErrores();

            // Operation names other than "Alta", "Modificacion" and "Baja" match no case and
            // return true with no checks.
            switch (Operacion)
            {
                case "Alta":
                    #region Control clave primaria
                    // The break inside this if leaves the switch itself, so no later check runs;
                    // the same early exit is used by the checks that follow.
                    if (string.IsNullOrEmpty(txtIdExportacion.Text))
                    {
                        strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(txtIdExportacion, strMensaje);
                        strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                         AccesoMensajes.ObtenerTraduccion("dat_exportacion_IdExportacion"));
                        txtIdExportacion.Focus();

                        bCorrecto = false;
                        break;
                    }
                   #endregion

                    #region Control clave única
                    if (string.IsNullOrEmpty(txtNombreExportacion.Text))
                    {
                        strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(txtNombreExportacion, strMensaje);
                        strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                         AccesoMensajes.ObtenerTraduccion("dat_exportacion_NombreExportacion"));
                        txtNombreExportacion.Focus();

                        bCorrecto = false;
                        break;
                    }
                    else
                    {
                        // Single quotes are doubled because the value is placed inside a
                        // DataTable.Select filter literal; for example O'Neil becomes 'O''Neil'.
                        strFiltro = "NombreExportacion = '" + txtNombreExportacion.Text.Replace("'", "''") + "'";

                        // Name uniqueness is checked only against the rows already in the screen's
                        // dataset table, not by a new database query.
                        if (dsPantalla.Tables[tablaPantalla].Select(strFiltro).Length > 0)
                        {
                            strMensaje = AccesoMensajes.ObtenerTraduccion("YaExisteElRegistro");
                            error.SetError(txtNombreExportacion, strMensaje);
                            txtNombreExportacion.Focus();

                            bCorrecto = false;
                            break;
                        }
                    }
                    #endregion

                    #region Control de campos
                    // The destination rule depends on the FTP checkbox: without it, a local path
                    // is required for the selected export type; with it, a remote site id above
                    // zero is required.
                    if (!chkFtp.Checked)
                    {
                        // Each export type needs its own path box: Generico and Trazabilidad use
                        // txtPathFichero, BonoLimpio uses txtPathFicheroBL0 and BonoVenta uses
                        // txtPathFicheroBV.
                        if ((string.IsNullOrEmpty(txtPathFichero.Text) && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.CUSTOM)
                            || (string.IsNullOrEmpty(txtPathFicheroBL0.Text) && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.DIBALCOM_BL0)
                            || (string.IsNullOrEmpty(txtPathFicheroBV.Text) && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.ANIMALSTATUS_BV)
                            || (string.IsNullOrEmpty(txtPathFichero.Text) && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.TRACEABILITY))
                        {
                            // For all four types the error marker and the focus are placed on
                            // txtPathFichero.
                            strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtPathFichero, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                             AccesoMensajes.ObtenerTraduccion("dat_exportacion_Path"));
                            txtPathFichero.Focus();

                            bCorrecto = false;
                            break;
                        }
                    }
                    else
                    {
                        // An empty or non-numeric site text parses to 0 and fails this check.
                        int iFtp = 0;
                        Int32.TryParse(txtSitioFtp.Text, out iFtp);
                        if (iFtp <= 0)
                        {
                            strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtFtp, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                             AccesoMensajes.ObtenerTraduccion("dat_exportacion_Path"));
                            txtFtp.Focus();

                            bCorrecto = false;
                            break;
                        }
                    }

                    // A Generico export must have at least one field in the file-name grid; other
                    // types may leave it empty.
                    if (grvNombre.RowCount == 0 && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.CUSTOM)
                    {
                        strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(grdNombre, strMensaje);
                        strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                         AccesoMensajes.ObtenerTraduccion("dat_exportacion_NombreFichero"));
                        grvNombre.Focus();

                        bCorrecto = false;
                        break;
                    }
                    #endregion

                    #region Control integridad de datos

                    // A second check on the key: the generated id must not already be a row in the
                    // screen's dataset. This failure does not break early but ends the case with
                    // the break below.
                    strFiltro = "IdExportacion =" + txtIdExportacion.Text;
                    if (dsPantalla.Tables[tablaPantalla].Select(strFiltro).Length > 0)
                    {
                        strMensaje = AccesoMensajes.ObtenerTraduccion("YaExisteElRegistro");
                        error.SetError(txtIdExportacion, strMensaje);
                        txtIdExportacion.Focus();

                        bCorrecto = false;
                    }

                    #endregion

                    break;
                // An update repeats the insert checks, except that the name check excludes the
                // record being edited and the id is not checked for duplicates.
                case "Modificacion":
                    #region Control clave primaria
                    if (string.IsNullOrEmpty(txtIdExportacion.Text))
                    {
                        strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(txtIdExportacion, strMensaje);
                        strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                         AccesoMensajes.ObtenerTraduccion("dat_exportacion_IdExportacion"));
                        txtIdExportacion.Focus();

                        bCorrecto = false;
                        break;
                    }
                    #endregion  

                    #region Control clave única
                    if (string.IsNullOrEmpty(txtNombreExportacion.Text))
                    {
                        strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(txtNombreExportacion, strMensaje);
                        strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                         AccesoMensajes.ObtenerTraduccion("dat_exportacion_NombreExportacion"));
                        txtNombreExportacion.Focus();

                        bCorrecto = false;
                        break;
                    }
                    else
                    {
                        // Excluding the current IdExportacion lets a record keep its own name
                        // while still rejecting a name used by another export.
                        strFiltro = "NombreExportacion = '" + txtNombreExportacion.Text.Replace("'", "''") + "' and IdExportacion <> "
                         + txtIdExportacion.Text;

                        if (dsPantalla.Tables[tablaPantalla].Select(strFiltro).Length > 0)
                        {
                            strMensaje = AccesoMensajes.ObtenerTraduccion("YaExisteElRegistro");
                            error.SetError(txtNombreExportacion, strMensaje);
                            txtNombreExportacion.Focus();

                            bCorrecto = false;
                            break;
                        }
                    }
                    #endregion

                    #region Control de campos
                    if (!chkFtp.Checked)
                    {
                        if ((string.IsNullOrEmpty(txtPathFichero.Text) && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.CUSTOM)
                            || (string.IsNullOrEmpty(txtPathFicheroBL0.Text) && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.DIBALCOM_BL0)
                            || (string.IsNullOrEmpty(txtPathFicheroBV.Text) && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.ANIMALSTATUS_BV)
                            || (string.IsNullOrEmpty(txtPathFichero.Text) && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.TRACEABILITY))
                        {
                            strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtPathFichero, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                             AccesoMensajes.ObtenerTraduccion("dat_exportacion_Path"));
                            txtPathFichero.Focus();

                            bCorrecto = false;
                            break;
                        }
                    }
                    else
                    {
                        int iFtp = 0;
                        Int32.TryParse(txtSitioFtp.Text, out iFtp);
                        if (iFtp <= 0)
                        {
                            strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                            error.SetError(txtFtp, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                             AccesoMensajes.ObtenerTraduccion("dat_exportacion_Path"));
                            txtFtp.Focus();

                            bCorrecto = false;
                            break;
                        }
                    }
                    // This last check sets the result to false without breaking, and the case ends
                    // at the break below either way.
                    if (grvNombre.RowCount == 0 && Convert.ToInt32(cboTipoExportacion.SelectedValue) == (int)FileConfigExport.TypeExportation.CUSTOM)
                    {
                        strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        error.SetError(grdNombre, strMensaje);
                        strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",
                         AccesoMensajes.ObtenerTraduccion("dat_exportacion_NombreFichero"));
                        grvNombre.Focus();

                        bCorrecto = false;
                    }
                    #endregion

                    break;

                // Deleting has no dependency check: the dependent-tables list is left empty and
                // the result stays true.
                case "Baja":
                    #region Control integridad de datos

                    TablasDependientes = string.Empty;

                    #endregion
                    break;
            }

            // Only failures that set strMensaje produce a dialog; the message is the one from the
            // check that stopped validation.
            if (!string.IsNullOrEmpty(strMensaje))
                CustomMessageBox.Show(strMensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                 MessageBoxButtons.OK, MessageBoxIcon.Error);


            return bCorrecto;
        }

        //------------------------------------------------------------------------------
        public override void ModificadoDatosNoVinculados(bool valor)
        {
            // The incoming argument is ignored and the base class is always told that unbound data
            // changed.
            valor = true;
            base.ModificadoDatosNoVinculados(valor);
        }

        //------------------------------------------------------------------------------
        internal override void ActualizaDatosNoVinculados()
        {
            // The unbound-data update, the insert hook and the update hook below all call the same
            // save routine, so a save writes the same data whichever path triggered it.
            GuardaExportacion();         
        }

        //------------------------------------------------------------------------------
        public override void OtrasInserciones()
        {
            GuardaExportacion();
        }

        //------------------------------------------------------------------------------
        public override void OtrasActualizaciones()
        {
            GuardaExportacion();
        }

        //------------------------------------------------------------------------------
        public override void OtrosBorrados()
        {
            // Removes the stored definition and its dependent rows for the current company. When
            // the definition was active at load or is active now, it rebuilds the export
            // configuration.
            try
            {
                int iIdExportacion;
                Int32.TryParse(txtIdExportacion.Text, out iIdExportacion);

                // A missing or non-numeric id parses to 0, and then nothing is deleted.
                if (iIdExportacion > 0)
                {
                    string strSQL = string.Empty;

                    // Each DELETE is limited by both company and export id, so rows with the same
                    // id in other companies are kept.
                    strSQL = "DELETE FROM dat_exportacion WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdExportacion = " + iIdExportacion;
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strSQL);
                    
                    // The field definitions of all sections are removed in one statement, since
                    // every section's rows share this export id.
                    strSQL = "DELETE FROM dat_exportacion_campos WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdExportacion = " + iIdExportacion;
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strSQL);

                    strSQL = "DELETE FROM dat_transformacion_campos_exportacion WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdExportacion = " + iIdExportacion;
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strSQL);

                    // The XML is rebuilt only when the active state at load or the current
                    // checkbox is non-zero, so deleting a definition that was never active skips
                    // the rebuild.
                    if (activoOriginal != 0 || Convert.ToInt32(chkActivo.Checked) != 0)
                    {
                        // The manager is created here only when it does not already exist.
                        if (dsm == null)
                            dsm = new DataDesignManager(conExport);

                        // The argument -1 is passed before the running-service notice. The rebuild
                        // comes first so the notice follows the new configuration.
                        dsm.GenerarXMLExportaciones(-1);
                        dsm.AvisarSiRGIRunning();
                    }
                }
            }
            catch (AbrirConexionException thrown)
            {
                throw thrown;
            }
        }

        //------------------------------------------------------------------------------
        public override void vaciarErrores()
        {
            // These are exactly the five controls that ValidarDatos can mark, so clearing them
            // removes every marker it sets.
            error.SetError(txtIdExportacion, string.Empty);
            error.SetError(txtNombreExportacion, string.Empty);
            error.SetError(txtPathFichero, string.Empty);
            error.SetError(txtFtp, string.Empty);
            error.SetError(grdNombre, string.Empty);
        }

        //------------------------------------------------------------------------------
        private void FrmExportacion_Shown(object sender, EventArgs e)
        {
            // In CS_1000 mode the FTP checkbox is hidden once the form is shown. Its checked state
            // is still read by validation and by the folder buttons.
            if (CommonClasses.Globales.CS_1000)
            {
                chkFtp.Visible = false;
            }
        }
        //------------------------------------------------------------------------------
        private void btnGuardarFichero_Click(object sender, EventArgs e)
        {
            string strNombre = string.Empty;

            // The button does two jobs: without FTP it opens a local save-path chooser, and with
            // FTP it opens the remote site browser.
            if (!chkFtp.Checked)
            {
                strNombre = AccesoMensajes.ObtenerTraduccion("GuardaFicheroExportacion");
                txtPathFichero.Text = CargarPathFichero(strNombre, txtPathFichero.Text);
            }
            else
            {
                // The wait cursor and the disabled button stay in place while the modal site
                // browser is open, so the button cannot be pressed again.
                Cursor = Cursors.WaitCursor;
                btnGuardarFichero.Enabled = false;
                int iFtp;
                Int32.TryParse(txtSitioFtp.Text, out iFtp);
                // The browser opens on the currently stored site and remote folder, with an empty
                // third argument and false as the fourth.
                FrmBuscarFtp frm = new FrmBuscarFtp(
                    iFtp,
                    txtDirectorioFtp.Text,
                    string.Empty,
                    false,
                    FileConfig.TypeDataFile.None);
                frm.ShowDialog();
                // The returned id is converted through a string, so a missing or non-numeric value
                // parses to 0.
                Int32.TryParse(Convert.ToString(frm.IdFtp), out iFtp);
                // Only a site id above zero updates the fields, so closing the browser without a
                // choice keeps the previous site and folder.
                if (iFtp > 0)
                {
                    txtSitioFtp.Text = Convert.ToString(iFtp);
                    txtDirectorioFtp.Text = frm.DirectorioFtp;
                    MostrarCarpetaFtpSeleccionada();
                }
                frm.Dispose();
                // Cursor and button are restored only after the dialog closes. An exception from
                // the dialog would leave the button disabled.
                btnGuardarFichero.Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        //------------------------------------------------------------------------------
        private void btnGuardarFicheroBL0_Click(object sender, EventArgs e)
        {
            string strNombre = string.Empty;

            // Same logic as the main button, but driven by chkFTPBL0 and writing the local path
            // into txtPathFicheroBL0.
            if (!chkFTPBL0.Checked)
            {
                strNombre = AccesoMensajes.ObtenerTraduccion("GuardaFicheroExportacion");
                txtPathFicheroBL0.Text = CargarPathFichero(strNombre, txtPathFicheroBL0.Text);
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                btnGuardarFicheroBL0.Enabled = false;
                int iFtp;
                // The remote choice is stored in the same site and folder boxes used by the main
                // destination, so both buttons share one remote setting.
                Int32.TryParse(txtSitioFtp.Text, out iFtp);
                FrmBuscarFtp frm = new FrmBuscarFtp(
                    iFtp,
                    txtDirectorioFtp.Text,
                    string.Empty,
                    false,
                    FileConfig.TypeDataFile.None);
                frm.ShowDialog();
                Int32.TryParse(Convert.ToString(frm.IdFtp), out iFtp);
                if (iFtp > 0)
                {
                    txtSitioFtp.Text = Convert.ToString(iFtp);
                    txtDirectorioFtp.Text = frm.DirectorioFtp;
                    MostrarCarpetaFtpSeleccionada();
                }
                frm.Dispose();
                btnGuardarFicheroBL0.Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        //------------------------------------------------------------------------------
        private void txtPathFichero_TextChanged(object sender, EventArgs e)
        {
            // Path, site and folder edits mark the export as changed and also clear the validation
            // markers. The name box and the combos only set the flag.
            ModificadoVinculadoExportacion = true;
            vaciarErrores();
        }

        //------------------------------------------------------------------------------
        private void chkActivo_CheckedChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoExportacion = true;
        }

        //------------------------------------------------------------------------------
        private void txtSitioFtp_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoExportacion = true;
            vaciarErrores();
        }

        //------------------------------------------------------------------------------
        private void txtDirectorioFtp_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoExportacion = true;
            vaciarErrores();
        }

        //------------------------------------------------------------------------------
        private void txtNombreExportacion_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoExportacion = true;
        }

        //------------------------------------------------------------------------------
        private void cboCamposFicheroSalida_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoExportacion = true;

            // A null selection, which can happen while the combo is being bound, leaves the
            // panel's enabled state as it was.
            if (((ComboBox)sender).SelectedValue != null)
            {
                int iIdFichero;
                Int32.TryParse(Convert.ToString(((ComboBox)sender).SelectedValue), out iIdFichero);

                // The field panel can be edited only when the output-file choice is Configurable;
                // any other choice disables it.
                if (iIdFichero == (int)enuFicheroSalida.Configurable)
                    pnlCampos.Enabled = true;
                else
                    pnlCampos.Enabled = false;
            }
        }

        //------------------------------------------------------------------------------
        private void cboOpcionesExportacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoExportacion = true;
        }

        //------------------------------------------------------------------------------
        private void cboTipoLineaExportacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoExportacion = true;
        }

        //------------------------------------------------------------------------------
        private void btnAltaCampo_Click(object sender, EventArgs e)
        {
            try
            {
                // One handler serves every add-field button and picks the section by the button's
                // Name, so a renamed button matches no case and does nothing.
                switch (((Button)sender).Name)
                {
                    case "btnAltaCampoNombre":
                        // Each case enables the section's delete button, appends a field to that
                        // section's table, refreshes the grid, redraws the sample, sets the
                        // section's changed flag and selects the field cell of the new row.
                        btnBajaCampoNombre.Enabled = true;
                        AddCampoNoReemplazable(Venta.enuLugar.NombreFichero, dtCamposNombre);
                        grvNombre.RefreshData();
                        DibujaEjemploGrid(grvNombre);
                        ModificadoCamposNombre = true;
                        SeleccionaCeldaGrid(grvNombre, gcCampoNombre);
                        break;
                    
                    case "btnAltaCampoExtension":
                        btnBajaCampoExtension.Enabled = true;
                        AddCampoNoReemplazable(Venta.enuLugar.ExtensionFichero, dtCamposExtension);
                        grvExtension.RefreshData();
                        DibujaEjemploGrid(grvExtension);
                        ModificadoCamposExtension = true;
                        SeleccionaCeldaGrid(grvExtension, gcCampoExtension);
                        break;
                    
                    case "btnAltaCampoCabecera":
                        btnBajaCampoCabecera.Enabled = true;
                        AddCampoNoReemplazable(Venta.enuLugar.Cabecera, dtCamposCabecera);
                        grvCabecera.RefreshData();
                        DibujaEjemploGrid(grvCabecera);
                        ModificadoCamposCabecera = true;
                        SeleccionaCeldaGrid(grvCabecera, gcCampo);
                        break;
                    
                    case "btnAltaCampoLinea":
                        btnBajaCampoLinea.Enabled = true;
                        AddCampoNoReemplazable(Venta.enuLugar.Linea, dtCamposLinea);
                        grvLinea.RefreshData();
                        // The line section redraws its sample through DibujaEjemplo with rtbLinea,
                        // and also redraws the file-name grid sample.
                        DibujaEjemplo(rtbLinea, grvLinea);
                        DibujaEjemploGrid(grvNombre);
                        ModificadoCamposLinea = true;
                        SeleccionaCeldaGrid(grvLinea, gcCampoLinea);
                        break;
                    
                    case "btnAltaCampoFormaPago":
                        btnBajaCampoFormaPago.Enabled = true;
                        AddCampoNoReemplazable(Venta.enuLugar.FormaPago, dtCamposFormaPago);
                        grvFormaPago.RefreshData();
                        DibujaEjemploGrid(grvFormaPago);
                        ModificadoCamposFormaPago = true;
                        SeleccionaCeldaGrid(grvFormaPago, gcCampoFormaPago);
                        break;

                    case "btnAltaCampoFinDia":
                        btnBajaCampoFinDia.Enabled = true;
                        AddCampoNoReemplazable(Venta.enuLugar.FinDia, dtCamposFinDia);
                        grvFinDia.RefreshData();
                        DibujaEjemploGrid(grvFinDia);
                        ModificadoCamposFinDia = true;
                        SeleccionaCeldaGrid(grvFinDia, gcCampoFinDia);
                        break;

                    // This case uses the end-of-day article table, which InicializarVariables
                    // loads only outside CS_1000 mode; the traceability case below uses the table
                    // loaded in CS_1000 mode.
                    case "btnAltaCampoFinDiaArticulo":
                        btnBajaCampoFinDiaArticulo.Enabled = true;
                        AddCampoNoReemplazable(Venta.enuLugar.FinDiaArticulo, dtCamposFinDiaArticulo);
                        grvFinDiaArticulo.RefreshData();
                        DibujaEjemploGrid(grvFinDiaArticulo);
                        ModificadoCamposFinDiaArticulo = true;
                        SeleccionaCeldaGrid(grvFinDiaArticulo, gcCampoFinDiaArticulo);
                        break;
                    case "btnAltaCampoTrazabilidad":
                        btnBajaCampoTrazabilidad.Enabled = true;
                        AddCampoNoReemplazable(Venta.enuLugar.Trazabilidad, dtCamposTrazabilidad);
                        grvTrazabilidad.RefreshData();
                        DibujaEjemploGrid(grvTrazabilidad);
                        ModificadoCamposTrazabilidad = true;
                        SeleccionaCeldaGrid(grvTrazabilidad, gcCampoTrazabilidad);
                        break;
                }
            }
            catch (AbrirConexionException thrown)
            {
                // Connection failures are rethrown; any other exception from the helpers is not
                // caught here and also propagates.
                throw thrown;
            }
        }
    }
}
