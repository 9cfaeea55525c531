/*
 * Imports seller (vendedor) records from parsed data-file lines into the database inside a
 * transaction supplied by the caller, and builds an in-memory list of scales and their sections
 * from the database. InsertarVendedores drives the import in three steps. First, delete lines are
 * soft-deleted by setting Operacion to 'B'. Next, insert lines are written through batched INSERT
 * ... ON DUPLICATE KEY UPDATE statements. Last, every row flagged Modificado = 1 is copied into
 * the per-scale table dat_vendedor_t_b. All SQL is built by string concatenation, with field
 * values appended exactly as they are held. BalanzasAComunicar reads active scales from
 * dat_balanza into BalanzaCS1000 objects, which carry each scale's connection details and section
 * ids.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using ComunicacionesBalPC;
using GeneralIntegration;
using CommonClasses;
using ComunicacionesL = ComunicacionesBalPC.ComunicacionesL;

namespace RGI
{
    /// <summary>
    /// Clase encargada de la gestión de la base de datos
    /// </summary>
    public static partial class DataManager
    {
        #region Variables estáticas

        private static bool importacionConGrupo = false;

        /// <summary>
        /// Shared by the seller methods below: each of them clears it, under a lock on the list
        /// itself, when an operation fails and before the exception is rethrown.
        /// </summary>
        private static List<ComunicacionesL.Balanza> listaBalanzasEnviarModificaciones = new List<ComunicacionesL.Balanza>();

        #region Artículos

        private static bool importacionArticulosCorrecta = false;
        private static bool esFicheroArtbalia = false;
        private static bool eliminarArticuloGeneral = true;

        public static List<int> lstArticulos = new List<int>();
        public static List<int> lstSecciones = new List<int>();
        public static List<int> lstVendedores = new List<int>();
        private static List<int> lstFamilias = new List<int>();
        private static List<FileConfig.Oferta> lstOfertas = new List<FileConfig.Oferta>();
        private static List<FileConfig.AutoImagen> lstAutoImagenes = new List<FileConfig.AutoImagen>();
        private static Hashtable seccionesarticulos = new Hashtable();
        private static Hashtable eanscannerArticulos = new Hashtable();
        private static List<int> lstArticulosQuitarVip = new List<int>();
        public static String cabeceraArticulo = string.Empty;
        public static String onDuplicateArticulo = string.Empty;
        private static DataTable dtColumnas = null;
        public static DataTable dtArticulos = null;
        private static bool versionVariasSecciones = false;

        #endregion

        #region Recepción de ventas

        private static List<ComunicacionesL.Balanza> listaBalanzasRecibirVentas = new List<ComunicacionesL.Balanza>();
        private static bool recepcionVentasCorrecta = false;

        #endregion

        #endregion

        #region Vendedores

        /// <summary>
        /// The steps run in a fixed order: soft deletes, then upserts, then the association
        /// refresh. CargarAsociacionesVendedores runs even when the file has neither deletes nor
        /// inserts. It picks up the Modificado = 1 rows that both earlier steps leave behind, so a
        /// soft-deleted seller reaches dat_vendedor_t_b with Operacion 'B'.
        /// </summary>
        internal static void InsertarVendedores(IDbConnection iDbConnection, IDbTransaction oTransaccion, GeneralConfig fichero, FrmMain form, FileConfig.TypeDataFile tipoFichero, string sqlListaBalanzasFichero)
        {
            try
            {
                if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    // Soft deletes run before the upserts, so a seller that is both deleted and
                    // reinserted by the same file ends with the upsert's Operacion.
                    EliminarVendedores(iDbConnection, oTransaccion, fichero.lstDelete, form);
                }
                if (form.ContieneLineasInsertar)
                {
                    lstError = new List<FileError>();
                    lstWarning = new List<FileWarning>();
                    ActualizarVendedores(iDbConnection, oTransaccion, fichero.lstDeleteForInsert, form);
                }
                CargarAsociacionesVendedores(iDbConnection, oTransaccion, sqlListaBalanzasFichero);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para insertar o actualizar en la base de datos las líneas del fichero
        /// </summary>
        /// <param name="conexion">Conexión a realizar con la base de datos</param>
        /// <param name="transaccion">Transacción sobre la que se realizan las operaciones</param>
        /// <param name="lstFilasDeleteForInsert">Líneas del fichero</param>
        /// <param name="form">Formulario en el que mostrar el cargador</param>
        public static void ActualizarVendedores(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilasDeleteForInsert, FrmMain form)
        {
            // Progress counter. The UI thread pumps messages on every row and sleeps 1 ms on every
            // FrecuenciaSleep-th row. It is reset to 0 at the start of each group.
            int valor = 0;

            try
            {
                // Sums the affected-row counts of every command executed. The total is compared
                // against the number of import rows at the end.
                int fila = 0;

                lstError = new List<FileError>();
                lstWarning = new List<FileWarning>();

                if (form.ContieneLineasInsertar)
                {
                    // One builder collects the deletes first and then each group's statements. It
                    // is only cleared after a group has been executed, so the DELETE statements
                    // travel in the same command as the first group's inserts.
                    StringBuilder sb = new StringBuilder();
                    // Deletes
                    for (int i = 0; i < lstFilasDeleteForInsert.Count; i++)
                    {
                        FileConfig configAux = lstFilasDeleteForInsert[i];

                        object idvendedor = String.Empty;

                        foreach (FileConfig.Field field in configAux.listFields)
                        {
                            if ("IdVendedor".Equals(field.name))
                            {
                                idvendedor = field.value;
                                break;
                            }
                        }
                        // The seller row and its per-scale rows are both removed before
                        // reinsertion. The upsert below then inserts fresh rows for these ids, and
                        // CargarAsociacionesVendedores rebuilds the per-scale rows.
                        sb.Append("Delete FROM dat_vendedor WHERE IdEmpresa = 1 AND IdVendedor = " + idvendedor + ";");
                        sb.Append("Delete FROM dat_vendedor_t_b WHERE IdEmpresa = 1 AND IdVendedor = " + idvendedor + ";");
                        form.RegArticulo = Convert.ToString(idvendedor);
                        Application.DoEvents();
                        // FrecuenciaSleep must be non-zero, or the integer modulo throws
                        // DivideByZeroException.
                        if (valor % FrmMain.FrecuenciaSleep == 0) { Thread.Sleep(1); }
                        valor++;
                    }
                    // A row's own Operacion field overrides both defaults. Operacion2 is only used
                    // in the ON DUPLICATE clause, and only when no Operacion field exists.
                    string Operacion = "'A'";
                    string Operacion2 = "'M'";
                    DataView dv = new DataView(form.dtInsertImport);
                    // Rows are grouped by their distinct CamposNoInsertar value because the INSERT
                    // header and the update list are built from the first row of each group. Every
                    // row in a group must therefore carry the same insertable columns.
                    DataTable dcol = dv.ToTable(true, "CamposNoInsertar");
                    for (int i = 0; i < dcol.Rows.Count; i++)
                    {
                        DataRow[] drCol = form.dtInsertImport.Select("CamposNoInsertar = '" + dcol.Rows[i]["CamposNoInsertar"] + "'");
                        if (drCol.Length > 0)
                        {
                            InsertarCabeceraVendedores(sb, (FileConfig)drCol[0]["LstInsert"]);

                            valor = 0;
                            // cont counts rows in the current batch, starting at 1. After the
                            // 500th row the batch is closed and a new header is opened only if
                            // more rows follow. cont is then set to 0 so the increment below makes
                            // it 1 again. For 1200 rows, batches close at rows 500 and 1000 inside
                            // the loop, and the last 200 are closed after it. For 1000 rows, both
                            // closes happen inside the loop and 1000 % 500 = 0 skips the extra
                            // close.
                            int cont = 1;

                            for (int j = 0; j < drCol.Length; j++)
                            {
                                DataTable dtBorrar = new DataTable();
                                dtBorrar.Columns.Add("IdVendedor", typeof(int));
                                FileConfig fc = (FileConfig)drCol[j]["LstInsert"];
                                // Each tuple lists field values in header order, with the same
                                // fields skipped (MemoryStream fields, Operacion and notInsert
                                // fields). It then adds the five fixed columns: IdEmpresa,
                                // Modificado, Operacion, Usuario and TimeStamp.
                                sb.Append("(");

                                object idvendedor = String.Empty;
                                String nombre = String.Empty;
                                Operacion = "'A'";
                                Operacion2 = "'M'";
                                foreach (FileConfig.Field field in fc.listFields)
                                {
                                    if (field.type != FileConfig.TipoDato.MemoryStream.ToString())
                                    {
                                        if (field.name != "Operacion")
                                        {
                                            if (field.notInsert == null)
                                            {
                                                // Values go into the SQL text exactly as held, so
                                                // any quoting a string value needs must already be
                                                // inside field.value.
                                                sb.Append(field.value + ",");
                                                if ("IdVendedor".Equals(field.name))
                                                {
                                                    idvendedor = field.value;
                                                }
                                                if ("Nombre".Equals(field.name))
                                                {
                                                    nombre = Convert.ToString(field.value);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The Operacion field is never written as its own
                                            // column; its value feeds the fixed Operacion column
                                            // instead.
                                            Operacion = Convert.ToString(field.value);
                                            Operacion2 = Convert.ToString(field.value);
                                        }
                                    }
                                }
                                // The trailing ', ' after each tuple is removed by
                                // InsertarOnDuplicateVendedores when the batch is closed.
                                sb.Append("1, 1, " + Operacion + ", 'rgi', CURRENT_TIMESTAMP()), ");
                                if (cont == 500)
                                {
                                    // Operacion2 is reset to 'M' for every row and only changes
                                    // when the row has an Operacion field. In that case
                                    // InsertarOnDuplicateVendedores ignores it and uses
                                    // VALUES(Operacion), so the literal it actually applies is
                                    // 'M'.
                                    InsertarOnDuplicateVendedores(sb, (FileConfig)drCol[0]["LstInsert"], Operacion2);
                                    if (j < drCol.Length - 1)
                                    {
                                        InsertarCabeceraVendedores(sb, (FileConfig)drCol[0]["LstInsert"]);
                                    }
                                    cont = 0;
                                }
                                form.RegArticulo = idvendedor + " - " + nombre;
                                Application.DoEvents();
                                if (valor % FrmMain.FrecuenciaSleep == 0) { Thread.Sleep(1); }
                                // Closing the main window aborts the import by throwing, which
                                // routes through the catch below and clears the shared scale list.
                                if (FrmMain.CerrarAplicacion) { throw new Exception(LogApl.userClosed); }
                                valor++;
                                cont++;
                            }

                            if (drCol.Length % 500 != 0)
                            {
                                InsertarOnDuplicateVendedores(sb, (FileConfig)drCol[0]["LstInsert"], Operacion2);
                            }

                            // The whole builder, which may hold several statements separated by
                            // ';', is sent as one command. The provider therefore has to accept
                            // several statements in a single command.
                            IDbCommand comando = AccesoDatosGenerico.CreateCommand(conexion, sb.ToString());
                            comando.Transaction = transaccion;
                            int filasAfectadas = comando.ExecuteNonQuery();

                            // With MySQL, an upsert that updates an existing row counts as 2
                            // affected rows, and the DELETE statements add their own counts, so
                            // fila can exceed the number of input rows.
                            fila = fila + filasAfectadas;
                            sb.Length = 0;
                        }
                    }
                    int filasAfectadasTotal = form.dtInsertImport.Rows.Count;
                    // Success is judged only by fila reaching at least the number of import rows.
                    // The '*' in the report text is replaced by that row count, not by fila.
                    if (fila >= filasAfectadasTotal)
                    {
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsInserted").Replace("*", filasAfectadasTotal.ToString()));
                    }
                    else
                    {
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
                    }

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
        /// Writes the column list for dat_vendedor followed by the five fixed columns, leaving the
        /// builder ready for value tuples. Its filters must stay in step with the tuple loop in
        /// ActualizarVendedores and with InsertarOnDuplicateVendedores, or the column and value
        /// counts drift apart.
        /// </summary>
        private static void InsertarCabeceraVendedores(StringBuilder sbVendedores, FileConfig fc)
        {
            sbVendedores.Append("insert into dat_vendedor (");
            foreach (FileConfig.Field field in fc.listFields)
            {
                if (field.name != "Operacion")
                {
                    if (field.type != FileConfig.TipoDato.MemoryStream.ToString() && !EsCampoVirtualVendedores(field.name) && field.notInsert == null)
                    {
                        sbVendedores.Append(field.name + ",");
                    }
                }
            }
            sbVendedores.Append("IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) values ");
        }

        /// <summary>
        /// Always returns false. Any name it did return true for would be left out of the header
        /// and the update list, but not out of the value tuples in ActualizarVendedores.
        /// </summary>
        private static Boolean EsCampoVirtualVendedores(string nombreCampo)
        {
            bool esCampoVirtual = false;

            return esCampoVirtual;
        }

        /// <summary>
        /// Closes an open batch. It trims the ', ' after the last tuple and appends the fixed
        /// update columns, then one 'name = VALUES(name)' per insertable field. It trims the final
        /// ', ' and ends with ';'. For fields IdVendedor and Nombre, the clause ends '... TimeStamp
        /// = CURRENT_TIMESTAMP(), IdVendedor = VALUES(IdVendedor), Nombre = VALUES(Nombre);'.
        /// </summary>
        private static void InsertarOnDuplicateVendedores(StringBuilder sbVendedores, FileConfig fc, String Operacion)
        {
            String operacionUpdate = Operacion;
            foreach (FileConfig.Field field in fc.listFields)
            {
                // If any field is named Operacion, the update takes the inserted value. Otherwise
                // the Operacion argument is pasted verbatim, so it must already be a quoted
                // literal.
                if (field.name == "Operacion") { operacionUpdate = "VALUES(Operacion)"; }
            }
            sbVendedores.Remove(sbVendedores.Length - 2, 2);
            sbVendedores.Append(" ON DUPLICATE KEY UPDATE IdEmpresa = 1, Modificado = 1, Operacion = " + operacionUpdate + ", Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP(), ");
            foreach (FileConfig.Field field in fc.listFields)
            {
                if (field.name != "Operacion")
                {
                    if (field.type != FileConfig.TipoDato.MemoryStream.ToString() && !EsCampoVirtualVendedores(field.name) && field.notInsert == null)
                    {
                        sbVendedores.Append(field.name + " = VALUES(" + field.name + "), ");
                    }
                }
            }
            sbVendedores.Remove(sbVendedores.Length - 2, 2);
            sbVendedores.Append(";");
        }
        /// <summary>
        /// Método para eliminar definitivamente los vendedores marcados como eliminados (Operacion = 'B')
        /// </summary>
        /// <param name="conexion">Conexión a realizar con la base de datos</param>
        /// <param name="transaccion">Transacción sobre la que se realizan las operaciones</param>
        /// <param name="lstFilas">Líneas del fichero</param>
        public static void EliminarTotalmenteVendedores(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilas, FrmMain form)
        {
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbVendedores = new StringBuilder();
                    sbVendedores.Append("DELETE FROM dat_vendedor WHERE Operacion = 'B'");
                    Application.DoEvents();
                    // Unlike the loops, this pumps messages and sleeps once, unconditionally,
                    // before the single statement.
                    Thread.Sleep(1);
                    if (FrmMain.CerrarAplicacion) { throw new Exception(LogApl.userClosed); }

                    IDbCommand comando = AccesoDatosGenerico.CreateCommand(conexion, sbVendedores.ToString());
                    comando.Transaction = transaccion;
                    comando.ExecuteNonQuery();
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
        /// Método para eliminar las líneas del fichero que están eliminadas (actualiza el campo Operacion a 'B')
        /// </summary>
        /// <param name="conexion">Conexión a realizar con la base de datos</param>
        /// <param name="transaccion">Transacción sobre la que se realizan las operaciones</param>
        /// <param name="lstFilas">Líneas del fichero</param>
        /// <param name="form">Formulario en el que mostrar el cargador</param>
        public static void EliminarVendedores(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilas, FrmMain form)
        {
            int valor = 0;

            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbVendedores = new StringBuilder();
                    InsertarCabeceraEliminarVendedores(sbVendedores);

                    foreach (FileConfig fc in lstFilas)
                    {
                        object idVendedor = String.Empty;
                        string nombre = String.Empty;

                        foreach (FileConfig.Field field in fc.listFields)
                        {
                            if ("IdVendedor".Equals(field.name)) { idVendedor = field.value; }
                            if ("Nombre".Equals(field.name)) { nombre = Convert.ToString(field.value); }
                            // The field scan stops once both an id and a non-empty name are found.
                            // A seller without a name scans every field.
                            if (!String.IsNullOrEmpty(Convert.ToString(idVendedor)) && !String.IsNullOrEmpty(nombre)) { break; }
                        }

                        sbVendedores.Append("(IdVendedor = " + idVendedor + " and IdEmpresa = 1) or ");

                        // Progress text is the id, plus ' - name' when a name exists.
                        string accesoTecladoCompleto = Convert.ToString(idVendedor);

                        if (!String.IsNullOrEmpty(nombre))
                        {
                            accesoTecladoCompleto = accesoTecladoCompleto + " - " + nombre;
                        }

                        form.RegArticulo = accesoTecladoCompleto;
                        Application.DoEvents();
                        if (valor % FrmMain.FrecuenciaSleep == 0) { Thread.Sleep(1); }
                        if (FrmMain.CerrarAplicacion) { throw new Exception(LogApl.userClosed); }
                        valor++;
                    }

                    // Cuts the final 'or ' (three characters), leaving ') ' at the end. The list
                    // is non-empty here, so at least one condition remains.
                    sbVendedores = sbVendedores.Remove(sbVendedores.Length - 3, 3);
                    IDbCommand comando = AccesoDatosGenerico.CreateCommand(conexion, sbVendedores.ToString());
                    comando.Transaction = transaccion;
                    int filasAfectadas = comando.ExecuteNonQuery();

                    // The count comes from the UPDATE's affected rows, not from lstFilas.Count.
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsDeleted").Replace("*", filasAfectadas.ToString()));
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
        /// Only the start of the UPDATE; EliminarVendedores appends the WHERE conditions.
        /// </summary>
        private static void InsertarCabeceraEliminarVendedores(StringBuilder sbOfertaTemporal)
        {
            sbOfertaTemporal.Append("update dat_vendedor set Modificado = 1, Operacion = 'B', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        /// <summary>
        /// Método para insertar/eliminar en la tabla dat_vendedor_t_b según los registros introducidos en dat_vendedor
        /// </summary>
        /// <param name="conexion">Conexión a realizar con la base de datos</param>
        /// <param name="transaccion">Transacción sobre la que se realizan las operaciones</param>
        public static void CargarAsociacionesVendedores(IDbConnection conexion, IDbTransaction transaccion, string sqlListaBalanzasFichero)
        {
            string cadenaSQL = "INSERT INTO dat_vendedor_t_b " +
                "SELECT D.IdVendedor, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, D.Operacion, 'rgi', CURRENT_TIMESTAMP() " +
                "FROM dat_vendedor D " +
                "inner join dat_balanza A " +
                "ON D.IdEmpresa = A.IdEmpresa " +
                   "WHERE D.Modificado = 1 " +
                   "AND A.Operacion<>'B'";

            // Without the DFS_MTT licence, the pairs are limited to the single store in
            // Globales.idTiendaMono.
            if (!(FuncionesComunes.EstadoLicencia("DFS_MTT", false)))
            {
                cadenaSQL = cadenaSQL + " and A.IdTienda= " + Globales.idTiendaMono;
            }

            // The fragment is appended raw after the WHERE conditions and before ON DUPLICATE. The
            // preceding text ends without a space, so the fragment must supply its own leading
            // space and connector.
            if (!String.IsNullOrEmpty(sqlListaBalanzasFichero))
            {
                cadenaSQL = cadenaSQL + sqlListaBalanzasFichero;
            }

            cadenaSQL = cadenaSQL +
                " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";
            IDbCommand comando = AccesoDatosGenerico.CreateCommand(conexion, cadenaSQL.ToString());
            comando.Transaction = transaccion;
            comando.ExecuteNonQuery();
        }
        #endregion
    }

    /// <summary>
    /// After construction, listaBalanzas holds the scales read from the connection. For the ZALRENO
    /// configuration, listaSecciones also maps each section id to a boolean.
    /// </summary>
    public class BalanzasAComunicar
    {
        private IDbConnection conexion;
        public List<BalanzaCS1000> listaBalanzas = new List<BalanzaCS1000>();
        public Hashtable listaSecciones = new Hashtable();

        /// <summary>
        /// Works in two modes. For the ZALRENO client with a positive RUTA_FICHERO_ZALRENO, scales
        /// enter listaBalanzas only through their sections, so a scale with no live sections is
        /// left out. In every other case, each active scale row is copied in with an empty section
        /// list.
        /// </summary>
        public BalanzasAComunicar(IDbConnection conexion_)
        {
            try
            {
                conexion = conexion_;
                DataTable dtBalanzas = AccesoDatosGenerico.EjecutaQuery(conexion, "SELECT * FROM dat_balanza WHERE Operacion!='B' AND ActivedScale=1").Tables[0];

                if ((FrmMain.CLIENTE_ACTUAL == Globales.Cliente.ZALRENO) && (FrmMain.RUTA_FICHERO_ZALRENO > 0))
                {
                    foreach (DataRow fila in dtBalanzas.Rows)
                    {
                        string strCmd = "SELECT s.* FROM dat_seccion s" +
                            " INNER JOIN dat_balanzas_secciones bs ON (s.IdSeccion = bs.IdSeccion)" +
                            " WHERE (s.Modificado = 0 OR (s.Modificado = 1 AND s.Operacion <> 'B'))" +
                            " AND (bs.Modificado = 0 OR (bs.Modificado = 1 AND bs.Operacion <> 'B'))" +
                            " AND bs.IdEmpresa = " + fila["IdEmpresa"] +
                            " AND bs.IdTienda = " + fila["IdTienda"] +
                            " AND bs.IdBalanza = " + fila["IdBalanza"];
                        DataTable dtDatosSecciones = AccesoDatosGenerico.EjecutaQuery(conexion, strCmd).Tables[0];
                        // Holds company, store, scale, section and flag as strings; the ids are
                        // parsed back to int below.
                        var datos = new string[5];
                        datos[0] = Convert.ToString(fila["IdEmpresa"]);
                        datos[1] = Convert.ToString(fila["IdTienda"]);
                        datos[2] = Convert.ToString(fila["IdBalanza"]);
                        foreach (DataRow seccion in dtDatosSecciones.Rows)
                        {
                            // Convert.ToInt16 throws OverflowException for section ids above
                            // 32767.
                            int idseccion = Convert.ToInt16(seccion["IdSeccion"]);
                            datos[3] = idseccion.ToString();
                            // With RUTA_FICHERO_ZALRENO = 3, section 3 is stored as false and
                            // sections 1 and 7 as true.
                            if (idseccion == FrmMain.RUTA_FICHERO_ZALRENO)
                            {
                                datos[4] = "false";
                            }
                            else
                            {
                                datos[4] = "true";
                            }

                            BalanzaCS1000 balanza = AniadirSeccionABalanza(Convert.ToInt32(datos[0]), Convert.ToInt32(datos[1]), Convert.ToInt32(datos[2]), Convert.ToInt32(datos[3]));

                            lock (listaSecciones)
                            {
                                // Each section id is recorded once, the first time a scale for it
                                // is found. It is skipped when AniadirSeccionABalanza returns null
                                // because the scale row could not be read back.
                                if (balanza != null && (!listaSecciones.Contains(Convert.ToInt32(datos[3]))))
                                {
                                    listaSecciones.Add(Convert.ToInt32(datos[3]), Convert.ToBoolean(datos[4]));
                                }
                            }
                        }
                    }
                }
                else
                {
                    lock (listaBalanzas)
                    {
                        foreach (DataRow fila in dtBalanzas.Rows)
                        {
                            listaBalanzas.Add(BalanzaCS1000.NuevaBalanza(fila));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the exception is then rethrown to the caller.
                LogApl.GuardaLog("Funcion: BalanzasAComunicar(), Error: " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Searches by company, store and scale id under the list lock and adds the section to a
        /// match. Otherwise it creates the scale with one extra query per new scale. Returns null
        /// and adds nothing when dat_balanza has no matching row.
        /// </summary>
        private BalanzaCS1000 AniadirSeccionABalanza(int idempresa_, int idtienda_, int idbalanza_, int idseccion_)
        {
            BalanzaCS1000 balanza = null;
            lock (listaBalanzas)
            {
                foreach (BalanzaCS1000 bal in listaBalanzas)
                {
                    if ((bal.idempresa == idempresa_) && (bal.idtienda == idtienda_) && (bal.idbalanza == idbalanza_))
                    {
                        balanza = bal;
                        break;
                    }
                }
            }
            if (balanza != null)
            {
                balanza.AniadirSeccion(idseccion_);
            }
            else
            {
                BalanzaCS1000 nuevaBalanza = BalanzaCS1000.NuevaBalanza(idempresa_, idtienda_, idbalanza_, idseccion_, conexion);
                if (nuevaBalanza != null)
                {
                    lock (listaBalanzas)
                    {
                        listaBalanzas.Add(nuevaBalanza);
                    }
                }
                balanza = nuevaBalanza;
            }

            return balanza;
        }
    }

    /// <summary>
    /// Both factories fill the same identity and connection columns from dat_balanza. Only the
    /// DataRow overload sets balanzatradicional, which otherwise stays 0.
    /// </summary>
    public class BalanzaCS1000
    {
        public int idempresa;
        public int idtienda;
        public int idbalanza;
        public string nombre;
        public string ip;
        public string puerto;
        public string nombrebd;
        public string usuario;
        public string contrasenia;
        public int balanzatradicional;
        public List<int> lstSecciones = new List<int>();

        /// <summary>
        /// Adds a section at most once. The list is also its own lock object, as in NuevaBalanza.
        /// </summary>
        public void AniadirSeccion(int idseccion_)
        {
            lock (lstSecciones)
            {
                if (!lstSecciones.Contains(idseccion_))
                {
                    lstSecciones.Add(idseccion_);
                }
            }
        }

        /// <summary>
        /// Queries the scale again by its three ids and uses the first matching row. When no row
        /// exists it returns null, and the section already added is discarded with the object.
        /// </summary>
        public static BalanzaCS1000 NuevaBalanza(int idempresa_, int idtienda_, int idbalanza_, int idseccion_, IDbConnection conexion_)
        {
            BalanzaCS1000 balanzaCS1000 = new BalanzaCS1000();
            balanzaCS1000.idempresa = idempresa_;
            balanzaCS1000.idtienda = idtienda_;
            balanzaCS1000.idbalanza = idbalanza_;

            lock (balanzaCS1000.lstSecciones)
            {
                balanzaCS1000.lstSecciones.Add(idseccion_);
            }

            DataTable dtBalanzas = AccesoDatosGenerico.EjecutaQuery(conexion_, "SELECT * FROM dat_balanza WHERE IdEmpresa=" + idempresa_ +
                " AND IdTienda=" + idtienda_ + " AND IdBalanza=" + idbalanza_).Tables[0];
            if (dtBalanzas.Rows.Count > 0)
            {
                balanzaCS1000.nombre = Convert.ToString(dtBalanzas.Rows[0]["Nombre"]);
                balanzaCS1000.ip = Convert.ToString(dtBalanzas.Rows[0]["Dir_IP_Publica"]);
                balanzaCS1000.puerto = Convert.ToString(dtBalanzas.Rows[0]["Port"]);
                balanzaCS1000.nombrebd = Convert.ToString(dtBalanzas.Rows[0]["BaseDatos"]);
                balanzaCS1000.usuario = Convert.ToString(dtBalanzas.Rows[0]["UserDB"]);
                balanzaCS1000.contrasenia = Convert.ToString(dtBalanzas.Rows[0]["PasswDB"]);
            }
            else
            {
                balanzaCS1000 = null;
            }

            return balanzaCS1000;
        }

        /// <summary>
        /// Copies an already-read dat_balanza row with an empty section list. TryParse turns a null
        /// or non-numeric id into 0 instead of throwing, and Convert.ToString turns DBNull into an
        /// empty string.
        /// </summary>
        public static BalanzaCS1000 NuevaBalanza(DataRow drBalanza)
        {
            BalanzaCS1000 balanzaCS1000 = new BalanzaCS1000();
            Int32.TryParse(Convert.ToString(drBalanza["IdEmpresa"]), out balanzaCS1000.idempresa);
            Int32.TryParse(Convert.ToString(drBalanza["IdTienda"]), out balanzaCS1000.idtienda);
            Int32.TryParse(Convert.ToString(drBalanza["IdBalanza"]), out balanzaCS1000.idbalanza);
            balanzaCS1000.nombre = Convert.ToString(drBalanza["Nombre"]);
            balanzaCS1000.ip = Convert.ToString(drBalanza["Dir_IP_Publica"]);
            balanzaCS1000.puerto = Convert.ToString(drBalanza["Port"]);
            balanzaCS1000.nombrebd = Convert.ToString(drBalanza["BaseDatos"]);
            balanzaCS1000.usuario = Convert.ToString(drBalanza["UserDB"]);
            balanzaCS1000.contrasenia = Convert.ToString(drBalanza["PasswDB"]);
            Int32.TryParse(Convert.ToString(drBalanza["BalanzaTradicional"]), out balanzaCS1000.balanzatradicional);

            return balanzaCS1000;
        }
    }

    /// <summary>
    /// Holds internal fields only. The two lists have no initializer and start as null, so a caller
    /// must assign them before adding to them.
    /// </summary>
    public class BasicDataScale
    {
        internal string nombre;
        internal string direccionMaestra;
        internal string direccionIp;
        internal string puertoRx;
        internal string puertoTx;
        internal int modeloBalanzaTradicional;
        internal int idConfiguracion;
        internal int tipoDisplay;
        internal List<int> lstSecciones;
        internal List<int> gruposVendedores;
    }
}
