/*
 * Builds RestClient paths to download a submission attachment and to upload a process result,
 * passing each file name through Escape.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace id.go.torlator.sidik.RestApi
{
    internal class PengajuanRest
    {
        public Task<byte[]> DownloadLampiranPengajuan(int idPengajuan, int idPemohon, string fileName)
        {
            return RestClient.GetBytes($"pengajuan/{idPengajuan}/lampiran?pemohon={idPemohon}&file={RestClient.Escape(fileName)}");
        }

        /// <summary>
        /// Uploads the result file of a process.
        /// </summary>
        public Task<bool> UploadHasilProses(int idProses, string fileName, byte[] bytes)
        {
            // The raw bytes are sent as the POST body, and the result is true only when the
            // response has a success status.
            return RestClient.Post($"proses/{idProses}/hasil?file={RestClient.Escape(fileName)}", new ByteArrayContent(bytes));
        }
    }
}
