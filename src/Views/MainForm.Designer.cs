namespace id.go.torlator.sidik.Views
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.RibbonMain = new Syncfusion.Windows.Forms.Tools.RibbonControlAdv();
            this.RtsAdmin = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.TsAdmin = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.SButtonAdminPegawai = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonAdminLayanan = new System.Windows.Forms.ToolStripButton();
            this.SButtonAdminHasil = new System.Windows.Forms.ToolStripButton();
            this.SButtonAdminInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonAdminProsesHis = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonAdminLoket = new System.Windows.Forms.ToolStripButton();
            this.RtsDinas = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.TsOperatorOpd = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.SButtonPengajuanIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonDinasProses = new System.Windows.Forms.ToolStripButton();
            this.SButtonDinasProsesHis = new System.Windows.Forms.ToolStripButton();
            this.SButtonDinasChat = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonDinasProsesAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripTabItem2 = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.toolStripEx2 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.SButtonDashboard = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonLogout = new System.Windows.Forms.ToolStripButton();
            this.TsOperator = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.SButtonDispaLapor = new System.Windows.Forms.ToolStripButton();
            this.SButtonDispaPanik = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonOpDispo = new System.Windows.Forms.ToolStripDropDownButton();
            this.TsmRiwayatLaporDispatch = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmRiwayatPanikDispatch = new System.Windows.Forms.ToolStripMenuItem();
            this.SButtonOpLokasi = new System.Windows.Forms.ToolStripButton();
            this.PanelMain = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelHari = new System.Windows.Forms.Label();
            this.labelTanggal = new System.Windows.Forms.Label();
            this.labelJam = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LabelNamaUser = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonMain)).BeginInit();
            this.RibbonMain.SuspendLayout();
            this.RtsAdmin.Panel.SuspendLayout();
            this.TsAdmin.SuspendLayout();
            this.RtsDinas.Panel.SuspendLayout();
            this.TsOperatorOpd.SuspendLayout();
            this.toolStripTabItem2.Panel.SuspendLayout();
            this.toolStripEx2.SuspendLayout();
            this.TsOperator.SuspendLayout();
            this.PanelMain.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonMain
            // 
            this.RibbonMain.CaptionFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RibbonMain.CollapseBehavior = Syncfusion.Windows.Forms.Tools.CollapseBehavior.Standard;
            this.RibbonMain.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RibbonMain.Header.AddMainItem(RtsAdmin);
            this.RibbonMain.Header.AddMainItem(RtsDinas);
            this.RibbonMain.Header.AddMainItem(toolStripTabItem2);
            this.RibbonMain.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Metro;
            this.RibbonMain.Location = new System.Drawing.Point(1, 0);
            this.RibbonMain.MenuButtonFont = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RibbonMain.MenuButtonText = "";
            this.RibbonMain.MenuButtonVisible = false;
            this.RibbonMain.MenuButtonWidth = 56;
            this.RibbonMain.MenuColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.RibbonMain.Name = "RibbonMain";
            this.RibbonMain.OfficeColorScheme = Syncfusion.Windows.Forms.Tools.ToolStripEx.ColorScheme.Black;
            // 
            // RibbonMain.OfficeMenu
            // 
            this.RibbonMain.OfficeMenu.Name = "OfficeMenu";
            this.RibbonMain.OfficeMenu.ShowItemToolTips = true;
            this.RibbonMain.OfficeMenu.Size = new System.Drawing.Size(12, 65);
            this.RibbonMain.QuickPanelImageLayout = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.RibbonMain.RibbonHeaderImage = Syncfusion.Windows.Forms.Tools.RibbonHeaderImage.None;
            this.RibbonMain.RibbonStyle = Syncfusion.Windows.Forms.Tools.RibbonStyle.Office2010;
            this.RibbonMain.SelectedTab = this.RtsAdmin;
            this.RibbonMain.ShowLauncher = false;
            this.RibbonMain.ShowMinimizeButton = false;
            this.RibbonMain.ShowQuickItemsDropDownButton = false;
            this.RibbonMain.ShowRibbonDisplayOptionButton = false;
            this.RibbonMain.Size = new System.Drawing.Size(998, 175);
            this.RibbonMain.SystemText.QuickAccessDialogDropDownName = "Start menu";
            this.RibbonMain.SystemText.RenameDisplayLabelText = "&Display Name:";
            this.RibbonMain.TabIndex = 1;
            this.RibbonMain.ThemeName = "Office2010";
            this.RibbonMain.ThemeStyle.MoreCommandsStyle.PropertyGridViewBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.RibbonMain.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            // 
            // RtsAdmin
            // 
            this.RtsAdmin.AutoToolTip = false;
            this.RtsAdmin.Name = "RtsAdmin";
            // 
            // RibbonMain.ribbonPanel1
            // 
            this.RtsAdmin.Panel.Controls.Add(this.TsAdmin);
            this.RtsAdmin.Panel.Name = "ribbonPanel1";
            this.RtsAdmin.Panel.Padding = new System.Windows.Forms.Padding(10, 1, 0, 0);
            this.RtsAdmin.Panel.ScrollPosition = 0;
            this.RtsAdmin.Panel.TabIndex = 2;
            this.RtsAdmin.Panel.Text = "Admin";
            this.RtsAdmin.Position = 0;
            this.RtsAdmin.Size = new System.Drawing.Size(60, 25);
            this.RtsAdmin.Tag = "1";
            this.RtsAdmin.Text = "Admin";
            // 
            // TsAdmin
            // 
            this.TsAdmin.Dock = System.Windows.Forms.DockStyle.None;
            this.TsAdmin.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TsAdmin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.TsAdmin.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsAdmin.Image = null;
            this.TsAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButtonAdminPegawai,
            this.toolStripSeparator3,
            this.SButtonAdminLayanan,
            this.SButtonAdminHasil,
            this.SButtonAdminInfo,
            this.toolStripSeparator4,
            this.SButtonAdminProsesHis,
            this.toolStripSeparator10,
            this.SButtonAdminLoket});
            this.TsAdmin.Location = new System.Drawing.Point(10, 1);
            this.TsAdmin.Name = "TsAdmin";
            this.TsAdmin.Office12Mode = false;
            this.TsAdmin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TsAdmin.Size = new System.Drawing.Size(384, 116);
            this.TsAdmin.TabIndex = 0;
            this.TsAdmin.Text = "Admin";
            // 
            // SButtonAdminPegawai
            // 
            this.SButtonAdminPegawai.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminPegawai.Image")));
            this.SButtonAdminPegawai.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminPegawai.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminPegawai.Name = "SButtonAdminPegawai";
            this.SButtonAdminPegawai.Size = new System.Drawing.Size(79, 100);
            this.SButtonAdminPegawai.Text = "Rekap Proses\r\nPegawai";
            this.SButtonAdminPegawai.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminPegawai.ToolTipText = "Data Pengguna";
            this.SButtonAdminPegawai.Click += new System.EventHandler(this.SButtonAdminPegawai_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonAdminLayanan
            // 
            this.SButtonAdminLayanan.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminLayanan.Image")));
            this.SButtonAdminLayanan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminLayanan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminLayanan.Name = "SButtonAdminLayanan";
            this.SButtonAdminLayanan.Size = new System.Drawing.Size(53, 100);
            this.SButtonAdminLayanan.Text = "Jenis\r\nLayanan";
            this.SButtonAdminLayanan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminLayanan.ToolTipText = "Jenis Layanan";
            this.SButtonAdminLayanan.Click += new System.EventHandler(this.SButtonAdminLayanan_Click);
            // 
            // SButtonAdminHasil
            // 
            this.SButtonAdminHasil.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminHasil.Image")));
            this.SButtonAdminHasil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminHasil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminHasil.Name = "SButtonAdminHasil";
            this.SButtonAdminHasil.Size = new System.Drawing.Size(61, 100);
            this.SButtonAdminHasil.Text = "Hasil\r\nDokumen";
            this.SButtonAdminHasil.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminHasil.ToolTipText = "Hasil Dokumen";
            this.SButtonAdminHasil.Click += new System.EventHandler(this.SButtonAdminHasil_Click);
            // 
            // SButtonAdminInfo
            // 
            this.SButtonAdminInfo.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminInfo.Image")));
            this.SButtonAdminInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminInfo.Name = "SButtonAdminInfo";
            this.SButtonAdminInfo.Size = new System.Drawing.Size(82, 100);
            this.SButtonAdminInfo.Text = "Pengumuman\r\n";
            this.SButtonAdminInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminInfo.Click += new System.EventHandler(this.SButtonAdminInfo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonAdminProsesHis
            // 
            this.SButtonAdminProsesHis.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminProsesHis.Image")));
            this.SButtonAdminProsesHis.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminProsesHis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminProsesHis.Name = "SButtonAdminProsesHis";
            this.SButtonAdminProsesHis.Size = new System.Drawing.Size(90, 100);
            this.SButtonAdminProsesHis.Text = "Riwayat Proses \r\nLayanan";
            this.SButtonAdminProsesHis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminProsesHis.Click += new System.EventHandler(this.SButtonAdminProsesHis_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 103);
            this.toolStripSeparator10.Visible = false;
            // 
            // SButtonAdminLoket
            // 
            this.SButtonAdminLoket.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminLoket.Image")));
            this.SButtonAdminLoket.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminLoket.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminLoket.Name = "SButtonAdminLoket";
            this.SButtonAdminLoket.Size = new System.Drawing.Size(74, 100);
            this.SButtonAdminLoket.Text = "Status Loket\r\n";
            this.SButtonAdminLoket.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminLoket.ToolTipText = "Status Loket";
            this.SButtonAdminLoket.Visible = false;
            this.SButtonAdminLoket.Click += new System.EventHandler(this.SButtonAdminLoket_Click);
            // 
            // RtsDinas
            // 
            this.RtsDinas.AutoToolTip = false;
            this.RtsDinas.Name = "RtsDinas";
            this.RtsDinas.Padding = new System.Windows.Forms.Padding(0);
            // 
            // RibbonMain.ribbonPanel2
            // 
            this.RtsDinas.Panel.Controls.Add(this.TsOperatorOpd);
            this.RtsDinas.Panel.Name = "ribbonPanel2";
            this.RtsDinas.Panel.Padding = new System.Windows.Forms.Padding(10, 1, 0, 0);
            this.RtsDinas.Panel.ScrollPosition = 0;
            this.RtsDinas.Panel.TabIndex = 4;
            this.RtsDinas.Panel.Text = "Proses";
            this.RtsDinas.Position = 1;
            this.RtsDinas.Size = new System.Drawing.Size(60, 25);
            this.RtsDinas.Tag = "1";
            this.RtsDinas.Text = "Proses";
            // 
            // TsOperatorOpd
            // 
            this.TsOperatorOpd.Dock = System.Windows.Forms.DockStyle.None;
            this.TsOperatorOpd.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TsOperatorOpd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.TsOperatorOpd.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperatorOpd.Image = null;
            this.TsOperatorOpd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButtonPengajuanIn,
            this.toolStripSeparator2,
            this.SButtonDinasProses,
            this.SButtonDinasProsesHis,
            this.SButtonDinasChat,
            this.toolStripSeparator11,
            this.SButtonDinasProsesAll});
            this.TsOperatorOpd.Location = new System.Drawing.Point(10, 1);
            this.TsOperatorOpd.Name = "TsOperatorOpd";
            this.TsOperatorOpd.Office12Mode = false;
            this.TsOperatorOpd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TsOperatorOpd.Size = new System.Drawing.Size(305, 116);
            this.TsOperatorOpd.TabIndex = 3;
            this.TsOperatorOpd.Text = "Pengajuan";
            // 
            // SButtonPengajuanIn
            // 
            this.SButtonPengajuanIn.Image = ((System.Drawing.Image)(resources.GetObject("SButtonPengajuanIn.Image")));
            this.SButtonPengajuanIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonPengajuanIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonPengajuanIn.Name = "SButtonPengajuanIn";
            this.SButtonPengajuanIn.Size = new System.Drawing.Size(66, 100);
            this.SButtonPengajuanIn.Text = "Pengajuan\r\nMasuk";
            this.SButtonPengajuanIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonPengajuanIn.ToolTipText = "Pengajuan Masuk";
            this.SButtonPengajuanIn.Click += new System.EventHandler(this.SButtonPengajuanIn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonDinasProses
            // 
            this.SButtonDinasProses.Image = ((System.Drawing.Image)(resources.GetObject("SButtonDinasProses.Image")));
            this.SButtonDinasProses.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonDinasProses.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonDinasProses.Name = "SButtonDinasProses";
            this.SButtonDinasProses.Size = new System.Drawing.Size(66, 100);
            this.SButtonDinasProses.Text = "Proses\r\nPengajuan";
            this.SButtonDinasProses.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonDinasProses.ToolTipText = "Proses Pengajuan";
            this.SButtonDinasProses.Click += new System.EventHandler(this.SButtonDinasProses_Click);
            // 
            // SButtonDinasProsesHis
            // 
            this.SButtonDinasProsesHis.Image = ((System.Drawing.Image)(resources.GetObject("SButtonDinasProsesHis.Image")));
            this.SButtonDinasProsesHis.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonDinasProsesHis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonDinasProsesHis.Name = "SButtonDinasProsesHis";
            this.SButtonDinasProsesHis.Size = new System.Drawing.Size(87, 100);
            this.SButtonDinasProsesHis.Text = "Riwayat Proses\r\nOperator";
            this.SButtonDinasProsesHis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonDinasProsesHis.Click += new System.EventHandler(this.SButtonDinasProsesHis_Click);
            // 
            // SButtonDinasChat
            // 
            this.SButtonDinasChat.Image = ((System.Drawing.Image)(resources.GetObject("SButtonDinasChat.Image")));
            this.SButtonDinasChat.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonDinasChat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonDinasChat.Name = "SButtonDinasChat";
            this.SButtonDinasChat.Size = new System.Drawing.Size(73, 100);
            this.SButtonDinasChat.Text = "Percakapan \r\nPengajuan";
            this.SButtonDinasChat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonDinasChat.ToolTipText = "Komentar Proses Pengajuan";
            this.SButtonDinasChat.Click += new System.EventHandler(this.SButtonDinasChat_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 103);
            this.toolStripSeparator11.Visible = false;
            // 
            // SButtonDinasProsesAll
            // 
            this.SButtonDinasProsesAll.Image = ((System.Drawing.Image)(resources.GetObject("SButtonDinasProsesAll.Image")));
            this.SButtonDinasProsesAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonDinasProsesAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonDinasProsesAll.Name = "SButtonDinasProsesAll";
            this.SButtonDinasProsesAll.Size = new System.Drawing.Size(90, 100);
            this.SButtonDinasProsesAll.Text = "Riwayat Proses \r\nPengajuan";
            this.SButtonDinasProsesAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonDinasProsesAll.Visible = false;
            this.SButtonDinasProsesAll.Click += new System.EventHandler(this.SButtonDinasProsesAll_Click);
            // 
            // toolStripTabItem2
            // 
            this.toolStripTabItem2.Name = "toolStripTabItem2";
            this.toolStripTabItem2.Padding = new System.Windows.Forms.Padding(0);
            // 
            // RibbonMain.ribbonPanel3
            // 
            this.toolStripTabItem2.Panel.Controls.Add(this.toolStripEx2);
            this.toolStripTabItem2.Panel.Name = "ribbonPanel3";
            this.toolStripTabItem2.Panel.Padding = new System.Windows.Forms.Padding(10, 1, 0, 0);
            this.toolStripTabItem2.Panel.ScrollPosition = 0;
            this.toolStripTabItem2.Panel.TabIndex = 5;
            this.toolStripTabItem2.Panel.Text = "Lain-Lain";
            this.toolStripTabItem2.Position = 2;
            this.toolStripTabItem2.Size = new System.Drawing.Size(73, 25);
            this.toolStripTabItem2.Tag = "2";
            this.toolStripTabItem2.Text = "Lain-Lain";
            // 
            // toolStripEx2
            // 
            this.toolStripEx2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripEx2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStripEx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.toolStripEx2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEx2.Image = null;
            this.toolStripEx2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButtonDashboard,
            this.toolStripButton4,
            this.toolStripSeparator5,
            this.SButtonLogout});
            this.toolStripEx2.Location = new System.Drawing.Point(10, 1);
            this.toolStripEx2.Name = "toolStripEx2";
            this.toolStripEx2.Office12Mode = false;
            this.toolStripEx2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripEx2.Size = new System.Drawing.Size(183, 116);
            this.toolStripEx2.TabIndex = 4;
            this.toolStripEx2.Text = "Dispacher Dinas";
            // 
            // SButtonDashboard
            // 
            this.SButtonDashboard.Enabled = false;
            this.SButtonDashboard.Image = ((System.Drawing.Image)(resources.GetObject("SButtonDashboard.Image")));
            this.SButtonDashboard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonDashboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonDashboard.Name = "SButtonDashboard";
            this.SButtonDashboard.Size = new System.Drawing.Size(68, 100);
            this.SButtonDashboard.Text = "Dashboard";
            this.SButtonDashboard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonDashboard.Visible = false;
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Enabled = false;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(42, 100);
            this.toolStripButton4.Text = "Berita";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 103);
            this.toolStripSeparator5.Visible = false;
            // 
            // SButtonLogout
            // 
            this.SButtonLogout.Image = ((System.Drawing.Image)(resources.GetObject("SButtonLogout.Image")));
            this.SButtonLogout.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonLogout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonLogout.Name = "SButtonLogout";
            this.SButtonLogout.Size = new System.Drawing.Size(64, 100);
            this.SButtonLogout.Text = "Ganti\r\nPengguna";
            this.SButtonLogout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonLogout.Click += new System.EventHandler(this.SButtonLogout_Click);
            // 
            // TsOperator
            // 
            this.TsOperator.Dock = System.Windows.Forms.DockStyle.None;
            this.TsOperator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TsOperator.ForeColor = System.Drawing.Color.MidnightBlue;
            this.TsOperator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperator.Image = null;
            this.TsOperator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButtonDispaLapor,
            this.SButtonDispaPanik,
            this.toolStripSeparator1,
            this.SButtonOpDispo,
            this.SButtonOpLokasi});
            this.TsOperator.Location = new System.Drawing.Point(10, 1);
            this.TsOperator.Name = "TsOperator";
            this.TsOperator.Office12Mode = false;
            this.TsOperator.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TsOperator.Size = new System.Drawing.Size(249, 116);
            this.TsOperator.TabIndex = 2;
            this.TsOperator.Text = "Dispacher";
            // 
            // SButtonDispaLapor
            // 
            this.SButtonDispaLapor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonDispaLapor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonDispaLapor.Name = "SButtonDispaLapor";
            this.SButtonDispaLapor.Size = new System.Drawing.Size(69, 113);
            this.SButtonDispaLapor.Text = "Laporan\r\nMasyarakat";
            this.SButtonDispaLapor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // SButtonDispaPanik
            // 
            this.SButtonDispaPanik.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonDispaPanik.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonDispaPanik.Name = "SButtonDispaPanik";
            this.SButtonDispaPanik.Size = new System.Drawing.Size(50, 113);
            this.SButtonDispaPanik.Text = "Darurat\r\n(PANIK)";
            this.SButtonDispaPanik.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 116);
            // 
            // SButtonOpDispo
            // 
            this.SButtonOpDispo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmRiwayatLaporDispatch,
            this.TsmRiwayatPanikDispatch});
            this.SButtonOpDispo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpDispo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpDispo.Name = "SButtonOpDispo";
            this.SButtonOpDispo.Size = new System.Drawing.Size(66, 113);
            this.SButtonOpDispo.Text = "Disposisi\r\nLaporan";
            this.SButtonOpDispo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // TsmRiwayatLaporDispatch
            // 
            this.TsmRiwayatLaporDispatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmRiwayatLaporDispatch.Name = "TsmRiwayatLaporDispatch";
            this.TsmRiwayatLaporDispatch.Size = new System.Drawing.Size(245, 22);
            this.TsmRiwayatLaporDispatch.Text = "Riwayat Laporan Masyarakat...";
            // 
            // TsmRiwayatPanikDispatch
            // 
            this.TsmRiwayatPanikDispatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TsmRiwayatPanikDispatch.Name = "TsmRiwayatPanikDispatch";
            this.TsmRiwayatPanikDispatch.Size = new System.Drawing.Size(245, 22);
            this.TsmRiwayatPanikDispatch.Text = "Riwayat Laporan Darurat/Panik....";
            // 
            // SButtonOpLokasi
            // 
            this.SButtonOpLokasi.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpLokasi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpLokasi.Name = "SButtonOpLokasi";
            this.SButtonOpLokasi.Size = new System.Drawing.Size(51, 113);
            this.SButtonOpLokasi.Text = "Lokasi\r\nPenting";
            this.SButtonOpLokasi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.panel4);
            this.PanelMain.Controls.Add(this.label4);
            this.PanelMain.Controls.Add(this.LabelNamaUser);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelMain.Location = new System.Drawing.Point(7, 176);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(986, 517);
            this.PanelMain.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.labelHari);
            this.panel4.Controls.Add(this.labelTanggal);
            this.panel4.Controls.Add(this.labelJam);
            this.panel4.Location = new System.Drawing.Point(263, 154);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(460, 209);
            this.panel4.TabIndex = 7;
            // 
            // labelHari
            // 
            this.labelHari.BackColor = System.Drawing.Color.Transparent;
            this.labelHari.Font = new System.Drawing.Font("Segoe UI", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHari.ForeColor = System.Drawing.Color.LightGray;
            this.labelHari.Location = new System.Drawing.Point(1, 94);
            this.labelHari.Name = "labelHari";
            this.labelHari.Size = new System.Drawing.Size(457, 71);
            this.labelHari.TabIndex = 2;
            this.labelHari.Text = "DayOfTheWeek";
            this.labelHari.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelTanggal
            // 
            this.labelTanggal.BackColor = System.Drawing.Color.Transparent;
            this.labelTanggal.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTanggal.ForeColor = System.Drawing.Color.LightGray;
            this.labelTanggal.Location = new System.Drawing.Point(1, 164);
            this.labelTanggal.Name = "labelTanggal";
            this.labelTanggal.Size = new System.Drawing.Size(457, 49);
            this.labelTanggal.TabIndex = 4;
            this.labelTanggal.Text = "00/00/0000";
            this.labelTanggal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelJam
            // 
            this.labelJam.BackColor = System.Drawing.Color.Transparent;
            this.labelJam.Font = new System.Drawing.Font("Segoe UI", 72F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJam.ForeColor = System.Drawing.Color.LightGray;
            this.labelJam.Location = new System.Drawing.Point(3, -23);
            this.labelJam.Name = "labelJam";
            this.labelJam.Size = new System.Drawing.Size(454, 115);
            this.labelJam.TabIndex = 1;
            this.labelJam.Text = "00:00";
            this.labelJam.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 32);
            this.label4.TabIndex = 4;
            this.label4.Text = "DASHBOARD";
            // 
            // LabelNamaUser
            // 
            this.LabelNamaUser.AutoSize = true;
            this.LabelNamaUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNamaUser.ForeColor = System.Drawing.Color.Gray;
            this.LabelNamaUser.Location = new System.Drawing.Point(23, 50);
            this.LabelNamaUser.Name = "LabelNamaUser";
            this.LabelNamaUser.Size = new System.Drawing.Size(102, 21);
            this.LabelNamaUser.TabIndex = 5;
            this.LabelNamaUser.Text = "SUPERVISOR";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.ColorScheme = Syncfusion.Windows.Forms.Tools.RibbonForm.ColorSchemeType.Silver;
            this.Controls.Add(this.RibbonMain);
            this.Controls.Add(this.PanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(1000, 700);
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SISTEM INFORMASI ADMINISTRASI KANTOR";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonMain)).EndInit();
            this.RibbonMain.ResumeLayout(false);
            this.RibbonMain.PerformLayout();
            this.RtsAdmin.Panel.ResumeLayout(false);
            this.RtsAdmin.Panel.PerformLayout();
            this.TsAdmin.ResumeLayout(false);
            this.TsAdmin.PerformLayout();
            this.RtsDinas.Panel.ResumeLayout(false);
            this.RtsDinas.Panel.PerformLayout();
            this.TsOperatorOpd.ResumeLayout(false);
            this.TsOperatorOpd.PerformLayout();
            this.toolStripTabItem2.Panel.ResumeLayout(false);
            this.toolStripTabItem2.Panel.PerformLayout();
            this.toolStripEx2.ResumeLayout(false);
            this.toolStripEx2.PerformLayout();
            this.TsOperator.ResumeLayout(false);
            this.TsOperator.PerformLayout();
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.RibbonControlAdv RibbonMain;
        private Syncfusion.Windows.Forms.Tools.ToolStripTabItem RtsAdmin;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx TsAdmin;
        private System.Windows.Forms.ToolStripButton SButtonAdminPegawai;
        private System.Windows.Forms.ToolStripButton SButtonAdminInfo;
        private System.Windows.Forms.Panel PanelMain;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx TsOperator;
        private System.Windows.Forms.ToolStripButton SButtonDispaLapor;
        private System.Windows.Forms.ToolStripButton SButtonDispaPanik;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton SButtonOpDispo;
        private System.Windows.Forms.ToolStripMenuItem TsmRiwayatLaporDispatch;
        private System.Windows.Forms.ToolStripMenuItem TsmRiwayatPanikDispatch;
        private System.Windows.Forms.ToolStripButton SButtonOpLokasi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private Syncfusion.Windows.Forms.Tools.ToolStripTabItem RtsDinas;
        private Syncfusion.Windows.Forms.Tools.ToolStripTabItem toolStripTabItem2;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx TsOperatorOpd;
        private System.Windows.Forms.ToolStripButton SButtonPengajuanIn;
        private System.Windows.Forms.ToolStripButton SButtonDinasProses;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton SButtonLogout;
        private System.Windows.Forms.ToolStripButton SButtonDashboard;
        private System.Windows.Forms.ToolStripButton SButtonAdminHasil;
        private System.Windows.Forms.ToolStripButton SButtonDinasProsesHis;
        private System.Windows.Forms.ToolStripButton SButtonAdminLayanan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton SButtonAdminProsesHis;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LabelNamaUser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton SButtonAdminLoket;
        private System.Windows.Forms.ToolStripButton SButtonDinasChat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelHari;
        private System.Windows.Forms.Label labelTanggal;
        private System.Windows.Forms.Label labelJam;
        private System.Windows.Forms.ToolStripButton SButtonDinasProsesAll;
    }
}
