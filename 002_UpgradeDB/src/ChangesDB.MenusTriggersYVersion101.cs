/*
 * Appends SQL statements to a caller's StringBuilder and, for the version 101 upgrade, runs a
 * restore-and-copy sequence between two databases. Each menu or control builder emits a DELETE
 * followed by one multi-row INSERT. Running that output again replaces the rows rather than
 * duplicating them. The text holds several semicolon-terminated statements, so the caller must run
 * it as one batch. The trigger helpers probe the server before emitting anything: creation looks
 * for the trigger's .TRN file under the MySQL data directory, found through the registry, while
 * removal queries information_schema. UpgradeTo101 does not use these SQL builders; it works only
 * through OperationsDB and TransferData.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace UpgradeDB
{
    partial class ChangesDB
    {
        #region Actualizaciones

        /// <summary>
        /// Replaces the whole menu tree for the NoPrice profile. Each tuple's IdPadre names the
        /// IdNombre of another row in the same list, and rows with a NULL parent are top level. For
        /// example, 'Articulos' (Orden 10) and 'Articulo Alta rapida' (Orden 20) both hang under
        /// 'Menu Articulos' (Orden 50). Callers pass the builder by ref, but the method only
        /// appends to it and never replaces it.
        /// </summary>
        private static void CrearMenuNoPrice(ref System.Text.StringBuilder sql)
        {
            // menu para el perfil de seguridad NoPrice
            sql.Append("DELETE FROM sys_seg_menu WHERE IdPerfilSeguridad = 'NoPrice';");
            // The column order fixes the meaning of every tuple below: Orden is the seventh value
            // and Visible the eighth, so a new row must list its values in exactly this order.
            // Only the last tuple ends with a semicolon, so a row added at the end must take over
            // that terminator and leave a comma behind.
            sql.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            sql.Append("('NoPrice','Mantenimiento','Articulo Alta rapida','Menu Articulos','dat_articulo_AltaRapida',NULL,20,1,'frmArticuloAltaRapida',1,1,'M','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Articulos','Menu Articulos','dat_articulo_Titulo',NULL,10,1,'frmArticulo',1,1,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','ArticulosPorBalanza','Asoc articulos','ArticulosPorBalanza',NULL,20,1,'FrmArticulosPorBalanza',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Asoc Articulos','Asociaciones','mnuAsocArticulos',NULL,10,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Asoc Configuracion Parametros','Asociaciones','mnuAsocConfiguracionParametros',NULL,30,1,'FrmAsocConfiguracionParametros',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Asoc Macros','Asociaciones','mnuAsocMacros',NULL,50,1,'FrmGrupoMacros',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Asoc Vendedores','Asociaciones','mnuAsocVendedores',NULL,20,1,NULL,1,0,'A','admindfs'),");
            // Asociaciones is a top-level row at Orden 150 with no Accion. It serves as the parent
            // for the Asoc rows that name it in IdPadre.
            sql.Append("('NoPrice','Mantenimiento','Asociaciones',NULL,'mnuAsociaciones',NULL,150,1,NULL,1,1,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Avisos Email','Configuracion','mnuAvisosEmail',NULL,50,1,'FrmAvisosEmail',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Balanza','Importar Exportar','mnuBalanzaImportar',NULL,30,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Basedatos','Importar Exportar','mnuBaseDatosImportar','',10,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Borrado Ventas','Configuracion','mnuBorradoVentas',NULL,70,1,'FrmBorradoVentas',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Cabeceras ticket','Formatos','mnuCabecerasTicket',NULL,10,1,'FrmGrupoCabeceras',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Clientes','Menu Textos','mnuCliente',NULL,90,1,'FrmCliente',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Codigos Barras General','Menu Datos','mnuCodBarras',NULL,40,1,'frmCodBarras',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Configuracion',NULL,'mnuConfiguracion',NULL,10,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Configuracion LANLAREL','Configuracion','mnuConfiguracionLANLAREL',NULL,10,1,'FrmConfiguracionLANLAREL',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Divisas','Menu Datos','mnuDivisas',NULL,30,1,'frmDivisas',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','DLD','Editor Etiquetas','mnuDLD',NULL,10,1,'FrmDLD',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Editor Etiquetas',NULL,'mnuEditorEtiquetas',NULL,20,1,NULL,1,0,'A','admindfs'),");
            // ExportBD and ImportBD use Orden 1 and 2, which places them ahead of their sibling
            // 'Fichero Base Datos' (Orden 40) under the same 'Basedatos' parent.
            sql.Append("('NoPrice','Mantenimiento','ExportBD','Basedatos','ExportBD_Titulo',NULL,1,1,'FrmExportBD',1,1,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Fichero Base Datos','Basedatos','mnuFicheroBaseDatos',NULL,40,1,'FrmImportarFicheroBD',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Formatos',NULL,'mnuFormatos',NULL,90,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','GruposArticulo','Asoc articulos','mnuGruposArticulo',NULL,10,1,'FrmGrupoArticulos',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','GruposVendedor','Asoc Vendedores','mnuGruposVendedor',NULL,10,1,'FrmGrupoVendedores',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Idioma','Configuracion','mnuIdioma',NULL,30,1,'FrmIdioma',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Importar Exportar',NULL,'mnuImportarExportar',NULL,30,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','ImportBD','Basedatos','ImportBD_Titulo',NULL,2,1,'FrmImportBD',1,1,'M','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Listado detalle tickets','Listados','mnuLDetalleTickets',NULL,10,1,'FrmListadoDetalleTickets',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Listado formas pago','Listados','mnuLFormasPago',NULL,30,1,'FrmListadoFormasPago',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Listado personalizado','Listados','mnuListadoPersonalizado',NULL,20,1,'FrmListadoPersonalizado',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Listados',NULL,'mnuMListados',NULL,170,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Mensajes','Menu Textos','mnuMensajes',NULL,40,1,'FrmEnvioSMS',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Menu Articulos',NULL,'mnuMArticulo',NULL,50,1,'',1,1,'M','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Menu Configuracion Parametros',NULL,'mnuConfiguracionParametros',NULL,70,1,'FrmConfiguracionParametros',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Menu Datos',NULL,'mnuDatos',NULL,100,1,'',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Menu Logos',NULL,'mnuLogos',NULL,131,1,'FrmLogos',1,0,'M','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Menu Macros',NULL,'mnuMacro',NULL,110,1,'FrmMacro',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Menu Textos',NULL,'mnuTextos',NULL,80,1,'',1,0,'M','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Menu Vendedores',NULL,'mnuVendedor',NULL,60,1,'frmVendedor',1,0,'M','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Nutricionales','Menu Textos','dat_articulo_Nutricionales',NULL,60,1,'FrmPreguntasNutricionales',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Productos','Trazabilidad','mnuElemAsociado',NULL,30,1,'frmElemAsociado',1,0,'M','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Programaciones','Configuracion','mnuProgramaciones',NULL,40,1,'FrmDetalleProgramacion',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Puntos Fidelidad','Menu Datos','mnuPuntosFidelidad',NULL,50,1,'FrmPuntosFidelidad',1,0,'M','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Recetas','Menu Textos','mnuRecetas',NULL,50,1,'FrmRecetas',1,1,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','RGI','Balanza','mnuRGI',NULL,20,1,'FrmRGI',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Secciones','Menu Textos','mnuSeccion',NULL,20,1,'frmSeccion',1,0,'A','admindfs'),");
            // Separator rows have no translation key and no action. By Orden value, Separador (40)
            // falls between 'Importar Exportar' (30) and 'Menu Articulos' (50). Separador2 (130)
            // and Separador3 (160) sit just before 'Menu Logos' (131) and 'Listados' (170).
            sql.Append("('NoPrice','Mantenimiento','Separador',NULL,NULL,NULL,40,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Separador2',NULL,NULL,NULL,130,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Separador3',NULL,NULL,NULL,160,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Tabla Textos (Clases)','Trazabilidad','mnuClase',NULL,20,1,'frmClase',1,0,'M','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','TablasTeclasVendedor','Asoc Vendedores','mnuTablasTeclasVendedor',NULL,20,1,'FrmTablaTeclasVendedor',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Taras','Menu Datos','mnuTaras',NULL,20,1,'FrmTaras',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Teclados tradicionales','Configuracion','mnuTecladosTradicionales',NULL,60,1,'FrmTecladosTradicionales',1,0,'A','admindfs'),");
            sql.Append("('NoPrice','Mantenimiento','Textos Animal (Respuestas)','Trazabilidad','mnuDatosAdicionales',NULL,10,1,'frmDatosAdicionales',1,0,'M','admindfs'),");
            // Trazabilidad is itself a child of 'Menu Textos', so the rows that name it as parent
            // form a third level, for example Menu Textos, then Trazabilidad, then Productos.
            sql.Append("('NoPrice','Mantenimiento','Trazabilidad','Menu Textos','mnuMTrazabilidad',NULL,30,1,'',1,0,'A','admindfs');");
        }

        /// <summary>
        /// Emits one row per control on frmArticulo for the NoPrice profile. As in the menu
        /// builders, the DELETE removes only that profile's rows, so other profiles keep theirs.
        /// </summary>
        private static void DeshabilitarControlesNoPrice(ref System.Text.StringBuilder sql)
        {
            // Configuracion controles para el perfil de seguridad NoPrice
            sql.Append("DELETE FROM sys_seg_controles WHERE IdPerfilSeguridad = 'NoPrice';");
            // Every row uses Visible 1 and Modificable 0, so each listed price, tax, offer and
            // description control is recorded as shown but not editable. Texto is NULL throughout.
            sql.Append("INSERT INTO `sys_seg_controles` (`IdVentana`, `IdControl`, `IdPerfilSeguridad`, `Visible`, `Modificable`, `Texto`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES");
            sql.Append("('frmArticulo','btnIVA','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','btnOfertaTempora','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','btnPrecioSegmento','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','btnRegaloSegmento','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','cboAlterarPrecio','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','cboIVA','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','cboOfertaTemporal','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','cboTipoOferta','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblAlterarPrecio','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblDescripcion','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblDescripcion1','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblDescripcion2','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblIVA','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblOfertaTemporal','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblPConIVA','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblPOferta1','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblPorcIVA','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblPrecio','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','lblTipoOferta','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','txtDescripcion','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','txtDescripcion1','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','txtDescripcion2','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','txtPConIVA','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','txtPEstandar','NoPrice',1,0,NULL,1,0,'A','admindfs'),");
            sql.Append("('frmArticulo','txtPOferta1','NoPrice',1,0,NULL,1,0,'A','admindfs');");
        }

        /// <summary>
        /// Replaces the menu tree for the Keyboard_Item_List profile, using the same
        /// DELETE-then-INSERT pattern and column order as the NoPrice menu. Unlike that list,
        /// several Configuracion children carry Visible 0, among them AccesoBD, Avisos Email,
        /// Borrado Ventas, Idioma, Licencias and Programaciones. Their rows exist but are flagged
        /// hidden. Every row here has Modificado 1 and Operacion 'A'.
        /// </summary>
        private static void CrearMenuUser(ref System.Text.StringBuilder sql) 
        {
            // Crear menu para el perfil Keyboard_Item_List
            sql.Append("DELETE FROM sys_seg_menu WHERE IdPerfilSeguridad = 'Keyboard_Item_List';");
            sql.Append("INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Icono, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario) VALUES ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','AccesoBD','Configuracion','mnuAccesoBD',NULL,20,0,'FrmReAccesoBD',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Articulo Alta rapida','Menu Articulos','dat_articulo_AltaRapida',NULL,20,1,'frmArticuloAltaRapida',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Articulos','Menu Articulos','dat_articulo_Titulo',NULL,10,1,'frmArticulo',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','ArticulosPorBalanza','Asoc articulos','ArticulosPorBalanza',NULL,20,1,'FrmArticulosPorBalanza',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Asoc Articulos','Asociaciones','mnuAsocArticulos',NULL,10,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Asoc Balanza Alfanumerica','Asoc Publicidad','mnuBalanzaAlfanumerica',NULL,10,1,'FrmAsocPublicidadAlfanumerica',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Asoc Configuracion Parametros','Asociaciones','mnuAsocConfiguracionParametros',NULL,30,1,'FrmAsocConfiguracionParametros',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Asoc Macros','Asociaciones','mnuAsocMacros',NULL,50,1,'FrmGrupoMacros',1,1,'A','admindfs'), ");
            // Publicity entries nest three deep. 'Asoc Publicidad' (Orden 40 under Asociaciones)
            // holds 'Grupos grafica' and 'Asoc Balanza Alfanumerica'. 'Grupos grafica' in turn
            // holds GraficaSerieL at Orden 1 and Grafica500Simple at Orden 2.
            sql.Append("('Keyboard_Item_List','Mantenimiento','Asoc Publicidad','Asociaciones','mnuPublicidad',NULL,40,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Asoc Vendedores','Asociaciones','mnuAsocVendedores',NULL,20,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Asociaciones',NULL,'mnuAsociaciones',NULL,150,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Avisos Email','Configuracion','mnuAvisosEmail',NULL,50,0,'FrmAvisosEmail',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Borrado Ventas','Configuracion','mnuBorradoVentas',NULL,70,0,'FrmBorradoVentas',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Configuracion',NULL,'mnuConfiguracion',NULL,10,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Configuracion LANLAREL','Configuracion','mnuConfiguracionLANLAREL',NULL,10,0,'FrmConfiguracionLANLAREL',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Grafica500Simple','Grupos grafica','Gama500',NULL,2,1,'FrmAsocPublicidadGraficaSimple',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','GraficaSerieL','Grupos grafica','SerieL',NULL,1,1,'FrmGruposPublicidadGrafica',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Grupos grafica','Asoc Publicidad','mnuBalanzaGrafica',NULL,20,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','GruposArticulo','Asoc articulos','mnuGruposArticulo',NULL,10,1,'FrmGrupoArticulos',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','GruposVendedor','Asoc Vendedores','mnuGruposVendedor',NULL,10,1,'FrmGrupoVendedores',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Idioma','Configuracion','mnuIdioma',NULL,30,0,'FrmIdioma',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Licencias','Configuracion','mnuLicencias',NULL,80,0,'FrmLicencias',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Listado articulos por balanza','Listados','mnuLArticulosPorBalanza',NULL,40,1,'FrmListadoArticulosPorBalanza',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Listado detalle tickets','Listados','mnuLDetalleTickets',NULL,10,1,'FrmListadoDetalleTickets',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Listado formas pago','Listados','mnuLFormasPago',NULL,30,1,'FrmListadoFormasPago',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Listado personalizado','Listados','mnuListadoPersonalizado',NULL,20,1,'FrmListadoPersonalizado',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Listado ventas por articulo','Listados','frmLBVentasArtlblTitulo',NULL,50,1,'FrmVentasPorArticulo',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Listado ventas por vendedor','Listados','frmLBVentasEmplblTitulo',NULL,60,1,'FrmVentasPorVendedor',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Listados',NULL,'mnuMListados',NULL,170,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Menu Articulos',NULL,'mnuMArticulo',NULL,50,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Menu Configuracion Parametros',NULL,'mnuConfiguracionParametros',NULL,70,1,'FrmConfiguracionParametros',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Password Usuario','Configuracion','mnuPassUsuario',NULL,30,1,'frmPasswordUsuario',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Programaciones','Configuracion','mnuProgramaciones',NULL,40,0,'FrmDetalleProgramacion',1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Separador',NULL,NULL,NULL,40,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Separador2',NULL,NULL,NULL,130,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','Separador3',NULL,NULL,NULL,160,1,NULL,1,1,'A','admindfs'), ");
            sql.Append("('Keyboard_Item_List','Mantenimiento','TablasTeclasVendedor','Asoc Vendedores','mnuTablasTeclasVendedor',NULL,20,1,'FrmTablaTeclasVendedor',1,1,'A','admindfs'), ");
            // In this list the rows are separated by a comma and a trailing space, and this last
            // one ends with a semicolon and a space. A row appended after it must take over that
            // terminator.
            sql.Append("('Keyboard_Item_List','Mantenimiento','Teclados tradicionales','Configuracion','mnuTecladosTradicionales',NULL,60,1,'FrmTecladosTradicionales',1,1,'A','admindfs'); ");
        }

        /// <summary>
        /// Builds a reduced menu for the CompatibleRGI profile with only the article, format, data,
        /// vendor and text/traceability branches. It has no configuration, import/export,
        /// association or listing entries. It is the only list here that includes the IVAs entry
        /// under 'Menu Datos'. The spaces after commas inside the tuples make no difference to
        /// MySQL.
        /// </summary>
        private static void CrearMenuCompatibleRGI(ref System.Text.StringBuilder sql)
        {
            // Crear menu para el perfil CompatibleRGI
            sql.Append("DELETE FROM sys_seg_menu WHERE IdPerfilSeguridad = 'CompatibleRGI';");
            sql.Append("INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Icono, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario) VALUES ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Articulo Alta rapida', 'Menu Articulos', 'dat_articulo_AltaRapida', NULL, 20, 1, 'frmArticuloAltaRapida', 1, 1, 'M', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Articulos', 'Menu Articulos', 'dat_articulo_Titulo', NULL, 10, 1, 'frmArticulo', 1, 1, 'A', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Cabeceras ticket', 'Formatos', 'mnuCabecerasTicket', NULL, 10, 1, 'FrmGrupoCabeceras', 1, 0, 'A', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Codigos Barras General', 'Menu Datos', 'mnuCodBarras', NULL, 40, 1, 'frmCodBarras', 1, 0, 'A', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Formatos', NULL, 'mnuFormatos', NULL, 90, 1, NULL, 1, 0, 'A', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'IVAs', 'Menu Datos', 'mnuIVA', NULL, 10, 1, 'frmIVA', 1, 0, 'A', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Menu Articulos', NULL, 'mnuMArticulo', NULL, 50, 1, '', 1, 1, 'M', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Menu Datos', NULL, 'mnuDatos', NULL, 100, 1, '', 1, 0, 'A', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Menu Textos', NULL, 'mnuTextos', NULL, 80, 1, '', 1, 0, 'M', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Menu Vendedores', NULL, 'mnuVendedor', NULL, 60, 1, 'frmVendedor', 1, 0, 'M', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Nutricionales', 'Menu Textos', 'dat_articulo_Nutricionales', NULL, 60, 1, 'FrmPreguntasNutricionales', 1, 0, 'A', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Productos', 'Trazabilidad', 'mnuElemAsociado', NULL, 30, 1, 'frmElemAsociado', 1, 0, 'M', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Tabla Textos (Clases)', 'Trazabilidad', 'mnuClase', NULL, 20, 1, 'frmClase', 1, 0, 'M', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Textos Animal (Respuestas)', 'Trazabilidad', 'mnuDatosAdicionales', NULL, 10, 1, 'frmDatosAdicionales', 1, 0, 'M', 'admindfs'), ");
            sql.Append("('CompatibleRGI', 'Mantenimiento', 'Trazabilidad', 'Menu Textos', 'mnuMTrazabilidad', NULL, 30, 1, '', 1, 0, 'A', 'admindfs');");
        }

        /// <summary>
        /// Appends a CREATE TRIGGER statement only when the trigger's .TRN file is not found on
        /// disk; otherwise the builder is left unchanged. The builder is not passed by ref, which
        /// is enough because appending changes the caller's own instance. The whole BEGIN...END
        /// body, inner semicolons included, belongs to this one CREATE TRIGGER statement.
        /// </summary>
        private static void CrearTriggerChangePrice(StringBuilder sql)
        {
            // Comprueba si ya existe el fichero del trigger ChangePrice y si no, lo crea
            if (!ExisteFicheroTriggerChangePrice())
            {
                // Definición del Trigger
                sql.Append("CREATE DEFINER = 'root'@'localhost' TRIGGER `ChangePrice` BEFORE UPDATE ON `dat_articulo` ");
                // Because the trigger fires BEFORE UPDATE for each row, the body can assign NEW
                // columns. The extra values are then stored by the same UPDATE without a second
                // statement.
                sql.Append("FOR EACH ROW ");
                sql.Append("BEGIN ");
                // The comparison yields NULL when either price is NULL, so such updates skip the
                // block. An update that leaves the price the same, for example 10.50 to 10.50,
                // also leaves PrecioAnterior, FechaModificacionPrecio and
                // UsuarioModificacionPrecio as they were.
                sql.Append("IF (OLD.PrecioConIVA <> NEW.PrecioConIVA) THEN ");
                // Guardar el precio anterior
                sql.Append("SET NEW.PrecioAnterior = OLD.PrecioConIVA; ");
                // Guardar la fecha del cambio de precio
                sql.Append("SET NEW.FechaModificacionPrecio = CURRENT_TIMESTAMP(); ");
                // Guardar el usuario del cambio de precio
                sql.Append("SET NEW.UsuarioModificacionPrecio = NEW.Usuario; ");
                sql.Append("END IF; ");
                sql.Append("END; ");
            }
        }

        /// <summary>
        /// Appends DROP TRIGGER only when information_schema reports the trigger in the
        /// connection's current database. Otherwise nothing is added, so the batch does not try to
        /// drop a trigger the check did not find. Creation and removal use different existence
        /// tests: this one asks the server, while the create path looks for a file.
        /// </summary>
        private static void BorrarTriggerChangePrice(StringBuilder sql)
        {
            // Borrar Trigger
            if (ExisteTriggerChangePrice())
            {
                sql.Append("DROP TRIGGER ChangePrice;");
            }
        }

        // Comprueba si existe el trigger ChangePrice
        private static bool ExisteTriggerChangePrice()
        {
            bool ret = false;
            // This name must match the trigger name written out literally in the CREATE and DROP
            // statements, which do not use this variable.
            string namTrigger = "ChangePrice";
            // A null Database is replaced by an empty string, and the name is escaped with
            // MySqlHelper.EscapeString before it is placed inside the quoted literal.
            string sql = "SELECT COUNT(*) FROM information_schema.TRIGGERS WHERE TRIGGER_SCHEMA='"+MySqlHelper.EscapeString(AccesoDatosGenerico.Connection.Database ?? string.Empty)+"' AND TRIGGER_NAME='"+namTrigger+"'";
            int tot = 0;
            // The scalar result is converted to text and parsed, and a failed parse leaves tot at
            // 0, so the method reports false. For example, a result of 1 becomes "1", tot becomes
            // 1, and the method returns true.
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(sql)), out tot);
            if (tot > 0)
            {
                ret = true;
            }
            return ret;
        }

        // Comprueba si existe el fichero del trigger ChangePrice
        private static bool ExisteFicheroTriggerChangePrice()
        {
            bool ret = false;
            string pathMySQL = ObtenerRutaMySQL();
            
            // The file probed is the trigger name with a .TRN extension, inside the folder named
            // after the current database.
            string namTrigger = "ChangePrice";
            // The install path is joined directly to "data\", so it must end with a separator. For
            // a Location of C:\MySQL\ and a database named shop, the probe is
            // C:\MySQL\data\shop\ChangePrice.TRN. When no registry key is found the path is empty,
            // and the probe becomes relative to the process's current directory.
            if (System.IO.File.Exists(pathMySQL + "data\\" + AccesoDatosGenerico.Connection.Database + "\\" + namTrigger + ".TRN"))
            {
                ret = true;
            }
            return ret;
        }

        // Obtener la ruta donde está instalado MySQL
        private static string ObtenerRutaMySQL()
        {
            // Stays empty when neither registry key exists, and callers receive it as is.
            string ret = string.Empty;
            
            // The first lookup reads the registry view native to the process. The WOW6432Node
            // fallback reaches the 32-bit view from a 64-bit process, where a 32-bit server
            // install records its location.
            RegistryKey preguntaVersion = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MySQL AB\MySQL Server 5.0\");
            if (preguntaVersion != null)
            {
                ret = preguntaVersion.GetValue("Location").ToString();
            }
            else
            {
                preguntaVersion = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432node\MySQL AB\MySQL Server 5.0\");
                if (preguntaVersion != null)
                {
                    ret = preguntaVersion.GetValue("Location").ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Cambios necesarios para actualizar la base de datos a la version 101
        /// </summary>
        public static void UpgradeTo101(string pathbackup)
        {
            // The auxiliary database receives the backup. It is dropped at the end only if every
            // earlier step completes.
            string bdUpgrade = "bd_upgrade";
            // The live database is overwritten by the second restore below.
            string bdActual = "sys_datos_lanlarel";

            // The order matters. The backup must be loaded into the auxiliary database first,
            // because the next restore replaces the live database. TransferData gets the auxiliary
            // name first and the live name second, and it runs before the auxiliary copy is
            // deleted. An exception at any step skips the later ones, so a failed run can leave
            // the auxiliary database in place.
            try
            {
                // restauramos la base de datos auxiliar desde la copia indicada
                OperationsDB.RestoreDB(bdUpgrade, pathbackup);

                // restauramos la base de datos actual con el fichero de la version 101
                OperationsDB.RestoreDB(bdActual, GetPathFileDatabase());

                // pasar los datos entre la bd auxiliar y la actual
                TransferData(bdUpgrade, bdActual);

                // eliminar la base de datos auxiliar
                OperationsDB.DeleteDB(bdUpgrade);
            }
            catch (Exception e)
            {
                // The exception is passed on to the caller, and no cleanup of either database
                // happens here.
                throw e;
            }
        }

        /// <summary>
        /// Builds the full path of the version 101 script from the Location value of the
        /// application's own key under HKLM\SOFTWARE. If the key is missing, path stays empty.
        /// Convert.ToString turns a missing value into an empty string. An empty Location is
        /// returned as empty, without the script suffix.
        /// </summary>
        private static string GetPathFileDatabase()
        {
            try
            {
                string path = string.Empty;
                RegistryKey preguntaVersion = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LANLAREL\");
                if (preguntaVersion != null)
                {
                    path = Convert.ToString(preguntaVersion.GetValue("Location"));
                }

                if (!string.IsNullOrEmpty(path))
                {
                    // Location must end with a separator. C:\App\ gives C:\App\DBSQL\ followed by
                    // the script name, while C:\App would give C:\AppDBSQL\ followed by the name.
                    path += @"DBSQL\SYS_DATOS_LANLAREL_V101.SQL";
                }
                return path;
            }
            catch (Exception e)
            {
                // Registry errors, such as an access-denied exception from OpenSubKey, reach
                // UpgradeTo101, whose own catch passes them on to its caller.
                throw e;
            }
        }
        #endregion
    }
}
