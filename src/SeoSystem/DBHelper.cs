using System.Data.SqlClient;

namespace SeoSystem
{
    class DBHelper
    {
        public static string connectionString = "server=203.0.113.15;database=SeoToolLink;uid=<db-user>;pwd=<db-password>;";

        public static SqlConnection connection = new SqlConnection(connectionString);
    }
}
