using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using ixleRex;

namespace UC_Dynamic
{
    /// <summary>
    /// The Facebook sign-in page, shown in W_Oauth2: the provider's dialog in a browser control.
    /// The provider ends on RedirectUri with the token in the fragment; the page then closes its
    /// window and hands the account to Class_Login.Social_Login_Result. Client id and endpoints:
    /// section [Facebook] of OAuth.cfg.
    /// </summary>
    public partial class UC_FaceBook : UserControl
    {
        private const string Section = "Facebook";

        public UC_FaceBook()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            browser_FaceBook.Navigate(string.Format("{0}?client_id={1}&redirect_uri={2}&response_type=token&scope=email",
                OAuthRequest_New.Setting.IniReadValue(Section, "AuthorizationEndpoint"),
                Uri.EscapeDataString(OAuthRequest_New.Setting.IniReadValue(Section, "ClientId")),
                Uri.EscapeDataString(OAuthRequest_New.Setting.IniReadValue(Section, "RedirectUri"))));
        }

        private void Browser_Navigated(object sender, NavigationEventArgs e)
        {
            if (e.Uri == null || !e.Uri.AbsoluteUri.StartsWith(OAuthRequest_New.Setting.IniReadValue(Section, "RedirectUri")))
                return;

            C_Log.Print("FaceBook redirect");
            var reply = e.Uri.Fragment.TrimStart('#').Split('&').Select(x => x.Split('='))
                .Where(x => x.Length == 2).ToDictionary(x => x[0], x => Uri.UnescapeDataString(x[1]));
            Class_Login.IsFacebook = false;
            Class_Login._W_FaceBook.Close();
            try
            {
                OAuthToken_New token = new OAuthToken_New();
                token.AccessToken = reply["access_token"];
                token.ExpirationDate = DateTime.Now.AddSeconds(int.Parse(reply["expires_in"]));
                token.ReadUserInfo(OAuthRequest_New.Setting.IniReadValue(Section, "UserInfoEndpoint"));
                Class_Login.Social_Login_Result(token, "facebook");
            }
            catch (Exception ex)
            {
                UserData.accountAuthorizationFailed = true;
                C_Log.Print("FaceBook EX:" + ex.ToString());
            }
        }
    }
}
