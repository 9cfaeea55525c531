/*
 * Escritura de artículos de un fichero importado, al modo de InsertarVendedores: da de baja las
 * líneas a eliminar, hace el insert ... on duplicate key update de las líneas a insertar (lo monta
 * ActualizarArticuloBalanza con la cabecera y la cola de aquí) y deja los artículos modificados en
 * dat_articulo_t_b de cada balanza (y sus ofertas en dat_articulo_segmentos_t_b) para enviarlos.
 * Aquí están también los campos de DataManager que sus piezas usan y ninguna declara, y la carga
 * de una balanza de comunicaciones desde una fila con su empresa, tienda e id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CommonClasses;
using GeneralIntegration;
using ComunicacionesL = ComunicacionesBalPC.ComunicacionesL;

namespace RGI
{
    public static partial class DataManager
    {
        /// <summary>Errores y avisos de la última escritura, que MostrarLineasError enseña.</summary>
        internal static List<FileError> lstError = new List<FileError>();
        internal static List<FileWarning> lstWarning = new List<FileWarning>();
        /// <summary>Balanzas CS1000 y secciones de cada una, para repartir los artículos.</summary>
        private static BalanzasAComunicar balanzas;

        public static List<ComunicacionesL.Balanza> ListaBalanzasEnviarModificaciones
        {
            get { return listaBalanzasEnviarModificaciones; }
            set { listaBalanzasEnviarModificaciones = value; }
        }

        public static List<ComunicacionesL.Balanza> ListaBalanzasRecibirVentas
        {
            get { return listaBalanzasRecibirVentas; }
        }

        public static bool ImportacionArticulosCorrecta
        {
            get { return importacionArticulosCorrecta; }
            set { importacionArticulosCorrecta = value; }
        }

        /// <summary>
        /// Balanza de comunicaciones de la fila (IdEmpresa, IdTienda, IdBalanza), completada con
        /// sus datos de dat_balanza.
        /// </summary>
        public static ComunicacionesL.Balanza CargarBalanza(DataRow fila)
        {
            ComunicacionesL.Balanza balanza = new ComunicacionesL.Balanza(Convert.ToInt32(fila["IdEmpresa"]), Convert.ToInt32(fila["IdTienda"]), Convert.ToInt32(fila["IdBalanza"]));
            FuncionesCom.LogApp log = new FuncionesCom.LogApp("Logs", "RGI_Balanzas");
            try { return ComunicacionesL.FuncionesComunes.ObtenerDatosBalanza(balanza, AccesoDatosGenerico.Connection, log); }
            finally { log.CerrarLog(); }   // the next scale's log opens the same file
        }

        /// <summary>
        /// Escribe los artículos del fichero en la transacción. esFichero marca los ficheros que
        /// no traen grupos, ingredientes ni ofertas por artículo.
        /// </summary>
        internal static void InsertarArticulos(IDbConnection conexion, IDbTransaction transaccion, GeneralConfig fichero, FrmMain form, FileConfig.TypeDataFile tipoFichero, string sqlListaBalanzasFichero, bool esFichero)
        {
            try
            {
                esFicheroArtbalia = esFichero;
                if (Globales.CS_1000)
                {
                    ActualizarArticuloCS1000(conexion, transaccion, fichero, form, tipoFichero);
                    return;
                }
                if (dtColumnas == null || !dtColumnas.Columns.Contains("COLUMN_NAME"))
                {
                    CargarColumnas(conexion);
                }
                IniciarListasAsociaciones(conexion);

                bool hayOfertasArticulo = false;
                bool hayArticulosPack = false;
                if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    EliminarArticulosBalanza(conexion, transaccion, fichero.lstDelete, form);
                }
                if (form.ContieneLineasInsertar)
                {
                    ActualizarArticuloBalanza(conexion, transaccion, fichero.lstDeleteForInsert, form, fichero, ref hayOfertasArticulo, ref hayArticulosPack);
                }
                CargarAsociacionesArticulo(conexion, transaccion, sqlListaBalanzasFichero, fichero);
                if (hayOfertasArticulo)
                {
                    CargarAsociacionesOfertasArticulo(conexion, transaccion, sqlListaBalanzasFichero);
                }
            }
            catch (Exception ex)
            {
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Un campo del fichero que no es columna de dat_articulo (ofertas, IVA, códigos de
        /// ingredientes...): ActualizarArticuloBalanza lo trata aparte.
        /// </summary>
        private static Boolean EsCampoVirtualArticulo(string nombreCampo)
        {
            return dtColumnas != null && dtColumnas.Select("COLUMN_NAME='" + nombreCampo.Replace("'", "''") + "'").Length == 0;
        }

        /// <summary>
        /// Textos que el fichero trae unidos en un campo (Texto1_Texto2, ..., Texto9_Texto10).
        /// </summary>
        private static bool esCampoTextoUnido(string nombreCampo)
        {
            return nombreCampo == "Texto1_Texto2" || nombreCampo == "Texto3_Texto4" || nombreCampo == "Texto5_Texto6"
                || nombreCampo == "Texto7_Texto8" || nombreCampo == "Texto9_Texto10";
        }

        /// <summary>
        /// Columnas que ActualizarArticuloBalanza escribe en cada fila para este diseño, en su
        /// orden: los campos del fichero que se insertan (el % de IVA como IdIVA), ModificaPV e
        /// IdSeccion si el fichero no los trae, y las marcas de modificado y auditoría.
        /// </summary>
        private static List<string> ColumnasArticulo(FileConfig fc)
        {
            List<string> columnas = new List<string>();
            bool hayModificaPV = false, hayIdSeccion = false;
            foreach (FileConfig.Field campo in fc.listFields)
            {
                if (campo.type == FileConfig.TipoDato.campoOperacion.ToString() || campo.name == "Operacion" || campo.name == "IdGrupoArticulo")
                    continue;
                if (!EsCampoVirtualArticulo(campo.name))
                {
                    if (campo.notInsert == null)
                    {
                        columnas.Add(campo.name);
                        hayModificaPV |= campo.name == "ModificaPV";
                        hayIdSeccion |= campo.name == "IdSeccion";
                    }
                }
                else if (!esFicheroArtbalia && campo.name == "PorcentajeIVA")
                {
                    columnas.Add("IdIVA");
                }
            }
            if (!hayModificaPV) columnas.Add("ModificaPV");
            if (!hayIdSeccion) columnas.Add("IdSeccion");
            columnas.AddRange(new string[] { "ModificadoTextos", "ModificadoTextoG", "ModificadoNutricionales", "Modificado", "IdEmpresa" });
            return columnas;
        }

        private static void InsertarCabeceraArticulo(StringBuilder sbArticulos, FileConfig fc)
        {
            cabeceraArticulo = "insert into dat_articulo (" + string.Join(", ", ColumnasArticulo(fc).ToArray()) + ", Operacion, Usuario, TimeStamp) values ";
            sbArticulos.Append(cabeceraArticulo);
        }

        /// <summary>
        /// Cierra el insert: quita la coma de la última fila y actualiza las columnas del fichero.
        /// Con grupos de precio o de tecla directa, el precio o la tecla del artículo van por grupo
        /// (dat_articulo_grupos) y no se pisan aquí.
        /// </summary>
        private static void InsertarOnDuplicateArticulo(StringBuilder sbArticulos, FileConfig fc, String operacion, bool insertarGruposPorPrecio, bool insertarGruposPorTecla)
        {
            sbArticulos.Remove(sbArticulos.Length - 2, 2);
            StringBuilder sb = new StringBuilder(" ON DUPLICATE KEY UPDATE Modificado = 1, Operacion = " + operacion + ", Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP()");
            foreach (string columna in ColumnasArticulo(fc))
            {
                if (columna == "IdEmpresa" || columna == "Modificado" || columna == "IdArticulo"
                    || (insertarGruposPorPrecio && columna == "PrecioConIVA") || (insertarGruposPorTecla && columna == "TeclaDirecta"))
                    continue;
                sb.Append(", " + columna + " = VALUES(" + columna + ")");
            }
            onDuplicateArticulo = sb.ToString() + ";";
            sbArticulos.Append(onDuplicateArticulo);
        }

        private static void InsertarCabeceraEliminarArticulo(StringBuilder sbArticulos)
        {
            sbArticulos.Append("update dat_articulo set Modificado = 1, Operacion = 'B', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }
    }
}
