/*
 * Loads incoming submissions into a grouping grid and lists the attachments of one submission with
 * an icon for each file type. It also downloads an attachment through PengajuanRest into a temp
 * folder, then either opens it or copies it to a path the user picks. The grid load stores its
 * table in BindData and sets IsDataExist, and the attachment list sets IsFilesExist; callers read
 * these flags after the call completes. Each database read uses a fresh connection from
 * DbConnection. Errors are logged through DebugHelper under the Name constant and are not
 * rethrown.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Threading.Tasks;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.Interfaces;
using id.go.torlator.sidik.RestApi;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace id.go.torlator.sidik.Controllers
{
    internal class PengajuanController : DbConnection
    {
        /// <summary>
        /// Passed to DebugHelper.ErrorLog as the source class of each logged error.
        /// </summary>
        private const string Name = "PengajuanController";
        public BindingSource BindData = new BindingSource();
        public bool IsDataExist, IsFilesExist;
        private readonly PengajuanRest _pengajuanRest = new PengajuanRest();
        private readonly NotifHelper _notifHelper = new NotifHelper();
        public string WorkFolder { private get; set; }

        /// <summary>
        /// Runs sp_list_pengajuan_masuk and binds the rows to the grid. With zero rows the grid is
        /// hidden and IsDataExist is false. A thrown error is only logged, and the flag keeps its
        /// earlier value.
        /// </summary>
        public async Task GetDataPengajuanMasuk(GridGroupingControl dataGrid, Form form)
        {
            using (new WaitCursor(form))
            {
                var dt = new DataTable();
                using (var conn = GetDbConnection())
                using (var cmd = new MySqlCommand("sp_list_pengajuan_masuk", conn) { CommandType = CommandType.StoredProcedure })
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
                                dataGrid.GridGroupDropArea.DragColumnHeaderText = string.Format("Data Pengajuan Masuk [ Total: {0} ]. Tarik judul kolom ke area ini untuk grup.", dt.Rows.Count);
                                // Hide these columns
                                dataGrid.TableDescriptor.VisibleColumns.Remove("pengajuan_id");
                                dataGrid.TableDescriptor.VisibleColumns.Remove("pengguna_id");
                                dataGrid.TableDescriptor.VisibleColumns.Remove("tgl_buat");
                                dataGrid.TableDescriptor.VisibleColumns.Remove("jam_durasi");
                                // Group "1" loses the Durasi column and gets the plain formatting.
                                // Every other group keeps Durasi and is formatted by
                                // FormatTableDurasi.
                                if (Globals.UserGrup == "1")
                                {
                                    dataGrid.TableDescriptor.VisibleColumns.Remove("Durasi");
                                    DataGridHelper.FormatTable(dataGrid);
                                }
                                else
                                {
                                    DataGridHelper.FormatTableDurasi(dataGrid);
                                }
                                IsDataExist = true;
                            }
                            else { IsDataExist = false; }
                            // This is set outside the row check, so an empty reload hides a grid
                            // that showed rows before.
                            dataGrid.Visible = dt.Rows.Count > 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugHelper.ErrorLog("PENGAJUAN", "LIST", Name, "GetDataPengajuanMasuk", ex, true);
                    }
                }
            }
        }
        /// <summary>
        /// Synchronous: adds one large-icon item to the list view for each row of
        /// sp_list_pengajuan_files. Column 0 becomes the caption after a '#', column 1 is kept in
        /// Tag, and column 2 is read as the file extension that picks the icon. IsFilesExist and
        /// the list's visibility follow whether any row came back.
        /// </summary>
        public void GetLampiranPengajuan(int idPengajuan, ListView listView, Form form)
        {
            using (new WaitCursor(form))
            {
                using (var conn = GetDbConnection())
                using (var cmd = new MySqlCommand("sp_list_pengajuan_files", conn) { CommandType = CommandType.StoredProcedure })
                {
                    try
                    {
                        conn.Open();
                        cmd.Parameters.AddWithValue("@p_pengajuan_id", idPengajuan);
                        using (var dr = cmd.ExecuteReader())
                        {
                            if (dr.HasRows)
                            {
                                // Old items are cleared only when new rows exist. With no rows the
                                // previous items stay, but the list is hidden further down.
                                listView.Items.Clear();
                                listView.View = View.LargeIcon;
                                listView.LargeImageList = new ImageHelper().ListViewIcon();
                                listView.Refresh();
                                while (dr.Read())
                                {
                                    var item = new ListViewItem
                                    {
                                        Text = "#" + dr.GetString(0),
                                        Tag = dr.GetString(1),
                                    };
                                    // ImageIndex
                                    switch (dr.GetString(2).ToLower())
                                    {
                                        // Matching ignores case through ToLower, so "PDF" maps to
                                        // index 0. Extensions not listed leave ImageIndex at its
                                        // default, and the item shows no icon.
                                        case "pdf":
                                            item.ImageIndex = 0;
                                            break;
                                        case "xls":
                                        case "xlsx":
                                            item.ImageIndex = 1;
                                            break;
                                        case "doc":
                                        case "docx":
                                            item.ImageIndex = 2;
                                            break;
                                        case "jpg":
                                        case "jpeg":
                                        case "png":
                                        case "bmp":
                                            item.ImageIndex = 3;
                                            break;
                                    }
                                    listView.Items.Add(item);
                                }
                            }
                            // HasRows keeps its value after the read loop, so this still tells
                            // whether the procedure returned any row.
                            IsFilesExist = dr.HasRows;
                            listView.Visible = IsFilesExist;
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugHelper.ErrorLog("LAMPIRAN", "PENGAJUAN", Name, "GetLampiranPengajuan", ex, true);
                    }
                }
            }
        }
        /// <summary>
        /// Downloads one attachment into tempFolder. With openFile true it opens the file in the
        /// shell; otherwise it offers a save dialog and copies the file there. Each failed step
        /// shows a warning and returns, and exceptions are logged.
        /// </summary>
        public async Task DownloadLampiranPengajuan(string tempFolder, int idPengajuan, int idPemohon, string fileName, Form form, bool openFile = true)
        {
            using (new WaitCursor(form))
            {
                try
                {
                    if (!Directory.Exists(tempFolder)) { Directory.CreateDirectory(tempFolder); }
                    var baseDir = Path.GetFullPath(tempFolder);
                    // The trailing separator keeps the StartsWith check below from accepting a
                    // sibling folder such as "C:\tmp2" for a base of "C:\tmp".
                    if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString())) { baseDir += Path.DirectorySeparatorChar; }
                    // Only the last segment of fileName is kept: tempFolder "C:\tmp" with fileName
                    // "..\a.pdf" gives "C:\tmp\a.pdf". A null fileName becomes an empty name.
                    var destFn = Path.GetFullPath(Path.Combine(baseDir, Path.GetFileName(fileName) ?? string.Empty));
                    // The result must lie strictly inside baseDir. A fileName that ends in a
                    // separator leaves an empty name, so destFn equals "C:\tmp\" and the length
                    // check rejects it.
                    if (!destFn.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || destFn.Length <= baseDir.Length)
                    {
                        _notifHelper.MsgBoxWarning("Nama file lampiran tidak valid.");
                        return;
                    }
                    // The REST call receives the original fileName; only the local path uses the
                    // stripped name. A null buffer is treated as a failed download.
                    var buffer = await _pengajuanRest.DownloadLampiranPengajuan(idPengajuan, idPemohon, fileName);
                    if (buffer == null) { _notifHelper.MsgBoxWarning("Gagal download file lampiran."); return; }
                    if (!new FileHelper().BytesToFile(buffer, destFn) ) { _notifHelper.MsgBoxWarning("Gagal buka lampiran surat masuk."); return; }
                    // Process.Start on a file path opens it with the program tied to its
                    // extension. The temp copy is left in place.
                    if (openFile) { Process.Start(destFn); return; }
                    // The extension without its dot builds the dialog filter: "a.pdf" gives "pdf"
                    // and "PDF file|*.pdf".
                    var ext = Path.GetExtension(destFn).Replace(".", "");
                    var sfd = new SaveFileDialog
                    {
                        Title = "Simpan file lampiran",
                        Filter = ext.ToUpper() + " file|*." + ext,
                        DefaultExt = ext,
                        AddExtension = true
                    };
                    if (sfd.ShowDialog() == DialogResult.OK && sfd.CheckPathExists)
                    {
                        // Copies the temp file to the chosen path, overwriting any file already
                        // there.
                        File.Copy(destFn, sfd.FileName, true);
                    }
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LAMPIRAN", "PENGAJUAN", Name, "DownloadLampiranPengajuan", ex, true);
                }
            }
        }
    }
}
