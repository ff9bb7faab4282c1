/*
 * Lists submissions in a grouping grid filled by ChatController, and from the selected record
 * opens a chat dialog or a process dialog, exports the grid, or filters it by search text.
 * Selecting a record caches its submission id, applicant id and flg_proses status in fields. Those
 * cached values gate the action handlers and supply their parameters, while the handlers read
 * other cells of the current record directly. The grid is reloaded after the chat dialog closes
 * and on refresh. Search text is escaped and set as a LIKE filter on the controller's BindData.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;
using id.go.torlator.sidik.RestApi;

namespace id.go.torlator.sidik.Views.Dinas;

public sealed class DataChatPengajuan : Form
{
    /// <summary>
    /// Loads the grid and exposes BindData, which the search handler filters.
    /// </summary>
    private readonly ChatController _controller = new();
    private readonly ImageHelper _imageHelper = new();
    private readonly NotifHelper _notifHelper = new();

    /// <summary>
    /// Holds the "pengajuan_id" of the selected record. It is null until a record is selected and
    /// again after refresh, and the action handlers return early while it is null.
    /// </summary>
    private int? _idData;
    private int? _idPemohon;
    /// <summary>
    /// Holds the selected record's flg_proses value, which decides which dialog the process menu
    /// item opens.
    /// </summary>
    private string _status;

    private IContainer components;
    private RjButton ButtonTambah;
    private RjButton ButtonRefresh;
    private RjButton ButtonMenu;
    private RjButton ButtonClose;
    private RjTextBox TextCari;
    private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
    private Label label3;
    private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl DataGGC;
    private ContextMenuStrip cmsMenu;
    private ToolStripMenuItem TsmExportXls;
    private ToolStripMenuItem TsmExportPdf;
    private ToolStripMenuItem TsmBukaProses;
    private ToolStripSeparator toolStripSeparator1;

    public DataChatPengajuan()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    private void InitData()
    {
        _controller.GetDataChatPengajuan(DataGGC, this);
    }

    private void DataChatPengajuanAdmin_Load(object sender, EventArgs e)
    {
        // Fills the MDI parent's client area.
        Dock = DockStyle.Fill;
        InitData();
    }

    /// <summary>
    /// Requires the form to be an MDI child of MainForm, because a different parent makes the cast
    /// throw. The parent's panel hidden here is shown again in FormClosed.
    /// </summary>
    private void DataChatPengajuanAdmin_Shown(object sender, EventArgs e)
    {
        ((MainForm)MdiParent)!.ShowPanel = false;
        ((MainForm)MdiParent)!.RemoveChildBorder();
    }

    private void DataChatPengajuanAdmin_FormClosed(object sender, FormClosedEventArgs e)
    {
        ((MainForm)MdiParent)!.ShowPanel = true;
    }

    /// <summary>
    /// Opens the chat for the selected submission after downloading the applicant's photo for the
    /// dialog avatar. _idPemohon is set in the same selection handler as _idData, so its Value is
    /// present whenever _idData is.
    /// </summary>
    private async void ButtonTambah_Click(object sender, EventArgs e)
    {
        if (_idData is null)
        {
            _notifHelper.MsgBoxWarning("Pilih data yang akan diproses.");
            return;
        }

        var fotoBytes = await new InfoRest().DownloadFotoPemohon(_idPemohon.Value);
        var avatar = new ImageHelper().BytesToImage(fotoBytes);

        var frmDetailChat = new ChatPengajuan
        {
            IdPengajuan = _idData.Value,
            IdPemohon = _idPemohon.Value,
            Perihal = DataGridHelper.GetCellValue<string>(DataGGC, "Jenis Layanan"),
            AvatarPemohon = avatar
        };
        // ShowDialog blocks until the chat closes, and a modal form is not disposed on close, so
        // it is disposed here. The grid is then reloaded so changes made in the chat show up.
        frmDetailChat.ShowDialog();
        frmDetailChat.Dispose();

        _controller.GetDataChatPengajuan(DataGGC, this);
    }

    private void ButtonRefresh_Click(object sender, EventArgs e)
    {
        // Clears the cached selection so the actions need a fresh pick from the reloaded grid.
        _idData = null;
        _controller.GetDataChatPengajuan(DataGGC, this);
    }

    private void ButtonMenu_Click(object sender, EventArgs e)
    {
        // Shows the menu just below the menu button, in this form's coordinates.
        cmsMenu.Show(this, ButtonMenu.Left, ButtonMenu.Top + ButtonMenu.Height);
    }

    private void ButtonClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void TsmBukaProses_Click(object sender, EventArgs e)
    {
        if (_idData is null)
            return;

        // Builds the address from four cells. For example, RT "01", RW "02", Kel "A" and Kec "B"
        // give "RT 01, Ling. 02, Kel. A Kec. B".
        var alamatPemohon =
            "RT " + DataGridHelper.GetCellValue<string>(DataGGC, "RT") +
            ", Ling. " + DataGridHelper.GetCellValue<string>(DataGGC, "RW/Ling") +
            ", Kel. " + DataGridHelper.GetCellValue<string>(DataGGC, "Kelurahan") +
            " Kec. " + DataGridHelper.GetCellValue<string>(DataGGC, "Kecamantan");
        // "P" opens the upload dialog and "S" or "B" opens the history dialog. Any other value,
        // including null, only shows a warning.
        switch (_status)
        {
            case "P":
            {
                var frmUploadProses = new UploadProsesPengajuan
                {
                    IdProses = _idData.Value,
                    IdPengajuan = DataGridHelper.GetCellValue<int>(DataGGC, "pengajuan_id"),
                    IdPemohon = DataGridHelper.GetCellValue<int>(DataGGC, "pemohon_id"),
                    JenisLayanan = DataGridHelper.GetCellValue<string>(DataGGC, "Jenis Layanan"),
                    NamaPemohon = DataGridHelper.GetCellValue<string>(DataGGC, "Nama Pemohon"),
                    IdentitasPemohon = "NIK: " + DataGridHelper.GetCellValue<string>(DataGGC, "nik"),
                    NoTelp = DataGridHelper.GetCellValue<string>(DataGGC, "No. Telp"),
                    KetPengajuan = DataGridHelper.GetCellValue<string>(DataGGC, "ket_pengajuan"),
                    AlamatPemohon = alamatPemohon
                };
                frmUploadProses.ShowDialog();
                frmUploadProses.Dispose();
                break;
            }
            case "S":
            case "B":
            {
                // flg_proses is read again from the current cell, so "TIDAK DIKETAHUI" remains
                // only if that cell no longer matches the cached _status.
                var flgProses = DataGridHelper.GetCellValue<string>(DataGGC, "flg_proses");
                var statusProses = "TIDAK DIKETAHUI";
                if (flgProses == "S")
                    statusProses = "SELESAI DIPROSES";
                else if (flgProses == "B")
                    statusProses = "DIBATALKAN";

                var frmRiwayatProses = new DetailRiwayatProses
                {
                    IdProses = _idData.Value,
                    IdPengajuan = DataGridHelper.GetCellValue<int>(DataGGC, "pengajuan_id"),
                    IdPemohon = DataGridHelper.GetCellValue<int>(DataGGC, "pemohon_id"),
                    JenisLayanan = DataGridHelper.GetCellValue<string>(DataGGC, "Jenis Layanan"),
                    NamaPemohon = DataGridHelper.GetCellValue<string>(DataGGC, "Nama Pemohon"),
                    IdentitasPemohon = "NIK: " + DataGridHelper.GetCellValue<string>(DataGGC, "nik"),
                    NoTelp = DataGridHelper.GetCellValue<string>(DataGGC, "No. Telp"),
                    AlamatPemohon = alamatPemohon,
                    TanggalSelesai = DataGridHelper.GetCellValue<string>(DataGGC, "tanggal_selesai"),
                    StatusProses = statusProses,
                    KetProses = DataGridHelper.GetCellValue<string>(DataGGC, "ket_proses"),
                    KetPengajuan = DataGridHelper.GetCellValue<string>(DataGGC, "ket_pengajuan")
                };
                frmRiwayatProses.ShowDialog();
                frmRiwayatProses.Dispose();
                break;
            }
            default:
                _notifHelper.MsgBoxWarning("Gagal buka proses pengajuan.");
                break;
        }
    }

    private void TsmExportXls_Click(object sender, EventArgs e)
    {
        // The grid starts hidden, with the "Tidak ada data" label behind it, so nothing is
        // exported while there is no data.
        if (!DataGGC.Visible)
            return;

        // An empty result from the helper means no file was written, so nothing is opened.
        var filename = DataGridHelper.ExportDataGridToXls(DataGGC, Text);
        if (string.IsNullOrEmpty(filename))
            return;

        Process.Start(filename);
    }

    private void TsmExportPdf_Click(object sender, EventArgs e)
    {
        if (!DataGGC.Visible)
            return;

        var filename = DataGridHelper.ExportDataGridToPdf(DataGGC, Text);
        if (string.IsNullOrEmpty(filename))
            return;

        Process.Start(filename);
    }

    private void DataGGC_TableControlCurrentCellActivating(object sender,
        Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellActivatingEventArgs e)
    {
        // Redirects every current-cell activation to column 0. Combined with the hidden
        // current-cell border, this keeps selection at row level.
        e.Inner.ColIndex = 0;
    }

    /// <summary>
    /// Caches the three values that the action handlers use.
    /// </summary>
    private void DataGGC_SelectedRecordsChanged(object sender, Syncfusion.Grouping.SelectedRecordsChangedEventArgs e)
    {
        _idData = DataGridHelper.GetCellValue<int>(DataGGC, "pengajuan_id");
        _idPemohon = DataGridHelper.GetCellValue<int>(DataGGC, "pemohon_id");
        _status = DataGridHelper.GetCellValue<string>(DataGGC, "flg_proses");

        // GetCellValue<int> yields an int, so _idData is non-null after this runs and the menu
        // item is enabled from the first selection change onward.
        TsmBukaProses.Enabled = _idData is not null;
    }

    private void DataGGC_TableControlCellDoubleClick(object sender,
        Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventArgs e)
    {
        if (_idData is null)
            return;

        Console.WriteLine(_idData.Value);
        // Reuses the chat button's handler so a double-click follows the same path.
        ButtonTambah.PerformClick();
    }

    private void TextCari__TextChanged(object sender, EventArgs e)
    {
        // A hidden grid means no data has been bound, so there is nothing to filter.
        if (!DataGGC.Visible)
            return;

        // Escaping keeps typed text literal. For example, "50%" becomes "50[%]" and matches a real
        // percent sign, and "O'Neil" becomes "O''Neil" so the quoted literal stays closed.
        var keyword = EscapeLikeValue(TextCari.Texts.Trim());
        _controller.BindData.Filter =
            "([Jenis Layanan]) LIKE '%" + keyword + "%' OR " +
            "[Nama Pemohon] LIKE '%" + keyword + "%'";
    }

    /// <summary>
    /// Doubles single quotes so they stay inside the quoted literal. It wraps [, ], * and % in
    /// brackets so the LIKE pattern treats them as plain characters. All other characters pass
    /// through unchanged.
    /// </summary>
    private static string EscapeLikeValue(string value)
    {
        var builder = new StringBuilder(value.Length);
        foreach (var c in value)
        {
            switch (c)
            {
                case '\'':
                    builder.Append("''");
                    break;
                case '[':
                case ']':
                case '*':
                case '%':
                    builder.Append('[').Append(c).Append(']');
                    break;
                default:
                    builder.Append(c);
                    break;
            }
        }
        return builder.ToString();
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only when disposing managed resources and only if the designer
        // created it.
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The grid starts hidden and the process menu item starts disabled, and both
    /// are changed at run time by the grid loading and by the selection handler.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(DataChatPengajuan));
        gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
        DataGGC = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
        label3 = new Label();
        cmsMenu = new ContextMenuStrip(components);
        TsmExportXls = new ToolStripMenuItem();
        TsmExportPdf = new ToolStripMenuItem();
        TsmBukaProses = new ToolStripMenuItem();
        toolStripSeparator1 = new ToolStripSeparator();
        TextCari = new RjTextBox();
        ButtonClose = new RjButton();
        ButtonMenu = new RjButton();
        ButtonRefresh = new RjButton();
        ButtonTambah = new RjButton();
        ((ISupportInitialize)gradientPanel1).BeginInit();
        gradientPanel1.SuspendLayout();
        ((ISupportInitialize)DataGGC).BeginInit();
        cmsMenu.SuspendLayout();
        SuspendLayout();
        // 
        // gradientPanel1
        // 
        gradientPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gradientPanel1.BorderColor = Color.Silver;
        gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
        gradientPanel1.Controls.Add(DataGGC);
        gradientPanel1.Controls.Add(label3);
        gradientPanel1.Location = new Point(12, 61);
        gradientPanel1.Name = "gradientPanel1";
        gradientPanel1.Size = new Size(876, 527);
        gradientPanel1.TabIndex = 8;
        // 
        // DataGGC
        // 
        DataGGC.AlphaBlendSelectionColor = Color.FromArgb(130, 240, 240, 240);
        DataGGC.Appearance.ColumnHeaderCell.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Control);
        DataGGC.BackColor = SystemColors.Window;
        DataGGC.BorderStyle = BorderStyle.None;
        DataGGC.ColorStyles = Syncfusion.Windows.Forms.ColorStyles.Office2016White;
        DataGGC.Dock = DockStyle.Fill;
        DataGGC.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        DataGGC.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Office2016;
        DataGGC.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2016White;
        DataGGC.Location = new Point(0, 0);
        DataGGC.Name = "DataGGC";
        DataGGC.Office2016ScrollBarsColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.White;
        DataGGC.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.HideAlways;
        DataGGC.ShowGroupDropArea = true;
        DataGGC.Size = new Size(874, 525);
        DataGGC.TabIndex = 25;
        DataGGC.TableDescriptor.AllowNew = false;
        DataGGC.TableDescriptor.TableOptions.CaptionRowHeight = 32;
        DataGGC.TableDescriptor.TableOptions.ColumnHeaderRowHeight = 28;
        DataGGC.TableDescriptor.TableOptions.RecordRowHeight = 28;
        DataGGC.TableOptions.SelectionBackColor = Color.FromArgb(240, 240, 240);
        DataGGC.TableOptions.SelectionTextColor = Color.DimGray;
        DataGGC.TopLevelGroupOptions.ShowColumnHeaders = true;
        DataGGC.UseRightToLeftCompatibleTextBox = true;
        DataGGC.VersionInfo = "17.3460.0.26";
        DataGGC.Visible = false;
        DataGGC.TableControlCurrentCellActivating += DataGGC_TableControlCurrentCellActivating;
        DataGGC.TableControlCellDoubleClick += DataGGC_TableControlCellDoubleClick;
        DataGGC.SelectedRecordsChanged += DataGGC_SelectedRecordsChanged;
        // 
        // label3
        // 
        label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        label3.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        label3.ForeColor = Color.Silver;
        label3.Location = new Point(3, 242);
        label3.Name = "label3";
        label3.Size = new Size(868, 41);
        label3.TabIndex = 24;
        label3.Text = "Tidak ada data";
        label3.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // cmsMenu
        // 
        cmsMenu.Items.AddRange(new ToolStripItem[] { TsmBukaProses, toolStripSeparator1, TsmExportXls, TsmExportPdf });
        cmsMenu.Name = "cmsMenu";
        cmsMenu.Size = new Size(214, 122);
        // 
        // TsmExportXls
        // 
        TsmExportXls.Image = (Image)resources.GetObject("TsmExportXls.Image");
        TsmExportXls.ImageScaling = ToolStripItemImageScaling.None;
        TsmExportXls.Name = "TsmExportXls";
        TsmExportXls.Size = new Size(213, 30);
        TsmExportXls.Text = "Export ke Excel...";
        TsmExportXls.Click += TsmExportXls_Click;
        // 
        // TsmExportPdf
        // 
        TsmExportPdf.Image = (Image)resources.GetObject("TsmExportPdf.Image");
        TsmExportPdf.ImageScaling = ToolStripItemImageScaling.None;
        TsmExportPdf.Name = "TsmExportPdf";
        TsmExportPdf.Size = new Size(213, 30);
        TsmExportPdf.Text = "Export ke PDF...";
        TsmExportPdf.Click += TsmExportPdf_Click;
        // 
        // TsmBukaProses
        // 
        TsmBukaProses.Enabled = false;
        TsmBukaProses.Image = (Image)resources.GetObject("TsmBukaProses.Image");
        TsmBukaProses.ImageScaling = ToolStripItemImageScaling.None;
        TsmBukaProses.Name = "TsmBukaProses";
        TsmBukaProses.Size = new Size(213, 30);
        TsmBukaProses.Text = "Buka Proses Pengajuan...";
        TsmBukaProses.Click += TsmBukaProses_Click;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(210, 6);
        // 
        // TextCari
        // 
        TextCari.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        TextCari.BackColor = SystemColors.Window;
        TextCari.BorderColor = Color.Silver;
        TextCari.BorderFocusColor = Color.DarkOrange;
        TextCari.BorderRadius = 5;
        TextCari.BorderSize = 1;
        TextCari.Font = new Font("Segoe UI", 10.5F);
        TextCari.ForeColor = Color.FromArgb(64, 64, 64);
        TextCari.Location = new Point(598, 13);
        TextCari.Margin = new Padding(4);
        TextCari.Multiline = false;
        TextCari.Name = "TextCari";
        TextCari.Padding = new Padding(10, 7, 10, 7);
        TextCari.PasswordChar = false;
        TextCari.PlaceholderColor = Color.DarkGray;
        TextCari.PlaceholderText = "CARI DATA";
        TextCari.Size = new Size(250, 34);
        TextCari.TabIndex = 6;
        TextCari.Texts = "";
        TextCari.UnderlinedStyle = false;
        TextCari._TextChanged += TextCari__TextChanged;
        // 
        // ButtonClose
        // 
        ButtonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButtonClose.BackColor = Color.White;
        ButtonClose.BackgroundColor = Color.White;
        ButtonClose.BorderColor = Color.Silver;
        ButtonClose.BorderRadius = 5;
        ButtonClose.BorderSize = 1;
        ButtonClose.FlatAppearance.BorderSize = 0;
        ButtonClose.FlatStyle = FlatStyle.Flat;
        ButtonClose.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonClose.ForeColor = Color.White;
        ButtonClose.Image = (Image)resources.GetObject("ButtonClose.Image");
        ButtonClose.ImageAlign = ContentAlignment.MiddleLeft;
        ButtonClose.Location = new Point(855, 12);
        ButtonClose.Name = "ButtonClose";
        ButtonClose.Size = new Size(33, 36);
        ButtonClose.TabIndex = 5;
        ButtonClose.TextAlign = ContentAlignment.MiddleRight;
        ButtonClose.TextColor = Color.White;
        ButtonClose.UseVisualStyleBackColor = false;
        ButtonClose.Click += ButtonClose_Click;
        // 
        // ButtonMenu
        // 
        ButtonMenu.BackColor = Color.CornflowerBlue;
        ButtonMenu.BackgroundColor = Color.CornflowerBlue;
        ButtonMenu.BorderColor = Color.DarkOrchid;
        ButtonMenu.BorderRadius = 5;
        ButtonMenu.BorderSize = 0;
        ButtonMenu.FlatAppearance.BorderSize = 0;
        ButtonMenu.FlatStyle = FlatStyle.Flat;
        ButtonMenu.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonMenu.ForeColor = Color.White;
        ButtonMenu.Image = (Image)resources.GetObject("ButtonMenu.Image");
        ButtonMenu.ImageAlign = ContentAlignment.MiddleLeft;
        ButtonMenu.Location = new Point(202, 12);
        ButtonMenu.Name = "ButtonMenu";
        ButtonMenu.Size = new Size(33, 36);
        ButtonMenu.TabIndex = 4;
        ButtonMenu.TextAlign = ContentAlignment.MiddleRight;
        ButtonMenu.TextColor = Color.White;
        ButtonMenu.UseVisualStyleBackColor = false;
        ButtonMenu.Click += ButtonMenu_Click;
        // 
        // ButtonRefresh
        // 
        ButtonRefresh.BackColor = Color.DarkOrchid;
        ButtonRefresh.BackgroundColor = Color.DarkOrchid;
        ButtonRefresh.BorderColor = Color.DarkOrchid;
        ButtonRefresh.BorderRadius = 5;
        ButtonRefresh.BorderSize = 0;
        ButtonRefresh.FlatAppearance.BorderSize = 0;
        ButtonRefresh.FlatStyle = FlatStyle.Flat;
        ButtonRefresh.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonRefresh.ForeColor = Color.White;
        ButtonRefresh.Image = (Image)resources.GetObject("ButtonRefresh.Image");
        ButtonRefresh.ImageAlign = ContentAlignment.MiddleLeft;
        ButtonRefresh.Location = new Point(97, 12);
        ButtonRefresh.Name = "ButtonRefresh";
        ButtonRefresh.Size = new Size(99, 36);
        ButtonRefresh.TabIndex = 3;
        ButtonRefresh.Text = "REFRESH";
        ButtonRefresh.TextAlign = ContentAlignment.MiddleRight;
        ButtonRefresh.TextColor = Color.White;
        ButtonRefresh.UseVisualStyleBackColor = false;
        ButtonRefresh.Click += ButtonRefresh_Click;
        // 
        // ButtonTambah
        // 
        ButtonTambah.BackColor = Color.SeaGreen;
        ButtonTambah.BackgroundColor = Color.SeaGreen;
        ButtonTambah.BorderColor = Color.SeaGreen;
        ButtonTambah.BorderRadius = 5;
        ButtonTambah.BorderSize = 0;
        ButtonTambah.FlatAppearance.BorderSize = 0;
        ButtonTambah.FlatStyle = FlatStyle.Flat;
        ButtonTambah.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonTambah.ForeColor = Color.White;
        ButtonTambah.Image = (Image)resources.GetObject("ButtonTambah.Image");
        ButtonTambah.ImageAlign = ContentAlignment.MiddleLeft;
        ButtonTambah.Location = new Point(12, 12);
        ButtonTambah.Name = "ButtonTambah";
        ButtonTambah.Size = new Size(79, 36);
        ButtonTambah.TabIndex = 0;
        ButtonTambah.Text = "BACA";
        ButtonTambah.TextAlign = ContentAlignment.MiddleRight;
        ButtonTambah.TextColor = Color.White;
        ButtonTambah.UseVisualStyleBackColor = false;
        ButtonTambah.Click += ButtonTambah_Click;
        // 
        // DataChatPengajuan
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(900, 600);
        Controls.Add(gradientPanel1);
        Controls.Add(TextCari);
        Controls.Add(ButtonClose);
        Controls.Add(ButtonMenu);
        Controls.Add(ButtonRefresh);
        Controls.Add(ButtonTambah);
        FormBorderStyle = FormBorderStyle.None;
        Name = "DataChatPengajuan";
        Text = "Data Pengajuan";
        FormClosed += DataChatPengajuanAdmin_FormClosed;
        Load += DataChatPengajuanAdmin_Load;
        Shown += DataChatPengajuanAdmin_Shown;
        ((ISupportInitialize)gradientPanel1).EndInit();
        gradientPanel1.ResumeLayout(false);
        ((ISupportInitialize)DataGGC).EndInit();
        cmsMenu.ResumeLayout(false);
        ResumeLayout(false);
    }
}
