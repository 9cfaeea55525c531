/*
 * Lets the user configure how a product data file is imported. For a plain-text file it filters
 * the transformation grid to one target field and fills that field's combo of allowed transformed
 * values. For an XML file it loads one sample record into dtCampos, with one row per child
 * element, and lets the user map character sub-ranges of an element (child rows linked by
 * CampoInicialPadre) to target fields. ActualizaIntervaloLinea works out the parent's offset,
 * length and value; CambiaPosicionInicial, CambiaLongitud and RedimensionaCampoHijo then move or
 * resize a child range and re-cut its ValorXML from that value. Other helpers find the selected
 * FTP site and show the chosen FTP file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using CommonClasses;
using GeneralIntegration;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DORROREL
{
    public partial class FrmImport : FrmBase
    {
        /// <summary>
        /// Método que carga los datos que se pasan en el combobox
        /// </summary>
        /// <param name="campo">Nombre del campo</param>
        private void CargarComboTransformados(string campo, DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricTransformado)
        {
            // Each option is built as a Clave/Texto pair. Only the Texto column reaches the combo,
            // as "<key> -> <translated name>", so the key is the leading part of every item shown.
            DataTable dtDatosEnCombo = new DataTable();
            dtDatosEnCombo.Columns.Add("Clave");
            dtDatosEnCombo.Columns.Add("Texto");

            // The prefix test runs before the exact-name tests, so any field whose name starts
            // with "Texto" gets the text-marker options. The exact names below are matched
            // case-sensitively. An empty campo matches no branch and just clears the combo. campo
            // must not be null, because StartsWith is called on it.
            if (campo.StartsWith("Texto"))
            {
                DataRow drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.CHAR_CAMBIO_LINEA.ToString();
                drDato["Texto"] = FuncionesComunes.CHAR_CAMBIO_LINEA + " -> " + AccesoMensajes.ObtenerTraduccion("NuevaLinea");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.CHAR_NO_CENTRAR.ToString();
                drDato["Texto"] = FuncionesComunes.CHAR_NO_CENTRAR + " -> " + AccesoMensajes.ObtenerTraduccion("NoCentrar");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.CHAR_CONCATENAR.ToString();
                drDato["Texto"] = FuncionesComunes.CHAR_CONCATENAR + " -> " + AccesoMensajes.ObtenerTraduccion("Concatenar");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.CHAR_INICIO_ALERGENOS.ToString();
                drDato["Texto"] = FuncionesComunes.CHAR_INICIO_ALERGENOS + " -> " + AccesoMensajes.ObtenerTraduccion("InicioFontAlergenos");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.CHAR_FIN_ALERGENOS.ToString();
                drDato["Texto"] = FuncionesComunes.CHAR_FIN_ALERGENOS + " -> " + AccesoMensajes.ObtenerTraduccion("FinFontAlergenos");
                dtDatosEnCombo.Rows.Add(drDato);

                // TextoLibre gets the five markers above plus a sixth, NoImportar. Other "Texto…"
                // fields get only the five.
                if (campo.Equals("TextoLibre"))    // Solo para el campo TextoLibre
                {
                    drDato = dtDatosEnCombo.NewRow();
                    drDato["Clave"] = FuncionesComunes.CHAR_NO_IMPORTAR.ToString();
                    drDato["Texto"] = FuncionesComunes.CHAR_NO_IMPORTAR + " -> " + AccesoMensajes.ObtenerTraduccion("NoImportar");
                    dtDatosEnCombo.Rows.Add(drDato);
                }

                // Items are cleared before refilling, so switching fields never leaves the
                // previous field's options behind. Sorted is false so the items keep the order in
                // which they were added here.
                ricTransformado.Items.Clear();
                foreach (DataRow item in dtDatosEnCombo.Rows)
                {
                    ricTransformado.Items.Add(item["Texto"]);
                }
                ricTransformado.Sorted = false;
            }
            else if (campo.Equals("Operacion"))
            {
                // The three operation codes come from FuncionesComunes constants and are listed in
                // the order alta, modificación, baja.
                DataRow drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.OPERACION_ALTA;
                drDato["Texto"] = FuncionesComunes.OPERACION_ALTA + " -> " + AccesoMensajes.ObtenerTraduccion("Operacion_AltaArticulo");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.OPERACION_MODIFICACION;
                drDato["Texto"] = FuncionesComunes.OPERACION_MODIFICACION + " -> " + AccesoMensajes.ObtenerTraduccion("Operacion_ModificacionArticulo");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.OPERACION_BAJA;
                drDato["Texto"] = FuncionesComunes.OPERACION_BAJA + " -> " + AccesoMensajes.ObtenerTraduccion("Operacion_BajaArticulo");
                dtDatosEnCombo.Rows.Add(drDato);

                ricTransformado.Items.Clear();
                foreach (DataRow item in dtDatosEnCombo.Rows)
                {
                    ricTransformado.Items.Add(item["Texto"]);
                }
                ricTransformado.Sorted = false;
            }
            else if (campo.Equals("ModificaPV"))
            {
                DataRow drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.MODIFICAPV_NO;
                drDato["Texto"] = FuncionesComunes.MODIFICAPV_NO + " -> " + AccesoMensajes.ObtenerTraduccion("ModificaPV_No");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.MODIFICAPV_SI;
                drDato["Texto"] = FuncionesComunes.MODIFICAPV_SI + " -> " + AccesoMensajes.ObtenerTraduccion("ModificaPV_Si");
                dtDatosEnCombo.Rows.Add(drDato);

                ricTransformado.Items.Clear();
                foreach (DataRow item in dtDatosEnCombo.Rows)
                {
                    ricTransformado.Items.Add(item["Texto"]);
                }
                ricTransformado.Sorted = false;
            }
            else if (campo.Equals("UploadFlag"))
            {
                DataRow drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.UPLOADFLAG_SI;
                drDato["Texto"] = FuncionesComunes.UPLOADFLAG_SI + " -> " + AccesoMensajes.ObtenerTraduccion("UploadFlag_Si");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.UPLOADFLAG_NO;
                drDato["Texto"] = FuncionesComunes.UPLOADFLAG_NO + " -> " + AccesoMensajes.ObtenerTraduccion("UploadFlag_No");
                dtDatosEnCombo.Rows.Add(drDato);

                ricTransformado.Items.Clear();
                foreach (DataRow item in dtDatosEnCombo.Rows)
                {
                    ricTransformado.Items.Add(item["Texto"]);
                }
                ricTransformado.Sorted = false;
            }
            else if (campo.Equals("TeclaDirecta"))
            {
                DataRow drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TECLADIRECTA_MANTENER;
                drDato["Texto"] = FuncionesComunes.TECLADIRECTA_MANTENER + " -> " + AccesoMensajes.ObtenerTraduccion("TeclaDirecta_Mantener");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TECLADIRECTA_BORRAR;
                drDato["Texto"] = FuncionesComunes.TECLADIRECTA_BORRAR + " -> " + AccesoMensajes.ObtenerTraduccion("TeclaDirecta_Borrar");
                dtDatosEnCombo.Rows.Add(drDato);

                ricTransformado.Items.Clear();
                foreach (DataRow item in dtDatosEnCombo.Rows)
                {
                    ricTransformado.Items.Add(item["Texto"]);
                }
                ricTransformado.Sorted = false;
            }
            else if (campo.Equals("IdTipo"))
            {
                // IdTipo offers nine article types, each a FuncionesComunes constant paired with
                // its translated name, in the fixed order below.
                DataRow drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPO_PESADO;
                drDato["Texto"] = FuncionesComunes.TIPO_PESADO + " -> " + AccesoMensajes.ObtenerTraduccion("Tipo_Pesado");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPO_UNITARIO;
                drDato["Texto"] = FuncionesComunes.TIPO_UNITARIO + " -> " + AccesoMensajes.ObtenerTraduccion("Tipo_Unitario");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPO_PESOFIJO;
                drDato["Texto"] = FuncionesComunes.TIPO_PESOFIJO + " -> " + AccesoMensajes.ObtenerTraduccion("Tipo_PesoFijo");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPO_DEVOLUCION;
                drDato["Texto"] = FuncionesComunes.TIPO_DEVOLUCION + " -> " + AccesoMensajes.ObtenerTraduccion("Tipo_Devolucion");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPO_TARAPORCENTUAL;
                drDato["Texto"] = FuncionesComunes.TIPO_TARAPORCENTUAL + " -> " + AccesoMensajes.ObtenerTraduccion("Tipo_TaraPorcentual");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPO_CUENTAPIEZAS;
                drDato["Texto"] = FuncionesComunes.TIPO_CUENTAPIEZAS + " -> " + AccesoMensajes.ObtenerTraduccion("Tipo_Cuentapiezas");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPO_PESOFIJOUNITARIO;
                drDato["Texto"] = FuncionesComunes.TIPO_PESOFIJOUNITARIO + " -> " + AccesoMensajes.ObtenerTraduccion("Tipo_PesoFijoUnitario");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPO_MULTIPICADOUNITARIO;
                drDato["Texto"] = FuncionesComunes.TIPO_MULTIPICADOUNITARIO + " -> " + AccesoMensajes.ObtenerTraduccion("Tipo_MultiplicadoUnitario");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPO_PACK;
                drDato["Texto"] = FuncionesComunes.TIPO_PACK + " -> " + AccesoMensajes.ObtenerTraduccion("Tipo_Pack");
                dtDatosEnCombo.Rows.Add(drDato);

                ricTransformado.Items.Clear();
                foreach (DataRow item in dtDatosEnCombo.Rows)
                {
                    ricTransformado.Items.Add(item["Texto"]);
                }
                ricTransformado.Sorted = false;
            }
            else if (campo.Equals("TipoOferta"))
            {
                DataRow drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPOOFERTA_PESOPRECIO;
                drDato["Texto"] = FuncionesComunes.TIPOOFERTA_PESOPRECIO + " -> " + AccesoMensajes.ObtenerTraduccion("TipoOferta_PesoPrecio");
                dtDatosEnCombo.Rows.Add(drDato);

                drDato = dtDatosEnCombo.NewRow();
                drDato["Clave"] = FuncionesComunes.TIPOOFERTA_CANTIDADGRATIS;
                drDato["Texto"] = FuncionesComunes.TIPOOFERTA_CANTIDADGRATIS + " -> " + AccesoMensajes.ObtenerTraduccion("TipoOferta_CantidadGratis");
                dtDatosEnCombo.Rows.Add(drDato);

                ricTransformado.Items.Clear();
                foreach (DataRow item in dtDatosEnCombo.Rows)
                {
                    ricTransformado.Items.Add(item["Texto"]);
                }
                ricTransformado.Sorted = false;
            }
            else
            {
                // A field with no known transformation list gets an empty combo.
                ricTransformado.Items.Clear();
            }
        }

        /// <summary>
        /// Filtra el Grid de Transformaciones con los datos del campo pasado por parámetro
        /// </summary>
        /// <param name="campo">Nombre del campo</param>
        private void FiltrarTransformacionesCampo(string campo)
        {
            string traduccionCampo = string.Empty;
            string nombreTipoFichero = "dat_articulo";  // Por defecto
            // These file types are mapped only when CommonClasses.Globales.CS_1000 is false. Otherwise every
            // type except the associated-elements type keeps the article prefix.
            if (!CommonClasses.Globales.CS_1000)
            {
                // Cada 'TypeDataFile' que no es para ARTICULO y que se esté traduciendo en la aplicación debería tener su grid en pantalla de transformaciones y aquí el tipo de fichero que tiene su equivalencia.
                if (cboTipoFichero.SelectedValue.ToString() == FileConfig.TypeDataFile.INGREDIENTS.ToString())
                    nombreTipoFichero = "dat_ingrediente";
                else if (cboTipoFichero.SelectedValue.ToString() == FileConfig.TypeDataFile.NUTRITIONALS.ToString())
                    nombreTipoFichero = "dat_nutricional_inter";
                else if (cboTipoFichero.SelectedValue.ToString() == FileConfig.TypeDataFile.TEMPORARYOFFERS.ToString())
                    nombreTipoFichero = "dat_ofertas_temporales";
                else if (cboTipoFichero.SelectedValue.ToString() == FileConfig.TypeDataFile.EXTRA_INFORMATION.ToString()) 
                    nombreTipoFichero = "dat_infor_extra";
                else if (cboTipoFichero.SelectedValue.ToString() == FileConfig.TypeDataFile.PROVIDER_INFORMATION.ToString()) 
                    nombreTipoFichero = "dat_infor_forn";
                else if (cboTipoFichero.SelectedValue.ToString() == FileConfig.TypeDataFile.CONSERVA_INFORMATION.ToString())
                    nombreTipoFichero = "dat_infor_conserva";
                else if (cboTipoFichero.SelectedValue.ToString() == FileConfig.TypeDataFile.VENDORS.ToString())
                    nombreTipoFichero = "dat_vendedor";
            }

            // The associated-elements type is checked after the block above and outside it, so it
            // gets its prefix whatever the CommonClasses.Globales.CS_1000 setting is.
            if (cboTipoFichero.SelectedValue.ToString() == FileConfig.TypeDataFile.TRACEABILITY.ToString())
                nombreTipoFichero = "dat_elem_asociado";

            if (campo != string.Empty)
            {
                // Example: campo "Operacion" with the ingredients file type gives the key
                // "dat_ingrediente_Operacion". With an empty campo the label text stays empty.
                traduccionCampo = AccesoMensajes.ObtenerTraduccion(nombreTipoFichero + "_" + campo);
            }

            // The format is decided from the file name alone. The lower-cased extension only has
            // to contain "xml", so both "art.XML" and "art.xml" count as XML.
            bool esFicheroXML = false;
            if (System.IO.Path.GetExtension(txtFichero.Text).ToLower().Contains("xml"))
                esFicheroXML = true;

            if (esFicheroXML)
            {
                lblCampoTransformacionXml.Text = traduccionCampo;
                // The filter string is built from campo, e.g. [IdCampo] = 'Operacion'. RefreshData
                // must run before HabilitaBotonesTransformaciones, because that method reads
                // RowCount from the filtered view.
                grvDatosTransformacionXml.ActiveFilterString = "[IdCampo] = '" + campo + "'";
                grvDatosTransformacionXml.RefreshData();

                // The buttons and the combo are updated for the same grid (XML or plain) whose
                // filter was just set.
                HabilitaBotonesTransformaciones(campo, esFicheroXML);

                CargarComboTransformados(campo, ritValorTransformadoComboXml);
            }
            else
            {
                lblCampoTransformacion.Text = traduccionCampo;
                grvDatosTransformacion.ActiveFilterString = "[IdCampo] = '" + campo + "'";
                grvDatosTransformacion.RefreshData();

                HabilitaBotonesTransformaciones(campo, esFicheroXML);

                CargarComboTransformados(campo, ritValorTransformadoCombo);
            }
        }

        /// <summary>
        /// Habilita o no los botones de alta o baja de transformaciones
        /// </summary>
        /// <param name="campo">Valor del campo seleccionado actualmente</param>
        private void HabilitaBotonesTransformaciones(string campo, bool esFicheroXML)
        {
            // The add button needs a selected field. The remove button needs at least one row
            // visible after the current filter, so an empty filtered grid disables removal.
            if (esFicheroXML)
            {
                if (string.IsNullOrEmpty(campo))
                    btnAltaCampoTransformacionXml.Enabled = false;
                else
                    btnAltaCampoTransformacionXml.Enabled = true;

                // RowCount counts the rows the view shows under its active filter, not every row
                // in the data source.
                if (grvDatosTransformacionXml.RowCount > 0)
                    btnBajaCampoTransformacionXml.Enabled = true;
                else
                    btnBajaCampoTransformacionXml.Enabled = false;
            }
            else
            {
                if (string.IsNullOrEmpty(campo))
                    btnAltaCampoTransformacion.Enabled = false;
                else
                    btnAltaCampoTransformacion.Enabled = true;

                if (grvDatosTransformacion.RowCount > 0)
                    btnBajaCampoTransformacion.Enabled = true;
                else
                    btnBajaCampoTransformacion.Enabled = false;
            }
        }

        /// <summary>
        /// ActualizaIntervaloLinea: Se calcula el intervalo de la linea en la que se encuentra el campo XML recibido (Sólo se usa cuando el formato de fichero es XML)
        /// </summary>
        /// <param name="dr">datarow que contendrá el campo XML</param>
        /// <param name="dt">Datatable que contiene toda la información de los campos XML</param>
        internal void ActualizaIntervaloLinea(DataRow dr, DataTable dt)
        {
            // Values that cannot be parsed leave the position or length at 0 instead of failing.
            int posicionInicialCampoHijo = 0;
            int.TryParse(Convert.ToString(dr["PosicionInicial"]), out posicionInicialCampoHijo);
            int longitudCampoHijo = 0;
            int.TryParse(Convert.ToString(dr["Longitud"]), out longitudCampoHijo);
            string campoInicialPadre = Convert.ToString(dr["CampoInicialPadre"]);

            // The child range ends one past its last character. For example, start 2 and length 4
            // give the range 2..6.
            RangePosicionInicio = posicionInicialCampoHijo;
            RangePosicionFin = posicionInicialCampoHijo + longitudCampoHijo;

            int posInicialCampoPadre = 0;
            int longitudPadre = 0;
            // The parent's character offset inside the record line is rebuilt by walking the rows
            // in table order. Each top-level field before the parent adds its length plus one
            // separator character.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                // Child rows (non-empty CampoInicialPadre) are skipped, so only top-level elements
                // take part in the offset sum.
                if (string.IsNullOrEmpty(Convert.ToString(row["CampoInicialPadre"])))
                {
                    if (Convert.ToString(row["CampoInicial"]) == campoInicialPadre)
                    {
                        // On reaching the parent, its length and value are kept in
                        // numLetrasCampoPadre and valorCampoPadre. MaximaPosicionInicial,
                        // MaximaPosicionFinal and RedimensionaCampoHijo use them later.
                        int.TryParse(Convert.ToString(row["Longitud"]), out longitudPadre);
                        numLetrasCampoPadre = longitudPadre;
                        valorCampoPadre = Convert.ToString(row["ValorXML"]);
                        break;
                    }
                    else
                    {
                        int.TryParse(Convert.ToString(row["Longitud"]), out longitudPadre);
                        // Example: top-level rows A (length 5) and B (length 3) before parent C
                        // give C the offset 5+1+3+1 = 10.
                        posInicialCampoPadre = posInicialCampoPadre + longitudPadre + 1;
                    }
                }
            }
            // If no parent row matches, the offset is the sum over every top-level row.
            // numLetrasCampoPadre and valorCampoPadre then keep whatever values they held before
            // this call. With offset 10 and parent length 10, the parent range is 10..20.
            RangePosicionInicioPadre = posInicialCampoPadre;
            RangePosicionFinPadre = posInicialCampoPadre + numLetrasCampoPadre;
        }

        /// <summary>
        /// This is the highest start at which the current child length still fits inside the
        /// parent. With parent length 10 and range 2..6 it gives 10 - 4 = 6.
        /// </summary>
        private decimal MaximaPosicionInicial()
        {
            return Convert.ToDecimal(numLetrasCampoPadre - (rangePosicionFin - rangePosicionInicio));
        }

        /// <summary>
        /// This is the longest child that fits from the current start. With parent length 10 and
        /// start 2 it gives 8.
        /// </summary>
        private decimal MaximaPosicionFinal()
        {
            return Convert.ToDecimal(numLetrasCampoPadre - rangePosicionInicio);
        }

        /// <summary>
        /// Moves the child range and keeps its length. The range is written back to the row and its
        /// value is re-cut.
        /// </summary>
        private void CambiaPosicionInicial(DataRow dr, int nuevaPosicionInicial)
        {
            ModificadoPosicionCamposImportacion = true;
            // The length is measured before the start changes. With range 2..6 and a new start of
            // 5, the length 4 is kept and the end becomes 9.
            int longitudInicial = rangePosicionFin - rangePosicionInicio;
            RangePosicionInicio = nuevaPosicionInicial;
            RangePosicionFin = rangePosicionInicio + longitudInicial;
            RedimensionaCampoHijo(dr);
        }

        /// <summary>
        /// Keeps the start and moves the end, so a start of 2 and a new length of 3 give the range
        /// 2..5. This also marks the positions as modified.
        /// </summary>
        private void CambiaLongitud(DataRow dr, int nuevaLongitud)
        {
            ModificadoPosicionCamposImportacion = true;
            RangePosicionFin = rangePosicionInicio + nuevaLongitud;
            RedimensionaCampoHijo(dr);
        }

        /// <summary>
        /// Uses the current range and valorCampoPadre, so ActualizaIntervaloLinea must have run for
        /// this row's parent first. A null row is ignored.
        /// </summary>
        private void RedimensionaCampoHijo(DataRow dr)
        {
            if (dr != null)
            {
                int longitud = rangePosicionFin - rangePosicionInicio;
                dr["PosicionInicial"] = rangePosicionInicio;
                // PosicionInicialReal is always given the same value as PosicionInicial here.
                dr["PosicionInicialReal"] = rangePosicionInicio;
                dr["Longitud"] = longitud;
                int posInicial = rangePosicionInicio;
                int longitudInicial = longitud;
                // The shown value is the parent's text cut to the child range, padded as
                // RecortaPadreALongitudHijo does.
                dr["ValorXML"] = RecortaPadreALongitudHijo(valorCampoPadre, posInicial, longitudInicial);
            }
        }

        /// <summary>
        /// Returns the part of the parent value at posInicio, left-padded with posInicio spaces so
        /// it lines up in the same column as in the parent. Example: "ABCDEFGHIJ", start 3, length
        /// 4 gives "   DEFG".
        /// </summary>
        private string RecortaPadreALongitudHijo(string valorCampoPadre, int posInicio, int longitud)
        {
            string strRecortado = string.Empty;
            if (!string.IsNullOrEmpty(valorCampoPadre))
            {
                // A range running past the end is cut at the end of the text. Start 8 and length 5
                // on a 10-character value become length 2, which gives eight spaces followed by
                // "IJ".
                if ((posInicio + longitud) > valorCampoPadre.Length)
                {
                    longitud = valorCampoPadre.Length - posInicio;
                }
                // A start at or past the end leaves a length of zero or less, so the result is an
                // empty string. A null or empty parent value also gives an empty string.
                if (longitud > 0)
                {
                    string StrEspacio = string.Empty;
                    if (posInicio > 0)
                    {
                        StrEspacio = new string(' ', posInicio);
                    }
                    strRecortado = StrEspacio + valorCampoPadre.Substring(posInicio, longitud);
                }
            }
            return strRecortado;
        }

        /// <summary>
        /// ObtenerFtpSeleccionado: Devuelve el primer Ftp en la lista de Ftp's que coincida con el Codigo de FTP seleccionado.
        /// </summary>
        private CommonClasses.Ftp ObtenerFtpSeleccionado()
        {
            // Returns null when the site code in txtSitioFtp is empty, not a number, zero or
            // negative, or matches no stored FTP site.
            int idFtp = 0;
            CommonClasses.Ftp ftpSeleccionado = null;

            int.TryParse(txtSitioFtp.Text, out idFtp);
            if (idFtp > 0)
            {
                // dsm is created on first use from oConexionImport and reused on later calls.
                if (dsm == null)
                    dsm = new DataDesignManager(this.oConexionImport);

                // The site list is loaded again on every call and filtered by IdFtp. Only the
                // first match is used.
                DataRow[] arrDR = dsm.CargarSitiosFtp().Select("IdFtp = " + idFtp);
                if (arrDR.Length > 0)
                {
                    ftpSeleccionado = new CommonClasses.Ftp();
                    // The Ftp object is built from the matching row. The second argument passed
                    // here is false.
                    ftpSeleccionado.IniciarSitioFtp(arrDR[0], false);
                }
            }
            return ftpSeleccionado;
        }

        /// <summary>
        /// EliminarFicheroDescargado: Elimina el fichero descargado en el momento de seleccionar un fichero del FTP
        /// </summary>
        /// <param name="fileName">Nombre del fichero a eliminar</param>
        private void EliminarFicheroDescargado(string fileName)
        {
            // A file that is already gone is left alone, so calling this twice does no harm.
            FileInfo fichero = new FileInfo(fileName);
            if (fichero.Exists)
            {
                fichero.Delete();
            }
        }

        /// <summary>
        /// MostrarFicheroFtpSeleccionado: Muestra los datos del fichero FTP seleccionado.
        /// </summary>
        private void MostrarFicheroFtpSeleccionado()
        {
            // txtFtp is left unchanged when no valid FTP site is selected.
            CommonClasses.Ftp ftpSeleccionado = ObtenerFtpSeleccionado();

            if (ftpSeleccionado != null)
            {
                string strDirectorio = string.Empty;
                // An empty directory adds no extra slash.
                if (!string.IsNullOrEmpty(txtDirectorioFtp.Text))
                    strDirectorio = "/" + txtDirectorioFtp.Text;
                
                // Example: site "3" named "Central", directory "in" and file "art.xml" give "3 -
                // Central/in/art.xml". Without a directory this becomes "3 - Central/art.xml".
                txtFtp.Text = txtSitioFtp.Text + " - " + ftpSeleccionado.NombreFtp + strDirectorio + "/" + txtFicheroFtp.Text;
            }
        }

        /// <summary>
        /// Carga el fichero de configuraciones en el XMLDocument
        /// </summary>
        /// <param name="forzarCargar">Indica si forzar la carga obviando las condiciones de carga establecidas</param>
        /// <param name="nivel">Nivel en el que se ubica la información de configuración del fichero</param>
        /// <returns>Booleano que devuelve si se ha cargado correctamente el fichero</returns>
        /// <remarks>
        /// Condiciones de carga de fichero:
        /// Si no hay nada cargado y la ruta del fichero de configuración no está vacía o se fuerza la carga
        /// Si hay algo cargado y se fuerza la carga</remarks>
        private bool CargarFicheroXml(bool forzarCargar, int nivel)
        {
            // carga is the return value and starts as true. correcto only records whether the file
            // was found.
            bool carga = true, correcto = true;
            string rutaXml = txtFichero.Text;
            XmlDocument documentoXml = new XmlDocument();
            // With no resolver, the document does not resolve external resources such as DTDs
            // while it loads.
            documentoXml.XmlResolver = null;

            // A full reload from disk happens when it is forced, or when no sample record is
            // stored yet and a path is given. Otherwise the stored record in rtbFileImportacion is
            // parsed again.
            if (forzarCargar || 
                (string.IsNullOrEmpty(rtbFileImportacion.Text) && !string.IsNullOrEmpty(rutaXml)))
            {
                // A missing file shows a message and makes the method return false. It never
                // throws.
                if (File.Exists(rutaXml))
                {
                    documentoXml.Load(rutaXml);
                }
                else
                {
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroNoEncontrado"));
                    correcto = false;
                }

                if (correcto)
                {
                    string txtLinea = string.Empty;
                    // nivel is the depth of the element whose children are the record fields. A
                    // nivel outside 1..5 skips all loading, leaves carga true and shows no
                    // message.
                    if (nivel >= 1 && nivel <= 5)
                    {
                        // At nivel 1 the children of the root element become the fields.
                        if (nivel == 1)
                            carga = CargarElementosTabla(documentoXml.DocumentElement, out txtLinea);
                        else if (documentoXml.DocumentElement.InnerXml.Contains("<") && documentoXml.DocumentElement.InnerXml.Contains(">"))
                        {
                            // For deeper levels only the first child element at each level is
                            // followed, down to the requested depth. Example:
                            // Articulos/Articulo/Codigo with nivel 2 uses the first Articulo and
                            // turns its children into rows. The child nodes are enumerated as
                            // XmlElement, so the first child at each level is expected to be an
                            // element.
                            foreach (XmlElement wNode1 in documentoXml.DocumentElement)
                            {
                                if (nivel == 2)
                                {
                                    carga = CargarElementosTabla(wNode1, out txtLinea);
                                    break;
                                }
                                else if (wNode1.InnerXml.Contains("<") && wNode1.InnerXml.Contains(">"))
                                {
                                    foreach (XmlElement wNode2 in wNode1)
                                    {
                                        if (nivel == 3)
                                        {
                                            carga = CargarElementosTabla(wNode2, out txtLinea);
                                            break;
                                        }
                                        else if (wNode2.InnerXml.Contains("<") && wNode2.InnerXml.Contains(">"))
                                        {
                                            foreach (XmlElement wNode3 in wNode2)
                                            {
                                                if (nivel == 4)
                                                {
                                                    carga = CargarElementosTabla(wNode3, out txtLinea);
                                                    break;
                                                }
                                                else if (wNode3.InnerXml.Contains("<") && wNode3.InnerXml.Contains(">"))
                                                {
                                                    foreach (XmlElement wNode4 in wNode3)
                                                    {
                                                        if (nivel == 5)
                                                        {
                                                            carga = CargarElementosTabla(wNode4, out txtLinea);
                                                            break;
                                                        }
                                                        // Every loop leaves after its first element. When
                                                        // the followed node has no child markup, carga
                                                        // becomes false and the loops end early.
                                                        break; //nivel 4 foreachexterno
                                                    }
                                                    break; //nivel 4 foreachexterno
                                                }
                                                //nodo formateado incorrectamente a nivel 4
                                                carga = false;
                                                break; //nivel 3 foreachinterno
                                            }
                                            break; //nivel 3 foreachexterno
                                        }
                                        //nodo formateado incorrectamente a nivel 3
                                        carga = false;
                                        break; //nivel 2 foreachinterno
                                    }
                                    break; //nivel 2 foreachexterno
                                }
                                //nodo formateado incorrectamente a nivel 2
                                carga = false;
                                // Reached when the first child of the root has no child elements
                                // even though a deeper level was asked for.
                                break; //nivel 1 foreach
                            }
                        }
                        else
                            carga = false;

                        // The grid is rebound to dtCampos only when the record was read. Otherwise
                        // the invalid-level message is shown and the table is left as
                        // CargarElementosTabla left it.
                        if (carga)
                        {
                            grdDatosXml.DataSource = this.dtCampos;
                            
                            grvDatosXml.RefreshData();
                            
                            ModificadoCamposImportacion = true;

                            // The sample record's XML is kept in the text box. Later calls that
                            // are not forced parse it from there instead of reading the file
                            // again.
                            rtbFileImportacion.Text = txtLinea;
                            rtbFileImportacion.Refresh();
                        }
                        else
                            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("NivelNoValido"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    carga = false;
            }
            else
            {
                // Re-parses the stored record and refreshes the values of the existing rows
                // without rebuilding the table. Row mappings and child ranges stay as they are.
                string label = rtbFileImportacion.Text;
                if (string.IsNullOrEmpty(label))
                    return false;
                documentoXml.Load(new StringReader(label));
                foreach (XmlElement wNode1 in documentoXml.DocumentElement)
                {
                    // Values are matched by element name. Child rows have an empty CampoInicial,
                    // so only top-level rows get a value here. Duplicate rows with the same name
                    // all get the same text.
                    DataRow[] campos = dtCampos.Select("CampoInicial = '" + wNode1.Name + "'");
                    if (campos.Length > 0)
                    {
                        for (int i = 0; i < campos.Length; i++)
                        {
                            campos[i]["ValorXML"] = wNode1.InnerText;
                        }
                    }
                }

                // Every child row is then re-cut from its parent's refreshed value.
                for (int i = 0; i < dtCampos.Rows.Count; i++)
                {
                    DataRow row = dtCampos.Rows[i];
                    if (!string.IsNullOrEmpty(Convert.ToString(row["CampoInicialPadre"])))
                    {
                        // ActualizaIntervaloLinea sets the range and valorCampoPadre that
                        // RedimensionaCampoHijo reads, so the two calls must stay in this order
                        // for each row.
                        ActualizaIntervaloLinea(row, dtCampos);

                        RedimensionaCampoHijo(row);
                    }
                }
            }
            return carga;
        }

        /// <summary>
        /// Carga los elementos del XmlDocument a la tabla XML
        /// </summary>
        /// <param name="linea">XmlDocument a cargar al DataSource del GridView</param>
        private bool CargarElementosTabla(XmlDocument linea, out string texto)
        {
            // Rebuilds dtCampos from the child elements of the given node and keeps the existing
            // field mappings. Unlike the XmlElement overload, it does not write
            // PosicionInicialReal.
            bool correcto = true;
            texto = string.Empty;
            if (linea.InnerXml.Contains("<") && linea.InnerXml.Contains(">"))
            {
                texto = linea.OuterXml;

                //Creamos una tabla temporal para guardar los datos del Grid y volcarlos de nuevo en el XML
                DataTable tablaTemporal = dtCampos.Clone();

                //Guardamos los datos en la tabla temporal
                foreach (DataRow row in dtCampos.Rows)
                {
                    // Solo guardamos las que tengan el IdCampo informado porque cuando recargamos el fichero XML volcaremos estos datos en dtCampos.
                    if (!string.IsNullOrEmpty(Convert.ToString(row["IdCampo"])))    
                    {
                        // Only rows with an IdCampo survive in the snapshot. Unmapped rows and
                        // unmapped child ranges are dropped on reload.
                        DataRow newRow = tablaTemporal.NewRow();
                        newRow.ItemArray = row.ItemArray;
                        tablaTemporal.Rows.Add(newRow);
                    }
                }

                // Clearing dtCampos before rebuilding keeps the grid from showing old and new rows
                // together. The snapshot above is the only copy of the mappings at this point.
                dtCampos.Clear();  // Es necesario limpiar la tabla para poder recargarla con los datos del fichero XML.

                // For top-level rows, PosicionInicial is the element's index (0, 1, 2…), not a
                // character offset. Longitud is the length of its text, so
                // <Codigo>123</Codigo><Nombre>Pan</Nombre> gives (0, 3) and (1, 3).
                int posicionActual = 0;
                foreach (XmlElement wNode1 in linea)
                {
                    DataRow drDato = dtCampos.NewRow();
                    drDato["CampoInicial"] = wNode1.Name;
                    drDato["ValorXML"] = wNode1.InnerText;
                    drDato["CampoInicialPadre"] = string.Empty;
                    drDato["PosicionInicial"] = posicionActual;
                    drDato["Longitud"] = wNode1.InnerText.Length;
                    // The mapping is restored from the first saved row with the same element name.
                    // An element whose name was never mapped gets a row with no IdCampo.
                    DataRow[] campos = tablaTemporal.Select("CampoInicial = '" + wNode1.Name + "'");
                    if (campos.Length > 0)
                    {
                        drDato["IdCampo"] = campos[0]["IdCampo"];
                        drDato["IdTipo"] = campos[0]["IdTipo"];
                        drDato["IdGrupoArticulo"] = campos[0]["IdGrupoArticulo"];
                        drDato["CampoTraducido"] = campos[0]["CampoTraducido"];
                        drDato["TipoTraducido"] = campos[0]["TipoTraducido"];
                        drDato["GrupoTraducido"] = campos[0]["GrupoTraducido"];
                    }
                    dtCampos.Rows.Add(drDato);

                    // Every saved sub-range of this element is added again right after its parent
                    // row. This is the order that ActualizaIntervaloLinea relies on when it walks
                    // the table.
                    DataRow[] camposHijos = tablaTemporal.Select("CampoInicialPadre = '" + wNode1.Name + "'");
                    if (camposHijos.Length > 0)
                    {
                        for (int i = 0; i < camposHijos.Length; i++)
                        {
                            DataRow drDatoHijo = dtCampos.NewRow();
                            drDatoHijo["CampoInicial"] = string.Empty;
                            int posInicial = 0;
                            int longitud = 0;
                            int.TryParse(Convert.ToString(camposHijos[i]["PosicionInicial"]), out posInicial);
                            int.TryParse(Convert.ToString(camposHijos[i]["Longitud"]), out longitud);
                            // The child's value is re-cut from the new element text with the saved
                            // start and length. A range that no longer fits is shortened or
                            // becomes empty.
                            drDatoHijo["ValorXML"] = RecortaPadreALongitudHijo(wNode1.InnerText, posInicial, longitud);
                            drDatoHijo["PosicionInicial"] = posInicial;
                            drDatoHijo["Longitud"] = longitud;
                            drDatoHijo["CampoInicialPadre"] = wNode1.Name;
                            drDatoHijo["IdCampo"] = camposHijos[i]["IdCampo"];
                            drDatoHijo["IdTipo"] = camposHijos[i]["IdTipo"];
                            drDatoHijo["IdGrupoArticulo"] = camposHijos[i]["IdGrupoArticulo"];
                            drDatoHijo["CampoTraducido"] = camposHijos[i]["CampoTraducido"];
                            drDatoHijo["TipoTraducido"] = camposHijos[i]["TipoTraducido"];
                            drDatoHijo["GrupoTraducido"] = camposHijos[i]["GrupoTraducido"];
                            dtCampos.Rows.Add(drDatoHijo);
                        }
                    }
                    // The index only advances per element, so child rows do not shift the
                    // positions of the top-level rows.
                    posicionActual++;
                }
            }
            else
                correcto = false;

            return correcto;
        }

        /// <summary>
        /// Carga los elementos del XmlElement en el XmlDocument
        /// </summary>
        /// <param name="linea"></param>
        private bool CargarElementosTabla(XmlElement linea, out string texto)
        {
            // Same rebuild as the XmlDocument overload. It also sets PosicionInicialReal: 0 for
            // top-level rows and the saved start for child rows. Returns false, and leaves
            // dtCampos untouched, when the node has no child markup.
            bool correcto = true;
            texto = string.Empty;
            if (linea.InnerXml.Contains("<") && linea.InnerXml.Contains(">"))
            {
                texto = linea.OuterXml;

                //Creamos una tabla temporal para guardar los datos del Grid y volcarlos de nuevo en el XML
                DataTable tablaTemporal = dtCampos.Clone();

                //Guardamos los datos en la tabla temporal
                foreach (DataRow row in dtCampos.Rows)
                {
                    // Solo guardamos las que tengan el IdCampo informado porque cuando recargamos el fichero XML volcaremos estos datos en dtCampos.
                    if (!string.IsNullOrEmpty(Convert.ToString(row["IdCampo"])))    
                    {
                        DataRow newRow = tablaTemporal.NewRow();
                        newRow.ItemArray = row.ItemArray;
                        tablaTemporal.Rows.Add(newRow);
                    }
                }

                dtCampos.Clear();  // Es necesario limpiar la tabla para poder recargarla con los datos del fichero XML.

                int posicionActual = 0;
                foreach (XmlElement wNode1 in linea)
                {
                    DataRow drDato = dtCampos.NewRow();
                    drDato["CampoInicial"] = wNode1.Name;
                    drDato["ValorXML"] = wNode1.InnerText;
                    drDato["CampoInicialPadre"] = string.Empty;
                    drDato["PosicionInicial"] = posicionActual;
                    // PosicionInicialReal is 0 for every top-level row, whatever its index.
                    drDato["PosicionInicialReal"] = 0;
                    drDato["Longitud"] = wNode1.InnerText.Length;
                    // The first saved row with this element name supplies the field, type, group
                    // and translated texts.
                    DataRow[] campos = tablaTemporal.Select("CampoInicial = '" + wNode1.Name + "'");
                    if (campos.Length > 0)
                    {
                        drDato["IdCampo"] = campos[0]["IdCampo"];
                        drDato["IdTipo"] = campos[0]["IdTipo"];
                        drDato["IdGrupoArticulo"] = campos[0]["IdGrupoArticulo"];
                        drDato["CampoTraducido"] = campos[0]["CampoTraducido"];
                        drDato["TipoTraducido"] = campos[0]["TipoTraducido"];
                        drDato["GrupoTraducido"] = campos[0]["GrupoTraducido"];
                    }
                    dtCampos.Rows.Add(drDato);

                    // Saved child ranges of this element are rebuilt in the order Select returns
                    // them, each placed after its parent row.
                    DataRow[] camposHijos = tablaTemporal.Select("CampoInicialPadre = '" + wNode1.Name + "'");
                    if (camposHijos.Length > 0)
                    {
                        for (int i = 0; i < camposHijos.Length; i++)
                        {
                            DataRow drDatoHijo = dtCampos.NewRow();
                            drDatoHijo["CampoInicial"] = string.Empty;
                            int posInicial = 0;
                            int longitud = 0;
                            int.TryParse(Convert.ToString(camposHijos[i]["PosicionInicial"]), out posInicial);
                            int.TryParse(Convert.ToString(camposHijos[i]["Longitud"]), out longitud);
                            drDatoHijo["ValorXML"] = RecortaPadreALongitudHijo(wNode1.InnerText, posInicial, longitud);
                            drDatoHijo["PosicionInicial"] = posInicial;
                            // A rebuilt child row gets the same value in PosicionInicial and
                            // PosicionInicialReal, which matches what RedimensionaCampoHijo
                            // writes.
                            drDatoHijo["PosicionInicialReal"] = posInicial;
                            drDatoHijo["Longitud"] = longitud;
                            drDatoHijo["CampoInicialPadre"] = wNode1.Name;
                            drDatoHijo["IdCampo"] = camposHijos[i]["IdCampo"];
                            drDatoHijo["IdTipo"] = camposHijos[i]["IdTipo"];
                            drDatoHijo["IdGrupoArticulo"] = camposHijos[i]["IdGrupoArticulo"];
                            drDatoHijo["CampoTraducido"] = camposHijos[i]["CampoTraducido"];
                            drDatoHijo["TipoTraducido"] = camposHijos[i]["TipoTraducido"];
                            drDatoHijo["GrupoTraducido"] = camposHijos[i]["GrupoTraducido"];
                            dtCampos.Rows.Add(drDatoHijo);
                        }
                    }
                    posicionActual++;
                }
            }
            else
                correcto = false;

            // texto holds the record's OuterXml only when correcto is true. Otherwise it stays an
            // empty string.
            return correcto;
        }
    }
}
