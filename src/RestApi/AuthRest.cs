using id.go.torlator.sidik.Helper;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace id.go.torlator.sidik.RestApi
{
    internal class AuthRest
    {
        /// <summary>
        /// Logs in with NIK and password; on success the API's token is kept in Globals.ApiToken.
        /// </summary>
        public async Task<bool> Login(string nik, string password)
        {
            Globals.ApiToken = null;
            using (var response = await RestClient.SendAsync(HttpMethod.Post, "login", RestClient.Json(new { nik, password })))
            {
                if (!response.IsSuccessStatusCode)
                    return false;
                Globals.ApiToken = (string)JObject.Parse(await response.Content.ReadAsStringAsync())["token"];
                return Globals.ApiToken != null;
            }
        }
    }
}
