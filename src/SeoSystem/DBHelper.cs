/*
 * Holds one shared SQL connection, built from the "SeoToolLink" configured connection string.
 */
using System.Configuration;
using System.Data.SqlClient;

namespace SeoSystem
{
    class DBHelper
    {
        public static string connectionString = ConfigurationManager.ConnectionStrings["SeoToolLink"].ConnectionString;

        public static SqlConnection connection = new SqlConnection(connectionString);
    }
}
