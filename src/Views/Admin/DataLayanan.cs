/*
 * Maintains the service type list. The controller fills the grid, clicking a row copies its id,
 * name and requirements into the boxes and switches to edit mode, and TAMBAH clears them for a new
 * entry. _idData and _isEdit carry that state into SIMPAN and HAPUS. After a successful save or
 * delete, both are reset through ClearInput and the grid is reloaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;

// ReSharper disable InconsistentNaming
#pragma warning disable CS1591

namespace id.go.torlator.sidik.Views.Admin;

/// <summary>
/// Service types: a selected row is edited in place; TAMBAH starts a new one.
/// </summary>
public sealed class DataLayanan : Form
{
    private readonly MasterController _controller = new();
    private readonly NotifHelper _notifHelper = new();
    /// <summary>
    /// Id of the selected row. It is null before any selection and after ClearInput, and HAPUS
    /// refuses to run while it is null.
    /// </summary>
    private int? _idData;
    /// <summary>
    /// Set only by a row selection, and passed to SimpanLayanan together with the id.
    /// </summary>
    private bool _isEdit;

    private System.ComponentModel.IContainer components;
    private GradientPanel gradientPanel1;
    private Label label3;
    private GridGroupingControl DataGGC;
    private RjTextBox TextNama;
    private RjTextBox TextSyarat;
    private RjButton ButtonTambah;
    private RjButton ButtonSimpan;
    private RjButton ButtonHapus;
    private RjButton ButtonTutup;

    public DataLayanan()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    private void ClearInput()
    {
        _idData = null;
        _isEdit = false;
        TextNama.Texts = "";
        TextSyarat.Texts = "";
    }

    private async void DataLayanan_Load(object sender, EventArgs e)
    {
        await _controller.GetDataLayanan(DataGGC, this);
    }

    private void ButtonTambah_Click(object sender, EventArgs e)
    {
        ClearInput();
        TextNama.Focus();
    }

    private async void ButtonSimpan_Click(object sender, EventArgs e)
    {
        var nama = TextNama.Texts.Trim();
        if (nama.Length == 0)
        {
            _notifHelper.MsgBoxWarning("Nama layanan harus diisi.");
            return;
        }

        // When no row is being edited, _idData is null and 0 is sent as the id. On a false result
        // the boxes keep their text so the user can correct and retry.
        if (!await _controller.SimpanLayanan(_isEdit, nama, TextSyarat.Texts.Trim(), _idData ?? 0, this))
            return;
        ClearInput();
        await _controller.GetDataLayanan(DataGGC, this);
    }

    private async void ButtonHapus_Click(object sender, EventArgs e)
    {
        if (!_idData.HasValue)
        {
            _notifHelper.MsgBoxWarning("Pilih data yang akan dihapus.");
            return;
        }

        // The name passed along is read from the grid's current row at the moment of the click.
        if (!await _controller.HapusLayanan(_idData.Value, DataGGC.GetCellValue<string>("Jenis Layanan"), this))
            return;
        // The boxes held the deleted row, so they are cleared with the reload.
        ClearInput();
        await _controller.GetDataLayanan(DataGGC, this);
    }

    private void ButtonTutup_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void DataGGC_TableControlCurrentCellActivating(object sender,
        GridTableControlCurrentCellActivatingEventArgs e)
    {
        // Every cell activation is redirected to column 0, whichever cell was clicked.
        e.Inner.ColIndex = 0;
    }

    private void DataGGC_SelectedRecordsChanged(object sender, Syncfusion.Grouping.SelectedRecordsChangedEventArgs e)
    {
        // The column names "layanan_id", "Jenis Layanan" and "syarat" must match the ones bound by
        // the controller. A missing text value becomes an empty string.
        _idData = DataGGC.GetCellValue<int>("layanan_id");
        TextNama.Texts = DataGGC.GetCellValue<string>("Jenis Layanan") ?? "";
        TextSyarat.Texts = DataGGC.GetCellValue<string>("syarat") ?? "";
        _isEdit = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        gradientPanel1 = new GradientPanel();
        DataGGC = new GridGroupingControl();
        label3 = new Label();
        TextNama = new RjTextBox();
        TextSyarat = new RjTextBox();
        ButtonTambah = new RjButton();
        ButtonSimpan = new RjButton();
        ButtonHapus = new RjButton();
        ButtonTutup = new RjButton();
        ((System.ComponentModel.ISupportInitialize)gradientPanel1).BeginInit();
        gradientPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)DataGGC).BeginInit();
        SuspendLayout();
        //
        // gradientPanel1
        //
        gradientPanel1.BorderColor = Color.Silver;
        gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
        gradientPanel1.Controls.Add(DataGGC);
        gradientPanel1.Controls.Add(label3);
        gradientPanel1.Location = new Point(12, 12);
        gradientPanel1.Name = "gradientPanel1";
        gradientPanel1.Size = new Size(660, 260);
        gradientPanel1.TabIndex = 7;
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
        DataGGC.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
        DataGGC.ShowGroupDropArea = true;
        DataGGC.Size = new Size(658, 258);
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
        DataGGC.SelectedRecordsChanged += DataGGC_SelectedRecordsChanged;
        //
        // label3
        //
        label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        label3.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        label3.ForeColor = Color.Silver;
        label3.Location = new Point(3, 108);
        label3.Name = "label3";
        label3.Size = new Size(652, 41);
        label3.TabIndex = 24;
        label3.Text = "Tidak ada data";
        label3.TextAlign = ContentAlignment.MiddleCenter;
        //
        // TextNama
        //
        TextNama.BackColor = SystemColors.Window;
        TextNama.BorderColor = Color.Silver;
        TextNama.BorderFocusColor = Color.DarkOrange;
        TextNama.BorderRadius = 5;
        TextNama.BorderSize = 1;
        TextNama.Font = new Font("Segoe UI", 10.5F);
        TextNama.ForeColor = Color.FromArgb(64, 64, 64);
        TextNama.Location = new Point(12, 284);
        TextNama.Margin = new Padding(4);
        TextNama.Multiline = false;
        TextNama.Name = "TextNama";
        TextNama.Padding = new Padding(10, 7, 10, 7);
        TextNama.PasswordChar = false;
        TextNama.PlaceholderColor = Color.DarkGray;
        TextNama.PlaceholderText = "NAMA LAYANAN";
        TextNama.Size = new Size(660, 34);
        TextNama.TabIndex = 0;
        TextNama.Texts = "";
        TextNama.UnderlinedStyle = false;
        //
        // TextSyarat
        //
        TextSyarat.BackColor = SystemColors.Window;
        TextSyarat.BorderColor = Color.Silver;
        TextSyarat.BorderFocusColor = Color.DarkOrange;
        TextSyarat.BorderRadius = 5;
        TextSyarat.BorderSize = 1;
        TextSyarat.Font = new Font("Segoe UI", 10.5F);
        TextSyarat.ForeColor = Color.FromArgb(64, 64, 64);
        TextSyarat.Location = new Point(12, 326);
        TextSyarat.Margin = new Padding(4);
        TextSyarat.Multiline = true;
        TextSyarat.Name = "TextSyarat";
        TextSyarat.Padding = new Padding(10, 7, 10, 7);
        TextSyarat.PasswordChar = false;
        TextSyarat.PlaceholderColor = Color.DarkGray;
        TextSyarat.PlaceholderText = "SYARAT";
        TextSyarat.Size = new Size(660, 80);
        TextSyarat.TabIndex = 1;
        TextSyarat.Texts = "";
        TextSyarat.UnderlinedStyle = false;
        //
        // ButtonTambah
        //
        ButtonTambah.BackColor = Color.DarkOrchid;
        ButtonTambah.BackgroundColor = Color.DarkOrchid;
        ButtonTambah.BorderColor = Color.DarkOrchid;
        ButtonTambah.BorderRadius = 5;
        ButtonTambah.BorderSize = 0;
        ButtonTambah.FlatAppearance.BorderSize = 0;
        ButtonTambah.FlatStyle = FlatStyle.Flat;
        ButtonTambah.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonTambah.ForeColor = Color.White;
        ButtonTambah.Location = new Point(12, 418);
        ButtonTambah.Name = "ButtonTambah";
        ButtonTambah.Size = new Size(92, 36);
        ButtonTambah.TabIndex = 2;
        ButtonTambah.Text = "TAMBAH";
        ButtonTambah.TextColor = Color.White;
        ButtonTambah.UseVisualStyleBackColor = false;
        ButtonTambah.Click += ButtonTambah_Click;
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
        ButtonSimpan.Location = new Point(110, 418);
        ButtonSimpan.Name = "ButtonSimpan";
        ButtonSimpan.Size = new Size(92, 36);
        ButtonSimpan.TabIndex = 3;
        ButtonSimpan.Text = "SIMPAN";
        ButtonSimpan.TextColor = Color.White;
        ButtonSimpan.UseVisualStyleBackColor = false;
        ButtonSimpan.Click += ButtonSimpan_Click;
        //
        // ButtonHapus
        //
        ButtonHapus.BackColor = Color.Firebrick;
        ButtonHapus.BackgroundColor = Color.Firebrick;
        ButtonHapus.BorderColor = Color.Firebrick;
        ButtonHapus.BorderRadius = 5;
        ButtonHapus.BorderSize = 0;
        ButtonHapus.FlatAppearance.BorderSize = 0;
        ButtonHapus.FlatStyle = FlatStyle.Flat;
        ButtonHapus.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonHapus.ForeColor = Color.White;
        ButtonHapus.Location = new Point(208, 418);
        ButtonHapus.Name = "ButtonHapus";
        ButtonHapus.Size = new Size(92, 36);
        ButtonHapus.TabIndex = 4;
        ButtonHapus.Text = "HAPUS";
        ButtonHapus.TextColor = Color.White;
        ButtonHapus.UseVisualStyleBackColor = false;
        ButtonHapus.Click += ButtonHapus_Click;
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
        ButtonTutup.Location = new Point(580, 418);
        ButtonTutup.Name = "ButtonTutup";
        ButtonTutup.Size = new Size(92, 36);
        ButtonTutup.TabIndex = 5;
        ButtonTutup.Text = "TUTUP";
        ButtonTutup.TextColor = Color.DimGray;
        ButtonTutup.UseVisualStyleBackColor = false;
        ButtonTutup.Click += ButtonTutup_Click;
        //
        // DataLayanan
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = ButtonTutup;
        ClientSize = new Size(684, 466);
        Controls.Add(gradientPanel1);
        Controls.Add(TextNama);
        Controls.Add(TextSyarat);
        Controls.Add(ButtonTambah);
        Controls.Add(ButtonSimpan);
        Controls.Add(ButtonHapus);
        Controls.Add(ButtonTutup);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DataLayanan";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Jenis Layanan";
        Load += DataLayanan_Load;
        ((System.ComponentModel.ISupportInitialize)gradientPanel1).EndInit();
        gradientPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)DataGGC).EndInit();
        ResumeLayout(false);
    }
}
