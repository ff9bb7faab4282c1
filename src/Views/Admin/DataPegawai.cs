/*
 * Shows a per-employee recap that ProsesController loads into the grid. It starts unfiltered with
 * code "1" and month and year 0, and switches to code "2" with the month and year chosen in the
 * FilterData dialog. The search box narrows the bound view by employee name through a LIKE filter.
 * The menu exports the grid to Excel or PDF and opens the saved file. While this form is open it
 * hides the MainForm panel, and it shows the panel again on close.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;
using id.go.torlator.sidik.Views.Common;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;

// ReSharper disable InconsistentNaming
#pragma warning disable CS1591

namespace id.go.torlator.sidik.Views.Admin;

/// <summary>
/// Per-employee recap of processes (Diproses, Selesai, Dibatalkan, Total) for the user's OPD.
/// </summary>
public sealed class DataPegawai : Form
{
    private readonly ProsesController _controller = new();

    private System.ComponentModel.IContainer components;
    private RjButton ButtonFilter;
    private RjButton ButtonRefresh;
    private RjButton ButtonMenu;
    private RjButton ButtonClose;
    private RjTextBox TextCari;
    private GradientPanel gradientPanel1;
    private Label label3;
    private GridGroupingControl DataGGC;
    private ContextMenuStrip cmsMenu;
    private ToolStripMenuItem TsmExportXls;
    private ToolStripMenuItem TsmExportPdf;

    public DataPegawai()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    private async void DataPegawai_Load(object sender, EventArgs e)
    {
        // Fills the MDI parent's client area; the form itself has no border.
        Dock = DockStyle.Fill;
        // Code "1" with month and year 0 is the unfiltered recap.
        await _controller.GetDataRekapPegawai("1", 0, 0, DataGGC, this);
    }

    /// <summary>
    /// Needs MainForm as the MDI parent.
    /// </summary>
    private void DataPegawai_Shown(object sender, EventArgs e)
    {
        ((MainForm)MdiParent).ShowPanel = false;
        ((MainForm)MdiParent).RemoveChildBorder();
    }

    /// <summary>
    /// Uses the same MainForm cast as Shown, and restores the panel however the form is closed.
    /// </summary>
    private void DataPegawai_FormClosed(object sender, FormClosedEventArgs e)
    {
        ((MainForm)MdiParent).ShowPanel = true;
    }

    private async void ButtonFilter_Click(object sender, EventArgs e)
    {
        // The dialog is modal, so its choice is read only after the user closes it.
        var form = new FilterData();
        form.ShowDialog();
        form.Dispose();
        // Closed without a choice: the current list stays.
        if (!form.IsSelected)
            return;
        await _controller.GetDataRekapPegawai("2", form.Bulan, form.Tahun, DataGGC, this);
    }

    private async void ButtonRefresh_Click(object sender, EventArgs e)
    {
        // Drops any month filter and reloads the unfiltered recap.
        await _controller.GetDataRekapPegawai("1", 0, 0, DataGGC, this);
    }

    private void ButtonMenu_Click(object sender, EventArgs e)
    {
        // Shows the menu just below the MENU button, in this form's coordinates.
        cmsMenu.Show(this, ButtonMenu.Left, ButtonMenu.Top + ButtonMenu.Height);
    }

    private void ButtonClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void TsmExportXls_Click(object sender, EventArgs e)
    {
        // The grid starts out hidden, and no export is made while it is still hidden.
        if (!DataGGC.Visible)
            return;
        var savepath = DataGridHelper.ExportDataGridToXls(DataGGC, Text);
        // An empty path means no file was saved, so nothing is opened.
        if (string.IsNullOrEmpty(savepath))
            return;
        Process.Start(savepath);
    }

    private void TsmExportPdf_Click(object sender, EventArgs e)
    {
        if (!DataGGC.Visible)
            return;
        var savepath = DataGridHelper.ExportDataGridToPdf(DataGGC, Text);
        if (string.IsNullOrEmpty(savepath))
            return;
        Process.Start(savepath);
    }

    private void DataGGC_TableControlCurrentCellActivating(object sender,
        GridTableControlCurrentCellActivatingEventArgs e)
    {
        // Every cell activation is redirected to column 0, whichever cell was clicked.
        e.Inner.ColIndex = 0;
    }

    private void TextCari__TextChanged(object sender, EventArgs e)
    {
        if (DataGGC.Visible)
            _controller.BindData.Filter = "[Nama Pegawai] LIKE '%" + EscapeFilterValue(TextCari.Texts.Trim()) + "%'";
    }

    /// <summary>
    /// Makes the search text match literally inside the LIKE pattern: a quote is doubled and
    /// [ ] * % are wrapped in brackets.
    /// </summary>
    private static string EscapeFilterValue(string value)
    {
        var sb = new StringBuilder(value.Length);
        foreach (var c in value)
        {
            // For example, O'Brien becomes O''Brien, so the quote does not end the string literal
            // early.
            if (c == '\'')
                sb.Append("''");
            else if (c == '[' || c == ']' || c == '*' || c == '%')
                sb.Append('[').Append(c).Append(']');
            else
                sb.Append(c);
        }
        return sb.ToString();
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
        cmsMenu = new ContextMenuStrip(components);
        TsmExportXls = new ToolStripMenuItem();
        TsmExportPdf = new ToolStripMenuItem();
        TextCari = new RjTextBox();
        ButtonClose = new RjButton();
        ButtonMenu = new RjButton();
        ButtonRefresh = new RjButton();
        ButtonFilter = new RjButton();
        ((System.ComponentModel.ISupportInitialize)gradientPanel1).BeginInit();
        gradientPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)DataGGC).BeginInit();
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
        DataGGC.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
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
        cmsMenu.Items.AddRange(new ToolStripItem[] { TsmExportXls, TsmExportPdf });
        cmsMenu.Name = "cmsMenu";
        cmsMenu.Size = new Size(171, 64);
        //
        // TsmExportXls
        //
        TsmExportXls.Name = "TsmExportXls";
        TsmExportXls.Size = new Size(170, 30);
        TsmExportXls.Text = "Export ke Excel...";
        TsmExportXls.Click += TsmExportXls_Click;
        //
        // TsmExportPdf
        //
        TsmExportPdf.Name = "TsmExportPdf";
        TsmExportPdf.Size = new Size(170, 30);
        TsmExportPdf.Text = "Export ke PDF...";
        TsmExportPdf.Click += TsmExportPdf_Click;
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
        ButtonClose.ForeColor = Color.DimGray;
        ButtonClose.Location = new Point(855, 12);
        ButtonClose.Name = "ButtonClose";
        ButtonClose.Size = new Size(33, 36);
        ButtonClose.TabIndex = 5;
        ButtonClose.Text = "X";
        ButtonClose.TextColor = Color.DimGray;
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
        ButtonMenu.Location = new Point(205, 12);
        ButtonMenu.Name = "ButtonMenu";
        ButtonMenu.Size = new Size(75, 36);
        ButtonMenu.TabIndex = 4;
        ButtonMenu.Text = "MENU";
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
        ButtonRefresh.Location = new Point(100, 12);
        ButtonRefresh.Name = "ButtonRefresh";
        ButtonRefresh.Size = new Size(99, 36);
        ButtonRefresh.TabIndex = 3;
        ButtonRefresh.Text = "REFRESH";
        ButtonRefresh.TextColor = Color.White;
        ButtonRefresh.UseVisualStyleBackColor = false;
        ButtonRefresh.Click += ButtonRefresh_Click;
        //
        // ButtonFilter
        //
        ButtonFilter.BackColor = Color.DarkSlateBlue;
        ButtonFilter.BackgroundColor = Color.DarkSlateBlue;
        ButtonFilter.BorderColor = Color.DarkOrchid;
        ButtonFilter.BorderRadius = 5;
        ButtonFilter.BorderSize = 0;
        ButtonFilter.FlatAppearance.BorderSize = 0;
        ButtonFilter.FlatStyle = FlatStyle.Flat;
        ButtonFilter.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonFilter.ForeColor = Color.White;
        ButtonFilter.Location = new Point(12, 12);
        ButtonFilter.Name = "ButtonFilter";
        ButtonFilter.Size = new Size(82, 36);
        ButtonFilter.TabIndex = 0;
        ButtonFilter.Text = "FILTER";
        ButtonFilter.TextColor = Color.White;
        ButtonFilter.UseVisualStyleBackColor = false;
        ButtonFilter.Click += ButtonFilter_Click;
        //
        // DataPegawai
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(900, 600);
        Controls.Add(ButtonFilter);
        Controls.Add(gradientPanel1);
        Controls.Add(TextCari);
        Controls.Add(ButtonClose);
        Controls.Add(ButtonMenu);
        Controls.Add(ButtonRefresh);
        FormBorderStyle = FormBorderStyle.None;
        Name = "DataPegawai";
        Text = "Rekap Proses Pegawai";
        FormClosed += DataPegawai_FormClosed;
        Load += DataPegawai_Load;
        Shown += DataPegawai_Shown;
        ((System.ComponentModel.ISupportInitialize)gradientPanel1).EndInit();
        gradientPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)DataGGC).EndInit();
        cmsMenu.ResumeLayout(false);
        ResumeLayout(false);
    }
}
