/*
 * Reads and writes the configuration that drives file import and export, including field layouts,
 * value transformations, per-scale images, schedules and active flags, against the application
 * database, and writes the import and export configuration files. Screens get DataTables from it,
 * often bound straight to a ListBox, grid or combo-box editor, and pass edited tables back to the
 * Guarda methods. Those methods delete the stored rows for an import and write the batch again.
 * GenerarXMLImportaciones and GenerarXMLExportaciones fill a GeneralConfig or GeneralConfigExport
 * object in a fixed order (parameters, then per-file data, fields, transformations and images) and
 * save it under the RGI directory. Column lists, translations and extra options depend on the
 * global flags CS_1000, PC_Chino and flgImagenesPorBalanza.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GeneralIntegration;
using CommonClasses;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using DevExpress.XtraEditors.Repository;
using System.Globalization;
using System.Drawing;

namespace DORROREL
{
    /// <summary>
    /// Holds one optional connection, conexion. Some methods use it and others use the shared
    /// AccesoDatosGenerico.Connection, so both must be open for the full set of methods to work.
    /// </summary>
    class DataDesignManager
    {

        /// <summary>
        /// Set only by the one-argument constructor. The parameterless constructor leaves it null,
        /// and every method that queries through it then passes null to AccesoDatosGenerico.
        /// </summary>
        private IDbConnection conexion;

        #region CONSTRUCTOR

        /// <summary>
        /// Leaves conexion unset. Only methods that go through AccesoDatosGenerico.Connection get a
        /// real connection from an instance built this way.
        /// </summary>
        public DataDesignManager()
        {
        }

        public DataDesignManager(IDbConnection conexion_)
        {
            conexion = conexion_;
        }

        #endregion

        #region <<Métodos Públicos>>

        /// <summary>
        /// Both outputs start as empty strings, so a user id with no row in sys_seg_usuario returns
        /// two empty file names rather than failing. Only the first row is read.
        /// </summary>
        internal void ObtenerFicherosDiseno(int idUsuario, out string ficheroDisenoImportacion, out string ficheroDisenoExportacion)
        {
            ficheroDisenoImportacion = string.Empty;
            ficheroDisenoExportacion = string.Empty;

            string query = "select FicheroDisenoImportacion, FicheroDisenoExportacion from sys_seg_usuario where IdUsuario = " + idUsuario;
            DataTable dtFicherosDiseno = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

            if (dtFicherosDiseno.Rows.Count > 0)
            {
                ficheroDisenoImportacion = Convert.ToString(dtFicherosDiseno.Rows[0]["FicheroDisenoImportacion"]);
                ficheroDisenoExportacion = Convert.ToString(dtFicherosDiseno.Rows[0]["FicheroDisenoExportacion"]);
            }
        }

        /// <summary>
        /// Paths are embedded as quoted SQL literals, so backslashes and single quotes are doubled
        /// first. For example, a path like X\d\O'a.xml becomes X\\d\\O''a.xml inside the UPDATE
        /// text.
        /// </summary>
        internal void GuardarFicherosDiseno(int idUsuario, string ficheroDisenoImportacion, string ficheroDisenoExportacion)
        {
            string ficheroImportacion = ficheroDisenoImportacion.Replace("\\", "\\\\").Replace("'", "''");
            string ficheroExportacion = ficheroDisenoExportacion.Replace("\\", "\\\\").Replace("'", "''");

            string query = "UPDATE sys_seg_usuario SET FicheroDisenoImportacion = '" + ficheroImportacion + "', FicheroDisenoExportacion = '" + ficheroExportacion + "' where IdUsuario =" + idUsuario;
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, query);
        }

        /// <summary>
        /// Texto joins the id and name for display, for example IdFtp 3 with NombreFtp "Central"
        /// gives "3 - Central". The row whose IdFtp is 0 gets a blank Texto instead, and the loop
        /// stops at the first such row.
        /// </summary>
        internal DataTable CargarSitiosFtp()
        {
            string query = "SELECT *, CONCAT(CAST(IdFtp AS CHAR CHARACTER SET utf8),' - ', NombreFtp) as Texto FROM dat_ftp ORDER BY IdFtp";
            DataTable dtFtp = AccesoDatosGenerico.EjecutaQuery(conexion, query).Tables[0];

            for (int i = 0; i < dtFtp.Rows.Count; i++)
            {
                DataRow drFtp = dtFtp.Rows[i];

                if (Convert.ToString(drFtp["IdFtp"]) == "0")
                {
                    drFtp["Texto"] = string.Empty;

                    break;
                }
            }

            return dtFtp;
        }

        #region <<Importación>>

        #region <<Campos Fichero>>

        /// <summary>
        /// The three type checks are independent ifs, and a control of any other type is left
        /// untouched. For a ListBox, ValueMember and DisplayMember are set before DataSource, so
        /// the binding uses the Campo and CampoTraducido columns as soon as it attaches. For a
        /// combo-box editor only the translated names are added, sorted, so the caller maps a
        /// chosen text back to Campo itself.
        /// </summary>
        public void AsociarCamposImportacion(DataTable dtAux, object ctrl)
        {
            if (ctrl is ListBox)
            {
                ((ListBox)ctrl).ValueMember = dtAux.Columns["Campo"].ToString();
                ((ListBox)ctrl).DisplayMember = dtAux.Columns["CampoTraducido"].ToString();
                ((ListBox)ctrl).DataSource = dtAux;
            }

            if (ctrl is DevExpress.XtraGrid.GridControl)
            {
                ((DevExpress.XtraGrid.GridControl)ctrl).DataSource = dtAux;
            }

            if (ctrl is RepositoryItemComboBox)
            {
                ((RepositoryItemComboBox)ctrl).Items.Clear();
                foreach (DataRow dr in dtAux.Rows)
                {
                    ((RepositoryItemComboBox)ctrl).Items.Add(dr["CampoTraducido"]);
                }
                ((RepositoryItemComboBox)ctrl).Sorted = true;
            }
        }

        /// <summary>
        /// Builds the list of selectable target fields for an import. It reads the real column
        /// names and types of the target table from Information_Schema, excluding columns that are
        /// never imported. It then appends virtual fields and a blank entry, binds the result to
        /// ctrl and returns it. Each row carries COLUMN_NAME, COLUMN_TYPE, Campo, CampoTraducido
        /// and Tipo, where Tipo is the format group from GetGrupoTipo.
        /// </summary>
        internal DataTable CargarCamposImportacion(object ctrl, string TipoOperacion, string tipoFichero)
        {
            DataTable dtAux = new DataTable();
            string IdCampo = string.Empty;
            string textoCampo = string.Empty;
            string tipo = string.Empty;
            // The schema name comes from the connection string of the global configuration, so the
            // column lookup only sees tables of the database currently configured.
            string BaseDeDatos = Globales.Config.CadenaConexion.Database.ToString();

            // Articles are the default target. Any tipoFichero not matched below, including
            // ARTICLES itself, reads dat_articulo columns through the final else branch.
            string tablaImportacion = "dat_articulo";

            string ComandoSQL = string.Empty;
            if (tipoFichero == FileConfig.TypeDataFile.INGREDIENTS.ToString())
            {
                tablaImportacion = "dat_ingrediente";

                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "' and Table_Schema = '" + BaseDeDatos + "' ";
            }
            else if (tipoFichero == FileConfig.TypeDataFile.NUTRITIONALS.ToString())
            {
                tablaImportacion = "dat_nutricional_inter";

                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "' and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'Modificado' AND COLUMN_NAME NOT LIKE 'Texto%' AND COLUMN_NAME NOT LIKE '%Porcentual'";
            }
            else if (tipoFichero == FileConfig.TypeDataFile.TEMPORARYOFFERS.ToString())
            {
                tablaImportacion = "dat_ofertas_temporales";

                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "' and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'FechaInicio' AND COLUMN_NAME <> 'FechaFin' AND COLUMN_NAME <> 'Dias' AND COLUMN_NAME <> 'IdEmpresa' AND COLUMN_NAME <> 'Modificado' AND COLUMN_NAME <> 'Usuario' AND COLUMN_NAME <> 'TimeStamp'";
                // A DELETE import has no Operacion column to map, so it is dropped from the
                // selectable columns for temporary offers, as it is for articles further down.
                if (TipoOperacion == FileConfig.OPERATION_FLAG.DELETE.ToString())
                {
                    ComandoSQL += " AND COLUMN_NAME <> 'Operacion'";
                }
            }

            else if (tipoFichero == FileConfig.TypeDataFile.EXTRA_INFORMATION.ToString())
            {
                tablaImportacion = "dat_infor_extra";

                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "' and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'Modificado'";
            }
            else if (tipoFichero == FileConfig.TypeDataFile.PROVIDER_INFORMATION.ToString())
            {
                tablaImportacion = "dat_infor_forn";

                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "' and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'Modificado'";
            }
            else if (tipoFichero == FileConfig.TypeDataFile.CONSERVA_INFORMATION.ToString())
            {
                tablaImportacion = "dat_infor_conserva";
                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "' and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'IdEmpresa' AND COLUMN_NAME <> 'Operacion' AND COLUMN_NAME <> 'Usuario' AND COLUMN_NAME <> 'Modificado' AND COLUMN_NAME <> 'TimeStamp';";
            }
            else if (tipoFichero == FileConfig.TypeDataFile.TRACEABILITY.ToString())
            {
                tablaImportacion = "dat_elem_asociado";
                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "'  and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'IdEmpresa' AND COLUMN_NAME <> 'Usuario' AND COLUMN_NAME <> 'Modificado' AND COLUMN_NAME <> 'Exportado' AND COLUMN_NAME <> 'TimeStamp';";
            }
            else if (tipoFichero == FileConfig.TypeDataFile.TRACEABILITY_CLASSES.ToString())
            {
                tablaImportacion = "dat_clase";
                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "'  and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'IdEmpresa' AND COLUMN_NAME <> 'Usuario' AND COLUMN_NAME <> 'Modificado' AND COLUMN_NAME <> 'TimeStamp'AND COLUMN_NAME <> 'CodigoIALote' AND COLUMN_NAME <> 'CodigoIAPeso';";
            }
            else if (tipoFichero == FileConfig.TypeDataFile.BATCHES.ToString())
            {
                // BATCHES and TRACEABILITY both read dat_elem_asociado. BATCHES excludes far more
                // columns, so the two file types offer different subsets of the same table.
                tablaImportacion = "dat_elem_asociado";
                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "'  and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'IdEmpresa' AND COLUMN_NAME <> 'Usuario' AND COLUMN_NAME <> 'Modificado' AND COLUMN_NAME <> 'TimeStamp'AND COLUMN_NAME <> 'Peso' AND COLUMN_NAME <> 'FechaCreacion' AND COLUMN_NAME <> 'FechaCaducidad' AND COLUMN_NAME <> 'FechaMaduracion' AND COLUMN_NAME <> 'Texto1' AND COLUMN_NAME <> 'Peso1' AND COLUMN_NAME <> 'Porcentaje1'AND COLUMN_NAME <> 'Texto2' AND COLUMN_NAME <> 'Peso2' AND COLUMN_NAME <> 'Porcentaje2' AND COLUMN_NAME <> 'Texto3' AND COLUMN_NAME <> 'Peso3' AND COLUMN_NAME <> 'Porcentaje3'AND COLUMN_NAME <> 'Texto4' AND COLUMN_NAME <> 'Peso4' AND COLUMN_NAME <> 'Porcentaje4' AND COLUMN_NAME <> 'PesoLote' AND COLUMN_NAME <> 'BandejasT' AND COLUMN_NAME <> 'BandejasE' AND COLUMN_NAME <> 'BandejasTE' AND COLUMN_NAME <> 'PesoVendidoT' AND COLUMN_NAME <> 'PesoVendidoE' AND COLUMN_NAME <> 'PesoVendidoTE' AND COLUMN_NAME <> 'IMporteVendidoT' AND COLUMN_NAME <> 'ImporteVendidoE' AND COLUMN_NAME <> 'ImporteVendidoTE' AND COLUMN_NAME <> 'Activo';";
            }
            else if (tipoFichero == FileConfig.TypeDataFile.VENDORS.ToString())
            {
                tablaImportacion = "dat_vendedor";
                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "'  and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'IdImagen' AND COLUMN_NAME <> 'CodInterno' AND COLUMN_NAME <> 'Foto'  AND COLUMN_NAME <> 'IdEmpresa' AND COLUMN_NAME <> 'Usuario' AND COLUMN_NAME <> 'Modificado' AND COLUMN_NAME <> 'TimeStamp';";
            }
            else
            {
                ComandoSQL = "SELECT COLUMN_NAME, COLUMN_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + tablaImportacion + "' and Table_Schema = '" + BaseDeDatos + "'  AND COLUMN_NAME <> 'BarCode20' AND COLUMN_NAME <> 'LogoPantalla' AND COLUMN_NAME <> 'DiaSemanaOferta' AND COLUMN_NAME <> 'IdLogo' AND COLUMN_NAME <> 'IdLogoColor'  AND COLUMN_NAME <> 'FechaCaducidadActivada' AND COLUMN_NAME <> 'FechaExtraActivada' AND COLUMN_NAME <> 'MinutosCaducidad' AND COLUMN_NAME <> 'MinutosExtra'  AND COLUMN_NAME <> 'FechaEnvasadoActivada' AND COLUMN_NAME <> 'FechaEnvasado' AND COLUMN_NAME <> 'DiasEnvasado' AND COLUMN_NAME <> 'HorasEnvasado'  AND COLUMN_NAME <> 'IdEmpresa' AND COLUMN_NAME <> 'IdTextoExtendido' AND COLUMN_NAME <> 'Modificado' AND COLUMN_NAME <> 'ModificadoEAN' AND COLUMN_NAME <> 'ModificadoTextos' AND COLUMN_NAME <> 'ModificadoTextoG'  AND COLUMN_NAME <> 'ModificadoNutricionales' AND COLUMN_NAME <> 'Usuario' AND COLUMN_NAME <> 'TimeStamp'";
                // The article column exclusions differ by product. Without CS_1000, family, label
                // and price-history columns are hidden. With CS_1000, text-slot, colour,
                // date-offset and total-label columns are hidden instead.
                if (!CommonClasses.Globales.CS_1000)
                {
                    ComandoSQL += " AND COLUMN_NAME <> 'IdEtiqueta' AND COLUMN_NAME <> 'IdFamilia' AND COLUMN_NAME <> 'IdSubFamilia' AND COLUMN_NAME <> 'IdEAN128' AND COLUMN_NAME <> 'TextosEAN128' AND COLUMN_NAME <> 'PrecioAnterior' AND COLUMN_NAME <> 'FechaModificacionPrecio' AND COLUMN_NAME <> 'UsuarioModificacionPrecio' AND COLUMN_NAME <> 'FechaCongelacionActivada' AND COLUMN_NAME <> 'MinutosCongelacion' AND COLUMN_NAME <> 'IdImagenPublicidad'";
                }
                else
                {
                    ComandoSQL += " AND COLUMN_NAME <> 'LogoEtiqueta' AND COLUMN_NAME <> 'IdTexto1' AND COLUMN_NAME <> 'IdTexto2' AND COLUMN_NAME <> 'IdTexto3' AND COLUMN_NAME <> 'IdTexto4' AND COLUMN_NAME <> 'IdTexto5' AND COLUMN_NAME <> 'IdTexto6' AND COLUMN_NAME <> 'IdTexto7' AND COLUMN_NAME <> 'IdTexto8' AND COLUMN_NAME <> 'IdTexto9' AND COLUMN_NAME <> 'IdTexto10' AND COLUMN_NAME <> 'Rojo' AND COLUMN_NAME <> 'Verde' AND COLUMN_NAME <> 'Azul' AND COLUMN_NAME <> 'PlayList' AND COLUMN_NAME <> 'CodSmiley' AND COLUMN_NAME <> 'FechaCaducidad' AND COLUMN_NAME <> 'HorasCaducidad' AND COLUMN_NAME <> 'FechaExtra' AND COLUMN_NAME <> 'HorasExtra' AND COLUMN_NAME <> 'FechaCongelacion' AND COLUMN_NAME <> 'HorasCongelacion' AND COLUMN_NAME <> 'TaraPorcentual' AND COLUMN_NAME <> 'PrecioPorCienGramos' AND COLUMN_NAME <> 'TipoCalculo' AND COLUMN_NAME <> 'Marca' AND COLUMN_NAME <> 'FechaCongelacionActivada' AND COLUMN_NAME <> 'IdCodBarras2TotalNivel1' AND COLUMN_NAME <> 'IdCodBarras2TotalNivel2' AND COLUMN_NAME <> 'IdCodBarrasTotalNivel1' AND COLUMN_NAME <> 'IdCodBarrasTotalNivel2' AND COLUMN_NAME <> 'IdEtiquetaTotales' AND COLUMN_NAME <> 'IdEtiquetaTotales2'";
                }
                if (TipoOperacion == FileConfig.OPERATION_FLAG.DELETE.ToString())
                {
                    ComandoSQL +=" AND COLUMN_NAME <> 'Operacion'";
                }
                // When PC_Chino is off, the offer start and end columns, PLUNumber and
                // FactorPrecio are also hidden.
                if (!CommonClasses.Globales.PC_Chino)
                {
                    ComandoSQL +=" AND COLUMN_NAME <> 'FechaInicioOferta' AND COLUMN_NAME <> 'HoraInicioOferta' AND COLUMN_NAME <> 'FechaFinOferta' AND COLUMN_NAME <> 'HoraFinOferta' AND COLUMN_NAME <> 'PLUNumber' AND COLUMN_NAME <> 'FactorPrecio'";
                }
            }

            // The query result replaces the empty table created at the top, so the three extra
            // columns are added to the schema rows.
            dtAux = AccesoDatosGenerico.EjecutaQuery(conexion, ComandoSQL).Tables[0];

            dtAux.Columns.Add("Campo", typeof(string));
            dtAux.Columns.Add("CampoTraducido", typeof(string));
            dtAux.Columns.Add("Tipo", typeof(string));

            foreach (DataRow dr in dtAux.Rows)
            {
                IdCampo = dr["COLUMN_NAME"].ToString();
                // Translation keys are table name, underscore and column. Under CS_1000 two
                // columns use different keys: IdCodBarras looks up dat_articulo_IdCodBarras1, and
                // FormatoEtiquetaSerieL looks up its key with the suffix _noCS1000.
                if (CommonClasses.Globales.CS_1000)
                {
                    if (IdCampo == "IdCodBarras")
                    {
                        textoCampo = AccesoMensajes.ObtenerTraduccion(tablaImportacion + "_" + IdCampo + "1");
                    }
                    else if (IdCampo == "FormatoEtiquetaSerieL" && CommonClasses.Globales.CS_1000)
                    {
                        textoCampo = AccesoMensajes.ObtenerTraduccion(tablaImportacion + "_" + IdCampo + "_noCS1000");
                    }
                    else
                    {
                        textoCampo = AccesoMensajes.ObtenerTraduccion(tablaImportacion + "_" + IdCampo);
                    }
                }
                else
                {
                    textoCampo = AccesoMensajes.ObtenerTraduccion(tablaImportacion + "_" + IdCampo);
                }

                // A missing translation comes back as null here, and the raw column name is shown
                // instead so the list never has a null label.
                if (textoCampo == null)
                    textoCampo = IdCampo;

                dr["Campo"] = IdCampo;
                dr["CampoTraducido"] = textoCampo;

                tipo = Convert.ToString(dr["COLUMN_TYPE"]);
                // The format group is derived from the SQL column type text, for example
                // decimal(10,3) on a Peso column gives decimal_weight. An unrecognised type makes
                // GetGrupoTipo show a warning and returns an empty Tipo.
                dr["Tipo"] = GetGrupoTipo(IdCampo, tipo);
            }

            //CAMPOS VIRTUALES
            if (TipoOperacion != FileConfig.OPERATION_FLAG.DELETE.ToString())
            {
                // Virtual fields exist in the import file layout but not as real columns. None are
                // offered for DELETE operations. UploadFlag is offered for articles and temporary
                // offers under either product.
                if (tipoFichero == FileConfig.TypeDataFile.ARTICLES.ToString() || tipoFichero == FileConfig.TypeDataFile.TEMPORARYOFFERS.ToString())
                {
                    dtAux.Rows.Add(AddCampoVirtual(dtAux, "UploadFlag", "upload_flag", tablaImportacion));
                }

                // Without CS_1000 the extra virtual fields depend on the file type. With CS_1000
                // only articles (discount price and its dates) and traceability (multi-batch id
                // and value) get extras, through the else-if branches below.
                if (!CommonClasses.Globales.CS_1000)
                {
                    if (tipoFichero == FileConfig.TypeDataFile.ARTICLES.ToString())
                    {
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "EANScannerParte1", "ean_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "EANScannerParte2", "ean_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "IdGrupoArticulo", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "OrdenLogo", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "OrdenLogoColor", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "OrdenImagenPublicidad", "numeric_format", tablaImportacion));

                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Cantidad1_1", "decimal_weight", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Cantidad2_1", "decimal_weight", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Cantidad3_1", "decimal_weight", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Precio1_1", "decimal_price", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Precio2_1", "decimal_price", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Precio3_1", "decimal_price", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Cantidad1_2", "decimal_weight", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Cantidad2_2", "decimal_weight", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Cantidad3_2", "decimal_weight", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Precio1_2", "decimal_price", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Precio2_2", "decimal_price", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Precio3_2", "decimal_price", tablaImportacion));

                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "PesoFijoUnitario", "decimal_weight", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "UnidadesEnPack", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "PluPack", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "PorcentajeIVA", "decimal_price", tablaImportacion));
                    }
                    else if (tipoFichero == FileConfig.TypeDataFile.TEMPORARYOFFERS.ToString())
                    {
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "FechaInicioOfertaTemporal", "date_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "HoraInicioOfertaTemporal", "time_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "FechaFinOfertaTemporal", "date_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "HoraFinOfertaTemporal", "time_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "DiaInicioOfertaTemporal", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "MesInicioOfertaTemporal", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "AnioInicioOfertaTemporal", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "HorasInicioOfertaTemporal", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "MinutosInicioOfertaTemporal", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "DiaFinOfertaTemporal", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "MesFinOfertaTemporal", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "AnioFinOfertaTemporal", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "HorasFinOfertaTemporal", "numeric_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "MinutosFinOfertaTemporal", "numeric_format", tablaImportacion));
                    }
                    else if (tipoFichero == FileConfig.TypeDataFile.TRACEABILITY_CLASSES.ToString())
                    {
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta1", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta2", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta3", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta4", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta5", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta6", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta7", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta8", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta9", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta10", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta11", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta12", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta13", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta14", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta15", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta16", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta17", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta18", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta19", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Pregunta20", "text_format", tablaImportacion));
                    }
                    else if (tipoFichero == FileConfig.TypeDataFile.BATCHES.ToString())
                    {
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta1", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta2", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta3", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta4", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta5", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta6", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta7", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta8", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta9", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta10", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta11", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta12", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta13", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta14", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta15", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta16", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta17", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta18", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta19", "text_format", tablaImportacion));
                        dtAux.Rows.Add(AddCampoVirtual(dtAux, "Respuesta20", "text_format", tablaImportacion));
                    }
                }
                else if (tipoFichero == FileConfig.TypeDataFile.ARTICLES.ToString())
                {
                    dtAux.Rows.Add(AddCampoVirtual(dtAux, "PrecioDescuento", "decimal_price", tablaImportacion));
                    dtAux.Rows.Add(AddCampoVirtual(dtAux, "FechaInicioPrecioOferta", "date_format", tablaImportacion));
                    dtAux.Rows.Add(AddCampoVirtual(dtAux, "FechaFinPrecioOferta", "date_format", tablaImportacion));
                }
                else if (tipoFichero == FileConfig.TypeDataFile.TRACEABILITY.ToString())
                {
                    dtAux.Rows.Add(AddCampoVirtual(dtAux, "IdMultilote", "numeric_format", tablaImportacion));
                    dtAux.Rows.Add(AddCampoVirtual(dtAux, "Valor", "text_format", tablaImportacion));
                }
            }

            // A final blank row is always appended after all real and virtual fields. It gives
            // bound controls an empty choice, for example to clear a mapping.
            IdCampo = "";
            tipo = "";
            DataRow drAux1 = dtAux.NewRow();
            textoCampo = "";

            drAux1["COLUMN_NAME"] = IdCampo;
            drAux1["COLUMN_TYPE"] = tipo;
            drAux1["Campo"] = IdCampo;
            drAux1["CampoTraducido"] = textoCampo;
            drAux1["Tipo"] = string.Empty;
            dtAux.Rows.Add(drAux1);

            // Binding happens after the blank row is added, so the control shows the complete
            // list, including the empty entry.
            AsociarCamposImportacion(dtAux, ctrl);

            return dtAux;
        }


        /// <summary>
        /// Creates a row that has the table's schema but is not yet in the table, and the caller
        /// must add it. COLUMN_TYPE and Tipo are both set to the given group name, so virtual
        /// fields skip GetGrupoTipo. The label falls back to the raw name when no translation
        /// exists under tabla_campo.
        /// </summary>
        private DataRow AddCampoVirtual(DataTable dtAux, string campo, string tipo, string tabla)
        {
            DataRow drAux = dtAux.NewRow();

            string nombreCampo = AccesoMensajes.ObtenerTraduccion(tabla + "_" + campo);

            if (nombreCampo == null)
                nombreCampo = campo;

            drAux["COLUMN_NAME"] = campo;
            drAux["COLUMN_TYPE"] = tipo;
            drAux["Campo"] = campo;
            drAux["CampoTraducido"] = nombreCampo;
            drAux["Tipo"] = tipo;

            return drAux;
        }


        /// <summary>
        /// Builds a field list from sys_importacion_campos instead of the live schema, always
        /// translating with the dat_articulo_ prefix. Without PC_Chino, rows flagged China = 1 are
        /// left out, while rows with a null China stay. It then adds Texto1 to Texto20 as text
        /// fields, adds Operacion and UploadFlag unless the operation is DELETE, and ends with a
        /// blank row.
        /// </summary>
        private DataTable AddCamposImportacion(object ctrl, string TipoOperacion)
        {
            DataTable dtAux = new DataTable();

            string ComandoSQL = "SELECT Campo, Tipo FROM sys_importacion_campos";
            if (!CommonClasses.Globales.PC_Chino) 
                ComandoSQL += " WHERE China != 1 OR China is null;";

            dtAux = AccesoDatosGenerico.EjecutaQuery(conexion, ComandoSQL).Tables[0];

            dtAux.Columns.Add("CampoTraducido", typeof(string));

            foreach (DataRow dr in dtAux.Rows)
            {
                string campo = Convert.ToString(dr["Campo"]);
                string campoTraducido = string.Empty;

                // The empty field name is not translated and keeps an empty label, since the null
                // fallback then copies the empty name.
                if (campo != string.Empty)
                {
                    campoTraducido = AccesoMensajes.ObtenerTraduccion("dat_articulo_" + campo);
                }

                if (campoTraducido == null)
                    campoTraducido = campo;

                dr["CampoTraducido"] = campoTraducido;
            }

            //CAMPOS VIRTUALES
            for (int i = 1; i <= 20; i++)
            {
                dtAux = AddCampoImportacion(dtAux, "Texto" + Convert.ToString(i), "text_format");
            }

            if (TipoOperacion != FileConfig.OPERATION_FLAG.DELETE.ToString())
            {
                dtAux = AddCampoImportacion(dtAux, "Operacion", "text_format");
                dtAux = AddCampoImportacion(dtAux, "UploadFlag", "upload_flag");
            }

            //vacío
            dtAux = AddCampoImportacion(dtAux, "", string.Empty);

            return dtAux;
        }



        /// <summary>
        /// Adds the new row to dtAux and returns the same table instance, so the reassignments in
        /// the caller are harmless. An empty campo gets an empty label and skips the translation
        /// lookup.
        /// </summary>
        private DataTable AddCampoImportacion(DataTable dtAux, string campo, string grupoTipo)
        {
            DataRow drAux = dtAux.NewRow();

            string campoTraducido = string.Empty;
            if (campo != string.Empty)
            {
                campoTraducido = AccesoMensajes.ObtenerTraduccion("dat_articulo_" + campo);
            }

            if (campoTraducido == null)
                campoTraducido = campo;

            drAux["Campo"] = campo;
            drAux["CampoTraducido"] = campoTraducido;
            drAux["Tipo"] = grupoTipo;

            dtAux.Rows.Add(drAux);

            return dtAux;

        }

        /// <summary>
        /// Maps a SQL column type string to a format group by substring tests run in order, and a
        /// later match overwrites an earlier one. Examples: int(11) gives numeric_format.
        /// varchar(13) on EANScanner gives ean_format. decimal(10,3) on TaraFija gives
        /// decimal_weight. decimal(10,2) gives decimal_price. datetime gives date_format. The
        /// virtual marker names upload_flag, delete_flag and no_replace map to themselves.
        /// </summary>
        public string GetGrupoTipo(string campo, string tipo)
        {
            string grupoTipo = string.Empty;

            if (tipo.Contains("int"))
                grupoTipo = "numeric_format";

            // Among character types, four column names get special groups: the two EAN scanner
            // columns are parsed as EAN codes, and the offer start and end hour columns as times.
            // Every other char or text column is plain text.
            if ((tipo.Contains("char")) || (tipo.Contains("text")))
            {
                if (campo.Equals("EANScannerArticulo"))
                {
                    grupoTipo = "ean_format";
                }
                else if (campo.Equals("EANScanner"))
                {
                    grupoTipo = "ean_format";
                }
                else if (campo.Equals("HoraInicioOferta"))
                {
                    grupoTipo = "time_format";
                }
                else if (campo.Equals("HoraFinOferta"))
                {
                    grupoTipo = "time_format";
                }
                else
                    grupoTipo = "text_format";
            }

            if ((tipo.Contains("decimal")) || (tipo.Contains("double")))
            {
                // Three decimals signal weight-like or percentage precision. The column name then
                // decides: names containing Peso, Tara or CHKW are weights, PorcentajeIVA is a
                // percentage, and everything else stays a price. Any other scale, such as
                // decimal(10,2), is always a price.
                if (tipo.Contains(",3"))
                {
                    if (campo.Contains("Peso") || campo.Contains("Tara") || campo.Contains("CHKW"))
                        grupoTipo = "decimal_weight";
                    else if (campo.Contains("PorcentajeIVA"))
                        grupoTipo = "decimal_percentage";
                    else
                        grupoTipo = "decimal_price";
                }
                else
                {
                    grupoTipo = "decimal_price";
                }
            }

            if ((tipo.Contains("datetime")) || (tipo.Contains("timestamp")))
                grupoTipo = "date_format";

            if (tipo.Contains("upload_flag"))
                grupoTipo = "upload_flag";

            if (tipo.Contains("delete_flag"))
                grupoTipo = "delete_flag";

            if (tipo.Contains("no_replace"))
                grupoTipo = "no_replace";

            // An empty group means no substring matched, for example for a blob or enum column.
            // The user is warned with the type text, and the empty group is still returned.
            if (string.IsNullOrEmpty(grupoTipo))
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("NoReconoceTipo") + " " + tipo, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            return grupoTipo;
        }

        /// <summary>
        /// Maps a format group to the short type name used in the generated files. Both
        /// decimal_price and decimal_weight become DECIMAL. Any group not listed, such as
        /// decimal_percentage, upload_flag or delete_flag, returns an empty string.
        /// </summary>
        public string GetGrupoNombre(string grupoTipo)
        {
            string grupoNombre = string.Empty;

            switch (grupoTipo)
            {
                case "text_format":
                    grupoNombre = "STRING";
                    break;
                case "numeric_format":
                    grupoNombre = "INTEGER";
                    break;
                case "decimal_price":
                case "decimal_weight":
                    grupoNombre = "DECIMAL";
                    break;
                case "date_format":
                    grupoNombre = "DATE";
                    break;
                case "time_format":
                    grupoNombre = "TIME";
                    break;
                case "ean_format":
                    grupoNombre = "EAN";
                    break;
                case "no_replace":
                    grupoNombre = "NOREPLACE";
                    break;
            }

            return grupoNombre;
        }


        /// <summary>
        /// Loads the field-type catalogue only when the caller's table is null, so a table already
        /// passed in is reused untouched and one load can be shared across calls. Basic types
        /// (Basico = 1) take a translated label keyed by IdTipo. Others show their stored Nombre. A
        /// null translation falls back to the IdTipo text.
        /// </summary>
        internal void CargarTiposImportacion(ref DataTable dtTiposCampo)
        {
            if (dtTiposCampo == null)
            {
                dtTiposCampo = new DataTable();

                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT GrupoTipo, IdTipo, Basico, Nombre, IdCodigo FROM dat_importacion_tipo_campo;");

                dtTiposCampo = AccesoDatosGenerico.EjecutaQuery(conexion, sb.ToString()).Tables[0];

                dtTiposCampo.Columns.Add("Campo", typeof(string));
                dtTiposCampo.Columns.Add("CampoTraducido", typeof(string));

                foreach (DataRow dr in dtTiposCampo.Rows)
                {
                    string campo = dr["IdTipo"].ToString();
                    string campoTraducido = string.Empty;

                    int esBasico;
                    // A non-numeric or null Basico parses as 0, so such rows are treated as
                    // non-basic and use their Nombre column.
                    int.TryParse(Convert.ToString(dr["Basico"]), out esBasico);

                    if (esBasico == 1)
                    {
                        campoTraducido = AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_IdTipo_" + campo);
                    }
                    else
                    {
                        campoTraducido = Convert.ToString(dr["Nombre"]);
                    }

                    if (campoTraducido == null)
                        campoTraducido = campo;

                    dr["Campo"] = campo;
                    dr["CampoTraducido"] = campoTraducido;
                }
            }
        }


        /// <summary>
        /// Filters the cached type catalogue by format group and refills the type combo with the
        /// translated names of the matches. It returns null when the group is empty or the
        /// catalogue is null. If no row matches, an empty array is returned and the combo keeps its
        /// previous items. Only an empty group clears the combo.
        /// </summary>
        internal DataRow[] ObtenerTiposImportacion(RepositoryItemComboBox ricType, string grupoTipo, DataTable dtTiposCampo)
        {
            DataRow[] drsTiposCampo = null;
            if (!string.IsNullOrEmpty(grupoTipo))
            {
                if (dtTiposCampo != null)
                {
                    // The group text goes straight into a DataTable.Select filter expression. For
                    // example, decimal_weight selects rows with GrupoTipo = 'decimal_weight'.
                    drsTiposCampo = dtTiposCampo.Select("GrupoTipo = '" + grupoTipo + "'");
                    if (drsTiposCampo.Length > 0)
                    {
                        ricType.Items.Clear();
                        foreach (DataRow dr in drsTiposCampo)
                        {
                            ricType.Items.Add(dr["CampoTraducido"]);
                        }
                    }
                }
            }
            else
            {
                ricType.Items.Clear();
            }
            return drsTiposCampo;
        }

        

        #endregion

        #region <<Datos Campos Fichero Y Fichero>>

        /// <summary>
        /// Loads the saved field layout of one import for editing. Each row gets a translated field
        /// name, a translated type name and, outside CS_1000, a readable group column. It also gets
        /// a PosicionInicialReal column and an empty ValorXML column. The rows are then reordered
        /// so that child fields follow their parent field.
        /// </summary>
        internal DataTable CargarCamposFicheroImportacion(int IdImportacion, string tipoFichero)
        {
            DataTable dtCampos = new DataTable();

            string querySelect = string.Empty;
            // Outside CS_1000 the query also returns IdGrupoArticulo under a second name,
            // GrupoTraducido, which is overwritten with display text below. Under CS_1000 that
            // column does not exist, which is why the group block further down is skipped there.
            if (!CommonClasses.Globales.CS_1000)  
            {
                querySelect = "SELECT distinct dat_importacion_campos.*, dat_importacion_campos.IdCampo AS CampoTraducido, dat_importacion_tipo_campo.Nombre AS TipoTraducido, dat_importacion_campos.IdGrupoArticulo AS GrupoTraducido " +
                              " FROM dat_importacion_campos LEFT JOIN dat_importacion_tipo_campo ON (dat_importacion_campos.IdTipo = dat_importacion_tipo_campo.IdTipo) " +
                              " WHERE dat_importacion_campos.IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + IdImportacion;
            }
            else
            {
                querySelect = "SELECT distinct dat_importacion_campos.*, dat_importacion_campos.IdCampo AS CampoTraducido, dat_importacion_tipo_campo.Nombre AS TipoTraducido " +
                              " FROM dat_importacion_campos LEFT JOIN dat_importacion_tipo_campo ON (dat_importacion_campos.IdTipo = dat_importacion_tipo_campo.IdTipo) " +
                              " WHERE dat_importacion_campos.IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + IdImportacion;
            }

            dtCampos = AccesoDatosGenerico.EjecutaQuery(conexion, querySelect).Tables[0];
            dtCampos.Columns.Add("PosicionInicialReal");

            foreach (DataRow dr in dtCampos.Rows)
            {
                // The target table only depends on tipoFichero, so each row resolves the same
                // name, which is then used as the prefix for the translation keys.
                string tablaImportacion = "dat_articulo";
                if (tipoFichero == FileConfig.TypeDataFile.INGREDIENTS.ToString())
                    tablaImportacion = "dat_ingrediente";
                else if (tipoFichero == FileConfig.TypeDataFile.NUTRITIONALS.ToString())
                    tablaImportacion = "dat_nutricional_inter";
                else if (tipoFichero == FileConfig.TypeDataFile.TEMPORARYOFFERS.ToString())
                    tablaImportacion = "dat_ofertas_temporales";
                else if (tipoFichero == FileConfig.TypeDataFile.EXTRA_INFORMATION.ToString())
                    tablaImportacion = "dat_infor_extra";
                else if (tipoFichero == FileConfig.TypeDataFile.PROVIDER_INFORMATION.ToString())
                    tablaImportacion = "dat_infor_forn";
                else if (tipoFichero == FileConfig.TypeDataFile.CONSERVA_INFORMATION.ToString())
                    tablaImportacion = "dat_infor_conserva";
                else if (tipoFichero == FileConfig.TypeDataFile.TRACEABILITY.ToString())
                    tablaImportacion = "dat_elem_asociado";
                else if (tipoFichero == FileConfig.TypeDataFile.TRACEABILITY_CLASSES.ToString())
                    tablaImportacion = "dat_clase";
                else if (tipoFichero == FileConfig.TypeDataFile.BATCHES.ToString())
                    tablaImportacion = "dat_elem_asociado";
                else if (tipoFichero == FileConfig.TypeDataFile.VENDORS.ToString())
                    tablaImportacion = "dat_vendedor";

                string IdCampo = dr["IdCampo"].ToString();
                string campoTraducido = string.Empty;
                if (!string.IsNullOrEmpty(IdCampo))
                {
                    if (CommonClasses.Globales.CS_1000)
                    {
                        if (IdCampo == "IdCodBarras")
                        {
                            campoTraducido = AccesoMensajes.ObtenerTraduccion(tablaImportacion + "_" + IdCampo + "1");
                        }
                        else if (IdCampo == "FormatoEtiquetaSerieL" && CommonClasses.Globales.CS_1000)
                        {
                            campoTraducido = AccesoMensajes.ObtenerTraduccion(tablaImportacion + "_" + IdCampo + "_noCS1000");
                        }
                        else
                        {
                            campoTraducido = AccesoMensajes.ObtenerTraduccion(tablaImportacion + "_" + IdCampo);
                        }
                    }
                    else
                    {
                        campoTraducido = AccesoMensajes.ObtenerTraduccion(tablaImportacion + "_" + IdCampo);
                    }
                    
                }
                if (campoTraducido == null)
                    campoTraducido = IdCampo;

                dr["CampoTraducido"] = campoTraducido;

                string idTipo = dr["IdTipo"].ToString();
                string tipoTraducido = dr["TipoTraducido"].ToString();

                // The type name from the join is kept when present. Only when it is empty and an
                // IdTipo exists is a translation looked up. If that is also missing, the raw
                // IdTipo is shown.
                if (!string.IsNullOrEmpty(idTipo))
                {
                    if (string.IsNullOrEmpty(tipoTraducido))
                    {
                        tipoTraducido = AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_IdTipo_" + idTipo);
                    }
                }
                if (tipoTraducido == null)
                    tipoTraducido = idTipo;

                dr["TipoTraducido"] = tipoTraducido;

                // Top-level fields (no parent) get a real position of 0, and child fields keep
                // their own PosicionInicial. A child at position 12 under a parent therefore shows
                // 12, while any top-level field shows 0.
                if (string.IsNullOrEmpty(Convert.ToString(dr["CampoInicialPadre"])))
                {
                    dr["PosicionInicialReal"] = 0;
                }
                else
                    dr["PosicionInicialReal"] = dr["PosicionInicial"];

                if (!CommonClasses.Globales.CS_1000)
                {
                    string grupoArticulo = dr["IdGrupoArticulo"].ToString();
                    string grupoTraducido = string.Empty;

                    // For the IdGrupoArticulo field the stored value is a comma list of article
                    // column names, each translated with the dat_articulo_ prefix and joined with
                    // ", ". A blank entry adds an empty segment, so "A,,B" gives "tA, , tB".
                    if (IdCampo.Equals("IdGrupoArticulo"))
                    {
                        string campoAux = string.Empty;
                        string[] str = grupoArticulo.Split(Convert.ToChar(","));
                        for (int strTrcm = 0; strTrcm < str.Length; strTrcm++)
                        {
                            if (str[strTrcm].Trim() != string.Empty)
                            {
                                campoAux = AccesoMensajes.ObtenerTraduccion("dat_articulo_" + str[strTrcm].Trim());
                            }
                            else
                            {
                                campoAux = string.Empty;
                            }

                            if (strTrcm == 0)
                                grupoTraducido = campoAux;
                            else
                                grupoTraducido = grupoTraducido + ", " + campoAux;
                        }
                    }
                    else if (IdCampo.Equals("IdArticulo"))
                    {
                        grupoTraducido = Convert.ToString(dr["LongitudCodigo"]);
                    }
                    else if (grupoArticulo != string.Empty)
                    {
                        // For any other field the list is read as numbers. Entries that fail to
                        // parse become 0 and still appear, and negatives are skipped. For example
                        // "5, 8,-1,x" shows "5, 8, 0".
                        string[] str = grupoArticulo.Split(Convert.ToChar(","));
                        foreach (string item in str)
                        {
                            int longitud;
                            int.TryParse(item, out longitud);
                            if (longitud >= 0)
                            {
                                if (!string.IsNullOrEmpty(grupoTraducido))
                                {
                                    grupoTraducido += ", ";
                                }
                                grupoTraducido += Convert.ToString(longitud);
                            }
                        }
                    }

                    // A null only comes from a missing translation in the IdGrupoArticulo branch.
                    // The raw stored list is then shown.
                    if (grupoTraducido == null)
                        grupoTraducido = grupoArticulo;

                    dr["GrupoTraducido"] = grupoTraducido;
                }

                
            }

          	dtCampos.Columns.Add("ValorXML");

            //Ordenamos
            DataTable dtAux = new DataTable();
            // Clone copies only the schema, so rows are rebuilt in the new order. Each source row
            // is copied through its ItemArray into a fresh row of the clone.
            dtAux = dtCampos.Clone();

            foreach (DataRow drAux in dtCampos.Rows)
            {
                DataRow drNew = dtAux.NewRow();
                drNew.ItemArray = drAux.ItemArray;
                
                string campoPadre = Convert.ToString(drAux["CampoInicialPadre"]);

                if (string.IsNullOrEmpty(campoPadre))
                {
                    dtAux.Rows.Add(drNew);
                }
                else
                {
                    // A child is inserted after the last row found by a forward scan that is
                    // either its top-level parent (matching CampoInicial) or any child with an
                    // Orden not above its own. For example A, P, c1(Orden 1), c2(Orden 2) ends as
                    // A, P, c1, c2. If nothing matches, posicion stays 0 and the child goes to
                    // index 1. InsertAt past the end of the collection appends, so this also holds
                    // for an empty table.
                    int ordenAux = 0;
                    int.TryParse(Convert.ToString(drAux["Orden"]), out ordenAux);


                    int posicion = 0;
                    for (int i = 0; i < dtAux.Rows.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(dtAux.Rows[i]["CampoInicialPadre"])))
                        {
                            if (dtAux.Rows[i]["CampoInicial"].Equals(campoPadre))
                            {
                                posicion = i;
                            }
                        }
                        else
                        {
                            int ordenContador = 0;
                            int.TryParse(Convert.ToString(dtAux.Rows[i]["Orden"]), out ordenContador);
                            
                            if (ordenAux >= ordenContador)
                            {
                                posicion = i;
                            }
                        }                        
                    }

                    dtAux.Rows.InsertAt(drNew, posicion + 1);
                }
            }            

            return dtAux;
        }

        /// <summary>
        /// Stores the import time window in every row of dat_importacion_parametros.
        /// DateTime.MinValue is written as NULL, meaning no window. A non-null argument must be a
        /// boxed DateTime or the cast throws.
        /// </summary>
        internal void GuardaConfiguracionImportacion(object horaInicio, object horaFin)
        {
            try
            {
                if(horaInicio != null)
                {
                    DateTime dt = (DateTime)horaInicio;
                    if (dt == DateTime.MinValue)
                        horaInicio = null;
                }

                if (horaFin != null)
                {
                    DateTime dt = (DateTime)horaFin;
                    if (dt == DateTime.MinValue)
                        horaFin = null;
                }

                string sqlQuery = "UPDATE dat_importacion_parametros SET HoraInicio = ?HoraInicio, HoraFin = ?HoraFin";

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCmd);

                AccesoDatosGenerico.AddParametro(dbCmd, "HoraInicio", horaInicio);
                AccesoDatosGenerico.AddParametro(dbCmd, "HoraFin", horaFin);

                dbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the two-argument overload, but outside CS_1000 it also stores the full-cycle,
        /// selected-scales and per-master flags. The SET clause and its parameters are added under
        /// the same condition, so the placeholders and the parameter list always match.
        /// </summary>
        internal void GuardaConfiguracionImportacion(object horaInicio, object horaFin, int cicloCompleto, int comunicarConBalSel, int registrosPorMaestra)
        {
            try
            {
                if (horaInicio != null)
                {
                    DateTime dt = (DateTime)horaInicio;
                    if (dt == DateTime.MinValue)
                        horaInicio = null;
                }

                if (horaFin != null)
                {
                    DateTime dt = (DateTime)horaFin;
                    if (dt == DateTime.MinValue)
                        horaFin = null;
                }

                string sqlQuery = "UPDATE dat_importacion_parametros SET HoraInicio = ?HoraInicio, HoraFin = ?HoraFin";

                if (!CommonClasses.Globales.CS_1000)
                {
                    sqlQuery += ", CicloCompletoFichero = ?CicloCompletoFichero, ImportarBalanzasSeleccionadas = ?ImportarBalanzasSeleccionadas, EnviarRegistrosPorMaestra = ?EnviarRegistrosPorMaestra";
                }

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCmd);

                AccesoDatosGenerico.AddParametro(dbCmd, "HoraInicio", horaInicio);
                AccesoDatosGenerico.AddParametro(dbCmd, "HoraFin", horaFin);

                if (!CommonClasses.Globales.CS_1000)
                {
                    AccesoDatosGenerico.AddParametro(dbCmd, "CicloCompletoFichero", cicloCompleto);
                    AccesoDatosGenerico.AddParametro(dbCmd, "ImportarBalanzasSeleccionadas", comunicarConBalSel);
                    AccesoDatosGenerico.AddParametro(dbCmd, "EnviarRegistrosPorMaestra", registrosPorMaestra);
                }

                dbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates one scheduled export time, identified by IdParametro. DateTime.MinValue clears
        /// it to NULL.
        /// </summary>
        internal void GuardaConfiguracionExportacion(int indice, object hora)
        {
            try
            {
                if (hora != null)
                {
                    DateTime dt = (DateTime)hora;
                    if (dt == DateTime.MinValue)
                        hora = null;
                }

                string sqlQuery = "UPDATE dat_exportacion_parametros SET Hora = ?Hora WHERE IdParametro = ?IdParametro";

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCmd);

                AccesoDatosGenerico.AddParametro(dbCmd, "Hora", hora);
                AccesoDatosGenerico.AddParametro(dbCmd, "IdParametro", indice);

                dbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores the general export settings in every row of dat_exportacion_parametros_general. A
        /// non-empty end-of-day time keeps only its hours and minutes, moved onto today's date with
        /// zero seconds. For example, a value of 22:45:30 on any date is stored as today at
        /// 22:45:00.
        /// </summary>
        internal void GuardaConfiguracionGeneralExportacion(int exportarBalanzasSeleccionadas, int tipoExportacion, int finDia, object horaFinDia)
        {
            try
            {
                if (horaFinDia != null)
                {
                    DateTime dt = (DateTime)horaFinDia;
                    if (dt == DateTime.MinValue)
                        horaFinDia = null;
                    else
                    {
                        DateTime auxHora = DateTime.Now;
                        horaFinDia = new DateTime(auxHora.Year, auxHora.Month, auxHora.Day, Convert.ToDateTime(horaFinDia).TimeOfDay.Hours, Convert.ToDateTime(horaFinDia).TimeOfDay.Minutes, 0);
                    }
                }

                string sqlQuery = "UPDATE dat_exportacion_parametros_general SET ExportarBalanzasSeleccionadas = ?ExportarBalanzasSeleccionadas, tipoExportacion = ?tipoExportacion, FinDia = ?FinDia, HoraFinDia = ?HoraFinDia";

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCmd);

                AccesoDatosGenerico.AddParametro(dbCmd, "ExportarBalanzasSeleccionadas", exportarBalanzasSeleccionadas);
                AccesoDatosGenerico.AddParametro(dbCmd, "tipoExportacion", tipoExportacion);
                AccesoDatosGenerico.AddParametro(dbCmd, "FinDia", finDia);
                AccesoDatosGenerico.AddParametro(dbCmd, "HoraFinDia", horaFinDia);

                dbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Replaces the whole field layout of one import in a single batched command that starts
        /// with a delete and adds one insert per table row. Parameter names get the row index as
        /// suffix, such as PosicionInicial0 and PosicionInicial1, so each insert binds its own
        /// values within the shared command.
        /// </summary>
        internal void GuardaCamposImportacion(DataTable dtCampos, int IdImportacion)
        {
            StringBuilder strQuery = new StringBuilder();

            try
            {
                strQuery.Append("delete from dat_importacion_campos WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + IdImportacion + ";");

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(conexion, strQuery.ToString());

                AccesoDatosGenerico.LimpiarParametros(dbCmd);

                int orden = 0;
                string campoAnterior = string.Empty;
                string campo = string.Empty;
                int numFila = 0;

                foreach (DataRow dr in dtCampos.Rows)
                {
                    string sufijo = Convert.ToString(numFila);
                    numFila += 1;
                    int idTipoCampo;
                    // IdCodigoTipoCampo is written inline: its number when it parses to a non-zero
                    // value, otherwise the literal NULL.
                    string idCodigoTipoCampo = "NULL";
                    int.TryParse(Convert.ToString(dr["IdCodigoTipoCampo"]), out idTipoCampo);
                    if (idTipoCampo != 0)
                    {
                        idCodigoTipoCampo = Convert.ToString(idTipoCampo);
                    }

                    // An empty PosicionInicialPadre becomes NULL. A non-empty value that is not
                    // numeric becomes 0, because TryParse leaves its output at 0.
                    string posicionInicialPadre = "NULL";
                    if (Convert.ToString(dr["PosicionInicialPadre"]) != string.Empty)
                    {
                        int posicionInicialPadreAux;
                        int.TryParse(Convert.ToString(dr["PosicionInicialPadre"]), out posicionInicialPadreAux);
                        posicionInicialPadre = Convert.ToString(posicionInicialPadreAux);
                    }

                    // Orden numbers consecutive rows that share a parent: 0 for top-level rows,
                    // and restarting at 1 whenever the parent changes. Parents "", P, P, Q, P give
                    // 0, 1, 2, 1, 1, so children of one parent must be adjacent to get a single
                    // sequence.
                    campo = Convert.ToString(dr["CampoInicialPadre"]);
                    if (string.IsNullOrEmpty(campo))
                    {
                        orden = 0;
                    }
                    else if (campo.Equals(campoAnterior))
                    {
                        orden += 1;
                    }
                    else
                    {
                        orden = 1;
                    }
                    campoAnterior = campo;

                    AccesoDatosGenerico.AddParametro(dbCmd, "PosicionInicial" + sufijo, dr["PosicionInicial"]);
                    AccesoDatosGenerico.AddParametro(dbCmd, "CampoInicial" + sufijo, dr["CampoInicial"].ToString());
                    AccesoDatosGenerico.AddParametro(dbCmd, "Longitud" + sufijo, dr["Longitud"]);
                    AccesoDatosGenerico.AddParametro(dbCmd, "IdCampo" + sufijo, dr["IdCampo"].ToString());
                    AccesoDatosGenerico.AddParametro(dbCmd, "IdTipo" + sufijo, dr["IdTipo"].ToString());
                    AccesoDatosGenerico.AddParametro(dbCmd, "CampoInicialPadre" + sufijo, campo);

                    strQuery.Append("insert into dat_importacion_campos (");
                    // Outside CS_1000 the group and code-length columns are also written. Under
                    // CS_1000 those columns and their parameters are left out of the insert.
                    if (!CommonClasses.Globales.CS_1000)
                    {
                        AccesoDatosGenerico.AddParametro(dbCmd, "IdGrupoArticulo" + sufijo, dr["IdGrupoArticulo"].ToString());
                        AccesoDatosGenerico.AddParametro(dbCmd, "LongitudCodigo" + sufijo, Convert.ToString(dr["LongitudCodigo"]));

                        strQuery.Append("IdEmpresa, IdImportacion, PosicionInicial, CampoInicial, Longitud, IdCampo, IdTipo, IdCodigoTipoCampo, IdGrupoArticulo, PosicionInicialPadre, CampoInicialPadre, Orden, LongitudCodigo) VALUES ");
                        strQuery.Append("(" + Globales.IdEmpresa + ", " + IdImportacion + ", ?PosicionInicial" + sufijo + ", ?CampoInicial" + sufijo + ", ?Longitud" + sufijo + ", ?IdCampo" + sufijo + ", ?IdTipo" + sufijo + ", " + idCodigoTipoCampo + ", ?IdGrupoArticulo" + sufijo + ", " + posicionInicialPadre + ", ?CampoInicialPadre" + sufijo + ", " + orden + ", ?LongitudCodigo" + sufijo + ");");
                    }
                    else
                    {
                        strQuery.Append("IdEmpresa, IdImportacion, PosicionInicial, CampoInicial, Longitud, IdCampo, IdTipo, IdCodigoTipoCampo, PosicionInicialPadre, CampoInicialPadre, Orden) VALUES ");
                        strQuery.Append("(" + Globales.IdEmpresa + ", " + IdImportacion + ", ?PosicionInicial" + sufijo + ", ?CampoInicial" + sufijo + ", ?Longitud" + sufijo + ", ?IdCampo" + sufijo + ", ?IdTipo" + sufijo + ", " + idCodigoTipoCampo + ", " + posicionInicialPadre + ", ?CampoInicialPadre" + sufijo + ", " + orden + ");");
                    }
                }

                // The command was created with only the delete text, and here its text is replaced
                // by the whole batch, so all the parameters added above belong to the single
                // execution.
                dbCmd.CommandText = strQuery.ToString();

                dbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every field row of one import for the current company.
        /// </summary>
        internal void EliminaCamposImportacion(int IdImportacion)
        {
            StringBuilder strQuery = new StringBuilder();

            try
            {
                strQuery.Append("delete from dat_importacion_campos WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + IdImportacion + ";");

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(conexion, strQuery.ToString());

                AccesoDatosGenerico.EjecutaNonQuery(conexion, strQuery.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region <<Imagenes Balanzas>>

        /// <summary>
        /// Returns the per-scale images of one import in their saved order, with a display text for
        /// the image type. When flgImagenesPorBalanza is off, it returns an empty table with no
        /// columns and does not query.
        /// </summary>
        internal DataTable CargarImagenesBalanzas(int idImportacion)
        {
            DataTable dtImagenes = new DataTable();

            if (CommonClasses.Globales.flgImagenesPorBalanza)
            {

                string sqlQuery = "SELECT * FROM dat_importacion_imagenes WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + idImportacion + " ORDER BY Orden";
                dtImagenes = AccesoDatosGenerico.EjecutaQuery(conexion, sqlQuery).Tables[0];

                dtImagenes.Columns.Add("TextoTipoImagen");

                for (int i = 0; i < dtImagenes.Rows.Count; i++)
                {
                    DataRow dr = dtImagenes.Rows[i];

                    string texto = string.Empty;
                    // ORDER-type images show the image-id label. Every other value, including an
                    // empty one, shows the article-code label.
                    if (dr["TipoImagen"].Equals(FileConfig.TypeImageImport.ORDER.ToString()))
                    {
                        texto = AccesoMensajes.ObtenerTraduccion("dat_importacion_NombreImagen_IdImagen");
                    }
                    else
                    {
                        texto = AccesoMensajes.ObtenerTraduccion("dat_importacion_NombreImagen_CodigoArticulo");
                    }

                    dr["TextoTipoImagen"] = texto;
                }
            }

            return dtImagenes;
        }

        /// <summary>
        /// Deletes the stored images of one import, only when per-scale images are enabled.
        /// </summary>
        internal void EliminaImagenesImportacion(int IdImportacion)
        {
            if (CommonClasses.Globales.flgImagenesPorBalanza)
            {
                StringBuilder strQuery = new StringBuilder();

                try
                {
                    strQuery.Append("delete from dat_importacion_imagenes WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + IdImportacion + ";");

                    IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(conexion, strQuery.ToString());

                    AccesoDatosGenerico.EjecutaNonQuery(conexion, strQuery.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Rewrites the images of one import as one delete-plus-inserts batch, only when per-scale
        /// images are enabled. Rows whose IdTienda is missing, non-numeric or not above 0 are
        /// skipped. Orden is renumbered 1, 2, 3 over the kept rows only. The logical address is
        /// written with two digits, so 7 becomes "07" while 123 stays "123".
        /// </summary>
        internal void GuardaImagenesImportacion(DataTable dtImagenes, int idImportacion)
        {
            if (CommonClasses.Globales.flgImagenesPorBalanza)
            {
                StringBuilder strQuery = new StringBuilder();

                try
                {
                    strQuery.Append("delete from dat_importacion_imagenes WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + idImportacion + ";");

                    int orden = 0;
                    foreach (DataRow dr in dtImagenes.Rows)
                    {
                        int idTienda = 0;
                        int.TryParse(Convert.ToString(dr["IdTienda"]), out idTienda);
                        if (idTienda > 0)
                        {
                            int direccionLogica;
                            int.TryParse(Convert.ToString(dr["DireccionLogica"]), out direccionLogica);
                            string pathImagen = Convert.ToString(dr["PathImagen"]).Trim();
                            // Backslashes and single quotes are doubled because the path and scale
                            // name are placed inside quoted SQL literals.
                            pathImagen = pathImagen.Replace("\\", "\\\\").Replace("'", "''");
                            string nombreBalanza = Convert.ToString(dr["NombreBalanza"]).Replace("\\", "\\\\").Replace("'", "''");

                            strQuery.Append("insert into dat_importacion_imagenes (");
                            strQuery.Append("IdEmpresa, IdImportacion, IdTienda, DireccionLogica, NombreBalanza, PathImagen, TipoImagen, Orden) VALUES ");

                            orden += 1;

                            strQuery.Append("(" + Globales.IdEmpresa + ", " + idImportacion + ", " + idTienda + ", '" + direccionLogica.ToString("00") + "','" + nombreBalanza + "', '" + pathImagen + "' ,'" + dr["TipoImagen"].ToString() + "', " + orden + ");");
                        }
                    }

                    IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(conexion, strQuery.ToString());

                    AccesoDatosGenerico.EjecutaNonQuery(conexion, strQuery.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        #endregion

        #region <<Datos Transformaciones Ficheros>>

        /// <summary>
        /// Loads the value transformations of an import, or of an export when esImportacion is
        /// false, from the matching table. The field name is translated using the bare IdCampo as
        /// key, without a table prefix, and falls back to the name itself.
        /// </summary>
        internal DataTable CargarCamposFicheroTransformacion(int Id, bool esImportacion)
        {
            DataTable dtCamposTrans = new DataTable();

            string tabla = "dat_transformacion_campos";
            string strAux = "IdImportacion";
            if (!esImportacion)
            {
                tabla = "dat_transformacion_campos_exportacion";
                strAux = "IdExportacion";
            }

            string querySelect = "SELECT IdCampo, ValorOriginal, ValorTransformado, IdCampo as CampoTraducido " +
                                 " FROM " + tabla +
                                 " WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " + strAux + " = " + Id;

            dtCamposTrans = AccesoDatosGenerico.EjecutaQuery(conexion, querySelect).Tables[0];
                          
            foreach (DataRow dr in dtCamposTrans.Rows)
            {
                string IdCampo = dr["IdCampo"].ToString();
                string campoTraducido = AccesoMensajes.ObtenerTraduccion(IdCampo);
                if (campoTraducido == null)
                    campoTraducido = IdCampo;

                dr["CampoTraducido"] = campoTraducido;
            }

            return dtCamposTrans;

        }

        /// <summary>
        /// Rewrites the transformations for one import or export id. Existing rows are deleted only
        /// when Id is above 0, but inserts run for every table row whatever the id. Single quotes
        /// in the original and transformed values are doubled for the quoted literals.
        /// </summary>
        internal void GuardaCamposTransformacion(DataTable dtCamposTrans, int Id, bool esImportacion)
        {
            StringBuilder strQuery = new StringBuilder();

            try
            {
                string tabla = "dat_transformacion_campos";
                string strAux = "IdImportacion";
                if (!esImportacion)
                {
                    tabla = "dat_transformacion_campos_exportacion";
                    strAux = "IdExportacion";
                }

                if (Id > 0)
                {
                    strQuery.Append("delete from "+tabla+" WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " + strAux + " = " + Id + ";");
                }
                
                foreach (DataRow dr in dtCamposTrans.Rows)
                {
                    strQuery.Append("insert into " + tabla + " (");
                    strQuery.Append("IdEmpresa, " + strAux + ", IdCampo, ValorOriginal, ValorTransformado) VALUES ");
                    strQuery.Append("(" + Globales.IdEmpresa + ", " + Id + ", '" + dr["IdCampo"].ToString() + "' ,'" + dr["ValorOriginal"].ToString().Replace("'", "''") + "', '" + dr["ValorTransformado"].ToString().Replace("'", "''") + "');");
                }

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(conexion, strQuery.ToString());

                AccesoDatosGenerico.EjecutaNonQuery(conexion, strQuery.ToString());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the import transformations only for an id above 0. For other ids the command
        /// text stays empty.
        /// </summary>
        internal void EliminaCamposTransformacion(int IdImportacion)
        {
            StringBuilder strQuery = new StringBuilder();

            try
            {
                if (IdImportacion > 0)
                {
                    strQuery.Append("delete from dat_transformacion_campos WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + IdImportacion + ";");
                }
                
                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(conexion, strQuery.ToString());

                AccesoDatosGenerico.EjecutaNonQuery(conexion, strQuery.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region <<Datos Fichero XML>>

        /// <summary>
        /// Regenerates the import configuration file. Id 0 returns false at once. A negative id
        /// includes every active import of the company, and a positive id includes only that
        /// import, if it is active. The RGI directory is created when absent. Any exception while
        /// building or saving is swallowed and reported as false, and otherwise the result is true.
        /// </summary>
        internal bool GenerarXMLImportaciones(int IdImportacion)
        {
            bool resultado = false;

            if (IdImportacion == 0) 
                return false;

            GeneralConfig configAux = new GeneralConfig();

            try
            {
                DirectoryInfo dirAux = new DirectoryInfo(Path.GetDirectoryName(Application.StartupPath) + GeneralConfig.DirectoryRGI);
                if (!dirAux.Exists)
                {
                    dirAux.Create();
                }
                string pathFichero = rutaFileLineData;

                if (!string.IsNullOrEmpty(pathFichero))
                {                    
                    // General parameters are filled first, then each active import is built in
                    // order: file data, then fields, then transformations, then images.
                    GenerarXmlParametrosImportacion(ref configAux);

                    DataTable dtImportacion = new DataTable();

                    int idImportacionAux;
                    string queryAux = "SELECT *, f.ServidorFtp, f.PuertoFtp, f.UsuarioFtp, f.Password " +
                                      "FROM dat_importacion a LEFT JOIN dat_ftp f ON a.IdFtp = f.IdFtp AND a.IdEmpresa = f.IdEmpresa " +
                                      "WHERE a.IdEmpresa = " + Globales.IdEmpresa + " AND a.Activo = 1";
                    if (IdImportacion > 0)
                    {
                        queryAux += " AND a.IdImportacion = " + IdImportacion;
                    }
                    queryAux += " ORDER BY a.IdImportacion";

                    dtImportacion = AccesoDatosGenerico.EjecutaQuery(conexion, queryAux).Tables[0];

                    foreach (DataRow drAux in dtImportacion.Rows)
                    {
                        FileConfig dlAux = new FileConfig();
                        int.TryParse(Convert.ToString(drAux["IdImportacion"]), out idImportacionAux);
                        if (idImportacionAux > 0)
                        {
                            // File data must come first: it sets regularFile, which decides the
                            // field ordering in GenerarXmlCamposImportacion, and operation, which
                            // decides below whether transformations are written.
                            GenerarXmlDatosImportacion(drAux, ref dlAux);

                            GenerarXmlCamposImportacion(idImportacionAux, ref dlAux);

                            // DELETE imports get no transformations. Images are only added outside
                            // CS_1000.
                            if (dlAux.operation != FileConfig.OPERATION_FLAG.DELETE && idImportacionAux > 0)
                            {
                                GenerarXmlTransformacionesImportacion(dlAux, idImportacionAux);
                            }

                            if (!CommonClasses.Globales.CS_1000)
                            {
                                GenerarXmlImagenesImportacion(idImportacionAux, ref dlAux);
                            }

                            configAux.lstFileConfig.Add(dlAux);
                        }
                    }

                    configAux.Guardar(pathFichero);
                }

                resultado = true;
            }
            catch
            {
                resultado = false;
            }

            return resultado;
        }

        private void GenerarXmlDatosImportacion(DataRow drFile, ref FileConfig dlImpor)
        {
            int idFtp = 0;
            int.TryParse(Convert.ToString(drFile["IdFtp"]), out idFtp);
            if (idFtp > 0)
            {
                dlImpor.PATH_FILE = "ftp://" + "Server=" + Convert.ToString(drFile["ServidorFtp"])
                                     + "; File=" + Convert.ToString(drFile["FicheroFtp"])
                                     + "; Port=" + Convert.ToString(drFile["PuertoFtp"])
                                     + "; UserId=" + Convert.ToString(drFile["UsuarioFtp"])
                                     + "; Password=" + Convert.ToString(drFile["password"])
                                     + "; Directory=" + Convert.ToString(drFile["DirectorioFtp"]);
            }
            else
            {
                dlImpor.PATH_FILE = Convert.ToString(drFile["FicheroImportacion"]);
                dlImpor.regularFile = Convert.ToString(drFile["FicheroRegular"]);
            }

            dlImpor.importName = Convert.ToString(drFile["NombreImportacion"]);

            dlImpor.processedFolder = Convert.ToString(drFile["DirectorioProcesado"]);
            dlImpor.processedFile = Convert.ToString(drFile["FicheroProcesado"]);
            // A NULL DefectoProcesado becomes 0. SeccionMasCodigo goes through TryParse, so bad
            // text also yields 0.
            dlImpor.processedDefault = drFile["DefectoProcesado"] is DBNull ? 0 : Convert.ToInt32(drFile["DefectoProcesado"]);
            int.TryParse(Convert.ToString(drFile["SeccionMasCodigo"]), out dlImpor.sectionPlusCode);
            // LineaInicio is converted from its text, so a NULL column becomes an empty string and
            // makes Convert.ToInt32 throw. The caller then reports the whole generation as failed.
            // NivelXml further down behaves the same way.
            dlImpor.initialLine = Convert.ToInt32(Convert.ToString(drFile["LineaInicio"]));

            // The type name is compared upper-cased, so "articles" matches ARTICLES. Any unknown
            // value keeps the ARTICLES default.
            dlImpor.typeFile = FileConfig.TypeDataFile.ARTICLES;
            string typeFile = Convert.ToString(drFile["TipoFichero"]).ToUpper();

            switch (typeFile)
            {
                case "ARTICLES":
                    dlImpor.typeFile = FileConfig.TypeDataFile.ARTICLES;
                    break;
                case "REGISTERS":
                    dlImpor.typeFile = FileConfig.TypeDataFile.REGISTERS;
                    break;
                case "INGREDIENTS":
                    dlImpor.typeFile = FileConfig.TypeDataFile.INGREDIENTS;
                    break;
                case "NUTRITIONALS":
                    dlImpor.typeFile = FileConfig.TypeDataFile.NUTRITIONALS;
                    break;
                case "IMAGESARTICLE":
                    dlImpor.typeFile = FileConfig.TypeDataFile.IMAGESARTICLE;
                    break;
                case "IMAGESARTICLEADVERT":
                    dlImpor.typeFile = FileConfig.TypeDataFile.IMAGESARTICLEADVERT;
                    break;
                case "IMAGESADVERTISING":
                    dlImpor.typeFile = FileConfig.TypeDataFile.IMAGESADVERTISING;
                    break;
                case "TEMPORARYOFFERS":
                    dlImpor.typeFile = FileConfig.TypeDataFile.TEMPORARYOFFERS;
                    break;
                case "USERS":
                    dlImpor.typeFile = FileConfig.TypeDataFile.USERS;
                    break;
                case "ARTICLES_TEMPLATES":
                    dlImpor.typeFile = FileConfig.TypeDataFile.ARTICLES_TEMPLATES;
                    break;
                case "TEMPLATES":
                    dlImpor.typeFile = FileConfig.TypeDataFile.TEMPLATES;
                    break;
                case "EXTRA_INFORMATION":
                    dlImpor.typeFile = FileConfig.TypeDataFile.EXTRA_INFORMATION;
                    break;
                case "PROVIDER_INFORMATION":
                    dlImpor.typeFile = FileConfig.TypeDataFile.PROVIDER_INFORMATION;
                    break;
                case "CONSERVA_INFORMATION":
                    dlImpor.typeFile = FileConfig.TypeDataFile.CONSERVA_INFORMATION;
                    break;
                case "TRACEABILITY":
                    dlImpor.typeFile = FileConfig.TypeDataFile.TRACEABILITY;
                    break;
                case "TRACEABILITY_CLASSES":
                    dlImpor.typeFile = FileConfig.TypeDataFile.TRACEABILITY_CLASSES;
                    break;
                case "BATCHES":
                    dlImpor.typeFile = FileConfig.TypeDataFile.BATCHES;
                    break;
                case "VENDORS":
                    dlImpor.typeFile = FileConfig.TypeDataFile.VENDORS;
                    break;
            }

            // Only COMBINE and DELETE are recognised, and any other text keeps COMBINE.
            dlImpor.operation = FileConfig.OPERATION_FLAG.COMBINE;
            string typeOper = Convert.ToString(drFile["TipoOperacion"]).ToUpper();
            switch (typeOper)
            {
                case "COMBINE":
                    dlImpor.operation = FileConfig.OPERATION_FLAG.COMBINE;
                    break;
                case "DELETE":
                    dlImpor.operation = FileConfig.OPERATION_FLAG.DELETE;
                    break;
            }

            dlImpor.separator = Convert.ToString(drFile["SeparadorCampos"]);

            CultureInfo ci = FuncionesComunes.ObtenerCulturaIdiomaUsuario(62);//62 porque estamos en DORROREL
            // For a right-to-left user language the ANSI code page of that culture overrides the
            // code page stored for the import.
            if (ci.TextInfo.IsRightToLeft)
            {
                dlImpor.codePage = Convert.ToString(ci.TextInfo.ANSICodePage);
            }
            else
            {
                dlImpor.codePage = Convert.ToString(drFile["CodePage"]);
            }

            // A real tab separator is stored as the two characters backslash and t in the config.
            if (dlImpor.separator == "\t")
                dlImpor.separator = "\\t";

            dlImpor.xmlLevel = Convert.ToInt32(Convert.ToString(drFile["NivelXml"]));

            // Outside CS_1000 the image type defaults to ARTICLE and only switches for ORDER.
            if (!CommonClasses.Globales.CS_1000)
            {
                dlImpor.typeImage = FileConfig.TypeImageImport.ARTICLE;
                typeOper = Convert.ToString(drFile["TipoImagen"]).ToUpper();
                switch (typeOper)
                {
                    case "ARTICLE":
                        dlImpor.typeImage = FileConfig.TypeImageImport.ARTICLE;
                        break;
                    case "ORDER":
                        dlImpor.typeImage = FileConfig.TypeImageImport.ORDER;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the field array of one import config. The array is sized by
        /// ObtenerNumeroCamposImportacion, and the select below uses the same filter (non-empty
        /// IdCampo and IdTipo), so row count and array length agree.
        /// </summary>
        private void GenerarXmlCamposImportacion(int idImportacion, ref FileConfig dlImpor)
        {
            bool esXML = false;
            int numerCampos = ObtenerNumeroCamposImportacion(idImportacion);
            dlImpor.listFields = new FileConfig.Field[numerCampos];
            if (numerCampos > 0)
            {
                // An XML source, meaning any regularFile whose extension contains "xml" in any
                // case, sorts fields by parent name, Orden and position. Other files sort by
                // parent position and then position.
                if (!string.IsNullOrEmpty(dlImpor.regularFile) && Path.GetExtension(dlImpor.regularFile).ToLower().Contains("xml"))
                {
                    esXML = true;
                }

                int contFields = 0;
                DataTable dtCampos = new DataTable();
                string queryAux = "SELECT * FROM dat_importacion_campos WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + idImportacion + " AND (IdCampo <> '' AND IdTipo <> '') ";
                if (esXML)
                {
                    queryAux += " ORDER BY CampoInicialPadre, Orden, PosicionInicial";
                }
                else
                {
                    queryAux += " ORDER BY PosicionInicialPadre, PosicionInicial";
                }

                dtCampos = AccesoDatosGenerico.EjecutaQuery(conexion, queryAux).Tables[0];
                foreach (DataRow dr in dtCampos.Rows)
                {
                    dlImpor.listFields[contFields].initialLocation = Convert.ToInt32(Convert.ToString(dr["PosicionInicial"]));
                    dlImpor.listFields[contFields].lenght = Convert.ToInt32(Convert.ToString(dr["Longitud"]));
                    dlImpor.listFields[contFields].name = Convert.ToString(dr["IdCampo"]);
                    dlImpor.listFields[contFields].type = Convert.ToString(dr["IdTipo"]);
                    dlImpor.listFields[contFields].initialField = Convert.ToString(dr["CampoInicial"]);
                    dlImpor.listFields[contFields].initialLocationParent = Convert.ToString(dr["PosicionInicialPadre"]);
                    dlImpor.listFields[contFields].initialFieldParent = Convert.ToString(dr["CampoInicialPadre"]);

                    if (!CommonClasses.Globales.CS_1000)
                    {
                        dlImpor.listFields[contFields].groupArticle = Convert.ToString(dr["IdGrupoArticulo"]);
                        dlImpor.listFields[contFields].lenghtCode = Convert.ToString(dr["LongitudCodigo"]);
                    }

                    contFields += 1;
                }

            }

        }

        /// <summary>
        /// Copies the import parameters into the general config. A later row overwrites what an
        /// earlier row set. If either time is empty, both become DateTime.MinValue. Otherwise only
        /// hour and minute are kept on year 1, and the end gets 59 seconds so its last minute is
        /// included: 08:00 to 20:30 becomes 08:00:00 to 20:30:59.
        /// </summary>
        private void GenerarXmlParametrosImportacion(ref GeneralConfig varGenConfig)
        {
            DataTable dtParam = new DataTable();
            string queryAux = "SELECT * FROM dat_importacion_parametros";
            dtParam = AccesoDatosGenerico.EjecutaQuery(conexion, queryAux).Tables[0];

            foreach (DataRow drAux in dtParam.Rows)
            {
                varGenConfig.version = FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath).FileVersion;

                if (string.IsNullOrEmpty(Convert.ToString(drAux["HoraInicio"])) || string.IsNullOrEmpty(Convert.ToString(drAux["HoraFin"])))
                {
                    varGenConfig.iniTime = DateTime.MinValue;
                    varGenConfig.endTime = DateTime.MinValue;
                }
                else
                {
                    DateTime auxHora = Convert.ToDateTime(Convert.ToString(drAux["HoraInicio"]));
                    varGenConfig.iniTime = new DateTime(1, 1, 1, auxHora.TimeOfDay.Hours, auxHora.TimeOfDay.Minutes, 0);
                    auxHora = Convert.ToDateTime(Convert.ToString(drAux["HoraFin"]));
                    varGenConfig.endTime = new DateTime(1, 1, 1, auxHora.TimeOfDay.Hours, auxHora.TimeOfDay.Minutes, 59);
                }

                // Outside CS_1000, each flag becomes 1 only when the stored value is exactly 1,
                // and 0 when it is empty or any other value. ImportarBalanzasSeleccionadas uses
                // Convert.ToInt32, so unlike the other two flags non-numeric text there throws
                // instead of counting as 0.
                if (!CommonClasses.Globales.CS_1000)
                {
                    //Si el ciclo completo está activado
                    if (string.IsNullOrEmpty(Convert.ToString(drAux["CicloCompletoFichero"])))
                    {
                        varGenConfig.completedFileCycle = 0;
                    }
                    else
                    {
                        int valor = 0;
                        int.TryParse(Convert.ToString(drAux["CicloCompletoFichero"]), out valor);
                        if (valor == 1)
                        {
                            varGenConfig.completedFileCycle = 1;
                        }
                        else
                        {
                            varGenConfig.completedFileCycle = 0;
                        }
                    }
                    
                    //Si se desean importar las balanzas que se seleccionen
                    if (string.IsNullOrEmpty(Convert.ToString(drAux["ImportarBalanzasSeleccionadas"])))
                    {
                        varGenConfig.importSelectedScales = 0;
                    }
                    else
                    {
                        int valor = 0;
                        valor = Convert.ToInt32(drAux["ImportarBalanzasSeleccionadas"]);
                        if (valor == 1)
                        {
                            varGenConfig.importSelectedScales = 1;
                        }
                        else
                        {
                            varGenConfig.importSelectedScales = 0;
                        }
                    }

                    //Si se desea el envio de registros por maestra.
                    if (string.IsNullOrEmpty(Convert.ToString(drAux["EnviarRegistrosPorMaestra"])))
                    {
                        varGenConfig.registersByMaster = 0;
                    }
                    else
                    {
                        int valor = 0;
                        int.TryParse(Convert.ToString(drAux["EnviarRegistrosPorMaestra"]), out valor);
                        if (valor == 1)
                        {
                            varGenConfig.registersByMaster = 1;
                        }
                        else
                        {
                            varGenConfig.registersByMaster = 0;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Warns the user when at most one process with the DORROREL process name runs and at least
        /// one RGI process runs. Under EsValrorex both process names come from the globals, and
        /// "RGI" in the message is replaced with that variant's name.
        /// </summary>
        internal void AvisarSiRGIRunning()
        {
            bool avisoConfiguraDORROREL = false;

            string DGIAPP = "DORROREL";
            string RGIAPP = "RGI";
            string mensajeActualizaAlAbrirRGI = AccesoMensajes.ObtenerTraduccion("ActualizaAlAbrirRGI");

            if (CommonClasses.Globales.EsValrorex)
            {
                DGIAPP = CommonClasses.Globales.DORROREL_Valrorex;
                RGIAPP = CommonClasses.Globales.RGI_Valrorex;
                mensajeActualizaAlAbrirRGI = mensajeActualizaAlAbrirRGI.Replace("RGI", CommonClasses.Globales.RGI_Valrorex);
            }

            if (Process.GetProcessesByName(DGIAPP).Length <= 1 &&
                 Process.GetProcessesByName(RGIAPP).Length >= 1)
                avisoConfiguraDORROREL = true;

            if (avisoConfiguraDORROREL)
                CustomMessageBox.Show(mensajeActualizaAlAbrirRGI,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Computed once when the class is first used. GetDirectoryName of the startup path is that
        /// path's parent folder, so for an application in X\Bin the file lives under X plus the RGI
        /// directory and file name constants.
        /// </summary>
        private static string rutaFileLineData = Path.GetDirectoryName(Application.StartupPath) + GeneralConfig.DirectoryRGI + GeneralConfig.fileLineData;

        #endregion

        #endregion

        #region <<Letras Sustitutivas>>

        /// <summary>
        /// Fills a grid with the EAN substitution letters. Stored rows exclude letter P and rows
        /// flagged Modificado = 1 with Operacion 'B'. Twelve fixed entries are then appended to the
        /// in-memory table only: n, -, and the digits 0 to 9, each with a default text and a
        /// translation key. All columns are hidden except IdLetra and Representacion.
        /// </summary>
        internal void CargarGridLetrasSustitutivasEAN(DataGridView grdDatos)
        {
            try
            {
                string sqlQuery = "SELECT * FROM sys_letras_sustitucion WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND (IdLetra!='P') ORDER BY IdLetra";
                DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlQuery);

                DataRow drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "n";
                drAux["Representacion"] = "Caracter no reemplazable";
                drAux["ClaveTraduccion"] = "letraSinSustitucion";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "-";
                drAux["Representacion"] = "No leer el caracter";
                drAux["ClaveTraduccion"] = "letraNoLeer";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "0";
                drAux["Representacion"] = "Cero";
                drAux["ClaveTraduccion"] = "letraCero";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "1";
                drAux["Representacion"] = "Uno";
                drAux["ClaveTraduccion"] = "letraUno";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "2";
                drAux["Representacion"] = "Dos";
                drAux["ClaveTraduccion"] = "letraDos";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "3";
                drAux["Representacion"] = "Tres";
                drAux["ClaveTraduccion"] = "letraTres";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "4";
                drAux["Representacion"] = "Cuatro";
                drAux["ClaveTraduccion"] = "letraCuatro";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "5";
                drAux["Representacion"] = "Cinco";
                drAux["ClaveTraduccion"] = "letraCinco";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "6";
                drAux["Representacion"] = "Seis";
                drAux["ClaveTraduccion"] = "letraSeis";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "7";
                drAux["Representacion"] = "Siete";
                drAux["ClaveTraduccion"] = "letraSiete";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "8";
                drAux["Representacion"] = "Ocho";
                drAux["ClaveTraduccion"] = "letraOcho";
                ds.Tables[0].Rows.Add(drAux);

                drAux = ds.Tables[0].NewRow();
                drAux["IdLetra"] = "9";
                drAux["Representacion"] = "Nueve";
                drAux["ClaveTraduccion"] = "letraNueve";
                ds.Tables[0].Rows.Add(drAux);

                grdDatos.DataSource = ds;
                grdDatos.DataMember = ds.Tables[0].ToString();

                for (int i = 0; i < grdDatos.Columns.Count; i++)
                {
                    grdDatos.Columns[i].Visible = false;
                }

                // Runs after binding, so replacing Representacion with its translation updates the
                // bound grid. Rows without a translation keep their stored or default text.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion("sys_letras_sustitucion_" + dr["ClaveTraduccion"].ToString())))
                    {
                        dr["Representacion"] = AccesoMensajes.ObtenerTraduccion("sys_letras_sustitucion_" + dr["ClaveTraduccion"].ToString());
                    }
                }

                Font tipoFuenteLetra2 = new Font("Arial", 10, FontStyle.Regular);
                grdDatos.Columns["Representacion"].DefaultCellStyle.Font = tipoFuenteLetra2;
                grdDatos.Columns["IdLetra"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                grdDatos.Columns["IdLetra"].Visible = true;
                grdDatos.Columns["Representacion"].Visible = true;
                Globales.TraducirColumnasGrid(grdDatos, "sys_letras_sustitucion");

                grdDatos.Refresh();

            }
            catch (AbrirConexionException exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Fills a grid with the date substitution letters. An empty IdLetra is shown as a single
        /// space. Letters that are not allowed in Windows file names get " *" appended to their
        /// text, marking letters that cannot appear in a generated file name.
        /// </summary>
        internal void CargarGridLetrasSustitutivasFecha(DataGridView grdDatos)
        {
            try
            {
                string[] Arrayrechazados = { "\\", "/", ":", "*", "?", "\"", "<", ">", "|" };   
                string sqlQuery = string.Empty;
                sqlQuery = "SELECT * FROM sys_letras_sustitucion_fecha WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdLetra";
                DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlQuery);
                grdDatos.DataSource = ds;
                grdDatos.DataMember = ds.Tables[0].ToString();

                for (int i = 0; i < grdDatos.Columns.Count; i++)
                {
                    grdDatos.Columns[i].Visible = false;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (Convert.ToString(dr["IdLetra"]) == string.Empty)
                    {
                        dr["IdLetra"] = " ";
                        grdDatos.Refresh();
                    }
                    if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion("sys_letras_sustitucion_fecha_" + dr["ClaveTraduccion"].ToString())))
                    {
                        dr["Representacion"] = AccesoMensajes.ObtenerTraduccion("sys_letras_sustitucion_fecha_" + dr["ClaveTraduccion"].ToString());
                    }

                    // Only the first matching character is marked, and the break ends the check
                    // for that row.
                    for (int i = 0; i < Arrayrechazados.Length; i++)
                    {
                        if (Convert.ToString(dr["IdLetra"]) == Arrayrechazados[i])
                        {
                            dr["Representacion"] = dr["Representacion"] + " *";
                            break;
                        }
                    }
                }

                grdDatos.Columns["IdLetra"].Visible = true;
                grdDatos.Columns["Representacion"].Visible = true;
                Globales.TraducirColumnasGrid(grdDatos, "sys_letras_sustitucion");

                string mensajeAdvertencia = "* " + AccesoMensajes.ObtenerTraduccion("VacioEnNombreFichero");
            }
            catch (AbrirConexionException exc)
            {
                throw exc;
            }
        }
        #endregion

        #region <<Tarea De Import>>

        /// <summary>
        /// Lists every import with an integer Activo column for check-box editing. A row counts as
        /// active when its stored value reads "1" or converts to true. The second test only runs
        /// when the text is not "1".
        /// </summary>
        internal DataTable CargarImportacionesActivo()
        {
            DataTable dtAux = new DataTable();

            string ComandoSQL = "SELECT IdImportacion, NombreImportacion, FicheroImportacion, IdFtp, DirectorioFtp, FicheroFtp, Activo as ActivoAux FROM dat_importacion ORDER BY IdImportacion";
            dtAux = AccesoDatosGenerico.EjecutaQuery(conexion, ComandoSQL).Tables[0];

            dtAux.Columns.Add("Activo", typeof(int));

            foreach (DataRow dr in dtAux.Rows)
            {
                //CAMPO Activo
                if ((Convert.ToString(dr["ActivoAux"]) == "1") || (Convert.ToBoolean(dr["ActivoAux"])))
                {
                    dr["Activo"] = 1;
                }
                else
                {
                    dr["Activo"] = 0;
                }
            }

            return dtAux;
        }

        /// <summary>
        /// Writes each row's Activo back by IdImportacion, one UPDATE per row. An id or flag that
        /// fails to parse is written as 0.
        /// </summary>
        internal void GuardaImportacionesActivo(DataTable dtImportacionActiva)
        {
            foreach (DataRow dr in dtImportacionActiva.Rows)
            {
                int idImportacion;
                int.TryParse(Convert.ToString(dr["IdImportacion"]), out idImportacion);

                int idActivo;
                int.TryParse(Convert.ToString(dr["Activo"]), out idActivo);

                string sqlQuery = "UPDATE dat_importacion SET Activo = ?Activo WHERE IdImportacion =?IdImportacion";

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCmd);

                AccesoDatosGenerico.AddParametro(dbCmd, "Activo", idActivo);
                AccesoDatosGenerico.AddParametro(dbCmd, "IdImportacion", idImportacion);

                dbCmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region <<Tarea De Export>>

        #region <<Transformaciones Ficheros>>

        /// <summary>
        /// Builds the transformation lists of one export. The outer array is sized by the count of
        /// distinct non-empty field names. Empty names are skipped while filling, so the filled
        /// entries match that count. Each field's inner array is sized by its own row count before
        /// its rows are read.
        /// </summary>
        private void GenerarXmlTransformacionesExportacion(FileConfigExport dl, int IdExportacion)
        {
            dl.transformationsConfig = new TransformationsConfig();
            int numerCampos = ObtenerNumeroCamposTransformacion(IdExportacion, false);
            dl.transformationsConfig.listFields = new TransformationsConfig.FieldTransformation[numerCampos];

            int contFields = 0;
            DataTable dtCampos = new DataTable();
            string queryAux = "SELECT distinct IdCampo " +
                              "FROM dat_transformacion_campos_exportacion " +
                              "WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdExportacion = " + IdExportacion + 
                              " ORDER BY IdCampo";

            dtCampos = AccesoDatosGenerico.EjecutaQuery(conexion, queryAux).Tables[0];

            foreach (DataRow dr in dtCampos.Rows)
            {
                string campo = Convert.ToString(dr["IdCampo"]);
                if (!string.IsNullOrEmpty(campo))
                {
                    dl.transformationsConfig.listFields[contFields] = new TransformationsConfig.FieldTransformation();
                    dl.transformationsConfig.listFields[contFields].name = campo;

                    int numerCamposTrans = ObtenerNumeroTransCampoTransformacion(IdExportacion, campo, false);
                    TransformationsConfig.Transformation[] listaTransfAux = new TransformationsConfig.Transformation[numerCamposTrans];

                    //Buscamos los datos de las transformaciones
                    int contTransf = 0;
                    DataTable dtCamposTrans = new DataTable();

                    string queryAux2 = "SELECT * FROM dat_transformacion_campos_exportacion WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdExportacion = " + IdExportacion + " AND IdCampo = '" + campo + "'";
                    dtCamposTrans = AccesoDatosGenerico.EjecutaQuery(conexion, queryAux2).Tables[0];

                    foreach (DataRow drAux2 in dtCamposTrans.Rows)
                    {
                        string valorTransf = Convert.ToString(drAux2["ValorTransformado"]);
                        listaTransfAux[contTransf] = new TransformationsConfig.Transformation(drAux2["ValorOriginal"], valorTransf);
                        contTransf +=1;
                    }

                    dl.transformationsConfig.listFields[contFields].Transformations = listaTransfAux;
                    contFields += 1;
                }

            }

        }

        #endregion

        #region <<Datos Fichero XML>>

        /// <summary>
        /// Regenerates the export configuration file the same way as the import one. Id 0 returns
        /// false, a negative id takes every active export and a positive id takes only that export.
        /// The scheduled times and general parameters go first, then file data, field sections and
        /// transformations for each export. Transformations are added for every export, with no
        /// operation check. Any exception makes the result false.
        /// </summary>
        internal bool GenerarXMLExportaciones(int idExportacion)
        {
            bool resultado = false;

            if (idExportacion == 0)
                return false;

            GeneralConfigExport configAux = new GeneralConfigExport();

            try
            {
                DirectoryInfo dirAux = new DirectoryInfo(Path.GetDirectoryName(Application.StartupPath) + GeneralConfigExport.DirectoryRGI);
                if (!dirAux.Exists)
                {
                    dirAux.Create();
                }

                string pathFichero = GeneralConfigExport.rutaFileExportData;

                if (!string.IsNullOrEmpty(pathFichero))
                {
                    configAux.version = FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath).FileVersion;
                    GenerarXmlHorasExportacionPorHoras(ref configAux);
                    GenerarXmlParametrosExportacion(ref configAux);

                    DataTable dtExportacion = new DataTable();

                    int idExportacionAux;
                    string queryAux = "SELECT *, f.ServidorFtp, f.PuertoFtp, f.UsuarioFtp, f.Password " +
                                      "FROM dat_exportacion a LEFT JOIN dat_ftp f ON a.IdFtp = f.IdFtp AND a.IdEmpresa = f.IdEmpresa " +
                                      "WHERE a.IdEmpresa = " + Globales.IdEmpresa + " AND a.Activo = 1";
                    if (idExportacion > 0)
                    {
                        queryAux += " AND a.IdExportacion = " + idExportacion;
                    }
                    queryAux += " ORDER BY a.IdExportacion";

                    dtExportacion = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, queryAux).Tables[0];

                    foreach (DataRow dr in dtExportacion.Rows)
                    {
                        FileConfigExport dlAux = new FileConfigExport();
                        int.TryParse(Convert.ToString(dr["IdExportacion"]), out idExportacionAux);
                        if (idExportacionAux > 0)
                        {
                            GenerarXmlDatosExportacion(dr, ref dlAux);

                            GenerarXmlCamposExportacion(idExportacionAux, ref dlAux);

                            GenerarXmlTransformacionesExportacion(dlAux, idExportacionAux);

                            configAux.lstFileConfigExport.Add(dlAux);
                        }
                    }

                    configAux.Guardar(pathFichero);
                }

                resultado = true;
            }
            catch
            {
                resultado = false;
            }

            return resultado;
        }

        /// <summary>
        /// Each part of an export file (file name, extension, header, line, payment mode and the
        /// end-of-day variants) gets its own field list, read by its location code. CS_1000 decides
        /// whether the last list holds the end-of-day article fields or the traceability fields.
        /// </summary>
        private void GenerarXmlCamposExportacion(int idExportacion, ref FileConfigExport dlExpor)
        {
            dlExpor.listFieldsFileName = GenerarXMLCampos(idExportacion, Venta.enuLugar.NombreFichero);
            dlExpor.listFieldsFileExtension = GenerarXMLCampos(idExportacion, Venta.enuLugar.ExtensionFichero);
            dlExpor.listFieldsHeader = GenerarXMLCampos(idExportacion, Venta.enuLugar.Cabecera);
            dlExpor.listFieldsLine = GenerarXMLCampos(idExportacion, Venta.enuLugar.Linea);

            dlExpor.listFieldsPaymentMode = GenerarXMLCampos(idExportacion, Venta.enuLugar.FormaPago);

            dlExpor.listFieldsFileNameAccumulate = GenerarXMLCampos(idExportacion, Venta.enuLugar.NombreFicheroFinDia);
            dlExpor.listFieldsFileExtensionAccumulate = GenerarXMLCampos(idExportacion, Venta.enuLugar.ExtensionFicheroFinDia);
            dlExpor.listFieldsAccumulateTotal = GenerarXMLCampos(idExportacion, Venta.enuLugar.FinDia);
            if (!CommonClasses.Globales.CS_1000)
            {
                dlExpor.listFieldsAccumulateArticle = GenerarXMLCampos(idExportacion, Venta.enuLugar.FinDiaArticulo);
            }
            else
            {
                dlExpor.listFieldsTraceability = GenerarXMLCampos(idExportacion, Venta.enuLugar.Trazabilidad);
            }
        }

        /// <summary>
        /// With an FTP site the path string has Server, Port, UserId, Password and Directory but no
        /// File part, unlike the import one. Otherwise it is the local export path. The numeric
        /// columns are converted directly, so a NULL in any of them throws and fails the whole
        /// generation.
        /// </summary>
        private void GenerarXmlDatosExportacion(DataRow drFile, ref FileConfigExport dlExpor)
        {
            int idFtp = 0;
            int.TryParse(Convert.ToString(drFile["IdFtp"]), out idFtp);
            if (idFtp > 0)
            {
                dlExpor.PATH_FILE = "ftp://" + "Server=" + Convert.ToString(drFile["ServidorFtp"])
                                     + "; Port=" + Convert.ToString(drFile["PuertoFtp"])
                                     + "; UserId=" + Convert.ToString(drFile["UsuarioFtp"])
                                     + "; Password=" + Convert.ToString(drFile["password"])
                                     + "; Directory=" + Convert.ToString(drFile["DirectorioFtp"]);
            }
            else
            {
                dlExpor.PATH_FILE = Convert.ToString(drFile["FicheroExportacion"]);
            }

            dlExpor.exportName = Convert.ToString(drFile["NombreExportacion"]);
            dlExpor.consecutiveNumber = Convert.ToInt32(drFile["NumeroConsecutivo"]);
            dlExpor.fileRx = Convert.ToInt32(drFile["FicheroRx"]);
            dlExpor.fileTicket = Convert.ToInt32(drFile["FicheroTicket"]);
            dlExpor.exportRegisters = Convert.ToString(drFile["FormatoRegistro"]);
            dlExpor.typeLines = Convert.ToInt32(drFile["TipoLineas"]);
            dlExpor.concatenFistLineToTotal = Convert.ToInt32(drFile["ConcaternarLineaATotal"]);

            dlExpor.exportationFileType = FileConfigExport.TypeExportation.CUSTOM;
            // Codes 0 to 3 map to the four export types, and any other code keeps CUSTOM.
            switch (Convert.ToInt32(drFile["TipoFicheroExportacion"]))
            {
                case 0:
                    dlExpor.exportationFileType = FileConfigExport.TypeExportation.CUSTOM;
                    break;
                case 1:
                    dlExpor.exportationFileType = FileConfigExport.TypeExportation.DIBALCOM_BL0;
                    break;
                case 2:
                    dlExpor.exportationFileType = FileConfigExport.TypeExportation.ANIMALSTATUS_BV;
                    break;
                case 3:
                    dlExpor.exportationFileType = FileConfigExport.TypeExportation.TRACEABILITY;
                    break;
            }
        }

        /// <summary>
        /// Reads only the first row of dat_exportacion_parametros_general, so an empty table throws
        /// and the generation returns false. Each flag becomes 1 only when stored as exactly 1. The
        /// end-of-day time keeps hour and minute on year 1 with 0 seconds, or DateTime.MinValue
        /// when empty.
        /// </summary>
        private void GenerarXmlParametrosExportacion(ref GeneralConfigExport varGenConfig)
        {
            //Parametros Generales Export
            DataTable dtGeneral = new DataTable();
            string queryAux2 = "SELECT * FROM dat_exportacion_parametros_general";
            dtGeneral = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, queryAux2).Tables[0];

            if (string.IsNullOrEmpty(Convert.ToString(dtGeneral.Rows[0]["ExportarBalanzasSeleccionadas"])))
            {
                varGenConfig.exportSelectedScales = 0;
            }
            else
            {
                int valor = 0;
                valor = Convert.ToInt32(dtGeneral.Rows[0]["ExportarBalanzasSeleccionadas"]);
                if (valor == 1)
                {
                    varGenConfig.exportSelectedScales = 1;
                }
                else
                {
                    varGenConfig.exportSelectedScales = 0;
                }
            }

            if (string.IsNullOrEmpty(Convert.ToString(dtGeneral.Rows[0]["tipoExportacion"])))
            {
                varGenConfig.typeExportation = 0;
            }
            else
            {
                int valor = 0;
                valor = Convert.ToInt32(dtGeneral.Rows[0]["tipoExportacion"]);
                if (valor == 1)
                {
                    varGenConfig.typeExportation = 1;
                }
                else
                {
                    varGenConfig.typeExportation = 0;
                }
            }

            if (string.IsNullOrEmpty(Convert.ToString(dtGeneral.Rows[0]["FinDia"])))
            {
                varGenConfig.endDay = 0;
            }
            else
            {
                int valor = 0;
                valor = Convert.ToInt32(dtGeneral.Rows[0]["FinDia"]);
                if (valor == 1)
                {
                    varGenConfig.endDay = 1;
                }
                else
                {
                    varGenConfig.endDay = 0;
                }
            }

            DateTime hour = DateTime.MinValue;
            if (!string.IsNullOrEmpty(Convert.ToString(dtGeneral.Rows[0]["HoraFinDia"])))
            {
                DateTime auxHora = Convert.ToDateTime(Convert.ToString(dtGeneral.Rows[0]["HoraFinDia"]));
                hour = new DateTime(1, 1, 1, auxHora.TimeOfDay.Hours, auxHora.TimeOfDay.Minutes, 0);
            }
            else
            {
                hour = DateTime.MinValue;
            }

            varGenConfig.endDayTime = hour;
        }

        /// <summary>
        /// Adds one entry to listTimes for each row returned by the time filter, in query order. A
        /// row with an empty Hora still adds an entry, set to DateTime.MinValue. Other rows keep
        /// only hour and minute on year 1, so 14:35:20 becomes 14:35:00.
        /// </summary>
        private void GenerarXmlHorasExportacionPorHoras(ref GeneralConfigExport varGenConfig)
        {
            //Sacamos el número de horas de Export.
            int cont = 0;
            DataTable dtAux = new DataTable();
            string queryAux = "SELECT * FROM dat_exportacion_parametros WHERE (Hora <> Null OR Hora <> '" + DateTime.MinValue + "')";

            dtAux = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, queryAux).Tables[0];
            GeneralConfigExport.Time[] listTimesExportAux = new GeneralConfigExport.Time[dtAux.Rows.Count];

            foreach (DataRow dr in dtAux.Rows)
            {
                DateTime hour = DateTime.MinValue;
                if (!string.IsNullOrEmpty(Convert.ToString(dr["Hora"])))
                {
                    DateTime auxHora = Convert.ToDateTime(Convert.ToString(dr["Hora"]));
                    hour = new DateTime(1, 1, 1, auxHora.TimeOfDay.Hours, auxHora.TimeOfDay.Minutes, 0);
                }
                listTimesExportAux[cont].hourMinutes = hour;
                varGenConfig.listTimes.Add(listTimesExportAux[cont]);
                cont += 1;
            }
        }

        /// <summary>
        /// Returns the export fields of one location ordered by starting position, joined with
        /// their type definition. The type name is GrupoNombre, and for date, decimal and EAN
        /// groups it gets "_" plus Formato appended unless Formato is "#". For example GrupoNombre
        /// DECIMAL with Formato F gives DECIMAL_F.
        /// </summary>
        private FileConfigExport.Field[] GenerarXMLCampos(int idExportacionAux, GeneralIntegration.Venta.enuLugar idLugar)
        {
            int i = 0;
            string campo = string.Empty;
            string grupoNombre = string.Empty;
            string grupoTipo = string.Empty;
            string grupoFormato = string.Empty;

            DataTable dtAux = new DataTable();
            string queryAux = "SELECT * " +
                              "FROM dat_exportacion_campos LEFT JOIN dat_exportacion_tipo_campo ON (dat_exportacion_campos.IdTipo = dat_exportacion_tipo_campo.IdTipo AND dat_exportacion_campos.IdEmpresa = dat_exportacion_tipo_campo.IdEmpresa) " +
                              "WHERE dat_exportacion_campos.IdEmpresa = " + Globales.IdEmpresa + " AND IdExportacion = " + idExportacionAux + " AND IdLugar = " + Convert.ToInt32(idLugar) +
                              " ORDER BY PosicionInicial";

            dtAux = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, queryAux).Tables[0];
            FileConfigExport.Field[] listFieldsExportTicketAux = new FileConfigExport.Field[dtAux.Rows.Count];

            foreach (DataRow dr in dtAux.Rows)
            {
                campo = Convert.ToString(dr["IdCampo"]);
                listFieldsExportTicketAux[i].initialLocation = Convert.ToInt32(Convert.ToString(dr["PosicionInicial"]));
                listFieldsExportTicketAux[i].name = campo;
                grupoNombre = Convert.ToString(dr["GrupoNombre"]);
                grupoTipo = Convert.ToString(dr["GrupoTipo"]);
                grupoFormato = Convert.ToString(dr["Formato"]);

                if ((grupoTipo == "date_format") || (grupoTipo == "decimal_price") || (grupoTipo == "decimal_weight") || (grupoTipo == "decimal_percentage") || (grupoTipo =="ean_format"))
                {
                    if (grupoFormato != "#") 
                        grupoNombre = grupoNombre + "_" + grupoFormato;
                }
                
                listFieldsExportTicketAux[i].type = grupoNombre;
                
                // A no_replace field carries its fixed Valor text in the length slot. Every other
                // field carries its numeric Longitud, and an empty Longitud throws.
                if (grupoTipo == "no_replace")
                {
                    listFieldsExportTicketAux[i].lenght = Convert.ToString(dr["Valor"]);
                }
                else
                {
                    listFieldsExportTicketAux[i].lenght = Convert.ToInt32(Convert.ToString(dr["Longitud"]));
                }

                i += 1;
            }

            return listFieldsExportTicketAux;
        }

        #endregion

        #region <<Exportaciones Activo>>

        /// <summary>
        /// Lists every export with an integer Activo column, using the same rule as the import
        /// list: text "1" or a value that converts to true means active.
        /// </summary>
        internal DataTable CargarExportacionesActivo()
        {
            DataTable dtAux = new DataTable();

            string ComandoSQL = "SELECT IdExportacion, NombreExportacion, FicheroExportacion, IdFtp, DirectorioFtp, Activo as ActivoAux FROM dat_exportacion ORDER BY IdExportacion";
            dtAux = AccesoDatosGenerico.EjecutaQuery(conexion, ComandoSQL).Tables[0];

            dtAux.Columns.Add("Activo", typeof(int));

            foreach (DataRow dr in dtAux.Rows)
            {
                //CAMPO Activo
                if ((Convert.ToString(dr["ActivoAux"]) == "1") || (Convert.ToBoolean(dr["ActivoAux"])))
                {
                    dr["Activo"] = 1;
                }
                else
                {
                    dr["Activo"] = 0;
                }
            }

            return dtAux;
        }

        /// <summary>
        /// Writes each row's Activo back by IdExportacion, one UPDATE per row. Unparsable values
        /// are written as 0.
        /// </summary>
        internal void GuardaExportacionesActivo(DataTable dtExportacionActiva)
        {
            foreach (DataRow dr in dtExportacionActiva.Rows)
            {
                int idExportacion;
                int.TryParse(Convert.ToString(dr["IdExportacion"]), out idExportacion);

                int idActivo;
                int.TryParse(Convert.ToString(dr["Activo"]), out idActivo);

                string sqlQuery = "UPDATE dat_exportacion SET Activo = ?Activo WHERE IdExportacion =?IdExportacion";

                IDbCommand dbCmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCmd);

                AccesoDatosGenerico.AddParametro(dbCmd, "Activo", idActivo);
                AccesoDatosGenerico.AddParametro(dbCmd, "IdExportacion", idExportacion);

                dbCmd.ExecuteNonQuery();
            }

        }

        #endregion

        #endregion

        #region <<Datos Fichero XML>>

        /// <summary>
        /// Counts with exactly the filter of the field select in GenerarXmlCamposImportacion,
        /// because that count sizes the array those rows fill.
        /// </summary>
        private int ObtenerNumeroCamposImportacion(int IdImportacion)
        {
            string sqlQuery = "SELECT COUNT(*) FROM dat_importacion_campos WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + IdImportacion + " AND (IdCampo <> '' AND IdTipo <> '')";
            return Convert.ToInt32((AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlQuery)).ToString());
        }

        /// <summary>
        /// Import counterpart of GenerarXmlTransformacionesExportacion. The outer array is sized by
        /// the count of distinct non-empty field names and is filled only when that count is above
        /// 0. Each field's Transformation array is sized by its own row count, then filled with
        /// original and transformed value pairs.
        /// </summary>
        private void GenerarXmlTransformacionesImportacion(FileConfig dl, int IdImportacion)
        {
            dl.transformationsConfig = new TransformationsConfig();
            int numerCampos = ObtenerNumeroCamposTransformacion(IdImportacion, true);
            dl.transformationsConfig.listFields = new TransformationsConfig.FieldTransformation[numerCampos];

            if (numerCampos > 0)
            {
                int contFields =0;
                DataTable dtCampos = new DataTable();
                string queryAux = "SELECT distinct IdCampo " +
                                  "FROM dat_transformacion_campos " +
                                  "WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + IdImportacion + 
                                  " ORDER BY IdCampo";

                dtCampos = AccesoDatosGenerico.EjecutaQuery(conexion, queryAux).Tables[0];

                foreach (DataRow dr in dtCampos.Rows)
                {
                    string campo = Convert.ToString(dr["IdCampo"]);
                    if(!string.IsNullOrEmpty(campo))
                    {
                        dl.transformationsConfig.listFields[contFields] = new TransformationsConfig.FieldTransformation();
                        dl.transformationsConfig.listFields[contFields].name = campo;

                        int numerCamposTrans = ObtenerNumeroTransCampoTransformacion(IdImportacion, campo, true);
                        TransformationsConfig.Transformation[] listaTransfAux = new TransformationsConfig.Transformation[numerCamposTrans];

                        //Buscamos los datos de las transformaciones
                        int contTransf =0;
                        DataTable dtCamposTrans = new DataTable();
                        
                        string queryAux2 = "SELECT * FROM dat_transformacion_campos WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + IdImportacion+ " AND IdCampo = '" + campo + "'";
                        dtCamposTrans = AccesoDatosGenerico.EjecutaQuery(conexion, queryAux2).Tables[0];

                        foreach (DataRow drAux2 in dtCamposTrans.Rows)
                        {
                            string valorTransf = Convert.ToString(drAux2["ValorTransformado"]);
                            listaTransfAux[contTransf] = new TransformationsConfig.Transformation(drAux2["ValorOriginal"], valorTransf);
                            contTransf += 1;
                        }

                        dl.transformationsConfig.listFields[contFields].Transformations = listaTransfAux;
                        contFields += 1;
                    }
                }

            }
        }

        /// <summary>
        /// Counts distinct non-empty field names in the import or export transformation table.
        /// Empty names are excluded, matching the skip in the filling loops.
        /// </summary>
        private int ObtenerNumeroCamposTransformacion(int Id, bool esImportacion)
        {
            string tabla = "dat_transformacion_campos";
            string strAux = "IdImportacion";
            if (!esImportacion)
            {
                tabla = "dat_transformacion_campos_exportacion";
                strAux = "IdExportacion";
            }

            string sqlQuery = "SELECT COUNT(distinct IdCampo) FROM " + tabla + " WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " + strAux + " = " + Id + " AND IdCampo <> ''";
            return Convert.ToInt32((AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlQuery)).ToString());
        }

        /// <summary>
        /// Counts one field's transformation rows, which sizes the array filled by the matching
        /// per-field select.
        /// </summary>
        private int ObtenerNumeroTransCampoTransformacion(int Id, string IdCampo, bool esImportacion)
        {
            string tabla = "dat_transformacion_campos";
            string strAux = "IdImportacion";
            if (!esImportacion)
            {
                tabla = "dat_transformacion_campos_exportacion";
                strAux = "IdExportacion";
            }

            string sqlQuery = "SELECT COUNT(*) FROM " + tabla + " WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " + strAux + " = " + Id + " AND IdCampo = '" + IdCampo + "'";
            return Convert.ToInt32((AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlQuery)).ToString());
        }

        /// <summary>
        /// Only runs when per-scale images are enabled, and only creates the array when at least
        /// one valid image exists, so listScaleImages stays untouched otherwise. Each scale is
        /// written as "Master=&lt;DireccionLogica&gt;; ShopId=&lt;IdTienda&gt;", for example
        /// "Master=07; ShopId=3".
        /// </summary>
        private void GenerarXmlImagenesImportacion(int idImportacion, ref FileConfig dlImpor)
        {
            if (CommonClasses.Globales.flgImagenesPorBalanza)
            {

                int numerImages = ObtenerNumeroImagenesImportacion(idImportacion);
                if (numerImages > 0)
                {
                    dlImpor.listScaleImages = new FileConfig.ScaleImage[numerImages];

                    int contImages = 0;
                    DataTable dtImage = new DataTable();
                    string queryAux = "SELECT * FROM dat_importacion_imagenes " +
                                      " WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + idImportacion + " AND (IdTienda <> 0 AND DireccionLogica <> '' AND PathImagen <> '') " +
                                      " ORDER BY Orden";
                    dtImage = AccesoDatosGenerico.EjecutaQuery(conexion, queryAux).Tables[0];

                    foreach (DataRow dr in dtImage.Rows)
                    {
                        dlImpor.listScaleImages[contImages].scale = "Master=" + Convert.ToString(dr["DireccionLogica"]) + "; ShopId=" + Convert.ToString(dr["IdTienda"]);
                        dlImpor.listScaleImages[contImages].pathImage = Convert.ToString(dr["PathImagen"]);
                        dlImpor.listScaleImages[contImages].typeImage = Convert.ToString(dr["TipoImagen"]);
                        contImages += 1;
                    }
                }
            }  

        }

        /// <summary>
        /// Uses the same validity filter as the image select (store id not 0, address and path not
        /// empty), so the count matches the rows that fill the array.
        /// </summary>
        private int ObtenerNumeroImagenesImportacion(int idImportacionAux)
        {
            string sqlQuery = "SELECT COUNT(*) FROM dat_importacion_imagenes WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = " + idImportacionAux + " AND (IdTienda <> 0 AND DireccionLogica <> '' AND PathImagen <> '')";
            return Convert.ToInt32((AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlQuery)).ToString());
        }

        #endregion

        #endregion

    }
}
