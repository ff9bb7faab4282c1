using MySql.Data.MySqlClient;
using System;
using System.Threading.Tasks;

namespace id.go.torlator.sidik.Helper
{
    internal class DatabaseHelper : DbConnection
    {
        /// <summary>
        /// The OPD whose staff may use the program (mstbl APP/OPD); 0 when the row is missing.
        /// </summary>
        public async Task<int> AllowedOpd()
        {
            var value = await ReadSetting("APP", "OPD");
            // A missing row or non-numeric text gives 0.
            return int.TryParse(value, out var opd) ? opd : 0;
        }

        /// <summary>
        /// Base URL of the REST API named by key (mstbl API/key).
        /// </summary>
        public Task<string> LoadApiUrl(string key)
        {
            return ReadSetting("API", key);
        }

        private async Task<string> ReadSetting(string cod, string key)
        {
            using (var conn = GetDbConnection())
            using (var cmd = new MySqlCommand("SELECT TBTXT1 FROM mstbl WHERE TBCOD = @p_cod AND TBKEY = @p_key", conn))
            {
                await conn.OpenAsync();
                cmd.Parameters.AddWithValue("@p_cod", cod);
                cmd.Parameters.AddWithValue("@p_key", key);
                // Null when no row matches or the value is not a string.
                return (await cmd.ExecuteScalarAsync()) as string;
            }
        }

        /// <summary>
        /// Runs sql as given; any error is logged and gives false.
        /// </summary>
        public bool ExecuteSqlString(string sql)
        {
            try
            {
                using (var conn = GetDbConnection())
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("DATABASE", "EXECUTE", nameof(DatabaseHelper), nameof(ExecuteSqlString), ex, true);
                return false;
            }
        }

        /// <summary>
        /// True when a row of table has whereField equal to value.
        /// </summary>
        public bool CheckDataExist(string field, string table, string whereField, string value)
        {
            using (var conn = GetDbConnection())
            using (var cmd = new MySqlCommand($"SELECT {field} FROM {table} WHERE {whereField} = @p_value LIMIT 1", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@p_value", value);
                using (var reader = cmd.ExecuteReader())
                    return reader.HasRows;
            }
        }
    }
}
