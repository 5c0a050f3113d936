using System;
using System.Net;
using System.Runtime.Serialization;

namespace UC_Dynamic
{
    /// <summary>
    /// The token a sign-in gave and the account it belongs to. DataMember names are the JSON keys
    /// of the token reply and of the provider's user-info reply ("sub" for Google, "id" for
    /// Facebook).
    /// </summary>
    [DataContract]
    public class OAuthToken_New
    {
        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; }

        [DataMember(Name = "expires_in")]
        public int ExpiresIn { get; set; }

        public DateTime ExpirationDate { get; set; }

        [DataMember(Name = "sub")]
        public string Id { get; set; }

        [DataMember(Name = "id")]
        private string FacebookId { get; set; }

        [DataMember(Name = "email")]
        public string Email { get; set; }

        /// <summary>
        /// Asks the provider's user-info endpoint, with this token, for the account's id and e-mail.
        /// </summary>
        internal void ReadUserInfo(string endpoint)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = "Bearer " + AccessToken;
                OAuthToken_New info = Class_Login.JsonDeserialize<OAuthToken_New>(client.DownloadString(endpoint));
                Id = info.Id ?? info.FacebookId;
                Email = info.Email;
            }
        }
    }
}
