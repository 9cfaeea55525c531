// Stand-in for a MySQL server's collation list, for MySql.Data 6.9.12 talking to MariaDB 10.11:
// on opening a connection the connector reads SHOW COLLATION and converts every Id to a number,
// but MariaDB lists its UCA-14 collations with a NULL Id, and it names the utf8 charset utf8mb3,
// which the connector does not know. This command interceptor answers that one query with the
// collations that have an Id, utf8mb3 given under its older name utf8. Named in the connection
// string: commandinterceptors=MariaDbCompat.Interceptor,MariaDbCompat
using System.Data;
using MySql.Data.MySqlClient;

namespace MariaDbCompat
{
	public class Interceptor : BaseCommandInterceptor
	{
		private const string COLACIONES =
			"SELECT COLLATION_NAME AS `Collation`, REPLACE(CHARACTER_SET_NAME, 'utf8mb3', 'utf8') AS `Charset`, ID AS `Id` " +
			"FROM information_schema.COLLATIONS WHERE ID IS NOT NULL";

		public override bool ExecuteReader(string sql, CommandBehavior behavior, ref MySqlDataReader returnValue)
		{
			if (sql != "SHOW COLLATION")
				return false;
			returnValue = new MySqlCommand(COLACIONES, ActiveConnection).ExecuteReader(behavior);
			return true;
		}
	}
}
