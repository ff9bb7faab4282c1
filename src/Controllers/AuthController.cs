/*
 * Signs a user in in two stages. First the REST login must accept the NIK and password, then the
 * sp_info_pegawai procedure must return a row whose column 6 equals Globals.AllowedOpd. Only after
 * both checks does it copy the row's columns and the password into Globals, which other code reads
 * as the session. The form stays disabled and the wait cursor stays shown for the whole attempt.
 * Any exception is logged, reported with a warning and returned as false.
 */
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.Interfaces;
using id.go.torlator.sidik.RestApi;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace id.go.torlator.sidik.Controllers
{
    internal class AuthController : DbConnection
    {
        private readonly AuthRest _authRest = new AuthRest();

        private readonly NotifHelper _notifHelper = new NotifHelper();

        public async Task<bool> Login(string nik, string password, Form form)
        {
            using (new WaitCursor(form))
            {
                try
                {
                    // Disabled before the network call so the user cannot submit again while it
                    // runs; the finally block re-enables it on every exit, including the early
                    // returns.
                    form.Enabled = false;

                    // A rejected REST login returns false here with no message from this method.
                    if (!await _authRest.Login(nik, password))
                        return false;

                    //ambil detail pegawai
                    using (var conn = this.GetDbConnection())
                    {
                        var cmd = new MySqlCommand("sp_info_pegawai", conn)
                        { CommandType = CommandType.StoredProcedure };

                        using (cmd)
                        {
                            conn.Open();
                            cmd.Parameters.AddWithValue("@p_nik", nik);
                            using (var reader = cmd.ExecuteReader())
                            {
                                if (!reader.HasRows)
                                {
                                    _notifHelper.MsgBoxWarning(@"Anda tidak diizinkan menggunakan aplikasi ini.");
                                    return false;
                                }

                                reader.Read();

                                // Column 6 is the OPD id, so a valid login for another OPD gets
                                // the same warning as an unknown NIK.
                                if (reader.GetInt16(6) != Globals.AllowedOpd)
                                {
                                    _notifHelper.MsgBoxWarning(@"Anda tidak diizinkan menggunakan aplikasi ini.");
                                    return false;
                                }

                                Globals.UserId = reader.GetInt16(0);
                                Globals.UserNik = reader.GetString(1);
                                Globals.UserNamaLengkap = reader.GetString(2);
                                Globals.UserJabatan = reader.GetString(3);
                                Globals.UserEmail = reader.GetString(4);
                                Globals.UserGrup = reader.GetString(5);
                                Globals.UserOpdId = reader.GetInt16(6);
                                // Column 7 is read as text, and only the exact string "1" makes
                                // the user an OPD admin.
                                Globals.UserOpdAdmin = reader.GetString(7) == "1";
                                Globals.UserPwd = password;
                                return true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("AUTH", "LOGIN", nameof(AuthController), nameof(Login), ex, true);
                    _notifHelper.MsgBoxWarning(@"Error ambil info login pegawai.");
                    return false;
                }
                finally
                {
                    form.Enabled = true;
                }
            }
        }
    }
}
