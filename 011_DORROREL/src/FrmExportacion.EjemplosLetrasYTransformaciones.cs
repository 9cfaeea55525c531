/*
 * Fills the export setup screen's editors and previews from database rows and from the field
 * grids. Format combo boxes are filled from dat_exportacion_tipo_campo for one field group, each
 * field grid is turned into a coloured preview line in a RichTextBox, and each section grid lists
 * the substitution letters its layout may use. Letters come from Venta.ObtenerLetraCampo in both
 * the letter grids and the previews, so the two always show the same letter for a field. The sales
 * and traceability letter loaders share grdDatos and two opposite flags, so whichever ran last
 * decides which set that grid shows. Other helpers map a grid view name to its length or value
 * column, resolve the typed FTP site id through dsm, and add, filter and remove rows of the shared
 * dtCamposTrans table, setting ModificadoCamposTransformacion whenever it changes.
 */
using System;
using System.Xml.Schema;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using DevExpress.XtraGrid.Views.Grid;
using CommonClasses;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Resizer;
using System.Collections.Generic;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using System.Timers;
using DevExpress.XtraGrid;
using GeneralIntegration;

namespace DORROREL
{
    public partial class FrmExportacion : FrmBase
    {
        /// <summary>
        /// Returns the formats of one field group and fills riFormato with their display names.
        /// When grupoTipo is non-empty, the query result replaces dtAux instead of being loaded
        /// into it, so the caller has to keep the returned table; the passed-in table is only
        /// cleared, never refilled.
        /// </summary>
        private DataTable CargarFormatos(RepositoryItemComboBox riFormato, string grupoTipo, DataTable dtAux)
        {
            // Se prepara el dataTable auxiliar.
            if (dtAux == null)
            {
                dtAux = new DataTable();
            }
            else
            {
                // Clearing the reused table means an empty grupoTipo returns an empty table and
                // leaves the combo box with no items, rather than the previous group's formats.
                dtAux.Clear();
            }

            StringBuilder queryBuilder = new StringBuilder();

            if (!String.IsNullOrEmpty(grupoTipo))
            {
                // Single quotes in grupoTipo are doubled so that a value containing a quote stays
                // inside the SQL string literal.
                queryBuilder.Append("SELECT IdTipo, Formato, Nombre as NombreFormato FROM dat_exportacion_tipo_campo WHERE GrupoTipo = '" + grupoTipo.Replace("'", "''") + "';");

                // Only the first table of the result is used; its columns are IdTipo, Formato and
                // NombreFormato, the last being the Nombre column under an alias.
                dtAux = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(GeneralIntegration.AccesoDatosGenerico.Connection, queryBuilder.ToString()).Tables[0];

                foreach (DataRow row in dtAux.Rows)
                {
                    int idTipo = Convert.ToInt32(row["IdTipo"].ToString());
                    string nombreFormato = Convert.ToString(row["NombreFormato"]);
                    // The raw name is overwritten in place with the text GetNombreFormatoMostrar
                    // gives for this group and type, so both the combo box and the returned table
                    // carry the display name rather than the stored Nombre.
                    row["NombreFormato"] = GetNombreFormatoMostrar(nombreFormato, grupoTipo, idTipo);
                }
            }
            // Primero limpiamos elementos anteriores.
            riFormato.Items.Clear();

            // Creamos los elementos en el combobox.
            foreach (DataRow row in dtAux.Rows)
            {
                // Only the display name goes into the combo box; IdTipo and Formato stay in the
                // returned table, so a chosen item has to be matched back to its row by
                // NombreFormato.
                riFormato.Items.Add(row["NombreFormato"]);
            }
            // With sorting on, item positions no longer follow the table's row order, so a combo
            // box index cannot be used as a row index into dtAux.
            riFormato.Sorted = true;
            // Tag records the group the current items belong to, including an empty or null group
            // when no query was run.
            riFormato.Tag = grupoTipo;
            return dtAux;
        }

        /// <summary>
        /// Redraws only the preview of the grid view whose Name matches; a name with no case here
        /// leaves every preview unchanged. The file name and extension grids share one preview, so
        /// a change in either redraws both halves.
        /// </summary>
        private void DibujaEjemploGrid(GridView grvCampo)
        {
            switch (grvCampo.Name)
            {
                case "grvNombre":
                case "grvExtension":
                    // The box is emptied first because DibujaEjemplo appends at the caret through
                    // SelectedText instead of replacing the text.
                    rtbFichero.Text = string.Empty;
                    // grvNombre and grvExtension are passed explicitly instead of grvCampo, so the
                    // name part always comes before the dot whichever of the two grids changed.
                    DibujaEjemplo(rtbFichero, grvNombre, grvExtension);
                    break;
                case "grvCabecera":
                    rtbCabecera.Text = string.Empty;
                    DibujaEjemplo(rtbCabecera, grvCampo);
                    break;
                case "grvLinea":
                    rtbLinea.Text = string.Empty;
                    DibujaEjemplo(rtbLinea, grvCampo);
                    break;
                case "grvFormaPago":
                    rtbFormaPago.Text = string.Empty;
                    DibujaEjemplo(rtbFormaPago, grvCampo);
                    break;
                case "grvFinDia":
                    rtbFinDia.Text = string.Empty;
                    DibujaEjemplo(rtbFinDia,grvCampo);
                    break;
                case "grvFinDiaArticulo":
                    rtbFinDiaArticulo.Text = string.Empty;
                    DibujaEjemplo(rtbFinDiaArticulo, grvCampo);
                    break;
                case "grvFinDiaArticuloVenta":
                    rtbFinDiaArticuloVenta.Text = string.Empty;
                    DibujaEjemplo(rtbFinDiaArticuloVenta, grvCampo);
                    break;
                case "grvTrazabilidad":
                    rtbTrazabilidad.Text = string.Empty;
                    DibujaEjemplo(rtbTrazabilidad, grvCampo);
                    break;
            }
        }

        /// <summary>
        /// Este método dibuja en el rtb de ejemplo el grid pasado por parámetro.
        /// </summary>
        /// <param name="rtbEjemplo">RichText que se mostrará donde se dibuje este ejemplo</param>
        /// <param name="grv">GridView de donde se extraerán los datos</param>
        private void DibujaEjemplo(RichTextBox rtbEjemplo, GridView grv)
        {
            // Each row appends one coloured segment: a fixed text row, marked by IdCampo
            // "NoReemplazable", shows its Valor in goldenrod, and any other row shows its field
            // letter repeated Longitud times in green. For a field whose letter is N with Longitud
            // 4, the row adds "NNNN".
            DataRow drDatos;
            string cadenaDibujar = string.Empty;
            // Rows are read in view order, so sorting or filtering the grid changes the preview;
            // handles for which GetDataRow gives null are skipped.
            for (int i = 0; i < grv.RowCount; i++)
            {
                drDatos = grv.GetDataRow(i);
                if (drDatos != null)
                {
                    if ("NoReemplazable".Equals(Convert.ToString(drDatos["IdCampo"])))
                    {
                        // SelectionColor set before SelectedText colours only the text inserted
                        // next, which is how every segment keeps its own colour.
                        rtbEjemplo.SelectionColor = Color.Goldenrod;
                        cadenaDibujar = Convert.ToString(drDatos["Valor"]);
                    }
                    else
                    {
                        rtbEjemplo.SelectionColor = Color.ForestGreen;
                        // A Longitud of 0 adds nothing for this field, while a negative length
                        // makes the String constructor throw.
                        int longitud = Convert.ToInt32(drDatos["Longitud"]);
                        cadenaDibujar = new String(Venta.ObtenerLetraCampo(Convert.ToString(drDatos["IdCampo"])), longitud);
                    }
                    rtbEjemplo.SelectedText = cadenaDibujar;
                }
            }
        }

        /// <summary>
        /// Este método dibuja en el rtb de ejemplo los dos grids pasados por parámetro.
        /// </summary>
        /// <param name="rtbEjemplo">RichText que se mostrará donde se dibuje este ejemplo</param>
        /// <param name="grv">GridView de donde se extraerán los datos</param>
        /// <param name="grv2">GridView de donde se extraerán los datos</param>
        private void DibujaEjemplo(RichTextBox rtbEjemplo, GridView grv, GridView grv2)
        {
            // The name grid is drawn, then a dot, then the extension grid, all appended; the
            // caller has to empty the box beforehand, as DibujaEjemploGrid does.
            DibujaEjemplo(rtbEjemplo, grv);

            // The dot is written in black so it stands apart from the green letters and goldenrod
            // literal text of the two grids.
            rtbEjemplo.SelectionColor = Color.Black;
            rtbEjemplo.SelectedText = ".";

            DibujaEjemplo(rtbEjemplo, grv2);
        }

        /// <summary>
        /// Carga y traduce las letras sustitutivas del grid que el usuario decida.
        /// </summary>
        /// <param name="grdLetras">Grid que albergará las letras sustitutivas.</param>
        /// <param name="lugarLetra">
        /// Tipo LetraSustitutiva a implantar. Opciones posibles: Fichero, Cabecera, Linea, FormaPago.
        /// <see cref="LetraSustitutiva"/> 
        /// </param>
        private void CargarGridLetrasSustitutivas(DataGridView grdLetras, LetraSustitutiva lugarLetra)
        {
            try
            {
                // A fresh table is built on every call, so the grid never keeps letters from a
                // previously loaded section.
                DataTable dtLetrasSustitutivas = new DataTable();

                // ClaveTraduccion keeps the untranslated field key; it stays hidden, and only
                // IdLetra and Representacion are shown.
                dtLetrasSustitutivas.Columns.Add("ClaveTraduccion",typeof(string));
                dtLetrasSustitutivas.Columns.Add("IdLetra", typeof(string));
                dtLetrasSustitutivas.Columns.Add("Representacion", typeof(string));

                // Estas columnas serán comunes para todas las letras sustitutivas a implantar.
                string txtNumeroVenta = "NumTicket";
                string txtFecha = "Fecha";

                switch (lugarLetra)
                {
                    case LetraSustitutiva.Fichero:
                        // The especificoNombreFichero suffix makes these keys differ from the
                        // plain NumTicket and Fecha keys, and the suffixed key is what reaches
                        // ObtenerLetraCampo and the translation lookup.
                        txtNumeroVenta = "NumTicket" + especificoNombreFichero;
                        txtFecha = "Fecha" + especificoNombreFichero;
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdVendedor"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IPBalanza"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteTotal" + especificoNombreFichero));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "NumeroConsecutivo"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Grupo"));
                        // When CommonClasses.Globales.CS_1000 is true these two letters are left out of the
                        // file-name list.
                        if (!CommonClasses.Globales.CS_1000)
                        {
                            dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ChecksumEAN13"));
                            dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteTotalAbsoluto"));
                        }
                        break;
                    case LetraSustitutiva.Cabecera:
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdVendedor"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Tipo"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "NumLineas"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteTotal"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "SignoTotal"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteTotalAbsoluto"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdCliente"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdSeccion"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "CodigoBarras"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "PorcDescuento"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteDescuento"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "DuracionTicket"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Grupo"));
                        break;
                    case LetraSustitutiva.Linea:
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdVendedor"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdArticulo"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Descripcion"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdLineaTicket"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Comportamiento"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ComportamientoDevolucion"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdSeccion"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Peso"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "PesoUnitarioEntreMil"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "PesoUnitarioEntreMilParaPesados"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "PesoUnitarioEntreMilParaUnitarios"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "PrecioArticulo"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Precio"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Importe"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Signo"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "PesoAbsoluto"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteAbsoluto"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "PorcentajeIVA"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdElemAsociado"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Texto2"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Descuento"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteDelDescuento"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "EANScannerArticulo"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdPack"));
                        // Ticket-level totals and codes are offered on the line layout as well, so
                        // these keys appear in both the Cabecera and Linea lists.
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "SignoTotal"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteTotalAbsoluto"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteTotal"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "CodigoBarras"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "PorcDescuento"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteDescuento"));
                        break;
                    case LetraSustitutiva.FormaPago:
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdVendedor"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdFormaPago"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteFormaPago"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdCliente"));
                        break;
                    case LetraSustitutiva.FinDia:
                        // End-of-day sections number by NumFinDeDia instead of NumTicket and use
                        // the date key with the especificoFinDia suffix; both are consumed by the
                        // common rows added after the switch.
                        txtNumeroVenta = "NumFinDeDia";
                        txtFecha = "Fecha" + especificoFinDia;
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Clientes"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteTotal" + especificoFinDia));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ClientesMayoristas"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteMayoristas"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ClientesNegativos"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteNegativos"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ProductosPesados"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImportePesados"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ProductosNoPesados"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteNoPesados"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ProductosDevueltos"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "ImporteDevueltos"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Borrado"));
                        break;
                    case LetraSustitutiva.FinDiaArticulo:
                        txtNumeroVenta = "NumFinDeDia";
                        txtFecha = "Fecha" + especificoFinDia;
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdArticulo"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Peso"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Importe"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "NumeroOperaciones"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdSeccion"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "EANScanner"));
                        break;
                    case LetraSustitutiva.FicheroTrazabilidad:
                        // This case adds its suffixed date row itself, because the common rows
                        // that would add txtFecha are skipped for the two traceability sections.
                        txtFecha = "Fecha" + especificoTrazabilidad;
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdClase"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "DireccionLogica"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, txtFecha));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdElemAsociado"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "NumeroConsecutivo"));
                        break;
                    case LetraSustitutiva.Trazabilidad:
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Operacion"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdElemAsociado"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdMultilote"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "NombreElemAsociado"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdClase"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Peso"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "Valor"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "DireccionLogica"));
                        dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "EstadoAnimal"));
                        break;
                }

                // Running after the switch, these common rows always follow the section's own rows
                // in the table; the visible order is later set by the sort applied in the loaders.
                if (lugarLetra != LetraSustitutiva.Trazabilidad && lugarLetra != LetraSustitutiva.FicheroTrazabilidad)
                {
                    // Añadimos esto siempre, excepto cuando se trate de campos de Trazabilidad.
                    dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, txtNumeroVenta));
                    dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, txtFecha));
                    dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdTienda"));
                    dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "NombreTienda"));
                    dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "IdBalanzaMaestra"));
                    dtLetrasSustitutivas.Rows.Add(NuevaLetraSustitutiva(dtLetrasSustitutivas, "DireccionLogica"));
                }
              
                // For an unnamed table ToString gives an empty name, so the grid binds straight to
                // the table.
                grdLetras.DataSource = dtLetrasSustitutivas;
                grdLetras.DataMember = dtLetrasSustitutivas.ToString();

                // Every generated column, ClaveTraduccion included, is hidden first; only IdLetra
                // and Representacion are shown again after their widths and styles are set.
                for (int i = 0; i < grdLetras.Columns.Count; i++)
                {
                    grdLetras.Columns[i].Visible = false;
                }
                grdLetras.Columns["IdLetra"].Width = 70;
                grdLetras.Columns["Representacion"].Width = 200;
                grdLetras.Columns["IdLetra"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Font currentFont = new Font("Arial", 10, FontStyle.Regular);
                grdLetras.Columns["Representacion"].DefaultCellStyle.Font = currentFont;
                grdLetras.Refresh();
                grdLetras.Columns["IdLetra"].Visible = true;
                grdLetras.Columns["Representacion"].Visible = true;
                // Header texts are translated through the sys_letras_sustitucion keys once the
                // visible columns are final.
                AccesoMensajes.TraducirColumnasGrid(grdLetras, "sys_letras_sustitucion");

                grdLetras.Refresh();
            }
            catch (AbrirConexionException e)
            {
                // Only connection-opening failures are caught here, and they are passed on to the
                // caller; any other exception propagates unchanged.
                throw e;
            }
        }
        /// <summary>
        /// Crea una nueva LetraSustitutiva para insertar en el dataTable que se le pase.
        /// </summary>
        /// <param name="dtLetrasSustitutivas">datatable en el que se insertará la letra</param>
        /// <param name="campo">Clave del campo a traducir, viene de la tabla sys_mensajes</param>
        /// <returns>Un nuevo DataRow, igual al que se le pasa, con los valores insertados según el campo.</returns>
        private DataRow NuevaLetraSustitutiva(DataTable dtLetrasSustitutivas, string campo)
        {

            // The row is returned detached, so it only enters the table when the caller adds it,
            // as every call site does through Rows.Add.
            DataRow drNew = dtLetrasSustitutivas.NewRow();
            // The key is the fixed prefix plus the field, so IdVendedor is looked up as
            // dat_exportacion_campo_IdVendedor; when no translation is found the raw key is shown
            // instead.
            string campoTraducido = AccesoMensajes.ObtenerTraduccion("dat_exportacion_campo_" + campo);
            if (campoTraducido == null) // Si no se ha encontrado traducción, le metemos lo que nos mandan.
            {
                campoTraducido = campo;
            }
            drNew["ClaveTraduccion"] = campo;
            // The letter comes from the same Venta.ObtenerLetraCampo call the preview uses, so a
            // field shows the same letter in this grid and in its preview.
            drNew["IdLetra"] = Convert.ToString(GeneralIntegration.Venta.ObtenerLetraCampo(campo));
            drNew["Representacion"] = campoTraducido;
            return drNew;

        }

        /// <summary>
        /// Carga la ruta del fichero de exportacion a traves de un dialogo explorador que se muestra por pantalla.
        /// En caso de que se seleccione una carpeta tomará ésta como ruta de exportación. En caso contrario, devolverá la ruta inicial.
        /// </summary>
        private string CargarPathFichero(string titulo, string rutaFicheroInicial)
        {
            // The initial path is the result unless the user confirms a folder.
            string fichero = rutaFicheroInicial;

            try
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    fichero = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception e)
            {
                // A dialog error is reported to the user and not rethrown, so the caller then
                // receives the initial path.
                CustomMessageBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return fichero;
        }

        /// <summary>
        /// Maps a grid view name to that grid's length column; grvCabecera and any name without a
        /// case give gcLongitud.
        /// </summary>
        private GridColumn ObtenerColumnaLongitud(string nombreGridView)
        {
            GridColumn result = gcLongitud;
            switch (nombreGridView)
            {
                case "grvNombre":
                    result = gcLongitudNombre;
                    break;
                case "grvExtension":
                    result = gcLongitudExtension;
                    break;
                case "grvCabecera":
                    result = gcLongitud;
                    break;
                case "grvLinea":
                    result = gcLongitudLinea;
                    break;
                case "grvFormaPago":
                    result = gcLongitudFormaPago;
                    break;
                case "grvFinDia":
                    result = gcLongitudFinDia;
                    break;
                case "grvFinDiaArticulo":
                    result = gcLongitudFinDiaArticulo;
                    break;
                case "grvFinDiaArticuloVenta":
                    result = gcLongitudFinDiaArticuloVenta;
                    break;
                case "grvTrazabilidad":
                    result = gcLongitudTrazabilidad;
                    break;

            }
            return result;
        }

        /// <summary>
        /// Maps a grid view name to that grid's value column and reports through esNombre whether
        /// it belongs to the file name; esNombre is true only for grvNombre and grvExtension, and
        /// any name without a case, grvCabecera included, gives gcValor.
        /// </summary>
        private GridColumn ObtenerColumnaValor(string nombreGridView, out bool esNombre)
        {
            // esNombre is set before the switch because an out parameter must be assigned on every
            // path.
            esNombre = false;
            GridColumn result = gcValor;
            switch (nombreGridView)
            {
                case "grvNombre":
                    result = gcValorNombre;
                    esNombre = true;
                    break;
                case "grvExtension":
                    result = gcValorExtension;
                    esNombre = true;
                    break;
                case "grvCabecera":
                    result = gcValor;
                    break;
                case "grvLinea":
                    result = gcValorLinea;
                    break;
                case "grvFormaPago":
                    result = gcValorFormaPago;
                    break;
                case "grvFinDia":
                    result = gcValorFinDia;
                    break;
                case "grvFinDiaArticulo":
                    result = gcValorFinDiaArticulo;
                    break;
                case "grvFinDiaArticuloVenta":
                    result = gcValorFinDiaArticuloVenta;
                    break;
                case "grvTrazabilidad":
                    result = gcValorTrazabilidad;
                    break;
            }
            return result;
        }

        private void CargarLetrasSustitutivas()
        {
            // The two flags are kept opposite because grdDatos also holds the traceability
            // file-name letters, so only one letter set can be loaded at a time.
            LetrasSustitutivasCargardas = true;
            LetrasSustitutivasTrazabilidadCargardas = false;
            CargarGridLetrasSustitutivas(grdDatos, LetraSustitutiva.Fichero);
            CargarGridLetrasSustitutivas(grdDatosCabecera, LetraSustitutiva.Cabecera);
            CargarGridLetrasSustitutivas(grdDatosLinea, LetraSustitutiva.Linea);
            CargarGridLetrasSustitutivas(grdDatosFormaPago, LetraSustitutiva.FormaPago);
            CargarGridLetrasSustitutivas(grdDatosFinDia, LetraSustitutiva.FinDia);
            // Both checks use the same flag so that the end-of-day article grid is only sorted
            // when it was filled.
            if (!CommonClasses.Globales.CS_1000)
            {
                CargarGridLetrasSustitutivas(grdDatosFinDiaArticulo, LetraSustitutiva.FinDiaArticulo);
            }
            // Columns[2] is Representacion, the third column of every letter table, so each list
            // is sorted by its translated label rather than by letter or key.
            Estilos.EstablecerOrden(grdDatos.Columns[2].Name, ListSortDirection.Ascending, grdDatos);
            Estilos.EstablecerOrden(grdDatosCabecera.Columns[2].Name, ListSortDirection.Ascending, grdDatosCabecera);
            Estilos.EstablecerOrden(grdDatosLinea.Columns[2].Name, ListSortDirection.Ascending, grdDatosLinea);
            Estilos.EstablecerOrden(grdDatosFormaPago.Columns[2].Name, ListSortDirection.Ascending, grdDatosFormaPago);
            Estilos.EstablecerOrden(grdDatosFinDia.Columns[2].Name, ListSortDirection.Ascending, grdDatosFinDia);
            if (!CommonClasses.Globales.CS_1000)
            {
                Estilos.EstablecerOrden(grdDatosFinDiaArticulo.Columns[2].Name, ListSortDirection.Ascending, grdDatosFinDiaArticulo);
            }
        }

        private void CargarLetrasSustitutivasTrazabilidad()
        {
            // Works like CargarLetrasSustitutivas for traceability: grdDatos gets the traceability
            // file-name letters in place of the sales ones, and the flags are set the other way
            // round.
            LetrasSustitutivasTrazabilidadCargardas = true;
            LetrasSustitutivasCargardas = false;
            CargarGridLetrasSustitutivas(grdDatos, LetraSustitutiva.FicheroTrazabilidad);
            CargarGridLetrasSustitutivas(grdDatosTrazabilidad, LetraSustitutiva.Trazabilidad);
            Estilos.EstablecerOrden(grdDatos.Columns[2].Name, ListSortDirection.Ascending, grdDatos);
            Estilos.EstablecerOrden(grdDatosTrazabilidad.Columns[2].Name, ListSortDirection.Ascending, grdDatosTrazabilidad);
        }

        private Ftp ObtenerFtpSeleccionado()
        {
            int idFtp = 0;
            Ftp sitio = null;

            // Text that is not a number leaves idFtp at 0, so blank, non-numeric, zero or negative
            // input all return null without touching the database.
            int.TryParse(txtSitioFtp.Text, out idFtp);
            if (idFtp > 0)
            {
                // dsm is created on first use with conExport and reused afterwards, while the
                // sites table itself is reloaded on every call.
                if (dsm == null)
                {
                    dsm = new DataDesignManager(conExport);
                }
                DataTable dtFtps = dsm.CargarSitiosFtp();
                // For id 3 the filter is "IdFtp = 3"; when no row matches, the method returns null
                // just as for an invalid id.
                DataRow[] drFtps = dtFtps.Select("IdFtp = " + idFtp);
                if (drFtps.Length > 0)
                {
                    sitio = new Ftp();
                    // Only the first matching row initialises the new Ftp object.
                    sitio.IniciarSitioFtp(drFtps[0], false);
                }
            }
            return sitio;
        }

        private void MostrarCarpetaFtpSeleccionada()
        {
            // When no valid site is found, txtFtp keeps its previous text.
            Ftp ftpExport = ObtenerFtpSeleccionado();
            if (ftpExport != null)
            {
                string mostrar = string.Empty;
                // An empty folder adds no separator, so id 3 with a site named Central gives "3 -
                // Central", and with folder out gives "3 - Central/out".
                if (!string.IsNullOrEmpty(txtDirectorioFtp.Text))
                {
                    mostrar = "/" + txtDirectorioFtp.Text;
                }
                txtFtp.Text = txtSitioFtp.Text + " - " + ftpExport.NombreFtp + mostrar;
            }
        }

        /// <summary>
        /// Points the transformation panel at one field: the label shows the translated name, the
        /// view is filtered to the master field id, and the buttons are enabled to match.
        /// </summary>
        private void FiltrarTransformacionesCampo(string campoTraducido, DataTable dtMaestroCamposGeneral, Label lblCampoTransformacion, GridView grvDatosTransformacion, Button btnAltaCampoTransformacion, Button btnBajaCampoTransformacion)
        {
            string campoGeneral = string.Empty;
            campoGeneral = ObtenerIdCampoMaestro(campoTraducido, dtMaestroCamposGeneral);

            lblCampoTransformacion.Text = campoTraducido;
            // The filter is applied to the view only; dtCamposTrans still holds the
            // transformations of every field.
            grvDatosTransformacion.ActiveFilterString = "[IdCampo] = '" + campoGeneral + "'";
            // RefreshData runs before the buttons are updated because RowCount, which decides the
            // remove button, has to reflect the new filter.
            grvDatosTransformacion.RefreshData();
            HabilitaBotonesTransformaciones(campoGeneral, btnAltaCampoTransformacion, btnBajaCampoTransformacion, grvDatosTransformacion);
        }

        /// <summary>
        /// Add needs a field to attach the new row to, so it is enabled only for a non-empty id;
        /// remove is enabled only while the filtered view shows at least one row.
        /// </summary>
        private void HabilitaBotonesTransformaciones(string campo, Button btnAltaCampoTransformacion, Button btnBajaCampoTransformacion, GridView grvDatosTransformacion)
        {
            if (string.IsNullOrEmpty(campo))
            {
                btnAltaCampoTransformacion.Enabled = false;
            }
            else
            {
                btnAltaCampoTransformacion.Enabled = true;
            }
            if (grvDatosTransformacion.RowCount > 0)
            {
                btnBajaCampoTransformacion.Enabled = true;
            }
            else
            {
                btnBajaCampoTransformacion.Enabled = false;
            }
        }

        /// <summary>
        /// Cogemos el valor del campo del datatable
        /// </summary>
        private string ObtenerIdCampoGeneral(string CampoTraducido, DataTable dtNombre)
        {
            string campo = CampoTraducido;
            // The first row whose CampoTraducido equals the given text supplies Campo; with no
            // match the translated text itself is returned, so a miss cannot be told apart from a
            // field whose key equals its label.
            DataRow[] rows = dtNombre.Select("CampoTraducido = '" + CampoTraducido + "'");
            if (rows.Length > 0)
            {
                campo = Convert.ToString(rows[0]["Campo"]);
            }

            return campo;
        }

        private void AltaCampoTransformacion(Button btnBajaCampoTransformacion, GridView grvDatos, GridView grvDatosTransformacion, GridColumn gcValorOriginal)
        {
            btnBajaCampoTransformacion.Enabled = true;
            // Nothing is added when no row is focused or when the focused row's IdCampo is empty.
            DataRow drCampoSeleccionado = grvDatos.GetDataRow(grvDatos.FocusedRowHandle);
            if (drCampoSeleccionado != null)
            {
                string campoGeneral = Convert.ToString(drCampoSeleccionado["IdCampo"]);
                if (!string.IsNullOrEmpty(campoGeneral))
                {
                    DataRow drCampoTrans = dtCamposTrans.NewRow();
                    drCampoTrans["IdCampo"] = campoGeneral;
                    drCampoTrans["ValorOriginal"] = "";
                    drCampoTrans["ValorTransformado"] = "";
                    // The new row goes into the shared dtCamposTrans and shows in this view only
                    // if the view's filter matches its IdCampo, which holds after
                    // FiltrarTransformacionesCampo has run for the same field.
                    dtCamposTrans.Rows.Add(drCampoTrans);

                    grvDatosTransformacion.RefreshData();

                    ModificadoCamposTransformacion = true;

                    // All rows but the last are unselected and the last handle is treated as the
                    // new row; with three rows, handles 0 and 1 are unselected and handle 2 is
                    // selected, scrolled into view and focused.
                    int rh = 0;
                    for (rh = 0; rh < grvDatosTransformacion.RowCount - 1; rh++)
                    {
                        grvDatosTransformacion.UnselectRow(rh);
                    }
                    rh = grvDatosTransformacion.RowCount - 1;
                    grvDatosTransformacion.SelectRow(rh);
                    grvDatosTransformacion.MakeRowVisible(rh, true);
                    grvDatosTransformacion.FocusedRowHandle = rh;
                    // Focusing the ValorOriginal column lets the user type the value to match
                    // straight away in the new row.
                    grvDatosTransformacion.FocusedColumn = gcValorOriginal;
                    grvDatosTransformacion.Focus();
                }
            }
        }

        private void BajaCamposTransformacion(GridControl grdDatosTransformacion, GridView grvDatosTransformacion, Button btnBajaCampoTransformacion)
        {
            // Nothing happens unless the transformation view is the grid control's focused view,
            // some rows are selected and the user confirms.
            if (grdDatosTransformacion.FocusedView.Name.Equals(grvDatosTransformacion.Name))
            {
                int[] rowHandles = grvDatosTransformacion.GetSelectedRows();
                if (rowHandles.Length > 0)
                {
                    if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("BorrarCamposSeleccionados"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        #region Obtenemos los rowHandles en orden inverso para eliminar de mayor a menor.
                        // Handles are sorted and reversed so that a selection of 1, 3 and 4 is removed as 4,
                        // 3, 1; removing a lower row first would shift the rows below it and leave
                        // the higher handles pointing at other rows.
                        Array.Sort(rowHandles);
                        int[] intSelectedHandles = new int[rowHandles.Length];
                        int aux = 0;
                        for (int i = rowHandles.Length - 1; i >= 0; i--)
                        {
                            intSelectedHandles[aux] = rowHandles[i];
                            aux++;
                        }
                        #endregion

                        foreach (int rowHandle in intSelectedHandles)
                        {
                            DataRow drCampoTransGeneralSeleccionado = grvDatosTransformacion.GetDataRow(rowHandle);
                            // The handle is unselected before its DataRow is removed, while it
                            // still refers to that row.
                            grvDatosTransformacion.UnselectRow(rowHandle);
                            dtCamposTrans.Rows.Remove(drCampoTransGeneralSeleccionado);
                        }
                        // AcceptChanges commits every pending change in dtCamposTrans, including
                        // rows added or edited since the last accept, not only these removals.
                        dtCamposTrans.AcceptChanges();

                        grvDatosTransformacion.RefreshData();
                        ModificadoCamposTransformacion = true;
                        // The remove button is disabled once the filtered view has no rows left to
                        // delete.
                        if (grvDatosTransformacion.RowCount == 0)
                        {
                            btnBajaCampoTransformacion.Enabled = false;
                        }
                    }
                }
            }
        }


        private void CargarComboTransformados(string campo, RepositoryItemComboBox ricTransformado)
        {
            // The table has a key column and a text column, but only the key is later placed in
            // the combo box.
            System.Data.DataTable dtMostrarTransformados = new System.Data.DataTable
            {
                Columns = { "Clave", "Texto" }
            };
            System.Data.DataRow defecto = dtMostrarTransformados.NewRow();

            // The single row pairs the FuncionesComunes.DEFAULT key with its translated label.
            defecto["Clave"] = FuncionesComunes.DEFAULT;
            defecto["Texto"] = AccesoMensajes.ObtenerTraduccion("dat_importacion_DefectoProcesado");
            dtMostrarTransformados.Rows.Add(defecto);
            // Primero limpiamos elementos anteriores.
            ricTransformado.Items.Clear();

            // Creamos los elementos en el combobox.
            foreach (System.Data.DataRow row in dtMostrarTransformados.Rows)
            {
                // The items are the Clave values, so the list shows the DEFAULT key rather than
                // the translated Texto.
                ricTransformado.Items.Add(row["Clave"]);
            }
            // Sorting is off so the items keep the order in which they were added.
            ricTransformado.Sorted = false;

        }
    }
}
