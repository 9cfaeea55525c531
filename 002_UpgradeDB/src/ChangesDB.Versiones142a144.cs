/*
 * Builds the SQL scripts that move the database from version 142 to 143 and from 143 to 144, each
 * returned as one string of semicolon-ended statements for the caller to run. Each method fills
 * its own StringBuilder in a fixed order: table creation, then column additions, then a
 * dat_articulo change placed between the two price-change trigger helpers. Those helpers receive
 * the same builder, so their SQL lands in the script exactly where they are called.
 */
using System.Linq;
using System.Text;
using System.Data.Sql;
using System.Windows.Forms;

namespace UpgradeDB
{
    partial class ChangesDB
    {
        static public string GetChanges_142_to_143()
        {            
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            // The CREATE statement is appended only when ExisteTabla returns false, so a database
            // that already has dat_plantilla gets no statement for it.
            if (!ExisteTabla("dat_plantilla"))
            {
                sql.Append("CREATE TABLE `dat_plantilla` (");
                sql.Append("`IdEmpresa` int(11) NOT NULL,");
                sql.Append("`IdPlantilla` int(11) NOT NULL,");
                sql.Append("`Nombre` varchar(50) default NULL,");
                sql.Append("`Modificado` tinyint(1) default NULL,");
                sql.Append("`Operacion` char(1) default NULL,");
                sql.Append("`Usuario` varchar(20) default NULL,");
                sql.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
                // Composite key: each template is identified per company by IdEmpresa plus
                // IdPlantilla.
                sql.Append("PRIMARY KEY  (`IdEmpresa`,`IdPlantilla`)");
                sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            }
            if (!ExisteTabla("dat_plantilla_plu"))
            {
                sql.Append("CREATE TABLE `dat_plantilla_plu` (");
                sql.Append("`IdEmpresa` int(11) NOT NULL,");
                sql.Append("`IdPlantilla` int(11) NOT NULL,");
                sql.Append("`IdArticulo` int(11) NOT NULL,");
                sql.Append("`Categoria` varchar(50) default NULL,");
                sql.Append("`Nivel1` int(11) NOT NULL,");
                sql.Append("`Nivel2` int(11) NOT NULL,");
                sql.Append("`Modificado` tinyint(1) default NULL,");
                sql.Append("`Operacion` char(1) default NULL,");
                sql.Append("`Usuario` varchar(20) default NULL,");
                sql.Append("`TimeStmap` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
                // Because Nivel1 and Nivel2 are part of the key, one product can appear several
                // times in a template, once per Nivel1/Nivel2 pair.
                sql.Append("PRIMARY KEY  (`IdEmpresa`,`IdPlantilla`,`IdArticulo`,`Nivel1`,`Nivel2`)");
                sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            }
            ComprobarCampo("dat_plantilla_plu", "Visible");
            // Each of these four additions is placed AFTER the column added just before it, so
            // they must stay in this order.
            sql.Append("ALTER TABLE `dat_plantilla_plu` ADD `Visible` tinyint(1) default '1' AFTER Nivel2;");
            ComprobarCampo("dat_plantilla_plu", "Imagen");
            sql.Append("ALTER TABLE `dat_plantilla_plu` ADD `Imagen` varchar(1000) default NULL AFTER Visible;");
            ComprobarCampo("dat_plantilla_plu", "TeclaDirecta");
            sql.Append("ALTER TABLE `dat_plantilla_plu` ADD `TeclaDirecta` int(11) default NULL AFTER Imagen;");
            ComprobarCampo("dat_plantilla_plu", "EANScaner");
            sql.Append("ALTER TABLE `dat_plantilla_plu` ADD `EANScaner` varchar(50) default NULL AFTER TeclaDirecta;");
            // The trigger drop is appended before the dat_articulo change and the trigger creation
            // after it, so in the script the column change runs between them.
            BorrarTriggerChangePrice(sql);
            sql.Append("ALTER TABLE `dat_articulo` DROP `TextoBoton`;");
            CrearTriggerChangePrice(sql);
            // REPLACE INTO deletes any row with a matching key before inserting, so letters y and
            // z end up with these values whether or not they already existed.
            sql.Append("REPLACE INTO sys_letras_sustitucion (IdLetra, Representacion, ClaveTraduccion, IdEmpresa, Modificado, Operacion, Usuario ) VALUES ");
            sql.Append("('y', 'Importe entre 10', 'importeEntre10', 1, 0, 'A', 'admindfs'), ");
            sql.Append("('z', 'Importe entre 100','importeEntre100', 1, 0, 'A', 'admindfs'); ");
            // The same two letters go into the EAN-128 table with identical values.
            sql.Append("REPLACE INTO sys_letras_sustitucion_ean128 (IdLetra, Representacion, ClaveTraduccion, IdEmpresa, Modificado, Operacion, Usuario ) VALUES ");
            sql.Append("('y', 'Importe entre 10', 'importeEntre10', 1, 0, 'A', 'admindfs'), ");
            sql.Append("('z', 'Importe entre 100','importeEntre100', 1, 0, 'A', 'admindfs');");
            return sql.ToString();
        }

        static public string GetChanges_143_to_144()
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            ComprobarCampo("dat_configuracion", "ImagenPublicidadArticulo");
            // The new column defaults to 3 and sits after Publicidad.
            sql.Append("ALTER TABLE dat_configuracion ADD `ImagenPublicidadArticulo` tinyint(1) default '3' AFTER Publicidad;");
            BorrarTriggerChangePrice(sql);
            // As in the previous step, this column change sits between the trigger drop and
            // recreation.
            sql.Append("ALTER TABLE dat_articulo ADD `IdImagenPublicidad` INTEGER(11) default NULL AFTER IdLogoColor;");
            CrearTriggerChangePrice(sql);
            return sql.ToString();
        }
    }
}
