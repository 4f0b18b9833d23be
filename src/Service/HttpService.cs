/*
 * Posts JSON to the web API with HTTP Basic authentication and turns every outcome into a RetVal.
 * A 2xx status yields the service's own JSON answer; a non-2xx status or an exception yields a
 * failed RetVal built from the status or the exception.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Dalveria.LogClientApp.Enums;
using Dalveria.LogClientApp.LocalObject;

namespace Dalveria.LogClientApp.Service
{
    public class HttpService
    {
        private readonly string _url;
        private readonly string _username;
        private readonly string _password;

        public HttpService(string url, string username, string password, int companyId, WhiteLabelName whiteLabel)
        {
            _url = url;
            _username = username;
            _password = password;
        }

        /// <summary>
        /// body'yi JSON olarak web api'ye gönderir; servis her çağrıya bir RetVal ile cevap verir.
        /// </summary>
        public async Task<RetVal> PostData(string path, object body)
        {
            try
            {
                // A new HttpClient is created and disposed for each call.
                using (var client = new HttpClient())
                {
                    // Basic credentials are the Base64 of the UTF-8 text username:password, for
                    // example of "demo:demo123".
                    var credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(_username + ":" + _password));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", credentials);
                    var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                    // _url and path are joined as plain strings with no separator added.
                    using (var response = await client.PostAsync(_url + path, content))
                    {
                        // A non-2xx status gives a failed RetVal without reading the body. Its
                        // message is the code and reason, for example "401 Unauthorized".
                        if (!response.IsSuccessStatusCode)
                        {
                            var message = (int)response.StatusCode + " " + response.ReasonPhrase;
                            return new RetVal(false, message) { Description = message };
                        }
                        return JsonConvert.DeserializeObject<RetVal>(await response.Content.ReadAsStringAsync());
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection errors and JSON parse errors end here, with the exception kept on the
                // result.
                return new RetVal(false, ex.Message) { Description = ex.Message, Exception = ex };
            }
        }
    }
}
