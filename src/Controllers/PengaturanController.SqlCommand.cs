/*
 * Reads application settings from the mstbl key table. CekUpdate looks up the update URL and
 * starts AutoUpdater.NET in forced, mandatory mode, and returns quietly when no row exists.
 * GetPengaturan loads the allowed OPD list, then the MAIN API base URL, into Globals.
 */
using System;
using MySql.Data.MySqlClient;
using System.Threading.Tasks;
using id.go.torlator.sidik.Helper;

namespace id.go.torlator.sidik.Controllers
{
    internal class PengaturanController : DbConnection
    {
        /// <summary>
        /// Static, so the static GetPengaturan can use it. One instance serves every
        /// PengaturanController.
        /// </summary>
        private static readonly DatabaseHelper DbHelper = new DatabaseHelper();

        public void CekUpdate()
        {
            using (var conn = GetDbConnection())
            using (var cmd = new MySqlCommand("SELECT TBTXT1 FROM mstbl WHERE TBCOD = 'APP' AND TBKEY = 'UPDATE' AND TBTXT0 = 'URL'", conn))
            {
                try
                {
                    conn.Open();
                    using (var dr = cmd.ExecuteReader())
                    {
                        // Only the first row's TBTXT1 is used as the update URL.
                        if (!dr.HasRows) { return; }
                        dr.Read();
                        AutoUpdaterDotNET.AutoUpdater.HttpUserAgent = "SIDIK Updater";
                        AutoUpdaterDotNET.AutoUpdater.Mandatory = true;
                        AutoUpdaterDotNET.AutoUpdater.UpdateMode = AutoUpdaterDotNET.Mode.Forced;
                        AutoUpdaterDotNET.AutoUpdater.Start(dr.GetString(0));
                    }
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("PENGATURAN", "UPDATE", "PengaturanController", "CekUpdate", ex, true);
                }
            }
        }
        public static async Task GetPengaturan()
        {
            Globals.AllowedOpd = await DbHelper.AllowedOpd();
            Globals.ApiAppBaseUrl = await DbHelper.LoadApiUrl("MAIN");
        }

    }
}
