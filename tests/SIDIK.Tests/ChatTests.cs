using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Views;
using id.go.torlator.sidik.Views.Dinas;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace SIDIK.Tests
{
    public class ChatTests
    {
        private static readonly Image Avatar = new Bitmap(8, 8);

        private static int NewRoomWithApplicantMessage(int pegawai, string flg = "P")
        {
            var id = Db.NewProses(pegawai, flg);
            Db.Scalar("INSERT INTO chat (pengajuan_id, pemohon_id, perihal, pengirim, nama_pengirim, pesan, tanggal, dari_pemohon, dibaca) VALUES (@id, 1, 'Tes', '11', 'Rahmat Hidayat', 'Halo petugas', NOW() - INTERVAL 1 MINUTE, '1', 'N')", ("@id", id));
            return id;
        }

        [Fact]
        public async Task ChatWindow_SendsAndLoadsMessagesOnTheirSides()
        {
            Assert.True(await Session.LoginAs("2222"));
            var room = NewRoomWithApplicantMessage(2);
            var chat = new ChatPengajuan { IdPengajuan = room, IdPemohon = 1, Perihal = "Tes", AvatarPemohon = Avatar };
            chat.Show();
            var radChat = Session.Field<RadChat>(chat, "RadChatPengajuan");
            Session.WaitFor(() => radChat.ChatElement.MessagesViewElement.Items.Count == 1);
            Assert.Same(Avatar, radChat.ChatElement.MessagesViewElement.Items[0].Message.Author.Avatar);

            Session.Call(chat, "RadChat_SendMessage", radChat, new SendMessageEventArgs(new ChatTextMessage("Sedang diproses", radChat.Author, DateTime.Now)));
            Session.WaitFor(() => radChat.ChatElement.MessagesViewElement.Items.Count == 2);
            Session.Call(chat, "ButtonRefresh_Click");
            Session.WaitFor(() => Session.Field<Control>(chat, "ButtonRefresh").Enabled);
            var last = (ChatTextMessage)radChat.ChatElement.MessagesViewElement.Items.Last().Message;
            Assert.Equal("Sedang diproses", last.Message);
            Assert.Same(radChat.Author, last.Author);
            Assert.Equal("22", (string)Db.Scalar("SELECT pengirim FROM chat WHERE pengajuan_id = @id AND dari_pemohon = '0'", ("@id", room)));
            chat.Close();
            // The minute loop ends once the window is closed.
            var loop = (Task)typeof(ChatPengajuan).GetMethod("DoRefreshChat", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(chat, null);
            Assert.True(loop.IsCompleted);
        }

        [Fact]
        public async Task FailedSend_WarnsAndAddsNothing()
        {
            Assert.True(await Session.LoginAs("2222"));
            var room = Db.NewProses(2, "P");
            var chat = new ChatPengajuan { IdPengajuan = room, IdPemohon = 1, Perihal = "Tes", AvatarPemohon = Avatar };
            chat.Show();
            var radChat = Session.Field<RadChat>(chat, "RadChatPengajuan");
            Session.WaitFor(() => Session.Field<Control>(chat, "ButtonRefresh").Enabled);
            var token = Globals.ApiToken;
            Globals.ApiToken = "bukan-token";
            try
            {
                using (var box = new ModalAnswer())
                {
                    Session.Call(chat, "RadChat_SendMessage", radChat, new SendMessageEventArgs(new ChatTextMessage("Halo", radChat.Author, DateTime.Now)));
                    Session.WaitFor(() => box.All.Contains("Gagal kirim pesan"));
                }
            }
            finally { Globals.ApiToken = token; }
            // A chat item that is not a text message is not sent.
            Session.Call(chat, "RadChat_SendMessage", radChat, new SendMessageEventArgs(new ChatMessage(radChat.Author, DateTime.Now)));
            Assert.Empty(radChat.ChatElement.MessagesViewElement.Items);
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM chat WHERE pengajuan_id = @id", ("@id", room)));
            chat.Dispose();
        }

        [Fact]
        public async Task GetPesan_RedrawsOnlyWhenTheCountChanges()
        {
            Assert.True(await Session.LoginAs("2222"));
            var room = NewRoomWithApplicantMessage(2);
            var controller = new ChatController();
            var radChat = new RadChat();
            var me = new Author(null, "Andi");
            await controller.GetPesan(room, radChat, me, Avatar, new Form());
            radChat.AddMessage(new ChatTextMessage("penanda", me, DateTime.Now));
            await controller.GetPesan(room, radChat, me, Avatar, new Form());
            Assert.Equal(2, radChat.ChatElement.MessagesViewElement.Items.Count);
            Assert.True(await controller.KirimChat(room, "Balasan", 1, "Tes", new Form()));
            await controller.GetPesan(room, radChat, me, Avatar, new Form());
            Assert.Equal(new[] { "Halo petugas", "Balasan" }, radChat.ChatElement.MessagesViewElement.Items.Select(i => ((ChatTextMessage)i.Message).Message));
        }

        [Fact]
        public async Task ChatList_ShowsARoomUnreadUntilStaffLoadIt()
        {
            Assert.True(await Session.LoginAs("2222"));
            var room = NewRoomWithApplicantMessage(2);
            var controller = new ChatController();
            string FlgChat()
            {
                controller.IsDataExist = false;
                controller.GetDataChatPengajuan(new GridGroupingControl(), new Form());
                Session.WaitFor(() => controller.IsDataExist);
                return ((DataTable)controller.BindData.DataSource).Rows.Cast<DataRow>()
                    .Single(r => Convert.ToInt32(r["pengajuan_id"]) == room)["flg_chat"].ToString();
            }
            Assert.Equal("N", FlgChat());
            await controller.GetPesan(room, new RadChat(), new Author(null, "Andi"), Avatar, new Form());
            Assert.Equal("Y", FlgChat());
        }

        [Theory]
        [InlineData("P", typeof(UploadProsesPengajuan))]
        [InlineData("S", typeof(DetailRiwayatProses))]
        public async Task BukaProses_OpensTheFormOfTheProcessState(string flg, Type expected)
        {
            Assert.True(await Session.LoginAs("2222"));
            var room = NewRoomWithApplicantMessage(2, flg);
            using (var main = new MainForm())
            {
                main.Show();
                var window = new DataChatPengajuan { MdiParent = main };
                window.Show();
                var grid = Session.Field<GridGroupingControl>(window, "DataGGC");
                Session.WaitFor(() => grid.Visible);
                grid.Table.Records.Single(r => Convert.ToInt32(r.GetValue("pengajuan_id")) == room).SetCurrent();
                Form opened = null;
                using (new ModalAnswer(onDialog: f => { opened = f; f.Close(); }))
                    Session.Call(window, "TsmBukaProses_Click");
                Assert.IsType(expected, opened);
                Assert.Equal(room, expected == typeof(UploadProsesPengajuan) ? ((UploadProsesPengajuan)opened).IdProses : ((DetailRiwayatProses)opened).IdProses);
                window.Close();
            }
        }
    }
}
