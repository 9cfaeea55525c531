/*
 * Keeps a MySQL-backed queue of remote-control orders. sys_ordenes_rgi holds one row per pending
 * order, keyed by the Accion value cast to a short, and sys_ordenes_balanzas lists the scales each
 * order targets. GrabarOrden writes an order and its scales in one transaction. ExistenAcciones,
 * ObtenerAcciones and ExisteAccionEnviar let a caller poll the queue, ObtenerBalanzas resolves
 * each queued scale against dat_balanza, and BorrarOrden and BorrarBalanzas remove entries once
 * they are handled. Every public method works on the connection passed in, so the caller owns its
 * opening and lifetime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ComunicacionesBalPC.ComunicacionesL;
using CommonClasses;
using GeneralIntegration;
using RGI;

namespace RGIComs
{
    /// <summary>
    /// Clase para el tratamiento de las acciones desde el control remoto GRI
    /// </summary>
    public static class Server
    {
        /// <summary>
        /// Conexión a la BBDD para el control de las acciones por RGI
        /// </summary>
        private static IDbConnection conexionAcciones = null;
        /// <summary>
        /// Lazily created shared connection. On each later access it is pinged through the MySQL
        /// driver and replaced when the server has dropped it, then opened if it is not already
        /// open; these checks run only from the second access on.
        /// </summary>
        private static IDbConnection ConexionAcciones
        {
            get
            {
                if (conexionAcciones == null)
                    conexionAcciones = AccesoDatosGenerico.CreateConnection();
                else
                {
                    //Comprobar por si la base de datos ha cerrado la conexión
                    if (!((MySql.Data.MySqlClient.MySqlConnection)conexionAcciones).Ping())
                    {
                        conexionAcciones.Dispose();
                        conexionAcciones = AccesoDatosGenerico.CreateConnection();
                    }

                    if (conexionAcciones.State != System.Data.ConnectionState.Open)
                        conexionAcciones.Open();
                }
                return conexionAcciones;
            }
        }

        /// <summary>
        /// Mira si hay órdenes disponibles para procesar
        /// </summary>
        public static bool ExistenAcciones(IDbConnection con)
        {
            bool bRetorno = false;
            string query = "select count(IdOrden) from sys_ordenes_rgi";

            object nAcciones = AccesoDatosGenerico.EjecutaScalar(con, query);
            int iCantidad = 0;
            // A null or non-numeric scalar leaves iCantidad at 0, so an unreadable count reads as
            // no pending orders.
            int.TryParse(Convert.ToString(nAcciones), out iCantidad);
            if (iCantidad > 0)
                bRetorno = true;

            return bRetorno;
        }

        public static bool BorrarOrden(Accion accion, IDbConnection con)
        {
            bool bRetorno = false;
            // Only the order row goes; its target scales in sys_ordenes_balanzas stay until
            // BorrarBalanzas runs.
            string query = "delete from sys_ordenes_rgi where IdOrden = " + Convert.ToInt16(accion);
            if (AccesoDatosGenerico.EjecutaNonQuery(con, query) > 0)
            {
                bRetorno = true;
            }
            return bRetorno;
        }

        /// <summary>
        /// Obtiene las acciones disponibles para procesar
        /// </summary>
        public static List<Accion> ObtenerAcciones(IDbConnection con)
        {
            // Ascending IdOrden gives a stable processing order. Each id is cast straight to
            // Accion, so a number with no matching enum member still comes back as an Accion
            // value.
            string query = "select * from sys_ordenes_rgi order by IdOrden ASC";
            DataTable dtAcciones = AccesoDatosGenerico.EjecutaQuery(con, query).Tables[0];

            List<Accion> lstAcciones = new List<Accion>();
            foreach (DataRow rAccion in dtAcciones.Rows)
            {
                lstAcciones.Add((Accion)Convert.ToInt16(rAccion["IdOrden"]));
            }

            return lstAcciones;
        }

        /// <summary>
        /// Según la acción obtiene las balanzas que le corresponden
        /// </summary>
        public static List<Balanza> ObtenerBalanzas(Accion accion, IDbConnection con)
        {
            string query = "select * from sys_ordenes_balanzas where IdOrden = " + Convert.ToInt16(accion);
            DataTable dtBalanzas = AccesoDatosGenerico.EjecutaQuery(con, query).Tables[0];
            List<Balanza> lstBalanzas = new List<Balanza>();

            foreach (DataRow rBalanza in dtBalanzas.Rows)
            {
                int iEmpresa = 0;
                int iTienda = 0;
                int iBalanza = 0;
                // An id that is null or not numeric becomes 0 and is looked up as 0.
                int.TryParse(Convert.ToString(rBalanza["IdEmpresa"]), out iEmpresa);
                int.TryParse(Convert.ToString(rBalanza["IdTienda"]), out iTienda);
                int.TryParse(Convert.ToString(rBalanza["IdBalanza"]), out iBalanza);
                query = "select * from dat_balanza where IdEmpresa = " + iEmpresa + " and IdTienda = " + iTienda + " and IdBalanza = " + iBalanza;
                DataTable dtBalanza = AccesoDatosGenerico.EjecutaQuery(con, query).Tables[0];
                // Scales with no matching dat_balanza row are skipped, so the result can be
                // shorter than the queued list; only the first matching row is loaded.
                if (dtBalanza.Rows.Count > 0)
                {
                    Balanza oBalanza = DataManager.CargarBalanza(dtBalanza.Rows[0]);
                    lstBalanzas.Add(oBalanza);
                }
            }

            // For ENVIO_MODIFICACIONES the target list is consumed on read, so a second call for
            // the same order returns an empty list; other orders keep their rows.
            if (accion == Accion.ENVIO_MODIFICACIONES)
            {
                BorrarBalanzas(Accion.ENVIO_MODIFICACIONES, con);
            }

            return lstBalanzas;
        }

        /// <summary>
        /// Borra las balanzas para un Id de orden determinado
        /// </summary>
        public static bool BorrarBalanzas(Accion accion, IDbConnection con)
        {
            bool bRetorno = false;
            string query = "delete from sys_ordenes_balanzas where IdOrden = " + Convert.ToInt16(accion);
            // True only when at least one row was removed; an order with no queued scales gives
            // false, not an error.
            object oRegistros = AccesoDatosGenerico.EjecutaNonQuery(con, query);
            int iRegistros = 0;
            int.TryParse(Convert.ToString(oRegistros), out iRegistros);
            if (iRegistros > 0)
            {
                bRetorno = true;
            }
            return bRetorno;
        }

        /// <summary>
        /// Datermina si existe la acción enviar entre las acciones disponibles
        /// </summary>
        public static bool ExisteAccionEnviar(IDbConnection con)
        {
            bool bRetorno = false;
            // The count check avoids loading the table when the queue is empty, and the loop stops
            // at the first ENVIO_MODIFICACIONES found.
            if (ExistenAcciones(con))
            {
                List<Accion> lstAcciones = ObtenerAcciones(con);
                foreach (Accion accion in lstAcciones)
                {
                    if (accion == Accion.ENVIO_MODIFICACIONES)
                    {
                        bRetorno = true;
                        break;
                    }
                }
            }
            return bRetorno;
        }

        /// <summary>
        /// Guarda en la base de datos la petición efectuada desde el RGI
        /// </summary>
        public static bool GrabarOrden(Accion accion, List<Balanza> lstBalanzas, IDbConnection con)
        {
            bool bRetorno = false;
            IDbTransaction trn = null;
            try
            {
                // BeginTransaction needs an open connection. The order row and all scale rows
                // commit together or not at all.
                trn = con.BeginTransaction();
                GrabarOrden(accion, trn, con);
                // The result of GrabarBalanzas is not checked, so an empty scale list still
                // commits the order and returns true.
                GrabarBalanzas(accion, lstBalanzas, trn, con);
                trn.Commit();
                bRetorno = true;
            }
            catch (Exception)
            {
                // Any failure ends here: after the rollback the caller only sees false, with no
                // exception or message.
                if (trn != null)
                    trn.Rollback();
            }
            return bRetorno;
        }

        public static bool GrabarOrden(Accion accion, IDbConnection con)
        {
            IDbTransaction trn = null;
            // Runs without a transaction, so the insert autocommits on its own.
            return GrabarOrden(accion, trn, con);

        }

        private static bool GrabarOrden(Accion accion, IDbTransaction transaccion, IDbConnection con)
        {
            bool bRetorno = false;
            // Upsert: re-queuing an existing order refreshes Modificado, Operacion and Usuario
            // instead of failing on a duplicate key. The ?name markers are MySQL Connector/NET
            // parameter placeholders.
            string query = "insert into sys_ordenes_rgi (IdEmpresa, IdOrden, Modificado, Operacion, Usuario) values " +
                "(?IdEmpresa, ?IdOrden, ?Modificado, ?Operacion, ?Usuario) " +
                "on duplicate key update Modificado = values(Modificado), Operacion = values(Operacion), Usuario = values(Usuario);";
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(con, query);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(cmd, "IdOrden", Convert.ToInt16(accion));
            AccesoDatosGenerico.AddParametro(cmd, "Modificado", 1);
            AccesoDatosGenerico.AddParametro(cmd, "Operacion", "A");
            AccesoDatosGenerico.AddParametro(cmd, "Usuario", "'rgi'");
            if (transaccion != null)
                cmd.Transaction = transaccion;

            if (cmd.ExecuteNonQuery() > 0)
                bRetorno = true;

            return bRetorno;
        }

        /// <summary>
        /// Guarda la información de las balanzas procedentes del RGI
        /// </summary>
        private static bool GrabarBalanzas(Accion accion, List<Balanza> lstBalanzas, IDbTransaction transaccion, IDbConnection con)
        {
            bool bRetorno = false;
            string query = "insert into sys_ordenes_balanzas (IdEmpresa, IdTienda, IdBalanza, IdOrden, Modificado, Operacion, Usuario) values " +
                "(?IdEmpresa, ?IdTienda, ?IdBalanza, ?IdOrden, ?Modificado, ?Operacion, ?Usuario) " +
                "on duplicate key update Modificado = values(Modificado), Operacion = values(Operacion), Usuario = values(Usuario);";
            // One command is reused for every scale, and its parameters are cleared on each pass
            // so values from the previous scale do not pile up.
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(con, query);
            int iRegistros = 0;
            foreach (Balanza oBalanza in lstBalanzas)
            {
                AccesoDatosGenerico.LimpiarParametros(cmd);
                AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", oBalanza.IdEmpresa);
                AccesoDatosGenerico.AddParametro(cmd, "IdTienda", oBalanza.IdTienda);
                // The scale's IdBalanzaMaestra, not its IdBalanza, goes into the IdBalanza column.
                AccesoDatosGenerico.AddParametro(cmd, "IdBalanza", oBalanza.IdBalanzaMaestra);
                AccesoDatosGenerico.AddParametro(cmd, "IdOrden", Convert.ToInt16(accion));
                AccesoDatosGenerico.AddParametro(cmd, "Modificado", 1);
                AccesoDatosGenerico.AddParametro(cmd, "Operacion", "A");
                AccesoDatosGenerico.AddParametro(cmd, "Usuario", "'rgi'");
                if (transaccion != null)
                    cmd.Transaction = transaccion;

                iRegistros += cmd.ExecuteNonQuery();
            }

            // Affected rows are summed over all scales. For example, three new scales give 3 and
            // true, and an empty list gives 0 and false.
            if (iRegistros > 0)
                bRetorno = true;

            return bRetorno;
        }
    }
}
