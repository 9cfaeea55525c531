/*
 * Builds the MySQL script text for two upgrade steps, each a static method that appends
 * semicolon-terminated statements to one StringBuilder and returns them as a single string. The
 * first step adds five logo columns to two tables and copies existing values into them for a fixed
 * range of logo ids. The second step resets two counters for two scale models, adds a menu row,
 * and creates two text tables when they are absent. It then adds a column to the article table
 * between two helper calls, adds twenty-two text columns and registers four label fields. Order
 * matters throughout, because later statements use columns that earlier ones add.
 */
using System.Text;

namespace UpgradeDB
{
    partial class ChangesDB
    {
        #region 1.4.6 to 1.4.7
        /// <summary>
        /// The ALTER statements below are appended whatever the ComprobarCampo calls find, since no
        /// result of those calls is read; the returned script therefore always holds all ten column
        /// additions followed by the 44 row updates.
        /// </summary>
        public static string GetChanges_146_to_147()
        {           
            // Statements are appended back to back with nothing between them but each one's
            // trailing semicolon, so the order of the Append calls is the order of execution in
            // the script.
            StringBuilder query = new StringBuilder();

            // Each table and column pair checked here matches one column added below; the calls
            // run while the string is built and only for their effect.
            ComprobarCampo("dat_logos_impresion", "OrdenLP");
            ComprobarCampo("dat_logos_impresion", "BmpLP");
            ComprobarCampo("dat_logos_impresion", "AjusteBmpLP");
            ComprobarCampo("dat_logos_impresion", "AnchoLP");
            ComprobarCampo("dat_logos_impresion", "AltoLP");

            // sys_logos is checked for the same five columns as dat_logos_impresion, matching the
            // ALTERs that follow for both tables.
            ComprobarCampo("sys_logos", "OrdenLP");
            ComprobarCampo("sys_logos", "BmpLP");
            ComprobarCampo("sys_logos", "AjusteBmpLP");
            ComprobarCampo("sys_logos", "AnchoLP");
            ComprobarCampo("sys_logos", "AltoLP");

            // Columns are chained with AFTER to fix their position: OrdenLP goes after
            // AltoD900_15, which must already exist, and each later column names the one added
            // just before it, so reordering these lines would make a statement refer to a column
            // not yet added.
            query.Append("ALTER TABLE dat_logos_impresion ADD `OrdenLP` int(11) AFTER AltoD900_15;");
            query.Append("ALTER TABLE dat_logos_impresion ADD `BmpLP` longblob AFTER OrdenLP;");
            query.Append("ALTER TABLE dat_logos_impresion ADD `AjusteBmpLP` int(11) AFTER BmpLP;");
            query.Append("ALTER TABLE dat_logos_impresion ADD `AnchoLP` int(11) AFTER AjusteBmpLP;");
            query.Append("ALTER TABLE dat_logos_impresion ADD `AltoLP` int(11) AFTER AnchoLP;");
            // sys_logos gets the same five columns in the same positions, keeping both tables'
            // layouts alike; since no default is given, the new nullable columns start as NULL in
            // every existing row.
            query.Append("ALTER TABLE sys_logos ADD `OrdenLP` int(11) AFTER AltoD900_15;");
            query.Append("ALTER TABLE sys_logos ADD `BmpLP` longblob AFTER OrdenLP;");
            query.Append("ALTER TABLE sys_logos ADD `AjusteBmpLP` int(11) AFTER BmpLP;");
            query.Append("ALTER TABLE sys_logos ADD `AnchoLP` int(11) AFTER AjusteBmpLP;");
            query.Append("ALTER TABLE sys_logos ADD `AltoLP` int(11)AFTER AnchoLP;");

            // Copies the five existing L columns into their new LP counterparts, one statement per
            // IdLogo from 13 to 56 inclusive, 44 in all. These must follow the ALTERs because they
            // write the added columns. Other ids in sys_logos, and every row of
            // dat_logos_impresion, keep NULL in the LP columns; an id with no row simply updates
            // nothing.
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=13;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=14;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=15;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=16;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=17;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=18;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=19;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=20;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=21;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=22;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=23;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=24;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=25;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=26;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=27;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=28;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=29;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=30;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=31;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=32;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=33;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=34;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=35;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=36;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=37;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=38;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=39;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=40;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=41;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=42;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=43;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=44;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=45;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=46;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=47;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=48;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=49;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=50;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=51;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=52;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=53;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=54;");
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=55;");
            // Last id of the copied range; a logo outside 13 to 56 gets no copy unless a statement
            // for it is added here.
            query.Append("UPDATE `sys_logos` SET `sys_logos`.`OrdenLP` =`sys_logos`.`OrdenL`,`sys_logos`.`BmpLP` =`sys_logos`.`BmpL`,`sys_logos`.`AjusteBmpLP`=`sys_logos`.`AjusteBmpL`,`sys_logos`.`AnchoLP`=`sys_logos`.`AnchoL`,`sys_logos`.`AltoLP`=`sys_logos`.`AltoL` where IdLogo=56;");

            // The result is a multi-statement script, so it must be run as one batch that accepts
            // several statements in a single command text.
            return query.ToString();
        }
        #endregion 


        
        /// <summary>
        /// Unlike the previous step, part of this script is conditional: each CREATE TABLE block is
        /// appended only when ExisteTabla does not report the table, so the returned text depends
        /// on the database at the moment this method is called.
        /// </summary>
        public static string GetChanges_147_to_148()
        {
            StringBuilder query = new StringBuilder();

            //Actualizamos TT y TU a 99 si las balanzas son AP20 o AP40
            query.Append("UPDATE `sys_balanzas` SET TarasTotal=99, TarasUltimo=99 WHERE (IdModeloBalanza=20 or IdModeloBalanza=40);");

            //Metemos el menu
            query.Append("REPLACE INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Icono, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario) values ");
            // The preceding Append ends with "values " and this one supplies the tuple, so the two
            // must stay adjacent. REPLACE deletes any row whose primary or unique key matches
            // before inserting, so a rerun overwrites the entry rather than failing on a duplicate
            // key. The row goes in with Visible 0 and Orden 100.
            query.Append("('AdminLANLAREL', 'Mantenimiento', 'Textos extendidos', 'Menu Textos', 'mnuTxtExtend', NULL, 100, 0, 'FrmtxtExtendido', 1, 0, 'A', 'admindfs' );");
           

            // Master table of extended texts, keyed by company then text id, so each company
            // numbers its own texts; one text holds up to 5000 characters.
            if (!ExisteTabla("dat_txtextendido"))
            {
                //Creamos la tabla dat_txtextendido master
                query.Append("CREATE TABLE `dat_txtExtendido` (");
                query.Append("`IdTextoExtendido` int(11) NOT NULL,");
                query.Append("`NombreTexto` varchar(50) default NULL,");
                query.Append("`TextoExtendido` varchar(5000) default NULL,");
                query.Append("`IdEmpresa` int(11) NOT NULL,");
                query.Append("`Modificado` tinyint(1) default NULL,");
                query.Append("`Operacion` char(1) default NULL,");
                query.Append("`Usuario` varchar(20) default NULL,");
                // In this table TimeStamp is set on insert and refreshed on every update of the
                // row.
                query.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
                query.Append("PRIMARY KEY  (`IdEmpresa`,`IdTextoExtendido`)");
                query.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");          
            }

            // Links extended texts to scales, one row per company, store, scale and text.
            if (!ExisteTabla("dat_txtextendido_t_b"))
            {
                //Creamos la tabla dat_txtextendido_t_b de textos extendidos por balanza.
                query.Append("CREATE TABLE `dat_txtextendido_t_b` (");
                query.Append("`IdTextoExtendido` int(11) NOT NULL,");
                // When omitted, IdEmpresa and IdTienda default to 1 and IdBalanza to 0, so an
                // insert naming only the text id lands on company 1, store 1, scale 0.
                query.Append("`IdEmpresa` int(11) NOT NULL default '1' COMMENT 'Id Empresa del articulo asociado a la balanza.\r\nCompany ID of the article associated with the balance.',");
                query.Append("`IdTienda` int(11) NOT NULL default '1' COMMENT 'Id Tienda asociada con el articulo.\r\nStore ID associated with the article.',");
                query.Append("`IdBalanza` int(11) NOT NULL default '0' COMMENT 'Id Balanza asociada con el articulo.\r\nBalance ID associated with the article.',");
                query.Append("`Modificado` tinyint(1) default NULL COMMENT '0 No modificado, 1 Modificado\r\n0 Not modified , 1 Modified',");
                query.Append("`Operacion` char(1) default NULL COMMENT 'A=Alta, M=Modificado, B=Borrado\r\nA=New, M=Modified, B=Deleted',");
                query.Append("`Usuario` varchar(20) default NULL COMMENT 'Usuario de creacion del ticket.\r\nUser creation of the ticket.',");
                // Unlike the master table, this TimeStamp has no ON UPDATE clause, so it keeps the
                // insert time and is not refreshed when the row changes.
                query.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP COMMENT 'Fecha y hora de la ultima modificacion del registro.\r\nDate and time of the last change of the register.',");
                query.Append("PRIMARY KEY  (`IdEmpresa`,`IdTienda`,`IdBalanza`,`IdTextoExtendido`),");
                // The primary key puts IdTextoExtendido last, after store and scale, so this index
                // on company and text id serves lookups of every scale row for one text.
                query.Append("KEY `BusquedaTextoExtendido` (`IdEmpresa`,`IdTextoExtendido`)");
                query.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8 ROW_FORMAT=DYNAMIC;");   
            }
                 
            // BorrarTriggerChangePrice and CrearTriggerChangePrice both receive this same builder,
            // so whatever they append lands directly before and after the dat_articulo ALTER; that
            // ALTER has to stay between the two calls.
            BorrarTriggerChangePrice(query);
            
            ComprobarCampo("dat_articulo", "IdTextoExtendido");
            // IdTextoExtendido is placed after TextoLibre, which must already exist, and defaults
            // to NULL, so every existing article starts with NULL in it.
            query.Append("ALTER TABLE dat_articulo ADD `IdTextoExtendido` int(11) default NULL AFTER TextoLibre;");
            
            CrearTriggerChangePrice(query);
            
            // These 22 checks cover the eleven numbered pairs, each with a _1 and a _2 column,
            // that the single ALTER below adds.
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional1_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional1_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional2_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional2_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional3_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional3_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional4_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional4_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional5_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional5_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional6_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional6_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional7_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional7_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional8_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional8_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional9_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional9_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional10_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional10_2");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional11_1");
            ComprobarCampo("dat_ingredientes_seccion", "TextoNutricional11_2");
            // One ALTER with a parenthesised list adds all 22 columns in a single statement; with
            // no AFTER clause they go at the end of the table in listed order. The parenthesis
            // opened here closes on the last column line, and every line in between ends with a
            // comma.
            query.Append("ALTER TABLE `dat_ingredientes_seccion` ADD ");
            query.Append("(`TextoNutricional1_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional1_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional2_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional2_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional3_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional3_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional4_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional4_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional5_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional5_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional6_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional6_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional7_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional7_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional8_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional8_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional9_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional9_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional10_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional10_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional11_1` varchar(100) default NULL,");
            // Only this line closes the list and ends the statement; a column added after it must
            // move the closing parenthesis and semicolon.
            query.Append("`TextoNutricional11_2` varchar(100) default NULL);");
            
            //metemos los campos de etiqueta del modelo de balanza 20
            query.Append("REPLACE INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos, Modificado, Operacion, Usuario) VALUES ");
            // Four label fields for IdModeloBalanza 20, each tying an IdCampo and field name to
            // the table and column given in ValorEnBD, plus a group name and two order values.
            // REPLACE again lets a rerun overwrite rows whose key matches instead of duplicating
            // them.
            query.Append("(1,20,181,'TextoNutricionalLineal','dat_nutricionales_preguntas.TextoLineal','Articulos',2,30,0,'A','adminLANLAREL'),");
            query.Append("(1,20,99,'TextoExtendido','dat_articulo.TextoExtendido','Articulos',2,31,0,'A','adminLANLAREL'),");
            query.Append("(1,20,146,'PrecioOfertaConSimbolo','dat_articulo.PrecioOfertaConSimbolo','Precio',4,8,0,'A','adminLANLAREL'),");
            // Only the last tuple ends with a semicolon and the others with commas, so adding a
            // field means changing this line's terminator to a comma.
            query.Append("(1,20,147,'ImporteDespuesOfertaConSimbolo','dat_articulo.ImporteDespuesOfertaConSimbolo','Importe',3,16,0,'A','adminLANLAREL');");

            // Returns the whole script, with anything the trigger helpers appended already placed
            // around the dat_articulo ALTER.
            return query.ToString();
        }
    }
}
