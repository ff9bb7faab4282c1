/*
 * Loads and edits two master tables for Windows Forms screens: service types in mslayanan and
 * document results in mshasil. The list methods fill a Syncfusion grouping grid from a stored
 * procedure or a query, store the table in the shared BindData and set IsDataExist, which callers
 * read once the load has finished. Save methods run parameterized INSERT or UPDATE statements on a
 * fresh connection, disable the form while they work and show an error box on failure. Delete
 * methods ask for confirmation first and then go through DatabaseHelper. Failures are logged
 * through DebugHelper and turned into a false result or an unchanged state, never rethrown.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.Interfaces;
using Syncfusion.Windows.Forms.Grid.Grouping;
using CommandType = System.Data.CommandType;

namespace id.go.torlator.sidik.Controllers
{
    /// <summary>
    /// GetDbConnection comes from DbConnection. Each call opens its own connection and disposes it
    /// at the end of its using block, so no connection is kept between calls.
    /// </summary>
    internal class MasterController : DbConnection
    {
        /// <summary>
        /// Shared by GetDataLayanan and GetDataHasilDokumen. Each load replaces its DataSource,
        /// even with an empty table when no rows come back.
        /// </summary>
        public BindingSource BindData = new BindingSource();
        /// <summary>
        /// True after the last completed load returned at least one row, false after one returned
        /// none. A load that throws leaves the previous value.
        /// </summary>
        public bool IsDataExist;

        private readonly DatabaseHelper _dbHelper = new DatabaseHelper();
        private readonly NotifHelper _notifHelper = new NotifHelper();

        /// <summary>
        /// Runs sp_list_mslayanan, binds the rows to the grid and hides the internal columns. With
        /// zero rows the grid is not rebound but is hidden. Exceptions are logged and not rethrown,
        /// so callers check IsDataExist after awaiting.
        /// </summary>
        public async Task GetDataLayanan(GridGroupingControl dataGrid, Form form)
        {
            using (new WaitCursor(form))
            {
                var dt = new DataTable();
                // The two using statements have no braces, so both scope the try block below. The
                // connection and the command are disposed after the catch has run.
                using (var conn = GetDbConnection())
                using (var cmd = new MySqlCommand("sp_list_mslayanan", conn)
                {
                    CommandType = CommandType.StoredProcedure
                })

                try
                {
                    conn.Open();
                    using (var dr = await cmd.ExecuteReaderAsync())
                    {
                        dt.Load(dr);
                        BindData.DataSource = dt;
                        if (dt.Rows.Count > 0)
                        {
                            dataGrid.DataSource = BindData;
                            // The header carries the row count: 12 rows give "Total: 12".
                            dataGrid.GridGroupDropArea.DragColumnHeaderText = string.Format("Data Jenis Layanan [ Total: {0} ]. Tarik judul kolom ke area ini untuk grup.", dt.Rows.Count);
                            // Hide these columns
                            dataGrid.TableDescriptor.VisibleColumns.Remove("syarat");
                            dataGrid.TableDescriptor.VisibleColumns.Remove("layanan_id");
                            dataGrid.TableDescriptor.VisibleColumns.Remove("flg");
                            // For any group value other than "0", the add and update audit columns
                            // are hidden and drag grouping is turned off. For "0" they stay
                            // visible and the drop area is shown.
                            if (Globals.UserGrup != "0")
                            {
                                dataGrid.ShowGroupDropArea = false;
                                dataGrid.TableDescriptor.VisibleColumns.Remove("Tanggal (Add)");
                                dataGrid.TableDescriptor.VisibleColumns.Remove("Pegawai (Add)");
                                dataGrid.TableDescriptor.VisibleColumns.Remove("Tanggal (Update)");
                                dataGrid.TableDescriptor.VisibleColumns.Remove("Pegawai (Update)");
                            }
                            else { dataGrid.ShowGroupDropArea = true; }
                            DataGridHelper.FormatTable(dataGrid);
                            IsDataExist = true;
                        }
                        else { IsDataExist = false; }
                        // This is set outside the row check, so a reload that returns nothing
                        // hides a grid that showed data before.
                        dataGrid.Visible = dt.Rows.Count > 0;
                    }
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LAYANAN", "LIST", "MasterController", "GetDataLayanan", ex, true);
                }
            }
        }
        /// <summary>
        /// Updates the row with idLayanan when isEdit is true. Otherwise it inserts a new row
        /// flagged 'N', and idLayanan is not used. Globals.UserId is recorded as user_update or
        /// user_add. Returns true once the statement has run, or false after logging and an error
        /// box. No duplicate-name check runs here, unlike SimpanHasilDokumen.
        /// </summary>
        public async Task<bool> SimpanLayanan(bool isEdit, string namaLayanan, string syarat, int idLayanan, Form form)
        {
            using (new WaitCursor(form))
            {
                var sql = isEdit
                    ? "UPDATE mslayanan SET nama_layanan = @p_nama, syarat = @p_syarat, date_update = NOW(), user_update = @p_user_id WHERE layanan_id = @p_layanan_id"
                    : "INSERT INTO mslayanan (nama_layanan, syarat, flg, user_add) VALUES (@p_nama, @p_syarat, 'N', @p_user_id)";
                using (var conn = GetDbConnection())
                using (var cmd = new MySqlCommand(sql, conn) { CommandType = CommandType.Text })
                {
                    try
                    {
                        // The form is disabled inside the try, so the finally re-enables it on
                        // success and on failure alike.
                        form.Enabled = false;
                        conn.Open();
                        // Only the UPDATE text names @p_layanan_id, so the id parameter is added
                        // only in edit mode.
                        if (isEdit) { cmd.Parameters.AddWithValue("@p_layanan_id", idLayanan); }
                        cmd.Parameters.AddWithValue("@p_nama", namaLayanan);
                        cmd.Parameters.AddWithValue("@p_syarat", syarat);
                        cmd.Parameters.AddWithValue("@p_user_id", Globals.UserId);
                        // The affected-row count is not read, so an UPDATE that matches no id
                        // still returns true.
                        await cmd.ExecuteNonQueryAsync();
                        DebugHelper.EventLog("LAYANAN", "SIMPAN", "SUCCESS", isEdit ? "[EDIT] Nama: '" + namaLayanan + "'" : "[TAMBAH] Nama: '" + namaLayanan + "'");
                        return true;
                    }
                    catch (Exception ex)
                    {
                        DebugHelper.ErrorLog("LAYANAN", "SIMPAN", "MasterController", "SimpanLayanan", ex, true);
                        _notifHelper.MsgBoxError("Gagal simpan data layanan.");
                        return false;
                    }
                    finally { form.Enabled = true; }
                }
            }
        }
        /// <summary>
        /// Runs synchronously despite the Task return type. It asks for confirmation, then deletes
        /// by id through DatabaseHelper.ExecuteSqlString. Answering No returns false without
        /// touching the database. A false result from ExecuteSqlString becomes an exception, so it
        /// is logged the same way as any other failure.
        /// </summary>
        public Task<bool> HapusLayanan(int idLayanan, string namaLayanan, Form form)
        {
            try
            {
                // The form stays disabled while the confirmation box is open. The finally
                // re-enables it on every exit path, including the No answer.
                form.Enabled = false;
                // Only an explicit No cancels. Any other DialogResult goes on to the delete.
                if (_notifHelper.MsgBoxQuestion(string.Format("Hapus data layanan '{0}'?", namaLayanan)) == DialogResult.No) { return Task.FromResult(false); }
                // The id is formatted into the statement text: 7 gives "DELETE FROM mslayanan
                // WHERE layanan_id = 7".
                if (!_dbHelper.ExecuteSqlString(string.Format("DELETE FROM mslayanan WHERE layanan_id = {0}", idLayanan))) { throw new Exception("ExecuteSqlString(query) ERROR"); }
                DebugHelper.EventLog("LAYANAN", "HAPUS", "SUCCESS", string.Format("[HAPUS] ID: #{0}, Nama: '{1}'", idLayanan, namaLayanan));
                return Task.FromResult(true);
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("LAYANAN", "HAPUS", "MasterController", "HapusLayanan", ex, true);
                return Task.FromResult(false);
            }
            finally { form.Enabled = true; }
        }
        /// <summary>
        /// Wraps the synchronous CheckDataExist lookup of nama_layanan in an already completed
        /// Task.
        /// </summary>
        private Task<bool> CekDataLayanan(string namaLayanan)
        {
            return Task.FromResult(_dbHelper.CheckDataExist("nama_layanan", "mslayanan", "nama_layanan", namaLayanan));
        }
        /// <summary>
        /// Same flow as GetDataLayanan, but for mshasil rows whose flg is not 'D', sorted by name,
        /// with Keterangan showing '-' when ket is NULL. It is declared async void, so the caller
        /// gets control back at the first await, before BindData and IsDataExist have been updated.
        /// </summary>
        public async void GetDataHasilDokumen(GridGroupingControl dataGrid, Form form)
        {
            using (new WaitCursor(form))
            {
                var dt = new DataTable();
                using (var conn = GetDbConnection())
                using (var cmd = new MySqlCommand("SELECT nama_hasil as 'Hasil Dokumen', IFNULL(ket, '-') as 'Keterangan', flg, hasil_id FROM mshasil WHERE flg <> 'D' ORDER BY nama_hasil", conn) { CommandType = CommandType.Text })
                {
                    try
                    {
                        conn.Open();
                        using (var dr = await cmd.ExecuteReaderAsync())
                        {
                            dt.Load(dr);
                            BindData.DataSource = dt;
                            if (dt.Rows.Count > 0)
                            {
                                dataGrid.DataSource = BindData;
                                dataGrid.GridGroupDropArea.DragColumnHeaderText = string.Format("Data Hasil Dokumen [ Total: {0} ]. Tarik judul kolom ke area ini untuk grup.", dt.Rows.Count);
                                // Hide these columns
                                dataGrid.TableDescriptor.VisibleColumns.Remove("hasil_id");
                                dataGrid.TableDescriptor.VisibleColumns.Remove("flg");
                                DataGridHelper.FormatTable(dataGrid);
                                IsDataExist = true;
                            }
                            else { IsDataExist = false; }
                            dataGrid.Visible = dt.Rows.Count > 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugHelper.ErrorLog("DOKUMEN", "LIST", "MasterController", "GetDataHasilDokumen", ex, true);
                    }
                }
            }
        }
        /// <summary>
        /// Returns false with a warning when nama_hasil already exists, before the wait cursor or
        /// the form lock starts. Otherwise it inserts a row flagged 'N' and returns true, or logs
        /// the error, shows an error box and returns false.
        /// </summary>
        public async Task<bool> SimpanHasilDokumen(string namaHasil, string ket, Form form)
        {
            // The lookup returns a completed Task, so this await goes on at once without yielding.
            var cekNama = await CekDataHasilDokumen(namaHasil);
            if (cekNama)
            {
                _notifHelper.MsgBoxWarning("Nama hasil dokumen sudah ada.");
                return false;
            }
            using (new WaitCursor(form))
            {
                var sql = "INSERT INTO mshasil (nama_hasil, ket, flg) VALUES (@p_nama, @p_ket, 'N')";
                using (var conn = GetDbConnection())
                using (var cmd = new MySqlCommand(sql, conn) { CommandType = CommandType.Text })
                {
                    try
                    {
                        form.Enabled = false;
                        conn.Open();
                        cmd.Parameters.AddWithValue("@p_nama", namaHasil);
                        cmd.Parameters.AddWithValue("@p_ket", ket);
                        await cmd.ExecuteNonQueryAsync();
                        DebugHelper.EventLog("DOKUMEN", "SIMPAN", "SUCCESS", "[TAMBAH] Nama: '" + namaHasil + "'");
                        return true;
                    }
                    catch (Exception ex)
                    {
                        DebugHelper.ErrorLog("DOKUMEN", "SIMPAN", "MasterController", "SimpanHasilDokumen", ex, true);
                        _notifHelper.MsgBoxError("Gagal simpan data hasil dokumen.");
                        return false;
                    }
                    finally { form.Enabled = true; }
                }
            }
        }
        /// <summary>
        /// Works like HapusLayanan but for mshasil, keyed by hasil_id: confirmation first, then the
        /// delete and the event log. Any failure returns false after logging.
        /// </summary>
        public Task<bool> HapusHasilDokumen(int idHasil, string namaHasil, Form form)
        {
            try
            {
                form.Enabled = false;
                if (_notifHelper.MsgBoxQuestion(string.Format("Hapus data hasil dokumen '{0}'?", namaHasil)) == DialogResult.No) { return Task.FromResult(false); }
                if (!_dbHelper.ExecuteSqlString(string.Format("DELETE FROM mshasil WHERE hasil_id = {0}", idHasil))) { throw new Exception("ExecuteSqlString(query) ERROR"); }
                DebugHelper.EventLog("DOKUMEN", "HAPUS", "SUCCESS", string.Format("[HAPUS] ID: #{0}, Nama: '{1}'", idHasil, namaHasil));
                return Task.FromResult(true);
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("DOKUMEN", "HAPUS", "MasterController", "HapusHasilDokumen", ex, true);
                return Task.FromResult(false);
            }
            finally { form.Enabled = true; }
        }
        /// <summary>
        /// Synchronous existence check on nama_hasil, wrapped in a completed Task for
        /// SimpanHasilDokumen.
        /// </summary>
        private Task<bool> CekDataHasilDokumen(string namaHasil)
        {
            return Task.FromResult(_dbHelper.CheckDataExist("nama_hasil", "mshasil", "nama_hasil", namaHasil));
        }
    }
}
