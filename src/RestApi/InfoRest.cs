/*
 * Wraps two applicant download endpoints and returns the file bytes, or null when
 * RestClient.GetBytes reports a refused or failed call.
 */
using System.Threading.Tasks;

namespace id.go.torlator.sidik.RestApi
{
    internal class InfoRest
    {
        public Task<byte[]> DownloadIdentitas(int idPemohon, string fileName)
        {
            return RestClient.GetBytes($"pemohon/{idPemohon}/identitas?file={RestClient.Escape(fileName)}");
        }

        public Task<byte[]> DownloadFotoPemohon(int idPemohon)
        {
            return RestClient.GetBytes($"pemohon/{idPemohon}/foto");
        }
    }
}
