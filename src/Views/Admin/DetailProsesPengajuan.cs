using id.go.torlator.sidik.Views.Dinas;

namespace id.go.torlator.sidik.Views.Admin;

/// <summary>
/// The admin's view of a finished process: the operator's detail window under its own title;
/// DataRiwayatProsesAdmin also sets NamaPegawai, which shows the "Diproses Oleh" line.
/// </summary>
public sealed class DetailProsesPengajuan : DetailRiwayatProses
{
    public DetailProsesPengajuan()
    {
        Text = "Detail Proses Pengajuan";
    }
}
