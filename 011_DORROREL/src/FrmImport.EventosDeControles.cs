namespace DORROREL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using CommonClasses;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Grid;
    using GeneralIntegration;
    using UpgradeDB;

    /// <summary>
    /// Permite seleccionar un archivo y guardarlo en la carpeta establecida en la aplicación
    /// </summary>
    public partial class FrmImport : DORROREL.FrmBase
    {
        /// <summary>
        /// Mediante este método recargamos el fichero
        /// </summary>
        /// <param name="sender"> Objeto que invoca el método </param>
        /// <param name="e"> Argumento del evento que ha generado esta acción</param>
        private void cboTipoFichero_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cargando)
            {
                ModificadoVinculadoImportacion = true;
                if (((ComboBox)sender).SelectedValue != null)
                {
                    string tipoFichero = ((ComboBox)sender).SelectedValue.ToString();
                    tipoFicheroSeleccionado = tipoFichero;

                    InicializaDatosTipoFichero(tipoFichero);

                    LimpiaCamposImportacion();

                    string tipoOperacion = cboTipoOperacion.SelectedValue.ToString();

                    DataDesignManager dsm = new DataDesignManager(oConexionImport);
                    dtNombreCampo = dsm.CargarCamposImportacion(ricName, tipoOperacion, tipoFichero);
                    dsm.AsociarCamposImportacion(dtNombreCampo, ricNameXml);

                    MostrarImagenensThumbnail(txtCarpetaImagen.Text);
                }
            }
        }

        private void btnTab_Click(object sender, EventArgs e)
        {
            if (txtSeparator.Text.Equals("\t"))
            {
                txtSeparator.Text = string.Empty;
            }
            else
            {
                txtSeparator.Text = "\t";
            }
        }

        /// <summary>
        /// Cuando el texto cambia se indica que se ha modificado el texto
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">Evento pasado</param>
        private void txtFicheroRegular_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        private void btnGuardarFichero_Click(object sender, EventArgs e)
        {
            txtCarpetaProcesado.Text = CargarPathFichero(txtCarpetaProcesado.Text);
        }

        private void chkDefectoProcesado_CheckedChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
            CargarFicheroProcesado();
        }

        private void txtCarpetaProcesado_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        private void txtFicheroProcesado_TextChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        private void chkSeccionMasCodigo_CheckedChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;

            if (!string.IsNullOrEmpty(txtFichero.Text))
            {
                //Identificar si es un adaptador de Excel, XML o puro de texto
                bool adaptadorXml = false;
                if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
                {
                    adaptadorXml = true;
                }

                //Mostrar la informacion del Excel en el Editable Control
                if (adaptadorXml)
                {
                    SeleccionaCampoFoco(grvDatosXml, true);
                }
                else
                {
                    SeleccionaCampoFoco(grvDatos, true);
                }
            }
        }

        private void FrmImport_Shown(object sender, EventArgs e)
        {
            if (culturaBalanza.TextInfo.IsRightToLeft)
            {
                lblCodePage.Visible = false;
                txtCodePageFichero.Visible = false;
                btnRecargar.Visible = false;
            }

            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                //Se sitúa en la parte de código y el trata la información para sacar los campos
                SeleccionaCampoFoco(grvDatosXml, false);

                grvDatosXml.Focus();

                if (grvDatosXml.RowCount > 0)
                {
                    SeleccionaCeldaGrid(grvDatosXml, gcNameXml, 0);
                }
            }

            if (Convert.ToString(cboTipoFichero.SelectedValue).Equals(FileConfig.TypeDataFile.IMAGES.ToString()))
            {
                CargaImagenesOrdenadas(txtCarpetaImagen.Text, lvwImagenes);
            }

            if (CommonClasses.Globales.CS_1000)
            {
                chkFtp.Visible = false;
            }
        }

        /// <summary>
        /// Modificacion de la forma de cargar los datos en el grid.
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">Evento pasado</param>
        private void grvDatos_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.Equals("IdGrupoArticulo") && (e.Column.ColumnEdit == ricListaGrupos))
            {
                //Mostrar el caption de la columna del grupo en vez de su valor numérico
                string[] gruposSeleccionados = Convert.ToString(e.Value).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string gruposaMostrar = string.Empty;
                foreach (string grpSel in gruposSeleccionados)
                {
                    string numGrp = grpSel.Trim();
                    if (int.TryParse(numGrp, out _))
                    {
                        //Buscamos el grupo en el datatable
                        DataRow[] grupo = dtGruposNumeros.Select("IdGrupo = " + numGrp);
                        if (grupo.Length > 0)
                        {
                            if (!string.IsNullOrEmpty(gruposaMostrar))
                            {
                                gruposaMostrar += ", ";
                            }

                            gruposaMostrar += Convert.ToString(grupo[0]["GrupoTraducido"]);
                        }
                    }
                }

                e.DisplayText = gruposaMostrar;
            }
        }

        private void txtCodePageFichero_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Cancelar los caracteres distintos a 0-9 y Backspace
            if (char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void btnRecargar_Click(object sender, EventArgs e)
        {
            //Primero asegurar que el fichero existe
            if (File.Exists(txtFichero.Text))
            {
                int codePageFichero = int.MinValue;
                int.TryParse(txtCodePageFichero.Text, out codePageFichero);

                //Cargar el fichero
                int maxCampos = 0;
                if (txtSeparator.Text == string.Empty)
                {
                    maxCampos = FileField.CalculaMaximoCamposGuia(dtCampos);
                }

                rtbFileImportacion = FileField.CargarFicheroVariable(txtFichero.Text, container_AnchoMax, false, FileSeparator.RtbFile.Text, maxCampos, seLineaInicial.Value, culturaBalanza, codePageFichero);
            }
            else
            {
                MessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroNoExiste"), AccesoMensajes.ObtenerTraduccion("AdaptandoFichero"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAltaCampoTransformacion_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_AddTransformacion"));
        }

        private void btnBajaCampoTransformacion_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_EliminarTransformacion"));
        }

        /// <summary>
        /// Se sitúa en la grid de editables y añade un campo en la tabla de transformación de campos y coloca el foco en ese campo
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">Evento pasado</param>
        private void btnAltaCampoTransformacion_Click(object sender, EventArgs e)
        {
            try
            {
                //Identificar si es un adaptador de Excel, XML o puro de texto
                bool adaptadorXml = false;
                if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
                {
                    adaptadorXml = true;
                }

                //Obtener el fichero seleccionado para identificar el tipo de campo
                DataRow drFileValue = null;

                //Mostrar la informacion del Excel en el Editable Control
                if (adaptadorXml)
                {
                    btnBajaCampoTransformacionXml.Enabled = true;
                    drFileValue = grvDatosXml.GetDataRow(grvDatosXml.FocusedRowHandle);
                }
                else
                {
                    btnBajaCampoTransformacion.Enabled = true;
                    drFileValue = grvDatos.GetDataRow(grvDatos.FocusedRowHandle);
                }

                if (drFileValue != null)
                {
                    string idCampo = Convert.ToString(drFileValue["IdCampo"]);

                    if (!string.IsNullOrEmpty(idCampo))
                    {
                        //Se añade una fila en la tabla de transformación de campos
                        DataRow drNuevoFila = dtCamposTrans.NewRow();

                        //Rellenar los dos campos del datatable campos transformacion
                        drNuevoFila["IdCampo"] = idCampo;
                        drNuevoFila["ValorOriginal"] = string.Empty;
                        drNuevoFila["ValorTransformado"] = string.Empty;

                        //Añadimos la fila al datatable
                        dtCamposTrans.Rows.Add(drNuevoFila);

                        //Indicamos que se ha modificado mediante el alta
                        ModificadoCamposTransformacion = true;

                        //Se sitúa en la ultima fila
                        if (adaptadorXml)
                        {
                            grvDatosTransformacionXml.RefreshData();

                            //Desseleccionar todas las filas de la grid
                            for (int iTrans = 0; iTrans < grvDatosTransformacionXml.RowCount - 1; iTrans++)
                            {
                                grvDatosTransformacionXml.UnselectRow(iTrans);
                            }

                            //Establecer el cursor en la ultima fila
                            int idFila = grvDatosTransformacionXml.RowCount - 1;

                            grvDatosTransformacionXml.SelectRow(idFila);
                            grvDatosTransformacionXml.MakeRowVisible(idFila, true);
                            grvDatosTransformacionXml.FocusedRowHandle = idFila;

                            //Se sitúa en la primera columna permitida de editar (ValorOriginal)
                            grvDatosTransformacionXml.FocusedColumn = gcValorOriginalXml;

                            grvDatosTransformacionXml.Focus();
                        }
                        else
                        {
                            grvDatosTransformacion.RefreshData();

                            //Desseleccionar todas las filas de la grid
                            for (int iTrans = 0; iTrans < grvDatosTransformacion.RowCount - 1; iTrans++)
                            {
                                grvDatosTransformacion.UnselectRow(iTrans);
                            }

                            //Establecer el cursor en la ultima fila
                            int idFila = grvDatosTransformacion.RowCount - 1;

                            grvDatosTransformacion.SelectRow(idFila);
                            grvDatosTransformacion.MakeRowVisible(idFila, true);
                            grvDatosTransformacion.FocusedRowHandle = idFila;

                            //Se sitúa en la primera columna permitida de editar (ValorOriginal)
                            grvDatosTransformacion.FocusedColumn = gcValorOriginal;

                            grvDatosTransformacion.Focus();
                        }
                    }
                }
            }
            catch (AbrirConexionException acex)
            {
                throw acex;
            }
        }

        /// <summary>
        /// Borra las filas seleccionadas que tenemos en el grid en la tabla de transformación de campos
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">Evento pasado</param>
        private void btnBajaCampoTransformacion_Click(object sender, EventArgs e)
        {
            //Identificar si es un adaptador de Excel, XML o puro de texto
            bool adaptadorXml = false;
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                adaptadorXml = true;
            }

            bool deleteAllow = false;

            int[] arrayFilasSelects = null;

            if (adaptadorXml)
            {
                //Verificamos que se está editando fila en grvDatosTransformacionXml

                if (grdDatosTransformacionXml.FocusedView.Name.Equals(grvDatosTransformacionXml.Name))
                {
                    deleteAllow = true;
                    arrayFilasSelects = grvDatosTransformacionXml.GetSelectedRows();
                }
            }
            else
            {
                //Verificamos que se está editando fila en grvDatosTransformacion
                if (grdDatosTransformacion.FocusedView.Name.Equals(grvDatosTransformacion.Name))
                {
                    deleteAllow = true;
                    arrayFilasSelects = grvDatosTransformacion.GetSelectedRows();
                }
            }

            //Se compueba que se ha seleccionado algún registro y se confirma la opción de quitar
            if (deleteAllow && arrayFilasSelects.Length > 0 &&
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("BorrarCamposSeleccionados"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Array.Sort(arrayFilasSelects);
                int[] filasSelects = new int[arrayFilasSelects.Length];

                //Tenemos que borrar las filas del final hacia el principio para no tener problemas de fila
                int j = 0;
                for (int i = arrayFilasSelects.Length - 1; i >= 0; i--)
                {
                    filasSelects[j] = arrayFilasSelects[i];
                    j++;
                }

                //Borramos cada una de las filas del datatable
                foreach (int filSel in filasSelects)
                {
                    if (adaptadorXml)
                    {
                        DataRow drCampoTrans = grvDatosTransformacionXml.GetDataRow(filSel);
                        grvDatosTransformacionXml.UnselectRow(filSel);
                        dtCamposTrans.Rows.Remove(drCampoTrans);
                    }
                    else
                    {
                        DataRow drCampoTrans = grvDatosTransformacion.GetDataRow(filSel);
                        grvDatosTransformacion.UnselectRow(filSel);
                        dtCamposTrans.Rows.Remove(drCampoTrans);
                    }
                }

                dtCamposTrans.AcceptChanges();

                //Actualizamos la grid
                if (adaptadorXml)
                {
                    grvDatosTransformacionXml.RefreshData();
                }
                else
                {
                    grvDatosTransformacion.RefreshData();
                }

                ModificadoCamposTransformacion = true;

                if (adaptadorXml)
                {
                    if (grvDatosTransformacion.RowCount == 0)
                    {
                        btnBajaCampoTransformacion.Enabled = false;
                    }
                }
                else
                {
                    if (grvDatosTransformacionXml.RowCount == 0)
                    {
                        btnBajaCampoTransformacionXml.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Valida el valor transformado introducido en la grid
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">Evento pasado</param>
        private void ritValorTransformado_EditValueChanging(object sender, ChangingEventArgs e)
        {
            object valorCombo = Convert.ToString(e.NewValue);

            //Comprobaciones para caracteres destinados a la tabulación
            if (Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_CAMBIO_LINEA.ToString())
                || Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_NO_CENTRAR.ToString())
                || Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_CONCATENAR.ToString())
                || Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_INICIO_ALERGENOS.ToString())
                || Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_FIN_ALERGENOS.ToString())
                || Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_NO_IMPORTAR.ToString()))
            {
                if (Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_CAMBIO_LINEA.ToString()))
                {
                    e.NewValue = GeneralIntegration.FuncionesComunes.CHAR_CAMBIO_LINEA.ToString();
                }
                else if (Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_NO_CENTRAR.ToString()))
                {
                    e.NewValue = GeneralIntegration.FuncionesComunes.CHAR_NO_CENTRAR.ToString();
                }
                else if (Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_CONCATENAR.ToString()))
                {
                    e.NewValue = GeneralIntegration.FuncionesComunes.CHAR_CONCATENAR.ToString();
                }
                else if (Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_INICIO_ALERGENOS.ToString()))
                {
                    e.NewValue = GeneralIntegration.FuncionesComunes.CHAR_INICIO_ALERGENOS.ToString();
                }
                else if (Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_FIN_ALERGENOS.ToString()))
                {
                    e.NewValue = GeneralIntegration.FuncionesComunes.CHAR_FIN_ALERGENOS.ToString();
                }
                else if (Convert.ToString(e.NewValue).Contains(GeneralIntegration.FuncionesComunes.CHAR_NO_IMPORTAR.ToString()))
                {
                    e.NewValue = GeneralIntegration.FuncionesComunes.CHAR_NO_IMPORTAR.ToString();
                }
            }
            else
            {
                //Comprobar que es un string única y exclusivamente el valor traducido
                int charDelimiter = e.NewValue.ToString().IndexOf("->");
                if (charDelimiter > 0)
                {
                    valorCombo = Convert.ToString(e.NewValue).Substring(0, charDelimiter).Trim();
                }
                else
                {
                    valorCombo = e.NewValue;
                }

                //Se le asigna el dato recortado
                e.NewValue = valorCombo;
            }

            //Identificar si es un adaptador de Excel, XML o puro de texto
            bool adaptadorXml = false;
            if (Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
            {
                adaptadorXml = true;
            }

            //Obtener el fichero seleccionado para identificar el tipo de campo
            DataRow drFileValue = null;

            //Mostrar la informacion del Excel en el Editable Control
            if (adaptadorXml)
            {
                drFileValue = grvDatosXml.GetDataRow(grvDatosXml.FocusedRowHandle);
            }
            else
            {
                drFileValue = grvDatos.GetDataRow(grvDatos.FocusedRowHandle);
            }

            //Definir un objeto con valor
            if (drFileValue != null)
            {
                //Chequear el contenido del campo antes de aceptarlo en sí mismo
                FileConfig fichero = new FileConfig();
                GeneralIntegration.Article articulo = new Article();

                //Lista de errores
                List<FileError> listaErrores = new List<FileError>();
                List<FileWarning> listaWarnings = new List<FileWarning>();

                //Posición del campo (en este caso no se usa)
                int iPos = 0;

                //Campo donde se almacena el nuevo valor
                object objPost;

                //Montamos el registro para pasarlo al método de chequeo de datos
                FileConfig.Field campo = new FileConfig.Field();
                campo.name = drFileValue["IdCampo"].ToString();
                campo.type = drFileValue["IdTipo"].ToString();
                campo.value = valorCombo;

                bool bResult = fichero.ChequearValorCampo(articulo, campo, listaErrores, listaWarnings, iPos, out objPost, fichero.PATH_FILE);

                string mensaje = string.Empty;
                if (bResult)
                {
                    //Capturar los errores que se han generado y enseñarlos al usuario
                    for (int idError = 0; idError < listaErrores.Count; idError++)
                    {
                        FileError fileError = listaErrores[idError];
                        mensaje += "Error: " + AccesoMensajes.ObtenerTraduccion("dat_articulo_" + fileError.name) + " " + fileError.value + ". " + fileError.descriptionError;

                        if (adaptadorXml)
                        {
                            grvDatosTransformacionXml.SetColumnError(gcValorTransformadoXml, mensaje);
                        }
                        else
                        {
                            grvDatosTransformacion.SetColumnError(gcValorTransformado, mensaje);
                        }
                    }

                    e.Cancel = true;
                    e.NewValue = e.OldValue;
                }

                //Refrescamos los datos de la grid
                if (adaptadorXml)
                {
                    grvDatosTransformacionXml.RefreshData();
                }
                else
                {
                    grvDatosTransformacion.RefreshData();
                }
            }
        }

        /// <summary>
        /// Verificar el modificador de la tabla de transformación
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">Evento pasado</param>
        private void grvDatosTransformacion_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ModificadoCamposTransformacion = true;
        }

        /// <summary>
        /// Eliminar los mensajes de validación
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">Evento pasado</param>
        private void grvDatosTransformacion_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            ((GridView)sender).ClearColumnErrors();
        }

        /// <summary>
        /// Controlar los cambios de nivel
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">Evento pasado</param>
        private void seNivelNodo_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!cargando)
            {
                bool correcto = true;

                //Se asigna el nivel de importacion
                int nivel = Convert.ToInt32(e.NewValue);

                if (nivel > 0)
                {
                    //Validar que va de 1 hasta 5
                    if (nivel >= 1 && nivel <= 5)
                    {
                        correcto = CargarFicheroXml(true, nivel);
                    }
                    else
                    {
                        correcto = false;
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("NivelNoValido"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    correcto = false;
                }

                //Si algo ha fallado mantenemos el valor anterior
                if (!correcto)
                {
                    e.Cancel = true;
                }
            }
        }

        private void seNivelNodo_EditValueChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        private void btnAddBalanza_Click(object sender, EventArgs e)
        {
            if (CommonClasses.Globales.flgImagenesPorBalanza)
            {
                try
                {
                    this.btnDeleteBalanza.Enabled = true;

                    DataRow drNuevoFila = this.dtImagenesBalanza.NewRow();

                    //Rellenar los campos del datatable de imagenes por balanza
                    drNuevoFila["NombreBalanza"] = string.Empty;
                    drNuevoFila["DireccionLogica"] = string.Empty;
                    drNuevoFila["IdTienda"] = 0;
                    drNuevoFila["PathImagen"] = string.Empty;
                    drNuevoFila["TextoTipoImagen"] = AccesoMensajes.ObtenerTraduccion("dat_importacion_NombreImagen_CodigoArticulo");
                    drNuevoFila["TipoImagen"] = FileConfig.TypeImageImport.ARTICLE.ToString();

                    this.dtImagenesBalanza.Rows.Add(drNuevoFila);

                    this.ModificadoImagenes = true;

                    //Desseleccionar todas las filas de la grid
                    for (int iTrans = 0; iTrans < grvDatosImagen.RowCount - 1; iTrans++)
                    {
                        grvDatosImagen.UnselectRow(iTrans);
                    }

                    //Establecer el cursor en la ultima fila
                    int idFila = this.grvDatosImagen.RowCount - 1;

                    this.grvDatosImagen.SelectRow(idFila);
                    this.grvDatosImagen.MakeRowVisible(idFila, true);
                    this.grvDatosImagen.FocusedRowHandle = idFila;

                    //Se sitúa en la primera columna permitida de editar (Balanza)
                    this.grvDatosImagen.FocusedColumn = gcBalanza;

                    this.grvDatosImagen.Focus();
                }
                catch (AbrirConexionException acex)
                {
                    throw acex;
                }
            }
        }

        private void btnDeleteBalanza_Click(object sender, EventArgs e)
        {
            if (CommonClasses.Globales.flgImagenesPorBalanza)
            {
                int[] arrayFilasSelects = grvDatosImagen.GetSelectedRows();

                //Se compueba que se ha seleccionado algún registro y se confirma la opción de quitar
                if (arrayFilasSelects.Length > 0 &&
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("BorrarCamposSeleccionados"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Array.Sort(arrayFilasSelects);
                    int[] filasSelects = new int[arrayFilasSelects.Length];

                    //Tenemos que borrar las filas del final hacia el principio para no tener problemas de fila
                    int j = 0;
                    for (int i = arrayFilasSelects.Length - 1; i >= 0; i--)
                    {
                        filasSelects[j] = arrayFilasSelects[i];
                        j++;
                    }

                    //Borramos cada una de las filas del datatable
                    foreach (int filSel in filasSelects)
                    {
                        DataRow drCampoTrans = grvDatosImagen.GetDataRow(filSel);
                        grvDatosImagen.UnselectRow(filSel);
                        dtImagenesBalanza.Rows.Remove(drCampoTrans);
                    }

                    dtImagenesBalanza.AcceptChanges();

                    //Actualizamos la grid
                    grvDatosImagen.RefreshData();

                    this.ModificadoImagenes = true;

                    if (grvDatosImagen.RowCount == 0)
                    {
                        this.btnDeleteBalanza.Enabled = false;
                    }
                }
            }
        }

        private void grvDatosImagen_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (CommonClasses.Globales.flgImagenesPorBalanza)
            {
                this.ModificadoImagenes = true;

                GridView gvImagenes = (GridView)sender;
                DataRow drImagen = gvImagenes.GetDataRow(gvImagenes.FocusedRowHandle);

                if (gvImagenes.IsValidRowHandle(e.RowHandle))
                {
                    //Establecer siempre las columnas ocultas relativas al path lógico y el id de tienda
                    if ("NombreBalanza".Equals(e.Column.FieldName))
                    {
                        int idBalanza = 0;
                        int.TryParse(Convert.ToString(e.Value), out idBalanza);

                        if (idBalanza > 0)
                        {
                            string pathLogico = string.Empty;
                            string descBalanza = string.Empty;
                            int idTienda = 0;

                            DataRow[] drwBalanza = this.dtBalanzasMaestro.Select("IdBalanza = " + idBalanza);
                            if (drwBalanza.Length > 0)
                            {
                                descBalanza = Convert.ToString(drwBalanza[0]["Nombre"]);
                                pathLogico = Convert.ToString(drwBalanza[0]["DireccionLogica"]);
                                int.TryParse(Convert.ToString(drwBalanza[0]["IdTienda"]), out idTienda);
                            }

                            drImagen["NombreBalanza"] = descBalanza;
                            drImagen["DireccionLogica"] = pathLogico;
                            drImagen["IdTienda"] = idTienda;

                            gvImagenes.RefreshData();
                        }
                    }

                    if ("TextoTipoImagen".Equals(e.Column.FieldName))
                    {
                        string texto = Convert.ToString(e.Value);

                        DataRow[] drTipoImagen = dtTipoImagen.Select("TextoTipoImagen = '" + texto.Replace("'", "''") + "'");
                        if (drTipoImagen.Length > 0)
                        {
                            drImagen["TextoTipoImagen"] = texto;
                            string tipoImagen = Convert.ToString(drTipoImagen[0]["IdTipoImagen"]);
                            drImagen["TipoImagen"] = tipoImagen;

                            gvImagenes.RefreshData();
                        }
                    }
                    else if ("Path".Equals(e.Column.FieldName))
                    {
                        drImagen["PathImagen"] = Convert.ToString(e.Value);

                        gvImagenes.RefreshData();
                    }
                }
            }
        }

        private void riPathImagen_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (CommonClasses.Globales.flgImagenesPorBalanza)
            {
                DataRow drImagen = grvDatosImagen.GetDataRow(grvDatosImagen.FocusedRowHandle);

                if (drImagen != null)
                {
                    MRUEdit edit = sender as MRUEdit;

                    // check is the browse button
                    if (edit.Properties.Buttons.IndexOf(e.Button) != edit.Properties.ActionButtonIndex)
                    {
                        string pathFichero = Convert.ToString(drImagen["PathImagen"]);

                        string strPath = CargarPathFichero(pathFichero);

                        edit.EditValue = strPath;

                        // add the 'Text' property of the current MRUEdit to the dropdown list
                        edit.Properties.Items.Add(edit.Text);
                    }
                }
            }
        }

        private void btnCargarCarpeta_Click(object sender, EventArgs e)
        {
            this.txtFichero.Text = this.CargarPathFichero(this.txtCarpetaImagen.Text);
        }

        private void btnCargarCarpeta_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("SeleccionarCarpeta"));
        }

        private void cboTipoImagen_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModificadoVinculadoImportacion = true;
        }

        private string CargarTiposCampo(string campo, DataRow drFila, RepositoryItemComboBox riType, string valorTipoCargado)
        {
            string tipoCampo = string.Empty;

            if (dsm == null)
            {
                dsm = new DataDesignManager(oConexionImport);
            }

            tipoCampo = ObtenerIdTipoGrupoGeneral(campo);

            if (tipoCampo != valorTipoCargado)
            {
                //Cargar los tipos de importación
                dsm.CargarTiposImportacion(ref dtTiposCampo);

                drwsTipoCampo = dsm.ObtenerTiposImportacion(riType, tipoCampo, dtTiposCampo);
            }

            return tipoCampo;
        }

        private void CargarGruposCampo(string campo, DataRow drFila, DevExpress.XtraGrid.Columns.GridColumn gcGroup, DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit ricListaGrupos, DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricLenghtCode)
        {
            if (!CommonClasses.Globales.CS_1000)
            {
                bool activarGrid = false;

                if (campo.Equals("IdGrupoArticulo") || campo.Equals("PrecioConIVA") || campo.Equals("TeclaDirecta") || campo.Equals("Operacion"))
                {
                    string tipoCampo = this.ObtenerIdTipoGrupoGeneral(campo);

                    if (campo.Equals("IdGrupoArticulo"))
                    {
                        gcGroup.Caption = AccesoMensajes.ObtenerTraduccion("CamposArticulo");
                        gcGroup.ColumnEdit = ricGroup;
                        gcGroup.OptionsColumn.AllowEdit = true;
                        gcGroup.AppearanceHeader.ForeColor = Color.Black;
                        activarGrid = true;
                    }
                    else if (campo.Equals("PrecioConIVA") || campo.Equals("TeclaDirecta") || campo.Equals("Operacion"))
                    {
                        gcGroup.Caption = AccesoMensajes.ObtenerTraduccion("dat_importacion_campo_IdGrupoArticulo");
                        gcGroup.ColumnEdit = ricListaGrupos;
                        gcGroup.OptionsColumn.AllowEdit = true;
                        gcGroup.AppearanceHeader.ForeColor = Color.Black;
                        activarGrid = true;
                    }
                }
                else if (campo.Equals("IdArticulo"))
                {
                    gcGroup.Caption = AccesoMensajes.ObtenerTraduccion("LenFija");

                    if (this.chkSeccionMasCodigo.Checked && !string.IsNullOrEmpty(this.txtSeparator.Text))
                    {
                        if (campo.Equals("IdArticulo"))
                        {
                            gcGroup.ColumnEdit = ricLenghtCode;
                            gcGroup.OptionsColumn.AllowEdit = true;
                            gcGroup.AppearanceHeader.ForeColor = Color.Black;
                            activarGrid = true;
                        }
                    }
                }

                if (!activarGrid)
                {
                    gcGroup.ColumnEdit = null;
                    gcGroup.OptionsColumn.AllowEdit = false;
                    gcGroup.AppearanceHeader.ForeColor = Color.Gray;
                }
            }
            else
            {
                gcGroup.Visible = false;
            }
        }

    }
}
