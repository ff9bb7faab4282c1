using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SIDIK.Tests
{
    public class MasterTests
    {
        private static string[] Names(MasterController controller, string column) =>
            ((DataTable)controller.BindData.DataSource).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();

        [Fact]
        public async Task Layanan_AddEditDeleteShowInTheList()
        {
            Assert.True(await Session.LoginAs("1111"));
            var controller = new MasterController();
            var grid = new GridGroupingControl();
            var form = new Form();
            Assert.True(await controller.SimpanLayanan(false, "Layanan Uji", "KTP", 0, form));
            await controller.GetDataLayanan(grid, form);
            Assert.Contains("Layanan Uji", Names(controller, "Jenis Layanan"));
            var id = (int)Db.Scalar("SELECT layanan_id FROM mslayanan WHERE nama_layanan = 'Layanan Uji'");

            Assert.True(await controller.SimpanLayanan(true, "Layanan Uji Baru", "KTP, KK", id, form));
            await controller.GetDataLayanan(grid, form);
            Assert.DoesNotContain("Layanan Uji", Names(controller, "Jenis Layanan"));
            Assert.Contains("Layanan Uji Baru", Names(controller, "Jenis Layanan"));
            Assert.Equal("Siti Admin", (string)Db.Scalar("SELECT p.nama_lengkap FROM mslayanan l JOIN pegawai p ON p.pegawai_id = l.user_update WHERE l.layanan_id = @id", ("@id", id)));

            using (new ModalAnswer(DialogResult.No))
                Assert.False(await controller.HapusLayanan(id, "Layanan Uji Baru", form));
            using (new ModalAnswer(DialogResult.Yes))
                Assert.True(await controller.HapusLayanan(id, "Layanan Uji Baru", form));
            await controller.GetDataLayanan(grid, form);
            Assert.DoesNotContain("Layanan Uji Baru", Names(controller, "Jenis Layanan"));
            Assert.True(form.Enabled);
        }

        [Theory]
        [InlineData("0", true)]
        [InlineData("1", false)]
        public async Task Layanan_OnlyGroupZeroKeepsTheAuditColumns(string grup, bool audit)
        {
            Globals.UserGrup = grup;
            var controller = new MasterController();
            var grid = new GridGroupingControl();
            await controller.GetDataLayanan(grid, new Form());
            var columns = grid.TableDescriptor.VisibleColumns.Select(c => c.Name).ToArray();
            Assert.Equal(audit, columns.Contains("Pegawai (Add)"));
            Assert.Equal(audit, grid.ShowGroupDropArea);
            Assert.DoesNotContain("layanan_id", columns);
        }

        [Fact]
        public async Task HasilDokumen_RefusesADuplicateNameAndHidesDeletedRows()
        {
            var controller = new MasterController();
            var form = new Form();
            var before = Db.Count("SELECT COUNT(*) FROM mshasil");
            using (var box = new ModalAnswer())
            {
                Assert.False(await controller.SimpanHasilDokumen("Surat Izin", "lagi", form));
                Assert.Contains("sudah ada", box.All);
            }
            Assert.Equal(before, Db.Count("SELECT COUNT(*) FROM mshasil"));

            var grid = new GridGroupingControl();
            controller.GetDataHasilDokumen(grid, form);
            Session.WaitFor(() => controller.IsDataExist);
            Assert.Contains("Surat Izin", Names(controller, "Hasil Dokumen"));
            Assert.DoesNotContain("Formulir Lama", Names(controller, "Hasil Dokumen"));
        }

        [Fact]
        public async Task Pengumuman_TheSavedLoketStatusIsTheOneReadBack()
        {
            var controller = new InfoController();
            Assert.True(await controller.StatusLoket());
            var (status, ket) = (controller.LoketStatus, controller.LoketKet);
            try
            {
                Assert.True(await controller.SimpanStatusLoket("TUTUP", "Libur nasional", new Form()));
                var reread = new InfoController();
                Assert.True(await reread.StatusLoket());
                Assert.Equal("TUTUP", reread.LoketStatus);
                Assert.Equal("Libur nasional", reread.LoketKet);
            }
            finally { await controller.SimpanStatusLoket(status, ket, new Form()); }
        }
    }
}
