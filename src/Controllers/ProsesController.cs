using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.Interfaces;
using id.go.torlator.sidik.RestApi;
using MySql.Data.MySqlClient;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace id.go.torlator.sidik.Controllers
{
    /// <summary>
    /// The processes of applications: taking one into process, the open list, saving the outcome,
    /// the history and the per-employee recap. A process is keyed by its application's id.
    /// </summary>
    internal class ProsesController : DbConnection
    {
        private const string Name = "ProsesController";
        public BindingSource BindData = new BindingSource();
        public bool IsDataExist;
        private readonly PengajuanRest _pengajuanRest = new PengajuanRest();
        private readonly NotifHelper _notifHelper = new NotifHelper();

        /// <summary>
        /// Open processes of the signed-in user; the id columns stay in the data for the form to
        /// read but are not shown.
        /// </summary>
        public Task GetDataProsesPengajuan(GridGroupingControl dataGrid, Form form)
        {
            return LoadGrid("sp_list_proses", "Data Proses Pengajuan", dataGrid, form,
                new[] { "proses_id", "pengajuan_id", "pengguna_id", "ket_pengajuan" },
                ("@p_user_id", Globals.UserId));
        }

        /// <summary>
        /// Every operator's finished processes. kode "1" loads them all, "2" those finished in
        /// bulan/tahun; isShort asks the procedure for its short list.
        /// </summary>
        public Task GetDataRiwayatProsesAdmin(string kode, int bulan, int tahun, bool isShort, GridGroupingControl dataGrid, Form form)
        {
            // @p_user_id is 0 here, where the operator list passes Globals.UserId.
            return LoadGrid("sp_list_riwayat_proses", "Data Riwayat Proses", dataGrid, form,
                new[] { "proses_id", "pengajuan_id", "pengguna_id", "ket_pengajuan" },
                ("@p_kode", kode), ("@p_bulan", bulan), ("@p_tahun", tahun), ("@p_short", isShort ? 1 : 0), ("@p_user_id", 0));
        }

        /// <summary>
        /// As GetDataRiwayatProsesAdmin, for the signed-in user's own processes only.
        /// </summary>
        public Task GetDataRiwayatProsesOperator(string kode, int bulan, int tahun, bool isShort, GridGroupingControl dataGrid, Form form)
        {
            // "Diproses Oleh" is hidden as well, since every row is the user's own.
            return LoadGrid("sp_list_riwayat_proses", "Data Riwayat Proses", dataGrid, form,
                new[] { "proses_id", "pengajuan_id", "pengguna_id", "ket_pengajuan", "Diproses Oleh" },
                ("@p_kode", kode), ("@p_bulan", bulan), ("@p_tahun", tahun), ("@p_short", isShort ? 1 : 0), ("@p_user_id", Globals.UserId));
        }

        /// <summary>
        /// Per employee of the user's OPD: processes open, done and cancelled.
        /// </summary>
        public Task GetDataRekapPegawai(string kode, int bulan, int tahun, GridGroupingControl dataGrid, Form form)
        {
            return LoadGrid("sp_rekap_proses_pegawai", "Rekap Proses Pegawai", dataGrid, form,
                new[] { "pegawai_id" },
                ("@p_kode", kode), ("@p_bulan", bulan), ("@p_tahun", tahun), ("@p_opd_id", Globals.UserOpdId));
        }

        /// <summary>
        /// Runs procedure with parameters in the given order and shows the grid only when rows came
        /// back. An error is logged, not thrown, and leaves the grid and IsDataExist as they were.
        /// </summary>
        private async Task LoadGrid(string procedure, string caption, GridGroupingControl dataGrid, Form form,
            string[] hiddenColumns, params (string Name, object Value)[] parameters)
        {
            using (new WaitCursor(form))
            {
                var dt = new DataTable();
                using (var conn = GetDbConnection())
                using (var cmd = new MySqlCommand(procedure, conn) { CommandType = CommandType.StoredProcedure })
                {
                    try
                    {
                        conn.Open();
                        foreach (var p in parameters)
                            cmd.Parameters.AddWithValue(p.Name, p.Value);
                        using (var dr = await cmd.ExecuteReaderAsync())
                        {
                            dt.Load(dr);
                            // BindData always gets the latest result, an empty one too.
                            BindData.DataSource = dt;
                            if (dt.Rows.Count > 0)
                            {
                                dataGrid.DataSource = BindData;
                                // The row count is shown in the drop-area text, e.g. "[ Total: 12
                                // ]".
                                dataGrid.GridGroupDropArea.DragColumnHeaderText = $"{caption} [ Total: {dt.Rows.Count} ]. Tarik judul kolom ke area ini untuk grup.";
                                foreach (var column in hiddenColumns)
                                    dataGrid.TableDescriptor.VisibleColumns.Remove(column);
                                DataGridHelper.FormatTable(dataGrid);
                                IsDataExist = true;
                            }
                            else { IsDataExist = false; }
                            // An empty result hides the grid instead of showing a bare header.
                            dataGrid.Visible = dt.Rows.Count > 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugHelper.ErrorLog("PROSES", "LIST", Name, procedure, ex, true);
                    }
                }
            }
        }

        /// <summary>
        /// Takes an incoming application into process for the signed-in user. An application that
        /// is already taken is refused by the key of its process.
        /// </summary>
        public async Task<bool> AmbilProses(int idPengajuan, string namaPemohon, Form form)
        {
            using (new WaitCursor(form))
            using (var conn = GetDbConnection())
            using (var cmd = new MySqlCommand("INSERT INTO proses (pengajuan_id, pegawai_id, tgl_proses, flg) VALUES (@p_id, @p_user_id, NOW(), 'P')", conn))
            {
                try
                {
                    // The form stays disabled until finally, so a second click cannot send a
                    // second insert.
                    form.Enabled = false;
                    conn.Open();
                    cmd.Parameters.AddWithValue("@p_id", idPengajuan);
                    cmd.Parameters.AddWithValue("@p_user_id", Globals.UserId);
                    // A duplicate process key makes this throw, and the catch turns that into
                    // false.
                    await cmd.ExecuteNonQueryAsync();
                    DebugHelper.EventLog("PROSES", "AMBIL", "SUCCESS", $"[PROSES] ID: #{idPengajuan}, Pemohon: '{namaPemohon}'");
                    return true;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("PROSES", "AMBIL", Name, nameof(AmbilProses), ex, true);
                    // Every failure shows this message, whatever its cause.
                    _notifHelper.MsgBoxWarning("Gagal proses pengajuan. Pengajuan mungkin sudah diproses pegawai lain.");
                    return false;
                }
                finally { form.Enabled = true; }
            }
        }

        /// <summary>
        /// Closes an open process as done (S) or cancelled (B) with its keterangan. A result file,
        /// when given, is uploaded through the REST API first (which records it as file_hasil); a
        /// failed upload saves nothing.
        /// </summary>
        public async Task<bool> SimpanProses(int idProses, string flg, string ket, string filePath, Form form)
        {
            using (new WaitCursor(form))
            {
                try
                {
                    // Re-enabled in finally, on every return path.
                    form.Enabled = false;
                    // The upload comes before the update, so a failed upload returns before any
                    // row changes.
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        // The whole file is read into memory; a missing or locked file throws into
                        // the catch.
                        if (!await _pengajuanRest.UploadHasilProses(idProses, Path.GetFileName(filePath), File.ReadAllBytes(filePath)))
                        {
                            _notifHelper.MsgBoxWarning("Gagal upload file hasil proses.");
                            return false;
                        }
                    }
                    using (var conn = GetDbConnection())
                    using (var cmd = new MySqlCommand("UPDATE proses SET flg = @p_flg, ket = @p_ket, tgl_selesai = NOW() WHERE pengajuan_id = @p_id AND flg = 'P'", conn))
                    {
                        conn.Open();
                        cmd.Parameters.AddWithValue("@p_flg", flg);
                        cmd.Parameters.AddWithValue("@p_ket", ket);
                        // idProses is matched against pengajuan_id, since a process is keyed by
                        // its application's id.
                        cmd.Parameters.AddWithValue("@p_id", idProses);
                        // Zero rows means the process was already closed or does not exist.
                        if (await cmd.ExecuteNonQueryAsync() == 0)
                        {
                            _notifHelper.MsgBoxWarning("Proses pengajuan sudah selesai atau tidak ditemukan.");
                            return false;
                        }
                    }
                    DebugHelper.EventLog("PROSES", "SIMPAN", "SUCCESS", $"[{flg}] ID: #{idProses}");
                    return true;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("PROSES", "SIMPAN", Name, nameof(SimpanProses), ex, true);
                    _notifHelper.MsgBoxError("Gagal simpan proses pengajuan.");
                    return false;
                }
                finally { form.Enabled = true; }
            }
        }
    }
}
