/*
 * Shows an admin list of process-history records inside the main MDI window. Rows are loaded into
 * the grouping grid through ProsesController when the form loads, on REFRESH, and after a month
 * and year are picked in the filter dialog. Selecting a row stores its proses_id, and
 * double-clicking then opens a detail dialog filled from the current row's cells. The search box
 * rewrites the controller's BindData filter, and the context menu exports the grid to Excel or PDF
 * and opens the file. On Shown the form sets the parent's ShowPanel to false, and on close it sets
 * it back to true.
 */
#region

using System;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Views.Common;

#endregion

namespace id.go.torlator.sidik.Views.Admin;

public sealed partial class DataRiwayatProsesAdmin : Form
{
    public bool IsShort;
    private readonly ProsesController _controller = new();
    /// <summary>
    /// The proses_id of the selected row. It is null until a row is selected and is reset on every
    /// reload, and while it is null a double-click does nothing.
    /// </summary>
    private int? _idData;

    public DataRiwayatProsesAdmin()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    private void InitData()
    {
        // Same call as REFRESH: mode "1" with zero month and year. The filter dialog instead uses
        // mode "2" with its own month and year.
        _controller.GetDataRiwayatProsesAdmin("1", 0, 0, IsShort, DataGGC, this);
    }

    #region DataRiwayatProsesAdmin Members

    private void DataRiwayatProsesAdmin_Load(object sender, EventArgs e)
    {
        Dock = DockStyle.Fill;
        InitData();
    }

    /// <summary>
    /// MdiParent is cast to MainForm, so the form must be opened as a child of a MainForm.
    /// </summary>
    private void DataRiwayatProsesAdmin_Shown(object sender, EventArgs e)
    {
        ((MainForm)MdiParent).ShowPanel = false;
        ((MainForm)MdiParent).RemoveChildBorder();
    }

    private void DataRiwayatProsesAdmin_FormClosed(object sender, FormClosedEventArgs e)
    {
        ((MainForm)MdiParent).ShowPanel = true;
    }

    private void ButtonFilter_Click(object sender, EventArgs e)
    {
        var fa = new FilterData();
        fa.ShowDialog();
        fa.Dispose();
        // If the dialog is cancelled, the current rows and the stored id stay as they are.
        if (!fa.IsSelected) return;
        // The filtered list replaces the rows, so the stored id is cleared as on REFRESH.
        _idData = null;
        _controller.GetDataRiwayatProsesAdmin("2", fa.Bulan, fa.Tahun, IsShort, DataGGC, this);
    }

    private void ButtonRefresh_Click(object sender, EventArgs e)
    {
        _idData = null;
        _controller.GetDataRiwayatProsesAdmin("1", 0, 0, IsShort, DataGGC, this);
    }

    private void ButtonMenu_Click(object sender, EventArgs e)
    {
        // Opens the menu just below ButtonMenu, aligned to its left edge, in form coordinates.
        cmsMenu.Show(this, ButtonMenu.Left, ButtonMenu.Top + ButtonMenu.Height);
    }

    private void ButtonClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void TsmExportXls_Click(object sender, EventArgs e)
    {
        // The designer creates the grid hidden, so export does nothing while it is not visible. An
        // empty returned path means nothing is opened.
        if (DataGGC.Visible == false) return;
        var path = DataGridHelper.ExportDataGridToXls(DataGGC, Text);
        if (string.IsNullOrEmpty(path)) return;
        System.Diagnostics.Process.Start(path);
    }

    private void TsmExportPdf_Click(object sender, EventArgs e)
    {
        if (DataGGC.Visible == false) return;
        var path = DataGridHelper.ExportDataGridToPdf(DataGGC, Text);
        if (string.IsNullOrEmpty(path)) return;
        System.Diagnostics.Process.Start(path);
    }

    #endregion

    private void DataGGC_TableControlCurrentCellActivating(object sender, GridTableControlCurrentCellActivatingEventArgs e)
    {
        // Forces activation onto column 0, whichever cell was clicked.
        e.Inner.ColIndex = 0;
    }

    private void DataGGC_SelectedRecordsChanged(object sender, SelectedRecordsChangedEventArgs e)
    {
        _idData = DataGridHelper.GetCellValue<int>(DataGGC, "proses_id");
    }

    private void DataGGC_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
    {
        if (_idData == null) return;
        // For example, RT "01", RW/Ling "02", Kelurahan "A" and Kecamantan "B" give "RT 01, Ling.
        // 02, Kel. A Kec. B".
        var alamat = "RT " + DataGridHelper.GetCellValue<string>(DataGGC, "RT") + ", Ling. " +
                     DataGridHelper.GetCellValue<string>(DataGGC, "RW/Ling") + ", Kel. " +
                     DataGridHelper.GetCellValue<string>(DataGGC, "Kelurahan") + " Kec. " +
                     DataGridHelper.GetCellValue<string>(DataGGC, "Kecamantan");
        // The using block disposes the detail dialog once it closes.
        using (var detail = new DetailProsesPengajuan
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
            NamaPegawai = DataGridHelper.GetCellValue<string>(DataGGC, "Diproses Oleh")
        })
            detail.ShowDialog();
    }

    private void TextCari__TextChanged(object sender, EventArgs e)
    {
        if (DataGGC.Visible)
        {
            var cari = EscapeLikeValue(TextCari.Texts.Trim());
            // Keeps rows whose Jenis Layanan or Nama Pemohon contains the text. An empty box gives
            // '%%', which matches every row.
            _controller.BindData.Filter = "([Jenis Layanan]) LIKE '%" + cari +
                                          "%' OR [Nama Pemohon] LIKE '%" + cari + "%'";
        }
    }

    /// <summary>
    /// Brackets [ ] * % so that they match literally, and doubles single quotes so the text cannot
    /// close the string literal. For example, 50%'s becomes 50[%]''s.
    /// </summary>
    private static string EscapeLikeValue(string value)
    {
        var sb = new System.Text.StringBuilder(value.Length);
        foreach (var c in value)
        {
            if (c == '[' || c == ']' || c == '*' || c == '%') sb.Append('[').Append(c).Append(']');
            else if (c == '\'') sb.Append("''");
            else sb.Append(c);
        }
        return sb.ToString();
    }
}
