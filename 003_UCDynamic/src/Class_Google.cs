/*
 * Runs a loopback OAuth sign-in. HandleRedirect builds a request, listens on its redirect URI with
 * a static HttpListener shared by all instances, and starts a process whose FileName is the
 * authorization URI. It then waits for one callback and matches that callback's state parameter
 * against the pending requests in List_State. When the user is not logged in, a matched code is
 * exchanged for a token, which is stored in State and handed to Class_Login. Init must run first,
 * because HandleRedirect writes to State. Most failures set UserData.accountAuthorizationFailed or
 * are swallowed.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net;
using System.Text;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using ixleRex;

namespace UC_Dynamic
{
    public class Class_Google
    {
        /// <summary>
        /// The request most recently built by HandleRedirect; its RedirectUri feeds the listener
        /// and its AuthorizationRequestUri feeds browserProcess.
        /// </summary>
        private OAuthRequest_New request;
        /// <summary>
        /// Static, so every instance shares one listener; HandleRedirect creates a new one only
        /// when none exists or the current one is not listening.
        /// </summary>
        public static HttpListener listener = null;
        private byte[] CMD_LockUI_HIDE = new byte[] { 5, 3, 1, 8, 7, 1, 0, 4 };
        /// <summary>
        /// Requests still waiting for their callback; an entry is removed only when a callback
        /// carries its state.
        /// </summary>
        public List<OAuthRequest_New> List_State = new List<OAuthRequest_New>();
        /// <summary>
        /// Reused across calls; only StartInfo.FileName is replaced before each Start.
        /// </summary>
        private Process browserProcess = null;

        [ComImport]
        [Guid("6D5140C1-7436-11CE-8034-00AA006009FA")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IOleServiceProvider
        {
            [PreserveSig]
            int QueryService([In] ref Guid guidService, [In] ref Guid riid, [MarshalAs(UnmanagedType.IDispatch)] out object ppvObject);
        }

        /// <summary>
        /// Keeps a State assigned beforehand. HandleRedirect is async void and is not awaited, so
        /// Init returns as soon as the listener is waiting, long before any callback arrives.
        /// </summary>
        public void Init()
        {
            if (State == null)
                State = new OAuthState_New();

            HandleRedirect();
        }

        public OAuthState_New State { get; set; }

        /// <summary>
        /// Exceptions after the first await cannot reach a caller; the catch blocks below take them
        /// all.
        /// </summary>
        private async void HandleRedirect()
        {
            // Clearing a non-null token raises PropertyChanged for Token, IsSigned and IsNotSigned
            // through the OAuthState_New setter.
            State.Token = null;
            string[] scopes = new[] { "https://picasaweb.google.com/data/" };
            request = OAuthRequest_New.BuildLoopbackRequest(scopes);

            // If adding the prefix or starting fails, the method returns before the browser is
            // started and before the request is added to List_State.
            try
            {
                if (listener == null || !listener.IsListening)
                {
                    listener = new HttpListener();
                    listener.Prefixes.Add(request.RedirectUri);
                    listener.Start();
                }
                else
                {
                    listener.Prefixes.Add(request.RedirectUri);
                    listener.Start();
                }
            }
            catch
            {
                return;
            }

            try
            {
                // A failed browser start is ignored; the listener still waits for a callback.
                if (browserProcess == null)
                {
                    browserProcess = new Process();
                }
                browserProcess.StartInfo.FileName = request.AuthorizationRequestUri;
                browserProcess.Start();
            }
            catch
            {

            }
            try
            {
                
                C_Log.Print("listener before");
                // Added before awaiting so the callback's state can be matched against it.
                List_State.Add(request);
                // Only the first incoming request is taken; each HandleRedirect call handles
                // exactly one callback.
                var context = await listener.GetContextAsync();
                context.Response.Redirect("https://www.vendor.example/");
                C_Log.Print("listener after");
                var response = context.Response;
                var responseString = string.Format("<html><head></head><body></body></html>");
                var buffer = Encoding.UTF8.GetBytes(responseString);
                response.ContentLength64 = buffer.Length;
                var responseOutput = response.OutputStream;
                // Writes an empty HTML body and closes the stream in a continuation that is not
                // awaited, so token handling goes on while the response is sent.
                var responseTask = responseOutput.WriteAsync(buffer, 0, buffer.Length).ContinueWith((task) =>
                {
                    responseOutput.Close();
                    Console.WriteLine("HTTP server stopped.");
                });

                // Only the not-logged-in path exchanges the code; the else branch only consumes
                // the pending state entry.
                if (Class_Login.Check_Login_Status() == false)
                {
                    // An error parameter marks failure without removing the pending request from
                    // List_State.
                    String error = context.Request.QueryString["error"];
                    if (error != null)
                    {
                        UserData.accountAuthorizationFailed = true;
                    }
                    else
                    {
                        String state = context.Request.QueryString["state"];
                        // If the callback has no state parameter, state is null and matches only
                        // requests whose State is null.
                        List<OAuthRequest_New> _find = List_State.FindAll(x => x.State == state);
                        if (_find == null)
                        {
                            UserData.accountAuthorizationFailed = true;
                            return;
                        }
                        if (_find.Count == 0)
                        {
                            UserData.accountAuthorizationFailed = true;
                            return;
                        }
                        String code = context.Request.QueryString["code"];
                        Console.Write(UserData.Email);
                        C_Log.Print("Exchange before");
                        // Only the first match is used. Assigning State.Token raises its change
                        // notifications before Social_Login_Result receives the token.
                        State.Token = _find[0].ExchangeCodeForAccessToken(code);
                        C_Log.Print("Exchange after");
                        // Removes just the first match, so a duplicate state could still be
                        // matched by a later callback.
                        List_State.Remove(_find[0]);
                        Class_Login.Social_Login_Result(State.Token, "google");
                    }
                }
                else
                {
                    String state = context.Request.QueryString["state"];
                    List<OAuthRequest_New> _find = List_State.FindAll(x => x.State == state);
                    if (_find == null)
                    {
                        UserData.accountAuthorizationFailed = true;
                        return;
                    }
                    if (_find.Count == 0)
                    {
                        UserData.accountAuthorizationFailed = true;
                        return;
                    }
                    List_State.Remove(_find[0]);
                }
            }
            catch
            {
            }
        }




        #region - test -
        /// <summary>
        /// Callback-based variant: BeginGetContext hands each request to GetContextCallBack, and
        /// Console.Read blocks the calling thread.
        /// </summary>
        private void Test()
        {
            string[] scopes = new[] { "https://picasaweb.google.com/data/" };
            request = OAuthRequest_New.BuildLoopbackRequest(scopes);

            listener = new HttpListener();
            listener.Prefixes.Add(request.RedirectUri);
            listener.Start();
            listener.BeginGetContext(GetContextCallBack, listener);

            if (browserProcess == null)
            {
                browserProcess = new Process();
            }
            browserProcess.StartInfo.FileName = request.AuthorizationRequestUri;
            browserProcess.Start();
            Console.Read();
        }


        private void GetContextCallBack(IAsyncResult ar)
        {
            try
            {                
                // The next BeginGetContext is issued right after EndGetContext, so the listener is
                // ready for another request before this one is logged.
                listener = ar.AsyncState as HttpListener;
                HttpListenerContext context = listener.EndGetContext(ar);
                listener.BeginGetContext(GetContextCallBack, listener);
                Console.WriteLine(context.Request.Url.PathAndQuery);
            }
            
            catch { }
        }

        /// <summary>
        /// Replaces the c_user cookie with an empty value that expired a day ago, which makes the
        /// browser discard it.
        /// </summary>
        private void DeleteGoogleCookie()
        {
            String cookieString = "c_user=; expires={0:R}; path=/; domain=.google.com";

            // The R format gives the RFC 1123 date form used by the cookie expires attribute.
            String logoutCookieString = String.Format(cookieString, DateTime.UtcNow.AddDays(-1).ToString("R"));
            System.Windows.Application.SetCookie(new Uri("https://www.google.com"), logoutCookieString);
        }
        #endregion
    }
}
