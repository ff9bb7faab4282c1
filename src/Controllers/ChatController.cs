/*
 * Supports the chat screens. GetPesan fetches a room's messages over REST as JSON, turns them into
 * a DataTable and redraws the RadChat, and KirimChat posts a new message. GetDataChatPengajuan
 * fills a grouping grid with the user's chat list from the sp_list_chat procedure. _chatCount is
 * kept between GetPesan calls, so repeated polling only rebuilds the view when the row count
 * changes. IsDataExist and BindData are public, so the form can read the list state and the bound
 * rows after loading.
 */
using Newtonsoft.Json;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.Interfaces;
using id.go.torlator.sidik.Properties;
using id.go.torlator.sidik.RestApi;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Telerik.WinControls.UI;

namespace id.go.torlator.sidik.Controllers
{
    internal class ChatController : DbConnection
    {
        public bool IsDataExist;
        public BindingSource BindData = new BindingSource();
        private readonly ChatRest _rest = new ChatRest();
        private readonly NotifHelper _notifHelper = new NotifHelper();
        /// <summary>
        /// Row count from the last full redraw. It starts at 0, so a first call that gets an empty
        /// room also returns early and draws nothing.
        /// </summary>
        private int _chatCount;

        public async System.Threading.Tasks.Task GetPesan(int idRoom, RadChat chatUi,
            Author author, Image avatarPemohon, Form form)
        {
            using (new WaitCursor(form))
            {
                try
                {
                    var response = await _rest.GetPesan(idRoom);

                    if (response == null)
                        return;

                    var dt = (DataTable)JsonConvert.DeserializeObject(response,
                        (typeof(DataTable)));

                    // Only counts are compared: with 5 rows drawn before and 5 now it returns
                    // without touching the view, and with 6 now it clears and redraws all 6.
                    if (_chatCount == dt.Rows.Count)
                        return;

                    chatUi.ChatElement.MessagesViewElement.Items.Clear();

                    foreach (DataRow dataRow in dt.Rows)
                    {
                        ChatMessage msg;
                        // Column 1 is compared with the user id followed by a literal 2. Matching
                        // rows use the caller's author, and every other row gets a new author
                        // named from column 2.
                        if (dataRow[1].ToString() != $"{Globals.UserId}2")
                        {
                            // Column 7 equal to "1" picks the applicant's avatar, and any other
                            // value picks the generic user image.
                            var autKirim = new Author(dataRow[7].ToString() == "1"
                                ? avatarPemohon
                                : Resources.user, dataRow[2].ToString());

                            // Column 3 is the message text and column 0 the timestamp, parsed with
                            // DateTime.Parse under the current culture.
                            msg = new ChatTextMessage(dataRow[3].ToString(), autKirim,
                                DateTime.Parse(dataRow[0].ToString()));
                        }
                        else
                        {
                            msg = new ChatTextMessage(dataRow[3].ToString(), author,
                                DateTime.Parse(dataRow[0].ToString()));
                        }
                        chatUi.AddMessage(msg);
                    }

                    // Saved only once every row is drawn, so a rebuild that failed part-way is
                    // redone on the next call.
                    _chatCount = dt.Rows.Count;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("CHAT", "PESAN", nameof(ChatController), nameof(GetPesan), ex, true);
                }
                finally
                {
                    // Runs on every exit, including a null response, an unchanged count or an
                    // error, so the chat control is shown after the first call whatever happened.
                    if (!chatUi.Visible)
                        chatUi.Visible = true;
                }
            }
        }

        public async System.Threading.Tasks.Task<bool> KirimChat(int idRoom, string pesan, int idPemohon,
            string namaLayanan, Form form)
        {
            using (new WaitCursor(form))
            {
                var kirim = await _rest.KirimPesan(idRoom, pesan, idPemohon, namaLayanan);

                // The warning is shown here, so callers can act on the returned flag without
                // showing their own message.
                if (!kirim)
                    _notifHelper.MsgBoxWarning(@"Gagal kirim pesan. Periksa koneksi internet atau hubungi admin.");
                return kirim;
            }
        }

        /// <summary>
        /// Async void: callers cannot await this. Exceptions from the query are logged, leaving
        /// IsDataExist unchanged.
        /// </summary>
        public async void GetDataChatPengajuan(GridGroupingControl dataGrid, Form form)
        {
            using (new WaitCursor(form))
            {
                var dt = new DataTable();
                using (var conn = GetDbConnection())
                {
                    var cmd = new MySqlCommand("sp_list_chat", conn)
                    { CommandType = CommandType.StoredProcedure };

                    using (cmd)
                    {
                        try
                        {
                            conn.Open();
                            cmd.Parameters.AddWithValue("@p_user_id", Globals.UserId);
                            using (var reader = await cmd.ExecuteReaderAsync())
                            {
                                dt.Load(reader);

                                // BindData gets the table even when it is empty, so it always
                                // holds the latest result, but the grid is only rebound when there
                                // are rows.
                                BindData.DataSource = dt;

                                if (dt.Rows.Count > 0)
                                {
                                    dataGrid.DataSource = BindData;
                                    dataGrid.GridGroupDropArea.DragColumnHeaderText =
                                        $@"Data Chat Pengajuan [ Total: {dt.Rows.Count} ]. Tarik judul kolom ke area ini untuk grup.";

                                    // These columns stay in the bound table and are only hidden
                                    // from view, so row records still carry them.
                                    dataGrid.TableDescriptor.VisibleColumns.Remove("pengajuan_id");
                                    dataGrid.TableDescriptor.VisibleColumns.Remove("nik");
                                    dataGrid.TableDescriptor.VisibleColumns.Remove("pemohon_id");
                                    dataGrid.TableDescriptor.VisibleColumns.Remove("ket_pengajuan");
                                    dataGrid.TableDescriptor.VisibleColumns.Remove("flg_proses");
                                    dataGrid.TableDescriptor.VisibleColumns.Remove("flg_chat");
                                    dataGrid.TableDescriptor.VisibleColumns.Remove("tanggal_selesai");
                                    dataGrid.TableDescriptor.VisibleColumns.Remove("ket_proses");

                                    DataGridHelper.FormatTable(dataGrid, true, "[flg_chat] = 'N'", Color.DarkGreen);
                                    IsDataExist = true;
                                }
                                else
                                {
                                    IsDataExist = false;
                                }

                                // With no rows the grid is hidden, since its DataSource was not
                                // rebound above.
                                dataGrid.Visible = dt.Rows.Count > 0;
                            }
                        }
                        catch (Exception ex)
                        {
                            DebugHelper.ErrorLog("CHAT", "LIST", nameof(ChatController), nameof(GetDataChatPengajuan), ex, true);
                        }
                    }
                }
            }
        }
    }
}
