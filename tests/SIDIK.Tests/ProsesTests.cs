using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;
using id.go.torlator.sidik.Views;
using id.go.torlator.sidik.Views.Admin;
using id.go.torlator.sidik.Views.Common;
using id.go.torlator.sidik.Views.Dinas;
using iTextSharp.text.pdf;
using NPOI.HSSF.UserModel;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SIDIK.Tests
{
    public class ProsesTests
    {
        private static readonly string Temp = Path.Combine(Path.GetTempPath(), "sidik-tes");
        private static readonly string Files = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/api/files");

        private static int[] Ids(BindingSource bind, string column = "proses_id") =>
            ((DataTable)bind.DataSource).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[column])).ToArray();

        [Fact]
        public async Task TakingAnApplication_MovesItFromIncomingToTheProcessList()
        {
            Assert.True(await Session.LoginAs("2222"));
            var id = Db.NewPengajuan();
            var form = new Form();
            var masuk = new PengajuanController();
            await masuk.GetDataPengajuanMasuk(new GridGroupingControl(), form);
            Assert.Contains(id, Ids(masuk.BindData, "pengajuan_id"));

            Assert.True(await new ProsesController().AmbilProses(id, "Rahmat Hidayat", form));
            await masuk.GetDataPengajuanMasuk(new GridGroupingControl(), form);
            Assert.DoesNotContain(id, Ids(masuk.BindData, "pengajuan_id"));
            var proses = new ProsesController();
            await proses.GetDataProsesPengajuan(new GridGroupingControl(), form);
            Assert.Contains(id, Ids(proses.BindData));

            using (var box = new ModalAnswer())
            {
                Assert.False(await new ProsesController().AmbilProses(id, "Rahmat Hidayat", form));
                Assert.Contains("sudah diproses", box.All);
            }
        }

        [Fact]
        public async Task IncomingList_MarksTheWaitingTimeOnlyForGroupsOtherThanOne()
        {
            Globals.UserGrup = "2";
            var controller = new PengajuanController();
            var grid = new GridGroupingControl();
            await controller.GetDataPengajuanMasuk(grid, new Form());
            Assert.Contains("Durasi", grid.TableDescriptor.VisibleColumns.Select(c => c.Name));
            Assert.Contains(grid.TableDescriptor.ConditionalFormats, f => f.Expression.Contains("jam_durasi"));
            Globals.UserGrup = "1";
            await controller.GetDataPengajuanMasuk(grid = new GridGroupingControl(), new Form());
            Assert.DoesNotContain("Durasi", grid.TableDescriptor.VisibleColumns.Select(c => c.Name));
            Assert.Empty(grid.TableDescriptor.ConditionalFormats);
        }

        [Fact]
        public async Task Attachment_DownloadWritesTheApisBytesAndNoNameLeavesTheTempFolder()
        {
            Assert.True(await Session.LoginAs("2222"));
            var form = new Form();
            var saved = new PengajuanController();
            using (new ModalAnswer(onDialog: f => f.DialogResult = DialogResult.Cancel))
                await saved.DownloadLampiranPengajuan(Temp, 1, 1, "surat-permohonan.pdf", form, false);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Files, "pengajuan/1/surat-permohonan.pdf")), File.ReadAllBytes(Path.Combine(Temp, "surat-permohonan.pdf")));

            using (var box = new ModalAnswer())
            {
                await new PengajuanController().DownloadLampiranPengajuan(Temp, 1, 1, "..", form);
                await new InfoController().DownloadIdentitas(Temp, 1, "../ktp.png", form);
                Assert.Contains("Nama file lampiran tidak valid.", box.All);
                Assert.Contains("Gagal download foto identitas.", box.All);
            }
            Assert.False(File.Exists(Path.Combine(Temp, "../ktp.png")));
        }

        [Fact]
        public void IdentityFiles_GetTheirIconByExtension()
        {
            var list = new ListView();
            var controller = new InfoController();
            controller.GetIdentitas(1, list, new Form());
            Assert.True(controller.IsFilesExist);
            Assert.Equal(new[] { "KTP:3:ktp.png", "Kartu Keluarga:0:kk.pdf" },
                list.Items.Cast<ListViewItem>().Select(i => $"{i.Text}:{i.ImageIndex}:{i.Tag}"));
        }

        [Theory]
        [InlineData("S", true)]
        [InlineData("B", false)]
        public async Task SavingAProcess_MovesItIntoTheHistoryWithItsResult(string flg, bool withFile)
        {
            Assert.True(await Session.LoginAs("2222"));
            var id = Db.NewProses(2, "P");
            var file = Path.Combine(Path.GetTempPath(), $"hasil-{id}.pdf");
            File.WriteAllText(file, "hasil " + id);
            var form = new Form();
            Assert.True(await new ProsesController().SimpanProses(id, flg, "Keterangan " + flg, withFile ? file : null, form));

            var open = new ProsesController();
            await open.GetDataProsesPengajuan(new GridGroupingControl(), form);
            Assert.DoesNotContain(id, Ids(open.BindData));
            var history = new ProsesController();
            await history.GetDataRiwayatProsesOperator("1", 0, 0, true, new GridGroupingControl(), form);
            var row = ((DataTable)history.BindData.DataSource).Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["proses_id"]) == id);
            Assert.Equal("Keterangan " + flg, row["Keterangan"]);
            Assert.Equal(flg == "S" ? "SELESAI DIPROSES" : "DIBATALKAN", row["Status"]);
            if (withFile)
                using (var web = new WebClient())
                {
                    web.Headers[HttpRequestHeader.Authorization] = "Bearer " + Globals.ApiToken;
                    Assert.Equal("hasil " + id, web.DownloadString($"{Globals.ApiAppBaseUrl}proses/{id}/hasil?file=hasil-{id}.pdf"));
                }
            using (var box = new ModalAnswer())
                Assert.False(await new ProsesController().SimpanProses(id, flg, "lagi", null, form));
        }

        [Fact]
        public async Task History_AdminSeesEveryOperatorAndTheOperatorOnlyOwnRows()
        {
            Assert.True(await Session.LoginAs("2222"));
            var own = Db.NewProses(2, "S");
            var other = Db.NewProses(3, "B");
            var form = new Form();
            var op = new ProsesController();
            var grid = new GridGroupingControl();
            await op.GetDataRiwayatProsesOperator("1", 0, 0, true, grid, form);
            Assert.Contains(own, Ids(op.BindData));
            Assert.DoesNotContain(other, Ids(op.BindData));
            Assert.DoesNotContain("Diproses Oleh", grid.TableDescriptor.VisibleColumns.Select(c => c.Name));

            var admin = new ProsesController();
            grid = new GridGroupingControl();
            await admin.GetDataRiwayatProsesAdmin("1", 0, 0, true, grid, form);
            Assert.Contains(own, Ids(admin.BindData));
            Assert.Contains(other, Ids(admin.BindData));
            Assert.Contains("Diproses Oleh", grid.TableDescriptor.VisibleColumns.Select(c => c.Name));
        }

        [Fact]
        public async Task HistoryAndRecap_KeepToTheChosenMonth()
        {
            Assert.True(await Session.LoginAs("1111"));
            Db.Scalar("DELETE FROM proses WHERE YEAR(tgl_proses) = 2024");
            var march = Db.NewProses(3, "S", new DateTime(2024, 3, 15, 10, 0, 0));
            Db.NewProses(3, "B", new DateTime(2024, 3, 20, 10, 0, 0));
            var april = Db.NewProses(3, "S", new DateTime(2024, 4, 2, 10, 0, 0));
            var form = new Form();
            var history = new ProsesController();
            await history.GetDataRiwayatProsesAdmin("2", 3, 2024, true, new GridGroupingControl(), form);
            Assert.Contains(march, Ids(history.BindData));
            Assert.DoesNotContain(april, Ids(history.BindData));
            Assert.Equal(2, Ids(history.BindData).Length);

            var recap = new ProsesController();
            await recap.GetDataRekapPegawai("2", 3, 2024, new GridGroupingControl(), form);
            var budi = ((DataTable)recap.BindData.DataSource).Rows.Cast<DataRow>().Single(r => (string)r["Nama Pegawai"] == "Budi Operator");
            Assert.Equal("0/1/1/2", $"{budi["Diproses"]}/{budi["Selesai"]}/{budi["Dibatalkan"]}/{budi["Total"]}");
        }

        [Theory]
        [InlineData("1111", typeof(DataRiwayatProsesAdmin))]
        [InlineData("3333", typeof(DataRiwayatProsesOperator))]
        public async Task HistoryWindow_AfterAMonthFilterOpensDetailsOnlyForANewlySelectedRow(string nik, Type windowType)
        {
            Assert.True(await Session.LoginAs(nik));
            var id = Db.NewProses(3, "S");
            using (var main = new MainForm())
            {
                main.Show();
                var window = (Form)Activator.CreateInstance(windowType);
                window.MdiParent = main;
                window.Show();
                var grid = Session.Field<GridGroupingControl>(window, "DataGGC");
                var controller = Session.Field<ProsesController>(window, "_controller");
                Session.WaitFor(() => grid.Visible);
                grid.Table.Records.Single(r => Convert.ToInt32(r.GetValue("proses_id")) == id).SetCurrent();
                var listed = controller.BindData.DataSource;
                using (new ModalAnswer(onDialog: f => Session.Field<RjButton>(f, "ButtonPilih").PerformClick()))
                    Session.Call(window, "ButtonFilter_Click");
                Session.WaitFor(() => controller.BindData.DataSource != listed);

                Form opened = null;
                var doubleClick = new GridTableControlCellClickEventArgs(new Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs());
                using (new ModalAnswer(onDialog: f => { opened = f; f.Close(); }))
                    Session.Call(window, "DataGGC_TableControlCellDoubleClick", grid, doubleClick);
                Assert.Null(opened);

                grid.Table.Records.Single(r => Convert.ToInt32(r.GetValue("proses_id")) == id).SetCurrent();
                using (new ModalAnswer(onDialog: f => { opened = f; f.Close(); }))
                    Session.Call(window, "DataGGC_TableControlCellDoubleClick", grid, doubleClick);
                Assert.Equal(id, ((DetailRiwayatProses)opened).IdProses);
                window.Close();
            }
        }

        [Fact]
        public void FilterData_SetsMonthAndYearOnlyWhenChosen()
        {
            var closed = new FilterData();
            using (new ModalAnswer(onDialog: f => f.Close()))
                closed.ShowDialog();
            Assert.False(closed.IsSelected);

            var chosen = new FilterData();
            using (new ModalAnswer(onDialog: f => Session.Field<RjButton>(f, "ButtonPilih").PerformClick()))
                chosen.ShowDialog();
            Assert.True(chosen.IsSelected);
            Assert.Equal((DateTime.Now.Month, DateTime.Now.Year), (chosen.Bulan, chosen.Tahun));
        }

        [Fact]
        public async Task OperatorHistoryWindow_SearchMatchesQuotesAndPercentLiterally()
        {
            Assert.True(await Session.LoginAs("3333"));
            Db.Scalar("DELETE FROM pemohon WHERE nama = 'Maria O''Neil 50%'");
            var pemohon = Convert.ToInt32(Db.Scalar("INSERT INTO pemohon (nik, nama) VALUES ('1', 'Maria O''Neil 50%'); SELECT LAST_INSERT_ID();"));
            var id = Db.NewProses(3, "S");
            Db.Scalar("UPDATE pengajuan SET pemohon_id = @p WHERE pengajuan_id = @id", ("@p", pemohon), ("@id", id));
            using (var main = new MainForm())
            {
                main.Show();
                var window = new DataRiwayatProsesOperator { MdiParent = main };
                window.Show();
                var grid = Session.Field<GridGroupingControl>(window, "DataGGC");
                Session.WaitFor(() => grid.Visible);
                Session.Field<RjTextBox>(window, "TextCari").Texts = "O'Neil 50%";
                Assert.Equal(new[] { id }, grid.Table.Records.Select(r => Convert.ToInt32(r.GetValue("proses_id"))));
                Session.Field<RjTextBox>(window, "TextCari").Texts = "0%";
                Assert.Equal(new[] { id }, grid.Table.Records.Select(r => Convert.ToInt32(r.GetValue("proses_id"))));

                var path = Path.Combine(Path.GetTempPath(), "riwayat.xls");
                DataGridHelper.WriteXls(grid, window.Text, path);
                using (var fs = File.OpenRead(path))
                {
                    var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    var header = Enumerable.Range(0, sheet.GetRow(0).LastCellNum).Select(c => sheet.GetRow(0).GetCell(c).StringCellValue).ToArray();
                    Assert.Equal(grid.TableDescriptor.VisibleColumns.Select(c => c.Name), header);
                    Assert.DoesNotContain("proses_id", header);
                    Assert.Equal(1, sheet.LastRowNum);
                    Assert.Equal("Maria O'Neil 50%", sheet.GetRow(1).GetCell(Array.IndexOf(header, "Nama Pemohon")).StringCellValue);
                }
                path = Path.ChangeExtension(path, "pdf");
                DataGridHelper.WritePdf(grid, window.Text, path);
                var text = Encoding.GetEncoding(1252).GetString(new PdfReader(path).GetPageContent(1));
                Assert.Contains("(Nama Pemohon)", text);
                Assert.Contains("Maria O'Neil 50%", text);
                Assert.DoesNotContain("(proses_id)", text);
                window.Close();
            }
        }
    }
}
