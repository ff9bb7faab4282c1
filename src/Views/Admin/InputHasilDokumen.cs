/*
 * Lists document results in a grid and lets the user add one by name and note, or delete the
 * selected row; there is no edit path. Clicking a row only records its id, and LoadData clears
 * that id before each reload so a deleted or stale row cannot be deleted again.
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
/// Document results: list, add and delete (no editing).
/// </summary>
public sealed class InputHasilDokumen : Form
{
    private readonly MasterController _controller = new();
    private readonly NotifHelper _notifHelper = new();
    /// <summary>
    /// Id from the last row selection; it is null after each LoadData until a row is picked.
    /// </summary>
    private int? _idData;

    private System.ComponentModel.IContainer components;
    private GradientPanel gradientPanel1;
    private Label label3;
    private GridGroupingControl DataGGC;
    private RjTextBox TextNama;
    private RjTextBox TextKet;
    private RjButton ButtonSimpan;
    private RjButton ButtonHapus;
    private RjButton ButtonTutup;

    public InputHasilDokumen()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    /// <summary>
    /// Only the boxes are cleared here; the selected id is reset by LoadData.
    /// </summary>
    private void ClearInput()
    {
        TextNama.Texts = "";
        TextKet.Texts = "";
    }

    /// <summary>
    /// GetDataHasilDokumen is async void: the grid fills later, so the selected id is cleared
    /// first.
    /// </summary>
    private void LoadData()
    {
        _idData = null;
        _controller.GetDataHasilDokumen(DataGGC, this);
    }

    private void InputHasilDokumen_Load(object sender, EventArgs e)
    {
        LoadData();
    }

    private async void ButtonSimpan_Click(object sender, EventArgs e)
    {
        var nama = TextNama.Texts.Trim();
        if (nama.Length == 0)
        {
            _notifHelper.MsgBoxWarning("Nama hasil dokumen harus diisi.");
            return;
        }

        // A duplicate name is refused by the controller with its own warning.
        if (!await _controller.SimpanHasilDokumen(nama, TextKet.Texts.Trim(), this))
            return;
        // The boxes are cleared only after a successful save, so a refused name stays in place for
        // correction.
        ClearInput();
        LoadData();
    }

    private async void ButtonHapus_Click(object sender, EventArgs e)
    {
        if (!_idData.HasValue)
        {
            _notifHelper.MsgBoxWarning("Pilih data yang akan dihapus.");
            return;
        }

        // If the delete is declined or fails, the list and the selection are left unchanged.
        if (await _controller.HapusHasilDokumen(_idData.Value, DataGGC.GetCellValue<string>("Hasil Dokumen"), this))
            LoadData();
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
        // Only the id is taken and the boxes are not filled, because saving always adds a new row.
        _idData = DataGGC.GetCellValue<int>("hasil_id");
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
        TextKet = new RjTextBox();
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
        TextNama.PlaceholderText = "NAMA HASIL DOKUMEN";
        TextNama.Size = new Size(660, 34);
        TextNama.TabIndex = 0;
        TextNama.Texts = "";
        TextNama.UnderlinedStyle = false;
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
        TextKet.Location = new Point(12, 326);
        TextKet.Margin = new Padding(4);
        TextKet.Multiline = false;
        TextKet.Name = "TextKet";
        TextKet.Padding = new Padding(10, 7, 10, 7);
        TextKet.PasswordChar = false;
        TextKet.PlaceholderColor = Color.DarkGray;
        TextKet.PlaceholderText = "KETERANGAN";
        TextKet.Size = new Size(660, 34);
        TextKet.TabIndex = 1;
        TextKet.Texts = "";
        TextKet.UnderlinedStyle = false;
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
        ButtonSimpan.Location = new Point(12, 372);
        ButtonSimpan.Name = "ButtonSimpan";
        ButtonSimpan.Size = new Size(92, 36);
        ButtonSimpan.TabIndex = 2;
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
        ButtonHapus.Location = new Point(110, 372);
        ButtonHapus.Name = "ButtonHapus";
        ButtonHapus.Size = new Size(92, 36);
        ButtonHapus.TabIndex = 3;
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
        ButtonTutup.Location = new Point(580, 372);
        ButtonTutup.Name = "ButtonTutup";
        ButtonTutup.Size = new Size(92, 36);
        ButtonTutup.TabIndex = 4;
        ButtonTutup.Text = "TUTUP";
        ButtonTutup.TextColor = Color.DimGray;
        ButtonTutup.UseVisualStyleBackColor = false;
        ButtonTutup.Click += ButtonTutup_Click;
        //
        // InputHasilDokumen
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = ButtonTutup;
        ClientSize = new Size(684, 420);
        Controls.Add(gradientPanel1);
        Controls.Add(TextNama);
        Controls.Add(TextKet);
        Controls.Add(ButtonSimpan);
        Controls.Add(ButtonHapus);
        Controls.Add(ButtonTutup);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "InputHasilDokumen";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Hasil Dokumen";
        Load += InputHasilDokumen_Load;
        ((System.ComponentModel.ISupportInitialize)gradientPanel1).EndInit();
        gradientPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)DataGGC).EndInit();
        ResumeLayout(false);
    }
}
