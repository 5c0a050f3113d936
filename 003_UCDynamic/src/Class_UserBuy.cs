/*
 * Reports each hardware serial number found on the machine to a remote endpoint once, and
 * remembers which ones it has sent in a small config file. Init fills the shared DataCenter serial
 * fields according to the platform type, and makes sure the record file exists. LightUp then reads
 * that record and posts each notebook, mainboard, SPB, VGA and monitor serial it has not yet
 * recorded, using WebObject. It adds every serial that posted without error and saves the list if
 * it grew. The static iniFile and webObject are created on first use and shared by all instances,
 * so Dispose on any instance clears them for all of them.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices.ComTypes;
using CS_CommonAPI;
using ixleRex;
using System.Runtime.Serialization.Json;
using System.Net;
using System.Web;
using System.Threading;
using System.Windows.Shell;
using MonitorControlLibrary_MyDevice;

namespace UC_Dynamic
{
    /// <summary>
    /// Keeps the monitor handle per instance. The record file and web client sit in static fields
    /// shared across instances.
    /// </summary>
    public class Class_UserBuy
    {
        /// <summary>
        /// Opened on first use by LightUp on the record file that Init creates. After Dispose sets
        /// it to null, the next LightUp opens the file again.
        /// </summary>
        internal static IniFile iniFile = null;
        /// <summary>
        /// Created only when some serial actually needs to be posted, so a run with nothing new
        /// makes no web client.
        /// </summary>
        internal static WebObject webObject = null;

        /// <summary>
        /// Set from MonitorUnit.GetInstance inside LightUp and used only there to read monitor bar
        /// codes.
        /// </summary>
        private MonitorUnit monitorUnit;

        /// <summary>
        /// Must run before LightUp, because it fills the DataCenter serial fields that LightUp
        /// reads and creates the file LightUp opens.
        /// </summary>
        public void Init()
        {
            // A notebook takes its serial straight from PlatformInfo. Every other platform queries
            // the DLL and then asks the component for VGA data.
            if (DataCenter.PlatformInfo.Platform_Type != (uint)DataCenter.Platform_Type.NB)
            {
                if (DataCenter.PlatformInfo.Platform_Type == (uint)DataCenter.Platform_Type.SPB)
                {
                    C_Log.Print("Platform SPB");
                    // A failure here is only logged. The DataCenter fields keep whatever values
                    // they held, and Init goes on to the VGA query.
                    try
                    {
                        Define_Dll.Get_SPB_Info_Step1(out DataCenter.sProductName, out DataCenter.sSPB_SerialNumber);
                        // The serial goes into the log only in DES-encrypted form, using the key
                        // and IV held by Class_Login.
                        string enSerialNumber = Class_Login.DESEncrypt(DataCenter.sSPB_SerialNumber, Class_Login.DKey, Class_Login.Div);
                        C_Log.Print("SPB:" + DataCenter.sProductName + "/" + enSerialNumber);
                    }
                    catch (Exception ex)
                    {
                        C_Log.Print("SPB EX:" + ex.ToString());
                    }
                }
                else
                {
                    // On a platform that is neither notebook nor SPB, the registry value IsMIA
                    // decides the path. A value of 1 uses the same DLL call as SPB and fills
                    // sSPB_SerialNumber, so LightUp posts that serial under the aio/ endpoint.
                    Class_Login.IsMIA = C_Registry.GetKeyIntValue(@"\Component\SDK", "IsMIA");
                    if (Class_Login.IsMIA == 1)
                    {
                        C_Log.Print("Platform MIA");
                        try
                        {
                            Define_Dll.Get_SPB_Info_Step1(out DataCenter.sProductName, out DataCenter.sSPB_SerialNumber);
                            string enSerialNumber = Class_Login.DESEncrypt(DataCenter.sSPB_SerialNumber, Class_Login.DKey, Class_Login.Div);
                            C_Log.Print("MIA:" + DataCenter.sProductName + "/" + enSerialNumber);
                        }
                        catch (Exception ex)
                        {
                            C_Log.Print("MIA EX:" + ex.ToString());
                        }
                    }
                    else
                    {
                        C_Log.Print("Platform MB");
                        // This call has no try, so if it throws, the exception leaves Init before
                        // the VGA query and the creation of the record file.
                        Define_Dll.Get_MB_Info_Step1(out DataCenter.sProductName, out DataCenter.sMB_SerialNumber);
                    }
                }
                // The reply needs more than one byte to count. A reply of zero or one byte leaves
                // sVGA_SerialNumber unchanged. The bytes are read as ASCII text, which may hold
                // several serials joined by commas.
                byte[] dataReadVga = C_Client.SendData(DataCenter.ComponentID, CMD_GetVGAData);
                if (dataReadVga.Length > 1)
                {
                    DataCenter.sVGA_SerialNumber = System.Text.Encoding.ASCII.GetString(dataReadVga);
                }
            }
            else
            {
                DataCenter.sNB_SerialNumber = DataCenter.PlatformInfo.SN;
            }
            // The folder must exist before the StreamWriter below can create the file inside it.
            if (!Directory.Exists(Class_Login.commonAppData + @"\MSI\Register\"))
            {
                Directory.CreateDirectory(Class_Login.commonAppData + @"\MSI\Register\");
            }
            // The file is seeded with an empty SN list only when it does not exist yet, so serials
            // recorded earlier survive every restart.
            if (!File.Exists(Class_Login.commonAppData + @"\MSI\Register\LightUp.cfg"))
            {
                using (StreamWriter sw_CPU = new StreamWriter(Class_Login.commonAppData + @"\MSI\Register\LightUp.cfg", true))
                {
                    sw_CPU.WriteLine("[LightUp]");
                    sw_CPU.WriteLine("SN=");
                }
            }
        }

        /// <summary>
        /// Only clears the shared static fields, and monitorUnit is left as it is. Because the
        /// fields are static, this affects every instance.
        /// </summary>
        public void Dispose()
        {
            iniFile = null;
            webObject = null;
        }

        /// <summary>
        /// Handles each serial source in turn. A value that is null, empty or the text UNKNOWN is
        /// skipped. A serial already in the record is skipped, and any other is posted. Only a post
        /// that succeeds adds the serial to NewSN, so a failed one is tried again on a later call.
        /// </summary>
        public void LightUp()
        {
            if (iniFile == null)
            {
                iniFile = new IniFile(Class_Login.commonAppData + @"\MSI\Register\LightUp.cfg");
            }
            // The record is a comma-separated list of serials already posted. NewSN starts as a
            // copy of it and only ever grows.
            string RecordSN = iniFile.IniReadValue("LightUp", "SN");
            StringBuilder NewSN = new StringBuilder();
            NewSN.Append(RecordSN);

            switch (DataCenter.sNB_SerialNumber)
            {
                case null:
                case string a1 when (string.IsNullOrEmpty(a1) || a1.Equals("UNKNOWN")):
                    break;
                default:
                    // The check is a plain substring test against the whole recorded text. A
                    // serial is skipped if its text appears anywhere in the list.
                    if (!RecordSN.Contains(DataCenter.sNB_SerialNumber))
                    {
                        if (webObject == null)
                        {
                            webObject = new WebObject();
                        }
                        String BootTime = "";
                        try
                        {
                            // Any failure reading the BootTime registry value is ignored, and
                            // BootTime stays empty.
                            BootTime = Class_Login.GetKeyValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\NB", "BootTime");                            
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Without a boot time, today's date is used instead, in yyyy-MM-dd
                            // form with the invariant culture.
                            if (BootTime == "")
                            {
                                C_Log.Print("Now Time:" + DateTime.Now.ToString());
                                // The current time goes through a round trip as current-culture
                                // text, so an error from DateTime.Parse lands in the catch below
                                // and stops this post.
                                DateTime dtObj = DateTime.Parse(DateTime.Now.ToString());
                                BootTime = dtObj.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                            }                            
                            string strconn = Define_Dll.Return_URL_LightUp() + "nb/";                            
                            // Builds base URL + "nb/" + serial + "?b=" + date + "&s=Liveupdate".
                            // For serial ABC this gives ".../nb/ABC?b=<yyyy-MM-dd>&s=Liveupdate".
                            string ConnectString = string.Format("{0}{1}?b={2}&s=Liveupdate", strconn, DataCenter.sNB_SerialNumber, BootTime);
                            if (webObject.WebClientRequest(ConnectString))
                            {
                                // A comma goes in only between entries. Starting from an empty
                                // record, adding A and then B gives "A" and then "A,B", with no
                                // leading comma.
                                if (NewSN.Length > 0)
                                {
                                    NewSN.Append(",");
                                }
                                NewSN.Append(DataCenter.sNB_SerialNumber);
                            }
                        }
                        catch (Exception ex)
                        {
                            C_Log.Print("DateEx:" + ex.ToString());
                        }
                    }
                    break;
            }

            // The mainboard serial always sends today's date rather than a boot time, under the
            // mb/ endpoint.
            switch (DataCenter.sMB_SerialNumber)
            {
                case null:
                case string a1 when (string.IsNullOrEmpty(a1) || a1.Equals("UNKNOWN")):
                    break;
                default:
                    if (!RecordSN.Contains(DataCenter.sMB_SerialNumber))
                    {
                        if (webObject == null)
                        {
                            webObject = new WebObject();
                        }
                        try
                        {
                            C_Log.Print("Now Time:" + DateTime.Now.ToString());
                            String CurrentDate = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                            string strconn = Define_Dll.Return_URL_LightUp() + "mb/";
                            string ConnectString = string.Format("{0}{1}?b={2}&s=Liveupdate", strconn, DataCenter.sMB_SerialNumber, CurrentDate);
                            if (webObject.WebClientRequest(ConnectString))
                            {
                                if (NewSN.Length > 0)
                                {
                                    NewSN.Append(",");
                                }
                                NewSN.Append(DataCenter.sMB_SerialNumber);
                            }
                        }
                        catch (Exception ex)
                        {
                            C_Log.Print("DateEx:" + ex.ToString());
                        }
                    }
                    break;
            }

            // This field is filled by both the SPB path and the MIA path of Init, and is posted
            // under aio/.
            switch (DataCenter.sSPB_SerialNumber)
            {
                case null:
                case string a1 when (string.IsNullOrEmpty(a1) || a1.Equals("UNKNOWN")):
                    break;
                default:
                    if (!RecordSN.Contains(DataCenter.sSPB_SerialNumber))
                    {
                        if (webObject == null)
                        {
                            webObject = new WebObject();
                        }
                        try
                        {
                            C_Log.Print("Time Now:" + DateTime.Now.ToString());
                            String CurrentDate = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                            string strconn = Define_Dll.Return_URL_LightUp() + "aio/";
                            string ConnectString = string.Format("{0}{1}?b={2}&s=Liveupdate", strconn, DataCenter.sSPB_SerialNumber, CurrentDate);
                            if (webObject.WebClientRequest(ConnectString))
                            {
                                if (NewSN.Length > 0)
                                {
                                    NewSN.Append(",");
                                }
                                NewSN.Append(DataCenter.sSPB_SerialNumber);
                            }
                        }
                        catch (Exception ex)
                        {
                            C_Log.Print("DateEx:" + ex.ToString());
                        }
                    }
                    break;
            }

            switch (DataCenter.sVGA_SerialNumber)
            {
                case null:
                case string a1 when (string.IsNullOrEmpty(a1) || a1.Equals("UNKNOWN")):
                    break;
                default:
                    // Each comma-separated GPU serial is checked and posted on its own under vga/.
                    // An empty piece, such as one left by a trailing comma, is skipped because
                    // Contains with an empty string returns true.
                    String[] strGPSN = DataCenter.sVGA_SerialNumber.Split(',');
                    foreach (String gpSN in strGPSN)
                    {
                        if (!RecordSN.Contains(gpSN))
                        {
                            if (webObject == null)
                            {
                                webObject = new WebObject();
                            }
                            try
                            {
                                C_Log.Print("Time Now:" + DateTime.Now.ToString());
                                String CurrentDate = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                                string strconn = Define_Dll.Return_URL_LightUp() + "vga/";
                                string ConnectString = string.Format("{0}{1}?b={2}&s=Liveupdate", strconn, gpSN, CurrentDate);
                                if (webObject.WebClientRequest(ConnectString))
                                {
                                    if (NewSN.Length > 0)
                                    {
                                        NewSN.Append(",");
                                    }
                                    NewSN.Append(gpSN);
                                }
                            }
                            catch (Exception ex)
                            {
                                C_Log.Print("DateEx:" + ex.ToString());
                            }
                        }
                    }
                    break;
            }

            // Any exception from the monitor steps, including a failure to get or initialize the
            // unit, is swallowed. The record is still saved for the serials posted above.
            try
            {
                monitorUnit = MonitorUnit.GetInstance();
                monitorUnit.Initialize();

                String BarCode = monitorUnit.GetDCBarCode();
                // The bar code text holds one or more monitor serials separated by commas, and
                // each is handled on its own.
                String[] strMtSN = BarCode.Split(',');
                foreach (String mtSN in strMtSN)
                {
                    switch (mtSN)
                    {
                        // Unlike the sources above, only empty pieces are skipped here. There is
                        // no UNKNOWN check.
                        case string a1 when (string.IsNullOrEmpty(a1)):
                            break;
                        default:
                            if (!RecordSN.Contains(mtSN))
                            {
                                if (webObject == null)
                                {
                                    webObject = new WebObject();
                                }
                                try
                                {
                                    C_Log.Print("Time Now:" + DateTime.Now.ToString());
                                    String CurrentDate = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                                    // Monitor serials use the mnt/ endpoint and today's date.
                                    string strconn = Define_Dll.Return_URL_LightUp() + "mnt/";
                                    string ConnectString = string.Format("{0}{1}?b={2}&s=Liveupdate", strconn, mtSN, CurrentDate);
                                    if (webObject.WebClientRequest(ConnectString))
                                    {
                                        if (NewSN.Length > 0)
                                        {
                                            NewSN.Append(",");
                                        }
                                        NewSN.Append(mtSN);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    C_Log.Print("DateEx:" + ex.ToString());
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {

            }

            // NewSN only grows from RecordSN, so equal text means no new post succeeded and the
            // file is left untouched.
            if (!RecordSN.Equals(NewSN.ToString()))
            {
                iniFile.IniWriteValue("LightUp", "SN", NewSN.ToString());
            }
        }

        /// <summary>
        /// The command bytes that Init sends through C_Client.SendData to get the VGA serial text.
        /// </summary>
        private byte[] CMD_GetVGAData = new byte[] { 0x00, 0x01 };

        private byte[] CMD_Get_MB_Info_Step1 = new byte[] { 0x00, 0x02 };

        private byte[] CMD_GetTestData = new byte[] { 0x00, 0x03 };
    }

    /// <summary>
    /// Sends one POST per call. Its fields keep the escaped URL, the decoded response and the error
    /// status name of the latest call only.
    /// </summary>
    public class WebObject
    {
        protected string sRequestData = "";
        protected string sResponseData = "";
        protected string sWebException = "";

        public WebObject()
        {
            sRequestData = "";
            sResponseData = "";
            sWebException = "";
        }

        /// <summary>
        /// Returns true only when the request is sent and the full response is read without any
        /// exception. Any WebException or other exception gives false, and the result never depends
        /// on the response content.
        /// </summary>
        public bool WebClientRequest(string sConnectString)
        {
            // The fields are cleared first, so nothing left over from an earlier call shows
            // through when this one fails.
            sRequestData = "";
            sResponseData = "";
            sWebException = "";

            // EscapeUriString escapes characters such as spaces but keeps the ?, & and /
            // delimiters, so the query built by LightUp stays intact.
            sRequestData = Uri.EscapeUriString(sConnectString);
            try
            {
                WebRequest myWebRequest = WebRequest.Create(sRequestData);
                myWebRequest.Method = "POST";
                // The body is empty and ContentLength is 0. All the data travels in the URL query
                // string.
                string postData = "";
                byte[] requestBytes = System.Text.Encoding.UTF8.GetBytes(postData);
                myWebRequest.ContentType = "application/x-www-form-urlencoded";          
                myWebRequest.ContentLength = requestBytes.Length;

                Stream myWebRequestStream = myWebRequest.GetRequestStream();
                myWebRequestStream.Write(requestBytes, 0, requestBytes.Length);
                myWebRequestStream.Close();

                // GetResponse throws a WebException, with status ProtocolError, when the server
                // answers with an error HTTP status. That case is handled below as a failure.
                WebResponse myWebResponse = myWebRequest.GetResponse();

                myWebRequestStream = myWebResponse.GetResponseStream();
                StreamReader sr = new StreamReader(myWebRequestStream);
                String sResults = sr.ReadToEnd();
                sr.Close();
                myWebRequestStream.Close();
                myWebResponse.Close();

                // The body is HTML-decoded and kept only in sResponseData. No code in this class
                // reads it.
                sResponseData = System.Net.WebUtility.HtmlDecode(sResults);

                C_Log.Print("Send Success Data");
            }
            catch (WebException ex)
            {
                C_Log.Print("A WebException has been caught.");
                C_Log.Print(ex.ToString());
                // Stores the name of the status in sWebException. A status not listed here leaves
                // it empty.
                switch (ex.Status)
                {
                    case WebExceptionStatus.CacheEntryNotFound:
                        sWebException = "CacheEntryNotFound";
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        sWebException = "ConnectFailure";
                        break;
                    case WebExceptionStatus.ConnectionClosed:
                        sWebException = "ConnectionClosed";
                        break;
                    case WebExceptionStatus.KeepAliveFailure:
                        sWebException = "KeepAliveFailure";
                        break;
                    case WebExceptionStatus.MessageLengthLimitExceeded:
                        sWebException = "MessageLengthLimitExceeded";
                        break;
                    case WebExceptionStatus.NameResolutionFailure:
                        sWebException = "NameResolutionFailure";
                        break;
                    case WebExceptionStatus.Pending:
                        sWebException = "Pending";
                        break;
                    case WebExceptionStatus.PipelineFailure:
                        sWebException = "PipelineFailure";
                        break;
                    case WebExceptionStatus.ProtocolError:
                        sWebException = "ProtocolError";
                        break;
                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        sWebException = "ProxyNameResolutionFailure";
                        break;
                    case WebExceptionStatus.ReceiveFailure:
                        sWebException = "ReceiveFailure";
                        break;
                    case WebExceptionStatus.RequestCanceled:
                        sWebException = "RequestCanceled";
                        break;
                    case WebExceptionStatus.RequestProhibitedByCachePolicy:
                        sWebException = "RequestProhibitedByCachePolicy";
                        break;
                    case WebExceptionStatus.RequestProhibitedByProxy:
                        sWebException = "RequestProhibitedByProxy";
                        break;
                    case WebExceptionStatus.SecureChannelFailure:
                        sWebException = "SecureChannelFailure";
                        break;
                    case WebExceptionStatus.SendFailure:
                        sWebException = "SendFailure";
                        break;
                    case WebExceptionStatus.ServerProtocolViolation:
                        sWebException = "ServerProtocolViolation";
                        break;
                    case WebExceptionStatus.Success:
                        sWebException = "Success";
                        break;
                    case WebExceptionStatus.Timeout:
                        sWebException = "Timeout";
                        break;
                    case WebExceptionStatus.TrustFailure:
                        sWebException = "TrustFailure";
                        break;
                    case WebExceptionStatus.UnknownError:
                        sWebException = "UnknownError";
                        break;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure, such as an invalid URI rejected by WebRequest.Create, is
                // logged and returns false with sWebException still empty.
                C_Log.Print("A Exception has been caught.");
                C_Log.Print(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes t as JSON with DataContractJsonSerializer into a memory stream, then decodes the
        /// bytes as UTF-8. T must be serializable by that serializer, or WriteObject throws.
        /// </summary>
        protected static string JsonSerializer<T>(T t)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));

            MemoryStream ms = new MemoryStream();

            ser.WriteObject(ms, t);

            string jsonString = Encoding.UTF8.GetString(ms.ToArray());

            ms.Close();

            return jsonString;
        }

        /// <summary>
        /// The reverse of JsonSerializer: encodes the string as UTF-8 and reads a T from it.
        /// Malformed JSON or a type mismatch throws from ReadObject.
        /// </summary>
        protected static T JsonDeserialize<T>(string jsonString)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));

            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));

            T obj = (T)ser.ReadObject(ms);
            return obj;
        }

    }
}
