/*
 * Holds an account's login data for JSON exchange. The encrypted password goes out under the
 * Newtonsoft name "password". The plain password and the two captcha fields carry System.Text.Json
 * ignore attributes.
 */
using System.Text.Json.Serialization;

namespace Dalveria.LogClientApp.LocalObject
{
    public class Account
    {
        public string Username { get; set; }


        [Newtonsoft.Json.JsonProperty("password")]
        public string EncPassword { get; set; } = string.Empty;

        [JsonIgnore]
        public string Password { get; set; }

        public string Phone { get; set; } = "";

        public string Description { get; set; } = "";

        public string AuthIn { get; set; } = "B";

        [JsonIgnore]
        public string CaptchaMessageResponse { get; set; }

        [JsonIgnore]
        public bool ReCaptchaV2 { get; set; }

        public int CompanyId { get; set; }

        public bool IsAuth { get; set; }


    }
}
