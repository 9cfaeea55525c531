/*
 * Client side of RGI's order queue: the maintenance program, when it is not the server (or the
 * user's profile is RGI-compatible), does not talk to the scales itself but leaves the order in
 * sys_ordenes_rgi and the scales it targets in sys_ordenes_balanzas, which RGIComs.Server (003)
 * reads and runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ComunicacionesBalPC.ComunicacionesL;
using GarbeLor;

namespace RGIComs
{
    public static class Client
    {
        /// <summary>
        /// Deja en la cola del RGI la orden de envío de modificaciones a las balanzas indicadas.
        /// </summary>
        public static bool ComienzoDia(List<Balanza> lstBalanzas)
        {
            return GrabarOrden(Accion.ENVIO_MODIFICACIONES, lstBalanzas);
        }

        /// <summary>
        /// Graba la orden y sus balanzas en una transacción.
        /// </summary>
        private static bool GrabarOrden(Accion accion, List<Balanza> lstBalanzas)
        {
            IDbConnection con = AccesoDatosGenerico.CreateConnection(null);
            IDbTransaction trn = con.BeginTransaction();
            try
            {
                IDbCommand cmd = AccesoDatosGenerico.CreateCommand(con, "insert into sys_ordenes_rgi (IdEmpresa, IdOrden, Modificado, Operacion, Usuario) values " +
                    "(?IdEmpresa, ?IdOrden, ?Modificado, ?Operacion, ?Usuario) " +
                    "on duplicate key update Modificado = values(Modificado), Operacion = values(Operacion), Usuario = values(Usuario);");
                cmd.Transaction = trn;
                AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(cmd, "IdOrden", Convert.ToInt16(accion));
                AccesoDatosGenerico.AddParametro(cmd, "Modificado", 1);
                AccesoDatosGenerico.AddParametro(cmd, "Operacion", "A");
                AccesoDatosGenerico.AddParametro(cmd, "Usuario", Globales.UsuarioActual.IdUsuario);
                cmd.ExecuteNonQuery();

                cmd = AccesoDatosGenerico.CreateCommand(con, "insert into sys_ordenes_balanzas (IdEmpresa, IdTienda, IdBalanza, IdOrden, Modificado, Operacion, Usuario) values " +
                    "(?IdEmpresa, ?IdTienda, ?IdBalanza, ?IdOrden, ?Modificado, ?Operacion, ?Usuario) " +
                    "on duplicate key update Modificado = values(Modificado), Operacion = values(Operacion), Usuario = values(Usuario);");
                cmd.Transaction = trn;
                foreach (Balanza oBalanza in lstBalanzas)
                {
                    AccesoDatosGenerico.LimpiarParametros(cmd);
                    AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", oBalanza.IdEmpresa);
                    AccesoDatosGenerico.AddParametro(cmd, "IdTienda", oBalanza.IdTienda);
                    AccesoDatosGenerico.AddParametro(cmd, "IdBalanza", oBalanza.IdBalanzaMaestra);
                    AccesoDatosGenerico.AddParametro(cmd, "IdOrden", Convert.ToInt16(accion));
                    AccesoDatosGenerico.AddParametro(cmd, "Modificado", 1);
                    AccesoDatosGenerico.AddParametro(cmd, "Operacion", "A");
                    AccesoDatosGenerico.AddParametro(cmd, "Usuario", Globales.UsuarioActual.IdUsuario);
                    cmd.ExecuteNonQuery();
                }
                trn.Commit();
                return true;
            }
            catch (Exception)
            {
                trn.Rollback();
                throw;
            }
        }
    }
}
