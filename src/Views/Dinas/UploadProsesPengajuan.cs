/*
 * Lets staff close an open process by recording its outcome. The caller fills the public fields
 * before showing the dialog. Load displays them and fills the identity and attachment lists, whose
 * rows download into the temp SIDIK folder on double-click. The user picks Selesai or Dibatalkan,
 * writes a keterangan and, for Selesai, chooses a result file. ButtonSimpan checks these inputs
 * and passes them to ProsesController.SimpanProses. IsDataSaved becomes true and the form closes
 * only when that call returns true, which tells the caller after the dialog whether anything was
 * stored.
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
/// Closes an open process: shows the application, its identity files and attachments, and saves
/// the outcome (S done, with its result file, or B cancelled) with a keterangan.
/// </summary>
public sealed class UploadProsesPengajuan : Form
{
    private static readonly string TempFolder = Path.Combine(Path.GetTempPath(), "SIDIK");
    private readonly InfoController _infoController = new();
    private readonly PengajuanController _pengajuanController = new();
    private readonly NotifHelper _notifHelper = new();
    /// <summary>
    /// Holds the full path of the chosen result file and stays null until a file is picked.
    /// Switching to Dibatalkan does not clear it, so a cancel still passes any path picked earlier.
    /// </summary>
    private string _filePath;

    /// <summary>The process key; equal to the application id in this schema.</summary>
    public int IdProses;
    public int IdPengajuan;
    public int IdPemohon;
    public string JenisLayanan;
    public string NamaPemohon;
    public string IdentitasPemohon;
    public string NoTelp;
    public string KetPengajuan;
    public string AlamatPemohon;
    /// <summary>
    /// Only a successful save sets this. Closing through BATAL or the window frame leaves it false.
    /// </summary>
    public bool IsDataSaved { get; private set; }

    private System.ComponentModel.IContainer components;
    private Label LabelJenis;
    private Label LabelNama;
    private Label LabelIdentitas;
    private Label LabelTelp;
    private Label LabelAlamat;
    private Label LabelKetPengajuan;
    private Label label1;
    private Label label2;
    private ListView ListIdentitas;
    private ListView ListLampiran;
    private RadioButton RadioSelesai;
    private RadioButton RadioBatal;
    private RjTextBox TextKet;
    private Label LabelFile;
    private RjButton ButtonPilihFile;
    private RjButton ButtonSimpan;
    private RjButton ButtonBatal;

    public UploadProsesPengajuan()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    private void UploadProsesPengajuan_Load(object sender, EventArgs e)
    {
        LabelJenis.Text = JenisLayanan;
        LabelNama.Text = NamaPemohon;
        LabelIdentitas.Text = IdentitasPemohon;
        LabelTelp.Text = "No. Telp: " + NoTelp;
        LabelAlamat.Text = "Alamat: " + AlamatPemohon;
        // Only this label replaces null with a dash. The others show null as empty text after
        // their prefix.
        LabelKetPengajuan.Text = "Keterangan Pengajuan: " + (KetPengajuan ?? "-");
        _infoController.GetIdentitas(IdPemohon, ListIdentitas, this);
        _pengajuanController.GetLampiranPengajuan(IdPengajuan, ListLampiran, this);
    }

    private async void ListIdentitas_DoubleClick(object sender, EventArgs e)
    {
        // With MultiSelect off, index 0 is the only selection, and a double-click on empty space
        // with no selection is ignored.
        if (ListIdentitas.SelectedItems.Count == 0)
            return;
        var item = ListIdentitas.SelectedItems[0];
        await _infoController.DownloadIdentitas(TempFolder, IdPemohon, (string)item.Tag, this);
    }

    private async void ListLampiran_DoubleClick(object sender, EventArgs e)
    {
        if (ListLampiran.SelectedItems.Count == 0)
            return;
        var item = ListLampiran.SelectedItems[0];
        // The row's Tag must be a string, or the cast throws.
        await _pengajuanController.DownloadLampiranPengajuan(TempFolder, IdPengajuan, IdPemohon, (string)item.Tag, this);
    }

    private void ButtonPilihFile_Click(object sender, EventArgs e)
    {
        // Any file type is accepted. Cancelling the dialog keeps any earlier choice in _filePath
        // and LabelFile.
        using var ofd = new OpenFileDialog { Title = "Pilih file hasil proses", Filter = "Semua file|*.*" };
        if (ofd.ShowDialog(this) != DialogResult.OK)
            return;
        _filePath = ofd.FileName;
        // Only the file name is shown, while the full path stays in _filePath for the save.
        LabelFile.Text = Path.GetFileName(_filePath);
    }

    private async void ButtonSimpan_Click(object sender, EventArgs e)
    {
        // Trimming makes whitespace-only input count as empty, so it is rejected along with blank
        // text.
        var ket = TextKet.Texts.Trim();
        if (ket.Length == 0)
        {
            _notifHelper.MsgBoxWarning("Keterangan harus diisi.");
            return;
        }
        // A file is required only for Selesai, so Dibatalkan can be saved without one.
        if (RadioSelesai.Checked && string.IsNullOrEmpty(_filePath))
        {
            _notifHelper.MsgBoxWarning("Pilih file hasil proses.");
            return;
        }

        // RadioSelesai starts checked, and both radios share the form as their container, so
        // exactly one is checked. Leaving the default gives "S".
        var flg = RadioSelesai.Checked ? "S" : "B";
        // A new ProsesController is created for each save. If the call returns false, the dialog
        // stays open with the inputs intact, so the user can try again.
        if (await new ProsesController().SimpanProses(IdProses, flg, ket, _filePath, this))
        {
            IsDataSaved = true;
            Close();
        }
    }

    private void ButtonBatal_Click(object sender, EventArgs e)
    {
        // Closes without saving, leaving IsDataSaved false.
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
        label1 = new Label();
        label2 = new Label();
        ListIdentitas = new ListView();
        ListLampiran = new ListView();
        RadioSelesai = new RadioButton();
        RadioBatal = new RadioButton();
        TextKet = new RjTextBox();
        LabelFile = new Label();
        ButtonPilihFile = new RjButton();
        ButtonSimpan = new RjButton();
        ButtonBatal = new RjButton();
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
        // label1
        //
        label1.AutoSize = true;
        label1.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        label1.Location = new Point(12, 170);
        label1.Name = "label1";
        label1.TabIndex = 6;
        label1.Text = "Identitas Pemohon";
        //
        // label2
        //
        label2.AutoSize = true;
        label2.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        label2.Location = new Point(326, 170);
        label2.Name = "label2";
        label2.TabIndex = 8;
        label2.Text = "Lampiran Pengajuan";
        //
        // ListIdentitas
        //
        ListIdentitas.Font = new Font("Segoe UI", 9F);
        ListIdentitas.HideSelection = false;
        ListIdentitas.Location = new Point(12, 190);
        ListIdentitas.MultiSelect = false;
        ListIdentitas.Name = "ListIdentitas";
        ListIdentitas.Size = new Size(302, 110);
        ListIdentitas.TabIndex = 7;
        ListIdentitas.UseCompatibleStateImageBehavior = false;
        ListIdentitas.Visible = false;
        ListIdentitas.DoubleClick += ListIdentitas_DoubleClick;
        //
        // ListLampiran
        //
        ListLampiran.Font = new Font("Segoe UI", 9F);
        ListLampiran.HideSelection = false;
        ListLampiran.Location = new Point(326, 190);
        ListLampiran.MultiSelect = false;
        ListLampiran.Name = "ListLampiran";
        ListLampiran.Size = new Size(302, 110);
        ListLampiran.TabIndex = 9;
        ListLampiran.UseCompatibleStateImageBehavior = false;
        ListLampiran.Visible = false;
        ListLampiran.DoubleClick += ListLampiran_DoubleClick;
        //
        // RadioSelesai
        //
        RadioSelesai.AutoSize = true;
        RadioSelesai.Checked = true;
        RadioSelesai.Font = new Font("Segoe UI", 9.75F);
        RadioSelesai.Location = new Point(12, 312);
        RadioSelesai.Name = "RadioSelesai";
        RadioSelesai.TabIndex = 10;
        RadioSelesai.TabStop = true;
        RadioSelesai.Text = "Selesai";
        //
        // RadioBatal
        //
        RadioBatal.AutoSize = true;
        RadioBatal.Font = new Font("Segoe UI", 9.75F);
        RadioBatal.Location = new Point(120, 312);
        RadioBatal.Name = "RadioBatal";
        RadioBatal.TabIndex = 11;
        RadioBatal.Text = "Dibatalkan";
        //
        // TextKet
        //
        TextKet.BackColor = SystemColors.Window;
        TextKet.BorderColor = Color.Silver;
        TextKet.BorderFocusColor = Color.DarkOrange;
        TextKet.BorderRadius = 5;
        TextKet.BorderSize = 1;
        TextKet.Font = new Font("Segoe UI", 10.5F);
        TextKet.ForeColor = Color.FromArgb(64, 64, 64);
        TextKet.Location = new Point(12, 340);
        TextKet.Multiline = true;
        TextKet.Name = "TextKet";
        TextKet.Padding = new Padding(10, 7, 10, 7);
        TextKet.PasswordChar = false;
        TextKet.PlaceholderColor = Color.DarkGray;
        TextKet.PlaceholderText = "KETERANGAN";
        TextKet.Size = new Size(616, 70);
        TextKet.TabIndex = 12;
        TextKet.Texts = "";
        TextKet.UnderlinedStyle = false;
        //
        // LabelFile
        //
        LabelFile.AutoEllipsis = true;
        LabelFile.BackColor = Color.White;
        LabelFile.BorderStyle = BorderStyle.FixedSingle;
        LabelFile.Font = new Font("Segoe UI", 9.75F);
        LabelFile.ForeColor = Color.DimGray;
        LabelFile.Location = new Point(12, 422);
        LabelFile.Name = "LabelFile";
        LabelFile.Size = new Size(494, 36);
        LabelFile.TabIndex = 13;
        LabelFile.Text = "Belum ada file hasil proses";
        LabelFile.TextAlign = ContentAlignment.MiddleLeft;
        //
        // ButtonPilihFile
        //
        ButtonPilihFile.BackColor = Color.CornflowerBlue;
        ButtonPilihFile.BackgroundColor = Color.CornflowerBlue;
        ButtonPilihFile.BorderColor = Color.CornflowerBlue;
        ButtonPilihFile.BorderRadius = 5;
        ButtonPilihFile.BorderSize = 0;
        ButtonPilihFile.FlatAppearance.BorderSize = 0;
        ButtonPilihFile.FlatStyle = FlatStyle.Flat;
        ButtonPilihFile.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonPilihFile.ForeColor = Color.White;
        ButtonPilihFile.Location = new Point(512, 422);
        ButtonPilihFile.Name = "ButtonPilihFile";
        ButtonPilihFile.Size = new Size(116, 36);
        ButtonPilihFile.TabIndex = 14;
        ButtonPilihFile.Text = "PILIH FILE...";
        ButtonPilihFile.TextColor = Color.White;
        ButtonPilihFile.UseVisualStyleBackColor = false;
        ButtonPilihFile.Click += ButtonPilihFile_Click;
        //
        // ButtonSimpan
        //
        ButtonSimpan.BackColor = Color.SeaGreen;
        ButtonSimpan.BackgroundColor = Color.SeaGreen;
        ButtonSimpan.BorderColor = Color.SeaGreen;
        ButtonSimpan.BorderRadius = 5;
        ButtonSimpan.BorderSize = 0;
        ButtonSimpan.FlatAppearance.BorderSize = 0;
        ButtonSimpan.FlatStyle = FlatStyle.Flat;
        ButtonSimpan.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonSimpan.ForeColor = Color.White;
        ButtonSimpan.Location = new Point(422, 476);
        ButtonSimpan.Name = "ButtonSimpan";
        ButtonSimpan.Size = new Size(100, 36);
        ButtonSimpan.TabIndex = 15;
        ButtonSimpan.Text = "SIMPAN";
        ButtonSimpan.TextColor = Color.White;
        ButtonSimpan.UseVisualStyleBackColor = false;
        ButtonSimpan.Click += ButtonSimpan_Click;
        //
        // ButtonBatal
        //
        ButtonBatal.BackColor = Color.White;
        ButtonBatal.BackgroundColor = Color.White;
        ButtonBatal.BorderColor = Color.Silver;
        ButtonBatal.BorderRadius = 5;
        ButtonBatal.BorderSize = 1;
        ButtonBatal.FlatAppearance.BorderSize = 0;
        ButtonBatal.FlatStyle = FlatStyle.Flat;
        ButtonBatal.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonBatal.ForeColor = Color.DimGray;
        ButtonBatal.Location = new Point(528, 476);
        ButtonBatal.Name = "ButtonBatal";
        ButtonBatal.Size = new Size(100, 36);
        ButtonBatal.TabIndex = 16;
        ButtonBatal.Text = "BATAL";
        ButtonBatal.TextColor = Color.DimGray;
        ButtonBatal.UseVisualStyleBackColor = false;
        ButtonBatal.Click += ButtonBatal_Click;
        //
        // UploadProsesPengajuan
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(640, 524);
        Controls.Add(LabelJenis);
        Controls.Add(LabelNama);
        Controls.Add(LabelIdentitas);
        Controls.Add(LabelTelp);
        Controls.Add(LabelAlamat);
        Controls.Add(LabelKetPengajuan);
        Controls.Add(label1);
        Controls.Add(ListIdentitas);
        Controls.Add(label2);
        Controls.Add(ListLampiran);
        Controls.Add(RadioSelesai);
        Controls.Add(RadioBatal);
        Controls.Add(TextKet);
        Controls.Add(LabelFile);
        Controls.Add(ButtonPilihFile);
        Controls.Add(ButtonSimpan);
        Controls.Add(ButtonBatal);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "UploadProsesPengajuan";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Proses Pengajuan";
        Load += UploadProsesPengajuan_Load;
        ResumeLayout(false);
        PerformLayout();
    }
}
