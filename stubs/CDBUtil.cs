// Stand-in for the maker's POSMySQL.POSControl database library.
using System.Data;
using System.Web.Configuration;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        public MySqlConnection EstablishConnection(string server, string dbName)
        {
            return new MySqlConnection("Server=" + server + ";Database=" + dbName + ";Uid=" + WebConfigurationManager.AppSettings["DBUser"] + ";Pwd=" + WebConfigurationManager.AppSettings["DBPassword"]);
        }

        public DataTable List(string sql, MySqlConnection conn)
        {
            DataTable dt = new DataTable();
            new MySqlDataAdapter(sql, conn).Fill(dt);
            return dt;
        }
    }
}
