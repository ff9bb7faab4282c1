/*
 * Shows process history rows in a Syncfusion grouping grid filled through ProsesController, and
 * lets the user narrow them by a month/year filter or by search text, open a detail dialog for a
 * row, and export the grid to XLS or PDF. Load and REFRESH request mode "1" with zero month and
 * year, while FILTER requests mode "2" with the dialog's month and year. Selecting a record stores
 * its proses_id in _idData, and double-click needs that value. Shown and FormClosed cast MdiParent
 * to MainForm, so the form must be opened as a child of one.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;
using id.go.torlator.sidik.Views.Common;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;

namespace id.go.torlator.sidik.Views.Dinas
{
    public sealed class DataRiwayatProsesOperator : Form
    {
        private readonly ProsesController _controller = new ProsesController();
        /// <summary>
        /// Holds the selected record's proses_id. It is null until a record is selected and is
        /// reset whenever the rows are reloaded, and double-click does nothing while it is null.
        /// </summary>
        private int? _idData;

        private IContainer components;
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
        private RjButton ButtonFilter;

        public DataRiwayatProsesOperator()
        {
            InitializeComponent();

            BackColor = Globals.PrimaryBgColor;
        }

        private async Task InitData()
        {
            await _controller.GetDataRiwayatProsesOperator("1", 0, 0, true, DataGGC, this);
        }

        /// <summary>
        /// Makes text safe to place in a quoted LIKE pattern: a quote is doubled so it cannot end
        /// the literal, and * % [ ] are bracketed so they match literally. For example, 50%'s
        /// becomes 50[%]''s.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            var sb = new System.Text.StringBuilder(value.Length);
            foreach (var c in value)
            {
                if (c == '\'') sb.Append("''");
                else if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        #region Events

        private async void DataRiwayatProsesOperator_Load(object sender, System.EventArgs e)
        {
            // The form fills the parent's client area before the first load starts.
            Dock = DockStyle.Fill;

            await InitData();
        }

        /// <summary>
        /// A parent that is not a MainForm makes this cast throw, and a null parent throws on
        /// member access.
        /// </summary>
        private void DataRiwayatProsesOperator_Shown(object sender, System.EventArgs e)
        {
            ((MainForm)MdiParent).ShowPanel = false;
            ((MainForm)MdiParent).RemoveChildBorder();
        }

        private void DataRiwayatProsesOperator_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((MainForm)MdiParent).ShowPanel = true;
        }

        private async void ButtonFilter_Click(object sender, System.EventArgs e)
        {
            var form = new FilterData();
            form.ShowDialog();
            form.Dispose();
            // If the dialog is left without a selection, the current rows and _idData stay as they
            // are.
            if (!form.IsSelected) return;
            // The filtered list replaces the rows, so the selected id is cleared as on REFRESH.
            _idData = null;

            await _controller.GetDataRiwayatProsesOperator("2", form.Bulan, form.Tahun, true, DataGGC, this);
        }

        private async void ButtonRefresh_Click(object sender, System.EventArgs e)
        {
            _idData = null;

            await _controller.GetDataRiwayatProsesOperator("1", 0, 0, true, DataGGC, this);
        }

        private void ButtonMenu_Click(object sender, System.EventArgs e)
        {
            // Opens the export menu directly below the menu button, aligned with its left edge.
            cmsMenu.Show(this, ButtonMenu.Left, ButtonMenu.Top + ButtonMenu.Height);
        }

        private void ButtonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void TsmExportXls_Click(object sender, System.EventArgs e)
        {
            // The grid starts hidden in InitializeComponent, with the no-data label behind it, so
            // no export is attempted while it stays hidden.
            if (!DataGGC.Visible) return;

            var strFilePath = DataGridHelper.ExportDataGridToXls(DataGGC, Text);
            // Nothing is opened when the helper returns no path; otherwise Process.Start opens the
            // file in its associated program.
            if (string.IsNullOrEmpty(strFilePath)) return;
            Process.Start(strFilePath);
        }

        private void TsmExportPdf_Click(object sender, System.EventArgs e)
        {
            if (!DataGGC.Visible) return;

            var strFilePath = DataGridHelper.ExportDataGridToPdf(DataGGC, Text);
            if (string.IsNullOrEmpty(strFilePath)) return;
            Process.Start(strFilePath);
        }

        private void DataGGC_TableControlCurrentCellActivating(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellActivatingEventArgs e)
        {
            // Every cell activation is moved to column 0.
            e.Inner.ColIndex = 0;
        }

        private void DataGGC_SelectedRecordsChanged(object sender, Syncfusion.Grouping.SelectedRecordsChangedEventArgs e)
        {
            // Reads proses_id from the grid's current record.
            _idData = DataGridHelper.GetCellValue<int>(DataGGC, "proses_id");
        }

        private void DataGGC_TableControlCellDoubleClick(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventArgs e)
        {
            if (!_idData.HasValue) return;

            // With RT 01, RW/Ling 02, Kelurahan A and Kecamantan B this gives "RT 01, Ling. 02,
            // Kel. A Kec. B".
            var alamat = "RT " + DataGridHelper.GetCellValue<string>(DataGGC, "RT") + ", Ling. " + DataGridHelper.GetCellValue<string>(DataGGC, "RW/Ling") +
                         ", Kel. " + DataGridHelper.GetCellValue<string>(DataGGC, "Kelurahan") + " Kec. " + DataGridHelper.GetCellValue<string>(DataGGC, "Kecamantan");
            // The using block disposes the dialog once its modal loop returns. All values are read
            // from the current record at the moment of the double-click.
            using (var detail = new DetailRiwayatProses
            {
                IdProses = _idData.Value,
                IdPengajuan = DataGridHelper.GetCellValue<int>(DataGGC, "pengajuan_id"),
                IdPemohon = DataGridHelper.GetCellValue<int>(DataGGC, "pengguna_id"),
                JenisLayanan = DataGridHelper.GetCellValue<string>(DataGGC, "Jenis Layanan"),
                NamaPemohon = DataGridHelper.GetCellValue<string>(DataGGC, "Nama Pemohon"),
                IdentitasPemohon = "NIK: " + DataGridHelper.GetCellValue<string>(DataGGC, "N.I.K"),
                NoTelp = DataGridHelper.GetCellValue<string>(DataGGC, "No. Telp"),
                AlamatPemohon = alamat,
                TanggalSelesai = DataGridHelper.GetCellValue<string>(DataGGC, "Tanggal Selesai"),
                StatusProses = DataGridHelper.GetCellValue<string>(DataGGC, "Status"),
                KetProses = DataGridHelper.GetCellValue<string>(DataGGC, "Keterangan"),
                KetPengajuan = DataGridHelper.GetCellValue<string>(DataGGC, "ket_pengajuan")
            })
                detail.ShowDialog();
            
        }

        private void TextCari__TextChanged(object sender, System.EventArgs e)
        {
            if (!DataGGC.Visible) return;

            var cari = EscapeFilterValue(TextCari.Texts.Trim());
            // For the search text ab this gives ([Jenis Layanan]) LIKE '%ab%' OR [Nama Pemohon]
            // LIKE '%ab%'. Empty text gives '%%', which matches every row whose columns are not
            // null.
            _controller.BindData.Filter = "([Jenis Layanan]) LIKE '%" + cari + "%'" +
                                          " OR [Nama Pemohon] LIKE '%" + cari + "%'";
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // The components container owns cmsMenu, so disposing it disposes the menu as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. DataGGC is created with Visible false, which
        /// is what gates export and search.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(DataRiwayatProsesOperator));
            this.gradientPanel1 = new GradientPanel();
            this.DataGGC = new GridGroupingControl();
            this.label3 = new Label();
            this.cmsMenu = new ContextMenuStrip(this.components);
            this.TsmExportXls = new ToolStripMenuItem();
            this.TsmExportPdf = new ToolStripMenuItem();
            this.TextCari = new RjTextBox();
            this.ButtonClose = new RjButton();
            this.ButtonMenu = new RjButton();
            this.ButtonRefresh = new RjButton();
            this.ButtonFilter = new RjButton();
            ((ISupportInitialize)this.gradientPanel1).BeginInit();
            this.gradientPanel1.SuspendLayout();
            ((ISupportInitialize)this.DataGGC).BeginInit();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gradientPanel1.BorderColor = Color.Silver;
            this.gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.DataGGC);
            this.gradientPanel1.Controls.Add(this.label3);
            this.gradientPanel1.Location = new Point(12, 61);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new Size(876, 527);
            this.gradientPanel1.TabIndex = 8;
            // 
            // DataGGC
            // 
            this.DataGGC.AlphaBlendSelectionColor = Color.FromArgb(130, 240, 240, 240);
            this.DataGGC.Appearance.ColumnHeaderCell.Interior = new BrushInfo(SystemColors.Control);
            this.DataGGC.BackColor = SystemColors.Window;
            this.DataGGC.BorderStyle = BorderStyle.None;
            this.DataGGC.ColorStyles = Syncfusion.Windows.Forms.ColorStyles.Office2016White;
            this.DataGGC.Dock = DockStyle.Fill;
            this.DataGGC.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DataGGC.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Office2016;
            this.DataGGC.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2016White;
            this.DataGGC.Location = new Point(0, 0);
            this.DataGGC.Name = "DataGGC";
            this.DataGGC.Office2016ScrollBarsColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.White;
            this.DataGGC.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.HideAlways;
            this.DataGGC.ShowGroupDropArea = true;
            this.DataGGC.Size = new Size(874, 525);
            this.DataGGC.TabIndex = 25;
            this.DataGGC.TableDescriptor.AllowNew = false;
            this.DataGGC.TableDescriptor.TableOptions.CaptionRowHeight = 32;
            this.DataGGC.TableDescriptor.TableOptions.ColumnHeaderRowHeight = 28;
            this.DataGGC.TableDescriptor.TableOptions.RecordRowHeight = 28;
            this.DataGGC.TableOptions.SelectionBackColor = Color.FromArgb(240, 240, 240);
            this.DataGGC.TableOptions.SelectionTextColor = Color.DimGray;
            this.DataGGC.TopLevelGroupOptions.ShowColumnHeaders = true;
            this.DataGGC.UseRightToLeftCompatibleTextBox = true;
            this.DataGGC.VersionInfo = "17.3460.0.26";
            this.DataGGC.Visible = false;
            this.DataGGC.TableControlCurrentCellActivating += new GridTableControlCurrentCellActivatingEventHandler(this.DataGGC_TableControlCurrentCellActivating);
            this.DataGGC.TableControlCellDoubleClick += new GridTableControlCellClickEventHandler(this.DataGGC_TableControlCellDoubleClick);
            this.DataGGC.SelectedRecordsChanged += new Syncfusion.Grouping.SelectedRecordsChangedEventHandler(this.DataGGC_SelectedRecordsChanged);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label3.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Silver;
            this.label3.Location = new Point(3, 242);
            this.label3.Name = "label3";
            this.label3.Size = new Size(868, 41);
            this.label3.TabIndex = 24;
            this.label3.Text = "Tidak ada data";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new ToolStripItem[] { this.TsmExportXls, this.TsmExportPdf });
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new Size(171, 64);
            // 
            // TsmExportXls
            // 
            this.TsmExportXls.Image = (Image)resources.GetObject("TsmExportXls.Image");
            this.TsmExportXls.ImageScaling = ToolStripItemImageScaling.None;
            this.TsmExportXls.Name = "TsmExportXls";
            this.TsmExportXls.Size = new Size(170, 30);
            this.TsmExportXls.Text = "Export ke Excel...";
            this.TsmExportXls.Click += new System.EventHandler(this.TsmExportXls_Click);
            // 
            // TsmExportPdf
            // 
            this.TsmExportPdf.Image = (Image)resources.GetObject("TsmExportPdf.Image");
            this.TsmExportPdf.ImageScaling = ToolStripItemImageScaling.None;
            this.TsmExportPdf.Name = "TsmExportPdf";
            this.TsmExportPdf.Size = new Size(170, 30);
            this.TsmExportPdf.Text = "Export ke PDF...";
            this.TsmExportPdf.Click += new System.EventHandler(this.TsmExportPdf_Click);
            // 
            // TextCari
            // 
            this.TextCari.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TextCari.BackColor = SystemColors.Window;
            this.TextCari.BorderColor = Color.Silver;
            this.TextCari.BorderFocusColor = Color.DarkOrange;
            this.TextCari.BorderRadius = 5;
            this.TextCari.BorderSize = 1;
            this.TextCari.Font = new Font("Segoe UI", 10.5F);
            this.TextCari.ForeColor = Color.FromArgb(64, 64, 64);
            this.TextCari.Location = new Point(598, 13);
            this.TextCari.Margin = new Padding(4);
            this.TextCari.Multiline = false;
            this.TextCari.Name = "TextCari";
            this.TextCari.Padding = new Padding(10, 7, 10, 7);
            this.TextCari.PasswordChar = false;
            this.TextCari.PlaceholderColor = Color.DarkGray;
            this.TextCari.PlaceholderText = "CARI DATA";
            this.TextCari.Size = new Size(250, 34);
            this.TextCari.TabIndex = 6;
            this.TextCari.Texts = "";
            this.TextCari.UnderlinedStyle = false;
            this.TextCari._TextChanged += new System.EventHandler(this.TextCari__TextChanged);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ButtonClose.BackColor = Color.White;
            this.ButtonClose.BackgroundColor = Color.White;
            this.ButtonClose.BorderColor = Color.Silver;
            this.ButtonClose.BorderRadius = 5;
            this.ButtonClose.BorderSize = 1;
            this.ButtonClose.FlatAppearance.BorderSize = 0;
            this.ButtonClose.FlatStyle = FlatStyle.Flat;
            this.ButtonClose.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ButtonClose.ForeColor = Color.White;
            this.ButtonClose.Image = (Image)resources.GetObject("ButtonClose.Image");
            this.ButtonClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.ButtonClose.Location = new Point(855, 12);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new Size(33, 36);
            this.ButtonClose.TabIndex = 5;
            this.ButtonClose.TextAlign = ContentAlignment.MiddleRight;
            this.ButtonClose.TextColor = Color.White;
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // ButtonMenu
            // 
            this.ButtonMenu.BackColor = Color.CornflowerBlue;
            this.ButtonMenu.BackgroundColor = Color.CornflowerBlue;
            this.ButtonMenu.BorderColor = Color.DarkOrchid;
            this.ButtonMenu.BorderRadius = 5;
            this.ButtonMenu.BorderSize = 0;
            this.ButtonMenu.FlatAppearance.BorderSize = 0;
            this.ButtonMenu.FlatStyle = FlatStyle.Flat;
            this.ButtonMenu.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ButtonMenu.ForeColor = Color.White;
            this.ButtonMenu.Image = (Image)resources.GetObject("ButtonMenu.Image");
            this.ButtonMenu.ImageAlign = ContentAlignment.MiddleLeft;
            this.ButtonMenu.Location = new Point(205, 12);
            this.ButtonMenu.Name = "ButtonMenu";
            this.ButtonMenu.Size = new Size(33, 36);
            this.ButtonMenu.TabIndex = 4;
            this.ButtonMenu.TextAlign = ContentAlignment.MiddleRight;
            this.ButtonMenu.TextColor = Color.White;
            this.ButtonMenu.UseVisualStyleBackColor = false;
            this.ButtonMenu.Click += new System.EventHandler(this.ButtonMenu_Click);
            // 
            // ButtonRefresh
            // 
            this.ButtonRefresh.BackColor = Color.DarkOrchid;
            this.ButtonRefresh.BackgroundColor = Color.DarkOrchid;
            this.ButtonRefresh.BorderColor = Color.DarkOrchid;
            this.ButtonRefresh.BorderRadius = 5;
            this.ButtonRefresh.BorderSize = 0;
            this.ButtonRefresh.FlatAppearance.BorderSize = 0;
            this.ButtonRefresh.FlatStyle = FlatStyle.Flat;
            this.ButtonRefresh.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ButtonRefresh.ForeColor = Color.White;
            this.ButtonRefresh.Image = (Image)resources.GetObject("ButtonRefresh.Image");
            this.ButtonRefresh.ImageAlign = ContentAlignment.MiddleLeft;
            this.ButtonRefresh.Location = new Point(100, 12);
            this.ButtonRefresh.Name = "ButtonRefresh";
            this.ButtonRefresh.Size = new Size(99, 36);
            this.ButtonRefresh.TabIndex = 3;
            this.ButtonRefresh.Text = "REFRESH";
            this.ButtonRefresh.TextAlign = ContentAlignment.MiddleRight;
            this.ButtonRefresh.TextColor = Color.White;
            this.ButtonRefresh.UseVisualStyleBackColor = false;
            this.ButtonRefresh.Click += new System.EventHandler(this.ButtonRefresh_Click);
            // 
            // ButtonFilter
            // 
            this.ButtonFilter.BackColor = Color.DarkSlateBlue;
            this.ButtonFilter.BackgroundColor = Color.DarkSlateBlue;
            this.ButtonFilter.BorderColor = Color.DarkOrchid;
            this.ButtonFilter.BorderRadius = 5;
            this.ButtonFilter.BorderSize = 0;
            this.ButtonFilter.FlatAppearance.BorderSize = 0;
            this.ButtonFilter.FlatStyle = FlatStyle.Flat;
            this.ButtonFilter.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ButtonFilter.ForeColor = Color.White;
            this.ButtonFilter.Image = (Image)resources.GetObject("ButtonFilter.Image");
            this.ButtonFilter.ImageAlign = ContentAlignment.MiddleLeft;
            this.ButtonFilter.Location = new Point(12, 12);
            this.ButtonFilter.Name = "ButtonFilter";
            this.ButtonFilter.Size = new Size(82, 36);
            this.ButtonFilter.TabIndex = 10;
            this.ButtonFilter.Text = "FILTER";
            this.ButtonFilter.TextAlign = ContentAlignment.MiddleRight;
            this.ButtonFilter.TextColor = Color.White;
            this.ButtonFilter.UseVisualStyleBackColor = false;
            this.ButtonFilter.Click += new System.EventHandler(this.ButtonFilter_Click);
            // 
            // DataRiwayatProsesOperator
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.ButtonFilter);
            this.Controls.Add(this.gradientPanel1);
            this.Controls.Add(this.TextCari);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.ButtonMenu);
            this.Controls.Add(this.ButtonRefresh);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DataRiwayatProsesOperator";
            this.Text = "Data Riwayat Proses";
            this.FormClosed += new FormClosedEventHandler(this.DataRiwayatProsesOperator_FormClosed);
            this.Load += new System.EventHandler(this.DataRiwayatProsesOperator_Load);
            this.Shown += new System.EventHandler(this.DataRiwayatProsesOperator_Shown);
            ((ISupportInitialize)this.gradientPanel1).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.DataGGC).EndInit();
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
