/*
 * Sends HTTP GET, POST, PUT and DELETE requests through static methods that return the
 * HTML-decoded response body as a string, and offers protected JSON helpers to subclasses. Each
 * request method builds a WebRequest and, for every verb but GET, writes a UTF-8 JSON body. It
 * then reads the whole response and returns "" if anything throws, so a caller cannot tell a
 * failure from an empty reply. Because the class is declared in UC_Dynamic, the name WebClient
 * inside that namespace refers to this class, not System.Net.WebClient.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Runtime.Serialization.Json;
using System.IO.Compression;
using System.Web.Script.Serialization;

namespace UC_Dynamic
{
    public class WebClient
    {
        public WebClient()
        { }

        #region Download Strings
        /// <summary>
        /// iTimeout is in milliseconds and defaults to 200, so a slow server returns "" instead of
        /// holding up the caller. Timeouts, HTTP error statuses and bad URLs all end up in the
        /// empty catch.
        /// </summary>
        public static string WebRequestGet(string url, int iTimeout = 200)
        {
            string html = "";
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Timeout = iTimeout;
                request.Method = "GET";
                WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream);
                string result = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                response.Close();

                // The response body is HTML-decoded before it is returned, so entities such as
                // &amp; reach the caller as plain characters.
                html = System.Net.WebUtility.HtmlDecode(result);
                result = "";
            }
            catch
            { }

            return html;
        }

        /// <summary>
        /// Uses a fixed 200 ms timeout, while PUT and DELETE allow 1000 ms.
        /// </summary>
        public static string WebRequestPost(string url, string sData)
        {
            
            string html = "";
           
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Timeout = 200;
                request.Method = "POST";

                byte[] data = Encoding.UTF8.GetBytes(sData);
                request.ContentType = "application/json; charset=utf-8";
               
                // ContentLength is the UTF-8 byte count, not the character count, so "é" counts as
                // 2. It has to be set before GetRequestStream opens the body.
                request.ContentLength = data.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                // The request stream is closed before GetResponse so that the whole body has been
                // sent when the response is requested.
                newStream.Close();

                WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream);
                string result = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                response.Close();

                html = System.Net.WebUtility.HtmlDecode(result);
                result = "";
            }
            catch (Exception ex)
            { }

            return html;
        }

        public static string WebRequestPut(string url, string sData)
        {

            string html = "";

            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Timeout = 1000;
                request.Method = "PUT";

                byte[] data = Encoding.UTF8.GetBytes(sData);
                request.ContentType = "application/json; charset=utf-8";
               
                request.ContentLength = data.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Close();

                WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream);
                string result = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                response.Close();

                html = System.Net.WebUtility.HtmlDecode(result);
                result = "";
            }
            catch (Exception ex)
            { }

            return html;
        }

        /// <summary>
        /// Sends a JSON body with DELETE, just as PUT does, with the same 1000 ms timeout.
        /// </summary>
        public static string WebRequestDelete(string url, string sData)
        {

            string html = "";

            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Timeout = 1000;
                request.Method = "DELETE";

                byte[] data = Encoding.UTF8.GetBytes(sData);
                request.ContentType = "application/json; charset=utf-8";

                request.ContentLength = data.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Close();

                WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream);
                string result = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                response.Close();

                html = System.Net.WebUtility.HtmlDecode(result);
                result = "";
            }
            catch (Exception ex)
            { }

            return html;
        }


        protected static string JsonSerializer<T>(T t)
        {
            // The bytes DataContractJsonSerializer writes into the memory stream are decoded as
            // UTF-8 to give the returned string.
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(T));
            MemoryStream ms = new MemoryStream();
            jsonSerializer.WriteObject(ms, t);
            string jsonString = Encoding.UTF8.GetString(ms.ToArray());
            ms.Close();

            return jsonString;
        }

        protected static T JsonDeserialize<T>(string jsonString)
        {
            // There is no try block here, so malformed JSON or a type mismatch throws to the
            // caller, unlike the request methods.
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(T));
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));
            return (T)jsonSerializer.ReadObject(ms);
        }

        protected static T JavaScriptDeserialize<T>(string jsonString)
        {
            // JavaScriptSerializer matches JSON keys to public properties and fields by name,
            // while the DataContract helpers follow data-contract attributes when the type has
            // them.
            JavaScriptSerializer json = new JavaScriptSerializer();
            return json.Deserialize<T>(jsonString);                   
        }
        #endregion
    }
}
