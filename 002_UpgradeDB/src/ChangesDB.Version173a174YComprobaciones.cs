/*
 * Produces the SQL script that moves the database one schema step forward. It also runs a few
 * lookups and one schema change straight away on the live connection held by AccesoDatosGenerico.
 * GetChanges_173_to_174 appends its statements to a single StringBuilder and returns them as one
 * semicolon-separated string, and helpers that take the builder by ref add their statements to
 * that same script. ComprobarCampo and ExisteTabla query information_schema for the connection's
 * current database, and ComprobarCampo drops a column it finds at once instead of adding to the
 * script. ActualizarEANProgramables reads barcode data into memory first, then appends the deletes
 * and renumbering that rebuild dat_cod_barras from it, and ActualizarMenu replaces the whole menu
 * table with a fixed tree.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;

namespace UpgradeDB
{
    partial class ChangesDB
    {
        /// <summary>
        /// Calling this changes the database before the script ever runs, because ComprobarCampo
        /// may drop dat_configuracion_dfs.FichasVendedor immediately. The returned text holds many
        /// statements that run later in the order appended, so each statement can rely on the ones
        /// before it.
        /// </summary>
        public static string GetChanges_173_to_174()
        {
            // Every fragment that closes a statement ends with a semicolon because the pieces are
            // joined with no separator, and a missing one would merge two statements into invalid
            // SQL.
            StringBuilder sql = new StringBuilder();

            // Añadimos la tabla dat_programacion_backup
            sql.Append("CREATE TABLE IF NOT EXISTS `dat_programacion_backup` (");
            sql.Append("`IdEmpresa` int(11) NOT NULL,");
            sql.Append("`IdProgramacion` int(11) NOT NULL,");
            sql.Append("`Servidor` varchar(50) default NULL,");
            sql.Append("`Puerto` int(11) NOT NULL,");
            sql.Append("`NombreBD` varchar(50) NOT NULL,");
            // The composite key allows one row per pair of IdEmpresa and IdProgramacion, and IF
            // NOT EXISTS keeps an existing table and its rows untouched on a rerun.
            sql.Append("PRIMARY KEY  (`IdEmpresa`,`IdProgramacion`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // REPLACE INTO deletes any row with the same key and inserts this one, so running the
            // script twice leaves a single CompatibleRGI profile with these values instead of
            // failing on a duplicate key.
            sql.Append("REPLACE INTO `sys_seg_perfil` (`IdPerfilSeguridad`, `DescripcionPerfil`, `ModificarPrecios`, `ModificarTiendaBalanza`, `ModificarAsociaciones`, `EnviarModificaciones`, `PedirVentas`, `FinDeDia`, `Inicializacion`, `EnviarFicheros`, `Visible`, `Administrador`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `Fecha`) VALUES ");
            sql.Append("('CompatibleRGI', 'Compatible con RGI', 1, 0, 0, 1, 0, 0, 0, 0, 1, 0, 1, 0, 'A', 'admindfs', NULL);");

            sql.Append("REPLACE INTO `sys_seg_usuario` (`IdUsuario`, `NombreUsuario`, `PassWord`, `RecorPassword`, `IdPerfilSeguridad`, `IdMenuArranque`, `IdiomaVendedor`, `IdiomaCliente`, `VendedorUnico`, `IdVendedorUnico`, `IdEmpresa`, `IdPlantillaPantalla`, `PesajeAutomatico`, `CalculoCambio`, `FormaPago`, `IdFormaPago`, `ControlarCajon`, `AbrirCajon`, `VisionArtificial`, `AnularLineas`, `PrevCierreCaja`, `CierreCajaPorVendedor`, `Clientes`, `Descuentos`, `IdDivisa`, `IdDivisaSecundaria`, `ModoTrabajo`, `TalonCaja`, `RetardoTalonCaja`, `CodBarrasEtiquetas`, `CodBarrasTickets`, `CodBarrasPreenvasado`, `CodBarrasTalonCaja`, `FormatoEtiquetasUnitarias`, `FormatoEtiquetasPesadas`, `FormatoTickets`, `FormatoTalonCaja`, `FicheroDisenoImportacion`, `FicheroDisenoExportacion`, `TipoDisplay`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // The user row references the CompatibleRGI profile written just above through
            // IdPerfilSeguridad, and its fixed id 67 is reused in sys_usuarios_balanzas and in the
            // sys_balanzas update that follows.
            sql.Append("(67, 'operariorgi', '<PASSWORD_HASH>', 1, 'CompatibleRGI', 'Mantenimiento', NULL, NULL, 0, NULL, 1, NULL, 0, 0, 0, NULL, 0, 0, 0, 0, 0, 0, 0, 0, NULL, NULL, 2, 0, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 5, 1, 'M', 'admindfs');");

            // Links user 67 to scale models 1, 20 and 40. REPLACE again makes a rerun overwrite
            // these three rows instead of duplicating them.
            sql.Append("REPLACE INTO `sys_usuarios_balanzas` (`IdUsuario`, `IdModeloBalanza`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            sql.Append("(67,1,0,'A','operariorgi'),");
            sql.Append("(67,20,0,'A','operariorgi'),");
            sql.Append("(67,40,0,'A','operariorgi');");

            // The helper receives the same builder by reference, so whatever it appends lands
            // here, after the user rows and before the sys_balanzas update.
            CrearMenuCompatibleRGI(ref sql);

            // Touches exactly the three models that user 67 was linked to above.
            sql.Append("UPDATE sys_balanzas SET clasesultimo=20 where IdModeloBalanza=1  OR IdModeloBalanza=20 OR IdModeloBalanza=40;");

            // Runs immediately, not as part of the script. If the column already exists it is
            // dropped now, so the ADD below never hits a duplicate column, and previously stored
            // FichasVendedor values are replaced by the default 0.
            ComprobarCampo("dat_configuracion_dfs", "FichasVendedor");
            // The AFTER clause needs NoEnviarConfiguracion to exist in the table, otherwise this
            // ALTER fails when the script runs.
            sql.Append("ALTER TABLE dat_configuracion_dfs ADD `FichasVendedor` tinyint(1) default '0' After NoEnviarConfiguracion;");

            // Creamos la tabla dat_vendedor_t_b
            sql.Append("DROP TABLE IF EXISTS dat_vendedor_t_b;");
            // Because the table is dropped first, every run discards its rows and recreates it
            // empty with exactly this definition.
            sql.Append("CREATE TABLE `dat_vendedor_t_b` (");
            sql.Append("`IdVendedor` int(6) NOT NULL,");
            sql.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            sql.Append("`IdTienda` int(11) NOT NULL default '1',");
            sql.Append("`IdBalanza` int(11) NOT NULL default '0',");
            sql.Append("`Modificado` tinyint(1) default NULL,");
            sql.Append("`Operacion` char(1) default NULL,");
            sql.Append("`Usuario` varchar(20) default NULL,");
            // Filled with the insert time whenever a row is written without a value for it.
            sql.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP,");
            // IdVendedor comes last in the key, so each vendedor appears at most once per
            // IdBalanza within a given IdTienda and IdEmpresa.
            sql.Append("PRIMARY KEY(`IdEmpresa`,`IdTienda`,`IdBalanza`,`IdVendedor`)");
            sql.Append(") ENGINE = InnoDB DEFAULT CHARSET = utf8;");

            return sql.ToString();
        }

        /// <summary>
        /// Reports whether the current database has a table with this name by counting its entries
        /// in information_schema.columns. A table always has at least one column, so a count above
        /// zero means it exists. The name is concatenated into the query text, so it must be a
        /// plain identifier without quotes.
        /// </summary>
        private static bool ExisteTabla(string nombreTabla)
        {
            bool existe = false;

            string sql = "SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Connection.Database + "' AND TABLE_NAME='" + nombreTabla + "'";

            int encontrada = 0;

            // Convert.ToString turns a null or DBNull scalar into an empty string, so TryParse
            // fails and leaves encontrada at 0 and the answer is false.
            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(sql)), out encontrada);

            if (encontrada > 0)
            {
                existe = true;
            }

            return existe;
        }

        /// <summary>
        /// Although it looks like a check, this changes the schema: when the column exists it is
        /// dropped at once through EjecutaNonQuery and true is returned, otherwise nothing happens
        /// and false is returned. It is called right before appending an ADD of the same column, so
        /// the column always ends up defined exactly as the script states.
        /// </summary>
        private static bool ComprobarCampo(string nombreTabla, string nombreCampo)
        {
            bool existe = false;

            // Same count as in ExisteTabla, narrowed by COLUMN_NAME and limited to the
            // connection's current database.
            string sql = "SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Connection.Database + "' AND TABLE_NAME='" + nombreTabla + "' AND COLUMN_NAME='" + nombreCampo + "'";

            int encontrada = 0;

            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(sql)), out encontrada);

            if (encontrada > 0)
            {
                // Table and column names go into the statement unquoted, so both must be plain
                // identifiers.
                AccesoDatosGenerico.EjecutaNonQuery("ALTER TABLE " + nombreTabla + " DROP " + nombreCampo + ";");
                existe = true;
            }

            return existe;
        }

        // Relacionamos los EANs programables con su código de barras asociado para regenerar la tabla pertinente
        private static void ActualizarEANProgramables(ref StringBuilder sql)
        {
            // Only the first row of dat_ean_programable is read. Its IdCodBarras1 to IdCodBarras10
            // give the source barcode id for slots 1 to 10, and IdEAN128 gives the source for the
            // EAN-128 definition.
            DataTable eans = AccesoDatosGenerico.EjecutaQuery("SELECT * FROM dat_ean_programable LIMIT 1").Tables[0];
            // Definitions are loaded into memory now, before the DELETE statements appended below
            // run, so their names and templates can still be copied into renumbered rows. Rows
            // with Operacion 'B' are left out and are never carried over.
            DataTable cbs = AccesoDatosGenerico.EjecutaQuery("SELECT * FROM dat_cod_barras WHERE Operacion!='B'").Tables[0];
            // Index i-1 holds the source id that will become barcode id i, and -1 marks an empty
            // slot. When no row is read every slot stays 0, and the loop below then treats 0 as a
            // source id.
            int[] newCBs = new int[10];
            // Stays -1 when there is no row or no usable IdEAN128 value.
            int newEAN128 = -1;
            if (eans.Rows.Count > 0)
            {
                // A NULL or empty column leaves the slot at 0, which the next line turns into -1,
                // so null and zero both mean empty. A non-numeric value makes Convert.ToInt32
                // throw and aborts the whole build.
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras1"]))) newCBs[0] = Convert.ToInt32(eans.Rows[0]["IdCodBarras1"]);
                if (newCBs[0] == 0) newCBs[0] = -1;
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras2"]))) newCBs[1] = Convert.ToInt32(eans.Rows[0]["IdCodBarras2"]);
                if (newCBs[1] == 0) newCBs[1] = -1;
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras3"]))) newCBs[2] = Convert.ToInt32(eans.Rows[0]["IdCodBarras3"]);
                if (newCBs[2] == 0) newCBs[2] = -1;
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras4"]))) newCBs[3] = Convert.ToInt32(eans.Rows[0]["IdCodBarras4"]);
                if (newCBs[3] == 0) newCBs[3] = -1;
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras5"]))) newCBs[4] = Convert.ToInt32(eans.Rows[0]["IdCodBarras5"]);
                if (newCBs[4] == 0) newCBs[4] = -1;
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras6"]))) newCBs[5] = Convert.ToInt32(eans.Rows[0]["IdCodBarras6"]);
                if (newCBs[5] == 0) newCBs[5] = -1;
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras7"]))) newCBs[6] = Convert.ToInt32(eans.Rows[0]["IdCodBarras7"]);
                if (newCBs[6] == 0) newCBs[6] = -1;
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras8"]))) newCBs[7] = Convert.ToInt32(eans.Rows[0]["IdCodBarras8"]);
                if (newCBs[7] == 0) newCBs[7] = -1;
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras9"]))) newCBs[8] = Convert.ToInt32(eans.Rows[0]["IdCodBarras9"]);
                if (newCBs[8] == 0) newCBs[8] = -1;
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdCodBarras10"]))) newCBs[9] = Convert.ToInt32(eans.Rows[0]["IdCodBarras10"]);
                if (newCBs[9] == 0) newCBs[9] = -1;
                // Same rule as the slots: null, empty and 0 all end up as -1.
                if (!string.IsNullOrEmpty(Convert.ToString(eans.Rows[0]["IdEAN128"]))) newEAN128 = Convert.ToInt32(eans.Rows[0]["IdEAN128"]);
                if (newEAN128 == 0) newEAN128 = -1;
            }
            // Both tables are emptied in the script, and only the definitions collected in
            // insertCBGs are written back at the end.
            sql.Append("DELETE FROM dat_cod_barras;");
            sql.Append("DELETE FROM dat_cod_barras_t_b;");
            // Builds one multi-row INSERT across both loops. The first row found opens it with the
            // column list, and each later row appends another ", (...)" group.
            string insertCBGs = string.Empty;
            // Renumbers so that barcode id i takes over whatever id slot i pointed to. Example: if
            // IdCodBarras2 is 5, articles and sections using 2 are cleared, those using 5 are set
            // to 2, and the format-1 definition with id 5 is re-inserted as id 2.
            for (int i = 1; i <= 10; i++)
            {
                // For an empty slot, references to id i are cleared only when no other slot points
                // at i, because that slot's own pass moves them to their new id. Example:
                // IdCodBarras1 is empty but IdCodBarras4 is 1, so references to 1 stay here and
                // become 4 in pass 4.
                if (newCBs[i - 1] == -1)
                {
                    bool allow = true;
                    for (int j = 0; j < newCBs.Length; j++)
                    {
                        if (newCBs[j] == i)
                        {
                            allow = false;
                            break;
                        }
                    }
                    if (allow) sql.Append("UPDATE dat_articulo SET IdCodBarras=NULL WHERE IdCodBarras=" + i + ";UPDATE dat_seccion SET IdCodBarras=NULL WHERE IdCodBarras=" + i + ";");
                }
                else
                {
                    // Clearing users of i first, unless another slot takes them over, keeps them from
                    // silently switching to a different definition. The next statement then moves the
                    // users of the source id onto -i, and the sign is restored after the loop.
                    if (Array.IndexOf(newCBs, i) < 0) sql.Append("UPDATE dat_articulo SET IdCodBarras=NULL WHERE IdCodBarras=" + i + ";UPDATE dat_seccion SET IdCodBarras=NULL WHERE IdCodBarras=" + i + ";");
                    sql.Append("UPDATE dat_articulo SET IdCodBarras=" + (-i) + " WHERE IdCodBarras=" + newCBs[i - 1] + ";UPDATE dat_seccion SET IdCodBarras=" + (-i) + " WHERE IdCodBarras=" + newCBs[i - 1] + ";");
                    // Only a format-1 definition of the source id is copied. Without one in
                    // memory, references still move to i but no dat_cod_barras row is written for
                    // i.
                    DataRow[] cbsRow = cbs.Select("IdCodBarras=" + newCBs[i - 1] + " AND IdFormatosBarras=1");
                    if (cbsRow.Length > 0)
                    {
                        if (string.IsNullOrEmpty(insertCBGs))
                        {
                            insertCBGs = "INSERT INTO dat_cod_barras (IdCodBarras, IdFormatosBarras, NombreCodBarras, Plantilla, IdEmpresa, TratamientoNegativos, UsarEAN, Modificado, Operacion, Usuario) VALUES (" + i + ", 1, '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["NombreCodBarras"])) + "', '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["Plantilla"])) + "', " + Convert.ToString(cbsRow[0]["IdEmpresa"]) + ", NULL, 0, 0, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["Usuario"])) + "')";
                        }
                        else
                        {
                            insertCBGs += ", (" + i + ", 1, '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["NombreCodBarras"])) + "', '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["Plantilla"])) + "', " + Convert.ToString(cbsRow[0]["IdEmpresa"]) + ", NULL, 0, 0, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["Usuario"])) + "')";
                        }
                    }
                }
            }

            sql.Append("UPDATE dat_articulo SET IdCodBarras=-IdCodBarras WHERE IdCodBarras<0;UPDATE dat_seccion SET IdCodBarras=-IdCodBarras WHERE IdCodBarras<0;");

            // EAN-128 assignments on articles are always cleared, and only sections are remapped,
            // onto id 1.
            sql.Append("UPDATE dat_articulo SET IdEAN128 = NULL;");
            // With no EAN-128 source, no format-2 row with id 1 is inserted, so sections that
            // point at 1 are cleared.
            if (newEAN128 == -1)
            {
                sql.Append("UPDATE dat_seccion SET IdEAN128 = NULL WHERE IdEAN128=1;");
            }
            else
            {
                // Example: IdEAN128 is 7, so sections with IdEAN128 7 become 1, and the format-2
                // definition with id 7 is re-inserted as id 1, copying its name, template, company
                // and user.
                sql.Append("UPDATE dat_seccion SET IdEAN128=1 WHERE IdEAN128=" + newEAN128 + ";");
                DataRow[] cbsRow = cbs.Select("IdCodBarras=" + newEAN128 + " AND IdFormatosBarras=2");
                if (cbsRow.Length > 0)
                {
                    if (string.IsNullOrEmpty(insertCBGs))
                    {
                        insertCBGs = "INSERT INTO dat_cod_barras (IdCodBarras, IdFormatosBarras, NombreCodBarras, Plantilla, IdEmpresa, TratamientoNegativos, UsarEAN, Modificado, Operacion, Usuario) VALUES (1, 2, '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["NombreCodBarras"])) + "', '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["Plantilla"])) + "', " + Convert.ToString(cbsRow[0]["IdEmpresa"]) + ", NULL, 0, 0, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["Usuario"])) + "')";
                    }
                    else
                    {
                        insertCBGs += ", (1, 2, '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["NombreCodBarras"])) + "', '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["Plantilla"])) + "', " + Convert.ToString(cbsRow[0]["IdEmpresa"]) + ", NULL, 0, 0, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(cbsRow[0]["Usuario"])) + "')";
                    }
                }
            }
            // The terminator is added only when rows were collected. With nothing to restore, an
            // empty string is appended and the script gains no stray statement.
            if (!string.IsNullOrEmpty(insertCBGs)) insertCBGs += ";";
            sql.Append(insertCBGs);
        }

        /// <summary>
        /// Rebuilds the menu table from a fixed list. The DELETE has no WHERE, so rows of every
        /// profile are removed and only the AdminDFS entries below come back, which means menus for
        /// any other profile must be inserted after this runs.
        /// </summary>
        private static void ActualizarMenu(ref StringBuilder sql)
        {
            sql.Append("DELETE FROM sys_seg_menu;");
            // Each row is one menu entry. IdPadre holds the IdNombre of its parent, or NULL for a
            // top-level entry, and Orden sorts entries under the same parent. Accion holds a form
            // name such as frmArticulo and is NULL or empty on most parent entries.
            sql.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            sql.Append("('AdminDFS','Mantenimiento','AccesoBD','Configuracion','mnuAccesoBD',NULL,20,1,'FrmReAccesoBD',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Articulo Alta rapida','Menu Articulos','dat_articulo_AltaRapida',NULL,20,1,'frmArticuloAltaRapida',1,1,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Articulos','Menu Articulos','dat_articulo_Titulo',NULL,10,1,'frmArticulo',1,1,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Articulos','Asociaciones','mnuAsocArticulos',NULL,10,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Balanza Alfanumerica','Asoc Publicidad','mnuBalanzaAlfanumerica',NULL,10,1,'FrmAsocPublicidadAlfanumerica',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Configuracion Parametros','Asociaciones','mnuAsocConfiguracionParametros',NULL,30,1,'FrmAsocConfiguracionParametros',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Macros','Asociaciones','mnuAsocMacros',NULL,50,1,'FrmGrupoMacros',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Publicidad','Asociaciones','mnuPublicidad',NULL,40,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Vendedores','Asociaciones','mnuAsocVendedores',NULL,20,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asociaciones',NULL,'mnuAsociaciones',NULL,150,1,NULL,1,1,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Avisos Email','Configuracion','mnuAvisosEmail',NULL,50,1,'FrmAvisosEmail',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Balanza Alfanumerica','Publicidad','mnuBalanzaAlfanumerica',NULL,10,1,'FrmPublicidadAlfanumerica',1,1,'A','china'),");
            sql.Append("('AdminDFS','Mantenimiento','Balanza Fichero','Importar Exportar','mnuBalanzaFichero',NULL,30,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Balanza Grafica','EdicionGeneral','mnuPlantillasPubliGrafica',NULL,10,1,'FrmPublicidadGrafica',1,1,'A','china'),");
            sql.Append("('AdminDFS','Mantenimiento','Base Datos','Importar Exportar','mnuBaseDatos',NULL,20,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Borrado Ventas','Configuracion','mnuBorradoVentas',NULL,70,1,'FrmBorradoVentas',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Cabeceras ticket','Formatos','mnuCabecerasTicket',NULL,10,1,'FrmGrupoCabeceras',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Codigos Barras General','Menu Datos','mnuCodBarras',NULL,40,1,'frmCodBarras',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Configuracion',NULL,'mnuConfiguracion',NULL,10,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Configuracion DFS','Configuracion','mnuConfiguracionDFS',NULL,10,1,'FrmConfiguracionDFS',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','DBM','Base Datos','mnuDBM',NULL,10,1,'FrmDBM',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','DORROREL','Integraciones','mnuDORROREL',NULL,10,1,'FrmDORROREL',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Divisas','Menu Datos','mnuDivisas',NULL,30,1,'frmDivisas',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','DLD','Editor Etiquetas','mnuDLD',NULL,10,1,'FrmDLD',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','EdicionGeneral',NULL,'mnuEdicionGeneral',NULL,140,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Editor Etiquetas',NULL,'mnuEditorEtiquetas',NULL,20,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Fichero Base Datos','Importar Exportar','mnuFicheroBaseDatos',NULL,40,1,'FrmImportarFicheroBD',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Formatos',NULL,'mnuFormatos',NULL,90,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Grupos grafica','Asoc Publicidad','mnuGruposPublicidadGrafica',NULL,20,1,'FrmGruposPublicidadGrafica',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','GruposArticulo','Asoc articulos','mnuGruposArticulo',NULL,10,1,'FrmGrupoArticulos',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','GruposVendedor','Asoc Vendedores','mnuGruposVendedor',NULL,10,1,'FrmGrupoVendedores',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Idioma','Configuracion','mnuIdioma',NULL,30,1,'FrmIdioma',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Importar Exportar',NULL,'mnuImportarExportar',NULL,30,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Integraciones','Importar Exportar','mnuIntegraciones','',10,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','IVAs','Menu Datos','mnuIVA',NULL,10,1,'frmIVA',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','LBS','Balanza Fichero','mnuLBS',NULL,10,1,'FrmLBS',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Licencias','Configuracion','mnuLicencias',NULL,80,1,'FrmLicencias',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Listado detalle tickets','Listados','mnuLDetalleTickets',NULL,10,1,'FrmListadoDetalleTickets',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Listado formas pago','Listados','mnuLFormasPago',NULL,30,1,'FrmListadoFormasPago',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Listado personalizado','Listados','mnuListadoPersonalizado',NULL,20,1,'FrmListadoPersonalizado',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Listados',NULL,'mnuMListados',NULL,170,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Mensajes','Menu Textos','mnuMensajes',NULL,40,1,'FrmEnvioSMS',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Menu Articulos',NULL,'mnuMArticulo',NULL,50,1,'',1,1,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Menu Configuracion Parametros',NULL,'mnuConfiguracionParametros',NULL,70,1,'FrmConfiguracionParametros',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Menu Datos',NULL,'mnuDatos',NULL,100,1,'',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Menu Logos',NULL,'mnuLogos',NULL,120,1,'FrmLogos',1,0,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Menu Macros',NULL,'mnuMacro',NULL,110,1,'FrmMacro',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Menu Textos',NULL,'mnuTextos',NULL,80,1,'',1,0,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Menu Vendedores',NULL,'mnuVendedor',NULL,60,1,'frmVendedor',1,0,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Productos','Trazabilidad','mnuElemAsociado',NULL,30,1,'frmElemAsociado',1,0,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Programaciones','Configuracion','mnuProgramaciones',NULL,40,1,'FrmDetalleProgramacion',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Publicidad','Menu Textos','mnuPublicidad',NULL,10,1,NULL,1,0,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','PubliGrafica','Publicidad','mnuBalanzaGrafica',NULL,20,1,'FrmPubliGrafica',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Puntos Fidelidad','Menu Datos','mnuPuntosFidelidad',NULL,50,1,'FrmPuntosFidelidad',1,0,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Recetas','Menu Textos','mnuRecetas',NULL,50,1,'FrmRecetas',1,1,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','RGI','Integraciones','mnuRGI',NULL,20,1,'FrmRGI',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Secciones','Menu Textos','mnuSeccion',NULL,20,1,'frmSeccion',1,0,'A','admindfs'),");
            // Separator rows have no translation key and no action. They sit at Orden 40, 130 and
            // 160 among the top-level entries, splitting them into groups.
            sql.Append("('AdminDFS','Mantenimiento','Separador',NULL,NULL,NULL,40,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Separador2',NULL,NULL,NULL,130,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Separador3',NULL,NULL,NULL,160,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Tabla Textos (Clases)','Trazabilidad','mnuClase',NULL,20,1,'frmClase',1,0,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','TablasTeclasArticulo','Asoc articulos','mnuTablasTeclasArticulo',NULL,20,1,'FrmTablaTeclasArticulo',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','TablasTeclasVendedor','Asoc Vendedores','mnuTablasTeclasVendedor',NULL,20,1,'FrmTablaTeclasVendedor',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Taras','Menu Datos','mnuTaras',NULL,20,1,'FrmTaras',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Teclados tradicionales','Configuracion','mnuTecladosTradicionales',NULL,60,1,'FrmTecladosTradicionales',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Textos Animal (Respuestas)','Trazabilidad','mnuDatosAdicionales',NULL,10,1,'frmDatosAdicionales',1,0,'M','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Trazabilidad','Menu Textos','mnuMTrazabilidad',NULL,30,1,'',1,0,'A','admindfs');");
        }
    }
}
