using System.Drawing;
using System.Windows.Forms;
using id.go.torlator.sidik.Helper.UI.RJControls;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace id.go.torlator.sidik.Views.Dinas
{
    partial class ChatPengajuan
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            RadChatPengajuan = new RadChat();
            pictureBox1 = new PictureBox();
            label3 = new Label();
            LabelJenis = new Label();
            ButtonRefresh = new RjButton();
            radThemeManager1 = new RadThemeManager(components);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            //
            // pictureBox1
            //
            pictureBox1.BackColor = Color.White;
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Location = new Point(12, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(56, 56);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.FromArgb(64, 64, 64);
            label3.Location = new Point(78, 14);
            label3.Name = "label3";
            label3.TabIndex = 1;
            label3.Text = "Percakapan Pengajuan";
            //
            // LabelJenis
            //
            LabelJenis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            LabelJenis.AutoEllipsis = true;
            LabelJenis.Font = new Font("Segoe UI", 9.75F);
            LabelJenis.ForeColor = Color.DimGray;
            LabelJenis.Location = new Point(79, 42);
            LabelJenis.Name = "LabelJenis";
            LabelJenis.Size = new Size(494, 20);
            LabelJenis.TabIndex = 2;
            //
            // ButtonRefresh
            //
            ButtonRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonRefresh.BackColor = Color.DarkOrchid;
            ButtonRefresh.BackgroundColor = Color.DarkOrchid;
            ButtonRefresh.BorderColor = Color.DarkOrchid;
            ButtonRefresh.BorderRadius = 5;
            ButtonRefresh.BorderSize = 0;
            ButtonRefresh.FlatAppearance.BorderSize = 0;
            ButtonRefresh.FlatStyle = FlatStyle.Flat;
            ButtonRefresh.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ButtonRefresh.ForeColor = Color.White;
            ButtonRefresh.Location = new Point(589, 22);
            ButtonRefresh.Name = "ButtonRefresh";
            ButtonRefresh.Size = new Size(99, 36);
            ButtonRefresh.TabIndex = 3;
            ButtonRefresh.Text = "REFRESH";
            ButtonRefresh.TextColor = Color.White;
            ButtonRefresh.UseVisualStyleBackColor = false;
            ButtonRefresh.Click += ButtonRefresh_Click;
            //
            // RadChatPengajuan
            //
            RadChatPengajuan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            RadChatPengajuan.BackColor = Color.White;
            RadChatPengajuan.Font = new Font("Segoe UI", 9.75F);
            RadChatPengajuan.Location = new Point(12, 78);
            RadChatPengajuan.Name = "RadChatPengajuan";
            RadChatPengajuan.Size = new Size(676, 510);
            RadChatPengajuan.TabIndex = 4;
            RadChatPengajuan.SendMessage += RadChat_SendMessage;
            RadChatPengajuan.ItemFormatting += RadChat_ItemFormatting;
            //
            // ChatPengajuan
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 600);
            Controls.Add(pictureBox1);
            Controls.Add(label3);
            Controls.Add(LabelJenis);
            Controls.Add(ButtonRefresh);
            Controls.Add(RadChatPengajuan);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChatPengajuan";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Percakapan Pengajuan";
            Load += ChatPengajuan_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
