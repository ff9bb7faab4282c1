/*
 * Shows a read-only detail dialog for one finished process. The caller sets the public fields
 * before showing the form, and Load copies them into the labels. Load also hands the identity and
 * attachment lists to InfoController and PengajuanController to fill, using IdPemohon and
 * IdPengajuan. Double-clicking a row downloads that row's file into a SIDIK folder under the
 * user's temp path, using the string in the row's Tag to pick the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;

// ReSharper disable InconsistentNaming
#pragma warning disable CS1591
#pragma warning disable CA1416

namespace id.go.torlator.sidik.Views.Dinas;

/// <summary>
/// Read-only view of a finished process: the application, its outcome, the applicant's identity
/// files and the attachments. Not sealed: the admin's DetailProsesPengajuan derives from it.
/// </summary>
public class DetailRiwayatProses : Form
{
    /// <summary>
    /// UploadProsesPengajuan builds the same path, so both dialogs download into one shared temp
    /// folder.
    /// </summary>
    private static readonly string TempFolder = Path.Combine(Path.GetTempPath(), "SIDIK");
    private readonly InfoController _infoController = new();
    private readonly PengajuanController _pengajuanController = new();

    /// <summary>
    /// These public fields are read only in Load, so they must be assigned before the form is shown
    /// to take effect.
    /// </summary>
    public int IdProses;
    public int IdPengajuan;
    public int IdPemohon;
    public string JenisLayanan;
    public string NamaPemohon;
    public string IdentitasPemohon;
    public string NoTelp;
    public string AlamatPemohon;
    public string TanggalSelesai;
    public string StatusProses;
    public string KetProses;
    public string KetPengajuan;
    /// <summary>Set by the admin's history only; the "Diproses Oleh" line shows when it is set.</summary>
    public string NamaPegawai;

    private System.ComponentModel.IContainer components;
    private Label LabelJenis;
    private Label LabelNama;
    private Label LabelIdentitas;
    private Label LabelTelp;
    private Label LabelAlamat;
    private Label LabelKetPengajuan;
    private Label LabelStatus;
    private Label LabelTanggal;
    private Label LabelKetProses;
    private Label LabelPegawai;
    private Label label1;
    private Label label2;
    private ListView ListIdentitas;
    private ListView ListLampiran;
    private RjButton ButtonTutup;

    public DetailRiwayatProses()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    private void DetailRiwayatProses_Load(object sender, EventArgs e)
    {
        LabelJenis.Text = JenisLayanan;
        LabelNama.Text = NamaPemohon;
        LabelIdentitas.Text = IdentitasPemohon;
        LabelTelp.Text = "No. Telp: " + NoTelp;
        LabelAlamat.Text = "Alamat: " + AlamatPemohon;
        // Only KetPengajuan gets a dash for null. The other labels concatenate null as empty text,
        // so a null NoTelp shows "No. Telp: ".
        LabelKetPengajuan.Text = "Keterangan Pengajuan: " + (KetPengajuan ?? "-");
        LabelStatus.Text = "Status: " + StatusProses;
        LabelTanggal.Text = "Tanggal Selesai: " + TanggalSelesai;
        LabelKetProses.Text = "Keterangan Proses: " + KetProses;
        // Visibility depends only on null, so an empty string still shows the line as "Diproses
        // Oleh: ".
        LabelPegawai.Visible = NamaPegawai != null;
        LabelPegawai.Text = "Diproses Oleh: " + NamaPegawai;
        // Both lists start hidden in the layout, and these calls are given the list controls to
        // fill.
        _infoController.GetIdentitas(IdPemohon, ListIdentitas, this);
        _pengajuanController.GetLampiranPengajuan(IdPengajuan, ListLampiran, this);
    }

    private async void ListIdentitas_DoubleClick(object sender, EventArgs e)
    {
        // A double-click with nothing selected, such as on blank space, does nothing. MultiSelect
        // is off, so index 0 is the only possible selection.
        if (ListIdentitas.SelectedItems.Count == 0)
            return;
        var item = ListIdentitas.SelectedItems[0];
        // Tag is cast to string, so every row put into this list must carry a string Tag or the
        // cast throws.
        await _infoController.DownloadIdentitas(TempFolder, IdPemohon, (string)item.Tag, this);
    }

    private async void ListLampiran_DoubleClick(object sender, EventArgs e)
    {
        if (ListLampiran.SelectedItems.Count == 0)
            return;
        var item = ListLampiran.SelectedItems[0];
        // Attachments are located by both IdPengajuan and IdPemohon, while identity files need
        // only IdPemohon.
        await _pengajuanController.DownloadLampiranPengajuan(TempFolder, IdPengajuan, IdPemohon, (string)item.Tag, this);
    }

    private void ButtonTutup_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        LabelJenis = new Label();
        LabelNama = new Label();
        LabelIdentitas = new Label();
        LabelTelp = new Label();
        LabelAlamat = new Label();
        LabelKetPengajuan = new Label();
        LabelStatus = new Label();
        LabelTanggal = new Label();
        LabelKetProses = new Label();
        LabelPegawai = new Label();
        label1 = new Label();
        label2 = new Label();
        ListIdentitas = new ListView();
        ListLampiran = new ListView();
        ButtonTutup = new RjButton();
        SuspendLayout();
        //
        // LabelJenis
        //
        LabelJenis.AutoEllipsis = true;
        LabelJenis.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelJenis.ForeColor = Color.FromArgb(64, 64, 64);
        LabelJenis.Location = new Point(12, 12);
        LabelJenis.Name = "LabelJenis";
        LabelJenis.Size = new Size(616, 25);
        LabelJenis.TabIndex = 0;
        //
        // LabelNama
        //
        LabelNama.AutoEllipsis = true;
        LabelNama.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelNama.ForeColor = Color.FromArgb(64, 64, 64);
        LabelNama.Location = new Point(12, 40);
        LabelNama.Name = "LabelNama";
        LabelNama.Size = new Size(616, 20);
        LabelNama.TabIndex = 1;
        //
        // LabelIdentitas
        //
        LabelIdentitas.AutoEllipsis = true;
        LabelIdentitas.Font = new Font("Segoe UI", 9.75F);
        LabelIdentitas.Location = new Point(12, 62);
        LabelIdentitas.Name = "LabelIdentitas";
        LabelIdentitas.Size = new Size(616, 20);
        LabelIdentitas.TabIndex = 2;
        //
        // LabelTelp
        //
        LabelTelp.AutoEllipsis = true;
        LabelTelp.Font = new Font("Segoe UI", 9.75F);
        LabelTelp.Location = new Point(12, 84);
        LabelTelp.Name = "LabelTelp";
        LabelTelp.Size = new Size(616, 20);
        LabelTelp.TabIndex = 3;
        //
        // LabelAlamat
        //
        LabelAlamat.AutoEllipsis = true;
        LabelAlamat.Font = new Font("Segoe UI", 9.75F);
        LabelAlamat.Location = new Point(12, 106);
        LabelAlamat.Name = "LabelAlamat";
        LabelAlamat.Size = new Size(616, 20);
        LabelAlamat.TabIndex = 4;
        //
        // LabelKetPengajuan
        //
        LabelKetPengajuan.AutoEllipsis = true;
        LabelKetPengajuan.Font = new Font("Segoe UI", 9.75F);
        LabelKetPengajuan.Location = new Point(12, 128);
        LabelKetPengajuan.Name = "LabelKetPengajuan";
        LabelKetPengajuan.Size = new Size(616, 36);
        LabelKetPengajuan.TabIndex = 5;
        //
        // LabelStatus
        //
        LabelStatus.AutoEllipsis = true;
        LabelStatus.Font = new Font("Segoe UI", 9.75F);
        LabelStatus.Location = new Point(12, 170);
        LabelStatus.Name = "LabelStatus";
        LabelStatus.Size = new Size(616, 20);
        LabelStatus.TabIndex = 6;
        //
        // LabelTanggal
        //
        LabelTanggal.AutoEllipsis = true;
        LabelTanggal.Font = new Font("Segoe UI", 9.75F);
        LabelTanggal.Location = new Point(12, 192);
        LabelTanggal.Name = "LabelTanggal";
        LabelTanggal.Size = new Size(616, 20);
        LabelTanggal.TabIndex = 7;
        //
        // LabelKetProses
        //
        LabelKetProses.AutoEllipsis = true;
        LabelKetProses.Font = new Font("Segoe UI", 9.75F);
        LabelKetProses.Location = new Point(12, 214);
        LabelKetProses.Name = "LabelKetProses";
        LabelKetProses.Size = new Size(616, 36);
        LabelKetProses.TabIndex = 8;
        //
        // LabelPegawai
        //
        LabelPegawai.AutoEllipsis = true;
        LabelPegawai.Font = new Font("Segoe UI", 9.75F);
        LabelPegawai.Location = new Point(12, 256);
        LabelPegawai.Name = "LabelPegawai";
        LabelPegawai.Size = new Size(616, 20);
        LabelPegawai.TabIndex = 9;
        //
        // label1
        //
        label1.AutoSize = true;
        label1.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        label1.Location = new Point(12, 284);
        label1.Name = "label1";
        label1.TabIndex = 10;
        label1.Text = "Identitas Pemohon";
        //
        // label2
        //
        label2.AutoSize = true;
        label2.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        label2.Location = new Point(326, 284);
        label2.Name = "label2";
        label2.TabIndex = 12;
        label2.Text = "Lampiran Pengajuan";
        //
        // ListIdentitas
        //
        ListIdentitas.Font = new Font("Segoe UI", 9F);
        ListIdentitas.HideSelection = false;
        ListIdentitas.Location = new Point(12, 304);
        ListIdentitas.MultiSelect = false;
        ListIdentitas.Name = "ListIdentitas";
        ListIdentitas.Size = new Size(302, 110);
        ListIdentitas.TabIndex = 11;
        ListIdentitas.UseCompatibleStateImageBehavior = false;
        ListIdentitas.Visible = false;
        ListIdentitas.DoubleClick += ListIdentitas_DoubleClick;
        //
        // ListLampiran
        //
        ListLampiran.Font = new Font("Segoe UI", 9F);
        ListLampiran.HideSelection = false;
        ListLampiran.Location = new Point(326, 304);
        ListLampiran.MultiSelect = false;
        ListLampiran.Name = "ListLampiran";
        ListLampiran.Size = new Size(302, 110);
        ListLampiran.TabIndex = 13;
        ListLampiran.UseCompatibleStateImageBehavior = false;
        ListLampiran.Visible = false;
        ListLampiran.DoubleClick += ListLampiran_DoubleClick;
        //
        // ButtonTutup
        //
        ButtonTutup.BackColor = Color.White;
        ButtonTutup.BackgroundColor = Color.White;
        ButtonTutup.BorderColor = Color.Silver;
        ButtonTutup.BorderRadius = 5;
        ButtonTutup.BorderSize = 1;
        ButtonTutup.FlatAppearance.BorderSize = 0;
        ButtonTutup.FlatStyle = FlatStyle.Flat;
        ButtonTutup.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonTutup.ForeColor = Color.DimGray;
        ButtonTutup.Location = new Point(528, 426);
        ButtonTutup.Name = "ButtonTutup";
        ButtonTutup.Size = new Size(100, 36);
        ButtonTutup.TabIndex = 14;
        ButtonTutup.Text = "TUTUP";
        ButtonTutup.TextColor = Color.DimGray;
        ButtonTutup.UseVisualStyleBackColor = false;
        ButtonTutup.Click += ButtonTutup_Click;
        //
        // DetailRiwayatProses
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(640, 474);
        Controls.Add(LabelJenis);
        Controls.Add(LabelNama);
        Controls.Add(LabelIdentitas);
        Controls.Add(LabelTelp);
        Controls.Add(LabelAlamat);
        Controls.Add(LabelKetPengajuan);
        Controls.Add(LabelStatus);
        Controls.Add(LabelTanggal);
        Controls.Add(LabelKetProses);
        Controls.Add(LabelPegawai);
        Controls.Add(label1);
        Controls.Add(ListIdentitas);
        Controls.Add(label2);
        Controls.Add(ListLampiran);
        Controls.Add(ButtonTutup);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DetailRiwayatProses";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Detail Riwayat Proses";
        Load += DetailRiwayatProses_Load;
        ResumeLayout(false);
        PerformLayout();
    }
}
