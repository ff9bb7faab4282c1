/*
 * Shows the chat for one submission in a Telerik chat control. On load it fills the avatar and
 * subject from the public fields. It then starts a loop that reloads messages through
 * ChatController every 60 seconds until the form is disposed. A typed message goes to KirimChat
 * and is shown only if that call returns true. Item formatting styles own messages and the other
 * party's messages differently. The opener must set IdPengajuan, IdPemohon, Perihal and
 * AvatarPemohon before the form loads, because Load and the later calls read them.
 */
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace id.go.torlator.sidik.Views.Dinas
{
    public sealed partial class ChatPengajuan : Form
    {
        private System.ComponentModel.IContainer components;
        private RadChat RadChatPengajuan;
        private PictureBox pictureBox1;
        private Label LabelJenis;
        private RadThemeManager radThemeManager1;
        private RjButton ButtonRefresh;
        private Label label3;

        /// <summary>
        /// One controller instance serves the refresh loop, the manual refresh and sending.
        /// </summary>
        private readonly ChatController _controller = new ChatController();
        /// <summary>
        /// Every message bubble reuses this one font in RadChat_ItemFormatting.
        /// </summary>
        private readonly Font _font = new Font("Segoe UI", 12F, FontStyle.Regular);
        public int IdPengajuan;
        public int IdPemohon;
        public string Perihal;
        public Image AvatarPemohon;
        /// <summary>
        /// The same Author object is set on the chat control and passed to every GetPesan call.
        /// </summary>
        private readonly Author _author = new Author((Image)Properties.Resources.user2, Globals.UserNamaLengkap);

        public ChatPengajuan()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
            DoubleBuffered = true; // mengurangi flicker

        }
        private void InitData()
        {
            // With this off, the control does not show a typed message on its own;
            // RadChat_SendMessage adds it after a successful send.
            RadChatPengajuan.AutoAddUserMessages = false;
            RadChatPengajuan.Author = _author;
            LabelJenis.Text = Perihal;
            ButtonRefresh.Enabled = true;
        }
        /// <summary>
        /// Reloads the messages, then waits 60 seconds before the next round, until the form is
        /// disposed.
        /// </summary>
        private async Task DoRefreshChat()
        {
            while (!IsDisposed)
            {
                ButtonRefresh.Enabled = false; // anti spam klik & race condition

                await _controller.GetPesan(IdPengajuan, RadChatPengajuan, _author, AvatarPemohon, this);
                ButtonRefresh.Enabled = true;
                // The wait is not cut short by disposal, so the IsDisposed check runs only once
                // the full minute has passed.
                await Task.Delay(TimeSpan.FromSeconds(60));
            }
        }
        private void ChatPengajuan_Load(object sender, EventArgs e)
        {
            pictureBox1.Image = AvatarPemohon;
            InitData();
            // The task is discarded so Load returns at once while the loop keeps running on the UI
            // context.
            _ = DoRefreshChat();
        }

        private async void RadChat_SendMessage(object sender, SendMessageEventArgs e)
        {
            var msg = e.Message as ChatTextMessage;
            // Anything that is not a text message, or has no text, is dropped without being sent.
            if (msg == null || msg.Message == null)
            {
                return;
            }
            Console.WriteLine("SEND: " + msg.Message);
            // The subject label's text goes along with the message; on a false result the message
            // never appears in the chat.
            if (!await _controller.KirimChat(IdPengajuan, msg.Message, IdPemohon, LabelJenis.Text, this)) return;
            RadChatPengajuan.AddMessage(msg);
        }
        private void RadChat_ItemFormatting(object sender, ChatItemElementEventArgs e)
        {
            // Own messages hide the avatar and get a purple fill; everything else shows a 36x36
            // avatar on a dark fill.
            if (e.ItemElement.IsOwnMessage && e.ItemElement is TextMessageItemElement textMessageItem)
            {
                textMessageItem.ForeColor = Color.White;
                textMessageItem.AvatarPictureElement.DrawImage = false;
                textMessageItem.MainMessageElement.Font = _font;
                textMessageItem.MainMessageElement.DrawFill = true;
                textMessageItem.MainMessageElement.BackColor = Color.FromArgb(255, 111, 97, 232);
            }
            else if (e.ItemElement is TextMessageItemElement otherItem)
            {
                otherItem.ForeColor = Color.White;
                otherItem.AvatarPictureElement.DrawImage = true;
                otherItem.AvatarPictureElement.MinSize = new Size(36, 36);
                otherItem.AvatarPictureElement.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                otherItem.MainMessageElement.Font = _font;
                otherItem.MainMessageElement.DrawFill = true;
                otherItem.MainMessageElement.BackColor = Color.FromArgb(255, 43, 34, 81);
            }
        }

        private async void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // The button stays disabled during the fetch so it cannot be clicked again
            // mid-request.
            ButtonRefresh.Enabled = false;
            await _controller.GetPesan(IdPengajuan, RadChatPengajuan, _author, AvatarPemohon, this);
            ButtonRefresh.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
