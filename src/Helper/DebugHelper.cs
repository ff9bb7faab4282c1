/*
 * Writes application events as rows in the app_log MySQL table. EventLog and ErrorLog are static
 * entry points: each creates a DebugHelper to reach the inherited connection and calls SaveAppLog.
 * SaveAppLog chooses one of two INSERT statements and stamps the row with NOW() and
 * Globals.UserId. ErrorLog turns the exception into the detail text, but it writes only when
 * logError is true.
 */
using id.go.torlator.sidik.Helper;
using MySql.Data.MySqlClient;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace id.go.torlator.sidik.Helper
{
    class DebugHelper : DbConnection
    {
        public static void EventLog(string pEvent, string pKetEvent, string pResult, string pDetail)
        {
            DebugHelper logger = new DebugHelper();
            logger.SaveAppLog(pEvent, pKetEvent, pResult, pDetail);
        }

        public static void ErrorLog(string pEvent, string pKetEvent, string pSrc, string pMethode, Exception ex, bool logError = false, string owntext = null, bool logFullError = false)
        {
            // logError defaults to false, so any caller that omits it logs nothing. SaveAppLog
            // depends on this when it reports its own failure: a failed insert is dropped instead
            // of triggering another insert attempt.
            if (logError)
            {
                DebugHelper logger = new DebugHelper();
                // ToString gives the exception type, message and stack trace, while Message gives
                // only the text.
                string exType = logFullError ? ex.ToString() : ex.Message;
                // For pSrc "Login", pMethode "Submit" and message "Timeout", detail becomes
                // "[Login] at <Submit> : Timeout". Result is always ERROR, so a LOGIN ket_event
                // gets user_id 0.
                logger.SaveAppLog(pEvent, pKetEvent, "ERROR", "[" + pSrc + "] at <" + pMethode + "> : " + exType);
            }
        }

        public static void ShowDebug(string src, string msg)
        {
        }

        private void SaveAppLog(string pEvent, string pKetEvent, string pResult, string pDetail)
        {
            string sql = null;
            // Failed or errored LOGIN events (ket_event LOGIN, as AuthController and Login write
            // them) store user_id 0 instead of Globals.UserId. This check runs before the try, so
            // pKetEvent and pResult must not be null.
            if (pKetEvent.Contains("LOGIN") && (pResult.Contains("FAILED") || pResult.Contains("ERROR")))
                sql = "INSERT INTO app_log (tanggal, user_id, event, ket_event, result, detail) VALUES (NOW(), 0, @p_event, @p_ket, @p_result, @p_detail)";
            else
                sql = "INSERT INTO app_log (tanggal, user_id, event, ket_event, result, detail) VALUES (NOW(), @p_user, @p_event, @p_ket, @p_result, @p_detail)";
            using (MySqlConnection dbConn = base.GetDbConnection())
            {
                MySqlCommand cmd = new MySqlCommand(sql, dbConn);
                cmd.CommandType = System.Data.CommandType.Text;
                    
                using (cmd)
                {
                    try
                    {
                        // Opening inside the try means connection failures are caught as well, and
                        // the using blocks dispose the command and the connection either way.
                        dbConn.Open();
                        cmd.Parameters.AddWithValue("@p_user", Globals.UserId);
                        cmd.Parameters.AddWithValue("@p_event", pEvent);
                        cmd.Parameters.AddWithValue("@p_ket", pKetEvent);
                        cmd.Parameters.AddWithValue("@p_result", pResult);
                        cmd.Parameters.AddWithValue("@p_detail", pDetail);
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        DebugHelper.ErrorLog("SaveAppLog", pKetEvent, "DebugHelper", MethodBase.GetCurrentMethod().Name, ex);
                    }
                }
            }
        }
    }
}
