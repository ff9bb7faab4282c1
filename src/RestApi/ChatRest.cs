using System.Net.Http;
using System.Threading.Tasks;

namespace id.go.torlator.sidik.RestApi
{
    internal class ChatRest
    {
        /// <summary>
        /// The room's messages as a JSON table, or null when the call failed.
        /// </summary>
        public async Task<string> GetPesan(int idRoom)
        {
            var bytes = await RestClient.GetBytes($"chat/{idRoom}");
            return bytes == null ? null : System.Text.Encoding.UTF8.GetString(bytes);
        }

        public Task<bool> KirimPesan(int idRoom, string pesan, int idPemohon, string namaLayanan)
        {
            return RestClient.Post($"chat/{idRoom}", RestClient.Json(new { pesan, pemohon_id = idPemohon, perihal = namaLayanan }));
        }
    }
}
