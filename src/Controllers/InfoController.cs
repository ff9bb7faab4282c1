/*
 * Supports the applicant-info screen. The counter (loket) status is read from and written to the
 * APP/LOKET row of mstbl. An applicant's identity files are listed from the sp_list_identitas
 * procedure into a ListView, and a file is fetched over REST into a temp folder and then opened or
 * copied to a place the user picks. StatusLoket fills LoketStatus and LoketKet, so they only hold
 * current values after it returns true. DownloadIdentitas uses IsInsideFolder to check that the
 * given name resolves inside the temp folder before anything is requested or written.
 */
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.Interfaces;
using id.go.torlator.sidik.RestApi;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace id.go.torlator.sidik.Controllers
{
    internal class InfoController : DbConnection
    {
        private readonly NotifHelper _notifHelper = new NotifHelper();

        /// <summary>
        /// Set only by StatusLoket on success; a failed read keeps the previous value.
        /// </summary>
        public string LoketStatus { get; private set; }

        public string LoketKet { get; private set; }

        public bool IsFilesExist;

        private readonly InfoRest _infoRest = new InfoRest();

        /// <summary>
        /// Cek status loket (open)
        /// </summary>
        /// <returns>
        /// open and keterangan from table mstbl
        /// </returns>
        public async Task<bool> StatusLoket()
        {
            try
            {
                using (var conn = GetDbConnection())
                {
                    var cmd = new MySqlCommand("SELECT TBTXT0, TBTXT1 FROM mstbl WHERE TBCOD = 'APP' AND TBKEY = 'LOKET'", conn)
                    { CommandType = CommandType.Text };

                    using (cmd)
                    {
                        conn.Open();
                        using (var reader = await cmd.ExecuteReaderAsync())
                        {
                            // On an empty result ReadAsync returns false and HasRows is false, so
                            // the method returns false and both properties keep their old values.
                            await reader.ReadAsync();

                            if (!reader.HasRows) return false;

                            LoketStatus = reader.GetString(0);
                            LoketKet = reader.GetString(1);
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any error, including a NULL in either column, is swallowed without logging and
                // reported only as false.
                return false;
            }
        }

        /// <summary>
        /// Simpan status dan ket. loket [Open or Close]
        /// </summary>
        public async Task<bool> SimpanStatusLoket(string status, string ket, Form form)
        {
            using (new WaitCursor(form))
            {
                using (var conn = GetDbConnection())
                {
                    // Targets the same fixed TBCOD/TBKEY pair as StatusLoket. The number of
                    // affected rows is not checked, so true comes back whenever the statement runs
                    // without error.
                    var cmd = new MySqlCommand("UPDATE mstbl SET TBTXT0 = @p_status, TBTXT1 = @p_ket WHERE TBCOD = 'APP' AND TBKEY = 'LOKET'", conn)
                    { CommandType = CommandType.Text };

                    using (cmd)
                    {
                        try
                        {
                            form.Enabled = false;

                            conn.Open();

                            cmd.Parameters.AddWithValue("@p_status", status);
                            cmd.Parameters.AddWithValue("@p_ket", ket);
                            await cmd.ExecuteNonQueryAsync();
                            return true;
                        }
                        catch (Exception)
                        {
                            _notifHelper.MsgBoxError("Gagal simpan status loket.");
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

        /// <summary>
        /// Runs synchronously: the query and all list updates happen on the calling thread while
        /// the wait cursor shows.
        /// </summary>
        public void GetIdentitas(int idPemohon, ListView listView, Form form)
        {
            using (new WaitCursor(form))
            {
                using (var conn = GetDbConnection())
                {
                    var cmd = new MySqlCommand("sp_list_identitas", conn)
                    { CommandType = CommandType.StoredProcedure };

                    using (cmd)
                    {
                        try
                        {
                            conn.Open();
                            cmd.Parameters.AddWithValue("@p_user_id", idPemohon);

                            using (var reader = cmd.ExecuteReader())
                            {
                                // When the procedure returns no rows the list is not cleared; it
                                // is only hidden below, so old items stay in it.
                                if (reader.HasRows)
                                {
                                    listView.Items.Clear();
                                    listView.View = View.LargeIcon;
                                    listView.LargeImageList = new ImageHelper().ListViewIcon();
                                    listView.Refresh();

                                    while (reader.Read())
                                    {
                                        // Column 0 is the caption shown, column 2 goes into Tag,
                                        // and column 3 is the file extension.
                                        var item = new ListViewItem
                                        {
                                            Text = reader.GetString(0),
                                            Tag = reader.GetString(2)
                                        };

                                        // Lower-cased so PDF and pdf match. The index order must
                                        // match the icons from ImageHelper.ListViewIcon. Any other
                                        // extension keeps the default ImageIndex of -1, which
                                        // shows no icon.
                                        switch (reader.GetString(3).ToLower())
                                        {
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
                                            case "bmp":
                                            case "png":
                                            case "jpg":
                                            case "jpeg":
                                                item.ImageIndex = 3;
                                                break;
                                        }

                                        listView.Items.Add(item);
                                    }
                                }
                                // Errors are logged, and IsFilesExist and the list's visibility
                                // keep their previous values.
                                IsFilesExist = reader.HasRows;
                                listView.Visible = IsFilesExist;
                            }
                        }
                        catch (Exception ex)
                        {
                            DebugHelper.ErrorLog("IDENTITAS", "LIST", nameof(InfoController), nameof(GetIdentitas), ex, true);
                        }
                    }
                }
            }
        }

        public async System.Threading.Tasks.Task DownloadIdentitas(string tempFolder, int idPemohon, string fileName,
            Form form, bool openFile = true)
        {
            using (new WaitCursor(form))
            {
                try
                {
                    // Created if absent, so callers need not prepare the folder before the
                    // download is written.
                    if (!Directory.Exists(tempFolder))
                        Directory.CreateDirectory(tempFolder);

                    var destFn = Path.Combine(tempFolder, fileName);

                    // Path.Combine returns fileName unchanged when it is rooted, and GetFullPath
                    // resolves .. parts. Names like ..\x.pdf or C:\x.pdf are therefore rejected
                    // before any request is made.
                    if (!IsInsideFolder(tempFolder, destFn))
                    {
                        _notifHelper.MsgBoxWarning(@"Gagal download foto identitas.");
                        return;
                    }

                    var bytes = await _infoRest.DownloadIdentitas(idPemohon, fileName);

                    if (bytes == null)
                    {
                        _notifHelper.MsgBoxWarning(@"Gagal download foto identitas.");
                        return;
                    }

                    var s = new FileHelper().BytesToFile(bytes, destFn);
                    if (!s)
                    {
                        _notifHelper.MsgBoxWarning(@"Gagal buka foto identitas.");
                        return;
                    }

                    if (openFile)
                    {
                        // Opens the file with the program associated with its extension and leaves
                        // the temp copy in place.
                        Process.Start(destFn);
                        return;
                    }

                    // For ktp.jpg this yields jpg, giving the filter "JPG file|*.jpg" and default
                    // extension jpg.
                    var ext = Path.GetExtension(destFn).Replace(".", "");

                    var saveFileDialog1 = new SaveFileDialog
                    {
                        Title = @"Simpan file lampiran",
                        Filter = ext.ToUpper() + " file|*." + ext,
                        DefaultExt = ext,
                        AddExtension = true
                    };

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        if (saveFileDialog1.CheckPathExists)
                        {
                            // Copies from the temp file with overwrite on, so choosing an existing
                            // file replaces it.
                            File.Copy(destFn, saveFileDialog1.FileName, true);
                        }
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("IDENTITAS", "DOWNLOAD", nameof(InfoController), nameof(DownloadIdentitas), ex, true);
                }
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            var baseFull = Path.GetFullPath(folder);
            // The trailing separator keeps a sibling such as C:\tmp2\a.pdf from counting as inside
            // C:\tmp.
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path);
            // Case-insensitive, so C:\Tmp\a.pdf counts as inside c:\tmp.
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}
