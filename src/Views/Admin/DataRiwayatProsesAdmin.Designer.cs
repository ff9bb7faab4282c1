using System.Windows.Forms;

namespace id.go.torlator.sidik.Views.Admin;

public sealed partial class DataRiwayatProsesAdmin
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataRiwayatProsesAdmin));
        ButtonRefresh = new Helper.UI.RJControls.RjButton();
        ButtonMenu = new Helper.UI.RJControls.RjButton();
        ButtonClose = new Helper.UI.RJControls.RjButton();
        TextCari = new Helper.UI.RJControls.RjTextBox();
        gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
        DataGGC = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
        label3 = new Label();
        cmsMenu = new ContextMenuStrip(this.components);
        TsmExportXls = new ToolStripMenuItem();
        TsmExportPdf = new ToolStripMenuItem();
        ButtonFilter = new Helper.UI.RJControls.RjButton();
        ((System.ComponentModel.ISupportInitialize)gradientPanel1).BeginInit();
        gradientPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)DataGGC).BeginInit();
        cmsMenu.SuspendLayout();
        SuspendLayout();
        // 
        // ButtonRefresh
        // 
        ButtonRefresh.BackColor = System.Drawing.Color.DarkOrchid;
        ButtonRefresh.BackgroundColor = System.Drawing.Color.DarkOrchid;
        ButtonRefresh.BorderColor = System.Drawing.Color.DarkOrchid;
        ButtonRefresh.BorderRadius = 5;
        ButtonRefresh.BorderSize = 0;
        ButtonRefresh.FlatAppearance.BorderSize = 0;
        ButtonRefresh.FlatStyle = FlatStyle.Flat;
        ButtonRefresh.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        ButtonRefresh.ForeColor = System.Drawing.Color.White;
        ButtonRefresh.Image = (System.Drawing.Image)resources.GetObject("ButtonRefresh.Image");
        ButtonRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ButtonRefresh.Location = new System.Drawing.Point(100, 12);
        ButtonRefresh.Name = "ButtonRefresh";
        ButtonRefresh.Size = new System.Drawing.Size(99, 36);
        ButtonRefresh.TabIndex = 3;
        ButtonRefresh.Text = "REFRESH";
        ButtonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ButtonRefresh.TextColor = System.Drawing.Color.White;
        ButtonRefresh.UseVisualStyleBackColor = false;
        ButtonRefresh.Click += ButtonRefresh_Click;
        // 
        // ButtonMenu
        // 
        ButtonMenu.BackColor = System.Drawing.Color.CornflowerBlue;
        ButtonMenu.BackgroundColor = System.Drawing.Color.CornflowerBlue;
        ButtonMenu.BorderColor = System.Drawing.Color.DarkOrchid;
        ButtonMenu.BorderRadius = 5;
        ButtonMenu.BorderSize = 0;
        ButtonMenu.FlatAppearance.BorderSize = 0;
        ButtonMenu.FlatStyle = FlatStyle.Flat;
        ButtonMenu.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        ButtonMenu.ForeColor = System.Drawing.Color.White;
        ButtonMenu.Image = (System.Drawing.Image)resources.GetObject("ButtonMenu.Image");
        ButtonMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ButtonMenu.Location = new System.Drawing.Point(205, 12);
        ButtonMenu.Name = "ButtonMenu";
        ButtonMenu.Size = new System.Drawing.Size(33, 36);
        ButtonMenu.TabIndex = 4;
        ButtonMenu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ButtonMenu.TextColor = System.Drawing.Color.White;
        ButtonMenu.UseVisualStyleBackColor = false;
        ButtonMenu.Click += ButtonMenu_Click;
        // 
        // ButtonClose
        // 
        ButtonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButtonClose.BackColor = System.Drawing.Color.White;
        ButtonClose.BackgroundColor = System.Drawing.Color.White;
        ButtonClose.BorderColor = System.Drawing.Color.Silver;
        ButtonClose.BorderRadius = 5;
        ButtonClose.BorderSize = 1;
        ButtonClose.FlatAppearance.BorderSize = 0;
        ButtonClose.FlatStyle = FlatStyle.Flat;
        ButtonClose.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        ButtonClose.ForeColor = System.Drawing.Color.White;
        ButtonClose.Image = (System.Drawing.Image)resources.GetObject("ButtonClose.Image");
        ButtonClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ButtonClose.Location = new System.Drawing.Point(855, 12);
        ButtonClose.Name = "ButtonClose";
        ButtonClose.Size = new System.Drawing.Size(33, 36);
        ButtonClose.TabIndex = 5;
        ButtonClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ButtonClose.TextColor = System.Drawing.Color.White;
        ButtonClose.UseVisualStyleBackColor = false;
        ButtonClose.Click += ButtonClose_Click;
        // 
        // TextCari
        // 
        TextCari.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        TextCari.BackColor = System.Drawing.SystemColors.Window;
        TextCari.BorderColor = System.Drawing.Color.Silver;
        TextCari.BorderFocusColor = System.Drawing.Color.DarkOrange;
        TextCari.BorderRadius = 5;
        TextCari.BorderSize = 1;
        TextCari.Font = new System.Drawing.Font("Segoe UI", 10.5F);
        TextCari.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        TextCari.Location = new System.Drawing.Point(598, 13);
        TextCari.Margin = new Padding(4);
        TextCari.Multiline = false;
        TextCari.Name = "TextCari";
        TextCari.Padding = new Padding(10, 7, 10, 7);
        TextCari.PasswordChar = false;
        TextCari.PlaceholderColor = System.Drawing.Color.DarkGray;
        TextCari.PlaceholderText = "CARI DATA";
        TextCari.Size = new System.Drawing.Size(250, 34);
        TextCari.TabIndex = 6;
        TextCari.Texts = "";
        TextCari.UnderlinedStyle = false;
        TextCari._TextChanged += TextCari__TextChanged;
        // 
        // gradientPanel1
        // 
        gradientPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gradientPanel1.BorderColor = System.Drawing.Color.Silver;
        gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
        gradientPanel1.Controls.Add(DataGGC);
        gradientPanel1.Controls.Add(label3);
        gradientPanel1.Location = new System.Drawing.Point(12, 61);
        gradientPanel1.Name = "gradientPanel1";
        gradientPanel1.Size = new System.Drawing.Size(876, 527);
        gradientPanel1.TabIndex = 8;
        // 
        // DataGGC
        // 
        DataGGC.AlphaBlendSelectionColor = System.Drawing.Color.FromArgb(130, 240, 240, 240);
        DataGGC.Appearance.ColumnHeaderCell.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
        DataGGC.BackColor = System.Drawing.SystemColors.Window;
        DataGGC.BorderStyle = BorderStyle.None;
        DataGGC.ColorStyles = Syncfusion.Windows.Forms.ColorStyles.LightOrange;
        DataGGC.Dock = DockStyle.Fill;
        DataGGC.Font = new System.Drawing.Font("Segoe UI", 9.75F);
        DataGGC.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Office2016;
        DataGGC.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Metro;
        DataGGC.Location = new System.Drawing.Point(0, 0);
        DataGGC.Name = "DataGGC";
        DataGGC.Office2016ScrollBarsColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.LightOrange;
        DataGGC.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.Office2016;
        DataGGC.ShowGroupDropArea = true;
        DataGGC.Size = new System.Drawing.Size(874, 525);
        DataGGC.TabIndex = 25;
        DataGGC.TableDescriptor.AllowNew = false;
        DataGGC.TableDescriptor.TableOptions.CaptionRowHeight = 32;
        DataGGC.TableDescriptor.TableOptions.ColumnHeaderRowHeight = 28;
        DataGGC.TableDescriptor.TableOptions.RecordRowHeight = 28;
        DataGGC.TableOptions.SelectionBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        DataGGC.TableOptions.SelectionTextColor = System.Drawing.Color.DimGray;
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
        label3.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        label3.ForeColor = System.Drawing.Color.Silver;
        label3.Location = new System.Drawing.Point(3, 242);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(868, 41);
        label3.TabIndex = 24;
        label3.Text = "Tidak ada data";
        label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // cmsMenu
        // 
        cmsMenu.Items.AddRange(new ToolStripItem[] { TsmExportXls, TsmExportPdf });
        cmsMenu.Name = "cmsMenu";
        cmsMenu.Size = new System.Drawing.Size(171, 64);
        // 
        // TsmExportXls
        // 
        TsmExportXls.Image = (System.Drawing.Image)resources.GetObject("TsmExportXls.Image");
        TsmExportXls.ImageScaling = ToolStripItemImageScaling.None;
        TsmExportXls.Name = "TsmExportXls";
        TsmExportXls.Size = new System.Drawing.Size(170, 30);
        TsmExportXls.Text = "Export ke Excel...";
        TsmExportXls.Click += TsmExportXls_Click;
        // 
        // TsmExportPdf
        // 
        TsmExportPdf.Image = (System.Drawing.Image)resources.GetObject("TsmExportPdf.Image");
        TsmExportPdf.ImageScaling = ToolStripItemImageScaling.None;
        TsmExportPdf.Name = "TsmExportPdf";
        TsmExportPdf.Size = new System.Drawing.Size(170, 30);
        TsmExportPdf.Text = "Export ke PDF...";
        TsmExportPdf.Click += TsmExportPdf_Click;
        // 
        // ButtonFilter
        // 
        ButtonFilter.BackColor = System.Drawing.Color.DarkSlateBlue;
        ButtonFilter.BackgroundColor = System.Drawing.Color.DarkSlateBlue;
        ButtonFilter.BorderColor = System.Drawing.Color.DarkOrchid;
        ButtonFilter.BorderRadius = 5;
        ButtonFilter.BorderSize = 0;
        ButtonFilter.FlatAppearance.BorderSize = 0;
        ButtonFilter.FlatStyle = FlatStyle.Flat;
        ButtonFilter.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        ButtonFilter.ForeColor = System.Drawing.Color.White;
        ButtonFilter.Image = (System.Drawing.Image)resources.GetObject("ButtonFilter.Image");
        ButtonFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        ButtonFilter.Location = new System.Drawing.Point(12, 12);
        ButtonFilter.Name = "ButtonFilter";
        ButtonFilter.Size = new System.Drawing.Size(82, 36);
        ButtonFilter.TabIndex = 9;
        ButtonFilter.Text = "FILTER";
        ButtonFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        ButtonFilter.TextColor = System.Drawing.Color.White;
        ButtonFilter.UseVisualStyleBackColor = false;
        ButtonFilter.Click += ButtonFilter_Click;
        // 
        // DataRiwayatProsesAdmin
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(900, 600);
        Controls.Add(ButtonFilter);
        Controls.Add(gradientPanel1);
        Controls.Add(TextCari);
        Controls.Add(ButtonClose);
        Controls.Add(ButtonMenu);
        Controls.Add(ButtonRefresh);
        FormBorderStyle = FormBorderStyle.None;
        Name = "DataRiwayatProsesAdmin";
        Text = "Data Riwayat Proses";
        FormClosed += DataRiwayatProsesAdmin_FormClosed;
        Load += DataRiwayatProsesAdmin_Load;
        Shown += DataRiwayatProsesAdmin_Shown;
        ((System.ComponentModel.ISupportInitialize)gradientPanel1).EndInit();
        gradientPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)DataGGC).EndInit();
        cmsMenu.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private Helper.UI.RJControls.RjButton ButtonRefresh;
    private Helper.UI.RJControls.RjButton ButtonMenu;
    private Helper.UI.RJControls.RjButton ButtonClose;
    private Helper.UI.RJControls.RjTextBox TextCari;
    private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
    private Label label3;
    private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl DataGGC;
    private ContextMenuStrip cmsMenu;
    private ToolStripMenuItem TsmExportXls;
    private ToolStripMenuItem TsmExportPdf;
    private Helper.UI.RJControls.RjButton ButtonFilter;
}
