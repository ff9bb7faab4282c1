using MySql.Data.MySqlClient;
using System.Configuration;

namespace id.go.torlator.sidik.Helper
{
    /// <summary>
    /// Base of the controllers: each call opens its own connection from the "SIDIK" connection
    /// string in the program's App.config.
    /// </summary>
    internal class DbConnection
    {
        protected MySqlConnection GetDbConnection()
        {
            return new MySqlConnection(ConfigurationManager.ConnectionStrings["SIDIK"].ConnectionString);
        }
    }
}
