/*
 * The suite's connection strings carry a "provider" keyword (Provider MySQL, Provider SqlClient,
 * Provider OleDb, Provider Odbc) that picks the data provider. MySql.Data's own builder refuses
 * that keyword, so this builder keeps it apart: Provider holds it, every other keyword goes to
 * MySql.Data's builder, and ToString gives the whole string back with the provider last.
 * Remove("provider") takes it out, so the string then goes to the driver unchanged.
 */
namespace GarbeLor
{
    public class MySqlConnectionStringBuilder
    {
        private readonly MySql.Data.MySqlClient.MySqlConnectionStringBuilder cadena = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder();

        public MySqlConnectionStringBuilder(string connectionString)
        {
            System.Data.Common.DbConnectionStringBuilder claves = new System.Data.Common.DbConnectionStringBuilder();
            claves.ConnectionString = connectionString;
            foreach (string clave in claves.Keys)
            {
                if (clave.Equals("provider", System.StringComparison.OrdinalIgnoreCase))
                    Provider = System.Convert.ToString(claves[clave]);
                else
                    cadena[clave] = claves[clave];
            }
        }

        public string Provider { get; set; }

        public string Server { get { return cadena.Server; } set { cadena.Server = value; } }
        public int Port { get { return (int)cadena.Port; } set { cadena.Port = (uint)value; } }
        public string Database { get { return cadena.Database; } set { cadena.Database = value; } }
        public string UserID { get { return cadena.UserID; } set { cadena.UserID = value; } }
        public string Password { get { return cadena.Password; } set { cadena.Password = value; } }
        public uint ConnectionTimeout { get { return cadena.ConnectionTimeout; } set { cadena.ConnectionTimeout = value; } }

        public bool Remove(string clave)
        {
            if (clave.Equals("provider", System.StringComparison.OrdinalIgnoreCase))
            {
                bool habia = Provider != null;
                Provider = null;
                return habia;
            }
            return cadena.Remove(clave);
        }

        public override string ToString()
        {
            string texto = cadena.ToString();
            return Provider == null ? texto : texto + ";provider=" + Provider;
        }
    }
}
