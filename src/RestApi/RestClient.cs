/*
 * Sends every request through one shared HttpClient with a 60-second timeout. Each relative path
 * is resolved against the base URL, and a bearer header is added when a token is set. GetBytes and
 * Post wrap SendAsync and log any exception, turning it into null or false, so their callers only
 * check the return value. SendAsync itself does not catch, so a direct caller gets the exception.
 */
using id.go.torlator.sidik.Helper;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace id.go.torlator.sidik.RestApi
{
    /// <summary>
    /// HTTP calls on Globals.ApiAppBaseUrl, carrying the token that login got (Globals.ApiToken).
    /// A refused or failed call gives null.
    /// </summary>
    internal static class RestClient
    {
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        public static async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, HttpContent content = null)
        {
            // The relative path is combined with the base through Uri rules. If the base URL has
            // no trailing slash, its last segment is replaced rather than extended.
            var request = new HttpRequestMessage(method, new Uri(new Uri(Globals.ApiAppBaseUrl), path)) { Content = content };
            // With a null token, such as before login, the request goes out with no Authorization
            // header.
            if (Globals.ApiToken != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Globals.ApiToken);
            return await Client.SendAsync(request);
        }

        public static HttpContent Json(object body)
        {
            return new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        }

        public static async Task<byte[]> GetBytes(string path)
        {
            try
            {
                // A non-success status gives null without logging. Only thrown exceptions, such as
                // a timeout or network error, reach the catch.
                using (var response = await SendAsync(HttpMethod.Get, path))
                    return response.IsSuccessStatusCode ? await response.Content.ReadAsByteArrayAsync() : null;
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("API", "GET", nameof(RestClient), path, ex, true);
                return null;
            }
        }

        public static async Task<bool> Post(string path, HttpContent content)
        {
            try
            {
                using (var response = await SendAsync(HttpMethod.Post, path, content))
                    return response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("API", "POST", nameof(RestClient), path, ex, true);
                return false;
            }
        }

        /// <summary>
        /// A null value becomes an empty string, so a null file name gives an empty query value
        /// instead of throwing.
        /// </summary>
        public static string Escape(string value) => Uri.EscapeDataString(value ?? "");
    }
}
