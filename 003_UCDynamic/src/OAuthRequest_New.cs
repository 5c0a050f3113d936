using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace UC_Dynamic
{
    /// <summary>
    /// One loopback sign-in with PKCE: the browser goes to AuthorizationRequestUri, the provider
    /// redirects to RedirectUri with State and a code, and the code is exchanged for a token. The
    /// client id, secret and endpoints are read from OAuth.cfg beside this assembly, section
    /// [Google]; the Facebook page reads its own section there.
    /// </summary>
    public class OAuthRequest_New
    {
        internal static IniFile Setting = new IniFile(Path.Combine(Path.GetDirectoryName(typeof(OAuthRequest_New).Assembly.Location), "OAuth.cfg"));
        private const string Section = "Google";
        private string CodeVerifier;

        public string RedirectUri { get; private set; }
        public string AuthorizationRequestUri { get; private set; }
        public string State { get; private set; }

        public static OAuthRequest_New BuildLoopbackRequest(params string[] scopes)
        {
            OAuthRequest_New request = new OAuthRequest_New();
            request.CodeVerifier = RandomDataBase64Url();
            request.State = RandomDataBase64Url();

            // A free local port for the HttpListener that takes the redirect.
            TcpListener port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            request.RedirectUri = string.Format("http://localhost:{0}/", ((IPEndPoint)port.LocalEndpoint).Port);
            port.Stop();

            string codeChallenge;
            using (SHA256 sha = SHA256.Create())
                codeChallenge = Base64Url(sha.ComputeHash(Encoding.ASCII.GetBytes(request.CodeVerifier)));
            // "openid email" makes the provider tell the account's id and e-mail with the token.
            request.AuthorizationRequestUri = string.Format("{0}?response_type=code&scope={1}&redirect_uri={2}&client_id={3}&state={4}&code_challenge={5}&code_challenge_method=S256",
                Setting.IniReadValue(Section, "AuthorizationEndpoint"),
                Uri.EscapeDataString("openid email " + string.Join(" ", scopes)),
                Uri.EscapeDataString(request.RedirectUri),
                Uri.EscapeDataString(Setting.IniReadValue(Section, "ClientId")),
                request.State, codeChallenge);
            return request;
        }

        /// <summary>
        /// Exchanges the code of the redirect for a token and reads the account's id and e-mail
        /// with it. Throws when the provider refuses.
        /// </summary>
        public OAuthToken_New ExchangeCodeForAccessToken(string code)
        {
            string body = string.Format("code={0}&redirect_uri={1}&client_id={2}&client_secret={3}&code_verifier={4}&grant_type=authorization_code",
                Uri.EscapeDataString(code), Uri.EscapeDataString(RedirectUri),
                Uri.EscapeDataString(Setting.IniReadValue(Section, "ClientId")),
                Uri.EscapeDataString(Setting.IniReadValue(Section, "ClientSecret")), CodeVerifier);
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                OAuthToken_New token = Class_Login.JsonDeserialize<OAuthToken_New>(client.UploadString(Setting.IniReadValue(Section, "TokenEndpoint"), body));
                token.ExpirationDate = DateTime.Now.AddSeconds(token.ExpiresIn);
                token.ReadUserInfo(Setting.IniReadValue(Section, "UserInfoEndpoint"));
                return token;
            }
        }

        private static string RandomDataBase64Url()
        {
            byte[] bytes = new byte[32];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return Base64Url(bytes);
        }

        private static string Base64Url(byte[] data)
        {
            return Convert.ToBase64String(data).Replace("+", "-").Replace("/", "_").Replace("=", "");
        }
    }
}
