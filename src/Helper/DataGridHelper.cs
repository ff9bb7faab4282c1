using iTextSharp.text;
using iTextSharp.text.pdf;
using NPOI.HSSF.UserModel;
using Syncfusion.Drawing;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace id.go.torlator.sidik.Helper
{
    internal static class DataGridHelper
    {
        /// <summary>
        /// The value of column in the current record, converted to T; default(T) when there is no
        /// current record or the cell is empty.
        /// </summary>
        public static T GetCellValue<T>(this GridGroupingControl dataGrid, string column)
        {
            // With no current record this is null and falls through to default.
            var value = dataGrid.Table.CurrentRecord?.GetValue(column);
            if (value == null || value == DBNull.Value)
                return default;
            // T must be reachable by Convert.ChangeType; text like "abc" to int throws, and so
            // does a Nullable<T> target.
            return (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// Plain table format; with useCondition, the records matching condition (a DataColumn
        /// expression such as "[flg_chat] = 'N'") get color as their background.
        /// </summary>
        public static void FormatTable(GridGroupingControl dataGrid, bool useCondition = false, string condition = null, System.Drawing.Color color = default)
        {
            // Clears earlier formats first, so repeated calls do not pile up conditions.
            dataGrid.TableDescriptor.ConditionalFormats.Clear();
            if (useCondition)
                AddCondition(dataGrid, condition, color);
        }

        /// <summary>
        /// Marks the waiting time: a day or more in orange, two days or more in red.
        /// </summary>
        public static void FormatTableDurasi(GridGroupingControl dataGrid)
        {
            dataGrid.TableDescriptor.ConditionalFormats.Clear();
            // The upper bound on the orange rule keeps the two rules apart: 30 hours is orange, 50
            // is red.
            AddCondition(dataGrid, "[jam_durasi] >= 48", System.Drawing.Color.Firebrick);
            AddCondition(dataGrid, "[jam_durasi] >= 24 AND [jam_durasi] < 48", System.Drawing.Color.DarkOrange);
        }

        private static void AddCondition(GridGroupingControl dataGrid, string condition, System.Drawing.Color color)
        {
            // Each format is named by its own expression text.
            var format = new GridConditionalFormatDescriptor { Name = condition, Expression = condition };
            format.Appearance.AnyRecordFieldCell.Interior = new BrushInfo(color);
            // White text, so the values stay readable on the coloured background.
            format.Appearance.AnyRecordFieldCell.TextColor = System.Drawing.Color.White;
            dataGrid.TableDescriptor.ConditionalFormats.Add(format);
        }

        public static string ExportDataGridToXls(GridGroupingControl dataGrid, string title)
        {
            return Export(dataGrid, title, "xls", "Excel 97-2003|*.xls", WriteXls);
        }

        public static string ExportDataGridToPdf(GridGroupingControl dataGrid, string title)
        {
            return Export(dataGrid, title, "pdf", "PDF|*.pdf", WritePdf);
        }

        /// <summary>
        /// Asks where to save, then writes the file; returns its path, or null when cancelled or
        /// failed.
        /// </summary>
        private static string Export(GridGroupingControl dataGrid, string title, string ext, string filter,
            Action<GridGroupingControl, string, string> write)
        {
            using (var sfd = new SaveFileDialog { Title = "Export " + title, Filter = filter, DefaultExt = ext, AddExtension = true, FileName = title + "." + ext })
            {
                // Cancelling returns null without writing anything.
                if (sfd.ShowDialog() != DialogResult.OK)
                    return null;
                try
                {
                    write(dataGrid, title, sfd.FileName);
                    return sfd.FileName;
                }
                catch (Exception ex)
                {
                    // Write errors are logged and shown here; none escape to the caller.
                    DebugHelper.ErrorLog("EXPORT", ext.ToUpper(), nameof(DataGridHelper), nameof(Export), ex, true);
                    new NotifHelper().MsgBoxError("Gagal export data.");
                    return null;
                }
            }
        }

        /// <summary>
        /// The visible columns and the records as the grid shows them (after the search filter).
        /// </summary>
        private static (string[] Columns, string[][] Rows) VisibleData(GridGroupingControl dataGrid)
        {
            // Only visible columns are exported, so columns hidden by LoadGrid stay out of the
            // file.
            var columns = dataGrid.TableDescriptor.VisibleColumns.Cast<GridVisibleColumnDescriptor>().Select(c => c.Name).ToArray();
            var rows = dataGrid.Table.Records.Cast<Record>()
                .Select(r => columns.Select(c => Convert.ToString(r.GetValue(c))).ToArray()).ToArray();
            return (columns, rows);
        }

        internal static void WriteXls(GridGroupingControl dataGrid, string title, string fileName)
        {
            var (columns, rows) = VisibleData(dataGrid);
            var workbook = new HSSFWorkbook();
            // Excel sheet names hold at most 31 characters, so a longer title is cut.
            var sheet = workbook.CreateSheet(title.Length > 31 ? title.Substring(0, 31) : title);
            // Row 0 holds the header, and records start at row 1.
            var header = sheet.CreateRow(0);
            for (var c = 0; c < columns.Length; c++)
                header.CreateCell(c).SetCellValue(columns[c]);
            for (var r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r + 1);
                for (var c = 0; c < columns.Length; c++)
                    row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            // FileMode.Create overwrites an existing file.
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                workbook.Write(fs);
        }

        internal static void WritePdf(GridGroupingControl dataGrid, string title, string fileName)
        {
            var (columns, rows) = VisibleData(dataGrid);
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                // A4 landscape with 20-point margins on every side.
                var document = new Document(PageSize.A4.Rotate(), 20, 20, 20, 20);
                PdfWriter.GetInstance(document, fs);
                document.Open();
                document.Add(new Paragraph(title, FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 12)));
                // PdfPTable needs at least one column; HeaderRows = 1 repeats the header on each
                // page.
                var table = new PdfPTable(Math.Max(1, columns.Length)) { WidthPercentage = 100, SpacingBefore = 8, HeaderRows = 1 };
                var headerFont = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 8);
                var cellFont = FontFactory.GetFont(FontFactory.HELVETICA, 8);
                foreach (var column in columns)
                    table.AddCell(new PdfPCell(new Phrase(column, headerFont)) { BackgroundColor = new BaseColor(230, 230, 230) });
                // Cells are added in row order, and the table wraps after columns.Length cells.
                foreach (var row in rows)
                    foreach (var cell in row)
                        table.AddCell(new Phrase(cell, cellFont));
                document.Add(table);
                // Close runs before the stream is disposed, so the PDF is complete when written.
                document.Close();
            }
        }
    }
}
