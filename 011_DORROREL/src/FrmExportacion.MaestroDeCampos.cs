/*
 * Builds and maintains the field lists of an export layout. CargarMaestroCampos reads the columns
 * allowed for one place of the layout from the information schema, adds synthetic fields, and
 * gives each field a translated name and a type group. That master table is then the lookup that
 * turns a name picked in a combo back into its internal field and group. When a field is picked on
 * the focused grid row, the format list is reloaded for its group, and the row gets the first
 * format, its type id, a default length and a default value. Deletions renumber positions 1..n,
 * and GuardaCampos replaces the stored rows of dat_exportacion_campos for one company, export and
 * place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GeneralIntegration;
using CommonClasses;

namespace DORROREL
{
    public partial class FrmExportacion : FrmBase
    {
        #region Métodos privados

        /// <summary>
        /// Consultamos los campos que se podrán elegir para la cabecera o las líneas del ticket creando la lista correspondiente.
        /// </summary>
        /// <param name="ctrl">Control en el que se cargarán los campos.</param>
        /// <param name="idLugar">Lugar de la sentencia en la que se situará el campo.</param>
        private DataTable CargarMaestroCampos(object ctrl, Venta.enuLugar idLugar)
        {

            // Returns a table with COLUMN_NAME and COLUMN_TYPE from the schema plus Campo,
            // CampoTraducido and GrupoTipo. Every branch, including the one that runs no query,
            // ends with those five columns, because the synthetic rows added at the end fill all
            // five.
            DataTable dtAux = new DataTable();
            string campo = string.Empty;
            string nombreCampoTraducido = string.Empty;
            // The DataDesignManager is built on conExport and supplies GetGrupoTipo for every row
            // the query returns.
            DataDesignManager ddm = new DataDesignManager(conExport);

            // Cadena de la conexión
            string dbName = Globales.Config.CadenaConexion.Database.ToString();

            // sentencia stays empty when the switch sets nothing. That happens for NOMBRE_FICHERO
            // with export type 3 and for any place not listed, and it leads to the hand-built
            // empty table below.
            string sentencia = string.Empty;

            // Each place lists a fixed set of columns from the tables the export reads. The
            // Table_Schema filter uses the connection's database name, so only columns of that
            // database come back, and a listed column that does not exist simply does not appear.
            switch (idLugar)
            {
                case Venta.enuLugar.Cabecera:
                    #region Cabecera
                    // With this export type the header draws from dat_elem_asociado instead of the
                    // ticket header. Only NumeroConsecutivo from dat_exportacion is shared with
                    // the other header list.
                    if (Convert.ToInt32(cboTipoExportacion.SelectedValue) == 3) // Elementos asociados - Cabecera
                    {
                        sentencia = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                                        " WHERE TABLE_NAME = 'dat_elem_asociado' " + "and Table_Schema = '" + dbName + "' " +
                                        " AND (COLUMN_NAME = 'IdElemAsociado' OR COLUMN_NAME = 'IdClase' OR COLUMN_NAME = 'DireccionLogica' OR COLUMN_NAME = 'TimeStamp') " +
                                        " UNION " +
                                        "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                                        " WHERE TABLE_NAME = 'dat_exportacion' " + "and Table_Schema = '" + dbName + "' " +
                                        " AND (COLUMN_NAME = 'NumeroConsecutivo')";
                    }
                    else
                    {
                        // UNION drops duplicate (COLUMN_NAME, COLUMN_TYPE) pairs. A name found in
                        // two tables with the same type therefore shows once, while the same name
                        // with two different types would give two rows.
                        sentencia = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                                        " WHERE TABLE_NAME = 'dat_ticket_cabecera' " + "and Table_Schema = '" + dbName + "' " +
                                        " AND (COLUMN_NAME = 'NumTicket' OR COLUMN_NAME = 'IdTienda' OR COLUMN_NAME = 'IdBalanzaMaestra' OR " +
                                        " COLUMN_NAME = 'IdVendedor' OR COLUMN_NAME = 'ImporteTotal' OR COLUMN_NAME = 'Fecha'";
                        // ImporteTotalAbsoluto is added inside the still open parenthesis of the
                        // first OR group. For that reason the closing parenthesis appended next
                        // has to come after every conditional column.
                        if (!CommonClasses.Globales.CS_1000)
                            sentencia += " OR COLUMN_NAME = 'ImporteTotalAbsoluto'";
                        sentencia += ") " +
                        " UNION " +
                        "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                        " WHERE TABLE_NAME = 'dat_balanza' " + "and Table_Schema = '" + dbName + "' " +
                        " AND (COLUMN_NAME = 'Dir_IP' OR COLUMN_NAME = 'DireccionLogica' OR COLUMN_NAME = 'Grupo') " +
                        " UNION " +
                        "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                        " WHERE TABLE_NAME = 'dat_tienda' " + "and Table_Schema = '" + dbName + "' " +
                        " AND (COLUMN_NAME = 'Nombre') " +
                        " UNION " +
                        "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                        " WHERE TABLE_NAME = 'dat_exportacion' " + "and Table_Schema = '" + dbName + "' " +
                        " AND (COLUMN_NAME = 'NumeroConsecutivo')";
                    }
                    #endregion
                    break;
                case Venta.enuLugar.NombreFichero:
                    #region Nombre de fichero
                    // For export type 3 no file name field is offered. sentencia stays empty and
                    // the list ends up holding only the NoReemplazable row.
                    if (Convert.ToInt32(cboTipoExportacion.SelectedValue) != 3)
                    {
                        sentencia = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                                        " WHERE TABLE_NAME = 'dat_ticket_cabecera' " + "and Table_Schema = '" + dbName + "' " +
                                        " AND (COLUMN_NAME = 'Fecha')";
                    }
                    #endregion
                    break;
                case Venta.enuLugar.FinDia:
                    #region Cabecera fin de día
                    sentencia = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                      " WHERE TABLE_NAME = 'dat_fin_de_dia' " + "and Table_Schema = '" + dbName + "' " +
                      " AND (COLUMN_NAME = 'NumFinDeDia' OR COLUMN_NAME = 'IdTienda' OR COLUMN_NAME = 'IdBalanzaMaestra' OR COLUMN_NAME = 'Borrado' " +
                      " OR COLUMN_NAME = 'Clientes' OR COLUMN_NAME = 'ImporteTotal' OR COLUMN_NAME = 'ClientesMayoristas' OR COLUMN_NAME = 'ImporteMayoristas' " +
                      " OR COLUMN_NAME = 'ClientesNegativos' OR COLUMN_NAME = 'ImporteNegativos' OR COLUMN_NAME = 'ProductosPesados' OR COLUMN_NAME = 'ImportePesados' " +
                      " OR COLUMN_NAME = 'ProductosNoPesados' OR COLUMN_NAME = 'ImporteNoPesados' OR COLUMN_NAME = 'ProductosDevueltos' OR COLUMN_NAME = 'ImporteDevueltos' " +
                      " OR COLUMN_NAME = 'Fecha') " +

                      " UNION " +
                      "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                      " WHERE TABLE_NAME = 'dat_balanza' " + "and Table_Schema = '" + dbName + "' " +
                      " AND (COLUMN_NAME = 'DireccionLogica') " +

                      " UNION " +
                      "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                      " WHERE TABLE_NAME = 'dat_tienda' " + "and Table_Schema = '" + dbName + "' " +
                      " AND (COLUMN_NAME = 'Nombre')";
                    #endregion
                    break;
                case Venta.enuLugar.FinDiaArticulo:
                    #region Cabecera fin de día por artículos
                    sentencia = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                      " WHERE TABLE_NAME = 'dat_fin_de_dia_articulo' " + "and Table_Schema = '" + dbName + "' " +
                      " AND (COLUMN_NAME = 'IdTienda' OR COLUMN_NAME = 'IdBalanzaMaestra' OR COLUMN_NAME = 'IdArticulo' " +
                      " OR COLUMN_NAME = 'Peso' OR COLUMN_NAME = 'Importe' OR COLUMN_NAME = 'ImporteSecundario' OR COLUMN_NAME = 'NumeroOperaciones' " +
                      " OR COLUMN_NAME = 'IdSeccion' OR COLUMN_NAME = 'EANScanner') " +

                      " UNION " +
                      "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                      " WHERE TABLE_NAME = 'dat_fin_de_dia' " + "and Table_Schema = '" + dbName + "' " +
                      " AND (COLUMN_NAME = 'NumFinDeDia' OR COLUMN_NAME = 'Fecha') " +

                      " UNION " +
                      "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                      " WHERE TABLE_NAME = 'dat_balanza' " + "and Table_Schema = '" + dbName + "' " +
                      " AND (COLUMN_NAME = 'DireccionLogica') " +

                      " UNION " +
                      "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                      " WHERE TABLE_NAME = 'dat_tienda' " + "and Table_Schema = '" + dbName + "' " +
                      " AND (COLUMN_NAME = 'Nombre')";
                    #endregion
                    break;
                case Venta.enuLugar.Linea:
                    #region Líneas Ticket
                    sentencia = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                        " WHERE TABLE_NAME = 'dat_ticket_linea' " + "and Table_Schema = '" + dbName + "' " +
                          " AND (COLUMN_NAME = 'IdLineaTicket' OR COLUMN_NAME = 'IdTienda' OR COLUMN_NAME = 'IdBalanzaMaestra' OR COLUMN_NAME = 'IdArticulo' " +
                          " OR COLUMN_NAME = 'Descripcion' ";
                    if (!CommonClasses.Globales.CS_1000)
                        sentencia += " OR COLUMN_NAME = 'Signo' ";
                    sentencia += " OR COLUMN_NAME = 'Comportamiento' OR COLUMN_NAME = 'Peso' OR COLUMN_NAME = 'Precio' OR COLUMN_NAME = 'PrecioConIVASinDtoL' " +
                          " OR COLUMN_NAME = 'PorcentajeIVA' ";
                    // The CS_1000 setting swaps the absolute weight and amount columns for the
                    // PesoUnitarioEntreMil columns and ComportamientoDevolucion. All of these
                    // fragments go into the same OR group, which is closed by the ") " appended
                    // further down.
                    if (!CommonClasses.Globales.CS_1000)
                        sentencia += " OR COLUMN_NAME = 'PesoAbsoluto' OR COLUMN_NAME = 'ImporteAbsoluto' ";
                    else
                        sentencia += " OR COLUMN_NAME = 'PesoUnitarioEntreMil' OR COLUMN_NAME = 'PesoUnitarioEntreMilParaPesados' OR COLUMN_NAME = 'PesoUnitarioEntreMilParaUnitarios' OR COLUMN_NAME = 'ComportamientoDevolucion' ";
                    sentencia += " OR COLUMN_NAME = 'Importe' OR COLUMN_NAME = 'IdElemAsociado' OR COLUMN_NAME = 'IdSeccion' OR COLUMN_NAME = 'EstadoLinea' " +
                          " OR COLUMN_NAME = 'Texto2' OR COLUMN_NAME = 'Descuento' OR COLUMN_NAME = 'ImporteDelDescuento' ";
                    // IdEtiqueta is offered here only when CS_1000 is off. This matches the later
                    // step that copies its type for IdEtiquetaExtra under the same condition.
                    if (!CommonClasses.Globales.CS_1000)
                        sentencia += " OR COLUMN_NAME = 'EANScannerArticulo' OR COLUMN_NAME = 'IdEtiqueta' OR COLUMN_NAME = 'IdPack' ";

                    sentencia += ") " +

                        " UNION " +
                        "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                        " WHERE TABLE_NAME = 'dat_ticket_cabecera' " + "and Table_Schema = '" + dbName + "' " +
                        " AND (COLUMN_NAME = 'NumTicket' OR COLUMN_NAME = 'IdVendedor' OR COLUMN_NAME = 'Fecha' OR COLUMN_NAME = 'CodigoBarras' " +
                        " OR COLUMN_NAME = 'ImporteTotal' OR COLUMN_NAME = 'PorcDescuento' OR COLUMN_NAME = 'ImporteDescuento' ";
                    if (!CommonClasses.Globales.CS_1000)
                        sentencia += " OR COLUMN_NAME = 'SignoTotal' OR COLUMN_NAME = 'ImporteTotalAbsoluto' ";
                    sentencia += ") " +

                        " UNION " +
                        "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                        " WHERE TABLE_NAME = 'dat_balanza' " + "and Table_Schema = '" + dbName + "' " +
                        " AND (COLUMN_NAME = 'DireccionLogica') " +
                        " UNION " +
                        "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                        " WHERE TABLE_NAME = 'dat_tienda' " + "and Table_Schema = '" + dbName + "' " +
                        " AND (COLUMN_NAME = 'Nombre')";
                    #endregion
                    break;
                case Venta.enuLugar.FormaPago:
                    #region Formas de pago
                    sentencia = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                        " WHERE TABLE_NAME = 'dat_ticket_forma_pago' " + "and Table_Schema = '" + dbName + "' " +
                          " AND (COLUMN_NAME = 'IdTienda' OR COLUMN_NAME = 'IdBalanzaMaestra' OR COLUMN_NAME = 'IdFormaPago' " +
                          " OR COLUMN_NAME = 'ImporteFormaPago') " +
                          " UNION " +
                          " SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                          " WHERE TABLE_NAME = 'dat_ticket_cabecera' " + "and Table_Schema = '" + dbName + "' " +
                          " AND (COLUMN_NAME = 'NumTicket' OR COLUMN_NAME = 'IdVendedor' OR COLUMN_NAME = 'Fecha' OR COLUMN_NAME = 'IdCliente') " +
                          " UNION " +
                          "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                          " WHERE TABLE_NAME = 'dat_balanza' " + "and Table_Schema = '" + dbName + "' " +
                          " AND (COLUMN_NAME = 'DireccionLogica') " +
                          " UNION " +
                          "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                          " WHERE TABLE_NAME = 'dat_tienda' " + "and Table_Schema = '" + dbName + "' " +
                          " AND (COLUMN_NAME = 'Nombre')";
                    #endregion
                    break;
                case Venta.enuLugar.Trazabilidad:
                    #region Multilote
                    // Unlike the other places, this one takes every column of dat_elem_asociado
                    // except the five excluded names. A new column in that table therefore becomes
                    // selectable without code changes, and Valor from the detail table is added to
                    // it.
                    sentencia = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                        " WHERE TABLE_NAME = 'dat_elem_asociado' " + "and Table_Schema = '" + dbName + "' " +
                            " AND COLUMN_NAME <> 'IdEmpresa' AND COLUMN_NAME <> 'Usuario' AND COLUMN_NAME <> 'Modificado' AND COLUMN_NAME <> 'Exportado' AND COLUMN_NAME <> 'TimeStamp' " +
                            " UNION " +
                            "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns " +
                            " WHERE TABLE_NAME = 'dat_detalle_elem_asociado' " + "and Table_Schema = '" + dbName + "' " +
                            " AND (COLUMN_NAME = 'Valor')";
                    #endregion
                    break;
            }

            if (!String.IsNullOrEmpty(sentencia))
            {
                // Only the first result table is used. Its column order (COLUMN_NAME, then
                // COLUMN_TYPE) is what the ItemArray[1] lookups further down rely on.
                dtAux =  AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sentencia).Tables[0];

                // These columns are added after the query so each schema row can carry its export
                // name, its translation and its type group next to the raw schema data.
                dtAux.Columns.Add("Campo", typeof(string));               
                dtAux.Columns.Add("CampoTraducido", typeof(string));
                dtAux.Columns.Add("GrupoTipo", typeof(string));

                //si es nulo, lo desconocemos en ese caso, cargamos instancia de datadesignmanager
                if (ddm == null)
                    ddm = new DataDesignManager(conExport);

                // creamos la columna campo y campo traducido en la que indicaremos mediante dos códigos el campo
                foreach (DataRow dr in dtAux.Rows)
                {
                    // Renaming happens before translation and type grouping. PrecioConIVASinDtoL
                    // is therefore translated and grouped as PrecioArticulo, and dat_tienda's
                    // Nombre as NombreTienda, while COLUMN_NAME keeps the original name.
                    campo = dr["COLUMN_NAME"].ToString();

                    if ("PrecioConIVASinDtoL".Equals(campo))
                        campo = "PrecioArticulo";
                    if ("Nombre".Equals(campo))
                        campo = "NombreTienda";
                    if ("IdBalanza".Equals(campo))
                        campo = "IdBalanzaMaestra";

                    nombreCampoTraducido = ObtenerTraduccionCampo(idLugar, campo);

                    dr["Campo"] = campo;
                    dr["CampoTraducido"] = nombreCampoTraducido;
                    // GetGrupoTipo receives the renamed field together with the raw SQL type text.
                    // The group stored here is what SeleccionaCampoMaestroGrid later passes to
                    // CargarFormatos to choose the formats offered for the field.
                    dr["GrupoTipo"] = ddm.GetGrupoTipo(campo, dr["COLUMN_TYPE"].ToString());
                }
            }
            else
            {
                // With no query the table is built by hand with the same five columns. The
                // synthetic rows and the combo loading below then work the same way on an
                // otherwise empty list.
                dtAux.Columns.Add("COLUMN_NAME", typeof(string));
                dtAux.Columns.Add("COLUMN_TYPE", typeof(string));

                dtAux.Columns.Add("Campo", typeof(string));               
                dtAux.Columns.Add("CampoTraducido", typeof(string));
                dtAux.Columns.Add("GrupoTipo", typeof(string));
            }

            // Insertamos los campos extras que necesitará el formato EAN13 para calcular las subBalanzas en las nuevas balanzas multiprecio (Ej. 1054M)
            // CS1000: ya está integrado en Etiquetado/Integrador
            if (idLugar == Venta.enuLugar.Linea && !CommonClasses.Globales.CS_1000)
            {
                // Select returns the matching rows as an array, and [0] needs IdEtiqueta to be in
                // the list; on an empty array the indexing throws. ItemArray[1] is COLUMN_TYPE, so
                // IdEtiquetaExtra gets the same SQL type as IdEtiqueta and through it the same
                // type group.
                string tipoIdEtiqueta = dtAux.Select("COLUMN_NAME='IdEtiqueta'")[0].ItemArray[1].ToString();
                dtAux.Rows.Add(NuevoCampoMaestro(dtAux, "IdEtiquetaExtra", tipoIdEtiqueta));
            }

            if (idLugar == Venta.enuLugar.Trazabilidad && CommonClasses.Globales.CS_1000)
            {
                // IdMultilote follows the same pattern and copies the SQL type of IdElemAsociado.
                // The MULTILOTE query keeps IdElemAsociado because it is not among its excluded
                // column names.
                string tipoIdElemAsociado = dtAux.Select("COLUMN_NAME='IdElemAsociado'")[0].ItemArray[1].ToString();
                dtAux.Rows.Add(NuevoCampoMaestro(dtAux, "IdMultilote", tipoIdElemAsociado));
            }

            // Creación de la columna ChecksumEAN13 que se usaría para el envío de código de barras de productos internos exteriores al ticket
            if (idLugar == Venta.enuLugar.Cabecera && !CommonClasses.Globales.CS_1000) // En CS1000 no existe el campo
                dtAux.Rows.Add(NuevoCampoMaestro(dtAux, "ChecksumEAN13", "text"));

            // Añadimos una celda muy grande y no reemplazable por datos, ya que se usa para campos de sentencia, value, etc.
            dtAux.Rows.Add(NuevoCampoMaestro(dtAux, "NoReemplazable", "no_replace"));

            // cargar los items en combobox
            if (ctrl is RepositoryItemComboBox)
            {
                ((RepositoryItemComboBox)ctrl).Items.Clear();

                // The combo is refilled from scratch with translated names only and then sorted
                // alphabetically, so its order does not follow table order. A picked entry is
                // mapped back through ObtenerIdCampoMaestro, which matches on CampoTraducido.
                foreach (DataRow drAux in dtAux.Rows)
                {
                    ((RepositoryItemComboBox)ctrl).Items.Add(drAux["CampoTraducido"]);
                }

                ((RepositoryItemComboBox)ctrl).Sorted = true;
            }

            // The returned table keeps the query order with the synthetic rows at the end. It is
            // the master table that ObtenerIdCampoMaestro and ObtenerGrupoTipoMaestro search
            // later.
            return dtAux;
        }

        /// <summary>
        /// Picks the message key for a field's display name. For the two end of day places,
        /// ImporteTotal and Fecha get the especificoFinDia suffix. For the header and file name
        /// places, ImporteTotal, Fecha, NumTicket and NumFinDeDia get the especificoNombreFichero
        /// suffix, and every other case uses the plain key. Example: Fecha in CAB_FIN_DIA looks up
        /// dat_exportacion_campo_Fecha followed by especificoFinDia.
        /// </summary>
        private string ObtenerTraduccionCampo(Venta.enuLugar idLugar, string campo)
        {
            bool esGenerico = true;
            string nombreCampoTraducido = string.Empty;

            if (GeneralIntegration.Venta.enuLugar.FinDia == idLugar || GeneralIntegration.Venta.enuLugar.FinDiaArticulo == idLugar)
            {
                if ("ImporteTotal".Equals(campo) || "Fecha".Equals(campo))
                {
                    nombreCampoTraducido = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_exportacion_campo_" + campo + this.especificoFinDia);
                    esGenerico = false;
                }
            }
            else if (GeneralIntegration.Venta.enuLugar.Cabecera == idLugar || GeneralIntegration.Venta.enuLugar.NombreFichero == idLugar)
            {
                if ("ImporteTotal".Equals(campo) || "Fecha".Equals(campo) || "NumTicket".Equals(campo) || "NumFinDeDia".Equals(campo))
                {
                    nombreCampoTraducido = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_exportacion_campo_" + campo + this.especificoNombreFichero);
                    esGenerico = false;
                }
            }

            if (esGenerico)
            {
                nombreCampoTraducido = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_exportacion_campo_" + campo);
            }

            // A missing translation falls back to the raw field name, and this also applies to the
            // suffixed keys. The plain key is not tried as a second choice.
            if (nombreCampoTraducido == null)
                nombreCampoTraducido = campo;

            return nombreCampoTraducido;
        }

        /// <summary>
        /// Appends a row to dtAux and returns that same table. Only Campo, CampoTraducido and
        /// GrupoTipo are set, so every other column keeps its column default. An empty campo skips
        /// the lookup and leaves CampoTraducido as an empty string.
        /// </summary>
        private DataTable AddCampoExportacion(DataTable dtAux, string campo, string grupoTipo)
        {
            DataRow dr = dtAux.NewRow();

            string nombreCampoTraducido = string.Empty;

            if (campo != string.Empty)
            {
                nombreCampoTraducido = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_exportacion_campo_" + campo);
            }
            if (nombreCampoTraducido == null)
                nombreCampoTraducido = campo;

            dr["Campo"] = campo;
            dr["CampoTraducido"] = nombreCampoTraducido;
            dr["GrupoTipo"] = grupoTipo;

            dtAux.Rows.Add(dr);

            return dtAux;
        }

        /// <summary>
        /// Builds a row shaped like the query rows but does not add it; each caller adds it itself.
        /// dsm is created from conExport on first use, and its GetGrupoTipo result for the field
        /// and pseudo type, such as text or no_replace, becomes GrupoTipo.
        /// </summary>
        private DataRow NuevoCampoMaestro(DataTable dtAux, string campo, string tipo)
        {
            //si es nulo, lo desconocemos en ese caso, cargamos instancia de datadesignmanager
            if (dsm == null)
                dsm = new DataDesignManager(this.conExport);

            DataRow dr = dtAux.NewRow();

            string nombreCampoTraducido = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_exportacion_campo_" + campo);
            if (nombreCampoTraducido == null)
                nombreCampoTraducido = campo;

            dr["COLUMN_NAME"] = campo;
            dr["COLUMN_TYPE"] = tipo;
            dr["Campo"] = campo;
            dr["CampoTraducido"] = nombreCampoTraducido;
            dr["GrupoTipo"] = dsm.GetGrupoTipo(campo, tipo);
            return dr;
        }

        /// <summary>
        /// Turns a stored format name into the text shown. An empty name or DEFAULT in any case
        /// shows the translation of GrupoTipo_ plus the group, and null shows idTipo as text.
        /// DEFAULT_ plus a key shows the translation of that key, so default_X goes through
        /// Substring(8), which drops the eight characters of DEFAULT_, and X is translated. Null is
        /// tested before ToUpper is reached, and any other name is returned unchanged.
        /// </summary>
        private string GetNombreFormatoMostrar(string nombreFormato, string grupoTipo, int idTipo)
        {
            if (nombreFormato == string.Empty)
            {
                nombreFormato = AccesoMensajes.ObtenerTraduccion("GrupoTipo_" + grupoTipo);
            }
            else if (nombreFormato == null)
            {
                nombreFormato = Convert.ToString(idTipo);
            }
            else if (nombreFormato.ToUpper() == "DEFAULT")
            {
                nombreFormato = AccesoMensajes.ObtenerTraduccion("GrupoTipo_" + grupoTipo);
            }
            else if (nombreFormato.ToUpper().StartsWith("DEFAULT_"))
            {
                nombreFormato = AccesoMensajes.ObtenerTraduccion(nombreFormato.Substring(8));
            }
            return nombreFormato;
        }

        /// <summary>
        /// Leaves only the last row selected, scrolls it into view, focuses it on column gc and
        /// gives the grid keyboard focus. The loop stops before the last row, so that row is never
        /// unselected and then selected again.
        /// </summary>
        private void SeleccionaCeldaGrid(GridView grv, GridColumn gc)
        {
            Int32 posElemen;

            for (posElemen = 0; posElemen < grv.RowCount - 1; posElemen++)
            {
                grv.UnselectRow(posElemen);
            }

            posElemen = grv.RowCount - 1;

            grv.SelectRow(posElemen);
            grv.MakeRowVisible(posElemen, true);
            grv.FocusedRowHandle = posElemen;
            grv.FocusedColumn = gc;
            grv.Focus();
        }

        /// <summary>
        /// Renumbers PosicionInicial to 1..n in current table order. After the rows at 2 and 3 are
        /// deleted from 1,2,3,4,5, the remaining 1,4,5 become 1,2,3. Null or non-numeric values
        /// parse to 0 and are always rewritten, while a row already holding its number is left
        /// untouched.
        /// </summary>
        private void RenombrarPosicionInicialLista(DataTable dtCampos)
        {
            int nuevaPosicion;
            int posActual;
            for (int i = 0; i < dtCampos.Rows.Count; i++)
            {
                DataRow drCampos = (DataRow)dtCampos.Rows[i];
                int.TryParse(Convert.ToString(drCampos["PosicionInicial"]), out posActual);
                nuevaPosicion = i + 1;
                if (posActual != nuevaPosicion)
                {
                    drCampos["PosicionInicial"] = nuevaPosicion;
                }
            }
        }

        /// <summary>
        /// Uses the first combo item as the row's format, or an empty name when the combo is empty,
        /// and resolves its IdTipo through dtTiposCampo. With no matching format the row gets -99
        /// from ObtenerIdTipoCampo, so the combo must already hold the formats for the row's group.
        /// </summary>
        private void SeleccionaPrimerFormatoLista(DataRow drFila, DataTable dtTiposCampo, RepositoryItemComboBox riFormato)
        {
            string nombreFormato = string.Empty;

            if (riFormato.Items.Count > 0)
            {
                nombreFormato = Convert.ToString(riFormato.Items[0]);
            }

            if (drFila != null)
            {
                drFila["NombreFormato"] = nombreFormato;
                drFila["IdTipo"] = ObtenerIdTipoCampo(nombreFormato, dtTiposCampo);
            }
        }

        /// <summary>
        /// Doubles each backslash and each single quote so the text can sit inside a single-quoted
        /// SQL literal in GuardaCampos; for example, a'b\c becomes a''b\\c. Null becomes an empty
        /// string.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            if (texto == null)
                return string.Empty;
            return texto.Replace("\\", "\\\\").Replace("'", "''");
        }

        #endregion

        #region Métodos Internos

        /// <summary>
        /// Actualiza los campos en la bbdd
        /// </summary>
        /// <param name="dtCampos">Datatable con la lista de campos.</param>
        /// <param name="IdExportacion">Id del Formato anteriormente guardado.</param>
        /// <param name="idLugar">Lugar de la sentencia en la que se situará el campo.</param>
        internal void GuardaCampos(DataTable dtCampos, int IdExportacion, Venta.enuLugar idLugar, bool esAcumulado)
        {
            // Builds one statement text that first deletes every stored field of this company,
            // export and place and then inserts one row per field, so saving replaces the whole
            // list. An empty dtCampos produces only the delete. Rows are inserted in table order.
            StringBuilder query = new StringBuilder();

            try
            {
                query.Append("delete from dat_exportacion_campos " +
                             "WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdExportacion = " + IdExportacion +
                             " and IdLugar = " + Convert.ToInt32(idLugar) + ";");

                foreach (DataRow drCampo in dtCampos.Rows)
                {
                    bool guardarCampo = true;
                    string idCampo = drCampo["IdCampo"].ToString();
                    // For accumulated exports the stored list differs from the grid: IdVendedor
                    // rows are dropped and NumTicket is stored as NumFinDeDia. dtCampos itself is
                    // not changed, because only the local idCampo is rewritten.
                    if (esAcumulado)
                    { // Si es acumulado, cambiamos los campos que van a la cabecera
                        if ("IdVendedor".Equals(idCampo))
                        { // No tiene el acumulado
                            guardarCampo = false;
                        }
                        else if ("NumTicket".Equals(idCampo))
                        { // Enviamos el NumFinDeDia
                            idCampo = "NumFinDeDia";
                        }
                    }
                    if (guardarCampo)
                    {
                        query.Append("insert into dat_exportacion_campos (");
                        query.Append("IdEmpresa, IdExportacion, PosicionInicial, Longitud, IdCampo, IdTipo, Valor, IdLugar) VALUES ");

                        int idTipo;
                        // IdTipo tolerates null or text, which becomes 0. PosicionInicial and
                        // Longitud go through Convert.ToInt32, so a DBNull in either throws before
                        // any statement is sent.
                        Int32.TryParse(Convert.ToString(drCampo["IdTipo"]), out idTipo);
                        int posicionInicial = Convert.ToInt32(drCampo["PosicionInicial"]);
                        int longitud = Convert.ToInt32(drCampo["Longitud"]);
                        // Numbers are written as plain literals and text fields go through
                        // EscaparTexto. IdLugar is the enum's integer value, the same value the
                        // delete uses.
                        query.Append("(" + Globales.IdEmpresa + ", " + IdExportacion + "," + posicionInicial + ", " + longitud
                            + " ,'" + EscaparTexto(idCampo) + "', " + idTipo + ",'" + EscaparTexto(drCampo["Valor"].ToString()) + "', " + Convert.ToInt32(idLugar) + ");");
                    }
                }

                AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, query.ToString());
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, query.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Appends the NoReemplazable field at the end of a field list, with PosicionInicial one
        /// past the current count to match the 1..n numbering of RenombrarPosicionInicialLista. It
        /// gets a fixed length of 50, IdTipo -5 and the no_replace group. Its NombreFormato is the
        /// same translation GetNombreFormatoMostrar gives an empty or DEFAULT name for that group.
        /// </summary>
        private void AddCampoNoReemplazable(Venta.enuLugar idLugar, DataTable dt)
        {
            int posInicial = dt.Rows.Count + 1;
            string campo = "NoReemplazable";
            string grupoTipo = "no_replace";
            DataRow dr = dt.NewRow();
            dr["PosicionInicial"] = posInicial;
            dr["Longitud"] = 50;
            dr["IdCampo"] = campo;

            string nombreCampoTraducido = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_exportacion_campo_" + campo);
            if (nombreCampoTraducido == null)
                nombreCampoTraducido = campo;

            dr["CampoTraducido"] = nombreCampoTraducido;

            dr["IdTipo"] = -5;
            dr["GrupoTipo"] = grupoTipo;
            dr["NombreFormato"] = CommonClasses.AccesoMensajes.ObtenerTraduccion("GrupoTipo_" + grupoTipo);

            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Método de eliminación del campo seleccionado.
        /// </summary>
        /// <param name="grv">Si es un grid, el número referente a las filas seleccionada.</param>
        private bool BajaCamposGrid(DevExpress.XtraGrid.GridControl grd, GridView grv, DataTable dt)
        {
            // Returns true only when rows were actually removed. The FocusedView check means that
            // when grd holds several views, rows are deleted only from grv and only while grv has
            // the focus.
            bool ret = false;
            if (grd.FocusedView.Name.Equals(grv.Name))
            {
                Int32[] selectedRows = grv.GetSelectedRows();

                if (selectedRows.Length > 0)
                {
                    // Nothing changes unless the user answers Yes.
                    if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("BorrarCamposSeleccionados"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // HAY UN PROBLEMA CON EL ID DE LA FILA=> CUANDO DAS A ELIMINAR CAMBIA A ORDEN, INVIRTIENDOLO COMPLETAMENTE.
                        // => LO HE IMPLEMENTADO AL REVÉS
                        int[] selectedRows2 = new int[selectedRows.Length];
                        int posAct = 0;
                        Array.Sort(selectedRows);
                        // Handles are sorted ascending and processed from the last to the first.
                        // This removes higher rows before lower ones,
                        // so each removal does not shift rows still waiting to be removed.
                        for (int i = selectedRows.Length - 1; i >= 0; i--)
                        {
                            selectedRows2[posAct] = selectedRows[i];
                            posAct++;
                        }

                        foreach (int idFila in selectedRows2)
                        {
                            // The DataRow is fetched before the row is unselected and removed.
                            // Rows.Remove detaches it at once instead of only marking it deleted.
                            DataRow dr = (DataRow)grv.GetDataRow((idFila));
                            grv.UnselectRow(idFila);
                            dt.Rows.Remove(dr);
                        }
                        // AcceptChanges also sets the remaining rows to unchanged, so the
                        // renumbering that follows is the only pending change on them.
                        dt.AcceptChanges();
                        // Actualizar columna PosicionInicial 
                        RenombrarPosicionInicialLista(dt);
                        grv.RefreshData();
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Consultamos la tabla ya cargada de campos referentes a los maestros, aquí cogeremos el campo valor referente a nuestro campo
        /// seleccionado para la cabecera o línea según corresponda.
        /// </summary>
        /// <param name="campo">Campo a buscar en el maestro.</param>
        /// <param name="dtMaestroCamposGeneral">Tabla con los campos ya consultados.</param>
        /// <returns>Retornamos el grupotipo que se le ha asignado al campo dependiendo del tipo que sea</returns>
        private string ObtenerGrupoTipoMaestro(string campo, DataTable dtMaestroCamposGeneral)
        {
            // A linear, case-sensitive search on the internal name in Campo. The first match wins,
            // and an unknown field gives an empty string.
            string grupoTipoCampo = string.Empty;
            //busca el objeto fila que contiene en el nombre del campo el seleccionado
            foreach (DataRow dr in dtMaestroCamposGeneral.Rows)
            {
                if (campo.Equals(Convert.ToString(dr["Campo"])))
                {
                    grupoTipoCampo = Convert.ToString(dr["GrupoTipo"]);
                    break;
                }
            }

            return grupoTipoCampo;
        }

        /// <summary>
        /// Mediante el campo traducido, obtenemos su ID para poder almacenarlo en la bbdd. Esto es debido a que los 
        /// campos ya guardados nos los da en campo traducido y no por id.
        /// </summary>
        /// <param name="campoTraducido">Campo a convertir.</param>
        /// <param name="dtMaestroCamposGeneral">Datatable con los campos.</param>
        /// <returns></returns>
        private string ObtenerIdCampoMaestro(string campoTraducido, DataTable dtMaestroCamposGeneral)
        {
            // Maps a translated name back to its internal field by scanning CampoTraducido. A null
            // table or a name not found returns the input itself, and when two fields share a
            // translation the first row in table order wins.
            string campo = campoTraducido; // Si no lo obtiene, este campo no está configurado.
            if (dtMaestroCamposGeneral != null)
            {
                //busca el objeto fila que contiene en el nombre del campo el seleccionado
                foreach (DataRow dr in dtMaestroCamposGeneral.Rows)
                {
                    if (campoTraducido.Equals(Convert.ToString(dr["CampoTraducido"])))
                    {
                        campo = Convert.ToString(dr["Campo"]);
                        break;
                    }
                }
            }
            return campo;
        }

        /// <summary>
        /// Obtenemos la id del campo para poder almacenarlo en bbdd.
        /// </summary>
        /// <param name="formatoTraducido">Formato a convertir.</param>
        /// <param name="dtTiposCampo">Datatable con el resto de formatos.</param>
        /// <returns>Int con el código del tipo</returns>
        private object ObtenerIdTipoCampo(string formatoTraducido, DataTable dtTiposCampo)
        {
            // The result is a boxed int so it can go straight into a DataRow cell. It is -99 when
            // the table is null or no NombreFormato matches.
            int idTipo = -99;
            if (dtTiposCampo != null)
            {
                //busca el objeto fila que contiene en el nombre del campo el seleccionado
                foreach (DataRow dr in dtTiposCampo.Rows)
                {
                    if (formatoTraducido.Equals(Convert.ToString(dr["NombreFormato"])))
                    {
                        idTipo = Convert.ToInt32(dr["IdTipo"]);
                        break;
                    }
                }
            }
            return idTipo;
        }

        /// <summary>
        /// Obtenemos la longitud del campo para poder almacenarlo en bbdd.
        /// </summary>
        /// <param name="formatoTraducido">Formato a convertir.</param>
        /// <param name="dtTiposCampo">Datatable con el resto de formatos.</param>
        /// <returns>Int con la longitud del campo</returns>
        private int ObtenerLongitudCampo(string formatoTraducido, DataTable dtTiposCampo)
        {
            // The length is the character count of the matching row's Formato text, so a date
            // format written as dd/MM/yyyy gives 10. No match gives 0.
            int longitud = 0;
            if (dtTiposCampo != null)
            {
                //busca el objeto fila que contiene en el nombre del campo el seleccionado
                foreach (DataRow dr in dtTiposCampo.Rows)
                {
                    if (formatoTraducido.Equals(Convert.ToString(dr["NombreFormato"])))
                    {
                        longitud = Convert.ToString(dr["Formato"]).Length;
                        break;
                    }
                }
            }
            return longitud;
        }

        private DataTable SeleccionaCampoMaestroGrid(GridView grv, string campoTraducido, DataTable dtMaestroCamposGeneral, DataTable dtTiposCampo, RepositoryItemComboBox riFormato)
        {
            // The picked translated name becomes the internal field and then its type group, both
            // through the master table from CargarMaestroCampos. A name not in that table stays as
            // its own field and gets an empty group.
            string campo = ObtenerIdCampoMaestro(campoTraducido, dtMaestroCamposGeneral);
            string grupoTipo = ObtenerGrupoTipoMaestro(campo, dtMaestroCamposGeneral);

            DataRow dr = (DataRow)grv.GetDataRow((grv.FocusedRowHandle));
            if (dr != null)
            {
                dr["IdCampo"] = campo;
                dr["CampoTraducido"] = campoTraducido;
                dr["GrupoTipo"] = grupoTipo;
                // Order matters here. GrupoTipo is set first, then the format list is reloaded for
                // that group and its first entry chosen. Only then is the length computed, because
                // date fields read it from the chosen NombreFormato.
                dtTiposCampo = CargarFormatos(riFormato, grupoTipo, dtTiposCampo);
                SeleccionaPrimerFormatoLista(dr, dtTiposCampo, riFormato);
                int longitud = 0;
                // Date fields take the length of their format text. Other fields take the default
                // length GeneralIntegration.Venta gives for the field id.
                if (grupoTipo == "date_format")
                {
                    longitud = ObtenerLongitudCampo(dr["NombreFormato"].ToString(), dtTiposCampo);
                }
                else
                {
                    longitud = GeneralIntegration.Venta.ObtenerLongitudDefecto(dr["IdCampo"].ToString());
                }
                dr["Longitud"] = longitud;
                // The current Valor is passed in, and the result replaces it.
                string valDefecto = GeneralIntegration.Venta.ObtenerValorDefecto(dr["IdCampo"].ToString(), dr["Valor"].ToString());
                dr["Valor"] = valDefecto;
            }

            // The sample is redrawn even when no row is focused. The returned table is the
            // reloaded format list, or the table passed in when no row changed, so the caller
            // keeps the formats that match the combo.
            DibujaEjemploGrid(grv);

            return dtTiposCampo;
        }

        /// <summary>
        /// Reloads the format combo for the type group of the focused row and returns the resulting
        /// format table. With no focused row it returns null and the combo is not touched.
        /// </summary>
        private DataTable CargaFormatosCampoGrid(GridView grv, RepositoryItemComboBox riFormato)
        {
            DataTable dtTiposCampo = null;
            DataRow dr = (DataRow)grv.GetDataRow(grv.FocusedRowHandle);
            if (dr != null)
            {
                string grupoTipo = Convert.ToString(dr["GrupoTipo"]);
                if (grupoTipo != null)
                {
                    dtTiposCampo = CargarFormatos(riFormato, grupoTipo, dtTiposCampo);
                }
            }

            return dtTiposCampo;
        }

        #endregion
    }

}
