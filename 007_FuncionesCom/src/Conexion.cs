/*
 * Holds a CadenaConexion together with an IDbConnection; both are set once by the constructor and
 * exposed read-only, and this type neither opens nor closes the connection.
 */
using System.Data ;
using System.Data.Common ;

namespace FuncionesCom
{
    public class Conexion
    {
        private IDbConnection oConnection;
        private CadenaConexion oCadenaConexion;

        public IDbConnection Connection
        {
            get
            {
                return oConnection;
            }
        }

        public CadenaConexion CadenaConexion
        {
            get
            {
                return oCadenaConexion;
            }
        }
        public Conexion(CadenaConexion oCadena_, IDbConnection oConexion_)
        {
            oCadenaConexion = oCadena_;
            oConnection = oConexion_;
        }
    }
}
